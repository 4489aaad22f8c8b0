/*
 * Feeds NMEA lines from one or two log files, or from one or two serial ports read on background
 * threads, into MsgHandler, which reports back through the list-writing methods of this form and
 * through GraphPainter. Before each read, port open or filter toggle, updateSettings copies the
 * text boxes into MsgHandler, the ParsedNmeaMsg statics and the criterion fields. Port readers
 * share the volatile bReading flag and the ports array with closePorts, which clears the flag and
 * closes every port. List writes made off the UI thread are queued onto it with BeginInvoke.
 */
using System;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;
using EsnRawData;
using GraphLog.DL2_analyse;
using GraphLog.DL2_analyse.utility;
using GraphLog.graph;

namespace GraphLog
{
    /// <summary>
    /// Main window: NMEA logs or live serial input on channel A and B, filter, checksum errors, Excel.
    /// </summary>
    public partial class MainForm : Form, ISelectComPort, ISelectWorkMode, GraphFormInterface
    {
        public GraphPainter graphPainter;
        /// <summary>
        /// Mirrors checkBoxAddToGraph and starts true; only its CheckedChanged handler changes it
        /// here.
        /// </summary>
        public bool addToGraph = true;
        internal MsgHandler msgHandler;
        /// <summary>
        /// Reset to zero together with labelCRCErrorCount in clearAll.
        /// </summary>
        public int errorCRCCount = 0;
        /// <summary>
        /// Per-channel criterion settings, refreshed from checkBoxCrit and textBoxCrit controls by
        /// updateSettings.
        /// </summary>
        public bool controlParameterEvaluate_A, controlParameterEvaluate_B;
        public string controlParametarValue_A, controlParametarValue_B;
        public int controlParametarIndex_A, controlParametarIndex_B;

        /// <summary>
        /// Empty rather than null so closePorts can loop over it before any port was opened.
        /// </summary>
        private SerialPort[] ports = new SerialPort[0];
        /// <summary>
        /// Volatile so reader threads see the false written by closePorts on the UI thread.
        /// </summary>
        private volatile bool bReading = false;

        public MainForm()
        {
            InitializeComponent();
            comboBoxFilterBy.SelectedIndex = 0;
            comboBoxCondition.SelectedIndex = 0;
            // Static back-reference; a second MainForm would overwrite it.
            ParsedNmeaMsg.mForm = this;
            graphPainter = new GraphPainter(pictureBoxGraph, this);
            msgHandler = new MsgHandler(this, graphPainter);
        }

        /// <summary>
        /// Copies the window's settings to MsgHandler, ParsedNmeaMsg and the criterion fields.
        /// </summary>
        private void updateSettings()
        {
            // Convert.ToInt32 throws FormatException on empty or non-numeric text, e.g. "" or
            // "1a", and the exception reaches the caller, so later settings in this method are not
            // applied.
            msgHandler.UpdateFilter(textBoxTypeA.Text, Convert.ToInt32(textBoxIndexA.Text),
                textBoxTypeB.Text, Convert.ToInt32(textBoxIndexB.Text));
            msgHandler.UpdateFilterOptions(comboBoxFilterBy.SelectedIndex, comboBoxCondition.SelectedIndex,
                NumberConvertor.convertToFloat(textBoxCompareValue.Text));
            ParsedNmeaMsg.period_A = NumberConvertor.convertToFloat(textBoxPeriodA.Text);
            ParsedNmeaMsg.period_B = NumberConvertor.convertToFloat(textBoxPeriodB.Text);
            controlParameterEvaluate_A = checkBoxCritA.Checked;
            controlParametarIndex_A = Convert.ToInt32(textBoxCritIndexA.Text);
            controlParametarValue_A = textBoxCritValueA.Text;
            controlParameterEvaluate_B = checkBoxCritB.Checked;
            controlParametarIndex_B = Convert.ToInt32(textBoxCritIndexB.Text);
            controlParametarValue_B = textBoxCritValueB.Text;
        }

        /// <summary>
        /// Reads one NMEA log: A and B from the same lines.
        /// </summary>
        internal void readLog(string path)
        {
            // Settings are taken first so the whole log is parsed with the current filter and
            // criteria.
            updateSettings();
            msgHandler.OnReceivedMsgArray(new FileLinesReader().GetNmeaLines(path).ToArray());
            showCounters();
        }

