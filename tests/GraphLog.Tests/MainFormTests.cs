using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using EsnRawData;
using GraphLog.DL2_analyse;
using MiniExcelLibs;
using Xunit;

namespace GraphLog.Tests
{
    public class MainFormTests
    {
        const string GGA1 = "$GPGGA,120000,5545.1,N*29";
        const string GGA2S = "$GPGGA,120001,5545.2,S*36";
        const string GGA3 = "$GPGGA,120002,5545.3,N*29";
        const string VTG = "$GPVTG,054.7,T,034.4,M,005.5,N,010.2,K*48";

        static MainForm newForm()
        {
            ParsedNmeaMsg.ClearMsgs();
            MainForm form = new MainForm();
            var h = form.Handle;
            return form;
        }

        static float[] values(MainForm form, int series)
        {
            return form.graphPainter.GetPoints(series).Select(p => p.y).Where(v => !float.IsNaN(v)).ToArray();
        }

        [Fact]
        public void NmeaLog_GraphListsChecksumCountAddToGraphAndClear()
        {
            using (MainForm form = newForm())
            {
                form.textBoxPeriodA.Text = "0.5";
                string path = TestHelpers.WriteLines("log.txt", GGA1, VTG, "$GPGGA,120001,5545.2,N*00", GGA3);
                form.readLog(path);

                Assert.Equal(new[] { 5545.1f, 5545.3f }, values(form, 0));
                Assert.Equal(new[] { 0f, 1f }, form.graphPainter.GetPoints(0).Where(p => !float.IsNaN(p.y)).Select(p => p.x));
                Assert.Equal(new[] { 10.2f }, values(form, 1));
                Assert.Equal(4, form.listBoxA.Items.Count);
                Assert.Single(form.listBoxWrongCRC.Items);
                Assert.Equal("1", form.labelCRCErrorCount.Text);
                Assert.StartsWith("A: 3", form.labelCounters.Text);

                form.clearAll();
                Assert.Empty(form.listBoxA.Items);
                Assert.Empty(form.listBoxWrongCRC.Items);
                Assert.Empty(form.graphPainter.GetPoints(0));
                Assert.Equal("0", form.labelCRCErrorCount.Text);
                Assert.Empty(ParsedNmeaMsg.msgs_A);

                form.checkBoxAddToGraph.Checked = false;
                form.readLog(path);
                Assert.Empty(form.graphPainter.GetPoints(0));
                Assert.Equal(4, form.listBoxA.Items.Count);
            }
        }

        [Fact]
        public void MixedLog_SeriesLineJoinsPointsAcrossOtherLines()
        {
            using (MainForm form = newForm())
            {
                form.readLog(TestHelpers.WriteLines("mixed.txt", GGA1, VTG, VTG, GGA3));
                GraphLog.graph.GraphPoint[] a = form.graphPainter.GetPoints(0).Where(p => !float.IsNaN(p.y)).ToArray();
                Bitmap image = (Bitmap)form.pictureBoxGraph.Image;
                int column = (int)(((a[0].x + a[1].x) / 2 - form.graphPainter.MinX) * (image.Width - 1)
                    / (form.graphPainter.MaxX - form.graphPainter.MinX));
                Assert.Contains(Enumerable.Range(0, image.Height), row => image.GetPixel(column, row).ToArgb() == Color.Blue.ToArgb());
            }
        }

        [Fact]
        public void TwoLogs_FillsBothListsGraphAndFilteredPairs()
        {
            using (MainForm form = newForm())
            {
                form.filterOnOff();
                form.readTwoLogs(TestHelpers.WriteLines("a.txt", GGA1, GGA3), TestHelpers.WriteLines("b.txt", VTG));

                Assert.Equal(2, form.listBoxA.Items.Count);
                Assert.Single(form.listBoxB.Items);
                Assert.Equal(new[] { 5545.1f, 5545.3f }, values(form, 0));
                Assert.Equal(new[] { 10.2f }, values(form, 1));
                Assert.Equal(GGA1 + "  |  " + VTG, Assert.Single(form.listBoxFilter.Items));
            }
        }

        [Fact]
        public void Filter_OnOffShowsStateAndListsMatchingLines()
        {
            using (MainForm form = newForm())
            {
                form.comboBoxFilterBy.SelectedIndex = 1;
                form.textBoxCompareValue.Text = "5545,2";
                form.filterOnOff();
                Assert.Equal("Filter On", form.buttonFilterOnOff.Text);
                form.readLog(TestHelpers.WriteLines("log.txt", GGA1, GGA3));
                Assert.StartsWith(GGA3, (string)Assert.Single(form.listBoxFilter.Items));

                form.filterOnOff();
                Assert.Equal("Filter Off", form.buttonFilterOnOff.Text);
            }
        }

