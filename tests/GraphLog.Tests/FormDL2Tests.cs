using System;
using System.Globalization;
using System.IO;
using System.Linq;
using GraphLog.DL2_analyse;
using Xunit;

namespace GraphLog.Tests
{
    public class FormDL2Tests
    {
        const string RMC = "$GPRMC,120000,A,5545.1234,N,01234.5678,E,5.0,90.0,131226,,*00";

        /// <summary>
        /// DAT record: STW and SOG long/tra alike, quality 10, accelerometer z in milli-g.
        /// </summary>
        internal static string Dat(double lon, double tra, double temp = 20, int z = 0)
        {
            return string.Format(CultureInfo.InvariantCulture, "DAT,{0:R},10,{1:R},10,{2},0,0,{3},{0:R},10,{1:R},10", lon, tra, temp, z);
        }

        internal static string CaptureConsole(Action action)
        {
            TextWriter old = Console.Out;
            StringWriter writer = new StringWriter();
            Console.SetOut(writer);
            try
            {
                action();
            }
            finally
            {
                Console.SetOut(old);
            }
            return writer.ToString();
        }

        /// <summary>
        /// A DL2 folder in CalibPointReader's text forms: group g, point j, measurement k has
        /// measuredSpeed 2(j+1) + k/10 + g/100 and realSpeed one more; points use groups 0,1,2,3,0;
        /// STW offset 1.5, SOG offset -2.5; temperature compensation on, tilt locked; group 1,
        /// point 2 has a double bar separator.
        /// </summary>
        internal static string WriteDl2Folder()
        {
            string folder = Path.GetDirectoryName(TestHelpers.WriteLines("x"));
            Directory.CreateDirectory(Path.Combine(folder, "configuration"));
            Directory.CreateDirectory(Path.Combine(folder, "setup"));
            string groups = string.Join("}/{", Enumerable.Range(0, 4).Select(g =>
                string.Join("]![", Enumerable.Range(0, 5).Select(j =>
                    string.Join(g == 1 && j == 1 ? "}||{" : "}|{", Enumerable.Range(0, 4).Select(k => string.Format(CultureInfo.InvariantCulture,
                        "\"angleOffset\" : 0, \"isValid\" : 1, \"measuredSpeed\" : {0}, \"realSpeed\" : {1} ",
                        2 * (j + 1) + k / 10m + g / 100m, 2 * (j + 1) + k / 10m + g / 100m + 1)))))));
            File.WriteAllText(Path.Combine(folder, "configuration", "Extended_speed_calibration_config"), "{[{" + groups + "}]}");
            File.WriteAllText(Path.Combine(folder, "configuration", "used_calibration_points"),
                "[{ \"point1\" : 0 },{ \"point2\" : 1 },{ \"point3\" : 2 },{ \"point4\" : 3 },{ \"point5\" : 0 }]");
            File.WriteAllText(Path.Combine(folder, "setup", "calibration_coeff"),
                "{\r\n\"STW_offsetAngle\" : 1.5,\r\n\"SOG_offsetAngle\" : -2.5,\r\n\"other\" : 0\r\n}");
            File.WriteAllText(Path.Combine(folder, "setup", "dl2_setup"),
                "{ \"optionCodesEnabled\" : 48, \"optionCodesUnlocked\" : 16, }");
            return folder;
        }

