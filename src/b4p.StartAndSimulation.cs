/*
 * Event handlers and calculations for a multi-form optics calculator, all methods of one partial
 * class that keeps its state in shared string fields and reads its inputs from numeric up-down
 * controls. Start-up creates the helper objects, draws the form images and shows the main form;
 * showing the main form loads the CSV tables and then the saved settings. Numeric inputs recompute
 * their derived labels on each change, and menu items narrow the table views with row filters.
 * Every method returns an empty string and reports any exception through ShowError, tagged with
 * its own name, rather than rethrowing it. Numeric fields stored as strings are read as 0 when
 * empty and otherwise parsed with the culture in cul.
 */
using System;
using Telnorel.EnhancedControls;

namespace Telnorel
{
	public partial class b4p:CEnhancedObject
	{
		String _numdec_valuechanged (){
		try
		{
			// The new value is not read here; the recalculation reads the control itself.
			_calcmaxexposure();
			return "";
		}
		catch (Exception Error_)
		{ ShowError(Error_,"_numdec_valuechanged");
		return "";
		}
		}
		
		String _app_start (){
		try
		{
			// The wait cursor is reset only on the success path; a thrown exception skips the
			// reset.
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
			// Each helper is removed from htControls before it is created and added again, because
			// Hashtable.Add throws on a key that is already present. htShemotAzamim holds the
			// reverse mapping from object to name, added only once.
			htControls.Remove("_hard");
			_hard = new System.Hardware();
			htControls.Add("_hard",_hard);
			if (!htShemotAzamim.Contains(_hard)) htShemotAzamim.Add(_hard,"_hard");
			_hard.GCCollect();
			htControls.Remove("_reg");
			_reg = new Registry.Registry();
			htControls.Add("_reg",_reg);
			if (!htShemotAzamim.Contains(_reg)) htShemotAzamim.Add(_reg,"_reg");
			// The root key is set before _registration runs, so the registry object is configured
			// before anything in that call can use it.
			_reg.RootKey((uint)2147483649);
			htControls.Remove("_input");
			_input = new ControlsExDevice.InputBox();
			htControls.Add("_input",_input);
			if (!htShemotAzamim.Contains(_input)) htShemotAzamim.Add(_input,"_input");
			_registration();
			System.Drawing.Color var_rgb;
			// Opaque black is used both as the transparent key colour and as the foreground brush.
			var_rgb = System.Drawing.Color.Black;
			transColor = var_rgb;
			foreBrush.Color = var_rgb;
			_frmbino.ForeLayer = true;
			htControls.Remove("_formlib");
			// FormLib is bound to the transit form, looked up by name, so the alignment calls
			// below can reach that form's labels.
			_formlib = new FormLib.FormLib((System.Windows.Forms.Form)GetControlStringOrRef("frmTransit"),this);
			htControls.Add("_formlib",_formlib);
			if (!htShemotAzamim.Contains(_formlib)) htShemotAzamim.Add(_formlib,"_formlib");
			_formlib.TextAlignment(GetControlStringOrRef("labTrElapse"),_formlib.alCenter);
			_formlib.TextAlignment(GetControlStringOrRef("labTrAppFOV"),_formlib.alCenter);
			_formlib.TextAlignment(GetControlStringOrRef("labTrTrueFOV"),_formlib.alCenter);
			_formlib.TextAlignment(GetControlStringOrRef("labTrFStop"),_formlib.alCenter);
			_formlib.TextAlignment(GetControlStringOrRef("labMag"),_formlib.alCenter);
			_formlib.TextAlignment(GetControlStringOrRef("labFOV"),_formlib.alCenter);
			_formlib.TextAlignment(GetControlStringOrRef("labExp"),_formlib.alCenter);
			_formlib.TextAlignment(GetControlStringOrRef("labRealistic"),_formlib.alRight);
			_formlib.TextAlignment(GetControlStringOrRef("labTheoretic"),_formlib.alRight);
			_formlib.TextAlignment(GetControlStringOrRef("labBasDew"),_formlib.alLeft);
			_formlib.TextAlignment(GetControlStringOrRef("labBasExp"),_formlib.alLeft);
			_formlib.TextAlignment(GetControlStringOrRef("labBinoUnit"),_formlib.alCenter);
			_formlib.TextAlignment(GetControlStringOrRef("labBinoDisplay"),_formlib.alCenter);
			// cPPC holds the platform flag as text, compared case-insensitively with "true". Only
			// in that case is a tray icon created, with clicks sent to MetapelEruim; the browser
			// path also differs between the two branches.
			if ((cPPC.ToLower(cul) == "true"))
			{htControls.Remove("_ni");
			_ni = new NotifyIconNS.NotifyIcon();
			htControls.Add("_ni",_ni);
			if (!htShemotAzamim.Contains(_ni)) htShemotAzamim.Add(_ni,"_ni");
			_ni.Click +=  new System.EventHandler(MetapelEruim);
			_ni.Add();
			var_browser = "\\windows\\iexplore.exe";}
			
			else {
			var_browser = @"c:\program files\internet explorer\iexplore.exe";}
			
			_btncalc.MyBitmap = Other.GetBitmapFromString("images\\calc.gif");
			// The same colour and layer settings are applied again before the images are drawn.
			var_rgb = System.Drawing.Color.Black;
			transColor = var_rgb;
			foreBrush.Color = var_rgb;
			_frmbino.ForeLayer = true;
			// Images are drawn onto each form's graphics before _frmmain.show(), so they are in
			// place when the main form first appears.
			_frmmain.drawImage(_frmmain.graphics,Other.GetBitmapFromString("images\\scopedown.gif"),0,0,240,274);
			_frmmain.drawImage(_frmmain.graphics,Other.GetBitmapFromString("images\\scope1.gif"),5,35);
			_frmmain.drawImage(_frmmain.graphics,Other.GetBitmapFromString("images\\eyepce1.gif"),5,90);
			_frmsimulate.drawImage(_frmsimulate.graphics,Other.GetBitmapFromString("images\\aperture.gif"),0,170,194,319);
			_frmreallimmag.drawImage(_frmreallimmag.graphics,Other.GetBitmapFromString("images\\aperture.gif"),-30,165,164,314);
			_frmmain.show();
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
			return "";
		}
		catch (Exception Error_)
		{ ShowError(Error_,"_app_start");
		return "";
		}
		}
		String _mnufiltermaktsutov_click (){
		try
		{
			// RowFilter uses DataView expression syntax, where '*' at both ends of a LIKE pattern
			// matches the text anywhere in the column. A new filter replaces the one before it on
			// the same view.
			_tblsco.dataTable.DefaultView.RowFilter = "Type LIKE '*Mak*'";
			return "";
		}
		catch (Exception Error_)
		{ ShowError(Error_,"_mnufiltermaktsutov_click");
		return "";
		}
		}
		
