using System;
using System.Net;
using System.Text;
using System.Windows.Forms;
using System.Collections.Generic;

namespace ReaderLib.Net
{
    public enum UDPCmD
    {
        Search = 0x01, GetParam, SetParam, SaveParam, GetUpdate, SetUpdate, GetUpdateRet
    }

    public enum GETorSET
    {
        GET = 0x00, SET, OK
    }

    public enum OTAStatus
    {
        Checking = 0x00, OKStatus, ErrStatus, ErrFileStatus
    }

    public delegate void NetTranReceivedHandler(object sender, byte[] msg);

    /// <summary>
    /// Request/response client for one AW WiFi module on UDP port 49000. Every frame is made by
    /// BctConvert.BuildCmdPacketByte with head A5 and address 0: A5 00 00 cmd msg len args sum;
    /// requests carry GET or SET in msg and replies OK. Search has no args and is answered with
    /// MAC(6) IP(4) VER(2) name. The other requests start with the module's MAC(6): GetParam MAC
    /// sel, answered with sel and the block; SetParam MAC sel block, answered with sel; SaveParam
    /// MAC; GetUpdate MAC; SetUpdate MAC data. sel 0 is ParamPub, 1 ParamSta and 2 ParamAp.
    /// </summary>
    public class NetTranA
    {
        public NetDevParamAPub ParamPub = new NetDevParamAPub();
        public NetDevParamASsid ParamSta = new NetDevParamASsid();
        public NetDevParamASsid ParamAp = new NetDevParamASsid();

        public event NetTranReceivedHandler NetTranReceived;

        protected UdpCli m_UdpCli = new UdpCli();
        public static int BroadcastPort { get; private set; } = 49000;//UDP端口
        /// <summary>
        /// 0 while waiting; the event handler sets it to 1 on an OK reply to WaitCmd.
        /// </summary>
        protected int IsReceived = 0;
        protected byte WaitCmd = 0;
        protected int DelayTime = 4000;

        public NetTranA()
        {
            m_UdpCli.UdpEvent += new UdpEventHandler(UdpCli_UdpEvent);
            m_UdpCli.BroadcastPort = BroadcastPort;
            m_UdpCli.EnableBroadcast = true;
        }

        public static byte[] BroadcastBytes()
        {
            return BctConvert.BuildCmdPacketByte(0xA5, 0, (byte)UDPCmD.Search, (byte)GETorSET.GET, null);
        }

        private void UdpCli_UdpEvent(object sender, UdpEventArgs e)
        {
            if (e.Status == NetState.Received)
            {
                byte[] msg = e.Datagram;
                if (msg.Length >= 7 && msg[0] == 0xA5 && msg.Length == msg[5] + 7 && BctConvert.XOR(msg, 0, msg.Length - 1) == msg[msg.Length - 1])
                {
                    if (msg[3] == WaitCmd && msg[4] == (byte)GETorSET.OK)
                    {
                        if (msg[3] == (byte)UDPCmD.GetParam)
                        {
                            if (msg[6] == 0x00) ParamPub = BctConvert.BytesToStruct<NetDevParamAPub>(msg, 7);
                            if (msg[6] == 0x01) ParamSta = BctConvert.BytesToStruct<NetDevParamASsid>(msg, 7);
                            if (msg[6] == 0x02) ParamAp = BctConvert.BytesToStruct<NetDevParamASsid>(msg, 7);
                        }
                        IsReceived = 1;
                    }
                    if (NetTranReceived != null) NetTranReceived(this, msg);
                }
            }
        }

        public void Listen(string ip, int port)
        {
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
        /// The request frame: A5 00 00 cmd msg len MAC args sum.
        /// </summary>
        private byte[] BuildCmd(BctParam param, UDPCmD cmd, GETorSET msg, byte[] args)
        {
            List<byte> arg = new List<byte>();
            arg.AddRange(BctConvert.HexStringToByteArray(param.MAC));
            if (args != null) arg.AddRange(args);
            return BctConvert.BuildCmdPacketByte(0xA5, 0, (byte)cmd, (byte)msg, arg.ToArray());
        }

        /// <summary>
        /// Pumps Windows Forms messages while waiting. Returns 1 on the module's OK, or 10 on
        /// timeout.
        /// </summary>
        private int SendAndWaitRecv(IPEndPoint remoteipe, byte[] buf)
        {
            int i = 0;
            IsReceived = 0;
            WaitCmd = buf[3];
            m_UdpCli.Send(remoteipe, buf);

            while (IsReceived == 0)
            {
                System.Threading.Thread.Sleep(10);
                Application.DoEvents();
                i++;
                if (i >= DelayTime / 10) return 10;
            }
            return IsReceived;
        }

        public int GetParam(BctParam param, byte selector)
        {
            return SendAndWaitRecv(param.RemoteIPE, BuildCmd(param, UDPCmD.GetParam, GETorSET.GET, new byte[] { selector }));
        }

        public int SetParam(BctParam param, byte selector)
        {
            List<byte> arg = new List<byte>();
            arg.Add(selector);
            if (selector == 0x00) arg.AddRange(BctConvert.StructToBytes(ParamPub));
            if (selector == 0x01) arg.AddRange(BctConvert.StructToBytes(ParamSta));
            if (selector == 0x02) arg.AddRange(BctConvert.StructToBytes(ParamAp));
            return SendAndWaitRecv(param.RemoteIPE, BuildCmd(param, UDPCmD.SetParam, GETorSET.SET, arg.ToArray()));
        }

        public int SaveParam(BctParam param)
        {
            return SendAndWaitRecv(param.RemoteIPE, BuildCmd(param, UDPCmD.SaveParam, GETorSET.SET, null));
        }

        /// <summary>
        /// The module answers the update requests with GetUpdateRet frames, which reach the
        /// caller only through NetTranReceived.
        /// </summary>
        public int GetUpdate(BctParam param)
        {
            return m_UdpCli.Send(param.RemoteIPE, BuildCmd(param, UDPCmD.GetUpdate, GETorSET.GET, null));
        }

        public int SetUpdate(BctParam param, byte[] data)
        {
            return m_UdpCli.Send(param.RemoteIPE, BuildCmd(param, UDPCmD.SetUpdate, GETorSET.SET, data));
        }
    }

    public class NetDevParamASearch
    {
        /// <summary>
        /// Accepts only a well-formed A5 frame (length and checksum) carrying the OK reply to
        /// Search: MAC at offset 6, IP at 12, VER at 16, then the name up to the checksum.
        /// </summary>
        public static BctParam InputData(BctParam iBctParam, byte[] dat)
        {
            BctParam bctParam = iBctParam;
            bctParam.IsBoardCasted = false;
            if (dat.Length >= 19 && dat[0] == 0xA5 && dat.Length == dat[5] + 7 && dat[3] == (byte)UDPCmD.Search && dat[4] == (byte)GETorSET.OK
                && BctConvert.XOR(dat, 0, dat.Length - 1) == dat[dat.Length - 1])
            {
                bctParam.MAC = BctConvert.ByteArrayToHexString(dat, 6, 6);
                bctParam.IP = BctConvert.BytesToIP(dat, 12);
                bctParam.VER = dat[16] + "." + dat[17];
                bctParam.DEV = Encoding.Default.GetString(dat, 18, dat.Length - 19);
                bctParam.IsBoardCasted = true;
                bctParam.Type = BctType.AD_WIFI;
                return bctParam;
            }
            return iBctParam;
        }
    }
}
