namespace DevCtrller.View
{
    partial class UCELock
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.rtxbMsg = new System.Windows.Forms.RichTextBox();
            this.lvLockInfo = new DevComponents.DotNetBar.Controls.ListViewEx();
            this.colDevID = new System.Windows.Forms.ColumnHeader();
            this.colELockID = new System.Windows.Forms.ColumnHeader();
            this.colLockState = new System.Windows.Forms.ColumnHeader();
            this.colOperater = new System.Windows.Forms.ColumnHeader();
            this.colRecordType = new System.Windows.Forms.ColumnHeader();
            this.colLockV = new System.Windows.Forms.ColumnHeader();
            this.colHardwareVer = new System.Windows.Forms.ColumnHeader();
            this.colBillNum = new System.Windows.Forms.ColumnHeader();
            this.colLine = new System.Windows.Forms.ColumnHeader();
            this.colLockKey = new System.Windows.Forms.ColumnHeader();
            this.colAbsTime = new System.Windows.Forms.ColumnHeader();
            this.colRelTime = new System.Windows.Forms.ColumnHeader();
            this.lblMsg = new DevComponents.DotNetBar.LabelX();
            this.lblELockInfo = new DevComponents.DotNetBar.LabelX();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnGetData = new DevComponents.DotNetBar.ButtonX();
            this.btnGetState = new DevComponents.DotNetBar.ButtonX();
            this.btnRemoveAlarm = new DevComponents.DotNetBar.ButtonX();
            this.btnUnlock = new DevComponents.DotNetBar.ButtonX();
            this.btnLock = new DevComponents.DotNetBar.ButtonX();
            this.txbLine = new System.Windows.Forms.TextBox();
            this.txbBillNum = new System.Windows.Forms.TextBox();
            this.txbLockID = new System.Windows.Forms.TextBox();
            this.txbPwd = new System.Windows.Forms.TextBox();
            this.lblLine = new DevComponents.DotNetBar.LabelX();
            this.txbDevID = new System.Windows.Forms.TextBox();
            this.lblBillNum = new DevComponents.DotNetBar.LabelX();
            this.lblLockID = new DevComponents.DotNetBar.LabelX();
            this.lblOpePwd = new DevComponents.DotNetBar.LabelX();
            this.lblDevID = new DevComponents.DotNetBar.LabelX();
            this.highlighter1 = new DevComponents.DotNetBar.Validator.Highlighter();
            this.menuMsg = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuiClear = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox1.SuspendLayout();
            this.menuMsg.SuspendLayout();
            this.SuspendLayout();
            // 
            // rtxbMsg
            // 
            this.rtxbMsg.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rtxbMsg.BackColor = System.Drawing.Color.White;
            this.rtxbMsg.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtxbMsg.ContextMenuStrip = this.menuMsg;
            this.rtxbMsg.Location = new System.Drawing.Point(3, 378);
            this.rtxbMsg.Name = "rtxbMsg";
            this.rtxbMsg.ReadOnly = true;
            this.rtxbMsg.Size = new System.Drawing.Size(719, 218);
            this.rtxbMsg.TabIndex = 0;
            this.rtxbMsg.Text = "";
            // 
            // lvLockInfo
            // 
            this.lvLockInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvLockInfo.Border.Class = "ListViewBorder";
            this.lvLockInfo.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colDevID,
            this.colELockID,
            this.colLockState,
            this.colOperater,
            this.colRecordType,
            this.colLockV,
            this.colHardwareVer,
            this.colBillNum,
            this.colLine,
            this.colLockKey,
            this.colAbsTime,
            this.colRelTime});
            this.lvLockInfo.Location = new System.Drawing.Point(3, 190);
            this.lvLockInfo.Name = "lvLockInfo";
            this.lvLockInfo.Size = new System.Drawing.Size(719, 158);
            this.lvLockInfo.TabIndex = 1;
            this.lvLockInfo.UseCompatibleStateImageBehavior = false;
            this.lvLockInfo.View = System.Windows.Forms.View.Details;
            // 
            // colDevID
            // 
            this.colDevID.Name = "colDevID";
            this.colDevID.Text = "设备ID";
            this.colDevID.Width = 70;
            // 
            // colELockID
            // 
            this.colELockID.Name = "colELockID";
            this.colELockID.Text = "锁ID";
            this.colELockID.Width = 100;
            // 
            // colLockState
            // 
            this.colLockState.Name = "colLockState";
            this.colLockState.Text = "锁状态";
            this.colLockState.Width = 100;
            // 
            // colOperater
            // 
            this.colOperater.Name = "colOperater";
            this.colOperater.Text = "锁操作源";
            this.colOperater.Width = 100;
            // 
            // colRecordType
            // 
            this.colRecordType.Name = "colRecordType";
            this.colRecordType.Text = "记录类型";
            this.colRecordType.Width = 90;
            // 
            // colLockV
            // 
            this.colLockV.Name = "colLockV";
            this.colLockV.Text = "电压值";
            this.colLockV.Width = 75;
            // 
            // colHardwareVer
            // 
            this.colHardwareVer.Name = "colHardwareVer";
            this.colHardwareVer.Text = "固件版本";
            this.colHardwareVer.Width = 80;
            // 
            // colBillNum
            // 
            this.colBillNum.Name = "colBillNum";
            this.colBillNum.Text = "运单号";
            this.colBillNum.Width = 100;
            // 
            // colLine
            // 
            this.colLine.Name = "colLine";
            this.colLine.Text = "线路号";
            this.colLine.Width = 80;
            // 
            // colLockKey
            // 
            this.colLockKey.Name = "colLockKey";
            this.colLockKey.Text = "开锁密码";
            this.colLockKey.Width = 100;
            // 
            // colAbsTime
            // 
            this.colAbsTime.Name = "colAbsTime";
            this.colAbsTime.Text = "绝对时间";
            this.colAbsTime.Width = 80;
            // 
            // colRelTime
            // 
            this.colRelTime.Name = "colRelTime";
            this.colRelTime.Text = "相对时间";
            this.colRelTime.Width = 80;
            // 
            // lblMsg
            // 
            this.lblMsg.AutoSize = true;
            this.lblMsg.BackgroundStyle.Class = "";
            this.lblMsg.ForeColor = System.Drawing.Color.White;
            this.lblMsg.Location = new System.Drawing.Point(3, 354);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(61, 18);
            this.lblMsg.TabIndex = 2;
            this.lblMsg.Text = "即时消息";
            // 
            // lblELockInfo
            // 
            this.lblELockInfo.AutoSize = true;
            this.lblELockInfo.BackgroundStyle.Class = "";
            this.lblELockInfo.ForeColor = System.Drawing.Color.White;
            this.lblELockInfo.Location = new System.Drawing.Point(3, 170);
            this.lblELockInfo.Name = "lblELockInfo";
            this.lblELockInfo.Size = new System.Drawing.Size(47, 18);
            this.lblELockInfo.TabIndex = 3;
            this.lblELockInfo.Text = "锁信息";
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.btnGetData);
            this.groupBox1.Controls.Add(this.btnGetState);
            this.groupBox1.Controls.Add(this.btnRemoveAlarm);
            this.groupBox1.Controls.Add(this.btnUnlock);
            this.groupBox1.Controls.Add(this.btnLock);
            this.groupBox1.Controls.Add(this.txbLine);
            this.groupBox1.Controls.Add(this.txbBillNum);
            this.groupBox1.Controls.Add(this.txbLockID);
            this.groupBox1.Controls.Add(this.txbPwd);
            this.groupBox1.Controls.Add(this.lblLine);
            this.groupBox1.Controls.Add(this.txbDevID);
            this.groupBox1.Controls.Add(this.lblBillNum);
            this.groupBox1.Controls.Add(this.lblLockID);
            this.groupBox1.Controls.Add(this.lblOpePwd);
            this.groupBox1.Controls.Add(this.lblDevID);
            this.groupBox1.ForeColor = System.Drawing.Color.White;
            this.groupBox1.Location = new System.Drawing.Point(3, 13);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(719, 151);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            // 
            // btnGetData
            // 
            this.btnGetData.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnGetData.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnGetData.Location = new System.Drawing.Point(278, 119);
            this.btnGetData.Name = "btnGetData";
            this.btnGetData.Size = new System.Drawing.Size(124, 23);
            this.btnGetData.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnGetData.TabIndex = 8;
            this.btnGetData.Text = "读取数据";
            this.btnGetData.Click += new System.EventHandler(this.btnGetData_Click);
            // 
            // btnGetState
            // 
            this.btnGetState.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnGetState.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnGetState.Location = new System.Drawing.Point(278, 93);
            this.btnGetState.Name = "btnGetState";
            this.btnGetState.Size = new System.Drawing.Size(124, 23);
            this.btnGetState.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnGetState.TabIndex = 7;
            this.btnGetState.Text = "检查状态";
            this.btnGetState.Click += new System.EventHandler(this.btnGetState_Click);
            // 
            // btnRemoveAlarm
            // 
            this.btnRemoveAlarm.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnRemoveAlarm.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnRemoveAlarm.Location = new System.Drawing.Point(278, 67);
            this.btnRemoveAlarm.Name = "btnRemoveAlarm";
            this.btnRemoveAlarm.Size = new System.Drawing.Size(124, 23);
            this.btnRemoveAlarm.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnRemoveAlarm.TabIndex = 6;
            this.btnRemoveAlarm.Text = "解除告警";
            this.btnRemoveAlarm.Click += new System.EventHandler(this.btnRemoveAlarm_Click);
            // 
            // btnUnlock
            // 
            this.btnUnlock.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnUnlock.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnUnlock.Location = new System.Drawing.Point(278, 41);
            this.btnUnlock.Name = "btnUnlock";
            this.btnUnlock.Size = new System.Drawing.Size(124, 23);
            this.btnUnlock.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnUnlock.TabIndex = 5;
            this.btnUnlock.Text = "解封";
            this.btnUnlock.Click += new System.EventHandler(this.btnUnlock_Click);
            // 
            // btnLock
            // 
            this.btnLock.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnLock.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnLock.Location = new System.Drawing.Point(278, 15);
            this.btnLock.Name = "btnLock";
            this.btnLock.Size = new System.Drawing.Size(124, 23);
            this.btnLock.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnLock.TabIndex = 4;
            this.btnLock.Text = "施封";
            this.btnLock.Click += new System.EventHandler(this.btnLock_Click);
            // 
            // txbLine
            // 
            this.txbLine.Location = new System.Drawing.Point(89, 92);
            this.txbLine.MaxLength = 5;
            this.txbLine.Name = "txbLine";
            this.txbLine.Size = new System.Drawing.Size(154, 21);
            this.txbLine.TabIndex = 3;
            this.txbLine.TextChanged += new System.EventHandler(this.txbDevID_TextChanged);
            // 
            // txbBillNum
            // 
            this.txbBillNum.Location = new System.Drawing.Point(89, 117);
            this.txbBillNum.MaxLength = 14;
            this.txbBillNum.Name = "txbBillNum";
            this.txbBillNum.Size = new System.Drawing.Size(154, 21);
            this.txbBillNum.TabIndex = 3;
            this.txbBillNum.TextChanged += new System.EventHandler(this.txbDevID_TextChanged);
            // 
            // txbLockID
            // 
            this.txbLockID.Location = new System.Drawing.Point(89, 67);
            this.txbLockID.MaxLength = 11;
            this.txbLockID.Name = "txbLockID";
            this.txbLockID.Size = new System.Drawing.Size(154, 21);
            this.txbLockID.TabIndex = 2;
            this.txbLockID.TextChanged += new System.EventHandler(this.txbDevID_TextChanged);
            // 
            // txbPwd
            // 
            this.txbPwd.Location = new System.Drawing.Point(89, 42);
            this.txbPwd.MaxLength = 11;
            this.txbPwd.Name = "txbPwd";
            this.txbPwd.Size = new System.Drawing.Size(154, 21);
            this.txbPwd.TabIndex = 1;
            this.txbPwd.UseSystemPasswordChar = true;
            this.txbPwd.TextChanged += new System.EventHandler(this.txbDevID_TextChanged);
            // 
            // lblLine
            // 
            this.lblLine.AutoSize = true;
            this.lblLine.BackgroundStyle.Class = "";
            this.lblLine.ForeColor = System.Drawing.Color.White;
            this.lblLine.Location = new System.Drawing.Point(15, 93);
            this.lblLine.Name = "lblLine";
            this.lblLine.Size = new System.Drawing.Size(47, 18);
            this.lblLine.TabIndex = 4;
            this.lblLine.Text = "线路号";
            // 
            // txbDevID
            // 
            this.txbDevID.Location = new System.Drawing.Point(89, 17);
            this.txbDevID.Name = "txbDevID";
            this.txbDevID.Size = new System.Drawing.Size(154, 21);
            this.txbDevID.TabIndex = 0;
            this.txbDevID.TextChanged += new System.EventHandler(this.txbDevID_TextChanged);
            // 
            // lblBillNum
            // 
            this.lblBillNum.AutoSize = true;
            this.lblBillNum.BackgroundStyle.Class = "";
            this.lblBillNum.ForeColor = System.Drawing.Color.White;
            this.lblBillNum.Location = new System.Drawing.Point(15, 118);
            this.lblBillNum.Name = "lblBillNum";
            this.lblBillNum.Size = new System.Drawing.Size(47, 18);
            this.lblBillNum.TabIndex = 4;
            this.lblBillNum.Text = "货单号";
            // 
            // lblLockID
            // 
            this.lblLockID.AutoSize = true;
            this.lblLockID.BackgroundStyle.Class = "";
            this.lblLockID.ForeColor = System.Drawing.Color.White;
            this.lblLockID.Location = new System.Drawing.Point(15, 68);
            this.lblLockID.Name = "lblLockID";
            this.lblLockID.Size = new System.Drawing.Size(47, 18);
            this.lblLockID.TabIndex = 4;
            this.lblLockID.Text = "地址码";
            // 
            // lblOpePwd
            // 
            this.lblOpePwd.AutoSize = true;
            this.lblOpePwd.BackgroundStyle.Class = "";
            this.lblOpePwd.ForeColor = System.Drawing.Color.White;
            this.lblOpePwd.Location = new System.Drawing.Point(15, 43);
            this.lblOpePwd.Name = "lblOpePwd";
            this.lblOpePwd.Size = new System.Drawing.Size(61, 18);
            this.lblOpePwd.TabIndex = 4;
            this.lblOpePwd.Text = "操作密码";
            // 
            // lblDevID
            // 
            this.lblDevID.AutoSize = true;
            this.lblDevID.BackgroundStyle.Class = "";
            this.lblDevID.ForeColor = System.Drawing.Color.White;
            this.lblDevID.Location = new System.Drawing.Point(15, 18);
            this.lblDevID.Name = "lblDevID";
            this.lblDevID.Size = new System.Drawing.Size(46, 18);
            this.lblDevID.TabIndex = 4;
            this.lblDevID.Text = "设备ID";
            // 
            // highlighter1
            // 
            this.highlighter1.ContainerControl = this;
            // 
            // menuMsg
            // 
            this.menuMsg.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuiClear});
            this.menuMsg.Name = "menuMsg";
            this.menuMsg.Size = new System.Drawing.Size(97, 26);
            // 
            // menuiClear
            // 
            this.menuiClear.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.menuiClear.Name = "menuiClear";
            this.menuiClear.Size = new System.Drawing.Size(152, 22);
            this.menuiClear.Text = "清空";
            this.menuiClear.Click += new System.EventHandler(this.menuiClear_Click);
            // 
            // UCELock
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(87)))), ((int)(((byte)(109)))));
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.lblELockInfo);
            this.Controls.Add(this.lblMsg);
            this.Controls.Add(this.lvLockInfo);
            this.Controls.Add(this.rtxbMsg);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "UCELock";
            this.Size = new System.Drawing.Size(725, 599);
            this.Load += new System.EventHandler(this.UCELock_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.menuMsg.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.RichTextBox rtxbMsg;
        private DevComponents.DotNetBar.Controls.ListViewEx lvLockInfo;
        private DevComponents.DotNetBar.LabelX lblMsg;
        private DevComponents.DotNetBar.LabelX lblELockInfo;
        private System.Windows.Forms.ColumnHeader colDevID;
        private System.Windows.Forms.ColumnHeader colLockState;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox txbBillNum;
        private System.Windows.Forms.TextBox txbLockID;
        private System.Windows.Forms.TextBox txbPwd;
        private System.Windows.Forms.TextBox txbDevID;
        private DevComponents.DotNetBar.LabelX lblBillNum;
        private DevComponents.DotNetBar.LabelX lblLockID;
        private DevComponents.DotNetBar.LabelX lblOpePwd;
        private DevComponents.DotNetBar.LabelX lblDevID;
        private DevComponents.DotNetBar.ButtonX btnGetData;
        private DevComponents.DotNetBar.ButtonX btnGetState;
        private DevComponents.DotNetBar.ButtonX btnRemoveAlarm;
        private DevComponents.DotNetBar.ButtonX btnUnlock;
        private DevComponents.DotNetBar.ButtonX btnLock;
        private System.Windows.Forms.ColumnHeader colOperater;
        private System.Windows.Forms.ColumnHeader colRecordType;
        private System.Windows.Forms.ColumnHeader colLockV;
        private System.Windows.Forms.ColumnHeader colHardwareVer;
        private System.Windows.Forms.ColumnHeader colBillNum;
        private System.Windows.Forms.ColumnHeader colLine;
        private System.Windows.Forms.ColumnHeader colLockKey;
        private System.Windows.Forms.ColumnHeader colELockID;
        private DevComponents.DotNetBar.Validator.Highlighter highlighter1;
        private System.Windows.Forms.TextBox txbLine;
        private DevComponents.DotNetBar.LabelX lblLine;
        private System.Windows.Forms.ColumnHeader colAbsTime;
        private System.Windows.Forms.ColumnHeader colRelTime;
        private System.Windows.Forms.ContextMenuStrip menuMsg;
        private System.Windows.Forms.ToolStripMenuItem menuiClear;
    }
}
