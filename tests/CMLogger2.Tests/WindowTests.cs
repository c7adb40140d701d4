/*
 * Drives MainForm through its own controls, found by name, while the test plays the device on the
 * other end of a pseudo-terminal pair. Each test body runs on a fresh STA thread that shows the
 * form and pumps its messages through Until. Results are read back from the log list box, the
 * status strip, the private serial port, the log folder and the saved settings. All tests use the
 * same fixed port pair, static settings and LoggingFile.m_sFileExt, which is why the assembly
 * turns off parallel test runs.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Bridge;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CMLogger2.Tests
{
    /// <summary>
    /// The jobs through the window as Program builds it. The port is the null-modem stand-in:
    /// the window opens /tmp/ttyCM0 and the test plays the device on /tmp/ttyCM1.
    /// </summary>
    public class WindowTests
    {
        private const string PORT = "/tmp/ttyCM0";
        private const string PEER = "/tmp/ttyCM1";

        /// <summary>
        /// Runs the body on a dedicated STA thread, as WinForms and the clipboard require. Any
        /// exception is caught there and rethrown on the test thread with its original stack trace.
        /// The form is closed afterwards unless the body already disposed it, as
        /// EditedSettingsAreSavedOnExit does.
        /// </summary>
        private static void Run(Action<MainForm> body)
        {
            Exception error = null;
            Thread thread = new Thread(() =>
            {
                MainForm form = new MainForm();
                try
                {
                    form.Show();
                    body(form);
                }
                catch (Exception ex)
                {
                    error = ex;
                }
                finally
                {
                    if (!form.IsDisposed)
                    {
                        form.Close();
                    }
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            if (error != null)
            {
                ExceptionDispatchInfo.Capture(error).Throw();
            }
        }

        private static T Get<T>(Form form, string name) where T : Control
        {
            // Searches nested containers too, and Single throws when the name matches no control
            // or more than one.
            return (T)form.Controls.Find(name, true).Single();
        }

        private static string Status(Form form, string name)
        {
            return Get<StatusStrip>(form, "statusStrip1").Items[name].Text;
        }

        private static SerialPort Port(Form form)
        {
            // The port is a private field, so it is read by reflection to check IsOpen, RtsEnable
            // and StopBits.
            return (SerialPort)typeof(MainForm).GetField("serialPort1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        private static bool Until(Func<bool> condition)
        {
            // Polls every 5 ms for up to 3 seconds. DoEvents lets the form handle queued work,
            // such as bytes arriving from the port, while the test waits.
            for (DateTime end = DateTime.Now.AddSeconds(3); !condition() && DateTime.Now < end; Thread.Sleep(5))
            {
                Application.DoEvents();
            }
            // The condition is checked once more, so a result that comes true right at the
            // deadline still counts.
            return condition();
        }

        private static string LastLine(Form form)
        {
            ListBox listBox = Get<ListBox>(form, "listBoxLog");
            // Trailing spaces are trimmed, so a line that ends before 16 bytes compares by its
            // content alone.
            return listBox.Items.Count == 0 ? "" : ((string)listBox.Items[listBox.Items.Count - 1]).TrimEnd();
        }

        private static void Open(Form form, string port)
        {
            Get<ComboBox>(form, "comboBoxPortName").Text = port;
            // A pty has no parity: Mono reads the settings back, and Open fails on any but None.
            Get<ComboBox>(form, "comboBoxParity").Text = "None";
            Get<Button>(form, "buttonOpen").PerformClick();
        }

        private static void PeerWrite(params byte[] bytes)
        {
            // A buffer size of 1 keeps the stream from buffering, so the bytes reach the pty
            // during Write.
            using (FileStream peer = new FileStream(PEER, FileMode.Open, FileAccess.Write, FileShare.ReadWrite, 1))
            {
                peer.Write(bytes, 0, bytes.Length);
            }
        }

        /// <summary>
        /// The reader is opened and its task started before cause runs, so bytes the form writes
        /// right away are not missed. The task keeps reading until count bytes have arrived, since
        /// one Read may return fewer.
        /// </summary>
        private static byte[] PeerRead(int count, Action cause)
        {
            FileStream peer = new FileStream(PEER, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1);
            Task<byte[]> read = Task.Run(() =>
            {
                byte[] bytes = new byte[count];
                for (int n = 0; n < count; n += peer.Read(bytes, n, count - n))
                {
                }
                return bytes;
            });
            cause();
            // A reader still blocked is left open: closing it under a blocked read would hang.
            Assert.True(Until(() => read.IsCompleted), "nothing came out of " + PEER);
            peer.Dispose();
            return read.Result;
        }

        private static string NewFolder()
        {
            return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
        }

        [Fact]
        public void PortOpensAndCloses()
        {
            Run(form =>
            {
                Open(form, PORT);
                Assert.True(Port(form).IsOpen);
                // While the port is open the Open button is disabled, and Close enables it again.
                Assert.False(Get<Button>(form, "buttonOpen").Enabled);

                Get<Button>(form, "buttonClose").PerformClick();
                Assert.False(Port(form).IsOpen);
                Assert.True(Get<Button>(form, "buttonOpen").Enabled);
            });
        }

        [Fact]
        public void PortThatCannotOpenGivesAMessageAndStaysClosed()
        {
            Run(form =>
            {
                string message = null;
                // The failed open shows a modal message box that blocks PerformClick. This timer
                // still ticks inside the box's message loop, records the caption of every other
                // open form and closes it, so Open returns.
                System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 200 };
                closer.Tick += (s, e) =>
                {
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f != form).ToArray())
                    {
                        message = box.Text;
                        box.Close();
                    }
                };
                closer.Start();
                Open(form, "/tmp/ttyCM-missing");
                closer.Stop();

                Assert.Equal("CMLogger2", message);
                Assert.False(Port(form).IsOpen);
                Assert.True(Get<Button>(form, "buttonOpen").Enabled);
            });
        }

        [Fact]
        public void ReceivedBytesShowAsRLine()
        {
            Run(form =>
            {
                Open(form, PORT);
                PeerWrite(0x41, 0x42);

                // The second argument puts the actual last line into the failure message.
                Assert.True(Until(() => LastLine(form).StartsWith("R: 41 42")), LastLine(form));
                // Both bytes land on one R line, and their characters start at column 51.
                Assert.Equal("AB", LastLine(form).Substring(51));
            });
        }

        [Fact]
        public void SendWritesTypedHexOnlyWhileOpen()
        {
            Run(form =>
            {
                Get<TextBox>(form, "textBoxSend").Text = "1 AB";
                Get<Button>(form, "buttonSend").PerformClick();
                // With the port closed, Send writes nothing and adds no line.
                Assert.Equal("", LastLine(form));

                Open(form, PORT);
                // "1 AB" is parsed as 0x01 0xAB, written to the port and shown as an S line.
                byte[] sent = PeerRead(2, () => Get<Button>(form, "buttonSend").PerformClick());

                Assert.Equal(new byte[] { 0x01, 0xAB }, sent);
                Assert.StartsWith("S: 01 AB", LastLine(form));
            });
        }

        [Fact]
        public void ReceivedBytesGoToTheLogFile()
        {
            string dir = NewFolder();
            Run(form =>
            {
                // An empty folder makes Start fail, and the label shows the error name instead of
                // a file name.
                Get<TextBox>(form, "textBoxLogFolder").Text = "";
                Get<Button>(form, "buttonLogStart").PerformClick();
                Assert.Equal("ERROR_NOT_EXIST_DIRECTORY", Get<Label>(form, "labelLogFile").Text);

                Get<TextBox>(form, "textBoxLogFolder").Text = dir;
                Get<Button>(form, "buttonLogStart").PerformClick();
                Assert.Equal("0000.LOG", Get<Label>(form, "labelLogFile").Text);

                Open(form, PORT);
                PeerWrite(0x4C, 0x47);
                Assert.True(Until(() => LastLine(form).StartsWith("R: 4C 47")));
                // Stopping the log closes the file, so the test thread can read it once Run
                // returns. The file holds only the raw received bytes.
                Get<Button>(form, "buttonLogStop").PerformClick();
            });

            Assert.Equal(new byte[] { 0x4C, 0x47 }, File.ReadAllBytes(Path.Combine(dir, "0000.LOG")));
        }

        [Fact]
        public void ViewCopiesAndClears()
        {
            Run(form =>
            {
                // The engine may hand a value wider than a byte; the view shows its low 8 bits.
                ToCs.ReceivedByteView(0x143);
                Assert.StartsWith("R: 43", LastLine(form));
                Get<Button>(form, "buttonCopy").PerformClick();
                // Copy puts each list line on the clipboard followed by a newline.
                Assert.Equal(Get<ListBox>(form, "listBoxLog").Items[0] + Environment.NewLine, Clipboard.GetText());

                Get<Button>(form, "buttonClear").PerformClick();
                Assert.Empty(Get<ListBox>(form, "listBoxLog").Items);
            });
        }

        [Fact]
        public void ScriptPathChangeRenewsAndStartStopShowTheState()
        {
            Run(form =>
            {
                TextBox path = Get<TextBox>(form, "textBoxScriptPath");
                // Moving focus away after an edit is what sends the path change to the engine, and
                // its status message appears in the strip.
                path.Focus();
                path.Text = path.Text + "x";
                Get<Button>(form, "buttonScriptStart").Focus();
                Assert.Equal("Script renewed", Status(form, "toolStripStatusLabelMessage"));

                Get<Button>(form, "buttonScriptStart").PerformClick();
                Assert.Equal("RUN", Status(form, "toolStripStatusLabelEngine"));
                Get<Button>(form, "buttonScriptStop").PerformClick();
                Assert.Equal("STOP", Status(form, "toolStripStatusLabelEngine"));
            });
        }

        [Fact]
        public void ClockTickHandsTheEngineTheTwoDigitYear()
        {
            Run(form =>
            {
                Regex clock = new Regex(@"^\d\d/\d\d/\d\d \d\d:\d\d:\d\d$");

                // The clock is driven by a form timer, so the test waits for the first tick. The
                // engine receives the year as two digits, as the yy format shows.
                Assert.True(Until(() => clock.IsMatch(Status(form, "toolStripStatusLabelMessage"))));
                Assert.StartsWith(DateTime.Now.ToString("yy/MM/dd "), Status(form, "toolStripStatusLabelMessage"));
            });
        }

        [Fact]
        public void ExtCheckBoxesSetTheSignalLevel()
        {
            Run(form =>
            {
                CheckBox ext2 = Get<CheckBox>(form, "checkBoxExt2");

                // checkBoxExt2 is signal 0x02; checked sends level 1, unchecked sends level 0.
                ext2.Checked = true;
                Assert.Equal("Signal 0x02 level 1", Status(form, "toolStripStatusLabelMessage"));
                ext2.Checked = false;
                Assert.Equal("Signal 0x02 level 0", Status(form, "toolStripStatusLabelMessage"));
            });
        }

        [Fact]
        public void EngineRequestsDriveThePort()
        {
            Run(form =>
            {
                Open(form, PORT);
                Get<Button>(form, "buttonScriptStart").PerformClick();
                // Once the engine has started, each received byte comes back as a send request. So
                // the byte the peer writes is echoed to the peer and shown as an S line.
                byte[] echo = PeerRead(1, () => PeerWrite(0x5A));
                Assert.Equal(new byte[] { 0x5A }, echo);
                Assert.StartsWith("S: 5A", LastLine(form));

                // These calls come from the engine side and change the open port directly.
                ToCs.RtsControl(false);
                Assert.False(Port(form).RtsEnable);
                ToCs.ChangeStopBits((int)CFG.STOPBITS_2);
                Assert.Equal(StopBits.Two, Port(form).StopBits);
                ToCs.ChangeStopBits(1);
                Assert.Equal(StopBits.One, Port(form).StopBits);
            });
        }

        [Fact]
        public unsafe void EngineRequestsDriveTheLogFile()
        {
            string dir = NewFolder();
            Run(form =>
            {
                Get<TextBox>(form, "textBoxLogFolder").Text = dir;
                Get<Button>(form, "buttonLogStart").PerformClick();
                // FileChange after Start moves from 0000.LOG to the next number.
                ToCs.FileChange();
                Assert.Equal("0001.LOG", Get<Label>(form, "labelLogFile").Text);

                // SetLogFileExt takes a zero-terminated sbyte string, and fixed pins the array
                // while the pointer is used.
                fixed (sbyte* ext = new sbyte[] { (sbyte)'T', (sbyte)'X', (sbyte)'T', 0 })
                {
                    ToCs.SetLogFileExt(ext);
                }
                Get<Button>(form, "buttonLogStop").PerformClick();
                Get<Button>(form, "buttonLogStart").PerformClick();
                // The new extension takes effect at the next Start, so 0000.TXT is free again. The
                // static extension is reset before the assert, so a failure cannot leak "TXT" into
                // other tests.
                LoggingFile.m_sFileExt = "LOG";
                Assert.Equal("0000.TXT", Get<Label>(form, "labelLogFile").Text);

                // With the folder gone, a file change reports the missing directory on the label.
                Directory.Delete(dir, true);
                ToCs.FileChange();
                Assert.Equal("ERROR_NOT_EXIST_DIRECTORY", Get<Label>(form, "labelLogFile").Text);
            });
        }

        [Fact]
        public void EditedSettingsAreSavedOnExit()
        {
            Run(form =>
            {
                Get<ComboBox>(form, "comboBoxBaudRate").Text = "19200";
                Get<ComboBox>(form, "comboBoxParity").Text = "Even";
                // Closing the form saves the edited settings, and Run then skips its own Close
                // because the form is already disposed.
                form.Close();
            });

            // Reload reads back what was saved, and Reset afterwards restores the defaults, so
            // later tests start from the same settings.
            Properties.Settings.Default.Reload();
            Assert.Equal(19200, Properties.Settings.Default.CommBaudRate);
            Assert.Equal(Parity.Even, Properties.Settings.Default.CommParity);
            Properties.Settings.Default.Reset();
        }
    }
}
