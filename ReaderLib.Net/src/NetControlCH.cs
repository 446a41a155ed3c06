/*
 * A Windows Forms dialog that reads and writes the network and serial settings of one device
 * through a NetTranCH object. The constructor points the remote endpoint at the broadcast address,
 * builds the controls, starts listening and fills in factory defaults. On load the labels are
 * translated and a read runs: netTran fills its ParamPub and ParamPort structures, and
 * ShowCHDevParam copies them into the controls. A save runs the other way: SetNDevParam writes the
 * controls back into those same structures in place, then SaveParam sends them, so a successful
 * read should come first. Closing the form closes netTran's listener.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace ReaderLib.Net
{
    /// <summary>
    /// The constructor reads IP, MAC, VER, LocalIPE and RemoteIPE from the BctParam it is given, so
    /// the caller must pass one that already describes the device.
    /// </summary>
    public class NetControlCH : Form
    {
        private Panel pnlBody;
        private RichTextBox rtxtUser;
        private GroupBox grbComport;
        /// <summary>
        /// The designer leaves this panel disabled and no code here enables it. The serial fields
        /// can be shown but never edited, so saves send back the values last read or defaulted.
        /// </summary>
        private Panel pnlCom;
        private ComboBox cmbStop;
        private ComboBox cmbData;
        private ComboBox cmbParity;
        private Label lblComPara;
        private Label lblBaudRate;
        private ComboBox cmbBaudRate;
        private Panel panel1;
        private Label lblComportAttend;
        private CheckBox chkIsShowComport;
        private GroupBox grbBase;
        private Panel pnlRemote;
        private Label lblRemotePort;
        private TextBox txtRemotePort;
        private Label lblRemoteIP;
        private TextBox txtRemoteIP;
        private Panel pnlLocal;
        private Label lblIP;
        private Label lblPort;
        private TextBox txtIP;
        private TextBox txtGateWay;
        private TextBox txtPort;
        private Label lblNetMask;
        private Label lblGateWay;
        private TextBox txtNetMask;
        private Panel pnlBase;
        private Label lblDevName;
        private TextBox txtDevName;
        private Label lblDhcpMode;
        /// <summary>
        /// Index 0 is static IP and 1 is DHCP. SetNDevParam writes the index straight into the DHCP
        /// byte.
        /// </summary>
        private ComboBox cmbDhcpMode;
        private Label lblMac;
        private TextBox txtMac;
        private Label lblServType;
        /// <summary>
        /// SetNDevParam stores the selected index as the NetMode byte, and the handlers compare it
        /// with ServerType values, so the item order must follow that numbering.
        /// </summary>
        private ComboBox cmbServType;
        private Label lblStatus;
        private Panel pnlButton;
        private Button btnSaveInfo;
        private Button btnDefInfo;
        /// <summary>
        /// The designer hides this button and no code here shows it, so the dialog writes to the
        /// device only through btnSaveInfo.
        /// </summary>
        private Button btnSetInfo;
        private Button btnGetInfo;
        /// <summary>
        /// When checked, the local port box is disabled. SetNDevParam stores the box as
        /// RandSportFlag 1 or 0.
        /// </summary>
        private CheckBox chkRandSportFlag;

        /// <summary>
        /// Replaced by the caller's object in the constructor. It supplies the endpoints for
        /// listening and sending and the MAC used to pick the device.
        /// </summary>
        private BctParam mBctParam = new BctParam();
        /// <summary>
        /// Holds the listener and the ParamPub and ParamPort structures. Reads fill these
        /// structures and writes edit them in place, so they always hold the last device values
        /// plus any unsaved edits.
        /// </summary>
        private NetTranCH netTran = new NetTranCH();
        /// <summary>
        /// Counts F8 presses in NetControlCH_KeyDown.
        /// </summary>
        private int intNameCount = 0;
        /// <summary>
        /// InitializeComponent never assigns this container, so Dispose finds it null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The order of the calls matters. InitializeComponent must run before InitBroadcast, which
        /// writes to lblStatus and the input fields, and a null bctParam or RemoteIPE throws before
        /// any of them runs.
        /// </summary>
        public NetControlCH(BctParam bctParam)
        {
            mBctParam = bctParam;
            // The caller's remote endpoint is replaced by the limited broadcast address, keeping
            // only its port, so every request from this dialog is broadcast rather than sent to
            // the device's last known IP. The caller's BctParam object is changed too, since it is
            // the same instance.
            mBctParam.RemoteIPE = new System.Net.IPEndPoint(System.Net.IPAddress.Parse("255.255.255.255"), bctParam.RemoteIPE.Port);
            InitializeComponent();
            InitBroadcast();
            InitInfo();
        }

        /// <summary>
        /// Relabels the title, buttons, labels and DHCP items for NetConfigPub.Language. The server
        /// type items and the message box texts are not translated. Being public, a caller can run
        /// it again after the language changes.
        /// </summary>
        public void ChangeLanguage()
        {
            this.Text = NetConfigPub.GetLanguageString(
                "NET SETTINGS(CHT Version)", "网络参数配置(CHT版)");

            try
            {
                // A doubled ampersand shows as one literal ampersand, because a single one marks a
                // keyboard mnemonic in button text.
                string[] buttonText1 = { 
                                           "Get Settings",
                                           "Set Settings",
                                           "Default Settings",
                                           "Save&&Reboot" };
                string[] buttonText2 = { 
                                           "获取参数",
                                           "设置参数",
                                           "默认参数",
                                           "保存&&重启"};
                string[] buttonText3 = { 
                                           "獲取參數",
                                           "配置參數",
                                           "默認參數",
                                           "保存&&重啟"};
                // Language 1 selects simplified Chinese, 2 traditional Chinese, anything else
                // English. Each array must keep the same order as the assignments below.
                string[] buttonText = 
                    (NetConfigPub.Language == 1) ? buttonText2
                    : ((NetConfigPub.Language == 2) ? buttonText3 : buttonText1);
                // Each block is wrapped in try so that a short array stops only that block; later
                // blocks still update.
                int j = 0;

                this.btnGetInfo.Text = buttonText[j++];
                this.btnSetInfo.Text = buttonText[j++];
                this.btnDefInfo.Text = buttonText[j++];
                this.btnSaveInfo.Text = buttonText[j++];
            }
            catch { }

            // Reads 13 entries in order: 3 labels, the 2 DHCP items, then 8 more labels.
            try               // BASE  SERVER  DHCP  IP
            {
                string[] labelText1 = {
                                          "Base Settings",
                                          "Server Type",
                                          "DHCP Mode",
                                          "Static IP",
                                          "DHCP",
                                          "Mac Address",
                                          "Dev Name",
                                          "Device IP",
                                          "Device Port",
                                          "Gateway",
                                          "Net Mask",
                                          "Server IP",
                                          "Server Port"};

                string[] labelText2 = { 
                                          "基本参数",
                                          "服务类型",
                                          "DHCP模式",
                                          "静态IP",
                                          "自动获取",
                                          "Mac地址",
                                          "设备名称",
                                          "设备IP地址",
                                          "设备IP端口",
                                          "默认网关",
                                          "子网掩码",
                                          "服务器IP地址",
                                          "服务器IP端口"};

                string[] labelText3 = { 
                                          "基本參數",
                                          "服務類型",
                                          "DHCP模式",
                                          "靜態IP",
                                          "自動獲取",
                                          "Mac地址",
                                          "設備名稱",
                                          "設備IP地址",
                                          "設備IP端口",
                                          "默認網關",
                                          "子網掩碼",
                                          "服務器IP地址",
                                          "服務器IP端口" };

                string[] labelText =
                    (NetConfigPub.Language == 1) ? labelText2
                    : ((NetConfigPub.Language == 2) ? labelText3 : labelText1);
                // i may be -1 when nothing is selected, which is a valid value to restore.
                int i = 0, j = 0;

                this.grbBase.Text = labelText[j++];
                this.lblServType.Text = labelText[j++];
                this.lblDhcpMode.Text = labelText[j++];

                // The selected index is saved and restored because clearing the items resets the
                // selection; restoring it fires the DHCP handler again, which refills the address
                // fields from the stored device values.
                i = this.cmbDhcpMode.SelectedIndex;
                this.cmbDhcpMode.Items.Clear();
                // Static must stay first, because index 0 means static IP in every handler and in
                // SetNDevParam.
                this.cmbDhcpMode.Items.Add(labelText[j++]);
                this.cmbDhcpMode.Items.Add(labelText[j++]);
                this.cmbDhcpMode.SelectedIndex = i;

                this.lblMac.Text = labelText[j++];
                this.lblDevName.Text = labelText[j++];

                this.lblIP.Text = labelText[j++];
                this.lblPort.Text = labelText[j++];
                this.lblGateWay.Text = labelText[j++];
                this.lblNetMask.Text = labelText[j++];

                this.lblRemoteIP.Text = labelText[j++];
                this.lblRemotePort.Text = labelText[j++];
            }
            catch { }

            // Reads 5 entries in order: the group title, the show check box, the notice, and the
            // baud and format labels.
            try                     // COM   Show
            {
                string[] labelText1 = {
                                           "Serial Settings",
                                           "Show",
                                           "**This form parameter is generally default, not need change.",
                                           "Baudtate",
                                           "Parity/Data/Stop"};

                string[] labelText2 = { 
                                           "COM参数",
                                           "显示",
                                           "**此界面参数一般保持默认值.",
                                           "串口波特率",
                                           "校验/数据/停止"};

                string[] labelText3 = { 
                                           "COM參數",
                                           "顯示",
                                           "**此界面參數一般保持默認值.",
                                           "串行速率",
                                           "校驗/數據/停止"};

                string[] labelText =
                    (NetConfigPub.Language == 1) ? labelText2
                    : ((NetConfigPub.Language == 2) ? labelText3 : labelText1);
                int j = 0;

                this.grbComport.Text = labelText[j++];
                this.chkIsShowComport.Text = labelText[j++];
                this.lblComportAttend.Text = labelText[j++];
                this.lblBaudRate.Text = labelText[j++];
                this.lblComPara.Text = labelText[j++];
            }
            catch { }
        }

        private void NetControlCH_Load(object sender, EventArgs e)
        {
            // Deferred with BeginInvoke so the first read runs after the form is shown; the read
            // opens a modal message box, and the window would otherwise still be hidden behind it.
            this.BeginInvoke(new MethodInvoker(delegate
            {
                ChangeLanguage();
                btnGetInfo_Click(btnGetInfo, e);
                this.Refresh();
            }));
        }

        private void NetControlCH_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closes the listener opened in InitBroadcast so the local port is released.
            netTran.Close();
        }

        /// <summary>
        /// Writes the status line from the caller's values as given, e.g. "Current device IP:" then
        /// the IP, "   MAC:", the MAC, "   VER:" and the version.
        /// </summary>
        private void InitBroadcast()
        {
            lblStatus.Text = NetConfigPub.GetLanguageString(
                "Current device IP:", "当前设备IP:") 
                + mBctParam.IP + "   MAC:" + mBctParam.MAC + "   VER:" + mBctParam.VER;
            lblStatus.Font = new Font(lblStatus.Font.FontFamily, 10f, FontStyle.Bold);

            // Listening must start before DefNDevParam and the first read, since replies come back
            // to this local endpoint.
            netTran.Listen(mBctParam.LocalIPE.Address.ToString(), mBctParam.LocalIPE.Port);
            // Fills every field, including txtMac, so the form shows sensible values if the first
            // read fails.
            DefNDevParam();
            // The device MAC is copied into the outgoing parameters so the broadcast request can
            // be matched to one device.
            netTran.ParamPub.DevMAC = BctConvert.HexStringToByteArray(mBctParam.MAC);
        }

        /// <summary>
        /// Keeps Set disabled until the first successful read.
        /// </summary>
        private void InitInfo()
        {
            btnSetInfo.Enabled = false;
        }

        /// <summary>
        /// Copies one device's hardware and port structures into the controls. It throws
        /// ArgumentOutOfRangeException if a byte used as a list index is outside its list.
        /// </summary>
        public void ShowCHDevParam(NetDevParamCH_HW para_hw, NetDevParamCH_PORT para_port)
        {
            cmbDhcpMode.Enabled = true;

            // When the index changes, cmbDhcpMode_SelectedIndexChanged fills the address fields
            // from netTran.ParamPub. The three lines below set them again from para_hw, so the
            // argument's values are what is shown.
            cmbDhcpMode.SelectedIndex = para_hw.DHCP;
            txtIP.Text = (cmbDhcpMode.SelectedIndex == 0) ? BctConvert.BytesToIP(para_hw.LocalIP, 0, false) : "";
            txtGateWay.Text = (cmbDhcpMode.SelectedIndex == 0) ? BctConvert.BytesToIP(para_hw.LocalGateWay, 0, false) : "";
            txtNetMask.Text = (cmbDhcpMode.SelectedIndex == 0) ? BctConvert.BytesToIP(para_hw.LocalNetMask, 0, false) : "";
            // A device reporting this module name is shown under the fixed name used by the
            // defaults instead of its own name.
            if (Encoding.Default.GetString(para_hw.Modulename).Contains("CH912"))
            {
                // 不显示名称
                txtDevName.Text = "PRD5";
            }
            else
            {
                txtDevName.Text = BctConvert.BytesToAscii(para_hw.Modulename, 0);
            }           

            chkRandSportFlag.Checked = para_port.RandSportFlag != 0;
            // SetNDevParam passes the same flag to PortToBytes, so the read and the write use one
            // byte order.
            txtPort.Text = BctConvert.BytesToPort(para_port.NetPort, 0, true).ToString();
            txtRemotePort.Text = BctConvert.BytesToPort(para_port.DesPort, 0, true).ToString();
            // DNSFlag 1 means the remote server is held as a name in Domainname. Any other value
            // uses the four DesIP bytes. SetNDevParam sets the flag to match whichever it writes.
            if (para_port.DNSFlag == 1)
            {
                txtRemoteIP.Text = BctConvert.BytesToAscii(para_port.Domainname, 0);
            }
            else
            {
                txtRemoteIP.Text = BctConvert.BytesToIP(para_port.DesIP, 0, false);
            }
            // A change to index 0 or 2 fires cmbServType_SelectedIndexChanged, which unchecks the
            // random port box set a few lines above. A device reporting a random port in a server
            // mode therefore shows it unchecked.
            cmbServType.SelectedIndex = para_port.NetMode;

            // The baud rate is stored little-endian in four bytes: bytes 00 C2 01 00 give 0 +
            // 194*256 + 1*65536 = 115200. Setting Text on a DropDownList combo only selects an
            // existing item, so a rate not in the list leaves the previous selection.
            int intBaud = para_port.BaudRate[0] + para_port.BaudRate[1] * 256 + para_port.BaudRate[2] * 256 * 256 + para_port.BaudRate[3] * 256 * 256 * 256;
            cmbBaudRate.Text = intBaud.ToString();
            // The data-size list starts at 5, so a device value of 8 maps to index 3. A value
            // outside 5..8 makes SelectedIndex throw.
            cmbData.SelectedIndex = para_port.DataSize - 5;
            // The parity byte is used directly as the index into EVEN, ODD, MARK, SPACE, NONE, so
            // the list order must match the device's numbering.
            cmbParity.SelectedIndex = para_port.Parity;
            // Stop bits 1 or 2 map to index 0 or 1; any other device value throws here.
            cmbStop.SelectedIndex = para_port.StopBits - 1;
        }

        /// <summary>
        /// Copies the controls into the structures passed by ref, editing their arrays in place.
        /// Modulename must hold at least 21 bytes and BaudRate 4, or the clear or the writes throw.
        /// Fields not set here keep whatever the last read left.
        /// </summary>
        public void SetNDevParam(ref NetDevParamCH_HW para_hw, ref NetDevParamCH_PORT para_port)
        {
            // Both flags are set to fixed values on every write, whatever the device reported.
            para_hw.ComcfgEn = 0;
            // Only 0 or 1 can result, since the DHCP list has two items.
            para_hw.DHCP = (byte)cmbDhcpMode.SelectedIndex;
            // In DHCP mode the stored static address, gateway and mask are left as the device
            // reported them.
            if (cmbDhcpMode.SelectedIndex == 0)
            {
                para_hw.LocalIP = BctConvert.IPToBytes(txtIP.Text.Trim(), false);
                para_hw.LocalGateWay = BctConvert.IPToBytes(txtGateWay.Text.Trim(), false);
                para_hw.LocalNetMask = BctConvert.IPToBytes(txtNetMask.Text.Trim(), false);
            }
            byte[] deviceName = Encoding.Default.GetBytes(txtDevName.Text.Trim());
            // Clears 21 bytes but copies at most 20, so the name always keeps at least one
            // trailing zero byte as terminator. Names longer than 20 bytes in the system code page
            // are cut.
            Array.Clear(para_hw.Modulename, 0, 21);
            Array.Copy(deviceName, para_hw.Modulename, Math.Min(20, deviceName.Length));

            // Port enable and PHY change handling are forced to 1 on every write.
            para_port.PortEn = 1;
            para_port.RandSportFlag = (chkRandSportFlag.Checked) ? (byte)1 : (byte)0;
            para_port.PHYChangeHandle = 1;
            para_port.NetPort = BctConvert.PortToBytes(txtPort.Text.Trim(), true);
            para_port.DesPort = BctConvert.PortToBytes(txtRemotePort.Text.Trim(), true);

            // Stored before the domain check below, because that test reads it.
            para_port.NetMode = (byte)cmbServType.SelectedIndex;
            // A non-IPv4 remote address is sent as a domain name only in client modes; in server
            // modes the text is parsed as an IP whatever it holds.
            if (!BctConvert.IsIPv4(txtRemoteIP.Text.Trim()) &&
                (para_port.NetMode == (int)ServerType.TCPClient || para_port.NetMode == (int)ServerType.UDPClient))
            {
                byte[] RemoteAddr = Encoding.Default.GetBytes(txtRemoteIP.Text.Trim());
                // The buffer is cleared first so a shorter name does not keep the tail of the
                // previous one.
                Array.Clear(para_port.Domainname, 0, para_port.Domainname.Length);
                Array.Copy(RemoteAddr, para_port.Domainname, Math.Min(para_port.Domainname.Length, RemoteAddr.Length));
                para_port.DNSFlag = 1;
            }
            else
            {
                // The DNS flag is cleared, and Domainname is left as it was.
                para_port.DesIP = BctConvert.IPToBytes(txtRemoteIP.Text.Trim(), false);
                para_port.DNSFlag = 0;
            }

            // Throws on an empty or non-numeric baud text.
            Int32 intBaud = Convert.ToInt32(cmbBaudRate.Text);
            // Written low byte first, the reverse of the read in ShowCHDevParam: 57600 (0xE100)
            // gives bytes 00 E1 00 00.
            para_port.BaudRate[0] = (byte)intBaud;
            para_port.BaudRate[1] = (byte)(intBaud >> 8);
            para_port.BaudRate[2] = (byte)(intBaud >> 16);
            para_port.BaudRate[3] = (byte)(intBaud >> 24);
            // Reverse of the index mapping used when showing: index 3 gives 8 data bits, and the
            // stop-bit index 0 gives 1.
            para_port.DataSize = (byte)(cmbData.SelectedIndex + 5);
            // Index 4, NONE, is written as parity byte 4.
            para_port.Parity = (byte)cmbParity.SelectedIndex;
            para_port.StopBits = (byte)(cmbStop.SelectedIndex + 1);
        }

        /// <summary>
        /// Fills only the form fields with factory values; nothing reaches the device until the
        /// user saves. Parity index 4 is NONE and data index 3 is 8 bits.
        /// </summary>
        public void DefNDevParam()
        {
            // Setting these indexes fires their handlers. TCP Server hides the remote panel and
            // unchecks and disables the random port box, and static mode enables the address
            // boxes.
            cmbServType.SelectedIndex = (int)ServerType.TCPServer;
            cmbDhcpMode.SelectedIndex = 0;

            // Overwrites the addresses that the DHCP handler just copied from netTran.ParamPub.
            txtIP.Text = "192.168.2.116";
            txtGateWay.Text = "192.168.2.1";
            txtNetMask.Text = "255.255.255.0";
            txtPort.Text = "49152";
            txtRemoteIP.Text = "192.168.2.100";
            txtRemotePort.Text = "49153";

            // Selects the existing "57600" item, index 9 of the baud list.
            cmbBaudRate.Text = "57600";
            cmbData.SelectedIndex = 3;
            cmbParity.SelectedIndex = 4;
            cmbStop.SelectedIndex = 0;

            txtDevName.Text = "PRD5";
            // Display only. SetNDevParam never reads txtMac back.
            txtMac.Text = mBctParam.MAC;
        }

        /// <summary>
        /// Each read disables the action buttons and enables them again only when it succeeds, so
        /// settings are never written from fields that were never loaded from the device.
        /// </summary>
        private void btnGetInfo_Click(object sender, EventArgs e)
        {
            // Also run once from NetControlCH_Load, with btnGetInfo as sender.
            int iRet = 0;

            btnSetInfo.Enabled = false;
            btnDefInfo.Enabled = false;
            btnSaveInfo.Enabled = false;
            iRet = netTran.GetParam(mBctParam);
            // Only a return of exactly 1 counts as success.
            if (iRet != 1)
            {
                MessageBox.Show("Get Public Parameters Error!", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                // netTran now holds the structures just read, and they are shown as they are.
                ShowCHDevParam(netTran.ParamPub, netTran.ParamPort);
                btnSetInfo.Enabled = true;
                btnDefInfo.Enabled = true;
                btnSaveInfo.Enabled = true;
                MessageBox.Show("Get All Parameters ok!", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Sends exactly what btnSaveInfo_Click sends, through the same SaveParam call. It differs
        /// only in ignoring the result and keeping the dialog open.
        /// </summary>
        private void btnSetInfo_Click(object sender, EventArgs e)
        {
            int iRet = 0;

            SetNDevParam(ref netTran.ParamPub, ref netTran.ParamPort);
            // The return value is not checked; the success message is shown whatever the write
            // returns.
            iRet = netTran.SaveParam(mBctParam);
            MessageBox.Show("Set All Parameters ok!", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// A save is still needed to send these values. txtMac is refreshed from mBctParam too.
        /// </summary>
        private void btnDefInfo_Click(object sender, EventArgs e)
        {
            DefNDevParam();
        }

        private void btnSaveInfo_Click(object sender, EventArgs e)
        {
            int iRet = 0;

            // If this throws, for example on a bad baud text, SaveParam is never reached and
            // nothing is sent.
            SetNDevParam(ref netTran.ParamPub, ref netTran.ParamPort);
            // Any positive return counts as success. The dialog then closes, because after a save
            // and reboot the device must be found again by broadcast.
            if ((iRet = netTran.SaveParam(mBctParam)) > 0)
            {
                MessageBox.Show("Save Parameters ok,\r\nif you want to set paramater, you must broadcast again", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Closing fires NetControlCH_FormClosing, which closes netTran.
                Close();
            }
            else
            {
                MessageBox.Show("Save Error!", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Runs on user changes and also when ShowCHDevParam or DefNDevParam set the index in code.
        /// </summary>
        private void cmbServType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The remote server panel is shown for every mode except index 0, TCP Server,
            // including UDP Server.
            pnlRemote.Visible = (cmbServType.SelectedIndex > (int)ServerType.TCPServer);
            if (cmbServType.SelectedIndex == (int)ServerType.TCPServer || cmbServType.SelectedIndex == (int)ServerType.UDPServer)
            {
                // Unchecking also fires chkRandSportFlag_CheckedChanged, which enables the local
                // port box again.
                chkRandSportFlag.Checked = false;
                chkRandSportFlag.Enabled = false;   // 随机端口
            }
            else
            {
                chkRandSportFlag.Enabled = true;
            }

        }

        /// <summary>
        /// Runs on user changes, from ShowCHDevParam and DefNDevParam, and from the index restore
        /// in ChangeLanguage. In DHCP mode the boxes are emptied and disabled.
        /// </summary>
        private void cmbDhcpMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtIP.Enabled = (cmbDhcpMode.SelectedIndex == 0);
            txtNetMask.Enabled = txtGateWay.Enabled = (cmbDhcpMode.SelectedIndex == 0);
            // Switching back to static mode refills the fields from the last values read from the
            // device, discarding anything typed before.
            txtIP.Text = (cmbDhcpMode.SelectedIndex == 0) ? BctConvert.BytesToIP(netTran.ParamPub.LocalIP, 0, false) : "";
            txtNetMask.Text = (cmbDhcpMode.SelectedIndex == 0) ? BctConvert.BytesToIP(netTran.ParamPub.LocalNetMask, 0, false) : "";
            txtGateWay.Text = (cmbDhcpMode.SelectedIndex == 0) ? BctConvert.BytesToIP(netTran.ParamPub.LocalGateWay, 0, false) : "";
        }

        /// <summary>
        /// Unchecking enables the box again, so a server mode always leaves the port editable.
        /// </summary>
        private void chkRandSportFlag_CheckedChanged(object sender, EventArgs e)
        {
            txtPort.Enabled = !chkRandSportFlag.Checked;
        }

        /// <summary>
        /// Shows or hides the panel only; it stays disabled either way.
        /// </summary>
        private void chkIsShowComport_CheckedChanged(object sender, EventArgs e)
        {
            pnlCom.Visible = chkIsShowComport.Checked;
        }

        /// <summary>
        /// Handles keys at form level for the life of the dialog.
        /// </summary>
        private void NetControlCH_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F8)
            {
                // The name box becomes editable only on the fifth F8 press; the counter keeps
                // rising and is never reset. KeyPreview on the form lets this see keys pressed in
                // any child control.
                if (intNameCount++ >= 4)  // F8 定制化厂商名字
                {
                    // Once editable, the name stays editable until the form closes, because
                    // nothing sets ReadOnly back.
                    if (txtDevName.ReadOnly) txtDevName.ReadOnly = false;
                }
            }
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // The guard skips here because components stays null. base.Dispose still disposes the
            // child controls through the form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlBody = new System.Windows.Forms.Panel();
            this.rtxtUser = new System.Windows.Forms.RichTextBox();
            this.grbComport = new System.Windows.Forms.GroupBox();
            this.pnlCom = new System.Windows.Forms.Panel();
            this.cmbStop = new System.Windows.Forms.ComboBox();
            this.cmbData = new System.Windows.Forms.ComboBox();
            this.cmbParity = new System.Windows.Forms.ComboBox();
            this.lblComPara = new System.Windows.Forms.Label();
            this.lblBaudRate = new System.Windows.Forms.Label();
            this.cmbBaudRate = new System.Windows.Forms.ComboBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblComportAttend = new System.Windows.Forms.Label();
            this.chkIsShowComport = new System.Windows.Forms.CheckBox();
            this.grbBase = new System.Windows.Forms.GroupBox();
            this.pnlRemote = new System.Windows.Forms.Panel();
            this.lblRemotePort = new System.Windows.Forms.Label();
            this.txtRemotePort = new System.Windows.Forms.TextBox();
            this.lblRemoteIP = new System.Windows.Forms.Label();
            this.txtRemoteIP = new System.Windows.Forms.TextBox();
            this.pnlLocal = new System.Windows.Forms.Panel();
            this.lblIP = new System.Windows.Forms.Label();
            this.lblPort = new System.Windows.Forms.Label();
            this.txtIP = new System.Windows.Forms.TextBox();
            this.txtGateWay = new System.Windows.Forms.TextBox();
            this.txtPort = new System.Windows.Forms.TextBox();
            this.lblNetMask = new System.Windows.Forms.Label();
            this.lblGateWay = new System.Windows.Forms.Label();
            this.txtNetMask = new System.Windows.Forms.TextBox();
            this.pnlBase = new System.Windows.Forms.Panel();
            this.lblDevName = new System.Windows.Forms.Label();
            this.txtDevName = new System.Windows.Forms.TextBox();
            this.lblDhcpMode = new System.Windows.Forms.Label();
            this.cmbDhcpMode = new System.Windows.Forms.ComboBox();
            this.lblMac = new System.Windows.Forms.Label();
            this.txtMac = new System.Windows.Forms.TextBox();
            this.lblServType = new System.Windows.Forms.Label();
            this.cmbServType = new System.Windows.Forms.ComboBox();
            this.lblStatus = new System.Windows.Forms.Label();
            this.pnlButton = new System.Windows.Forms.Panel();
            this.btnSaveInfo = new System.Windows.Forms.Button();
            this.btnDefInfo = new System.Windows.Forms.Button();
            this.btnSetInfo = new System.Windows.Forms.Button();
            this.btnGetInfo = new System.Windows.Forms.Button();
            this.chkRandSportFlag = new System.Windows.Forms.CheckBox();
            this.pnlBody.SuspendLayout();
            this.grbComport.SuspendLayout();
            this.pnlCom.SuspendLayout();
            this.panel1.SuspendLayout();
            this.grbBase.SuspendLayout();
            this.pnlRemote.SuspendLayout();
            this.pnlLocal.SuspendLayout();
            this.pnlBase.SuspendLayout();
            this.pnlButton.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBody
            // 
            this.pnlBody.AutoScroll = true;
            this.pnlBody.Controls.Add(this.rtxtUser);
            this.pnlBody.Controls.Add(this.grbComport);
            this.pnlBody.Controls.Add(this.grbBase);
            this.pnlBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBody.Location = new System.Drawing.Point(0, 22);
            this.pnlBody.Name = "pnlBody";
            this.pnlBody.Size = new System.Drawing.Size(684, 494);
            this.pnlBody.TabIndex = 180;
            // 
            // rtxtUser
            // 
            this.rtxtUser.Dock = System.Windows.Forms.DockStyle.Top;
            this.rtxtUser.Location = new System.Drawing.Point(0, 320);
            this.rtxtUser.Name = "rtxtUser";
            this.rtxtUser.Size = new System.Drawing.Size(684, 169);
            this.rtxtUser.TabIndex = 4;
            this.rtxtUser.Text = "";
            this.rtxtUser.Visible = false;
            // 
            // grbComport
            // 
            this.grbComport.AutoSize = true;
            this.grbComport.Controls.Add(this.pnlCom);
            this.grbComport.Controls.Add(this.panel1);
            this.grbComport.Dock = System.Windows.Forms.DockStyle.Top;
            this.grbComport.Location = new System.Drawing.Point(0, 196);
            this.grbComport.Name = "grbComport";
            this.grbComport.Size = new System.Drawing.Size(684, 124);
            this.grbComport.TabIndex = 1;
            this.grbComport.TabStop = false;
            this.grbComport.Text = "COM Settings";
            // 
            // pnlCom
            // 
            this.pnlCom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlCom.Controls.Add(this.cmbStop);
            this.pnlCom.Controls.Add(this.cmbData);
            this.pnlCom.Controls.Add(this.cmbParity);
            this.pnlCom.Controls.Add(this.lblComPara);
            this.pnlCom.Controls.Add(this.lblBaudRate);
            this.pnlCom.Controls.Add(this.cmbBaudRate);
            this.pnlCom.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlCom.Enabled = false;
            this.pnlCom.Location = new System.Drawing.Point(3, 49);
            this.pnlCom.Name = "pnlCom";
            this.pnlCom.Size = new System.Drawing.Size(678, 72);
            this.pnlCom.TabIndex = 176;
            this.pnlCom.Visible = false;
            // 
            // cmbStop
            // 
            this.cmbStop.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStop.FormattingEnabled = true;
            this.cmbStop.Items.AddRange(new object[] {
            "1",
            "2"});
            this.cmbStop.Location = new System.Drawing.Point(280, 34);
            this.cmbStop.Name = "cmbStop";
            this.cmbStop.Size = new System.Drawing.Size(60, 20);
            this.cmbStop.TabIndex = 131;
            this.cmbStop.TabStop = false;
            // 
            // cmbData
            // 
            this.cmbData.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbData.FormattingEnabled = true;
            this.cmbData.Items.AddRange(new object[] {
            "5",
            "6",
            "7",
            "8"});
            this.cmbData.Location = new System.Drawing.Point(214, 34);
            this.cmbData.Name = "cmbData";
            this.cmbData.Size = new System.Drawing.Size(60, 20);
            this.cmbData.TabIndex = 130;
            this.cmbData.TabStop = false;
            // 
            // cmbParity
            // 
            this.cmbParity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbParity.FormattingEnabled = true;
            this.cmbParity.Items.AddRange(new object[] {
            "EVEN",
            "ODD",
            "MARK",
            "SPACE",
            "NONE"});
            this.cmbParity.Location = new System.Drawing.Point(128, 34);
            this.cmbParity.Name = "cmbParity";
            this.cmbParity.Size = new System.Drawing.Size(80, 20);
            this.cmbParity.TabIndex = 129;
            this.cmbParity.TabStop = false;
            // 
            // lblComPara
            // 
            this.lblComPara.AutoSize = true;
            this.lblComPara.Location = new System.Drawing.Point(10, 38);
            this.lblComPara.Name = "lblComPara";
            this.lblComPara.Size = new System.Drawing.Size(101, 12);
            this.lblComPara.TabIndex = 128;
            this.lblComPara.Text = "Parity/Data/Stop";
            // 
            // lblBaudRate
            // 
            this.lblBaudRate.AutoSize = true;
            this.lblBaudRate.Location = new System.Drawing.Point(10, 8);
            this.lblBaudRate.Name = "lblBaudRate";
            this.lblBaudRate.Size = new System.Drawing.Size(53, 12);
            this.lblBaudRate.TabIndex = 127;
            this.lblBaudRate.Text = "BaudRate";
            // 
            // cmbBaudRate
            // 
            this.cmbBaudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBaudRate.FormattingEnabled = true;
            this.cmbBaudRate.Items.AddRange(new object[] {
            "1200",
            "2400",
            "4800",
            "7200",
            "9600",
            "14400",
            "19200",
            "28800",
            "38400",
            "57600",
            "76800",
            "115200",
            "230400",
            "460800"});
            this.cmbBaudRate.Location = new System.Drawing.Point(128, 4);
            this.cmbBaudRate.Name = "cmbBaudRate";
            this.cmbBaudRate.Size = new System.Drawing.Size(100, 20);
            this.cmbBaudRate.TabIndex = 125;
            this.cmbBaudRate.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.lblComportAttend);
            this.panel1.Controls.Add(this.chkIsShowComport);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(3, 17);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(3);
            this.panel1.Size = new System.Drawing.Size(678, 32);
            this.panel1.TabIndex = 179;
            // 
            // lblComportAttend
            // 
            this.lblComportAttend.AutoSize = true;
            this.lblComportAttend.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblComportAttend.ForeColor = System.Drawing.Color.Red;
            this.lblComportAttend.Location = new System.Drawing.Point(512, 3);
            this.lblComportAttend.Name = "lblComportAttend";
            this.lblComportAttend.Size = new System.Drawing.Size(161, 12);
            this.lblComportAttend.TabIndex = 180;
            this.lblComportAttend.Text = "**此界面参数一般保持默认值";
            this.lblComportAttend.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chkIsShowComport
            // 
            this.chkIsShowComport.AutoSize = true;
            this.chkIsShowComport.Dock = System.Windows.Forms.DockStyle.Left;
            this.chkIsShowComport.Location = new System.Drawing.Point(3, 3);
            this.chkIsShowComport.Name = "chkIsShowComport";
            this.chkIsShowComport.Size = new System.Drawing.Size(48, 24);
            this.chkIsShowComport.TabIndex = 179;
            this.chkIsShowComport.Text = "Show";
            this.chkIsShowComport.UseVisualStyleBackColor = true;
            this.chkIsShowComport.CheckedChanged += new System.EventHandler(this.chkIsShowComport_CheckedChanged);
            // 
            // grbBase
            // 
            this.grbBase.AutoSize = true;
            this.grbBase.Controls.Add(this.pnlRemote);
            this.grbBase.Controls.Add(this.pnlLocal);
            this.grbBase.Controls.Add(this.pnlBase);
            this.grbBase.Dock = System.Windows.Forms.DockStyle.Top;
            this.grbBase.Location = new System.Drawing.Point(0, 0);
            this.grbBase.Name = "grbBase";
            this.grbBase.Size = new System.Drawing.Size(684, 196);
            this.grbBase.TabIndex = 0;
            this.grbBase.TabStop = false;
            this.grbBase.Text = "Base Settings";
            // 
            // pnlRemote
            // 
            this.pnlRemote.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlRemote.Controls.Add(this.lblRemotePort);
            this.pnlRemote.Controls.Add(this.txtRemotePort);
            this.pnlRemote.Controls.Add(this.lblRemoteIP);
            this.pnlRemote.Controls.Add(this.txtRemoteIP);
            this.pnlRemote.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlRemote.Location = new System.Drawing.Point(3, 151);
            this.pnlRemote.Name = "pnlRemote";
            this.pnlRemote.Size = new System.Drawing.Size(678, 42);
            this.pnlRemote.TabIndex = 172;
            this.pnlRemote.Visible = false;
            // 
            // lblRemotePort
            // 
            this.lblRemotePort.AutoSize = true;
            this.lblRemotePort.Location = new System.Drawing.Point(234, 8);
            this.lblRemotePort.Name = "lblRemotePort";
            this.lblRemotePort.Size = new System.Drawing.Size(71, 12);
            this.lblRemotePort.TabIndex = 152;
            this.lblRemotePort.Text = "Server Port";
            // 
            // txtRemotePort
            // 
            this.txtRemotePort.Location = new System.Drawing.Point(352, 5);
            this.txtRemotePort.Name = "txtRemotePort";
            this.txtRemotePort.Size = new System.Drawing.Size(100, 21);
            this.txtRemotePort.TabIndex = 141;
            this.txtRemotePort.TabStop = false;
            // 
            // lblRemoteIP
            // 
            this.lblRemoteIP.AutoSize = true;
            this.lblRemoteIP.Location = new System.Drawing.Point(10, 8);
            this.lblRemoteIP.Name = "lblRemoteIP";
            this.lblRemoteIP.Size = new System.Drawing.Size(59, 12);
            this.lblRemoteIP.TabIndex = 151;
            this.lblRemoteIP.Text = "Server IP";
            // 
            // txtRemoteIP
            // 
            this.txtRemoteIP.Location = new System.Drawing.Point(128, 5);
            this.txtRemoteIP.Name = "txtRemoteIP";
            this.txtRemoteIP.Size = new System.Drawing.Size(100, 21);
            this.txtRemoteIP.TabIndex = 140;
            this.txtRemoteIP.TabStop = false;
            // 
            // pnlLocal
            // 
            this.pnlLocal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlLocal.Controls.Add(this.chkRandSportFlag);
            this.pnlLocal.Controls.Add(this.lblIP);
            this.pnlLocal.Controls.Add(this.lblPort);
            this.pnlLocal.Controls.Add(this.txtIP);
            this.pnlLocal.Controls.Add(this.txtGateWay);
            this.pnlLocal.Controls.Add(this.txtPort);
            this.pnlLocal.Controls.Add(this.lblNetMask);
            this.pnlLocal.Controls.Add(this.lblGateWay);
            this.pnlLocal.Controls.Add(this.txtNetMask);
            this.pnlLocal.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlLocal.Location = new System.Drawing.Point(3, 79);
            this.pnlLocal.Name = "pnlLocal";
            this.pnlLocal.Size = new System.Drawing.Size(678, 72);
            this.pnlLocal.TabIndex = 171;
            // 
            // lblIP
            // 
            this.lblIP.AutoSize = true;
            this.lblIP.Location = new System.Drawing.Point(10, 8);
            this.lblIP.Name = "lblIP";
            this.lblIP.Size = new System.Drawing.Size(53, 12);
            this.lblIP.TabIndex = 144;
            this.lblIP.Text = "Local IP";
            // 
            // lblPort
            // 
            this.lblPort.AutoSize = true;
            this.lblPort.Location = new System.Drawing.Point(234, 8);
            this.lblPort.Name = "lblPort";
            this.lblPort.Size = new System.Drawing.Size(65, 12);
            this.lblPort.TabIndex = 150;
            this.lblPort.Text = "Local Port";
            // 
            // txtIP
            // 
            this.txtIP.Location = new System.Drawing.Point(128, 5);
            this.txtIP.Name = "txtIP";
            this.txtIP.Size = new System.Drawing.Size(100, 21);
            this.txtIP.TabIndex = 133;
            this.txtIP.TabStop = false;
            // 
            // txtGateWay
            // 
            this.txtGateWay.Location = new System.Drawing.Point(352, 35);
            this.txtGateWay.Name = "txtGateWay";
            this.txtGateWay.Size = new System.Drawing.Size(100, 21);
            this.txtGateWay.TabIndex = 134;
            this.txtGateWay.TabStop = false;
            // 
            // txtPort
            // 
            this.txtPort.Location = new System.Drawing.Point(352, 5);
            this.txtPort.Name = "txtPort";
            this.txtPort.Size = new System.Drawing.Size(100, 21);
            this.txtPort.TabIndex = 139;
            this.txtPort.TabStop = false;
            // 
            // lblNetMask
            // 
            this.lblNetMask.AutoSize = true;
            this.lblNetMask.Location = new System.Drawing.Point(10, 38);
            this.lblNetMask.Name = "lblNetMask";
            this.lblNetMask.Size = new System.Drawing.Size(53, 12);
            this.lblNetMask.TabIndex = 146;
            this.lblNetMask.Text = "Net Mask";
            // 
            // lblGateWay
            // 
            this.lblGateWay.AutoSize = true;
            this.lblGateWay.Location = new System.Drawing.Point(234, 38);
            this.lblGateWay.Name = "lblGateWay";
            this.lblGateWay.Size = new System.Drawing.Size(47, 12);
            this.lblGateWay.TabIndex = 145;
            this.lblGateWay.Text = "Gateway";
            // 
            // txtNetMask
            // 
            this.txtNetMask.Location = new System.Drawing.Point(128, 35);
            this.txtNetMask.Name = "txtNetMask";
            this.txtNetMask.Size = new System.Drawing.Size(100, 21);
            this.txtNetMask.TabIndex = 135;
            this.txtNetMask.TabStop = false;
            // 
            // pnlBase
            // 
            this.pnlBase.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlBase.Controls.Add(this.lblDevName);
            this.pnlBase.Controls.Add(this.txtDevName);
            this.pnlBase.Controls.Add(this.lblDhcpMode);
            this.pnlBase.Controls.Add(this.cmbDhcpMode);
            this.pnlBase.Controls.Add(this.lblMac);
            this.pnlBase.Controls.Add(this.txtMac);
            this.pnlBase.Controls.Add(this.lblServType);
            this.pnlBase.Controls.Add(this.cmbServType);
            this.pnlBase.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlBase.Location = new System.Drawing.Point(3, 17);
            this.pnlBase.Name = "pnlBase";
            this.pnlBase.Size = new System.Drawing.Size(678, 62);
            this.pnlBase.TabIndex = 170;
            // 
            // lblDevName
            // 
            this.lblDevName.AutoSize = true;
            this.lblDevName.Location = new System.Drawing.Point(234, 38);
            this.lblDevName.Name = "lblDevName";
            this.lblDevName.Size = new System.Drawing.Size(53, 12);
            this.lblDevName.TabIndex = 156;
            this.lblDevName.Text = "Dev Name";
            // 
            // txtDevName
            // 
            this.txtDevName.Location = new System.Drawing.Point(352, 35);
            this.txtDevName.Name = "txtDevName";
            this.txtDevName.ReadOnly = true;
            this.txtDevName.Size = new System.Drawing.Size(100, 21);
            this.txtDevName.TabIndex = 155;
            this.txtDevName.TabStop = false;
            // 
            // lblDhcpMode
            // 
            this.lblDhcpMode.AutoSize = true;
            this.lblDhcpMode.Location = new System.Drawing.Point(234, 8);
            this.lblDhcpMode.Name = "lblDhcpMode";
            this.lblDhcpMode.Size = new System.Drawing.Size(59, 12);
            this.lblDhcpMode.TabIndex = 153;
            this.lblDhcpMode.Text = "Dhcp Mode";
            // 
            // cmbDhcpMode
            // 
            this.cmbDhcpMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDhcpMode.FormattingEnabled = true;
            this.cmbDhcpMode.Items.AddRange(new object[] {
            "Static IP",
            "DHCP"});
            this.cmbDhcpMode.Location = new System.Drawing.Point(352, 4);
            this.cmbDhcpMode.Name = "cmbDhcpMode";
            this.cmbDhcpMode.Size = new System.Drawing.Size(100, 20);
            this.cmbDhcpMode.TabIndex = 152;
            this.cmbDhcpMode.TabStop = false;
            this.cmbDhcpMode.SelectedIndexChanged += new System.EventHandler(this.cmbDhcpMode_SelectedIndexChanged);
            // 
            // lblMac
            // 
            this.lblMac.AutoSize = true;
            this.lblMac.Location = new System.Drawing.Point(10, 38);
            this.lblMac.Name = "lblMac";
            this.lblMac.Size = new System.Drawing.Size(53, 12);
            this.lblMac.TabIndex = 151;
            this.lblMac.Text = "Mac Addr";
            // 
            // txtMac
            // 
            this.txtMac.Location = new System.Drawing.Point(128, 35);
            this.txtMac.Name = "txtMac";
            this.txtMac.ReadOnly = true;
            this.txtMac.Size = new System.Drawing.Size(100, 21);
            this.txtMac.TabIndex = 150;
            this.txtMac.TabStop = false;
            // 
            // lblServType
            // 
            this.lblServType.AutoSize = true;
            this.lblServType.Location = new System.Drawing.Point(10, 8);
            this.lblServType.Name = "lblServType";
            this.lblServType.Size = new System.Drawing.Size(71, 12);
            this.lblServType.TabIndex = 127;
            this.lblServType.Text = "Server Type";
            // 
            // cmbServType
            // 
            this.cmbServType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbServType.FormattingEnabled = true;
            this.cmbServType.Items.AddRange(new object[] {
            "0-TCP Server",
            "1-TCP Client",
            "2-UDP Server",
            "3-UDP Client"});
            this.cmbServType.Location = new System.Drawing.Point(128, 4);
            this.cmbServType.Name = "cmbServType";
            this.cmbServType.Size = new System.Drawing.Size(100, 20);
            this.cmbServType.TabIndex = 125;
            this.cmbServType.TabStop = false;
            this.cmbServType.SelectedIndexChanged += new System.EventHandler(this.cmbServType_SelectedIndexChanged);
            // 
            // lblStatus
            // 
            this.lblStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblStatus.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblStatus.ForeColor = System.Drawing.Color.Black;
            this.lblStatus.Location = new System.Drawing.Point(0, 0);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(684, 22);
            this.lblStatus.TabIndex = 179;
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlButton
            // 
            this.pnlButton.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlButton.Controls.Add(this.btnSaveInfo);
            this.pnlButton.Controls.Add(this.btnDefInfo);
            this.pnlButton.Controls.Add(this.btnSetInfo);
            this.pnlButton.Controls.Add(this.btnGetInfo);
            this.pnlButton.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButton.Location = new System.Drawing.Point(0, 516);
            this.pnlButton.Name = "pnlButton";
            this.pnlButton.Padding = new System.Windows.Forms.Padding(3);
            this.pnlButton.Size = new System.Drawing.Size(684, 45);
            this.pnlButton.TabIndex = 178;
            // 
            // btnSaveInfo
            // 
            this.btnSaveInfo.AutoSize = true;
            this.btnSaveInfo.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnSaveInfo.Location = new System.Drawing.Point(579, 3);
            this.btnSaveInfo.Name = "btnSaveInfo";
            this.btnSaveInfo.Size = new System.Drawing.Size(100, 37);
            this.btnSaveInfo.TabIndex = 100;
            this.btnSaveInfo.TabStop = false;
            this.btnSaveInfo.Text = "Save && Reset";
            this.btnSaveInfo.UseVisualStyleBackColor = true;
            this.btnSaveInfo.Click += new System.EventHandler(this.btnSaveInfo_Click);
            // 
            // btnDefInfo
            // 
            this.btnDefInfo.AutoSize = true;
            this.btnDefInfo.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnDefInfo.Enabled = false;
            this.btnDefInfo.Location = new System.Drawing.Point(203, 3);
            this.btnDefInfo.Name = "btnDefInfo";
            this.btnDefInfo.Size = new System.Drawing.Size(100, 37);
            this.btnDefInfo.TabIndex = 97;
            this.btnDefInfo.TabStop = false;
            this.btnDefInfo.Text = "默认参数";
            this.btnDefInfo.UseVisualStyleBackColor = true;
            this.btnDefInfo.Click += new System.EventHandler(this.btnDefInfo_Click);
            // 
            // btnSetInfo
            // 
            this.btnSetInfo.AutoSize = true;
            this.btnSetInfo.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnSetInfo.Enabled = false;
            this.btnSetInfo.Location = new System.Drawing.Point(103, 3);
            this.btnSetInfo.Name = "btnSetInfo";
            this.btnSetInfo.Size = new System.Drawing.Size(100, 37);
            this.btnSetInfo.TabIndex = 2;
            this.btnSetInfo.TabStop = false;
            this.btnSetInfo.Text = "设置参数";
            this.btnSetInfo.UseVisualStyleBackColor = true;
            this.btnSetInfo.Visible = false;
            this.btnSetInfo.Click += new System.EventHandler(this.btnSetInfo_Click);
            // 
            // btnGetInfo
            // 
            this.btnGetInfo.AutoSize = true;
            this.btnGetInfo.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnGetInfo.Location = new System.Drawing.Point(3, 3);
            this.btnGetInfo.Name = "btnGetInfo";
            this.btnGetInfo.Size = new System.Drawing.Size(100, 37);
            this.btnGetInfo.TabIndex = 98;
            this.btnGetInfo.TabStop = false;
            this.btnGetInfo.Text = "获取参数";
            this.btnGetInfo.UseVisualStyleBackColor = true;
            this.btnGetInfo.Click += new System.EventHandler(this.btnGetInfo_Click);
            // 
            // chkRandSportFlag
            // 
            this.chkRandSportFlag.AutoSize = true;
            this.chkRandSportFlag.Location = new System.Drawing.Point(458, 7);
            this.chkRandSportFlag.Name = "chkRandSportFlag";
            this.chkRandSportFlag.Size = new System.Drawing.Size(60, 16);
            this.chkRandSportFlag.TabIndex = 151;
            this.chkRandSportFlag.Text = "Random";
            this.chkRandSportFlag.UseVisualStyleBackColor = true;
            this.chkRandSportFlag.CheckedChanged += new System.EventHandler(this.chkRandSportFlag_CheckedChanged);
            // 
            // NetControlCH
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(684, 561);
            this.Controls.Add(this.pnlBody);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.pnlButton);
            this.DoubleBuffered = true;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NetControlCH";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "NetControlCH";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.NetControlCH_FormClosing);
            this.Load += new System.EventHandler(this.NetControlCH_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.NetControlCH_KeyDown);
            this.pnlBody.ResumeLayout(false);
            this.pnlBody.PerformLayout();
            this.grbComport.ResumeLayout(false);
            this.pnlCom.ResumeLayout(false);
            this.pnlCom.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.grbBase.ResumeLayout(false);
            this.pnlRemote.ResumeLayout(false);
            this.pnlRemote.PerformLayout();
            this.pnlLocal.ResumeLayout(false);
            this.pnlLocal.PerformLayout();
            this.pnlBase.ResumeLayout(false);
            this.pnlBase.PerformLayout();
            this.pnlButton.ResumeLayout(false);
            this.pnlButton.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
