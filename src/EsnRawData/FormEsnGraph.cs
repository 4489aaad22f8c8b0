// SKELETON: replaced by the full ESN window.
using System.Windows.Forms;
using GraphLog.graph;

namespace EsnRawData
{
    public partial class FormEsnGraph : Form, GraphFormInterface
    {
        public GraphPainter graphPainter;
        public void RefreshGraph() { }
        public void positionPanel_Refresh() { }
    }
}
