/*
 * Builds the whole user interface of b4p in one method, initialize, and fills two lookup tables
 * that the rest of the class reads. htSubs maps each lower-case sub name to a del0, del1 or del2
 * delegate, so a sub can be reached by its name string. htControls maps each control's name to the
 * control object. Menus find their parent form or menu through htControls, which is why a parent
 * is always registered before its children. Each form is created and painted in its colour first.
 * Its title bar, labels, inputs, buttons, combos, tables, timers and menus then follow, with its
 * menus last.
 */
using System.Drawing;
using Telnorel.EnhancedControls;
namespace Telnorel
{
  public partial class b4p 
  {

      /// <summary>
      /// Builds every form, control, menu and timer, and maps each sub name to its delegate. Forms
      /// must exist before their children are added, and a parent menu before any menu that
      /// attaches to it by name.
      /// </summary>
      private void initialize()
      {
           	// Each entry pairs a lower-case name with the delegate for that sub. del0, del1 and
           	// del2 must match the number of parameters the sub takes: click and show handlers use
           	// del0, keypress handlers and _placeorientationimage and _showccddata use del1,
           	// selection-changed handlers use del2.
           	htSubs.Add("_frmorientation_show",new del0(_frmorientation_show));
	// Each value is a delegate bound to a method of this same b4p instance, so invoking it later
	// runs that method against the fields built further down. Each key is the method's own name in
	// lower case. If a sub is renamed, its key and its delegate argument have to change together,
	// or a lookup by the old string will no longer reach it.
	htSubs.Add("_mnuccdmatch_click",new del0(_mnuccdmatch_click));
	// _placeorientationimage is not an event handler, yet it takes one argument, so it is built
	// with del1 beside the keypress handlers. The delegate type fixes how many arguments a caller
	// passes. Building a del1 from a method of a different shape fails at compile time, not at run
	// time.
	htSubs.Add("_placeorientationimage",new del1(_placeorientationimage));
	htSubs.Add("_cmdcancelscope_click",new del0(_cmdcancelscope_click));
	htSubs.Add("_mnumfcmeade_click",new del0(_mnumfcmeade_click));
	// Every combo created below has a matching _selectionchanged key, each under del2. That covers
	// eight combos: aperture, camera lens, CCD objective, binoculars, telescope type, CCD match,
	// reducer and camera. A new combo would need its own del2 entry in the same form.
	htSubs.Add("_cmbcamlens_selectionchanged",new del2(_cmbcamlens_selectionchanged));
	htSubs.Add("_cmdselectscope_click",new del0(_cmdselectscope_click));
	htSubs.Add("_mnufilterreseteyepieces_click",new del0(_mnufilterreseteyepieces_click));
	htSubs.Add("_cmbbino_selectionchanged",new del2(_cmbbino_selectionchanged));
	htSubs.Add("_btncalcpix_click",new del0(_btncalcpix_click));
	htSubs.Add("_buttbino6_click",new del0(_buttbino6_click));
	// Keypress entries exist for _txtap, _txtobs, _txtb, _txtfov, _txtfl, _txtp and _txtoc, all
	// under del1. The text boxes _txtscope, _txtsee and _txtps have no keypress key in this table.
	htSubs.Add("_txtap_keypress",new del1(_txtap_keypress));
	htSubs.Add("_mnufilterwide_click",new del0(_mnufilterwide_click));
	htSubs.Add("_imgbuttled_click",new del0(_imgbuttled_click));
	htSubs.Add("_txtobs_keypress",new del1(_txtobs_keypress));
	htSubs.Add("_mnutransit_click",new del0(_mnutransit_click));
	htSubs.Add("_imgbuttsd_click",new del0(_imgbuttsd_click));
	htSubs.Add("_mnufilterklevstov_click",new del0(_mnufilterklevstov_click));
	htSubs.Add("_mnumfcorion_click",new del0(_mnumfcorion_click));
	// Plain subs such as _loaddata, _globals, _calculatevalues and _saveinifile sit in the same
	// table as event handlers. They are reached by name the same way as a click handler. Because
	// they are del0, a caller passes them no arguments.
	htSubs.Add("_loaddata",new del0(_loaddata));
	htSubs.Add("_numflg_valuechanged",new del0(_numflg_valuechanged));
	htSubs.Add("_mnufilter125_click",new del0(_mnufilter125_click));
	htSubs.Add("_frmsimulate_show",new del0(_frmsimulate_show));
	htSubs.Add("_numpixelsize_valuechanged",new del0(_numpixelsize_valuechanged));
	htSubs.Add("_mnumfctmb_click",new del0(_mnumfctmb_click));
	htSubs.Add("_mnusimorientation_click",new del0(_mnusimorientation_click));
	htSubs.Add("_btncalc_click",new del0(_btncalc_click));
	htSubs.Add("_numfov_valuechanged",new del0(_numfov_valuechanged));
	htSubs.Add("_mnusimaperture_click",new del0(_mnusimaperture_click));
	// Both timers, _timerreg and _timertransit, have tick entries here under del0. Both are
	// created further down with Enabled false, so their tick subs only run after other code turns
	// the timer on.
	htSubs.Add("_timerreg_tick",new del0(_timerreg_tick));
	htSubs.Add("_frmmain_show",new del0(_frmmain_show));
	htSubs.Add("_cmbcam_selectionchanged",new del2(_cmbcam_selectionchanged));
	htSubs.Add("_numapt_valuechanged",new del0(_numapt_valuechanged));
	htSubs.Add("_imgbutted_click",new del0(_imgbutted_click));
	htSubs.Add("_mnufilter2inch_click",new del0(_mnufilter2inch_click));
	htSubs.Add("_simulatevalues",new del0(_simulatevalues));
	htSubs.Add("_cmbccdmatch_selectionchanged",new del2(_cmbccdmatch_selectionchanged));
	htSubs.Add("_ni_click",new del0(_ni_click));
	htSubs.Add("_numobs_valuechanged",new del0(_numobs_valuechanged));
	htSubs.Add("_mnuabout_click",new del0(_mnuabout_click));
	htSubs.Add("_numseeing_valuechanged",new del0(_numseeing_valuechanged));
	htSubs.Add("_cmdfov_click",new del0(_cmdfov_click));
	htSubs.Add("_numfl_valuechanged",new del0(_numfl_valuechanged));
	htSubs.Add("_mnuexit_click",new del0(_mnuexit_click));
	htSubs.Add("_timertransit_tick",new del0(_timertransit_tick));
	htSubs.Add("_buttbino7_click",new del0(_buttbino7_click));
	htSubs.Add("_mnumfckasai_click",new del0(_mnumfckasai_click));
	htSubs.Add("_cmdcanceleyepiece_click",new del0(_cmdcanceleyepiece_click));
	htSubs.Add("_frmmain_close",new del0(_frmmain_close));
	htSubs.Add("_mnufiltermaktsutov_click",new del0(_mnufiltermaktsutov_click));
	// The start sub is registered like any handler. This method only fills the table. It calls
	// none of the subs it registers, including this one.
	htSubs.Add("_app_start",new del0(_app_start));
	htSubs.Add("_numdec_valuechanged",new del0(_numdec_valuechanged));
	htSubs.Add("_showperformance",new del0(_showperformance));
	htSubs.Add("_mnusimperformance_click",new del0(_mnusimperformance_click));
	htSubs.Add("_numtemp_valuechanged",new del0(_numtemp_valuechanged));
	htSubs.Add("_cmbccdobj_selectionchanged",new del2(_cmbccdobj_selectionchanged));
	htSubs.Add("_mnuapphelp_click",new del0(_mnuapphelp_click));
	htSubs.Add("_mnum31_click",new del0(_mnum31_click));
	htSubs.Add("_mnusun_click",new del0(_mnusun_click));
	htSubs.Add("_buttbino8_click",new del0(_buttbino8_click));
	htSubs.Add("_mnufilterdobsonian_click",new del0(_mnufilterdobsonian_click));
	htSubs.Add("_numfilm_valuechanged",new del0(_numfilm_valuechanged));
	htSubs.Add("_btncalcfl_click",new del0(_btncalcfl_click));
	htSubs.Add("_txtb_keypress",new del1(_txtb_keypress));
	htSubs.Add("_mnusimbasic_click",new del0(_mnusimbasic_click));
	htSubs.Add("_frmtransit_close",new del0(_frmtransit_close));
	htSubs.Add("_calcmaxexposure",new del0(_calcmaxexposure));
	htSubs.Add("_mnutext_click",new del0(_mnutext_click));
	htSubs.Add("_buttbino1_click",new del0(_buttbino1_click));
	htSubs.Add("_numrealtransmittance_valuechanged",new del0(_numrealtransmittance_valuechanged));
	htSubs.Add("_mnufiltercassegrain_click",new del0(_mnufiltercassegrain_click));
	htSubs.Add("_numrealobstruction_valuechanged",new del0(_numrealobstruction_valuechanged));
	htSubs.Add("_mnubinocalc_click",new del0(_mnubinocalc_click));
	htSubs.Add("_txtfov_keypress",new del1(_txtfov_keypress));
	htSubs.Add("_numrealap_valuechanged",new del0(_numrealap_valuechanged));
	htSubs.Add("_cmdtransitstart_click",new del0(_cmdtransitstart_click));
	htSubs.Add("_loadinifile",new del0(_loadinifile));
	htSubs.Add("_mnutextb_click",new del0(_mnutextb_click));
	htSubs.Add("_mnubino_click",new del0(_mnubino_click));
	htSubs.Add("_numfocallength_valuechanged",new del0(_numfocallength_valuechanged));
	htSubs.Add("_registerpath",new del0(_registerpath));
	htSubs.Add("_chkfht_click",new del0(_chkfht_click));
	htSubs.Add("_frmtransit_show",new del0(_frmtransit_show));
	htSubs.Add("_frmreallimmag_show",new del0(_frmreallimmag_show));
	htSubs.Add("_saveinifile",new del0(_saveinifile));
	htSubs.Add("_cmdepl_click",new del0(_cmdepl_click));
	htSubs.Add("_cmbred_selectionchanged",new del2(_cmbred_selectionchanged));
	htSubs.Add("_numrealvisibility_valuechanged",new del0(_numrealvisibility_valuechanged));
	htSubs.Add("_calculatevalues",new del0(_calculatevalues));
	htSubs.Add("_mnufilterastrograph_click",new del0(_mnufilterastrograph_click));
	htSubs.Add("_mnumfctakahashi_click",new del0(_mnumfctakahashi_click));
	htSubs.Add("_computedewpoint",new del0(_computedewpoint));
	htSubs.Add("_buttbino2_click",new del0(_buttbino2_click));
	htSubs.Add("_mnubacklight_click",new del0(_mnubacklight_click));
	htSubs.Add("_mnuformulae_click",new del0(_mnuformulae_click));
	htSubs.Add("_calculateccdfield",new del0(_calculateccdfield));
	htSubs.Add("_imgbuttmatch_click",new del0(_imgbuttmatch_click));
	htSubs.Add("_cmdselecteyepiece_click",new del0(_cmdselecteyepiece_click));
	htSubs.Add("_mnumfccelestron_click",new del0(_mnumfccelestron_click));
	htSubs.Add("_mnumoon_click",new del0(_mnumoon_click));
	htSubs.Add("_numepc_valuechanged",new del0(_numepc_valuechanged));
	htSubs.Add("_buttbino3_click",new del0(_buttbino3_click));
	htSubs.Add("_mnufilterrefractor_click",new del0(_mnufilterrefractor_click));
	htSubs.Add("_frmaperture_show",new del0(_frmaperture_show));
	htSubs.Add("_txtfl_keypress",new del1(_txtfl_keypress));
	htSubs.Add("_frmccdmatch_show",new del0(_frmccdmatch_show));
	htSubs.Add("_frmccdobjective_show",new del0(_frmccdobjective_show));
	htSubs.Add("_mnum42_click",new del0(_mnum42_click));
	htSubs.Add("_calpixres",new del0(_calpixres));
	htSubs.Add("_registration",new del0(_registration));
	htSubs.Add("_mnufilternarrow_click",new del0(_mnufilternarrow_click));
	htSubs.Add("_mnuregister_click",new del0(_mnuregister_click));
	htSubs.Add("_mnuminimize_click",new del0(_mnuminimize_click));
	htSubs.Add("_mnumfcsaxon_click",new del0(_mnumfcsaxon_click));
	htSubs.Add("_cmbaperture_selectionchanged",new del2(_cmbaperture_selectionchanged));
	htSubs.Add("_imgbuttcd_click",new del0(_imgbuttcd_click));
	htSubs.Add("_imgbuttep_click",new del0(_imgbuttep_click));
	htSubs.Add("_numrh_valuechanged",new del0(_numrh_valuechanged));
	htSubs.Add("_numobjfl_valuechanged",new del0(_numobjfl_valuechanged));
	htSubs.Add("_txtp_keypress",new del1(_txtp_keypress));
	htSubs.Add("_cmdtransitstop_click",new del0(_cmdtransitstop_click));
	htSubs.Add("_buttbino4_click",new del0(_buttbino4_click));
	htSubs.Add("_cmbteltype_selectionchanged",new del2(_cmbteltype_selectionchanged));
	htSubs.Add("_drawondsobject",new del0(_drawondsobject));
	htSubs.Add("_mnum45_click",new del0(_mnum45_click));
	htSubs.Add("_numrealpupil_valuechanged",new del0(_numrealpupil_valuechanged));
	htSubs.Add("_mnuccdobj_click",new del0(_mnuccdobj_click));
	htSubs.Add("_mnusimrealmag_click",new del0(_mnusimrealmag_click));
	htSubs.Add("_mnumfckenko_click",new del0(_mnumfckenko_click));
	htSubs.Add("_mnufilterdallkirkham_click",new del0(_mnufilterdallkirkham_click));
	htSubs.Add("_txtoc_keypress",new del1(_txtoc_keypress));
	htSubs.Add("_btnccd_click",new del0(_btnccd_click));
	htSubs.Add("_mnuccdobjective_click",new del0(_mnuccdobjective_click));
	htSubs.Add("_frmbasics_show",new del0(_frmbasics_show));
	htSubs.Add("_showccddata",new del1(_showccddata));
	htSubs.Add("_mnufilterresetscopes_click",new del0(_mnufilterresetscopes_click));
	htSubs.Add("_mnumfctelevue_click",new del0(_mnumfctelevue_click));
	htSubs.Add("_mnufilternewton_click",new del0(_mnufilternewton_click));
	htSubs.Add("_cmdsco_click",new del0(_cmdsco_click));
	htSubs.Add("_mnumfcvixen_click",new del0(_mnumfcvixen_click));
	htSubs.Add("_computerealmagnitudelimit",new del0(_computerealmagnitudelimit));
	htSubs.Add("_mnufilterrc_click",new del0(_mnufilterrc_click));
	htSubs.Add("_buttbino5_click",new del0(_buttbino5_click));
	htSubs.Add("_mnuperf_click",new del0(_mnuperf_click));
	// _globals is the last entry. The table is complete before the first control object below is
	// constructed, so every key already exists by the time any control is created.
	htSubs.Add("_globals",new del0(_globals));

	// Every form follows the same order. Create it, set its colour, paint that colour over its
	// whole area, hook its events, then register it in htControls under the same string as its
	// name field.
	_frmabout = new CEnhancedForm(this);
	// The name field is the key used in htControls and the string that child menus pass to
	// AddToObject. It has to match in both places exactly, leading underscore included, or the
	// lookup by name fails.
	_frmabout.name = "_frmabout";
	_frmabout.Text = "Kogaku";
	// The first argument, 255, is full opacity, and every colour in this method uses it. _frmabout
	// is light grey, 220,220,220, the only form in that colour. Its one label copies the same
	// grey, so the text area does not stand out from the form.
	_frmabout.BackColor = Color.FromArgb(255,220,220,220);
	// The fill uses the form's own graphics object and the BackColor set just above. If the colour
	// is changed after this line, the painted area keeps the old one.
	_frmabout.graphics.FillRectangle(new SolidBrush( _frmabout.BackColor ), 0,0,_frmabout.Width,_frmabout.Height);  _frmabout.AddEvents();
	// The htControls key must equal the name field. Menus and lookups find controls by this
	// string.
	htControls.Add("_frmabout",_frmabout);

	// The label gets no AddEvents call, and the same holds for every label in this method. No
	// label has an entry in htSubs either. Labels here only display text and raise nothing through
	// this setup.
	_lababout = new CEnhancedLabel(this);
	_lababout.name = "_lababout";
	// Left 60 plus Width 175 puts the right edge at 235. Top 20 plus Height 250 puts the bottom at
	// 270. The text area is therefore a tall column in the middle of the form.
	_lababout.Left = (int) 60 ;
	_lababout.Top = (int) 20 ;
	_lababout.Width = (int) 175 ;
	_lababout.Height = (int) 250 ;
	// The label starts empty, and nothing in this method gives it text.
	_lababout.Text = @"";
	_lababout.BackColor = Color.FromArgb(255,220,220,220);
	_lababout.ForeColor = Color.FromArgb(255,0,0,0);
	_lababout.Enabled = true;
	_lababout.Visible = true;
	// Only the size changes here. The new Font takes the control's current family name and style
	// and swaps in size 9, so the family and style stay whatever the control began with. Every
	// font set in this method is built the same way, with sizes from 7 up to 36.
	_lababout.Font = new Font(_lababout.Font.Name, (float) 9, _lababout.Font.Style);
	// Controls.Add makes the label a child of _frmabout, so its Left and Top are measured from
	// that form's top-left corner.
	_frmabout.Controls.Add(_lababout);
	htControls.Add("_lababout",_lababout);

	// The eyepiece picker and the scope picker below are built the same way. Each has a 20-high
	// title bar, a 240 by 205 table under it, and Select and Cancel buttons along the bottom. The
	// scope picker also carries two filter menus and a reset item.
	_frmselecteyepiece = new CEnhancedForm(this);
	_frmselecteyepiece.name = "_frmselecteyepiece";
	_frmselecteyepiece.Text = "Kogaku";
	// Black background, 0,0,0, the colour used by every form here except _frmabout and _frmperf.
	_frmselecteyepiece.BackColor = Color.FromArgb(255,0,0,0);
	_frmselecteyepiece.graphics.FillRectangle(new SolidBrush( _frmselecteyepiece.BackColor ), 0,0,_frmselecteyepiece.Width,_frmselecteyepiece.Height);  _frmselecteyepiece.AddEvents();
	htControls.Add("_frmselecteyepiece",_frmselecteyepiece);

	// The title bar is an image button at the top-left corner, 240 wide and 20 high, which is the
	// full width used by the rows below it. Every form here except _frmabout starts with one.
	_imagebutton36 = new CEnhancedImageButton(this);
	_imagebutton36.name = "_imagebutton36";
	_imagebutton36.Left = (int) 0 ;
	_imagebutton36.Top = (int) 0 ;
	_imagebutton36.Width = (int) 240 ;
	_imagebutton36.Height = (int) 20 ;
	_imagebutton36.Text = @"Select an Eyepiece";
	_imagebutton36.BackColor = Color.FromArgb(255,212,208,200);
	// White text sits over the black bitmap that is loaded a few lines down, so the title reads
	// light on dark.
	_imagebutton36.ForeColor = Color.FromArgb(255,255,255,255);
			// The stretch image mode and the opaque setting go together for title bars. Each title
			// bar draws the black bitmap across its full width of 240.
			_imagebutton36.imageMode = "cStretchImage";  _imagebutton36.Transparent = false;
	// Title bars are disabled so they act as headings and cannot be tapped.
	_imagebutton36.Enabled = false;
	_imagebutton36.Visible = true;
	// The string is a resource name, not a file path. It must match the name under which the image
	// was embedded, or no bitmap is found. Every title bar here loads this same resource.
	_imagebutton36.MyBitmap = this.Other.GetBitmapFromResource("b4p.black.gif");
	_imagebutton36.Font = new Font(_imagebutton36.Font.Name, (float) 9, _imagebutton36.Font.Style);
	// AddEvents is called before the control is added to the form. That order holds for image
	// buttons, buttons, tables, up-down boxes, text boxes, the checkbox, the panel and the image.
	// Combos and menus use other orders.
	_imagebutton36.AddEvents();
	_frmselecteyepiece.Controls.Add(_imagebutton36);
	htControls.Add("_imagebutton36",_imagebutton36);

	// Select and Cancel share Top 235 and a size of 75 by 23. Select spans Left 20 to 95 and
	// Cancel 140 to 215, so there are 45 pixels between them. Both end at Top 258, below the
	// table.
	_cmdcanceleyepiece = new CEnhancedButton(this);
	_cmdcanceleyepiece.name = "_cmdcanceleyepiece";
	_cmdcanceleyepiece.Left = (int) 140 ;
	_cmdcanceleyepiece.Top = (int) 235 ;
	_cmdcanceleyepiece.Width = (int) 75 ;
	_cmdcanceleyepiece.Height = (int) 23 ;
	_cmdcanceleyepiece.Text = @"Cancel";
	_cmdcanceleyepiece.BackColor = Color.FromArgb(255,212,208,200);
	_cmdcanceleyepiece.ForeColor = Color.FromArgb(255,0,0,0);
	_cmdcanceleyepiece.Enabled = true;
	_cmdcanceleyepiece.Visible = true;
	_cmdcanceleyepiece.Font = new Font(_cmdcanceleyepiece.Font.Name, (float) 9, _cmdcanceleyepiece.Font.Style);
	_cmdcanceleyepiece.AddEvents();
	_frmselecteyepiece.Controls.Add(_cmdcanceleyepiece);
	htControls.Add("_cmdcanceleyepiece",_cmdcanceleyepiece);

	// _cmdselecteyepiece_click and _cmdcanceleyepiece_click are both del0 entries in htSubs, one
	// per button.
	_cmdselecteyepiece = new CEnhancedButton(this);
	_cmdselecteyepiece.name = "_cmdselecteyepiece";
	_cmdselecteyepiece.Left = (int) 20 ;
	_cmdselecteyepiece.Top = (int) 235 ;
	_cmdselecteyepiece.Width = (int) 75 ;
	_cmdselecteyepiece.Height = (int) 23 ;
	_cmdselecteyepiece.Text = @"Select";
	_cmdselecteyepiece.BackColor = Color.FromArgb(255,212,208,200);
	_cmdselecteyepiece.ForeColor = Color.FromArgb(255,0,0,0);
	_cmdselecteyepiece.Enabled = true;
	_cmdselecteyepiece.Visible = true;
	_cmdselecteyepiece.Font = new Font(_cmdselecteyepiece.Font.Name, (float) 9, _cmdselecteyepiece.Font.Style);
	_cmdselecteyepiece.AddEvents();
	_frmselecteyepiece.Controls.Add(_cmdselecteyepiece);
	htControls.Add("_cmdselecteyepiece",_cmdselecteyepiece);

	// Tables take their name in the constructor as well as in the name field. Both must stay the
	// same.
	_tblepc = new CEnhancedTable(this, "_tblepc");
	// The constructor argument and this name field carry the same string, and so does the
	// htControls key a few lines down. All three have to be changed together.
	_tblepc.name = "_tblepc";
	// Top 20 sits right under the title bar. With Height 205 the table ends at 225, ten pixels
	// above the buttons at 235.
	_tblepc.Left = (int) 0 ;
	_tblepc.Top = (int) 20 ;
	_tblepc.Width = (int) 240 ;
	_tblepc.Height = (int) 205 ;
	_tblepc.Text = @"";
	// Tables set propColor rather than BackColor for their background.
	_tblepc.propColor = Color.FromArgb(255,0,0,0);
	// Light grey 192 text on the black propColor background. The font at size 8 is one step
	// smaller than the size 9 used by the buttons.
	_tblepc.ForeColor = Color.FromArgb(255,192,192,192);
	_tblepc.Enabled = true;
	_tblepc.Visible = true;
	_tblepc.Font = new Font(_tblepc.Font.Name, (float) 8, _tblepc.Font.Style);
	// The table gets AddEvents before it joins the form, the same order as buttons.
	_tblepc.AddEvents();
	_frmselecteyepiece.Controls.Add(_tblepc);
	htControls.Add("_tblepc",_tblepc);

	// Menus have no position, size, colour or font here. They only get text, an enabled state, a
	// checked state and a parent named by string.
	_mnuepcfilters = new CEnhancedMenu(this);
	_mnuepcfilters.name = "_mnuepcfilters";
	_mnuepcfilters.Text = "Filters";
	_mnuepcfilters.Enabled = true;
	_mnuepcfilters.Checked = false;
	// AddToObject looks up its parent by name, so the parent must already be in htControls. Here
	// the parent is the form registered a few lines above.
	_mnuepcfilters.AddToObject("_frmselecteyepiece"); // must be after control defintion
	
	// For menus, AddEvents comes after AddToObject. Other controls call AddEvents before they are
	// added to their parent.
	_mnuepcfilters.AddEvents();
	htControls.Add("_mnuepcfilters",_mnuepcfilters);


	// The five eyepiece filter items are Narrow, Wide, 2 inch, 1.25 inch and Show all. All five
	// attach to _mnuepcfilters in the order they are created here. Each has its own del0 click
	// entry in htSubs.
	_mnufilternarrow = new CEnhancedMenu(this);
	_mnufilternarrow.name = "_mnufilternarrow";
	_mnufilternarrow.Text = "Narrow Field";
	_mnufilternarrow.Enabled = true;
	_mnufilternarrow.Checked = false;
	// This item attaches to _mnuepcfilters, which is created and registered just before it. Moving
	// it above that menu would leave it with no parent.
	_mnufilternarrow.AddToObject("_mnuepcfilters"); // must be after control defintion
	
	_mnufilternarrow.AddEvents();
	htControls.Add("_mnufilternarrow",_mnufilternarrow);


	_mnufilterwide = new CEnhancedMenu(this);
	_mnufilterwide.name = "_mnufilterwide";
	_mnufilterwide.Text = "Wide Field";
	_mnufilterwide.Enabled = true;
	_mnufilterwide.Checked = false;
	_mnufilterwide.AddToObject("_mnuepcfilters"); // must be after control defintion
	
	_mnufilterwide.AddEvents();
	htControls.Add("_mnufilterwide",_mnufilterwide);


	_mnufilter2inch = new CEnhancedMenu(this);
	_mnufilter2inch.name = "_mnufilter2inch";
	// The trailing space after "Barrel" is part of the menu caption as stored.
	_mnufilter2inch.Text = "2 inch Barrel ";
	_mnufilter2inch.Enabled = true;
	_mnufilter2inch.Checked = false;
	_mnufilter2inch.AddToObject("_mnuepcfilters"); // must be after control defintion
	
	_mnufilter2inch.AddEvents();
	htControls.Add("_mnufilter2inch",_mnufilter2inch);


	_mnufilter125 = new CEnhancedMenu(this);
	_mnufilter125.name = "_mnufilter125";
	_mnufilter125.Text = "1.25 inch Barrel";
	_mnufilter125.Enabled = true;
	_mnufilter125.Checked = false;
	_mnufilter125.AddToObject("_mnuepcfilters"); // must be after control defintion
	
	_mnufilter125.AddEvents();
	htControls.Add("_mnufilter125",_mnufilter125);


	// Show all is the last item under Filters, after the four narrowing choices. Its click entry
	// is _mnufilterreseteyepieces_click.
	_mnufilterreseteyepieces = new CEnhancedMenu(this);
	_mnufilterreseteyepieces.name = "_mnufilterreseteyepieces";
	_mnufilterreseteyepieces.Text = "Show all";
	_mnufilterreseteyepieces.Enabled = true;
	_mnufilterreseteyepieces.Checked = false;
	_mnufilterreseteyepieces.AddToObject("_mnuepcfilters"); // must be after control defintion
	
	_mnufilterreseteyepieces.AddEvents();
	htControls.Add("_mnufilterreseteyepieces",_mnufilterreseteyepieces);


	// The scope picker repeats the eyepiece picker's layout: title bar, table, and Select and
	// Cancel buttons. It adds the Type and Manufacturer menus and the All item.
	_frmselectscope = new CEnhancedForm(this);
	_frmselectscope.name = "_frmselectscope";
	// This form's title is "Form2", while every other form here uses "Kogaku".
	_frmselectscope.Text = "Form2";
	_frmselectscope.BackColor = Color.FromArgb(255,0,0,0);
	_frmselectscope.graphics.FillRectangle(new SolidBrush( _frmselectscope.BackColor ), 0,0,_frmselectscope.Width,_frmselectscope.Height);  _frmselectscope.AddEvents();
	htControls.Add("_frmselectscope",_frmselectscope);

	// This title bar has the same size, colours, image mode and bitmap as the eyepiece picker's
	// title bar. Only its text differs.
	_imagebutton37 = new CEnhancedImageButton(this);
	_imagebutton37.name = "_imagebutton37";
	_imagebutton37.Left = (int) 0 ;
	_imagebutton37.Top = (int) 0 ;
	_imagebutton37.Width = (int) 240 ;
	_imagebutton37.Height = (int) 20 ;
	_imagebutton37.Text = @"Select a Telescope";
	_imagebutton37.BackColor = Color.FromArgb(255,212,208,200);
	_imagebutton37.ForeColor = Color.FromArgb(255,255,255,255);
			_imagebutton37.imageMode = "cStretchImage";  _imagebutton37.Transparent = false;
	_imagebutton37.Enabled = false;
	_imagebutton37.Visible = true;
	_imagebutton37.MyBitmap = this.Other.GetBitmapFromResource("b4p.black.gif");
	_imagebutton37.Font = new Font(_imagebutton37.Font.Name, (float) 9, _imagebutton37.Font.Style);
	_imagebutton37.AddEvents();
	_frmselectscope.Controls.Add(_imagebutton37);
	htControls.Add("_imagebutton37",_imagebutton37);

	// Cancel at Left 140 and Select at Left 20 repeat the eyepiece picker's button positions
	// exactly.
	_cmdcancelscope = new CEnhancedButton(this);
	_cmdcancelscope.name = "_cmdcancelscope";
	_cmdcancelscope.Left = (int) 140 ;
	_cmdcancelscope.Top = (int) 235 ;
	_cmdcancelscope.Width = (int) 75 ;
	_cmdcancelscope.Height = (int) 23 ;
	_cmdcancelscope.Text = @"Cancel";
	_cmdcancelscope.BackColor = Color.FromArgb(255,212,208,200);
	_cmdcancelscope.ForeColor = Color.FromArgb(255,0,0,0);
	_cmdcancelscope.Enabled = true;
	_cmdcancelscope.Visible = true;
	_cmdcancelscope.Font = new Font(_cmdcancelscope.Font.Name, (float) 9, _cmdcancelscope.Font.Style);
	_cmdcancelscope.AddEvents();
	_frmselectscope.Controls.Add(_cmdcancelscope);
	htControls.Add("_cmdcancelscope",_cmdcancelscope);

	_cmdselectscope = new CEnhancedButton(this);
	_cmdselectscope.name = "_cmdselectscope";
	_cmdselectscope.Left = (int) 20 ;
	_cmdselectscope.Top = (int) 235 ;
	_cmdselectscope.Width = (int) 75 ;
	_cmdselectscope.Height = (int) 23 ;
	_cmdselectscope.Text = @"Select";
	_cmdselectscope.BackColor = Color.FromArgb(255,212,208,200);
	_cmdselectscope.ForeColor = Color.FromArgb(255,0,0,0);
	_cmdselectscope.Enabled = true;
	_cmdselectscope.Visible = true;
	_cmdselectscope.Font = new Font(_cmdselectscope.Font.Name, (float) 9, _cmdselectscope.Font.Style);
	_cmdselectscope.AddEvents();
	_frmselectscope.Controls.Add(_cmdselectscope);
	htControls.Add("_cmdselectscope",_cmdselectscope);

	// Same geometry as _tblepc: Left 0, Top 20, 240 by 205. The table therefore fills the gap
	// between the title bar and the buttons.
	_tblsco = new CEnhancedTable(this, "_tblsco");
	_tblsco.name = "_tblsco";
	_tblsco.Left = (int) 0 ;
	_tblsco.Top = (int) 20 ;
	_tblsco.Width = (int) 240 ;
	_tblsco.Height = (int) 205 ;
	_tblsco.Text = @"";
	_tblsco.propColor = Color.FromArgb(255,0,0,0);
	_tblsco.ForeColor = Color.FromArgb(255,192,192,192);
	_tblsco.Enabled = true;
	_tblsco.Visible = true;
	_tblsco.Font = new Font(_tblsco.Font.Name, (float) 8, _tblsco.Font.Style);
	_tblsco.AddEvents();
	_frmselectscope.Controls.Add(_tblsco);
	htControls.Add("_tblsco",_tblsco);

	// This is the first of two top-level menus on the scope picker. The "Type" filters below
	// attach to it.
	_mnufiltersco = new CEnhancedMenu(this);
	_mnufiltersco.name = "_mnufiltersco";
	_mnufiltersco.Text = "Type";
	_mnufiltersco.Enabled = true;
	_mnufiltersco.Checked = false;
	_mnufiltersco.AddToObject("_frmselectscope"); // must be after control defintion
	
	_mnufiltersco.AddEvents();
	htControls.Add("_mnufiltersco",_mnufiltersco);


	// Nine type items attach to _mnufiltersco, from here down to _mnufiltercassegrain. Each one
	// follows the same steps: text, enabled, checked, parent by name, events, then registration.
	_mnufilterastrograph = new CEnhancedMenu(this);
	_mnufilterastrograph.name = "_mnufilterastrograph";
	_mnufilterastrograph.Text = "Astrographs";
	_mnufilterastrograph.Enabled = true;
	_mnufilterastrograph.Checked = false;
	_mnufilterastrograph.AddToObject("_mnufiltersco"); // must be after control defintion
	
	_mnufilterastrograph.AddEvents();
	htControls.Add("_mnufilterastrograph",_mnufilterastrograph);


	_mnufilterdallkirkham = new CEnhancedMenu(this);
	_mnufilterdallkirkham.name = "_mnufilterdallkirkham";
	_mnufilterdallkirkham.Text = "Dall Kirkhams";
	_mnufilterdallkirkham.Enabled = true;
	_mnufilterdallkirkham.Checked = false;
	_mnufilterdallkirkham.AddToObject("_mnufiltersco"); // must be after control defintion
	
	_mnufilterdallkirkham.AddEvents();
	htControls.Add("_mnufilterdallkirkham",_mnufilterdallkirkham);


	_mnufilterdobsonian = new CEnhancedMenu(this);
	_mnufilterdobsonian.name = "_mnufilterdobsonian";
	_mnufilterdobsonian.Text = "Dobsonian";
	_mnufilterdobsonian.Enabled = true;
	_mnufilterdobsonian.Checked = false;
	_mnufilterdobsonian.AddToObject("_mnufiltersco"); // must be after control defintion
	
	_mnufilterdobsonian.AddEvents();
	htControls.Add("_mnufilterdobsonian",_mnufilterdobsonian);


	_mnufilterklevstov = new CEnhancedMenu(this);
	_mnufilterklevstov.name = "_mnufilterklevstov";
	_mnufilterklevstov.Text = "Klevstovs";
	_mnufilterklevstov.Enabled = true;
	_mnufilterklevstov.Checked = false;
	_mnufilterklevstov.AddToObject("_mnufiltersco"); // must be after control defintion
	
	_mnufilterklevstov.AddEvents();
	htControls.Add("_mnufilterklevstov",_mnufilterklevstov);


	_mnufiltermaktsutov = new CEnhancedMenu(this);
	_mnufiltermaktsutov.name = "_mnufiltermaktsutov";
	_mnufiltermaktsutov.Text = "Maktsutovs";
	_mnufiltermaktsutov.Enabled = true;
	_mnufiltermaktsutov.Checked = false;
	_mnufiltermaktsutov.AddToObject("_mnufiltersco"); // must be after control defintion
	
	_mnufiltermaktsutov.AddEvents();
	htControls.Add("_mnufiltermaktsutov",_mnufiltermaktsutov);


	_mnufilternewton = new CEnhancedMenu(this);
	_mnufilternewton.name = "_mnufilternewton";
	_mnufilternewton.Text = "Newton";
	_mnufilternewton.Enabled = true;
	_mnufilternewton.Checked = false;
	_mnufilternewton.AddToObject("_mnufiltersco"); // must be after control defintion
	
	_mnufilternewton.AddEvents();
	htControls.Add("_mnufilternewton",_mnufilternewton);


	_mnufilterrefractor = new CEnhancedMenu(this);
	_mnufilterrefractor.name = "_mnufilterrefractor";
	_mnufilterrefractor.Text = "Refractors";
	_mnufilterrefractor.Enabled = true;
	_mnufilterrefractor.Checked = false;
	_mnufilterrefractor.AddToObject("_mnufiltersco"); // must be after control defintion
	
	_mnufilterrefractor.AddEvents();
	htControls.Add("_mnufilterrefractor",_mnufilterrefractor);


	_mnufilterrc = new CEnhancedMenu(this);
	_mnufilterrc.name = "_mnufilterrc";
	_mnufilterrc.Text = "Ritchey-Chretian";
	_mnufilterrc.Enabled = true;
	_mnufilterrc.Checked = false;
	_mnufilterrc.AddToObject("_mnufiltersco"); // must be after control defintion
	
	_mnufilterrc.AddEvents();
	htControls.Add("_mnufilterrc",_mnufilterrc);


	_mnufiltercassegrain = new CEnhancedMenu(this);
	_mnufiltercassegrain.name = "_mnufiltercassegrain";
	_mnufiltercassegrain.Text = "Schmidt-Cassegrains";
	_mnufiltercassegrain.Enabled = true;
	_mnufiltercassegrain.Checked = false;
	_mnufiltercassegrain.AddToObject("_mnufiltersco"); // must be after control defintion
	
	_mnufiltercassegrain.AddEvents();
	htControls.Add("_mnufiltercassegrain",_mnufiltercassegrain);


	// This is the second top-level menu on the scope picker. The manufacturer items below attach
	// to it, not to _mnufiltersco.
	_mnumanufacturerscopes = new CEnhancedMenu(this);
	_mnumanufacturerscopes.name = "_mnumanufacturerscopes";
	_mnumanufacturerscopes.Text = "Manufacturer";
	_mnumanufacturerscopes.Enabled = true;
	_mnumanufacturerscopes.Checked = false;
	_mnumanufacturerscopes.AddToObject("_frmselectscope"); // must be after control defintion
	
	_mnumanufacturerscopes.AddEvents();
	htControls.Add("_mnumanufacturerscopes",_mnumanufacturerscopes);


	// Ten manufacturer items attach to _mnumanufacturerscopes, from here down to _mnumfcvixen.
	// Each one has its own del0 click entry in htSubs.
	_mnumfccelestron = new CEnhancedMenu(this);
	_mnumfccelestron.name = "_mnumfccelestron";
	_mnumfccelestron.Text = "Celestron";
	_mnumfccelestron.Enabled = true;
	_mnumfccelestron.Checked = false;
	_mnumfccelestron.AddToObject("_mnumanufacturerscopes"); // must be after control defintion
	
	_mnumfccelestron.AddEvents();
	htControls.Add("_mnumfccelestron",_mnumfccelestron);


	_mnumfckasai = new CEnhancedMenu(this);
	_mnumfckasai.name = "_mnumfckasai";
	_mnumfckasai.Text = "Kasai";
	_mnumfckasai.Enabled = true;
	_mnumfckasai.Checked = false;
	_mnumfckasai.AddToObject("_mnumanufacturerscopes"); // must be after control defintion
	
	_mnumfckasai.AddEvents();
	htControls.Add("_mnumfckasai",_mnumfckasai);


	_mnumfckenko = new CEnhancedMenu(this);
	_mnumfckenko.name = "_mnumfckenko";
	_mnumfckenko.Text = "Kenko";
	_mnumfckenko.Enabled = true;
	_mnumfckenko.Checked = false;
	_mnumfckenko.AddToObject("_mnumanufacturerscopes"); // must be after control defintion
	
	_mnumfckenko.AddEvents();
	htControls.Add("_mnumfckenko",_mnumfckenko);


	_mnumfcmeade = new CEnhancedMenu(this);
	_mnumfcmeade.name = "_mnumfcmeade";
	_mnumfcmeade.Text = "Meade";
	_mnumfcmeade.Enabled = true;
	_mnumfcmeade.Checked = false;
	_mnumfcmeade.AddToObject("_mnumanufacturerscopes"); // must be after control defintion
	
	_mnumfcmeade.AddEvents();
	htControls.Add("_mnumfcmeade",_mnumfcmeade);


	_mnumfcorion = new CEnhancedMenu(this);
	_mnumfcorion.name = "_mnumfcorion";
	_mnumfcorion.Text = "Orion";
	_mnumfcorion.Enabled = true;
	_mnumfcorion.Checked = false;
	_mnumfcorion.AddToObject("_mnumanufacturerscopes"); // must be after control defintion
	
	_mnumfcorion.AddEvents();
	htControls.Add("_mnumfcorion",_mnumfcorion);


	_mnumfcsaxon = new CEnhancedMenu(this);
	_mnumfcsaxon.name = "_mnumfcsaxon";
	_mnumfcsaxon.Text = "Saxon";
	_mnumfcsaxon.Enabled = true;
	_mnumfcsaxon.Checked = false;
	_mnumfcsaxon.AddToObject("_mnumanufacturerscopes"); // must be after control defintion
	
	_mnumfcsaxon.AddEvents();
	htControls.Add("_mnumfcsaxon",_mnumfcsaxon);


	_mnumfctakahashi = new CEnhancedMenu(this);
	_mnumfctakahashi.name = "_mnumfctakahashi";
	_mnumfctakahashi.Text = "Takahashi";
	_mnumfctakahashi.Enabled = true;
	_mnumfctakahashi.Checked = false;
	_mnumfctakahashi.AddToObject("_mnumanufacturerscopes"); // must be after control defintion
	
	_mnumfctakahashi.AddEvents();
	htControls.Add("_mnumfctakahashi",_mnumfctakahashi);


	_mnumfctelevue = new CEnhancedMenu(this);
	_mnumfctelevue.name = "_mnumfctelevue";
	// The caption contains a space, while the name field and the htSubs key run the words
	// together. Only the name field is used for lookups.
	_mnumfctelevue.Text = "Tele Vue";
	_mnumfctelevue.Enabled = true;
	_mnumfctelevue.Checked = false;
	_mnumfctelevue.AddToObject("_mnumanufacturerscopes"); // must be after control defintion
	
	_mnumfctelevue.AddEvents();
	htControls.Add("_mnumfctelevue",_mnumfctelevue);


	_mnumfctmb = new CEnhancedMenu(this);
	_mnumfctmb.name = "_mnumfctmb";
	_mnumfctmb.Text = "TMB";
	_mnumfctmb.Enabled = true;
	_mnumfctmb.Checked = false;
	_mnumfctmb.AddToObject("_mnumanufacturerscopes"); // must be after control defintion
	
	_mnumfctmb.AddEvents();
	htControls.Add("_mnumfctmb",_mnumfctmb);


	_mnumfcvixen = new CEnhancedMenu(this);
	_mnumfcvixen.name = "_mnumfcvixen";
	_mnumfcvixen.Text = "Vixen";
	_mnumfcvixen.Enabled = true;
	_mnumfcvixen.Checked = false;
	_mnumfcvixen.AddToObject("_mnumanufacturerscopes"); // must be after control defintion
	
	_mnumfcvixen.AddEvents();
	htControls.Add("_mnumfcvixen",_mnumfcvixen);


	// The "All" reset attaches directly to the form, so it sits beside the Type and Manufacturer
	// menus rather than inside them.
	_mnufilterresetscopes = new CEnhancedMenu(this);
	_mnufilterresetscopes.name = "_mnufilterresetscopes";
	_mnufilterresetscopes.Text = "All";
	_mnufilterresetscopes.Enabled = true;
	_mnufilterresetscopes.Checked = false;
	_mnufilterresetscopes.AddToObject("_frmselectscope"); // must be after control defintion
	
	_mnufilterresetscopes.AddEvents();
	htControls.Add("_mnufilterresetscopes",_mnufilterresetscopes);


	// The aperture form holds only a title bar, one text label and one combo at the bottom.
	_frmaperture = new CEnhancedForm(this);
	_frmaperture.name = "_frmaperture";
	_frmaperture.Text = "Kogaku";
	_frmaperture.BackColor = Color.FromArgb(255,0,0,0);
	_frmaperture.graphics.FillRectangle(new SolidBrush( _frmaperture.BackColor ), 0,0,_frmaperture.Width,_frmaperture.Height);  _frmaperture.AddEvents();
	htControls.Add("_frmaperture",_frmaperture);

	// Title bar for the aperture form, built like the other title bars.
	_imagebutton40 = new CEnhancedImageButton(this);
	_imagebutton40.name = "_imagebutton40";
	_imagebutton40.Left = (int) 0 ;
	_imagebutton40.Top = (int) 0 ;
	_imagebutton40.Width = (int) 240 ;
	_imagebutton40.Height = (int) 20 ;
	_imagebutton40.Text = @"Simulation - Aperture";
	_imagebutton40.BackColor = Color.FromArgb(255,212,208,200);
	_imagebutton40.ForeColor = Color.FromArgb(255,255,255,255);
			_imagebutton40.imageMode = "cStretchImage";  _imagebutton40.Transparent = false;
	_imagebutton40.Enabled = false;
	_imagebutton40.Visible = true;
	_imagebutton40.MyBitmap = this.Other.GetBitmapFromResource("b4p.black.gif");
	_imagebutton40.Font = new Font(_imagebutton40.Font.Name, (float) 9, _imagebutton40.Font.Style);
	_imagebutton40.AddEvents();
	_frmaperture.Controls.Add(_imagebutton40);
	htControls.Add("_imagebutton40",_imagebutton40);

	// This dark grey box, 80,80,80, covers Top 130 to 250 and starts empty. It is the only text
	// area on the aperture form.
	_labap = new CEnhancedLabel(this);
	_labap.name = "_labap";
	_labap.Left = (int) 0 ;
	_labap.Top = (int) 130 ;
	_labap.Width = (int) 245 ;
	_labap.Height = (int) 120 ;
	_labap.Text = @"";
	_labap.BackColor = Color.FromArgb(255,80,80,80);
	_labap.ForeColor = Color.FromArgb(255,255,255,255);
	_labap.Enabled = true;
	_labap.Visible = true;
	_labap.Font = new Font(_labap.Font.Name, (float) 9, _labap.Font.Style);
	_frmaperture.Controls.Add(_labap);
	htControls.Add("_labap",_labap);

	// Combos differ from other controls: they are added to the form and registered before
	// AddEvents is called.
	_cmbaperture = new CEnhancedCombo(this);
	_cmbaperture.name = "_cmbaperture";
	_cmbaperture.Left = (int) 0 ;
	// Top 249 with Height 22 puts the combo's lower edge at 271. _cmbccdobj and _cmbccdmatch use
	// the same bottom row.
	_cmbaperture.Top = (int) 249 ;
	_cmbaperture.Width = (int) 240 ;
	_cmbaperture.Height = (int) 22 ;
	_cmbaperture.Text = @"";
	// Combos on the secondary forms use mid grey, 128,128,128, with white text. The two combos on
	// _frmmain use the darker 68,68,68 of that form's inputs instead.
	_cmbaperture.BackColor = Color.FromArgb(255,128,128,128);
	_cmbaperture.ForeColor = Color.FromArgb(255,255,255,255);
	_cmbaperture.Enabled = true;
	_cmbaperture.Visible = true;
	_cmbaperture.Font = new Font(_cmbaperture.Font.Name, (float) 9, _cmbaperture.Font.Style);
	_frmaperture.Controls.Add(_cmbaperture);
	htControls.Add("_cmbaperture",_cmbaperture);
	// This is the same late hook-up used by every combo here. The handler registered for this
	// combo is _cmbaperture_selectionchanged.
	_cmbaperture.AddEvents();


	// The realistic limiting magnitude form pairs five captioned inputs with two large result
	// labels.
	_frmreallimmag = new CEnhancedForm(this);
	_frmreallimmag.name = "_frmreallimmag";
	_frmreallimmag.Text = "Kogaku";
	_frmreallimmag.BackColor = Color.FromArgb(255,0,0,0);
	_frmreallimmag.graphics.FillRectangle(new SolidBrush( _frmreallimmag.BackColor ), 0,0,_frmreallimmag.Width,_frmreallimmag.Height);  _frmreallimmag.AddEvents();
	htControls.Add("_frmreallimmag",_frmreallimmag);

	_imagebutton45 = new CEnhancedImageButton(this);
	_imagebutton45.name = "_imagebutton45";
	_imagebutton45.Left = (int) 0 ;
	_imagebutton45.Top = (int) 0 ;
	_imagebutton45.Width = (int) 240 ;
	_imagebutton45.Height = (int) 20 ;
	_imagebutton45.Text = @"Realistic Limiting Magnitude";
	_imagebutton45.BackColor = Color.FromArgb(255,212,208,200);
	_imagebutton45.ForeColor = Color.FromArgb(255,255,255,255);
			_imagebutton45.imageMode = "cStretchImage";  _imagebutton45.Transparent = false;
	_imagebutton45.Enabled = false;
	_imagebutton45.Visible = true;
	_imagebutton45.MyBitmap = this.Other.GetBitmapFromResource("b4p.black.gif");
	_imagebutton45.Font = new Font(_imagebutton45.Font.Name, (float) 9, _imagebutton45.Font.Style);
	_imagebutton45.AddEvents();
	_frmreallimmag.Controls.Add(_imagebutton45);
	htControls.Add("_imagebutton45",_imagebutton45);

	// Two row captions share Left 85: "Realistic" at Top 190 and "Theoretic" at 215. Their result
	// labels sit to the right at Left 135, on the same rows.
	_label38 = new CEnhancedLabel(this);
	_label38.name = "_label38";
	_label38.Left = (int) 85 ;
	_label38.Top = (int) 190 ;
	_label38.Width = (int) 60 ;
	_label38.Height = (int) 15 ;
	_label38.Text = @"Realistic";
	_label38.BackColor = Color.FromArgb(255,0,0,0);
	_label38.ForeColor = Color.FromArgb(255,255,255,255);
	_label38.Enabled = true;
	_label38.Visible = true;
	_label38.Font = new Font(_label38.Font.Name, (float) 9, _label38.Font.Style);
	_frmreallimmag.Controls.Add(_label38);
	htControls.Add("_label38",_label38);

	_label40 = new CEnhancedLabel(this);
	_label40.name = "_label40";
	_label40.Left = (int) 85 ;
	_label40.Top = (int) 215 ;
	_label40.Width = (int) 60 ;
	_label40.Height = (int) 15 ;
	_label40.Text = @"Theoretic";
	_label40.BackColor = Color.FromArgb(255,0,0,0);
	_label40.ForeColor = Color.FromArgb(255,255,255,255);
	_label40.Enabled = true;
	_label40.Visible = true;
	_label40.Font = new Font(_label40.Font.Name, (float) 9, _label40.Font.Style);
	_frmreallimmag.Controls.Add(_label40);
	htControls.Add("_label40",_label40);

	_labtheoretic = new CEnhancedLabel(this);
	_labtheoretic.name = "_labtheoretic";
	_labtheoretic.Left = (int) 135 ;
	_labtheoretic.Top = (int) 215 ;
	_labtheoretic.Width = (int) 85 ;
	_labtheoretic.Height = (int) 25 ;
	// "L" is only a placeholder until the limiting magnitude is computed.
	_labtheoretic.Text = @"L";
	_labtheoretic.BackColor = Color.FromArgb(255,0,0,0);
	// The theoretic value is yellow, 255,255,0, and the realistic value is green, 0,255,0. Both
	// use size 18, so the results stand out from the size 9 captions.
	_labtheoretic.ForeColor = Color.FromArgb(255,255,255,0);
	_labtheoretic.Enabled = true;
	_labtheoretic.Visible = true;
	_labtheoretic.Font = new Font(_labtheoretic.Font.Name, (float) 18, _labtheoretic.Font.Style);
	_frmreallimmag.Controls.Add(_labtheoretic);
	htControls.Add("_labtheoretic",_labtheoretic);

	_labrealistic = new CEnhancedLabel(this);
	_labrealistic.name = "_labrealistic";
	_labrealistic.Left = (int) 135 ;
	_labrealistic.Top = (int) 190 ;
	_labrealistic.Width = (int) 85 ;
	_labrealistic.Height = (int) 25 ;
	_labrealistic.Text = @"L";
	_labrealistic.BackColor = Color.FromArgb(255,0,0,0);
	_labrealistic.ForeColor = Color.FromArgb(255,0,255,0);
	_labrealistic.Enabled = true;
	_labrealistic.Visible = true;
	_labrealistic.Font = new Font(_labrealistic.Font.Name, (float) 18, _labrealistic.Font.Style);
	_frmreallimmag.Controls.Add(_labrealistic);
	htControls.Add("_labrealistic",_labrealistic);

	// The captions at Left 20 pair by Top with the up-down boxes at Left 156. The rows are
	// aperture at 42, obstruction at 70, visible magnitude at 96, transmittance at 123 and pupil
	// at 150. The captions are created out of row order, which has no effect because each one has
	// fixed coordinates.
	_label36 = new CEnhancedLabel(this);
	_label36.name = "_label36";
	_label36.Left = (int) 20 ;
	_label36.Top = (int) 70 ;
	_label36.Width = (int) 135 ;
	_label36.Height = (int) 20 ;
	_label36.Text = @"Central obstruction [%]";
	_label36.BackColor = Color.FromArgb(255,0,0,0);
	_label36.ForeColor = Color.FromArgb(255,255,255,255);
	_label36.Enabled = true;
	_label36.Visible = true;
	_label36.Font = new Font(_label36.Font.Name, (float) 9, _label36.Font.Style);
	_frmreallimmag.Controls.Add(_label36);
	htControls.Add("_label36",_label36);

	_label35 = new CEnhancedLabel(this);
	_label35.name = "_label35";
	_label35.Left = (int) 20 ;
	_label35.Top = (int) 123 ;
	_label35.Width = (int) 125 ;
	_label35.Height = (int) 20 ;
	_label35.Text = @"Transmittance [%]";
	_label35.BackColor = Color.FromArgb(255,0,0,0);
	_label35.ForeColor = Color.FromArgb(255,255,255,255);
	_label35.Enabled = true;
	_label35.Visible = true;
	_label35.Font = new Font(_label35.Font.Name, (float) 9, _label35.Font.Style);
	_frmreallimmag.Controls.Add(_label35);
	htControls.Add("_label35",_label35);

	_label34 = new CEnhancedLabel(this);
	_label34.name = "_label34";
	_label34.Left = (int) 20 ;
	_label34.Top = (int) 96 ;
	_label34.Width = (int) 102 ;
	_label34.Height = (int) 20 ;
	_label34.Text = @"Visible magnitude";
	_label34.BackColor = Color.FromArgb(255,0,0,0);
	_label34.ForeColor = Color.FromArgb(255,255,255,255);
	_label34.Enabled = true;
	_label34.Visible = true;
	_label34.Font = new Font(_label34.Font.Name, (float) 9, _label34.Font.Style);
	_frmreallimmag.Controls.Add(_label34);
	htControls.Add("_label34",_label34);

	_label33 = new CEnhancedLabel(this);
	_label33.name = "_label33";
	_label33.Left = (int) 20 ;
	_label33.Top = (int) 150 ;
	_label33.Width = (int) 120 ;
	_label33.Height = (int) 17 ;
	_label33.Text = @"Pupil size [mm]";
	_label33.BackColor = Color.FromArgb(255,0,0,0);
	_label33.ForeColor = Color.FromArgb(255,255,255,255);
	_label33.Enabled = true;
	_label33.Visible = true;
	_label33.Font = new Font(_label33.Font.Name, (float) 9, _label33.Font.Style);
	_frmreallimmag.Controls.Add(_label33);
	htControls.Add("_label33",_label33);

	_label32 = new CEnhancedLabel(this);
	_label32.name = "_label32";
	_label32.Left = (int) 20 ;
	_label32.Top = (int) 42 ;
	_label32.Width = (int) 120 ;
	_label32.Height = (int) 20 ;
	_label32.Text = @"Aperture [mm]";
	_label32.BackColor = Color.FromArgb(255,0,0,0);
	_label32.ForeColor = Color.FromArgb(255,255,255,255);
	_label32.Enabled = true;
	_label32.Visible = true;
	_label32.Font = new Font(_label32.Font.Name, (float) 9, _label32.Font.Style);
	_frmreallimmag.Controls.Add(_label32);
	htControls.Add("_label32",_label32);

	_numrealobstruction = new CEnhancedNumUpDown(this);
	_numrealobstruction.name = "_numrealobstruction";
	_numrealobstruction.Left = (int) 156 ;
	_numrealobstruction.Top = (int) 70 ;
	_numrealobstruction.Width = (int) 60 ;
	// In each up-down box, Maximum is set before Value. Several values used here, such as 127, 500
	// or 1250, lie above a NumericUpDown's default ceiling of 100.
	_numrealobstruction.Maximum = (decimal) 40 ;
	// No Minimum is set on this or any other up-down box here, so each lower bound is whatever the
	// control starts with.
	_numrealobstruction.Value = (decimal) 30 ;
	// Up-down boxes get no Font, Height or ForeColor in this method, so they keep their own
	// defaults for those.
	_numrealobstruction.BackColor = Color.FromArgb(255,192,192,192);
	_numrealobstruction.Enabled = true;
	_numrealobstruction.Visible = true;
	// htSubs holds _numrealobstruction_valuechanged for this box. The other four inputs on this
	// form each have their own _valuechanged entry too.
	_numrealobstruction.AddEvents();
	_frmreallimmag.Controls.Add(_numrealobstruction);
	htControls.Add("_numrealobstruction",_numrealobstruction);

	_numrealtransmittance = new CEnhancedNumUpDown(this);
	_numrealtransmittance.name = "_numrealtransmittance";
	_numrealtransmittance.Left = (int) 156 ;
	_numrealtransmittance.Top = (int) 123 ;
	_numrealtransmittance.Width = (int) 60 ;
	// Transmittance runs up to 100 percent, with 95 as the default.
	_numrealtransmittance.Maximum = (decimal) 100 ;
	_numrealtransmittance.Value = (decimal) 95 ;
	_numrealtransmittance.BackColor = Color.FromArgb(255,192,192,192);
	_numrealtransmittance.Enabled = true;
	_numrealtransmittance.Visible = true;
	_numrealtransmittance.AddEvents();
	_frmreallimmag.Controls.Add(_numrealtransmittance);
	htControls.Add("_numrealtransmittance",_numrealtransmittance);

	_numrealvisibility = new CEnhancedNumUpDown(this);
	_numrealvisibility.name = "_numrealvisibility";
	_numrealvisibility.Left = (int) 156 ;
	_numrealvisibility.Top = (int) 96 ;
	_numrealvisibility.Width = (int) 60 ;
	// Visibility is capped at 6, with 4 as the default.
	_numrealvisibility.Maximum = (decimal) 6 ;
	_numrealvisibility.Value = (decimal) 4 ;
	_numrealvisibility.BackColor = Color.FromArgb(255,192,192,192);
	_numrealvisibility.Enabled = true;
	_numrealvisibility.Visible = true;
	_numrealvisibility.AddEvents();
	_frmreallimmag.Controls.Add(_numrealvisibility);
	htControls.Add("_numrealvisibility",_numrealvisibility);

	_numrealpupil = new CEnhancedNumUpDown(this);
	_numrealpupil.name = "_numrealpupil";
	_numrealpupil.Left = (int) 156 ;
	_numrealpupil.Top = (int) 150 ;
	_numrealpupil.Width = (int) 60 ;
	// Pupil size is capped at 7 mm, with 6 mm as the default.
	_numrealpupil.Maximum = (decimal) 7 ;
	_numrealpupil.Value = (decimal) 6 ;
	_numrealpupil.BackColor = Color.FromArgb(255,192,192,192);
	_numrealpupil.Enabled = true;
	_numrealpupil.Visible = true;
	_numrealpupil.AddEvents();
	_frmreallimmag.Controls.Add(_numrealpupil);
	htControls.Add("_numrealpupil",_numrealpupil);

	_numrealap = new CEnhancedNumUpDown(this);
	_numrealap.name = "_numrealap";
	_numrealap.Left = (int) 156 ;
	_numrealap.Top = (int) 42 ;
	_numrealap.Width = (int) 60 ;
	// This aperture box starts at 127 mm, the same default as _numapt on the performance form.
	_numrealap.Maximum = (decimal) 500 ;
	_numrealap.Value = (decimal) 127 ;
	_numrealap.BackColor = Color.FromArgb(255,192,192,192);
	_numrealap.Enabled = true;
	_numrealap.Visible = true;
	_numrealap.AddEvents();
	_frmreallimmag.Controls.Add(_numrealap);
	htControls.Add("_numrealap",_numrealap);

	// The CCD and camera lens form has a title bar, a focal-length box and a lens combo on one
	// row, a sensor combo below them, and a Sensor menu.
	_frmccdobjective = new CEnhancedForm(this);
	_frmccdobjective.name = "_frmccdobjective";
	_frmccdobjective.Text = "Kogaku";
	_frmccdobjective.BackColor = Color.FromArgb(255,0,0,0);
	_frmccdobjective.graphics.FillRectangle(new SolidBrush( _frmccdobjective.BackColor ), 0,0,_frmccdobjective.Width,_frmccdobjective.Height);  _frmccdobjective.AddEvents();
	htControls.Add("_frmccdobjective",_frmccdobjective);

	_imagebutton41 = new CEnhancedImageButton(this);
	_imagebutton41.name = "_imagebutton41";
	_imagebutton41.Left = (int) 0 ;
	_imagebutton41.Top = (int) 0 ;
	_imagebutton41.Width = (int) 240 ;
	_imagebutton41.Height = (int) 20 ;
	_imagebutton41.Text = @"CCD & Camera Lens";
	_imagebutton41.BackColor = Color.FromArgb(255,212,208,200);
	_imagebutton41.ForeColor = Color.FromArgb(255,255,255,255);
			_imagebutton41.imageMode = "cStretchImage";  _imagebutton41.Transparent = false;
	_imagebutton41.Enabled = false;
	_imagebutton41.Visible = true;
	_imagebutton41.MyBitmap = this.Other.GetBitmapFromResource("b4p.black.gif");
	_imagebutton41.Font = new Font(_imagebutton41.Font.Name, (float) 9, _imagebutton41.Font.Style);
	_imagebutton41.AddEvents();
	_frmccdobjective.Controls.Add(_imagebutton41);
	htControls.Add("_imagebutton41",_imagebutton41);

	// This combo shares the Top 230 row with _numobjfl. _numobjfl fills Left 0 to 60, and this
	// combo takes 60 to 240.
	_cmbcamlens = new CEnhancedCombo(this);
	_cmbcamlens.name = "_cmbcamlens";
	_cmbcamlens.Left = (int) 60 ;
	_cmbcamlens.Top = (int) 230 ;
	_cmbcamlens.Width = (int) 180 ;
	_cmbcamlens.Height = (int) 22 ;
	_cmbcamlens.Text = @"";
	_cmbcamlens.BackColor = Color.FromArgb(255,128,128,128);
	_cmbcamlens.ForeColor = Color.FromArgb(255,255,255,255);
	_cmbcamlens.Enabled = true;
	_cmbcamlens.Visible = true;
	_cmbcamlens.Font = new Font(_cmbcamlens.Font.Name, (float) 9, _cmbcamlens.Font.Style);
	_frmccdobjective.Controls.Add(_cmbcamlens);
	htControls.Add("_cmbcamlens",_cmbcamlens);
	_cmbcamlens.AddEvents();


	_numobjfl = new CEnhancedNumUpDown(this);
	_numobjfl.name = "_numobjfl";
	_numobjfl.Left = (int) 0 ;
	_numobjfl.Top = (int) 230 ;
	_numobjfl.Width = (int) 60 ;
	_numobjfl.Maximum = (decimal) 500 ;
	// The objective focal length starts at 0. Anything computed from it before the user sets a
	// value has a zero input.
	_numobjfl.Value = (decimal) 0 ;
	// Mid grey 128, to match the combo beside it, rather than the lighter 192 used by most up-down
	// boxes.
	_numobjfl.BackColor = Color.FromArgb(255,128,128,128);
	_numobjfl.Enabled = true;
	_numobjfl.Visible = true;
	_numobjfl.AddEvents();
	_frmccdobjective.Controls.Add(_numobjfl);
	htControls.Add("_numobjfl",_numobjfl);

	// The sensor combo takes the bottom row at Top 249, directly under the lens row at 230.
	_cmbccdobj = new CEnhancedCombo(this);
	_cmbccdobj.name = "_cmbccdobj";
	_cmbccdobj.Left = (int) 0 ;
	_cmbccdobj.Top = (int) 249 ;
	_cmbccdobj.Width = (int) 240 ;
	_cmbccdobj.Height = (int) 22 ;
	_cmbccdobj.Text = @"";
	_cmbccdobj.BackColor = Color.FromArgb(255,128,128,128);
	_cmbccdobj.ForeColor = Color.FromArgb(255,255,255,255);
	_cmbccdobj.Enabled = true;
	_cmbccdobj.Visible = true;
	_cmbccdobj.Font = new Font(_cmbccdobj.Font.Name, (float) 9, _cmbccdobj.Font.Style);
	_frmccdobjective.Controls.Add(_cmbccdobj);
	htControls.Add("_cmbccdobj",_cmbccdobj);
	_cmbccdobj.AddEvents();


	// _mnuccdobj attaches straight to the form and has no child items, so it acts as a top-level
	// menu. Its htSubs entry is _mnuccdobj_click.
	_mnuccdobj = new CEnhancedMenu(this);
	_mnuccdobj.name = "_mnuccdobj";
	_mnuccdobj.Text = "Sensor";
	_mnuccdobj.Enabled = true;
	_mnuccdobj.Checked = false;
	_mnuccdobj.AddToObject("_frmccdobjective"); // must be after control defintion
	
	_mnuccdobj.AddEvents();
	htControls.Add("_mnuccdobj",_mnuccdobj);


	// The telescope performance form has three result readouts across the top and five inputs
	// below them.
	_frmsimulate = new CEnhancedForm(this);
	_frmsimulate.name = "_frmsimulate";
	_frmsimulate.Text = "Kogaku";
	_frmsimulate.BackColor = Color.FromArgb(255,0,0,0);
	_frmsimulate.graphics.FillRectangle(new SolidBrush( _frmsimulate.BackColor ), 0,0,_frmsimulate.Width,_frmsimulate.Height);  _frmsimulate.AddEvents();
	htControls.Add("_frmsimulate",_frmsimulate);

	// Title bar for the performance form, built like the others.
	_imagebutton46 = new CEnhancedImageButton(this);
	_imagebutton46.name = "_imagebutton46";
	_imagebutton46.Left = (int) 0 ;
	_imagebutton46.Top = (int) 0 ;
	_imagebutton46.Width = (int) 240 ;
	_imagebutton46.Height = (int) 20 ;
	_imagebutton46.Text = @"Telescope Performance";
	_imagebutton46.BackColor = Color.FromArgb(255,212,208,200);
	_imagebutton46.ForeColor = Color.FromArgb(255,255,255,255);
			_imagebutton46.imageMode = "cStretchImage";  _imagebutton46.Transparent = false;
	_imagebutton46.Enabled = false;
	_imagebutton46.Visible = true;
	_imagebutton46.MyBitmap = this.Other.GetBitmapFromResource("b4p.black.gif");
	_imagebutton46.Font = new Font(_imagebutton46.Font.Name, (float) 9, _imagebutton46.Font.Style);
	_imagebutton46.AddEvents();
	_frmsimulate.Controls.Add(_imagebutton46);
	htControls.Add("_imagebutton46",_imagebutton46);

	// The captions at Left 20 pair with the up-down boxes at Left 155. The rows are aperture at 84
	// to 85, obstruction at 105, focal length at 125, eyepiece at 145 and field of view at 165.
	_label47 = new CEnhancedLabel(this);
	_label47.name = "_label47";
	_label47.Left = (int) 20 ;
	_label47.Top = (int) 105 ;
	_label47.Width = (int) 100 ;
	_label47.Height = (int) 20 ;
	_label47.Text = @"Obstruction [%]";
	_label47.BackColor = Color.FromArgb(255,0,0,0);
	_label47.ForeColor = Color.FromArgb(255,255,255,255);
	_label47.Enabled = true;
	_label47.Visible = true;
	_label47.Font = new Font(_label47.Font.Name, (float) 9, _label47.Font.Style);
	_frmsimulate.Controls.Add(_label47);
	htControls.Add("_label47",_label47);

	_numobs = new CEnhancedNumUpDown(this);
	_numobs.name = "_numobs";
	_numobs.Left = (int) 155 ;
	_numobs.Top = (int) 105 ;
	_numobs.Width = (int) 60 ;
	// On the simulation form, obstruction may reach 50 percent, which is higher than the 40
	// percent cap on _numrealobstruction.
	_numobs.Maximum = (decimal) 50 ;
	_numobs.Value = (decimal) 35 ;
	_numobs.BackColor = Color.FromArgb(255,192,192,192);
	_numobs.Enabled = true;
	_numobs.Visible = true;
	_numobs.AddEvents();
	_frmsimulate.Controls.Add(_numobs);
	htControls.Add("_numobs",_numobs);

	// Three size 20 green result labels share Top 45: _labmag at Left 10, _labfov at 90 and
	// _labexp at 160. All three start empty. The size 7 captions at Top 27 sit just above them.
	_labexp = new CEnhancedLabel(this);
	_labexp.name = "_labexp";
	_labexp.Left = (int) 160 ;
	_labexp.Top = (int) 45 ;
	_labexp.Width = (int) 70 ;
	_labexp.Height = (int) 30 ;
	_labexp.Text = @"";
	_labexp.BackColor = Color.FromArgb(255,0,0,0);
	_labexp.ForeColor = Color.FromArgb(255,0,255,0);
	_labexp.Enabled = true;
	_labexp.Visible = true;
	_labexp.Font = new Font(_labexp.Font.Name, (float) 20, _labexp.Font.Style);
	_frmsimulate.Controls.Add(_labexp);
	htControls.Add("_labexp",_labexp);

	_labfov = new CEnhancedLabel(this);
	_labfov.name = "_labfov";
	_labfov.Left = (int) 90 ;
	_labfov.Top = (int) 45 ;
	_labfov.Width = (int) 55 ;
	_labfov.Height = (int) 30 ;
	_labfov.Text = @"";
	_labfov.BackColor = Color.FromArgb(255,0,0,0);
	_labfov.ForeColor = Color.FromArgb(255,0,255,0);
	_labfov.Enabled = true;
	_labfov.Visible = true;
	_labfov.Font = new Font(_labfov.Font.Name, (float) 20, _labfov.Font.Style);
	_frmsimulate.Controls.Add(_labfov);
	htControls.Add("_labfov",_labfov);

	_labmag = new CEnhancedLabel(this);
	_labmag.name = "_labmag";
	_labmag.Left = (int) 10 ;
	_labmag.Top = (int) 45 ;
	_labmag.Width = (int) 60 ;
	_labmag.Height = (int) 30 ;
	_labmag.Text = @"";
	_labmag.BackColor = Color.FromArgb(255,0,0,0);
	_labmag.ForeColor = Color.FromArgb(255,0,255,0);
	_labmag.Enabled = true;
	_labmag.Visible = true;
	_labmag.Font = new Font(_labmag.Font.Name, (float) 20, _labmag.Font.Style);
	_frmsimulate.Controls.Add(_labmag);
	htControls.Add("_labmag",_labmag);

	_label13 = new CEnhancedLabel(this);
	_label13.name = "_label13";
	_label13.Left = (int) 20 ;
	_label13.Top = (int) 84 ;
	_label13.Width = (int) 85 ;
	_label13.Height = (int) 20 ;
	_label13.Text = @"Aperture [mm]";
	_label13.BackColor = Color.FromArgb(255,0,0,0);
	_label13.ForeColor = Color.FromArgb(255,255,255,255);
	_label13.Enabled = true;
	_label13.Visible = true;
	_label13.Font = new Font(_label13.Font.Name, (float) 9, _label13.Font.Style);
	_frmsimulate.Controls.Add(_label13);
	htControls.Add("_label13",_label13);

	_label12 = new CEnhancedLabel(this);
	_label12.name = "_label12";
	_label12.Left = (int) 20 ;
	_label12.Top = (int) 165 ;
	_label12.Width = (int) 65 ;
	_label12.Height = (int) 20 ;
	_label12.Text = @"FOV [deg]";
	_label12.BackColor = Color.FromArgb(255,0,0,0);
	_label12.ForeColor = Color.FromArgb(255,255,255,255);
	_label12.Enabled = true;
	_label12.Visible = true;
	_label12.Font = new Font(_label12.Font.Name, (float) 9, _label12.Font.Style);
	_frmsimulate.Controls.Add(_label12);
	htControls.Add("_label12",_label12);

	_label11 = new CEnhancedLabel(this);
	_label11.name = "_label11";
	_label11.Left = (int) 20 ;
	_label11.Top = (int) 145 ;
	_label11.Width = (int) 110 ;
	_label11.Height = (int) 20 ;
	_label11.Text = @"Eyepiece [mm]";
	_label11.BackColor = Color.FromArgb(255,0,0,0);
	_label11.ForeColor = Color.FromArgb(255,255,255,255);
	_label11.Enabled = true;
	_label11.Visible = true;
	_label11.Font = new Font(_label11.Font.Name, (float) 9, _label11.Font.Style);
	_frmsimulate.Controls.Add(_label11);
	htControls.Add("_label11",_label11);

	_label10 = new CEnhancedLabel(this);
	_label10.name = "_label10";
	_label10.Left = (int) 20 ;
	_label10.Top = (int) 125 ;
	_label10.Width = (int) 110 ;
	_label10.Height = (int) 20 ;
	_label10.Text = @"Focal length [mm]";
	_label10.BackColor = Color.FromArgb(255,0,0,0);
	_label10.ForeColor = Color.FromArgb(255,255,255,255);
	_label10.Enabled = true;
	_label10.Visible = true;
	_label10.Font = new Font(_label10.Font.Name, (float) 9, _label10.Font.Style);
	_frmsimulate.Controls.Add(_label10);
	htControls.Add("_label10",_label10);

	// Every input on this form gets AddEvents and has a _valuechanged entry in htSubs.
	_numfov = new CEnhancedNumUpDown(this);
	_numfov.name = "_numfov";
	_numfov.Left = (int) 155 ;
	_numfov.Top = (int) 165 ;
	_numfov.Width = (int) 60 ;
	// The apparent field of view in degrees is capped at 90, with 65 as the default.
	_numfov.Maximum = (decimal) 90 ;
	_numfov.Value = (decimal) 65 ;
	_numfov.BackColor = Color.FromArgb(255,192,192,192);
	_numfov.Enabled = true;
	_numfov.Visible = true;
	_numfov.AddEvents();
	_frmsimulate.Controls.Add(_numfov);
	htControls.Add("_numfov",_numfov);

	_numepc = new CEnhancedNumUpDown(this);
	_numepc.name = "_numepc";
	_numepc.Left = (int) 155 ;
	_numepc.Top = (int) 145 ;
	_numepc.Width = (int) 60 ;
	_numepc.Maximum = (decimal) 50 ;
	// The eyepiece focal length in mm is capped at 50, with 14 as the default.
	_numepc.Value = (decimal) 14 ;
	_numepc.BackColor = Color.FromArgb(255,192,192,192);
	_numepc.Enabled = true;
	_numepc.Visible = true;
	_numepc.AddEvents();
	_frmsimulate.Controls.Add(_numepc);
	htControls.Add("_numepc",_numepc);

	_numflg = new CEnhancedNumUpDown(this);
	_numflg.name = "_numflg";
	_numflg.Left = (int) 155 ;
	_numflg.Top = (int) 125 ;
	_numflg.Width = (int) 60 ;
	// The telescope focal length in mm runs up to 5000, with 1250 as the default.
	_numflg.Maximum = (decimal) 5000 ;
	_numflg.Value = (decimal) 1250 ;
	_numflg.BackColor = Color.FromArgb(255,192,192,192);
	_numflg.Enabled = true;
	_numflg.Visible = true;
	_numflg.AddEvents();
	_frmsimulate.Controls.Add(_numflg);
	htControls.Add("_numflg",_numflg);

	// Default 127 with a ceiling of 500, the same as _numrealap. The two boxes are separate
	// controls, and nothing in this method links their values.
	_numapt = new CEnhancedNumUpDown(this);
	_numapt.name = "_numapt";
	_numapt.Left = (int) 155 ;
	_numapt.Top = (int) 85 ;
	_numapt.Width = (int) 60 ;
	_numapt.Maximum = (decimal) 500 ;
	_numapt.Value = (decimal) 127 ;
	_numapt.BackColor = Color.FromArgb(255,192,192,192);
	_numapt.Enabled = true;
	_numapt.Visible = true;
	_numapt.AddEvents();
	_frmsimulate.Controls.Add(_numapt);
	htControls.Add("_numapt",_numapt);

	// Three small captions at size 7, Top 27, sit over the readouts below at Left 13, 90 and 166.
	_label21 = new CEnhancedLabel(this);
	_label21.name = "_label21";
	_label21.Left = (int) 13 ;
	_label21.Top = (int) 27 ;
	_label21.Width = (int) 71 ;
	_label21.Height = (int) 20 ;
	_label21.Text = @"Magnification";
	_label21.BackColor = Color.FromArgb(255,0,0,0);
	_label21.ForeColor = Color.FromArgb(255,255,255,255);
	_label21.Enabled = true;
	_label21.Visible = true;
	_label21.Font = new Font(_label21.Font.Name, (float) 7, _label21.Font.Style);
	_frmsimulate.Controls.Add(_label21);
	htControls.Add("_label21",_label21);

	_label22 = new CEnhancedLabel(this);
	_label22.name = "_label22";
	_label22.Left = (int) 90 ;
	_label22.Top = (int) 27 ;
	_label22.Width = (int) 70 ;
	_label22.Height = (int) 27 ;
	_label22.Text = @"True Field [']";
	_label22.BackColor = Color.FromArgb(255,0,0,0);
	_label22.ForeColor = Color.FromArgb(255,255,255,255);
	_label22.Enabled = true;
	_label22.Visible = true;
	_label22.Font = new Font(_label22.Font.Name, (float) 7, _label22.Font.Style);
	_frmsimulate.Controls.Add(_label22);
	htControls.Add("_label22",_label22);

	_label23 = new CEnhancedLabel(this);
	_label23.name = "_label23";
	_label23.Left = (int) 166 ;
	_label23.Top = (int) 27 ;
	_label23.Width = (int) 80 ;
	_label23.Height = (int) 20 ;
	_label23.Text = @"Exit Pupil [mm]";
	_label23.BackColor = Color.FromArgb(255,0,0,0);
	_label23.ForeColor = Color.FromArgb(255,255,255,255);
	_label23.Enabled = true;
	_label23.Visible = true;
	_label23.Font = new Font(_label23.Font.Name, (float) 7, _label23.Font.Style);
	_frmsimulate.Controls.Add(_label23);
	htControls.Add("_label23",_label23);

	// The binocular form holds a title bar, a panel with the inputs and buttons, a text box, a
	// combo, a hidden table and two menus.
	_frmbino = new CEnhancedForm(this);
	_frmbino.name = "_frmbino";
	_frmbino.Text = "Kogaku";
	_frmbino.BackColor = Color.FromArgb(255,0,0,0);
	_frmbino.graphics.FillRectangle(new SolidBrush( _frmbino.BackColor ), 0,0,_frmbino.Width,_frmbino.Height);  _frmbino.AddEvents();
	htControls.Add("_frmbino",_frmbino);

	// Title bar for the binocular form.
	_imagebutton47 = new CEnhancedImageButton(this);
	_imagebutton47.name = "_imagebutton47";
	_imagebutton47.Left = (int) 0 ;
	_imagebutton47.Top = (int) 0 ;
	_imagebutton47.Width = (int) 240 ;
	_imagebutton47.Height = (int) 20 ;
	_imagebutton47.Text = @"Binoculars";
	_imagebutton47.BackColor = Color.FromArgb(255,212,208,200);
	_imagebutton47.ForeColor = Color.FromArgb(255,255,255,255);
			_imagebutton47.imageMode = "cStretchImage";  _imagebutton47.Transparent = false;
	_imagebutton47.Enabled = false;
	_imagebutton47.Visible = true;
	_imagebutton47.MyBitmap = this.Other.GetBitmapFromResource("b4p.black.gif");
	_imagebutton47.Font = new Font(_imagebutton47.Font.Name, (float) 9, _imagebutton47.Font.Style);
	_imagebutton47.AddEvents();
	_frmbino.Controls.Add(_imagebutton47);
	htControls.Add("_imagebutton47",_imagebutton47);

	// The binocular inputs, result labels and buttons all sit inside this panel, not directly on
	// the form. Their Left and Top are measured from the panel, which starts 20 down.
	_panbino = new CEnhancedPanel(this);
	_panbino.name = "_panbino";
	_panbino.Left = (int) 0 ;
	_panbino.Top = (int) 20 ;
	_panbino.Width = (int) 240 ;
	_panbino.Height = (int) 250 ;
	_panbino.BackColor = Color.FromArgb(255,0,0,0);
	_panbino.Enabled = true;
	_panbino.Visible = true;
	// The panel is hooked and placed on the form before any child is added to it, so each child
	// below lands in panel coordinates.
	_panbino.AddEvents();
	_frmbino.Controls.Add(_panbino);
	htControls.Add("_panbino",_panbino);

	// Panel Top 0 is form Top 20. This unit line therefore sits just under the title bar, and the
	// big display below it starts at form Top 45.
	_labbinounit = new CEnhancedLabel(this);
	_labbinounit.name = "_labbinounit";
	_labbinounit.Left = (int) 0 ;
	_labbinounit.Top = (int) 0 ;
	_labbinounit.Width = (int) 240 ;
	_labbinounit.Height = (int) 25 ;
	_labbinounit.Text = @"";
	_labbinounit.BackColor = Color.FromArgb(255,0,0,0);
	_labbinounit.ForeColor = Color.FromArgb(255,0,255,0);
	_labbinounit.Enabled = true;
	_labbinounit.Visible = true;
	_labbinounit.Font = new Font(_labbinounit.Font.Name, (float) 8, _labbinounit.Font.Style);
	_panbino.Controls.Add(_labbinounit);
	htControls.Add("_labbinounit",_labbinounit);

	_labbinodisplay = new CEnhancedLabel(this);
	_labbinodisplay.name = "_labbinodisplay";
	_labbinodisplay.Left = (int) 0 ;
	_labbinodisplay.Top = (int) 25 ;
	_labbinodisplay.Width = (int) 240 ;
	_labbinodisplay.Height = (int) 55 ;
	// "7.1" is only the text shown before any result has been computed.
	_labbinodisplay.Text = @"7.1";
	_labbinodisplay.BackColor = Color.FromArgb(255,0,0,0);
	_labbinodisplay.ForeColor = Color.FromArgb(255,0,255,0);
	_labbinodisplay.Enabled = true;
	_labbinodisplay.Visible = true;
	// Size 36 is the largest font in this method. The label is 55 high to hold it. 7.1 also equals
	// the default lens of 50 divided by the default magnification of 7, to one decimal.
	_labbinodisplay.Font = new Font(_labbinodisplay.Font.Name, (float) 36, _labbinodisplay.Font.Style);
	_panbino.Controls.Add(_labbinodisplay);
	htControls.Add("_labbinodisplay",_labbinodisplay);

	_numbinofov = new CEnhancedNumUpDown(this);
	_numbinofov.name = "_numbinofov";
	_numbinofov.Left = (int) 160 ;
	_numbinofov.Top = (int) 80 ;
	_numbinofov.Width = (int) 80 ;
	// The binocular field has a ceiling of 99. The defaults give a 7x50 glass with a 65 field.
	_numbinofov.Maximum = (decimal) 99 ;
	_numbinofov.Value = (decimal) 65 ;
	_numbinofov.BackColor = Color.FromArgb(255,192,192,192);
	_numbinofov.Enabled = true;
	_numbinofov.Visible = true;
	_numbinofov.AddEvents();
	_panbino.Controls.Add(_numbinofov);
	htControls.Add("_numbinofov",_numbinofov);

	// The three binocular inputs share panel Top 80, which is form Top 100. Magnification spans
	// Left 0 to 81, lens 80 to 161 and field 160 to 240. Each caption sits under its box at panel
	// Top 103.
	_numbinomag = new CEnhancedNumUpDown(this);
	_numbinomag.name = "_numbinomag";
	_numbinomag.Left = (int) 0 ;
	_numbinomag.Top = (int) 80 ;
	_numbinomag.Width = (int) 81 ;
	// Magnification is capped at 40, with 7 as the default.
	_numbinomag.Maximum = (decimal) 40 ;
	_numbinomag.Value = (decimal) 7 ;
	_numbinomag.BackColor = Color.FromArgb(255,192,192,192);
	_numbinomag.Enabled = true;
	_numbinomag.Visible = true;
	_numbinomag.AddEvents();
	_panbino.Controls.Add(_numbinomag);
	htControls.Add("_numbinomag",_numbinomag);

	_numbinolens = new CEnhancedNumUpDown(this);
	_numbinolens.name = "_numbinolens";
	_numbinolens.Left = (int) 80 ;
	_numbinolens.Top = (int) 80 ;
	_numbinolens.Width = (int) 81 ;
	// The lens diameter is capped at 150, with 50 as the default.
	_numbinolens.Maximum = (decimal) 150 ;
	_numbinolens.Value = (decimal) 50 ;
	_numbinolens.BackColor = Color.FromArgb(255,192,192,192);
	_numbinolens.Enabled = true;
	_numbinolens.Visible = true;
	_numbinolens.AddEvents();
	_panbino.Controls.Add(_numbinolens);
	htControls.Add("_numbinolens",_numbinolens);

	// The size 8 captions line up with the three boxes above them: Left 4, 82 and 175.
	_label106 = new CEnhancedLabel(this);
	_label106.name = "_label106";
	_label106.Left = (int) 175 ;
	_label106.Top = (int) 103 ;
	_label106.Width = (int) 60 ;
	_label106.Height = (int) 20 ;
	_label106.Text = @"True FOV";
	_label106.BackColor = Color.FromArgb(255,0,0,0);
	_label106.ForeColor = Color.FromArgb(255,255,255,255);
	_label106.Enabled = true;
	_label106.Visible = true;
	_label106.Font = new Font(_label106.Font.Name, (float) 8, _label106.Font.Style);
	_panbino.Controls.Add(_label106);
	htControls.Add("_label106",_label106);

	_label105 = new CEnhancedLabel(this);
	_label105.name = "_label105";
	_label105.Left = (int) 82 ;
	_label105.Top = (int) 103 ;
	_label105.Width = (int) 95 ;
	_label105.Height = (int) 20 ;
	_label105.Text = @"Lens Diameter";
	_label105.BackColor = Color.FromArgb(255,0,0,0);
	_label105.ForeColor = Color.FromArgb(255,255,255,255);
	_label105.Enabled = true;
	_label105.Visible = true;
	_label105.Font = new Font(_label105.Font.Name, (float) 8, _label105.Font.Style);
	_panbino.Controls.Add(_label105);
	htControls.Add("_label105",_label105);

	_label104 = new CEnhancedLabel(this);
	_label104.name = "_label104";
	_label104.Left = (int) 4 ;
	_label104.Top = (int) 103 ;
	_label104.Width = (int) 95 ;
	_label104.Height = (int) 20 ;
	_label104.Text = @"Magnification";
	_label104.BackColor = Color.FromArgb(255,0,0,0);
	_label104.ForeColor = Color.FromArgb(255,255,255,255);
	_label104.Enabled = true;
	_label104.Visible = true;
	_label104.Font = new Font(_label104.Font.Name, (float) 8, _label104.Font.Style);
	_panbino.Controls.Add(_label104);
	htControls.Add("_label104",_label104);

	// Eight result buttons form a two-column grid in the panel. The left column is at Left 10 and
	// the right at 120, each 105 wide. Rows are at panel Top 125, 155, 185 and 215. Creation runs
	// from the bottom-right button upward, which does not affect placement. Each button has its
	// own _buttbinoN_click entry in htSubs.
	_buttbino8 = new CEnhancedButton(this);
	_buttbino8.name = "_buttbino8";
	_buttbino8.Left = (int) 120 ;
	_buttbino8.Top = (int) 215 ;
	_buttbino8.Width = (int) 105 ;
	_buttbino8.Height = (int) 25 ;
	_buttbino8.Text = @"Resolution";
	_buttbino8.BackColor = Color.FromArgb(255,212,208,200);
	_buttbino8.ForeColor = Color.FromArgb(255,0,0,0);
	_buttbino8.Enabled = true;
	_buttbino8.Visible = true;
	_buttbino8.Font = new Font(_buttbino8.Font.Name, (float) 9, _buttbino8.Font.Style);
	_buttbino8.AddEvents();
	_panbino.Controls.Add(_buttbino8);
	htControls.Add("_buttbino8",_buttbino8);

	_buttbino7 = new CEnhancedButton(this);
	_buttbino7.name = "_buttbino7";
	_buttbino7.Left = (int) 10 ;
	_buttbino7.Top = (int) 215 ;
	_buttbino7.Width = (int) 105 ;
	_buttbino7.Height = (int) 25 ;
	_buttbino7.Text = @"Lim. Magnitude";
	_buttbino7.BackColor = Color.FromArgb(255,212,208,200);
	_buttbino7.ForeColor = Color.FromArgb(255,0,0,0);
	_buttbino7.Enabled = true;
	_buttbino7.Visible = true;
	_buttbino7.Font = new Font(_buttbino7.Font.Name, (float) 9, _buttbino7.Font.Style);
	_buttbino7.AddEvents();
	_panbino.Controls.Add(_buttbino7);
	htControls.Add("_buttbino7",_buttbino7);

	_buttbino4 = new CEnhancedButton(this);
	_buttbino4.name = "_buttbino4";
	_buttbino4.Left = (int) 120 ;
	_buttbino4.Top = (int) 155 ;
	_buttbino4.Width = (int) 105 ;
	_buttbino4.Height = (int) 25 ;
	_buttbino4.Text = @"Rel. Brightness";
	_buttbino4.BackColor = Color.FromArgb(255,212,208,200);
	_buttbino4.ForeColor = Color.FromArgb(255,0,0,0);
	_buttbino4.Enabled = true;
	_buttbino4.Visible = true;
	_buttbino4.Font = new Font(_buttbino4.Font.Name, (float) 9, _buttbino4.Font.Style);
	_buttbino4.AddEvents();
	_panbino.Controls.Add(_buttbino4);
	htControls.Add("_buttbino4",_buttbino4);

	_buttbino6 = new CEnhancedButton(this);
	_buttbino6.name = "_buttbino6";
	_buttbino6.Left = (int) 120 ;
	_buttbino6.Top = (int) 185 ;
	_buttbino6.Width = (int) 105 ;
	_buttbino6.Height = (int) 25 ;
	_buttbino6.Text = @"Light Gathering";
	_buttbino6.BackColor = Color.FromArgb(255,212,208,200);
	_buttbino6.ForeColor = Color.FromArgb(255,0,0,0);
	_buttbino6.Enabled = true;
	_buttbino6.Visible = true;
	_buttbino6.Font = new Font(_buttbino6.Font.Name, (float) 9, _buttbino6.Font.Style);
	_buttbino6.AddEvents();
	_panbino.Controls.Add(_buttbino6);
	htControls.Add("_buttbino6",_buttbino6);

	_buttbino5 = new CEnhancedButton(this);
	_buttbino5.name = "_buttbino5";
	_buttbino5.Left = (int) 10 ;
	_buttbino5.Top = (int) 185 ;
	_buttbino5.Width = (int) 105 ;
	_buttbino5.Height = (int) 25 ;
	_buttbino5.Text = @"Linear FOV";
	_buttbino5.BackColor = Color.FromArgb(255,212,208,200);
	_buttbino5.ForeColor = Color.FromArgb(255,0,0,0);
	_buttbino5.Enabled = true;
	_buttbino5.Visible = true;
	_buttbino5.Font = new Font(_buttbino5.Font.Name, (float) 9, _buttbino5.Font.Style);
	_buttbino5.AddEvents();
	_panbino.Controls.Add(_buttbino5);
	htControls.Add("_buttbino5",_buttbino5);

	_buttbino3 = new CEnhancedButton(this);
	_buttbino3.name = "_buttbino3";
	_buttbino3.Left = (int) 10 ;
	_buttbino3.Top = (int) 155 ;
	_buttbino3.Width = (int) 105 ;
	_buttbino3.Height = (int) 25 ;
	_buttbino3.Text = @"Apparent FOV";
	_buttbino3.BackColor = Color.FromArgb(255,212,208,200);
	_buttbino3.ForeColor = Color.FromArgb(255,0,0,0);
	_buttbino3.Enabled = true;
	_buttbino3.Visible = true;
	_buttbino3.Font = new Font(_buttbino3.Font.Name, (float) 9, _buttbino3.Font.Style);
	_buttbino3.AddEvents();
	_panbino.Controls.Add(_buttbino3);
	htControls.Add("_buttbino3",_buttbino3);

	_buttbino2 = new CEnhancedButton(this);
	_buttbino2.name = "_buttbino2";
	_buttbino2.Left = (int) 120 ;
	_buttbino2.Top = (int) 125 ;
	_buttbino2.Width = (int) 105 ;
	_buttbino2.Height = (int) 25 ;
	_buttbino2.Text = @"Twilight Factor";
	_buttbino2.BackColor = Color.FromArgb(255,212,208,200);
	_buttbino2.ForeColor = Color.FromArgb(255,0,0,0);
	_buttbino2.Enabled = true;
	_buttbino2.Visible = true;
	_buttbino2.Font = new Font(_buttbino2.Font.Name, (float) 9, _buttbino2.Font.Style);
	_buttbino2.AddEvents();
	_panbino.Controls.Add(_buttbino2);
	htControls.Add("_buttbino2",_buttbino2);

	_buttbino1 = new CEnhancedButton(this);
	_buttbino1.name = "_buttbino1";
	_buttbino1.Left = (int) 10 ;
	_buttbino1.Top = (int) 125 ;
	_buttbino1.Width = (int) 105 ;
	_buttbino1.Height = (int) 25 ;
	_buttbino1.Text = @"Exit Pupil";
	_buttbino1.BackColor = Color.FromArgb(255,212,208,200);
	_buttbino1.ForeColor = Color.FromArgb(255,0,0,0);
	_buttbino1.Enabled = true;
	_buttbino1.Visible = true;
	_buttbino1.Font = new Font(_buttbino1.Font.Name, (float) 9, _buttbino1.Font.Style);
	_buttbino1.AddEvents();
	_panbino.Controls.Add(_buttbino1);
	htControls.Add("_buttbino1",_buttbino1);

	// The multiline text box starts at Top 188 on the form. It overlaps the lower part of
	// _panbino, which runs from 20 to 270.
	_txtb = new CEnhancedTextBox(this);
	_txtb.name = "_txtb";
	_txtb.Left = (int) 0 ;
	_txtb.Top = (int) 188 ;
	_txtb.Width = (int) 240 ;
	_txtb.Height = (int) 82 ;
	_txtb.Text = @"";
	_txtb.BackColor = Color.FromArgb(255,80,80,80);
	_txtb.ForeColor = Color.FromArgb(255,255,255,255);
	_txtb.Enabled = true;
	_txtb.Visible = true;
	_txtb.Font = new Font(_txtb.Font.Name, (float) 9, _txtb.Font.Style);
	// multiline is set before AddEvents. _txtb and _txtp are the only multiline boxes here. Every
	// other text box sets it false.
	_txtb.multiline = true;
	_txtb.AddEvents();
	_frmbino.Controls.Add(_txtb);
	htControls.Add("_txtb",_txtb);

	// Top 20 on the form is also where the panel begins, so this combo lies over the panel's top
	// edge. It is added to the form, not to the panel.
	_cmbbino = new CEnhancedCombo(this);
	_cmbbino.name = "_cmbbino";
	_cmbbino.Left = (int) 0 ;
	_cmbbino.Top = (int) 20 ;
	_cmbbino.Width = (int) 240 ;
	_cmbbino.Height = (int) 22 ;
	_cmbbino.Text = @"";
	_cmbbino.BackColor = Color.FromArgb(255,128,128,128);
	_cmbbino.ForeColor = Color.FromArgb(255,255,255,255);
	_cmbbino.Enabled = true;
	_cmbbino.Visible = true;
	_cmbbino.Font = new Font(_cmbbino.Font.Name, (float) 9, _cmbbino.Font.Style);
	_frmbino.Controls.Add(_cmbbino);
	htControls.Add("_cmbbino",_cmbbino);
	_cmbbino.AddEvents();


	// This table is hidden and only 45 by 25 in size, so it is never meant to be seen.
	_tblbin = new CEnhancedTable(this, "_tblbin");
	_tblbin.name = "_tblbin";
	_tblbin.Left = (int) 9 ;
	_tblbin.Top = (int) 72 ;
	_tblbin.Width = (int) 45 ;
	_tblbin.Height = (int) 25 ;
	_tblbin.Text = @"";
	// Hidden tables use a near-white 245 background with black text, unlike the black visible
	// pickers. _tblccd on the main form uses the same pair.
	_tblbin.propColor = Color.FromArgb(255,245,245,245);
	_tblbin.ForeColor = Color.FromArgb(255,0,0,0);
	_tblbin.Enabled = true;
	_tblbin.Visible = false;
	_tblbin.Font = new Font(_tblbin.Font.Name, (float) 8, _tblbin.Font.Style);
	_tblbin.AddEvents();
	_frmbino.Controls.Add(_tblbin);
	htControls.Add("_tblbin",_tblbin);

	// Text and Calculator both attach straight to _frmbino, so they sit side by side as top-level
	// menus. Each has a click entry in htSubs.
	_mnutextb = new CEnhancedMenu(this);
	_mnutextb.name = "_mnutextb";
	_mnutextb.Text = "Text";
	_mnutextb.Enabled = true;
	_mnutextb.Checked = false;
	_mnutextb.AddToObject("_frmbino"); // must be after control defintion
	
	_mnutextb.AddEvents();
	htControls.Add("_mnutextb",_mnutextb);


	_mnubinocalc = new CEnhancedMenu(this);
	_mnubinocalc.name = "_mnubinocalc";
	_mnubinocalc.Text = "Calculator";
	_mnubinocalc.Enabled = true;
	_mnubinocalc.Checked = false;
	_mnubinocalc.AddToObject("_frmbino"); // must be after control defintion
	
	_mnubinocalc.AddEvents();
	htControls.Add("_mnubinocalc",_mnubinocalc);


	// The CCD facts form holds only a title bar and one text label.
	_frmccdfacts = new CEnhancedForm(this);
	_frmccdfacts.name = "_frmccdfacts";
	_frmccdfacts.Text = "Kogaku";
	_frmccdfacts.BackColor = Color.FromArgb(255,0,0,0);
	_frmccdfacts.graphics.FillRectangle(new SolidBrush( _frmccdfacts.BackColor ), 0,0,_frmccdfacts.Width,_frmccdfacts.Height);  _frmccdfacts.AddEvents();
	htControls.Add("_frmccdfacts",_frmccdfacts);

	// Despite its lab prefix, this is an image button used as the title bar. Its text is left
	// empty.
	_labccdcam = new CEnhancedImageButton(this);
	_labccdcam.name = "_labccdcam";
	_labccdcam.Left = (int) 0 ;
	_labccdcam.Top = (int) 0 ;
	_labccdcam.Width = (int) 240 ;
	_labccdcam.Height = (int) 20 ;
	_labccdcam.Text = @"";
	// This title bar has a black BackColor rather than the grey used by most title bars.
	// _imagebutton38 does the same.
	_labccdcam.BackColor = Color.FromArgb(255,0,0,0);
	_labccdcam.ForeColor = Color.FromArgb(255,255,255,255);
			_labccdcam.imageMode = "cStretchImage";  _labccdcam.Transparent = false;
	_labccdcam.Enabled = false;
	_labccdcam.Visible = true;
	_labccdcam.MyBitmap = this.Other.GetBitmapFromResource("b4p.black.gif");
	_labccdcam.Font = new Font(_labccdcam.Font.Name, (float) 9, _labccdcam.Font.Style);
	_labccdcam.AddEvents();
	_frmccdfacts.Controls.Add(_labccdcam);
	htControls.Add("_labccdcam",_labccdcam);

	// Starts empty at Top 30, below the title bar. Nothing in this method fills it.
	_labccd = new CEnhancedLabel(this);
	_labccd.name = "_labccd";
	_labccd.Left = (int) 35 ;
	_labccd.Top = (int) 30 ;
	_labccd.Width = (int) 215 ;
	_labccd.Height = (int) 75 ;
	_labccd.Text = @"";
	_labccd.BackColor = Color.FromArgb(255,0,0,0);
	_labccd.ForeColor = Color.FromArgb(255,255,255,255);
	_labccd.Enabled = true;
	_labccd.Visible = true;
	_labccd.Font = new Font(_labccd.Font.Name, (float) 9, _labccd.Font.Style);
	_frmccdfacts.Controls.Add(_labccd);
	htControls.Add("_labccd",_labccd);

	// The field-of-view measuring form has an elapsed-time readout, three results, START and STOP
	// buttons, a declination box, a notes label and a 100 ms timer.
	_frmtransit = new CEnhancedForm(this);
	_frmtransit.name = "_frmtransit";
	_frmtransit.Text = "Kogaku";
	_frmtransit.BackColor = Color.FromArgb(255,0,0,0);
	_frmtransit.graphics.FillRectangle(new SolidBrush( _frmtransit.BackColor ), 0,0,_frmtransit.Width,_frmtransit.Height);  _frmtransit.AddEvents();
	htControls.Add("_frmtransit",_frmtransit);

	// Title bar for the measuring form.
	_imagebutton48 = new CEnhancedImageButton(this);
	_imagebutton48.name = "_imagebutton48";
	_imagebutton48.Left = (int) 0 ;
	_imagebutton48.Top = (int) 0 ;
	_imagebutton48.Width = (int) 240 ;
	_imagebutton48.Height = (int) 20 ;
	_imagebutton48.Text = @"Measure Field of View";
	_imagebutton48.BackColor = Color.FromArgb(255,212,208,200);
	_imagebutton48.ForeColor = Color.FromArgb(255,255,255,255);
			_imagebutton48.imageMode = "cStretchImage";  _imagebutton48.Transparent = false;
	_imagebutton48.Enabled = false;
	_imagebutton48.Visible = true;
	_imagebutton48.MyBitmap = this.Other.GetBitmapFromResource("b4p.black.gif");
	_imagebutton48.Font = new Font(_imagebutton48.Font.Name, (float) 9, _imagebutton48.Font.Style);
	_imagebutton48.AddEvents();
	_frmtransit.Controls.Add(_imagebutton48);
	htControls.Add("_imagebutton48",_imagebutton48);

	_cmdtransitstop = new CEnhancedImageButton(this);
	_cmdtransitstop.name = "_cmdtransitstop";
	_cmdtransitstop.Left = (int) 155 ;
	_cmdtransitstop.Top = (int) 160 ;
	_cmdtransitstop.Width = (int) 70 ;
	_cmdtransitstop.Height = (int) 23 ;
	_cmdtransitstop.Text = @"STOP";
	_cmdtransitstop.BackColor = Color.FromArgb(255,212,208,200);
	_cmdtransitstop.ForeColor = Color.FromArgb(255,255,255,255);
			// The STOP button centres its image, while START uses the normal mode. Both load the
			// same black bitmap.
			_cmdtransitstop.imageMode = "cCenterImage";  _cmdtransitstop.Transparent = false;
	_cmdtransitstop.Enabled = true;
	_cmdtransitstop.Visible = true;
	_cmdtransitstop.MyBitmap = this.Other.GetBitmapFromResource("b4p.black.gif");
	_cmdtransitstop.Font = new Font(_cmdtransitstop.Font.Name, (float) 9, _cmdtransitstop.Font.Style);
	_cmdtransitstop.AddEvents();
	_frmtransit.Controls.Add(_cmdtransitstop);
	htControls.Add("_cmdtransitstop",_cmdtransitstop);

	// START at Left 15 and STOP at Left 155 share Top 160 and a size of 70 by 23. _numtransit sits
	// between them at Left 96.
	_cmdtransitstart = new CEnhancedImageButton(this);
	_cmdtransitstart.name = "_cmdtransitstart";
	_cmdtransitstart.Left = (int) 15 ;
	_cmdtransitstart.Top = (int) 160 ;
	_cmdtransitstart.Width = (int) 70 ;
	_cmdtransitstart.Height = (int) 23 ;
	_cmdtransitstart.Text = @"START";
	_cmdtransitstart.BackColor = Color.FromArgb(255,212,208,200);
	_cmdtransitstart.ForeColor = Color.FromArgb(255,255,255,255);
			_cmdtransitstart.imageMode = "cNormalImage";  _cmdtransitstart.Transparent = false;
	_cmdtransitstart.Enabled = true;
	_cmdtransitstart.Visible = true;
	_cmdtransitstart.MyBitmap = this.Other.GetBitmapFromResource("b4p.black.gif");
	_cmdtransitstart.Font = new Font(_cmdtransitstart.Font.Name, (float) 9, _cmdtransitstart.Font.Style);
	_cmdtransitstart.AddEvents();
	_frmtransit.Controls.Add(_cmdtransitstart);
	htControls.Add("_cmdtransitstart",_cmdtransitstart);

	// Three size 18 results share Top 90, each starting at "0" and each in its own colour.
	// Apparent field is red at Left 10, true field is orange at 89 and field stop is blue at 165.
	// Size 8 captions at Top 120 name each one with its unit.
	_labtrfstop = new CEnhancedLabel(this);
	_labtrfstop.name = "_labtrfstop";
	_labtrfstop.Left = (int) 165 ;
	_labtrfstop.Top = (int) 90 ;
	_labtrfstop.Width = (int) 60 ;
	_labtrfstop.Height = (int) 25 ;
	_labtrfstop.Text = @"0";
	_labtrfstop.BackColor = Color.FromArgb(255,0,0,0);
	_labtrfstop.ForeColor = Color.FromArgb(255,0,128,255);
	_labtrfstop.Enabled = true;
	_labtrfstop.Visible = true;
	_labtrfstop.Font = new Font(_labtrfstop.Font.Name, (float) 18, _labtrfstop.Font.Style);
	_frmtransit.Controls.Add(_labtrfstop);
	htControls.Add("_labtrfstop",_labtrfstop);

	_labtrtruefov = new CEnhancedLabel(this);
	_labtrtruefov.name = "_labtrtruefov";
	_labtrtruefov.Left = (int) 89 ;
	_labtrtruefov.Top = (int) 90 ;
	_labtrtruefov.Width = (int) 65 ;
	_labtrtruefov.Height = (int) 25 ;
	_labtrtruefov.Text = @"0";
	_labtrtruefov.BackColor = Color.FromArgb(255,0,0,0);
	_labtrtruefov.ForeColor = Color.FromArgb(255,255,128,0);
	_labtrtruefov.Enabled = true;
	_labtrtruefov.Visible = true;
	_labtrtruefov.Font = new Font(_labtrtruefov.Font.Name, (float) 18, _labtrtruefov.Font.Style);
	_frmtransit.Controls.Add(_labtrtruefov);
	htControls.Add("_labtrtruefov",_labtrtruefov);

	_labtrappfov = new CEnhancedLabel(this);
	_labtrappfov.name = "_labtrappfov";
	_labtrappfov.Left = (int) 10 ;
	_labtrappfov.Top = (int) 90 ;
	_labtrappfov.Width = (int) 75 ;
	_labtrappfov.Height = (int) 25 ;
	_labtrappfov.Text = @"0";
	_labtrappfov.BackColor = Color.FromArgb(255,0,0,0);
	_labtrappfov.ForeColor = Color.FromArgb(255,255,0,0);
	_labtrappfov.Enabled = true;
	_labtrappfov.Visible = true;
	_labtrappfov.Font = new Font(_labtrappfov.Font.Name, (float) 18, _labtrappfov.Font.Style);
	_frmtransit.Controls.Add(_labtrappfov);
	htControls.Add("_labtrappfov",_labtrappfov);

	_label96 = new CEnhancedLabel(this);
	_label96.name = "_label96";
	_label96.Left = (int) 165 ;
	_label96.Top = (int) 120 ;
	_label96.Width = (int) 75 ;
	_label96.Height = (int) 20 ;
	_label96.Text = @"F Stop [mm]";
	_label96.BackColor = Color.FromArgb(255,0,0,0);
	_label96.ForeColor = Color.FromArgb(255,255,255,255);
	_label96.Enabled = true;
	_label96.Visible = true;
	_label96.Font = new Font(_label96.Font.Name, (float) 8, _label96.Font.Style);
	_frmtransit.Controls.Add(_label96);
	htControls.Add("_label96",_label96);

	_label95 = new CEnhancedLabel(this);
	_label95.name = "_label95";
	_label95.Left = (int) 92 ;
	_label95.Top = (int) 120 ;
	_label95.Width = (int) 85 ;
	_label95.Height = (int) 20 ;
	_label95.Text = @"TRUE FOV [']";
	_label95.BackColor = Color.FromArgb(255,0,0,0);
	_label95.ForeColor = Color.FromArgb(255,255,255,255);
	_label95.Enabled = true;
	_label95.Visible = true;
	_label95.Font = new Font(_label95.Font.Name, (float) 8, _label95.Font.Style);
	_frmtransit.Controls.Add(_label95);
	htControls.Add("_label95",_label95);

	_label94 = new CEnhancedLabel(this);
	_label94.name = "_label94";
	_label94.Left = (int) 10 ;
	_label94.Top = (int) 120 ;
	_label94.Width = (int) 80 ;
	_label94.Height = (int) 20 ;
	_label94.Text = @"APP FOV [deg]";
	_label94.BackColor = Color.FromArgb(255,0,0,0);
	_label94.ForeColor = Color.FromArgb(255,255,255,255);
	_label94.Enabled = true;
	_label94.Visible = true;
	_label94.Font = new Font(_label94.Font.Name, (float) 8, _label94.Font.Style);
	_frmtransit.Controls.Add(_label94);
	htControls.Add("_label94",_label94);

	_label93 = new CEnhancedLabel(this);
	_label93.name = "_label93";
	_label93.Left = (int) 70 ;
	_label93.Top = (int) 65 ;
	_label93.Width = (int) 120 ;
	_label93.Height = (int) 20 ;
	_label93.Text = @"ELAPSED TIME [s]";
	_label93.BackColor = Color.FromArgb(255,0,0,0);
	_label93.ForeColor = Color.FromArgb(255,255,255,255);
	_label93.Enabled = true;
	_label93.Visible = true;
	_label93.Font = new Font(_label93.Font.Name, (float) 9, _label93.Font.Style);
	_frmtransit.Controls.Add(_label93);
	htControls.Add("_label93",_label93);

	// A full-width green readout at size 24 from Top 30 to 65. Its caption, _label93, sits just
	// below it at Top 65.
	_labtrelapse = new CEnhancedLabel(this);
	_labtrelapse.name = "_labtrelapse";
	_labtrelapse.Left = (int) 0 ;
	_labtrelapse.Top = (int) 30 ;
	_labtrelapse.Width = (int) 240 ;
	_labtrelapse.Height = (int) 35 ;
	_labtrelapse.Text = @"0";
	_labtrelapse.BackColor = Color.FromArgb(255,0,0,0);
	_labtrelapse.ForeColor = Color.FromArgb(255,0,255,0);
	_labtrelapse.Enabled = true;
	_labtrelapse.Visible = true;
	_labtrelapse.Font = new Font(_labtrelapse.Font.Name, (float) 24, _labtrelapse.Font.Style);
	_frmtransit.Controls.Add(_labtrelapse);
	htControls.Add("_labtrelapse",_labtrelapse);

	_labtr = new CEnhancedLabel(this);
	_labtr.name = "_labtr";
	_labtr.Left = (int) 15 ;
	_labtr.Top = (int) 195 ;
	_labtr.Width = (int) 215 ;
	_labtr.Height = (int) 65 ;
	_labtr.Text = @"";
	_labtr.BackColor = Color.FromArgb(255,0,0,0);
	_labtr.ForeColor = Color.FromArgb(255,255,255,255);
	_labtr.Enabled = true;
	_labtr.Visible = true;
	_labtr.Font = new Font(_labtr.Font.Name, (float) 9, _labtr.Font.Style);
	_frmtransit.Controls.Add(_labtr);
	htControls.Add("_labtr",_labtr);

	// The timer is created disabled. An interval of 100 ms gives ten ticks per second while a
	// transit is being timed.
	_timertransit = new CEnhancedTimer(this);
	_timertransit.name = "_timertransit";
	_timertransit.Enabled = false;
	_timertransit.Interval = 100;
	// The timer is registered in htControls like a control, but it is never added to any form's
	// Controls.
	_timertransit.AddEvents();
	htControls.Add("_timertransit",_timertransit);

	// Mid grey 128 and only 48 wide. It fits between the START and STOP buttons on the Top 160
	// row.
	_numtransit = new CEnhancedNumUpDown(this);
	_numtransit.name = "_numtransit";
	_numtransit.Left = (int) 96 ;
	_numtransit.Top = (int) 163 ;
	_numtransit.Width = (int) 48 ;
	// Declination for the transit runs from 0 to 45 degrees.
	_numtransit.Maximum = (decimal) 45 ;
	_numtransit.Value = (decimal) 0 ;
	_numtransit.BackColor = Color.FromArgb(255,128,128,128);
	_numtransit.Enabled = true;
	_numtransit.Visible = true;
	_numtransit.AddEvents();
	_frmtransit.Controls.Add(_numtransit);
	htControls.Add("_numtransit",_numtransit);

	// A size 7 caption at Top 149, just above the declination box at 163.
	_label43 = new CEnhancedLabel(this);
	_label43.name = "_label43";
	_label43.Left = (int) 95 ;
	_label43.Top = (int) 149 ;
	_label43.Width = (int) 55 ;
	_label43.Height = (int) 20 ;
	_label43.Text = @"Declination";
	_label43.BackColor = Color.FromArgb(255,0,0,0);
	_label43.ForeColor = Color.FromArgb(255,192,192,192);
	_label43.Enabled = true;
	_label43.Visible = true;
	_label43.Font = new Font(_label43.Font.Name, (float) 7, _label43.Font.Style);
	_frmtransit.Controls.Add(_label43);
	htControls.Add("_label43",_label43);

	// The basics form stacks two sections: dew point from Top 0 and unguided exposure from Top
	// 110. Each section has a big readout on the left and its inputs on the right.
	_frmbasics = new CEnhancedForm(this);
	_frmbasics.name = "_frmbasics";
	_frmbasics.Text = "Kogaku";
	_frmbasics.BackColor = Color.FromArgb(255,0,0,0);
	_frmbasics.graphics.FillRectangle(new SolidBrush( _frmbasics.BackColor ), 0,0,_frmbasics.Width,_frmbasics.Height);  _frmbasics.AddEvents();
	htControls.Add("_frmbasics",_frmbasics);

	// The exposure section header sits at Top 110, halfway down the form. The dew point header is
	// at Top 0.
	_imagebutton44 = new CEnhancedImageButton(this);
	_imagebutton44.name = "_imagebutton44";
	_imagebutton44.Left = (int) 0 ;
	_imagebutton44.Top = (int) 110 ;
	_imagebutton44.Width = (int) 240 ;
	_imagebutton44.Height = (int) 20 ;
	_imagebutton44.Text = @"Maximum Unguided Exposure [sec]";
	_imagebutton44.BackColor = Color.FromArgb(255,212,208,200);
	_imagebutton44.ForeColor = Color.FromArgb(255,255,255,255);
			_imagebutton44.imageMode = "cStretchImage";  _imagebutton44.Transparent = false;
	_imagebutton44.Enabled = false;
	_imagebutton44.Visible = true;
	_imagebutton44.MyBitmap = this.Other.GetBitmapFromResource("b4p.black.gif");
	_imagebutton44.Font = new Font(_imagebutton44.Font.Name, (float) 9, _imagebutton44.Font.Style);
	_imagebutton44.AddEvents();
	_frmbasics.Controls.Add(_imagebutton44);
	htControls.Add("_imagebutton44",_imagebutton44);

	_imagebutton43 = new CEnhancedImageButton(this);
	_imagebutton43.name = "_imagebutton43";
	_imagebutton43.Left = (int) 0 ;
	_imagebutton43.Top = (int) 0 ;
	_imagebutton43.Width = (int) 240 ;
	_imagebutton43.Height = (int) 20 ;
	_imagebutton43.Text = @"Dew Point Estimation";
	_imagebutton43.BackColor = Color.FromArgb(255,212,208,200);
	_imagebutton43.ForeColor = Color.FromArgb(255,255,255,255);
			_imagebutton43.imageMode = "cStretchImage";  _imagebutton43.Transparent = false;
	_imagebutton43.Enabled = false;
	_imagebutton43.Visible = true;
	_imagebutton43.MyBitmap = this.Other.GetBitmapFromResource("b4p.black.gif");
	_imagebutton43.Font = new Font(_imagebutton43.Font.Name, (float) 9, _imagebutton43.Font.Style);
	_imagebutton43.AddEvents();
	_frmbasics.Controls.Add(_imagebutton43);
	htControls.Add("_imagebutton43",_imagebutton43);

	// Two size 28 green readouts start at "0". _labbasdew sits at Top 39 under the dew header, and
	// this one at 145 under the exposure header. Both span Left 5 to 130.
	_labbasexp = new CEnhancedLabel(this);
	_labbasexp.name = "_labbasexp";
	_labbasexp.Left = (int) 5 ;
	_labbasexp.Top = (int) 145 ;
	_labbasexp.Width = (int) 125 ;
	_labbasexp.Height = (int) 50 ;
	_labbasexp.Text = @"0";
	_labbasexp.BackColor = Color.FromArgb(255,0,0,0);
	_labbasexp.ForeColor = Color.FromArgb(255,0,255,0);
	_labbasexp.Enabled = true;
	_labbasexp.Visible = true;
	_labbasexp.Font = new Font(_labbasexp.Font.Name, (float) 28, _labbasexp.Font.Style);
	_frmbasics.Controls.Add(_labbasexp);
	htControls.Add("_labbasexp",_labbasexp);

	_labbasdew = new CEnhancedLabel(this);
	_labbasdew.name = "_labbasdew";
	_labbasdew.Left = (int) 5 ;
	_labbasdew.Top = (int) 39 ;
	_labbasdew.Width = (int) 125 ;
	_labbasdew.Height = (int) 50 ;
	_labbasdew.Text = @"0";
	_labbasdew.BackColor = Color.FromArgb(255,0,0,0);
	_labbasdew.ForeColor = Color.FromArgb(255,0,255,0);
	_labbasdew.Enabled = true;
	_labbasdew.Visible = true;
	_labbasdew.Font = new Font(_labbasdew.Font.Name, (float) 28, _labbasdew.Font.Style);
	_frmbasics.Controls.Add(_labbasdew);
	htControls.Add("_labbasdew",_labbasdew);

	// On both sections, captions sit at Left 130 and up-down boxes at Left 170, 55 wide. The
	// exposure rows are lens at 135, width at 160 and declination at 185.
	_label60 = new CEnhancedLabel(this);
	_label60.name = "_label60";
	_label60.Left = (int) 130 ;
	_label60.Top = (int) 160 ;
	_label60.Width = (int) 40 ;
	_label60.Height = (int) 20 ;
	_label60.Text = @"Width";
	_label60.BackColor = Color.FromArgb(255,0,0,0);
	_label60.ForeColor = Color.FromArgb(255,255,255,255);
	_label60.Enabled = true;
	_label60.Visible = true;
	_label60.Font = new Font(_label60.Font.Name, (float) 8, _label60.Font.Style);
	_frmbasics.Controls.Add(_label60);
	htControls.Add("_label60",_label60);

	_numfilm = new CEnhancedNumUpDown(this);
	_numfilm.name = "_numfilm";
	_numfilm.Left = (int) 170 ;
	_numfilm.Top = (int) 160 ;
	_numfilm.Width = (int) 55 ;
	// The film width in mm is capped at 90, with 36 as the default.
	_numfilm.Maximum = (decimal) 90 ;
	_numfilm.Value = (decimal) 36 ;
	_numfilm.BackColor = Color.FromArgb(255,192,192,192);
	_numfilm.Enabled = true;
	_numfilm.Visible = true;
	_numfilm.AddEvents();
	_frmbasics.Controls.Add(_numfilm);
	htControls.Add("_numfilm",_numfilm);

	_label59 = new CEnhancedLabel(this);
	_label59.name = "_label59";
	_label59.Left = (int) 130 ;
	_label59.Top = (int) 185 ;
	_label59.Width = (int) 40 ;
	_label59.Height = (int) 20 ;
	_label59.Text = @"Decl";
	_label59.BackColor = Color.FromArgb(255,0,0,0);
	_label59.ForeColor = Color.FromArgb(255,255,255,255);
	_label59.Enabled = true;
	_label59.Visible = true;
	_label59.Font = new Font(_label59.Font.Name, (float) 8, _label59.Font.Style);
	_frmbasics.Controls.Add(_label59);
	htControls.Add("_label59",_label59);

	_label58 = new CEnhancedLabel(this);
	_label58.name = "_label58";
	_label58.Left = (int) 130 ;
	_label58.Top = (int) 135 ;
	_label58.Width = (int) 40 ;
	_label58.Height = (int) 20 ;
	_label58.Text = @"Lens";
	_label58.BackColor = Color.FromArgb(255,0,0,0);
	_label58.ForeColor = Color.FromArgb(255,255,255,255);
	_label58.Enabled = true;
	_label58.Visible = true;
	_label58.Font = new Font(_label58.Font.Name, (float) 8, _label58.Font.Style);
	_frmbasics.Controls.Add(_label58);
	htControls.Add("_label58",_label58);

	_numdec = new CEnhancedNumUpDown(this);
	_numdec.name = "_numdec";
	_numdec.Left = (int) 170 ;
	_numdec.Top = (int) 185 ;
	_numdec.Width = (int) 55 ;
	// Declination here is capped at 85 degrees, so values right at the pole cannot be entered.
	_numdec.Maximum = (decimal) 85 ;
	_numdec.Value = (decimal) 0 ;
	_numdec.BackColor = Color.FromArgb(255,192,192,192);
	_numdec.Enabled = true;
	_numdec.Visible = true;
	_numdec.AddEvents();
	_frmbasics.Controls.Add(_numdec);
	htControls.Add("_numdec",_numdec);

	_numfl = new CEnhancedNumUpDown(this);
	_numfl.name = "_numfl";
	_numfl.Left = (int) 170 ;
	_numfl.Top = (int) 135 ;
	_numfl.Width = (int) 55 ;
	_numfl.Maximum = (decimal) 500 ;
	// The lens focal length defaults to 28 mm, with a ceiling of 500.
	_numfl.Value = (decimal) 28 ;
	_numfl.BackColor = Color.FromArgb(255,192,192,192);
	_numfl.Enabled = true;
	_numfl.Visible = true;
	_numfl.AddEvents();
	_frmbasics.Controls.Add(_numfl);
	htControls.Add("_numfl",_numfl);

	// This 17 by 17 transparent image button has no bitmap assigned here.
	_imgbuttled = new CEnhancedImageButton(this);
	_imgbuttled.name = "_imgbuttled";
	_imgbuttled.Left = (int) 135 ;
	_imgbuttled.Top = (int) 50 ;
	_imgbuttled.Width = (int) 17 ;
	_imgbuttled.Height = (int) 17 ;
	_imgbuttled.Text = @"";
	_imgbuttled.BackColor = Color.FromArgb(255,255,255,255);
	_imgbuttled.ForeColor = Color.FromArgb(255,0,0,0);
			// cCenterImage with Transparent true is the pattern for the small image buttons that
			// get no bitmap here. Title bars use cStretchImage and stay opaque.
			_imgbuttled.imageMode = "cCenterImage";  _imgbuttled.Transparent = true;
	_imgbuttled.Enabled = true;
	_imgbuttled.Visible = true;
	_imgbuttled.Font = new Font(_imgbuttled.Font.Name, (float) 9, _imgbuttled.Font.Style);
	_imgbuttled.AddEvents();
	_frmbasics.Controls.Add(_imgbuttled);
	htControls.Add("_imgbuttled",_imgbuttled);

	_label50 = new CEnhancedLabel(this);
	_label50.name = "_label50";
	_label50.Left = (int) 130 ;
	_label50.Top = (int) 34 ;
	_label50.Width = (int) 40 ;
	_label50.Height = (int) 20 ;
	_label50.Text = @"T[C]";
	_label50.BackColor = Color.FromArgb(255,0,0,0);
	_label50.ForeColor = Color.FromArgb(255,255,255,255);
	_label50.Enabled = true;
	_label50.Visible = true;
	_label50.Font = new Font(_label50.Font.Name, (float) 8, _label50.Font.Style);
	_frmbasics.Controls.Add(_label50);
	htControls.Add("_label50",_label50);

	// Relative humidity runs up to 100 percent, with 65 as the default. It sits in the Top 70 row
	// under the checkbox.
	_numrh = new CEnhancedNumUpDown(this);
	_numrh.name = "_numrh";
	_numrh.Left = (int) 170 ;
	_numrh.Top = (int) 70 ;
	_numrh.Width = (int) 55 ;
	_numrh.Maximum = (decimal) 100 ;
	_numrh.Value = (decimal) 65 ;
	_numrh.BackColor = Color.FromArgb(255,192,192,192);
	_numrh.Enabled = true;
	_numrh.Visible = true;
	_numrh.AddEvents();
	_frmbasics.Controls.Add(_numrh);
	htControls.Add("_numrh",_numrh);

	_numtemp = new CEnhancedNumUpDown(this);
	_numtemp.name = "_numtemp";
	_numtemp.Left = (int) 170 ;
	_numtemp.Top = (int) 34 ;
	_numtemp.Width = (int) 55 ;
	// The temperature has a ceiling of 50, with 15 as the default. The T[C] label names Celsius.
	_numtemp.Maximum = (decimal) 50 ;
	_numtemp.Value = (decimal) 15 ;
	_numtemp.BackColor = Color.FromArgb(255,192,192,192);
	_numtemp.Enabled = true;
	_numtemp.Visible = true;
	_numtemp.AddEvents();
	_frmbasics.Controls.Add(_numtemp);
	htControls.Add("_numtemp",_numtemp);

	_label49 = new CEnhancedLabel(this);
	_label49.name = "_label49";
	_label49.Left = (int) 130 ;
	_label49.Top = (int) 69 ;
	_label49.Width = (int) 45 ;
	_label49.Height = (int) 20 ;
	_label49.Text = @"RH[%]";
	_label49.BackColor = Color.FromArgb(255,0,0,0);
	_label49.ForeColor = Color.FromArgb(255,255,255,255);
	_label49.Enabled = true;
	_label49.Visible = true;
	_label49.Font = new Font(_label49.Font.Name, (float) 8, _label49.Font.Style);
	_frmbasics.Controls.Add(_label49);
	htControls.Add("_label49",_label49);

	// This is the only checkbox built in this method. htSubs holds _chkfht_click for it.
	_chkfht = new CEnhancedCheckBox(this);
	_chkfht.name = "_chkfht";
	_chkfht.Left = (int) 170 ;
	_chkfht.Top = (int) 52 ;
	_chkfht.Width = (int) 35 ;
	_chkfht.Height = (int) 20 ;
	// Checkbox "F" sits between the temperature and humidity rows. It starts unchecked.
	_chkfht.Text = @"F";
	_chkfht.BackColor = Color.FromArgb(255,0,0,0);
	_chkfht.ForeColor = Color.FromArgb(255,255,255,255);
	_chkfht.Enabled = true;
	_chkfht.Visible = true;
	// Checked is set before the font and AddEvents, so its starting value is in place before
	// events are hooked.
	_chkfht.Checked = false;
	_chkfht.Font = new Font(_chkfht.Font.Name, (float) 9, _chkfht.Font.Style);
	_chkfht.AddEvents();
	_frmbasics.Controls.Add(_chkfht);
	htControls.Add("_chkfht",_chkfht);

	// The image orientation form has a telescope-type combo at the top, four orange image buttons
	// in a row, and a white mark above a blue strip at the bottom.
	_frmorientation = new CEnhancedForm(this);
	_frmorientation.name = "_frmorientation";
	_frmorientation.Text = "Kogaku";
	_frmorientation.BackColor = Color.FromArgb(255,0,0,0);
	_frmorientation.graphics.FillRectangle(new SolidBrush( _frmorientation.BackColor ), 0,0,_frmorientation.Width,_frmorientation.Height);  _frmorientation.AddEvents();
	htControls.Add("_frmorientation",_frmorientation);

	_imagebutton39 = new CEnhancedImageButton(this);
	_imagebutton39.name = "_imagebutton39";
	_imagebutton39.Left = (int) 0 ;
	_imagebutton39.Top = (int) 0 ;
	_imagebutton39.Width = (int) 240 ;
	_imagebutton39.Height = (int) 20 ;
	_imagebutton39.Text = @"Image Orientation";
	_imagebutton39.BackColor = Color.FromArgb(255,212,208,200);
	_imagebutton39.ForeColor = Color.FromArgb(255,255,255,255);
			_imagebutton39.imageMode = "cStretchImage";  _imagebutton39.Transparent = false;
	_imagebutton39.Enabled = false;
	_imagebutton39.Visible = true;
	_imagebutton39.MyBitmap = this.Other.GetBitmapFromResource("b4p.black.gif");
	_imagebutton39.Font = new Font(_imagebutton39.Font.Name, (float) 9, _imagebutton39.Font.Style);
	_imagebutton39.AddEvents();
	_frmorientation.Controls.Add(_imagebutton39);
	htControls.Add("_imagebutton39",_imagebutton39);

	_labmark = new CEnhancedLabel(this);
	_labmark.name = "_labmark";
	_labmark.Left = (int) 10 ;
	_labmark.Top = (int) 245 ;
	_labmark.Width = (int) 50 ;
	// The white mark is 3 pixels high, so it draws as a thin bar above the imager strip at Top
	// 252.
	_labmark.Height = (int) 3 ;
	_labmark.Text = @"";
	_labmark.BackColor = Color.FromArgb(255,255,255,255);
	_labmark.ForeColor = Color.FromArgb(255,0,0,0);
	_labmark.Enabled = true;
	_labmark.Visible = true;
	_labmark.Font = new Font(_labmark.Font.Name, (float) 9, _labmark.Font.Style);
	_frmorientation.Controls.Add(_labmark);
	htControls.Add("_labmark",_labmark);

	// A dark blue 0,0,128 strip covers the full width from Top 252 to 272. The 3-high white
	// _labmark sits just above it.
	_labimager = new CEnhancedLabel(this);
	_labimager.name = "_labimager";
	_labimager.Left = (int) 0 ;
	_labimager.Top = (int) 252 ;
	_labimager.Width = (int) 240 ;
	_labimager.Height = (int) 20 ;
	_labimager.Text = @"";
	_labimager.BackColor = Color.FromArgb(255,0,0,128);
	_labimager.ForeColor = Color.FromArgb(255,255,255,255);
	_labimager.Enabled = true;
	_labimager.Visible = true;
	_labimager.Font = new Font(_labimager.Font.Name, (float) 9, _labimager.Font.Style);
	_frmorientation.Controls.Add(_labimager);
	htControls.Add("_labimager",_labimager);

	// The four orange 50 by 50 image buttons are laid out left to right as cd, ep, sd and ed. Each
	// has its own click handler.
	_imgbutted = new CEnhancedImageButton(this);
	_imgbutted.name = "_imgbutted";
	_imgbutted.Left = (int) 178 ;
	_imgbutted.Top = (int) 190 ;
	_imgbutted.Width = (int) 50 ;
	_imgbutted.Height = (int) 50 ;
	_imgbutted.Text = @"";
	// Orange 255,128,0. The four buttons share Top 190 and a size of 50 by 50, at Left 10, 65, 120
	// and 178.
	_imgbutted.BackColor = Color.FromArgb(255,255,128,0);
	_imgbutted.ForeColor = Color.FromArgb(255,0,0,0);
			_imgbutted.imageMode = "cCenterImage";  _imgbutted.Transparent = true;
	_imgbutted.Enabled = true;
	_imgbutted.Visible = true;
	_imgbutted.Font = new Font(_imgbutted.Font.Name, (float) 9, _imgbutted.Font.Style);
	_imgbutted.AddEvents();
	_frmorientation.Controls.Add(_imgbutted);
	htControls.Add("_imgbutted",_imgbutted);

	_imgbuttsd = new CEnhancedImageButton(this);
	_imgbuttsd.name = "_imgbuttsd";
	_imgbuttsd.Left = (int) 120 ;
	_imgbuttsd.Top = (int) 190 ;
	_imgbuttsd.Width = (int) 50 ;
	_imgbuttsd.Height = (int) 50 ;
	_imgbuttsd.Text = @"";
	_imgbuttsd.BackColor = Color.FromArgb(255,255,128,0);
	_imgbuttsd.ForeColor = Color.FromArgb(255,0,0,0);
			_imgbuttsd.imageMode = "cCenterImage";  _imgbuttsd.Transparent = true;
	_imgbuttsd.Enabled = true;
	_imgbuttsd.Visible = true;
	_imgbuttsd.Font = new Font(_imgbuttsd.Font.Name, (float) 9, _imgbuttsd.Font.Style);
	_imgbuttsd.AddEvents();
	_frmorientation.Controls.Add(_imgbuttsd);
	htControls.Add("_imgbuttsd",_imgbuttsd);

	_imgbuttep = new CEnhancedImageButton(this);
	_imgbuttep.name = "_imgbuttep";
	_imgbuttep.Left = (int) 65 ;
	_imgbuttep.Top = (int) 190 ;
	_imgbuttep.Width = (int) 50 ;
	_imgbuttep.Height = (int) 50 ;
	_imgbuttep.Text = @"";
	_imgbuttep.BackColor = Color.FromArgb(255,255,128,0);
	_imgbuttep.ForeColor = Color.FromArgb(255,0,0,0);
			_imgbuttep.imageMode = "cCenterImage";  _imgbuttep.Transparent = true;
	_imgbuttep.Enabled = true;
	_imgbuttep.Visible = true;
	_imgbuttep.Font = new Font(_imgbuttep.Font.Name, (float) 9, _imgbuttep.Font.Style);
	_imgbuttep.AddEvents();
	_frmorientation.Controls.Add(_imgbuttep);
	htControls.Add("_imgbuttep",_imgbuttep);

	_imgbuttcd = new CEnhancedImageButton(this);
	_imgbuttcd.name = "_imgbuttcd";
	_imgbuttcd.Left = (int) 10 ;
	_imgbuttcd.Top = (int) 190 ;
	_imgbuttcd.Width = (int) 50 ;
	_imgbuttcd.Height = (int) 50 ;
	_imgbuttcd.Text = @"";
	_imgbuttcd.BackColor = Color.FromArgb(255,255,128,0);
	_imgbuttcd.ForeColor = Color.FromArgb(255,0,0,0);
			_imgbuttcd.imageMode = "cCenterImage";  _imgbuttcd.Transparent = true;
	_imgbuttcd.Enabled = true;
	_imgbuttcd.Visible = true;
	_imgbuttcd.Font = new Font(_imgbuttcd.Font.Name, (float) 9, _imgbuttcd.Font.Style);
	_imgbuttcd.AddEvents();
	_frmorientation.Controls.Add(_imgbuttcd);
	htControls.Add("_imgbuttcd",_imgbuttcd);

	// The type combo sits at Top 20, straight under the title bar. It is registered before
	// AddEvents, like the other combos.
	_cmbteltype = new CEnhancedCombo(this);
	_cmbteltype.name = "_cmbteltype";
	_cmbteltype.Left = (int) 0 ;
	_cmbteltype.Top = (int) 20 ;
	_cmbteltype.Width = (int) 240 ;
	_cmbteltype.Height = (int) 22 ;
	_cmbteltype.Text = @"";
	_cmbteltype.BackColor = Color.FromArgb(255,128,128,128);
	_cmbteltype.ForeColor = Color.FromArgb(255,255,255,255);
	_cmbteltype.Enabled = true;
	_cmbteltype.Visible = true;
	_cmbteltype.Font = new Font(_cmbteltype.Font.Name, (float) 9, _cmbteltype.Font.Style);
	_frmorientation.Controls.Add(_cmbteltype);
	htControls.Add("_cmbteltype",_cmbteltype);
	_cmbteltype.AddEvents();


	// The CCD matching form has three input rows with action buttons beside them, a result line at
	// Top 110 and a combo at the bottom.
	_frmccdmatch = new CEnhancedForm(this);
	_frmccdmatch.name = "_frmccdmatch";
	_frmccdmatch.Text = "Kogaku";
	_frmccdmatch.BackColor = Color.FromArgb(255,0,0,0);
	_frmccdmatch.graphics.FillRectangle(new SolidBrush( _frmccdmatch.BackColor ), 0,0,_frmccdmatch.Width,_frmccdmatch.Height);  _frmccdmatch.AddEvents();
	htControls.Add("_frmccdmatch",_frmccdmatch);

	_imagebutton38 = new CEnhancedImageButton(this);
	_imagebutton38.name = "_imagebutton38";
	_imagebutton38.Left = (int) 0 ;
	_imagebutton38.Top = (int) 0 ;
	_imagebutton38.Width = (int) 240 ;
	_imagebutton38.Height = (int) 20 ;
	_imagebutton38.Text = @"CCD Matching";
	// This is one of two title bars with a black BackColor. The other is _labccdcam.
	_imagebutton38.BackColor = Color.FromArgb(255,0,0,0);
	_imagebutton38.ForeColor = Color.FromArgb(255,255,255,255);
			_imagebutton38.imageMode = "cStretchImage";  _imagebutton38.Transparent = false;
	_imagebutton38.Enabled = false;
	_imagebutton38.Visible = true;
	_imagebutton38.MyBitmap = this.Other.GetBitmapFromResource("b4p.black.gif");
	_imagebutton38.Font = new Font(_imagebutton38.Font.Name, (float) 9, _imagebutton38.Font.Style);
	_imagebutton38.AddEvents();
	_frmccdmatch.Controls.Add(_imagebutton38);
	htControls.Add("_imagebutton38",_imagebutton38);

	_txtsee = new CEnhancedTextBox(this);
	_txtsee.name = "_txtsee";
	_txtsee.Left = (int) 110 ;
	_txtsee.Top = (int) 30 ;
	_txtsee.Width = (int) 32 ;
	_txtsee.Height = (int) 20 ;
	// The seeing text box starts at "3.0", while the seeing up-down beside it starts at 30.
	_txtsee.Text = @"3.0";
	_txtsee.BackColor = Color.FromArgb(255,192,192,192);
	_txtsee.ForeColor = Color.FromArgb(255,0,0,0);
	_txtsee.Enabled = true;
	_txtsee.Visible = true;
	_txtsee.Font = new Font(_txtsee.Font.Name, (float) 8, _txtsee.Font.Style);
	_txtsee.multiline = false;
	_txtsee.AddEvents();
	_frmccdmatch.Controls.Add(_txtsee);
	htControls.Add("_txtsee",_txtsee);

	// The right column at Left 180 is 45 wide. It holds this image button at Top 30, "> FL" at 55
	// and "> Pix" at 80, one beside each input row.
	_imgbuttmatch = new CEnhancedImageButton(this);
	_imgbuttmatch.name = "_imgbuttmatch";
	_imgbuttmatch.Left = (int) 180 ;
	_imgbuttmatch.Top = (int) 30 ;
	_imgbuttmatch.Width = (int) 45 ;
	_imgbuttmatch.Height = (int) 20 ;
	_imgbuttmatch.Text = @"";
	_imgbuttmatch.BackColor = Color.FromArgb(255,128,128,128);
	_imgbuttmatch.ForeColor = Color.FromArgb(255,0,0,0);
			_imgbuttmatch.imageMode = "cCenterImage";  _imgbuttmatch.Transparent = true;
	_imgbuttmatch.Enabled = true;
	_imgbuttmatch.Visible = true;
	_imgbuttmatch.Font = new Font(_imgbuttmatch.Font.Name, (float) 9, _imgbuttmatch.Font.Style);
	_imgbuttmatch.AddEvents();
	_frmccdmatch.Controls.Add(_imgbuttmatch);
	htControls.Add("_imgbuttmatch",_imgbuttmatch);

	_btncalcpix = new CEnhancedButton(this);
	_btncalcpix.name = "_btncalcpix";
	_btncalcpix.Left = (int) 180 ;
	_btncalcpix.Top = (int) 80 ;
	_btncalcpix.Width = (int) 45 ;
	_btncalcpix.Height = (int) 20 ;
	_btncalcpix.Text = @"> Pix";
	_btncalcpix.BackColor = Color.FromArgb(255,212,208,200);
	_btncalcpix.ForeColor = Color.FromArgb(255,0,0,0);
	_btncalcpix.Enabled = true;
	_btncalcpix.Visible = true;
	_btncalcpix.Font = new Font(_btncalcpix.Font.Name, (float) 9, _btncalcpix.Font.Style);
	_btncalcpix.AddEvents();
	_frmccdmatch.Controls.Add(_btncalcpix);
	htControls.Add("_btncalcpix",_btncalcpix);

	_btncalcfl = new CEnhancedButton(this);
	_btncalcfl.name = "_btncalcfl";
	_btncalcfl.Left = (int) 180 ;
	_btncalcfl.Top = (int) 55 ;
	_btncalcfl.Width = (int) 45 ;
	_btncalcfl.Height = (int) 20 ;
	_btncalcfl.Text = @"> FL";
	_btncalcfl.BackColor = Color.FromArgb(255,212,208,200);
	_btncalcfl.ForeColor = Color.FromArgb(255,0,0,0);
	_btncalcfl.Enabled = true;
	_btncalcfl.Visible = true;
	_btncalcfl.Font = new Font(_btncalcfl.Font.Name, (float) 9, _btncalcfl.Font.Style);
	_btncalcfl.AddEvents();
	_frmccdmatch.Controls.Add(_btncalcfl);
	htControls.Add("_btncalcfl",_btncalcfl);

	// The Top 55 row holds this text box at Left 110 to 142 and _numpixelsize at 140 to 170. It
	// starts empty.
	_txtps = new CEnhancedTextBox(this);
	_txtps.name = "_txtps";
	_txtps.Left = (int) 110 ;
	_txtps.Top = (int) 55 ;
	_txtps.Width = (int) 32 ;
	_txtps.Height = (int) 20 ;
	_txtps.Text = @"";
	_txtps.BackColor = Color.FromArgb(255,192,192,192);
	_txtps.ForeColor = Color.FromArgb(255,0,0,0);
	_txtps.Enabled = true;
	_txtps.Visible = true;
	_txtps.Font = new Font(_txtps.Font.Name, (float) 8, _txtps.Font.Style);
	_txtps.multiline = false;
	_txtps.AddEvents();
	_frmccdmatch.Controls.Add(_txtps);
	htControls.Add("_txtps",_txtps);

	_label68 = new CEnhancedLabel(this);
	_label68.name = "_label68";
	_label68.Left = (int) 5 ;
	_label68.Top = (int) 80 ;
	_label68.Width = (int) 105 ;
	_label68.Height = (int) 20 ;
	_label68.Text = @"Focal length [mm]";
	_label68.BackColor = Color.FromArgb(255,0,0,0);
	_label68.ForeColor = Color.FromArgb(255,255,255,255);
	_label68.Enabled = true;
	_label68.Visible = true;
	_label68.Font = new Font(_label68.Font.Name, (float) 9, _label68.Font.Style);
	_frmccdmatch.Controls.Add(_label68);
	htControls.Add("_label68",_label68);

	// The focal length is capped at 5000, with 1000 as the default. That default differs from the
	// 1250 used by _numflg on the performance form.
	_numfocallength = new CEnhancedNumUpDown(this);
	_numfocallength.name = "_numfocallength";
	_numfocallength.Left = (int) 110 ;
	_numfocallength.Top = (int) 80 ;
	_numfocallength.Width = (int) 60 ;
	_numfocallength.Maximum = (decimal) 5000 ;
	_numfocallength.Value = (decimal) 1000 ;
	_numfocallength.BackColor = Color.FromArgb(255,192,192,192);
	_numfocallength.Enabled = true;
	_numfocallength.Visible = true;
	_numfocallength.AddEvents();
	_frmccdmatch.Controls.Add(_numfocallength);
	htControls.Add("_numfocallength",_numfocallength);

	// The pixel size up-down is only 30 wide, yet it accepts values up to 500.
	_numpixelsize = new CEnhancedNumUpDown(this);
	_numpixelsize.name = "_numpixelsize";
	_numpixelsize.Left = (int) 140 ;
	_numpixelsize.Top = (int) 55 ;
	_numpixelsize.Width = (int) 30 ;
	_numpixelsize.Maximum = (decimal) 500 ;
	_numpixelsize.Value = (decimal) 7 ;
	_numpixelsize.BackColor = Color.FromArgb(255,192,192,192);
	_numpixelsize.Enabled = true;
	_numpixelsize.Visible = true;
	_numpixelsize.AddEvents();
	_frmccdmatch.Controls.Add(_numpixelsize);
	htControls.Add("_numpixelsize",_numpixelsize);

	_label67 = new CEnhancedLabel(this);
	_label67.name = "_label67";
	_label67.Left = (int) 5 ;
	_label67.Top = (int) 55 ;
	_label67.Width = (int) 100 ;
	_label67.Height = (int) 20 ;
	_label67.Text = @"Pixel size";
	_label67.BackColor = Color.FromArgb(255,0,0,0);
	_label67.ForeColor = Color.FromArgb(255,255,255,255);
	_label67.Enabled = true;
	_label67.Visible = true;
	_label67.Font = new Font(_label67.Font.Name, (float) 9, _label67.Font.Style);
	_frmccdmatch.Controls.Add(_label67);
	htControls.Add("_label67",_label67);

	_label66 = new CEnhancedLabel(this);
	_label66.name = "_label66";
	_label66.Left = (int) 5 ;
	_label66.Top = (int) 30 ;
	_label66.Width = (int) 90 ;
	_label66.Height = (int) 20 ;
	_label66.Text = @"Seeing []";
	_label66.BackColor = Color.FromArgb(255,0,0,0);
	_label66.ForeColor = Color.FromArgb(255,255,255,255);
	_label66.Enabled = true;
	_label66.Visible = true;
	_label66.Font = new Font(_label66.Font.Name, (float) 9, _label66.Font.Style);
	_frmccdmatch.Controls.Add(_label66);
	htControls.Add("_label66",_label66);

	// Seeing is capped at 50, with 30 as the default, in a 30-wide box beside _txtsee on the Top
	// 30 row.
	_numseeing = new CEnhancedNumUpDown(this);
	_numseeing.name = "_numseeing";
	_numseeing.Left = (int) 140 ;
	_numseeing.Top = (int) 30 ;
	_numseeing.Width = (int) 30 ;
	_numseeing.Maximum = (decimal) 50 ;
	_numseeing.Value = (decimal) 30 ;
	_numseeing.BackColor = Color.FromArgb(255,192,192,192);
	_numseeing.Enabled = true;
	_numseeing.Visible = true;
	_numseeing.AddEvents();
	_frmccdmatch.Controls.Add(_numseeing);
	htControls.Add("_numseeing",_numseeing);

	// Like the aperture and CCD objective combos, this one takes the bottom row at Top 249.
	_cmbccdmatch = new CEnhancedCombo(this);
	_cmbccdmatch.name = "_cmbccdmatch";
	_cmbccdmatch.Left = (int) 0 ;
	_cmbccdmatch.Top = (int) 249 ;
	_cmbccdmatch.Width = (int) 240 ;
	_cmbccdmatch.Height = (int) 22 ;
	_cmbccdmatch.Text = @"";
	_cmbccdmatch.BackColor = Color.FromArgb(255,128,128,128);
	_cmbccdmatch.ForeColor = Color.FromArgb(255,255,255,255);
	_cmbccdmatch.Enabled = true;
	_cmbccdmatch.Visible = true;
	_cmbccdmatch.Font = new Font(_cmbccdmatch.Font.Name, (float) 9, _cmbccdmatch.Font.Style);
	_frmccdmatch.Controls.Add(_cmbccdmatch);
	htControls.Add("_cmbccdmatch",_cmbccdmatch);
	_cmbccdmatch.AddEvents();


	// A full-width line at Top 110, below the three input rows. It starts empty.
	_label69 = new CEnhancedLabel(this);
	_label69.name = "_label69";
	_label69.Left = (int) 5 ;
	_label69.Top = (int) 110 ;
	_label69.Width = (int) 225 ;
	_label69.Height = (int) 20 ;
	_label69.Text = @"";
	_label69.BackColor = Color.FromArgb(255,0,0,0);
	_label69.ForeColor = Color.FromArgb(255,255,255,255);
	_label69.Enabled = true;
	_label69.Visible = true;
	_label69.Font = new Font(_label69.Font.Name, (float) 9, _label69.Font.Style);
	_frmccdmatch.Controls.Add(_label69);
	htControls.Add("_label69",_label69);

	// The main form holds the telescope inputs, the camera and reducer combos, the Performance
	// button, a hidden CCD table, and the Program and Data menus.
	_frmmain = new CEnhancedForm(this);
	_frmmain.name = "_frmmain";
	_frmmain.Text = "Kogaku";
	_frmmain.BackColor = Color.FromArgb(255,0,0,0);
	_frmmain.graphics.FillRectangle(new SolidBrush( _frmmain.BackColor ), 0,0,_frmmain.Width,_frmmain.Height);  _frmmain.AddEvents();
	htControls.Add("_frmmain",_frmmain);

	_imagebutton42 = new CEnhancedImageButton(this);
	_imagebutton42.name = "_imagebutton42";
	_imagebutton42.Left = (int) 0 ;
	_imagebutton42.Top = (int) 0 ;
	_imagebutton42.Width = (int) 240 ;
	_imagebutton42.Height = (int) 20 ;
	_imagebutton42.Text = @"Main - Telescope Parameters";
	_imagebutton42.BackColor = Color.FromArgb(255,212,208,200);
	_imagebutton42.ForeColor = Color.FromArgb(255,255,255,255);
			_imagebutton42.imageMode = "cStretchImage";  _imagebutton42.Transparent = false;
	_imagebutton42.Enabled = false;
	_imagebutton42.Visible = true;
	_imagebutton42.MyBitmap = this.Other.GetBitmapFromResource("b4p.black.gif");
	_imagebutton42.Font = new Font(_imagebutton42.Font.Name, (float) 9, _imagebutton42.Font.Style);
	_imagebutton42.AddEvents();
	_frmmain.Controls.Add(_imagebutton42);
	htControls.Add("_imagebutton42",_imagebutton42);

	// This timer is disabled at creation. An interval of 60000 ms is one tick per minute once it
	// is enabled.
	_timerreg = new CEnhancedTimer(this);
	_timerreg.name = "_timerreg";
	_timerreg.Enabled = false;
	_timerreg.Interval = 60000;
	_timerreg.AddEvents();
	htControls.Add("_timerreg",_timerreg);

	// The small 20-wide buttons use "?" or "<" as captions. This one sits at the right end of the
	// eyepiece row at Top 115.
	_cmdfov = new CEnhancedButton(this);
	_cmdfov.name = "_cmdfov";
	_cmdfov.Left = (int) 205 ;
	_cmdfov.Top = (int) 115 ;
	_cmdfov.Width = (int) 20 ;
	_cmdfov.Height = (int) 22 ;
	_cmdfov.Text = @"?";
	_cmdfov.BackColor = Color.FromArgb(255,212,208,200);
	_cmdfov.ForeColor = Color.FromArgb(255,0,0,0);
	_cmdfov.Enabled = true;
	_cmdfov.Visible = true;
	_cmdfov.Font = new Font(_cmdfov.Font.Name, (float) 9, _cmdfov.Font.Style);
	_cmdfov.AddEvents();
	_frmmain.Controls.Add(_cmdfov);
	htControls.Add("_cmdfov",_cmdfov);

	// Obstruction input on the Top 75 row, 40 wide at Left 125, between aperture and focal length.
	_txtobs = new CEnhancedTextBox(this);
	_txtobs.name = "_txtobs";
	_txtobs.Left = (int) 125 ;
	_txtobs.Top = (int) 75 ;
	_txtobs.Width = (int) 40 ;
	_txtobs.Height = (int) 22 ;
	_txtobs.Text = @"";
	_txtobs.BackColor = Color.FromArgb(255,68,68,68);
	_txtobs.ForeColor = Color.FromArgb(255,255,255,255);
	_txtobs.Enabled = true;
	_txtobs.Visible = true;
	_txtobs.Font = new Font(_txtobs.Font.Name, (float) 9, _txtobs.Font.Style);
	_txtobs.multiline = false;
	_txtobs.AddEvents();
	_frmmain.Controls.Add(_txtobs);
	htControls.Add("_txtobs",_txtobs);

	// A "?" button at Left 45 on the Top 155 row, just left of the camera combo, which starts at
	// 70.
	_btnccd = new CEnhancedButton(this);
	_btnccd.name = "_btnccd";
	_btnccd.Left = (int) 45 ;
	_btnccd.Top = (int) 155 ;
	_btnccd.Width = (int) 20 ;
	_btnccd.Height = (int) 20 ;
	_btnccd.Text = @"?";
	_btnccd.BackColor = Color.FromArgb(255,212,208,200);
	_btnccd.ForeColor = Color.FromArgb(255,0,0,0);
	_btnccd.Enabled = true;
	_btnccd.Visible = true;
	_btnccd.Font = new Font(_btnccd.Font.Name, (float) 9, _btnccd.Font.Style);
	_btnccd.AddEvents();
	_frmmain.Controls.Add(_btnccd);
	htControls.Add("_btnccd",_btnccd);

	// The Performance button is an image button, 85 by 50, at the bottom-left from Top 215 to 265.
	// No bitmap is set here. htSubs holds _btncalc_click for it.
	_btncalc = new CEnhancedImageButton(this);
	_btncalc.name = "_btncalc";
	_btncalc.Left = (int) 5 ;
	_btncalc.Top = (int) 215 ;
	_btncalc.Width = (int) 85 ;
	_btncalc.Height = (int) 50 ;
	_btncalc.Text = @"Performance";
	_btncalc.BackColor = Color.FromArgb(255,192,192,192);
	_btncalc.ForeColor = Color.FromArgb(255,255,255,255);
			_btncalc.imageMode = "cCenterImage";  _btncalc.Transparent = true;
	_btncalc.Enabled = true;
	_btncalc.Visible = true;
	_btncalc.Font = new Font(_btncalc.Font.Name, (float) 9, _btncalc.Font.Style);
	_btncalc.AddEvents();
	_frmmain.Controls.Add(_btncalc);
	htControls.Add("_btncalc",_btncalc);

	// The CCD table on the main form is hidden.
	_tblccd = new CEnhancedTable(this, "_tblccd");
	_tblccd.name = "_tblccd";
	_tblccd.Left = (int) 120 ;
	_tblccd.Top = (int) 240 ;
	_tblccd.Width = (int) 60 ;
	_tblccd.Height = (int) 25 ;
	_tblccd.Text = @"";
	_tblccd.propColor = Color.FromArgb(255,245,245,245);
	_tblccd.ForeColor = Color.FromArgb(255,0,0,0);
	_tblccd.Enabled = true;
	_tblccd.Visible = false;
	_tblccd.Font = new Font(_tblccd.Font.Name, (float) 9, _tblccd.Font.Style);
	_tblccd.AddEvents();
	_frmmain.Controls.Add(_tblccd);
	htControls.Add("_tblccd",_tblccd);

	// A "<" button at Left 110, between the eyepiece box and the field-of-view box on the Top 115
	// row.
	_cmdepl = new CEnhancedButton(this);
	_cmdepl.name = "_cmdepl";
	_cmdepl.Left = (int) 110 ;
	_cmdepl.Top = (int) 115 ;
	_cmdepl.Width = (int) 20 ;
	_cmdepl.Height = (int) 22 ;
	_cmdepl.Text = @"<";
	_cmdepl.BackColor = Color.FromArgb(255,212,208,200);
	_cmdepl.ForeColor = Color.FromArgb(255,0,0,0);
	_cmdepl.Enabled = true;
	_cmdepl.Visible = true;
	_cmdepl.Font = new Font(_cmdepl.Font.Name, (float) 9, _cmdepl.Font.Style);
	_cmdepl.AddEvents();
	_frmmain.Controls.Add(_cmdepl);
	htControls.Add("_cmdepl",_cmdepl);

	_cmbred = new CEnhancedCombo(this);
	_cmbred.name = "_cmbred";
	_cmbred.Left = (int) 45 ;
	_cmbred.Top = (int) 195 ;
	// Only 55 wide, which is enough for the four-character factor strings in the list.
	_cmbred.Width = (int) 55 ;
	_cmbred.Height = (int) 22 ;
	_cmbred.Text = @"";
	_cmbred.BackColor = Color.FromArgb(255,68,68,68);
	_cmbred.ForeColor = Color.FromArgb(255,255,255,255);
	_cmbred.Enabled = true;
	_cmbred.Visible = true;
	_cmbred.Font = new Font(_cmbred.Font.Name, (float) 9, _cmbred.Font.Style);

	// Factors run from 5.00 down to 0.33. Entries above 1.00 are Barlow factors and entries below
	// it are reducers. Inserting an item shifts the index of every item after it.
	_cmbred.Items.Add("5.00");
	// Every factor is added as text with two decimals, so code that needs the number must parse
	// the selected string.
	_cmbred.Items.Add("3.00");
	_cmbred.Items.Add("2.50");
	_cmbred.Items.Add("2.00");
	_cmbred.Items.Add("1.50");
	_cmbred.Items.Add("1.25");
	_cmbred.Items.Add("1.15");
	// 1.00 is the entry that leaves the focal length unchanged.
	_cmbred.Items.Add("1.00");
	_cmbred.Items.Add("0.87");
	_cmbred.Items.Add("0.83");
	_cmbred.Items.Add("0.80");
	_cmbred.Items.Add("0.76");
	_cmbred.Items.Add("0.71");
	_cmbred.Items.Add("0.70");
	_cmbred.Items.Add("0.63");
	_cmbred.Items.Add("0.50");
	// 0.33 is the last of 17 entries. Index 0 is 5.00 and index 7 is 1.00, so code that selects an
	// entry by index depends on this exact order.
	_cmbred.Items.Add("0.33");
	_frmmain.Controls.Add(_cmbred);
	htControls.Add("_cmbred",_cmbred);
	// Items are added before the combo is registered and hooked, so filling the list does not fire
	// its selection handler.
	_cmbred.AddEvents();


	// The camera combo is 155 wide on the Top 155 row, to the right of _btnccd.
	_cmbcam = new CEnhancedCombo(this);
	_cmbcam.name = "_cmbcam";
	_cmbcam.Left = (int) 70 ;
	_cmbcam.Top = (int) 155 ;
	_cmbcam.Width = (int) 155 ;
	_cmbcam.Height = (int) 22 ;
	_cmbcam.Text = @"";
	_cmbcam.BackColor = Color.FromArgb(255,68,68,68);
	_cmbcam.ForeColor = Color.FromArgb(255,255,255,255);
	_cmbcam.Enabled = true;
	_cmbcam.Visible = true;
	_cmbcam.Font = new Font(_cmbcam.Font.Name, (float) 9, _cmbcam.Font.Style);
	_frmmain.Controls.Add(_cmbcam);
	htControls.Add("_cmbcam",_cmbcam);
	_cmbcam.AddEvents();


	// Field-of-view box on the Top 115 row, from Left 140 to 225. The "?" button at 205 lies over
	// its right end.
	_txtfov = new CEnhancedTextBox(this);
	_txtfov.name = "_txtfov";
	_txtfov.Left = (int) 140 ;
	_txtfov.Top = (int) 115 ;
	_txtfov.Width = (int) 85 ;
	_txtfov.Height = (int) 22 ;
	_txtfov.Text = @"";
	_txtfov.BackColor = Color.FromArgb(255,68,68,68);
	_txtfov.ForeColor = Color.FromArgb(255,255,255,255);
	_txtfov.Enabled = true;
	_txtfov.Visible = true;
	_txtfov.Font = new Font(_txtfov.Font.Name, (float) 9, _txtfov.Font.Style);
	_txtfov.multiline = false;
	_txtfov.AddEvents();
	_frmmain.Controls.Add(_txtfov);
	htControls.Add("_txtfov",_txtfov);

	_txtoc = new CEnhancedTextBox(this);
	_txtoc.name = "_txtoc";
	_txtoc.Left = (int) 45 ;
	_txtoc.Top = (int) 115 ;
	_txtoc.Width = (int) 85 ;
	_txtoc.Height = (int) 22 ;
	_txtoc.Text = @"";
	_txtoc.BackColor = Color.FromArgb(255,68,68,68);
	_txtoc.ForeColor = Color.FromArgb(255,255,255,255);
	_txtoc.Enabled = true;
	_txtoc.Visible = true;
	_txtoc.Font = new Font(_txtoc.Font.Name, (float) 9, _txtoc.Font.Style);
	_txtoc.multiline = false;
	_txtoc.AddEvents();
	_frmmain.Controls.Add(_txtoc);
	htControls.Add("_txtoc",_txtoc);

	_txtfl = new CEnhancedTextBox(this);
	_txtfl.name = "_txtfl";
	_txtfl.Left = (int) 175 ;
	_txtfl.Top = (int) 75 ;
	_txtfl.Width = (int) 50 ;
	_txtfl.Height = (int) 22 ;
	_txtfl.Text = @"";
	_txtfl.BackColor = Color.FromArgb(255,68,68,68);
	_txtfl.ForeColor = Color.FromArgb(255,255,255,255);
	_txtfl.Enabled = true;
	_txtfl.Visible = true;
	_txtfl.Font = new Font(_txtfl.Font.Name, (float) 9, _txtfl.Font.Style);
	_txtfl.multiline = false;
	_txtfl.AddEvents();
	_frmmain.Controls.Add(_txtfl);
	htControls.Add("_txtfl",_txtfl);

	_txtap = new CEnhancedTextBox(this);
	_txtap.name = "_txtap";
	_txtap.Left = (int) 45 ;
	_txtap.Top = (int) 75 ;
	_txtap.Width = (int) 70 ;
	_txtap.Height = (int) 22 ;
	_txtap.Text = @"";
	_txtap.BackColor = Color.FromArgb(255,68,68,68);
	_txtap.ForeColor = Color.FromArgb(255,255,255,255);
	_txtap.Enabled = true;
	_txtap.Visible = true;
	_txtap.Font = new Font(_txtap.Font.Name, (float) 9, _txtap.Font.Style);
	_txtap.multiline = false;
	_txtap.AddEvents();
	_frmmain.Controls.Add(_txtap);
	htControls.Add("_txtap",_txtap);

	// The "<" beside the scope name at Top 35. htSubs holds _cmdsco_click for it.
	_cmdsco = new CEnhancedButton(this);
	_cmdsco.name = "_cmdsco";
	_cmdsco.Left = (int) 205 ;
	_cmdsco.Top = (int) 35 ;
	_cmdsco.Width = (int) 20 ;
	_cmdsco.Height = (int) 22 ;
	_cmdsco.Text = @"<";
	_cmdsco.BackColor = Color.FromArgb(255,212,208,200);
	_cmdsco.ForeColor = Color.FromArgb(255,0,0,0);
	_cmdsco.Enabled = true;
	_cmdsco.Visible = true;
	_cmdsco.Font = new Font(_cmdsco.Font.Name, (float) 9, _cmdsco.Font.Style);
	_cmdsco.AddEvents();
	_frmmain.Controls.Add(_cmdsco);
	htControls.Add("_cmdsco",_cmdsco);

	_txtscope = new CEnhancedTextBox(this);
	_txtscope.name = "_txtscope";
	_txtscope.Left = (int) 45 ;
	_txtscope.Top = (int) 35 ;
	_txtscope.Width = (int) 175 ;
	_txtscope.Height = (int) 22 ;
	_txtscope.Text = @"";
	_txtscope.BackColor = Color.FromArgb(255,68,68,68);
	_txtscope.ForeColor = Color.FromArgb(255,255,255,255);
	_txtscope.Enabled = true;
	_txtscope.Visible = true;
	_txtscope.Font = new Font(_txtscope.Font.Name, (float) 9, _txtscope.Font.Style);
	_txtscope.multiline = false;
	_txtscope.AddEvents();
	_frmmain.Controls.Add(_txtscope);
	htControls.Add("_txtscope",_txtscope);

	// Main form rows, from top down: scope name at 35, captions at 60, aperture, obstruction and
	// focal length at 75, captions at 100, eyepiece and field of view at 115, imager caption at
	// 140, camera at 155, reducer caption at 180, reducer combo at 195. Every caption uses size 8
	// and light grey text.
	_label1 = new CEnhancedLabel(this);
	_label1.name = "_label1";
	_label1.Left = (int) 45 ;
	_label1.Top = (int) 60 ;
	_label1.Width = (int) 75 ;
	_label1.Height = (int) 20 ;
	_label1.Text = @"Aperture [mm]";
	_label1.BackColor = Color.FromArgb(255,0,0,0);
	_label1.ForeColor = Color.FromArgb(255,192,192,192);
	_label1.Enabled = true;
	_label1.Visible = true;
	_label1.Font = new Font(_label1.Font.Name, (float) 8, _label1.Font.Style);
	_frmmain.Controls.Add(_label1);
	htControls.Add("_label1",_label1);

	_label2 = new CEnhancedLabel(this);
	_label2.name = "_label2";
	_label2.Left = (int) 175 ;
	_label2.Top = (int) 60 ;
	_label2.Width = (int) 50 ;
	_label2.Height = (int) 20 ;
	_label2.Text = @"FL [mm]";
	_label2.BackColor = Color.FromArgb(255,0,0,0);
	_label2.ForeColor = Color.FromArgb(255,192,192,192);
	_label2.Enabled = true;
	_label2.Visible = true;
	_label2.Font = new Font(_label2.Font.Name, (float) 8, _label2.Font.Style);
	_frmmain.Controls.Add(_label2);
	htControls.Add("_label2",_label2);

	_label3 = new CEnhancedLabel(this);
	_label3.name = "_label3";
	_label3.Left = (int) 45 ;
	_label3.Top = (int) 100 ;
	_label3.Width = (int) 95 ;
	_label3.Height = (int) 20 ;
	_label3.Text = @"Focal length [mm]";
	_label3.BackColor = Color.FromArgb(255,0,0,0);
	_label3.ForeColor = Color.FromArgb(255,192,192,192);
	_label3.Enabled = true;
	_label3.Visible = true;
	_label3.Font = new Font(_label3.Font.Name, (float) 8, _label3.Font.Style);
	_frmmain.Controls.Add(_label3);
	htControls.Add("_label3",_label3);

	_label4 = new CEnhancedLabel(this);
	_label4.name = "_label4";
	_label4.Left = (int) 140 ;
	_label4.Top = (int) 100 ;
	_label4.Width = (int) 90 ;
	_label4.Height = (int) 20 ;
	_label4.Text = @"FOV [deg]";
	_label4.BackColor = Color.FromArgb(255,0,0,0);
	_label4.ForeColor = Color.FromArgb(255,192,192,192);
	_label4.Enabled = true;
	_label4.Visible = true;
	_label4.Font = new Font(_label4.Font.Name, (float) 8, _label4.Font.Style);
	_frmmain.Controls.Add(_label4);
	htControls.Add("_label4",_label4);

	_label5 = new CEnhancedLabel(this);
	_label5.name = "_label5";
	_label5.Left = (int) 45 ;
	_label5.Top = (int) 140 ;
	_label5.Width = (int) 45 ;
	_label5.Height = (int) 20 ;
	_label5.Text = @"Imager";
	_label5.BackColor = Color.FromArgb(255,0,0,0);
	_label5.ForeColor = Color.FromArgb(255,192,192,192);
	_label5.Enabled = true;
	_label5.Visible = true;
	_label5.Font = new Font(_label5.Font.Name, (float) 8, _label5.Font.Style);
	_frmmain.Controls.Add(_label5);
	htControls.Add("_label5",_label5);

	_label7 = new CEnhancedLabel(this);
	_label7.name = "_label7";
	_label7.Left = (int) 45 ;
	_label7.Top = (int) 180 ;
	_label7.Width = (int) 90 ;
	_label7.Height = (int) 15 ;
	_label7.Text = @"Barlow/Reducer";
	_label7.BackColor = Color.FromArgb(255,0,0,0);
	_label7.ForeColor = Color.FromArgb(255,192,192,192);
	_label7.Enabled = true;
	_label7.Visible = true;
	_label7.Font = new Font(_label7.Font.Name, (float) 8, _label7.Font.Style);
	_frmmain.Controls.Add(_label7);
	htControls.Add("_label7",_label7);

	_label39 = new CEnhancedLabel(this);
	_label39.name = "_label39";
	_label39.Left = (int) 125 ;
	_label39.Top = (int) 60 ;
	_label39.Width = (int) 45 ;
	_label39.Height = (int) 20 ;
	_label39.Text = @"Obs [%]";
	_label39.BackColor = Color.FromArgb(255,0,0,0);
	_label39.ForeColor = Color.FromArgb(255,192,192,192);
	_label39.Enabled = true;
	_label39.Visible = true;
	_label39.Font = new Font(_label39.Font.Name, (float) 8, _label39.Font.Style);
	_frmmain.Controls.Add(_label39);
	htControls.Add("_label39",_label39);

	// The main form has two top-level menus, Program and Data. Submenus attach by the names of
	// these two.
	_mnufile = new CEnhancedMenu(this);
	// Program attaches to _frmmain. Its seven items and two separators below all name it as
	// parent.
	_mnufile.name = "_mnufile";
	_mnufile.Text = "Program";
	_mnufile.Enabled = true;
	_mnufile.Checked = false;
	_mnufile.AddToObject("_frmmain"); // must be after control defintion
	
	_mnufile.AddEvents();
	htControls.Add("_mnufile",_mnufile);


	// About, Registration, Help and Formulae are the first four items under Program, attached in
	// that order.
	_mnuabout = new CEnhancedMenu(this);
	_mnuabout.name = "_mnuabout";
	// In menu text, an ampersand marks the shortcut letter that follows it.
	_mnuabout.Text = "&About";
	_mnuabout.Enabled = true;
	_mnuabout.Checked = false;
	_mnuabout.AddToObject("_mnufile"); // must be after control defintion
	
	_mnuabout.AddEvents();
	htControls.Add("_mnuabout",_mnuabout);


	// This item has the htSubs entry _mnuregister_click. The separate plain subs _registration and
	// _registerpath are also in the table.
	_mnuregister = new CEnhancedMenu(this);
	_mnuregister.name = "_mnuregister";
	_mnuregister.Text = "&Registration";
	_mnuregister.Enabled = true;
	_mnuregister.Checked = false;
	_mnuregister.AddToObject("_mnufile"); // must be after control defintion
	
	_mnuregister.AddEvents();
	htControls.Add("_mnuregister",_mnuregister);


	// The ampersand before H marks the shortcut letter here, even though it comes after the word
	// Kogaku.
	_mnuapphelp = new CEnhancedMenu(this);
	_mnuapphelp.name = "_mnuapphelp";
	_mnuapphelp.Text = "Kogaku &Help";
	_mnuapphelp.Enabled = true;
	_mnuapphelp.Checked = false;
	_mnuapphelp.AddToObject("_mnufile"); // must be after control defintion
	
	_mnuapphelp.AddEvents();
	htControls.Add("_mnuapphelp",_mnuapphelp);


	_mnuformulae = new CEnhancedMenu(this);
	_mnuformulae.name = "_mnuformulae";
	_mnuformulae.Text = "&Formulae";
	_mnuformulae.Enabled = true;
	_mnuformulae.Checked = false;
	_mnuformulae.AddToObject("_mnufile"); // must be after control defintion
	
	_mnuformulae.AddEvents();
	htControls.Add("_mnuformulae",_mnuformulae);


	_mnusep1 = new CEnhancedMenu(this);
	_mnusep1.name = "_mnusep1";
	// A menu whose text is a single "-" acts as a separator line.
	_mnusep1.Text = "-";
	_mnusep1.Enabled = true;
	_mnusep1.Checked = false;
	_mnusep1.AddToObject("_mnufile"); // must be after control defintion
	
	_mnusep1.AddEvents();
	htControls.Add("_mnusep1",_mnusep1);


	// This item starts unchecked like every menu here, and its Checked state is set only at
	// creation.
	_mnubacklight = new CEnhancedMenu(this);
	_mnubacklight.name = "_mnubacklight";
	_mnubacklight.Text = "Force &Backlight ON";
	_mnubacklight.Enabled = true;
	_mnubacklight.Checked = false;
	_mnubacklight.AddToObject("_mnufile"); // must be after control defintion
	
	_mnubacklight.AddEvents();
	htControls.Add("_mnubacklight",_mnubacklight);


	// Minimize and Exit are split from the Backlight item by the two separators _mnusep1 and
	// _mnusep2.
	_mnuminimize = new CEnhancedMenu(this);
	_mnuminimize.name = "_mnuminimize";
	_mnuminimize.Text = "&Minimize";
	_mnuminimize.Enabled = true;
	_mnuminimize.Checked = false;
	_mnuminimize.AddToObject("_mnufile"); // must be after control defintion
	
	_mnuminimize.AddEvents();
	htControls.Add("_mnuminimize",_mnuminimize);


	_mnusep2 = new CEnhancedMenu(this);
	_mnusep2.name = "_mnusep2";
	_mnusep2.Text = "-";
	_mnusep2.Enabled = true;
	_mnusep2.Checked = false;
	_mnusep2.AddToObject("_mnufile"); // must be after control defintion
	
	_mnusep2.AddEvents();
	htControls.Add("_mnusep2",_mnusep2);


	// Exit is the last item under Program. htSubs holds _mnuexit_click for it, alongside a
	// separate _frmmain_close entry.
	_mnuexit = new CEnhancedMenu(this);
	_mnuexit.name = "_mnuexit";
	_mnuexit.Text = "E&xit";
	_mnuexit.Enabled = true;
	_mnuexit.Checked = false;
	_mnuexit.AddToObject("_mnufile"); // must be after control defintion
	
	_mnuexit.AddEvents();
	htControls.Add("_mnuexit",_mnuexit);


	// Data is the second top-level menu on _frmmain. Under it are nine items split by two
	// separators: six simulation items, then binoculars, then the two CCD items.
	_mnusim = new CEnhancedMenu(this);
	_mnusim.name = "_mnusim";
	_mnusim.Text = "Data";
	_mnusim.Enabled = true;
	_mnusim.Checked = false;
	_mnusim.AddToObject("_frmmain"); // must be after control defintion
	
	_mnusim.AddEvents();
	htControls.Add("_mnusim",_mnusim);


	// Each Data item has its own del0 click entry in htSubs, from _mnusimperformance_click down to
	// _mnuccdobjective_click.
	_mnusimperformance = new CEnhancedMenu(this);
	_mnusimperformance.name = "_mnusimperformance";
	_mnusimperformance.Text = "Telescope &Performance";
	_mnusimperformance.Enabled = true;
	_mnusimperformance.Checked = false;
	_mnusimperformance.AddToObject("_mnusim"); // must be after control defintion
	
	_mnusimperformance.AddEvents();
	htControls.Add("_mnusimperformance",_mnusimperformance);


	_mnusimrealmag = new CEnhancedMenu(this);
	_mnusimrealmag.name = "_mnusimrealmag";
	_mnusimrealmag.Text = "&Limiting Magnitude";
	_mnusimrealmag.Enabled = true;
	_mnusimrealmag.Checked = false;
	_mnusimrealmag.AddToObject("_mnusim"); // must be after control defintion
	
	_mnusimrealmag.AddEvents();
	htControls.Add("_mnusimrealmag",_mnusimrealmag);


	_mnusimaperture = new CEnhancedMenu(this);
	_mnusimaperture.name = "_mnusimaperture";
	_mnusimaperture.Text = "&Aperture";
	_mnusimaperture.Enabled = true;
	_mnusimaperture.Checked = false;
	_mnusimaperture.AddToObject("_mnusim"); // must be after control defintion
	
	_mnusimaperture.AddEvents();
	htControls.Add("_mnusimaperture",_mnusimaperture);


	_mnutransit = new CEnhancedMenu(this);
	_mnutransit.name = "_mnutransit";
	_mnutransit.Text = "Measure &FOV";
	_mnutransit.Enabled = true;
	_mnutransit.Checked = false;
	_mnutransit.AddToObject("_mnusim"); // must be after control defintion
	
	_mnutransit.AddEvents();
	htControls.Add("_mnutransit",_mnutransit);


	_mnusimorientation = new CEnhancedMenu(this);
	_mnusimorientation.name = "_mnusimorientation";
	_mnusimorientation.Text = "Image &Orientation";
	_mnusimorientation.Enabled = true;
	_mnusimorientation.Checked = false;
	_mnusimorientation.AddToObject("_mnusim"); // must be after control defintion
	
	_mnusimorientation.AddEvents();
	htControls.Add("_mnusimorientation",_mnusimorientation);


	_mnusimbasic = new CEnhancedMenu(this);
	_mnusimbasic.name = "_mnusimbasic";
	_mnusimbasic.Text = "&Various";
	_mnusimbasic.Enabled = true;
	_mnusimbasic.Checked = false;
	_mnusimbasic.AddToObject("_mnusim"); // must be after control defintion
	
	_mnusimbasic.AddEvents();
	htControls.Add("_mnusimbasic",_mnusimbasic);


	// The first separator under Data, between Various and Binoculars.
	_mnusep3 = new CEnhancedMenu(this);
	_mnusep3.name = "_mnusep3";
	_mnusep3.Text = "-";
	_mnusep3.Enabled = true;
	_mnusep3.Checked = false;
	_mnusep3.AddToObject("_mnusim"); // must be after control defintion
	
	_mnusep3.AddEvents();
	htControls.Add("_mnusep3",_mnusep3);


	_mnubino = new CEnhancedMenu(this);
	_mnubino.name = "_mnubino";
	_mnubino.Text = "&Binoculars";
	_mnubino.Enabled = true;
	_mnubino.Checked = false;
	_mnubino.AddToObject("_mnusim"); // must be after control defintion
	
	_mnubino.AddEvents();
	htControls.Add("_mnubino",_mnubino);


	_mnusep4 = new CEnhancedMenu(this);
	_mnusep4.name = "_mnusep4";
	_mnusep4.Text = "-";
	_mnusep4.Enabled = true;
	_mnusep4.Checked = false;
	_mnusep4.AddToObject("_mnusim"); // must be after control defintion
	
	_mnusep4.AddEvents();
	htControls.Add("_mnusep4",_mnusep4);


	// CCD Matching and Objective Lens are the last two Data items, after the second separator.
	_mnuccdmatch = new CEnhancedMenu(this);
	_mnuccdmatch.name = "_mnuccdmatch";
	_mnuccdmatch.Text = "&CCD Matching";
	_mnuccdmatch.Enabled = true;
	_mnuccdmatch.Checked = false;
	_mnuccdmatch.AddToObject("_mnusim"); // must be after control defintion
	
	_mnuccdmatch.AddEvents();
	htControls.Add("_mnuccdmatch",_mnuccdmatch);


	_mnuccdobjective = new CEnhancedMenu(this);
	_mnuccdobjective.name = "_mnuccdobjective";
	_mnuccdobjective.Text = "Objective &Lens";
	_mnuccdobjective.Enabled = true;
	_mnuccdobjective.Checked = false;
	_mnuccdobjective.AddToObject("_mnusim"); // must be after control defintion
	
	_mnuccdobjective.AddEvents();
	htControls.Add("_mnuccdobjective",_mnuccdobjective);


	_frmperf = new CEnhancedForm(this);
	_frmperf.name = "_frmperf";
	_frmperf.Text = "Kogaku";
	// _frmperf has a white background, unlike the black one used by every other form here.
	_frmperf.BackColor = Color.FromArgb(255,255,255,255);
	_frmperf.graphics.FillRectangle(new SolidBrush( _frmperf.BackColor ), 0,0,_frmperf.Width,_frmperf.Height);  _frmperf.AddEvents();
	htControls.Add("_frmperf",_frmperf);

	_imgswap = new CEnhancedImage(this);
	_imgswap.name = "_imgswap";
	_imgswap.Left = (int) 45 ;
	// The image sits at Top 280 and starts hidden.
	_imgswap.Top = (int) 280 ;
	_imgswap.Width = (int) 50 ;
	_imgswap.Height = (int) 45 ;
	// A pale 245,245,220 background, the only control in this colour.
	_imgswap.BackColor = Color.FromArgb(255,245,245,220);
	_imgswap.Enabled = true;
	_imgswap.Visible = false;
			// CEnhancedImage sets MyImageMode rather than the imageMode used by image buttons. It
			// also gets no text, font or ForeColor.
			_imgswap.MyImageMode = "cCenterImage";  _imgswap.AddEvents();
	_frmperf.Controls.Add(_imgswap);
	htControls.Add("_imgswap",_imgswap);

	// A dark red 64,0,0 multiline box from Top 170 to 270 across the full width.
	_txtp = new CEnhancedTextBox(this);
	_txtp.name = "_txtp";
	_txtp.Left = (int) 0 ;
	_txtp.Top = (int) 170 ;
	_txtp.Width = (int) 240 ;
	_txtp.Height = (int) 100 ;
	_txtp.Text = @"";
	_txtp.BackColor = Color.FromArgb(255,64,0,0);
	_txtp.ForeColor = Color.FromArgb(255,255,255,255);
	_txtp.Enabled = true;
	_txtp.Visible = true;
	_txtp.Font = new Font(_txtp.Font.Name, (float) 9, _txtp.Font.Style);
	_txtp.multiline = true;
	_txtp.AddEvents();
	_frmperf.Controls.Add(_txtp);
	htControls.Add("_txtp",_txtp);

	// The FOV menu holds five object items: M31, M42, M45, Moon and Sun. Each has its own click
	// entry. The trailing space is part of the caption.
	_mnufov = new CEnhancedMenu(this);
	_mnufov.name = "_mnufov";
	_mnufov.Text = "FOV ";
	_mnufov.Enabled = true;
	_mnufov.Checked = false;
	_mnufov.AddToObject("_frmperf"); // must be after control defintion
	
	_mnufov.AddEvents();
	htControls.Add("_mnufov",_mnufov);


	_mnum31 = new CEnhancedMenu(this);
	_mnum31.name = "_mnum31";
	_mnum31.Text = "M31";
	_mnum31.Enabled = true;
	_mnum31.Checked = false;
	_mnum31.AddToObject("_mnufov"); // must be after control defintion
	
	_mnum31.AddEvents();
	htControls.Add("_mnum31",_mnum31);


	_mnum42 = new CEnhancedMenu(this);
	_mnum42.name = "_mnum42";
	_mnum42.Text = "M42";
	_mnum42.Enabled = true;
	_mnum42.Checked = false;
	_mnum42.AddToObject("_mnufov"); // must be after control defintion
	
	_mnum42.AddEvents();
	htControls.Add("_mnum42",_mnum42);


	_mnum45 = new CEnhancedMenu(this);
	_mnum45.name = "_mnum45";
	_mnum45.Text = "M45";
	_mnum45.Enabled = true;
	_mnum45.Checked = false;
	_mnum45.AddToObject("_mnufov"); // must be after control defintion
	
	_mnum45.AddEvents();
	htControls.Add("_mnum45",_mnum45);


	_mnumoon = new CEnhancedMenu(this);
	_mnumoon.name = "_mnumoon";
	_mnumoon.Text = "Moon";
	_mnumoon.Enabled = true;
	_mnumoon.Checked = false;
	_mnumoon.AddToObject("_mnufov"); // must be after control defintion
	
	_mnumoon.AddEvents();
	htControls.Add("_mnumoon",_mnumoon);


	_mnusun = new CEnhancedMenu(this);
	_mnusun.name = "_mnusun";
	_mnusun.Text = "Sun";
	_mnusun.Enabled = true;
	_mnusun.Checked = false;
	_mnusun.AddToObject("_mnufov"); // must be after control defintion
	
	_mnusun.AddEvents();
	htControls.Add("_mnusun",_mnusun);


	// Text and Performance attach straight to _frmperf, beside FOV, so the form has three
	// top-level menus.
	_mnutext = new CEnhancedMenu(this);
	_mnutext.name = "_mnutext";
	_mnutext.Text = "Text ";
	_mnutext.Enabled = true;
	_mnutext.Checked = false;
	_mnutext.AddToObject("_frmperf"); // must be after control defintion
	
	_mnutext.AddEvents();
	htControls.Add("_mnutext",_mnutext);


	_mnuperf = new CEnhancedMenu(this);
	_mnuperf.name = "_mnuperf";
	_mnuperf.Text = "Performance ";
	// The Performance menu on _frmperf starts disabled. The handler registered for it is
	// _mnuperf_click.
	_mnuperf.Enabled = false;
	_mnuperf.Checked = false;
	_mnuperf.AddToObject("_frmperf"); // must be after control defintion
	
	_mnuperf.AddEvents();
	htControls.Add("_mnuperf",_mnuperf);
      }
  }

}
