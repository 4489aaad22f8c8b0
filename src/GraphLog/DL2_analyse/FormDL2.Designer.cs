namespace GraphLog.DL2_analyse
{
    partial class FormDL2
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
            this.buttonReadCalib = new System.Windows.Forms.Button();
            this.buttonAutocalib = new System.Windows.Forms.Button();
            this.buttonMap = new System.Windows.Forms.Button();
            this.labelAvgTime = new System.Windows.Forms.Label();
            this.textBoxAvgTime = new System.Windows.Forms.TextBox();
            this.labelTempOffset = new System.Windows.Forms.Label();
            this.dl2_TempOffset = new System.Windows.Forms.TextBox();
            this.labelInstAngle = new System.Windows.Forms.Label();
            this.textBoxInstAngle = new System.Windows.Forms.TextBox();
            this.labelStwOffset = new System.Windows.Forms.Label();
            this.textBoxStwOffset = new System.Windows.Forms.TextBox();
            this.labelZoom = new System.Windows.Forms.Label();
            this.textBoxZoom = new System.Windows.Forms.TextBox();
            this.checkBoxLowFreq = new System.Windows.Forms.CheckBox();
            this.tempCompensation = new System.Windows.Forms.CheckBox();
            this.checkBoxTilt = new System.Windows.Forms.CheckBox();
            this.labelCalib = new System.Windows.Forms.Label();
            this.calibSTW_1 = new System.Windows.Forms.TextBox();
            this.calibSOG_1 = new System.Windows.Forms.TextBox();
            this.calibReal_1 = new System.Windows.Forms.TextBox();
            this.calibSTW_2 = new System.Windows.Forms.TextBox();
            this.calibSOG_2 = new System.Windows.Forms.TextBox();
            this.calibReal_2 = new System.Windows.Forms.TextBox();
            this.calibSTW_3 = new System.Windows.Forms.TextBox();
            this.calibSOG_3 = new System.Windows.Forms.TextBox();
            this.calibReal_3 = new System.Windows.Forms.TextBox();
            this.calibSTW_4 = new System.Windows.Forms.TextBox();
            this.calibSOG_4 = new System.Windows.Forms.TextBox();
            this.calibReal_4 = new System.Windows.Forms.TextBox();
            this.calibSTW_5 = new System.Windows.Forms.TextBox();
            this.calibSOG_5 = new System.Windows.Forms.TextBox();
            this.calibReal_5 = new System.Windows.Forms.TextBox();
            this.labelCalib_L = new System.Windows.Forms.Label();
            this.calibSTW_1_L = new System.Windows.Forms.TextBox();
            this.calibSOG_1_L = new System.Windows.Forms.TextBox();
            this.calibReal_1_L = new System.Windows.Forms.TextBox();
            this.calibSTW_2_L = new System.Windows.Forms.TextBox();
            this.calibSOG_2_L = new System.Windows.Forms.TextBox();
            this.calibReal_2_L = new System.Windows.Forms.TextBox();
            this.calibSTW_3_L = new System.Windows.Forms.TextBox();
            this.calibSOG_3_L = new System.Windows.Forms.TextBox();
            this.calibReal_3_L = new System.Windows.Forms.TextBox();
            this.calibSTW_4_L = new System.Windows.Forms.TextBox();
            this.calibSOG_4_L = new System.Windows.Forms.TextBox();
            this.calibReal_4_L = new System.Windows.Forms.TextBox();
            this.calibSTW_5_L = new System.Windows.Forms.TextBox();
            this.calibSOG_5_L = new System.Windows.Forms.TextBox();
            this.calibReal_5_L = new System.Windows.Forms.TextBox();
            this.pictureBoxGraph = new System.Windows.Forms.PictureBox();
            this.panelPosition = new System.Windows.Forms.Panel();
            this.labelPosition = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxGraph)).BeginInit();
            this.panelPosition.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonOpenLog
            // 
            this.buttonOpenLog.Location = new System.Drawing.Point(10, 10);
            this.buttonOpenLog.Name = "buttonOpenLog";
            this.buttonOpenLog.Size = new System.Drawing.Size(110, 25);
            this.buttonOpenLog.Text = "Open log";
            this.buttonOpenLog.Click += new System.EventHandler(this.buttonOpenLog_Click);
            // 
            // buttonReadCalib
            // 
            this.buttonReadCalib.Location = new System.Drawing.Point(125, 10);
            this.buttonReadCalib.Name = "buttonReadCalib";
            this.buttonReadCalib.Size = new System.Drawing.Size(130, 25);
            this.buttonReadCalib.Text = "Read calibration";
            this.buttonReadCalib.Click += new System.EventHandler(this.buttonReadCalib_Click);
            // 
            // buttonAutocalib
            // 
            this.buttonAutocalib.Location = new System.Drawing.Point(10, 40);
            this.buttonAutocalib.Name = "buttonAutocalib";
            this.buttonAutocalib.Size = new System.Drawing.Size(160, 25);
            this.buttonAutocalib.Text = "Autocalibrate (A, B)";
            this.buttonAutocalib.Click += new System.EventHandler(this.buttonAutocalib_Click);
            // 
            // buttonMap
            // 
            this.buttonMap.Location = new System.Drawing.Point(175, 40);
            this.buttonMap.Name = "buttonMap";
            this.buttonMap.Size = new System.Drawing.Size(80, 25);
            this.buttonMap.Text = "Map";
            this.buttonMap.Click += new System.EventHandler(this.buttonMap_Click);
            // 
            // labelAvgTime
            // 
            this.labelAvgTime.AutoSize = true;
            this.labelAvgTime.Location = new System.Drawing.Point(10, 78);
            this.labelAvgTime.Name = "labelAvgTime";
            this.labelAvgTime.Size = new System.Drawing.Size(120, 20);
            this.labelAvgTime.Text = "Averaging time";
            // 
            // textBoxAvgTime
            // 
            this.textBoxAvgTime.Location = new System.Drawing.Point(135, 75);
            this.textBoxAvgTime.Name = "textBoxAvgTime";
            this.textBoxAvgTime.Size = new System.Drawing.Size(60, 22);
            this.textBoxAvgTime.Text = "10";
            // 
            // labelTempOffset
            // 
            this.labelTempOffset.AutoSize = true;
            this.labelTempOffset.Location = new System.Drawing.Point(10, 105);
            this.labelTempOffset.Name = "labelTempOffset";
            this.labelTempOffset.Size = new System.Drawing.Size(120, 20);
            this.labelTempOffset.Text = "Temp. offset";
            // 
            // dl2_TempOffset
            // 
            this.dl2_TempOffset.Location = new System.Drawing.Point(135, 102);
            this.dl2_TempOffset.Name = "dl2_TempOffset";
            this.dl2_TempOffset.Size = new System.Drawing.Size(60, 22);
            this.dl2_TempOffset.Text = "0";
            // 
            // labelInstAngle
            // 
            this.labelInstAngle.AutoSize = true;
            this.labelInstAngle.Location = new System.Drawing.Point(10, 132);
            this.labelInstAngle.Name = "labelInstAngle";
            this.labelInstAngle.Size = new System.Drawing.Size(120, 20);
            this.labelInstAngle.Text = "Installation angle";
            // 
            // textBoxInstAngle
            // 
            this.textBoxInstAngle.Location = new System.Drawing.Point(135, 129);
            this.textBoxInstAngle.Name = "textBoxInstAngle";
            this.textBoxInstAngle.Size = new System.Drawing.Size(60, 22);
            this.textBoxInstAngle.Text = "0";
            // 
            // labelStwOffset
            // 
            this.labelStwOffset.AutoSize = true;
            this.labelStwOffset.Location = new System.Drawing.Point(10, 159);
            this.labelStwOffset.Name = "labelStwOffset";
            this.labelStwOffset.Size = new System.Drawing.Size(120, 20);
            this.labelStwOffset.Text = "STW offset";
            // 
            // textBoxStwOffset
            // 
            this.textBoxStwOffset.Location = new System.Drawing.Point(135, 156);
            this.textBoxStwOffset.Name = "textBoxStwOffset";
            this.textBoxStwOffset.Size = new System.Drawing.Size(60, 22);
            this.textBoxStwOffset.Text = "0";
            // 
            // labelZoom
            // 
            this.labelZoom.AutoSize = true;
            this.labelZoom.Location = new System.Drawing.Point(10, 186);
            this.labelZoom.Name = "labelZoom";
            this.labelZoom.Size = new System.Drawing.Size(120, 20);
            this.labelZoom.Text = "Map zoom";
            // 
            // textBoxZoom
            // 
            this.textBoxZoom.Location = new System.Drawing.Point(135, 183);
            this.textBoxZoom.Name = "textBoxZoom";
            this.textBoxZoom.Size = new System.Drawing.Size(60, 22);
            this.textBoxZoom.Text = "10";
            // 
            // checkBoxLowFreq
            // 
            this.checkBoxLowFreq.AutoSize = true;
            this.checkBoxLowFreq.Location = new System.Drawing.Point(10, 210);
            this.checkBoxLowFreq.Name = "checkBoxLowFreq";
            this.checkBoxLowFreq.Size = new System.Drawing.Size(200, 22);
            this.checkBoxLowFreq.Text = "Low frequency";
            // 
            // tempCompensation
            // 
            this.tempCompensation.AutoSize = true;
            this.tempCompensation.Location = new System.Drawing.Point(10, 235);
            this.tempCompensation.Name = "tempCompensation";
            this.tempCompensation.Size = new System.Drawing.Size(200, 22);
            this.tempCompensation.Text = "Temperature compensation";
            // 
            // checkBoxTilt
            // 
            this.checkBoxTilt.AutoSize = true;
            this.checkBoxTilt.Location = new System.Drawing.Point(10, 260);
            this.checkBoxTilt.Name = "checkBoxTilt";
            this.checkBoxTilt.Size = new System.Drawing.Size(200, 22);
            this.checkBoxTilt.Text = "Tilt compensation";
            // 
            // labelCalib
            // 
            this.labelCalib.AutoSize = true;
            this.labelCalib.Location = new System.Drawing.Point(10, 290);
            this.labelCalib.Name = "labelCalib";
            this.labelCalib.Size = new System.Drawing.Size(240, 20);
            this.labelCalib.Text = "Calibration: STW, SOG, Real";
            // 
            // calibSTW_1
            // 
            this.calibSTW_1.Location = new System.Drawing.Point(10, 312);
            this.calibSTW_1.Name = "calibSTW_1";
            this.calibSTW_1.Size = new System.Drawing.Size(70, 22);
            this.calibSTW_1.Text = "1.7";
            // 
            // calibSOG_1
            // 
            this.calibSOG_1.Location = new System.Drawing.Point(90, 312);
            this.calibSOG_1.Name = "calibSOG_1";
            this.calibSOG_1.Size = new System.Drawing.Size(70, 22);
            this.calibSOG_1.Text = "1.9";
            // 
            // calibReal_1
            // 
            this.calibReal_1.Location = new System.Drawing.Point(170, 312);
            this.calibReal_1.Name = "calibReal_1";
            this.calibReal_1.Size = new System.Drawing.Size(70, 22);
            this.calibReal_1.Text = "1.7";
            // 
            // calibSTW_2
            // 
            this.calibSTW_2.Location = new System.Drawing.Point(10, 337);
            this.calibSTW_2.Name = "calibSTW_2";
            this.calibSTW_2.Size = new System.Drawing.Size(70, 22);
            this.calibSTW_2.Text = "5.9";
            // 
            // calibSOG_2
            // 
            this.calibSOG_2.Location = new System.Drawing.Point(90, 337);
            this.calibSOG_2.Name = "calibSOG_2";
            this.calibSOG_2.Size = new System.Drawing.Size(70, 22);
            this.calibSOG_2.Text = "7.5";
            // 
            // calibReal_2
            // 
            this.calibReal_2.Location = new System.Drawing.Point(170, 337);
            this.calibReal_2.Name = "calibReal_2";
            this.calibReal_2.Size = new System.Drawing.Size(70, 22);
            this.calibReal_2.Text = "6.3";
            // 
            // calibSTW_3
            // 
            this.calibSTW_3.Location = new System.Drawing.Point(10, 362);
            this.calibSTW_3.Name = "calibSTW_3";
            this.calibSTW_3.Size = new System.Drawing.Size(70, 22);
            this.calibSTW_3.Text = "9.6";
            // 
            // calibSOG_3
            // 
            this.calibSOG_3.Location = new System.Drawing.Point(90, 362);
            this.calibSOG_3.Name = "calibSOG_3";
            this.calibSOG_3.Size = new System.Drawing.Size(70, 22);
            this.calibSOG_3.Text = "12.5";
            // 
            // calibReal_3
            // 
            this.calibReal_3.Location = new System.Drawing.Point(170, 362);
            this.calibReal_3.Name = "calibReal_3";
            this.calibReal_3.Size = new System.Drawing.Size(70, 22);
            this.calibReal_3.Text = "10.5";
            // 
            // calibSTW_4
            // 
            this.calibSTW_4.Location = new System.Drawing.Point(10, 387);
            this.calibSTW_4.Name = "calibSTW_4";
            this.calibSTW_4.Size = new System.Drawing.Size(70, 22);
            this.calibSTW_4.Text = "13.3";
            // 
            // calibSOG_4
            // 
            this.calibSOG_4.Location = new System.Drawing.Point(90, 387);
            this.calibSOG_4.Name = "calibSOG_4";
            this.calibSOG_4.Size = new System.Drawing.Size(70, 22);
            this.calibSOG_4.Text = "17.6";
            // 
            // calibReal_4
            // 
            this.calibReal_4.Location = new System.Drawing.Point(170, 387);
            this.calibReal_4.Name = "calibReal_4";
            this.calibReal_4.Size = new System.Drawing.Size(70, 22);
            this.calibReal_4.Text = "14.7";
            // 
            // calibSTW_5
            // 
            this.calibSTW_5.Location = new System.Drawing.Point(10, 412);
            this.calibSTW_5.Name = "calibSTW_5";
            this.calibSTW_5.Size = new System.Drawing.Size(70, 22);
            this.calibSTW_5.Text = "16.9";
            // 
            // calibSOG_5
            // 
            this.calibSOG_5.Location = new System.Drawing.Point(90, 412);
            this.calibSOG_5.Name = "calibSOG_5";
            this.calibSOG_5.Size = new System.Drawing.Size(70, 22);
            this.calibSOG_5.Text = "22.5";
            // 
            // calibReal_5
            // 
            this.calibReal_5.Location = new System.Drawing.Point(170, 412);
            this.calibReal_5.Name = "calibReal_5";
            this.calibReal_5.Size = new System.Drawing.Size(70, 22);
            this.calibReal_5.Text = "18.8";
            // 
            // labelCalib_L
            // 
            this.labelCalib_L.AutoSize = true;
            this.labelCalib_L.Location = new System.Drawing.Point(10, 445);
            this.labelCalib_L.Name = "labelCalib_L";
            this.labelCalib_L.Size = new System.Drawing.Size(240, 20);
            this.labelCalib_L.Text = "Low frequency: STW, SOG, Real";
            // 
            // calibSTW_1_L
            // 
            this.calibSTW_1_L.Location = new System.Drawing.Point(10, 467);
            this.calibSTW_1_L.Name = "calibSTW_1_L";
            this.calibSTW_1_L.Size = new System.Drawing.Size(70, 22);
            this.calibSTW_1_L.Text = "1.7";
            // 
            // calibSOG_1_L
            // 
            this.calibSOG_1_L.Location = new System.Drawing.Point(90, 467);
            this.calibSOG_1_L.Name = "calibSOG_1_L";
            this.calibSOG_1_L.Size = new System.Drawing.Size(70, 22);
            this.calibSOG_1_L.Text = "1.9";
            // 
            // calibReal_1_L
            // 
            this.calibReal_1_L.Location = new System.Drawing.Point(170, 467);
            this.calibReal_1_L.Name = "calibReal_1_L";
            this.calibReal_1_L.Size = new System.Drawing.Size(70, 22);
            this.calibReal_1_L.Text = "1.7";
            // 
            // calibSTW_2_L
            // 
            this.calibSTW_2_L.Location = new System.Drawing.Point(10, 492);
            this.calibSTW_2_L.Name = "calibSTW_2_L";
            this.calibSTW_2_L.Size = new System.Drawing.Size(70, 22);
            this.calibSTW_2_L.Text = "5.9";
            // 
            // calibSOG_2_L
            // 
            this.calibSOG_2_L.Location = new System.Drawing.Point(90, 492);
            this.calibSOG_2_L.Name = "calibSOG_2_L";
            this.calibSOG_2_L.Size = new System.Drawing.Size(70, 22);
            this.calibSOG_2_L.Text = "7.5";
            // 
            // calibReal_2_L
            // 
            this.calibReal_2_L.Location = new System.Drawing.Point(170, 492);
            this.calibReal_2_L.Name = "calibReal_2_L";
            this.calibReal_2_L.Size = new System.Drawing.Size(70, 22);
            this.calibReal_2_L.Text = "6.3";
            // 
            // calibSTW_3_L
            // 
            this.calibSTW_3_L.Location = new System.Drawing.Point(10, 517);
            this.calibSTW_3_L.Name = "calibSTW_3_L";
            this.calibSTW_3_L.Size = new System.Drawing.Size(70, 22);
            this.calibSTW_3_L.Text = "9.6";
            // 
            // calibSOG_3_L
            // 
            this.calibSOG_3_L.Location = new System.Drawing.Point(90, 517);
            this.calibSOG_3_L.Name = "calibSOG_3_L";
            this.calibSOG_3_L.Size = new System.Drawing.Size(70, 22);
            this.calibSOG_3_L.Text = "12.5";
            // 
            // calibReal_3_L
            // 
            this.calibReal_3_L.Location = new System.Drawing.Point(170, 517);
            this.calibReal_3_L.Name = "calibReal_3_L";
            this.calibReal_3_L.Size = new System.Drawing.Size(70, 22);
            this.calibReal_3_L.Text = "10.5";
            // 
            // calibSTW_4_L
            // 
            this.calibSTW_4_L.Location = new System.Drawing.Point(10, 542);
            this.calibSTW_4_L.Name = "calibSTW_4_L";
            this.calibSTW_4_L.Size = new System.Drawing.Size(70, 22);
            this.calibSTW_4_L.Text = "13.3";
            // 
            // calibSOG_4_L
            // 
            this.calibSOG_4_L.Location = new System.Drawing.Point(90, 542);
            this.calibSOG_4_L.Name = "calibSOG_4_L";
            this.calibSOG_4_L.Size = new System.Drawing.Size(70, 22);
            this.calibSOG_4_L.Text = "17.6";
            // 
            // calibReal_4_L
            // 
            this.calibReal_4_L.Location = new System.Drawing.Point(170, 542);
            this.calibReal_4_L.Name = "calibReal_4_L";
            this.calibReal_4_L.Size = new System.Drawing.Size(70, 22);
            this.calibReal_4_L.Text = "14.7";
            // 
            // calibSTW_5_L
            // 
            this.calibSTW_5_L.Location = new System.Drawing.Point(10, 567);
            this.calibSTW_5_L.Name = "calibSTW_5_L";
            this.calibSTW_5_L.Size = new System.Drawing.Size(70, 22);
            this.calibSTW_5_L.Text = "16.9";
            // 
            // calibSOG_5_L
            // 
            this.calibSOG_5_L.Location = new System.Drawing.Point(90, 567);
            this.calibSOG_5_L.Name = "calibSOG_5_L";
            this.calibSOG_5_L.Size = new System.Drawing.Size(70, 22);
            this.calibSOG_5_L.Text = "22.5";
            // 
            // calibReal_5_L
            // 
            this.calibReal_5_L.Location = new System.Drawing.Point(170, 567);
            this.calibReal_5_L.Name = "calibReal_5_L";
            this.calibReal_5_L.Size = new System.Drawing.Size(70, 22);
            this.calibReal_5_L.Text = "18.8";
            // 
            // pictureBoxGraph
            // 
            this.pictureBoxGraph.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBoxGraph.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBoxGraph.Location = new System.Drawing.Point(270, 10);
            this.pictureBoxGraph.Name = "pictureBoxGraph";
            this.pictureBoxGraph.Size = new System.Drawing.Size(820, 600);
            // 
            // panelPosition
            // 
            this.panelPosition.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panelPosition.Controls.Add(this.labelPosition);
            this.panelPosition.Location = new System.Drawing.Point(270, 615);
            this.panelPosition.Name = "panelPosition";
            this.panelPosition.Size = new System.Drawing.Size(820, 30);
            // 
            // labelPosition
            // 
            this.labelPosition.AutoSize = true;
            this.labelPosition.Location = new System.Drawing.Point(5, 7);
            this.labelPosition.Name = "labelPosition";
            this.labelPosition.Size = new System.Drawing.Size(300, 20);
            this.labelPosition.Text = "Record";
            // 
            // FormDL2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1100, 655);
            this.Controls.Add(this.buttonOpenLog);
            this.Controls.Add(this.buttonReadCalib);
            this.Controls.Add(this.buttonAutocalib);
            this.Controls.Add(this.buttonMap);
            this.Controls.Add(this.labelAvgTime);
            this.Controls.Add(this.textBoxAvgTime);
            this.Controls.Add(this.labelTempOffset);
            this.Controls.Add(this.dl2_TempOffset);
            this.Controls.Add(this.labelInstAngle);
            this.Controls.Add(this.textBoxInstAngle);
            this.Controls.Add(this.labelStwOffset);
            this.Controls.Add(this.textBoxStwOffset);
            this.Controls.Add(this.labelZoom);
            this.Controls.Add(this.textBoxZoom);
            this.Controls.Add(this.checkBoxLowFreq);
            this.Controls.Add(this.tempCompensation);
            this.Controls.Add(this.checkBoxTilt);
            this.Controls.Add(this.labelCalib);
            this.Controls.Add(this.calibSTW_1);
            this.Controls.Add(this.calibSOG_1);
            this.Controls.Add(this.calibReal_1);
            this.Controls.Add(this.calibSTW_2);
            this.Controls.Add(this.calibSOG_2);
            this.Controls.Add(this.calibReal_2);
            this.Controls.Add(this.calibSTW_3);
            this.Controls.Add(this.calibSOG_3);
            this.Controls.Add(this.calibReal_3);
            this.Controls.Add(this.calibSTW_4);
            this.Controls.Add(this.calibSOG_4);
            this.Controls.Add(this.calibReal_4);
            this.Controls.Add(this.calibSTW_5);
            this.Controls.Add(this.calibSOG_5);
            this.Controls.Add(this.calibReal_5);
            this.Controls.Add(this.labelCalib_L);
            this.Controls.Add(this.calibSTW_1_L);
            this.Controls.Add(this.calibSOG_1_L);
            this.Controls.Add(this.calibReal_1_L);
            this.Controls.Add(this.calibSTW_2_L);
            this.Controls.Add(this.calibSOG_2_L);
            this.Controls.Add(this.calibReal_2_L);
            this.Controls.Add(this.calibSTW_3_L);
            this.Controls.Add(this.calibSOG_3_L);
            this.Controls.Add(this.calibReal_3_L);
            this.Controls.Add(this.calibSTW_4_L);
            this.Controls.Add(this.calibSOG_4_L);
            this.Controls.Add(this.calibReal_4_L);
            this.Controls.Add(this.calibSTW_5_L);
            this.Controls.Add(this.calibSOG_5_L);
            this.Controls.Add(this.calibReal_5_L);
            this.Controls.Add(this.pictureBoxGraph);
            this.Controls.Add(this.panelPosition);
            this.Name = "FormDL2";
            this.Text = "DL2 analyse";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxGraph)).EndInit();
            this.panelPosition.ResumeLayout(false);
            this.panelPosition.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button buttonOpenLog;
        private System.Windows.Forms.Button buttonReadCalib;
        private System.Windows.Forms.Button buttonAutocalib;
        private System.Windows.Forms.Button buttonMap;
        private System.Windows.Forms.Label labelAvgTime;
        internal System.Windows.Forms.TextBox textBoxAvgTime;
        private System.Windows.Forms.Label labelTempOffset;
        internal System.Windows.Forms.TextBox dl2_TempOffset;
        private System.Windows.Forms.Label labelInstAngle;
        internal System.Windows.Forms.TextBox textBoxInstAngle;
        private System.Windows.Forms.Label labelStwOffset;
        internal System.Windows.Forms.TextBox textBoxStwOffset;
        private System.Windows.Forms.Label labelZoom;
        internal System.Windows.Forms.TextBox textBoxZoom;
        internal System.Windows.Forms.CheckBox checkBoxLowFreq;
        internal System.Windows.Forms.CheckBox tempCompensation;
        internal System.Windows.Forms.CheckBox checkBoxTilt;
        private System.Windows.Forms.Label labelCalib;
        internal System.Windows.Forms.TextBox calibSTW_1;
        internal System.Windows.Forms.TextBox calibSOG_1;
        internal System.Windows.Forms.TextBox calibReal_1;
        internal System.Windows.Forms.TextBox calibSTW_2;
        internal System.Windows.Forms.TextBox calibSOG_2;
        internal System.Windows.Forms.TextBox calibReal_2;
        internal System.Windows.Forms.TextBox calibSTW_3;
        internal System.Windows.Forms.TextBox calibSOG_3;
        internal System.Windows.Forms.TextBox calibReal_3;
        internal System.Windows.Forms.TextBox calibSTW_4;
        internal System.Windows.Forms.TextBox calibSOG_4;
        internal System.Windows.Forms.TextBox calibReal_4;
        internal System.Windows.Forms.TextBox calibSTW_5;
        internal System.Windows.Forms.TextBox calibSOG_5;
        internal System.Windows.Forms.TextBox calibReal_5;
        private System.Windows.Forms.Label labelCalib_L;
        internal System.Windows.Forms.TextBox calibSTW_1_L;
        internal System.Windows.Forms.TextBox calibSOG_1_L;
        internal System.Windows.Forms.TextBox calibReal_1_L;
        internal System.Windows.Forms.TextBox calibSTW_2_L;
        internal System.Windows.Forms.TextBox calibSOG_2_L;
        internal System.Windows.Forms.TextBox calibReal_2_L;
        internal System.Windows.Forms.TextBox calibSTW_3_L;
        internal System.Windows.Forms.TextBox calibSOG_3_L;
        internal System.Windows.Forms.TextBox calibReal_3_L;
        internal System.Windows.Forms.TextBox calibSTW_4_L;
        internal System.Windows.Forms.TextBox calibSOG_4_L;
        internal System.Windows.Forms.TextBox calibReal_4_L;
        internal System.Windows.Forms.TextBox calibSTW_5_L;
        internal System.Windows.Forms.TextBox calibSOG_5_L;
        internal System.Windows.Forms.TextBox calibReal_5_L;
        private System.Windows.Forms.PictureBox pictureBoxGraph;
        private System.Windows.Forms.Panel panelPosition;
        internal System.Windows.Forms.Label labelPosition;
    }
}
