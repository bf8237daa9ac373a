/*
 * Event handlers for a binocular calculator, a telescope picker, a camera-lens list and an
 * orientation view. Each handler runs in try/catch, reports failures through ShowError with its
 * own name, and returns an empty string either way. Numeric text is parsed and formatted with cul,
 * and an empty string counts as 0. Selections raise the shared var_changes flag.
 * _frmorientation_show fills the var_ori image table and the type list that _placeorientationimage
 * later indexes into.
 */
namespace Telnorel {
    using  System;
    using  System.Drawing;
    using  System.Windows.Forms;
    using  Telnorel.EnhancedControls;
    
    public partial class b4p {
        private string _buttbino6_click() {
            try {
                // Squares the lens value divided by 7 and rounds it to a whole number. For
                // example, 50 gives (50/7)² ≈ 51.02, shown as 51.
                _labbinodisplay.Text = System.Math.Round(System.Math.Pow(((double)_numbinolens.Value) / 7, 2d), 0).ToString(cul);
                _labbinounit.Text = "Light Gathering Power [x eye]";
                return "";
            }
            catch (Exception e){ ShowError(e, "_buttbino6_click");
                return "";
            }
        }
        private string _btncalcpix_click() {
            try {
                // Pixel size is seeing × focal length / 20.5, rounded. Seeing 2 and focal length
                // 1000 give 97.56, which becomes 98. _calpixres then runs on the new value.
                _numpixelsize.Value = (int)System.Math.Round((((var_seeing == "" ? 0 : double.Parse(var_seeing, cul)) * ((double)_numfocallength.Value)) / 20.5), 0);
                _calpixres();
                return "";
            }
            catch (Exception e){ ShowError(e, "_btncalcpix_click");
                return "";
            }
        }
        private string _cmbbino_selectionchanged(string var_index, string var_value) {
            string var_mag = "";
            string var_fl = "";
            string var_p = "";
            string var_truefov = "";
            string var_eyerelief = "";
            string var_weight = "";
            string var_nearfocus = "";
            string var_exitpupil = "";
            try {
                var_changes = "true";
                // Shrinks the text box only when it is taller than 230, then fixes its top edge,
                // so each selection starts from the same layout.
                if (_txtb.Height > 230) {
                    _txtb.Height = 82;
                }
                _txtb.Top = 188;
                // Row var_index of _tblbin is read through the grid column styles. Column 2 is
                // used as the objective, 1 as magnification, 3 as true FOV, 4 as eye relief, 5 as
                // near focus and 6 as weight.
                var_fl = (string)_tblbin.GetCell(this._tblbin.TableStyles[0].GridColumnStyles[2].MappingName, (int)(var_index == "" ? 0 : double.Parse(var_index, cul)), true);
                var_mag = (string)_tblbin.GetCell(this._tblbin.TableStyles[0].GridColumnStyles[1].MappingName, (int)(var_index == "" ? 0 : double.Parse(var_index, cul)), true);
                var_truefov = (string)_tblbin.GetCell(this._tblbin.TableStyles[0].GridColumnStyles[3].MappingName, (int)(var_index == "" ? 0 : double.Parse(var_index, cul)), true);
                var_eyerelief = (string)_tblbin.GetCell(this._tblbin.TableStyles[0].GridColumnStyles[4].MappingName, (int)(var_index == "" ? 0 : double.Parse(var_index, cul)), true);
                var_nearfocus = (string)_tblbin.GetCell(this._tblbin.TableStyles[0].GridColumnStyles[5].MappingName, (int)(var_index == "" ? 0 : double.Parse(var_index, cul)), true);
                var_weight = (string)_tblbin.GetCell(this._tblbin.TableStyles[0].GridColumnStyles[6].MappingName, (int)(var_index == "" ? 0 : double.Parse(var_index, cul)), true);
                // Exit pupil is objective / magnification, so 50 and 10 give 5.0. These are
                // doubles, so an empty or zero magnification gives infinity or NaN instead of
                // throwing.
                var_exitpupil = ((var_fl == "" ? 0 : double.Parse(var_fl, cul)) / (var_mag == "" ? 0 : double.Parse(var_mag, cul))).ToString("N1", cul);
                _frmbino.line(_frmbino.foreGraphics, 0, 35, 240, 35 + 180, Color.FromArgb(4, 4, 4), true, true);
                // The circle radius is half the true FOV times 24 pixels, centred at (120,114).
                // For example, 6.5° gives 78. The same circle is drawn twice, black and then blue,
                // with the last flag differing.
                _frmbino.circle(_frmbino.foreGraphics, 120, 114, (int)(((var_truefov == "" ? 0 : double.Parse(var_truefov, cul)) / 2) * 24), Color.Black, true);
                _frmbino.circle(_frmbino.foreGraphics, 120, 114, (int)(((var_truefov == "" ? 0 : double.Parse(var_truefov, cul)) / 2) * 24), Color.Blue, false);
                _frmbino.drawString(_frmbino.graphics, "FOV " + var_truefov + "°", 7, 3, 25, 400, 400, Color.White);
                var_p = ("Objective: " + var_fl + "mm\r\n");
                var_p = (var_p + ("Magnification: " + var_mag + "x\r\n"));
                var_p = (var_p + ("Exit pupil: " + var_exitpupil + "mm\r\n"));
                // The value -999 marks a missing eye relief, and that line is then left out of the
                // report.
                if (!CompareEqual(var_eyerelief, "-999")) {
                    var_p = (var_p + ("Eye relief: " + var_eyerelief + "mm\r\n"));
                }
                var_p = var_p + "Relative brightness: ";
                // Relative brightness is the exit pupil squared, so 50/10 gives 25.0.
                var_p = (var_p + ((System.Math.Pow((var_fl == "" ? 0 : double.Parse(var_fl, cul)) / (var_mag == "" ? 0 : double.Parse(var_mag, cul)), 2d)).ToString("N1", cul)) + "\r\n");
                var_p = (var_p + ("True FOV: " + var_truefov + "°\r\n"));
                // Apparent FOV is true FOV × magnification: 6.5 × 10 gives 65.0.
                var_p = (var_p + ("Apparent FOV: " + (((var_truefov == "" ? 0 : double.Parse(var_truefov, cul)) * (var_mag == "" ? 0 : double.Parse(var_mag, cul))).ToString("N1", cul)) + "°\r\n"));
                // The true FOV is divided by var_rad before the sine is taken, and the result is
                // scaled to metres per 1000 m with no decimals.
                var_p = (var_p + ("Linear FOV: " + ((System.Math.Sin((var_truefov == "" ? 0 : double.Parse(var_truefov, cul)) / (var_rad == "" ? 0 : double.Parse(var_rad, cul))) * 1000).ToString("N0", cul)) + "m/1000m\r\n"));
                // Twilight factor is √(objective × magnification). For example, √(50×10) gives
                // 22.4.
                var_p = (var_p + ("Twilight factor: " + (System.Math.Sqrt((var_fl == "" ? 0 : double.Parse(var_fl, cul)) * (var_mag == "" ? 0 : double.Parse(var_mag, cul))).ToString("N1", cul)) + "\r\n"));
                // Limiting magnitude is 7.5 + 5·log10(objective/10). For example, 50 gives 7.5 +
                // 3.49 = 11.0.
                var_p = (var_p + ("Limiting magnitude: " + ((7.5 + (5 * System.Math.Log10((var_fl == "" ? 0 : double.Parse(var_fl, cul)) / 10))).ToString("N1", cul)) + "mv\r\n"));
                var_p = (var_p + ("Light gathering ability: " + ((System.Math.Pow((var_fl == "" ? 0 : double.Parse(var_fl, cul)) / 7, 2d)).ToString("N0", cul)) + "x\r\n"));
                var_p = var_p + "Resolving limit: ";
                // Resolving limit is 115.8 / objective, so 50 gives 2.3.
                var_p = (var_p + ((115.8 / (var_fl == "" ? 0 : double.Parse(var_fl, cul))).ToString("N1", cul)) + "\"\r\n");
                if (!CompareEqual(var_nearfocus, "-999")) {
                    var_p = (var_p + ("Near focus: " + var_nearfocus + "m\r\n"));
                }
                // Weight is always added to the report, and the trailing blank line ends the text.
                var_p = (var_p + ("Weight: " + var_weight + "gr\r\n\r\n"));
                _txtb.Text = var_p;
                return "";
            }
            catch (Exception e){ ShowError(e, "_cmbbino_selectionchanged");
                return "";
            }
        }
        private string _mnufilterreseteyepieces_click() {
            try {
                // An empty RowFilter removes any filter from the eyepiece view, so every row shows
                // again.
                _tblepc.dataTable.DefaultView.RowFilter = "";
                return "";
            }
            catch (Exception e){ ShowError(e, "_mnufilterreseteyepieces_click");
                return "";
            }
        }
        private string _cmdselectscope_click() {
            try {
                // Copies columns 0, 1, 2 and 4 of the current scope row into the text fields,
                // skipping column 3.
                _txtscope.Text = ((string)_tblsco.GetCell(this._tblsco.TableStyles[0].GridColumnStyles[0].MappingName, this._tblsco.CurrentCell.RowNumber, true));
                _txtap.Text = ((string)_tblsco.GetCell(this._tblsco.TableStyles[0].GridColumnStyles[1].MappingName, this._tblsco.CurrentCell.RowNumber, true));
                _txtfl.Text = ((string)_tblsco.GetCell(this._tblsco.TableStyles[0].GridColumnStyles[2].MappingName, this._tblsco.CurrentCell.RowNumber, true));
                _txtobs.Text = ((string)_tblsco.GetCell(this._tblsco.TableStyles[0].GridColumnStyles[4].MappingName, this._tblsco.CurrentCell.RowNumber, true));
                var_changes = "true";
                return "";
            }
            catch (Exception e){ ShowError(e, "_cmdselectscope_click");
                return "";
            }
        }
        private string _cmbcamlens_selectionchanged(string var_index, string var_value) {
            string var_p1 = "";
            try {
                // Looks up the focal length text in var_lensfl by list index. A null or empty
                // entry gives 0, and the parsed double is cut to an int by the cast.
                _numobjfl.Value = ((int)(((var_p1 = ((string[])var_lensfl)[(int)(var_index == "" ? 0 : double.Parse(var_index, cul))])) == null ? 0 : double.Parse((var_p1 == "" ? "0" : var_p1), cul)));
                return "";
            }
            catch (Exception e){ ShowError(e, "_cmbcamlens_selectionchanged");
                return "";
            }
        }
        private string _mnumfcmeade_click() {
            try {
                // With wildcards on both sides, the filter keeps rows whose TELESCOPE value
                // contains "meade" anywhere.
                _tblsco.dataTable.DefaultView.RowFilter = "TELESCOPE LIKE '*meade*'";
                return "";
            }
            catch (Exception e){ ShowError(e, "_mnumfcmeade_click");
                return "";
            }
        }
        private string _cmdcancelscope_click() {
            try {
                _frmselectscope.close();
                return "";
            }
            catch (Exception e){ ShowError(e, "_cmdcancelscope_click");
                return "";
            }
        }
        private string _placeorientationimage(string var_j) {
            string var_p1 = "";
            try {
                // The first index of var_ori comes from the telescope type and the second from
                // var_j. A null entry is passed on as an empty path, and the image fills a 240×180
                // area at y = 40.
                _frmorientation.drawImage(_frmorientation.graphics, Other.GetBitmapFromString((var_p1 = ((string[,])var_ori)[_cmbteltype.SelectedIndex, (int)(var_j == "" ? 0 : double.Parse(var_j, cul))]) == null ? "" : var_p1), 0, 40, 240, 180);
                return "";
            }
            catch (Exception e){ ShowError(e, "_placeorientationimage");
                return "";
            }
        }
        private string _mnuccdmatch_click() {
            try {
                _frmccdmatch.show();
                return "";
            }
            catch (Exception e){ ShowError(e, "_mnuccdmatch_click");
                return "";
            }
        }
        private string _frmorientation_show() {
            try {
                // Clearing first keeps repeated shows from adding duplicates. The order of the Add
                // calls gives the indices 0–2 that select the first dimension of var_ori.
                _cmbteltype.Items.Clear();
                _cmbteltype.Items.Add("Refractor");
                _cmbteltype.Items.Add("Cassegrain");
                _cmbteltype.Items.Add("Newtonian Reflector");
                _imgbuttcd.MyBitmap = Other.GetBitmapFromString("images/cd.gif");
                _imgbuttep.MyBitmap = Other.GetBitmapFromString("images/ep.gif");
                _imgbuttsd.MyBitmap = Other.GetBitmapFromString("images/sd.gif");
                _imgbutted.MyBitmap = Other.GetBitmapFromString("images/ed.gif");
                ((string[,])var_ori)[0, 0] = "images/r0.jpg";
                ((string[,])var_ori)[0, 1] = "images/r3.jpg";
                ((string[,])var_ori)[0, 2] = "images/r1.jpg";
                ((string[,])var_ori)[0, 3] = "images/r0.jpg";
                ((string[,])var_ori)[1, 0] = "images/r0.jpg";
                ((string[,])var_ori)[1, 1] = "images/r3.jpg";
                ((string[,])var_ori)[1, 2] = "images/r1.jpg";
                ((string[,])var_ori)[1, 3] = "images/r0.jpg";
                ((string[,])var_ori)[2, 0] = "images/r0.jpg";
                ((string[,])var_ori)[2, 1] = "images/r3.jpg";
                // Selecting the first type happens only after the var_ori paths are set.
                _cmbteltype.SelectedIndex = 0;
                _labimager.Text = " Camera on focal plane";
                return "";
            }
            catch (Exception e){ ShowError(e, "_frmorientation_show");
                return "";
            }
        }
    }
	}
