using System;
using System.IO.Ports;
using System.Windows.Forms;

namespace GraphLog
{
    /// <summary>
    /// Chooses the serial ports and baud rate, or the work mode, and hands the choice to its owner.
    /// </summary>
    public partial class SelectForm : Form
    {
        private ISelectComPort selectComPort;
        private ISelectWorkMode selectWorkMode;

        /// <summary>
        /// Offers the ports when selectComPort is given, else the work modes.
        /// </summary>
        public SelectForm(ISelectComPort selectComPort, ISelectWorkMode selectWorkMode)
        {
            InitializeComponent();
            this.selectComPort = selectComPort;
            this.selectWorkMode = selectWorkMode;
            string[] names = SerialPort.GetPortNames();
            comboBoxPortA.Items.AddRange(names);
            comboBoxPortB.Items.AddRange(names);
            if (names.Length > 0)
                comboBoxPortA.Text = names[0];
            comboBoxWorkMode.SelectedIndex = 0;
            panelPorts.Visible = selectComPort != null;
            panelWorkMode.Visible = selectComPort == null;
            Text = selectComPort != null ? "Serial ports" : "Work mode";
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            Close();
            if (selectComPort != null)
                selectComPort.setSelectedComPort(comboBoxPortA.Text, comboBoxPortB.Text, Convert.ToInt32(comboBoxBaud.Text));
            else
                selectWorkMode.setSelectedWorkMode(comboBoxWorkMode.Text);
        }
    }
}
