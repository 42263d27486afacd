/*
 * Reads and writes masked bit fields in a byte array it shares with the caller, so every write
 * lands in the caller's array.
 */
using System;

namespace ModuleSetting_n
{
    /// <summary>
    /// 参数块读写:地址高字节为参数序号,低字节为位掩码,数值按原位置存放
    /// </summary>
    public class ModuleSetting
    {
        byte[] ParaData;

        public ModuleSetting(byte[] para)
        {
            ParaData = para;
        }

        public byte GET_CFG(UInt16 addr)
        {
            return (byte)(ParaData[addr >> 8] & (addr & 0xFF));
        }

        public bool READ_CFG(UInt16 addr, UInt16 value)
        {
            return GET_CFG(addr) == value;
        }

        public void SET_CFG(UInt16 addr, UInt16 value)
        {
            int mask = addr & 0xFF;
            // Example: addr 0x0C30 with value 0x10 keeps the bits of ParaData[0x0C] outside mask
            // 0x30 and sets the field to 0x10. Value bits outside the mask are dropped, and values
            // stay in field position, which READ_CFG expects too.
            ParaData[addr >> 8] = (byte)((ParaData[addr >> 8] & ~mask) | (value & mask));
        }
    }
}
