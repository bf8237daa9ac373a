/*
 * Event handlers and helpers for the b4p form of a telescope calculator. They cover dew point with
 * a coloured LED, telescope and camera performance values, a binocular panel, transit timing,
 * exposure limits, telescope-table filters, and keeping settings in kogaku.ini. Most intermediate
 * numbers live in string fields named var_*. Each value is written with cul, and when read back
 * through double.Parse an empty string counts as 0. Every method catches all exceptions, reports
 * them through ShowError with its own name, and returns "". File streams are registered in
 * htStreams under a key and removed again after closing.
 */
namespace Telnorel
{
	using System;
	using Telnorel.EnhancedControls;
	using System.Windows.Forms;
    using System.Drawing;


	public partial class b4p : CEnhancedObject
	{

		/// <summary>
		/// Works internally in Celsius. The dew point comes from the Magnus-type pair 10^(0.66077 +
		/// 7.5T/(237.3+T)) and its inverse. Worked example: T = 20 and RH = 50 give a saturation
		/// value of 17.53, which becomes 8.76 after the humidity scaling. The inverse then gives
		/// (0.66077 - 0.9427) * 237.3 / (0.9427 - 8.16077) ≈ 9.3°C. The spread of about 10.7 turns
		/// the LED green.
		/// </summary>
		private String _computedewpoint() {
			string var_rh = "";
			string var_dpl = "";
			string var_dpx = "";
			string var_ds1 = "";
			string var_ds2 = "";
			try {
				var_ds1 = Convert.ToString(_numtemp.Value, cul);
				if (_chkfht.Checked) {
					// With the Fahrenheit box checked, the input is converted to Celsius first,
					// because the formula constants below assume Celsius.
					var_ds1 = Convert.ToString((((var_ds1 == "" ? 0.0 : double.Parse(var_ds1, cul)) - 32) / 1.8),cul);
				}
				var_rh = Convert.ToString(_numrh.Value, cul);
				// Saturation value at the air temperature.
				var_dpl = Convert.ToString(Math.Pow(10, 0.66077 + 7.5 * (var_ds1 == "" ? 0.0 : double.Parse(var_ds1, cul)) / (237.3 + (var_ds1 == "" ? 0.0 : double.Parse(var_ds1, cul)))), cul);
				// Scales by relative humidity in percent to get the actual vapour value at the dew
				// point.
				var_dpl = Convert.ToString(((var_dpl == "" ? 0.0 : double.Parse(var_dpl, cul)) * (var_rh == "" ? 0.0 : double.Parse(var_rh, cul)) / 100), cul);
				// Solves the same exponent for temperature, so var_dpx is the dew point in
				// Celsius.
				var_dpx = Convert.ToString((((0.66077 - Math.Log10(var_dpl == "" ? 0.0 : double.Parse(var_dpl, cul))) * 237.3) / (Math.Log10(var_dpl == "" ? 0.0 : double.Parse(var_dpl, cul)) - 8.16077)), cul);
				// Only the displayed value is converted back to Fahrenheit; the LED checks below
				// still compare the Celsius values var_ds1 and var_dpx.
				if (_chkfht.Checked) {
					var_ds2 = Convert.ToString((((var_dpx == "" ? 0.0 : double.Parse(var_dpx, cul)) * 1.8) + 32), cul);
					_labbasdew.Text = (var_ds2 == "" ? 0.0 : double.Parse(var_ds2, cul)).ToString("N1", cul);
				} else {
					var_ds2 = var_dpx;
					_labbasdew.Text = (var_ds2 == "" ? 0.0 : double.Parse(var_ds2, cul)).ToString("N1", cul);
				}
				// The LED is chosen from the air-minus-dew-point spread in °C: red below 5, yellow
				// strictly between 5 and 10, green above 10. A spread of exactly 5 or exactly 10
				// matches no branch and leaves the LED image as it was.
				if ((((var_ds1 == "" ? 0.0 : double.Parse(var_ds1, cul)) - (var_dpx == "" ? 0.0 : double.Parse(var_dpx, cul))) < 5)) {
					_imgbuttled.MyBitmap = Other.GetBitmapFromString("images\\ledred.gif");
				}
				if ((((var_ds1 == "" ? 0.0 : double.Parse(var_ds1, cul)) - (var_dpx == "" ? 0.0 : double.Parse(var_dpx, cul))) > 5) && (((var_ds1 == "" ? 0.0 : double.Parse(var_ds1, cul)) - (var_dpx == "" ? 0.0 : double.Parse(var_dpx, cul))) < 10)) {
					_imgbuttled.MyBitmap = Other.GetBitmapFromString("images\\ledyellow.gif");
				}
				if ((((var_ds1 == "" ? 0.0 : double.Parse(var_ds1, cul)) - (var_dpx == "" ? 0.0 : double.Parse(var_dpx, cul))) > 10)) {
					_imgbuttled.MyBitmap = Other.GetBitmapFromString("images\\ledgreen.gif");
				}
				return "";
			} catch(Exception __ex__) {
				ShowError(__ex__, "_computedewpoint");
				return "";
			}
		}

