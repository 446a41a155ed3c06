using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ReaderLib.Net;
using Xunit;

namespace ReaderLib.Net.Tests
{
    /// <summary>
    /// One test a job, N1 to N7, against the module stand-ins of stubs/NetModules (device end
    /// 198.18.7.2, this end 198.18.7.1), run inside bash stubs/netns.sh.
    /// </summary>
    public class JobTests
    {
        const string HostIP = "198.18.7.1", DevIP = "198.18.7.2";

        /// <summary>
        /// Reads the text on the UI thread through ui.Do and drops trailing NUL characters, so text
        /// padded with NULs still equals the expected string.
        /// </summary>
        static string Text(Form dlg, string name, NetUi ui)
        {
            return ui.Do(() => NetUi.Find<Control>(dlg, name).Text.TrimEnd('\0'));
        }

        [Fact]
        public void N1_SearchListsEachModuleOnceAndConfigOpensItsDialog()
        {
            using (NetUi ui = new NetUi(1))
            {
                Assert.Equal("网络模块配置软件", ui.Do(() => ui.Main.Text));
                List<string[]> rows = ui.Search();
                // Types and MACs are compared sorted because replies arrive in any order. Search
                // waits for at least five rows, so a second search still returning five shows that
                // a module answering again is not listed twice.
                Assert.Equal(new[] { "A", "H", "U", "W", "Z" }, rows.Select(r => r[0]).OrderBy(t => t));
                Assert.Equal(new[] { "02524C000001", "02524C000002", "02524C000003", "02524C000004", "02524C000005" }, rows.Select(r => r[2]).OrderBy(m => m));
                Assert.Contains(new[] { "W", DevIP, "02524C000001", "WMOD" }, rows);
                Assert.Equal(5, ui.Search().Count);

                // Select runs the list's MouseUp handler, which puts the chosen module's IP and
                // MAC in the status label. The copy-IP menu handler, called by reflection, then
                // places the IP on the clipboard.
                ui.Select("U");
                Assert.Equal("选中设备IP:" + DevIP + "   MAC:02524C000002", ui.Do(() => NetUi.Find<Label>(ui.Main, "lblStatus").Text));
                ui.Do(() => NetUi.Call(ui.Main, "tsmiCopyIP_Click", null, EventArgs.Empty));
                Assert.Equal(DevIP, ui.Do(() => Clipboard.GetText()));

                ui.Select("H");
                Form dlg = ui.Config<NetControlCH>();
                Assert.Equal("02524C000005", Text(dlg, "txtMac", ui));
                ui.Do(() => dlg.Close());
                // Closing the dialog also closes the search form, which Ended learns through
                // FormClosed.
                Assert.True(NetUi.Wait(() => ui.Ended), "the search form closes after the dialog");
            }
            using (NetUi ui = new NetUi())
            {
                ui.Search();
                // W has no settings dialog, so btnDeal only closes the search form.
                ui.Select("W");
                ui.Do(() => NetUi.Find<Button>(ui.Main, "btnDeal").PerformClick());
                Assert.True(NetUi.Wait(() => ui.Ended), "W opens nothing and the form closes");
            }
        }

