/*
 * Checks, with no device attached, two things in FormMain: how it puts back together frames that
 * arrive in pieces, and how its nested header struct turns into bytes. Private members are reached
 * by reflection through TestUtil. The first test feeds chunks to DeviceDataReceive, then reads the
 * flags and buffers that method sets. The second test fills a ProtocolHeaderStu and compares the
 * struct's own byte conversion with FormMain.StructToBytes, in both directions.
 */
using System;
using System.Linq;
using System.Reflection;
using Xunit;
using 合杰DPM设备配置工具Winform;

namespace DpmTool.Tests
{
    public class FrameReceiveTests
    {
        /// <summary>
        /// Start and end markers of a frame. The tests build each frame as Head, then 100 payload
        /// bytes 0..99, then End, which makes 108 bytes.
        /// </summary>
        static readonly byte[] Head = { 0x80, 0x2E, 0x2E, 0x80 };
        static readonly byte[] End = { 0x2E, 0x80, 0x80, 0x2E };

        [Fact]
        public void ChunksBetweenHeaderAndEndAreJoined()
        {
            using (FormMain form = new FormMain())
            {
                byte[] frame = Head.Concat(Enumerable.Range(0, 100).Select(i => (byte)i)).Concat(End).ToArray();
                // These five bytes carry no start marker, so the receiver must not take them as a
                // header.
                TestUtil.Call(form, "DeviceDataReceive", new byte[] { 1, 2, 3, 4, 5 }, 5);
                Assert.False(TestUtil.Get<bool>(form, "IsDataHeaderReceive"));
                // The frame is split into chunks of 30, 50 and 28 bytes, so the end marker comes
                // only in the last chunk. Until that chunk arrives, the P buffer must stay not
                // ready.
                TestUtil.Call(form, "DeviceDataReceive", frame.Take(30).ToArray(), 30);
                TestUtil.Call(form, "DeviceDataReceive", frame.Skip(30).Take(50).ToArray(), 50);
                Assert.False(TestUtil.Get<bool>(form, "IsReadyDataP"));
                TestUtil.Call(form, "DeviceDataReceive", frame.Skip(80).ToArray(), frame.Length - 80);

                Assert.True(TestUtil.Get<bool>(form, "IsReadyDataP"));
                Assert.Equal(frame.Length, TestUtil.Get<int>(form, "DataReceiveLenP"));
                Assert.Equal(frame, TestUtil.Get<byte[]>(form, "DataReceiveBufP").Take(frame.Length).ToArray());

                // A second whole frame is sent while the P buffer is still flagged ready. It is
                // expected in the N buffer and its length.
                TestUtil.Call(form, "DeviceDataReceive", frame, frame.Length);
                Assert.True(TestUtil.Get<bool>(form, "IsReadyDataN"));
                Assert.Equal(frame.Length, TestUtil.Get<int>(form, "DataReceiveLenN"));
            }
        }

        [Fact]
        public void HeaderBytesMatchTheMarshalledHeaderAndReadBack()
        {
            // ProtocolHeaderStu is private and nested, so it is created by reflection as a boxed
            // struct. FieldInfo.SetValue on that box changes the box itself, which is why the
            // values set below stay.
            object head = Activator.CreateInstance(typeof(FormMain).GetNestedType("ProtocolHeaderStu", BindingFlags.NonPublic));
            head.GetType().GetField("Header").SetValue(head, 0x802E2E80u);
            head.GetType().GetField("BarCodeLen").SetValue(head, (ushort)7);
            head.GetType().GetField("DataSwitch").SetValue(head, 0x0Fu);
            head.GetType().GetField("DeviceID").SetValue(head, 0x12345678u);
            head.GetType().GetField("ScanModeNum").SetValue(head, (byte)2);
            byte[] bytes = (byte[])TestUtil.Call(head, "DataToByteArray");
            Assert.Equal(FormMain.StructToBytes(head), bytes);

            // A fresh instance filled only from the bytes must marshal back to exactly the same
            // bytes.
            object back = Activator.CreateInstance(head.GetType());
            TestUtil.Call(back, "DataFormByteArray", bytes);
            Assert.Equal(bytes, FormMain.StructToBytes(back));
        }
    }
}
