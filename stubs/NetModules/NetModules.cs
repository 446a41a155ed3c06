// Stand-in for five network modules (devices), one of each kind, each with its own MAC:
// W (UD WiFi, port 48899), U (UD net, 1500), A (AW WiFi, 49000), Z (ZL net, 1092) and
// CH (CH net, 1093). It answers the discovery frames of all five, and the read, write and save
// requests of A, Z and CH, keeping each module's settings in memory as the bytes of its wire
// blocks. Every reply goes back to the sender from the module's own IP, as set in its settings
// (added to the device's interface when it is new), and the port the request came in on.
// Usage: mono NetModules.exe DEVICE_IP DEVICE   (this end's address, which the modules start
// with, and its interface)
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

static class NetModules
{
    static readonly object sync = new object();
    static byte[] Mac(int n) { return new byte[] { 0x02, 0x52, 0x4C, 0x00, 0x00, (byte)n }; }
    static readonly byte[] macW = Mac(1), macU = Mac(2), macA = Mac(3), macZ = Mac(4), macCH = Mac(5);
    static byte[] ip, gw, mask = { 255, 255, 255, 0 };
    static string device;
    static readonly HashSet<string> owned = new HashSet<string>();
    static byte[] z = new byte[167], aPub = new byte[121], aSta = new byte[147], aAp = new byte[147], chHw = new byte[74], chPort = new byte[65];

    static void Put(byte[] dst, int at, byte[] src) { Array.Copy(src, 0, dst, at, src.Length); }
    static void Put(byte[] dst, int at, string s) { Put(dst, at, Encoding.ASCII.GetBytes(s)); }
    static byte[] Cat(params byte[][] parts) { return parts.SelectMany(p => p).ToArray(); }
    static bool Same(byte[] a, int at, byte[] b) { return a.Length >= at + b.Length && a.Skip(at).Take(b.Length).SequenceEqual(b); }
    static string Text(byte[] b, int at, int len) { return Encoding.ASCII.GetString(b, at, len).TrimEnd('\0'); }

    static void Main(string[] args)
    {
        IPAddress dev = IPAddress.Parse(args[0]);
        ip = dev.GetAddressBytes();
        device = args[1];
        owned.Add(dev.ToString());
        gw = new byte[] { ip[0], ip[1], ip[2], 1 };
        string ipText = dev.ToString(), gwText = new IPAddress(gw).ToString();

        // Z: DevID 0, LocalIP 6, GateWay 10, NetMask 14, DHCP 18, DeviceName 19, LocalPort 25,
        // RemotePort 27 (high byte first), RemoteString 29, WorkMode 59 .. ReconTime 67,
        // WebPort 68, Ver 70, User_Param 71.
        Put(z, 0, macZ); Put(z, 6, ip); Put(z, 10, gw); Put(z, 14, mask);
        Put(z, 19, "ZMOD"); Put(z, 25, new byte[] { 0x0F, 0xA1, 0x0F, 0xA2 }); Put(z, 29, gwText);
        Put(z, 59, new byte[] { 0, 0, 9, 0, 0, 0, 0, 60, 6, 0, 80, 17 });
        // A public: mode 0, cs 1, protocol 2, port 3 (low byte first), dns 5, remoteip 6,
        // hostname 22, heart 86, heartticks 87, heartname 89.
        Put(aPub, 0, new byte[] { 1, 0, 0, 0x00, 0xC0, 0 }); Put(aPub, 6, gwText); aPub[87] = 30;
        // A STA/AP: ssid 0, password 32, ip 96, gw 112, netmask 128, authmode 144, channel 145, dhcp 146.
        Put(aSta, 0, "lab"); Put(aSta, 32, "secret"); Put(aSta, 96, ipText); Put(aSta, 112, gwText); Put(aSta, 128, "255.255.255.0");
        Put(aSta, 144, new byte[] { 4, 11, 0 });
        Put(aAp, 0, "AD-WIFI_" + BitConverter.ToString(macA, 3).Replace("-", "")); Put(aAp, 96, "10.10.100.254"); Put(aAp, 112, "10.10.100.254");
        Put(aAp, 128, "255.255.255.0"); Put(aAp, 144, new byte[] { 0, 11, 1 });
        // CH hardware: HardwareVer 3, SoftwareVer 4, Modulename 5, DevMAC 26, LocalIP 32,
        // GateWay 36, NetMask 40, DHCP 44. Port: NetMode 2, NetPort 4, DesIP 6, DesPort 10 (low
        // byte first), BaudRate 12, DataSize 16, StopBits 17, Parity 18, DNSFlag 30, Domainname 31.
        Put(chHw, 3, new byte[] { 1, 5 }); Put(chHw, 5, "CHMOD"); Put(chHw, 26, macCH); Put(chHw, 32, ip); Put(chHw, 36, gw); Put(chHw, 40, mask);
        Put(chPort, 4, new byte[] { 0x00, 0xC0 }); Put(chPort, 6, gw); Put(chPort, 10, new byte[] { 0x01, 0xC0, 0x00, 0xE1, 0x00, 0x00, 8, 1, 4 });

        int[] ports = { 48899, 1500, 49000, 1092, 1093 };
        foreach (int port in ports)
        {
            UdpClient udp = new UdpClient();
            udp.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            udp.Client.Bind(new IPEndPoint(IPAddress.Any, port));
            new Thread(() => Serve(udp, port)) { IsBackground = true }.Start();
        }
        Console.WriteLine("NetModules: W U A Z CH listening on " + ipText);
        Thread.Sleep(Timeout.Infinite);
    }