        [Fact]
        public void N2_ZlSettingsReadDefaultSaveAndFindAgain()
        {
            using (NetUi ui = new NetUi())
            {
                ui.Search();
                ui.Select("Z");
                Form dlg = ui.Config<NetConfigZLTCP>();
                Assert.Equal("02524C000004", Text(dlg, "txtMac", ui));
                Assert.Equal("255.255.255.0", Text(dlg, "txtNetMask", ui));
                // DHCP mode 1 blanks and disables the IP box. btnDefInfo then refills the
                // defaults, IP and name included.
                ui.Do(() => NetUi.Find<ComboBox>(dlg, "cmbDhcpMode").SelectedIndex = 1);
                Assert.Equal("", Text(dlg, "txtIP", ui));
                Assert.False(ui.Do(() => NetUi.Find<TextBox>(dlg, "txtIP").Enabled));
                ui.Do(() => NetUi.Find<Button>(dlg, "btnDefInfo").PerformClick());
                Assert.Equal("192.168.2.116", Text(dlg, "txtIP", ui));
                Assert.Equal("PRD5", Text(dlg, "txtDevName", ui));
                // Server type 1 shows the remote panel, whose IP box is filled below with this
                // end's address.
                ui.Do(() => NetUi.Find<ComboBox>(dlg, "cmbServType").SelectedIndex = 1);
                Assert.True(ui.Do(() => NetUi.Find<Panel>(dlg, "pnlRemote").Visible));
                ui.Do(() =>
                {
                    NetUi.Find<TextBox>(dlg, "txtIP").Text = "198.18.7.9";
                    NetUi.Find<TextBox>(dlg, "txtDevName").Text = "ZNEW";
                    NetUi.Find<TextBox>(dlg, "txtPort").Text = "4010";
                    NetUi.Find<TextBox>(dlg, "txtRemoteIP").Text = HostIP;
                });
                ui.SaveAndEnd(dlg);
            }
            using (NetUi ui = new NetUi())
            {
                Assert.Contains(new[] { "Z", "198.18.7.9", "02524C000004", "ZNEW" }, ui.Search());
                ui.Select("Z");
                Form dlg = ui.Config<NetConfigZLTCP>();
                Assert.Equal("4010", Text(dlg, "txtPort", ui));
                Assert.Equal(1, ui.Do(() => NetUi.Find<ComboBox>(dlg, "cmbServType").SelectedIndex));
                Assert.Equal(HostIP, Text(dlg, "txtRemoteIP", ui));
                // Keep-alive 0, a name longer than its 6 bytes once encoded, and a user block with
                // a regi record are saved, then read back.
                ui.Do(() =>
                {
                    // Seven bytes go into the user parameter block of the dialog's netTran object,
                    // reached by reflection. They are read back later as text containing regi: 52.
                    Array.Copy(new byte[] { 9, 1, 0xAA, 0, 0, 0, 0x52 }, ((NetTranZ)NetUi.Field(dlg, "netTran")).ParamPub.User_Param, 7);
                    NetUi.Find<NumericUpDown>(dlg, "nudKeepAlive").Value = 0;
                    NetUi.Find<TextBox>(dlg, "txtDevName").Text = "中文名";
                });
                ui.SaveAndEnd(dlg);
            }
            using (NetUi ui = new NetUi())
            {
                ui.Search();
                ui.Select("Z");
                Form dlg = ui.Config<NetConfigZLTCP>();
                Assert.Equal(0, ui.Do(() => NetUi.Find<NumericUpDown>(dlg, "nudKeepAlive").Value));
                Assert.Contains("regi: 52", Text(dlg, "rtxtUser", ui));
                // The expected name is the first six bytes of the name under Encoding.Default,
                // decoded with that same encoding. The check therefore holds whatever that
                // encoding is, including where the cut splits a character.
                Assert.Equal(Encoding.Default.GetString(Encoding.Default.GetBytes("中文名"), 0, 6), Text(dlg, "txtDevName", ui));
                ui.Do(() => dlg.Close());
            }
        }

        [Fact]
        public void N3_ChSettingsDomainNameRandomPortAndNameUnlock()
        {
            using (NetUi ui = new NetUi())
            {
                ui.Search();
                ui.Select("H");
                Form dlg = ui.Config<NetControlCH>();
                Assert.Equal("49152", Text(dlg, "txtPort", ui));
                Assert.Equal("57600", Text(dlg, "cmbBaudRate", ui));
                // Before each of five F8 presses the name box must still be read-only, and it
                // becomes writable only after the fifth. The KeyDown handler is called by
                // reflection.
                for (int n = 1; n <= 5; n++)
                {
                    Assert.True(ui.Do(() => NetUi.Find<TextBox>(dlg, "txtDevName").ReadOnly), "locked before F8 press " + n);
                    ui.Do(() => NetUi.Call(dlg, "NetControlCH_KeyDown", dlg, new KeyEventArgs(Keys.F8)));
                }
                Assert.False(ui.Do(() => NetUi.Find<TextBox>(dlg, "txtDevName").ReadOnly));
                ui.Do(() =>
                {
                    NetUi.Find<ComboBox>(dlg, "cmbServType").SelectedIndex = (int)ServerType.TCPClient;
                    NetUi.Find<CheckBox>(dlg, "chkRandSportFlag").Checked = true;
                    NetUi.Find<TextBox>(dlg, "txtRemoteIP").Text = "modules.test";
                    NetUi.Find<TextBox>(dlg, "txtDevName").Text = "CHNEW";
                });
                // Ticking the random source port disables the port box.
                Assert.False(ui.Do(() => NetUi.Find<TextBox>(dlg, "txtPort").Enabled));
                ui.SaveAndEnd(dlg);
            }
            using (NetUi ui = new NetUi())
            {
                // The IP was not changed, so the module is found at the device address under its
                // new name.
                Assert.Contains(new[] { "H", DevIP, "02524C000005", "CHNEW" }, ui.Search());
                ui.Select("H");
                Form dlg = ui.Config<NetControlCH>();
                // A domain name stored as the remote IP comes back exactly as written.
                Assert.Equal("modules.test", Text(dlg, "txtRemoteIP", ui));
                Assert.True(ui.Do(() => NetUi.Find<CheckBox>(dlg, "chkRandSportFlag").Checked));
                Assert.Equal((int)ServerType.TCPClient, ui.Do(() => NetUi.Find<ComboBox>(dlg, "cmbServType").SelectedIndex));
                ui.Do(() => NetUi.Find<ComboBox>(dlg, "cmbServType").SelectedIndex = (int)ServerType.UDPServer);
                // Under UDPServer the random-port option is disabled.
                Assert.False(ui.Do(() => NetUi.Find<CheckBox>(dlg, "chkRandSportFlag").Enabled));
                ui.Do(() => dlg.Close());
            }
        }

