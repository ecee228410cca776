using System;
using System.Globalization;

namespace Meter_View
{
    /// <summary>
    /// Converts between bytes and space-separated two-digit hex text.
    /// </summary>
    class HexCon
    {
        /// <summary>
        /// convert byte[] to string like "F7 6A 9E"
        /// </summary>
        /// <param name="InBytes"></param>
        /// <returns></returns>
        public static string ByteToString(byte[] InBytes)
        {
            string StringOut = "";
            foreach (byte InByte in InBytes)
            {
                // Every byte is followed by a space, so the output always ends with one, for
                // example { 0xF7, 0x6A } gives "F7 6A ".
                StringOut = StringOut + String.Format("{0:X2} ", InByte);

            }
            return StringOut;
        }

        /// <summary>
        /// convert string like "F7 6A 9E" to byte[]
        /// </summary>
        /// <param name="InString"></param>
        /// <returns></returns>
        public static byte[] StringToByte(string InString)
        {

            string[] ByteStrings;
            // Empty items are skipped, so the trailing space ByteToString writes and extra spaces
            // between bytes are both read. A text that fails to parse as hex throws.
            ByteStrings = InString.Split(" ".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
            byte[] ByteOut = new byte[ByteStrings.Length];

            for (int i = 0; i < ByteStrings.Length; i++)
            {
                ByteOut[i] = byte.Parse(ByteStrings[i], NumberStyles.HexNumber, CultureInfo.InvariantCulture);
            }
            return ByteOut;
        }
    }
}
