namespace Framework.View
{
    partial class FormCodeFlowSetting
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel pnl;
        private DevComponents.DotNetBar.LabelX lblSize;
        private DevComponents.DotNetBar.LabelX lblFrame;
        private DevComponents.DotNetBar.LabelX lblBit;
        private DevComponents.DotNetBar.LabelX lblQuality;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbBit;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbQuality;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbSize;
        private DevComponents.DotNetBar.ButtonX btnCancel;
        private DevComponents.DotNetBar.ButtonX btnGet;
        private DevComponents.DotNetBar.ButtonX btnSet;
        private DevComponents.DotNetBar.LabelX lblFrameValue;
        Common.IntInputCtrl intInputTimeout;
        private DevComponents.DotNetBar.LabelX lblTimeOut;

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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.pnl = new System.Windows.Forms.Panel();
            this.intInputTimeout = new Common.IntInputCtrl();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.btnGet = new DevComponents.DotNetBar.ButtonX();
            this.btnSet = new DevComponents.DotNetBar.ButtonX();
            this.cbBit = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cbQuality = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cbSize = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.lblFrameValue = new DevComponents.DotNetBar.LabelX();
            this.lblFrame = new DevComponents.DotNetBar.LabelX();
            this.lblBit = new DevComponents.DotNetBar.LabelX();
            this.lblQuality = new DevComponents.DotNetBar.LabelX();
            this.lblSize = new DevComponents.DotNetBar.LabelX();
            this.lblTimeOut = new DevComponents.DotNetBar.LabelX();
            this.pnl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.intInputTimeout)).BeginInit();
            this.SuspendLayout();
            // 
            // pnl
            // 
            this.pnl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(87)))), ((int)(((byte)(109)))));
            this.pnl.Controls.Add(this.intInputTimeout);
            this.pnl.Controls.Add(this.btnCancel);
            this.pnl.Controls.Add(this.btnGet);
            this.pnl.Controls.Add(this.btnSet);
            this.pnl.Controls.Add(this.cbBit);
            this.pnl.Controls.Add(this.cbQuality);
            this.pnl.Controls.Add(this.cbSize);
            this.pnl.Controls.Add(this.lblFrameValue);
            this.pnl.Controls.Add(this.lblFrame);
            this.pnl.Controls.Add(this.lblBit);
            this.pnl.Controls.Add(this.lblQuality);
            this.pnl.Controls.Add(this.lblSize);
            this.pnl.Controls.Add(this.lblTimeOut);
            this.pnl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl.Location = new System.Drawing.Point(0, 0);
            this.pnl.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnl.Name = "pnl";
            this.pnl.Size = new System.Drawing.Size(263, 180);
            this.pnl.TabIndex = 0;
            // 
            // intInputTimeout
            // 
            // 
            // 
            // 
            this.intInputTimeout.BackgroundStyle.Class = "DateTimeInputBackground";
            this.intInputTimeout.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.intInputTimeout.Location = new System.Drawing.Point(106, 112);
            this.intInputTimeout.MinValue = 10;
            this.intInputTimeout.Name = "intInputTimeout";
            this.intInputTimeout.ShowUpDown = true;
            this.intInputTimeout.Size = new System.Drawing.Size(121, 21);
            this.intInputTimeout.TabIndex = 3;
            this.intInputTimeout.Value = 10;
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.btnCancel.FocusCuesEnabled = false;
            this.btnCancel.Location = new System.Drawing.Point(177, 144);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnGet
            // 
            this.btnGet.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnGet.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.btnGet.FocusCuesEnabled = false;
            this.btnGet.Location = new System.Drawing.Point(15, 144);
            this.btnGet.Name = "btnGet";
            this.btnGet.Size = new System.Drawing.Size(75, 23);
            this.btnGet.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnGet.TabIndex = 2;
            this.btnGet.Text = "获取";
            this.btnGet.Click += new System.EventHandler(this.btnGet_Click);
            // 
            // btnSet
            // 
            this.btnSet.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSet.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.btnSet.FocusCuesEnabled = false;
            this.btnSet.Location = new System.Drawing.Point(96, 144);
            this.btnSet.Name = "btnSet";
            this.btnSet.Size = new System.Drawing.Size(75, 23);
            this.btnSet.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnSet.TabIndex = 2;
            this.btnSet.Text = "设置";
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
            // 
            // cbBit
            // 
            this.cbBit.DisplayMember = "Text";
            this.cbBit.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbBit.FocusCuesEnabled = false;
            this.cbBit.FormattingEnabled = true;
            this.cbBit.ItemHeight = 15;
            this.cbBit.Location = new System.Drawing.Point(106, 63);
            this.cbBit.Name = "cbBit";
            this.cbBit.Size = new System.Drawing.Size(121, 21);
            this.cbBit.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbBit.TabIndex = 1;
            this.cbBit.SelectedIndexChanged += new System.EventHandler(this.cbBit_SelectedIndexChanged);
            // 
            // cbQuality
            // 
            this.cbQuality.DisplayMember = "Text";
            this.cbQuality.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbQuality.FocusCuesEnabled = false;
            this.cbQuality.FormattingEnabled = true;
            this.cbQuality.ItemHeight = 15;
            this.cbQuality.Location = new System.Drawing.Point(106, 34);
            this.cbQuality.Name = "cbQuality";
            this.cbQuality.Size = new System.Drawing.Size(121, 21);
            this.cbQuality.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbQuality.TabIndex = 1;
            this.cbQuality.SelectedIndexChanged += new System.EventHandler(this.cbQuality_SelectedIndexChanged);
            // 
            // cbSize
            // 
            this.cbSize.DisplayMember = "Text";
            this.cbSize.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbSize.FocusCuesEnabled = false;
            this.cbSize.FormattingEnabled = true;
            this.cbSize.ItemHeight = 15;
            this.cbSize.Location = new System.Drawing.Point(106, 7);
            this.cbSize.Name = "cbSize";
            this.cbSize.Size = new System.Drawing.Size(121, 21);
            this.cbSize.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbSize.TabIndex = 1;
            // 
            // lblFrameValue
            // 
            // 
            // 
            // 
            this.lblFrameValue.BackgroundStyle.Class = "";
            this.lblFrameValue.AutoSize = true;
            this.lblFrameValue.ForeColor = System.Drawing.Color.White;
            this.lblFrameValue.Location = new System.Drawing.Point(106, 91);
            this.lblFrameValue.Name = "lblFrameValue";
            this.lblFrameValue.Size = new System.Drawing.Size(13, 17);
            this.lblFrameValue.TabIndex = 0;
            this.lblFrameValue.Text = "0";
            // 
            // lblFrame
            // 
            // 
            // 
            // 
            this.lblFrame.BackgroundStyle.Class = "";
            this.lblFrame.AutoSize = true;
            this.lblFrame.ForeColor = System.Drawing.Color.White;
            this.lblFrame.Location = new System.Drawing.Point(12, 91);
            this.lblFrame.Name = "lblFrame";
            this.lblFrame.Size = new System.Drawing.Size(34, 18);
            this.lblFrame.TabIndex = 0;
            this.lblFrame.Text = "帧率";
            // 
            // lblBit
            // 
            // 
            // 
            // 
            this.lblBit.BackgroundStyle.Class = "";
            this.lblBit.AutoSize = true;
            this.lblBit.ForeColor = System.Drawing.Color.White;
            this.lblBit.Location = new System.Drawing.Point(12, 64);
            this.lblBit.Name = "lblBit";
            this.lblBit.Size = new System.Drawing.Size(47, 18);
            this.lblBit.TabIndex = 0;
            this.lblBit.Text = "比特率";
            // 
            // lblQuality
            // 
            // 
            // 
            // 
            this.lblQuality.BackgroundStyle.Class = "";
            this.lblQuality.AutoSize = true;
            this.lblQuality.ForeColor = System.Drawing.Color.White;
            this.lblQuality.Location = new System.Drawing.Point(12, 35);
            this.lblQuality.Name = "lblQuality";
            this.lblQuality.Size = new System.Drawing.Size(34, 18);
            this.lblQuality.TabIndex = 0;
            this.lblQuality.Text = "画质";
            // 
            // lblSize
            // 
            // 
            // 
            // 
            this.lblSize.BackgroundStyle.Class = "";
            this.lblSize.AutoSize = true;
            this.lblSize.ForeColor = System.Drawing.Color.White;
            this.lblSize.Location = new System.Drawing.Point(12, 8);
            this.lblSize.Name = "lblSize";
            this.lblSize.Size = new System.Drawing.Size(47, 18);
            this.lblSize.TabIndex = 0;
            this.lblSize.Text = "分辨率";
            // 
            // lblTimeOut
            // 
            // 
            // 
            // 
            this.lblTimeOut.BackgroundStyle.Class = "";
            this.lblTimeOut.AutoSize = true;
            this.lblTimeOut.ForeColor = System.Drawing.Color.White;
            this.lblTimeOut.Location = new System.Drawing.Point(12, 115);
            this.lblTimeOut.Name = "lblTimeOut";
            this.lblTimeOut.Size = new System.Drawing.Size(94, 18);
            this.lblTimeOut.TabIndex = 0;
            this.lblTimeOut.Text = "超时等待（s）";
            // 
            // FormCodeFlowSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(261, 170);
            this.Controls.Add(this.pnl);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(269, 204);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(269, 204);
            this.Name = "FormCodeFlowSetting";
            this.ShowIcon = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "子码流设置";
            this.Load += new System.EventHandler(this.FormCodeFlowSetting_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormCodeFlowSetting_FormClosing);
            this.pnl.ResumeLayout(false);
            this.pnl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.intInputTimeout)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion




    }
}
