using System;
using System.Linq;
using Xunit;
using 合杰DPM设备配置工具Winform;

namespace DpmTool.Tests
{
    public class FrameReceiveTests
    {
        static readonly byte[] Head = { 0x80, 0x2E, 0x2E, 0x80 };
        static readonly byte[] End = { 0x2E, 0x80, 0x80, 0x2E };

        [Fact]
        public void ChunksBetweenHeaderAndEndAreJoined()
        {
            using (FormMain form = new FormMain())
            {
                byte[] frame = Head.Concat(Enumerable.Range(0, 100).Select(i => (byte)i)).Concat(End).ToArray();
                TestUtil.Call(form, "DeviceDataReceive", new byte[] { 1, 2, 3, 4, 5 }, 5);
                Assert.False(TestUtil.Get<bool>(form, "IsDataHeaderReceive"));
                TestUtil.Call(form, "DeviceDataReceive", frame.Take(30).ToArray(), 30);
                TestUtil.Call(form, "DeviceDataReceive", frame.Skip(30).Take(50).ToArray(), 50);
                Assert.False(TestUtil.Get<bool>(form, "IsReadyDataP"));
                TestUtil.Call(form, "DeviceDataReceive", frame.Skip(80).ToArray(), frame.Length - 80);

                Assert.True(TestUtil.Get<bool>(form, "IsReadyDataP"));
                Assert.Equal(frame.Length, TestUtil.Get<int>(form, "DataReceiveLenP"));
                Assert.Equal(frame, TestUtil.Get<byte[]>(form, "DataReceiveBufP").Take(frame.Length).ToArray());

                TestUtil.Call(form, "DeviceDataReceive", frame, frame.Length);
                Assert.True(TestUtil.Get<bool>(form, "IsReadyDataN"));
                Assert.Equal(frame.Length, TestUtil.Get<int>(form, "DataReceiveLenN"));
            }
        }
    }
}
