/*
 * Listens on a broadcast-enabled UDP client and turns device announcements into BctParam records.
 * Each UDPBoardcast datagram is offered in turn to the A, W, U, Z and CH search parsers. The first
 * result with IsBoardCasted set is stored once per remote endpoint and MAC, attached to e.Param
 * and re-raised through BctEvent; a datagram no parser accepts raises nothing. Every other UDP
 * status is forwarded to BctEvent unchanged. The handler also sets IsReceived, which
 * SendAndWaitRecv polls after a send, and Listen restarts the socket with an empty record list.
 */
namespace ReaderLib.Net {
    using System.Collections.Generic;
    using System.Windows.Forms;
    
    public class BctBroadcast {
        /// <summary>
        /// Filled by AddBctParam; Listen and ClearParam swap in a new list, so a reference taken
        /// earlier keeps the old entries.
        /// </summary>
        public List<BctParam> BctParamArray = new List<BctParam>();
        protected UdpCli m_UdpCli = new UdpCli();
        /// <summary>
        /// Set to 1 by the receive handler once a parser accepts a datagram, and reset to 0 by
        /// every send and by Listen.
        /// </summary>
        protected int IsReceived = 0;
        /// <summary>
        /// Timeout for SendAndWaitRecv in milliseconds, polled in 10 ms steps.
        /// </summary>
        protected int DelayTime = 4000;

        public event UdpEventHandler BctEvent;

        public BctBroadcast() {
            m_UdpCli.UdpEvent += new UdpEventHandler(UdpCli_UdpEvent);
            m_UdpCli.EnableBroadcast = true;
        }

        private void UdpCli_UdpEvent(object sender, UdpEventArgs e) {
            if (e.Status == NetState.UDPBoardcast) {
                // Each parser receives the object the previous one returned, so the first parser
                // that sets IsBoardCasted wins.
                BctParam param = new BctParam(BctType.NON, e.LocalEP, e.RemoteEP);
                param = NetDevParamASearch.InputData(param, e.Datagram);
                if (param.IsBoardCasted) {
                    AddBctParam(param);
                    IsReceived = 1;
                    e.Param = param;
                    if (BctEvent != null) BctEvent(sender, e);
                } else {
                    param = NetDevParamWSearch.InputData(param, e.Datagram);
                    if (param.IsBoardCasted) {
                        AddBctParam(param);
                        IsReceived = 1;
                        e.Param = param;
                        if (BctEvent != null) BctEvent(sender, e);
                    } else {
                        param = NetDevParamUSearch.InputData(param, e.Datagram);
                        if (param.IsBoardCasted) {
                            AddBctParam(param);
                            IsReceived = 1;
                            e.Param = param;
                            if (BctEvent != null) BctEvent(sender, e);
                        } else {
                            param = NetDevParamZSearch.InputData(param, e.Datagram);
                            if (param.IsBoardCasted) {
                                AddBctParam(param);
                                IsReceived = 1;
                                e.Param = param;
                                if (BctEvent != null) BctEvent(sender, e);
                            } else {
                                param = NetDevParamCHSearch.InputData(param, e.Datagram);
                                if (param.IsBoardCasted) {
                                    AddBctParam(param);
                                    IsReceived = 1;
                                    e.Param = param;
                                    if (BctEvent != null) BctEvent(sender, e);
                                }
                            }
                        }
                    }
                }
            } else {
                if (BctEvent != null) BctEvent(sender, e);
            }
        }

        /// <summary>
        /// Returns a fresh BctParam with Type NON and IsBoardCasted false rather than null when
        /// nothing matches, so callers test those fields.
        /// </summary>
        public BctParam FindParam(string ip, string mac) {
            for (int i = 0; i < BctParamArray.Count; i++) {
                if (BctParamArray[i].Match(ip, mac)) return BctParamArray[i];
            }
            return new BctParam();
        }

        private void AddBctParam(BctParam param) {
            for (int i = 0; i < BctParamArray.Count; i++) {
                // An entry already held for the same remote address, port and MAC is kept, and the
                // new one is dropped.
                if (BctParamArray[i].Match(param.RemoteIPE, param.MAC)) return;
            }
            BctParamArray.Add(param);
        }

        public void ClearParam() {
            BctParamArray = new List<BctParam>();
        }

        public void Listen(int port) {
            IsReceived = 0;
            // Closing first lets Listen be called again to switch port or address.
            Close();
            BctParamArray = new List<BctParam>();
            m_UdpCli.Start(port);
        }

        public void Listen(string ip, int port) {
            IsReceived = 0;
            Close();
            BctParamArray = new List<BctParam>();
            m_UdpCli.Start(ip, port);
        }

        public void Close() {
            if (m_UdpCli.IsStart) {
                m_UdpCli.Close();
            }
        }

        public bool IsActive {
            get {
                return m_UdpCli.IsStart;
            }
        }

        public void Broadcast(string remoteip, int remoteport, byte[] buf) {
            IsReceived = 0;
            m_UdpCli.Broadcast(remoteip, remoteport, buf);
        }

        public void Send(string remoteip, int remoteport, byte[] buf) {
            IsReceived = 0;
            m_UdpCli.Send(remoteip, remoteport, buf);
        }

        public void Send(System.Net.IPEndPoint remoteipe, byte[] buf) {
            IsReceived = 0;
            m_UdpCli.Send(remoteipe, buf);
        }

        public int SendAndWaitRecv(BctParam param, byte[] send, ref byte[] recv) {
            int count = 0;
            IsReceived = 0;
            m_UdpCli.Send(param.RemoteIPE, send);
            // Each turn sleeps 10 ms and pumps the message loop with Application.DoEvents. With
            // DelayTime 4000 it gives up after 400 turns (about 4 s) and returns 10; otherwise it
            // returns IsReceived, which is 1. Any datagram a parser accepts ends the wait,
            // whichever device sent it.
            while (IsReceived == 0) {
                System.Threading.Thread.Sleep(10);
                Application.DoEvents();
                count++;
                if (count >= DelayTime / 10) return 10;
            }
            return IsReceived;
        }
    }
}
