using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using GraphLog.Autocalibration;
using GraphLog.graph;

namespace GraphLog.DL2_analyse
{
    /// <summary>
    /// DL2 analysis: reads a DL2 log into the graph, the autocalibration window and the currents
    /// for the map; reads calibration points from a DL2 folder; autocalibrates from two runs.
    /// </summary>
    public partial class FormDL2 : Form, GraphFormInterface
    {
        public GraphPainter graphPainter;

        /// <summary>
        /// Gets each DAT record of the last log read.
        /// </summary>
        internal MeasurWindow measurWindow;

        /// <summary>
        /// One entry per DAT record with a known position: the last RMC sentence and the current,
        /// degrees clockwise from north and knots.
        /// </summary>
        internal List<string> currentRMC = new List<string>();
        internal List<float> currentAngle = new List<float>();
        internal List<float> currentSpeed = new List<float>();

        public FormDL2()
        {
            InitializeComponent();
            graphPainter = new GraphPainter(pictureBoxGraph, this);
        }

        /// <summary>
        /// Reads a log in order with a new parser and handler set from the window; calls onDAT after
        /// each DAT record.
        /// </summary>
        private void readLog(string path, Action<DL2_LogParser, DL2_handler> onDAT)
        {
            DL2_LogParser parser = new DL2_LogParser();
            DL2_handler handler = new DL2_handler(this, parser);
            handler.initHandler(int.Parse(textBoxAvgTime.Text));
            if (checkBoxLowFreq.Checked)
                handler.readCalibPointsLowFreq();
            else
                handler.readCalibPoints();
            foreach (string line in new FileLinesReader().GetNmeaLines(path))
            {
                if (parser.parseLine(line, handler))
                    onDAT(parser, handler);
            }
        }

        /// <summary>
        /// Graph of calibrated STW and SOG and of GPS, long and tra, against the record number;
        /// feeds the autocalibration window and keeps the currents for the map.
        /// </summary>
        internal void openLog(string path)
        {
            graphPainter.Clear();
            measurWindow = new MeasurWindow();
            currentRMC.Clear();
            currentAngle.Clear();
            currentSpeed.Clear();
            readLog(path, addDAT);
            graphPainter.Refresh();
        }

        private void addDAT(DL2_LogParser parser, DL2_handler handler)
        {
            float x = parser.nDAT;
            graphPainter.AddPoint(new GraphPoint(x, handler.stwLongBoatCallibrated), 0, true);
            graphPainter.AddPoint(new GraphPoint(x, handler.stwTraBoatCallibrated), 1, true);
            graphPainter.AddPoint(new GraphPoint(x, handler.sogLongBoatCallibrated), 2, true);
            graphPainter.AddPoint(new GraphPoint(x, handler.sogTraBoatCallibrated), 3, true);
            graphPainter.AddPoint(new GraphPoint(x, parser.getLastGPS_L()), 4, true);
            graphPainter.AddPoint(new GraphPoint(x, parser.getLastGPS_T()), 5, true);

            measurWindow.addMeasurement(new Measurement(parser.dat[0], parser.dat[2], parser.getLastGPS_L(), parser.getLastGPS_T(),
                parser.fHeading, parser.fCOG, parser.dat[4], (int)parser.dat[1], (int)parser.dat[3]), parser.nDAT);

            if (parser.lastRMC != null)
            {
                // Current in boat axes, then turned by the heading.
                float fLong = handler.sogLongBoatCallibrated - handler.stwLongBoatCallibrated;
                float fTra = handler.sogTraBoatCallibrated - handler.stwTraBoatCallibrated;
                currentRMC.Add(parser.lastRMC);
                currentAngle.Add((float)((Math.Atan2(fTra, fLong) * 180 / Math.PI + parser.fHeading + 360) % 360));
                currentSpeed.Add((float)Math.Sqrt(fLong * fLong + fTra * fTra));
            }
        }

