// Stand-in for the native script engine that ToCpp calls (the original engine cannot be had here).
// It runs no user script: the logger hands each received byte straight back to the view and the log,
// echoes it as a send request while the engine is started, and reports state and events through ToCs.

namespace Bridge
{
    internal static class Module1
    {
        private static bool m_bStarted = false;

        public static void Script_Renew()
        {
            ToCs.StatusMessage("Script renewed");
        }

        public static void scriptEngine_start()
        {
            m_bStarted = true;
            ToCs.UpdateEngineState(true);
        }

        public static void scriptEngine_stop()
        {
            m_bStarted = false;
            ToCs.UpdateEngineState(false);
        }

        public static void Script_On1msTimer()
        {
        }

        public static void Script_On1SRtcTimer(byte year, byte month, byte day, byte hour, byte minute, byte second)
        {
            ToCs.StatusMessage(string.Format("{0:D2}/{1:D2}/{2:D2} {3:D2}:{4:D2}:{5:D2}", year, month, day, hour, minute, second));
        }

        public static void Script_Run()
        {
        }

        public static unsafe void Logger_OnReceivedByte(byte c)
        {
            ToCs.ReceivedByteView(c);
            ToCs.BlockLogging(&c, 1U);

            if (m_bStarted)
            {
                ToCs.SendRequestByte(c);
            }
        }

        public static void ExternalSignal_SetSignalLevel(uint signal, uint level)
        {
            ToCs.StatusMessage(string.Format("Signal 0x{0:X2} level {1}", signal, level));
        }
    }
}
