/*
 * Event handlers and calculations for the b4p form class. Menu handlers set row filters on the
 * eyepiece and telescope tables. Show handlers fill combo boxes along with parallel string arrays.
 * Two routines compute and draw results: _calpixres compares seeing with pixel resolution, and
 * _calculateccdfield derives a sensor's field and scale from the selected CCD row. Every method
 * returns an empty string and sends exceptions to ShowError with its own name. Shared values live
 * in var_ fields as strings formatted with cul; each use parses them back with cul and treats an
 * empty string as zero.
 */
namespace Telnorel
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	
	public partial class b4p
	{
		/// <summary>
		/// The typed key is compared with var_honyaku. On a match, Owner is written under
		/// var_regkey, the register menu is disabled and the timer stays off. Any other entry
		/// re-enables the timer.
		/// </summary>
		private String _mnuregister_click()
		{
			// Handle value that selects HKEY_CURRENT_USER for RootKey.
			const UInt32 HKEY_CURRENT_USER = 0x80000001;
			
			String key = "";
			
			try
			{
				// The timer is off while the prompt is open and remains off after a correct key.
				_timerreg.Enabled = Boolean.Parse("false".ToLower(cul));
				
 				key = _input.Show("Please enter your registration key\r\nand press the [OK] button.", "Registration", "", -1, -1);
				
				// Exact, case-sensitive string comparison.
				if (key == var_honyaku)
				{
					_reg.RootKey(HKEY_CURRENT_USER);
					_reg.SetStringValue(var_regkey, "Owner", var_honyaku);
					MessageBox.Show("The software is now registered. Thank you!", " Confirmation", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1).ToString(cul);
					_mnuregister.Enabled = Boolean.Parse("false".ToLower(cul));
					return "";
				}
				
				// An empty entry shows no message but still re-enables the timer below.
				if (key != "")
				{
					MessageBox.Show("Wrong registration key!", " Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1).ToString(cul);
				}
				
				// Reached for both a wrong key and an empty one.
				_timerreg.Enabled = Boolean.Parse("true".ToLower(cul));
				return "";
			}
				catch (System.Exception exception_1)
			{
				ShowError(exception_1, "_mnuregister_click");
				return "";
				
			}
		}
		
		/// <summary>
		/// Replaces any earlier filter on the eyepiece view, keeping only rows whose FOV column is
		/// below 60.
		/// </summary>
		private String _mnufilternarrow_click()
		{
			try
			{
				_tblepc.dataTable.DefaultView.RowFilter = "FOV < 60";
				return "";
			}
				catch (System.Exception exception_1)
			{
				ShowError(exception_1, "_mnufilternarrow_click");
				return "";
				
			}
		}
		
		/// <summary>
		/// Reads Owner from var_regkey and compares it with var_honyaku. Exactly one branch runs: a
		/// match disables the register menu, anything else starts the timer.
		/// </summary>
		private String _registration()
		{
			try
			{
				if (CompareEqual(this.Other.GetStringFromObject(_reg.GetValue(var_regkey, "Owner")), var_honyaku))
				{
					_mnuregister.Enabled = Boolean.Parse("false".ToLower(cul));
				}
				else
				{
					_timerreg.Enabled = Boolean.Parse("true".ToLower(cul));
				}
				return "";
			}
				catch (System.Exception exception_1)
			{
				ShowError(exception_1, "_registration");
				return "";
				
			}
		}
		
		/// <summary>
		/// Shows the pixel resolution and rates it against var_seeing with a coloured LED. It then
		/// redraws the match picture: a gold seeing disc with a red diagonal whose length follows
		/// the resolution.
		/// </summary>
		private String _calpixres()
		{
			String ppc = "";
			String ras = "";
			String dif = "";
			
			try
			{
				//                              F
				// Pixel resolution = 20.5 * -----
				//                              f
				
				ras = (20.5 * (Double)_numpixelsize.Value / (Double)_numfocallength.Value).ToString(cul);
				
				// Example: var_seeing 1.5 and ras 1.2 give dif 0.3. That falls in the yellow band.
				dif = (Math.Abs(((var_seeing == "")?0:Double.Parse(var_seeing, cul)) - ((ras == "")?0:Double.Parse(ras, cul)))).ToString(cul);
				
				_label69.Text = "Pixel resolution: " + ((ras == "")?0:Double.Parse(ras, cul)).ToString("N2", cul) + "\"";
				
				// The three bands are at most 0.25 (green), above 0.25 up to 0.5 (yellow), and
				// above 0.5 (red). For any parsed dif exactly one of them matches.
				if (((dif == "")?0:Double.Parse(dif, cul)) <= 0.25)
				{
					_imgbuttmatch.MyBitmap = this.Other.GetBitmapFromString("images\\ledgreen.gif");
				}
				
				if (((dif == "")?0:Double.Parse(dif, cul)) > 0.25 && ((dif == "")?0:Double.Parse(dif, cul)) <= 0.5)
				{
					_imgbuttmatch.MyBitmap = this.Other.GetBitmapFromString("images\\ledyellow.gif");
				}
				
				if (((dif == "")?0:Double.Parse(dif, cul)) > 0.5)
				{
					_imgbuttmatch.MyBitmap = this.Other.GetBitmapFromString("images\\ledred.gif");
				}
				
				// ppc is the half-length in pixels of the red diagonal centred at (117,191).
				// Example: ras 1.2 gives ppc 6, so the line runs from (111,185) to (123,197).
				ppc = (((ras == "")?0:Double.Parse(ras, cul)) * 5).ToString(cul);
				
				// Drawing the background first covers the disc and line left by an earlier call.
				_frmccdmatch.drawImage(this._frmccdmatch.graphics, this.Other.GetBitmapFromString("images/matchback.jpg"), 0, 130, 240, 250);
				// The radius is _numseeing.Value / 2, truncated by the cast. A value of 30 gives
				// radius 15.
				_frmccdmatch.circle(this._frmccdmatch.graphics, 117, 191, (Int32)((Double)_numseeing.Value / 20 * 10), Color.Gold, true);
				_frmccdmatch.line(this._frmccdmatch.graphics, (Int32)(117 - ((ppc == "") ? 0 : Double.Parse(ppc, cul))), (Int32)(191 - ((ppc == "") ? 0 : Double.Parse(ppc, cul))), (Int32)(117 + ((ppc == "") ? 0 : Double.Parse(ppc, cul))), (Int32)(191 + ((ppc == "") ? 0 : Double.Parse(ppc, cul))), Color.Red, true, false);

				return "";
			}
				catch (System.Exception exception_1)
			{
				ShowError(exception_1, "_calpixres");
				return "";
				
			}
		}
		
		/// <summary>
		/// Draws the object picture first, then lets _drawondsobject overlay on it.
		/// </summary>
		private String _mnum42_click()
		{
			try
			{
				_frmperf.drawImage(this._frmperf.graphics, this.Other.GetBitmapFromString("images/m42ppc.jpg"), 0, 0, 240, 170);
				_drawondsobject();
				return "";
			}
				catch (System.Exception exception_1)
			{
				ShowError(exception_1, "_mnum42_click");
				return "";
				
			}
		}
		
		/// <summary>
		/// Fills the lens combo and var_lensfl in step, so combo index i matches var_lensfl[i] for
		/// indices 0 to 9. var_lensfl must hold at least ten strings. The default selection is
		/// index 1 (28mm).
		/// </summary>
		private String _frmccdobjective_show()
		{
			try
			{
				_numobjfl.Minimum = 3;
				_cmbcamlens.Items.Clear();
				_cmbcamlens.Items.Add("14mm");
				((String[]) var_lensfl)[0] = "14";
				_cmbcamlens.Items.Add("28mm");
				((String[]) var_lensfl)[1] = "28";
				_cmbcamlens.Items.Add("35mm");
				((String[]) var_lensfl)[2] = "35";
				_cmbcamlens.Items.Add("50mm");
				((String[]) var_lensfl)[3] = "50";
				_cmbcamlens.Items.Add("85mm");
				((String[]) var_lensfl)[4] = "85";
				_cmbcamlens.Items.Add("135mm");
				((String[]) var_lensfl)[5] = "135";
				_cmbcamlens.Items.Add("200mm");
				((String[]) var_lensfl)[6] = "200";
				_cmbcamlens.Items.Add("300mm");
				((String[]) var_lensfl)[7] = "300";
				_cmbcamlens.Items.Add("400mm");
				((String[]) var_lensfl)[8] = "400";
				_cmbcamlens.Items.Add("500mm");
				((String[]) var_lensfl)[9] = "500";
				
				_cmbcamlens.SelectedIndex = 1;
				
				_cmbccdobj.Items.Clear();
				
				// Rows come from the default view, so any active RowFilter on _tblccd limits the
				// list. The Double counter is cast to Int32 for each row index.
				for (Double i = 0; i <= _tblccd.dataTable.DefaultView.Count - 1; i = i + 1)
				{
					_cmbccdobj.Items.Add((String) _tblccd.GetCell(_tblccd.TableStyles[0].GridColumnStyles[0].MappingName, (Int32)i, true));
				}
				
				// If the view has no rows, this assignment throws and ShowError reports it.
				_cmbccdobj.SelectedIndex = 0;
				
				return "";
			}
				catch (System.Exception exception_1)
			{
				ShowError(exception_1, "_frmccdobjective_show");
				return "";
				
			}
		}
		
		/// <summary>
		/// Sets labels and fonts and sets minimums before reading _numseeing. It then fills the CCD
		/// combo from the first column of the CCD view.
		/// </summary>
		private String _frmccdmatch_show()
		{
			try
			{
				_label67.Text = "Pixel size [µm]";
				_label66.Text = "Seeing [\"]";
				
				_txtps.Font = new Font(_txtps.Font.Name, 9F, _txtps.Font.Style);
				_txtsee.Font = new Font(_txtsee.Font.Name, 9F, _txtsee.Font.Style);
				
				// cPPC is compared as the literal string "false".
				if (cPPC == "false")
				{
					_txtsee.Width += 10;
					_txtsee.Height += 2;
					_txtps.Width += 10;
					_txtps.Height += 2;
				}
				
				
				// Raising Minimum also raises a smaller Value, so the value read on the next line
				// is at least 10.
				_numseeing.Minimum = 10;
				
				// This equals 0.75 × Value / 10. A value of 20 gives 2 − 0.5 = 1.5, and the
				// minimum of 10 gives 0.75.
				var_seeing = ((Double)_numseeing.Value / 10 - 0.25 * (Double)_numseeing.Value / 10).ToString(cul);
				
				_numpixelsize.Minimum = 5;
				
				_numfocallength.Minimum = 50;
				
				_cmbccdmatch.Items.Clear();
				
				for (Double i = 0; i <= _tblccd.dataTable.DefaultView.Count - 1; i = i + 1)
				{
					_cmbccdmatch.Items.Add((String) _tblccd.GetCell(_tblccd.TableStyles[0].GridColumnStyles[0].MappingName, (Int32)i, true));
				}
				
				_cmbccdmatch.SelectedIndex = 0;
				
				return "";
			}
				catch (System.Exception exception_1)
			{
				ShowError(exception_1, "_frmccdmatch_show");
				return "";
				
			}
		}
		
		/// <summary>
		/// Suppresses keys outside character codes 43 to 57, except backspace (8). What passes is
		/// '+', ',', '-', '.', '/' and the digits. An empty var_key throws on var_key[0], which
		/// ends in ShowError.
		/// </summary>
		private String _txtfl_keypress(String var_key)
		{
			try
			{
				if ((var_key[0] != 8 && var_key[0] < 43) || var_key[0] > 57)
				{
					_txtfl.handled = true;
				}
				return "";
			}
				catch (System.Exception exception_1)
			{
				ShowError(exception_1, "_txtfl_keypress");
				return "";
				
			}
		}
		
		/// <summary>
		/// Fills the aperture combo and var_apt in parallel for indices 0 to 9, so var_apt needs
		/// ten slots. The default selection is index 3 (130mm).
		/// </summary>
		private String _frmaperture_show()
		{
			try
			{
				_cmbaperture.Items.Clear();
				_cmbaperture.Items.Add("60mm (2.4 inch)");
				((String[]) var_apt)[0] = "60";
				_cmbaperture.Items.Add("90mm (3.5 inch)");
				((String[]) var_apt)[1] = "90";
				_cmbaperture.Items.Add("100mm (4 inch)");
				((String[]) var_apt)[2] = "100";
				_cmbaperture.Items.Add("130mm (5 inch)");
				((String[]) var_apt)[3] = "130";
				_cmbaperture.Items.Add("150mm (6 inch)");
				((String[]) var_apt)[4] = "150";
				_cmbaperture.Items.Add("200mm (8 inch)");
				((String[]) var_apt)[5] = "200";
				_cmbaperture.Items.Add("250mm (10 inch)");
				((String[]) var_apt)[6] = "250";
				_cmbaperture.Items.Add("300mm (12 inch)");
				((String[]) var_apt)[7] = "300";
				_cmbaperture.Items.Add("350mm (14 inch)");
				((String[]) var_apt)[8] = "350";
				_cmbaperture.Items.Add("400mm (16 inch)");
				((String[]) var_apt)[9] = "400";
				
				_cmbaperture.SelectedIndex = 3;
				
				return "";
			}
				catch (System.Exception exception_1)
			{
				ShowError(exception_1, "_frmaperture_show");
				return "";
				
			}
		}
		
		/// <summary>
		/// LIKE with * at both ends keeps rows whose Type contains the text anywhere. It replaces
		/// any previous telescope filter.
		/// </summary>
		private String _mnufilterrefractor_click()
		{
			try
			{
				_tblsco.dataTable.DefaultView.RowFilter = "Type LIKE '*Refrac*'";
				return "";
			}
				catch (System.Exception exception_1)
			{
				ShowError(exception_1, "_mnufilterrefractor_click");
				return "";
				
			}
		}
		
		/// <summary>
		/// Multiplies _numbinofov.Value / 10 by the magnification and rounds to one decimal.
		/// Example: 65 and 8 give 6.5 × 8 = 52.
		/// </summary>
		private String _buttbino3_click()
		{
			try
			{
				_labbinodisplay.Text = Math.Round((Double)_numbinofov.Value / 10 * (Double)_numbinomag.Value, 1).ToString(cul);
				_labbinounit.Text = "Apparent FOV [°]";
				return "";
			}
				catch (System.Exception exception_1)
			{
				ShowError(exception_1, "_buttbino3_click");
				return "";
				
			}
		}
		
		/// <summary>
		/// Any change of the eyepiece value re-runs _simulatevalues.
		/// </summary>
		private String _numepc_valuechanged()
		{
			try
			{
				_simulatevalues();
				return "";
			}
				catch (System.Exception exception_1)
			{
				ShowError(exception_1, "_numepc_valuechanged");
				return "";
				
			}
		}
		
		/// <summary>
		/// Same pattern as the M42 handler, with the moon picture as background.
		/// </summary>
		private String _mnumoon_click()
		{
			try
			{
				_frmperf.drawImage(this._frmperf.graphics, this.Other.GetBitmapFromString("images/monppc.jpg"), 0, 0, 240, 170);
				_drawondsobject();
				return "";
			}
				catch (System.Exception exception_1)
			{
				ShowError(exception_1, "_mnumoon_click");
				return "";
				
			}
		}
		
		/// <summary>
		/// Keeps telescope rows whose TELESCOPE column contains the quoted text.
		/// </summary>
		private String _mnumfccelestron_click()
		{
			try
			{
				_tblsco.dataTable.DefaultView.RowFilter = "TELESCOPE LIKE '*celes*'";
				return "";
			}
				catch (System.Exception exception_1)
			{
				ShowError(exception_1, "_mnumfccelestron_click");
				return "";
				
			}
		}
		
		/// <summary>
		/// Column positions come from TableStyles[0], so reordering grid columns changes which
		/// values are copied. var_changes is set as the string "true".
		/// </summary>
		private String _cmdselecteyepiece_click()
		{
			try
			{
				_txtoc.Text = (String) _tblepc.GetCell(_tblepc.TableStyles[0].GridColumnStyles[1].MappingName, _tblepc.CurrentCell.RowNumber, true);
				_txtfov.Text = (String) _tblepc.GetCell(_tblepc.TableStyles[0].GridColumnStyles[2].MappingName, _tblepc.CurrentCell.RowNumber, true);
				var_changes = "true";
				return "";
			}
				catch (System.Exception exception_1)
			{
				ShowError(exception_1, "_cmdselecteyepiece_click");
				return "";
				
			}
		}
		
		/// <summary>
		/// The legend matches the three dif bands used in _calpixres.
		/// </summary>
		private String _imgbuttmatch_click()
		{
			try
			{
				MessageBox.Show("Red: unmatched\r\nYellow: acceptable match\r\nGreen: ideal match", " CCD Matching", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
				return "";
			}
				catch (System.Exception exception_1)
			{
				ShowError(exception_1, "_imgbuttmatch_click");
				return "";
				
			}
		}
		
		/// <summary>
		/// Computes the sensor field for the selected CCD and focal length _numobjfl. It picks a
		/// chart by field width, then draws the chart, the sensor diagonal and four text lines.
		/// </summary>
		private String _calculateccdfield()
		{
			String s = "";
			String diag = "";
			String fc = "";
			String resx = "";
			String resy = "";
			String ofl = "";
			String rad = "";
			String rady = "";
			String mapscale = "";
			String halfx = "";
			String halfy = "";
			        
			try
			{
				fc = _cmbccdobj.SelectedIndex.ToString(cul);
				
				// SelectedIndex is −1 when nothing is selected, so the method returns without
				// drawing.
				if (((fc == "")?0:Double.Parse(fc, cul)) < 0)
				{
					return "";
				}
				
				// s is the chart's top offset in pixels, 35.
				s = "35";
				
				ofl = _numobjfl.Value.ToString(cul);
				
				var_ccdx = (String) _tblccd.GetCell(_tblccd.TableStyles[0].GridColumnStyles[1].MappingName, (Int32)((fc == "")?0:Double.Parse(fc, cul)), true);
				var_ccdy = (String) _tblccd.GetCell(_tblccd.TableStyles[0].GridColumnStyles[2].MappingName, (Int32)((fc == "")?0:Double.Parse(fc, cul)), true);
				var_pixx = (String) _tblccd.GetCell(_tblccd.TableStyles[0].GridColumnStyles[3].MappingName, (Int32)((fc == "")?0:Double.Parse(fc, cul)), true);
				var_pixy = (String) _tblccd.GetCell(_tblccd.TableStyles[0].GridColumnStyles[4].MappingName, (Int32)((fc == "")?0:Double.Parse(fc, cul)), true);
				
				// Width angle is atan(ccdx / ofl) scaled by var_rad. The result is printed with a
				// degree sign; rady applies the same formula to the height.
				rad = (Math.Atan(((var_ccdx == "")?0:Double.Parse(var_ccdx, cul)) / ((ofl == "")?0:Double.Parse(ofl, cul)))*((var_rad == "")?0:Double.Parse(var_rad, cul))).ToString(cul);
				
				rady = (Math.Atan(((var_ccdy == "")?0:Double.Parse(var_ccdy, cul)) / ((ofl == "")?0:Double.Parse(ofl, cul)))*((var_rad == "")?0:Double.Parse(var_rad, cul))).ToString(cul);
				
				diag = Math.Sqrt(((rad == "")?0:Double.Parse(rad, cul)) * ((rad == "")?0:Double.Parse(rad, cul)) + ((rady == "")?0:Double.Parse(rady, cul)) * ((rady == "")?0:Double.Parse(rady, cul))).ToString(cul);
				
				// Arcseconds per pixel use 206 × pixel size / focal length. Example: pixel 9 and
				// ofl 200 give 9.27.
				resx = (206 * ((var_pixx == "")?0:Double.Parse(var_pixx, cul)) / ((ofl == "")?0:Double.Parse(ofl, cul))).ToString(cul);
				
				resy = (206 * ((var_pixy == "")?0:Double.Parse(var_pixy, cul)) / ((ofl == "")?0:Double.Parse(ofl, cul))).ToString(cul);
				
				// Only the width picks the chart, and each band takes the chart named by its upper
				// bound; any width over 60 takes the widest chart, 75.
				if (((rad == "")?0:Double.Parse(rad, cul)) > 0 && ((rad == "")?0:Double.Parse(rad, cul)) <= 1)
				{
					// A width of zero or less matches no band, so var_fov keeps its value from the
					// previous call.
					var_fov = "1";
				}
				
				if (((rad == "")?0:Double.Parse(rad, cul)) > 1 && ((rad == "")?0:Double.Parse(rad, cul)) <= 1.5)
				{
					var_fov = "1.5";
				}
				
				if (((rad == "")?0:Double.Parse(rad, cul)) > 1.5 && ((rad == "")?0:Double.Parse(rad, cul)) <= 2.5)
				{
					var_fov = "2.5";
				}
				
				if (((rad == "")?0:Double.Parse(rad, cul)) > 2.5 && ((rad == "")?0:Double.Parse(rad, cul)) <= 5)
				{
					var_fov = "5";
				}
				
				if (((rad == "")?0:Double.Parse(rad, cul)) > 5 && ((rad == "")?0:Double.Parse(rad, cul)) <= 10)
				{
					var_fov = "10";
				}
				
				if (((rad == "")?0:Double.Parse(rad, cul)) > 10 && ((rad == "")?0:Double.Parse(rad, cul)) <= 15)
				{
					var_fov = "15";
				}
				
				if (((rad == "")?0:Double.Parse(rad, cul)) > 15 && ((rad == "")?0:Double.Parse(rad, cul)) <= 20)
				{
					var_fov = "20";
				}
				
				if (((rad == "")?0:Double.Parse(rad, cul)) > 20 && ((rad == "")?0:Double.Parse(rad, cul)) <= 30)
				{
					var_fov = "30";
				}
				
				if (((rad == "")?0:Double.Parse(rad, cul)) > 30 && ((rad == "")?0:Double.Parse(rad, cul)) <= 40)
				{
					var_fov = "40";
				}
				
				if (((rad == "")?0:Double.Parse(rad, cul)) > 40 && ((rad == "")?0:Double.Parse(rad, cul)) <= 50)
				{
					var_fov = "50";
				}
				
				if (((rad == "")?0:Double.Parse(rad, cul)) > 50 && ((rad == "")?0:Double.Parse(rad, cul)) <= 60)
				{
					var_fov = "60";
				}
				
				if (((rad == "")?0:Double.Parse(rad, cul)) > 60)
				{
					var_fov = "75";
				}
				
				_frmccdobjective.line(this._frmccdobjective.graphics, 0, 20, 240, 240, Color.Black, true, true);
				// The file name is formed from the var_fov text. Width 12.3 selects "15", so
				// images\orion15.jpg is drawn.
				_frmccdobjective.drawImage(this._frmccdobjective.graphics, this.Other.GetBitmapFromString("images\\orion" + var_fov + ".jpg"), 0, (Int32)((s == "")?0:Double.Parse(s, cul)), 240, 214);
				
				// Pixels per degree across the 240-pixel chart. A chart of 15 gives 16.
				mapscale = (240 / ((var_fov == "")?0:Double.Parse(var_fov, cul))).ToString(cul);
				
				// Example: width 12.3 at scale 16 gives halfx 98.4. The line then spans x 21 to
				// 218 after truncation.
				halfx = (((rad == "")?0:Double.Parse(rad, cul)) / 2 * ((mapscale == "")?0:Double.Parse(mapscale, cul))).ToString(cul);
				
				halfy = (((rady == "")?0:Double.Parse(rady, cul)) / 2 * ((mapscale == "")?0:Double.Parse(mapscale, cul))).ToString(cul);
				
				// Red diagonal of the sensor rectangle, centred at (120,124).
				_frmccdobjective.line(this._frmccdobjective.graphics, (Int32)(120 - ((halfx == "") ? 0 : Double.Parse(halfx, cul))), (Int32)(124 - ((halfy == "") ? 0 : Double.Parse(halfy, cul))), (Int32)(120 + ((halfx == "") ? 0 : Double.Parse(halfx, cul))), (Int32)(124 + ((halfy == "") ? 0 : Double.Parse(halfy, cul))), Color.Red, true, false);
				
				_frmccdobjective.drawString(this._frmccdobjective.graphics, "FOV = " + var_fov + "°", 7, 6, 24, 400, 400, Color.White);
				_frmccdobjective.drawString(this._frmccdobjective.graphics, "CCD FOV: " + ((rad == "")?0:Double.Parse(rad, cul)).ToString("N2", cul) + " x " + ((rady == "")?0:Double.Parse(rady, cul)).ToString("N2", cul) + "° (" + ((diag == "")?0:Double.Parse(diag, cul)).ToString("N1", cul) + "° across)", 7, 6, 34, 400, 400, Color.White);
				_frmccdobjective.drawString(this._frmccdobjective.graphics, "Resolution: " + ((resx == "")?0:Double.Parse(resx, cul)).ToString("N1", cul) + " x " + ((resy == "")?0:Double.Parse(resy, cul)).ToString("N1", cul) + "\"/pixel", 7, 6, 44, 400, 400, Color.White);
				// The displayed limit is 1000 × ccdx / 36 / ofl. Example: ccdx 36 and ofl 50 give
				// 20.0 s.
				_frmccdobjective.drawString(this._frmccdobjective.graphics, "Unguided exposure: " + (1000 * ((var_ccdx == "")?0:Double.Parse(var_ccdx, cul)) / 36 / ((ofl == "")?0:Double.Parse(ofl, cul))).ToString("N1", cul) + " s x cos(decl) max.", 7, 6, 215, 400, 400, Color.White);

				return "";
			}
				catch (System.Exception exception_1)
			{
				ShowError(exception_1, "_calculateccdfield");
				return "";
				
			}
		}
		
		/// <summary>
		/// Opens data\formulae.htm under b4pdir with the program held in var_browser.
		/// </summary>
		private String _mnuformulae_click()
		{
			try
			{
				this.Other.Shell(var_browser, b4pdir + "\\data\\formulae.htm");
				return "";
			}
				catch (System.Exception exception_1)
			{
				ShowError(exception_1, "_mnuformulae_click");
				return "";
				
			}
		}
		
		/// <summary>
		/// Flips var_backlight between "true" and "false". Any value other than "true", ignoring
		/// case, becomes "true". The hardware call and the menu check then follow the new value.
		/// </summary>
		private String _mnubacklight_click()
		{
			try
			{
				var_backlight = (var_backlight.ToLower(cul) != "true").ToString(cul).ToLower(cul);
				
				if (var_backlight.ToLower(cul) == "true")
				{
					_hard.BackLightOn();
				}
				else
				{	
					_hard.BackLightNormal();
				}
				
				_mnubacklight.Checked = Boolean.Parse(var_backlight.ToLower(cul));
				return "";
			}
				catch (System.Exception exception_1)
			{
				ShowError(exception_1, "_mnubacklight_click");
				return "";
				
			}
		}
		
		/// <summary>
		/// Twilight factor is the square root of lens value times magnification. Example: 50 and 10
		/// give √500 ≈ 22.4.
		/// </summary>
		private String _buttbino2_click()
		{
			try
			{
				
				_labbinodisplay.Text = Math.Round(Math.Sqrt((Double)_numbinolens.Value * (Double)_numbinomag.Value), 1).ToString(cul);
				_labbinounit.Text = "Twilight Factor";
				return "";
			}
				catch (System.Exception exception_1)
			{
				ShowError(exception_1, "_buttbino2_click");
				return "";
				
			}
		}
	}
}
