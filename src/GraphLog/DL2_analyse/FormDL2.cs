// SKELETON: replaced by the full DL2 window.
using System.Windows.Forms;
using GraphLog.graph;

namespace GraphLog.DL2_analyse
{
    public partial class FormDL2 : Form, GraphFormInterface
    {
        internal CheckBox checkBoxTilt = new CheckBox(), tempCompensation = new CheckBox();
        internal TextBox dl2_TempOffset = new TextBox(), textBoxInstAngle = new TextBox(), textBoxStwOffset = new TextBox();
        internal TextBox calibSTW_1 = new TextBox(), calibSTW_2 = new TextBox(), calibSTW_3 = new TextBox(), calibSTW_4 = new TextBox(), calibSTW_5 = new TextBox();
        internal TextBox calibSOG_1 = new TextBox(), calibSOG_2 = new TextBox(), calibSOG_3 = new TextBox(), calibSOG_4 = new TextBox(), calibSOG_5 = new TextBox();
        internal TextBox calibReal_1 = new TextBox(), calibReal_2 = new TextBox(), calibReal_3 = new TextBox(), calibReal_4 = new TextBox(), calibReal_5 = new TextBox();
        internal TextBox calibSTW_1_L = new TextBox(), calibSTW_2_L = new TextBox(), calibSTW_3_L = new TextBox(), calibSTW_4_L = new TextBox(), calibSTW_5_L = new TextBox();
        internal TextBox calibSOG_1_L = new TextBox(), calibSOG_2_L = new TextBox(), calibSOG_3_L = new TextBox(), calibSOG_4_L = new TextBox(), calibSOG_5_L = new TextBox();
        internal TextBox calibReal_1_L = new TextBox(), calibReal_2_L = new TextBox(), calibReal_3_L = new TextBox(), calibReal_4_L = new TextBox(), calibReal_5_L = new TextBox();
        public void positionPanel_Refresh() { }
    }
}
