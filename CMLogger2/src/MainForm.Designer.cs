namespace CMLogger2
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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.labelPort = new System.Windows.Forms.Label();
            this.comboBoxPortName = new System.Windows.Forms.ComboBox();
            this.labelBaudRate = new System.Windows.Forms.Label();
            this.comboBoxBaudRate = new System.Windows.Forms.ComboBox();
            this.labelDataBits = new System.Windows.Forms.Label();
            this.comboBoxDataBits = new System.Windows.Forms.ComboBox();
            this.labelParity = new System.Windows.Forms.Label();
            this.comboBoxParity = new System.Windows.Forms.ComboBox();
            this.labelStopBits = new System.Windows.Forms.Label();
            this.comboBoxStopBits = new System.Windows.Forms.ComboBox();
            this.labelHandshake = new System.Windows.Forms.Label();
            this.comboBoxHandshake = new System.Windows.Forms.ComboBox();
            this.buttonOpen = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.textBoxSend = new System.Windows.Forms.TextBox();
            this.buttonSend = new System.Windows.Forms.Button();
            this.labelLogFolder = new System.Windows.Forms.Label();
            this.textBoxLogFolder = new System.Windows.Forms.TextBox();
            this.labelLogFile = new System.Windows.Forms.Label();
            this.buttonLogStart = new System.Windows.Forms.Button();
            this.buttonLogStop = new System.Windows.Forms.Button();
            this.labelScriptPath = new System.Windows.Forms.Label();
            this.textBoxScriptPath = new System.Windows.Forms.TextBox();
            this.buttonScriptStart = new System.Windows.Forms.Button();
            this.buttonScriptStop = new System.Windows.Forms.Button();
            this.checkBoxExt1 = new System.Windows.Forms.CheckBox();
            this.checkBoxExt2 = new System.Windows.Forms.CheckBox();
            this.checkBoxExt3 = new System.Windows.Forms.CheckBox();
            this.checkBoxExt4 = new System.Windows.Forms.CheckBox();
            this.buttonClear = new System.Windows.Forms.Button();
            this.buttonCopy = new System.Windows.Forms.Button();
            this.listBoxLog = new System.Windows.Forms.ListBox();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabelEngine = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelMessage = new System.Windows.Forms.ToolStripStatusLabel();
            this.timer1ms = new System.Windows.Forms.Timer(this.components);
            this.timer1s = new System.Windows.Forms.Timer(this.components);
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelPort
            // 
            this.labelPort.AutoSize = true;
            this.labelPort.Location = new System.Drawing.Point(12, 15);
            this.labelPort.Name = "labelPort";
            this.labelPort.Size = new System.Drawing.Size(26, 12);
            this.labelPort.TabIndex = 0;
            this.labelPort.Text = "Port";
            // 
            // comboBoxPortName
            // 
            this.comboBoxPortName.FormattingEnabled = true;
            this.comboBoxPortName.Location = new System.Drawing.Point(60, 12);
            this.comboBoxPortName.Name = "comboBoxPortName";
            this.comboBoxPortName.Size = new System.Drawing.Size(100, 20);
            this.comboBoxPortName.TabIndex = 1;
            // 
            // labelBaudRate
            // 
            this.labelBaudRate.AutoSize = true;
            this.labelBaudRate.Location = new System.Drawing.Point(170, 15);
            this.labelBaudRate.Name = "labelBaudRate";
            this.labelBaudRate.Size = new System.Drawing.Size(29, 12);
            this.labelBaudRate.TabIndex = 2;
            this.labelBaudRate.Text = "Baud";
            // 
            // comboBoxBaudRate
            // 
            this.comboBoxBaudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxBaudRate.FormattingEnabled = true;
            this.comboBoxBaudRate.Items.AddRange(new object[] {
            "1200",
            "2400",
            "4800",
            "9600",
            "19200",
            "38400",
            "57600",
            "115200"});
            this.comboBoxBaudRate.Location = new System.Drawing.Point(210, 12);
            this.comboBoxBaudRate.Name = "comboBoxBaudRate";
            this.comboBoxBaudRate.Size = new System.Drawing.Size(80, 20);
            this.comboBoxBaudRate.TabIndex = 3;
            // 
            // labelDataBits
            // 
            this.labelDataBits.AutoSize = true;
            this.labelDataBits.Location = new System.Drawing.Point(300, 15);
            this.labelDataBits.Name = "labelDataBits";
            this.labelDataBits.Size = new System.Drawing.Size(28, 12);
            this.labelDataBits.TabIndex = 4;
            this.labelDataBits.Text = "Data";
            // 
            // comboBoxDataBits
            // 
            this.comboBoxDataBits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDataBits.FormattingEnabled = true;
            this.comboBoxDataBits.Items.AddRange(new object[] {
            "5",
            "6",
            "7",
            "8"});
            this.comboBoxDataBits.Location = new System.Drawing.Point(340, 12);
            this.comboBoxDataBits.Name = "comboBoxDataBits";
            this.comboBoxDataBits.Size = new System.Drawing.Size(45, 20);
            this.comboBoxDataBits.TabIndex = 5;
            // 
            // labelParity
            // 
            this.labelParity.AutoSize = true;
            this.labelParity.Location = new System.Drawing.Point(395, 15);
            this.labelParity.Name = "labelParity";
            this.labelParity.Size = new System.Drawing.Size(36, 12);
            this.labelParity.TabIndex = 6;
            this.labelParity.Text = "Parity";
            // 
            // comboBoxParity
            // 
            this.comboBoxParity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxParity.FormattingEnabled = true;
            this.comboBoxParity.Items.AddRange(new object[] {
            "None",
            "Odd",
            "Even",
            "Mark",
            "Space"});
            this.comboBoxParity.Location = new System.Drawing.Point(445, 12);
            this.comboBoxParity.Name = "comboBoxParity";
            this.comboBoxParity.Size = new System.Drawing.Size(75, 20);
            this.comboBoxParity.TabIndex = 7;
            // 
            // labelStopBits
            // 
            this.labelStopBits.AutoSize = true;
            this.labelStopBits.Location = new System.Drawing.Point(12, 43);
            this.labelStopBits.Name = "labelStopBits";
            this.labelStopBits.Size = new System.Drawing.Size(28, 12);
            this.labelStopBits.TabIndex = 8;
            this.labelStopBits.Text = "Stop";
            // 
            // comboBoxStopBits
            // 
            this.comboBoxStopBits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxStopBits.FormattingEnabled = true;
            this.comboBoxStopBits.Items.AddRange(new object[] {
            "One",
            "Two",
            "OnePointFive"});
            this.comboBoxStopBits.Location = new System.Drawing.Point(60, 40);
            this.comboBoxStopBits.Name = "comboBoxStopBits";
            this.comboBoxStopBits.Size = new System.Drawing.Size(100, 20);
            this.comboBoxStopBits.TabIndex = 9;
            // 
            // labelHandshake
            // 
            this.labelHandshake.AutoSize = true;
            this.labelHandshake.Location = new System.Drawing.Point(170, 43);
            this.labelHandshake.Name = "labelHandshake";
            this.labelHandshake.Size = new System.Drawing.Size(27, 12);
            this.labelHandshake.TabIndex = 10;
            this.labelHandshake.Text = "Flow";
            // 
            // comboBoxHandshake
            // 
            this.comboBoxHandshake.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxHandshake.FormattingEnabled = true;
            this.comboBoxHandshake.Items.AddRange(new object[] {
            "None",
            "XOnXOff",
            "RequestToSend",
            "RequestToSendXOnXOff"});
            this.comboBoxHandshake.Location = new System.Drawing.Point(210, 40);
            this.comboBoxHandshake.Name = "comboBoxHandshake";
            this.comboBoxHandshake.Size = new System.Drawing.Size(175, 20);
            this.comboBoxHandshake.TabIndex = 11;
            // 
            // buttonOpen
            // 
            this.buttonOpen.Location = new System.Drawing.Point(445, 38);
            this.buttonOpen.Name = "buttonOpen";
            this.buttonOpen.Size = new System.Drawing.Size(75, 23);
            this.buttonOpen.TabIndex = 12;
            this.buttonOpen.Text = "Open";
            this.buttonOpen.UseVisualStyleBackColor = true;
            this.buttonOpen.Click += new System.EventHandler(this.buttonOpen_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.Enabled = false;
            this.buttonClose.Location = new System.Drawing.Point(526, 38);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(75, 23);
            this.buttonClose.TabIndex = 13;
            this.buttonClose.Text = "Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // textBoxSend
            // 
            this.textBoxSend.Location = new System.Drawing.Point(12, 70);
            this.textBoxSend.Name = "textBoxSend";
            this.textBoxSend.Size = new System.Drawing.Size(427, 19);
            this.textBoxSend.TabIndex = 14;
            // 
            // buttonSend
            // 
            this.buttonSend.Location = new System.Drawing.Point(445, 68);
            this.buttonSend.Name = "buttonSend";
            this.buttonSend.Size = new System.Drawing.Size(75, 23);
            this.buttonSend.TabIndex = 15;
            this.buttonSend.Text = "Send";
            this.buttonSend.UseVisualStyleBackColor = true;
            this.buttonSend.Click += new System.EventHandler(this.buttonSend_Click);
            // 
            // labelLogFolder
            // 
            this.labelLogFolder.AutoSize = true;
            this.labelLogFolder.Location = new System.Drawing.Point(12, 101);
            this.labelLogFolder.Name = "labelLogFolder";
            this.labelLogFolder.Size = new System.Drawing.Size(22, 12);
            this.labelLogFolder.TabIndex = 16;
            this.labelLogFolder.Text = "Log";
            // 
            // textBoxLogFolder
            // 
            this.textBoxLogFolder.Location = new System.Drawing.Point(60, 98);
            this.textBoxLogFolder.Name = "textBoxLogFolder";
            this.textBoxLogFolder.Size = new System.Drawing.Size(280, 19);
            this.textBoxLogFolder.TabIndex = 17;
            // 
            // labelLogFile
            // 
            this.labelLogFile.AutoEllipsis = true;
            this.labelLogFile.Location = new System.Drawing.Point(350, 101);
            this.labelLogFile.Name = "labelLogFile";
            this.labelLogFile.Size = new System.Drawing.Size(90, 12);
            this.labelLogFile.TabIndex = 18;
            this.labelLogFile.Text = "";
            // 
            // buttonLogStart
            // 
            this.buttonLogStart.Location = new System.Drawing.Point(445, 96);
            this.buttonLogStart.Name = "buttonLogStart";
            this.buttonLogStart.Size = new System.Drawing.Size(75, 23);
            this.buttonLogStart.TabIndex = 19;
            this.buttonLogStart.Text = "Start";
            this.buttonLogStart.UseVisualStyleBackColor = true;
            this.buttonLogStart.Click += new System.EventHandler(this.buttonLogStart_Click);
            // 
            // buttonLogStop
            // 
            this.buttonLogStop.Location = new System.Drawing.Point(526, 96);
            this.buttonLogStop.Name = "buttonLogStop";
            this.buttonLogStop.Size = new System.Drawing.Size(75, 23);
            this.buttonLogStop.TabIndex = 20;
            this.buttonLogStop.Text = "Stop";
            this.buttonLogStop.UseVisualStyleBackColor = true;
            this.buttonLogStop.Click += new System.EventHandler(this.buttonLogStop_Click);
            // 
            // labelScriptPath
            // 
            this.labelScriptPath.AutoSize = true;
            this.labelScriptPath.Location = new System.Drawing.Point(12, 129);
            this.labelScriptPath.Name = "labelScriptPath";
            this.labelScriptPath.Size = new System.Drawing.Size(36, 12);
            this.labelScriptPath.TabIndex = 21;
            this.labelScriptPath.Text = "Script";
            // 
            // textBoxScriptPath
            // 
            this.textBoxScriptPath.Location = new System.Drawing.Point(60, 126);
            this.textBoxScriptPath.Name = "textBoxScriptPath";
            this.textBoxScriptPath.Size = new System.Drawing.Size(379, 19);
            this.textBoxScriptPath.TabIndex = 22;
            this.textBoxScriptPath.Validated += new System.EventHandler(this.textBoxScriptPath_Validated);
            // 
            // buttonScriptStart
            // 
            this.buttonScriptStart.Location = new System.Drawing.Point(445, 124);
            this.buttonScriptStart.Name = "buttonScriptStart";
            this.buttonScriptStart.Size = new System.Drawing.Size(75, 23);
            this.buttonScriptStart.TabIndex = 23;
            this.buttonScriptStart.Text = "Start";
            this.buttonScriptStart.UseVisualStyleBackColor = true;
            this.buttonScriptStart.Click += new System.EventHandler(this.buttonScriptStart_Click);
            // 
            // buttonScriptStop
            // 
            this.buttonScriptStop.Location = new System.Drawing.Point(526, 124);
            this.buttonScriptStop.Name = "buttonScriptStop";
            this.buttonScriptStop.Size = new System.Drawing.Size(75, 23);
            this.buttonScriptStop.TabIndex = 24;
            this.buttonScriptStop.Text = "Stop";
            this.buttonScriptStop.UseVisualStyleBackColor = true;
            this.buttonScriptStop.Click += new System.EventHandler(this.buttonScriptStop_Click);
            // 
            // checkBoxExt1
            // 
            this.checkBoxExt1.AutoSize = true;
            this.checkBoxExt1.Location = new System.Drawing.Point(12, 156);
            this.checkBoxExt1.Name = "checkBoxExt1";
            this.checkBoxExt1.Size = new System.Drawing.Size(50, 16);
            this.checkBoxExt1.TabIndex = 25;
            this.checkBoxExt1.Text = "EXT1";
            this.checkBoxExt1.UseVisualStyleBackColor = true;
            this.checkBoxExt1.CheckedChanged += new System.EventHandler(this.checkBoxExt_CheckedChanged);
            // 
            // checkBoxExt2
            // 
            this.checkBoxExt2.AutoSize = true;
            this.checkBoxExt2.Location = new System.Drawing.Point(80, 156);
            this.checkBoxExt2.Name = "checkBoxExt2";
            this.checkBoxExt2.Size = new System.Drawing.Size(50, 16);
            this.checkBoxExt2.TabIndex = 26;
            this.checkBoxExt2.Text = "EXT2";
            this.checkBoxExt2.UseVisualStyleBackColor = true;
            this.checkBoxExt2.CheckedChanged += new System.EventHandler(this.checkBoxExt_CheckedChanged);
            // 
            // checkBoxExt3
            // 
            this.checkBoxExt3.AutoSize = true;
            this.checkBoxExt3.Location = new System.Drawing.Point(148, 156);
            this.checkBoxExt3.Name = "checkBoxExt3";
            this.checkBoxExt3.Size = new System.Drawing.Size(50, 16);
            this.checkBoxExt3.TabIndex = 27;
            this.checkBoxExt3.Text = "EXT3";
            this.checkBoxExt3.UseVisualStyleBackColor = true;
            this.checkBoxExt3.CheckedChanged += new System.EventHandler(this.checkBoxExt_CheckedChanged);
            // 
            // checkBoxExt4
            // 
            this.checkBoxExt4.AutoSize = true;
            this.checkBoxExt4.Location = new System.Drawing.Point(216, 156);
            this.checkBoxExt4.Name = "checkBoxExt4";
            this.checkBoxExt4.Size = new System.Drawing.Size(50, 16);
            this.checkBoxExt4.TabIndex = 28;
            this.checkBoxExt4.Text = "EXT4";
            this.checkBoxExt4.UseVisualStyleBackColor = true;
            this.checkBoxExt4.CheckedChanged += new System.EventHandler(this.checkBoxExt_CheckedChanged);
            // 
            // buttonClear
            // 
            this.buttonClear.Location = new System.Drawing.Point(445, 152);
            this.buttonClear.Name = "buttonClear";
            this.buttonClear.Size = new System.Drawing.Size(75, 23);
            this.buttonClear.TabIndex = 29;
            this.buttonClear.Text = "Clear";
            this.buttonClear.UseVisualStyleBackColor = true;
            this.buttonClear.Click += new System.EventHandler(this.buttonClear_Click);
            // 
            // buttonCopy
            // 
            this.buttonCopy.Location = new System.Drawing.Point(526, 152);
            this.buttonCopy.Name = "buttonCopy";
            this.buttonCopy.Size = new System.Drawing.Size(75, 23);
            this.buttonCopy.TabIndex = 30;
            this.buttonCopy.Text = "Copy";
            this.buttonCopy.UseVisualStyleBackColor = true;
            this.buttonCopy.Click += new System.EventHandler(this.buttonCopy_Click);
            // 
            // listBoxLog
            // 
            this.listBoxLog.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listBoxLog.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listBoxLog.FormattingEnabled = true;
            this.listBoxLog.HorizontalScrollbar = true;
            this.listBoxLog.IntegralHeight = false;
            this.listBoxLog.ItemHeight = 12;
            this.listBoxLog.Location = new System.Drawing.Point(12, 181);
            this.listBoxLog.Name = "listBoxLog";
            this.listBoxLog.Size = new System.Drawing.Size(589, 244);
            this.listBoxLog.TabIndex = 31;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabelEngine,
            this.toolStripStatusLabelMessage});
            this.statusStrip1.Location = new System.Drawing.Point(0, 428);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(613, 22);
            this.statusStrip1.TabIndex = 32;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabelEngine
            // 
            this.toolStripStatusLabelEngine.Name = "toolStripStatusLabelEngine";
            this.toolStripStatusLabelEngine.Size = new System.Drawing.Size(35, 17);
            this.toolStripStatusLabelEngine.Text = "STOP";
            // 
            // toolStripStatusLabelMessage
            // 
            this.toolStripStatusLabelMessage.Name = "toolStripStatusLabelMessage";
            this.toolStripStatusLabelMessage.Size = new System.Drawing.Size(0, 17);
            // 
            // timer1ms
            // 
            this.timer1ms.Enabled = true;
            this.timer1ms.Interval = 1;
            this.timer1ms.Tick += new System.EventHandler(this.timer1ms_Tick);
            // 
            // timer1s
            // 
            this.timer1s.Enabled = true;
            this.timer1s.Interval = 1000;
            this.timer1s.Tick += new System.EventHandler(this.timer1s_Tick);
            // 
            // serialPort1
            // 
            this.serialPort1.PinChanged += new System.IO.Ports.SerialPinChangedEventHandler(this.serialPort1_PinChanged);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(613, 450);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.listBoxLog);
            this.Controls.Add(this.buttonCopy);
            this.Controls.Add(this.buttonClear);
            this.Controls.Add(this.checkBoxExt4);
            this.Controls.Add(this.checkBoxExt3);
            this.Controls.Add(this.checkBoxExt2);
            this.Controls.Add(this.checkBoxExt1);
            this.Controls.Add(this.buttonScriptStop);
            this.Controls.Add(this.buttonScriptStart);
            this.Controls.Add(this.textBoxScriptPath);
            this.Controls.Add(this.labelScriptPath);
            this.Controls.Add(this.buttonLogStop);
            this.Controls.Add(this.buttonLogStart);
            this.Controls.Add(this.labelLogFile);
            this.Controls.Add(this.textBoxLogFolder);
            this.Controls.Add(this.labelLogFolder);
            this.Controls.Add(this.buttonSend);
            this.Controls.Add(this.textBoxSend);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.buttonOpen);
            this.Controls.Add(this.comboBoxHandshake);
            this.Controls.Add(this.labelHandshake);
            this.Controls.Add(this.comboBoxStopBits);
            this.Controls.Add(this.labelStopBits);
            this.Controls.Add(this.comboBoxParity);
            this.Controls.Add(this.labelParity);
            this.Controls.Add(this.comboBoxDataBits);
            this.Controls.Add(this.labelDataBits);
            this.Controls.Add(this.comboBoxBaudRate);
            this.Controls.Add(this.labelBaudRate);
            this.Controls.Add(this.comboBoxPortName);
            this.Controls.Add(this.labelPort);
            this.Name = "MainForm";
            this.Text = "CMLogger2";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelPort;
        private System.Windows.Forms.ComboBox comboBoxPortName;
        private System.Windows.Forms.Label labelBaudRate;
        private System.Windows.Forms.ComboBox comboBoxBaudRate;
        private System.Windows.Forms.Label labelDataBits;
        private System.Windows.Forms.ComboBox comboBoxDataBits;
        private System.Windows.Forms.Label labelParity;
        private System.Windows.Forms.ComboBox comboBoxParity;
        private System.Windows.Forms.Label labelStopBits;
        private System.Windows.Forms.ComboBox comboBoxStopBits;
        private System.Windows.Forms.Label labelHandshake;
        private System.Windows.Forms.ComboBox comboBoxHandshake;
        private System.Windows.Forms.Button buttonOpen;
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.TextBox textBoxSend;
        private System.Windows.Forms.Button buttonSend;
        private System.Windows.Forms.Label labelLogFolder;
        private System.Windows.Forms.TextBox textBoxLogFolder;
        private System.Windows.Forms.Label labelLogFile;
        private System.Windows.Forms.Button buttonLogStart;
        private System.Windows.Forms.Button buttonLogStop;
        private System.Windows.Forms.Label labelScriptPath;
        private System.Windows.Forms.TextBox textBoxScriptPath;
        private System.Windows.Forms.Button buttonScriptStart;
        private System.Windows.Forms.Button buttonScriptStop;
        private System.Windows.Forms.CheckBox checkBoxExt1;
        private System.Windows.Forms.CheckBox checkBoxExt2;
        private System.Windows.Forms.CheckBox checkBoxExt3;
        private System.Windows.Forms.CheckBox checkBoxExt4;
        private System.Windows.Forms.Button buttonClear;
        private System.Windows.Forms.Button buttonCopy;
        private System.Windows.Forms.ListBox listBoxLog;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelEngine;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelMessage;
        private System.Windows.Forms.Timer timer1ms;
        private System.Windows.Forms.Timer timer1s;
        private System.IO.Ports.SerialPort serialPort1;
    }
}
