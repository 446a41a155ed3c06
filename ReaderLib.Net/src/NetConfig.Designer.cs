namespace ReaderLib.Net
{
    partial class NetConfig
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.txtRes = new System.Windows.Forms.TextBox();
            this.lblStatus = new System.Windows.Forms.Label();
            this.pnlButton = new System.Windows.Forms.Panel();
            this.btnUdp = new System.Windows.Forms.Button();
            this.btnDeal = new System.Windows.Forms.Button();
            this.btnSearch = new System.Windows.Forms.Button();
            this.cmsMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiOpenWeb = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCopyIP = new System.Windows.Forms.ToolStripMenuItem();
            this.tssIPSpace = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiUpdate = new System.Windows.Forms.ToolStripMenuItem();
            this.listView_Dev = new System.Windows.Forms.ListView();
            this.colwifi = new System.Windows.Forms.ColumnHeader();
            this.colip = new System.Windows.Forms.ColumnHeader();
            this.colmac = new System.Windows.Forms.ColumnHeader();
            this.colname = new System.Windows.Forms.ColumnHeader();
            this.collocal = new System.Windows.Forms.ColumnHeader();
            this.colremote = new System.Windows.Forms.ColumnHeader();
            this.pnlButton.SuspendLayout();
            this.cmsMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtRes
            // 
            this.txtRes.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRes.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.txtRes.Location = new System.Drawing.Point(0, 501);
            this.txtRes.Multiline = true;
            this.txtRes.Name = "txtRes";
            this.txtRes.Size = new System.Drawing.Size(684, 88);
            this.txtRes.TabIndex = 71;
            // 
            // lblStatus
            // 
            this.lblStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblStatus.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblStatus.ForeColor = System.Drawing.Color.Red;
            this.lblStatus.Location = new System.Drawing.Point(0, 42);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(684, 28);
            this.lblStatus.TabIndex = 70;
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlButton
            // 
            this.pnlButton.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlButton.Controls.Add(this.btnUdp);
            this.pnlButton.Controls.Add(this.btnDeal);
            this.pnlButton.Controls.Add(this.btnSearch);
            this.pnlButton.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlButton.Location = new System.Drawing.Point(0, 0);
            this.pnlButton.Name = "pnlButton";
            this.pnlButton.Padding = new System.Windows.Forms.Padding(3);
            this.pnlButton.Size = new System.Drawing.Size(684, 42);
            this.pnlButton.TabIndex = 69;
            // 
            // btnUdp
            // 
            this.btnUdp.AutoSize = true;
            this.btnUdp.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnUdp.Location = new System.Drawing.Point(579, 3);
            this.btnUdp.Name = "btnUdp";
            this.btnUdp.Size = new System.Drawing.Size(100, 34);
            this.btnUdp.TabIndex = 57;
            this.btnUdp.TabStop = false;
            this.btnUdp.Text = "UDP Test";
            this.btnUdp.UseVisualStyleBackColor = true;
            this.btnUdp.Visible = false;
            this.btnUdp.Click += new System.EventHandler(this.btnUdp_Click);
            // 
            // btnDeal
            // 
            this.btnDeal.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnDeal.Enabled = false;
            this.btnDeal.Location = new System.Drawing.Point(103, 3);
            this.btnDeal.Name = "btnDeal";
            this.btnDeal.Size = new System.Drawing.Size(100, 34);
            this.btnDeal.TabIndex = 56;
            this.btnDeal.TabStop = false;
            this.btnDeal.Text = "Deal";
            this.btnDeal.UseVisualStyleBackColor = true;
            this.btnDeal.Click += new System.EventHandler(this.btnDeal_Click);
            // 
            // btnSearch
            // 
            this.btnSearch.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnSearch.Location = new System.Drawing.Point(3, 3);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(100, 34);
            this.btnSearch.TabIndex = 50;
            this.btnSearch.TabStop = false;
            this.btnSearch.Text = "Broadcast(F1)";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // cmsMenu
            // 
            this.cmsMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiOpenWeb,
            this.tsmiCopyIP,
            this.tssIPSpace,
            this.tsmiUpdate});
            this.cmsMenu.Name = "cmsMenu";
            this.cmsMenu.Size = new System.Drawing.Size(140, 76);
            this.cmsMenu.Opening += new System.ComponentModel.CancelEventHandler(this.cmsMenu_Opening);
            // 
            // tsmiOpenWeb
            // 
            this.tsmiOpenWeb.Name = "tsmiOpenWeb";
            this.tsmiOpenWeb.Size = new System.Drawing.Size(139, 22);
            this.tsmiOpenWeb.Text = "Open Web";
            this.tsmiOpenWeb.Click += new System.EventHandler(this.tsmiOpenWeb_Click);
            // 
            // tsmiCopyIP
            // 
            this.tsmiCopyIP.Name = "tsmiCopyIP";
            this.tsmiCopyIP.Size = new System.Drawing.Size(139, 22);
            this.tsmiCopyIP.Text = "Copy IP";
            this.tsmiCopyIP.Click += new System.EventHandler(this.tsmiCopyIP_Click);
            // 
            // tssIPSpace
            // 
            this.tssIPSpace.Name = "tssIPSpace";
            this.tssIPSpace.Size = new System.Drawing.Size(136, 6);
            this.tssIPSpace.Visible = false;
            // 
            // tsmiUpdate
            // 
            this.tsmiUpdate.Name = "tsmiUpdate";
            this.tsmiUpdate.Size = new System.Drawing.Size(139, 22);
            this.tsmiUpdate.Text = "Update";
            this.tsmiUpdate.Visible = false;
            // 
            // listView_Dev
            // 
            this.listView_Dev.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listView_Dev.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colwifi,
            this.colip,
            this.colmac,
            this.colname,
            this.collocal,
            this.colremote});
            this.listView_Dev.ContextMenuStrip = this.cmsMenu;
            this.listView_Dev.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView_Dev.FullRowSelect = true;
            this.listView_Dev.HideSelection = false;
            this.listView_Dev.Location = new System.Drawing.Point(0, 70);
            this.listView_Dev.MultiSelect = false;
            this.listView_Dev.Name = "listView_Dev";
            this.listView_Dev.Size = new System.Drawing.Size(684, 431);
            this.listView_Dev.TabIndex = 72;
            this.listView_Dev.TabStop = false;
            this.listView_Dev.UseCompatibleStateImageBehavior = false;
            this.listView_Dev.View = System.Windows.Forms.View.Details;
            this.listView_Dev.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listView_Dev_MouseDoubleClick);
            this.listView_Dev.MouseUp += new System.Windows.Forms.MouseEventHandler(this.listView_Dev_MouseUp);
            // 
            // colwifi
            // 
            this.colwifi.Text = "T";
            this.colwifi.Width = 28;
            // 
            // colip
            // 
            this.colip.Text = "IP";
            this.colip.Width = 98;
            // 
            // colmac
            // 
            this.colmac.Text = "Mac";
            this.colmac.Width = 106;
            // 
            // colname
            // 
            this.colname.Text = "Name";
            this.colname.Width = 160;
            // 
            // collocal
            // 
            this.collocal.Text = "LocalIEP";
            this.collocal.Width = 0;
            // 
            // colremote
            // 
            this.colremote.Text = "RemoteIEP";
            this.colremote.Width = 0;
            // 
            // NetConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(684, 589);
            this.Controls.Add(this.listView_Dev);
            this.Controls.Add(this.txtRes);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.pnlButton);
            this.DoubleBuffered = true;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NetConfig";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "NetConfig";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.NetConfig_FormClosing);
            this.Load += new System.EventHandler(this.NetConfig_Load);
            this.pnlButton.ResumeLayout(false);
            this.pnlButton.PerformLayout();
            this.cmsMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox txtRes;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Panel pnlButton;
        private System.Windows.Forms.Button btnUdp;
        private System.Windows.Forms.Button btnDeal;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.ContextMenuStrip cmsMenu;
        private System.Windows.Forms.ToolStripMenuItem tsmiOpenWeb;
        private System.Windows.Forms.ToolStripMenuItem tsmiCopyIP;
        private System.Windows.Forms.ToolStripSeparator tssIPSpace;
        private System.Windows.Forms.ToolStripMenuItem tsmiUpdate;
        private System.Windows.Forms.ListView listView_Dev;
        private System.Windows.Forms.ColumnHeader colwifi;
        private System.Windows.Forms.ColumnHeader colip;
        internal System.Windows.Forms.ColumnHeader colmac;
        private System.Windows.Forms.ColumnHeader colname;
        private System.Windows.Forms.ColumnHeader collocal;
        private System.Windows.Forms.ColumnHeader colremote;
    }
}
