/*
 * Starts the real program once per test through App.Run and checks the state each job leaves
 * behind: control text, combo box items, filtered table view counts, timers, menu items and pixel
 * colours of form bitmaps. Each job runs inside the message loop, and the strings after it list
 * the modal boxes that must appear, in order, with the button to press. Pixel, Drawn, Near and
 * Shown read a form's MyBitmap, and App.Picture reads the matching picture file for comparison.
 * The constructor deletes the ini file, so a run starts from the built-in defaults unless the same
 * test has just saved settings, as J13 does.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Telnorel.EnhancedControls;
using Xunit;

namespace Kogaku.Tests {
    /// <summary>One short test for each job of shared/JOBS.md, in its order.</summary>
    public class JobTests {
        /// <summary>
        /// xUnit builds a new instance for each Fact, so this runs before every test and drops
        /// settings saved by an earlier test. File.Delete does nothing when the file is absent.
        /// </summary>
        public JobTests() {
            File.Delete(App.Ini);
        }

        /// <summary>
        /// Compares with ToArgb, so alpha counts too. A point outside the bitmap throws instead of
        /// returning a colour.
        /// </summary>
        public static int Pixel(CEnhancedForm form, int x, int y) => form.MyBitmap.GetPixel(x, y).ToArgb();

        /// <summary>Whether a pixel close to that colour lies in the box (text is drawn smoothed).</summary>
        public static bool Drawn(CEnhancedForm form, Rectangle box, Color color) {
            // Right and Bottom are exclusive, so every pixel of the box is tried once. An empty
            // box tries none and returns false.
            for (int x = box.Left; x < box.Right; x++)
                for (int y = box.Top; y < box.Bottom; y++) {
                    Color p = form.MyBitmap.GetPixel(x, y);
                    // The summed channel distance allows for smoothing. Against yellow (255, 255,
                    // 0), a pixel of (230, 240, 30) scores 25 + 15 + 30 = 70, which counts. Alpha
                    // is ignored.
                    if (Math.Abs(p.R - color.R) + Math.Abs(p.G - color.G) + Math.Abs(p.B - color.B) < 90) return true;
                }
            return false;
        }

        /// <summary>
        /// A 5 by 5 square centred on the point. Near(form, 91, 85, …) scans x 89 to 93 and y 83 to
        /// 87.
        /// </summary>
        public static bool Near(CEnhancedForm form, int x, int y, Color color) => Drawn(form, new Rectangle(x - 2, y - 2, 5, 5), color);

        [Fact]
        public void J01_StartLoadsCataloguesAndDefaults() {
            // No answers are passed, so any box during start-up fails the test.
            App.Run(app => {
                Assert.Equal(App.Dir, app.main.b4pdir);
                Assert.Equal("false", app.Var("cPPC"));
                // Select(app.Text) maps each control name to its current text, in the same order
                // as the expected values.
                Assert.Equal(new[] { "My Scope", "125", "1250", "14", "65", "0" }, new[] { "_txtscope", "_txtap", "_txtfl", "_txtoc", "_txtfov", "_txtobs" }.Select(app.Text));
                ComboBox cam = app.C<ComboBox>("_cmbcam");
                Assert.Equal(new[] { "Eyepiece", "SBIG ST-8XME", "SBIG ST-402ME", "Starlight Xpress SXV-H9", "Meade DSI", "Canon EOS 350D" }, cam.Items.Cast<string>());
                Assert.Equal(0, cam.SelectedIndex);
                Assert.Equal("1.00", app.C<ComboBox>("_cmbred").SelectedItem);
                Assert.Equal(4, app.C<ComboBox>("_cmbbino").Items.Count);
                Assert.Equal(0, app.C<ComboBox>("_cmbbino").SelectedIndex);
                // The 15 rows match the "Telescopes... 15" count that J15 expects in the About
                // text.
                Assert.Equal(15, app.C<CEnhancedTable>("_tblsco").dataTable.Rows.Count);
                CEnhancedForm main = app.Form("_frmmain");
                Assert.Same(main, app.main.mainForm);
                Assert.True(main.Visible);
                Assert.Equal(new[] { "Program", "Data" }, main.Menu.MenuItems.Cast<MenuItem>().Select(m => m.Text));
                // The pictures must show at these points of the main form's bitmap.
                Assert.Equal(App.Picture("images/scope1.gif"), Pixel(main, 10, 40));
                Assert.Equal(App.Picture("images/none.gif"), Pixel(main, 10, 185));
                Assert.NotNull(app.C<CEnhancedImageButton>("_imagebutton42").MyBitmap);
            });
        }

        [Fact]
        public void J02_WithoutAKeyTheReminderRuns() {
            App.Run(app => {
                // The reminder runs only while no registration key is stored, and the ini file was
                // deleted.
                Timer reminder = app.C<Timer>("_timerreg");
                Assert.True(reminder.Enabled);
                Assert.Equal(60000, reminder.Interval);
                Assert.True(app.C<MenuItem>("_mnuregister").Enabled);
                // The tick handler is called directly. Its box opens a nested modal loop, where
                // App's 50 ms answerer still ticks and presses OK. After that, CallSub returns and
                // the timer must still run.
                app.main.CallSub("_timerreg_tick");
                Assert.True(reminder.Enabled);
            }, " Unregistered Software=OK");
        }

        [Fact]
        public void J03_AWrongKeyIsRefusedAndAnEmptyOneSaysNothing() {
            // The first menu click types 12345678 and gets " Error". The second leaves the text
            // empty and presses OK.
            App app = App.Run(a => {
                a.Click("_mnuregister");
                Assert.True(a.C<Timer>("_timerreg").Enabled);
                a.Click("_mnuregister");
                Assert.True(a.C<Timer>("_timerreg").Enabled);
                Assert.True(a.C<MenuItem>("_mnuregister").Enabled);
            }, "Registration=OK=12345678", " Error=OK", "Registration=OK=");
            // The recorded captions show that no error box followed the empty entry.
            Assert.Equal(new[] { "Registration", " Error", "Registration" }, app.boxes);
        }

        [Fact]
        public void J04_PickATelescope() {
            App.Run(app => {
                app.Click("_cmdsco");
                CEnhancedTable table = app.C<CEnhancedTable>("_tblsco");
                Assert.True(app.Form("_frmselectscope").Visible);
                app.Click("_mnufilterrefractor");
                // Refractors leave 5 of the 15 rows in the view, and Takahashi then leaves 2.
                Assert.Equal(5, table.dataTable.DefaultView.Count);
                app.Click("_mnumfctakahashi");
                Assert.Equal(2, table.dataTable.DefaultView.Count);
                // Row 1 is a row of the filtered view, so this picks the second of the two
                // remaining telescopes.
                table.CurrentCell = new DataGridCell(1, 0);
                app.Click("_cmdselectscope");
                Assert.Equal(new[] { "Takahashi Mewlon 210", "210", "2415", "31" }, new[] { "_txtscope", "_txtap", "_txtfl", "_txtobs" }.Select(app.Text));
                app.Click("_mnufilterresetscopes");
                // The reset filter brings back all 15 rows.
                Assert.Equal(15, table.dataTable.DefaultView.Count);
                app.Click("_cmdcancelscope");
                Assert.False(app.Form("_frmselectscope").Visible);
            });
        }

        [Fact]
        public void J05_PickAnEyepiece() {
            App.Run(app => {
                app.Click("_cmdepl");
                CEnhancedTable table = app.C<CEnhancedTable>("_tblepc");
                app.Click("_mnufilterwide");
                // The 1.25 filter shows 5 rows after the 2 inch filter showed 3. Because the count
                // grows, each filter must apply to the full list of 8 and not narrow the previous
                // view.
                Assert.Equal(4, table.dataTable.DefaultView.Count);
                app.Click("_mnufilter2inch");
                Assert.Equal(3, table.dataTable.DefaultView.Count);
                app.Click("_mnufilter125");
                Assert.Equal(5, table.dataTable.DefaultView.Count);
                app.Click("_mnufilternarrow");
                Assert.Equal(4, table.dataTable.DefaultView.Count);
                // Row 3 of the narrow view supplies a 25 mm focal length and a 50 degree apparent
                // field to the main form.
                table.CurrentCell = new DataGridCell(3, 0);
                app.Click("_cmdselecteyepiece");
                Assert.Equal("25", app.Text("_txtoc"));
                Assert.Equal("50", app.Text("_txtfov"));
                app.Click("_mnufilterreseteyepieces");
                Assert.Equal(8, table.dataTable.DefaultView.Count);
            });
        }

        [Fact]
        public void J06_ReducerOrBarlowPicture() {
            App.Run(app => {
                CEnhancedForm main = app.Form("_frmmain");
                // The picture at (10, 185) depends on the reducer index: 0 shows the Barlow, 15
                // the reducer and 7 none.
                app.Select("_cmbred", 0);
                Assert.Equal(App.Picture("images/barlow.gif"), Pixel(main, 10, 185));
                app.Select("_cmbred", 15);
                Assert.Equal(App.Picture("images/reducer.gif"), Pixel(main, 10, 185));
                app.Select("_cmbred", 7);
                Assert.Equal(App.Picture("images/none.gif"), Pixel(main, 10, 185));
                // Changing the selection marks the settings as changed. This flag drives the save
                // question on exit in J13.
                Assert.Equal("true", app.Var("var_changes"));
            });
        }

        [Fact]
        public void J07_EyepieceOrCameraMode() {
            App.Run(app => {
                // Index 2 is a camera, so camera mode turns off the eyepiece fields and the FOV
                // button and turns on the sensor data button.
                app.Select("_cmbcam", 2);
                Assert.Equal("true", app.Var("var_ccdcam"));
                Assert.False(app.C<Control>("_txtoc").Enabled);
                Assert.False(app.C<Control>("_cmdfov").Enabled);
                Assert.True(app.C<Control>("_btnccd").Enabled);
                Assert.Equal(App.Picture("images/ccd.gif"), Pixel(app.Form("_frmmain"), 10, 145));
                // Going back to index 0 restores eyepiece mode and its picture at (10, 145).
                app.Select("_cmbcam", 0);
                Assert.Equal("false", app.Var("var_ccdcam"));
                Assert.True(app.C<Control>("_txtfov").Enabled);
                Assert.False(app.C<Control>("_btnccd").Enabled);
                Assert.Equal(App.Picture("images/eyepce1.gif"), Pixel(app.Form("_frmmain"), 10, 145));
            });
        }

        [Fact]
        public void J08_SensorFacts() {
            App.Run(app => {
                app.Select("_cmbcam", 1);
                app.Click("_btnccd");
                CEnhancedForm facts = app.Form("_frmccdfacts");
                Assert.True(facts.Visible);
                Assert.Equal("  Data - SBIG ST-8XME", app.Text("_labccdcam"));
                // The text is compared whole, with "\r\n" after every line.
                Assert.Equal("Sensor class: 1.6 Megapixel\r\nPixel area: 1530 x 1020 pixels\r\nLight area: 13.8 x 9.2mm\r\nPixel size: 9 x 9µm\r\nLine resolution: 56l/mm\r\n", app.Text("_labccd"));
                // The outline spans 120 ± 13.8 × 2.22 across and 185 ± 9.2 × 2.17 down.
                Assert.Equal(Color.Yellow.ToArgb(), Pixel(facts, 89, 185));
                // The left edge lies at 120 − 30.6 ≈ 89 on the centre row, and the top edge at 185
                // − 20.0 ≈ 165 on the centre column.
                Assert.Equal(Color.Yellow.ToArgb(), Pixel(facts, 120, 165));
            });
        }

        [Fact]
        public void J09_CalculatePerformance() {
            App.Run(app => {
                // The defaults from J01 (125 mm aperture, 1250 mm focal length, 14 mm eyepiece, 65
                // degree field) are used. Magnification is 1250 / 14 = 89.3, shown as 89x. The
                // true field is 65 × 14 / 1250 = 0.728 degrees, or 43.68 arc minutes.
                app.Click("_btncalc");
                CEnhancedForm perf = app.Form("_frmperf");
                Assert.True(perf.Visible);
                string report = app.Text("_txtp");
                Assert.StartsWith("EYEPIECE RELEVANT DATA\r\nMagnification: 89x\r\nTrue field of view: 43.68 arc min\r\n", report);
                // The focal ratio is 1250 / 125 = 10.0, and the exit pupil is 14 / 10 = 1.4 mm.
                Assert.Contains("TELESCOPE RELEVANT DATA\r\nFocal ratio: 10.0\r\n", report);
                Assert.Contains("Exit pupil: 1.4 mm", report);
                // The instrument's marker: 125 mm lies at x 70, its magnitude 12.98 at y 95.
                Assert.Equal(Color.Red.ToArgb(), Pixel(perf, 70, 95));
                // J01 showed that the obstruction defaults to 0, so no yellow obstruction text may
                // appear in this strip.
                Assert.False(Drawn(perf, new Rectangle(170, 127, 70, 12), Color.Yellow), "not obstructed");
                // _imgswap must hold the same chart as the form, at least at the marker.
                Assert.Equal(Pixel(perf, 70, 95), app.C<CEnhancedImage>("_imgswap").MyBitmap.GetPixel(70, 95).ToArgb());
            });
        }

        [Fact]
        public void J10_FieldViewsDrawTheFieldInTheMiddle() {
            App.Run(app => {
                app.Click("_btncalc");
                CEnhancedForm perf = app.Form("_frmperf");
                // The back-to-chart menu stays off while the chart is already shown.
                Assert.False(app.C<MenuItem>("_mnuperf").Enabled);
                app.Click("_mnum31");
                // 0.73 degrees at 80 pixels a degree: a radius of 29 around (120, 85).
                Assert.True(Near(perf, 91, 85, Color.Red) && Near(perf, 149, 85, Color.Red) && Near(perf, 120, 56, Color.Red));
                Assert.Equal(App.Picture("images/m31ppc.jpg"), Pixel(perf, 120, 85));
                // Once a field view replaces the chart, the menu to go back to it is enabled.
                Assert.True(app.C<MenuItem>("_mnuperf").Enabled);
                app.Click("_mnusun");
                Assert.Equal(App.Picture("images/sunppc.jpg"), Pixel(perf, 120, 85));
                // The Sun view must also draw a yellow warning in the strip below the field.
                Assert.True(Drawn(perf, new Rectangle(110, 150, 130, 15), Color.Yellow), "sun filter warning");
                // Every other view uses the same eyepiece, so its circle must also reach x 149.
                foreach (string view in new[] { "_mnum42", "_mnum45", "_mnumoon" }) {
                    app.Click(view);
                    Assert.True(Near(perf, 149, 85, Color.Red), view);
                }
            });
        }

        [Fact]
        public void J11_BackToTheChartAndTextSize() {
            App.Run(app => {
                app.Click("_btncalc");
                CEnhancedForm perf = app.Form("_frmperf");
                app.Click("_mnum31");
                // Going back redraws the chart with its red marker and disables the menu again.
                app.Click("_mnuperf");
                Assert.Equal(Color.Red.ToArgb(), Pixel(perf, 70, 95));
                Assert.False(app.C<MenuItem>("_mnuperf").Enabled);
                Control text = app.C<Control>("_txtp");
                // The text size menu switches the report box between full height (top 0, height
                // 270) and the lower strip (top 170, height 100).
                app.Click("_mnutext");
                Assert.Equal(new[] { 0, 270 }, new[] { text.Top, text.Height });
                app.Click("_mnutext");
                Assert.Equal(new[] { 170, 100 }, new[] { text.Top, text.Height });
            });
        }

        [Fact]
        public void J12_TransitTiming() {
            App.Run(app => {
                app.Click("_cmdfov");
                Assert.True(app.Form("_frmtransit").Visible);
                Assert.Contains("Magnification: 89x", app.Text("_labtr"));
                Timer timer = app.C<Timer>("_timertransit");
                // While timing, the timer runs and the input spinner is locked.
                app.Click("_cmdtransitstart");
                Assert.True(timer.Enabled);
                Assert.False(app.C<Control>("_numtransit").Enabled);
                // Wait runs the message loop, so the transit timer ticks and the elapsed label
                // changes.
                App.Wait(500);
                app.Click("_cmdtransitstop");
                Assert.False(timer.Enabled);
                // Parsing with the program's culture makes the decimal separator match what the
                // program writes.
                double elapsed = double.Parse(app.Text("_labtrelapse"), app.main.cul);
                Assert.True(elapsed > 0);
                // The expected values are computed from the shown, already rounded elapsed text,
                // so they match the program's rounding. With an elapsed text of 0.5, the true
                // field is 0.5 / 0.997271 / 4 ≈ 0.125, shown as "0.1". The apparent field is 0.5 /
                // 0.997271 / 240 × 89.29 ≈ 0.187, shown as "0.2".
                string appFov = (elapsed / 0.997271 / 240 * (1250 / 14.0)).ToString("N1", app.main.cul);
                Assert.Equal(appFov, app.Text("_labtrappfov"));
                Assert.Equal((elapsed / 0.997271 / 4).ToString("N1", app.main.cul), app.Text("_labtrtruefov"));
                // The field stop starts from the rounded apparent field text, not from the
                // unrounded value.
                Assert.Equal((double.Parse(appFov, app.main.cul) * 14 / 57.2957795130824).ToString("N1", app.main.cul), app.Text("_labtrfstop"));
                // Closing the form in the middle of timing must stop the timer as well as hide the
                // form.
                app.Click("_cmdtransitstart");
                app.Form("_frmtransit").close();
                Assert.False(timer.Enabled);
                Assert.False(app.Form("_frmtransit").Visible);
            });
        }

        [Fact]
        public void J13_SettingsAreSavedOnExitAndReadBack() {
            App.Run(app => {
                app.C<Control>("_txtscope").Text = "Test Scope";
                app.C<Control>("_txtap").Text = "200";
                app.Select("_cmbred", 3);
                // Exiting after changes brings up two " Kogaku" boxes. Answering Yes to both saves
                // the ini file and sets quitFlag, so Run's idle handler does not close the form a
                // second time.
                app.Click("_mnuexit");
                Assert.True(app.main.quitFlag);
            }, " Kogaku=Yes", " Kogaku=Yes");
            Assert.True(File.Exists(App.Ini));
            // The second run starts from the saved ini file, because the constructor deleted it
            // only once, before the first run.
            App.Run(app => {
                Assert.Equal("Test Scope", app.Text("_txtscope"));
                Assert.Equal("200", app.Text("_txtap"));
                Assert.Equal(3, app.C<ComboBox>("_cmbred").SelectedIndex);
                // Values read from the file do not count as changes, so exit shows only one box.
                Assert.Equal("false", app.Var("var_changes"));
                // Answering No keeps the program open. Run's idle handler then sets quitFlag and
                // closes the main form itself.
                app.Click("_mnuexit");
                Assert.True(app.Form("_frmmain").Visible);
                Assert.False(app.main.quitFlag);
            }, " Kogaku=No");
        }

        [Fact]
        public void J14_NumericFieldsTakeOnlyNumbers() {
            App.Run(app => {
                // Key returns Handled, so false means the character got through. Digits pass in
                // the numeric fields and letters are swallowed.
                Assert.False(app.Key("_txtap", '5'));
                Assert.True(app.Key("_txtap", 'a'));
                Assert.True(app.Key("_txtobs", 'x'));
                Assert.False(app.Key("_txtobs", '7'));
                // The report box is read-only to typing, so it swallows even a digit.
                Assert.True(app.Key("_txtp", '1'));
            });
        }

        [Fact]
        public void J15_About() {
            App.Run(app => {
                app.Click("_mnuabout");
                Assert.True(app.Form("_frmabout").Visible);
                string about = app.Text("_lababout");
                Assert.StartsWith("KOGAKU Ver 0.99 (Beta)\r\n", about);
                // Hardware.NetVersion returns Environment.Version as text, so the same string is
                // expected here.
                Assert.Contains(".NET Ver " + Environment.Version + "\r\n", about);
                // The counts must match the catalogues from J01 and J05: 15 telescopes, 8
                // eyepieces, 4 binoculars, and the 6 camera entries less "Eyepiece".
                Assert.EndsWith("Telescopes... \t15\r\nEyepieces... \t8\r\nBinoculars... \t4\r\nCCDs... \t5\r\n", about);
                Assert.Equal(App.Picture("images/viper.gif"), Pixel(app.Form("_frmabout"), 30, 30));
            });
        }

        [Fact]
        public void J16_HelpAndFormulaeOpenInTheBrowser() {
            // GetTempFileName creates an empty log, so ReadAllLines works before the first page is
            // logged.
            string log = Path.GetTempFileName(), script = log + ".sh";
            // The script appends each call's arguments as one line and turns backslashes into
            // slashes. The log then holds the paths the program passed to the browser.
            File.WriteAllText(script, "#!/bin/sh\nprintf '%s\\n' \"$*\" | tr '\\\\' '/' >> " + log + "\n");
            System.Diagnostics.Process.Start("chmod", "+x " + script).WaitForExit();
            // The BROWSER variable makes the program's page opening run the script.
            Environment.SetEnvironmentVariable("BROWSER", script);
            try {
                App.Run(app => {
                    app.Click("_mnuapphelp");
                    app.Click("_mnuformulae");
                    // The pages open in separate processes, so the loop polls for up to 100 × 50
                    // ms until two lines are logged.
                    for (int i = 0; i < 100 && File.ReadAllLines(log).Length < 2; i++) App.Wait(50);
                });
            } finally {
                // Clearing the variable in finally keeps it from reaching later tests, even when
                // the run fails.
                Environment.SetEnvironmentVariable("BROWSER", null);
            }
            // Sorting removes the dependence on which process wrote first.
            string[] pages = File.ReadAllLines(log).OrderBy(p => p).ToArray();
            Assert.Equal(new[] { App.Dir + "/data/formulae.htm", App.Dir + "/kogaku-help.htm" }, pages);
            Assert.All(pages, page => Assert.True(File.Exists(page), page));
        }

        [Fact]
        public void J17_BacklightToggles() {
            App.Run(app => {
                MenuItem menu = app.C<MenuItem>("_mnubacklight");
                // Each click toggles both the menu's check mark and Hardware.BackLight, through
                // BackLightOn and BackLightNormal.
                app.Click("_mnubacklight");
                Assert.True(menu.Checked);
                Assert.True(app.C<Hardware>("_hard").BackLight);
                app.Click("_mnubacklight");
                Assert.False(menu.Checked);
                Assert.False(app.C<Hardware>("_hard").BackLight);
            });
        }

        [Fact]
        public void J18_MinimizeAndTheTrayIconShowsTheMainFormAgain() {
            App.Run(app => {
                // The stand-in minimizes the forms; with no window manager on Xvfb that shows nowhere.
                app.Click("_mnuminimize");
                // Opening About first makes some other form current, so the check below shows that
                // the icon click really switches back.
                app.Click("_mnuabout");
                // NotifyIcon raises Click with itself as the sender. Registering it under "_ni"
                // lets MetapelEruim find the handler for that name.
                object icon = new NotifyIconNS.NotifyIcon();
                app.main.htShemotAzamim.Add(icon, "_ni");
                app.main.MetapelEruim(icon, EventArgs.Empty);
                // The handler must restore the minimized main form and make it the shown form.
                Assert.Equal(FormWindowState.Normal, app.Form("_frmmain").WindowState);
                Assert.Same(app.Form("_frmmain"), app.main.shownForm);
            });
        }

        [Fact]
        public void J19_PerformanceSimulation() {
            App.Run(app => {
                app.Click("_mnusimperformance");
                // Changing the eyepiece to 25 mm gives 1250 / 25 = 50x and 65 / 50 = 1.3 degrees,
                // or 78 arc minutes.
                Assert.Equal(new[] { "89", "44", "0.4" }, new[] { "_labmag", "_labfov", "_labexp" }.Select(app.Text));
                app.Set("_numepc", 25);
                Assert.Equal(new[] { "50", "78", "0.8" }, new[] { "_labmag", "_labfov", "_labexp" }.Select(app.Text));
                app.Set("_numobs", 0);
                // With no obstruction, the exit pupil shown is 125 / 50 = 2.5.
                Assert.Equal("2.5", app.Text("_labexp"));
            });
        }

        [Fact]
        public void J20_RealLimitingMagnitude() {
            App.Run(app => {
                app.Click("_mnusimrealmag");
                // The labels keep two leading spaces. Removing the obstruction raises only the
                // realistic magnitude.
                Assert.Equal("  13.02", app.Text("_labtheoretic"));
                Assert.Equal("  7.03", app.Text("_labrealistic"));
                app.Set("_numrealobstruction", 0);
                Assert.Equal("  8.03", app.Text("_labrealistic"));
            });
        }

        [Fact]
        public void J21_ApertureComparison() {
            App.Run(app => {
                app.Click("_mnusimaperture");
                Assert.Equal(10, app.C<ComboBox>("_cmbaperture").Items.Count);
                // The label text is compared exactly, including its leading spaces and "\r\n" line
                // ends.
                Assert.Contains(" Maximum magnification: 206x\r\n Light gathering area: 133 cm²\r\n", app.Text("_labap"));
                app.Select("_cmbaperture", 2);
                Assert.Equal("\r\n THEORETICAL PERFORMANCE:\r\n Maximum magnification: 159x\r\n Light gathering area: 79 cm²\r\n Light gathering power: 204x\r\n Limiting magnitude: 12.5 mv\r\n Resolution power: 1.16\"\r\n", app.Text("_labap"));
                // Both comparison pictures are placed on the aperture form at fixed points.
                Assert.Equal(App.Picture("aperture/j100mm.jpg"), Pixel(app.Form("_frmaperture"), 50, 70));
                Assert.Equal(App.Picture("aperture/s100mm.gif"), Pixel(app.Form("_frmaperture"), 180, 70));
            });
        }

        [Fact]
        public void J22_ImageOrientation() {
            App.Run(app => {
                app.Click("_mnusimorientation");
                CEnhancedForm form = app.Form("_frmorientation");
                Assert.Equal(App.Picture("images/r0.jpg"), Pixel(form, 120, 100));
                // Each optical path button sets the caption, moves the marker and changes the
                // orientation picture.
                app.Click("_imgbuttep");
                Assert.Equal(" Eyepiece only", app.Text("_labimager"));
                Assert.Equal(65, app.C<Control>("_labmark").Left);
                Assert.Equal(App.Picture("images/r3.jpg"), Pixel(form, 120, 100));
                app.Click("_imgbuttsd");
                Assert.Equal(App.Picture("images/r1.jpg"), Pixel(form, 120, 100));
                app.Click("_imgbutted");
                Assert.Equal(" Eyepiece on Erecting Prism", app.Text("_labimager"));
                app.Click("_imgbuttcd");
                Assert.Equal(" Camera on focal plane", app.Text("_labimager"));
                // Telescope type 2 hides the diagonal buttons and resets the picture to r0.
                app.Select("_cmbteltype", 2);
                Assert.False(app.C<Control>("_imgbuttsd").Visible);
                Assert.False(app.C<Control>("_imgbutted").Visible);
                Assert.Equal(App.Picture("images/r0.jpg"), Pixel(form, 120, 100));
            });
        }

        [Fact]
        public void J23_DewPointAndExposure() {
            App.Run(app => {
                app.Click("_mnusimbasic");
                // At 100 % humidity the dew point equals the air temperature, so 20 gives 20.0.
                Assert.Equal("8.5", app.Text("_labbasdew"));
                Assert.Equal(App.Picture("images/ledyellow.gif"), app.C<CEnhancedImageButton>("_imgbuttled").MyBitmap.GetPixel(1, 1).ToArgb());
                app.Set("_numtemp", 20);
                app.Set("_numrh", 100);
                Assert.Equal("20.0", app.Text("_labbasdew"));
                // The Fahrenheit box converts the spinner from 20 to 68, and the dew point is then
                // shown in the same scale.
                app.Click("_chkfht");
                Assert.Equal(68, app.C<NumericUpDown>("_numtemp").Value);
                Assert.Equal("68.0", app.Text("_labbasdew"));
                Assert.Equal("36", app.Text("_labbasexp"));
                // Declination 60 changes the exposure from 36 to 71.
                app.Set("_numdec", 60);
                Assert.Equal("71", app.Text("_labbasexp"));
                // The LED click shows the " Dew Point LED" box, which is answered OK.
                app.Click("_imgbuttled");
            }, " Dew Point LED=OK");
        }

        [Fact]
        public void J24_Binoculars() {
            App.Run(app => {
                app.Click("_mnubino");
                CEnhancedForm form = app.Form("_frmbino");
                Assert.True(form.Visible);
                Assert.Equal("Exit Pupil [mm]", app.Text("_labbinounit"));
                Assert.Equal("7.1", app.Text("_labbinodisplay"));
                app.Select("_cmbbino", 1);
                // For a 50 mm objective at 10x, the exit pupil is 50 / 10 = 5.0 mm.
                Assert.StartsWith("Objective: 50mm\r\nMagnification: 10x\r\nExit pupil: 5.0mm\r\nEye relief: 17mm\r\n", app.Text("_txtb"));
                Assert.Contains("Near focus: 7m\r\nWeight: 1030gr\r\n", app.Text("_txtb"));
                // The field circle is see-through to the picture; the rest of the box is dark.
                Bitmap shown = Shown(form);
                Assert.Equal(App.Picture("images/m45bino.gif"), shown.GetPixel(120, 114).ToArgb());
                Assert.Equal(Color.FromArgb(4, 4, 4).ToArgb(), shown.GetPixel(5, 40).ToArgb());
                Control panel = app.C<Control>("_panbino");
                // The calculator menu slides the panel between 0 and −240.
                app.Click("_mnubinocalc");
                Assert.Equal(0, panel.Left);
                app.Click("_buttbino2");
                Assert.Equal(new[] { "Twilight Factor", "18.7" }, new[] { app.Text("_labbinounit"), app.Text("_labbinodisplay") });
                app.Click("_mnubinocalc");
                Assert.Equal(-240, panel.Left);
                // The text menu switches the binocular text box between heights 250 and 82.
                app.Click("_mnutextb");
                Assert.Equal(250, app.C<Control>("_txtb").Height);
                app.Click("_mnutextb");
                Assert.Equal(82, app.C<Control>("_txtb").Height);
            });
        }

        /// <summary>What the form shows: its bitmap with the form's own painting over it.</summary>
        public static Bitmap Shown(CEnhancedForm form) {
            // Works on a copy, so the form's MyBitmap stays unchanged. The caller owns the
            // returned bitmap.
            Bitmap shown = new Bitmap(form.MyBitmap);
            using (Graphics g = Graphics.FromImage(shown))
                typeof(Control).GetMethod("OnPaint", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(form, new object[] { new PaintEventArgs(g, new Rectangle(Point.Empty, shown.Size)) });
            return shown;
        }

        [Fact]
        public void J25_CcdMatching() {
            App.Run(app => {
                app.Click("_mnuccdmatch");
                Assert.Equal(5, app.C<ComboBox>("_cmbccdmatch").Items.Count);
                Assert.Equal(90, app.C<NumericUpDown>("_numpixelsize").Value);
                Assert.Equal(820, app.C<NumericUpDown>("_numfocallength").Value);
                Assert.Equal("Pixel resolution: 2.25\"", app.Text("_label69"));
                Assert.Equal(App.Picture("images/ledgreen.gif"), app.C<CEnhancedImageButton>("_imgbuttmatch").MyBitmap.GetPixel(1, 1).ToArgb());
                Assert.Equal("9.0", app.Text("_txtps"));
                // Doubling the focal length from 820 to 1640 doubles the pixel size from 90 to
                // 180.
                app.Set("_numfocallength", 1640);
                app.Click("_btncalcpix");
                Assert.Equal(180, app.C<NumericUpDown>("_numpixelsize").Value);
                app.Select("_cmbccdmatch", 2);
                Assert.Equal(64, app.C<NumericUpDown>("_numpixelsize").Value);
                app.Click("_btncalcfl");
                // Camera 2 sets the pixel size to 64. Keeping the ratio of the previous step gives
                // 1640 × 64 / 180 ≈ 583.1, so 583.
                Assert.Equal(583, app.C<NumericUpDown>("_numfocallength").Value);
                // The match LED shows the " CCD Matching" box, which is answered OK.
                app.Click("_imgbuttmatch");
            }, " CCD Matching=OK");
        }

        [Fact]
        public void J26_CcdField() {
            App.Run(app => {
                app.Click("_mnuccdobjective");
                CEnhancedForm form = app.Form("_frmccdobjective");
                Assert.Equal(10, app.C<ComboBox>("_cmbcamlens").Items.Count);
                Assert.Equal(28, app.C<NumericUpDown>("_numobjfl").Value);
                // 13.8 mm across at 28 mm is 26.2 degrees: the 30 degree chart.
                Assert.Equal("30", app.Var("var_fov"));
                // Each field size loads its own chart. The red frame of the sensor field is drawn
                // over the chart.
                Assert.Equal(App.Picture("images/orion30.jpg"), Pixel(form, 5, 100));
                Assert.Equal(Color.Red.ToArgb(), Pixel(form, 15, 124));
                app.Select("_cmbcamlens", 9);
                Assert.Equal(App.Picture("images/orion2.5.jpg"), Pixel(form, 5, 100));
                app.Select("_cmbccdobj", 4);
                Assert.Equal(App.Picture("images/orion5.jpg"), Pixel(form, 5, 100));
                // The menu opens sensor data for the camera chosen in _cmbccdobj, and index 4 is
                // the Canon.
                app.Click("_mnuccdobj");
                Assert.True(app.Form("_frmccdfacts").Visible);
                Assert.Equal("  Data - Canon EOS 350D", app.Text("_labccdcam"));
            });
        }

        [Fact]
        public void J27_ErrorReport() {
            // The flag starts true, so the first check also fails when no box appears at all.
            bool reminderDuringBox = true;
            App.Run(app => {
                // Records whether the reminder runs at the moment each box is up.
                app.onBox = caption => reminderDuringBox = app.C<Timer>("_timerreg").Enabled;
                // A non-numeric aperture makes the calculation fail and show the "Basic4ppc" error
                // box. Yes keeps the program running.
                app.C<Control>("_txtap").Text = "x";
                app.Click("_btncalc");
                Assert.False(reminderDuringBox);
                // After the box closes, the reminder runs again and the main form stays.
                Assert.True(app.C<Timer>("_timerreg").Enabled);
                Assert.True(app.Form("_frmmain").Visible);
                // The second error is answered No, which ends the program and sets quitFlag.
                app.Click("_btncalc");
                Assert.True(app.main.quitFlag);
            }, "Basic4ppc=Yes", "Basic4ppc=No");
        }
    }
}