        [Fact]
        public void N4_WifiSettingsSetByModeThenSave()
        {
            using (NetUi ui = new NetUi())
            {
                ui.Search();
                ui.Select("A");
                Form dlg = ui.Config<NetConfigA>();
                Assert.Equal("49152", Text(dlg, "txtProtocolPort", ui));
                // Save stays hidden until a Set has succeeded.
                Assert.False(ui.Do(() => NetUi.Find<Button>(dlg, "btnSaveInfo").Visible));
                // Mode index 1 shows the AP group and hides the STA group, and index 0 reverses
                // this.
                ui.Do(() => NetUi.Find<ComboBox>(dlg, "cmbMode").SelectedIndex = 1);
                Assert.True(ui.Do(() => NetUi.Find<GroupBox>(dlg, "grbAp").Visible));
                Assert.False(ui.Do(() => NetUi.Find<GroupBox>(dlg, "grbSta").Visible));
                ui.Do(() =>
                {
                    NetUi.Find<ComboBox>(dlg, "cmbMode").SelectedIndex = 0;
                    NetUi.Find<TextBox>(dlg, "txtStaSSID").Text = "labnet2";
                    NetUi.Find<TextBox>(dlg, "txtHeartticks").Text = "45";
                });
                Assert.True(ui.Do(() => NetUi.Find<GroupBox>(dlg, "grbSta").Visible));
                // Click posts the press with BeginInvoke, so this thread can wait for the box the
                // handler raises. WaitBox removes the text once found, which lets the same text be
                // awaited again later.
                ui.Click(dlg, "btnSetInfo");
                ui.WaitBox("Set All Parameters ok!");
                Assert.True(ui.Do(() => NetUi.Find<Button>(dlg, "btnSaveInfo").Visible));
                // btnDefInfo only refills the dialog. The Get that follows returns the values set
                // on the module, labnet2 and 45, and hides Save again.
                ui.Do(() => NetUi.Find<Button>(dlg, "btnDefInfo").PerformClick());
                Assert.Equal("your_ssid", Text(dlg, "txtStaSSID", ui));
                ui.Click(dlg, "btnGetInfo");
                ui.WaitBox("Get All Parameters ok!");
                Assert.Equal("labnet2", Text(dlg, "txtStaSSID", ui));
                Assert.Equal("45", Text(dlg, "txtHeartticks", ui));
                Assert.False(ui.Do(() => NetUi.Find<Button>(dlg, "btnSaveInfo").Visible));
                ui.Click(dlg, "btnSetInfo");
                ui.WaitBox("Set All Parameters ok!");
                ui.Click(dlg, "btnSaveInfo");
                // WaitBox compares whole strings, and this save text has no line break, unlike the
                // one SaveAndEnd waits for.
                ui.WaitBox("Save Parameters ok,if you want to set paramater, you must broadcast again");
            }
        }