		private String _mnumfctakahashi_click() {
			try {
				// DataView RowFilter with * wildcards on both sides keeps only rows whose
				// TELESCOPE text contains the substring. The filter applies to the view, not to
				// the table rows.
				_tblsco.dataTable.DefaultView.RowFilter = "TELESCOPE LIKE \'*takaha*\'";
				return "";
			} catch(Exception __ex__) {
				ShowError(__ex__, "_mnumfctakahashi_click");
				return "";
			}
		}

		private String _mnufilterastrograph_click() {
			try {
				_tblsco.dataTable.DefaultView.RowFilter = "Type LIKE \'*Astrog*\'";
				return "";
			} catch(Exception __ex__) {
				ShowError(__ex__, "_mnufilterastrograph_click");
				return "";
			}
		}

		/// <summary>
		/// Fills the shared var_* fields that _showperformance reads, then shows _frmperf and
		/// copies its bitmap into _imgswap. The effective focal length is the typed focal length
		/// times the multiplier selected in _cmbred, so a 1250 mm scope with a 0.5 entry gives 625.
		/// </summary>
		private String _calculatevalues() {
			try {
				var_lambda = "0.00055";
				var_mu = Convert.ToString(_cmbred.Items[_cmbred.SelectedIndex], cul);
				var_ap = _txtap.Text;
				var_fl = Convert.ToString(((double.Parse(_txtfl.Text, cul)) * ((var_mu == "" ? 0.0 : double.Parse(var_mu, cul)))), cul);
				var_oc = _txtoc.Text;
				var_fo = _txtfov.Text;
				// Percent to fraction, then 1 - 2 * fraction. For example, obstruction 20 gives
				// 0.2 and then 0.6, which the next lines multiply by the aperture to get var_apob.
				var_ob = Convert.ToString((double.Parse(_txtobs.Text, cul) * 0.01), cul);
				var_ob = Convert.ToString(((1 - ((var_ob == "" ? 0.0 : double.Parse(var_ob, cul)) * 2))), cul);
				var_fr = Convert.ToString((((var_fl == "" ? 0.0 : double.Parse(var_fl, cul)) / (var_ap == "" ? 0.0 : double.Parse(var_ap, cul)))), cul);
				var_apob = Convert.ToString(((var_ap == "" ? 0.0 : double.Parse(var_ap, cul)) * (var_ob == "" ? 0.0 : double.Parse(var_ob, cul))), cul);
				// var_lambda is 0.00055, so with focal ratio 10 this gives 1 / 0.0055 ≈ 181.8.
				var_linres = Convert.ToString((1 / ((var_fr == "" ? 0.0 : double.Parse(var_fr, cul)) * (var_lambda == "" ? 0.0 : double.Parse(var_lambda, cul)))), cul);
				if (var_ccdcam.Equals("True", StringComparison.OrdinalIgnoreCase)) {
					// Columns 1 to 4 of the first table style are read from row SelectedIndex - 1,
					// so combo entry 1 maps to table row 0.
					var_ccdx = (string) _tblccd.GetCell(_tblccd.TableStyles[0].GridColumnStyles[1].MappingName, _cmbcam.SelectedIndex - 1, true);
					var_ccdy = (string) _tblccd.GetCell(_tblccd.TableStyles[0].GridColumnStyles[2].MappingName, _cmbcam.SelectedIndex - 1, true);
					var_pixx = (string) _tblccd.GetCell(_tblccd.TableStyles[0].GridColumnStyles[3].MappingName, _cmbcam.SelectedIndex - 1, true);
					var_pixy = (string) _tblccd.GetCell(_tblccd.TableStyles[0].GridColumnStyles[4].MappingName, _cmbcam.SelectedIndex - 1, true);
					// var_ccdr is the diagonal of the two values from columns 3 and 4.
					var_ccdr = Convert.ToString(Math.Sqrt((((var_pixx == "" ? 0.0 : double.Parse(var_pixx, cul)) * (var_pixx == "" ? 0.0 : double.Parse(var_pixx, cul))) + ((var_pixy == "" ? 0.0 : double.Parse(var_pixy, cul)) * (var_pixy == "" ? 0.0 : double.Parse(var_pixy, cul))))), cul);
					var_fowx = Convert.ToString((Math.Atan((var_ccdx == "" ? 0.0 : double.Parse(var_ccdx, cul)) / (var_fl == "" ? 0.0 : double.Parse(var_fl, cul))) * (var_rad == "" ? 0.0 : double.Parse(var_rad, cul))), cul);
					var_fowy = Convert.ToString((Math.Atan((var_ccdy == "" ? 0.0 : double.Parse(var_ccdy, cul)) / (var_fl == "" ? 0.0 : double.Parse(var_fl, cul))) * (var_rad == "" ? 0.0 : double.Parse(var_rad, cul))), cul);
					var_res = Convert.ToString((206 * (var_ccdr == "" ? 0.0 : double.Parse(var_ccdr, cul)) / (var_fl == "" ? 0.0 : double.Parse(var_fl, cul))), cul);
					// Equals 500 / pixy; for example, 5 gives 100.
					var_ccdres = Convert.ToString((1 / (2 * (var_pixy == "" ? 0.0 : double.Parse(var_pixy, cul)) / 1000)), cul);
				} else {
					// Visual branch: var_pw is magnification, focal length over eyepiece; var_fow
					// divides the eyepiece field by it. For example, 1250/14 ≈ 89.3 and 65/89.3 ≈
					// 0.73.
					var_pw = Convert.ToString((var_fl == "" ? 0.0 : double.Parse(var_fl, cul)) / (var_oc == "" ? 0.0 : double.Parse(var_oc, cul)), cul);
					var_fow = Convert.ToString((var_fo == "" ? 0.0 : double.Parse(var_fo, cul)) / (var_pw == "" ? 0.0 : double.Parse(var_pw, cul)), cul);
				}
				_showperformance();
				_frmperf.show();
				_imgswap.MyBitmap = new Bitmap(_frmperf.MyBitmap);
				return "";
			} catch(Exception __ex__) {
				ShowError(__ex__, "_calculatevalues");
				return "";
			}
		}

