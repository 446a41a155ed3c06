/*
 * A WinForms dialog that reads one network device's parameter block, shows it for editing, and
 * writes it back. The constructor turns the caller's BctParam into a broadcast target, starts
 * listening on its local endpoint and fills the controls with defaults. After the form loads, the
 * texts are localized and a Get runs. ShowZDevParam copies the block held in netTran.ParamPub into
 * the controls, and SetNDevParam copies the controls back into that same block before SaveParam
 * sends it. The listener stays open until the form closes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

namespace ReaderLib.Net
{
    public partial class NetConfigZLTCP : Form
    {
        /// <summary>
        /// Holds the device's IP, MAC, version and endpoints. The constructor replaces this initial
        /// instance with the caller's object.
        /// </summary>
        private BctParam mBctParam = new BctParam();
        /// <summary>
        /// Holds the UDP listener and ParamPub, the parameter block that every Get, Show, Set and
        /// Save step reads or writes.
        /// </summary>
        private NetTranZ netTran = new NetTranZ();

        public NetConfigZLTCP(BctParam bctParam)
        {
            mBctParam = bctParam;
            mBctParam.RemoteIPE = new System.Net.IPEndPoint(System.Net.IPAddress.Parse("255.255.255.255"), bctParam.RemoteIPE.Port);
            // InitializeComponent must run first, because InitBroadcast writes to lblStatus and
            // DefNDevParam sets controls whose change handlers are wired in the designer code.
            InitializeComponent();
            InitBroadcast();
            InitInfo();
        }

        /// <summary>
        /// Each section below picks its string table from NetConfigPub.Language: 1 selects the
        /// second table, 2 the third, and any other value keeps the first. Strings are consumed in
        /// array order, so an array's order must match the order of the assignments that use it.
        /// </summary>
        public void ChangeLanguage()
        {
            //BASE
            this.Text = NetConfigPub.GetLanguageString("NET SETTINGS(ZT Version)", "网络参数配置(ZT版)");
            // Each section has its own try, so an exception in one section stops only the rest of
            // that section and the other sections still run.
            try
            {
                #region 按键
                // In WinForms text, a single ampersand marks a mnemonic key, so "&&" makes the
                // button show one literal ampersand.
                string[] pStr1 = new string[] { "Get Settings", 
                                          "Set Settings", 
                                          "Default Settings",
                                          "Save&&Reboot"};
                string[] pStr2 = new string[] { "获取参数",
                                          "设置参数",
                                          "默认参数",
                                          "保存&&重启"};
                string[] pStr3 = new string[] { "獲取參數",
                                          "配置參數",
                                          "默認參數",
                                          "保存&&重啟"};
                string[] pStrArr = pStr1;
                switch (NetConfigPub.Language)
                {
                    case 1:
                        pStrArr = pStr2;
                        break;
                    case 2:
                        pStrArr = pStr3;
                        break;
                    default:
                        break;
                }
                int indexValuePara = 0;
                btnGetInfo.Text = pStrArr[indexValuePara++];
                btnSetInfo.Text = pStrArr[indexValuePara++];
                btnDefInfo.Text = pStrArr[indexValuePara++];
                btnSaveInfo.Text = pStrArr[indexValuePara++];
                #endregion
            }
            catch
            {
            }

            try
            {
                #region Base
                string[] pStr1 = new string[] { "Base Settings", 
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
                string[] pStr2 = new string[] { "基本参数", 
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
                string[] pStr3 = new string[] { "基本參數", 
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
                                          "服務器IP端口"};

                string[] pStrArr = pStr1;
                switch (NetConfigPub.Language)
                {
                    case 1:
                        pStrArr = pStr2;
                        break;
                    case 2:
                        pStrArr = pStr3;
                        break;
                    default:
                        break;
                }
                int indexValuePara = 0, indexSelIndex = 0;
                grbBase.Text = pStrArr[indexValuePara++];
                lblServType.Text = pStrArr[indexValuePara++];
                lblDhcpMode.Text = pStrArr[indexValuePara++];
                // Clearing the items resets the selection to -1, so the index is saved first.
                // Restoring it raises cmbDhcpMode_SelectedIndexChanged, which refills the IP, mask
                // and gateway boxes from netTran.ParamPub.
                indexSelIndex = cmbDhcpMode.SelectedIndex;
                cmbDhcpMode.Items.Clear();
                // These two strings become the combo's items, so index 0 stays static IP and index
                // 1 stays DHCP, whatever the language.
                cmbDhcpMode.Items.Add(pStrArr[indexValuePara++]);
                cmbDhcpMode.Items.Add(pStrArr[indexValuePara++]);
                cmbDhcpMode.SelectedIndex = indexSelIndex;
                lblMac.Text = pStrArr[indexValuePara++];
                lblDevName.Text = pStrArr[indexValuePara++];
                lblIP.Text = pStrArr[indexValuePara++];
                lblPort.Text = pStrArr[indexValuePara++];
                lblGateWay.Text = pStrArr[indexValuePara++];
                lblNetMask.Text = pStrArr[indexValuePara++];
                lblRemoteIP.Text = pStrArr[indexValuePara++];
                lblRemotePort.Text = pStrArr[indexValuePara++];
                #endregion
            }
            catch
            {
            }

            try
            {
                #region Comport
                string[] pStr1 = new string[] { "Serial Settings", 
                                          "Show", 
                                          "**This form parameter is generally default, not need change.", 
                                          "Baudtate",
                                          "Parity/Data/Stop"};
                string[] pStr2 = new string[] { "COM参数", 
                                          "显示", 
                                          "**此界面参数一般保持默认值.", 
                                          "串口波特率",
                                          "校验/数据/停止"};
                string[] pStr3 = new string[] { "COM參數", 
                                          "顯示", 
                                          "**此界面參數一般保持默認值.", 
                                          "串行速率",
                                          "校驗/數據/停止"};

                string[] pStrArr = pStr1;
                switch (NetConfigPub.Language)
                {
                    case 1:
                        pStrArr = pStr2;
                        break;
                    case 2:
                        pStrArr = pStr3;
                        break;
                    default:
                        break;
                }
                int indexValuePara = 0;
                grbComport.Text = pStrArr[indexValuePara++];
                chkIsShowComport.Text = pStrArr[indexValuePara++];
                lblComportAttend.Text = pStrArr[indexValuePara++];
                lblBaudRate.Text = pStrArr[indexValuePara++];
                lblComPara.Text = pStrArr[indexValuePara++];

                #endregion
            }
            catch
            {
            }

            try
            {
                #region Senior
                string[] pStr1 = new string[] { "Senior Settings", 
                                          "Show", 
                                          "**This form parameter is generally default, not need change.", 
                                          "No Data Restart",
                                          "Keep Alive Time",
                                          "Reconnect Time"
                                          };
                string[] pStr2 = new string[] { "高级参数", 
                                          "显示", 
                                          "**此界面参数一般保持默认值.", 
                                          "无数据重启",
                                          "保活时间",
                                          "断线重连时间"
                                          };
                string[] pStr3 = new string[] { "高級參數", 
                                          "顯示", 
                                          "**此界面參數一般保持默認值.", 
                                          "無數據重啟",
                                          "保活時間",
                                          "斷線重連時間"
                                          };

                string[] pStrArr = pStr1;
                switch (NetConfigPub.Language)
                {
                    case 1:
                        pStrArr = pStr2;
                        break;
                    case 2:
                        pStrArr = pStr3;
                        break;
                    default:
                        break;
                }
                int indexValuePara = 0;
                grbSenior.Text = pStrArr[indexValuePara++];
                chkIsShowSenior.Text = pStrArr[indexValuePara++];
                lblSeniorAttend.Text = pStrArr[indexValuePara++];
                lblAutoReset.Text = pStrArr[indexValuePara++];
                lblKeepAlive.Text = pStrArr[indexValuePara++];
                lblReconnectionTime.Text = pStrArr[indexValuePara++];
       
                #endregion
            }
            catch
            {
            }
            try
            {
                #region Other
                string[] pStr1 = new string[] { "Web Settings", 
                                          "Show", 
                                          "**This form parameter is generally default, not need change.", 
                                          "Web Port"};
                string[] pStr2 = new string[] { "Web参数", 
                                          "显示", 
                                          "**此界面参数一般保持默认值.", 
                                          "Web服务端口"};
                string[] pStr3 = new string[] { "Web參數", 
                                          "顯示", 
                                          "**此界面參數一般保持默認值.", 
                                          "Web服務端口"};

                string[] pStrArr = pStr1;
                switch (NetConfigPub.Language)
                {
                    case 1:
                        pStrArr = pStr2;
                        break;
                    case 2:
                        pStrArr = pStr3;
                        break;
                    default:
                        break;
                }
                int indexValuePara = 0;
                grbOther.Text = pStrArr[indexValuePara++];
                chkIsShowOther.Text = pStrArr[indexValuePara++];
                lblOtherAttend.Text = pStrArr[indexValuePara++];
                lblHttpPort.Text = pStrArr[indexValuePara++]; 
                #endregion
            }
            catch
            {
            }
        }

        private void NetConfigZLTCP_Load(object sender, EventArgs e)
        {
            // BeginInvoke queues this work and runs it after Load returns, so the form appears
            // before the Get request and its message box.
            this.BeginInvoke((MethodInvoker)(() =>
            {
                ChangeLanguage();
                // Runs the same code as a click on Get, passing the button as the sender.
                btnGetInfo_Click(btnGetInfo, e);
                this.Refresh();
            }));
        }

        private void NetConfigZLTCP_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Releases the listener that InitBroadcast opened. This runs on every close, including
            // the close after a successful Save.
            netTran.Close();
        }

        private void InitBroadcast()
        {
            // The status line shows the device identity taken from mBctParam, not from the
            // parameter block read from the device.
            this.lblStatus.Text = NetConfigPub.GetLanguageString("Current device IP:", "当前设备IP:") + mBctParam.IP + "   MAC:" + mBctParam.MAC + "   VER:" + mBctParam.VER;
            this.lblStatus.Font = new Font(this.lblStatus.Font.FontFamily, 10, FontStyle.Bold);

            //监听UDP端口
            netTran.Listen(mBctParam.LocalIPE.Address.ToString(), mBctParam.LocalIPE.Port);

            // Fills the controls with defaults, so the form is usable even if the first Get fails.
            DefNDevParam();
            // Tags ParamPub with the device ID parsed from the MAC hex string. SetNDevParam builds
            // a fresh block only when DevID is null.
            netTran.ParamPub.DevID = BctConvert.HexStringToByteArray(mBctParam.MAC);            
        }

        private void InitInfo()
        {
            // Set stays disabled until a Get succeeds.
            this.btnSetInfo.Enabled = false;
        }

        public void ShowZDevParam(NetDevParamZ para)
        {
            this.cmbDhcpMode.Enabled = true;
            // Setting the index raises cmbDhcpMode_SelectedIndexChanged, which reads
            // netTran.ParamPub. When this method is called from Get, para is that same block, so
            // the values agree. Each byte used as a SelectedIndex must be below the combo's item
            // count, or the assignment throws.
            this.cmbDhcpMode.SelectedIndex = para.DHCP;
            // The address, gateway and mask boxes are filled only in static mode (index 0). In
            // DHCP mode they are left blank.
            this.txtIP.Text = cmbDhcpMode.SelectedIndex == 0 ? BctConvert.BytesToIP(para.LocalIP, 0, false) : "";
            this.txtGateWay.Text = cmbDhcpMode.SelectedIndex == 0 ? BctConvert.BytesToIP(para.LocalGateWay, 0, false) : "";
            this.txtNetMask.Text = cmbDhcpMode.SelectedIndex == 0 ? BctConvert.BytesToIP(para.LocalNetMask, 0, false) : "";
            this.txtDevName.Text = BctConvert.BytesToAscii(para.DeviceName, 0);
            this.txtPort.Text = BctConvert.BytesToPort(para.LocalPort, 0, false).ToString();
            txtRemotePort.Text = BctConvert.BytesToPort(para.RemotePort, 0, false).ToString();
            this.txtRemoteIP.Text = BctConvert.BytesToAscii(para.RemoteString, 0);
            // WorkMode indexes the designer's list: 0 TCP Server, 1 TCP Client, 2 UDP Mode, 3 UDP
            // Multicast. The combo's change handler then shows or hides the server panel.
            this.cmbServType.SelectedIndex = para.WorkMode;
            // The Modbus choice is shown only for the two TCP modes.
            this.cmbModbus.Visible = cmbServType.SelectedIndex <= 1;
            // Only APPPro equal to 1 selects Modbus TCP. Any other byte shows None.
            this.cmbModbus.SelectedIndex = para.APPPro == 1 ? 1 : 0;
            if (cmbModbus.Visible)
            {
                if (cmbServType.SelectedIndex > 1)
                {
                    cmbModbus.SelectedIndex = 0;
                }
            }
            // Baudrate is an index into the combo's list, not a rate. For example, 4 selects
            // "9600" and 11 selects "115200".
            this.cmbBaudRate.SelectedIndex = para.Baudrate;
            this.cmbData.SelectedIndex = para.DataSize;
            this.cmbParity.SelectedIndex = para.Parity;
            // Only bit 0 is shown: 0 selects "1" and 1 selects "2". For example, StopBits 0x03
            // gives index 1.
            this.cmbStop.SelectedIndex = para.StopBits & 0x01;
            // Bit 0 of Func_EN is the auto-reset switch. The other bits are not shown.
            this.cmbAutoReset.SelectedIndex = para.Func_EN & 0x01;
            // The NumericUpDown range is 0..255, so every byte the device reports can be shown.
            this.nudKeepAlive.Value = para.KeepAlive;
            this.nudReconnection.Value = para.ReconTime;
            this.txtHttpPort.Text = BctConvert.BytesToPort(para.WebPort, 0, false).ToString();

            // rtxtUser is hidden by the designer, so this text is kept but not visible.
            this.rtxtUser.Text = NetDevParamZSearch.GetUserParam(para.User_Param);
        }

        public void SetNDevParam(ref NetDevParamZ para)
        {
            // With no device ID, a zero-filled 167-byte image is turned into a new block, and the
            // ID is taken from the MAC. Every field the form does not set then stays zero.
            if (para.DevID == null)
            {
                para = BctConvert.BytesToStruct<NetDevParamZ>(new byte[167]);
                para.DevID = BctConvert.HexStringToByteArray(mBctParam.MAC);
            }
            // The mode is stored from the combo index, so 0 is static and 1 is DHCP.
            para.DHCP = (byte)cmbDhcpMode.SelectedIndex;
            // In DHCP mode the address, gateway and mask bytes are left as they were, not cleared.
            if (cmbDhcpMode.SelectedIndex == 0)
            {
                para.LocalIP = BctConvert.IPToBytes(txtIP.Text.Trim(), false);
                para.LocalGateWay = BctConvert.IPToBytes(txtGateWay.Text.Trim(), false);
                para.LocalNetMask = BctConvert.IPToBytes(txtNetMask.Text.Trim(), false);
            }

            // DeviceName holds 6 bytes, and txtDevName.MaxLength is 6 characters. An encoded name
            // longer than the buffer is cut to its first 6 bytes.
            byte[] bytes = Encoding.Default.GetBytes(txtDevName.Text);
            if (para.DeviceName == null) para.DeviceName = new byte[6];
            // Clearing first means a shorter new name leaves no bytes of the old name behind.
            Array.Clear(para.DeviceName, 0, para.DeviceName.Length);
            Array.Copy(bytes, para.DeviceName, Math.Min(bytes.Length, para.DeviceName.Length));

            // Both ports are converted from the box text as typed, apart from trimming.
            para.LocalPort = BctConvert.PortToBytes(txtPort.Text.Trim(), false);
            para.RemotePort = BctConvert.PortToBytes(txtRemotePort.Text.Trim(), false);
            byte[] tmpBytes = Encoding.Default.GetBytes(txtRemoteIP.Text.Trim());
            if (para.RemoteString == null)
                para.RemoteString = new byte[30];
            // The same clear-then-copy rule, and the same cut, apply to the 30-byte RemoteString.
            Array.Clear(para.RemoteString, 0, para.RemoteString.Length);
            Array.Copy(tmpBytes, para.RemoteString, Math.Min(tmpBytes.Length, para.RemoteString.Length));

            para.WorkMode = (byte)cmbServType.SelectedIndex;
            // APPPro is written from the Modbus combo even when that combo is hidden for UDP
            // modes.
            para.APPPro = (byte)cmbModbus.SelectedIndex;

            para.Baudrate = (byte)cmbBaudRate.SelectedIndex;
            para.DataSize = (byte)cmbData.SelectedIndex;
            para.Parity = (byte)cmbParity.SelectedIndex;
            // Only bit 0 is changed and the other bits are kept. For example, 0x02 with "2"
            // selected becomes 0x03, and 0x03 with "1" selected becomes 0x02.
            if (cmbStop.SelectedIndex > 0)
            {
                para.StopBits |= 0x01;
            }
            else
            {
                para.StopBits &= 0xFE;
            }

            // The same bit-0-only rule applies to the auto-reset flag in Func_EN.
            if (cmbAutoReset.SelectedIndex == 1)
            {
                para.Func_EN |= 0x01;
            }
            else
            {
                para.Func_EN &= 0xFE;
            }
            // Both NumericUpDowns are limited to 0..255, so the byte casts cannot overflow.
            para.ReconTime = (byte)nudReconnection.Value;
            para.KeepAlive = (byte)nudKeepAlive.Value;
            // The web port is stored even though its panel is hidden unless Show is checked.
            para.WebPort = BctConvert.PortToBytes(txtHttpPort.Text.Trim(), false);
        }

        /// <summary>
        /// Changes only the controls. ParamPub is untouched, and nothing reaches the device until
        /// Set or Save. The COM fields are not reset here.
        /// </summary>
        public void DefNDevParam()
        {
            // Index 0 raises cmbServType_SelectedIndexChanged, which hides the server panel.
            cmbServType.SelectedIndex = 0;
            cmbModbus.SelectedIndex = 0;

            // The DHCP handler fills the address boxes from ParamPub. The lines after it then
            // overwrite those boxes with the default texts.
            cmbDhcpMode.SelectedIndex = 0;
            txtIP.Text = "192.168.2.116";
            txtGateWay.Text = "192.168.2.1";
            txtNetMask.Text = "255.255.255.0";
            txtPort.Text = "49152";
            txtRemoteIP.Text = "192.168.2.100";
            txtRemotePort.Text = "49153";
            txtDevName.Text = "PRD5";
            // The MAC box is read-only and is always filled from the broadcast identity.
            txtMac.Text = this.mBctParam.MAC;
            cmbAutoReset.SelectedIndex = 0;
            nudKeepAlive.Value = 60;
            nudReconnection.Value = 6;
            txtHttpPort.Text = "80";
        }

        private void btnGetInfo_Click(object sender, EventArgs e)
        {
            int ret = 0;
            // All write buttons stay disabled while the request runs. On failure the method
            // returns early and leaves them disabled until a later Get succeeds.
            this.btnSetInfo.Enabled = false;
            this.btnDefInfo.Enabled = false;
            this.btnSaveInfo.Enabled = false;
            ret = netTran.GetParam(mBctParam);

            // Only a result of exactly 1 counts as success here, unlike Set and Save, which accept
            // any positive result.
            if (ret != 1)
            {
                MessageBox.Show("Get Public Parameters Error!", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // GetParam has filled netTran.ParamPub, which is shown here.
            ShowZDevParam(netTran.ParamPub);

            this.btnSetInfo.Enabled = true;
            this.btnDefInfo.Enabled = true;
            this.btnSaveInfo.Enabled = true;
            MessageBox.Show("Get All Parameters ok!", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void btnSetInfo_Click(object sender, EventArgs e)
        {
            int ret = 0;
            // Set sends the same write as Save and checks its result the same way, but keeps the
            // form open.
            SetNDevParam(ref this.netTran.ParamPub);
            ret = netTran.SaveParam(mBctParam);
            if (ret > 0)
            {
                MessageBox.Show("Set All Parameters ok!", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("Set Error!", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnDefInfo_Click(object sender, EventArgs e)
        {
            // Only reloads the default texts. The user must still press Set or Save to send them.
            DefNDevParam();
        }

        private void btnSaveInfo_Click(object sender, EventArgs e)
        {
            int ret = 0;
            // Writes the edited controls into ParamPub in place before sending. If the save fails,
            // ParamPub still holds the edited values.
            SetNDevParam(ref this.netTran.ParamPub);
            ret = netTran.SaveParam(mBctParam);
            if (ret > 0)
            {
                MessageBox.Show("Save Parameters ok,\r\nif you want to set paramater, you must broadcast again", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Closing the form runs NetConfigZLTCP_FormClosing, which closes the listener. A
                // later change therefore needs a new broadcast, as the message says.
                this.Close();
            }
            else
            {
                MessageBox.Show("Save Error!", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void cmbServType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The server IP and port matter only for the client and UDP modes (index 1 and above),
            // so the panel is hidden for TCP Server.
            pnlRemote.Visible = cmbServType.SelectedIndex > 0;
            // For TCP Server and TCP Client (indexes 0 and 1) the Modbus combo is shown.
            this.cmbModbus.Visible = cmbServType.SelectedIndex <= 1;
            if (cmbModbus.Visible)
            {
                if (cmbServType.SelectedIndex > 1)
                {
                    cmbModbus.SelectedIndex = 0;
                }
            }
        }

        private void cmbDhcpMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The three address boxes can be edited only in static mode.
            this.txtIP.Enabled = this.txtGateWay.Enabled = this.txtNetMask.Enabled = cmbDhcpMode.SelectedIndex == 0;
            // Switching back to static shows the values last read into ParamPub and discards any
            // typed changes. Switching to DHCP blanks the boxes.
            this.txtIP.Text = cmbDhcpMode.SelectedIndex == 0 ? BctConvert.BytesToIP(netTran.ParamPub.LocalIP, 0, false) : "";
            this.txtNetMask.Text = cmbDhcpMode.SelectedIndex == 0 ? BctConvert.BytesToIP(netTran.ParamPub.LocalNetMask, 0, false) : "";
            this.txtGateWay.Text = cmbDhcpMode.SelectedIndex == 0 ? BctConvert.BytesToIP(netTran.ParamPub.LocalGateWay, 0, false) : "";
        }

        private void chkIsShowComport_CheckedChanged(object sender, EventArgs e)
        {
            // Shows or hides the serial settings, which are hidden by default.
            this.pnlCom.Visible = this.chkIsShowComport.Checked;
        }

        private void chkIsShowOther_CheckedChanged(object sender, EventArgs e)
        {
            // Shows or hides the web port row, which is hidden by default.
            this.pnlOtherSettings.Visible = this.chkIsShowOther.Checked;
        }

        private void chkIsShowSenior_CheckedChanged(object sender, EventArgs e)
        {
            // Shows or hides the auto-reset, keep-alive and reconnect controls, which are hidden
            // by default.
            this.pnlSenior.Visible = this.chkIsShowSenior.Checked;
        }

    }
}
