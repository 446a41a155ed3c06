namespace ReaderLib.Control
{
    partial class EpcFullWriteControl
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.listViewEPC = new System.Windows.Forms.ListView();
            this.cNUMBER = new System.Windows.Forms.ColumnHeader();
            this.cOLDEPC = new System.Windows.Forms.ColumnHeader();
            this.cPC = new System.Windows.Forms.ColumnHeader();
            this.cEPC = new System.Windows.Forms.ColumnHeader();
            this.cTID = new System.Windows.Forms.ColumnHeader();
            this.cCOUNT = new System.Windows.Forms.ColumnHeader();
            this.pnlButton = new System.Windows.Forms.Panel();
            this.lblResult = new System.Windows.Forms.Label();
            this.btnImport = new System.Windows.Forms.Button();
            this.btnExport = new System.Windows.Forms.Button();
            this.btnStop = new System.Windows.Forms.Button();
            this.btnStart = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.tmrClock = new System.Windows.Forms.Timer(this.components);
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.pnlInformation = new System.Windows.Forms.Panel();
            this.pnlWriteType = new System.Windows.Forms.Panel();
            this.lblStatus = new System.Windows.Forms.Label();
            this.pnlAdditional = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnPrevTag = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.chkSecret = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cmbWriteType = new System.Windows.Forms.ComboBox();
            this.lblWriteType = new System.Windows.Forms.Label();
            this.pnlBaseInformain = new System.Windows.Forms.Panel();
            this.pnlCurTID = new System.Windows.Forms.Panel();
            this.lblCurTID = new System.Windows.Forms.Label();
            this.pnlCurEpc = new System.Windows.Forms.Panel();
            this.lblCurEPC = new System.Windows.Forms.Label();
            this.pnlCurPC = new System.Windows.Forms.Panel();
            this.lblCurPC = new System.Windows.Forms.Label();
            this.lblAccessPwd = new System.Windows.Forms.Label();
            this.txtCurPC = new System.Windows.Forms.TextBox();
            this.pnlStandbyEPC = new System.Windows.Forms.Panel();
            this.lblStandbyEPC = new System.Windows.Forms.Label();
            this.tagDataWrite1 = new ReaderLib.Control.AutoWrite.TagDataWrite();
            this.ftxtCurTID = new ReaderLib.Control.Components.FormatTextBox();
            this.ftxtCurEPC = new ReaderLib.Control.Components.FormatTextBox();
            this.ftxtAccessPwd = new ReaderLib.Control.Components.FormatTextBox();
            this.ftxtStandbyEPC = new ReaderLib.Control.Components.FormatTextBox();
            this.pnlButton.SuspendLayout();
            this.pnlInformation.SuspendLayout();
            this.pnlWriteType.SuspendLayout();
            this.pnlAdditional.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnlBaseInformain.SuspendLayout();
            this.pnlCurTID.SuspendLayout();
            this.pnlCurEpc.SuspendLayout();
            this.pnlCurPC.SuspendLayout();
            this.pnlStandbyEPC.SuspendLayout();
            this.SuspendLayout();
            // 
            // listViewEPC
            // 
            this.listViewEPC.AutoArrange = false;
            this.listViewEPC.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.cNUMBER,
            this.cOLDEPC,
            this.cPC,
            this.cEPC,
            this.cTID,
            this.cCOUNT});
            this.listViewEPC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewEPC.Font = new System.Drawing.Font("Arial", 9F);
            this.listViewEPC.FullRowSelect = true;
            this.listViewEPC.HideSelection = false;
            this.listViewEPC.Location = new System.Drawing.Point(0, 0);
            this.listViewEPC.MultiSelect = false;
            this.listViewEPC.Name = "listViewEPC";
            this.listViewEPC.Size = new System.Drawing.Size(820, 208);
            this.listViewEPC.TabIndex = 34;
            this.listViewEPC.TabStop = false;
            this.listViewEPC.UseCompatibleStateImageBehavior = false;
            this.listViewEPC.View = System.Windows.Forms.View.Details;
            // 
            // cNUMBER
            // 
            this.cNUMBER.Text = "No.";
            this.cNUMBER.Width = 42;
            // 
            // cOLDEPC
            // 
            this.cOLDEPC.Text = "待写入EPC";
            this.cOLDEPC.Width = 200;
            // 
            // cPC
            // 
            this.cPC.Text = "PC";
            // 
            // cEPC
            // 
            this.cEPC.Text = "EPC";
            this.cEPC.Width = 200;
            // 
            // cTID
            // 
            this.cTID.Text = "TID";
            this.cTID.Width = 200;
            // 
            // cCOUNT
            // 
            this.cCOUNT.Text = "Count";
            // 
            // pnlButton
            // 
            this.pnlButton.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlButton.Controls.Add(this.lblResult);
            this.pnlButton.Controls.Add(this.btnImport);
            this.pnlButton.Controls.Add(this.btnExport);
            this.pnlButton.Controls.Add(this.btnStop);
            this.pnlButton.Controls.Add(this.btnStart);
            this.pnlButton.Controls.Add(this.btnClear);
            this.pnlButton.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButton.Location = new System.Drawing.Point(0, 438);
            this.pnlButton.Name = "pnlButton";
            this.pnlButton.Padding = new System.Windows.Forms.Padding(3);
            this.pnlButton.Size = new System.Drawing.Size(820, 42);
            this.pnlButton.TabIndex = 35;
            // 
            // lblResult
            // 
            this.lblResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblResult.Location = new System.Drawing.Point(203, 3);
            this.lblResult.Name = "lblResult";
            this.lblResult.Size = new System.Drawing.Size(312, 34);
            this.lblResult.TabIndex = 30;
            this.lblResult.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnImport
            // 
            this.btnImport.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnImport.Location = new System.Drawing.Point(515, 3);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(100, 34);
            this.btnImport.TabIndex = 9;
            this.btnImport.TabStop = false;
            this.btnImport.Text = "Load(TXT)";
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Visible = false;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // btnExport
            // 
            this.btnExport.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnExport.Enabled = false;
            this.btnExport.Location = new System.Drawing.Point(615, 3);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(100, 34);
            this.btnExport.TabIndex = 6;
            this.btnExport.TabStop = false;
            this.btnExport.Text = "Export(TXT)";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnStop
            // 
            this.btnStop.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnStop.Enabled = false;
            this.btnStop.Location = new System.Drawing.Point(103, 3);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(100, 34);
            this.btnStop.TabIndex = 5;
            this.btnStop.TabStop = false;
            this.btnStop.Text = "Stop";
            this.btnStop.UseVisualStyleBackColor = true;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // btnStart
            // 
            this.btnStart.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnStart.Location = new System.Drawing.Point(3, 3);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(100, 34);
            this.btnStart.TabIndex = 4;
            this.btnStart.TabStop = false;
            this.btnStart.Text = "Start";
            this.btnStart.UseVisualStyleBackColor = true;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // btnClear
            // 
            this.btnClear.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnClear.Location = new System.Drawing.Point(715, 3);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(100, 34);
            this.btnClear.TabIndex = 7;
            this.btnClear.TabStop = false;
            this.btnClear.Text = "Clear";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.DefaultExt = "txt";
            this.saveFileDialog.FileName = "TIDList";
            this.saveFileDialog.Filter = "\"数据文件（*.txt）|*.txt";
            this.saveFileDialog.RestoreDirectory = true;
            // 
            // tmrClock
            // 
            this.tmrClock.Enabled = true;
            this.tmrClock.Interval = 50;
            this.tmrClock.Tick += new System.EventHandler(this.tmrClock_Tick);
            // 
            // openFileDialog
            // 
            this.openFileDialog.DefaultExt = "txt";
            this.openFileDialog.FileName = "EPCList";
            this.openFileDialog.Filter = "\"数据文件（*.txt）|*.txt";
            this.openFileDialog.RestoreDirectory = true;
            // 
            // pnlInformation
            // 
            this.pnlInformation.Controls.Add(this.pnlWriteType);
            this.pnlInformation.Controls.Add(this.pnlBaseInformain);
            this.pnlInformation.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlInformation.Location = new System.Drawing.Point(0, 308);
            this.pnlInformation.Name = "pnlInformation";
            this.pnlInformation.Size = new System.Drawing.Size(820, 130);
            this.pnlInformation.TabIndex = 38;
            // 
            // pnlWriteType
            // 
            this.pnlWriteType.Controls.Add(this.lblStatus);
            this.pnlWriteType.Controls.Add(this.pnlAdditional);
            this.pnlWriteType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlWriteType.Location = new System.Drawing.Point(410, 0);
            this.pnlWriteType.Name = "pnlWriteType";
            this.pnlWriteType.Size = new System.Drawing.Size(410, 130);
            this.pnlWriteType.TabIndex = 22;
            // 
            // lblStatus
            // 
            this.lblStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblStatus.Location = new System.Drawing.Point(0, 62);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(410, 68);
            this.lblStatus.TabIndex = 29;
            this.lblStatus.Text = "Attend Information!";
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlAdditional
            // 
            this.pnlAdditional.AutoSize = true;
            this.pnlAdditional.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlAdditional.Controls.Add(this.panel2);
            this.pnlAdditional.Controls.Add(this.panel1);
            this.pnlAdditional.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlAdditional.Location = new System.Drawing.Point(0, 0);
            this.pnlAdditional.Name = "pnlAdditional";
            this.pnlAdditional.Size = new System.Drawing.Size(410, 62);
            this.pnlAdditional.TabIndex = 22;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnPrevTag);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 30);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(3);
            this.panel2.Size = new System.Drawing.Size(408, 30);
            this.panel2.TabIndex = 39;
            // 
            // btnPrevTag
            // 
            this.btnPrevTag.AutoSize = true;
            this.btnPrevTag.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnPrevTag.Location = new System.Drawing.Point(285, 3);
            this.btnPrevTag.Name = "btnPrevTag";
            this.btnPrevTag.Size = new System.Drawing.Size(120, 24);
            this.btnPrevTag.TabIndex = 48;
            this.btnPrevTag.Text = "撤销上传写入数据";
            this.btnPrevTag.UseVisualStyleBackColor = true;
            this.btnPrevTag.Click += new System.EventHandler(this.btnPrevTag_Click);
            // 
            // label2
            // 
            this.label2.Dock = System.Windows.Forms.DockStyle.Left;
            this.label2.Location = new System.Drawing.Point(3, 3);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(20, 24);
            this.label2.TabIndex = 45;
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.chkSecret);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.cmbWriteType);
            this.panel1.Controls.Add(this.lblWriteType);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(3);
            this.panel1.Size = new System.Drawing.Size(408, 30);
            this.panel1.TabIndex = 38;
            // 
            // chkSecret
            // 
            this.chkSecret.AutoSize = true;
            this.chkSecret.Dock = System.Windows.Forms.DockStyle.Left;
            this.chkSecret.Location = new System.Drawing.Point(247, 3);
            this.chkSecret.Name = "chkSecret";
            this.chkSecret.Size = new System.Drawing.Size(96, 24);
            this.chkSecret.TabIndex = 46;
            this.chkSecret.Text = "是否同时加密";
            this.chkSecret.UseVisualStyleBackColor = true;
            this.chkSecret.CheckedChanged += new System.EventHandler(this.chkSecret_CheckedChanged);
            // 
            // label4
            // 
            this.label4.Dock = System.Windows.Forms.DockStyle.Left;
            this.label4.Location = new System.Drawing.Point(227, 3);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(20, 24);
            this.label4.TabIndex = 42;
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbWriteType
            // 
            this.cmbWriteType.Dock = System.Windows.Forms.DockStyle.Left;
            this.cmbWriteType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbWriteType.FormattingEnabled = true;
            this.cmbWriteType.Items.AddRange(new object[] {
            "仅使用附加功能",
            "快速写标签",
            "导入写标签",
            "复制TID写标签"});
            this.cmbWriteType.Location = new System.Drawing.Point(103, 3);
            this.cmbWriteType.Name = "cmbWriteType";
            this.cmbWriteType.Size = new System.Drawing.Size(124, 20);
            this.cmbWriteType.TabIndex = 40;
            this.cmbWriteType.TabStop = false;
            this.cmbWriteType.SelectedIndexChanged += new System.EventHandler(this.cmbWriteType_SelectedIndexChanged);
            // 
            // lblWriteType
            // 
            this.lblWriteType.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblWriteType.Location = new System.Drawing.Point(3, 3);
            this.lblWriteType.Name = "lblWriteType";
            this.lblWriteType.Size = new System.Drawing.Size(100, 24);
            this.lblWriteType.TabIndex = 39;
            this.lblWriteType.Text = "写标签方式:";
            this.lblWriteType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnlBaseInformain
            // 
            this.pnlBaseInformain.Controls.Add(this.pnlStandbyEPC);
            this.pnlBaseInformain.Controls.Add(this.pnlCurPC);
            this.pnlBaseInformain.Controls.Add(this.pnlCurEpc);
            this.pnlBaseInformain.Controls.Add(this.pnlCurTID);
            this.pnlBaseInformain.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlBaseInformain.Location = new System.Drawing.Point(0, 0);
            this.pnlBaseInformain.Name = "pnlBaseInformain";
            this.pnlBaseInformain.Size = new System.Drawing.Size(410, 130);
            this.pnlBaseInformain.TabIndex = 3;
            // 
            // pnlCurTID
            // 
            this.pnlCurTID.Controls.Add(this.ftxtCurTID);
            this.pnlCurTID.Controls.Add(this.lblCurTID);
            this.pnlCurTID.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlCurTID.Location = new System.Drawing.Point(0, 98);
            this.pnlCurTID.Name = "pnlCurTID";
            this.pnlCurTID.Size = new System.Drawing.Size(410, 32);
            this.pnlCurTID.TabIndex = 5;
            // 
            // lblCurTID
            // 
            this.lblCurTID.AutoSize = true;
            this.lblCurTID.Location = new System.Drawing.Point(11, 8);
            this.lblCurTID.Name = "lblCurTID";
            this.lblCurTID.Size = new System.Drawing.Size(77, 12);
            this.lblCurTID.TabIndex = 20;
            this.lblCurTID.Text = "Current TID:";
            // 
            // pnlCurEpc
            // 
            this.pnlCurEpc.Controls.Add(this.ftxtCurEPC);
            this.pnlCurEpc.Controls.Add(this.lblCurEPC);
            this.pnlCurEpc.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlCurEpc.Location = new System.Drawing.Point(0, 66);
            this.pnlCurEpc.Name = "pnlCurEpc";
            this.pnlCurEpc.Size = new System.Drawing.Size(410, 32);
            this.pnlCurEpc.TabIndex = 4;
            // 
            // lblCurEPC
            // 
            this.lblCurEPC.AutoSize = true;
            this.lblCurEPC.Location = new System.Drawing.Point(11, 8);
            this.lblCurEPC.Name = "lblCurEPC";
            this.lblCurEPC.Size = new System.Drawing.Size(77, 12);
            this.lblCurEPC.TabIndex = 19;
            this.lblCurEPC.Text = "Current EPC:";
            // 
            // pnlCurPC
            // 
            this.pnlCurPC.Controls.Add(this.ftxtAccessPwd);
            this.pnlCurPC.Controls.Add(this.lblCurPC);
            this.pnlCurPC.Controls.Add(this.lblAccessPwd);
            this.pnlCurPC.Controls.Add(this.txtCurPC);
            this.pnlCurPC.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlCurPC.Location = new System.Drawing.Point(0, 34);
            this.pnlCurPC.Name = "pnlCurPC";
            this.pnlCurPC.Size = new System.Drawing.Size(410, 32);
            this.pnlCurPC.TabIndex = 3;
            // 
            // lblCurPC
            // 
            this.lblCurPC.AutoSize = true;
            this.lblCurPC.Location = new System.Drawing.Point(11, 8);
            this.lblCurPC.Name = "lblCurPC";
            this.lblCurPC.Size = new System.Drawing.Size(71, 12);
            this.lblCurPC.TabIndex = 29;
            this.lblCurPC.Text = "Current PC:";
            // 
            // lblAccessPwd
            // 
            this.lblAccessPwd.AutoSize = true;
            this.lblAccessPwd.Location = new System.Drawing.Point(204, 8);
            this.lblAccessPwd.Name = "lblAccessPwd";
            this.lblAccessPwd.Size = new System.Drawing.Size(71, 12);
            this.lblAccessPwd.TabIndex = 27;
            this.lblAccessPwd.Text = "Access Pwd:";
            // 
            // txtCurPC
            // 
            this.txtCurPC.Location = new System.Drawing.Point(112, 5);
            this.txtCurPC.Name = "txtCurPC";
            this.txtCurPC.ReadOnly = true;
            this.txtCurPC.Size = new System.Drawing.Size(54, 21);
            this.txtCurPC.TabIndex = 26;
            this.txtCurPC.TabStop = false;
            this.txtCurPC.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // pnlStandbyEPC
            // 
            this.pnlStandbyEPC.Controls.Add(this.ftxtStandbyEPC);
            this.pnlStandbyEPC.Controls.Add(this.lblStandbyEPC);
            this.pnlStandbyEPC.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlStandbyEPC.Location = new System.Drawing.Point(0, 2);
            this.pnlStandbyEPC.Name = "pnlStandbyEPC";
            this.pnlStandbyEPC.Size = new System.Drawing.Size(410, 32);
            this.pnlStandbyEPC.TabIndex = 16;
            // 
            // lblStandbyEPC
            // 
            this.lblStandbyEPC.AutoSize = true;
            this.lblStandbyEPC.Location = new System.Drawing.Point(11, 8);
            this.lblStandbyEPC.Name = "lblStandbyEPC";
            this.lblStandbyEPC.Size = new System.Drawing.Size(77, 12);
            this.lblStandbyEPC.TabIndex = 19;
            this.lblStandbyEPC.Text = "Standby EPC:";
            // 
            // tagDataWrite1
            // 
            this.tagDataWrite1.AutoSize = true;
            this.tagDataWrite1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tagDataWrite1.Location = new System.Drawing.Point(0, 208);
            this.tagDataWrite1.Name = "tagDataWrite1";
            this.tagDataWrite1.Size = new System.Drawing.Size(820, 100);
            this.tagDataWrite1.TabIndex = 32;
            // 
            // ftxtCurTID
            // 
            this.ftxtCurTID.ErrorInvalid = false;
            this.ftxtCurTID.InputChar = '0';
            this.ftxtCurTID.InputMask = "HH-HH-HH-HH-HH-HH-HH-HH-HH-HH-HH-HH";
            this.ftxtCurTID.Location = new System.Drawing.Point(112, 5);
            this.ftxtCurTID.MaxLength = 35;
            this.ftxtCurTID.Name = "ftxtCurTID";
            this.ftxtCurTID.ReadOnly = true;
            this.ftxtCurTID.Size = new System.Drawing.Size(290, 21);
            this.ftxtCurTID.StdInputMask = ReaderLib.Control.Components.FormatTextBox.InputMaskType.Custom;
            this.ftxtCurTID.TabIndex = 27;
            this.ftxtCurTID.Tag = "11";
            this.ftxtCurTID.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // ftxtCurEPC
            // 
            this.ftxtCurEPC.ErrorInvalid = false;
            this.ftxtCurEPC.InputChar = '0';
            this.ftxtCurEPC.InputMask = "HH-HH-HH-HH-HH-HH-HH-HH-HH-HH-HH-HH";
            this.ftxtCurEPC.Location = new System.Drawing.Point(112, 5);
            this.ftxtCurEPC.MaxLength = 35;
            this.ftxtCurEPC.Name = "ftxtCurEPC";
            this.ftxtCurEPC.ReadOnly = true;
            this.ftxtCurEPC.Size = new System.Drawing.Size(290, 21);
            this.ftxtCurEPC.StdInputMask = ReaderLib.Control.Components.FormatTextBox.InputMaskType.Custom;
            this.ftxtCurEPC.TabIndex = 27;
            this.ftxtCurEPC.Tag = "11";
            this.ftxtCurEPC.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // ftxtAccessPwd
            // 
            this.ftxtAccessPwd.ErrorInvalid = false;
            this.ftxtAccessPwd.InputChar = '0';
            this.ftxtAccessPwd.InputMask = "HHHHHHHH";
            this.ftxtAccessPwd.Location = new System.Drawing.Point(334, 5);
            this.ftxtAccessPwd.MaxLength = 8;
            this.ftxtAccessPwd.Name = "ftxtAccessPwd";
            this.ftxtAccessPwd.Size = new System.Drawing.Size(68, 21);
            this.ftxtAccessPwd.StdInputMask = ReaderLib.Control.Components.FormatTextBox.InputMaskType.Custom;
            this.ftxtAccessPwd.TabIndex = 36;
            this.ftxtAccessPwd.TabStop = false;
            this.ftxtAccessPwd.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ftxtAccessPwd.Visible = false;
            // 
            // ftxtStandbyEPC
            // 
            this.ftxtStandbyEPC.ErrorInvalid = false;
            this.ftxtStandbyEPC.InputChar = '0';
            this.ftxtStandbyEPC.InputMask = "HH-HH-HH-HH-HH-HH-HH-HH-HH-HH-HH-HH";
            this.ftxtStandbyEPC.Location = new System.Drawing.Point(112, 5);
            this.ftxtStandbyEPC.MaxLength = 35;
            this.ftxtStandbyEPC.Name = "ftxtStandbyEPC";
            this.ftxtStandbyEPC.ReadOnly = true;
            this.ftxtStandbyEPC.Size = new System.Drawing.Size(290, 21);
            this.ftxtStandbyEPC.StdInputMask = ReaderLib.Control.Components.FormatTextBox.InputMaskType.Custom;
            this.ftxtStandbyEPC.TabIndex = 26;
            this.ftxtStandbyEPC.Tag = "11";
            this.ftxtStandbyEPC.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // EpcFullWriteControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.listViewEPC);
            this.Controls.Add(this.tagDataWrite1);
            this.Controls.Add(this.pnlInformation);
            this.Controls.Add(this.pnlButton);
            this.Name = "EpcFullWriteControl";
            this.Size = new System.Drawing.Size(820, 480);
            this.Load += new System.EventHandler(this.ucMEpcQuickWrite2_Load);
            this.pnlButton.ResumeLayout(false);
            this.pnlInformation.ResumeLayout(false);
            this.pnlWriteType.ResumeLayout(false);
            this.pnlWriteType.PerformLayout();
            this.pnlAdditional.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pnlBaseInformain.ResumeLayout(false);
            this.pnlCurTID.ResumeLayout(false);
            this.pnlCurTID.PerformLayout();
            this.pnlCurEpc.ResumeLayout(false);
            this.pnlCurEpc.PerformLayout();
            this.pnlCurPC.ResumeLayout(false);
            this.pnlCurPC.PerformLayout();
            this.pnlStandbyEPC.ResumeLayout(false);
            this.pnlStandbyEPC.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ListView listViewEPC;
        private System.Windows.Forms.ColumnHeader cNUMBER;
        private System.Windows.Forms.ColumnHeader cOLDEPC;
        private System.Windows.Forms.ColumnHeader cPC;
        private System.Windows.Forms.ColumnHeader cEPC;
        private System.Windows.Forms.ColumnHeader cTID;
        private System.Windows.Forms.ColumnHeader cCOUNT;
        private ReaderLib.Control.AutoWrite.TagDataWrite tagDataWrite1;
        private System.Windows.Forms.Panel pnlButton;
        private System.Windows.Forms.Label lblResult;
        private System.Windows.Forms.Button btnImport;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.Button btnStop;
        private System.Windows.Forms.Button btnStart;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.Timer tmrClock;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.Panel pnlInformation;
        private System.Windows.Forms.Panel pnlWriteType;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Panel pnlAdditional;
        private System.Windows.Forms.Panel pnlBaseInformain;
        private System.Windows.Forms.Panel pnlCurTID;
        private System.Windows.Forms.Label lblCurTID;
        private System.Windows.Forms.Panel pnlCurEpc;
        private System.Windows.Forms.Label lblCurEPC;
        private System.Windows.Forms.Panel pnlCurPC;
        private System.Windows.Forms.Label lblCurPC;
        private System.Windows.Forms.Label lblAccessPwd;
        private System.Windows.Forms.TextBox txtCurPC;
        private System.Windows.Forms.Panel pnlStandbyEPC;
        private System.Windows.Forms.Label lblStandbyEPC;
        private ReaderLib.Control.Components.FormatTextBox ftxtStandbyEPC;
        private ReaderLib.Control.Components.FormatTextBox ftxtCurTID;
        private ReaderLib.Control.Components.FormatTextBox ftxtCurEPC;
        private ReaderLib.Control.Components.FormatTextBox ftxtAccessPwd;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ComboBox cmbWriteType;
        private System.Windows.Forms.Label lblWriteType;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnPrevTag;
        private System.Windows.Forms.CheckBox chkSecret;
    }
}