        /// <summary>
        /// Fills the calibration rows, offsets and compensation options from a DL2 folder.
        /// </summary>
        internal void readCalibration(string folder)
        {
            CalibPointReader reader = new CalibPointReader();
            SpeedCalib[] points = reader.readFromFileUsedPoints(folder);
            setCalibRows(points, new[] { calibSTW_1, calibSTW_2, calibSTW_3, calibSTW_4, calibSTW_5 },
                new[] { calibSOG_1, calibSOG_2, calibSOG_3, calibSOG_4, calibSOG_5 },
                new[] { calibReal_1, calibReal_2, calibReal_3, calibReal_4, calibReal_5 });
            points = reader.readLowFreqUsedPoints();
            setCalibRows(points, new[] { calibSTW_1_L, calibSTW_2_L, calibSTW_3_L, calibSTW_4_L, calibSTW_5_L },
                new[] { calibSOG_1_L, calibSOG_2_L, calibSOG_3_L, calibSOG_4_L, calibSOG_5_L },
                new[] { calibReal_1_L, calibReal_2_L, calibReal_3_L, calibReal_4_L, calibReal_5_L });
            textBoxStwOffset.Text = reader.fSTW_angle.ToString(CultureInfo.InvariantCulture);
            textBoxInstAngle.Text = reader.fSOG_angle.ToString(CultureInfo.InvariantCulture);
            tempCompensation.Checked = reader.bTempComp;
            checkBoxTilt.Checked = reader.bTiltComp;
        }

        private void setCalibRows(SpeedCalib[] points, TextBox[] stw, TextBox[] sog, TextBox[] real)
        {
            for (int i = 0; i < 5; i++)
            {
                stw[i].Text = points[i].fMeasuredSTW.ToString(CultureInfo.InvariantCulture);
                sog[i].Text = points[i].fMeasuredSOG.ToString(CultureInfo.InvariantCulture);
                real[i].Text = points[i].fReal.ToString(CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Each DAT record with GPS known goes to run A or B; calculate prints k1, k2 per mounting
        /// angle to the console.
        /// </summary>
        internal void autocalibrate(string pathA, string pathB)
        {
            Autocalibrate autocalibrate = new Autocalibrate();
            readLog(pathA, (parser, handler) =>
            {
                if (!float.IsNaN(parser.getLastGPS_L()))
                    autocalibrate.add_A(parser.nDAT, parser.dat[0], parser.dat[2], parser.fSOG, parser.fCOG, parser.fHeading);
            });
            readLog(pathB, (parser, handler) =>
            {
                if (!float.IsNaN(parser.getLastGPS_L()))
                    autocalibrate.add_B(parser.nDAT, parser.dat[0], parser.dat[2], parser.fSOG, parser.fCOG, parser.fHeading);
            });
            autocalibrate.calculate();
        }

        public void positionPanel_Refresh()
        {
            labelPosition.Text = "Record " + graphPainter.MinX + " .. " + graphPainter.MaxX;
        }

        private void buttonOpenLog_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog { Title = "DL2 log" })
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                    openLog(dialog.FileName);
            }
        }

        private void buttonReadCalib_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog { Description = "DL2 folder" })
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                    readCalibration(dialog.SelectedPath);
            }
        }

        private void buttonAutocalib_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialogA = new OpenFileDialog { Title = "Run A" })
            using (OpenFileDialog dialogB = new OpenFileDialog { Title = "Run B" })
            {
                if (dialogA.ShowDialog() == DialogResult.OK && dialogB.ShowDialog() == DialogResult.OK)
                    autocalibrate(dialogA.FileName, dialogB.FileName);
            }
        }

        /// <summary>
        /// The only use of Map (WPF, which Mono cannot load): currents of the last log on the map.
        /// </summary>
        private void buttonMap_Click(object sender, EventArgs e)
        {
            Map map = new Map(null, null, null);
            for (int i = 0; i < currentRMC.Count; i++)
            {
                map.SetPossition(currentRMC[i]);
                map.AddArrow(currentAngle[i], currentSpeed[i]);
            }
            map.recalculateCenter();
            map.textBoxZoom.Text = textBoxZoom.Text;
            map.getMap(int.Parse(textBoxZoom.Text));
            map.Show();
        }
    }
}