    static void Serve(UdpClient udp, int port)
    {
        while (true)
        {
            IPEndPoint from = null;
            byte[] req = udp.Receive(ref from);
            byte[] reply;
            IPAddress source;
            lock (sync)
            {
                reply = Answer(port, req);
                source = Source(port);
            }
            Console.WriteLine("port " + port + " from " + from + ": " + BitConverter.ToString(req, 0, Math.Min(req.Length, 8)) + " -> " + (reply == null ? "no reply" : reply.Length + " bytes from " + source));
            if (reply == null) continue;
            using (Socket s = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp))
            {
                s.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
                if (owned.Add(source.ToString())) Process.Start("ip", "addr add " + source + "/32 dev " + device).WaitForExit();
                try
                {
                    s.Bind(new IPEndPoint(source, port));
                    s.SendTo(reply, from);
                }
                catch (SocketException ex)
                {
                    Console.WriteLine("  not sent: " + ex.Message);
                }
            }
        }
    }

    // The IP each module has in its settings: A its STA one, or its AP one in AP mode.
    static IPAddress Source(int port)
    {
        IPAddress a;
        switch (port)
        {
            case 49000: return IPAddress.TryParse(Text(aPub[0] == 2 ? aAp : aSta, 96, 16), out a) ? a : new IPAddress(ip);
            case 1092: return new IPAddress(z.Skip(6).Take(4).ToArray());
            case 1093: return new IPAddress(chHw.Skip(32).Take(4).ToArray());
            default: return new IPAddress(ip);
        }
    }

    static byte[] Answer(int port, byte[] q)
    {
        switch (port)
        {
            case 48899: return Same(q, 0, new byte[] { 0xFE, 0x57, 0x00 }) ? Cat(new byte[] { 0xFE, 0x57, 0x01 }, UdInfo(macW, "WMOD")) : null;
            case 1500: return Same(q, 0, new byte[] { 0xFE, 0x55, 0x00 }) ? Cat(new byte[] { 0xFE, 0x55, 0x01 }, UdInfo(macU, "UMOD")) : null;
            case 49000: return AnswerA(q);
            case 1092:
                if (q.Length != 170 || q[0] != 0x5A || q[1] != 0x4C) return null;
                if (q[2] == 0x00 && (Same(q, 3, macZ) || Same(q, 3, new byte[6]))) return Cat(new byte[] { 0x5A, 0x4C, 0x01 }, z);
                if (q[2] == 0x02 && Same(q, 3, macZ)) z = q.Skip(3).ToArray();
                return null;
            default:
                if (q.Length < 3 || q[0] != 0x43 || q[1] != 0x48) return null;
                if (q[2] == 0x00) return Cat(new byte[] { 0x43, 0x48, 0x01 }, chHw);
                if (q[2] == 0x02 && q.Length == 9 && Same(q, 3, macCH)) return Cat(new byte[] { 0x43, 0x48, 0x03 }, chHw, chPort);
                if (q[2] == 0x04 && q.Length == 142 && Same(q, 29, macCH)) { chHw = q.Skip(3).Take(74).ToArray(); chPort = q.Skip(77).ToArray(); }
                return null;
        }
    }

    // Board_type, Board_ID, RemAddr (the module's IP), MacAddr, FiremwareVer, Title (16).
    static byte[] UdInfo(byte[] mac, string title)
    {
        byte[] b = new byte[32];
        b[0] = 1; b[1] = 1; Put(b, 2, ip); Put(b, 6, mac); Put(b, 12, new byte[] { 1, 0, 0, 3 }); Put(b, 16, title);
        return b;
    }

    // A frame: A5 addrL addrH cmd msg len args sum, the sum making all bytes add to 0 mod 256.
    static byte[] FrameA(byte cmd, byte[] args)
    {
        byte[] f = Cat(new byte[] { 0xA5, 0, 0, cmd, 2, (byte)args.Length }, args, new byte[1]);
        f[f.Length - 1] = (byte)(256 - f.Sum(x => x) % 256);
        return f;
    }

    static byte[] AnswerA(byte[] q)
    {
        if (q.Length < 7 || q[0] != 0xA5 || q.Length != q[5] + 7 || q.Sum(x => x) % 256 != 0) return null;
        if (q[3] == 1) // Search: MAC, IP, VER, name (the AP SSID).
        {
            return FrameA(1, Cat(macA, Source(49000).GetAddressBytes(), new byte[] { 1, 2 }, Encoding.ASCII.GetBytes(Text(aAp, 0, 32))));
        }
        if (!Same(q, 6, macA)) return null;
        byte sel = q.Length > 13 ? q[12] : (byte)0xFF;
        byte[] block = sel == 0 ? aPub : sel == 1 ? aSta : sel == 2 ? aAp : null;
        switch (q[3])
        {
            case 2: return block == null ? null : FrameA(2, Cat(new byte[] { sel }, block));
            case 3:
                if (block == null || q.Length != 14 + block.Length) return null;
                Array.Copy(q, 13, block, 0, block.Length);
                return FrameA(3, new byte[] { sel });
            case 4: return FrameA(4, new byte[0]);
            default: return null;
        }
    }
}
