/*
 * Shows serial traffic in a ListBox as a hex dump. Received and sent bytes go on separate lines,
 * marked "R: " or "S: ". Each byte is written into a fixed-width character buffer, and the last
 * list item is replaced with the updated buffer. A line therefore grows in place until it holds
 * sixteen bytes or the direction changes. The list is capped, with the oldest lines removed first,
 * and can be read back line by line or copied to the clipboard.
 */
using System.Text;
using System.Windows.Forms;

namespace CMLogger2
{
    class LogViewer
    {
        public const int SUCCESS = 0;

        /// <summary>
        /// NewLine removes the oldest item before a new line is added, so the list holds at most
        /// this many lines.
        /// </summary>
        private const int LINE_MAX = 1024;
        private const int DATA_COLUMN_MAX = 16;

        private ListBox m_ListBox;

        private enum state
        {
            UNKNOWN,
            RECEIVE,
            SEND,
        };

        private state m_State;

        /// <summary>
        /// Line layout: columns 0–2 hold the direction prefix. Columns 3–50 hold the hex pairs,
        /// each followed by a space. Columns 51–66 hold one printable character per byte.
        /// </summary>
        private char[] m_StringBuffer;

        private int m_BufferSize;

        private int m_DataCount;

        public LogViewer(ListBox listBox)
        {
            this.m_ListBox = listBox;
            m_State = state.UNKNOWN;
            m_DataCount = 0;

            // 67 characters fit 3 prefix columns, 16 hex pairs of 3 columns each, and 16 character
            // columns.
            m_StringBuffer = new char[67];
            m_BufferSize = 68;
        }

        public void Clear()
        {
            this.m_ListBox.Items.Clear();
            // With the state reset, the next byte of either direction starts a fresh line.
            // m_DataCount is then reset by NewLine.
            m_State = state.UNKNOWN;
        }

        private int NewLine()
        {
            if (this.m_ListBox.Items.Count >= LINE_MAX)
            {
                this.m_ListBox.Items.RemoveAt(0);
            }

            // Blanks all 67 buffer positions, since m_BufferSize minus one equals the array
            // length. Text from the previous line cannot show through.
            for (int i = 0; i < (m_BufferSize - 1); i++)
            {
                m_StringBuffer[i] = ' ';
            }

            m_DataCount = 0;

            return SUCCESS;
        }

        private int AddData(int c)
        {
            string str;
            // For the third byte (m_DataCount 2), the hex digits go to columns 9–10 and the
            // character goes to column 53.
            int nHexColumn = 3 + (m_DataCount * 3);
            int nCharColumn = 51 + m_DataCount;

            str = c.ToString("X2");
            memcpy(m_StringBuffer, nHexColumn, str, 2);

            // Control characters are shown as '.' so they do not disturb the text column.
            if (char.IsControl((char)c) == false)
            {
                m_StringBuffer[nCharColumn] = (char)c;
            }
            else
            {
                m_StringBuffer[nCharColumn] = '.';
            }

            // The test uses the count before the increment. The first byte of a line adds a new
            // item, and each later byte replaces the last item.
            if (m_DataCount++ > 0)
            {
                this.m_ListBox.Items.RemoveAt(this.m_ListBox.Items.Count - 1);
            }

            this.m_ListBox.Items.Add(new string(m_StringBuffer));
            // Selecting the newest item keeps the latest line in view.
            this.m_ListBox.SelectedIndex = this.m_ListBox.Items.Count - 1;

            return SUCCESS;
        }

        public int OnReceiveByte(int c)
        {
            // A new line starts when the direction changes, or when the current line already holds
            // DATA_COLUMN_MAX bytes.
            if ((m_State != state.RECEIVE) || (m_DataCount >= DATA_COLUMN_MAX))
            {
                NewLine();
                memcpy(m_StringBuffer, 0, "R: ", 3);
            }

            AddData(c);
            m_State = state.RECEIVE;

            return SUCCESS;
        }

        public int OnSentByte(int c)
        {
            if ((m_State != state.SEND) || (m_DataCount >= DATA_COLUMN_MAX))
            {
                NewLine();
                memcpy(m_StringBuffer, 0, "S: ", 3);
            }

            AddData(c);
            m_State = state.SEND;

            return SUCCESS;
        }
        public bool IsEmpty()
        {
            return (this.m_ListBox.Items.Count <= 0);
        }

        public int GetCount()
        {
            return this.m_ListBox.Items.Count;
        }

        public string GetString(int nLine)
        {
            return (string)this.m_ListBox.Items[nLine];
        }

        public int CopyClipboard()
        {
            StringBuilder sb = new StringBuilder();

            for (int n = 0; n < this.m_ListBox.Items.Count; n++)
            {
                sb.AppendLine((string)this.m_ListBox.Items[n]);
            }

            // SetText is called only when at least one line was gathered.
            if (string.IsNullOrEmpty(sb.ToString()) == false)
            {
                Clipboard.SetText(sb.ToString());
            }

            return SUCCESS;
        }

        /// <summary>
        /// Copies the first size characters of source into dest starting at offset. Source must
        /// hold at least size characters.
        /// </summary>
        private void memcpy(char[] dest, int offset, string source, int size)
        {
            for (int i = 0; i < size; i++)
            {
                dest[i + offset] = source[i];
            }
        }
    }
}
