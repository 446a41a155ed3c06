/*
 * Wraps a UdpClient with a polling receive thread and reports traffic and errors through UdpEvent.
 * Start binds the socket from LocalEP or LocalPort, makes it non-blocking and starts GetUDPData.
 * That thread raises Received or UDPBoardcast for each datagram not sent from one of the machine's
 * own addresses, and whichever of Send or Broadcast ran last picks between the two. Close clears
 * IsStart and the thread reference, so a later Start builds a new socket and thread. Socket errors
 * in Start, Send, Broadcast and the receive loop become ExceptionDis events instead of being
 * thrown.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Collections.Generic;

namespace ReaderLib.Net
{
    public class UdpCli
    {
        private UdpClient mServer = null;      //用于UDP连接
        private Thread mThread = null;       //用于接收数据线程，类型：Thread.

        public event UdpEventHandler UdpEvent;//事件

        /// <summary>
        /// This machine's addresses. The receive loop drops datagrams from any of them, so a
        /// broadcast that comes back to this host is not reported.
        /// </summary>
        public List<string> LocalIPAddressArray = new List<string>();

        public string LocalIP { get; set; } = "127.0.0.1";

        public int LocalPort { get; set; } = 48899;

        private string BroadcastAddress { get; set; } = "255.255.255.255";
        public int BroadcastPort { get; set; } = 48899;

        private bool _exit = false;            //用于退出
        /// <summary>
        /// True after Broadcast and false after Send; the receive loop uses it to report incoming
        /// datagrams as UDPBoardcast or Received.
        /// </summary>
        private bool _IsBroadcast = false;

        public bool EnableBroadcast { get; set; } = false;
        public bool IsStart { get; private set; } = false;

        /// <summary>
        /// When null, Start binds to LocalPort on all interfaces; when set, Start binds to exactly
        /// this address and port. Start(localport) clears it.
        /// </summary>
        public IPEndPoint LocalEP = null;
        public IPEndPoint BroadcastEP = null;

        public UdpCli()
        {
            // Constructors only set fields; the socket opens only when Start runs.
            LocalIPAddressArray = IPTrans.GetIPAddress();
        }

        public UdpCli(int localport)
        {
            LocalPort = localport;
            LocalIPAddressArray = IPTrans.GetIPAddress();
        }

        public UdpCli(int localport, string localip)
        {
            LocalPort = localport;
            LocalIP = localip;
            LocalEP = new IPEndPoint(IPAddress.Parse(LocalIP), LocalPort);
            LocalIPAddressArray = IPTrans.GetIPAddress();
        }

        /// <summary>
        /// A call with just two arguments resolves to the two-parameter constructor above, because
        /// C# prefers the overload that needs no default-filled parameters.
        /// </summary>
        public UdpCli(int localport, string localip, int broadcastport = 48899, string broadcast = "255.255.255.255")
        {
            LocalPort = localport;
            LocalIP = localip;
            LocalEP = new IPEndPoint(IPAddress.Parse(LocalIP), LocalPort);
            BroadcastPort = broadcastport;
            BroadcastAddress = broadcast;
            BroadcastEP = new IPEndPoint(IPAddress.Parse(BroadcastAddress), BroadcastPort);
            EnableBroadcast = true;
            LocalIPAddressArray = IPTrans.GetIPAddress();
        }

        /// <summary>
        /// IsStart is set only after the socket is created, so a bind failure leaves it unchanged
        /// and raises ExceptionDis with the prefix "Listen:".
        /// </summary>
        public void Start()
        {
            try
            {
                if (LocalEP != null)
                {
                    mServer = new UdpClient(LocalEP);
                }
                else
                {
                    mServer = new UdpClient(LocalPort);
                }

                // With a non-blocking socket the receive loop calls Receive only after Available
                // shows data, and never waits inside it.
                mServer.Client.Blocking = false; //用于接收数据,设置为非阻塞
                mServer.EnableBroadcast = EnableBroadcast;

                IsStart = true;

                _exit = false;
                // Close sets mThread to null, so each Start after a Close makes a new thread; a
                // Thread object cannot be started twice.
                if (mThread == null)
                    mThread = new Thread(GetUDPData);  //定义接收数据线程.
                mThread.Start();
            }
            catch (Exception ex)
            {
                UdpEvent?.Invoke(this, new UdpEventArgs(NetState.ExceptionDis, "Listen:" + ex.ToString()));
            }
        }

        /// <summary>
        /// Clearing LocalEP makes Start bind LocalPort on all interfaces.
        /// </summary>
        public void Start(int localport)
        {
            LocalPort = localport;
            LocalEP = null;
            Start();
        }

        public void Start(string localip, int localport)
        {
            LocalIP = localip;
            LocalPort = localport;
            LocalEP = new IPEndPoint(IPAddress.Parse(LocalIP), LocalPort);
            Start();
        }

        /// <summary>
        /// A call with only two arguments resolves to Start(string, int) above, so this overload
        /// runs only when a broadcast address or port is passed.
        /// </summary>
        public void Start(string localip, int localport, string broadcast = "255.255.255.255", int broadcastport = 48899)
        {
            LocalPort = localport;
            LocalIP = localip;
            LocalEP = new IPEndPoint(IPAddress.Parse(LocalIP), LocalPort);
            BroadcastPort = broadcastport;
            BroadcastAddress = broadcast;
            BroadcastEP = new IPEndPoint(IPAddress.Parse(BroadcastAddress), BroadcastPort);
            EnableBroadcast = true;
            Start();
        }

        /// <summary>
        /// Only sets the flags and closes the socket; it does not join the receive thread, which
        /// exits on its next pass after seeing _exit, or, when Start has already run again, after
        /// seeing that a new thread has taken its place.
        /// </summary>
        public void Close()
        {
            IsStart = false;

            _exit = true;

            int i = 0;
            while (i < 10)
            {
                i++;
            }
            mThread = null;
            if (mServer != null)
                mServer.Close();
            // mServer stays null until the next Start; a Send before then returns -1 because
            // IsStart is false.
            mServer = null;
        }

        /// <summary>
        /// Polls every 10 ms. A Receive that throws after the socket is closed is reported, then
        /// the loop exits because _exit is set or a new thread has replaced this one.
        /// </summary>
        private void GetUDPData()
        {
            // Receive fills this with each sender's endpoint.
            IPEndPoint anyIP = null;  //用于生成IP端口的EndPoint.

            while (true)
            {
                try
                {
                    if (IsStart)
                    {
                        // Receive is called only when data is waiting, because on a non-blocking
                        // socket it would throw when there is none.
                        if (mServer.Client.Available > 0)
                        {
                            byte[] byt = mServer.Receive(ref anyIP);

                            // Datagrams from this machine's own addresses are skipped without the
                            // sleep, so the loop reads again at once.
                            if (LocalIPAddressArray.Contains(anyIP.Address.ToString()))
                            {
                                continue;
                            }

                            if (_IsBroadcast)
                            {
                                // LocalEP in the event is the socket's bound endpoint, and
                                // RemoteEP is the sender.
                                UdpEvent?.Invoke(this, new UdpEventArgs(NetState.UDPBoardcast, (IPEndPoint)mServer.Client.LocalEndPoint, anyIP, byt, null));
                            }
                            else
                            {
                                UdpEvent?.Invoke(this, new UdpEventArgs(NetState.Received, (IPEndPoint)mServer.Client.LocalEndPoint, anyIP, byt, null));
                            }
                        }
                    }
                    if (_exit || mThread != Thread.CurrentThread)
                        return;
                }
                catch (Exception ex)
                {
                    UdpEvent?.Invoke(this, new UdpEventArgs(NetState.ExceptionDis, "Recv:" + ex.ToString()));
                    if (_exit || mThread != Thread.CurrentThread)
                        return;
                }
                Thread.Sleep(10);
            }
        }

        public void Send(string remoteip, int remoteport, byte[] buf)
        {
            IPEndPoint remoteipe = new IPEndPoint(IPAddress.Parse(remoteip), remoteport);
            Send(remoteipe, buf);
        }

        /// <summary>
        /// Returns the bytes sent, -1 when not started and 0 when the send threw. Clearing
        /// _IsBroadcast makes replies to this send arrive as Received.
        /// </summary>
        public int Send(IPEndPoint remoteipe, byte[] buf)
        {
            int ret = -1;
            if (IsStart)
            {
                _IsBroadcast = false;
                try
                {
                    ret = mServer.Send(buf, buf.Length, remoteipe);
                }
                catch (Exception ex)
                {
                    UdpEvent?.Invoke(this, new UdpEventArgs(NetState.ExceptionDis, "Send:" + ex.ToString()));
                    return 0;
                }

            }
            return ret;
        }

        private void Broadcast(IPEndPoint remoteipe, byte[] buf)
        {
            if (!IsStart)
                return;

            if (!EnableBroadcast)
                return;

            _IsBroadcast = true;
            try
            {
                mServer.Send(buf, buf.Length, remoteipe);
            }
            catch (Exception ex)
            {
                UdpEvent?.Invoke(this, new UdpEventArgs(NetState.ExceptionDis, "Broadcast:" + ex.ToString()));
            }
        }

        /// <summary>
        /// Does nothing unless the socket is started and EnableBroadcast is set.
        /// </summary>
        public void Broadcast(byte[] buf)
        {
            if (!IsStart)
                return;
            if (!EnableBroadcast)
                return;

            if (BroadcastEP == null)
            {
                Broadcast(new IPEndPoint(IPAddress.Parse("255.255.255.255"), BroadcastPort), buf);
            }
            else
            {
                Broadcast(BroadcastEP, buf);
            }
        }

        /// <summary>
        /// Sends to any given address and port through the private overload, under the same started
        /// and enabled checks.
        /// </summary>
        public void Broadcast(string broadcastAddress, int broadcastPort, byte[] buf)
        {
            IPEndPoint remoteipe = new IPEndPoint(IPAddress.Parse(broadcastAddress), broadcastPort);
            Broadcast(remoteipe, buf);
        }
    }
}
