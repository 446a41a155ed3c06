/*
 * Finds devices by UDP broadcast. A BctBroadcast listener is opened on port 60000 of each local
 * IPv4 address. BctBroadcast() then sends five request kinds from every listener to every subnet
 * broadcast address plus 255.255.255.255. Replies arrive through BctSearch_BctEvent, are
 * de-duplicated by remote endpoint and MAC into BctParamArray, and each new one raises
 * NetBroadcastReceived. The constructor opens the listeners at once; after Close, the next
 * BctBroadcast call reopens them.
 */
namespace ReaderLib.Net {
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    
    /// <summary>
    /// Runs one BctBroadcast per local IPv4 address and merges their replies into a single list.
    /// </summary>
    public class NetBroadcast {
        /// <summary>
        /// Replaced by a new list on each search and on Close, so code holding an old reference
        /// keeps the old results.
        /// </summary>
        public List<BctParam> BctParamArray = new List<BctParam>();

        public event NetBroadcastHandler NetBroadcastReceived;

        private List<BctBroadcast> bctSearchArray = new List<BctBroadcast>();

        public NetBroadcast() {
            InitInfo();
        }

        /// <summary>
        /// Open listeners are closed first, so a repeat call rebuilds the set for the current
        /// adapters instead of leaving duplicates bound.
        /// </summary>
        public void InitInfo() {
            if (bctSearchArray.Count > 0) {
                for (int i = 0; i < bctSearchArray.Count; i++) {
                    bctSearchArray[i].Close();
                }
                bctSearchArray.Clear();
            }
            List<String> IPList = IPTrans.GetIPAddress();
            foreach (string ip in IPList) {
                // DoEvents keeps a Windows Forms UI responsive while listeners are created, which
                // also lets UI events run inside this method.
                Application.DoEvents();
                BctBroadcast bctBCT = new BctBroadcast();
                bctBCT.BctEvent += new UdpEventHandler(BctSearch_BctEvent);
                // Every listener binds local port 60000 on its own address; this fails if another
                // program holds that port there.
                bctBCT.Listen(ip, 60000);
                bctSearchArray.Add(bctBCT);
            }
            Application.DoEvents();
        }

        /// <summary>
        /// Events without Param are ignored, so only decoded device replies reach the list.
        /// </summary>
        void BctSearch_BctEvent (object sender, UdpEventArgs e) {
            if (e.Status == NetState.UDPBoardcast) {
                if (e.Param == null) return;
                // AddBctParam returns nothing, so comparing the count before and after is how the
                // handler learns whether an entry was appended.
                int count = BctParamArray.Count;
                AddBctParam((BctParam)e.Param);
                // A module answers each broadcast address it hears; only its first reply is reported.
                if (BctParamArray.Count > count && NetBroadcastReceived != null) NetBroadcastReceived(sender, (BctParam)e.Param);
            }
        }

        /// <summary>
        /// Linear scan that matches by remote endpoint and MAC; a duplicate is dropped and the
        /// instance stored first is kept.
        /// </summary>
        private void AddBctParam(BctParam param) {
            for (int i = 0; i < BctParamArray.Count; i++) {
                if (BctParamArray[i].Match(param.RemoteIPE, param.MAC)) return;
            }
            BctParamArray.Add(param);
        }

        /// <summary>
        /// Returns a new empty BctParam rather than null when nothing matches.
        /// </summary>
        private BctParam FindParam(string ip, string mac) {
            for (int i = 0; i < BctParamArray.Count; i++) {
                if (BctParamArray[i].Match(ip, mac)) return BctParamArray[i];
            }
            return new BctParam();
        }

        private void ClearParam() {
            BctParamArray = new List<BctParam>();
        }

        public void Close() {
            ClearParam();
            for (int i = 0; i < bctSearchArray.Count; i++) {
                bctSearchArray[i].Close();
            }
            bctSearchArray.Clear();
        }

        /// <summary>
        /// Clears earlier results and reopens listeners if Close emptied them, then blocks while
        /// sending. Example: 2 adapters give 2 listeners × 3 addresses × 5 requests = 30 packets,
        /// each followed by a 10 ms sleep, about 300 ms on the calling thread.
        /// </summary>
        public void BctBroadcast() {
            ClearParam();
            if (bctSearchArray.Count == 0) {
                InitInfo();
            }

            List<String> IPList = IPTrans.GetBroadcastAddress();
            // The limited broadcast address reaches the local segment even where no adapter mask
            // yields a directed broadcast for it.
            IPList.Add("255.255.255.255");

            for (int i = 0; i < bctSearchArray.Count; i++) {
                foreach (string ip in IPList) {
                    Application.DoEvents();
                    // Each NetTran class supplies its own port and request bytes; the 10 ms sleeps
                    // space the packets apart.
                    bctSearchArray[i].Broadcast(ip, NetTranW.BroadcastPort, NetTranW.BroadcastBytes());
                    System.Threading.Thread.Sleep(10);
                    Application.DoEvents();
                    bctSearchArray[i].Broadcast(ip, NetTranU.BroadcastPort, NetTranU.BroadcastBytes());
                    System.Threading.Thread.Sleep(10);
                    Application.DoEvents();
                    bctSearchArray[i].Broadcast(ip, NetTranA.BroadcastPort, NetTranA.BroadcastBytes());
                    System.Threading.Thread.Sleep(10);
                    Application.DoEvents();
                    bctSearchArray[i].Broadcast(ip, NetTranZ.BroadcastPort, NetTranZ.BroadcastBytes());
                    System.Threading.Thread.Sleep(10);
                    Application.DoEvents();
                    bctSearchArray[i].Broadcast(ip, NetTranCH.BroadcastPort, NetTranCH.BroadcastBytes());
                    System.Threading.Thread.Sleep(10);
                }
            }
        }

        /// <summary>
        /// Signature of NetBroadcastReceived; e is the reply that was just stored.
        /// </summary>
        public delegate void NetBroadcastHandler(object sender, BctParam e);
    }
}
