/*
 * Drives the program through an App instance and checks its calculators, catalogue filters, key
 * handling and settings file. Each test starts without a settings file, runs its steps inside
 * App.Run, then presses menus and buttons or sets fields. It then checks labels, program
 * variables, table rows and drawn pixels. LED states are read as one ARGB value from the button
 * bitmap and compared with App.Picture's value for the matching image. Near, Pixel and Drawn come
 * from JobTests through the static import.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Telnorel.EnhancedControls;
using Xunit;
using static Kogaku.Tests.JobTests;

namespace Kogaku.Tests {
    /// <summary>The rules, branches and error paths that the jobs rest on.</summary>
    public class RuleTests {
        /// <summary>
        /// xUnit builds a new instance for every test, so deleting App.Ini here means each test
        /// begins without saved settings unless it writes its own file first, as two tests do.
        /// </summary>
        public RuleTests() {
            File.Delete(App.Ini);
        }

        /// <summary>
        /// Reads pixel (1, 1) of the named button's bitmap as a single integer, so an LED colour
        /// can be compared with Assert.Equal.
        /// </summary>
        private static int Led(App app, string name) => app.C<CEnhancedImageButton>(name).MyBitmap.GetPixel(1, 1).ToArgb();

        [Fact]
        public void DewPointAndItsLedBands() {
            App.Run(app => {
                app.Click("_mnusimbasic");
                // 15 °C at 65 %: dew point 8.5, 6.5 degrees below: yellow.
                Assert.Equal(App.Picture("images/ledyellow.gif"), Led(app, "_imgbuttled"));
                // At 30 % the dew point falls to -2.4, 17.4 degrees below the 15 °C air, which
                // turns the LED green; at 90 % it rises to 13.4, only 1.6 below, which turns it
                // red.
                app.Set("_numrh", 30);
                Assert.Equal("-2.4", app.Text("_labbasdew"));
                Assert.Equal(App.Picture("images/ledgreen.gif"), Led(app, "_imgbuttled"));
                app.Set("_numrh", 90);
                Assert.Equal("13.4", app.Text("_labbasdew"));
                Assert.Equal(App.Picture("images/ledred.gif"), Led(app, "_imgbuttled"));
                // With 90 % still set, -30 °C gives -31.1, so the formula is also checked below
                // zero.
                app.Set("_numtemp", -30);
                Assert.Equal("-31.1", app.Text("_labbasdew"));
            });
        }

        [Fact]
        public void CcdMatchLedBandsAndDrawing() {
            App.Run(app => {
                app.Click("_mnuccdmatch");
                CEnhancedForm form = app.Form("_frmccdmatch");
                // 9 µm at 820 mm gives 2.25", the seeing 3.0 counts as 2.25: green, a line of ±11 px.
                Assert.Equal(App.Picture("images/ledgreen.gif"), Led(app, "_imgbuttmatch"));
                // Looks for red near the point 11 pixels right of and below (117, 191), one end of
                // the ±11 px line.
                Assert.True(Near(form, 117 + 11, 191 + 11, Color.Red));
                // Resolution scales inversely with focal length: 2.25 × 820 / 1025 = 1.80, now
                // below the 2.25 seeing, which gives yellow.
                app.Set("_numfocallength", 1025);
                Assert.Equal("Pixel resolution: 1.80\"", app.Text("_label69"));
                Assert.Equal(App.Picture("images/ledyellow.gif"), Led(app, "_imgbuttmatch"));
                // 2.25 × 820 / 1500 ≈ 1.23, further below the seeing, which gives red.
                app.Set("_numfocallength", 1500);
                Assert.Equal(App.Picture("images/ledred.gif"), Led(app, "_imgbuttmatch"));
                // As 3.0 counts as 2.25, the shown 2.0 is held as 1.5 in var_seeing, three
                // quarters of it.
                app.Set("_numseeing", 20);
                Assert.Equal("2.0", app.Text("_txtsee"));
                Assert.Equal("1.5", app.Var("var_seeing"));
            });
        }

        [Fact]
        public void AFieldOfExactlyOneDegreeTakesTheOneDegreeChart() {
            App.Run(app => {
                app.Click("_mnuccdobjective");
                // This width at 25 mm comes out at exactly 1 degree in the program's arithmetic.
                app.C<CEnhancedTable>("_tblccd").dataTable.Rows[0]["Chip width"] = 0.436376623205439;
                app.Set("_numobjfl", 25);
                Assert.Equal("1", app.Var("var_fov"));
                // The pixel at (5, 100) must match orion1.jpg, so a field of exactly 1 takes the
                // one-degree chart.
                Assert.Equal(App.Picture("images/orion1.jpg"), Pixel(app.Form("_frmccdobjective"), 5, 100));
            });
        }

        [Fact]
        public void NumericFieldsKeyFilter() {
            App.Run(app => {
                foreach (string field in new[] { "_txtap", "_txtfl", "_txtoc", "_txtfov", "_txtobs" }) {
                    // Key returns false for every allowed character, including backspace as \b,
                    // and true for letters, space, asterisk and colon.
                    foreach (char key in "0123456789+,-./\b") Assert.False(app.Key(field, key), field + " " + (int)key);
                    foreach (char key in "a *:") Assert.True(app.Key(field, key), field + " " + key);
                }
                // The two report boxes return true even for a digit.
                foreach (string report in new[] { "_txtp", "_txtb" }) Assert.True(app.Key(report, '5'), report);
            });
        }

        [Fact]
        public void OnlyAllowedObstructionKeysMarkTheSetupChanged() {
            // A nine-line file, a name then eight values, so var_changes starts false after
            // loading.
            File.WriteAllLines(App.Ini, new[] { "Saved", "100", "900", "20", "50", "10", "0", "7", "0" });
            App.Run(app => {
                Assert.Equal("false", app.Var("var_changes"));
                // A refused letter leaves var_changes false; only the accepted digit sets it true.
                app.Key("_txtobs", 'x');
                Assert.Equal("false", app.Var("var_changes"));
                app.Key("_txtobs", '7');
                Assert.Equal("true", app.Var("var_changes"));
            });
        }

        [Fact]
        public void AShortIniFileIsReportedAndItsFieldsKept() {
            // Six lines instead of nine; the name and the five values present must still reach
            // their fields.
            File.WriteAllLines(App.Ini, new[] { "Short", "100", "900", "20", "50", "10" });
            App.Run(app => {
                Assert.Equal("Short", app.Text("_txtscope"));
                Assert.Equal("10", app.Text("_txtobs"));
            }, "Basic4ppc=Yes");
        }

        [Fact]
        public void EveryFilterMenuLeavesMatchingRows() {
            App.Run(app => {
                app.Click("_cmdsco");
                var view = app.C<CEnhancedTable>("_tblsco").dataTable.DefaultView;
                // Each entry is a menu suffix and a text to find, so rc=Ritchey clicks
                // _mnufilterrc and needs "Ritchey" in every remaining Type.
                string[] types = { "astrograph=Astrog", "dallkirkham=Kirkham", "dobsonian=Dobs", "klevstov=Klevst", "maktsutov=Mak", "newton=Newton", "refractor=Refrac", "rc=Ritchey", "cassegrain=Schmi" };
                string[] makers = { "celestron=celes", "kasai=kasai", "kenko=kenko", "meade=meade", "orion=orion", "saxon=saxon", "takahashi=takaha", "televue=tele vue", "tmb=tmb", "vixen=vixen" };
                foreach (string[] filter in types.Select(t => t.Split('='))) {
                    app.Click("_mnufilter" + filter[0]);
                    // Count > 0 is checked because All is true on an empty view.
                    Assert.True(view.Count > 0 && view.Cast<System.Data.DataRowView>().All(r => ((string)r["Type"]).Contains(filter[1])), filter[0]);
                }
                // Maker filters compare against the lowercased TELESCOPE column.
                foreach (string[] filter in makers.Select(t => t.Split('='))) {
                    app.Click("_mnumfc" + filter[0]);
                    Assert.True(view.Count > 0 && view.Cast<System.Data.DataRowView>().All(r => ((string)r["TELESCOPE"]).ToLower().Contains(filter[1])), filter[0]);
                }
                // The Aperture cell must come back as a double, not as text.
                Assert.IsType<double>(app.C<CEnhancedTable>("_tblsco").GetCell("Aperture", 0, false));
                // Cancelling and opening again checks that the selection form can be shown a
                // second time.
                app.Click("_cmdcancelscope");
                app.Click("_cmdsco");
                Assert.True(app.Form("_frmselectscope").Visible);
            });
        }

        [Fact]
        public void KilopixelSensorClass() {
            App.Run(app => {
                // Camera index 2 has a 390 kilopixel sensor, below a million, so its class is
                // given in kilopixels.
                app.Select("_cmbcam", 2);
                app.Click("_btnccd");
                Assert.StartsWith("Sensor class: 390 Kilopixel\r\n", app.Text("_labccd"));
            });
        }

        [Fact]
        public void PerformanceReportBranches() {
            App.Run(app => {
                // A 40 mm eyepiece behind a 0.50 reducer: 15.6x, a true field of 4.16 degrees.
                app.C<Control>("_txtoc").Text = "40";
                app.C<Control>("_txtobs").Text = "20";
                app.Select("_cmbred", 15);
                app.Click("_btncalc");
                CEnhancedForm perf = app.Form("_frmperf");
                // 15.6x is printed rounded as 16x.
                Assert.Contains("Magnification: 16x\r\nTrue field of view: 4.16°\r\n", app.Text("_txtp"));
                // With an obstruction of 20, yellow must be drawn inside the 70 by 12 area at
                // (170, 127).
                Assert.True(Drawn(perf, new Rectangle(170, 127, 70, 12), Color.Yellow), "Obstructed");
                // Camera mode: the sensor report, and the sensor box centred in the field view.
                app.Select("_cmbred", 7);
                app.Select("_cmbcam", 1);
                app.Click("_btncalc");
                Assert.StartsWith("SENSOR RELEVANT DATA\r\nAngular resolution: 2.10\"/pixel across [/]\r\nLine resolution: 56l/mm\r\nField of view: 37.95 x 25.30 arc min\r\n", app.Text("_txtp"));
                // After _mnum31 the box edges follow from the report: 37.95' = 0.6325° × 80 ≈ 50.6
                // px wide gives x 95 and 145 around 120, and 25.30' ≈ 33.7 px tall gives y 68
                // above 85.
                app.Click("_mnum31");
                // 0.63 x 0.42 degrees at 80 pixels a degree, around (120, 85).
                Assert.True(Near(perf, 95, 85, Color.Red) && Near(perf, 145, 85, Color.Red) && Near(perf, 120, 68, Color.Red));
            });
        }

        [Fact]
        public void BinocularCalculatorAndCatalogueData() {
            App.Run(app => {
                app.Click("_mnubino");
                string[] expected = {
                    "Exit Pupil [mm]=7.1", "Twilight Factor=18.7", "Apparent FOV [°]=45.5", "Relative Brightness=51",
                    "Linear FOV [m/1000]=113", "Light Gathering Power [x eye]=51", "Limiting Magnitude [mv]=11", "Angular Resolution [\"]=2.3" };
                // Each of the eight buttons shows one quantity, and its unit label and value are
                // joined as in the expected list.
                for (int i = 1; i <= 8; i++) {
                    app.Click("_buttbino" + i);
                    Assert.Equal(expected[i - 1], app.Text("_labbinounit") + "=" + app.Text("_labbinodisplay"));
                }
                // Unknown values (-999) leave their lines out; an enlarged box shrinks back to 82.
                app.Click("_mnutextb");
                // Binocular 3 has -999 for eye relief and near focus, so neither line appears, and
                // its report ends with the weight.
                app.Select("_cmbbino", 3);
                Assert.Equal(82, app.C<Control>("_txtb").Height);
                Assert.DoesNotContain("Eye relief", app.Text("_txtb"));
                Assert.DoesNotContain("Near focus", app.Text("_txtb"));
                Assert.EndsWith("Weight: 790gr\r\n\r\n", app.Text("_txtb"));
            });
        }

        [Fact]
        public void TheAperturePageAndTheReportAgreeOnTheLightGatheringArea() {
            App.Run(app => {
                // 100 mm of aperture is π × 5² ≈ 78.5 cm², printed as 79 both in the report and,
                // with a space before the unit, on the aperture page.
                app.C<Control>("_txtap").Text = "100";
                app.Click("_btncalc");
                Assert.Contains("Light gathering area: 79cm²", app.Text("_txtp"));
                app.Click("_mnusimaperture");
                app.Select("_cmbaperture", 2);
                Assert.Contains("Light gathering area: 79 cm²", app.Text("_labap"));
            });
        }

        [Fact]
        public void LabelsAndButtonsShowTextTallerThanTheirBox() {
            App.Run(app => {
                // 36 pt in the 55-pixel display and a 9 pt caption on a 20-pixel button: Mono drops both.
                foreach (string name in new[] { "_labbinodisplay", "_btncalcpix" }) {
                    // OnPaint is protected, so it is invoked by reflection to paint the control
                    // into a bitmap of its own size.
                    Control control = app.C<Control>(name);
                    Bitmap shown = new Bitmap(control.Width, control.Height);
                    using (Graphics g = Graphics.FromImage(shown))
                        typeof(Control).GetMethod("OnPaint", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(control, new object[] { new PaintEventArgs(g, control.ClientRectangle) });
                    // Inside the button's border.
                    Rectangle inside = Rectangle.Inflate(control.ClientRectangle, -3, -3);
                    // Passes if any pixel inside the 3-pixel inset has exactly the fore colour, so
                    // some text must have been drawn.
                    Assert.True(Enumerable.Range(inside.Left, inside.Width).Any(x => Enumerable.Range(inside.Top, inside.Height).Any(y => shown.GetPixel(x, y).ToArgb() == control.ForeColor.ToArgb())), name);
                }
            });
        }
    }
}
