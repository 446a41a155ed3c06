/*
 * Reads and writes a network device's WiFi settings through a NetTranA transport, and drives an
 * OTA update. The constructor points the device endpoint at the broadcast address, builds the
 * controls, starts listening and fills in default values. Load then sets the language and runs
 * Get, which reads three parameter blocks (0x00 public, 0x01 STA, 0x02 AP) into the controls. Set
 * copies the controls back into netTran's ParamPub, ParamSta and ParamAp and sends the blocks that
 * the selected mode needs. OTA replies arrive later through NetTranReceived, which reads
 * localUpdateStatus to decide what a Checking reply means.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Management;
using System.Net;
using System.Net.Sockets;

namespace ReaderLib.Net
{
    public partial class NetConfigA : Form
    {
        #region==============================参数设置区================================

        /// <summary>
        /// 0 after Check is clicked and 1 after Update is clicked; the receive handler reads it to
        /// tell a version reply from progress during an upgrade.
        /// </summary>
        private int localUpdateStatus = 0;
        /// <summary>
        /// This instance is replaced by the constructor argument before any use.
        /// </summary>
        private BctParam mBctParam = new BctParam();
        /// <summary>
        /// Owns the listener that is closed in FormClosing; its ParamPub, ParamSta and ParamAp are
        /// the buffers that Get displays and Set fills.
        /// </summary>
        private NetTranA netTran = new NetTranA();
        #endregion

        #region=================================函数区====================================
        public NetConfigA(BctParam bctParam)
        {
            mBctParam = bctParam;
            mBctParam.RemoteIPE = new IPEndPoint(IPAddress.Parse("255.255.255.255"), bctParam.RemoteIPE.Port);
            // Must run before InitBroadcast, which writes lblStatus and, through DefNDevParam,
            // sets combo-box indexes on controls created here.
            InitializeComponent();
            InitBroadcast();
            InitInfo();
        }

        /// <summary>
        /// 多语言更改。
        /// </summary>
        public void ChangeLanguage()
        {
            // The title is set outside the try, so it changes even if the label assignments below
            // fail.
            this.Text = NetConfigPub.GetLanguageString("NET SETTINGS(AW Version)", "网络参数配置(AW版)");
            try
            {
                // The three arrays hold 34 entries each and must stay parallel with the assignment
                // order below. The "&&" shows as a single "&" on the button, because "&" alone
                // marks a mnemonic.
                String[] English_Msg = { "Get Settings", "Set Settings", "Default Settings",
                                       "Save&&Reboot", "Base Settings", "STA Settings", "AP Settings",
                                       "Wifi Mode", "Protocol", "Server Type", "Dns",
                                       "Protocol Port", "Server IP", "Domain Name",
                                       "SSID", "Key", "Auth", "Channel", "Allocation", "WAN IP", "WAN Mask", "WAN Gateway",
                                        "SSID", "Key", "Auth", "Channel", "DHCP", "LAN IP", "LAN Mask", "LAN Gateway",
                                        "Heart Settings", "Heart Mode", "Heart Interval", "Heart Value"
                                   };
                String[] SChinese_Msg = { "获取参数", "设置参数", "默认参数",
                                       "保存&&重启", "基本参数", "STA参数", "AP参数",
                                       "Wifi模式", "网络协议", "服务类型", "Dns", "协议端口",
                                       "远程IP地址",  "域名地址",
                                        "SSID", "密钥", "加密方式", "信道选择", "地址分配方式", "IP地址", "IP掩码", "IP网关",
                                        "SSID", "密钥", "加密方式", "信道选择", "DHCP服务", "IP地址", "IP掩码", "IP网关",
                                       "心跳包参数", "使能", "心跳间隔", "心跳包"
                                   };
                String[] TChinese_Msg = { "獲取參數", "配置參數", "默認參數",
                                       "保存&&重啟", "基本參數", "STA參數",
                                       "AP參數", "Wifi模式", "網絡協議", "服務類型", "Dns",
                                       "協議端口", "遠程IP地址",  "域名地址",
                                       "SSID", "密鑰", "加密方式", "信道選擇", "地址分配方式", "IP地址", "IP掩碼", "IP網關",
                                        "SSID", "密鑰", "加密方式", "信道選擇", "DHCP服務", "IP地址", "IP掩碼", "IP網關",
                                       "心跳包參數", "使能", "心跳間隔", "心跳包"
                                   };
                String[] LenString;
                // A Language value of 1 picks the second array and 2 picks the third; any other
                // value falls back to English.
                switch (NetConfigPub.Language)
                {

                    case 1:
                        LenString = SChinese_Msg;
                        break;
                    case 2:
                        LenString = TChinese_Msg;
                        break;
                    default:
                        LenString = English_Msg;
                        break;
                }
                // n walks the chosen array in step with the controls. An array shorter than 34
                // entries throws at the first missing index, the empty catch swallows it, and the
                // remaining labels keep their earlier text.
                int n = 0;
                btnGetInfo.Text = LenString[n++];
                btnSetInfo.Text = LenString[n++];
                btnDefInfo.Text = LenString[n++];
                btnSaveInfo.Text = LenString[n++];
                grbPub.Text = LenString[n++];
                grbSta.Text = LenString[n++];
                grbAp.Text = LenString[n++];
                lblMode.Text = LenString[n++];
                lblProtocol.Text = LenString[n++];
                lblServType.Text = LenString[n++];
                lblDns.Text = LenString[n++];
                lblProtocolPort.Text = LenString[n++];
                lblHostIP.Text = LenString[n++];
                lblHostName.Text = LenString[n++];
                lblStaSsid.Text = LenString[n++];
                lblStaPwd.Text = LenString[n++];
                lblStaAuthMode.Text = LenString[n++];
                lblStaChannel.Text = LenString[n++];
                lblStaDhcp.Text = LenString[n++];
                lblStaIp.Text = LenString[n++];
                lblStaNetMask.Text = LenString[n++];
                lblStaGw.Text = LenString[n++];

                lblAPSsid.Text = LenString[n++];
                lblAPPwd.Text = LenString[n++];
                lblAPAuthMode.Text = LenString[n++];
                lblAPChannel.Text = LenString[n++];
                lblAPDhcp.Text = LenString[n++];
                lblAPIp.Text = LenString[n++];
                lblAPNetMask.Text = LenString[n++];
                lblAPGw.Text = LenString[n++];

                grbHeart.Text = LenString[n++];
                lblHeart.Text = LenString[n++];
                lblHeartticks.Text = LenString[n++];
                lblHeartName.Text = LenString[n++];
            }
            catch
            {
            }
        }
        #endregion

        #region=====================事件区==========================
        private void NetConfigA_Load(object sender, EventArgs e)
        {
            // BeginInvoke queues the work to run after Load returns, so the language is set and
            // Get is performed from the message loop once the form has been shown.
            this.BeginInvoke(new MethodInvoker(() =>
            {
                ChangeLanguage();
                btnGetInfo_Click(btnGetInfo, e);
            }));
        }


        private void NetConfigA_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Releases the listener opened in InitBroadcast; this also runs when a successful Save
            // calls Close.
            netTran.Close();
        }

        private void InitBroadcast()
        {

            lblStatus.Text = "Device IP:" + mBctParam.IP + "  MAC:" + mBctParam.MAC + "  VER:" + mBctParam.VER;

            // The handler is attached before Listen starts, so no message arriving after listening
            // begins is missed.
            netTran.NetTranReceived += NetTran_NetTranReceived;
            netTran.Listen(mBctParam.LocalIPE.Address.ToString(), mBctParam.LocalIPE.Port);

            DefNDevParam();

        }

        /// <summary>
        /// Reads the command from byte 3, the result from byte 4, a length from byte 5 and the OTA
        /// status from byte 7. All of it runs on the UI thread through BeginInvoke, because it
        /// updates controls.
        /// </summary>
        private void NetTran_NetTranReceived(object sender, byte[] msg)
        {
            this.BeginInvoke(new MethodInvoker(() =>
            {

                try
                {
                    // A message too short for the indexes read throws IndexOutOfRangeException,
                    // which the catch below writes to the console.
                    switch (msg[3])
                    {
                        case (byte)UDPCmD.GetUpdateRet:
                            if (msg[4] == (byte)GETorSET.OK)
                            {
                                switch (msg[7])
                                {
                                    case (byte)OTAStatus.Checking:

                                        // After Check (status 0), a Checking reply carries the
                                        // available version and enables Update. After Update
                                        // (status 1), the same reply only shows progress.
                                        if (localUpdateStatus == 0)
                                        {
                                            lblUpdate.ForeColor = Color.Green;
                                            lblUpdate.Text = "OK";
                                            btnUpdate.Enabled = true;

                                            // Decodes msg[5] - 4 bytes starting at offset 10; for
                                            // example msg[5] = 9 gives 5 bytes. A msg[5] below 4
                                            // makes the count negative, and the exception is
                                            // caught.
                                            txtUpdateVer.Text = Encoding.Default.GetString(msg, 10, msg[5] - 4);
                                        }
                                        else
                                        {
                                            lblUpdate.ForeColor = Color.Black;
                                            lblUpdate.Text = "Upgrading...";
                                        }
                                      
                                        break;
                                    // The OK, error and file-error statuses only recolour and
                                    // retext the label; Update stays in whatever enabled state it
                                    // already had.
                                    case (byte)OTAStatus.OKStatus:
                                        lblUpdate.ForeColor = Color.Green;
                                        lblUpdate.Text = "OTA Success!";
                                        break;
                                    case (byte)OTAStatus.ErrStatus:
                                        lblUpdate.ForeColor = Color.Red;
                                        lblUpdate.Text = "OTA failed!";
                                        break;
                                    case (byte)OTAStatus.ErrFileStatus:
                                        lblUpdate.ForeColor = Color.Red;
                                        lblUpdate.Text = "Fail file!!";
                                        break;
                                }

                            }
                            break;
                        default:
                            break;
                    }                  
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.ToString());
                }
            }));
        }

        #endregion

        #region===========================内容执行区=================================
        private void InitInfo()
        {
        }


        public void ShowParamPub(NetDevParamAPub paramAPub)
        {
            // The device mode is 1-based, so mode 2 selects index 1 ("AP"). A mode above the two
            // designer items replaces the list with three entries, so mode 3 selects "STA&AP".
            // Mode 0 gives index -1, which clears the selection.
            if (paramAPub.mode <= cmbMode.Items.Count)
            {
                cmbMode.SelectedIndex = paramAPub.mode - 0x01;
            }
			else
            {
                cmbMode.Items.Clear();
                cmbMode.Items.Add("STA");
                cmbMode.Items.Add("AP");
                cmbMode.Items.Add("STA&AP");
                cmbMode.SelectedIndex = paramAPub.mode - 0x01;
            }
            // These assignments fire the ServType, Dns and Heart handlers, which show or enable
            // the host and heartbeat controls to match the values received.
            cmbServType.SelectedIndex = paramAPub.cs;
            cmbProtocol.SelectedIndex = paramAPub.protocol;
            // The port is stored low byte first; for example port[0] = 0x30 and port[1] = 0xC0
            // gives 49152 + 48 = 49200.
            txtProtocolPort.Text = ((paramAPub.port[1] << 8) + (paramAPub.port[0])).ToString();
            cmbDns.SelectedIndex = paramAPub.dns;
            // GetString decodes the whole fixed-length array, so any zero padding after the text
            // becomes NUL characters in the box.
            txtHostIP.Text = Encoding.ASCII.GetString(paramAPub.remoteip);
            txtHostName.Text = Encoding.ASCII.GetString(paramAPub.hostname);

            cmbHeart.SelectedIndex = paramAPub.heart;
            txtHeartticks.Text = ((paramAPub.heartticks[1] << 8) + (paramAPub.heartticks[0])).ToString();
            txtHeartName.Text = Encoding.ASCII.GetString(paramAPub.heartname);
        }
        public void ShowParamSta(NetDevParamASsid paramASta)
        {
            txtStaSSID.Text = Encoding.ASCII.GetString(paramASta.ssid);
            txtStaPwd.Text = Encoding.ASCII.GetString(paramASta.password);
            txtStaIp.Text = Encoding.ASCII.GetString(paramASta.ip);
            txtStaGw.Text = Encoding.ASCII.GetString(paramASta.gw);
            txtStaNetMask.Text = Encoding.ASCII.GetString(paramASta.netmask);
            cmbStaAuthMode.SelectedIndex = paramASta.authmode;
            // The channel is 1-based while the list starts at "1", so channel 11 selects index 10.
            cmbStaChannel.SelectedIndex = paramASta.channel - 1;
            // Setting this index fires cmbStaDhcp_SelectedIndexChanged, which enables the
            // static-IP panel only for index 0.
            cmbStaDhcp.SelectedIndex = paramASta.dhcp;

        }
        public void ShowParamAp(NetDevParamASsid paramAAp)
        {
            // Decodes the AP block in the same way ShowParamSta decodes the STA block, including
            // the channel - 1 mapping.
            txtAPSSID.Text = Encoding.ASCII.GetString(paramAAp.ssid);
            txtAPPwd.Text = Encoding.ASCII.GetString(paramAAp.password);
            txtAPIp.Text = Encoding.ASCII.GetString(paramAAp.ip);
            txtAPGw.Text = Encoding.ASCII.GetString(paramAAp.gw);
            txtAPNetMask.Text = Encoding.ASCII.GetString(paramAAp.netmask);
            cmbAPAuthMode.SelectedIndex = paramAAp.authmode;
            cmbAPChannel.SelectedIndex = paramAAp.channel - 1;
            cmbAPDhcp.SelectedIndex = paramAAp.dhcp;

        }

        public void SetParamPub(ref NetDevParamAPub paramAPub)
        {
            // The public block's text fields are encoded with Encoding.Default, while the STA and
            // AP fields use UTF8.
            byte[] remoteip = Encoding.Default.GetBytes(txtHostIP.Text.Trim());
            byte[] hostname = Encoding.Default.GetBytes(txtHostName.Text.Trim());
            // The port is converted before any field is written, so non-numeric text makes this
            // line throw while paramAPub is still unchanged.
            Int32 port = Convert.ToInt32(txtProtocolPort.Text);

            // The list index becomes the 1-based device mode, so index 2 ("STA&AP") is sent as 3.
            paramAPub.mode = (byte)(cmbMode.SelectedIndex + 1);
            paramAPub.cs = (byte)(cmbServType.SelectedIndex);
            paramAPub.protocol = (byte)(cmbProtocol.SelectedIndex);
            // Splits the port low byte first; 49152 gives port[1] = 0xC0 and port[0] = 0x00.
            paramAPub.port[1] = (byte)(port >> 8);
            paramAPub.port[0] = (byte)(port);
            paramAPub.dns = (byte)(cmbDns.SelectedIndex);

            // Copies the text bytes into the front of the fixed array, then zero-fills the rest.
            // Text longer than the array throws IndexOutOfRangeException partway through the copy.
            int n = 0;
            for (; n < remoteip.Length; n++)
                paramAPub.remoteip[n] = remoteip[n];
            for (; n < paramAPub.remoteip.Length; n++)
                paramAPub.remoteip[n] = 00;
            n = 0;
            for (; n < hostname.Length; n++)
                paramAPub.hostname[n] = hostname[n];
            for (; n < paramAPub.hostname.Length; n++)
                paramAPub.hostname[n] = 00;

            paramAPub.heart = (byte)cmbHeart.SelectedIndex;
            // This conversion runs after mode, port and the host fields have already been written,
            // so bad tick text leaves paramAPub partly updated.
            Int32 heartticks = Convert.ToInt32(txtHeartticks.Text);
            paramAPub.heartticks[1] = (byte)(heartticks >> 8);
            paramAPub.heartticks[0] = (byte)(heartticks);
            byte[] heartname = Encoding.Default.GetBytes(txtHeartName.Text.Trim());
            n = 0;
            for (; n < heartname.Length; n++)
                paramAPub.heartname[n] = heartname[n];
            for (; n < paramAPub.heartname.Length; n++)
                paramAPub.heartname[n] = 00;


        }

        public void SetParamSta(ref NetDevParamASsid paramASta)
        {

            // UTF8 counts bytes, not characters; a non-ASCII SSID can need more bytes than its
            // character count, and the byte count is what must fit the field.
            byte[] ssid = Encoding.UTF8.GetBytes(txtStaSSID.Text.Trim());
            byte[] password = Encoding.UTF8.GetBytes(txtStaPwd.Text.Trim());
            byte[] ip = Encoding.UTF8.GetBytes(txtStaIp.Text.Trim());
            byte[] gw = Encoding.UTF8.GetBytes(txtStaGw.Text.Trim());
            byte[] netmask = Encoding.UTF8.GetBytes(txtStaNetMask.Text.Trim());

            int n = 0;
            //赋值
            for (; n < ssid.Length; n++)
                paramASta.ssid[n] = ssid[n];

            for (; n < paramASta.ssid.Length; n++)
                paramASta.ssid[n] = 00;
            n = 0;
            //赋值
            for (; n < password.Length; n++)
                paramASta.password[n] = password[n];

            for (; n < paramASta.password.Length; n++)
                paramASta.password[n] = 00;

            // With no selection the index is -1, so the unchecked cast gives authmode 255 and
            // channel 0.
            paramASta.authmode = (byte)(cmbStaAuthMode.SelectedIndex);
            paramASta.channel = (byte)(cmbStaChannel.SelectedIndex + 1);
            paramASta.dhcp = (byte)(cmbStaDhcp.SelectedIndex);

            n = 0;
            for (; n < ip.Length; n++)
                paramASta.ip[n] = ip[n];
            for (; n < paramASta.ip.Length; n++)
                paramASta.ip[n] = 00;
            n = 0;
            for (; n < gw.Length; n++)
                paramASta.gw[n] = gw[n];
            for (; n < paramASta.gw.Length; n++)
                paramASta.gw[n] = 00;
            n = 0;
            for (; n < netmask.Length; n++)
                paramASta.netmask[n] = netmask[n];
            for (; n < paramASta.netmask.Length; n++)
                paramASta.netmask[n] = 00;
        }
        /// <summary>
        /// Mirrors SetParamSta for the AP controls, with the same UTF8 encoding, zero-fill and
        /// channel index + 1 mapping.
        /// </summary>
        public void SetParamAp(ref NetDevParamASsid paramAAp)
        {

            byte[] ssid = Encoding.UTF8.GetBytes(txtAPSSID.Text.Trim());
            byte[] password = Encoding.UTF8.GetBytes(txtAPPwd.Text.Trim());
            byte[] ip = Encoding.UTF8.GetBytes(txtAPIp.Text.Trim());
            byte[] gw = Encoding.UTF8.GetBytes(txtAPGw.Text.Trim());
            byte[] netmask = Encoding.UTF8.GetBytes(txtAPNetMask.Text.Trim());

            int n = 0;
            //赋值
            for (; n < ssid.Length; n++)
                paramAAp.ssid[n] = ssid[n];

            for (; n < paramAAp.ssid.Length; n++)
                paramAAp.ssid[n] = 00;
            n = 0;
            //赋值
            for (; n < password.Length; n++)
                paramAAp.password[n] = password[n];

            for (; n < paramAAp.password.Length; n++)
                paramAAp.password[n] = 00;

            paramAAp.authmode = (byte)(cmbAPAuthMode.SelectedIndex);
            paramAAp.channel = (byte)(cmbAPChannel.SelectedIndex + 1);
            paramAAp.dhcp = (byte)(cmbAPDhcp.SelectedIndex);

            n = 0;
            for (; n < ip.Length; n++)
                paramAAp.ip[n] = ip[n];
            for (; n < paramAAp.ip.Length; n++)
                paramAAp.ip[n] = 00;
            n = 0;
            for (; n < gw.Length; n++)
                paramAAp.gw[n] = gw[n];
            for (; n < paramAAp.gw.Length; n++)
                paramAAp.gw[n] = 00;
            n = 0;
            for (; n < netmask.Length; n++)
                paramAAp.netmask[n] = netmask[n];
            for (; n < paramAAp.netmask.Length; n++)
                paramAAp.netmask[n] = 00;
        }

        public void DefNDevParam()
        {
            // Index 1 selects AP mode. Channel index 10 is channel 11.
            cmbMode.SelectedIndex = 1;
            // Only fills the controls; nothing is sent to the device until Set is clicked.
            cmbProtocol.SelectedIndex = 0;
            cmbServType.SelectedIndex = 0;
            cmbDns.SelectedIndex = 0;
            txtProtocolPort.Text = "49152";
            txtHostIP.Text = "192.168.2.100";
            txtHostName.Text = "";

            txtStaSSID.Text = "your_ssid";
            txtStaPwd.Text = "your_pwd";
            // Casting the AUTH_MODE value to an index relies on the enum order matching the five
            // items listed in the combo box.
            cmbStaAuthMode.SelectedIndex = (int)AUTH_MODE.AUTH_WPA_WPA2_PSK;
            cmbStaChannel.SelectedIndex = 10;
            cmbStaDhcp.SelectedIndex = 0;
            txtStaIp.Text = "192.168.2.116";
            txtStaNetMask.Text = "255.255.255.0";
            txtStaGw.Text = "192.168.2.1";

            // Takes characters 7 to 12 of the MAC string, for example the last six of a
            // 12-character MAC. A shorter MAC string throws ArgumentOutOfRangeException.
            txtAPSSID.Text = "AD-WIFI_" + mBctParam.MAC.Substring(6, 6);
            txtAPPwd.Text = "";
            cmbAPAuthMode.SelectedIndex = (int)AUTH_MODE.AUTH_OPEN;
            cmbAPChannel.SelectedIndex = 10;
            // Index 1 is "1-Enabled", so the access point's DHCP server defaults to on.
            cmbAPDhcp.SelectedIndex = 1;
            txtAPIp.Text = "10.10.100.254";
            txtAPNetMask.Text = "255.255.255.0";
            txtAPGw.Text = "10.10.100.254";

        }

        #endregion

        #region==========================函数指令区========================
        private void btnGetInfo_Click(object sender, EventArgs e)
        {
            int ret = 0;
            // Set and Def are disabled and Save is hidden first, so a failed read leaves them off
            // until a complete Get succeeds.
            btnSetInfo.Enabled = false;
            btnDefInfo.Enabled = false;
            btnSaveInfo.Visible = false;
            // A return value of 1 means success. The blocks are read in the order public, STA, AP,
            // and the first failure stops the rest, so the controls may show values from a partial
            // read.
            ret = netTran.GetParam(mBctParam, 0x00);
            if (ret != 1)
            {
                MessageBox.Show("Get Public Parameters Error!", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            ShowParamPub(netTran.ParamPub);
            ret = netTran.GetParam(mBctParam, 0x01);
            if (ret != 1)
            {
                MessageBox.Show("Get Sta Parameters Error!", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            ShowParamSta(netTran.ParamSta);
            ret = netTran.GetParam(mBctParam, 0x02);
            if (ret != 1)
            {
                MessageBox.Show("Get Sta Parameters Error!", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            ShowParamAp(netTran.ParamAp);



            btnSetInfo.Enabled = true;
            btnDefInfo.Enabled = true;
            MessageBox.Show("Get All Parameters ok!", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void btnSetInfo_Click(object sender, EventArgs e)
        {
            int ret = 0;
            // SetParamPub fills netTran.ParamPub in place; SetParam is then called with only
            // mBctParam and the block number.
            SetParamPub(ref netTran.ParamPub);
            ret = netTran.SetParam(mBctParam, 0x00);
            if (ret != 1)
            {
                MessageBox.Show("Set Public Parameters Error!", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The mode just written decides which blocks are sent: 1 sends STA only, 2 sends AP
            // only, and 3 sends both, STA first.
            if (netTran.ParamPub.mode == 0x01 || netTran.ParamPub.mode == 0x03)
            {
                SetParamSta(ref netTran.ParamSta);
                ret = netTran.SetParam(mBctParam, 0x01);
                if (ret != 1)
                {
                    MessageBox.Show("Set Sta Parameters Error!", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            if (netTran.ParamPub.mode == 0x02 || netTran.ParamPub.mode == 0x03)
            {
                SetParamAp(ref netTran.ParamAp);
                ret = netTran.SetParam(mBctParam, 0x02);
                if (ret != 1)
                {
                    MessageBox.Show("Set Sta Parameters Error!", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            // Save becomes visible only after every block needed for the mode has been set
            // successfully.
            btnSaveInfo.Visible = true;
            MessageBox.Show("Set All Parameters ok!", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void btnUpdateCheck_Click(object sender, EventArgs e)
        {
            txtUpdateVer.Text = "";
            // DoEvents lets the cleared version box repaint before the request goes out.
            Application.DoEvents();  
            localUpdateStatus = 0;
            // Update stays disabled until a Checking reply arrives while localUpdateStatus is
            // still 0.
            btnUpdate.Enabled = false;           
            netTran.GetUpdate(mBctParam);
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            // Set before sending, so any later Checking reply is shown as upgrade progress instead
            // of a version.
            localUpdateStatus = 1;
            byte[] ip = BctConvert.IPToBytes(txtUpdateIP.Text.Trim(), false);    
            byte[] port = BctConvert.PortToBytes(txtUpdatePort.Text.Trim(), false);
            byte[] path = Encoding.Default.GetBytes(txtUpdatePath.Text.Trim());
            // The payload is the IP bytes, then the port bytes, then the path bytes, then a single
            // 0 terminator.
            List<byte> senddata = new List<byte>();
            senddata.AddRange(ip);
            senddata.AddRange(port);
            senddata.AddRange(path);
            senddata.Add(0);//结尾

            netTran.SetUpdate(mBctParam, senddata.ToArray());
        }

        private void btnDefInfo_Click(object sender, EventArgs e)
        {
            DefNDevParam();
        }

        private void btnSaveInfo_Click(object sender, EventArgs e)
        {

            // On success the form closes, which also closes netTran through FormClosing.
            if (netTran.SaveParam(mBctParam) == 1)
            {
                MessageBox.Show("Save Parameters ok,if you want to set paramater, you must broadcast again", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                Close();
            }
            else
                MessageBox.Show("Save Error!", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void cmbMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 2 exists only after ShowParamPub has replaced the list with three modes; in
            // that case both groups are shown.
            grbSta.Visible = (cmbMode.SelectedIndex == 0 || cmbMode.SelectedIndex == 2);
            grbAp.Visible = (cmbMode.SelectedIndex == 1 || cmbMode.SelectedIndex == 2);
        }

        private void cmbStaDhcp_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The static IP, mask and gateway fields can be edited only when index 0 ("0-Station
            // IP") is selected.
            pnlStaLocalIP.Enabled = (cmbStaDhcp.SelectedIndex == 0);
        }

        private void cmbServType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 1 ("Client") shows the host panel and enables DNS. The host name and host IP
            // boxes are enabled exclusively of each other, depending on the Dns selection.
            pnlHost.Visible = (cmbServType.SelectedIndex > 0);
            cmbDns.Enabled = (cmbServType.SelectedIndex > 0);
            txtHostName.Enabled = (cmbDns.SelectedIndex > 0);
            txtHostIP.Enabled = !txtHostName.Enabled;
        }

        private void cmbDns_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Repeats the host-field rule from cmbServType_SelectedIndexChanged, because changing
            // either combo box can change which host field applies.
            txtHostName.Enabled = (cmbDns.SelectedIndex > 0);
            txtHostIP.Enabled = !txtHostName.Enabled;
        }

        private void cmbHeart_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The tick and name fields appear only when the heartbeat is set to "1-Enabled".
            pnlHeart.Visible = (cmbHeart.SelectedIndex > 0);
        }

        private void NetConfigA_KeyPress(object sender, KeyPressEventArgs e)
        {
        }


        #endregion

    }
}
