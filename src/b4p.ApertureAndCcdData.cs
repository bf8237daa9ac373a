/*
 * Event handlers and calculations for a partial form class that covers telescope, sensor and
 * binocular data. Menu handlers narrow the telescope table through a DataView row filter.
 * Value-change and click handlers recompute results such as the realistic limiting magnitude or
 * the dew point. Selection handlers draw aperture figures, sensor outlines and field-of-view marks
 * onto forms and write the figures to labels. Numbers pass through strings formatted and parsed
 * with the culture cul, with an empty string read as zero. Several values are class fields, so
 * what one handler writes or reads is shared with other members, and every handler sends any
 * exception to ShowError under its own name and returns an empty string.
 */
using System;
using System.Drawing;

namespace Telnorel{
public partial class b4p{
	// Page 5 - equipment
	// Converts the theoretical performance to real performance
	private string _computerealmagnitudelimit(){
		string var_transmittance = "", var_obstruction = "", var_pupil = "", var_visibility = "";
		try{
			// var_ap is not a local here, so the aperture value written from the spinner stays in
			// shared class state after the call.
			var_ap = _numrealap.Value.ToString(cul);
			var_pupil = _numrealpupil.Value.ToString(cul);
			var_visibility = _numrealvisibility.Value.ToString(cul);
			// The transmittance and obstruction spinners hold percentages; multiplying by 0.01
			// turns them into fractions, for example 90 becomes 0.9.
			var_transmittance = ((double)_numrealtransmittance.Value * 0.01).ToString(cul);
			var_obstruction = ((double)_numrealobstruction.Value * 0.01).ToString(cul);
			// The realistic limit adds 2.512 times the log of (aperture / pupil × 2 ×
			// transmittance × (1 − obstruction × 2)) to the sky visibility value. For aperture
			// 100, pupil 5, visibility 6, transmittance 0.9 and obstruction 0, that is 6 + 2.512 ×
			// log10(36) ≈ 9.91.
			_labrealistic.Text = "  " + ((var_visibility=="" ? 0 : double.Parse(var_visibility, cul)) + 2.512 * Math.Log10((var_ap=="" ? 0 : double.Parse(var_ap, cul)) / (var_pupil=="" ? 0 : double.Parse(var_pupil, cul)) * 2 * (var_transmittance=="" ? 0 : double.Parse(var_transmittance, cul)) * (1-(var_obstruction=="" ? 0 : double.Parse(var_obstruction, cul)) * 2))).ToString("F2", cul);
			// The theoretical limit depends on aperture alone: 7.5 + 5 × log10(aperture / 10), so
			// 100 mm gives 12.50.
			_labtheoretic.Text = "  " + (7.5 + 5 * Math.Log10((var_ap=="" ? 0 : double.Parse(var_ap, cul)) / 10)).ToString("F2", cul);
			return "";
		}
		catch(Exception var_e){
			ShowError(var_e, "_computerealmagnitudelimit");
			return "";
		}
	}
	private string _mnumfcvixen_click(){
		try{
			
			// Asterisks on both sides of the LIKE pattern match the name anywhere in the TELESCOPE
			// column, and each new filter replaces the previous one rather than adding to it.
			_tblsco.dataTable.DefaultView.RowFilter = "TELESCOPE LIKE '*vixen*'";
			return "";
		}
		catch(Exception var_e){
			ShowError(var_e, "_mnumfcvixen_click");
			return "";
		}
	}
	// Page 1
	private string _cmdsco_click(){
		try{
			
			_frmselectscope.show();
			return "";
		}
		catch(Exception var_e){
			ShowError(var_e, "_cmdsco_click");
			return "";
		}
	}
	private string _mnufilternewton_click(){
		try{
			_tblsco.dataTable.DefaultView.RowFilter = "Type LIKE '*Newton*'";
			return "";
		}
		catch(Exception var_e){
			ShowError(var_e, "_mnufilternewton_click");
			return "";
		}
	}
	private string _mnumfctelevue_click(){
		try{
			
			_tblsco.dataTable.DefaultView.RowFilter = "TELESCOPE LIKE '*tele vue*'";
			return "";
		}
		catch(Exception var_e){
			ShowError(var_e, "_mnumfctelevue_click");
			return "";
		}
	}
	private string _mnufilterresetscopes_click(){
		try{
			
			// An empty RowFilter removes any filtering, so every telescope row shows again.
			_tblsco.dataTable.DefaultView.RowFilter = "";
			return "";
		}
		catch(Exception var_e){
			ShowError(var_e, "_mnufilterresetscopes_click");
			return "";
		}
	}
	/// <summary>
	/// var_k is the table row as a numeric string, parsed to int for each lookup. The CCD grid
	/// columns are read by position, 0 to 6, so reordering the grid's column styles changes which
	/// values land in each field.
	/// </summary>
	private string _showccddata(string var_k){
		string var_res = "", var_cpix = "", var_class = "", var_ccdcx = "", var_ccdcy = "", var_locationgox = "", var_locationgoy = "";
		try{
			_frmccdfacts.drawImage(_frmccdfacts.graphics, this.Other.GetBitmapFromString("images\\film-pos.gif"), 37, 110);
			_labccdcam.Text = "  Data - " + _tblccd.GetCell(_tblccd.TableStyles[0].GridColumnStyles[0].MappingName, (int)(var_k=="" ? 0 : double.Parse(var_k, cul)), true);
			// The sensor dimensions, pixel sizes and pixel counts go into class fields, not
			// locals, so they are left in shared state after the call.
			var_ccdx = (string)_tblccd.GetCell(_tblccd.TableStyles[0].GridColumnStyles[1].MappingName, (int)(var_k=="" ? 0 : double.Parse(var_k, cul)), true);
			var_ccdy = (string)_tblccd.GetCell(_tblccd.TableStyles[0].GridColumnStyles[2].MappingName, (int)(var_k=="" ? 0 : double.Parse(var_k, cul)), true);
			var_pixx = (string)_tblccd.GetCell(_tblccd.TableStyles[0].GridColumnStyles[3].MappingName, (int)(var_k=="" ? 0 : double.Parse(var_k, cul)), true);
			var_pixy = (string)_tblccd.GetCell(_tblccd.TableStyles[0].GridColumnStyles[4].MappingName, (int)(var_k=="" ? 0 : double.Parse(var_k, cul)), true);
			var_horl = (string)_tblccd.GetCell(_tblccd.TableStyles[0].GridColumnStyles[5].MappingName, (int)(var_k=="" ? 0 : double.Parse(var_k, cul)), true);
			var_verl = (string)_tblccd.GetCell(_tblccd.TableStyles[0].GridColumnStyles[6].MappingName, (int)(var_k=="" ? 0 : double.Parse(var_k, cul)), true);
			// Line resolution assumes two pixels per line, with the pixel height converted from µm
			// to mm. A 5 µm pixel gives 1 / (2 × 5 / 1000) = 100 l/mm.
			var_res = (1 / (2 * (var_pixy=="" ? 0 : double.Parse(var_pixy, cul)) / 1000)).ToString(cul);
			var_cpix = ((var_horl=="" ? 0 : double.Parse(var_horl, cul)) * (var_verl=="" ? 0 : double.Parse(var_verl, cul))).ToString(cul);
			// The two tests together cover every finite count. For example, 3000 × 2000 =
			// 6,000,000 reads as "6.0 Megapixel", while 640 × 480 = 307,200 reads as "307
			// Kilopixel".
			if((var_cpix=="" ? 0 : double.Parse(var_cpix, cul)) >= 1000000){
				var_class = "Sensor class: " + ((var_cpix=="" ? 0 : double.Parse(var_cpix, cul)) / 1000000).ToString("N1", cul) + " Megapixel\r\n";
			}
			if((var_cpix=="" ? 0 : double.Parse(var_cpix, cul)) < 1000000){
				var_class = "Sensor class: " + ((var_cpix=="" ? 0 : double.Parse(var_cpix, cul)) / 1000).ToString("N0", cul) + " Kilopixel\r\n";
			}
			var_class = var_class + "Pixel area: " + var_horl + " x " + var_verl + " pixels\r\n" + "Light area: " + var_ccdx + " x " + var_ccdy + "mm\r\n" + "Pixel size: " + var_pixx + " x " + var_pixy + "µm\r\n" + "Line resolution: " + (var_res=="" ? 0 : double.Parse(var_res, cul)).ToString("N0", cul) + "l/mm\r\n";
			_labccd.Text = var_class;
			var_locationgox = "120";
			var_locationgoy = "185";
			// The scales are about 2.22 px per mm across and 2.17 px per mm down. A 22.2 mm wide
			// sensor spans 120 ± 49, roughly x 70 to 169.
			var_ccdcx = (200.0 / 90).ToString(cul);
			var_ccdcy = (195.0 / 90).ToString(cul);
			// The corner points lie at the centre plus and minus the full sensor size times the
			// scale, so the drawn width is twice the sensor width in pixels.
			_frmccdfacts.line(_frmccdfacts.graphics, (int)((var_locationgox=="" ? 0 : double.Parse(var_locationgox, cul)) - (var_ccdx=="" ? 0 : double.Parse(var_ccdx, cul)) * (var_ccdcx=="" ? 0 : double.Parse(var_ccdcx, cul))), (int)((var_locationgoy=="" ? 0 : double.Parse(var_locationgoy, cul)) - (var_ccdy=="" ? 0 : double.Parse(var_ccdy, cul)) * (var_ccdcy=="" ? 0 : double.Parse(var_ccdcy, cul))), (int)((var_locationgox=="" ? 0 : double.Parse(var_locationgox, cul)) + (var_ccdx=="" ? 0 : double.Parse(var_ccdx, cul)) * (var_ccdcx=="" ? 0 : double.Parse(var_ccdcx, cul))), (int)((var_locationgoy=="" ? 0 : double.Parse(var_locationgoy, cul)) + (var_ccdy=="" ? 0 : double.Parse(var_ccdy, cul)) * (var_ccdcy=="" ? 0 : double.Parse(var_ccdcy, cul))), Color.Yellow, true, false);
			_frmccdfacts.show();
			return "";
		}
		catch(Exception var_e){
			ShowError(var_e, "_showccddata");
			return "";
		}
	}
	private string _frmbasics_show(){
		try{
			_label50.Text = "T[°C]";
			_numtemp.Minimum = -50;
			_numrh.Minimum = 1;
			_numfl.Minimum = 3;
			_numfilm.Minimum = 3;
			// The unit flag is kept as the string "true", and the label above is set to Celsius to
			// match it. The dew point and exposure are recomputed after the spinner minimums are
			// set, so the shown results use the limited inputs.
			var_celsius = "true";
			_computedewpoint();
			_calcmaxexposure();
			return "";
		}
		catch(Exception var_e){
			ShowError(var_e, "_frmbasics_show");
			return "";
		}
	}
	private string _mnuccdobjective_click(){
		try{
			_frmccdobjective.show();
			return "";
		}
		catch(Exception var_e){
			ShowError(var_e, "_mnuccdobjective_click");
			return "";
		}
	}
	private string _btnccd_click(){
		try{
			// The combo index is shifted down by one to get the table row, so entry 1 maps to row
			// 0. The objective menu further down passes its index unshifted.
			_showccddata((_cmbcam.SelectedIndex-1).ToString(cul));
			return "";
		}
		catch(Exception var_e){
			ShowError(var_e, "_btnccd_click");
			return "";
		}
	}
	private string _txtoc_keypress(string var_key){
		try{
			// Backspace (8) and character codes 43 to 57, which cover + , - . / and the digits 0
			// to 9, get through. Any other key is marked handled, and an empty key string throws
			// at [0] and reaches ShowError.
			if(var_key[0] != 8 && (var_key[0] < 43 || var_key[0] > 57))
				_txtoc.handled = true;
			return "";
		}
		catch(Exception var_e){
			ShowError(var_e, "_txtoc_keypress");
			return "";
		}
	}
	private string _mnufilterdallkirkham_click(){
		try{
			
			_tblsco.dataTable.DefaultView.RowFilter = "Type LIKE '*Kirkham*'";
			return "";
		}
		catch(Exception var_e){
			ShowError(var_e, "_mnufilterdallkirkham_click");
			return "";
		}
	}
	private string _mnumfckenko_click(){
		try{
			_tblsco.dataTable.DefaultView.RowFilter = "TELESCOPE LIKE '*kenko*'";
			return "";
		}
		catch(Exception var_e){
			ShowError(var_e, "_mnumfckenko_click");
			return "";
		}
	}
	private string _mnusimrealmag_click(){
		try{
			// The spinner minimums are set before the form is shown, so values below them cannot
			// be entered on it.
			_numrealap.Minimum = 60;
			_numrealpupil.Minimum = 3;
			_numrealvisibility.Minimum = 1;
			_numrealtransmittance.Minimum = 80;
			_numrealobstruction.Minimum = 0;
			_frmreallimmag.show();
			return "";
		}
		catch(Exception var_e){
			ShowError(var_e, "_mnusimrealmag_click");
			return "";
		}
	}
	private string _mnuccdobj_click(){
		try{
			_showccddata(_cmbccdobj.SelectedIndex.ToString(cul));
			return "";
		}
		catch(Exception var_e){
			ShowError(var_e, "_mnuccdobj_click");
			return "";
		}
	}
	private string _numrealpupil_valuechanged(){
		try{
			_computerealmagnitudelimit();
			return "";
		}
		catch(Exception var_e){
			ShowError(var_e, "_numrealpupil_valuechanged");
			return "";
		}
	}
	// performance
	private string _mnum45_click(){
		try{
			_frmperf.drawImage(_frmperf.graphics, this.Other.GetBitmapFromString("images/m45ppc.jpg"), 0, 0, 240, 170);
			_drawondsobject();
			return "";
		}
		catch(Exception var_e){
			ShowError(var_e, "_mnum45_click");
			return "";
		}
	}
	private string _drawondsobject(){
		string var_halfheight = "", var_reducer = "", var_halfwidth = "", var_centrex = "", var_centrey = "", var_scale = "";
		try{
			// A text box taller than 250 is cut back to 100, and it is placed at y 170, just below
			// the 240 × 170 image.
			if(_txtp.Height > 250)
				_txtp.Height = 100;
			_txtp.Top = 170;
			// The field is centred at half the width of the form's drawing area (x 120) and y 85,
			// the middle of the 240 x 170 image. The scale is 80 pixels per degree.
			var_centrex = (_frmperf.MyBitmap.Width / 2.0).ToString(cul);
			var_centrey = "85";
			var_scale = "80";
			// In camera mode the field is a rectangle of var_fowx by var_fowy degrees. At 80 px
			// per degree, a 1.5° width gives a half-width of 60 px, spanning x 60 to 180 around
			// the centre.
			if(var_ccdcam.ToLower(cul) == "true"){
				var_halfwidth = ((var_fowx=="" ? 0 : double.Parse(var_fowx, cul)) / 2 * (var_scale=="" ? 0 : double.Parse(var_scale, cul))).ToString(cul);
				var_halfheight = ((var_fowy=="" ? 0 : double.Parse(var_fowy, cul)) / 2 * (var_scale=="" ? 0 : double.Parse(var_scale, cul))).ToString(cul);
				_frmperf.line(_frmperf.graphics, (int)((var_centrex=="" ? 0 : double.Parse(var_centrex, cul)) - (var_halfwidth=="" ? 0 : double.Parse(var_halfwidth, cul))), (int)((var_centrey=="" ? 0 : double.Parse(var_centrey, cul)) - (var_halfheight=="" ? 0 : double.Parse(var_halfheight, cul))), (int)((var_centrex=="" ? 0 : double.Parse(var_centrex, cul)) + (var_halfwidth=="" ? 0 : double.Parse(var_halfwidth, cul))), (int)((var_centrey=="" ? 0 : double.Parse(var_centrey, cul)) + (var_halfheight=="" ? 0 : double.Parse(var_halfheight, cul))), Color.Red, true, false);
				// The field size is converted from degrees to arcminutes for the label, so 1.5 is
				// shown as 90.00 x ….
				_frmperf.drawString(_frmperf.graphics, "FOV " + (var_fowx=="" ? 0 : double.Parse(var_fowx, cul) * 60).ToString("N2", cul) + " x " + (var_fowy=="" ? 0 : double.Parse(var_fowy, cul) * 60).ToString("N2", cul) + "'", 7, 3, 2, 400, 400, Color.White);
			}
			else{
				// In eyepiece mode the field is a circle whose radius is half of var_fow times 80
				// px, so a 1° field gives a 40 px radius.
				var_halfwidth = ((var_fow=="" ? 0 : double.Parse(var_fow, cul)) / 2 * (var_scale=="" ? 0 : double.Parse(var_scale, cul))).ToString(cul);
				_frmperf.circle(_frmperf.graphics, (int)(var_centrex=="" ? 0 : double.Parse(var_centrex, cul)), (int)(var_centrey=="" ? 0 : double.Parse(var_centrey, cul)), (int)(var_halfwidth=="" ? 0 : double.Parse(var_halfwidth, cul)), Color.Red, false);
				// var_mu below 1 is labelled as a reducer and above 1 as a barlow, while exactly
				// "1" leaves the suffix empty.
				if((var_mu=="" ? 0 : double.Parse(var_mu, cul)) < 1)
					var_reducer = " with reducer " + (var_mu=="" ? 0 : double.Parse(var_mu, cul)).ToString("N2", cul) + "x";
				if((var_mu=="" ? 0 : double.Parse(var_mu, cul)) > 1)
					var_reducer = " with barlow " + (var_mu=="" ? 0 : double.Parse(var_mu, cul)).ToString("N2", cul) + "x";
				if(CompareEqual(var_mu, "1"))
					var_reducer = "";
				_frmperf.drawString(_frmperf.graphics, "FOV " + (var_fow=="" ? 0 : double.Parse(var_fow, cul)).ToString("N2", cul) + "° " + (var_oc=="" ? 0 : double.Parse(var_oc, cul)).ToString("N0", cul) + "mm " + (var_pw=="" ? 0 : double.Parse(var_pw, cul)).ToString("N0", cul) + "x" + var_reducer, 7, 3, 2, 400, 400, Color.White);
			}
			// The performance menu is enabled only after a field has been drawn without error.
			_mnuperf.Enabled = true;
			return "";
		}
		catch(Exception var_e){
			ShowError(var_e, "_drawondsobject");
			return "";
		}
	}
	private string _cmbteltype_selectionchanged(string var_index, string var_value){
		string var_pid = "";
		try{
			_labmark.Left = _imgbuttcd.Left;
			_imgbutted.Visible = true;
			_imgbuttsd.Visible = true;
			// Indices above 1 hide the two orientation buttons and pass "0" to the image
			// placement; otherwise the id passed stays empty.
			if((var_index=="" ? 0 : double.Parse(var_index, cul)) > 1){
				_imgbutted.Visible = false;
				_imgbuttsd.Visible = false;
				var_pid = "0";
			}
			_placeorientationimage(var_pid);
			return "";
		}
		catch(Exception var_e){
			ShowError(var_e, "_cmbteltype_selectionchanged");
			return "";
		}
	}
	// binoculars
	private string _buttbino4_click(){
		try{
			// Brightness is the exit pupil (lens size over magnification) squared, rounded to one
			// decimal, so 50 mm at 10x gives 25.
			_labbinodisplay.Text = System.Math.Round(Math.Pow((double)_numbinolens.Value / (double)_numbinomag.Value, 2), 1).ToString(cul);
			_labbinounit.Text = "Relative Brightness";
			return "";
		}
		catch(Exception var_e){
			ShowError(var_e, "_buttbino4_click");
			return "";
		}
	}
	private string _cmdtransitstop_click(){
		try{
			// Stopping the timer re-enables the transit spinner so it can be changed while no
			// transit is running.
			_timertransit.Enabled = false;
			_numtransit.Enabled = true;
			return "";
		}
		catch(Exception var_e){
			ShowError(var_e, "_cmdtransitstop_click");
			return "";
		}
	}
	private string _txtp_keypress(string var_key){
		try{
			// Every key with a code below 255 is marked handled, so only characters coded 255 or
			// higher reach the box.
			if(var_key[0] < 255)
				_txtp.handled = true;
			return "";
		}
		catch(Exception var_e){
			ShowError(var_e, "_txtp_keypress");
			return "";
		}
	}
	private string _numobjfl_valuechanged(){
		try{
			_calculateccdfield();
			return "";
		}
		catch(Exception var_e){
			ShowError(var_e, "_numobjfl_valuechanged");
			return "";
		}
	}
	private string _numrh_valuechanged(){
		try{
			_computedewpoint();
			return "";
		}
		catch(Exception var_e){
			ShowError(var_e, "_numrh_valuechanged");
			return "";
		}
	}
	private string _imgbuttep_click(){
		try{
			// The marker label moves under the chosen button, and the orientation id ("1" here,
			// "0" for the camera button) picks the image shown.
			_labmark.Left = _imgbuttep.Left;
			_placeorientationimage("1");
			_labimager.Text = " Eyepiece only";
			return "";
		}
		catch(Exception var_e){
			ShowError(var_e, "_imgbuttep_click");
			return "";
		}
	}
	private string _imgbuttcd_click(){
		try{
			_labmark.Left = _imgbuttcd.Left;
			_placeorientationimage("0");
			_labimager.Text = " Camera on focal plane";
			return "";
		}
		catch(Exception var_e){
			ShowError(var_e, "_imgbuttcd_click");
			return "";
		}
	}
	private string _cmbaperture_selectionchanged(string var_index, string var_value){
		string var_y = "", var_x = "", var_apo = "";
		try{
			// var_apt holds the aperture list as a string array indexed the same way as the combo.
			// A null entry becomes an empty string and is read as zero below.
			var_apo = ((string[])var_apt)[_cmbaperture.SelectedIndex];
			var_x = var_apo == null ? "" : var_apo;
			
			// The same aperture entry is used to build both image paths, so an entry of 100 loads
			// j100mm.jpg and s100mm.gif from the aperture folder.
			_frmaperture.drawImage(_frmaperture.graphics, this.Other.GetBitmapFromString("aperture/j" + ((string[])var_apt)[_cmbaperture.SelectedIndex] + "mm.jpg"), 8, 25, 113, 130);
			_frmaperture.drawImage(_frmaperture.graphics, this.Other.GetBitmapFromString("aperture/s" + ((string[])var_apt)[_cmbaperture.SelectedIndex] + "mm.gif"), 128, 20, 233, 125);
			var_y = "\r\n THEORETICAL PERFORMANCE:\r\n";
			// Maximum magnification is the aperture divided by 0.63, so 100 mm gives 159x. The
			// area is π × (aperture / 2)² in mm², divided by 100 to get cm², so 100 mm gives 79
			// cm².
			var_y = var_y + " Maximum magnification: " + ((var_x=="" ? 0 : double.Parse(var_x, cul)) / 0.63).ToString("N0", cul) + "x\r\n" + " Light gathering area: " + ((var_pi=="" ? 0 : double.Parse(var_pi, cul)) * Math.Pow((var_x=="" ? 0 : double.Parse(var_x, cul)) / 2, 2) / 100).ToString("N0", cul) + " cm²\r\n";
			// Light gathering power is the square of the aperture over 7 mm, so 100 mm gives (100
			// / 7)² ≈ 204x.
			var_y = var_y + " Light gathering power: " + ((var_x=="" ? 0 : double.Parse(var_x, cul)) / 7 * ((var_x=="" ? 0 : double.Parse(var_x, cul)) / 7)).ToString("N0", cul) + "x\r\n";
			var_y = var_y + " Limiting magnitude: " + (7.5 + 5 * Math.Log10((var_x=="" ? 0 : double.Parse(var_x, cul)) / 10)).ToString("N1", cul) + " mv\r\n";
			// Resolution is 115.824005 divided by the aperture, so 100 mm gives 1.16".
			var_y = var_y + " Resolution power: " + (115.824005 / (var_x=="" ? 0 : double.Parse(var_x, cul))).ToString("N2", cul) + "\"\r\n";
			_labap.Text = var_y;
			var_y = "";
			return "";
		}
		catch(Exception var_e){
			ShowError(var_e, "_cmbaperture_selectionchanged");
			return "";
		}
	}
	private string _mnumfcsaxon_click(){
		try{
			
			_tblsco.dataTable.DefaultView.RowFilter = "TELESCOPE LIKE '*saxon*'";
			return "";
		}
		catch(Exception var_e){
			ShowError(var_e, "_mnumfcsaxon_click");
			return "";
		}
	}
	private string _mnuminimize_click(){
		try{
			_hard.ShowTodayScreen();
			return "";
		}
		catch(Exception var_e){
			ShowError(var_e, "_mnuminimize_click");
			return "";
		}
	}
}
}