		private String _numrealvisibility_valuechanged() {
			try {
				_computerealmagnitudelimit();
				return "";
			} catch(Exception __ex__) {
				ShowError(__ex__, "_numrealvisibility_valuechanged");
				return "";
			}
		}

		/// <summary>
		/// The selected item text is parsed with cul. Below 1 it draws the reducer picture and
		/// above 1 the barlow picture; exactly 1 draws none.gif. An empty value counts as 0 and so
		/// draws the reducer.
		/// </summary>
		private String _cmbred_selectionchanged(String var_index, String var_value) {
			try {
				if ((((var_value == "" ? 0.0 : double.Parse(var_value, cul)) < 1))) {
					_frmmain.drawImage(_frmmain.graphics, Other.GetBitmapFromString("images\\reducer.gif"), 5, 180);

				} else {
					if ((((var_value == "" ? 0.0 : double.Parse(var_value, cul)) > 1))) {
						_frmmain.drawImage(_frmmain.graphics, Other.GetBitmapFromString("images\\barlow.gif"), 5, 180);

					} else {
						_frmmain.drawImage(_frmmain.graphics, Other.GetBitmapFromString("images\\none.gif"), 5, 180);
					}
				}
				var_changes = "true";
				return "";
			} catch(Exception __ex__) {
				ShowError(__ex__, "_cmbred_selectionchanged");
				return "";
			}
		}

