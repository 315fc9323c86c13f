namespace FitGen
{
    /// <summary>
    /// Table-driven CRC-16 that processes each byte as two four-bit steps, low nibble first.
    /// </summary>
    class CRC
    {
        private static ushort[] crc16Table =
        {
            0x0000, 0xCC01, 0xD801, 0x1400, 0xF001, 0x3C00, 0x2800, 0xE401,
            0xA001, 0x6C00, 0x7800, 0xB401, 0x5000, 0x9C01, 0x8801, 0x4400
        };


        /// <summary>
        /// Feed bytes in order, passing each result back as crc for the next byte. The caller
        /// supplies the starting value.
        /// </summary>
        public static ushort Get16(ushort crc, byte data)
        {
            ushort tmp;

            /* compute checksum of lower four bits of byte */
            tmp = crc16Table[crc & 0xF];
            crc = (ushort)((crc >> 4) & 0x0FFF);
            crc = (ushort)(crc ^ tmp ^ crc16Table[data & 0xF]);

            /* now compute checksum of upper four bits of byte */
            tmp = crc16Table[crc & 0xF];
            crc = (ushort)((crc >> 4) & 0x0FFF);
            crc = (ushort)(crc ^ tmp ^ crc16Table[(data >> 4) & 0xF]);

            return crc;
        }
    }
}
