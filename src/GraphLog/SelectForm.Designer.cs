namespace GraphLog
{
    partial class SelectForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.panelPorts = new System.Windows.Forms.Panel();
            this.labelPortA = new System.Windows.Forms.Label();
            this.comboBoxPortA = new System.Windows.Forms.ComboBox();
            this.labelPortB = new System.Windows.Forms.Label();
            this.comboBoxPortB = new System.Windows.Forms.ComboBox();
            this.labelBaud = new System.Windows.Forms.Label();
            this.comboBoxBaud = new System.Windows.Forms.ComboBox();
            this.panelWorkMode = new System.Windows.Forms.Panel();
            this.comboBoxWorkMode = new System.Windows.Forms.ComboBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.panelPorts.SuspendLayout();
            this.panelWorkMode.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelPorts
            // 
            this.panelPorts.Controls.Add(this.labelPortA);
            this.panelPorts.Controls.Add(this.comboBoxPortA);
            this.panelPorts.Controls.Add(this.labelPortB);
            this.panelPorts.Controls.Add(this.comboBoxPortB);
            this.panelPorts.Controls.Add(this.labelBaud);
            this.panelPorts.Controls.Add(this.comboBoxBaud);
            this.panelPorts.Location = new System.Drawing.Point(0, 0);
            this.panelPorts.Name = "panelPorts";
            this.panelPorts.Size = new System.Drawing.Size(300, 100);
            this.panelPorts.TabIndex = 0;
            // 
            // labelPortA
            // 
            this.labelPortA.Location = new System.Drawing.Point(10, 13);
            this.labelPortA.Name = "labelPortA";
            this.labelPortA.Size = new System.Drawing.Size(60, 20);
            this.labelPortA.TabIndex = 1;
            this.labelPortA.Text = "Port A";
            // 
            // comboBoxPortA
            // 
            this.comboBoxPortA.Location = new System.Drawing.Point(75, 10);
            this.comboBoxPortA.Name = "comboBoxPortA";
            this.comboBoxPortA.Size = new System.Drawing.Size(210, 24);
            this.comboBoxPortA.TabIndex = 2;
            // 
            // labelPortB
            // 
            this.labelPortB.Location = new System.Drawing.Point(10, 43);
            this.labelPortB.Name = "labelPortB";
            this.labelPortB.Size = new System.Drawing.Size(60, 20);
            this.labelPortB.TabIndex = 3;
            this.labelPortB.Text = "Port B";
            // 
            // comboBoxPortB
            // 
            this.comboBoxPortB.Location = new System.Drawing.Point(75, 40);
            this.comboBoxPortB.Name = "comboBoxPortB";
            this.comboBoxPortB.Size = new System.Drawing.Size(210, 24);
            this.comboBoxPortB.TabIndex = 4;
            // 
            // labelBaud
            // 
            this.labelBaud.Location = new System.Drawing.Point(10, 73);
            this.labelBaud.Name = "labelBaud";
            this.labelBaud.Size = new System.Drawing.Size(60, 20);
            this.labelBaud.TabIndex = 5;
            this.labelBaud.Text = "Baud";
            // 
            // comboBoxBaud
            // 
            this.comboBoxBaud.Items.AddRange(new object[] {
            "4800",
            "9600",
            "19200",
            "38400",
            "115200"});
            this.comboBoxBaud.Location = new System.Drawing.Point(75, 70);
            this.comboBoxBaud.Name = "comboBoxBaud";
            this.comboBoxBaud.Size = new System.Drawing.Size(100, 24);
            this.comboBoxBaud.TabIndex = 6;
            this.comboBoxBaud.Text = "4800";
            // 
            // panelWorkMode
            // 
            this.panelWorkMode.Controls.Add(this.comboBoxWorkMode);
            this.panelWorkMode.Location = new System.Drawing.Point(0, 0);
            this.panelWorkMode.Name = "panelWorkMode";
            this.panelWorkMode.Size = new System.Drawing.Size(300, 100);
            this.panelWorkMode.TabIndex = 7;
            // 
            // comboBoxWorkMode
            // 
            this.comboBoxWorkMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxWorkMode.Items.AddRange(new object[] {
            "NMEA log",
            "DL2 analyse",
            "ESN raw data"});
            this.comboBoxWorkMode.Location = new System.Drawing.Point(10, 10);
            this.comboBoxWorkMode.Name = "comboBoxWorkMode";
            this.comboBoxWorkMode.Size = new System.Drawing.Size(200, 24);
            this.comboBoxWorkMode.TabIndex = 8;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(210, 105);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 27);
            this.buttonOK.TabIndex = 9;
            this.buttonOK.Text = "OK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // SelectForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(300, 140);
            this.Controls.Add(this.panelPorts);
            this.Controls.Add(this.panelWorkMode);
            this.Controls.Add(this.buttonOK);
            this.AcceptButton = this.buttonOK;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "SelectForm";
            this.panelPorts.ResumeLayout(false);
            this.panelPorts.PerformLayout();
            this.panelWorkMode.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelPorts;
        private System.Windows.Forms.Label labelPortA;
        private System.Windows.Forms.ComboBox comboBoxPortA;
        private System.Windows.Forms.Label labelPortB;
        private System.Windows.Forms.ComboBox comboBoxPortB;
        private System.Windows.Forms.Label labelBaud;
        private System.Windows.Forms.ComboBox comboBoxBaud;
        private System.Windows.Forms.Panel panelWorkMode;
        private System.Windows.Forms.ComboBox comboBoxWorkMode;
        private System.Windows.Forms.Button buttonOK;
    }
}