		private String _cmdepl_click() {
			try {
				_frmselecteyepiece.show();
				return "";
			} catch(Exception __ex__) {
				ShowError(__ex__, "_cmdepl_click");
				return "";
			}
		}

		/// <summary>
		/// Line order here is the order _loadinifile reads: six text fields, then the camera,
		/// reducer and binocular combo indices. Add throws if a stream is already registered as
		/// "c1", so the key must be freed before the next save.
		/// </summary>
		private String _saveinifile() {
			try {
				htStreams.Add("c1", new CStreamWriter(System.IO.Path.Combine(b4pdir, "kogaku.ini"),false,System.Text.Encoding.UTF8));
				((System.IO.StreamWriter)htStreams["c1"]).WriteLine(_txtscope.Text);
				((System.IO.StreamWriter)htStreams["c1"]).WriteLine(_txtap.Text);
				((System.IO.StreamWriter)htStreams["c1"]).WriteLine(_txtfl.Text);
				((System.IO.StreamWriter)htStreams["c1"]).WriteLine(_txtoc.Text);
				((System.IO.StreamWriter)htStreams["c1"]).WriteLine(_txtfov.Text);
				((System.IO.StreamWriter)htStreams["c1"]).WriteLine(_txtobs.Text);
				((System.IO.StreamWriter)htStreams["c1"]).WriteLine(Convert.ToString(_cmbcam.SelectedIndex, cul));
				((System.IO.StreamWriter)htStreams["c1"]).WriteLine(Convert.ToString(_cmbred.SelectedIndex, cul));
				((System.IO.StreamWriter)htStreams["c1"]).WriteLine(Convert.ToString(_cmbbino.SelectedIndex, cul));
				// Pads the file with 20 lines of "0" after the nine settings; the loader reads
				// only the first nine lines.
				for (double count = 1; count <= 20; count += 1) {
					((System.IO.StreamWriter)htStreams["c1"]).WriteLine("0");
				}
				if (htStreams.Contains("c1")) {
					((Telnorel.IStream)htStreams["c1"]).Close();
					htStreams.Remove("c1"); System.GC.Collect();
				}
				return "";
			} catch(Exception __ex__) {
				ShowError(__ex__, "_saveinifile");
				return "";
			}
		}

		private String _frmreallimmag_show() {
			try {
				_computerealmagnitudelimit();
				return "";
			} catch(Exception __ex__) {
				ShowError(__ex__, "_frmreallimmag_show");
				return "";
			}
		}

