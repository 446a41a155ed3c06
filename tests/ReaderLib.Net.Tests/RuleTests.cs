/*
 * Unit tests that pin down the reader library's byte-level rules. Discovery replies are built by
 * hand and pushed through BctBroadcast's private UDP handler by reflection. BctConvert's
 * checksums, CRC, address, port, hex, text and struct conversions are checked against worked
 * values. UdpCli is run on real sockets, with its private mServer field read to learn the port
 * chosen when it binds to port 0. The restart test counts threads under /proc/self/task, so it
 * relies on a Linux process file system.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using ReaderLib.Net;
using Xunit;

namespace ReaderLib.Net.Tests
{
    /// <summary>
    /// The rules the jobs rest on: the discovery decoders as BctBroadcast runs them, BctConvert's
    /// conversions and checksums, and UdpCli's own-address filter and restart.
    /// </summary>
    public class RuleTests
    {
        static readonly byte[] Mac = { 0x02, 0x11, 0x22, 0x33, 0x44, 0x55 }, IP = { 198, 18, 7, 20 };

        /// <summary>
        /// Returns dst so that several copies can be nested in one expression; Array.Copy throws if
        /// src does not fit at that offset.
        /// </summary>
        static byte[] Put(byte[] dst, int at, byte[] src)
        {
            Array.Copy(src, 0, dst, at, src.Length);
            return dst;
        }

        /// <summary>A good discovery reply of each kind, made by hand from the frame rules.</summary>
        static byte[] Reply(string kind)
        {
            byte[] name = Encoding.ASCII.GetBytes("DEV1");
            switch (kind)
            {
                case "W":
                case "U":
                    byte[] u = Put(Put(Put(new byte[35], 0, new byte[] { 0xFE, (byte)kind[0], 0x01 }), 5, IP), 9, Mac);
                    return Put(Put(u, 15, new byte[] { 2, 0, 1, 7 }), 19, name);
                case "A":
                    // The A reply is a real command frame whose data is MAC, IP, two version bytes
                    // and name, so its check byte is valid and any flipped byte inside it breaks
                    // the check.
                    return BctConvert.BuildCmdPacketByte(0xA5, 0, (byte)UDPCmD.Search, (byte)GETorSET.OK, Mac.Concat(IP).Concat(new byte[] { 2, 7 }).Concat(name).ToArray());
                case "Z":
                    // Z is 170 bytes: header 5A 4C 01, MAC at 3, IP at 9, name at 22 and byte 73
                    // set to 17, which the test expects as version "1.400".
                    byte[] z = Put(Put(Put(new byte[170], 0, new byte[] { 0x5A, 0x4C, 0x01 }), 3, Mac), 9, IP);
                    z[3 + 70] = 17;
                    return Put(z, 3 + 19, name);
                default:
                    // H is 77 bytes: header 43 48 01, version bytes 2 and 7 at 6 and 7, name at 8,
                    // MAC at 29 and IP at 35.
                    byte[] h = Put(Put(Put(new byte[77], 0, new byte[] { 0x43, 0x48, 0x01 }), 3 + 26, Mac), 3 + 32, IP);
                    h[6] = 2; h[7] = 7;
                    return Put(h, 3 + 5, name);
            }
        }

        /// <summary>
        /// Each reply goes through BctBroadcast's decoder chain (A, W, U, Z, CH, first match).
        /// mutate: -1 leaves it whole, -2 drops its last byte, else flips the byte at that index.
        /// </summary>
        [Theory]
        [InlineData("W", -1, BctType.UD_WIFI, "2.0.1.7")]
        [InlineData("U", -1, BctType.UD_NET, "2.0.1.7")]
        [InlineData("A", -1, BctType.AD_WIFI, "2.7")]
        [InlineData("Z", -1, BctType.ZL_NET, "1.400")]
        [InlineData("H", -1, BctType.CH_NET9121, "2.7")]
        [InlineData("W", 1, BctType.NON, null)]
        [InlineData("W", 2, BctType.NON, null)]
        [InlineData("U", -2, BctType.NON, null)]
        [InlineData("A", 0, BctType.NON, null)]
        [InlineData("A", 3, BctType.NON, null)]
        [InlineData("A", 4, BctType.NON, null)]
        [InlineData("A", 20, BctType.NON, null)]
        [InlineData("A", -2, BctType.NON, null)]
        [InlineData("Z", 1, BctType.NON, null)]
        [InlineData("Z", 2, BctType.NON, null)]
        [InlineData("Z", -2, BctType.NON, null)]
        [InlineData("H", 0, BctType.NON, null)]
        [InlineData("H", 2, BctType.NON, null)]
        [InlineData("H", -2, BctType.NON, null)]
        public void DiscoveryRepliesAreDecodedByTheirKindOnly(string kind, int mutate, BctType type, string ver)
        {
            byte[] dat = Reply(kind);
            // XOR with 0x40 changes any byte, e.g. 'W' 0x57 becomes 0x17. For A, data starts at 6,
            // so index 20 is the third name character, which only the check byte can catch.
            if (mutate == -2) dat = dat.Take(dat.Length - 1).ToArray();
            else if (mutate >= 0) dat[mutate] ^= 0x40;

            BctBroadcast bct = new BctBroadcast();
            List<UdpEventArgs> raised = new List<UdpEventArgs>();
            bct.BctEvent += (s, e) => raised.Add(e);
            IPEndPoint local = new IPEndPoint(IPAddress.Loopback, 60000), remote = new IPEndPoint(IPAddress.Parse("198.18.7.2"), 1000);
            // The handler is private and is reached by reflection. The same reply is delivered
            // twice as a UDPBoardcast event from the same sender.
            MethodInfo handler = typeof(BctBroadcast).GetMethod("UdpCli_UdpEvent", BindingFlags.Instance | BindingFlags.NonPublic);
            handler.Invoke(bct, new object[] { null, new UdpEventArgs(NetState.UDPBoardcast, local, remote, dat) });
            handler.Invoke(bct, new object[] { null, new UdpEventArgs(NetState.UDPBoardcast, local, remote, dat) });

            if (type == BctType.NON)
            {
                Assert.Empty(raised);
                Assert.Empty(bct.BctParamArray);
                return;
            }
            // Two deliveries give one stored entry but two events, so a repeated reply reuses the
            // stored BctParam instead of adding another.
            BctParam p = Assert.Single(bct.BctParamArray);
            Assert.Equal(2, raised.Count);
            Assert.Same(p, raised[0].Param);
            Assert.Equal(new object[] { type, "198.18.7.20", "021122334455", "DEV1", ver, true }, new object[] { p.Type, p.IP, p.MAC, p.DEV, p.VER, p.IsBoardCasted });
            // The lookup succeeds with the sender's address and the MAC. An unknown MAC yields an
            // object typed NON rather than null.
            Assert.Same(p, bct.FindParam("198.18.7.2", "021122334455"));
            Assert.Equal(BctType.NON, bct.FindParam("198.18.7.2", "000000000000").Type);
        }

        [Fact]
        public void EventsThatAreNotBroadcastRepliesPassUntouched()
        {
            BctBroadcast bct = new BctBroadcast();
            List<UdpEventArgs> raised = new List<UdpEventArgs>();
            bct.BctEvent += (s, e) => raised.Add(e);
            // A Received event with no local endpoint carries a valid Z reply, yet it must not be
            // decoded.
            UdpEventArgs args = new UdpEventArgs(NetState.Received, null, new IPEndPoint(IPAddress.Loopback, 1), Reply("Z"));
            typeof(BctBroadcast).GetMethod("UdpCli_UdpEvent", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(bct, new object[] { null, args });
            Assert.Same(args, Assert.Single(raised));
            Assert.Null(args.Param);
            Assert.Empty(bct.BctParamArray);
        }

        [Theory]
        [InlineData("1020", 0xD0, 0x30)]
        [InlineData("", 0, 0)]
        [InlineData("FF01", 0, 0)]
        [InlineData("80", 0x80, 0x80)]
        [InlineData("FF02", 0xFF, 0x01)]
        public void ChecksumsBringTheSumToZero(string hex, int xor, int xand)
        {
            // XOR returns the byte that brings the sum to zero modulo 256: 0x10+0x20=0x30 gives
            // 0xD0, and FF02 sums to 0x101, low byte 01, giving FF. XAND returns the low byte of
            // the sum. Empty input gives 0 for both.
            byte[] b = BctConvert.HexStringToByteArray(hex);
            Assert.Equal(xor, BctConvert.XOR(b, 0, b.Length));
            Assert.Equal(xor, BctConvert.XOR(new List<byte>(b), 0, b.Length));
            Assert.Equal(xand, BctConvert.XAND(new List<byte>(b), 0, b.Length));
            // The offset overload must skip the leading 9.
            Assert.Equal(xor, BctConvert.XOR(new byte[] { 9 }.Concat(b).ToArray(), 1, b.Length));
        }

        [Fact]
        public void CommandFramesCarryTheirFieldsAndCheck()
        {
            byte[] f = BctConvert.BuildCmdPacketByte(0xA5, 0x1234, 0x07, 0x02, new byte[] { 1, 2, 3 });
            // Layout: head, address low byte then high byte, command, status, data length, data.
            Assert.Equal(new byte[] { 0xA5, 0x34, 0x12, 0x07, 0x02, 3, 1, 2, 3 }, f.Take(9));
            // The trailing byte makes the whole frame sum to zero modulo 256.
            Assert.Equal(0, f.Sum(x => x) % 256);
            // The boolean overload accepts the intact frame; flipping a bit of the first data byte
            // makes it reject.
            Assert.True(BctConvert.XOR(new List<byte>(f), f.Length));
            f[6] ^= 1;
            Assert.False(BctConvert.XOR(new List<byte>(f), f.Length));
            Assert.False(BctConvert.XOR(new List<byte>(f), 0));
            Assert.False(BctConvert.XOR(new List<byte>(f), f.Length + 1));
            // Seven bytes are the head, two address bytes, command, status, length and check; null
            // data counts as empty.
            Assert.Equal(7, BctConvert.BuildCmdPacketByte(0xA5, 0, 1, 0, null).Length);
        }

        [Theory]
        [InlineData("313233343536373839", 0x374B)]
        [InlineData("0103000A0001", 0xA408)]
        [InlineData("", 0)]
        public void CrcIsModbusWithItsBytesSwapped(string hex, int crc)
        {
            // The CRC-16/MODBUS of "123456789" is 0x4B37, which comes back swapped as 0x374B.
            // Empty input gives 0. All four overloads, with and without offsets, must agree.
            byte[] b = BctConvert.HexStringToByteArray(hex);
            Assert.Equal(crc, BctConvert.CRC(b));
            Assert.Equal(crc, BctConvert.CRC(new List<byte>(b)));
            Assert.Equal(crc, BctConvert.CRC(new byte[] { 7 }.Concat(b).ToArray(), 1, b.Length));
            Assert.Equal(crc, BctConvert.CRC(new List<byte>(new byte[] { 7, 7 }.Concat(b)), 2, b.Length));
        }

        [Theory]
        [InlineData("192.168.0.1", false, new byte[] { 192, 168, 0, 1 })]
        [InlineData("192.168.0.1", true, new byte[] { 1, 0, 168, 192 })]
        [InlineData(" 10.0.0.255 ", false, new byte[] { 10, 0, 0, 255 })]
        public void IPsConvertBothWays(string ip, bool reverse, byte[] bytes)
        {
            // With reverse set, the octets come out last-first. Surrounding spaces are trimmed
            // before parsing.
            Assert.Equal(bytes, BctConvert.IPToBytes(ip, reverse));
            // Offset 1 skips the leading zero byte; the output is compared with the trimmed input.
            Assert.Equal(ip.Trim(), BctConvert.BytesToIP(new byte[] { 0 }.Concat(bytes).ToArray(), 1, reverse));
        }

        [Theory]
        [InlineData("8080", false, new byte[] { 0x1F, 0x90 })]
        [InlineData("8080", true, new byte[] { 0x90, 0x1F })]
        [InlineData("49152", true, new byte[] { 0x00, 0xC0 })]
        public void PortsConvertBothWays(string port, bool reverse, byte[] bytes)
        {
            // 8080 is 0x1F90, written high byte first by default and low byte first when reversed;
            // 49152 is 0xC000.
            Assert.Equal(bytes, BctConvert.PortToBytes(port, reverse));
            Assert.Equal(int.Parse(port), BctConvert.BytesToPort(bytes, 0, reverse));
        }

        [Fact]
        public void BadInputsFailOrFallBackAsCoded()
        {
            // Assert.Throws needs the exact type, so these pin plain Exception for odd-length hex,
            // non-hex digits and a range past the array. A bad address fails with
            // OverflowException for octet 256 and IndexOutOfRangeException for three octets.
            Assert.Equal("0.0.0.0", BctConvert.BytesToIP(null));
            Assert.Throws<OverflowException>(() => BctConvert.IPToBytes("192.168.0.256"));
            Assert.Throws<IndexOutOfRangeException>(() => BctConvert.IPToBytes("192.168.0"));
            Assert.Throws<Exception>(() => BctConvert.HexStringToByteArray("ABC"));
            Assert.Throws<Exception>(() => BctConvert.HexStringToByteArray("GG"));
            Assert.Throws<Exception>(() => BctConvert.ByteArrayToHexString(new byte[2], 1, 2));
            // Reading past the end pads with zeros: 3 bytes from index 2 of a 4-byte source gives
            // 3, 4, 0.
            Assert.Equal(new byte[] { 3, 4, 0 }, BctConvert.GetData(new byte[] { 1, 2, 3, 4 }, 2, 3));
            Assert.Equal(new byte[] { 3, 4, 0 }, BctConvert.GetData(new List<byte> { 1, 2, 3, 4 }, 2, 3));
        }

        [Fact]
        public void TextAndHexHelpers()
        {
            // Spaces are ignored and lowercase is accepted; output is always uppercase.
            Assert.Equal(new byte[] { 0x0A, 0x1B }, BctConvert.HexStringToByteArray("0A 1b"));
            Assert.Equal("0A1B", BctConvert.ByteArrayToHexString(new byte[] { 0x0A, 0x1B }));
            Assert.Equal("0A1B", BctConvert.ByteArrayToHexString(new[] { '\n', '\x1B' }));
            Assert.Equal("1BFF", BctConvert.ByteArrayToHexString(new byte[] { 0x0A, 0x1B, 0xFF }, 1, 2));
            // Text stops at the first zero byte; with start 2 the reading begins after it.
            Assert.Equal("AB", BctConvert.BytesToAscii(new byte[] { 0x41, 0x42, 0, 0x43 }));
            Assert.Equal("C", BctConvert.BytesToAscii(new byte[] { 0x41, 0, 0x43 }, 2));
            // The first three strings go through IsIPv4 and the last two through IsHex.
            Assert.Equal(new[] { true, false, false, true, false }, new[] { "10.0.0.1", "10.0.0", "256.0.0.1", "5e45A2", "5G" }.Select((s, i) => i < 3 ? BctConvert.IsIPv4(s) : BctConvert.IsHex(s)));
            // The random MAC keeps the 5E45A2 prefix followed by six uppercase hex digits.
            Assert.Matches("^5E45A2[0-9A-F]{6}$", BctConvert.GetRandomMac());
            Assert.Equal("192.168.1.255", IPTrans.GetBroadcast("192.168.1.20", "255.255.255.0"));
        }

        [Theory]
        [InlineData(typeof(NetDevParamZ), 167)]
        [InlineData(typeof(NetDevParamAPub), 121)]
        [InlineData(typeof(NetDevParamASsid), 147)]
        [InlineData(typeof(NetDevParamCH_HW), 74)]
        [InlineData(typeof(NetDevParamCH_PORT), 65)]
        [InlineData(typeof(NetDevParamU), 32)]
        public void StructsRoundTripThroughTheirBytes(Type type, int size)
        {
            // Byte i is i*7+1. Since 7 is odd, the first 256 values are all distinct, so a shifted
            // field would change the output. Starting at offset 2 also exercises the offset
            // overload.
            byte[] b = Enumerable.Range(0, size + 2).Select(i => (byte)(i * 7 + 1)).ToArray();
            MethodInfo from = typeof(BctConvert).GetMethod("BytesToStruct", new[] { typeof(byte[]), typeof(int) }).MakeGenericMethod(type);
            MethodInfo to = typeof(BctConvert).GetMethod("StructToBytes").MakeGenericMethod(type);
            // The marshalled size pins both the field layout and the packing.
            Assert.Equal(size, Marshal.SizeOf(type));
            Assert.Equal(b.Skip(2), (byte[])to.Invoke(null, new[] { from.Invoke(null, new object[] { b, 2 }) }));
        }

        [Fact]
        public void ZlFieldsAndUserRecordsReadAsTheFrameSays()
        {
            byte[] raw = new byte[167];
            // LocalPort sits at offset 25; 0F A1 reads back as 4001, high byte first.
            Put(raw, 25, new byte[] { 0x0F, 0xA1 });
            // Records are flag, length and value; flag 9 prints as TXD and flag 10 as RXD.
            Put(raw, 71, new byte[] { 9, 1, 0xAA, 10, 2, 0x01, 0x02, 3, 0, 0x55 });
            NetDevParamZ z = BctConvert.BytesToStruct<NetDevParamZ>(raw);
            Assert.Equal(4001, BctConvert.BytesToPort(z.LocalPort));
            string nl = Environment.NewLine;
            // A zero length ends the records and skips one byte; a zero after it ends the text.
            Assert.Equal("flag: TXD len: 01 value: AA" + nl + "flag: RXD len: 02 value: 0102" + nl, NetDevParamZSearch.GetUserParam(z.User_Param));
            Assert.Equal("", NetDevParamZSearch.GetUserParam(new byte[4]));
        }

        [Fact]
        public void UdpCliDropsDatagramsFromItsOwnAddresses()
        {
            NetUi.RequireNetns();
            UdpCli cli = new UdpCli();
            int count = 0;
            cli.UdpEvent += (s, e) => { if (e.Status == NetState.Received) count++; };
            // Port 0 lets the system choose, so the real port is read from mServer below.
            cli.Start("198.18.7.1", 0);
            using (UdpClient peer = new UdpClient(new IPEndPoint(IPAddress.Parse("198.18.7.1"), 0)))
            {
                IPEndPoint to = new IPEndPoint(IPAddress.Parse("198.18.7.1"), ((IPEndPoint)((UdpClient)typeof(UdpCli).GetField("mServer", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(cli)).Client.LocalEndPoint).Port);
                Assert.Contains("198.18.7.1", cli.LocalIPAddressArray);
                peer.Send(new byte[] { 1 }, 1, to);
                // The result is ignored; the wait only gives a dropped datagram time to arrive.
                NetUi.Wait(() => count > 0, 500);
                Assert.Equal(0, count);
                // With the list cleared the same datagram is counted, so the filter checks
                // LocalIPAddressArray for each datagram.
                cli.LocalIPAddressArray.Clear();
                peer.Send(new byte[] { 1 }, 1, to);
                Assert.True(NetUi.Wait(() => count == 1, 3000));
            }
            cli.Close();
        }

        [Fact]
        public void UdpCliRestartKeepsOneReceiveThreadAndTakesTheNewPort()
        {
            UdpCli cli = new UdpCli();
            cli.Start("127.0.0.1", 0);
            // Baseline thread count, taken after the first start.
            int threads = Directory.GetDirectories("/proc/self/task").Length;
            for (int i = 0; i < 20; i++)
            {
                cli.Close();
                cli.Start(0);
            }
            Thread.Sleep(200);
            // Five spare threads are allowed; one receive thread left over per restart would
            // exceed that after 20 restarts.
            Assert.InRange(Directory.GetDirectories("/proc/self/task").Length, 0, threads + 5);
            // Start with only a port binds to IPAddress.Any.
            Assert.Equal(IPAddress.Any, ((IPEndPoint)((UdpClient)NetUi.Field(cli, "mServer")).Client.LocalEndPoint).Address);
            cli.Close();
        }
    }
}
