using System;

namespace Vallerix
{
    public class HexEncoding
    {
        /// The byte that a one- or two-digit hex string names
        public static byte HexToByte(string hex)
        {
            // Throws FormatException on non-hex digits and OverflowException above FF.
            return Convert.ToByte(hex, 16);
        }
    }
}