        [Fact]
        public void OpenLogDrawsCalibratedAndGpsSeriesAndKeepsCurrents()
        {
            string path = TestHelpers.WriteLines("run.log", Dat(5.9, 0), RMC, "$HEHDT,90.0,T", Dat(5.9, 0), "junk", Dat(5.9, 0));
            using (FormDL2 form = new FormDL2())
            {
                var h = form.Handle;
                form.openLog(path);

                Assert.Equal(new[] { 1f, 2f, 3f }, form.graphPainter.GetPoints(0).Select(p => p.x));
                // 5.9 lies on the second STW point (real 6.3) and between the first two SOG points.
                Assert.All(form.graphPainter.GetPoints(0), p => Assert.Equal(6.3, p.y, 3));
                Assert.All(form.graphPainter.GetPoints(2), p => Assert.Equal(4.986, p.y, 3));
                Assert.Equal(new[] { float.NaN, 5f, 5f }, form.graphPainter.GetPoints(4).Select(p => p.y));
                Assert.Equal("Record 1 .. 3", form.labelPosition.Text);
                // SOG 4.986 less STW 6.3 ahead: the current sets astern, heading 90 makes it 270.
                Assert.Equal(2, form.currentRMC.Count);
                Assert.Equal(270, form.currentAngle[1], 3);
                Assert.Equal(1.314, form.currentSpeed[1], 3);
            }
        }

        [Fact]
        public void OpenLogFeedsAutocalibrationWindow()
        {
            string path = TestHelpers.WriteLines("run.log", new[] { RMC, "$HEHDT,90.0,T" }.Concat(Enumerable.Repeat(Dat(5, 0), 60)).ToArray());
            using (FormDL2 form = new FormDL2())
            {
                var h = form.Handle;
                string output = CaptureConsole(() => form.openLog(path));

                Assert.Contains("DAT No. 60. Recommanded angle: 0 GPS_L: 5", output);
            }
        }

        [Fact]
        public void ReadCalibrationFillsRowsFromDl2Folder()
        {
            string folder = WriteDl2Folder();
            using (FormDL2 form = new FormDL2())
            {
                form.checkBoxTilt.Checked = true;
                int boxes = TestHelpers.CloseMessageBoxes(() => form.readCalibration(folder), form);

                Assert.Equal(0, boxes);
                Assert.Equal(new[] { "2", "4.01", "6.02", "8.03", "10" }, new[] { form.calibSTW_1, form.calibSTW_2, form.calibSTW_3, form.calibSTW_4, form.calibSTW_5 }.Select(t => t.Text));
                Assert.Equal("4.31", form.calibSOG_2.Text);
                Assert.Equal("5.01", form.calibReal_2.Text);
                Assert.Equal(new[] { "4.11", "4.31", "5.11" }, new[] { form.calibSTW_2_L, form.calibSOG_2_L, form.calibReal_2_L }.Select(t => t.Text));
                Assert.Equal("1.5", form.textBoxStwOffset.Text);
                Assert.Equal("-2.5", form.textBoxInstAngle.Text);
                Assert.True(form.tempCompensation.Checked);
                Assert.False(form.checkBoxTilt.Checked);
            }
        }

        [Fact]
        public void AutocalibrateTwoRunsPrintsK1PerAngle()
        {
            // Run A: raw 6 at GPS 5, run B: raw 3 at GPS 2, COG = heading, so k1 = 3 / 3 at angle 0;
            // the record before the GPS is known is left out.
            string pathA = TestHelpers.WriteLines("a.log", Dat(6, 1), RMC, "$HEHDT,90.0,T", Dat(6, 1), Dat(6, 1));
            string pathB = TestHelpers.WriteLines("b.log", RMC.Replace("5.0,90.0", "2.0,90.0"), "$HEHDT,90.0,T", Dat(3, 0), Dat(3, 0));
            using (FormDL2 form = new FormDL2())
            {
                string[] lines = CaptureConsole(() => form.autocalibrate(pathA, pathB)).Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);

                Assert.Equal(500, lines.Length);
                string atZero = lines.OrderBy(l => Math.Abs(float.Parse(l.Split(',')[0]))).First();
                Assert.Equal(1, float.Parse(atZero.Split(new[] { "k1: " }, StringSplitOptions.None)[1].Split(' ')[0]), 4);

                // The mounting error returned: tra differs by 1 where long differs by 3.
                Autocalibrate runs = new Autocalibrate();
                runs.add_A(1, 6, 1, 5, 90, 90);
                runs.add_B(1, 3, 0, 2, 90, 90);
                Assert.Equal(-18.435, runs.calculateForMountinAngle(0), 3);
            }
        }
    }
}
