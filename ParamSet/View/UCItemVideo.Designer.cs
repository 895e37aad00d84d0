namespace ParamSet.View
{
    partial class UCItemVideo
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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.chkbResumeDevVideoWhenOnline = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblDevVideoRetryTimes = new DevComponents.DotNetBar.LabelX();
            this.chkbOpenLastVideo = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkbOfflineVideo = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkbResumeDevVideoPageBack = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkbCloseDevVideoPageLeaving = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkbRealVideoAutoClose = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.iInputDevVideoRetryTimes = new Common.IntInputCtrl();
            this.iInputVideoAutoClose = new Common.IntInputCtrl();
            this.chkbKeepLastFrame = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.btnSave = new DevComponents.DotNetBar.ButtonX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            ((System.ComponentModel.ISupportInitialize)(this.iInputDevVideoRetryTimes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.iInputVideoAutoClose)).BeginInit();
            this.SuspendLayout();
            // 
            // chkbResumeDevVideoWhenOnline
            // 
            this.chkbResumeDevVideoWhenOnline.AutoSize = true;
            this.chkbResumeDevVideoWhenOnline.BackgroundStyle.Class = "";
            this.chkbResumeDevVideoWhenOnline.FocusCuesEnabled = false;
            this.chkbResumeDevVideoWhenOnline.Location = new System.Drawing.Point(20, 171);
            this.chkbResumeDevVideoWhenOnline.Name = "chkbResumeDevVideoWhenOnline";
            this.chkbResumeDevVideoWhenOnline.Size = new System.Drawing.Size(149, 18);
            this.chkbResumeDevVideoWhenOnline.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.chkbResumeDevVideoWhenOnline.TabIndex = 45;
            this.chkbResumeDevVideoWhenOnline.Text = "设备上线则恢复视频";
            this.chkbResumeDevVideoWhenOnline.TextColor = System.Drawing.Color.White;
            this.chkbResumeDevVideoWhenOnline.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // lblDevVideoRetryTimes
            // 
            this.lblDevVideoRetryTimes.AutoSize = true;
            this.lblDevVideoRetryTimes.BackColor = System.Drawing.Color.Transparent;
            this.lblDevVideoRetryTimes.BackgroundStyle.Class = "";
            this.lblDevVideoRetryTimes.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDevVideoRetryTimes.ForeColor = System.Drawing.Color.White;
            this.lblDevVideoRetryTimes.Location = new System.Drawing.Point(13, 49);
            this.lblDevVideoRetryTimes.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblDevVideoRetryTimes.Name = "lblDevVideoRetryTimes";
            this.lblDevVideoRetryTimes.Size = new System.Drawing.Size(142, 18);
            this.lblDevVideoRetryTimes.TabIndex = 44;
            this.lblDevVideoRetryTimes.Text = "视频请求失败重试次数";
            this.lblDevVideoRetryTimes.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // chkbOpenLastVideo
            // 
            this.chkbOpenLastVideo.AutoSize = true;
            this.chkbOpenLastVideo.BackgroundStyle.Class = "";
            this.chkbOpenLastVideo.FocusCuesEnabled = false;
            this.chkbOpenLastVideo.Location = new System.Drawing.Point(20, 122);
            this.chkbOpenLastVideo.Name = "chkbOpenLastVideo";
            this.chkbOpenLastVideo.Size = new System.Drawing.Size(244, 18);
            this.chkbOpenLastVideo.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.chkbOpenLastVideo.TabIndex = 46;
            this.chkbOpenLastVideo.Text = "登录后恢复上一次未关闭的实时视频";
            this.chkbOpenLastVideo.TextColor = System.Drawing.Color.White;
            this.chkbOpenLastVideo.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // chkbOfflineVideo
            // 
            this.chkbOfflineVideo.AutoSize = true;
            this.chkbOfflineVideo.BackgroundStyle.Class = "";
            this.chkbOfflineVideo.Enabled = false;
            this.chkbOfflineVideo.FocusCuesEnabled = false;
            this.chkbOfflineVideo.Location = new System.Drawing.Point(20, 98);
            this.chkbOfflineVideo.Name = "chkbOfflineVideo";
            this.chkbOfflineVideo.Size = new System.Drawing.Size(135, 18);
            this.chkbOfflineVideo.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.chkbOfflineVideo.TabIndex = 43;
            this.chkbOfflineVideo.Text = "允许离线播放视频";
            this.chkbOfflineVideo.TextColor = System.Drawing.Color.White;
            this.chkbOfflineVideo.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // chkbResumeDevVideoPageBack
            // 
            this.chkbResumeDevVideoPageBack.AutoSize = true;
            this.chkbResumeDevVideoPageBack.BackgroundStyle.Class = "";
            this.chkbResumeDevVideoPageBack.Checked = true;
            this.chkbResumeDevVideoPageBack.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkbResumeDevVideoPageBack.CheckValue = "Y";
            this.chkbResumeDevVideoPageBack.FocusCuesEnabled = false;
            this.chkbResumeDevVideoPageBack.Location = new System.Drawing.Point(20, 219);
            this.chkbResumeDevVideoPageBack.Name = "chkbResumeDevVideoPageBack";
            this.chkbResumeDevVideoPageBack.Size = new System.Drawing.Size(190, 18);
            this.chkbResumeDevVideoPageBack.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.chkbResumeDevVideoPageBack.TabIndex = 42;
            this.chkbResumeDevVideoPageBack.Text = "页面切换回来恢复实时视频";
            this.chkbResumeDevVideoPageBack.TextColor = System.Drawing.Color.White;
            this.chkbResumeDevVideoPageBack.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // chkbCloseDevVideoPageLeaving
            // 
            this.chkbCloseDevVideoPageLeaving.AutoSize = true;
            this.chkbCloseDevVideoPageLeaving.BackgroundStyle.Class = "";
            this.chkbCloseDevVideoPageLeaving.Checked = true;
            this.chkbCloseDevVideoPageLeaving.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkbCloseDevVideoPageLeaving.CheckValue = "Y";
            this.chkbCloseDevVideoPageLeaving.FocusCuesEnabled = false;
            this.chkbCloseDevVideoPageLeaving.Location = new System.Drawing.Point(20, 195);
            this.chkbCloseDevVideoPageLeaving.Name = "chkbCloseDevVideoPageLeaving";
            this.chkbCloseDevVideoPageLeaving.Size = new System.Drawing.Size(162, 18);
            this.chkbCloseDevVideoPageLeaving.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.chkbCloseDevVideoPageLeaving.TabIndex = 40;
            this.chkbCloseDevVideoPageLeaving.Text = "切换页面关闭实时视频";
            this.chkbCloseDevVideoPageLeaving.TextColor = System.Drawing.Color.White;
            this.chkbCloseDevVideoPageLeaving.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // chkbRealVideoAutoClose
            // 
            this.chkbRealVideoAutoClose.AutoSize = true;
            this.chkbRealVideoAutoClose.BackgroundStyle.Class = "";
            this.chkbRealVideoAutoClose.Checked = true;
            this.chkbRealVideoAutoClose.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkbRealVideoAutoClose.CheckValue = "Y";
            this.chkbRealVideoAutoClose.FocusCuesEnabled = false;
            this.chkbRealVideoAutoClose.Location = new System.Drawing.Point(20, 74);
            this.chkbRealVideoAutoClose.Name = "chkbRealVideoAutoClose";
            this.chkbRealVideoAutoClose.Size = new System.Drawing.Size(135, 18);
            this.chkbRealVideoAutoClose.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.chkbRealVideoAutoClose.TabIndex = 41;
            this.chkbRealVideoAutoClose.Text = "实时视频自动关闭";
            this.chkbRealVideoAutoClose.TextColor = System.Drawing.Color.White;
            this.chkbRealVideoAutoClose.CheckedChanged += new System.EventHandler(this.chkbRealVideoAutoClose_CheckedChanged);
            // 
            // iInputDevVideoRetryTimes
            // 
            // 
            // 
            // 
            this.iInputDevVideoRetryTimes.BackgroundStyle.Class = "DateTimeInputBackground";
            this.iInputDevVideoRetryTimes.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.iInputDevVideoRetryTimes.ForeColor = System.Drawing.Color.Black;
            this.iInputDevVideoRetryTimes.Location = new System.Drawing.Point(238, 46);
            this.iInputDevVideoRetryTimes.MaxValue = 10;
            this.iInputDevVideoRetryTimes.MinValue = 0;
            this.iInputDevVideoRetryTimes.Name = "iInputDevVideoRetryTimes";
            this.iInputDevVideoRetryTimes.ShowUpDown = true;
            this.iInputDevVideoRetryTimes.Size = new System.Drawing.Size(92, 21);
            this.iInputDevVideoRetryTimes.TabIndex = 38;
            this.iInputDevVideoRetryTimes.ValueChanged += new System.EventHandler(this.intInput_ValueChanged);
            // 
            // iInputVideoAutoClose
            // 
            // 
            // 
            // 
            this.iInputVideoAutoClose.BackgroundStyle.Class = "DateTimeInputBackground";
            this.iInputVideoAutoClose.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.iInputVideoAutoClose.Location = new System.Drawing.Point(238, 71);
            this.iInputVideoAutoClose.MinValue = 10;
            this.iInputVideoAutoClose.Name = "iInputVideoAutoClose";
            this.iInputVideoAutoClose.ShowUpDown = true;
            this.iInputVideoAutoClose.Size = new System.Drawing.Size(92, 21);
            this.iInputVideoAutoClose.TabIndex = 39;
            this.iInputVideoAutoClose.Value = 10;
            this.iInputVideoAutoClose.ValueChanged += new System.EventHandler(this.intInput_ValueChanged);
            // 
            // chkbKeepLastFrame
            // 
            this.chkbKeepLastFrame.AutoSize = true;
            this.chkbKeepLastFrame.BackgroundStyle.Class = "";
            this.chkbKeepLastFrame.Checked = true;
            this.chkbKeepLastFrame.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkbKeepLastFrame.CheckValue = "Y";
            this.chkbKeepLastFrame.FocusCuesEnabled = false;
            this.chkbKeepLastFrame.Location = new System.Drawing.Point(20, 147);
            this.chkbKeepLastFrame.Name = "chkbKeepLastFrame";
            this.chkbKeepLastFrame.Size = new System.Drawing.Size(135, 18);
            this.chkbKeepLastFrame.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.chkbKeepLastFrame.TabIndex = 37;
            this.chkbKeepLastFrame.Text = "视频保留最后一帧";
            this.chkbKeepLastFrame.TextColor = System.Drawing.Color.White;
            this.chkbKeepLastFrame.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // btnSave
            // 
            this.btnSave.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSave.BackColor = System.Drawing.Color.Transparent;
            this.btnSave.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnSave.FocusCuesEnabled = false;
            this.btnSave.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.ForeColor = System.Drawing.Color.White;
            this.btnSave.Location = new System.Drawing.Point(15, 15);
            this.btnSave.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(70, 23);
            this.btnSave.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnSave.TabIndex = 47;
            this.btnSave.Text = "保存(&S)";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // labelX1
            // 
            this.labelX1.AutoSize = true;
            this.labelX1.BackColor = System.Drawing.Color.Transparent;
            this.labelX1.BackgroundStyle.Class = "";
            this.labelX1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX1.ForeColor = System.Drawing.Color.White;
            this.labelX1.Location = new System.Drawing.Point(336, 74);
            this.labelX1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(15, 17);
            this.labelX1.TabIndex = 48;
            this.labelX1.Text = "S";
            this.labelX1.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // UCItemVideo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(87)))), ((int)(((byte)(109)))));
            this.Controls.Add(this.labelX1);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.chkbResumeDevVideoWhenOnline);
            this.Controls.Add(this.lblDevVideoRetryTimes);
            this.Controls.Add(this.chkbOpenLastVideo);
            this.Controls.Add(this.chkbOfflineVideo);
            this.Controls.Add(this.chkbResumeDevVideoPageBack);
            this.Controls.Add(this.chkbCloseDevVideoPageLeaving);
            this.Controls.Add(this.chkbRealVideoAutoClose);
            this.Controls.Add(this.iInputDevVideoRetryTimes);
            this.Controls.Add(this.iInputVideoAutoClose);
            this.Controls.Add(this.chkbKeepLastFrame);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "UCItemVideo";
            this.Size = new System.Drawing.Size(733, 504);
            this.Load += new System.EventHandler(this.UCItemVideo_Load);
            ((System.ComponentModel.ISupportInitialize)(this.iInputDevVideoRetryTimes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.iInputVideoAutoClose)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private DevComponents.DotNetBar.Controls.CheckBoxX chkbResumeDevVideoWhenOnline;
        private DevComponents.DotNetBar.LabelX lblDevVideoRetryTimes;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkbOpenLastVideo;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkbOfflineVideo;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkbResumeDevVideoPageBack;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkbCloseDevVideoPageLeaving;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkbRealVideoAutoClose;
        private Common.IntInputCtrl iInputDevVideoRetryTimes;
        private Common.IntInputCtrl iInputVideoAutoClose;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkbKeepLastFrame;
        private DevComponents.DotNetBar.ButtonX btnSave;
        private DevComponents.DotNetBar.LabelX labelX1;
    }
}
