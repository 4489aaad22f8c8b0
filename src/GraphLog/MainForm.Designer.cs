namespace GraphLog
{
    partial class MainForm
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
            this.buttonOpenLog = new System.Windows.Forms.Button();
            this.buttonOpenTwoLogs = new System.Windows.Forms.Button();
            this.buttonClear = new System.Windows.Forms.Button();
            this.buttonSaveExcel = new System.Windows.Forms.Button();
            this.buttonOpenPorts = new System.Windows.Forms.Button();
            this.buttonClosePorts = new System.Windows.Forms.Button();
            this.buttonWorkMode = new System.Windows.Forms.Button();
            this.checkBoxAddToGraph = new System.Windows.Forms.CheckBox();
            this.labelPorts = new System.Windows.Forms.Label();
            this.labelTypeA = new System.Windows.Forms.Label();
            this.textBoxTypeA = new System.Windows.Forms.TextBox();
            this.labelIndexA = new System.Windows.Forms.Label();
            this.textBoxIndexA = new System.Windows.Forms.TextBox();
            this.labelPeriodA = new System.Windows.Forms.Label();
            this.textBoxPeriodA = new System.Windows.Forms.TextBox();
            this.checkBoxCritA = new System.Windows.Forms.CheckBox();
            this.textBoxCritIndexA = new System.Windows.Forms.TextBox();
            this.labelCritEqA = new System.Windows.Forms.Label();
            this.textBoxCritValueA = new System.Windows.Forms.TextBox();
            this.labelTypeB = new System.Windows.Forms.Label();
            this.textBoxTypeB = new System.Windows.Forms.TextBox();
            this.labelIndexB = new System.Windows.Forms.Label();
            this.textBoxIndexB = new System.Windows.Forms.TextBox();
            this.labelPeriodB = new System.Windows.Forms.Label();
            this.textBoxPeriodB = new System.Windows.Forms.TextBox();
            this.checkBoxCritB = new System.Windows.Forms.CheckBox();
            this.textBoxCritIndexB = new System.Windows.Forms.TextBox();
            this.labelCritEqB = new System.Windows.Forms.Label();
            this.textBoxCritValueB = new System.Windows.Forms.TextBox();
            this.labelFilter = new System.Windows.Forms.Label();
            this.comboBoxFilterBy = new System.Windows.Forms.ComboBox();
            this.comboBoxCondition = new System.Windows.Forms.ComboBox();
            this.textBoxCompareValue = new System.Windows.Forms.TextBox();
            this.buttonFilterOnOff = new System.Windows.Forms.Button();
            this.labelCRC = new System.Windows.Forms.Label();
            this.labelCRCErrorCount = new System.Windows.Forms.Label();
            this.labelCounters = new System.Windows.Forms.Label();
            this.pictureBoxGraph = new System.Windows.Forms.PictureBox();
            this.panelPosition = new System.Windows.Forms.Panel();
            this.labelPosition = new System.Windows.Forms.Label();
            this.labelListA = new System.Windows.Forms.Label();
            this.listBoxA = new System.Windows.Forms.ListBox();
            this.labelListB = new System.Windows.Forms.Label();
            this.listBoxB = new System.Windows.Forms.ListBox();
            this.labelListFilter = new System.Windows.Forms.Label();
            this.listBoxFilter = new System.Windows.Forms.ListBox();
            this.labelListWrongCRC = new System.Windows.Forms.Label();
            this.listBoxWrongCRC = new System.Windows.Forms.ListBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxGraph)).BeginInit();
            this.panelPosition.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonOpenLog
            // 
            this.buttonOpenLog.Location = new System.Drawing.Point(10, 10);
            this.buttonOpenLog.Name = "buttonOpenLog";
            this.buttonOpenLog.Size = new System.Drawing.Size(95, 27);
            this.buttonOpenLog.TabIndex = 0;
            this.buttonOpenLog.Text = "Open log";
            this.buttonOpenLog.Click += new System.EventHandler(this.buttonOpenLog_Click);
            // 
            // buttonOpenTwoLogs
            // 
            this.buttonOpenTwoLogs.Location = new System.Drawing.Point(110, 10);
            this.buttonOpenTwoLogs.Name = "buttonOpenTwoLogs";
            this.buttonOpenTwoLogs.Size = new System.Drawing.Size(95, 27);
            this.buttonOpenTwoLogs.TabIndex = 1;
            this.buttonOpenTwoLogs.Text = "Open 2 logs";
            this.buttonOpenTwoLogs.Click += new System.EventHandler(this.buttonOpenTwoLogs_Click);
            // 
            // buttonClear
            // 
            this.buttonClear.Location = new System.Drawing.Point(210, 10);
            this.buttonClear.Name = "buttonClear";
            this.buttonClear.Size = new System.Drawing.Size(95, 27);
            this.buttonClear.TabIndex = 2;
            this.buttonClear.Text = "Clear";
            this.buttonClear.Click += new System.EventHandler(this.buttonClear_Click);
            // 
            // buttonSaveExcel
            // 
            this.buttonSaveExcel.Location = new System.Drawing.Point(310, 10);
            this.buttonSaveExcel.Name = "buttonSaveExcel";
            this.buttonSaveExcel.Size = new System.Drawing.Size(95, 27);
            this.buttonSaveExcel.TabIndex = 3;
            this.buttonSaveExcel.Text = "Save Excel";
            this.buttonSaveExcel.Click += new System.EventHandler(this.buttonSaveExcel_Click);
            // 
            // buttonOpenPorts
            // 
            this.buttonOpenPorts.Location = new System.Drawing.Point(410, 10);
            this.buttonOpenPorts.Name = "buttonOpenPorts";
            this.buttonOpenPorts.Size = new System.Drawing.Size(95, 27);
            this.buttonOpenPorts.TabIndex = 4;
            this.buttonOpenPorts.Text = "Open ports";
            this.buttonOpenPorts.Click += new System.EventHandler(this.buttonOpenPorts_Click);
            // 
            // buttonClosePorts
            // 
            this.buttonClosePorts.Location = new System.Drawing.Point(510, 10);
            this.buttonClosePorts.Name = "buttonClosePorts";
            this.buttonClosePorts.Size = new System.Drawing.Size(95, 27);
            this.buttonClosePorts.TabIndex = 5;
            this.buttonClosePorts.Text = "Close ports";
            this.buttonClosePorts.Click += new System.EventHandler(this.buttonClosePorts_Click);
            // 
            // buttonWorkMode
            // 
            this.buttonWorkMode.Location = new System.Drawing.Point(610, 10);
            this.buttonWorkMode.Name = "buttonWorkMode";
            this.buttonWorkMode.Size = new System.Drawing.Size(95, 27);
            this.buttonWorkMode.TabIndex = 6;
            this.buttonWorkMode.Text = "Work mode";
            this.buttonWorkMode.Click += new System.EventHandler(this.buttonWorkMode_Click);
            // 
            // checkBoxAddToGraph
            // 
            this.checkBoxAddToGraph.Checked = true;
            this.checkBoxAddToGraph.Location = new System.Drawing.Point(715, 14);
            this.checkBoxAddToGraph.Name = "checkBoxAddToGraph";
            this.checkBoxAddToGraph.Size = new System.Drawing.Size(110, 20);
            this.checkBoxAddToGraph.TabIndex = 7;
            this.checkBoxAddToGraph.Text = "Add to graph";
            this.checkBoxAddToGraph.CheckedChanged += new System.EventHandler(this.checkBoxAddToGraph_CheckedChanged);
            // 
            // labelPorts
            // 
            this.labelPorts.Location = new System.Drawing.Point(835, 16);
            this.labelPorts.Name = "labelPorts";
            this.labelPorts.Size = new System.Drawing.Size(300, 20);
            this.labelPorts.TabIndex = 8;
            this.labelPorts.Text = "ports closed";
            // 
            // labelTypeA
            // 
            this.labelTypeA.Location = new System.Drawing.Point(10, 51);
            this.labelTypeA.Name = "labelTypeA";
            this.labelTypeA.Size = new System.Drawing.Size(60, 20);
            this.labelTypeA.TabIndex = 9;
            this.labelTypeA.Text = "A type";
            // 
            // textBoxTypeA
            // 
            this.textBoxTypeA.Location = new System.Drawing.Point(70, 48);
            this.textBoxTypeA.Name = "textBoxTypeA";
            this.textBoxTypeA.Size = new System.Drawing.Size(60, 22);
            this.textBoxTypeA.TabIndex = 10;
            this.textBoxTypeA.Text = "GGA";
            // 
            // labelIndexA
            // 
            this.labelIndexA.Location = new System.Drawing.Point(140, 51);
            this.labelIndexA.Name = "labelIndexA";
            this.labelIndexA.Size = new System.Drawing.Size(45, 20);
            this.labelIndexA.TabIndex = 11;
            this.labelIndexA.Text = "index";
            // 
            // textBoxIndexA
            // 
            this.textBoxIndexA.Location = new System.Drawing.Point(185, 48);
            this.textBoxIndexA.Name = "textBoxIndexA";
            this.textBoxIndexA.Size = new System.Drawing.Size(40, 22);
            this.textBoxIndexA.TabIndex = 12;
            this.textBoxIndexA.Text = "1";
            // 
            // labelPeriodA
            // 
            this.labelPeriodA.Location = new System.Drawing.Point(235, 51);
            this.labelPeriodA.Name = "labelPeriodA";
            this.labelPeriodA.Size = new System.Drawing.Size(50, 20);
            this.labelPeriodA.TabIndex = 13;
            this.labelPeriodA.Text = "period";
            // 
            // textBoxPeriodA
            // 
            this.textBoxPeriodA.Location = new System.Drawing.Point(285, 48);
            this.textBoxPeriodA.Name = "textBoxPeriodA";
            this.textBoxPeriodA.Size = new System.Drawing.Size(50, 22);
            this.textBoxPeriodA.TabIndex = 14;
            this.textBoxPeriodA.Text = "1";
            // 
            // checkBoxCritA
            // 
            this.checkBoxCritA.Location = new System.Drawing.Point(350, 50);
            this.checkBoxCritA.Name = "checkBoxCritA";
            this.checkBoxCritA.Size = new System.Drawing.Size(130, 20);
            this.checkBoxCritA.TabIndex = 15;
            this.checkBoxCritA.Text = "criterion: field";
            // 
            // textBoxCritIndexA
            // 
            this.textBoxCritIndexA.Location = new System.Drawing.Point(480, 48);
            this.textBoxCritIndexA.Name = "textBoxCritIndexA";
            this.textBoxCritIndexA.Size = new System.Drawing.Size(40, 22);
            this.textBoxCritIndexA.TabIndex = 16;
            this.textBoxCritIndexA.Text = "0";
            // 
            // labelCritEqA
            // 
            this.labelCritEqA.Location = new System.Drawing.Point(525, 51);
            this.labelCritEqA.Name = "labelCritEqA";
            this.labelCritEqA.Size = new System.Drawing.Size(20, 20);
            this.labelCritEqA.TabIndex = 17;
            this.labelCritEqA.Text = "=";
            // 
            // textBoxCritValueA
            // 
            this.textBoxCritValueA.Location = new System.Drawing.Point(545, 48);
            this.textBoxCritValueA.Name = "textBoxCritValueA";
            this.textBoxCritValueA.Size = new System.Drawing.Size(80, 22);
            this.textBoxCritValueA.TabIndex = 18;
            this.textBoxCritValueA.Text = "";
            // 
            // labelTypeB
            // 
            this.labelTypeB.Location = new System.Drawing.Point(10, 81);
            this.labelTypeB.Name = "labelTypeB";
            this.labelTypeB.Size = new System.Drawing.Size(60, 20);
            this.labelTypeB.TabIndex = 19;
            this.labelTypeB.Text = "B type";
            // 
            // textBoxTypeB
            // 
            this.textBoxTypeB.Location = new System.Drawing.Point(70, 78);
            this.textBoxTypeB.Name = "textBoxTypeB";
            this.textBoxTypeB.Size = new System.Drawing.Size(60, 22);
            this.textBoxTypeB.TabIndex = 20;
            this.textBoxTypeB.Text = "VTG";
            // 
            // labelIndexB
            // 
            this.labelIndexB.Location = new System.Drawing.Point(140, 81);
            this.labelIndexB.Name = "labelIndexB";
            this.labelIndexB.Size = new System.Drawing.Size(45, 20);
            this.labelIndexB.TabIndex = 21;
            this.labelIndexB.Text = "index";
            // 
            // textBoxIndexB
            // 
            this.textBoxIndexB.Location = new System.Drawing.Point(185, 78);
            this.textBoxIndexB.Name = "textBoxIndexB";
            this.textBoxIndexB.Size = new System.Drawing.Size(40, 22);
            this.textBoxIndexB.TabIndex = 22;
            this.textBoxIndexB.Text = "6";
            // 
            // labelPeriodB
            // 
            this.labelPeriodB.Location = new System.Drawing.Point(235, 81);
            this.labelPeriodB.Name = "labelPeriodB";
            this.labelPeriodB.Size = new System.Drawing.Size(50, 20);
            this.labelPeriodB.TabIndex = 23;
            this.labelPeriodB.Text = "period";
            // 
            // textBoxPeriodB
            // 
            this.textBoxPeriodB.Location = new System.Drawing.Point(285, 78);
            this.textBoxPeriodB.Name = "textBoxPeriodB";
            this.textBoxPeriodB.Size = new System.Drawing.Size(50, 22);
            this.textBoxPeriodB.TabIndex = 24;
            this.textBoxPeriodB.Text = "1";
            // 
            // checkBoxCritB
            // 
            this.checkBoxCritB.Location = new System.Drawing.Point(350, 80);
            this.checkBoxCritB.Name = "checkBoxCritB";
            this.checkBoxCritB.Size = new System.Drawing.Size(130, 20);
            this.checkBoxCritB.TabIndex = 25;
            this.checkBoxCritB.Text = "criterion: field";
            // 
            // textBoxCritIndexB
            // 
            this.textBoxCritIndexB.Location = new System.Drawing.Point(480, 78);
            this.textBoxCritIndexB.Name = "textBoxCritIndexB";
            this.textBoxCritIndexB.Size = new System.Drawing.Size(40, 22);
            this.textBoxCritIndexB.TabIndex = 26;
            this.textBoxCritIndexB.Text = "0";
            // 
            // labelCritEqB
            // 
            this.labelCritEqB.Location = new System.Drawing.Point(525, 81);
            this.labelCritEqB.Name = "labelCritEqB";
            this.labelCritEqB.Size = new System.Drawing.Size(20, 20);
            this.labelCritEqB.TabIndex = 27;
            this.labelCritEqB.Text = "=";
            // 
            // textBoxCritValueB
            // 
            this.textBoxCritValueB.Location = new System.Drawing.Point(545, 78);
            this.textBoxCritValueB.Name = "textBoxCritValueB";
            this.textBoxCritValueB.Size = new System.Drawing.Size(80, 22);
            this.textBoxCritValueB.TabIndex = 28;
            this.textBoxCritValueB.Text = "";
            // 
            // labelFilter
            // 
            this.labelFilter.Location = new System.Drawing.Point(10, 111);
            this.labelFilter.Name = "labelFilter";
            this.labelFilter.Size = new System.Drawing.Size(45, 20);
            this.labelFilter.TabIndex = 29;
            this.labelFilter.Text = "Filter";
            // 
            // comboBoxFilterBy
            // 
            this.comboBoxFilterBy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFilterBy.Items.AddRange(new object[] {
            "A vs B",
            "A vs value",
            "B vs value"});
            this.comboBoxFilterBy.Location = new System.Drawing.Point(60, 108);
            this.comboBoxFilterBy.Name = "comboBoxFilterBy";
            this.comboBoxFilterBy.Size = new System.Drawing.Size(120, 24);
            this.comboBoxFilterBy.TabIndex = 30;
            // 
            // comboBoxCondition
            // 
            this.comboBoxCondition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCondition.Items.AddRange(new object[] {
            ">",
            "<",
            "==",
            "|x-x|"});
            this.comboBoxCondition.Location = new System.Drawing.Point(185, 108);
            this.comboBoxCondition.Name = "comboBoxCondition";
            this.comboBoxCondition.Size = new System.Drawing.Size(70, 24);
            this.comboBoxCondition.TabIndex = 31;
            // 
            // textBoxCompareValue
            // 
            this.textBoxCompareValue.Location = new System.Drawing.Point(260, 108);
            this.textBoxCompareValue.Name = "textBoxCompareValue";
            this.textBoxCompareValue.Size = new System.Drawing.Size(70, 22);
            this.textBoxCompareValue.TabIndex = 32;
            this.textBoxCompareValue.Text = "0";
            // 
            // buttonFilterOnOff
            // 
            this.buttonFilterOnOff.Location = new System.Drawing.Point(340, 106);
            this.buttonFilterOnOff.Name = "buttonFilterOnOff";
            this.buttonFilterOnOff.Size = new System.Drawing.Size(95, 27);
            this.buttonFilterOnOff.TabIndex = 33;
            this.buttonFilterOnOff.Text = "Filter Off";
            this.buttonFilterOnOff.Click += new System.EventHandler(this.buttonFilterOnOff_Click);
            // 
            // labelCRC
            // 
            this.labelCRC.Location = new System.Drawing.Point(445, 111);
            this.labelCRC.Name = "labelCRC";
            this.labelCRC.Size = new System.Drawing.Size(115, 20);
            this.labelCRC.TabIndex = 34;
            this.labelCRC.Text = "Checksum errors:";
            // 
            // labelCRCErrorCount
            // 
            this.labelCRCErrorCount.Location = new System.Drawing.Point(560, 111);
            this.labelCRCErrorCount.Name = "labelCRCErrorCount";
            this.labelCRCErrorCount.Size = new System.Drawing.Size(60, 20);
            this.labelCRCErrorCount.TabIndex = 35;
            this.labelCRCErrorCount.Text = "0";
            // 
            // labelCounters
            // 
            this.labelCounters.Location = new System.Drawing.Point(630, 111);
            this.labelCounters.Name = "labelCounters";
            this.labelCounters.Size = new System.Drawing.Size(500, 20);
            this.labelCounters.TabIndex = 36;
            this.labelCounters.Text = "";
            // 
            // pictureBoxGraph
            // 
            this.pictureBoxGraph.BackColor = System.Drawing.Color.White;
            this.pictureBoxGraph.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBoxGraph.Location = new System.Drawing.Point(10, 140);
            this.pictureBoxGraph.Name = "pictureBoxGraph";
            this.pictureBoxGraph.Size = new System.Drawing.Size(1180, 330);
            this.pictureBoxGraph.TabIndex = 37;
            // 
            // panelPosition
            // 
            this.panelPosition.Controls.Add(this.labelPosition);
            this.panelPosition.Location = new System.Drawing.Point(10, 472);
            this.panelPosition.Name = "panelPosition";
            this.panelPosition.Size = new System.Drawing.Size(1180, 22);
            this.panelPosition.TabIndex = 38;
            // 
            // labelPosition
            // 
            this.labelPosition.Location = new System.Drawing.Point(0, 3);
            this.labelPosition.Name = "labelPosition";
            this.labelPosition.Size = new System.Drawing.Size(600, 18);
            this.labelPosition.TabIndex = 39;
            this.labelPosition.Text = "X:";
            // 
            // labelListA
            // 
            this.labelListA.Location = new System.Drawing.Point(10, 500);
            this.labelListA.Name = "labelListA";
            this.labelListA.Size = new System.Drawing.Size(200, 18);
            this.labelListA.TabIndex = 40;
            this.labelListA.Text = "Channel A";
            // 
            // listBoxA
            // 
            this.listBoxA.HorizontalScrollbar = true;
            this.listBoxA.Location = new System.Drawing.Point(10, 518);
            this.listBoxA.Name = "listBoxA";
            this.listBoxA.Size = new System.Drawing.Size(290, 270);
            this.listBoxA.TabIndex = 41;
            // 
            // labelListB
            // 
            this.labelListB.Location = new System.Drawing.Point(307, 500);
            this.labelListB.Name = "labelListB";
            this.labelListB.Size = new System.Drawing.Size(200, 18);
            this.labelListB.TabIndex = 42;
            this.labelListB.Text = "Channel B";
            // 
            // listBoxB
            // 
            this.listBoxB.HorizontalScrollbar = true;
            this.listBoxB.Location = new System.Drawing.Point(307, 518);
            this.listBoxB.Name = "listBoxB";
            this.listBoxB.Size = new System.Drawing.Size(290, 270);
            this.listBoxB.TabIndex = 43;
            // 
            // labelListFilter
            // 
            this.labelListFilter.Location = new System.Drawing.Point(604, 500);
            this.labelListFilter.Name = "labelListFilter";
            this.labelListFilter.Size = new System.Drawing.Size(200, 18);
            this.labelListFilter.TabIndex = 44;
            this.labelListFilter.Text = "Filtered";
            // 
            // listBoxFilter
            // 
            this.listBoxFilter.HorizontalScrollbar = true;
            this.listBoxFilter.Location = new System.Drawing.Point(604, 518);
            this.listBoxFilter.Name = "listBoxFilter";
            this.listBoxFilter.Size = new System.Drawing.Size(290, 270);
            this.listBoxFilter.TabIndex = 45;
            // 
            // labelListWrongCRC
            // 
            this.labelListWrongCRC.Location = new System.Drawing.Point(901, 500);
            this.labelListWrongCRC.Name = "labelListWrongCRC";
            this.labelListWrongCRC.Size = new System.Drawing.Size(200, 18);
            this.labelListWrongCRC.TabIndex = 46;
            this.labelListWrongCRC.Text = "Wrong checksum";
            // 
            // listBoxWrongCRC
            // 
            this.listBoxWrongCRC.HorizontalScrollbar = true;
            this.listBoxWrongCRC.Location = new System.Drawing.Point(901, 518);
            this.listBoxWrongCRC.Name = "listBoxWrongCRC";
            this.listBoxWrongCRC.Size = new System.Drawing.Size(290, 270);
            this.listBoxWrongCRC.TabIndex = 47;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1200, 800);
            this.Controls.Add(this.buttonOpenLog);
            this.Controls.Add(this.buttonOpenTwoLogs);
            this.Controls.Add(this.buttonClear);
            this.Controls.Add(this.buttonSaveExcel);
            this.Controls.Add(this.buttonOpenPorts);
            this.Controls.Add(this.buttonClosePorts);
            this.Controls.Add(this.buttonWorkMode);
            this.Controls.Add(this.checkBoxAddToGraph);
            this.Controls.Add(this.labelPorts);
            this.Controls.Add(this.labelTypeA);
            this.Controls.Add(this.textBoxTypeA);
            this.Controls.Add(this.labelIndexA);
            this.Controls.Add(this.textBoxIndexA);
            this.Controls.Add(this.labelPeriodA);
            this.Controls.Add(this.textBoxPeriodA);
            this.Controls.Add(this.checkBoxCritA);
            this.Controls.Add(this.textBoxCritIndexA);
            this.Controls.Add(this.labelCritEqA);
            this.Controls.Add(this.textBoxCritValueA);
            this.Controls.Add(this.labelTypeB);
            this.Controls.Add(this.textBoxTypeB);
            this.Controls.Add(this.labelIndexB);
            this.Controls.Add(this.textBoxIndexB);
            this.Controls.Add(this.labelPeriodB);
            this.Controls.Add(this.textBoxPeriodB);
            this.Controls.Add(this.checkBoxCritB);
            this.Controls.Add(this.textBoxCritIndexB);
            this.Controls.Add(this.labelCritEqB);
            this.Controls.Add(this.textBoxCritValueB);
            this.Controls.Add(this.labelFilter);
            this.Controls.Add(this.comboBoxFilterBy);
            this.Controls.Add(this.comboBoxCondition);
            this.Controls.Add(this.textBoxCompareValue);
            this.Controls.Add(this.buttonFilterOnOff);
            this.Controls.Add(this.labelCRC);
            this.Controls.Add(this.labelCRCErrorCount);
            this.Controls.Add(this.labelCounters);
            this.Controls.Add(this.pictureBoxGraph);
            this.Controls.Add(this.panelPosition);
            this.Controls.Add(this.labelListA);
            this.Controls.Add(this.listBoxA);
            this.Controls.Add(this.labelListB);
            this.Controls.Add(this.listBoxB);
            this.Controls.Add(this.labelListFilter);
            this.Controls.Add(this.listBoxFilter);
            this.Controls.Add(this.labelListWrongCRC);
            this.Controls.Add(this.listBoxWrongCRC);
            this.Name = "MainForm";
            this.Text = "GraphLog";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxGraph)).EndInit();
            this.panelPosition.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        internal System.Windows.Forms.Button buttonOpenLog;
        internal System.Windows.Forms.Button buttonOpenTwoLogs;
        internal System.Windows.Forms.Button buttonClear;
        internal System.Windows.Forms.Button buttonSaveExcel;
        internal System.Windows.Forms.Button buttonOpenPorts;
        internal System.Windows.Forms.Button buttonClosePorts;
        internal System.Windows.Forms.Button buttonWorkMode;
        internal System.Windows.Forms.CheckBox checkBoxAddToGraph;
        internal System.Windows.Forms.Label labelPorts;
        internal System.Windows.Forms.Label labelTypeA;
        internal System.Windows.Forms.TextBox textBoxTypeA;
        internal System.Windows.Forms.Label labelIndexA;
        internal System.Windows.Forms.TextBox textBoxIndexA;
        internal System.Windows.Forms.Label labelPeriodA;
        internal System.Windows.Forms.TextBox textBoxPeriodA;
        internal System.Windows.Forms.CheckBox checkBoxCritA;
        internal System.Windows.Forms.TextBox textBoxCritIndexA;
        internal System.Windows.Forms.Label labelCritEqA;
        internal System.Windows.Forms.TextBox textBoxCritValueA;
        internal System.Windows.Forms.Label labelTypeB;
        internal System.Windows.Forms.TextBox textBoxTypeB;
        internal System.Windows.Forms.Label labelIndexB;
        internal System.Windows.Forms.TextBox textBoxIndexB;
        internal System.Windows.Forms.Label labelPeriodB;
        internal System.Windows.Forms.TextBox textBoxPeriodB;
        internal System.Windows.Forms.CheckBox checkBoxCritB;
        internal System.Windows.Forms.TextBox textBoxCritIndexB;
        internal System.Windows.Forms.Label labelCritEqB;
        internal System.Windows.Forms.TextBox textBoxCritValueB;
        internal System.Windows.Forms.Label labelFilter;
        internal System.Windows.Forms.ComboBox comboBoxFilterBy;
        internal System.Windows.Forms.ComboBox comboBoxCondition;
        internal System.Windows.Forms.TextBox textBoxCompareValue;
        internal System.Windows.Forms.Button buttonFilterOnOff;
        internal System.Windows.Forms.Label labelCRC;
        public System.Windows.Forms.Label labelCRCErrorCount;
        internal System.Windows.Forms.Label labelCounters;
        internal System.Windows.Forms.PictureBox pictureBoxGraph;
        internal System.Windows.Forms.Panel panelPosition;
        internal System.Windows.Forms.Label labelPosition;
        internal System.Windows.Forms.Label labelListA;
        internal System.Windows.Forms.ListBox listBoxA;
        internal System.Windows.Forms.Label labelListB;
        internal System.Windows.Forms.ListBox listBoxB;
        internal System.Windows.Forms.Label labelListFilter;
        internal System.Windows.Forms.ListBox listBoxFilter;
        internal System.Windows.Forms.Label labelListWrongCRC;
        internal System.Windows.Forms.ListBox listBoxWrongCRC;
    }
}
