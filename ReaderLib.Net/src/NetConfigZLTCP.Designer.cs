namespace ReaderLib.Net
{
    partial class NetConfigZLTCP
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lblStatus = new System.Windows.Forms.Label();
            this.pnlBody = new System.Windows.Forms.Panel();
            this.rtxtUser = new System.Windows.Forms.RichTextBox();
            this.grbOther = new System.Windows.Forms.GroupBox();
            this.pnlOtherSettings = new System.Windows.Forms.Panel();
            this.lblHttpPort = new System.Windows.Forms.Label();
            this.txtHttpPort = new System.Windows.Forms.TextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblOtherAttend = new System.Windows.Forms.Label();
            this.chkIsShowOther = new System.Windows.Forms.CheckBox();
            this.grbSenior = new System.Windows.Forms.GroupBox();
            this.pnlSenior = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.nudReconnection = new System.Windows.Forms.NumericUpDown();
            this.nudKeepAlive = new System.Windows.Forms.NumericUpDown();
            this.lblReconnectionTime = new System.Windows.Forms.Label();
            this.lblKeepAlive = new System.Windows.Forms.Label();
            this.lblAutoReset = new System.Windows.Forms.Label();
            this.cmbAutoReset = new System.Windows.Forms.ComboBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.lblSeniorAttend = new System.Windows.Forms.Label();
            this.chkIsShowSenior = new System.Windows.Forms.CheckBox();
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
            this.cmbModbus = new System.Windows.Forms.ComboBox();
            this.lblDevName = new System.Windows.Forms.Label();
            this.txtDevName = new System.Windows.Forms.TextBox();
            this.lblDhcpMode = new System.Windows.Forms.Label();
            this.cmbDhcpMode = new System.Windows.Forms.ComboBox();
            this.lblMac = new System.Windows.Forms.Label();
            this.txtMac = new System.Windows.Forms.TextBox();
            this.lblServType = new System.Windows.Forms.Label();
            this.cmbServType = new System.Windows.Forms.ComboBox();
            this.pnlButton = new System.Windows.Forms.Panel();
            this.btnSaveInfo = new System.Windows.Forms.Button();
            this.btnDefInfo = new System.Windows.Forms.Button();
            this.btnSetInfo = new System.Windows.Forms.Button();
            this.btnGetInfo = new System.Windows.Forms.Button();
            this.pnlBody.SuspendLayout();
            this.grbOther.SuspendLayout();
            this.pnlOtherSettings.SuspendLayout();
            this.panel2.SuspendLayout();
            this.grbSenior.SuspendLayout();
            this.pnlSenior.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudReconnection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudKeepAlive)).BeginInit();
            this.panel4.SuspendLayout();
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
            // lblStatus
            // 
            this.lblStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblStatus.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblStatus.ForeColor = System.Drawing.Color.Black;
            this.lblStatus.Location = new System.Drawing.Point(0, 0);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(684, 22);
            this.lblStatus.TabIndex = 167;
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlBody
            // 
            this.pnlBody.AutoScroll = true;
            this.pnlBody.AutoSize = true;
            this.pnlBody.Controls.Add(this.rtxtUser);
            this.pnlBody.Controls.Add(this.grbOther);
            this.pnlBody.Controls.Add(this.grbSenior);
            this.pnlBody.Controls.Add(this.grbComport);
            this.pnlBody.Controls.Add(this.grbBase);
            this.pnlBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBody.Location = new System.Drawing.Point(0, 22);
            this.pnlBody.Name = "pnlBody";
            this.pnlBody.Padding = new System.Windows.Forms.Padding(3);
            this.pnlBody.Size = new System.Drawing.Size(684, 494);
            this.pnlBody.TabIndex = 178;
            // 
            // rtxtUser
            // 
            this.rtxtUser.Dock = System.Windows.Forms.DockStyle.Top;
            this.rtxtUser.Location = new System.Drawing.Point(3, 451);
            this.rtxtUser.Name = "rtxtUser";
            this.rtxtUser.Size = new System.Drawing.Size(661, 169);
            this.rtxtUser.TabIndex = 4;
            this.rtxtUser.Text = "";
            this.rtxtUser.Visible = false;
            // 
            // grbOther
            // 
            this.grbOther.AutoSize = true;
            this.grbOther.Controls.Add(this.pnlOtherSettings);
            this.grbOther.Controls.Add(this.panel2);
            this.grbOther.Dock = System.Windows.Forms.DockStyle.Top;
            this.grbOther.Location = new System.Drawing.Point(3, 371);
            this.grbOther.MinimumSize = new System.Drawing.Size(667, 48);
            this.grbOther.Name = "grbOther";
            this.grbOther.Size = new System.Drawing.Size(667, 80);
            this.grbOther.TabIndex = 2;
            this.grbOther.TabStop = false;
            this.grbOther.Text = "Other Settings(Non essential)";
            // 
            // pnlOtherSettings
            // 
            this.pnlOtherSettings.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlOtherSettings.Controls.Add(this.lblHttpPort);
            this.pnlOtherSettings.Controls.Add(this.txtHttpPort);
            this.pnlOtherSettings.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlOtherSettings.Location = new System.Drawing.Point(3, 45);
            this.pnlOtherSettings.Name = "pnlOtherSettings";
            this.pnlOtherSettings.Size = new System.Drawing.Size(661, 32);
            this.pnlOtherSettings.TabIndex = 175;
            this.pnlOtherSettings.Visible = false;
            // 
            // lblHttpPort
            // 
            this.lblHttpPort.AutoSize = true;
            this.lblHttpPort.Location = new System.Drawing.Point(10, 8);
            this.lblHttpPort.Name = "lblHttpPort";
            this.lblHttpPort.Size = new System.Drawing.Size(59, 12);
            this.lblHttpPort.TabIndex = 144;
            this.lblHttpPort.Text = "HTTP Port";
            // 
            // txtHttpPort
            // 
            this.txtHttpPort.Location = new System.Drawing.Point(128, 5);
            this.txtHttpPort.Name = "txtHttpPort";
            this.txtHttpPort.Size = new System.Drawing.Size(100, 21);
            this.txtHttpPort.TabIndex = 133;
            this.txtHttpPort.TabStop = false;
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.lblOtherAttend);
            this.panel2.Controls.Add(this.chkIsShowOther);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(3, 17);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(3);
            this.panel2.Size = new System.Drawing.Size(661, 28);
            this.panel2.TabIndex = 180;
            // 
            // lblOtherAttend
            // 
            this.lblOtherAttend.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblOtherAttend.ForeColor = System.Drawing.Color.Red;
            this.lblOtherAttend.Location = new System.Drawing.Point(494, 3);
            this.lblOtherAttend.MinimumSize = new System.Drawing.Size(162, 20);
            this.lblOtherAttend.Name = "lblOtherAttend";
            this.lblOtherAttend.Size = new System.Drawing.Size(162, 20);
            this.lblOtherAttend.TabIndex = 180;
            this.lblOtherAttend.Text = "**此界面参数一般保持默认值";
            this.lblOtherAttend.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chkIsShowOther
            // 
            this.chkIsShowOther.AutoSize = true;
            this.chkIsShowOther.Dock = System.Windows.Forms.DockStyle.Left;
            this.chkIsShowOther.Location = new System.Drawing.Point(3, 3);
            this.chkIsShowOther.Name = "chkIsShowOther";
            this.chkIsShowOther.Size = new System.Drawing.Size(48, 20);
            this.chkIsShowOther.TabIndex = 179;
            this.chkIsShowOther.Text = "Show";
            this.chkIsShowOther.UseVisualStyleBackColor = true;
            this.chkIsShowOther.CheckedChanged += new System.EventHandler(this.chkIsShowOther_CheckedChanged);
            // 
            // grbSenior
            // 
            this.grbSenior.AutoSize = true;
            this.grbSenior.Controls.Add(this.pnlSenior);
            this.grbSenior.Controls.Add(this.panel4);
            this.grbSenior.Dock = System.Windows.Forms.DockStyle.Top;
            this.grbSenior.Location = new System.Drawing.Point(3, 291);
            this.grbSenior.MinimumSize = new System.Drawing.Size(667, 48);
            this.grbSenior.Name = "grbSenior";
            this.grbSenior.Size = new System.Drawing.Size(667, 80);
            this.grbSenior.TabIndex = 3;
            this.grbSenior.TabStop = false;
            this.grbSenior.Text = "Senior Settings";
            // 
            // pnlSenior
            // 
            this.pnlSenior.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlSenior.Controls.Add(this.label3);
            this.pnlSenior.Controls.Add(this.label1);
            this.pnlSenior.Controls.Add(this.nudReconnection);
            this.pnlSenior.Controls.Add(this.nudKeepAlive);
            this.pnlSenior.Controls.Add(this.lblReconnectionTime);
            this.pnlSenior.Controls.Add(this.lblKeepAlive);
            this.pnlSenior.Controls.Add(this.lblAutoReset);
            this.pnlSenior.Controls.Add(this.cmbAutoReset);
            this.pnlSenior.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSenior.Location = new System.Drawing.Point(3, 45);
            this.pnlSenior.Name = "pnlSenior";
            this.pnlSenior.Size = new System.Drawing.Size(661, 32);
            this.pnlSenior.TabIndex = 175;
            this.pnlSenior.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(644, 8);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(11, 12);
            this.label3.TabIndex = 160;
            this.label3.Text = "s";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(405, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(11, 12);
            this.label1.TabIndex = 159;
            this.label1.Text = "s";
            // 
            // nudReconnection
            // 
            this.nudReconnection.Location = new System.Drawing.Point(582, 5);
            this.nudReconnection.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nudReconnection.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nudReconnection.Name = "nudReconnection";
            this.nudReconnection.Size = new System.Drawing.Size(56, 21);
            this.nudReconnection.TabIndex = 158;
            this.nudReconnection.Value = new decimal(new int[] {
            12,
            0,
            0,
            0});
            // 
            // nudKeepAlive
            // 
            this.nudKeepAlive.Location = new System.Drawing.Point(343, 5);
            this.nudKeepAlive.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nudKeepAlive.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nudKeepAlive.Name = "nudKeepAlive";
            this.nudKeepAlive.Size = new System.Drawing.Size(56, 21);
            this.nudKeepAlive.TabIndex = 157;
            this.nudKeepAlive.Value = new decimal(new int[] {
            60,
            0,
            0,
            0});
            // 
            // lblReconnectionTime
            // 
            this.lblReconnectionTime.AutoSize = true;
            this.lblReconnectionTime.Location = new System.Drawing.Point(458, 8);
            this.lblReconnectionTime.Name = "lblReconnectionTime";
            this.lblReconnectionTime.Size = new System.Drawing.Size(107, 12);
            this.lblReconnectionTime.TabIndex = 156;
            this.lblReconnectionTime.Text = "Reconnection Time";
            // 
            // lblKeepAlive
            // 
            this.lblKeepAlive.AutoSize = true;
            this.lblKeepAlive.Location = new System.Drawing.Point(234, 8);
            this.lblKeepAlive.Name = "lblKeepAlive";
            this.lblKeepAlive.Size = new System.Drawing.Size(65, 12);
            this.lblKeepAlive.TabIndex = 154;
            this.lblKeepAlive.Text = "Keep Alive";
            // 
            // lblAutoReset
            // 
            this.lblAutoReset.AutoSize = true;
            this.lblAutoReset.Location = new System.Drawing.Point(10, 8);
            this.lblAutoReset.Name = "lblAutoReset";
            this.lblAutoReset.Size = new System.Drawing.Size(65, 12);
            this.lblAutoReset.TabIndex = 129;
            this.lblAutoReset.Text = "Auto Reset";
            // 
            // cmbAutoReset
            // 
            this.cmbAutoReset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAutoReset.FormattingEnabled = true;
            this.cmbAutoReset.Items.AddRange(new object[] {
            "Disabled",
            "Enabled"});
            this.cmbAutoReset.Location = new System.Drawing.Point(128, 4);
            this.cmbAutoReset.Name = "cmbAutoReset";
            this.cmbAutoReset.Size = new System.Drawing.Size(100, 20);
            this.cmbAutoReset.TabIndex = 128;
            this.cmbAutoReset.TabStop = false;
            // 
            // panel4
            // 
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel4.Controls.Add(this.lblSeniorAttend);
            this.panel4.Controls.Add(this.chkIsShowSenior);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(3, 17);
            this.panel4.Name = "panel4";
            this.panel4.Padding = new System.Windows.Forms.Padding(3);
            this.panel4.Size = new System.Drawing.Size(661, 28);
            this.panel4.TabIndex = 180;
            // 
            // lblSeniorAttend
            // 
            this.lblSeniorAttend.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblSeniorAttend.ForeColor = System.Drawing.Color.Red;
            this.lblSeniorAttend.Location = new System.Drawing.Point(494, 3);
            this.lblSeniorAttend.MinimumSize = new System.Drawing.Size(162, 20);
            this.lblSeniorAttend.Name = "lblSeniorAttend";
            this.lblSeniorAttend.Size = new System.Drawing.Size(162, 20);
            this.lblSeniorAttend.TabIndex = 180;
            this.lblSeniorAttend.Text = "**此界面参数一般保持默认值";
            this.lblSeniorAttend.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chkIsShowSenior
            // 
            this.chkIsShowSenior.AutoSize = true;
            this.chkIsShowSenior.Dock = System.Windows.Forms.DockStyle.Left;
            this.chkIsShowSenior.Location = new System.Drawing.Point(3, 3);
            this.chkIsShowSenior.Name = "chkIsShowSenior";
            this.chkIsShowSenior.Size = new System.Drawing.Size(48, 20);
            this.chkIsShowSenior.TabIndex = 179;
            this.chkIsShowSenior.Text = "Show";
            this.chkIsShowSenior.UseVisualStyleBackColor = true;
            this.chkIsShowSenior.CheckedChanged += new System.EventHandler(this.chkIsShowSenior_CheckedChanged);
            // 
            // grbComport
            // 
            this.grbComport.AutoSize = true;
            this.grbComport.Controls.Add(this.pnlCom);
            this.grbComport.Controls.Add(this.panel1);
            this.grbComport.Dock = System.Windows.Forms.DockStyle.Top;
            this.grbComport.Location = new System.Drawing.Point(3, 181);
            this.grbComport.MinimumSize = new System.Drawing.Size(667, 48);
            this.grbComport.Name = "grbComport";
            this.grbComport.Size = new System.Drawing.Size(667, 110);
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
            this.pnlCom.Location = new System.Drawing.Point(3, 45);
            this.pnlCom.Name = "pnlCom";
            this.pnlCom.Size = new System.Drawing.Size(661, 62);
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
            "8",
            "7",
            "6",
            "5"});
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
            "NONE",
            "EVEN",
            "ODD",
            "MARK",
            "SPACE"});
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
            this.panel1.Size = new System.Drawing.Size(661, 28);
            this.panel1.TabIndex = 179;
            // 
            // lblComportAttend
            // 
            this.lblComportAttend.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblComportAttend.ForeColor = System.Drawing.Color.Red;
            this.lblComportAttend.Location = new System.Drawing.Point(494, 3);
            this.lblComportAttend.MinimumSize = new System.Drawing.Size(162, 20);
            this.lblComportAttend.Name = "lblComportAttend";
            this.lblComportAttend.Size = new System.Drawing.Size(162, 20);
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
            this.chkIsShowComport.Size = new System.Drawing.Size(48, 20);
            this.chkIsShowComport.TabIndex = 179;
            this.chkIsShowComport.Text = "Show";
            this.chkIsShowComport.UseVisualStyleBackColor = true;
            this.chkIsShowComport.CheckedChanged += new System.EventHandler(this.chkIsShowComport_CheckedChanged);
            // 
            // grbBase
            // 
            this.grbBase.Controls.Add(this.pnlRemote);
            this.grbBase.Controls.Add(this.pnlLocal);
            this.grbBase.Controls.Add(this.pnlBase);
            this.grbBase.Dock = System.Windows.Forms.DockStyle.Top;
            this.grbBase.Location = new System.Drawing.Point(3, 3);
            this.grbBase.Name = "grbBase";
            this.grbBase.Size = new System.Drawing.Size(661, 178);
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
            this.pnlRemote.Location = new System.Drawing.Point(3, 141);
            this.pnlRemote.Name = "pnlRemote";
            this.pnlRemote.Size = new System.Drawing.Size(655, 32);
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
            this.pnlLocal.Size = new System.Drawing.Size(655, 62);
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
            this.pnlBase.Controls.Add(this.cmbModbus);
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
            this.pnlBase.Size = new System.Drawing.Size(655, 62);
            this.pnlBase.TabIndex = 170;
            // 
            // cmbModbus
            // 
            this.cmbModbus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbModbus.FormattingEnabled = true;
            this.cmbModbus.Items.AddRange(new object[] {
            "None",
            "Modbus TCP"});
            this.cmbModbus.Location = new System.Drawing.Point(458, 4);
            this.cmbModbus.Name = "cmbModbus";
            this.cmbModbus.Size = new System.Drawing.Size(100, 20);
            this.cmbModbus.TabIndex = 157;
            this.cmbModbus.TabStop = false;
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
            this.txtDevName.MaxLength = 6;
            this.txtDevName.Name = "txtDevName";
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
            "TCP Server",
            "TCP Client",
            "UDP Mode",
            "UDP Multicast"});
            this.cmbServType.Location = new System.Drawing.Point(128, 4);
            this.cmbServType.Name = "cmbServType";
            this.cmbServType.Size = new System.Drawing.Size(100, 20);
            this.cmbServType.TabIndex = 125;
            this.cmbServType.TabStop = false;
            this.cmbServType.SelectedIndexChanged += new System.EventHandler(this.cmbServType_SelectedIndexChanged);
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
            this.pnlButton.TabIndex = 179;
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
            // NetConfigZLTCP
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
            this.Name = "NetConfigZLTCP";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "NetConfigZLTCP";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.NetConfigZLTCP_FormClosing);
            this.Load += new System.EventHandler(this.NetConfigZLTCP_Load);
            this.pnlBody.ResumeLayout(false);
            this.pnlBody.PerformLayout();
            this.grbOther.ResumeLayout(false);
            this.pnlOtherSettings.ResumeLayout(false);
            this.pnlOtherSettings.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.grbSenior.ResumeLayout(false);
            this.pnlSenior.ResumeLayout(false);
            this.pnlSenior.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudReconnection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudKeepAlive)).EndInit();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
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
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Panel pnlBody;
        private System.Windows.Forms.RichTextBox rtxtUser;
        private System.Windows.Forms.GroupBox grbOther;
        private System.Windows.Forms.Panel pnlOtherSettings;
        private System.Windows.Forms.Label lblHttpPort;
        private System.Windows.Forms.TextBox txtHttpPort;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lblOtherAttend;
        private System.Windows.Forms.CheckBox chkIsShowOther;
        private System.Windows.Forms.GroupBox grbSenior;
        private System.Windows.Forms.Panel pnlSenior;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown nudReconnection;
        private System.Windows.Forms.NumericUpDown nudKeepAlive;
        private System.Windows.Forms.Label lblReconnectionTime;
        private System.Windows.Forms.Label lblKeepAlive;
        private System.Windows.Forms.Label lblAutoReset;
        private System.Windows.Forms.ComboBox cmbAutoReset;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label lblSeniorAttend;
        private System.Windows.Forms.CheckBox chkIsShowSenior;
        private System.Windows.Forms.GroupBox grbComport;
        private System.Windows.Forms.Panel pnlCom;
        private System.Windows.Forms.ComboBox cmbStop;
        private System.Windows.Forms.ComboBox cmbData;
        private System.Windows.Forms.ComboBox cmbParity;
        private System.Windows.Forms.Label lblComPara;
        private System.Windows.Forms.Label lblBaudRate;
        private System.Windows.Forms.ComboBox cmbBaudRate;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblComportAttend;
        private System.Windows.Forms.CheckBox chkIsShowComport;
        private System.Windows.Forms.GroupBox grbBase;
        private System.Windows.Forms.Panel pnlRemote;
        private System.Windows.Forms.Label lblRemotePort;
        private System.Windows.Forms.TextBox txtRemotePort;
        private System.Windows.Forms.Label lblRemoteIP;
        private System.Windows.Forms.TextBox txtRemoteIP;
        private System.Windows.Forms.Panel pnlLocal;
        private System.Windows.Forms.Label lblIP;
        private System.Windows.Forms.Label lblPort;
        private System.Windows.Forms.TextBox txtIP;
        private System.Windows.Forms.TextBox txtGateWay;
        private System.Windows.Forms.TextBox txtPort;
        private System.Windows.Forms.Label lblNetMask;
        private System.Windows.Forms.Label lblGateWay;
        private System.Windows.Forms.TextBox txtNetMask;
        private System.Windows.Forms.Panel pnlBase;
        private System.Windows.Forms.ComboBox cmbModbus;
        private System.Windows.Forms.Label lblDevName;
        private System.Windows.Forms.TextBox txtDevName;
        private System.Windows.Forms.Label lblDhcpMode;
        private System.Windows.Forms.ComboBox cmbDhcpMode;
        private System.Windows.Forms.Label lblMac;
        private System.Windows.Forms.TextBox txtMac;
        private System.Windows.Forms.Label lblServType;
        private System.Windows.Forms.ComboBox cmbServType;
        private System.Windows.Forms.Panel pnlButton;
        private System.Windows.Forms.Button btnSaveInfo;
        private System.Windows.Forms.Button btnDefInfo;
        private System.Windows.Forms.Button btnSetInfo;
        private System.Windows.Forms.Button btnGetInfo;
    }
}
