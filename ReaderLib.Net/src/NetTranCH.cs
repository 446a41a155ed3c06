/*
 * Reads and writes the two parameter blocks of one CH module. ParamPub.DevMAC must hold the
 * target's MAC before GetParam is called. GetParam sends a read and waits until the event handler
 * sees a matching reply; the handler then replaces ParamPub and ParamPort with the reply's
 * contents and sets IsReceived. The caller can edit the two blocks, and SaveParam sends them back
 * as they are. Listen starts the UDP socket that both sending and the handler use.
 */
using System;
using System.Net;
using System.Windows.Forms;
using System.Collections.Generic;

namespace ReaderLib.Net
{
    /// <summary>
    /// Request/response client for one CH serial-to-network module on UDP port 1093. Frames are
    /// 43 48 then a command byte: 00 searches (3 bytes), answered by 01 and NetDevParamCH_HW (77
    /// bytes); 02 and the module's MAC reads (9 bytes), answered by 03, NetDevParamCH_HW and
    /// NetDevParamCH_PORT (142 bytes); 04, NetDevParamCH_HW and NetDevParamCH_PORT save (142
    /// bytes), not answered. ParamPub.DevMAC picks the module.
    /// </summary>
    public class NetTranCH
    {
        public NetDevParamCH_HW ParamPub = new NetDevParamCH_HW();
        public NetDevParamCH_PORT ParamPort = new NetDevParamCH_PORT();

        protected UdpCli m_UdpCli = new UdpCli();
        public static int BroadcastPort { get; private set; } = 1093;//UDP端口
        /// <summary>
        /// This is 0 while a read is pending; the handler sets it to 1 on a reply that carries
        /// ParamPub's MAC.
        /// </summary>
        protected int IsReceived = 0;
        /// <summary>
        /// The wait limit in milliseconds, polled in 10 ms steps, which gives 400 polls.
        /// </summary>
        protected int DelayTime = 4000;

        public NetTranCH()
        {
            m_UdpCli.UdpEvent += new UdpEventHandler(UdpCli_UdpEvent);
            m_UdpCli.BroadcastPort = BroadcastPort;
            m_UdpCli.EnableBroadcast = true;
        }

        public static byte[] BroadcastBytes()
        {
            return new byte[] { 0x43, 0x48, 0x00 };
        }

        private void UdpCli_UdpEvent(object sender, UdpEventArgs e)
        {
            if (e.Status == NetState.Received)
            {
                // 142 bytes is the 3-byte header, then 74 bytes of NetDevParamCH_HW and 65 bytes
                // of NetDevParamCH_PORT, which matches the offsets 3 and 77 below.
                if (e.Datagram.Length == 142 && e.Datagram[0] == 0x43 && e.Datagram[1] == 0x48 && e.Datagram[2] == 0x03)
                {
                    NetDevParamCH_HW hw = BctConvert.BytesToStruct<NetDevParamCH_HW>(e.Datagram, 3);
                    // The MACs are compared as hex strings so the arrays are matched by content.
                    // Replies from other modules on the same port are ignored.
                    if (BctConvert.ByteArrayToHexString(hw.DevMAC) == BctConvert.ByteArrayToHexString(ParamPub.DevMAC))
                    {
                        ParamPub = hw;
                        ParamPort = BctConvert.BytesToStruct<NetDevParamCH_PORT>(e.Datagram, 77);
                        IsReceived = 1;
                    }
                }
            }
        }

        public void Listen(string ip, int port)
        {
            // Clears any earlier reply flag and closes an open socket first, so Listen can be
            // called again to rebind.
            IsReceived = 0;
            Close();
            m_UdpCli.Start(ip, port);
        }

        public void Close()
        {
            if (m_UdpCli.IsStart)
            {
                m_UdpCli.Close();
            }
        }

        /// <summary>
        /// Returns 1 on the matching reply, or 10 on timeout.
        /// </summary>
        public int GetParam(BctParam param)
        {
            int i = 0;
            List<byte> sendbuf = new List<byte>();
            sendbuf.Add(0x43);
            sendbuf.Add(0x48);
            sendbuf.Add(0x02);
            sendbuf.AddRange(ParamPub.DevMAC);
            IsReceived = 0;
            m_UdpCli.Send(param.RemoteIPE, sendbuf.ToArray());

            while (IsReceived == 0)
            {
                System.Threading.Thread.Sleep(10);
                // Pumps Windows Forms messages during the wait of up to about four seconds. The
                // reply flag can be set while this loop runs.
                Application.DoEvents();
                i++;
                if (i >= DelayTime / 10) return 10;
            }
            return IsReceived;
        }

        /// <summary>
        /// Does not wait; returns the bytes sent.
        /// </summary>
        public int SaveParam(BctParam param)
        {
            List<byte> sendbuf = new List<byte>();
            sendbuf.Add(0x43);
            sendbuf.Add(0x48);
            sendbuf.Add(0x04);
            // ParamPub goes first, so this frame is laid out like the read reply with 04 in place
            // of 03. The module's MAC travels inside NetDevParamCH_HW.
            sendbuf.AddRange(BctConvert.StructToBytes(ParamPub));
            sendbuf.AddRange(BctConvert.StructToBytes(ParamPort));
            return m_UdpCli.Send(param.RemoteIPE, sendbuf.ToArray());
        }
    }

    public class NetDevParamCHSearch
    {
        /// <summary>
        /// Accepts only 77-byte packets with header 43 48 01; NetDevParamCH_HW starts at offset 3.
        /// </summary>
        public static BctParam InputData(BctParam iBctParam, byte[] dat)
        {
            BctParam bctParam = iBctParam;
            bctParam.IsBoardCasted = false;
            if (dat.Length == 77 && dat[0] == 0x43 && dat[1] == 0x48 && dat[2] == 0x01)
            {
                // The search reply carries only the hardware block, at offset 3; the IP, MAC,
                // version and name are all taken from it.
                NetDevParamCH_HW netDevParam = BctConvert.BytesToStruct<NetDevParamCH_HW>(dat, 3);
                bctParam.IP = BctConvert.BytesToIP(netDevParam.LocalIP);
                bctParam.MAC = BctConvert.ByteArrayToHexString(netDevParam.DevMAC);
                bctParam.VER = netDevParam.DevHardwareVer + "." + netDevParam.DevSoftwareVer;
                bctParam.DEV = BctConvert.BytesToAscii(netDevParam.Modulename, 0);
                bctParam.IsBoardCasted = true;
                bctParam.Type = BctType.CH_NET9121;
                return bctParam;
            }
            return iBctParam;
        }
    }
}
