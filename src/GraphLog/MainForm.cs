// SKELETON: replaced by the full main window.
using System.Windows.Forms;
using GraphLog.graph;

namespace GraphLog
{
    public partial class MainForm : Form, ISelectComPort, ISelectWorkMode, GraphFormInterface
    {
        public GraphPainter graphPainter;
        public bool addToGraph = true;
        internal MsgHandler msgHandler;
        public int errorCRCCount = 0;
        public Label labelCRCErrorCount = new Label();
        public bool controlParameterEvaluate_A, controlParameterEvaluate_B;
        public string controlParametarValue_A, controlParametarValue_B;
        public int controlParametarIndex_A, controlParametarIndex_B;
        public MainForm() { ParsedNmeaMsg.mForm = this; }
        public void LogRecMsg(string msg, int nSource) { }
        public void FilterLogRecMsg(string msg, int nSource) { }
        public void WrongCRCLogRecMsgs(string msg, int nSource) { }
        public void LogRecMsgsArray(string[] msgs) { }
        public void LogRecMsgsArray(string[] msgs_A, string[] msgs_B) { }
        public void FilterLogRecMsgsArray(string[] msgs) { }
        public void FilterLogRecMsgsArray(string[] msgs_A, string[] msgs_B) { }
        public void WrongCRCLogRecMsgsArray(string[] msgs) { }
        public void setSelectedComPort(string port_A, string port_B, int baud) { }
        public void setSelectedWorkMode(string workMode) { }
        public void positionPanel_Refresh() { }
    }
}
