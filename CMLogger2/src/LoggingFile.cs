using System;
using System.IO;

namespace CMLogger2
{
    /// <summary>
    /// Writes received bytes to a file named with four hex digits, from 0000.LOG to FFFF.LOG in
    /// DirectoryName, using the first name that does not exist yet.
    /// </summary>
    internal class LoggingFile : IDisposable
    {
        public enum RESULT : int
        {
            SUCCESS = 0,
            ERROR_FILE_OPEN = -1,
            ERROR_NOT_EXIST_DIRECTORY = -2,
            ERROR_NOT_EXIST_FILE = -3,
            ERROR_FILE_NUMBER_OVERFLOW = -4,
            ERROR = -5

        };

        private class LoggingFileException : Exception
        {
            public RESULT Result;

            public LoggingFileException(RESULT result)
            {
                this.Result = result;
            }
        }

        public static string m_sFileExt = "LOG";
        /// <summary>
        /// Four hex digits give 65536 names, so numbering stops below this value.
        /// </summary>
        public const int m_nFileNumberMax = 65536;

        private FileStream m_File;
        private bool m_bActive = false;
        private int m_nFileNumber = 0;
        public string DirectoryName;
        public string FileName
        {
            get;
            private set;
        }

        public void Dispose()
        {
            if (m_File != null)
            {
                m_File.Dispose();
            }
        }

        public bool IsActive()
        {
            return m_bActive;
        }

        /// <summary>
        /// Bytes are dropped while no file is open. The return value is always SUCCESS.
        /// </summary>
        public int OnReceiveByte(int c)
        {
            if (m_bActive)
            {
                m_File.WriteByte((byte)c);
            }

            return (int)RESULT.SUCCESS;
        }

        /// <summary>
        /// The search for a free name starts at startNumber. Calling this while a file is already
        /// open does nothing and returns SUCCESS.
        /// </summary>
        public int Start(int startNumber = 0)
        {
            if (!m_bActive)
            {
                try
                {
                    m_File = new FileStream(GetNextFileName(startNumber), FileMode.Create, FileAccess.Write);
                }
                catch (LoggingFileException ex)
                {
                    return (int)ex.Result;
                }
                catch (Exception)
                {
                    return (int)RESULT.ERROR_FILE_OPEN;
                }

                m_bActive = true;
            }

            return (int)RESULT.SUCCESS;
        }

        public int Stop()
        {
            if (m_bActive)
            {
                m_File.Dispose();
                m_File = null;
                m_bActive = false;
            }

            return (int)RESULT.SUCCESS;
        }

        private String GetNextFileName(int startNumber = 0)
        {
            string filename;

            if (!Directory.Exists(DirectoryName))
            {
                throw new LoggingFileException(RESULT.ERROR_NOT_EXIST_DIRECTORY);
            }

            // Existing files are never overwritten; numbers already in use are skipped.
            for (Int32 i = startNumber; i < m_nFileNumberMax; i++)
            {
                filename = string.Format("{0}\\{1:X04}.{2}", DirectoryName, i, m_sFileExt);

                if (!File.Exists(filename))
                {
                    m_nFileNumber = i;

                    this.FileName = string.Format("{0:X04}.{1}", m_nFileNumber, m_sFileExt);

                    return filename;
                }
            }

            throw new LoggingFileException(RESULT.ERROR_FILE_NUMBER_OVERFLOW);
        }

        /// <summary>
        /// Closes the current file and opens the next free number. The current number now exists,
        /// so the search moves past it. Returns ERROR when no file is open, and Start's result
        /// when the next file can't be opened (logging has then stopped).
        /// </summary>
        public int FileChange()
        {
            if (m_bActive)
            {
                Stop();
                return Start(m_nFileNumber);
            }

            return (int)RESULT.ERROR;
        }

    }
}