        /// <summary>
        /// Reads two logs: A from the first, B from the second, paired by line index.
        /// </summary>
        internal void readTwoLogs(string pathA, string pathB)
        {
            updateSettings();
            FileLinesReader reader = new FileLinesReader();
            // Both files are read fully into arrays before either is handed on.
            msgHandler.OnReceivedMsgArray(reader.GetNmeaLines(pathA).ToArray(), reader.GetNmeaLines(pathB).ToArray());
            showCounters();
        }

        private void showCounters()
        {
            // Example text: "A: 10 (criterion 3)  B: 0 (criterion 0)".
            labelCounters.Text = "A: " + ParsedNmeaMsg.msgCounter_A + " (criterion " + ParsedNmeaMsg.msgCounter_A_addit_crit
                + ")  B: " + ParsedNmeaMsg.msgCounter_B + " (criterion " + ParsedNmeaMsg.msgCounter_B_addit_crit + ")";
            graphPainter.Refresh();
        }

        /// <summary>
        /// Empties lists, graph and checksum count and resets the parsed messages.
        /// </summary>
        internal void clearAll()
        {
            listBoxA.Items.Clear();
            listBoxB.Items.Clear();
            listBoxFilter.Items.Clear();
            listBoxWrongCRC.Items.Clear();
            graphPainter.Clear();
            errorCRCCount = 0;
            labelCRCErrorCount.Text = "0";
            // Counters shown next are whatever ParsedNmeaMsg holds after ClearMsgs.
            ParsedNmeaMsg.ClearMsgs();
            showCounters();
        }

        /// <summary>
        /// Takes the filter options from the window, toggles the filter and shows its state.
        /// </summary>
        internal void filterOnOff()
        {
            updateSettings();
            // filterOnOff returns the new state; true shows "Filter On".
            buttonFilterOnOff.Text = msgHandler.filterOnOff() ? "Filter On" : "Filter Off";
        }

        /// <summary>
        /// Opens port A and, unless empty, port B, with a reader thread each.
        /// </summary>
        public void setSelectedComPort(string port_A, string port_B, int baud)
        {
            // Stops earlier readers and frees the old ports before the same names may be reopened.
            closePorts();
            updateSettings();
            // Example: port_A "COM3", port_B "" gives names {"COM3"}, so one port is opened as
            // source 1.
            string[] names = string.IsNullOrEmpty(port_B) ? new[] { port_A } : new[] { port_A, port_B };
            msgHandler.SetComPortCount(names.Length);
            ports = new SerialPort[names.Length];
            // Set before any thread starts; otherwise a reader would leave its loop at once.
            bReading = true;
            try
            {
                for (int i = 0; i < names.Length; i++)
                {
                    ports[i] = new SerialPort(names[i], baud);
                    // Makes ReadLine return by TimeoutException at least every 500 ms, so the
                    // reader rechecks bReading.
                    ports[i].ReadTimeout = 500;
                    ports[i].Open();
                    // Per-iteration copies: the lambda would otherwise capture the shared loop
                    // variable i and could read a later value.
                    SerialPort port = ports[i];
                    int nSource = i + 1;
                    // Background threads do not keep the process alive after the window closes.
                    new Thread(() => readPort(port, nSource)) { IsBackground = true }.Start();
                }
                labelPorts.Text = string.Join(" ", names) + " " + baud;
            }
            catch (Exception ex)
            {
                // If port B fails, port A is already open with its reader running; closePorts
                // stops both.
                closePorts();
                MessageBox.Show("Cannot open port: " + ex.Message);
            }
        }

        // Mono raises no DataReceived, so each port is read here until closePorts.
        private void readPort(SerialPort port, int nSource)
        {
            while (bReading)
            {
                try
                {
                    // Source 1 is channel A, 2 is channel B.
                    receiveLine(port.ReadLine(), nSource);
                }
                catch (TimeoutException)
                {
                }
                catch (Exception)
                {
                    // Any other exception, such as reading a port that closePorts closed, ends
                    // this thread silently.
                    return;
                }
            }
        }

        /// <summary>
        /// One line from a port: parsed, listed and drawn.
        /// </summary>
        internal void receiveLine(string line, int nSource)
        {
            // ReadLine splits on SerialPort.NewLine, "\n" by default, so CRLF lines keep a
            // trailing '\r' that is removed here.
            msgHandler.OnReceivedMsg(line.TrimEnd('\r'), nSource);
            graphPainter.Refresh();
        }

        internal void closePorts()
        {
            // Flag first, so readers woken by a timeout or by the closed port leave their loops.
            bReading = false;
            foreach (SerialPort port in ports)
            {
                if (port != null)
                    port.Close();
            }
            ports = new SerialPort[0];
            labelPorts.Text = "ports closed";
        }