		/// <summary>
		/// Magnification here also includes the _cmbred multiplier, unlike var_pw in the visual
		/// branch of _calculatevalues. The label shows the raw focal length with the multiplier
		/// beside it, for example 1250mm (2x) and 179x with a 14 mm eyepiece.
		/// </summary>
		private String _frmtransit_show() {
			string var_sm = "";
			try {
				var_mu = Convert.ToString(_cmbred.Items[_cmbred.SelectedIndex], cul);
				var_fl = _txtfl.Text;
				var_oc = _txtoc.Text;
				var_pw = Convert.ToString((((var_fl == "" ? 0.0 : double.Parse(var_fl, cul)) * (var_mu == "" ? 0.0 : double.Parse(var_mu, cul))) / (var_oc == "" ? 0.0 : double.Parse(var_oc, cul))), cul);
				var_sm = "Selected Scope && Eyepiece:" + "\r\n";
				var_sm = var_sm + "Scope focal length: " + ((var_fl == "" ? 0.0 : double.Parse(var_fl, cul)).ToString("N0", cul)) + "mm (" + var_mu + "x)" + "\r\n";
				var_sm = var_sm + "Eyepiece focal length: " + ((var_oc == "" ? 0.0 : double.Parse(var_oc, cul)).ToString("N0", cul)) + "mm" + "\r\n";
				var_sm = var_sm + "Magnification: " + ((var_pw == "" ? 0.0 : double.Parse(var_pw, cul)).ToString("N0", cul)) + "x" + "\r\n";
				_labtr.Text = var_sm;
				return "";
			} catch(Exception __ex__) {
				ShowError(__ex__, "_frmtransit_show");
				return "";
			}
		}

		/// <summary>
		/// The old value is captured in var_tem1 before the label, range and value change, so the
		/// conversion starts from the reading in the previous unit. The two ranges are the same
		/// span, since -50..50°C converts to -58..122°F. Rounding to whole degrees can drift: 21°C
		/// becomes 70°F, which converts back to 21.1 and rounds to 21.
		/// </summary>
		private String _chkfht_click() {
			string var_tem1 = "";
			try {
				var_tem1 = Convert.ToString(_numtemp.Value, cul);
				if (_chkfht.Checked) {
					_label50.Text = "T[°F]";
					_numtemp.Minimum = -58;
					_numtemp.Maximum = 122;
					_numtemp.Value = ((int)(Math.Round(((var_tem1 == "" ? 0.0 : double.Parse(var_tem1, cul)) * 1.8 + 32), 0)));
				} else {
					_label50.Text = "T[°C]";
					_numtemp.Minimum = -50;
					_numtemp.Maximum = 50;
					_numtemp.Value = ((int)(Math.Round((((var_tem1 == "" ? 0.0 : double.Parse(var_tem1, cul)) - 32) / 1.8), 0)));
				}
				return "";
			} catch(Exception __ex__) {
				ShowError(__ex__, "_chkfht_click");
				return "";
			}
		}

		private String _registerpath() {
			try {
				// Creates the var_regkey subkey and stores the executable path under the value
				// name Path.
				_reg.CreateSubKey("", var_regkey);
				_reg.SetStringValue(var_regkey, "Path", b4pdir + "\\kogaku.exe");
				return "";
			} catch(Exception __ex__) {
				ShowError(__ex__, "_registerpath");
				return "";
			}
		}

		/// <summary>
		/// Value-changed handlers like this one only recompute; the calculation itself sits in the
		/// called method.
		/// </summary>
		private String _numfocallength_valuechanged() {
			try {
				_calpixres();
				return "";
			} catch(Exception __ex__) {
				ShowError(__ex__, "_numfocallength_valuechanged");
				return "";
			}
		}

		/// <summary>
		/// Left -240 is the hidden panel position that _mnubinocalc_click checks, so the binocular
		/// form always opens with the panel hidden. The minimums are set before _buttbino1_click
		/// divides by the magnification.
		/// </summary>
		private String _mnubino_click() {
			try {
				_numbinomag.Minimum = 5;
				_numbinolens.Minimum = 40;
				_panbino.Left = -240;
				_frmbino.drawImage(_frmbino.graphics, Other.GetBitmapFromString("images/m45bino.gif"),0,40);
				_frmbino.show();
				_buttbino1_click();
				return "";
			} catch(Exception __ex__) {
				ShowError(__ex__, "_mnubino_click");
				return "";
			}
		}

		private String _mnutextb_click() {
			try {
				// Toggles between an expanded box (height 250 at top 20) and a compact one (height
				// 82 at top 188). The 230 threshold sits between the two heights.
				if ((_txtb.Height < 230)) {
					_txtb.Height = 250;
					_txtb.Top = 20;
				} else {
					_txtb.Height = 82;
					_txtb.Top = 188;
				}
				return "";
			} catch(Exception __ex__) {
				ShowError(__ex__, "_mnutextb_click");
				return "";
			}
		}

