/*
 * Checks ModuleSetting's masked reads and writes on a 256-byte array it shares with the caller.
 * Also checks the HJ_CRC32 helpers against 0xCBF43926, the well-known CRC-32 check value of
 * "123456789".
 */
using HJ_CRC32_n;
using ModuleSetting_n;
using System.Text;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DpmTool.Tests
{
    public class ModuleSettingTests
    {
        [Fact]
        public void MasksReadAndWriteInPlace()
        {
            byte[] para = new byte[256];
            ModuleSetting cfg = new ModuleSetting(para);
            para[4] = 0x80;
            para[0x1F] = 0xA3;
            // The high byte of the code is the index and the low byte is the mask. For example,
            // 0x1F0F reads 0xA3 & 0x0F = 0x03.
            Assert.Equal(0x80, cfg.GET_CFG(0x04FF));
            Assert.Equal(0x03, cfg.GET_CFG(0x1F0F));

            para[0x60] = 0x4F;
            Assert.True(cfg.READ_CFG(0x6060, 0x40));
            para[0] = 0xF3;
            // READ_CFG compares the masked byte with the value: 0xF3 & 0x0C = 0 matches, and 0xF7
            // & 0x0C = 4 does not.
            Assert.True(cfg.READ_CFG(0x000C, 0));
            para[0] = 0xF7;
            Assert.False(cfg.READ_CFG(0x000C, 0));

            para[0] = 0xFD;
            // SET_CFG replaces only the masked bits. 0xFD with mask 0x03 and value 2 gives 0xFE.
            // Then 0x8F with mask 0x70 and value 0x30 gives 0xBF.
            cfg.SET_CFG(0x0003, 2);
            Assert.Equal(0xFE, para[0]);
            para[0xD0] = 0x8F;
            cfg.SET_CFG(0xD070, 3 * 16);
            Assert.Equal(0xBF, para[0xD0]);
        }

        [Fact]
        public void Crc32CoversStartToEnd()
        {
            byte[] data = Encoding.ASCII.GetBytes("xx123456789yy");
            // The second argument is an end index it does not include, and the third is the start.
            // That covers indices 2..10, which are the nine digits. An end of 12 takes in one y,
            // so the CRC differs.
            Assert.Equal(0xCBF43926u, HJ_CRC32.crc32_offset(data, 11, 2));
            Assert.Equal(0xCBF43926u, HJ_CRC32.crc32(Encoding.ASCII.GetBytes("123456789"), 9));
            Assert.NotEqual(0xCBF43926u, HJ_CRC32.crc32_offset(data, 12, 2));
        }
    }
}