        public void setSelectedWorkMode(string workMode)
        {
            // Matches SelectForm item texts; "NMEA log" or any other text opens nothing.
            if (workMode == "DL2 analyse")
                new FormDL2().Show();
            else if (workMode == "ESN raw data")
                new FormEsnGraph().Show();
        }

        // The list writers may run on a reader thread.
        private void onUI(MethodInvoker action)
        {
            // BeginInvoke queues the action without waiting, so a reader thread is not blocked by
            // the UI.
            if (InvokeRequired)
                BeginInvoke(action);
            else
                action();
        }

        public void LogRecMsg(string msg, int nSource)
        {
            // Source 2 goes to list B; every other value goes to list A.
            onUI(delegate { (nSource == 2 ? listBoxB : listBoxA).Items.Add(msg); });
        }

        public void FilterLogRecMsg(string msg, int nSource)
        {
            onUI(delegate { listBoxFilter.Items.Add(msg); });
        }

        public void WrongCRCLogRecMsgs(string msg, int nSource)
        {
            onUI(delegate { listBoxWrongCRC.Items.Add(msg); });
        }

        /// <summary>
        /// Single-array form fills list A only.
        /// </summary>
        public void LogRecMsgsArray(string[] msgs)
        {
            onUI(delegate { listBoxA.Items.AddRange(msgs); });
        }

        public void LogRecMsgsArray(string[] msgs_A, string[] msgs_B)
        {
            onUI(delegate { listBoxA.Items.AddRange(msgs_A); listBoxB.Items.AddRange(msgs_B); });
        }

        public void FilterLogRecMsgsArray(string[] msgs)
        {
            onUI(delegate { listBoxFilter.Items.AddRange(msgs); });
        }

        /// <summary>
        /// Pairs of equal index, one line each.
        /// </summary>
        public void FilterLogRecMsgsArray(string[] msgs_A, string[] msgs_B)
        {
            onUI(delegate
            {
                // Loops over msgs_A, so msgs_B must be at least as long; a pair prints as "a  |
                // b".
                for (int i = 0; i < msgs_A.Length; i++)
                    listBoxFilter.Items.Add(msgs_A[i] + "  |  " + msgs_B[i]);
            });
        }

        public void WrongCRCLogRecMsgsArray(string[] msgs)
        {
            onUI(delegate { listBoxWrongCRC.Items.AddRange(msgs); });
        }

        public void positionPanel_Refresh()
        {
            labelPosition.Text = "X: " + graphPainter.MinX + " .. " + graphPainter.MaxX;
        }

        private void buttonOpenLog_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            if (dialog.ShowDialog() == DialogResult.OK)
                readLog(dialog.FileName);
        }

        private void buttonOpenTwoLogs_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialogA = new OpenFileDialog { Title = "Log for channel A" };
            OpenFileDialog dialogB = new OpenFileDialog { Title = "Log for channel B" };
            // The B dialog opens only if the A dialog returned OK.
            if (dialogA.ShowDialog() == DialogResult.OK && dialogB.ShowDialog() == DialogResult.OK)
                readTwoLogs(dialogA.FileName, dialogB.FileName);
        }

        private void buttonClear_Click(object sender, EventArgs e)
        {
            clearAll();
        }

        private void buttonSaveExcel_Click(object sender, EventArgs e)
        {
            SaveFileDialog dialog = new SaveFileDialog { Filter = "Excel|*.xlsx", DefaultExt = "xlsx" };
            if (dialog.ShowDialog() == DialogResult.OK)
                Print.ExcelExport.saveOnExcel(dialog.FileName);
        }

        private void buttonFilterOnOff_Click(object sender, EventArgs e)
        {
            filterOnOff();
        }

        private void checkBoxAddToGraph_CheckedChanged(object sender, EventArgs e)
        {
            addToGraph = checkBoxAddToGraph.Checked;
        }

        private void buttonOpenPorts_Click(object sender, EventArgs e)
        {
            // Both SelectForm calls differ only in which argument carries this form.
            new SelectForm(this, null).ShowDialog();
        }

        private void buttonClosePorts_Click(object sender, EventArgs e)
        {
            closePorts();
        }

        private void buttonWorkMode_Click(object sender, EventArgs e)
        {
            new SelectForm(null, this).ShowDialog();
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stops the reader threads and releases the ports when the window closes.
            closePorts();
        }
    }
}
