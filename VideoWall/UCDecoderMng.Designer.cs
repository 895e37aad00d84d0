namespace VideoWall
{
    partial class UCDecoderMng
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        # region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lvDecoder = new DevComponents.DotNetBar.Controls.ListViewEx();
            this.colIndex = new System.Windows.Forms.ColumnHeader();
            this.colID = new System.Windows.Forms.ColumnHeader();
            this.colDecoderName = new System.Windows.Forms.ColumnHeader();
            this.colIP = new System.Windows.Forms.ColumnHeader();
            this.colPort = new System.Windows.Forms.ColumnHeader();
            this.colCHS = new System.Windows.Forms.ColumnHeader();
            this.colState = new System.Windows.Forms.ColumnHeader();
            this.colLocIP = new System.Windows.Forms.ColumnHeader();
            this.colLocPort = new System.Windows.Forms.ColumnHeader();
            this.btnModifyDec = new DevComponents.DotNetBar.ButtonX();
            this.btnAddDec = new DevComponents.DotNetBar.ButtonX();
            this.btnDelDec = new DevComponents.DotNetBar.ButtonX();
            this.menuForLv = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuiTestConnection = new System.Windows.Forms.ToolStripMenuItem();
            this.menuForLv.SuspendLayout();
            this.SuspendLayout();
            // 
            // lvDecoder
            // 
            this.lvDecoder.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // 
            // 
            this.lvDecoder.Border.Class = "ListViewBorder";
            this.lvDecoder.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colIndex,
            this.colID,
            this.colDecoderName,
            this.colIP,
            this.colPort,
            this.colCHS,
            this.colState,
            this.colLocIP,
            this.colLocPort});
            this.lvDecoder.FullRowSelect = true;
            this.lvDecoder.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvDecoder.Location = new System.Drawing.Point(0, 30);
            this.lvDecoder.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lvDecoder.MultiSelect = false;
            this.lvDecoder.Name = "lvDecoder";
            this.lvDecoder.Size = new System.Drawing.Size(836, 132);
            this.lvDecoder.TabIndex = 4;
            this.lvDecoder.UseCompatibleStateImageBehavior = false;
            this.lvDecoder.View = System.Windows.Forms.View.Details;
            this.lvDecoder.SelectedIndexChanged += new System.EventHandler(this.lvDecoder_SelectedIndexChanged);
            // 
            // colIndex
            // 
            this.colIndex.Name = "colIndex";
            this.colIndex.Text = "序号";
            this.colIndex.Width = 48;
            // 
            // colID
            // 
            this.colID.Name = "colID";
            this.colID.Text = "编号";
            // 
            // colDecoderName
            // 
            this.colDecoderName.Name = "colDecoderName";
            this.colDecoderName.Text = "解码器";
            this.colDecoderName.Width = 126;
            // 
            // colIP
            // 
            this.colIP.Name = "colIP";
            this.colIP.Text = "解码器IP";
            this.colIP.Width = 114;
            // 
            // colPort
            // 
            this.colPort.Name = "colPort";
            this.colPort.Text = "解码器端口";
            this.colPort.Width = 78;
            // 
            // colCHS
            // 
            this.colCHS.Name = "colCHS";
            this.colCHS.Text = "解码能力";
            this.colCHS.Width = 83;
            // 
            // colState
            // 
            this.colState.Name = "colState";
            this.colState.Text = "状态";
            this.colState.Width = 80;
            // 
            // colLocIP
            // 
            this.colLocIP.Name = "colLocIP";
            this.colLocIP.Text = "本机IP";
            this.colLocIP.Width = 126;
            // 
            // colLocPort
            // 
            this.colLocPort.Name = "colLocPort";
            this.colLocPort.Text = "本机端口";
            this.colLocPort.Width = 90;
            // 
            // btnModifyDec
            // 
            this.btnModifyDec.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnModifyDec.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btnModifyDec.Location = new System.Drawing.Point(79, 4);
            this.btnModifyDec.Name = "btnModifyDec";
            this.btnModifyDec.Size = new System.Drawing.Size(70, 23);
            this.btnModifyDec.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnModifyDec.TabIndex = 8;
            this.btnModifyDec.Text = "修改...";
            this.btnModifyDec.Click += new System.EventHandler(this.btnModifyDec_Click);
            // 
            // btnAddDec
            // 
            this.btnAddDec.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnAddDec.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btnAddDec.Location = new System.Drawing.Point(3, 4);
            this.btnAddDec.Name = "btnAddDec";
            this.btnAddDec.Size = new System.Drawing.Size(70, 23);
            this.btnAddDec.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnAddDec.TabIndex = 7;
            this.btnAddDec.Text = "添加...";
            this.btnAddDec.Click += new System.EventHandler(this.btnAddDec_Click);
            // 
            // btnDelDec
            // 
            this.btnDelDec.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDelDec.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btnDelDec.Location = new System.Drawing.Point(155, 4);
            this.btnDelDec.Name = "btnDelDec";
            this.btnDelDec.Size = new System.Drawing.Size(70, 23);
            this.btnDelDec.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnDelDec.TabIndex = 8;
            this.btnDelDec.Text = "移除";
            this.btnDelDec.Click += new System.EventHandler(this.btnDelDec_Click);
            // 
            // menuForLv
            // 
            this.menuForLv.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuiTestConnection});
            this.menuForLv.Name = "menuForLv";
            this.menuForLv.Size = new System.Drawing.Size(153, 48);
            // 
            // menuiTestConnection
            // 
            this.menuiTestConnection.Name = "menuiTestConnection";
            this.menuiTestConnection.Size = new System.Drawing.Size(152, 22);
            this.menuiTestConnection.Text = "连接测试";
            this.menuiTestConnection.Click += new System.EventHandler(this.menuiTestConnection_Click);
            // 
            // UCDecoderMng
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(87)))), ((int)(((byte)(109)))));
            this.Controls.Add(this.btnDelDec);
            this.Controls.Add(this.btnModifyDec);
            this.Controls.Add(this.btnAddDec);
            this.Controls.Add(this.lvDecoder);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "UCDecoderMng";
            this.Size = new System.Drawing.Size(836, 162);
            this.Load += new System.EventHandler(this.UCDecoderMng_Load);
            this.menuForLv.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        # endregion

        private DevComponents.DotNetBar.Controls.ListViewEx lvDecoder;
        private System.Windows.Forms.ColumnHeader colIndex;
        private System.Windows.Forms.ColumnHeader colDecoderName;
        private System.Windows.Forms.ColumnHeader colIP;
        private System.Windows.Forms.ColumnHeader colCHS;
        private DevComponents.DotNetBar.ButtonX btnModifyDec;
        private DevComponents.DotNetBar.ButtonX btnAddDec;
        private DevComponents.DotNetBar.ButtonX btnDelDec;
        private System.Windows.Forms.ColumnHeader colPort;
        private System.Windows.Forms.ColumnHeader colState;
        private System.Windows.Forms.ContextMenuStrip menuForLv;
        private System.Windows.Forms.ToolStripMenuItem menuiTestConnection;
        private System.Windows.Forms.ColumnHeader colID;
        private System.Windows.Forms.ColumnHeader colLocIP;
        private System.Windows.Forms.ColumnHeader colLocPort;


    }
}
