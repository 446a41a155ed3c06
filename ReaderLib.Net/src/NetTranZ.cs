/*
 * Reads and writes a device's parameter block over UDP and waits for the reply. The UdpCli has
 * broadcasting enabled, and its events go to UdpCli_UdpEvent on the receive thread. That handler
 * parses 170-byte reply frames and, when the device ID matches ParamPub, replaces ParamPub and
 * sets IsReceived. GetParam and SaveParam put ParamPub behind a three-byte header. GetParam then
 * waits in SendAndWaitRecv until that flag changes or the delay runs out. Listen must come before
 * any send, because UdpCli.Send does nothing while it is not started.
 */
using System;
using System.Net;
using System.Windows.Forms;
using System.Collections.Generic;

namespace ReaderLib.Net
{
    public class NetTranZ
    {
        public bool IsActive { get { return m_UdpCli.IsStart; } }

        /// <summary>
        /// Holds the parameters to send and, after a matching reply, the ones the device returned;
        /// its DevID decides which replies are taken.
        /// </summary>
        public NetDevParamZ ParamPub = new NetDevParamZ();

        protected UdpCli m_UdpCli = new UdpCli();
        public static int BroadcastPort { get; private set; } = 1092;//UDP端口
        /// <summary>
        /// 0 while waiting and 1 once a matching reply has arrived; the receive thread writes it
        /// and SendAndWaitRecv reads it.
        /// </summary>
        protected int IsReceived = 0;
        /// <summary>
        /// Reply timeout in milliseconds.
        /// </summary>
        protected int DelayTime = 4000;

        public NetTranZ()
        {
            m_UdpCli.UdpEvent += new UdpEventHandler(UdpCli_UdpEvent);
            m_UdpCli.BroadcastPort = BroadcastPort;
            m_UdpCli.EnableBroadcast = true;
        }

        /// <summary>
        /// Builds a 170-byte frame with the two header bytes and zeros everywhere else, so the
        /// command byte at index 2 is 0x00, as in GetParam.
        /// </summary>
        public static byte[] BroadcastBytes()
        {
            byte[] byteData = new byte[170];
            byteData[0] = 0x5A;
            byteData[1] = 0x4C;
            byteData[3] = 0;
            return byteData;
        }

        private void UdpCli_UdpEvent(object sender, UdpEventArgs e)
        {
            if (e.Status == NetState.Received)
            {
                if (e.Datagram.Length == 170 && e.Datagram[0] == 0x5A && e.Datagram[1] == 0x4C && e.Datagram[2] == 0x01)
                {
                    Console.WriteLine("recv GetParam: " + BctConvert.ByteArrayToHexString(e.Datagram));
                    NetDevParamZ netDevParam = BctConvert.BytesToStruct<NetDevParamZ>(e.Datagram, 3);
                    NetDevParamZSearch.DebugShow(netDevParam);
                    // Matches replies by searching for the hex of ParamPub's DevID inside the hex
                    // of the reply's DevID.
                    if (BctConvert.ByteArrayToHexString(netDevParam.DevID).Contains(BctConvert.ByteArrayToHexString(ParamPub.DevID)))
                    {
                        ParamPub = BctConvert.BytesToStruct<NetDevParamZ>(e.Datagram, 3);
                        IsReceived = 1;
                    }
                }
            }
        }

        /// <summary>
        /// Restarts the socket on the given port bound to all interfaces, and clears any leftover
        /// reply flag.
        /// </summary>
        public void Listen(int port)
        {
            IsReceived = 0;
            Close();
            m_UdpCli.Start(port);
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
        /// Polls every 10 ms and pumps Windows messages so a UI thread keeps responding. With
        /// DelayTime 4000 it gives up after 400 rounds, about 4 s, and returns 10; otherwise it
        /// returns the IsReceived value 1.
        /// </summary>
        private int SendAndWaitRecv(IPEndPoint remoteipe, byte[] buf)
        {
            int i = 0;
            IsReceived = 0;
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

        public int GetParam(BctParam param)
        {
            List<byte> sendbuf = new List<byte>();
            sendbuf.Add(0x5A);
            sendbuf.Add(0x4C);
            sendbuf.Add(0x00);
            sendbuf.AddRange(BctConvert.StructToBytes(ParamPub));
            Console.WriteLine("send remoteipe: " + param.RemoteIPE.ToString() + "send GetParam: " + BctConvert.ByteArrayToHexString(sendbuf.ToArray()));
            return SendAndWaitRecv(param.RemoteIPE, sendbuf.ToArray());
        }

        /// <summary>
        /// Sends command 0x02 with ParamPub but does not wait for a reply. Returns the result of
        /// UdpCli.Send: the byte count, -1 when not listening, or 0 when the send threw.
        /// </summary>
        public int SaveParam(BctParam param)
        {
            List<byte> sendbuf = new List<byte>();
            sendbuf.Add(0x5A);
            sendbuf.Add(0x4C);
            sendbuf.Add(0x02);
            sendbuf.AddRange(BctConvert.StructToBytes(ParamPub));
            Console.WriteLine("send SetParam: " + BctConvert.ByteArrayToHexString(sendbuf.ToArray()));
            return Send(param.RemoteIPE, sendbuf.ToArray());
        }

        public void Send(string remoteip, int remoteport, byte[] buf)
        {
            IsReceived = 0;
            m_UdpCli.Send(remoteip, remoteport, buf);
        }

        public int Send(IPEndPoint remoteipe, byte[] buf)
        {
            IsReceived = 0;
            return m_UdpCli.Send(remoteipe, buf);
        }
    }
}