        [Fact]
        public void AdditionalCriterion_KeepsMatchingValuesAndShowsCounters()
        {
            using (MainForm form = newForm())
            {
                form.checkBoxCritA.Checked = true;
                form.textBoxCritIndexA.Text = "2";
                form.textBoxCritValueA.Text = "N";
                form.checkBoxCritB.Checked = true;
                form.textBoxCritIndexB.Text = "7";
                form.textBoxCritValueB.Text = "K";
                // The last two are too short to hold their criterion field: no match.
                form.readLog(TestHelpers.WriteLines("log.txt", GGA1, VTG, GGA2S, "$GPGGA,120003,5545.4*4D", "$GPVTG,054.7,T*2E"));

                Assert.Equal(new[] { 5545.1f }, values(form, 0));
                Assert.Equal(new[] { 10.2f }, values(form, 1));
                // Each channel's criterion counts only messages of its own type.
                Assert.Equal("A: 3 (criterion 1)  B: 1 (criterion 1)", form.labelCounters.Text);
            }
        }

        [Fact]
        public void Excel_WritesWantedMessagesOfAAndB_DroppedValueEmpty()
        {
            using (MainForm form = newForm())
            {
                form.checkBoxCritA.Checked = true;
                form.textBoxCritIndexA.Text = "2";
                form.textBoxCritValueA.Text = "N";
                form.readLog(TestHelpers.WriteLines("log.txt", GGA1, VTG, GGA2S));
                string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xlsx");
                Print.ExcelExport.saveOnExcel(path);

                var rowsA = MiniExcel.Query(path, true, "A").Cast<IDictionary<string, object>>().ToList();
                var rowsB = MiniExcel.Query(path, true, "B").Cast<IDictionary<string, object>>().ToList();
                Assert.Equal(new[] { GGA1, GGA2S }, rowsA.Select(r => (string)r["Message"]));
                Assert.Equal(new[] { 0d, 1d }, rowsA.Select(r => Convert.ToDouble(r["Time"])));
                // The value the criterion dropped is an empty cell, not NaN.
                Assert.Equal(new double?[] { 5545.1, null }, rowsA.Select(r => r["Value"] == null ? (double?)null : Math.Round(Convert.ToDouble(r["Value"]), 1)));
                Assert.Equal(10.2, Convert.ToDouble(Assert.Single(rowsB)["Value"]), 3);
            }
        }

        [Fact]
        public void LiveInput_TwoSourcesLandInTheirOwnListsAndSeries()
        {
            using (MainForm form = newForm())
            {
                // Ports that do not exist: the error is shown, the two-port setup stays.
                Assert.Equal(1, TestHelpers.CloseMessageBoxes(() => form.setSelectedComPort("/nonexistent/ttyA", "/nonexistent/ttyB", 4800), form));
                form.receiveLine(GGA1 + "\r", 1);
                form.receiveLine(VTG + "\r", 2);
                form.receiveLine("$GPGGA,120001,5545.2,N*00\r", 1);

                Assert.Equal(new[] { GGA1, "$GPGGA,120001,5545.2,N*00" }, form.listBoxA.Items.Cast<string>().Select(s => s.Substring(0, s.IndexOf(" Time: "))));
                Assert.StartsWith(VTG + " Time: ", (string)Assert.Single(form.listBoxB.Items));
                Assert.Equal(new[] { 5545.1f, 5545.2f }, values(form, 0));
                Assert.Equal(new[] { 10.2f }, values(form, 1));
                Assert.Equal("1", form.labelCRCErrorCount.Text);
            }
        }

        [Theory]
        [InlineData("NMEA log", null)]
        [InlineData("DL2 analyse", typeof(FormDL2))]
        [InlineData("ESN raw data", typeof(FormEsnGraph))]
        public void WorkMode_OpensTheRightWindow(string mode, Type expected)
        {
            using (MainForm form = newForm())
            {
                form.Show();
                List<Form> before = Application.OpenForms.Cast<Form>().ToList();
                form.setSelectedWorkMode(mode);
                List<Form> opened = Application.OpenForms.Cast<Form>().Except(before).ToList();
                Assert.Equal(expected == null ? new Type[0] : new[] { expected }, opened.Select(f => f.GetType()));
                opened.ForEach(f => f.Close());
            }
        }

        [Theory]
        [InlineData(GGA1, true, GGA1)]
        [InlineData("$GPGGA,120000,5545.1,N*28", false, "$GPGGA,120000,5545.1,N*28")]
        [InlineData("$GPGGA,120000,5545.1,N", true, "$GPGGA,120000,5545.1,N")]
        [InlineData("xxCCTH,1,T*12" + GGA1, true, GGA1)]
        [InlineData("$GPGGA,1,2,A2*A", true, "$GPGGA,1,2,A2*A")]
        [InlineData("GPGGA,120000,5545.1,N*29", false, "GPGGA,120000,5545.1,N*29")]
        public void ChecksumRule(string line, bool correct, string msg)
        {
            using (MainForm form = newForm())
            {
                ParsedNmeaMsg parsed = new ParsedNmeaMsg(line, "GGA", 1, "", -1, true);
                Assert.Equal(correct, parsed.correctCRC);
                Assert.Equal(msg, parsed.msg);
            }
        }

