namespace ReaderLib.Net
{
    partial class NetConfigA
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
            this.grbUpdate = new System.Windows.Forms.GroupBox();
            this.panel8 = new System.Windows.Forms.Panel();
            this.lblUpdate = new System.Windows.Forms.Label();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.btnUpdateCheck = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblUpdateVer = new System.Windows.Forms.Label();
            this.lblUpdatePath = new System.Windows.Forms.Label();
            this.txtUpdateVer = new System.Windows.Forms.TextBox();
            this.txtUpdatePath = new System.Windows.Forms.TextBox();
            this.panel7 = new System.Windows.Forms.Panel();
            this.txtUpdatePort = new System.Windows.Forms.TextBox();
            this.lblUpdatePort = new System.Windows.Forms.Label();
            this.txtUpdateIP = new System.Windows.Forms.TextBox();
            this.lblUpdateIP = new System.Windows.Forms.Label();
            this.grbHeart = new System.Windows.Forms.GroupBox();
            this.pnlHeart = new System.Windows.Forms.Panel();
            this.lblHeartName = new System.Windows.Forms.Label();
            this.lblHeartticks = new System.Windows.Forms.Label();
            this.txtHeartName = new System.Windows.Forms.TextBox();
            this.txtHeartticks = new System.Windows.Forms.TextBox();
            this.pnlHeartEnabled = new System.Windows.Forms.Panel();
            this.cmbHeart = new System.Windows.Forms.ComboBox();
            this.lblHeart = new System.Windows.Forms.Label();
            this.grbSta = new System.Windows.Forms.GroupBox();
            this.pnlStaLocalIP = new System.Windows.Forms.Panel();
            this.txtStaNetMask = new System.Windows.Forms.TextBox();
            this.lblStaIp = new System.Windows.Forms.Label();
            this.lblStaNetMask = new System.Windows.Forms.Label();
            this.txtStaGw = new System.Windows.Forms.TextBox();
            this.txtStaIp = new System.Windows.Forms.TextBox();
            this.lblStaGw = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.cmbStaDhcp = new System.Windows.Forms.ComboBox();
            this.lblStaDhcp = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.cmbStaAuthMode = new System.Windows.Forms.ComboBox();
            this.lblStaAuthMode = new System.Windows.Forms.Label();
            this.txtStaSSID = new System.Windows.Forms.TextBox();
            this.lblStaSsid = new System.Windows.Forms.Label();
            this.cmbStaChannel = new System.Windows.Forms.ComboBox();
            this.lblStaChannel = new System.Windows.Forms.Label();
            this.txtStaPwd = new System.Windows.Forms.TextBox();
            this.lblStaPwd = new System.Windows.Forms.Label();
            this.grbAp = new System.Windows.Forms.GroupBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.txtAPNetMask = new System.Windows.Forms.TextBox();
            this.lblAPIp = new System.Windows.Forms.Label();
            this.lblAPNetMask = new System.Windows.Forms.Label();
            this.txtAPGw = new System.Windows.Forms.TextBox();
            this.txtAPIp = new System.Windows.Forms.TextBox();
            this.lblAPGw = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.cmbAPDhcp = new System.Windows.Forms.ComboBox();
            this.lblAPDhcp = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.cmbAPAuthMode = new System.Windows.Forms.ComboBox();
            this.lblAPAuthMode = new System.Windows.Forms.Label();
            this.txtAPSSID = new System.Windows.Forms.TextBox();
            this.lblAPSsid = new System.Windows.Forms.Label();
            this.cmbAPChannel = new System.Windows.Forms.ComboBox();
            this.lblAPChannel = new System.Windows.Forms.Label();
            this.txtAPPwd = new System.Windows.Forms.TextBox();
            this.lblAPPwd = new System.Windows.Forms.Label();
            this.grbPub = new System.Windows.Forms.GroupBox();
            this.pnlHost = new System.Windows.Forms.Panel();
            this.lblHostName = new System.Windows.Forms.Label();
            this.lblHostIP = new System.Windows.Forms.Label();
            this.txtHostName = new System.Windows.Forms.TextBox();
            this.txtHostIP = new System.Windows.Forms.TextBox();
            this.pnlProtocolPort = new System.Windows.Forms.Panel();
            this.lblProtocolPort = new System.Windows.Forms.Label();
            this.txtProtocolPort = new System.Windows.Forms.TextBox();
            this.pnlBase = new System.Windows.Forms.Panel();
            this.cmbProtocol = new System.Windows.Forms.ComboBox();
            this.cmbDns = new System.Windows.Forms.ComboBox();
            this.cmbMode = new System.Windows.Forms.ComboBox();
            this.lblMode = new System.Windows.Forms.Label();
            this.lblProtocol = new System.Windows.Forms.Label();
            this.lblServType = new System.Windows.Forms.Label();
            this.lblDns = new System.Windows.Forms.Label();
            this.cmbServType = new System.Windows.Forms.ComboBox();
            this.pnlButton = new System.Windows.Forms.Panel();
            this.btnSaveInfo = new System.Windows.Forms.Button();
            this.btnDefInfo = new System.Windows.Forms.Button();
            this.btnSetInfo = new System.Windows.Forms.Button();
            this.btnGetInfo = new System.Windows.Forms.Button();
            this.pnlBody.SuspendLayout();
            this.grbUpdate.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel7.SuspendLayout();
            this.grbHeart.SuspendLayout();
            this.pnlHeart.SuspendLayout();
            this.pnlHeartEnabled.SuspendLayout();
            this.grbSta.SuspendLayout();
            this.pnlStaLocalIP.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.grbAp.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel6.SuspendLayout();
            this.grbPub.SuspendLayout();
            this.pnlHost.SuspendLayout();
            this.pnlProtocolPort.SuspendLayout();
            this.pnlBase.SuspendLayout();
            this.pnlButton.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblStatus
            // 
            this.lblStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblStatus.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblStatus.ForeColor = System.Drawing.Color.Red;
            this.lblStatus.Location = new System.Drawing.Point(0, 0);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(684, 22);
            this.lblStatus.TabIndex = 1;
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlBody
            // 
            this.pnlBody.AutoScroll = true;
            this.pnlBody.Controls.Add(this.grbUpdate);
            this.pnlBody.Controls.Add(this.grbHeart);
            this.pnlBody.Controls.Add(this.grbSta);
            this.pnlBody.Controls.Add(this.grbAp);
            this.pnlBody.Controls.Add(this.grbPub);
            this.pnlBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBody.Location = new System.Drawing.Point(0, 22);
            this.pnlBody.Name = "pnlBody";
            this.pnlBody.Size = new System.Drawing.Size(684, 494);
            this.pnlBody.TabIndex = 6;
            // 
            // grbUpdate
            // 
            this.grbUpdate.Controls.Add(this.panel8);
            this.grbUpdate.Controls.Add(this.panel1);
            this.grbUpdate.Controls.Add(this.panel7);
            this.grbUpdate.Dock = System.Windows.Forms.DockStyle.Top;
            this.grbUpdate.Location = new System.Drawing.Point(0, 582);
            this.grbUpdate.Name = "grbUpdate";
            this.grbUpdate.Size = new System.Drawing.Size(667, 118);
            this.grbUpdate.TabIndex = 5;
            this.grbUpdate.TabStop = false;
            this.grbUpdate.Text = "OTA Update";
            this.grbUpdate.Visible = false;
            // 
            // panel8
            // 
            this.panel8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel8.Controls.Add(this.lblUpdate);
            this.panel8.Controls.Add(this.btnUpdate);
            this.panel8.Controls.Add(this.btnUpdateCheck);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel8.Location = new System.Drawing.Point(3, 81);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(661, 32);
            this.panel8.TabIndex = 7;
            // 
            // lblUpdate
            // 
            this.lblUpdate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblUpdate.Location = new System.Drawing.Point(200, 0);
            this.lblUpdate.Name = "lblUpdate";
            this.lblUpdate.Size = new System.Drawing.Size(459, 30);
            this.lblUpdate.TabIndex = 7;
            this.lblUpdate.Text = "Update";
            this.lblUpdate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnUpdate
            // 
            this.btnUpdate.AutoSize = true;
            this.btnUpdate.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnUpdate.Enabled = false;
            this.btnUpdate.Location = new System.Drawing.Point(100, 0);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(100, 30);
            this.btnUpdate.TabIndex = 6;
            this.btnUpdate.TabStop = false;
            this.btnUpdate.Text = "Update";
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // btnUpdateCheck
            // 
            this.btnUpdateCheck.AutoSize = true;
            this.btnUpdateCheck.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnUpdateCheck.Location = new System.Drawing.Point(0, 0);
            this.btnUpdateCheck.Name = "btnUpdateCheck";
            this.btnUpdateCheck.Size = new System.Drawing.Size(100, 30);
            this.btnUpdateCheck.TabIndex = 8;
            this.btnUpdateCheck.TabStop = false;
            this.btnUpdateCheck.Text = "Check";
            this.btnUpdateCheck.UseVisualStyleBackColor = true;
            this.btnUpdateCheck.Click += new System.EventHandler(this.btnUpdateCheck_Click);
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.lblUpdateVer);
            this.panel1.Controls.Add(this.lblUpdatePath);
            this.panel1.Controls.Add(this.txtUpdateVer);
            this.panel1.Controls.Add(this.txtUpdatePath);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(3, 49);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(661, 32);
            this.panel1.TabIndex = 5;
            // 
            // lblUpdateVer
            // 
            this.lblUpdateVer.AutoSize = true;
            this.lblUpdateVer.Location = new System.Drawing.Point(234, 8);
            this.lblUpdateVer.Name = "lblUpdateVer";
            this.lblUpdateVer.Size = new System.Drawing.Size(65, 12);
            this.lblUpdateVer.TabIndex = 3;
            this.lblUpdateVer.Text = "Update Ver";
            // 
            // lblUpdatePath
            // 
            this.lblUpdatePath.AutoSize = true;
            this.lblUpdatePath.Location = new System.Drawing.Point(10, 8);
            this.lblUpdatePath.Name = "lblUpdatePath";
            this.lblUpdatePath.Size = new System.Drawing.Size(71, 12);
            this.lblUpdatePath.TabIndex = 2;
            this.lblUpdatePath.Text = "Update Path";
            // 
            // txtUpdateVer
            // 
            this.txtUpdateVer.Location = new System.Drawing.Point(352, 5);
            this.txtUpdateVer.Name = "txtUpdateVer";
            this.txtUpdateVer.ReadOnly = true;
            this.txtUpdateVer.Size = new System.Drawing.Size(100, 21);
            this.txtUpdateVer.TabIndex = 1;
            this.txtUpdateVer.TabStop = false;
            // 
            // txtUpdatePath
            // 
            this.txtUpdatePath.Location = new System.Drawing.Point(128, 5);
            this.txtUpdatePath.Name = "txtUpdatePath";
            this.txtUpdatePath.Size = new System.Drawing.Size(100, 21);
            this.txtUpdatePath.TabIndex = 0;
            this.txtUpdatePath.TabStop = false;
            this.txtUpdatePath.Text = "8285NewBin/";
            // 
            // panel7
            // 
            this.panel7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel7.Controls.Add(this.txtUpdatePort);
            this.panel7.Controls.Add(this.lblUpdatePort);
            this.panel7.Controls.Add(this.txtUpdateIP);
            this.panel7.Controls.Add(this.lblUpdateIP);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel7.Location = new System.Drawing.Point(3, 17);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(661, 32);
            this.panel7.TabIndex = 6;
            // 
            // txtUpdatePort
            // 
            this.txtUpdatePort.Location = new System.Drawing.Point(352, 5);
            this.txtUpdatePort.MaxLength = 15;
            this.txtUpdatePort.Name = "txtUpdatePort";
            this.txtUpdatePort.Size = new System.Drawing.Size(100, 21);
            this.txtUpdatePort.TabIndex = 12;
            this.txtUpdatePort.Text = "8086";
            // 
            // lblUpdatePort
            // 
            this.lblUpdatePort.AutoSize = true;
            this.lblUpdatePort.Location = new System.Drawing.Point(234, 8);
            this.lblUpdatePort.Name = "lblUpdatePort";
            this.lblUpdatePort.Size = new System.Drawing.Size(71, 12);
            this.lblUpdatePort.TabIndex = 11;
            this.lblUpdatePort.Text = "Update Port";
            // 
            // txtUpdateIP
            // 
            this.txtUpdateIP.Location = new System.Drawing.Point(128, 5);
            this.txtUpdateIP.MaxLength = 15;
            this.txtUpdateIP.Name = "txtUpdateIP";
            this.txtUpdateIP.Size = new System.Drawing.Size(100, 21);
            this.txtUpdateIP.TabIndex = 10;
            this.txtUpdateIP.Text = "203.0.113.10";
            // 
            // lblUpdateIP
            // 
            this.lblUpdateIP.AutoSize = true;
            this.lblUpdateIP.Location = new System.Drawing.Point(10, 8);
            this.lblUpdateIP.Name = "lblUpdateIP";
            this.lblUpdateIP.Size = new System.Drawing.Size(59, 12);
            this.lblUpdateIP.TabIndex = 9;
            this.lblUpdateIP.Text = "Update IP";
            // 
            // grbHeart
            // 
            this.grbHeart.AutoSize = true;
            this.grbHeart.Controls.Add(this.pnlHeart);
            this.grbHeart.Controls.Add(this.pnlHeartEnabled);
            this.grbHeart.Dock = System.Windows.Forms.DockStyle.Top;
            this.grbHeart.Location = new System.Drawing.Point(0, 498);
            this.grbHeart.Name = "grbHeart";
            this.grbHeart.Size = new System.Drawing.Size(667, 84);
            this.grbHeart.TabIndex = 4;
            this.grbHeart.TabStop = false;
            this.grbHeart.Text = "Heart Param";
            // 
            // pnlHeart
            // 
            this.pnlHeart.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlHeart.Controls.Add(this.lblHeartName);
            this.pnlHeart.Controls.Add(this.lblHeartticks);
            this.pnlHeart.Controls.Add(this.txtHeartName);
            this.pnlHeart.Controls.Add(this.txtHeartticks);
            this.pnlHeart.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeart.Location = new System.Drawing.Point(3, 49);
            this.pnlHeart.Name = "pnlHeart";
            this.pnlHeart.Size = new System.Drawing.Size(661, 32);
            this.pnlHeart.TabIndex = 5;
            this.pnlHeart.Visible = false;
            // 
            // lblHeartName
            // 
            this.lblHeartName.AutoSize = true;
            this.lblHeartName.Location = new System.Drawing.Point(234, 8);
            this.lblHeartName.Name = "lblHeartName";
            this.lblHeartName.Size = new System.Drawing.Size(65, 12);
            this.lblHeartName.TabIndex = 3;
            this.lblHeartName.Text = "Heart Name";
            // 
            // lblHeartticks
            // 
            this.lblHeartticks.AutoSize = true;
            this.lblHeartticks.Location = new System.Drawing.Point(10, 8);
            this.lblHeartticks.Name = "lblHeartticks";
            this.lblHeartticks.Size = new System.Drawing.Size(71, 12);
            this.lblHeartticks.TabIndex = 2;
            this.lblHeartticks.Text = "Heart ticks";
            // 
            // txtHeartName
            // 
            this.txtHeartName.Location = new System.Drawing.Point(352, 5);
            this.txtHeartName.Name = "txtHeartName";
            this.txtHeartName.Size = new System.Drawing.Size(100, 21);
            this.txtHeartName.TabIndex = 1;
            this.txtHeartName.TabStop = false;
            // 
            // txtHeartticks
            // 
            this.txtHeartticks.Location = new System.Drawing.Point(128, 5);
            this.txtHeartticks.Name = "txtHeartticks";
            this.txtHeartticks.Size = new System.Drawing.Size(100, 21);
            this.txtHeartticks.TabIndex = 0;
            this.txtHeartticks.TabStop = false;
            // 
            // pnlHeartEnabled
            // 
            this.pnlHeartEnabled.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlHeartEnabled.Controls.Add(this.cmbHeart);
            this.pnlHeartEnabled.Controls.Add(this.lblHeart);
            this.pnlHeartEnabled.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeartEnabled.Location = new System.Drawing.Point(3, 17);
            this.pnlHeartEnabled.Name = "pnlHeartEnabled";
            this.pnlHeartEnabled.Size = new System.Drawing.Size(661, 32);
            this.pnlHeartEnabled.TabIndex = 6;
            // 
            // cmbHeart
            // 
            this.cmbHeart.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbHeart.FormattingEnabled = true;
            this.cmbHeart.Items.AddRange(new object[] {
            "0-Disabled",
            "1-Enabled"});
            this.cmbHeart.Location = new System.Drawing.Point(128, 4);
            this.cmbHeart.Name = "cmbHeart";
            this.cmbHeart.Size = new System.Drawing.Size(100, 20);
            this.cmbHeart.TabIndex = 8;
            this.cmbHeart.SelectedIndexChanged += new System.EventHandler(this.cmbHeart_SelectedIndexChanged);
            // 
            // lblHeart
            // 
            this.lblHeart.AutoSize = true;
            this.lblHeart.Location = new System.Drawing.Point(10, 8);
            this.lblHeart.Name = "lblHeart";
            this.lblHeart.Size = new System.Drawing.Size(35, 12);
            this.lblHeart.TabIndex = 9;
            this.lblHeart.Text = "Heart";
            // 
            // grbSta
            // 
            this.grbSta.AutoSize = true;
            this.grbSta.Controls.Add(this.pnlStaLocalIP);
            this.grbSta.Controls.Add(this.panel2);
            this.grbSta.Controls.Add(this.panel3);
            this.grbSta.Dock = System.Windows.Forms.DockStyle.Top;
            this.grbSta.Location = new System.Drawing.Point(0, 322);
            this.grbSta.Name = "grbSta";
            this.grbSta.Size = new System.Drawing.Size(667, 176);
            this.grbSta.TabIndex = 2;
            this.grbSta.TabStop = false;
            this.grbSta.Text = "STA Param";
            // 
            // pnlStaLocalIP
            // 
            this.pnlStaLocalIP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlStaLocalIP.Controls.Add(this.txtStaNetMask);
            this.pnlStaLocalIP.Controls.Add(this.lblStaIp);
            this.pnlStaLocalIP.Controls.Add(this.lblStaNetMask);
            this.pnlStaLocalIP.Controls.Add(this.txtStaGw);
            this.pnlStaLocalIP.Controls.Add(this.txtStaIp);
            this.pnlStaLocalIP.Controls.Add(this.lblStaGw);
            this.pnlStaLocalIP.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlStaLocalIP.Location = new System.Drawing.Point(3, 111);
            this.pnlStaLocalIP.Name = "pnlStaLocalIP";
            this.pnlStaLocalIP.Size = new System.Drawing.Size(661, 62);
            this.pnlStaLocalIP.TabIndex = 2;
            // 
            // txtStaNetMask
            // 
            this.txtStaNetMask.Location = new System.Drawing.Point(352, 3);
            this.txtStaNetMask.MaxLength = 15;
            this.txtStaNetMask.Name = "txtStaNetMask";
            this.txtStaNetMask.Size = new System.Drawing.Size(100, 21);
            this.txtStaNetMask.TabIndex = 1;
            // 
            // lblStaIp
            // 
            this.lblStaIp.AutoSize = true;
            this.lblStaIp.Location = new System.Drawing.Point(10, 7);
            this.lblStaIp.Name = "lblStaIp";
            this.lblStaIp.Size = new System.Drawing.Size(17, 12);
            this.lblStaIp.TabIndex = 3;
            this.lblStaIp.Text = "ip";
            // 
            // lblStaNetMask
            // 
            this.lblStaNetMask.AutoSize = true;
            this.lblStaNetMask.Location = new System.Drawing.Point(234, 7);
            this.lblStaNetMask.Name = "lblStaNetMask";
            this.lblStaNetMask.Size = new System.Drawing.Size(47, 12);
            this.lblStaNetMask.TabIndex = 4;
            this.lblStaNetMask.Text = "netmask";
            // 
            // txtStaGw
            // 
            this.txtStaGw.Location = new System.Drawing.Point(128, 34);
            this.txtStaGw.MaxLength = 15;
            this.txtStaGw.Name = "txtStaGw";
            this.txtStaGw.Size = new System.Drawing.Size(100, 21);
            this.txtStaGw.TabIndex = 2;
            // 
            // txtStaIp
            // 
            this.txtStaIp.Location = new System.Drawing.Point(128, 3);
            this.txtStaIp.MaxLength = 15;
            this.txtStaIp.Name = "txtStaIp";
            this.txtStaIp.Size = new System.Drawing.Size(100, 21);
            this.txtStaIp.TabIndex = 0;
            // 
            // lblStaGw
            // 
            this.lblStaGw.AutoSize = true;
            this.lblStaGw.Location = new System.Drawing.Point(10, 38);
            this.lblStaGw.Name = "lblStaGw";
            this.lblStaGw.Size = new System.Drawing.Size(17, 12);
            this.lblStaGw.TabIndex = 5;
            this.lblStaGw.Text = "gw";
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.cmbStaDhcp);
            this.panel2.Controls.Add(this.lblStaDhcp);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(3, 79);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(661, 32);
            this.panel2.TabIndex = 1;
            // 
            // cmbStaDhcp
            // 
            this.cmbStaDhcp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStaDhcp.FormattingEnabled = true;
            this.cmbStaDhcp.Items.AddRange(new object[] {
            "0-Station IP",
            "1-DHCP"});
            this.cmbStaDhcp.Location = new System.Drawing.Point(128, 4);
            this.cmbStaDhcp.Name = "cmbStaDhcp";
            this.cmbStaDhcp.Size = new System.Drawing.Size(100, 20);
            this.cmbStaDhcp.TabIndex = 0;
            this.cmbStaDhcp.SelectedIndexChanged += new System.EventHandler(this.cmbStaDhcp_SelectedIndexChanged);
            // 
            // lblStaDhcp
            // 
            this.lblStaDhcp.AutoSize = true;
            this.lblStaDhcp.Location = new System.Drawing.Point(10, 8);
            this.lblStaDhcp.Name = "lblStaDhcp";
            this.lblStaDhcp.Size = new System.Drawing.Size(29, 12);
            this.lblStaDhcp.TabIndex = 1;
            this.lblStaDhcp.Text = "DHCP";
            // 
            // panel3
            // 
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.cmbStaAuthMode);
            this.panel3.Controls.Add(this.lblStaAuthMode);
            this.panel3.Controls.Add(this.txtStaSSID);
            this.panel3.Controls.Add(this.lblStaSsid);
            this.panel3.Controls.Add(this.cmbStaChannel);
            this.panel3.Controls.Add(this.lblStaChannel);
            this.panel3.Controls.Add(this.txtStaPwd);
            this.panel3.Controls.Add(this.lblStaPwd);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(3, 17);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(661, 62);
            this.panel3.TabIndex = 0;
            // 
            // cmbStaAuthMode
            // 
            this.cmbStaAuthMode.FormattingEnabled = true;
            this.cmbStaAuthMode.Items.AddRange(new object[] {
            "AUTH_OPEN",
            "AUTH_WEP",
            "AUTH_WPA_PSK",
            "AUTH_WPA2_PSK",
            "AUTH_WPA_WPA2_PSK"});
            this.cmbStaAuthMode.Location = new System.Drawing.Point(128, 34);
            this.cmbStaAuthMode.Name = "cmbStaAuthMode";
            this.cmbStaAuthMode.Size = new System.Drawing.Size(100, 20);
            this.cmbStaAuthMode.TabIndex = 2;
            // 
            // lblStaAuthMode
            // 
            this.lblStaAuthMode.AutoSize = true;
            this.lblStaAuthMode.Location = new System.Drawing.Point(10, 38);
            this.lblStaAuthMode.Name = "lblStaAuthMode";
            this.lblStaAuthMode.Size = new System.Drawing.Size(53, 12);
            this.lblStaAuthMode.TabIndex = 6;
            this.lblStaAuthMode.Text = "authmode";
            // 
            // txtStaSSID
            // 
            this.txtStaSSID.Location = new System.Drawing.Point(128, 4);
            this.txtStaSSID.MaxLength = 32;
            this.txtStaSSID.Name = "txtStaSSID";
            this.txtStaSSID.Size = new System.Drawing.Size(100, 21);
            this.txtStaSSID.TabIndex = 0;
            // 
            // lblStaSsid
            // 
            this.lblStaSsid.AutoSize = true;
            this.lblStaSsid.Location = new System.Drawing.Point(10, 8);
            this.lblStaSsid.Name = "lblStaSsid";
            this.lblStaSsid.Size = new System.Drawing.Size(29, 12);
            this.lblStaSsid.TabIndex = 4;
            this.lblStaSsid.Text = "Ssid";
            // 
            // cmbStaChannel
            // 
            this.cmbStaChannel.FormattingEnabled = true;
            this.cmbStaChannel.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12",
            "13"});
            this.cmbStaChannel.Location = new System.Drawing.Point(352, 34);
            this.cmbStaChannel.Name = "cmbStaChannel";
            this.cmbStaChannel.Size = new System.Drawing.Size(100, 20);
            this.cmbStaChannel.TabIndex = 3;
            this.cmbStaChannel.Visible = false;
            // 
            // lblStaChannel
            // 
            this.lblStaChannel.AutoSize = true;
            this.lblStaChannel.Location = new System.Drawing.Point(234, 38);
            this.lblStaChannel.Name = "lblStaChannel";
            this.lblStaChannel.Size = new System.Drawing.Size(47, 12);
            this.lblStaChannel.TabIndex = 7;
            this.lblStaChannel.Text = "channel";
            this.lblStaChannel.Visible = false;
            // 
            // txtStaPwd
            // 
            this.txtStaPwd.Location = new System.Drawing.Point(352, 4);
            this.txtStaPwd.MaxLength = 64;
            this.txtStaPwd.Name = "txtStaPwd";
            this.txtStaPwd.Size = new System.Drawing.Size(100, 21);
            this.txtStaPwd.TabIndex = 1;
            // 
            // lblStaPwd
            // 
            this.lblStaPwd.AutoSize = true;
            this.lblStaPwd.Location = new System.Drawing.Point(234, 8);
            this.lblStaPwd.Name = "lblStaPwd";
            this.lblStaPwd.Size = new System.Drawing.Size(53, 12);
            this.lblStaPwd.TabIndex = 5;
            this.lblStaPwd.Text = "password";
            // 
            // grbAp
            // 
            this.grbAp.AutoSize = true;
            this.grbAp.Controls.Add(this.panel4);
            this.grbAp.Controls.Add(this.panel5);
            this.grbAp.Controls.Add(this.panel6);
            this.grbAp.Dock = System.Windows.Forms.DockStyle.Top;
            this.grbAp.Location = new System.Drawing.Point(0, 146);
            this.grbAp.Name = "grbAp";
            this.grbAp.Size = new System.Drawing.Size(667, 176);
            this.grbAp.TabIndex = 3;
            this.grbAp.TabStop = false;
            this.grbAp.Text = "AP Param";
            // 
            // panel4
            // 
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel4.Controls.Add(this.txtAPNetMask);
            this.panel4.Controls.Add(this.lblAPIp);
            this.panel4.Controls.Add(this.lblAPNetMask);
            this.panel4.Controls.Add(this.txtAPGw);
            this.panel4.Controls.Add(this.txtAPIp);
            this.panel4.Controls.Add(this.lblAPGw);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(3, 111);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(661, 62);
            this.panel4.TabIndex = 2;
            // 
            // txtAPNetMask
            // 
            this.txtAPNetMask.Location = new System.Drawing.Point(352, 3);
            this.txtAPNetMask.MaxLength = 15;
            this.txtAPNetMask.Name = "txtAPNetMask";
            this.txtAPNetMask.Size = new System.Drawing.Size(100, 21);
            this.txtAPNetMask.TabIndex = 1;
            // 
            // lblAPIp
            // 
            this.lblAPIp.AutoSize = true;
            this.lblAPIp.Location = new System.Drawing.Point(10, 7);
            this.lblAPIp.Name = "lblAPIp";
            this.lblAPIp.Size = new System.Drawing.Size(17, 12);
            this.lblAPIp.TabIndex = 3;
            this.lblAPIp.Text = "ip";
            // 
            // lblAPNetMask
            // 
            this.lblAPNetMask.AutoSize = true;
            this.lblAPNetMask.Location = new System.Drawing.Point(234, 7);
            this.lblAPNetMask.Name = "lblAPNetMask";
            this.lblAPNetMask.Size = new System.Drawing.Size(47, 12);
            this.lblAPNetMask.TabIndex = 4;
            this.lblAPNetMask.Text = "netmask";
            // 
            // txtAPGw
            // 
            this.txtAPGw.Location = new System.Drawing.Point(128, 34);
            this.txtAPGw.MaxLength = 15;
            this.txtAPGw.Name = "txtAPGw";
            this.txtAPGw.Size = new System.Drawing.Size(100, 21);
            this.txtAPGw.TabIndex = 2;
            // 
            // txtAPIp
            // 
            this.txtAPIp.Location = new System.Drawing.Point(128, 3);
            this.txtAPIp.MaxLength = 15;
            this.txtAPIp.Name = "txtAPIp";
            this.txtAPIp.Size = new System.Drawing.Size(100, 21);
            this.txtAPIp.TabIndex = 0;
            // 
            // lblAPGw
            // 
            this.lblAPGw.AutoSize = true;
            this.lblAPGw.Location = new System.Drawing.Point(10, 38);
            this.lblAPGw.Name = "lblAPGw";
            this.lblAPGw.Size = new System.Drawing.Size(17, 12);
            this.lblAPGw.TabIndex = 5;
            this.lblAPGw.Text = "gw";
            // 
            // panel5
            // 
            this.panel5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel5.Controls.Add(this.cmbAPDhcp);
            this.panel5.Controls.Add(this.lblAPDhcp);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Location = new System.Drawing.Point(3, 79);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(661, 32);
            this.panel5.TabIndex = 1;
            // 
            // cmbAPDhcp
            // 
            this.cmbAPDhcp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAPDhcp.FormattingEnabled = true;
            this.cmbAPDhcp.Items.AddRange(new object[] {
            "0-Disabled",
            "1-Enabled"});
            this.cmbAPDhcp.Location = new System.Drawing.Point(128, 5);
            this.cmbAPDhcp.Name = "cmbAPDhcp";
            this.cmbAPDhcp.Size = new System.Drawing.Size(100, 20);
            this.cmbAPDhcp.TabIndex = 0;
            // 
            // lblAPDhcp
            // 
            this.lblAPDhcp.AutoSize = true;
            this.lblAPDhcp.Location = new System.Drawing.Point(10, 8);
            this.lblAPDhcp.Name = "lblAPDhcp";
            this.lblAPDhcp.Size = new System.Drawing.Size(29, 12);
            this.lblAPDhcp.TabIndex = 1;
            this.lblAPDhcp.Text = "DHCP";
            // 
            // panel6
            // 
            this.panel6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel6.Controls.Add(this.cmbAPAuthMode);
            this.panel6.Controls.Add(this.lblAPAuthMode);
            this.panel6.Controls.Add(this.txtAPSSID);
            this.panel6.Controls.Add(this.lblAPSsid);
            this.panel6.Controls.Add(this.cmbAPChannel);
            this.panel6.Controls.Add(this.lblAPChannel);
            this.panel6.Controls.Add(this.txtAPPwd);
            this.panel6.Controls.Add(this.lblAPPwd);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel6.Location = new System.Drawing.Point(3, 17);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(661, 62);
            this.panel6.TabIndex = 0;
            // 
            // cmbAPAuthMode
            // 
            this.cmbAPAuthMode.FormattingEnabled = true;
            this.cmbAPAuthMode.Items.AddRange(new object[] {
            "AUTH_OPEN",
            "AUTH_WEP",
            "AUTH_WPA_PSK",
            "AUTH_WPA2_PSK",
            "AUTH_WPA_WPA2_PSK"});
            this.cmbAPAuthMode.Location = new System.Drawing.Point(128, 34);
            this.cmbAPAuthMode.Name = "cmbAPAuthMode";
            this.cmbAPAuthMode.Size = new System.Drawing.Size(100, 20);
            this.cmbAPAuthMode.TabIndex = 2;
            // 
            // lblAPAuthMode
            // 
            this.lblAPAuthMode.AutoSize = true;
            this.lblAPAuthMode.Location = new System.Drawing.Point(10, 38);
            this.lblAPAuthMode.Name = "lblAPAuthMode";
            this.lblAPAuthMode.Size = new System.Drawing.Size(53, 12);
            this.lblAPAuthMode.TabIndex = 6;
            this.lblAPAuthMode.Text = "authmode";
            // 
            // txtAPSSID
            // 
            this.txtAPSSID.Location = new System.Drawing.Point(128, 4);
            this.txtAPSSID.MaxLength = 32;
            this.txtAPSSID.Name = "txtAPSSID";
            this.txtAPSSID.Size = new System.Drawing.Size(100, 21);
            this.txtAPSSID.TabIndex = 0;
            // 
            // lblAPSsid
            // 
            this.lblAPSsid.AutoSize = true;
            this.lblAPSsid.Location = new System.Drawing.Point(10, 8);
            this.lblAPSsid.Name = "lblAPSsid";
            this.lblAPSsid.Size = new System.Drawing.Size(29, 12);
            this.lblAPSsid.TabIndex = 4;
            this.lblAPSsid.Text = "Ssid";
            // 
            // cmbAPChannel
            // 
            this.cmbAPChannel.FormattingEnabled = true;
            this.cmbAPChannel.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12",
            "13"});
            this.cmbAPChannel.Location = new System.Drawing.Point(352, 34);
            this.cmbAPChannel.Name = "cmbAPChannel";
            this.cmbAPChannel.Size = new System.Drawing.Size(100, 20);
            this.cmbAPChannel.TabIndex = 3;
            // 
            // lblAPChannel
            // 
            this.lblAPChannel.AutoSize = true;
            this.lblAPChannel.Location = new System.Drawing.Point(234, 38);
            this.lblAPChannel.Name = "lblAPChannel";
            this.lblAPChannel.Size = new System.Drawing.Size(47, 12);
            this.lblAPChannel.TabIndex = 7;
            this.lblAPChannel.Text = "channel";
            // 
            // txtAPPwd
            // 
            this.txtAPPwd.Location = new System.Drawing.Point(352, 4);
            this.txtAPPwd.MaxLength = 64;
            this.txtAPPwd.Name = "txtAPPwd";
            this.txtAPPwd.Size = new System.Drawing.Size(100, 21);
            this.txtAPPwd.TabIndex = 1;
            // 
            // lblAPPwd
            // 
            this.lblAPPwd.AutoSize = true;
            this.lblAPPwd.Location = new System.Drawing.Point(234, 8);
            this.lblAPPwd.Name = "lblAPPwd";
            this.lblAPPwd.Size = new System.Drawing.Size(53, 12);
            this.lblAPPwd.TabIndex = 5;
            this.lblAPPwd.Text = "password";
            // 
            // grbPub
            // 
            this.grbPub.AutoSize = true;
            this.grbPub.Controls.Add(this.pnlHost);
            this.grbPub.Controls.Add(this.pnlProtocolPort);
            this.grbPub.Controls.Add(this.pnlBase);
            this.grbPub.Dock = System.Windows.Forms.DockStyle.Top;
            this.grbPub.Location = new System.Drawing.Point(0, 0);
            this.grbPub.Name = "grbPub";
            this.grbPub.Size = new System.Drawing.Size(667, 146);
            this.grbPub.TabIndex = 1;
            this.grbPub.TabStop = false;
            this.grbPub.Text = "PUB Param";
            // 
            // pnlHost
            // 
            this.pnlHost.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlHost.Controls.Add(this.lblHostName);
            this.pnlHost.Controls.Add(this.lblHostIP);
            this.pnlHost.Controls.Add(this.txtHostName);
            this.pnlHost.Controls.Add(this.txtHostIP);
            this.pnlHost.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHost.Location = new System.Drawing.Point(3, 111);
            this.pnlHost.Name = "pnlHost";
            this.pnlHost.Size = new System.Drawing.Size(661, 32);
            this.pnlHost.TabIndex = 2;
            this.pnlHost.Visible = false;
            // 
            // lblHostName
            // 
            this.lblHostName.AutoSize = true;
            this.lblHostName.Location = new System.Drawing.Point(234, 8);
            this.lblHostName.Name = "lblHostName";
            this.lblHostName.Size = new System.Drawing.Size(59, 12);
            this.lblHostName.TabIndex = 3;
            this.lblHostName.Text = "Host Name";
            // 
            // lblHostIP
            // 
            this.lblHostIP.AutoSize = true;
            this.lblHostIP.Location = new System.Drawing.Point(10, 8);
            this.lblHostIP.Name = "lblHostIP";
            this.lblHostIP.Size = new System.Drawing.Size(47, 12);
            this.lblHostIP.TabIndex = 2;
            this.lblHostIP.Text = "Host IP";
            // 
            // txtHostName
            // 
            this.txtHostName.Location = new System.Drawing.Point(352, 5);
            this.txtHostName.Name = "txtHostName";
            this.txtHostName.Size = new System.Drawing.Size(100, 21);
            this.txtHostName.TabIndex = 1;
            this.txtHostName.TabStop = false;
            // 
            // txtHostIP
            // 
            this.txtHostIP.Location = new System.Drawing.Point(128, 5);
            this.txtHostIP.Name = "txtHostIP";
            this.txtHostIP.Size = new System.Drawing.Size(100, 21);
            this.txtHostIP.TabIndex = 0;
            this.txtHostIP.TabStop = false;
            // 
            // pnlProtocolPort
            // 
            this.pnlProtocolPort.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlProtocolPort.Controls.Add(this.lblProtocolPort);
            this.pnlProtocolPort.Controls.Add(this.txtProtocolPort);
            this.pnlProtocolPort.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlProtocolPort.Location = new System.Drawing.Point(3, 79);
            this.pnlProtocolPort.Name = "pnlProtocolPort";
            this.pnlProtocolPort.Size = new System.Drawing.Size(661, 32);
            this.pnlProtocolPort.TabIndex = 1;
            // 
            // lblProtocolPort
            // 
            this.lblProtocolPort.AutoSize = true;
            this.lblProtocolPort.Location = new System.Drawing.Point(10, 8);
            this.lblProtocolPort.Name = "lblProtocolPort";
            this.lblProtocolPort.Size = new System.Drawing.Size(83, 12);
            this.lblProtocolPort.TabIndex = 1;
            this.lblProtocolPort.Text = "Protocol Port";
            // 
            // txtProtocolPort
            // 
            this.txtProtocolPort.Location = new System.Drawing.Point(128, 5);
            this.txtProtocolPort.MaxLength = 5;
            this.txtProtocolPort.Name = "txtProtocolPort";
            this.txtProtocolPort.Size = new System.Drawing.Size(100, 21);
            this.txtProtocolPort.TabIndex = 0;
            this.txtProtocolPort.TabStop = false;
            // 
            // pnlBase
            // 
            this.pnlBase.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlBase.Controls.Add(this.cmbProtocol);
            this.pnlBase.Controls.Add(this.cmbDns);
            this.pnlBase.Controls.Add(this.cmbMode);
            this.pnlBase.Controls.Add(this.lblMode);
            this.pnlBase.Controls.Add(this.lblProtocol);
            this.pnlBase.Controls.Add(this.lblServType);
            this.pnlBase.Controls.Add(this.lblDns);
            this.pnlBase.Controls.Add(this.cmbServType);
            this.pnlBase.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlBase.Location = new System.Drawing.Point(3, 17);
            this.pnlBase.Name = "pnlBase";
            this.pnlBase.Size = new System.Drawing.Size(661, 62);
            this.pnlBase.TabIndex = 0;
            // 
            // cmbProtocol
            // 
            this.cmbProtocol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbProtocol.FormattingEnabled = true;
            this.cmbProtocol.Items.AddRange(new object[] {
            "TCP",
            "UDP"});
            this.cmbProtocol.Location = new System.Drawing.Point(352, 5);
            this.cmbProtocol.Name = "cmbProtocol";
            this.cmbProtocol.Size = new System.Drawing.Size(100, 20);
            this.cmbProtocol.TabIndex = 1;
            // 
            // cmbDns
            // 
            this.cmbDns.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDns.FormattingEnabled = true;
            this.cmbDns.Items.AddRange(new object[] {
            "0-Disabled",
            "1-Enabled"});
            this.cmbDns.Location = new System.Drawing.Point(352, 35);
            this.cmbDns.Name = "cmbDns";
            this.cmbDns.Size = new System.Drawing.Size(100, 20);
            this.cmbDns.TabIndex = 3;
            this.cmbDns.SelectedIndexChanged += new System.EventHandler(this.cmbDns_SelectedIndexChanged);
            // 
            // cmbMode
            // 
            this.cmbMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMode.FormattingEnabled = true;
            this.cmbMode.Items.AddRange(new object[] {
            "Station",
            "AP"});
            this.cmbMode.Location = new System.Drawing.Point(128, 5);
            this.cmbMode.Name = "cmbMode";
            this.cmbMode.Size = new System.Drawing.Size(100, 20);
            this.cmbMode.TabIndex = 0;
            this.cmbMode.SelectedIndexChanged += new System.EventHandler(this.cmbMode_SelectedIndexChanged);
            // 
            // lblMode
            // 
            this.lblMode.AutoSize = true;
            this.lblMode.Location = new System.Drawing.Point(10, 8);
            this.lblMode.Name = "lblMode";
            this.lblMode.Size = new System.Drawing.Size(29, 12);
            this.lblMode.TabIndex = 4;
            this.lblMode.Text = "Mode";
            // 
            // lblProtocol
            // 
            this.lblProtocol.AutoSize = true;
            this.lblProtocol.Location = new System.Drawing.Point(234, 8);
            this.lblProtocol.Name = "lblProtocol";
            this.lblProtocol.Size = new System.Drawing.Size(53, 12);
            this.lblProtocol.TabIndex = 5;
            this.lblProtocol.Text = "Protocol";
            // 
            // lblServType
            // 
            this.lblServType.AutoSize = true;
            this.lblServType.Location = new System.Drawing.Point(10, 38);
            this.lblServType.Name = "lblServType";
            this.lblServType.Size = new System.Drawing.Size(71, 12);
            this.lblServType.TabIndex = 6;
            this.lblServType.Text = "Server Type";
            // 
            // lblDns
            // 
            this.lblDns.AutoSize = true;
            this.lblDns.Location = new System.Drawing.Point(234, 38);
            this.lblDns.Name = "lblDns";
            this.lblDns.Size = new System.Drawing.Size(23, 12);
            this.lblDns.TabIndex = 7;
            this.lblDns.Text = "Dns";
            // 
            // cmbServType
            // 
            this.cmbServType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbServType.FormattingEnabled = true;
            this.cmbServType.Items.AddRange(new object[] {
            "Server",
            "Client"});
            this.cmbServType.Location = new System.Drawing.Point(128, 34);
            this.cmbServType.Name = "cmbServType";
            this.cmbServType.Size = new System.Drawing.Size(100, 20);
            this.cmbServType.TabIndex = 2;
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
            this.pnlButton.TabIndex = 7;
            // 
            // btnSaveInfo
            // 
            this.btnSaveInfo.AutoSize = true;
            this.btnSaveInfo.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnSaveInfo.Location = new System.Drawing.Point(573, 3);
            this.btnSaveInfo.Name = "btnSaveInfo";
            this.btnSaveInfo.Size = new System.Drawing.Size(106, 37);
            this.btnSaveInfo.TabIndex = 3;
            this.btnSaveInfo.TabStop = false;
            this.btnSaveInfo.Text = "Save && Reboot";
            this.btnSaveInfo.UseVisualStyleBackColor = true;
            this.btnSaveInfo.Visible = false;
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
            this.btnDefInfo.TabIndex = 1;
            this.btnDefInfo.TabStop = false;
            this.btnDefInfo.Text = "Def";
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
            this.btnSetInfo.Text = "Set";
            this.btnSetInfo.UseVisualStyleBackColor = true;
            this.btnSetInfo.Click += new System.EventHandler(this.btnSetInfo_Click);
            // 
            // btnGetInfo
            // 
            this.btnGetInfo.AutoSize = true;
            this.btnGetInfo.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnGetInfo.Location = new System.Drawing.Point(3, 3);
            this.btnGetInfo.Name = "btnGetInfo";
            this.btnGetInfo.Size = new System.Drawing.Size(100, 37);
            this.btnGetInfo.TabIndex = 0;
            this.btnGetInfo.TabStop = false;
            this.btnGetInfo.Text = "Get";
            this.btnGetInfo.UseVisualStyleBackColor = true;
            this.btnGetInfo.Click += new System.EventHandler(this.btnGetInfo_Click);
            // 
            // NetConfigA
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(684, 561);
            this.Controls.Add(this.pnlBody);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.pnlButton);
            this.Name = "NetConfigA";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "NetConfigA";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.NetConfigA_FormClosing);
            this.Load += new System.EventHandler(this.NetConfigA_Load);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NetConfigA_KeyPress);
            this.pnlBody.ResumeLayout(false);
            this.pnlBody.PerformLayout();
            this.grbUpdate.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.grbHeart.ResumeLayout(false);
            this.pnlHeart.ResumeLayout(false);
            this.pnlHeart.PerformLayout();
            this.pnlHeartEnabled.ResumeLayout(false);
            this.pnlHeartEnabled.PerformLayout();
            this.grbSta.ResumeLayout(false);
            this.pnlStaLocalIP.ResumeLayout(false);
            this.pnlStaLocalIP.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.grbAp.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.grbPub.ResumeLayout(false);
            this.pnlHost.ResumeLayout(false);
            this.pnlHost.PerformLayout();
            this.pnlProtocolPort.ResumeLayout(false);
            this.pnlProtocolPort.PerformLayout();
            this.pnlBase.ResumeLayout(false);
            this.pnlBase.PerformLayout();
            this.pnlButton.ResumeLayout(false);
            this.pnlButton.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Panel pnlBody;
        private System.Windows.Forms.GroupBox grbUpdate;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Label lblUpdate;
        private System.Windows.Forms.Button btnUpdate;
        private System.Windows.Forms.Button btnUpdateCheck;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblUpdateVer;
        private System.Windows.Forms.Label lblUpdatePath;
        private System.Windows.Forms.TextBox txtUpdateVer;
        private System.Windows.Forms.TextBox txtUpdatePath;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.TextBox txtUpdatePort;
        private System.Windows.Forms.Label lblUpdatePort;
        private System.Windows.Forms.TextBox txtUpdateIP;
        private System.Windows.Forms.Label lblUpdateIP;
        private System.Windows.Forms.GroupBox grbHeart;
        private System.Windows.Forms.Panel pnlHeart;
        private System.Windows.Forms.Label lblHeartName;
        private System.Windows.Forms.Label lblHeartticks;
        private System.Windows.Forms.TextBox txtHeartName;
        private System.Windows.Forms.TextBox txtHeartticks;
        private System.Windows.Forms.Panel pnlHeartEnabled;
        private System.Windows.Forms.ComboBox cmbHeart;
        private System.Windows.Forms.Label lblHeart;
        private System.Windows.Forms.GroupBox grbSta;
        private System.Windows.Forms.Panel pnlStaLocalIP;
        private System.Windows.Forms.TextBox txtStaNetMask;
        private System.Windows.Forms.Label lblStaIp;
        private System.Windows.Forms.Label lblStaNetMask;
        private System.Windows.Forms.TextBox txtStaGw;
        private System.Windows.Forms.TextBox txtStaIp;
        private System.Windows.Forms.Label lblStaGw;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.ComboBox cmbStaDhcp;
        private System.Windows.Forms.Label lblStaDhcp;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.ComboBox cmbStaAuthMode;
        private System.Windows.Forms.Label lblStaAuthMode;
        private System.Windows.Forms.TextBox txtStaSSID;
        private System.Windows.Forms.Label lblStaSsid;
        private System.Windows.Forms.ComboBox cmbStaChannel;
        private System.Windows.Forms.Label lblStaChannel;
        private System.Windows.Forms.TextBox txtStaPwd;
        private System.Windows.Forms.Label lblStaPwd;
        private System.Windows.Forms.GroupBox grbAp;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.TextBox txtAPNetMask;
        private System.Windows.Forms.Label lblAPIp;
        private System.Windows.Forms.Label lblAPNetMask;
        private System.Windows.Forms.TextBox txtAPGw;
        private System.Windows.Forms.TextBox txtAPIp;
        private System.Windows.Forms.Label lblAPGw;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.ComboBox cmbAPDhcp;
        private System.Windows.Forms.Label lblAPDhcp;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.ComboBox cmbAPAuthMode;
        private System.Windows.Forms.Label lblAPAuthMode;
        private System.Windows.Forms.TextBox txtAPSSID;
        private System.Windows.Forms.Label lblAPSsid;
        private System.Windows.Forms.ComboBox cmbAPChannel;
        private System.Windows.Forms.Label lblAPChannel;
        private System.Windows.Forms.TextBox txtAPPwd;
        private System.Windows.Forms.Label lblAPPwd;
        private System.Windows.Forms.GroupBox grbPub;
        private System.Windows.Forms.Panel pnlHost;
        private System.Windows.Forms.Label lblHostName;
        private System.Windows.Forms.Label lblHostIP;
        private System.Windows.Forms.TextBox txtHostName;
        private System.Windows.Forms.TextBox txtHostIP;
        private System.Windows.Forms.Panel pnlProtocolPort;
        private System.Windows.Forms.Label lblProtocolPort;
        private System.Windows.Forms.TextBox txtProtocolPort;
        private System.Windows.Forms.Panel pnlBase;
        private System.Windows.Forms.ComboBox cmbProtocol;
        private System.Windows.Forms.ComboBox cmbDns;
        private System.Windows.Forms.ComboBox cmbMode;
        private System.Windows.Forms.Label lblMode;
        private System.Windows.Forms.Label lblProtocol;
        private System.Windows.Forms.Label lblServType;
        private System.Windows.Forms.Label lblDns;
        private System.Windows.Forms.ComboBox cmbServType;
        private System.Windows.Forms.Panel pnlButton;
        private System.Windows.Forms.Button btnSaveInfo;
        private System.Windows.Forms.Button btnDefInfo;
        private System.Windows.Forms.Button btnSetInfo;
        private System.Windows.Forms.Button btnGetInfo;
    }
}
