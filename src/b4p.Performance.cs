/*
 * Draws a performance chart on _frmperf and writes a text report of telescope figures into _txtp.
 * A loop plots two curves over apertures 50–450, a red limiting-magnitude curve and a blue
 * resolution curve, each joined segment by segment to the previous point. Intermediate values are
 * kept as culture-formatted strings and read back through PerfNumber, so each one goes through the
 * same parse. The report has a sensor or an eyepiece block, chosen by var_ccdcam, followed by
 * telescope data, and then the user's aperture is marked on the chart.
 */
using System;
using System.Drawing;

namespace Telnorel
{
    public partial class b4p
    {
        /// <summary>
        /// Every number in _showperformance passes through here, including strings the method
        /// formatted itself with cul, so formatting and parsing always use the same culture.
        /// </summary>
        private double PerfNumber(string text)
        {
            // An empty field reads as 0, so later divisions give Infinity or NaN rather than
            // throwing. Non-numeric text throws and ends up in ShowError.
            return text == "" ? 0d : double.Parse(text, cul);
        }

        /// <summary>
        /// Drawing order matters: background, curves, report, marker, and then the "Obstructed"
        /// label, so later items paint over earlier ones. The string magnitude is reused: it holds
        /// the chart value in the loop, the report value at the end, and the chart value again for
        /// the marker.
        /// </summary>
        private string _showperformance()
        {
            string report = "";
            string aperture = "";
            string magnitude = "";
            string resolution = "";
            string pointX = "";
            string pointY = "";
            string originX = "";
            string originY = "";
            string magnitudeScale = "";
            string resolutionScale = "";
            string apertureScale = "";
            string lastX = "";
            string lastMagnitudeY = "";
            string lastResolutionY = "";
            try
            {
                // The background must be drawn first so the curves and markers paint over it.
                _frmperf.drawImage(_frmperf.graphics, this.Other.GetBitmapFromString("images/performance.gif"), 0, 0);
                // Chart mapping: x = 20 + aperture × 0.4; magnitude rises 15 px per unit from y =
                // 140; resolution runs down 30 px per unit from y = 20.
                originX = "20";
                originY = "140";
                magnitudeScale = "15";
                resolutionScale = "30";
                apertureScale = "0.4";
                // These start values equal the first magnitude point: aperture 50 gives x = 20 +
                // 50 * 0.4 = 40 and magnitude 7.5 + 5 * log10(5) - 10 ≈ 0.99, so y = 140 - 0.99 *
                // 15 ≈ 125.
                lastX = "40";
                lastMagnitudeY = "125";
                // Unlike the magnitude start, this is fixed while the first blue point depends on
                // var_lambda, so the first blue segment may not begin at the first plotted point.
                lastResolutionY = "95";
                aperture = "50";
                // The double counter drives the loop, while the aperture string mirrors it for
                // PerfNumber.
                double maxAperture = 450d;
                double currentAperture = double.Parse(aperture, cul);
                // Steps the aperture from 50 to 450 in steps of 5, which is 81 points, mapping x
                // from 40 to 200.
                while (currentAperture <= maxAperture)
                {
                    pointX = (PerfNumber(originX) + PerfNumber(aperture) * PerfNumber(apertureScale)).ToString(cul);
                    // The chart magnitude is offset by −10. For example, aperture 100 gives 7.5 +
                    // 5 − 10 = 2.5, so y = 140 − 37.5 = 102.5, drawn at 102.
                    magnitude = (7.5 + 5d * Math.Log10(PerfNumber(aperture) / 10d) - 10d).ToString(cul);
                    // Resolution falls as aperture grows, and the blue curve moves upward as it
                    // falls.
                    resolution = (210589d * PerfNumber(var_lambda) / PerfNumber(aperture)).ToString(cul);
                    pointY = (PerfNumber(originY) - PerfNumber(magnitude) * PerfNumber(magnitudeScale)).ToString(cul);
                    // The int casts truncate toward zero before drawing.
                    _frmperf.line(_frmperf.graphics, (int)PerfNumber(lastX), (int)PerfNumber(lastMagnitudeY), (int)PerfNumber(pointX), (int)PerfNumber(pointY), Color.Red, false, false);
                    // Stored before pointY is overwritten for the blue curve.
                    lastMagnitudeY = pointY;
                    pointY = (20d + PerfNumber(resolution) * PerfNumber(resolutionScale)).ToString(cul);
                    _frmperf.line(_frmperf.graphics, (int)PerfNumber(lastX), (int)PerfNumber(lastResolutionY), (int)PerfNumber(pointX), (int)PerfNumber(pointY), Color.Blue, false, false);
                    lastResolutionY = pointY;
                    // lastX advances only after both segments have used the old x.
                    lastX = pointX;
                    currentAperture = currentAperture + 5d;
                    aperture = currentAperture.ToString(cul);
                }

                // Compared case-insensitively, so "True" and "TRUE" also select the sensor report.
                if (var_ccdcam.ToLower(cul) == "true")
                {
                    report = "SENSOR RELEVANT DATA\r\n";
                    report += "Angular resolution: " + PerfNumber(var_res).ToString("N2", cul) + "\"/pixel across [/]\r\n";
                    report += "Line resolution: " + PerfNumber(var_ccdres).ToString("N0", cul) + "l/mm\r\n";
                    // var_fowx and var_fowy are multiplied by 60 to print arc minutes.
                    report += "Field of view: " + (PerfNumber(var_fowx) * 60d).ToString("N2", cul) + " x " + (PerfNumber(var_fowy) * 60d).ToString("N2", cul) + " arc min\r\n";
                    // The sky turns 1° every 240 s (360° in 86400 s), valid for a star on the
                    // celestial equator.
                    report += "Star transit time: " + (PerfNumber(var_fowx) * 240d).ToString("N0", cul) + " sec (Decl=0°)\r\n\r\n";
                }
                else
                {
                    report = "EYEPIECE RELEVANT DATA\r\n";
                    report += "Magnification: " + PerfNumber(var_pw).ToString("N0", cul) + "x\r\n";
                    // Fields of at least 1° are shown in degrees, and smaller ones in arc minutes.
                    if (PerfNumber(var_fow) >= 1d)
                    {
                        report += "True field of view: " + PerfNumber(var_fow).ToString("N2", cul) + "°\r\n";
                    }
                    else
                    {
                        report += "True field of view: " + (PerfNumber(var_fow) * 60d).ToString("N2", cul) + " arc min\r\n";
                    }
                    report += "Star transit time: " + (PerfNumber(var_fow) * 240d).ToString("N0", cul) + " sec (Decl=0°)\r\n";
                    // 31.7 and 50.8 are the 1.25" and 2" barrel widths in mm.
                    report += "Max field of view: " + (31.7 * PerfNumber(var_rad) / PerfNumber(var_fl)).ToString("N2", cul) + "/" + (50.8 * PerfNumber(var_rad) / PerfNumber(var_fl)).ToString("N2", cul) + "° (1.25\"/2\")\r\n";
                    // Math.Sin takes radians, so var_fow is divided by var_rad first; the sine is
                    // scaled to metres per 1000 m.
                    report += "Linear FOV: " + (Math.Sin(PerfNumber(var_fow) / PerfNumber(var_rad)) * 1000d).ToString("N1", cul) + "m in 1000m\r\n";
                    // For example, var_apob 200 and var_pw 100 give (2)² = 4.00.
                    double brightness = Math.Pow(PerfNumber(var_apob) / PerfNumber(var_pw), 2d);
                    report += "Relative brightness: " + brightness.ToString("N2", cul) + "\r\n";
                    report += "Field stop diameter: ca. " + (PerfNumber(var_oc) * PerfNumber(var_fo) / PerfNumber(var_rad)).ToString("N1", cul) + " mm\r\n";
                    report += "Exit pupil: " + (PerfNumber(var_ap) / PerfNumber(var_pw)).ToString("N1", cul) + " mm\r\n";
                    // For example, var_fo 100 gives (2)³ = 8.00.
                    double majesty = Math.Pow(PerfNumber(var_fo) / 50d, 3d);
                    report += "'Majesty Factor': " + majesty.ToString("N2", cul) + "\r\n\r\n";
                }

                report += "TELESCOPE RELEVANT DATA\r\n";
                report += "Focal ratio: " + PerfNumber(var_fr).ToString("N1", cul) + "\r\n";
                report += "Prime focus magnification: " + (PerfNumber(var_fl) / 43d).ToString("N0", cul) + "x\r\n";
                report += "Diffraction disk: " + (5500d / PerfNumber(var_fl)).ToString("N1", cul) + "µm\r\n";
                // For example, var_apob 126 gives 200x high and 21x low.
                report += "High/Low magnifications: " + (PerfNumber(var_apob) / 0.63).ToString("N0", cul) + "x/" + (PerfNumber(var_apob) / 6d).ToString("N0", cul) + "x\r\n";
                // Kept for reuse in the light recording power below.
                double radiusSquared = Math.Pow(PerfNumber(var_apob) / 2d, 2d);
                // Dividing by 100 turns mm² into the cm² label, so var_apob is read as
                // millimetres.
                report += "Light gathering area: " + (PerfNumber(var_pi) * radiusSquared / 100d).ToString("N0", cul) + "cm²\r\n";
                // For example, var_apob 70 gives (10)² = 100x.
                double gatheringPower = Math.Pow(PerfNumber(var_apob) / 7d, 2d);
                report += "Light gathering power: " + gatheringPower.ToString("N0", cul) + "x\r\n";
                double focalRatioSquared = Math.Pow(PerfNumber(var_fr), 2d);
                report += "Light recording power: " + (radiusSquared / focalRatioSquared).ToString("N0", cul) + "\r\n";
                // No −10 offset here, unlike the chart. For example, var_apob 100 gives 12.5.
                magnitude = (7.5 + 5d * Math.Log10(PerfNumber(var_apob) / 10d)).ToString(cul);
                // The value in parentheses is 2 magnitudes fainter than the limit.
                report += "Limiting magnitude: " + PerfNumber(magnitude).ToString("N1", cul) + " (" + (PerfNumber(magnitude) - 2d).ToString("N1", cul) + ") mv\r\n";
                report += "Resolving power (Dawes): " + (210589d * PerfNumber(var_lambda) / PerfNumber(var_apob)).ToString("N3", cul) + "\"\r\n";
                report += "Resolving power (Rayleigh): " + (254000d * PerfNumber(var_lambda) / PerfNumber(var_apob)).ToString("N3", cul) + "\"\r\n";
                report += "Linear resolution: " + PerfNumber(var_linres).ToString("N0", cul) + " lines/mm\r\n";
                // 206265 is arc seconds per radian.
                report += "Airy disk diameter: " + (2.24 * PerfNumber(var_lambda) * 206265d / PerfNumber(var_apob)).ToString("N4", cul) + "\" (angular)\r\n";
                report += "Airy disk diameter: " + (2.24 * PerfNumber(var_lambda) * PerfNumber(var_fr)).ToString("N4", cul) + " mm (linear)\r\n";
                // 3438 is about the number of arc minutes per radian.
                report += "Image scale: " + (3438d * (1d / PerfNumber(var_fl))).ToString("N2", cul) + "'/mm (@prime focus)\r\n";
                // The 2 × var_fr makes this 4.48 × lambda × fr².
                report += "Depth of focus: " + (2.24 * PerfNumber(var_lambda) * PerfNumber(var_fr) * 2d * PerfNumber(var_fr)).ToString("N4", cul) + " mm\r\n";
                // 384400 km is the mean Earth–Moon distance, and 115.8 / aperture is the Dawes
                // limit in arc seconds.
                report += "Smallest lunar features: " + (384400d * Math.Sin(115.8 / PerfNumber(var_apob) / 3600d / PerfNumber(var_rad))).ToString("N2", cul) + " km\r\n";
                report += "Smallest Sun spot: " + (PerfNumber(var_au) * Math.Sin(115.8 / PerfNumber(var_apob) / 3600d / PerfNumber(var_rad))).ToString("N0", cul) + " km\r\n";
                // The result is floored to tens of light years. For example, magnitude 12.5 gives
                // 2.512^7.65 ≈ 1148, sqrt ≈ 33.9, × 32.615 ≈ 1105, and 1100 after flooring.
                string sunDistance = (Math.Floor(32.615 * Math.Sqrt(Math.Pow(2.512, PerfNumber(magnitude) - 4.85)) / 10d) * 10d).ToString(cul);
                report += "Spots the Sun in: " + PerfNumber(sunDistance).ToString("N0", cul) + " ly distance\r\n";
                // The report is shown before the marker is drawn, so a drawing error still leaves
                // the text in place.
                _txtp.Text = report;

                // Marks the user's instrument only when its aperture lies strictly inside the
                // plotted 50–450 range. The x position uses var_ap, while the y values use
                // var_apob.
                if (PerfNumber(var_ap) > 50d && PerfNumber(var_ap) < 450d)
                {
                    // Uses the same x mapping as the loop. For example, var_ap 200 gives x = 100.
                    pointX = (PerfNumber(originX) + PerfNumber(var_ap) * PerfNumber(apertureScale)).ToString(cul);
                    // -16743936 is opaque green, used for the marker guide lines.
                    _frmperf.line(_frmperf.graphics, (int)PerfNumber(pointX), 20, (int)PerfNumber(pointX), 140, Color.FromArgb(-16743936), false, false);
                    // Subtracting 10 puts the report magnitude back on the chart scale. For
                    // example, 12.5 becomes 2.5, which gives y ≈ 102.
                    magnitude = (PerfNumber(magnitude) - 10d).ToString(cul);
                    resolution = (210589d * PerfNumber(var_lambda) / PerfNumber(var_apob)).ToString(cul);
                    pointY = (PerfNumber(originY) - PerfNumber(magnitude) * PerfNumber(magnitudeScale)).ToString(cul);
                    // The guide runs left from the marker to the axis at x = 20.
                    _frmperf.line(_frmperf.graphics, (int)PerfNumber(pointX), (int)PerfNumber(pointY), 20, (int)PerfNumber(pointY), Color.FromArgb(-16743936), false, false);
                    _frmperf.circle(_frmperf.graphics, (int)PerfNumber(pointX), (int)PerfNumber(pointY), 4, Color.Red, true);
                    pointY = (20d + PerfNumber(resolution) * PerfNumber(resolutionScale)).ToString(cul);
                    // The blue guide runs right from the marker to x = 220.
                    _frmperf.line(_frmperf.graphics, (int)PerfNumber(pointX), (int)PerfNumber(pointY), 220, (int)PerfNumber(pointY), Color.FromArgb(-16743936), false, false);
                    _frmperf.circle(_frmperf.graphics, (int)PerfNumber(pointX), (int)PerfNumber(pointY), 4, Color.Blue, true);
                }

                // The label is drawn for any var_ob other than "1".
                if (!CompareEqual(var_ob, "1"))
                {
                    _frmperf.drawString(_frmperf.graphics, "Obstructed", 7d, 170, 127, 400, 400, Color.Yellow);
                }
                // Always returns an empty string, also after an error.
                return "";
            }
            catch (Exception ex)
            {
                // The method name tells ShowError where the failure happened.
                ShowError(ex, "_showperformance");
                return "";
            }
        }
    }
}
