/*
 * Computes the reflected CRC-32 used by zlib (polynomial 0xEDB88320, start and final XOR
 * 0xFFFFFFFF) over a byte range. Both entry points share one table that MakeTable fills on first
 * use of the class.
 */
using System;

namespace HJ_CRC32_n
{
    public static class HJ_CRC32
    {
        static readonly UInt32[] Table = MakeTable();

        static UInt32[] MakeTable()
        {
            UInt32[] table = new UInt32[256];
            for (UInt32 i = 0; i < 256; i++)
            {
                UInt32 c = i;
                for (int k = 0; k < 8; k++)
                {
                    // Each entry takes eight shift steps, folding in the polynomial whenever a set
                    // bit leaves the low end.
                    c = ((c & 1) != 0) ? (0xEDB88320 ^ (c >> 1)) : (c >> 1);
                }
                table[i] = c;
            }
            return table;
        }

        public static UInt32 crc32(byte[] data, int len)
        {
            return crc32_offset(data, len, 0);
        }

        /// <summary>
        /// 计算data[start, end)的CRC32
        /// </summary>
        public static UInt32 crc32_offset(byte[] data, int end, int start)
        {
            // A range with start >= end returns 0, and an end past data.Length throws
            // IndexOutOfRangeException.
            UInt32 crc = 0xFFFFFFFF;
            for (int i = start; i < end; i++)
            {
                crc = Table[(crc ^ data[i]) & 0xFF] ^ (crc >> 8);
            }
            return crc ^ 0xFFFFFFFF;
        }
    }
}