		private String _loadinifile() {
			string var_s = "";
			string var_b = "";
			string var_tc = "";
			string var_ol = "";
			string var_oh = "";
			string var_a = "";
			try {
				if (System.IO.File.Exists(System.IO.Path.Combine(b4pdir, "kogaku.ini"))) {
					htStreams.Add("c2", new CStreamReader(System.IO.Path.Combine(b4pdir, "kogaku.ini"),System.Text.Encoding.UTF8));
					_txtscope.Text = (((var_s = ((System.IO.StreamReader)htStreams["c2"]).ReadLine()) == null) ? "@eof@" : var_s);
					_txtap.Text = (((var_b = ((System.IO.StreamReader)htStreams["c2"]).ReadLine()) == null) ? "@eof@" : var_b);
					_txtfl.Text = (((var_tc = ((System.IO.StreamReader)htStreams["c2"]).ReadLine()) == null) ? "@eof@" : var_tc);
					_txtoc.Text = (((var_ol = ((System.IO.StreamReader)htStreams["c2"]).ReadLine()) == null) ? "@eof@" : var_ol);
					_txtfov.Text = (((var_oh = ((System.IO.StreamReader)htStreams["c2"]).ReadLine()) == null) ? "@eof@" : var_oh);
					_txtobs.Text = (((var_a = ((System.IO.StreamReader)htStreams["c2"]).ReadLine()) == null) ? "@eof@" : var_a);
					// The index lines are parsed directly, so a missing line throws and the error
					// goes to ShowError. The catch below then closes the stream and frees "c2".
					_cmbcam.SelectedIndex = (int) double.Parse(((System.IO.StreamReader)htStreams["c2"]).ReadLine(), cul);
					_cmbred.SelectedIndex = (int) double.Parse(((System.IO.StreamReader)htStreams["c2"]).ReadLine(), cul);
					_cmbbino.SelectedIndex = (int) double.Parse(((System.IO.StreamReader)htStreams["c2"]).ReadLine(), cul);
					if (htStreams.Contains("c2")) {
						((Telnorel.IStream)htStreams["c2"]).Close();
						htStreams.Remove("c2"); System.GC.Collect();
					}
					// var_changes is reset only after a complete load, because setting the combo
					// indices above may have set it to "true".
					var_changes = "false";

				} else {
					_txtscope.Text = "My Scope";
					_txtap.Text = "125";
					_txtfl.Text = "1250";
					_txtoc.Text = "14";
					_txtfov.Text = "65";
					_txtobs.Text = "0";
					_cmbcam.SelectedIndex = 0;
					_cmbred.SelectedIndex = 7;
					_cmbbino.SelectedIndex = 0;
				}
				return "";
			} catch(Exception __ex__) {
				if (htStreams.Contains("c2")) {
					((Telnorel.IStream)htStreams["c2"]).Close();
					htStreams.Remove("c2");
				}
				ShowError(__ex__, "_loadinifile");
				return "";
			}
		}

		private String _cmdtransitstart_click() {
			try {
				// The angle in _numtransit is divided by var_rad before Math.Cos. The input is
				// locked while the timer runs, and _frmtransit_close stops that timer.
				var_cosstar = Convert.ToString(Math.Cos(((double)_numtransit.Value / (var_rad == "" ? 0.0 : double.Parse(var_rad, cul)))), cul);
				var_elapse = "0";
				_numtransit.Enabled = false;
				_timertransit.Enabled = true;
				return "";
			} catch(Exception __ex__) {
				ShowError(__ex__, "_cmdtransitstart_click");
				return "";
			}
		}

		private String _numrealap_valuechanged() {
			try {
				_computerealmagnitudelimit();
				return "";
			} catch(Exception __ex__) {
				ShowError(__ex__, "_numrealap_valuechanged");
				return "";
			}
		}

