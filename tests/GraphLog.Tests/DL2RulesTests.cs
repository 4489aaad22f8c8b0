using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GraphLog.Autocalibration;
using GraphLog.DL2_analyse;
using Xunit;

namespace GraphLog.Tests
{
    public class DL2RulesTests
    {
        /// <summary>
        /// Parses the lines in order with a fresh parser and a handler averaging over one record.
        /// </summary>
        static DL2_handler Run(FormDL2 form, params string[] lines)
        {
            DL2_LogParser parser = new DL2_LogParser();
            DL2_handler handler = new DL2_handler(form, parser);
            handler.initHandler(1);
            handler.readCalibPoints();
            foreach (string line in lines)
                parser.parseLine(line, handler);
            return handler;
        }

        /// <summary>
        /// Calibration points 2, 4, 6, 8, 10 that map every speed onto itself.
        /// </summary>
        static FormDL2 IdentityForm()
        {
            FormDL2 form = new FormDL2();
            TextBox[] boxes = { form.calibSTW_1, form.calibSOG_1, form.calibReal_1, form.calibSTW_2, form.calibSOG_2, form.calibReal_2,
                form.calibSTW_3, form.calibSOG_3, form.calibReal_3, form.calibSTW_4, form.calibSOG_4, form.calibReal_4,
                form.calibSTW_5, form.calibSOG_5, form.calibReal_5 };
            for (int i = 0; i < boxes.Length; i++)
                boxes[i].Text = (2 * (i / 3 + 1)).ToString();
            return form;
        }

        // Window table: STW 1.7 5.9 9.6 13.3 16.9, SOG 1.9 7.5 12.5 17.6 22.5, real 1.7 6.3 10.5 14.7 18.8.
        [Theory]
        [InlineData(0.85, 0.85, 0.76053)]    // below the first point: scaled by real / measured
        [InlineData(5.9, 6.3, 4.98571)]      // STW on point 2, SOG between points 1 and 2
        [InlineData(12, 13.22432, 10.08)]    // STW between 3 and 4, SOG between 2 and 3
        [InlineData(25, 26.9, 21.3)]         // above the last: its offset added
        public void CalibrationMapsBelowBetweenAndAbovePoints(double speed, double stw, double sog)
        {
            using (FormDL2 form = new FormDL2())
            {
                DL2_handler handler = Run(form, FormDL2Tests.Dat(speed, 0));

                Assert.Equal(stw, handler.stwLongBoatCallibrated, 3);
                Assert.Equal(sog, handler.sogLongBoatCallibrated, 3);
            }
        }

        [Theory]
        [InlineData(false, 20, "0", 0, 30)]
        [InlineData(true, 20, "0", 0, 31.098571)]
        [InlineData(true, 15, "5", 0, 31.098571)]        // offset added
        [InlineData(true, float.NaN, "5", 0, 30.824286)] // no temperature: 18 °C, offset skipped
        [InlineData(true, 60, "0", 0, 30.824286)]        // out of range: 18 °C
        [InlineData(true, 20, "x", 1, 31.098571)]        // wrong offset: one message a log, offset 0
        public void TemperatureCompensationSetsBeamAngle(bool compensation, float temperature, string offset, int messages, double beamDeg)
        {
            using (FormDL2 form = IdentityForm())
            {
                form.tempCompensation.Checked = compensation;
                form.dl2_TempOffset.Text = offset;
                DL2_handler handler = null;

                Assert.Equal(messages, TestHelpers.CloseMessageBoxes(() => handler = Run(form, FormDL2Tests.Dat(1, 0, temperature), FormDL2Tests.Dat(1, 0, temperature)), form));
                Assert.Equal(1 / (2 * Math.Sin(beamDeg * Math.PI / 180)), handler.stwLongBoatCallibrated, 4);
            }
        }

        [Theory]
        [InlineData(false, 1, 0.1)]
        // 0.1 g along x, turned 50°: pitch atan(-0.1 cos 50°) on the long beam, roll atan(0.1 sin 50°) on tra.
        [InlineData(true, 1.12760, 0.08854)]
        public void TiltChangesBeamAnglesOnlyWhenChecked(bool tilt, double stwLong, double stwTra)
        {
            using (FormDL2 form = IdentityForm())
            {
                form.checkBoxTilt.Checked = tilt;
                DL2_handler handler = Run(form, FormDL2Tests.Dat(1, 0.1, 20, 100));

                Assert.Equal(stwLong, handler.stwLongBoatCallibrated, 4);
                Assert.Equal(stwTra, handler.stwTraBoatCallibrated, 4);
            }
        }

