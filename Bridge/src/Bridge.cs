/*
 * Connects .NET code to a script engine in both directions. ToCpp turns .NET calls into calls on
 * Module1 static functions: start, stop, renew, the 1 ms timer, the 1-second clock, cyclic runs,
 * received bytes and signal levels. ToCs exposes static events that the script side fires through
 * public static methods. Each event is backed by a private static delegate field whose add and
 * remove accessors are synchronized. Each raise copies that field to a local before invoking it.
 * CFG and EX_SIGNAL hold fixed numeric codes used by both directions.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Bridge
{
    //送受信に使用するコード ,.NET <--> Script
    public class CFG
    {
        /// <summary>
        /// The getter always returns 2. It is the only code CFG defines, and it is typed uint, so
        /// passing it to the int parameter of ChangeStopBits needs an explicit cast.
        /// </summary>
        public static uint STOPBITS_2
        {
            get { return 2; }
        }
    }

    /// <summary>
    /// EXT1 to EXT4 use bits 0 to 3 (values 1, 2, 4 and 8) and CTS uses bit 7 (value 128), so they
    /// combine with OR; for example, EXT1 | CTS is 129. LEVEL_ON and LEVEL_OFF form a separate pair
    /// of values, 1 and 0, and LEVEL_ON shares its value with EXT1.
    /// </summary>
    public class EX_SIGNAL
    {
        public static uint EXT1 { get { return 1U << 0; } }
        public static uint EXT2 { get { return 1U << 1; } }
        public static uint EXT3 { get { return 1U << 2; } }
        public static uint EXT4 { get { return 1U << 3; } }
        public static uint CTS { get { return 1U << 7; } }
        public static uint LEVEL_ON { get { return 1U << 0; } }
        /// <summary>
        /// Shifting zero gives 0, so this is simply the level value 0.
        /// </summary>
        public static uint LEVEL_OFF { get { return 0U << 0; } }
    }

    /// <summary>
    /// Every method forwards to a single Module1 call and adds no checks or state of its own.
    /// </summary>
    public class ToCpp	// .Net ->  Script
    {
        public static void ScriptRenew()
        {
            // スクリプト変更の場合
            Module1.Script_Renew();
        }

        public static void ScriptStart()
        {
            // スクリプト実行
            Module1.scriptEngine_start();
        }

        public static void ScriptStop()
        {
            // スクリプト停止
            Module1.scriptEngine_stop();
        }

        public static void ScriptOn1msTimer()
        {
            //スクリプト　１ｍｓタイマー
            Module1.Script_On1msTimer();
        }

        public static void ScriptOn1SRtcTimer(DateTime time)
        {
            // スクリプト　リアルタイムクロック
            byte year, month, day, hour, minute, second;
            // Year is handed on as its two digits, so 2024 becomes 24.
            year = (byte)(time.Year % 100);
            // Month, day, hour, minute and second always fit in a byte.
            month = (byte)time.Month;
            day = (byte)time.Day;
            hour = (byte)time.Hour;
            minute = (byte)time.Minute;
            second = (byte)time.Second;
            // Arguments go in year, month, day, hour, minute, second order; 2024-03-05 14:07:09 is
            // passed as 24, 3, 5, 14, 7, 9.
            Module1.Script_On1SRtcTimer(year, month, day, hour, minute, second);
        }

        public static void ScriptOnCyclic()
        {
            // Cyclic
            Module1.Script_Run();
        }

        /// <summary>
        /// The byte is passed unchanged and synchronously, so this returns only when the Module1
        /// call returns.
        /// </summary>
        public static void OnReceivedByte(byte c)
        {
            //単数文字（バイトで渡す）受信
            Module1.Logger_OnReceivedByte(c);
        }

        /// <summary>
        /// signal takes an EX_SIGNAL mask and level takes LEVEL_ON or LEVEL_OFF.
        /// </summary>
        public static void OnSetSignalLevel(uint signal, uint level)
        {
            // 外部信号 H/L レベル変更
            Module1.ExternalSignal_SetSignalLevel(signal, level);
        }
    }

    /// <summary>
    /// Marked unsafe because BlockLogging and SetLogFileExt read raw pointers. Every event below
    /// repeats one pattern: a delegate type, a null-when-empty backing field, synchronized add and
    /// remove accessors, a protected raise method and a public method with the same body.
    /// </summary>
    public unsafe class ToCs	//	Script   -> .Net
    {
        //1バイト受信信号　
        //引数　byte c　　受信したバイトデータ
        public delegate void SEND_BYTE(byte c);
        /// <summary>
        /// Holds null while nobody is subscribed.
        /// </summary>
        private static SEND_BYTE sendRequestByteHandler;
        public static event SEND_BYTE Ev_SendRequestByte
        {
            // Synchronized on a static accessor locks on the type. Two threads subscribing at once
            // therefore cannot both read the old field and lose one handler.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                // Combine returns a new multicast delegate rather than changing the old one. An
                // invoker already holding the previous value still runs the previous list.
                sendRequestByteHandler = (SEND_BYTE)Delegate.Combine(sendRequestByteHandler, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                // Remove drops the last matching entry. If value was never added, the field stays
                // the same; if it was the only handler, the field becomes null.
                sendRequestByteHandler = (SEND_BYTE)Delegate.Remove(sendRequestByteHandler, value);
            }
        }
        /// <summary>
        /// Protected method that raises the same event as SendRequestByte with the same body.
        /// </summary>
        protected static void raise_Ev_SendRequestByte(byte c)
        {
            // Reading the field once into a local means a remove that sets it to null between the
            // check and the call cannot make the call throw.
            SEND_BYTE handler = sendRequestByteHandler;
            if (handler != null)
            {
                handler(c);
            }
        }

        /// <summary>
        /// Handlers run synchronously on the caller's thread. If none is subscribed, the byte is
        /// silently dropped. An exception in a handler reaches the caller and skips any later
        /// handlers.
        /// </summary>
        public static void SendRequestByte(byte c)
        {
            SEND_BYTE handler = sendRequestByteHandler;
            if (handler != null)
            {
                handler(c);
            }
        }

        //受信内容（バッファデータ）表示
        public delegate void BLOCK_LOGGING(byte[] blk);
        private static BLOCK_LOGGING blockLoggingHandler;
        public static event BLOCK_LOGGING Ev_BlockLogging
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                blockLoggingHandler = (BLOCK_LOGGING)Delegate.Combine(blockLoggingHandler, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                blockLoggingHandler = (BLOCK_LOGGING)Delegate.Remove(blockLoggingHandler, value);
            }
        }
        protected static void raise_Ev_BlockLogging(byte[] blk)
        {
            BLOCK_LOGGING handler = blockLoggingHandler;
            if (handler != null)
            {
                handler(blk);
            }
        }

        /// <summary>
        /// Copies length bytes from the native buffer into a new managed array before raising the
        /// event, so handlers may keep the array after s is reused. s must point to at least length
        /// readable bytes. The copy is made even when nobody is subscribed.
        /// </summary>
        public static unsafe void BlockLogging(byte* s, uint length)
        {
            // The unchecked cast turns a length above int.MaxValue into a negative size, which
            // makes the array allocation throw. A length of 0 gives an empty array, and the
            // handler still fires.
            byte[] array = new byte[unchecked((int)length)];
            for (uint i = 0U; i < length; i++)
            {
                array[i] = *s;
                // Advances the pointer one byte per element so that element i receives s[i].
                s++;
            }
            BLOCK_LOGGING handler = blockLoggingHandler;
            if (handler != null)
            {
                handler(array);
            }
        }

        //状態メッセージ　表示
        public delegate void STATUS_MESSAGE(string status);
        private static STATUS_MESSAGE statusMessageHandler;
        public static event STATUS_MESSAGE Ev_StatusMessage
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                statusMessageHandler = (STATUS_MESSAGE)Delegate.Combine(statusMessageHandler, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                statusMessageHandler = (STATUS_MESSAGE)Delegate.Remove(statusMessageHandler, value);
            }
        }
        protected static void raise_Ev_StatusMessage(string status)
        {
            STATUS_MESSAGE handler = statusMessageHandler;
            if (handler != null)
            {
                handler(status);
            }
        }

        /// <summary>
        /// The string reaches handlers as given, including null.
        /// </summary>
        public static void StatusMessage(string s)
        {
            STATUS_MESSAGE handler = statusMessageHandler;
            if (handler != null)
            {
                handler(s);
            }
        }

        /// <summary>
        /// When this delegate crosses into native code, U1 marshals the bool as a single byte,
        /// where nonzero means true, instead of the default four-byte form.
        /// </summary>
        public delegate void UPDATE_ENGINE_STATE([MarshalAs(UnmanagedType.U1)] bool busy);
        private static UPDATE_ENGINE_STATE updateEngineStateHandler;
        public static event UPDATE_ENGINE_STATE Ev_UpdateEngineState
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                updateEngineStateHandler = (UPDATE_ENGINE_STATE)Delegate.Combine(updateEngineStateHandler, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                updateEngineStateHandler = (UPDATE_ENGINE_STATE)Delegate.Remove(updateEngineStateHandler, value);
            }
        }
        protected static void raise_Ev_UpdateEngineState([MarshalAs(UnmanagedType.U1)] bool busy)
        {
            UPDATE_ENGINE_STATE handler = updateEngineStateHandler;
            if (handler != null)
            {
                handler(busy);
            }
        }

        /// <summary>
        /// Forwards the busy flag unchanged to every subscriber, in the order they subscribed.
        /// </summary>
        public static void UpdateEngineState([MarshalAs(UnmanagedType.U1)] bool busy)
        {
            UPDATE_ENGINE_STATE handler = updateEngineStateHandler;
            if (handler != null)
            {
                handler(busy);
            }
        }

        public delegate void RTS_CONTROL([MarshalAs(UnmanagedType.U1)] bool rts);
        private static RTS_CONTROL rtsControlHandler;
        public static event RTS_CONTROL Ev_RtsControl
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                rtsControlHandler = (RTS_CONTROL)Delegate.Combine(rtsControlHandler, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                rtsControlHandler = (RTS_CONTROL)Delegate.Remove(rtsControlHandler, value);
            }
        }
        protected static void raise_Ev_RtsControl([MarshalAs(UnmanagedType.U1)] bool rts)
        {
            RTS_CONTROL handler = rtsControlHandler;
            if (handler != null)
            {
                handler(rts);
            }
        }

        /// <summary>
        /// Forwards the requested RTS state; the method does not touch any port itself.
        /// </summary>
        public static void RtsControl([MarshalAs(UnmanagedType.U1)] bool rts)
        {
            RTS_CONTROL handler = rtsControlHandler;
            if (handler != null)
            {
                handler(rts);
            }
        }

        //ストップビット変更
        // ExternalSignal::SetSignalLevel
        public delegate void CHANGE_STOP_BITS(int n);
        private static CHANGE_STOP_BITS changeStopBitsHandler;
        public static event CHANGE_STOP_BITS Ev_ChangeStopBits
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                changeStopBitsHandler = (CHANGE_STOP_BITS)Delegate.Combine(changeStopBitsHandler, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                changeStopBitsHandler = (CHANGE_STOP_BITS)Delegate.Remove(changeStopBitsHandler, value);
            }
        }
        protected static void raise_Ev_ChangeStopBits(int n)
        {
            CHANGE_STOP_BITS handler = changeStopBitsHandler;
            if (handler != null)
            {
                handler(n);
            }
        }

        /// <summary>
        /// n is passed on without a range check.
        /// </summary>
        public static void ChangeStopBits(int n)
        {
            CHANGE_STOP_BITS handler = changeStopBitsHandler;
            if (handler != null)
            {
                handler(n);
            }
        }

        //ログ生成開始
        // HandoverFromEngine::FileChange
        public delegate void FILE_CHANGE();
        private static FILE_CHANGE fileChangeHandler;
        public static event FILE_CHANGE Ev_FileChange
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                fileChangeHandler = (FILE_CHANGE)Delegate.Combine(fileChangeHandler, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                fileChangeHandler = (FILE_CHANGE)Delegate.Remove(fileChangeHandler, value);
            }
        }
        protected static void raise_Ev_FileChange()
        {
            FILE_CHANGE handler = fileChangeHandler;
            if (handler != null)
            {
                handler();
            }
        }

        /// <summary>
        /// Carries no data; subscribers are only notified, in subscription order.
        /// </summary>
        public static void FileChange()
        {
            FILE_CHANGE handler = fileChangeHandler;
            if (handler != null)
            {
                handler();
            }
        }

        //ファイル名拡張子変更
        public delegate void SET_LOG_FILE_EXT(string ext);
        private static SET_LOG_FILE_EXT setLogFileExtHandler;
        public static event SET_LOG_FILE_EXT Ev_SetLogFileExt
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                setLogFileExtHandler = (SET_LOG_FILE_EXT)Delegate.Combine(setLogFileExtHandler, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                setLogFileExtHandler = (SET_LOG_FILE_EXT)Delegate.Remove(setLogFileExtHandler, value);
            }
        }
        protected static void raise_Ev_SetLogFileExt(string ext)
        {
            SET_LOG_FILE_EXT handler = setLogFileExtHandler;
            if (handler != null)
            {
                handler(ext);
            }
        }

        /// <summary>
        /// The conversion runs before the subscriber check, so the pointer is read even when nobody
        /// listens.
        /// </summary>
        public static unsafe void SetLogFileExt(sbyte* ext)
        {
            // Reads bytes up to the first zero byte and decodes them with the platform's default
            // encoding. A null pointer yields an empty string.
            string extension = new string(ext);
            SET_LOG_FILE_EXT handler = setLogFileExtHandler;
            if (handler != null)
            {
                handler(extension);
            }
        }

        //単数文字（文字で渡す）受信
        public delegate void RECEIVED_BYTE_VIEW(int c);
        private static RECEIVED_BYTE_VIEW receivedByteViewHandler;
        public static event RECEIVED_BYTE_VIEW Ev_ReceivedByteView
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                receivedByteViewHandler = (RECEIVED_BYTE_VIEW)Delegate.Combine(receivedByteViewHandler, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                receivedByteViewHandler = (RECEIVED_BYTE_VIEW)Delegate.Remove(receivedByteViewHandler, value);
            }
        }
        protected static void raise_Ev_ReceivedByteView(int c)
        {
            RECEIVED_BYTE_VIEW handler = receivedByteViewHandler;
            if (handler != null)
            {
                handler(c);
            }
        }

        /// <summary>
        /// Unlike SendRequestByte, this takes an int, and the value is forwarded without being
        /// limited to the 0 to 255 range.
        /// </summary>
        public static void ReceivedByteView(int c)
        {
            RECEIVED_BYTE_VIEW handler = receivedByteViewHandler;
            if (handler != null)
            {
                handler(c);
            }
        }
    }
}