		private String _txtfov_keypress(String var_key) {
			try {
				// Lets through backspace (8) and codes 43 to 57, which are + , - . / and the
				// digits 0 to 9. Any other key is marked handled so the box ignores it. An empty
				// key string throws and goes to ShowError.
				if (var_key[0] == 8 || var_key[0] >= 43 && var_key[0] <= 57) {

				} else {
					_txtfov.handled = true;
				}
				return "";
			} catch(Exception __ex__) {
				ShowError(__ex__, "_txtfov_keypress");
				return "";
			}
		}

		/// <summary>
		/// Slides _panbino: from -240 it moves right by 5 to 0, and from anywhere else it moves
		/// left by 10 to -240. Each pass sets Left to the current position before stepping, so from
		/// -240 the panel stops at -240, -235, and so on to 0, which is 49 positions.
		/// Application.DoEvents lets the form repaint between steps.
		/// </summary>
		private String _mnubinocalc_click() {
			string var_inc = "";
			string var_ctrpos = "";
			string var_lch = "";
			try {
				if (_panbino.Left == -240) {
					var_ctrpos = "0";
					var_inc = "5";
				} else {
					var_ctrpos = "-240";
					var_inc = "-10";
				}
				var_lch = Convert.ToString(_panbino.Left, cul);
				var step = (var_inc == "" ? 0.0 : double.Parse(var_inc, cul));
				var target = (var_ctrpos == "" ? 0.0 : double.Parse(var_ctrpos, cul));
				var position = (double.Parse(var_lch, cul));
				while (((step > 0) ? (position <= target) : (position >= target))) {
					_panbino.Left = ((int) (var_lch == "" ? 0.0 : double.Parse(var_lch, cul)));
					Application.DoEvents();
					var_lch = Convert.ToString(((position = position + step)), cul);
				}
				return "";
			} catch(Exception __ex__) {
				ShowError(__ex__, "_mnubinocalc_click");
				return "";
			}
		}

		private String _numrealobstruction_valuechanged() {
			try {
				_computerealmagnitudelimit();
				return "";
			} catch(Exception __ex__) {
				ShowError(__ex__, "_numrealobstruction_valuechanged");
				return "";
			}
		}

		/// <summary>
		/// Filters on the Type column for rows containing "Schmi".
		/// </summary>
		private String _mnufiltercassegrain_click() {
			try {
				_tblsco.dataTable.DefaultView.RowFilter = "Type LIKE '*Schmi*'";
				return "";
			} catch(Exception __ex__) {
				ShowError(__ex__, "_mnufiltercassegrain_click");
				return "";
			}
		}

		private String _numrealtransmittance_valuechanged() {
			try {
				_computerealmagnitudelimit();
				return "";
			} catch(Exception __ex__) {
				ShowError(__ex__, "_numrealtransmittance_valuechanged");
				return "";
			}
		}

		private String _buttbino1_click() {
			try {
				// Exit pupil is objective diameter over magnification, rounded to one decimal. For
				// example, 50 / 10 gives 5.
				_labbinodisplay.Text = Math.Round((double)_numbinolens.Value / (double)_numbinomag.Value, 1).ToString(cul); 
				_labbinounit.Text = "Exit Pupil [mm]";
				return "";
			} catch(Exception __ex__) {
				ShowError(__ex__, "_buttbino1_click");
				return "";
			}
		}

		private String _mnutext_click() {
			try {
				// Toggles _txtp between a full-height view (270 at top 0) and a short one (100 at
				// top 170).
				if ((_txtp.Height < 250)) {
					_txtp.Height = 270;
					_txtp.Top = 0;
				} else {
					_txtp.Height = 100;
					_txtp.Top = 170;
				}
				return "";
			} catch(Exception __ex__) {
				ShowError(__ex__, "_mnutext_click");
				return "";
			}
		}