		String _frmmain_close (){
		try
		{
			// Only Yes saves. No and Cancel both skip saving and still go on to the exit prompt.
			if ((var_changes.ToLower(cul) == "true"))
			{if (System.Windows.Forms.MessageBox.Show("Do you want to save changes?"," Kogaku",System.Windows.Forms.MessageBoxButtons.YesNoCancel,System.Windows.Forms.MessageBoxIcon.Question,System.Windows.Forms.MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.Yes)
			{_saveinifile();}
			
			}
			
			if (System.Windows.Forms.MessageBox.Show("Do you want to exit Kogaku?"," Kogaku",System.Windows.Forms.MessageBoxButtons.YesNo,System.Windows.Forms.MessageBoxIcon.Question,System.Windows.Forms.MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.Yes)
			{_registerpath();
			_hard.GCCollect();
			_hard.BackLightNormal();}
			
			else {
			// When exit is declined, cancelClose keeps the main form open.
			_frmmain.cancelClose = true;}
			
			return "";
		}
		catch (Exception Error_)
		{ ShowError(Error_,"_frmmain_close");
		return "";
		}
		}
		String _cmdcanceleyepiece_click (){
		try
		{
			_frmselecteyepiece.close();
			return "";
		}
		catch (Exception Error_)
		{ ShowError(Error_,"_cmdcanceleyepiece_click");
		return "";
		}
		}
		String _mnumfckasai_click (){
		try
		{
			_tblsco.dataTable.DefaultView.RowFilter = "TELESCOPE LIKE '*kasai*'";
			return "";
		}
		catch (Exception Error_)
		{ ShowError(Error_,"_mnumfckasai_click");
		return "";
		}
		}
		String _buttbino7_click (){
		try
		{
			// Worked numbers: a control value of 500 gives 50, log10 of 50 ≈ 1.699, and 7.5 + 5 ×
			// 1.699 ≈ 16.0. The control holds tenths, so it is divided by 10 first.
			_labbinodisplay.Text = Math.Round( 7.5+5*Math.Log10(((double)_numbinolens.Value/10) ),1).ToString(cul);
			_labbinounit.Text = "Limiting Magnitude [mv]";
			return "";
		}
		catch (Exception Error_)
		{ ShowError(Error_,"_buttbino7_click");
		return "";
		}
		}
		
		String _timertransit_tick (){
		try
		{
			// The elapsed time is kept as text and grows by the timer interval in seconds on each
			// tick. With an Interval of 1000 ms it rises by 1.0 per tick.
			var_elapse = (((var_elapse == "")?0:double.Parse(var_elapse,cul))+((double)_timertransit.Interval/1000)).ToString(cul);
			_labtrelapse.Text = ((var_elapse == "")?0:double.Parse(var_elapse,cul)).ToString("N1", cul);
			// Worked numbers: 60 s elapsed with cosstar 1 gives 60 / 0.997271 / 240 ≈ 0.2507, which
			// is then multiplied by pw.
			_labtrappfov.Text = (((((var_elapse == "")?0:double.Parse(var_elapse,cul))/0.997271)/240)*((var_pw == "")?0:double.Parse(var_pw,cul))*((var_cosstar == "")?0:double.Parse(var_cosstar,cul))).ToString("N1", cul);
			// Worked numbers: 60 s elapsed with cosstar 1 gives 60 / 0.997271 / 4 ≈ 15.04, which
			// is shown as 15.0.
			_labtrtruefov.Text = (((((var_elapse == "")?0:double.Parse(var_elapse,cul))/0.997271)/4)*((var_cosstar == "")?0:double.Parse(var_cosstar,cul))).ToString("N1", cul);
			// This parses the displayed apparent-FOV text, so it works from the value already
			// rounded to one decimal, not the unrounded result.
			_labtrfstop.Text = ((double.Parse(_labtrappfov.Text,cul)*((var_oc == "")?0:double.Parse(var_oc,cul)))/((var_rad == "")?0:double.Parse(var_rad,cul))).ToString("N1", cul);
			return "";
		}
		catch (Exception Error_)
		{ ShowError(Error_,"_timertransit_tick");
		return "";
		}
		}
		
		String _mnuexit_click (){
		try
		{
			// When a main form exists, the exit is routed through its Close call; otherwise the
			// program is ended directly.
			if (mainForm != null) mainForm.Close();
			else CloseProgram();
			return "";
		}
		catch (Exception Error_)
		{ ShowError(Error_,"_mnuexit_click");
		return "";
		}
		}
		
		String _numfl_valuechanged (){
		try
		{
			_calcmaxexposure();
			return "";
		}
		catch (Exception Error_)
		{ ShowError(Error_,"_numfl_valuechanged");
		return "";
		}
		}
		
		String _cmdfov_click (){
		try
		{
			_frmtransit.show();
			return "";
		}
		catch (Exception Error_)
		{ ShowError(Error_,"_cmdfov_click");
		return "";
		}
		}
		
		String _numseeing_valuechanged (){
		try
		{
			// The control holds tenths, so the text box shows Value / 10; for example 20 gives
			// 2.0.
			_txtsee.Text = ((double)_numseeing.Value/10).ToString("N1", cul);
			var_seeing = ((double)_numseeing.Value/10).ToString(cul);
			// This keeps 75 % of the seeing value: 2.0 − 0.25 × 2.0 = 1.5. _calpixres runs after
			// the field is updated.
			var_seeing = ((double.Parse(var_seeing,cul))-(0.25*((var_seeing == "")?0:double.Parse(var_seeing,cul)))).ToString(cul);
			// The circle radius works out to Value / 2, so 20 gives a radius of 10.
			_frmccdmatch.circle(_frmccdmatch.graphics,120,200,(int)((((double)_numseeing.Value/2)/10)*10),System.Drawing.Color.Gold,true);
			_calpixres();
			return "";
		}
		catch (Exception Error_)
		{ ShowError(Error_,"_numseeing_valuechanged");
		return "";
		}
		}
		
		String _mnuabout_click (){String var_aboutme = "";
		try
		{
			// The text is built line by line with CRLF breaks, because the label shows it as
			// written.
			var_aboutme =  var_aboutme + ("KOGAKU Ver 0.99 (Beta)")+ "\r\n";
			var_aboutme =  var_aboutme + ("Provided as-is by")+ "\r\n";
			var_aboutme =  var_aboutme + ("Sample Author")+ "\r\n";
			var_aboutme =  var_aboutme + ("author@kogaku.example")+ "\r\n";
			var_aboutme =  var_aboutme + ("www.kogaku.example/pocket/")+ "\r\n\r\n";
			var_aboutme =  var_aboutme + ("Basic4PPC Ver 6.30")+ "\r\n";
			var_aboutme =  var_aboutme + (".NET Ver "+ _hard.NetVersion+ "\r\n\r\n");
			var_aboutme =  var_aboutme + ("Database:")+ "\r\n";
			// The counts come from DefaultView, so any active row filter lowers the numbers shown.
			var_aboutme =  var_aboutme + ("Telescopes... ")+ "\t" + (_tblsco.dataTable.DefaultView.Count.ToString(cul))+ "\r\n";
			var_aboutme =  var_aboutme + ("Eyepieces... ")+ "\t" + (_tblepc.dataTable.DefaultView.Count.ToString(cul))+ "\r\n";
			var_aboutme =  var_aboutme + ("Binoculars... ")+ "\t" + (_tblbin.dataTable.DefaultView.Count.ToString(cul))+ "\r\n";
			var_aboutme =  var_aboutme + ("CCDs... ")+ "\t" + (_tblccd.dataTable.DefaultView.Count.ToString(cul))+ "\r\n";
			_frmabout.drawImage(_frmabout.graphics,Other.GetBitmapFromString("images\\viper.gif"),20,20,52,52);
			_lababout.Text = var_aboutme;
			_frmabout.show();
			return "";
		}
		catch (Exception Error_)
		{ ShowError(Error_,"_mnuabout_click");
		return "";
		}
		}
		
		String _numobs_valuechanged (){
		try
		{
			_simulatevalues();
			return "";
		}
		catch (Exception Error_)
		{ ShowError(Error_,"_numobs_valuechanged");
		return "";
		}
		}
		
		String _ni_click (){
		try
		{
			_frmmain.show();
			return "";
		}
		catch (Exception Error_)
		{ ShowError(Error_,"_ni_click");
		return "";
		}
		}
		
		String _cmbccdmatch_selectionchanged (String var_index,String var_value){
		try
		{
			// The pixel size comes from column 3 of the selected CCD row and is stored ×10,
			// because the control holds tenths. An empty index selects row 0.
			_numpixelsize.Value = ((int)((double)_tblccd.GetCell(_tblccd.TableStyles[0].GridColumnStyles[3].MappingName,(int)((var_index == "")?0:double.Parse(var_index,cul)),false)*10));
			_btncalcfl_click();
			return "";
		}
		catch (Exception Error_)
		{ ShowError(Error_,"_cmbccdmatch_selectionchanged");
		return "";
		}
		}
		
		String _simulatevalues (){String var_result = "";
		String var_exptime = "";
		try
		{
			// Worked numbers: a focal length of 1000 with a 10 eyepiece gives a magnification of
			// 100. A field of 50 then gives 50 / 100 × 60 = 30.
			var_result = ((double)_numflg.Value/(double)_numepc.Value).ToString(cul);
			_labmag.Text = ((var_result == "")?0:double.Parse(var_result,cul)).ToString("N0", cul);
			_labfov.Text = ((double)_numfov.Value/((var_result == "")?0:double.Parse(var_result,cul))*60).ToString("N0", cul);
			var_ob = ((double)_numobs.Value*0.01).ToString(cul);
			// An obstruction of 20 gives 0.2, then 1 − 0.2 × 2 = 0.6. An aperture of 200 then
			// gives 120, and 120 / 100 = 1.2 is shown as the exit value.
			var_ob = (1-((var_ob == "")?0:double.Parse(var_ob,cul))*2).ToString(cul);
			var_exptime = (((double)_numapt.Value)*((var_ob == "")?0:double.Parse(var_ob,cul))).ToString(cul);
			_labexp.Text = (((var_exptime == "")?0:double.Parse(var_exptime,cul))/((var_result == "")?0:double.Parse(var_result,cul))).ToString("N1", cul);
			return "";
		}
		catch (Exception Error_)
		{ ShowError(Error_,"_simulatevalues");
		return "";
		}
		}
		
		String _mnufilter2inch_click (){
		try
		{
			// The size is compared as the text '2', so only rows whose Size column holds exactly
			// that value are kept.
			_tblepc.dataTable.DefaultView.RowFilter = "Size = '2'";
			return "";
		}
		catch (Exception Error_)
		{ ShowError(Error_,"_mnufilter2inch_click");
		return "";
		}
		}
		
		String _imgbutted_click (){
		try
		{
			// The marker label moves under the clicked button. The text "3" chooses which
			// orientation image is placed.
			_labmark.Left = _imgbutted.Left;
			_placeorientationimage("3");
			_labimager.Text = " Eyepiece on Erecting Prism";
			return "";
		}
		catch (Exception Error_)
		{ ShowError(Error_,"_imgbutted_click");
		return "";
		}
		}
		
		String _numapt_valuechanged (){
		try
		{
			_simulatevalues();
			return "";
		}
		catch (Exception Error_)
		{ ShowError(Error_,"_numapt_valuechanged");
		return "";
		}
		}
		
		String _cmbcam_selectionchanged (String var_index,String var_value){
		try
		{
			// Index "" or "0" is the first combo entry, the "Eyepiece" item added in _loaddata.
			// Any other index is a CCD camera, and selecting one turns off the eyepiece-only
			// controls.
			switch (var_index){
				case "":
				case "0":
					var_ccdcam = "false";
					_btnccd.Enabled = false;
					_txtoc.Enabled = true;
					_txtfov.Enabled = true;
					_cmdepl.Enabled = true;
					_cmdfov.Enabled = true;
					_frmmain.drawImage(_frmmain.graphics,Other.GetBitmapFromString("images\\eyepce1.gif"),5,140);
					break;
				default:
					var_ccdcam = "true";
					_btnccd.Enabled = true;
					_txtoc.Enabled = false;
					_txtfov.Enabled = false;
					_cmdepl.Enabled = false;
					_cmdfov.Enabled = false;
					_frmmain.drawImage(_frmmain.graphics,Other.GetBitmapFromString("images\\ccd.gif"),5,140);
					break;
			}
			// This marks settings as changed, so closing the main form asks whether to save.
			var_changes = "true";
			return "";
		}
		catch (Exception Error_)
		{ ShowError(Error_,"_cmbcam_selectionchanged");
		return "";
		}
		}
		
		String _frmmain_show (){
		try
		{
			// The tables and combo lists are filled before _loadinifile runs.
			_loaddata();
			_loadinifile();
			return "";
		}
		catch (Exception Error_)
		{ ShowError(Error_,"_frmmain_show");
		return "";
		}
		}
		
		String _timerreg_tick (){
		try
		{
			// The timer is stopped while the modal reminder is open so that ticks cannot stack
			// further boxes. It is then restarted, so the reminder comes back every interval.
			_timerreg.Enabled = (bool.Parse("false"));
			System.Windows.Forms.MessageBox.Show("Please register Kogaku.\r\nhttp://www.kogaku.example/pocket/kogaku.html"," Unregistered Software",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Information,System.Windows.Forms.MessageBoxDefaultButton.Button1);
			_timerreg.Enabled = (bool.Parse("true"));
			return "";
		}
		catch (Exception Error_)
		{ ShowError(Error_,"_timerreg_tick");
		return "";
		}
		}
		
		String _mnusimaperture_click (){
		try
		{
			_frmaperture.show();
			return "";
		}
		catch (Exception Error_)
		{ ShowError(Error_,"_mnusimaperture_click");
		return "";
		}
		}
		
		String _numfov_valuechanged (){
		try
		{
			_simulatevalues();
			return "";
		}
		catch (Exception Error_)
		{ ShowError(Error_,"_numfov_valuechanged");
		return "";
		}
		}
		
		String _btncalc_click (){
		try
		{
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
			_calculatevalues();
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
			return "";
		}
		catch (Exception Error_)
		{ ShowError(Error_,"_btncalc_click");
		return "";
		}
		}
		
		String _mnusimorientation_click (){
		try
		{
			_frmorientation.show();
			return "";
		}
		catch (Exception Error_)
		{ ShowError(Error_,"_mnusimorientation_click");
		return "";
		}
		}
		
		String _mnumfctmb_click (){
		try
		{
			_tblsco.dataTable.DefaultView.RowFilter = "TELESCOPE LIKE '*tmb*'";
			return "";
		}
		catch (Exception Error_)
		{ ShowError(Error_,"_mnumfctmb_click");
		return "";
		}
		}
		
		String _numpixelsize_valuechanged (){
		try
		{
			_txtps.Text = ((double)_numpixelsize.Value/10).ToString("N1", cul);
			_calpixres();
			return "";
		}
		catch (Exception Error_)
		{ ShowError(Error_,"_numpixelsize_valuechanged");
		return "";
		}
		}
		
		String _frmsimulate_show (){
		try
		{
			// These ranges bound the simulator inputs before the first recalculation. With the
			// eyepiece minimum at 2, the magnification division never divides by zero.
			_numapt.Minimum = 60;
			_numapt.Maximum = 500;
			_numflg.Minimum = 350;
			_numflg.Maximum = 4000;
			_numepc.Minimum = 2;
			_numepc.Maximum = 50;
			_numfov.Minimum = 20;
			_numfov.Maximum = 90;
			_simulatevalues();
			return "";
		}
		catch (Exception Error_)
		{ ShowError(Error_,"_frmsimulate_show");
		return "";
		}
		}
		
		String _mnufilter125_click (){
		try
		{
			_tblepc.dataTable.DefaultView.RowFilter = "Size = '1.25'";
			return "";
		}
		catch (Exception Error_)
		{ ShowError(Error_,"_mnufilter125_click");
		return "";
		}
		}
		
		String _numflg_valuechanged (){
		try
		{
			_simulatevalues();
			return "";
		}
		catch (Exception Error_)
		{ ShowError(Error_,"_numflg_valuechanged");
		return "";
		}
		}
		
		String _loaddata (){String var_i = "";
		try
		{
			// Each CSV file is split on the ',' character. The view widths and combo lists below
			// depend on these tables being loaded first.
			_tblsco.LoadCSV("data/telescope.csv",","[0],true,true);
			_tblepc.LoadCSV("data/eyepiece.csv",","[0],true,true);
			_tblccd.LoadCSV("data/ccd.csv",","[0],true,true);
			_tblbin.LoadCSV("data/binoculars.csv",","[0],true,true);
			_tblsco.TableStyles[0].GridColumnStyles[(_tblsco.TableStyles[0].GridColumnStyles[0].MappingName)].Width = 130;
			_tblepc.TableStyles[0].GridColumnStyles["EYEPIECE"].Width = 130;
			_cmbcam.Items.Add("Eyepiece");
			var_i = "0";
			// The loop counter is kept as text and parsed on each pass. An empty table gives a
			// last index of −1, so the loop does not run.
			for (double var_last = (((_tblccd.dataTable.DefaultView.Count))-1);double.Parse(var_i,cul)<=var_last;var_i = (double.Parse(var_i,cul)+1).ToString(cul))
			{_cmbcam.Items.Add(((string)_tblccd.GetCell(_tblccd.TableStyles[0].GridColumnStyles[0].MappingName,(int)((var_i == "")?0:double.Parse(var_i,cul)),true)));
			}
			var_i = "0";
			for (double var_last = (((_tblbin.dataTable.DefaultView.Count))-1);double.Parse(var_i,cul)<=var_last;var_i = (double.Parse(var_i,cul)+1).ToString(cul))
			{_cmbbino.Items.Add(((string)_tblbin.GetCell(_tblbin.TableStyles[0].GridColumnStyles[0].MappingName,(int)((var_i == "")?0:double.Parse(var_i,cul)),true)));
			}
			return "";
		}
		catch (Exception Error_)
		{ ShowError(Error_,"_loaddata");
		return "";
		}
		}
		
		String _mnumfcorion_click (){
		try
		{
			_tblsco.dataTable.DefaultView.RowFilter = "TELESCOPE LIKE '*orion*'";
			return "";
		}
		catch (Exception Error_)
		{ ShowError(Error_,"_mnumfcorion_click");
		return "";
		}
		}
		
		String _mnufilterklevstov_click (){
		try
		{
			_tblsco.dataTable.DefaultView.RowFilter = "Type LIKE '*Klevst*'";
			return "";
		}
		catch (Exception Error_)
		{ ShowError(Error_,"_mnufilterklevstov_click");
		return "";
		}
		}
		
		String _imgbuttsd_click (){
		try
		{
			_labmark.Left = _imgbuttsd.Left;
			_placeorientationimage("2");
			_labimager.Text = " Eyepiece on Star Diagonal";
			return "";
		}
		catch (Exception Error_)
		{ ShowError(Error_,"_imgbuttsd_click");
		return "";
		}
		}
		
		String _mnutransit_click (){
		try
		{
			_frmtransit.show();
			return "";
		}
		catch (Exception Error_)
		{ ShowError(Error_,"_mnutransit_click");
		return "";
		}
		}
		
		String _txtobs_keypress (String var_key){
		try
		{
			// Accepts backspace (8) and the characters from '+' (43) to '9' (57), which cover the
			// digits and the sign, comma, point and slash. Setting handled rejects any other key.
			// An empty key string throws and is reported.
			if (((var_key[0] == 8) || (var_key[0] >= 43)) && (var_key[0] <= 57))
			{var_changes = "true";}
			
			else {
			_txtobs.handled = true;}
			
			return "";
		}
		catch (Exception Error_)
		{ ShowError(Error_,"_txtobs_keypress");
		return "";
		}
		}
		
		String _imgbuttled_click (){
		try
		{
			// The LED colour meanings are fixed text here and are not tied to a computed dew
			// value.
			System.Windows.Forms.MessageBox.Show("Red: near dew point\r\nYellow: dew likely\r\nGreen: dew unlikely"," Dew Point LED",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Information,System.Windows.Forms.MessageBoxDefaultButton.Button1);
			return "";
		}
		catch (Exception Error_)
		{ ShowError(Error_,"_imgbuttled_click");
		return "";
		}
		}
		
		String _mnufilterwide_click (){
		try
		{
			// This filter compares FOV as a number, unlike the Size filters, which compare text.
			_tblepc.dataTable.DefaultView.RowFilter = "FOV >= 60";
			return "";
		}
		catch (Exception Error_)
		{ ShowError(Error_,"_mnufilterwide_click");
		return "";
		}
		}
		
		String _txtap_keypress (String var_key){
		try
		{
			// This uses the same character test as _txtobs_keypress but does not mark settings as
			// changed.
			if (!(((var_key[0] == 8) || (var_key[0] >= 43)) && (var_key[0] <= 57)))
			{
			_txtap.handled = true;}
			
			return "";
		}
		catch (Exception Error_)
		{ ShowError(Error_,"_txtap_keypress");
		return "";
		}
		}
	}
}
