/*
 * Finds network devices by UDP broadcast, lists them, and opens a configuration dialog matching
 * the chosen device's type. After the form is shown, one BctBroadcast listener is started per
 * local IP, and the search button sends discovery packets for several device families through
 * every listener to every broadcast address. Replies raise BctEvent, and Invoke moves their
 * handling onto the UI thread, where they are deduplicated into BctParamArray and added to the
 * list view. A left click copies the matching BctParam into NetConfigPub.BctParam, which
 * btnDeal_Click then reads; closing the form shuts every listener.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Diagnostics;
using System.Threading;

namespace ReaderLib.Net
{
    public partial class NetConfig : Form
    {
        /// <summary>
        /// One listener per local IP address, filled by InitInfo2 and emptied by
        /// NetConfig_FormClosing.
        /// </summary>
        private List<BctBroadcast> bctSearchArray = new List<BctBroadcast>();
        /// <summary>
        /// Row picked by the last left click; set to null when a click leaves nothing selected.
        /// </summary>
        private BctParam bctParam = new BctParam();
        /// <summary>
        /// ClearParam replaces this list instead of emptying it, so a reference taken earlier keeps
        /// the old entries.
        /// </summary>
        public List<BctParam> BctParamArray = new List<BctParam>();

        public NetConfig(int language)
        {
            InitializeComponent();

            NetConfigPub.SetLanguage(language);
            // Starts blank, so btnDeal_Click reads an empty param until a row has been clicked.
            NetConfigPub.BctParam = new BctParam();
        }

        public void ChangeLanguage()
        {
            try
            {
                string[] strEnglishBut = { "Network module configuration software", "Search", "Config", "UDP Test", "Device IP", "Mac Address", "Dev Name" };
                string[] strChineseBut = { "网络模块配置软件", "搜索", "设置", "UDP测试", "设备IP地址", "Mac地址", "设备名称" };
                string[] strTWChineseBut = { "網絡模塊配置軟件", "搜索", "設置", "UDP測試", "設備IP地址", "Mac地址", "設備名稱" };
                // Language 1 picks the Simplified Chinese set, 2 the Traditional set, and any
                // other value English.
                string[] strBut = NetConfigPub.Language == 1 ? strChineseBut : (NetConfigPub.Language == 2 ? strTWChineseBut : strEnglishBut);
                // Array order must match the assignment order below; a short array raises an index
                // error that the empty catch swallows, leaving later labels unchanged.
                int index = 0;
                this.Text = strBut[index++];
                btnSearch.Text = strBut[index++] + "(F1)";
                btnDeal.Text = strBut[index++];
                btnUdp.Text = strBut[index++];
                colip.Text = strBut[index++];
                colmac.Text = strBut[index++];
                colname.Text = strBut[index++];
            }
            catch { }
        }

        //搜索设备
        private void InitInfo2()
        {
            List<string> lStr = IPTrans.GetIPAddress();
            foreach (string localip in lStr)
            {
                // Pumps pending UI messages so the window stays responsive while listeners start.
                Application.DoEvents();
                BctBroadcast bct = new BctBroadcast();
                bct.BctEvent += new UdpEventHandler(BctSearch_BctEvent);
                // Every listener binds local port 60000 on its own address.
                bct.Listen(localip, 60000);
                this.bctSearchArray.Add(bct);
            }
            Application.DoEvents();
        }
        private void BctSearch_BctEvent(object sender, UdpEventArgs e)
        {
            if (e.Status == NetState.UDPBoardcast)
            {
                // Broadcast events without a parsed param are ignored.
                if (e.Param == null) return;
                this.Invoke(new MethodInvoker(() =>
                {
                    AddBctParam((BctParam)e.Param);
                    // The whole list is passed each time; UpdataListView skips rows already on
                    // screen.
                    UpdataListView(BctParamArray);
                }));
            }
        }
        private void AddBctParam(BctParam param)
        {
            for (int n = 0; n < BctParamArray.Count; n++)
            {
                // A device already stored under the same remote endpoint and MAC is dropped, so
                // only its first reply is kept.
                if (BctParamArray[n].Match(param.RemoteIPE, param.MAC)) return;
            }
            BctParamArray.Add(param);
        }
        public BctParam FindParam(string ip, string mac)
        {
            for (int n = 0; n < BctParamArray.Count; n++)
            {
                if (BctParamArray[n].Match(ip, mac)) return BctParamArray[n];
            }
            // Returns an empty BctParam instead of null, so callers can read its fields without a
            // check.
            return new BctParam();
        }
        public void ClearParam()
        {
            BctParamArray = new List<BctParam>();
        }
        //更新列表
        private void UpdataListView(List<BctParam> BctParamArray)
        {
            foreach (BctParam bct in BctParamArray)
            {
                bool isExist = false;
                foreach (ListViewItem lvi in listView_Dev.Items)
                {
                    // Sub-items are 0 type, 1 IP, 2 MAC, 3 name, 4 local endpoint, 5 remote
                    // endpoint; columns 4 and 5 have zero width and stay hidden. Rows are matched
                    // here on IP and MAC text.
                    if (bct.IP == lvi.SubItems[1].Text && bct.MAC == lvi.SubItems[2].Text) isExist = true;
                }
                if (!isExist)
                {
                    ListViewItem lvi = listView_Dev.Items.Add(bct.TypeString);
                    lvi.SubItems.Add(bct.IP);
                    lvi.SubItems.Add(bct.MAC);
                    lvi.SubItems.Add(bct.DEV);
                    lvi.SubItems.Add(bct.LocalIPE.ToString());
                    lvi.SubItems.Add(bct.RemoteIPE.ToString());
                }
            }
        }

        //选择设备
        public int TryGetSelDev()
        {
            if (listView_Dev.SelectedItems.Count > 0)
            {
                // This is the list view row index.
                return listView_Dev.SelectedItems[0].Index;
            }
            else return -1;
        }
        private void listView_Dev_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (listView_Dev.SelectedItems.Count > 0)
                {
                    // Looks the device up again by the IP and MAC text shown in the row.
                    bctParam = FindParam(listView_Dev.SelectedItems[0].SubItems[1].Text, listView_Dev.SelectedItems[0].SubItems[2].Text);
                    lblStatus.Text = NetConfigPub.GetLanguageString("Select device IP:", "选中设备IP:") + bctParam.IP + "   MAC:" + bctParam.MAC;
                    // Shared with btnDeal_Click, which picks the dialog from this param's Type.
                    NetConfigPub.BctParam = bctParam;
                    btnDeal.Enabled = true;
                }
                else
                {
                    bctParam = null;
                    lblStatus.Text = NetConfigPub.GetLanguageString("Not select device item!", "未选中设备!");
                    btnDeal.Enabled = false;
                }
            }
        }
        private void listView_Dev_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Double-click only acts after a left click has selected a row and enabled Deal.
            if (btnDeal.Enabled) btnDeal_Click(btnDeal, e);
        }

        //设置
        private void btnDeal_Click(object sender, EventArgs e)
        {
            // The listeners are shut before the dialog opens, so no further replies arrive while a
            // device is being configured; the form closes once the dialog is done.
            NetConfig_FormClosing(this, null);
            this.Hide();
            // Only AD_WIFI, ZL_NET and CH_NET9121 open a dialog; the other listed types go
            // straight to Close.
            switch (NetConfigPub.BctParam.Type)
            {
                case BctType.AD_NET:
                    break;
                case BctType.AD_WIFI:
                    new NetConfigA(NetConfigPub.BctParam).ShowDialog();
                    break;
                case BctType.UD_WIFI:
                    break;
                case BctType.UD_NET:
                    break;
                case BctType.ZL_NET:
                    new NetConfigZLTCP(NetConfigPub.BctParam).ShowDialog();
                    break;
                case BctType.CH_NET9121:
                    new NetControlCH(NetConfigPub.BctParam).ShowDialog();
                    break;
            }
            // Close raises FormClosing again, but the listener list is already empty, so that loop
            // does nothing.
            Close();
        }

        //搜索
        private void btnSearch_Click(object sender, EventArgs e)
        {
            btnDeal.Enabled = false;
            listView_Dev.Items.Clear();
            ClearParam();
            // Disabled during sending because DoEvents below could otherwise let a second click
            // start another search.
            btnSearch.Enabled = false;
            List<string> lStr = IPTrans.GetBroadcastAddress();
            // The limited broadcast address is sent to as well as each subnet broadcast.
            lStr.Add("255.255.255.255");

            // Each listener sends five packets per address, each followed by a 10 ms sleep; for
            // example, 2 listeners and 3 addresses block the UI for about 300 ms.
            for (int n = 0; n < bctSearchArray.Count; n++)
            {
                foreach (string ipad in lStr)
                {
                    // A failing send skips the remaining packets for that address only; the loop
                    // goes on to the next address.
                    try
                    {
                        Application.DoEvents();
                        bctSearchArray[n].Broadcast(ipad, NetTranW.BroadcastPort, NetTranW.BroadcastBytes());
                        Thread.Sleep(10);
                        // The extra packet to port 1901 is sent only when the hidden LocalIEP
                        // column has been widened, and the designer sets its width to 0.
                        if (collocal.Width > 0)
                        {
                            Application.DoEvents();
                            bctSearchArray[n].Broadcast(ipad, 1901, NetTranU.BroadcastBytes());
                            Thread.Sleep(10);
                        }
                        Application.DoEvents();
                        bctSearchArray[n].Broadcast(ipad, NetTranU.BroadcastPort, NetTranU.BroadcastBytes());
                        Thread.Sleep(10);
                        Application.DoEvents();
                        bctSearchArray[n].Broadcast(ipad, NetTranA.BroadcastPort, NetTranA.BroadcastBytes());
                        Thread.Sleep(10);
                        Application.DoEvents();
                        bctSearchArray[n].Broadcast(ipad, NetTranZ.BroadcastPort, NetTranZ.BroadcastBytes());
                        Thread.Sleep(10);
                        Application.DoEvents();
                        bctSearchArray[n].Broadcast(ipad, NetTranCH.BroadcastPort, NetTranCH.BroadcastBytes());
                        Thread.Sleep(10);
                    }
                    catch { }
                }
            }
            Application.DoEvents();
            btnSearch.Enabled = true;
        }
        private void btnUdp_Click(object sender, EventArgs e)
        {
        }

        //鼠标菜单
        private void cmsMenu_Opening(object sender, CancelEventArgs e)
        {
            // All menu items are enabled only while a row is selected.
            foreach (ToolStripItem item in cmsMenu.Items) item.Enabled = (listView_Dev.SelectedItems.Count > 0);
        }
        private void tsmiOpenWeb_Click(object sender, EventArgs e)
        {
            if (listView_Dev.SelectedItems != null && listView_Dev.SelectedItems.Count != 0)
            {
                string ip = listView_Dev.SelectedItems[0].SubItems[1].Text;
                // Hands the http URL to the shell, which opens the default handler for it.
                Process.Start("http://" + ip);
            }
        }
        private void tsmiCopyIP_Click(object sender, EventArgs e)
        {
            if (listView_Dev.SelectedItems != null && listView_Dev.SelectedItems.Count != 0)
            {
                string ip = listView_Dev.SelectedItems[0].SubItems[1].Text;
                Clipboard.Clear();
                Clipboard.SetText(ip);
            }
        }

        //加载完成显示再搜索
        private void NetConfig_Load(object sender, EventArgs e)
        {
            // Shows the window first; BeginInvoke defers language setup and listener start until
            // after Load has returned.
            Show();
            Application.DoEvents();
            this.BeginInvoke((MethodInvoker)delegate
            {
                ChangeLanguage();
                InitInfo2();
            });
        }

        private void NetConfig_FormClosing(object sender, FormClosingEventArgs e)
        {
            for (int n=0;n<bctSearchArray.Count;n++)
            {
                bctSearchArray[n].Close();
            }
            // Clearing the list makes a second call harmless.
            bctSearchArray.Clear();
        }
    }
}
