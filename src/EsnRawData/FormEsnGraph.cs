/*
 * Windows form that loads a chosen file through ES_fileParser and draws it with a GraphPainter
 * bound to the picture box. The Open button passes the dialog's 1-based filter index to openFile,
 * which picks how to read the file. A GDS102 choice always builds a new parser, while raw and CSV
 * reads reuse the existing parser.
 */
using System;
using System.Windows.Forms;
using GraphLog.graph;

namespace EsnRawData
{
    public partial class FormEsnGraph : Form, GraphFormInterface
    {
        public GraphPainter graphPainter;
        ES_fileParser parser;

        public FormEsnGraph()
        {
            InitializeComponent();
            // Must come after InitializeComponent, because pictureBoxGraph is created there.
            graphPainter = new GraphPainter(pictureBoxGraph, this);
        }

        private void buttonOpen_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = "GDS102 (*.*)|*.*|Raw ESN (*.*)|*.*|Depth/quality CSV (*.csv)|*.csv";
                if (dialog.ShowDialog() == DialogResult.OK)
                    openFile(dialog.FileName, dialog.FilterIndex);
            }
        }

        /// <summary>
        /// kind is the dialog's filter index: 1 GDS102, 2 older raw ESN, 3 depth/quality CSV.
        /// </summary>
        public void openFile(string path, int kind)
        {
            if (kind == 1)
            {
                parser = new ES_fileParser(this, path);
                return;
            }
            // Raw and CSV reads need a parser even when no GDS102 file was opened, so one is
            // created with a null path.
            if (parser == null)
                parser = new ES_fileParser(this, null);
            if (kind == 2)
                parser.readFile(path);
            else
            {
                parser.readDepthQualityFile(path);
                RefreshGraph();
            }
        }

        public void RefreshGraph()
        {
            graphPainter.Refresh();
        }

        public void positionPanel_Refresh()
        {
            labelPosition.Text = "X: " + graphPainter.MinX + " .. " + graphPainter.MaxX;
        }
    }
}
