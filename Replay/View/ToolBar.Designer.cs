namespace RePlay.View
{
    partial class ToolBar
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ToolBar));
            this.buttonStartPlay = new DevComponents.DotNetBar.ButtonX();
            this.buttonStop = new DevComponents.DotNetBar.ButtonX();
            this.buttonXPause = new DevComponents.DotNetBar.ButtonX();
            this.buttonBack = new DevComponents.DotNetBar.ButtonX();
            this.buttonFast = new DevComponents.DotNetBar.ButtonX();
            this.timerPlayProgress = new System.Windows.Forms.Timer(this.components);
            this.buttonXFullScr = new DevComponents.DotNetBar.ButtonX();
            this.buttonScreenRate = new DevComponents.DotNetBar.ButtonX();
            this.progressBarPlay = new Common.View.ProgressBar();
            this.superTooltip1 = new DevComponents.DotNetBar.SuperTooltip();
            this.lblVideoWindowNum = new System.Windows.Forms.Label();
            this.cbVideoWindowNum = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.btnCapture = new DevComponents.DotNetBar.ButtonX();
            this.btniBrowse = new DevComponents.DotNetBar.ButtonItem();
            this.btnNormalSpeed = new DevComponents.DotNetBar.ButtonX();
            this.checkBoxSound = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.SuspendLayout();
            // 
            // buttonStartPlay
            // 
            this.buttonStartPlay.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonStartPlay.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonStartPlay.FocusCuesEnabled = false;
            this.buttonStartPlay.Font = new System.Drawing.Font("Arial", 9F);
            this.buttonStartPlay.ForeColor = System.Drawing.Color.White;
            this.buttonStartPlay.Location = new System.Drawing.Point(282, 2);
            this.buttonStartPlay.Name = "buttonStartPlay";
            this.buttonStartPlay.PopupSide = DevComponents.DotNetBar.ePopupSide.Bottom;
            this.buttonStartPlay.Size = new System.Drawing.Size(48, 25);
            this.buttonStartPlay.TabIndex = 10;
            this.buttonStartPlay.Text = "播放";
            this.buttonStartPlay.Click += new System.EventHandler(this.buttonStartPlay_Click);
            // 
            // buttonStop
            // 
            this.buttonStop.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonStop.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonStop.FocusCuesEnabled = false;
            this.buttonStop.Font = new System.Drawing.Font("Arial", 9F);
            this.buttonStop.ForeColor = System.Drawing.Color.White;
            this.buttonStop.Location = new System.Drawing.Point(380, 2);
            this.buttonStop.Name = "buttonStop";
            this.buttonStop.PopupSide = DevComponents.DotNetBar.ePopupSide.Bottom;
            this.buttonStop.Size = new System.Drawing.Size(48, 25);
            this.buttonStop.TabIndex = 10;
            this.buttonStop.Text = "停止";
            this.buttonStop.Click += new System.EventHandler(this.buttonStop_Click);
            // 
            // buttonXPause
            // 
            this.buttonXPause.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXPause.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonXPause.FocusCuesEnabled = false;
            this.buttonXPause.Font = new System.Drawing.Font("Arial", 9F);
            this.buttonXPause.ForeColor = System.Drawing.Color.White;
            this.buttonXPause.Location = new System.Drawing.Point(331, 2);
            this.buttonXPause.Name = "buttonXPause";
            this.buttonXPause.PopupSide = DevComponents.DotNetBar.ePopupSide.Bottom;
            this.buttonXPause.Size = new System.Drawing.Size(48, 25);
            this.buttonXPause.TabIndex = 10;
            this.buttonXPause.Text = "暂停";
            this.buttonXPause.Click += new System.EventHandler(this.buttonXPause_Click);
            // 
            // buttonBack
            // 
            this.buttonBack.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonBack.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonBack.FocusCuesEnabled = false;
            this.buttonBack.Font = new System.Drawing.Font("Arial", 13F);
            this.buttonBack.ForeColor = System.Drawing.Color.White;
            this.buttonBack.Location = new System.Drawing.Point(429, 2);
            this.buttonBack.Name = "buttonBack";
            this.buttonBack.PopupSide = DevComponents.DotNetBar.ePopupSide.Bottom;
            this.buttonBack.Size = new System.Drawing.Size(30, 25);
            this.buttonBack.TabIndex = 10;
            this.buttonBack.Text = "<<";
            this.buttonBack.Click += new System.EventHandler(this.buttonSlow_Click);
            // 
            // buttonFast
            // 
            this.buttonFast.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonFast.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonFast.FocusCuesEnabled = false;
            this.buttonFast.Font = new System.Drawing.Font("Arial", 13F);
            this.buttonFast.ForeColor = System.Drawing.Color.White;
            this.buttonFast.Location = new System.Drawing.Point(491, 2);
            this.buttonFast.Name = "buttonFast";
            this.buttonFast.PopupSide = DevComponents.DotNetBar.ePopupSide.Bottom;
            this.buttonFast.Size = new System.Drawing.Size(30, 25);
            this.buttonFast.TabIndex = 10;
            this.buttonFast.Text = ">>";
            this.buttonFast.Click += new System.EventHandler(this.buttonFast_Click);
            // 
            // timerPlayProgress
            // 
            this.timerPlayProgress.Interval = 1000;
            this.timerPlayProgress.Tick += new System.EventHandler(this.timerPlayProgress_Tick);
            // 
            // buttonXFullScr
            // 
            this.buttonXFullScr.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXFullScr.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonXFullScr.FocusCuesEnabled = false;
            this.buttonXFullScr.ForeColor = System.Drawing.SystemColors.Desktop;
            this.buttonXFullScr.Image = ((System.Drawing.Image)(resources.GetObject("buttonXFullScr.Image")));
            this.buttonXFullScr.ImageFixedSize = new System.Drawing.Size(30, 25);
            this.buttonXFullScr.Location = new System.Drawing.Point(192, 2);
            this.buttonXFullScr.Name = "buttonXFullScr";
            this.buttonXFullScr.Size = new System.Drawing.Size(30, 25);
            this.buttonXFullScr.TabIndex = 24;
            this.buttonXFullScr.Click += new System.EventHandler(this.buttonXFullScr_Click);
            // 
            // buttonScreenRate
            // 
            this.buttonScreenRate.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonScreenRate.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonScreenRate.FocusCuesEnabled = false;
            this.buttonScreenRate.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonScreenRate.ForeColor = System.Drawing.Color.White;
            this.buttonScreenRate.Location = new System.Drawing.Point(152, 2);
            this.buttonScreenRate.Name = "buttonScreenRate";
            this.buttonScreenRate.Size = new System.Drawing.Size(37, 25);
            this.buttonScreenRate.TabIndex = 25;
            this.buttonScreenRate.Text = "<->";
            this.buttonScreenRate.Click += new System.EventHandler(this.buttonScreenRate_Click);
            // 
            // progressBarPlay
            // 
            this.progressBarPlay.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // 
            // 
            this.progressBarPlay.BackgroundStyle.Class = "";
            this.progressBarPlay.Font = new System.Drawing.Font("Arial", 9F);
            this.progressBarPlay.Location = new System.Drawing.Point(8, 30);
            this.progressBarPlay.Name = "progressBarPlay";
            this.progressBarPlay.Progress = 0F;
            this.progressBarPlay.Size = new System.Drawing.Size(646, 10);
            this.progressBarPlay.TabIndex = 26;
            this.progressBarPlay.Text = "progressBar1";
            this.progressBarPlay.ValueChanged += new System.EventHandler(this.progressBarPlay_ValueChanged);
            this.progressBarPlay.MouseDown += new System.Windows.Forms.MouseEventHandler(this.progressBarPlay_MouseDown);
            this.progressBarPlay.MouseUp += new System.Windows.Forms.MouseEventHandler(this.progressBarPlay_MouseUp);
            // 
            // superTooltip1
            // 
            this.superTooltip1.MinimumTooltipSize = new System.Drawing.Size(120, 24);
            this.superTooltip1.ShowTooltipImmediately = true;
            this.superTooltip1.TooltipDuration = 5;
            // 
            // lblVideoWindowNum
            // 
            this.lblVideoWindowNum.AutoSize = true;
            this.lblVideoWindowNum.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVideoWindowNum.ForeColor = System.Drawing.Color.White;
            this.lblVideoWindowNum.Location = new System.Drawing.Point(8, 8);
            this.lblVideoWindowNum.Name = "lblVideoWindowNum";
            this.lblVideoWindowNum.Size = new System.Drawing.Size(43, 15);
            this.lblVideoWindowNum.TabIndex = 28;
            this.lblVideoWindowNum.Text = "分屏数";
            // 
            // cbVideoWindowNum
            // 
            this.cbVideoWindowNum.DisplayMember = "Text";
            this.cbVideoWindowNum.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbVideoWindowNum.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbVideoWindowNum.FocusCuesEnabled = false;
            this.cbVideoWindowNum.Font = new System.Drawing.Font("Arial", 9F);
            this.cbVideoWindowNum.FormattingEnabled = true;
            this.cbVideoWindowNum.ItemHeight = 15;
            this.cbVideoWindowNum.Location = new System.Drawing.Point(88, 4);
            this.cbVideoWindowNum.Name = "cbVideoWindowNum";
            this.cbVideoWindowNum.Size = new System.Drawing.Size(60, 21);
            this.cbVideoWindowNum.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.cbVideoWindowNum.TabIndex = 27;
            this.cbVideoWindowNum.SelectedIndexChanged += new System.EventHandler(this.cbVideoWindowNum_SelectedIndexChanged);
            // 
            // btnCapture
            // 
            this.btnCapture.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCapture.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCapture.FocusCuesEnabled = false;
            this.btnCapture.Font = new System.Drawing.Font("Arial", 9F);
            this.btnCapture.ForeColor = System.Drawing.Color.White;
            this.btnCapture.Location = new System.Drawing.Point(224, 2);
            this.btnCapture.Name = "btnCapture";
            this.btnCapture.PopupSide = DevComponents.DotNetBar.ePopupSide.Bottom;
            this.btnCapture.Size = new System.Drawing.Size(56, 25);
            this.btnCapture.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btniBrowse});
            this.btnCapture.TabIndex = 10;
            this.btnCapture.Text = "抓拍";
            this.btnCapture.Click += new System.EventHandler(this.btnCapture_Click);
            // 
            // btniBrowse
            // 
            this.btniBrowse.Name = "btniBrowse";
            this.btniBrowse.Text = "目录...";
            this.btniBrowse.Click += new System.EventHandler(this.btniBrowse_Click);
            // 
            // btnNormalSpeed
            // 
            this.btnNormalSpeed.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnNormalSpeed.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnNormalSpeed.FocusCuesEnabled = false;
            this.btnNormalSpeed.Font = new System.Drawing.Font("Arial", 13F);
            this.btnNormalSpeed.ForeColor = System.Drawing.Color.White;
            this.btnNormalSpeed.Location = new System.Drawing.Point(460, 2);
            this.btnNormalSpeed.Name = "btnNormalSpeed";
            this.btnNormalSpeed.PopupSide = DevComponents.DotNetBar.ePopupSide.Bottom;
            this.btnNormalSpeed.Size = new System.Drawing.Size(30, 25);
            this.btnNormalSpeed.TabIndex = 10;
            this.btnNormalSpeed.Text = "=";
            this.btnNormalSpeed.Click += new System.EventHandler(this.btnNormalSpeed_Click);
            // 
            // checkBoxSound
            // 
            this.checkBoxSound.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // 
            // 
            this.checkBoxSound.BackgroundStyle.Class = "";
            this.checkBoxSound.FocusCuesEnabled = false;
            this.checkBoxSound.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxSound.Location = new System.Drawing.Point(589, 3);
            this.checkBoxSound.Name = "checkBoxSound";
            this.checkBoxSound.Size = new System.Drawing.Size(61, 23);
            this.checkBoxSound.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.checkBoxSound.TabIndex = 29;
            this.checkBoxSound.Text = "声音";
            this.checkBoxSound.TextColor = System.Drawing.Color.White;
            this.checkBoxSound.CheckedChanged += new System.EventHandler(this.checkBoxSound_CheckedChanged);
            // 
            // ToolBar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(87)))), ((int)(((byte)(109)))));
            this.Controls.Add(this.checkBoxSound);
            this.Controls.Add(this.cbVideoWindowNum);
            this.Controls.Add(this.progressBarPlay);
            this.Controls.Add(this.buttonScreenRate);
            this.Controls.Add(this.buttonXFullScr);
            this.Controls.Add(this.btnNormalSpeed);
            this.Controls.Add(this.buttonFast);
            this.Controls.Add(this.buttonBack);
            this.Controls.Add(this.buttonXPause);
            this.Controls.Add(this.buttonStop);
            this.Controls.Add(this.btnCapture);
            this.Controls.Add(this.buttonStartPlay);
            this.Controls.Add(this.lblVideoWindowNum);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "ToolBar";
            this.Size = new System.Drawing.Size(662, 42);
            this.Load += new System.EventHandler(this.ToolBar_Load);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ToolBar_MouseMove);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private DevComponents.DotNetBar.ButtonX buttonStartPlay;
        private DevComponents.DotNetBar.ButtonX buttonStop;
        private DevComponents.DotNetBar.ButtonX buttonXPause;
        private DevComponents.DotNetBar.ButtonX buttonBack;
        private DevComponents.DotNetBar.ButtonX buttonFast;
        private System.Windows.Forms.Timer timerPlayProgress;
        private DevComponents.DotNetBar.ButtonX buttonXFullScr;
        private DevComponents.DotNetBar.ButtonX buttonScreenRate;
        
        private Common.View.ProgressBar progressBarPlay;
        private DevComponents.DotNetBar.SuperTooltip superTooltip1;
        private System.Windows.Forms.Label lblVideoWindowNum;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbVideoWindowNum;
        private DevComponents.DotNetBar.ButtonX btnCapture;
        private DevComponents.DotNetBar.ButtonItem btniBrowse;
        private DevComponents.DotNetBar.ButtonX btnNormalSpeed;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxSound;
    }
}
