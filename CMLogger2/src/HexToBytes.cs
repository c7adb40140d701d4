/*
 * Turns text of hexadecimal digits into bytes. Digits are read in pairs, and any character that is
 * not a hex digit ends the current group. A group with only one digit becomes a byte of its own,
 * so separators such as spaces or commas are optional.
 */
using System.Collections.Generic;
using System.Globalization;

namespace CMLogger2
{
    class HexToBytes
    {
        /// <summary>
        /// IDLE means no digit is pending. FIRST means one digit has been parsed and is held in
        /// byteFirst, waiting for a second digit.
        /// </summary>
        private enum PHASE
        {
            IDLE,
            FIRST,
        };

        public static byte[] Parse(string source)
        {
            List<byte> byte_list = new List<byte>();
            PHASE phase = PHASE.IDLE;

            string sDigits = "";
            byte byteCode;
            byte byteFirst = 0;

            foreach (char ch in source)
            {
                // Digits build up in sDigits until a byte is complete or a non-hex character ends
                // the group.
                sDigits += ch.ToString();

                // The text so far is parsed as a whole, so each completed pair gives one byte. For
                // "1F", '1' gives 0x01 and the phase becomes FIRST. Then "1F" gives 0x1F, which is
                // stored.
                if (byte.TryParse(sDigits, NumberStyles.HexNumber, null, out byteCode) == true)
                {
                    switch (phase)
                    {
                        case PHASE.IDLE:
                            byteFirst = byteCode;
                            phase = PHASE.FIRST;
                            break;

                        case PHASE.FIRST:
                            byte_list.Add(byteCode);
                            sDigits = "";
                            phase = PHASE.IDLE;
                            break;
                    }
                }
                else
                {
                    // A lone digit closed by another character is kept, and the closing character
                    // is dropped. So "A,BC" yields 0x0A and 0xBC.
                    if (phase == PHASE.FIRST)
                    {
                        byte_list.Add(byteFirst);
                    }

                    sDigits = "";
                    phase = PHASE.IDLE;
                }
            }

            // A single digit left at the end of the input still becomes a byte, so "ABC" yields
            // 0xAB and 0x0C.
            if (phase == PHASE.FIRST)
            {
                byte_list.Add(byteFirst);
            }

            return (byte_list.ToArray());
        }
    }
}
