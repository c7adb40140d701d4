/*
 * Unit tests for three parts used without the window: HexToBytes.Parse turns typed hex into bytes,
 * LogViewer formats received and sent bytes into list box lines, and LoggingFile picks numbered
 * log file names in a folder.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace CMLogger2.Tests
{
    public class PartsTests
    {
        /// <summary>
        /// The "ABC" case shows a byte is cut after two digits, so the lone trailing C becomes
        /// 0x0C.
        /// </summary>
        [Theory]
        [InlineData("1 AB", new byte[] { 0x01, 0xAB })]
        [InlineData("ABC", new byte[] { 0xAB, 0x0C })]
        [InlineData("", new byte[0])]
        public void HexToBytesSplitsOnSeparatorsAndAfterTwoDigits(string text, byte[] expected)
        {
            Assert.Equal(expected, HexToBytes.Parse(text));
        }

        [Fact]
        public void LogViewerStartsALineOnDirectionChangeAndAfter16Bytes()
        {
            ListBox listBox = new ListBox();
            LogViewer viewer = new LogViewer(listBox);

            for (int i = 0; i < 17; i++)
            {
                viewer.OnReceiveByte(0x41 + i);
            }
            viewer.OnSentByte(0x0D);

            Assert.Equal(3, listBox.Items.Count);
            Assert.StartsWith("R: 41 42 43", (string)listBox.Items[0]);
            // "R: " plus 16 entries of "XX " is 3 + 48 = 51 characters, so the character column
            // starts at index 51.
            Assert.Equal('A', ((string)listBox.Items[0])[51]);
            Assert.Equal("R: 51", ((string)listBox.Items[1]).Substring(0, 5));
            Assert.Equal("S: 0D", ((string)listBox.Items[2]).Substring(0, 5));
            Assert.Equal('.', ((string)listBox.Items[2])[51]);
        }

        [Fact]
        public void LoggingFileTakesTheFirstFreeNumberAndFileChangeMovesOn()
        {
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            File.WriteAllText(Path.Combine(dir, "0000.LOG"), "");
            LoggingFile log = new LoggingFile { DirectoryName = dir };

            // FileChange fails before Start, and Start skips the existing 0000.LOG.
            Assert.Equal((int)LoggingFile.RESULT.ERROR, log.FileChange());
            Assert.Equal(0, log.Start());
            Assert.Equal("0001.LOG", log.FileName);
            Assert.Equal(0, log.FileChange());
            Assert.Equal("0002.LOG", log.FileName);
            log.Stop();
            Assert.True(File.Exists(Path.Combine(dir, "0001.LOG")));
        }

        [Fact]
        public void LoggingFileStartInAMissingFolderFails()
        {
            LoggingFile log = new LoggingFile { DirectoryName = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()) };

            Assert.Equal((int)LoggingFile.RESULT.ERROR_NOT_EXIST_DIRECTORY, log.Start());
        }
    }
}