		private String _calcmaxexposure() {
			try {
				// Computes 1000 * _numfilm / 36 / (_numfl * cos(_numdec / var_rad)), shown without
				// decimals. At a cosine of 1, the values 36 and 50 give 20. A smaller cosine gives
				// a longer result.
				_labbasexp.Text = (1000 * (double)(_numfilm.Value) / 36 / ((double)(_numfl.Value) * Math.Cos(((double)_numdec.Value / (var_rad == "" ? 0.0 : double.Parse(var_rad, cul)))))).ToString("N0", cul);
				return "";
			} catch(Exception __ex__) {
				ShowError(__ex__, "_calcmaxexposure");
				return "";
			}
		}

		private String _frmtransit_close() {
			try {
				_timertransit.Enabled = false;
				return "";
			} catch(Exception __ex__) {
				ShowError(__ex__, "_frmtransit_close");
				return "";
			}
		}

		private String _mnusimbasic_click() {
			try {
				_frmbasics.show();
				return "";
			} catch(Exception __ex__) {
				ShowError(__ex__, "_mnusimbasic_click");
				return "";
			}
		}

		private String _txtb_keypress(String var_key) {
			try {
				// Marks every key below code 255 as handled, so typing into _txtb has no effect
				// while higher codes pass through.
				if (var_key[0] < 255) {
					_txtb.handled = true;
				}
				return "";
			} catch(Exception __ex__) {
				ShowError(__ex__, "_txtb_keypress");
				return "";
			}
		}

		private String _btncalcfl_click() {
			try {
				// Focal length is pixel size * 20.5 / var_seeing, rounded to a whole number. For
				// example, 9 and 2 give 92.25, which becomes 92. _calpixres then refreshes the
				// resolution shown for that value.
				_numfocallength.Value = ((int)(Math.Round(((double)_numpixelsize.Value * 20.5 / (var_seeing == "" ? 0.0 : double.Parse(var_seeing, cul))), 0)));
				_calpixres();
				return "";
			} catch(Exception __ex__) {
				ShowError(__ex__, "_btncalcfl_click");
				return "";
			}
		}

		private String _numfilm_valuechanged() {
			try {
				_calcmaxexposure();
				return "";
			} catch(Exception __ex__) {
				ShowError(__ex__, "_numfilm_valuechanged");
				return "";
			}
		}

		private String _mnufilterdobsonian_click() {
			try {
				_tblsco.dataTable.DefaultView.RowFilter = "Type LIKE '*Dobs*'";
				return "";
			} catch(Exception __ex__) {
				ShowError(__ex__, "_mnufilterdobsonian_click");
				return "";
			}
		}

		private String _buttbino8_click() {
			try {
				// 115.8 divided by the objective diameter, rounded to one decimal. For example, 50
				// gives 2.3.
				_labbinodisplay.Text = Math.Round((115.8 / (double)_numbinolens.Value), 1).ToString(cul); 
				_labbinounit.Text = "Angular Resolution [\"]";
				return "";
			} catch(Exception __ex__) {
				ShowError(__ex__, "_buttbino8_click");
				return "";
			}
		}

		private String _mnusun_click() {
			try {
				// The background is drawn first, then the overlay from _drawondsobject, then the
				// yellow warning text last so that nothing covers it.
				_frmperf.drawImage(_frmperf.graphics, Other.GetBitmapFromString("images/sunppc.jpg"),0,0,240,170);
				_drawondsobject();
				_frmperf.drawString(_frmperf.graphics,"USE A SAFE SUN FILTER!",8,110,150,400,400,Color.Yellow);
				return "";
			} catch(Exception __ex__) {
				ShowError(__ex__, "_mnusun_click");
				return "";
			}
		}

		private String _mnum31_click() {
			try {
				// Same drawing order as _mnusun_click, with a different background image and no
				// warning text.
				_frmperf.drawImage(_frmperf.graphics, Other.GetBitmapFromString("images/m31ppc.jpg"),0,0,240,170);
				_drawondsobject();
				return "";
			} catch(Exception __ex__) {
				ShowError(__ex__, "_mnum31_click");
				return "";
			}
		}

	}

}