        [Theory]
        [InlineData(float.NaN, 30, 1, 30)]         // no GPS: within 30 of the average
        [InlineData(float.NaN, 40, 1, 5)]          // no GPS: outlier kept out
        [InlineData(float.NaN, 40, 20, float.NaN)] // 20 outliers in a row reset the average
        [InlineData(float.NaN, 40, 21, 40)]        // and the next value starts it again
        [InlineData(5, 30, 1, 5)]                  // GPS 5: 20 or more off it is kept out
        [InlineData(5, 40, 21, 5)]                 // with GPS no reset
        public void AveragingKeepsOutliersOut(float gpsSog, double next, int count, double stwLong)
        {
            using (FormDL2 form = IdentityForm())
            {
                string[] gps = float.IsNaN(gpsSog) ? new string[0]
                    : new[] { "$GPRMC,120000,A,5545.1234,N,01234.5678,E," + gpsSog + ",0.0,131226,,", "$HEHDT,0.0,T" };
                DL2_handler handler = Run(form, gps.Concat(new[] { FormDL2Tests.Dat(5, 0) }).Concat(Enumerable.Repeat(FormDL2Tests.Dat(next, 0), count)).ToArray());

                Assert.Equal(stwLong, handler.stwLongBoatCallibrated, 3);
            }
        }

        [Theory]
        [InlineData(3.0, -3.0, 3.174533)]  // across +π: one 10° step on, not back
        [InlineData(-3.0, 3.0, -3.174533)] // across -π
        [InlineData(1.0, 2.0, 1.174533)]   // limited to 10°
        [InlineData(1.0, 1.1, 1.1)]        // within the limit
        public void CourseChangeIsLimitedAcrossPi(double from, double to, double course)
        {
            using (FormDL2 form = IdentityForm())
            {
                // 20 records bring the course to "from" in 10° steps.
                DL2_handler handler = Run(form, Enumerable.Repeat(FormDL2Tests.Dat(5 * Math.Cos(from), 5 * Math.Sin(from)), 20)
                    .Concat(new[] { FormDL2Tests.Dat(5 * Math.Cos(to), 5 * Math.Sin(to)) }).ToArray());

                Assert.Equal(5 * Math.Cos(course), handler.stwLongBoatCallibrated, 3);
                Assert.Equal(5 * Math.Sin(course), handler.stwTraBoatCallibrated, 3);
            }
        }

        [Theory]
        [InlineData("setup/dl2_setup", 1, "2.1")]                             // low frequency still from the files
        [InlineData("configuration/used_calibration_points", 2, "1.7")]
        public void CalibPointReaderFallsBackToTableWhenFileMissing(string missing, int messages, string lowStw1)
        {
            string folder = FormDL2Tests.WriteDl2Folder();
            File.Delete(Path.Combine(folder, missing));
            using (FormDL2 form = new FormDL2())
            {
                Assert.Equal(messages, TestHelpers.CloseMessageBoxes(() => form.readCalibration(folder), form));
                // The fallback table in SpeedCalib's order: measured STW, measured SOG, real.
                Assert.Equal(new[] { "1.7", "1.9", "1.7", "16.9", "22.5", "18.8" },
                    new[] { form.calibSTW_1, form.calibSOG_1, form.calibReal_1, form.calibSTW_5, form.calibSOG_5, form.calibReal_5 }.Select(t => t.Text));
                Assert.Equal(lowStw1, form.calibSTW_1_L.Text);
            }
        }

        [Theory]
        [InlineData(10, 5f, 90f, 0f, true)]
        [InlineData(8, 5f, 90f, 0f, false)]          // one sample below quality 9
        [InlineData(10, float.NaN, 90f, 0f, false)]  // one sample without GPS
        [InlineData(10, 5f, 91f, 0f, false)]         // mean COG 1° off the heading
        [InlineData(10, 5f, 90.25f, 0.5f, false)]    // headings 0.5° apart
        [InlineData(10, 5f, 90.1f, 0.2f, true)]      // headings 0.2° apart
        public void MeasurWindowNeedsQualityGpsAndSteadyHeading(int quality, float gps, float cog, float headStep, bool printed)
        {
            MeasurWindow window = new MeasurWindow();
            string output = FormDL2Tests.CaptureConsole(() =>
            {
                for (int i = 0; i < 60; i++)
                {
                    bool odd = i == 31;
                    window.addMeasurement(new Measurement(5, 0, odd ? gps : 5, 0, 90 + (i % 2) * headStep, cog, 20,
                        odd ? quality : 10, 10), (uint)i + 1);
                }
            });

            Assert.Equal(printed, output.Contains("Recommanded angle"));
        }

        [Theory]
        [InlineData("$GPRMC,120000,A,5545.1234,N,01234.5678,E,5.0,90.0,131226,,*00", 55.752057, 12.576130)]
        [InlineData("$GPRMC,120000,A,5545.1234,S,01234.5678,W,5.0,90.0,131226,,*00", -55.752057, -12.576130)]
        [InlineData("$GPGGA,120000,4807.038,N,01131.000,W,1,08,0.9,545.4,M,46.9,M,,*47", 48.117300, -11.516667)]
        public void GpsPosReadsHemispheres(string sentence, double lat, double lon)
        {
            GpsPos pos = new GpsPos(sentence);

            Assert.Equal(lat, pos.NS.posInDeg, 4);
            Assert.Equal(lon, pos.EW.posInDeg, 4);
        }
    }
}
