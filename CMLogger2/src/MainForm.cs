/*
 * Connects a serial port to an engine reached through ToCpp, a list-box log view and a log file.
 * Each 1 ms tick drains the port's received bytes into ToCpp.OnReceivedByte and drives the
 * script's timers. The engine answers through ToCs events: bytes to show, blocks to log, bytes to
 * send, status text, RTS, stop bits and log-file changes. Those handlers are attached in
 * MainForm_Load and detached in MainForm_FormClosing, so the two lists must stay paired. Port and
 * log settings are loaded into the controls on load and written back on Open and on closing.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using Bridge;

namespace CMLogger2
{
    public partial class MainForm : Form
    {
        private LogViewer m_LogViewer;
        private LoggingFile m_LoggingFile;

        public MainForm()
        {
            InitializeComponent();

            // listBoxLog exists only after InitializeComponent, so the viewer must be built after
            // it.
            m_LogViewer = new LogViewer(this.listBoxLog);
            m_LoggingFile = new LoggingFile();
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            // The saved port name is shown even if that port is not present now, because this
            // combo is not a DropDownList.
            comboBoxPortName.Items.AddRange(SerialPort.GetPortNames());
            comboBoxPortName.Text = Properties.Settings.Default.CommName;
            comboBoxBaudRate.Text = Properties.Settings.Default.CommBaudRate.ToString();
            comboBoxDataBits.Text = Properties.Settings.Default.CommDataBits.ToString();
            // Enum names from ToString match the combo items, such as Parity.None giving "None",
            // and StoreSettings parses them back.
            comboBoxParity.Text = Properties.Settings.Default.CommParity.ToString();
            comboBoxStopBits.Text = Properties.Settings.Default.CommStopBits.ToString();
            comboBoxHandshake.Text = Properties.Settings.Default.CommHandshake.ToString();
            textBoxLogFolder.Text = Properties.Settings.Default.LogfilePath;
            textBoxScriptPath.Text = Properties.Settings.Default.ScriptPath;

            ToCs.Ev_ReceivedByteView += ToCs_Ev_ReceivedByteView;
            ToCs.Ev_BlockLogging += ToCs_Ev_BlockLogging;
            ToCs.Ev_SendRequestByte += SendByte;
            ToCs.Ev_StatusMessage += ToCs_Ev_StatusMessage;
            ToCs.Ev_UpdateEngineState += ToCs_Ev_UpdateEngineState;
            ToCs.Ev_RtsControl += ToCs_Ev_RtsControl;
            ToCs.Ev_ChangeStopBits += ToCs_Ev_ChangeStopBits;
            ToCs.Ev_FileChange += ToCs_Ev_FileChange;
            ToCs.Ev_SetLogFileExt += ToCs_Ev_SetLogFileExt;
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The script is stopped, then the log file and port are closed, and only then are the
            // control values stored and saved.
            ToCpp.ScriptStop();
            m_LoggingFile.Stop();
            serialPort1.Close();
            StoreSettings();
            Properties.Settings.Default.Save();

            ToCs.Ev_ReceivedByteView -= ToCs_Ev_ReceivedByteView;
            ToCs.Ev_BlockLogging -= ToCs_Ev_BlockLogging;
            ToCs.Ev_SendRequestByte -= SendByte;
            ToCs.Ev_StatusMessage -= ToCs_Ev_StatusMessage;
            ToCs.Ev_UpdateEngineState -= ToCs_Ev_UpdateEngineState;
            ToCs.Ev_RtsControl -= ToCs_Ev_RtsControl;
            ToCs.Ev_ChangeStopBits -= ToCs_Ev_ChangeStopBits;
            ToCs.Ev_FileChange -= ToCs_Ev_FileChange;
            ToCs.Ev_SetLogFileExt -= ToCs_Ev_SetLogFileExt;
        }

        /// <summary>
        /// Copies every serial and log-folder control into the settings, parsing text back to
        /// numbers and enums. An empty or non-numeric combo makes int.Parse throw. ScriptPath is
        /// not copied here; textBoxScriptPath_Validated stores it.
        /// </summary>
        private void StoreSettings()
        {
            Properties.Settings.Default.CommName = comboBoxPortName.Text;
            Properties.Settings.Default.CommBaudRate = int.Parse(comboBoxBaudRate.Text);
            Properties.Settings.Default.CommDataBits = int.Parse(comboBoxDataBits.Text);
            Properties.Settings.Default.CommParity = (Parity)Enum.Parse(typeof(Parity), comboBoxParity.Text);
            Properties.Settings.Default.CommStopBits = (StopBits)Enum.Parse(typeof(StopBits), comboBoxStopBits.Text);
            Properties.Settings.Default.CommHandshake = (Handshake)Enum.Parse(typeof(Handshake), comboBoxHandshake.Text);
            Properties.Settings.Default.LogfilePath = textBoxLogFolder.Text;
        }

        /// <summary>
        /// Button state follows IsOpen, so after a failed Open the Open button stays enabled.
        /// </summary>
        private void UpdatePortState()
        {
            buttonOpen.Enabled = !serialPort1.IsOpen;
            buttonClose.Enabled = serialPort1.IsOpen;
        }

        private void buttonOpen_Click(object sender, EventArgs e)
        {
            // StoreSettings runs outside the try, so a parse exception from it is not caught by
            // the handler below.
            StoreSettings();

            try
            {
                serialPort1.PortName = Properties.Settings.Default.CommName;
                serialPort1.BaudRate = Properties.Settings.Default.CommBaudRate;
                serialPort1.DataBits = Properties.Settings.Default.CommDataBits;
                serialPort1.Parity = Properties.Settings.Default.CommParity;
                serialPort1.StopBits = Properties.Settings.Default.CommStopBits;
                serialPort1.Handshake = Properties.Settings.Default.CommHandshake;
                serialPort1.Open();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // This runs whether Open succeeded or threw, so the buttons match the port's real
            // state.
            UpdatePortState();
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            serialPort1.Close();
            UpdatePortState();
        }

        /// <summary>
        /// Also the handler for the engine's send requests. With the port closed the byte is
        /// dropped and not echoed, and it is echoed only after Write returns.
        /// </summary>
        private void SendByte(byte c)
        {
            if (serialPort1.IsOpen)
            {
                serialPort1.Write(new byte[] { c }, 0, 1);
                m_LogViewer.OnSentByte(c);
            }
        }

        private void buttonSend_Click(object sender, EventArgs e)
        {
            // Each parsed byte goes through SendByte one at a time, so nothing is sent or shown
            // while the port is closed.
            foreach (byte c in HexToBytes.Parse(textBoxSend.Text))
            {
                SendByte(c);
            }
        }

        private void buttonLogStart_Click(object sender, EventArgs e)
        {
            Properties.Settings.Default.LogfilePath = textBoxLogFolder.Text;
            m_LoggingFile.DirectoryName = textBoxLogFolder.Text;

            ShowLogFileResult(m_LoggingFile.Start());
        }

        private void ShowLogFileResult(int result)
        {
            // The int result is compared with RESULT.SUCCESS. On success the label shows the new
            // file name, otherwise the name of the matching RESULT member.
            labelLogFile.Text = (result == (int)LoggingFile.RESULT.SUCCESS) ? m_LoggingFile.FileName : ((LoggingFile.RESULT)result).ToString();
        }

        private void buttonLogStop_Click(object sender, EventArgs e)
        {
            m_LoggingFile.Stop();
            labelLogFile.Text = "";
        }

        private void textBoxScriptPath_Validated(object sender, EventArgs e)
        {
            // The script is renewed only when the path actually changed, so leaving the box with
            // the same text does nothing.
            if (textBoxScriptPath.Text != Properties.Settings.Default.ScriptPath)
            {
                Properties.Settings.Default.ScriptPath = textBoxScriptPath.Text;
                ToCpp.ScriptRenew();
            }
        }

        private void buttonScriptStart_Click(object sender, EventArgs e)
        {
            ToCpp.ScriptStart();
        }

        private void buttonScriptStop_Click(object sender, EventArgs e)
        {
            ToCpp.ScriptStop();
        }

        private void checkBoxExt_CheckedChanged(object sender, EventArgs e)
        {
            // All four EXT boxes share this handler, and any sender other than the first three
            // maps to EXT4.
            uint signal = (sender == checkBoxExt1) ? EX_SIGNAL.EXT1 :
                          (sender == checkBoxExt2) ? EX_SIGNAL.EXT2 :
                          (sender == checkBoxExt3) ? EX_SIGNAL.EXT3 : EX_SIGNAL.EXT4;

            ToCpp.OnSetSignalLevel(signal, ((CheckBox)sender).Checked ? EX_SIGNAL.LEVEL_ON : EX_SIGNAL.LEVEL_OFF);
        }

        private void serialPort1_PinChanged(object sender, SerialPinChangedEventArgs e)
        {
            // Raised on a worker thread; the engine is called from the UI thread only.
            if (e.EventType == SerialPinChange.CtsChanged)
            {
                // CtsHolding is read here on the worker thread, so the level is captured before
                // the call is queued. BeginInvoke returns without waiting for the UI thread.
                uint level = serialPort1.CtsHolding ? EX_SIGNAL.LEVEL_ON : EX_SIGNAL.LEVEL_OFF;

                this.BeginInvoke((MethodInvoker)(() => ToCpp.OnSetSignalLevel(EX_SIGNAL.CTS, level)));
            }
        }

        private void buttonClear_Click(object sender, EventArgs e)
        {
            m_LogViewer.Clear();
        }

        private void buttonCopy_Click(object sender, EventArgs e)
        {
            m_LogViewer.CopyClipboard();
        }

        private void timer1ms_Tick(object sender, EventArgs e)
        {
            // Mono raises no DataReceived, so every waiting byte is read here.
            while (serialPort1.IsOpen && (serialPort1.BytesToRead > 0))
            {
                ToCpp.OnReceivedByte((byte)serialPort1.ReadByte());
            }

            // These script calls run on every tick, whether or not the port is open.
            ToCpp.ScriptOn1msTimer();
            ToCpp.ScriptOnCyclic();
        }

        private void timer1s_Tick(object sender, EventArgs e)
        {
            // Passes the current local time once per second.
            ToCpp.ScriptOn1SRtcTimer(DateTime.Now);
        }

        private void ToCs_Ev_ReceivedByteView(int c)
        {
            // The engine hands the byte on widened to int; the view takes a byte's value.
            m_LogViewer.OnReceiveByte(c & 0xFF);
        }

        private void ToCs_Ev_BlockLogging(byte[] blk)
        {
            foreach (byte b in blk)
            {
                // The block is handed to the log file one byte at a time.
                m_LoggingFile.OnReceiveByte(b);
            }
        }

        private void ToCs_Ev_StatusMessage(string status)
        {
            toolStripStatusLabelMessage.Text = status;
        }

        private void ToCs_Ev_UpdateEngineState(bool busy)
        {
            toolStripStatusLabelEngine.Text = busy ? "RUN" : "STOP";
        }

        private void ToCs_Ev_RtsControl(bool rts)
        {
            serialPort1.RtsEnable = rts;
        }

        private void ToCs_Ev_ChangeStopBits(int n)
        {
            // Only CFG.STOPBITS_2 selects Two; any other value selects One. This changes the open
            // port but not comboBoxStopBits or the saved settings.
            serialPort1.StopBits = (n == CFG.STOPBITS_2) ? StopBits.Two : StopBits.One;
        }

        private void ToCs_Ev_FileChange()
        {
            // The result is shown the same way as for a manual start, so the label shows the new
            // file name or the failure name.
            ShowLogFileResult(m_LoggingFile.FileChange());
        }

        private void ToCs_Ev_SetLogFileExt(string ext)
        {
            // m_sFileExt is static, so the value is shared by every LoggingFile instance, not only
            // m_LoggingFile.
            LoggingFile.m_sFileExt = ext;
        }
    }
}