        [Fact]
        public void N5_NetBroadcastFillsTheListAndReportsEachModuleOnce()
        {
            NetUi.RequireNetns();
            NetBroadcast nb = new NetBroadcast();
            List<BctParam> seen = new List<BctParam>();
            nb.NetBroadcastReceived += (s, p) => { lock (seen) seen.Add(p); };
            nb.BctBroadcast();
            // The wait's result is ignored. The extra 300 ms lets any repeated reply arrive before
            // Close, so the sorted type list would grow past five letters if a module were
            // reported twice.
            NetUi.Wait(() => nb.BctParamArray.Count >= 5, 3000);
            Thread.Sleep(300);
            nb.Close();
            Assert.Equal(new[] { "A", "H", "U", "W", "Z" }, seen.Select(p => p.TypeString).OrderBy(t => t));
            // Each reported IP must equal the address the reply came from.
            Assert.All(seen, p => Assert.Equal(p.IP, p.RemoteIPE.Address.ToString()));
        }

        [Fact]
        public void N6_IPTransAddressesPortsPingAndConnectedState()
        {
            NetUi.RequireNetns();
            // Inside the namespace this end has one address, so each list holds just that address,
            // its broadcast address, or the two joined by a comma.
            Assert.Equal(new[] { HostIP }, IPTrans.GetIPAddress());
            Assert.Equal(new[] { "198.18.7.255" }, IPTrans.GetBroadcastAddress());
            Assert.Equal(new[] { HostIP + ",198.18.7.255" }, IPTrans.GetIPAndBroadcastAddress());
            List<string> local = null, broadcast = null;
            Assert.True(IPTrans.GetBroadcastAddress(ref local, ref broadcast));
            Assert.Equal(new[] { HostIP }, local);
            Assert.Equal(new[] { "198.18.7.255" }, broadcast);
            // While this UdpClient holds port 5000, that port counts as taken and 5001 is the
            // first free one returned.
            using (UdpClient held = new UdpClient(new IPEndPoint(IPAddress.Parse(HostIP), 5000)))
            {
                Assert.False(IPTrans.PortIsAvailable(5000));
                Assert.Equal(5001, IPTrans.GetFirstAvailablePort(100));
            }
            Assert.Equal(IPStatus.Success, IPTrans.Ping(DevIP));
            Assert.Equal((int)IPTrans.ConnectedState.INTERNET_CONNECTION_LAN, IPTrans.IsConnectedInternet());
        }

        [Fact]
        public void N7_UdpCliSendsBroadcastsAndReportsReplies()
        {
            NetUi.RequireNetns();
            UdpCli cli = new UdpCli();
            List<UdpEventArgs> got = new List<UdpEventArgs>();
            cli.UdpEvent += (s, e) => { lock (got) got.Add(e); };
            // Before Start, Send reports -1.
            Assert.Equal(-1, cli.Send(new IPEndPoint(IPAddress.Parse(DevIP), NetTranW.BroadcastPort), NetTranW.BroadcastBytes()));
            cli.EnableBroadcast = true;
            // Port 0 lets the system pick the local port. EnableBroadcast is set before Start.
            cli.Start(HostIP, 0);
            try
            {
                Assert.True(cli.IsStart);
                Assert.Equal(3, cli.Send(new IPEndPoint(IPAddress.Parse(DevIP), NetTranW.BroadcastPort), NetTranW.BroadcastBytes()));
                // UdpEvent fires on another thread, hence the lock and the polling. The first
                // reply comes from the device address on the W broadcast port and parses as a
                // UD_WIFI module.
                Assert.True(NetUi.Wait(() => got.Count == 1, 3000));
                Assert.Equal(NetState.Received, got[0].Status);
                BctParam w = NetDevParamWSearch.InputData(new BctParam(BctType.NON, got[0].LocalEP, got[0].RemoteEP), got[0].Datagram);
                Assert.Equal(BctType.UD_WIFI, w.Type);
                Assert.Equal(DevIP + ":" + NetTranW.BroadcastPort, got[0].RemoteEP.ToString());

                cli.Broadcast("255.255.255.255", NetTranZ.BroadcastPort, NetTranZ.BroadcastBytes());
                Assert.True(NetUi.Wait(() => got.Count == 2, 3000));
                Assert.Equal(NetState.UDPBoardcast, got[1].Status);
                Assert.Equal(BctType.ZL_NET, NetDevParamZSearch.InputData(new BctParam(BctType.NON, got[1].LocalEP, got[1].RemoteEP), got[1].Datagram).Type);
            }
            finally
            {
                // Close runs even when an assertion fails, so the socket bound to this end is
                // released before the next test.
                cli.Close();
            }
        }
    }
}