        [Theory]
        [InlineData("$GNGGA,1,2,3*4A", "GGA", 2, 3f)]
        [InlineData("$GPGGAX,1,2,3*12", "GGA", 2, float.NaN)]
        [InlineData("$GPGGA,1,2,3*4A", "GGA", 3, float.NaN)]
        [InlineData("$GPGGA", "GGA", 0, float.NaN)]
        public void TypeSuffixAndFieldIndexRule(string line, string type, int index, float expected)
        {
            using (MainForm form = newForm())
            {
                Assert.Equal(expected, new ParsedNmeaMsg(line, type, index, "", -1, true).paramValue_A);
                Assert.Equal(float.IsNaN(expected) ? 0 : 1, ParsedNmeaMsg.msgCounter_A);
            }
        }

        [Theory]
        [InlineData(false, "", 1f, 1)]
        [InlineData(true, "3", 1f, 1)]
        [InlineData(true, "4", float.NaN, 0)]
        public void AdditionalCriterionRule(bool evaluate, string value, float expected, int counted)
        {
            using (MainForm form = newForm())
            {
                form.controlParameterEvaluate_A = evaluate;
                form.controlParametarIndex_A = 2;
                form.controlParametarValue_A = value;
                Assert.Equal(expected, new ParsedNmeaMsg("$GPGGA,1,2,3", "GGA", 0, "", -1, true).paramValue_A);
                Assert.Equal(1, ParsedNmeaMsg.msgCounter_A);
                Assert.Equal(counted, ParsedNmeaMsg.msgCounter_A_addit_crit);
            }
        }

        [Fact]
        public void FileModeTimeRule_EachChannelItsCounterTimesPeriod()
        {
            using (MainForm form = newForm())
            {
                ParsedNmeaMsg.period_A = 0.5f;
                ParsedNmeaMsg.period_B = 2f;
                Assert.Equal(new[] { 0f, 0f, 0.5f, 2f, 1f }, new[] { GGA1, VTG, GGA3, VTG, GGA1 }.Select(l => new ParsedNmeaMsg(l, "GGA", 1, "VTG", 6, true).timeStampTick));
                ParsedNmeaMsg.period_A = ParsedNmeaMsg.period_B = 1f;
            }
        }

        [Theory]
        [InlineData(false, 0, 0, 0f, float.NaN, float.NaN, 10f, 7f, false)]
        [InlineData(true, 0, 0, 0f, 5f, 7f, 10f, float.NaN, true)]
        [InlineData(true, 0, 0, 0f, float.NaN, float.NaN, float.NaN, -3f, true)]
        [InlineData(true, 0, 3, -2f, float.NaN, float.NaN, 10f, 7f, true)]
        [InlineData(true, 1, 2, 4f, float.NaN, float.NaN, 4f, float.NaN, true)]
        [InlineData(true, 1, 2, 4f, 4f, 1f, float.NaN, 9f, true)]
        [InlineData(true, 2, 1, 2f, 3f, 1f, 50f, float.NaN, true)]
        [InlineData(true, 3, 0, 0f, float.NaN, float.NaN, 10f, 7f, false)]
        public void FilterRule_FilterByConditionsMissingSideAndOff(bool on, int filterBy, int condition, float compare, float a1, float b1, float a2, float b2, bool expected)
        {
            using (MainForm form = newForm())
            {
                Filter filter = new Filter(form) { on = on, filterBy = filterBy, condition = condition, compareValue = compare };
                filter.Apply(a1, b1);
                Assert.Equal(expected, filter.Apply(a2, b2));
            }
        }

        [Fact]
        public void TwoLogPairingRule_OnlyIndexPairsWithoutNaNReachTheFilter()
        {
            using (MainForm form = newForm())
            {
                form.msgHandler.UpdateFilter("GGA", 1, "VTG", 6);
                form.msgHandler.UpdateFilterOptions(0, 0, 0);
                form.msgHandler.filterOnOff();
                form.msgHandler.OnReceivedMsgArray(
                    new[] { "$GPGGA,120000,20,N*35", "$GPGGA,120000,30,N*34", "$GPGGA,120000,40,N*33" },
                    new[] { "$GPVTG,1,T,2,M,3,N,010,K*4F", "$GPVTG,054.7,T,034.4,M,005.5,N,,K*65" });

                Assert.Equal(3, form.listBoxA.Items.Count);
                Assert.Equal(2, form.listBoxB.Items.Count);
                Assert.Equal("$GPGGA,120000,20,N*35  |  $GPVTG,1,T,2,M,3,N,010,K*4F", Assert.Single(form.listBoxFilter.Items));
            }
        }
    }
}
