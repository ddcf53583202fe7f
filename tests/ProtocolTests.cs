/*
 * Tests for the widget protocol: request builders are checked byte by byte against the 0x7E,
 * label, 16-bit little-endian length, data, 0xE7 frame, and replies are checked by validating and
 * parsing hand-built frames. The RDM UID arithmetic and the chase animation are also checked. The
 * communicator tests feed raw bytes through a pseudo-terminal or a simulated widget and collect
 * whatever DormerelCommunicator raises through PacketReceived. The B helper is shared with those
 * tests through the static using, and the two fixed UIDs serve as source and destination wherever
 * a request needs them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dormerel;
using ultraDMX_Configuration;
using Xunit;
using static UltraDMX.Tests.ProtocolTests;

namespace UltraDMX.Tests
{
    public class ProtocolTests
    {
        /// <summary>
        /// Each int is truncated to its low byte by the cast, so 256 would become 0; this lets
        /// tests write frames as plain number lists.
        /// </summary>
        internal static byte[] B(params int[] values)
        {
            return values.Select(v => (byte)v).ToArray();
        }

        private static readonly RDM_UID Source = RDM_UID.Parse("6A 6B 00 00 00 01");
        private static readonly RDM_UID Destination = RDM_UID.Parse("6A 6B 12 34 56 78");

        /// <summary>Checks the RDM message inside a SendRDM frame: its lengths and its checksum.</summary>
        private static void AssertRDMMessage(byte[] frame, int parameterId)
        {
            // The data length is everything except the four header bytes and the closing 0xE7. For
            // example, a 31-byte frame must declare 26, stored as 26, 0.
            Assert.Equal(frame.Length - 5, frame[2] | frame[3] << 8);
            // The RDM message starts right after the header, and its own length byte excludes the
            // two checksum bytes that follow it. In a 31-byte frame that byte is 24.
            Assert.Equal(new byte[] { 0xCC, 0x01, (byte)(frame.Length - 7) }, frame.Skip(4).Take(3).ToArray());
            // The source UID follows the 0xCC, 0x01, length bytes and the six destination bytes at
            // offsets 7 to 12.
            Assert.Equal(Source.UID, frame.Skip(13).Take(6).ToArray());
            // The parameter id is read big-endian, the reverse of the frame length's byte order.
            Assert.Equal(parameterId, frame[25] << 8 | frame[26]);
            // The checksum is a plain sum of every RDM message byte from 0xCC up to just before
            // the checksum. It is stored big-endian in the two bytes before 0xE7.
            int checksum = frame.Skip(4).Take(frame.Length - 7).Sum(b => b);
            Assert.Equal(checksum, frame[frame.Length - 3] << 8 | frame[frame.Length - 2]);
            Assert.Equal(0xE7, frame[frame.Length - 1]);
        }

        [Fact]
        public void RequestsThatNoFormSends_AreFramedForTheWidget()
        {
            // The data length is 3 for two channels because a 0 byte is written ahead of the
            // channel values; only the label differs between universes 1 and 2.
            Assert.Equal(B(0x7E, 100, 3, 0, 0, 1, 2, 0xE7), new DormerelUniverse1SendDMXPacket(B(1, 2)).Bytes);
            Assert.Equal(B(0x7E, 101, 3, 0, 0, 1, 2, 0xE7), new DormerelUniverse2SendDMXPacket(B(1, 2)).Bytes);
            Assert.Equal(B(0x7E, 8, 1, 0, 1, 0xE7), new DormerelReceiveDMXOnChangeRequest(1).Bytes);
            // The list given to the RDM request becomes the data unchanged, so its length field is
            // just the list count.
            Assert.Equal(B(0x7E, 7, 2, 0, 0xCC, 1, 0xE7), new DormerelSendRDMPacketRequest(new List<byte> { 0xCC, 1 }).Bytes);

            byte[] mute = new DormerelSendDISC_MUTERequest(Source, Destination, true).Bytes;
            Assert.Equal(7, mute[1]);
            // The destination UID sits at offsets 7 to 12, directly after the 0xCC, 0x01 and
            // length bytes.
            Assert.Equal(Destination.UID, mute.Skip(7).Take(6).ToArray());
            AssertRDMMessage(mute, 0x0002);
            // The boolean picks the parameter id: true gives 0x0002 and false gives 0x0003.
            AssertRDMMessage(new DormerelSendDISC_MUTERequest(Source, Destination, false).Bytes, 0x0003);

            RDM_UID lower = RDM_UID.Parse("00 00 00 00 00 00");
            RDM_UID upper = RDM_UID.Parse("FF FF FF FF FF FE");
            byte[] discovery = new DormerelSendDiscoveryCommand(Source, lower, upper).Bytes;
            Assert.Equal(11, discovery[1]);
            // The two bounds follow a 24-byte RDM header starting at offset 4, so the lower bound
            // comes first at offset 28.
            Assert.Equal(lower.UID.Concat(upper.UID), discovery.Skip(28).Take(12));
            AssertRDMMessage(discovery, 0x0001);
        }

        [Fact]
        public void RDM_UID_ParsesCalculatesAndPrints()
        {
            RDM_UID a = RDM_UID.Parse("6A 6B 00 00 00 FF");
            RDM_UID one = new RDM_UID(0, 0, 0, 0, 0, 1);
            // Addition carries across bytes as in one 48-bit number: 00 FF plus 1 gives 01 00.
            // ToString writes each byte as two hex digits followed by a space, trailing space
            // included.
            Assert.Equal("6A 6B 00 00 01 00 ", (a + one).ToString());
            Assert.Equal(a, (a + one) - one);
            // Division also treats the UID as one number: 0x1FE / 2 = 0xFF.
            Assert.Equal("00 00 00 00 00 FF ", (RDM_UID.Parse("00 00 00 00 01 FE") / 2).ToString());
            Assert.True(a != one);
            Assert.False(a.Equals("6A 6B 00 00 00 FF "));
            Assert.Equal(a, RDM_UID.Parse(a.ToString()));
            // A single entry in the set shows that equal UIDs also produce equal hash codes.
            Assert.Single(new HashSet<RDM_UID> { a, RDM_UID.Parse(a.ToString()) });
            RDM_UID none = null;
            // The equality operators must accept null on either side without throwing.
            Assert.True(a != null && null != a && none == null);

            // Parsing rejects both too few bytes and non-hex text with InvalidCastException rather
            // than a format error.
            Assert.Throws<InvalidCastException>(() => RDM_UID.Parse("6A 6B 00 00"));
            Assert.Throws<InvalidCastException>(() => RDM_UID.Parse("6A 6B 00 00 00 XY"));
        }

        [Theory]
        [InlineData(DormerelModel.ProRS485, 2, 1, 9)]
        [InlineData(DormerelModel.OpenRS485, 1, 2, 15)]
        [InlineData(DormerelModel.OpenRS485, 1, 1, 11)]
        [InlineData(DormerelModel.ProRS422, 1, 2, 15)]
        [InlineData(DormerelModel.ProRS422, 1, 1, 12)]
        [InlineData(DormerelModel.OpenRS422, 1, 2, 15)]
        [InlineData(DormerelModel.OpenRS422, 2, 0, 11)]
        [InlineData(DormerelModel.UltraPro, 2, 0, 15)]
        [InlineData(DormerelModel.UltraPro, 1, 1, 11)]
        [InlineData((DormerelModel)9, 2, 1, 9)]
        public void SetCELNZParameters_WritesTheLayoutOfTheModelAndFirmware_WithItsChecksum(DormerelModel model, byte major, byte minor, int length)
        {
            // The arguments are firmware major, then minor, then the model as a number, then the
            // UID and seven setting bytes.
            byte[] bytes = new DormerelSetCELNZParametersRequest(major, minor, (UInt16)model, Destination, 10, 4, 3, 1, 2, 16, 20).Bytes;
            byte[] fields = Destination.UID.Concat(B(10, 4, 3, 1, 2, 16, 20)).ToArray();
            Assert.Equal(B(0x7E, 202, length, 0), bytes.Take(4).ToArray());
            // The length field decides how many of the 13 UID and setting bytes are written,
            // always two fewer than the length. For ProRS485 on firmware 2.1, length 9 keeps the
            // six UID bytes plus 10.
            Assert.Equal(fields.Take(length - 2), bytes.Skip(4).Take(length - 2));
            // Unlike the RDM checksum, this one sums from the label through the last written
            // field, so the length bytes are included. It is stored little-endian before 0xE7.
            int checksum = bytes.Skip(1).Take(length + 1).Sum(b => b);
            Assert.Equal(B(checksum & 0xFF, checksum >> 8, 0xE7), bytes.Skip(length + 2).ToArray());
        }

        [Fact]
        public void IsValidDormerelPacket_ChecksTheLengthOfEachReply()
        {
            // Each frame here declares exactly the data count it carries, zero-filled, so only the
            // label and length can make it fail.
            Func<int, int, bool> valid = (label, length) =>
                DormerelReply.IsValidDormerelPacket(B(0x7E, label, length, 0).Concat(new byte[length]).Concat(B(0xE7)).ToArray());
            Assert.True(valid(3, 5));
            Assert.False(valid(3, 4));
            Assert.True(valid(77, 2));
            Assert.False(valid(77, 0x23));
            Assert.True(valid(78, 0x22));
            Assert.False(valid(78, 1));
            Assert.True(valid(10, 4));
            Assert.False(valid(10, 5));
            Assert.True(valid(201, 9));
            Assert.False(valid(201, 8));
            Assert.True(valid(5, 2));
            Assert.False(valid(6, 2));
            // A declared length of 5 with only four data bytes is rejected, even though label 10
            // accepts length 4.
            Assert.False(DormerelReply.IsValidDormerelPacket(B(0x7E, 10, 5, 0, 1, 2, 3, 4, 0xE7)));
            // A frame whose last byte is not 0xE7 is rejected.
            Assert.False(DormerelReply.IsValidDormerelPacket(B(0x7E, 10, 4, 0, 1, 2, 3, 4, 0x00)));
        }

        [Fact]
        public void CELNZReply_ClampsSplitterAndRDMModes_AndDefaultsWhatIsShort()
        {
            // After the header, the data holds firmware minor, then major, then the six UID bytes,
            // USB retry count and the two Label3 bytes. The test varies what follows.
            byte[] head = B(0x7E, 201, 15, 0, 1, 2, 1, 2, 3, 4, 5, 6, 10, 4, 3);
            DormerelGetCELNZParametersReply reply = new DormerelGetCELNZParametersReply(head.Concat(B(5, 3, 16, 20, 0xE7)).ToArray());
            // Splitter mode 5 and RDM mode 3 are read as 0, while the speeds 16 and 20 pass
            // through unchanged.
            Assert.Equal(new[] { 0, 0, 16, 20 }, new[] { reply.SplitterMode, reply.RDMMode, reply.DMXTXSpeed, reply.DMXRXSpeed }.Select(b => (int)b));
            reply = new DormerelGetCELNZParametersReply(head.Concat(B(1, 2, 16, 20, 0xE7)).ToArray());
            Assert.Equal(new[] { 1, 2 }, new[] { reply.SplitterMode, reply.RDMMode }.Select(b => (int)b));
            Assert.Equal(new[] { 2, 1, 10, 4, 3 }, new[] { reply.FirmwareMajor, reply.FirmwareMinor, reply.USBRetryCount, reply.Label3MSB, reply.Label3LSB }.Select(b => (int)b));

            head[2] = 12;
            // With length 12 only the splitter byte follows the fixed fields, so RDM mode and both
            // speeds default to 0.
            reply = new DormerelGetCELNZParametersReply(head.Concat(B(1, 0xE7)).ToArray());
            Assert.Equal(new[] { 1, 0, 0, 0 }, new[] { reply.SplitterMode, reply.RDMMode, reply.DMXTXSpeed, reply.DMXRXSpeed }.Select(b => (int)b));
            head[2] = 9;
            // Length 9 stops after the retry count, so the Label3 bytes and the splitter mode
            // default to 0 while the UID is still read.
            reply = new DormerelGetCELNZParametersReply(head.Take(13).Concat(B(0xE7)).ToArray());
            Assert.Equal(new[] { 0, 0, 0 }, new[] { reply.Label3MSB, reply.Label3LSB, reply.SplitterMode }.Select(b => (int)b));
            Assert.Equal("01 02 03 04 05 06 ", reply.UID.ToString());
        }

        [Fact]
        public void Chase_WrapsAtTheLastChannel()
        {
            AnimationModeChase chase = new AnimationModeChase();
            // The first frame lights channel 1, not 0. Each call moves the lit channel one past
            // the previous one.
            Assert.Equal(B(0, 255, 0), chase.GetNextFrame(3).ToArray());
            Assert.Equal(B(0, 0, 255), chase.GetNextFrame(3).ToArray());
            Assert.Equal(B(255, 0, 0), chase.GetNextFrame(3).ToArray());
            chase.GetNextFrame(3);
            chase.GetNextFrame(3);
            // The next index is taken modulo the current channel count. Continuing from index 2
            // with two channels gives (2 + 1) % 2 = 1.
            Assert.Equal(B(0, 255), chase.GetNextFrame(2).ToArray());
            Assert.Equal(B(255, 0), chase.GetNextFrame(2).ToArray());
        }
    }

    /// <summary>
    /// xUnit runs tests of one collection one after another, so these serial tests never run in
    /// parallel with others in "UI".
    /// </summary>
    [Collection("UI")]
    public class CommunicatorTests
    {
        private static List<DormerelPacket> Listen(DormerelCommunicator communicator)
        {
            List<DormerelPacket> received = new List<DormerelPacket>();
            // The handler and Count take the same lock because the test thread polls the list
            // while the communicator adds to it.
            communicator.PacketReceived += (c, p) =>
            {
                lock (received)
                {
                    received.Add(p);
                }
            };
            return received;
        }

        private static int Count(List<DormerelPacket> received)
        {
            lock (received)
            {
                return received.Count;
            }
        }

        [Fact]
        public void Framing_SkipsBytesBeforeTheStart_JoinsReads_AndReadsPastE7InTheData()
        {
            using (Pty pty = new Pty())
            {
                DormerelCommunicator communicator = new DormerelCommunicator();
                List<DormerelPacket> received = Listen(communicator);
                communicator.Open(pty.SlavePath);
                try
                {
                    // The bytes 00, E7 and 11 come before the first 0x7E and must be dropped. The
                    // serial reply's bytes arrive low first, so 78 56 34 12 reads as 12345678.
                    pty.Write(B(0x00, 0xE7, 0x11, 0x7E, 10, 4, 0, 0x78, 0x56, 0x34, 0x12, 0xE7));
                    Wait.Until(() => Count(received) == 1, "frame after noise");
                    Assert.Equal("12345678", ((DormerelGetSerialNumberReply)received[0]).SerialNumber.ToString());

                    byte[] dmx = B(0x7E, 5, 5, 0, 0, 0, 0xE7, 0x10, 0xE7, 0xE7);
                    // The first write ends on an 0xE7 that is data, because the length field says
                    // five data bytes. The pause checks that no packet is raised from the partial
                    // frame.
                    pty.Write(dmx.Take(7).ToArray());
                    System.Threading.Thread.Sleep(200);
                    Assert.Equal(1, Count(received));
                    pty.Write(dmx.Skip(7).ToArray());
                    Wait.Until(() => Count(received) == 2, "split frame");
                    // Only the last three data bytes appear in DMXBytes; the two leading data
                    // bytes are not part of it.
                    Assert.Equal(B(0xE7, 0x10, 0xE7), ((DormerelReceviedDMXPacketReply)received[1]).DMXBytes);

                    // A label-10 frame directly follows a label-9 frame in the same write and must
                    // still be framed.
                    pty.Write(B(0x7E, 9, 1, 0, 0, 0xE7, 0x7E, 10, 4, 0, 1, 0, 0, 0, 0xE7));
                    Wait.Until(() => Count(received) == 3, "frame after a frame of an unknown label");
                    Assert.True(communicator.DevicePresent);
                }
                finally
                {
                    // Closing in finally releases the port even when an assertion or a timeout
                    // throws.
                    communicator.Close();
                }
            }
        }

        [Fact]
        public void UserConfiguration_IsStoredAndAnsweredInTheNumberAsked()
        {
            using (Widget widget = new Widget())
            {
                DormerelCommunicator communicator = new DormerelCommunicator();
                List<DormerelPacket> received = Listen(communicator);
                communicator.Open(Widget.PortName);
                try
                {
                    // The set request stores three user bytes along with break, mark-after-break
                    // and rate. The get request that follows is enqueued after it, so its reply
                    // should carry these values.
                    communicator.EnqueuePacket(new DormerelSetWidgetParametersRequest(new List<byte> { 7, 8, 9 }, 20, 5, 30));
                    communicator.EnqueuePacket(new DormerelGetWidgetParametersRequest(2));
                    Wait.Until(() => Count(received) == 1, "widget parameters");
                    DormerelGetWidgetParametersReply reply = (DormerelGetWidgetParametersReply)received[0];
                    Assert.Equal(new[] { 20, 5, 30 }, new[] { reply.DMXBreakTime, reply.DMXMarkTime, reply.DMXRate }.Select(b => (int)b));
                    // Only two of the three stored user bytes come back, the number the get
                    // request asked for.
                    Assert.Equal(B(7, 8), reply.UserData);
                    // The simulated widget's log shows that all three user bytes reached it with
                    // the set request.
                    widget.WaitForLog("^SetWidgetParameters break=20 mab=5 rate=30 user=3$");
                }
                finally
                {
                    communicator.Close();
                }
            }
        }
    }
}
