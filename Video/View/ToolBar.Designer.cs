namespace Video.View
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ToolBar));
            this.btnFullScreen = new DevComponents.DotNetBar.ButtonX();
            this.btnSnap = new DevComponents.DotNetBar.ButtonX();
            this.btniSnapDev = new DevComponents.DotNetBar.ButtonItem();
            this.btniSnapLocal = new DevComponents.DotNetBar.ButtonItem();
            this.btniBrowse = new DevComponents.DotNetBar.ButtonItem();
            this.btnOpenSound = new DevComponents.DotNetBar.ButtonX();
            this.btnRecord = new DevComponents.DotNetBar.ButtonX();
            this.btniRecordDir = new DevComponents.DotNetBar.ButtonItem();
            this.btnStretchPlayer = new DevComponents.DotNetBar.ButtonX();
            this.cbVideoWindowNum = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.lblVideoWindowNum = new System.Windows.Forms.Label();
            this.btnLoopPlay = new DevComponents.DotNetBar.ButtonX();
            this.btnLoadLine = new DevComponents.DotNetBar.ButtonX();
            this.btnHideGpsMap = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            // 
            // btnFullScreen
            // 
            this.btnFullScreen.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnFullScreen.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btnFullScreen.ForeColor = System.Drawing.SystemColors.Desktop;
            this.btnFullScreen.Image = ((System.Drawing.Image)(resources.GetObject("btnFullScreen.Image")));
            this.btnFullScreen.ImageFixedSize = new System.Drawing.Size(30, 25);
            this.btnFullScreen.Location = new System.Drawing.Point(420, 2);
            this.btnFullScreen.Name = "btnFullScreen";
            this.btnFullScreen.Size = new System.Drawing.Size(30, 25);
            this.btnFullScreen.TabIndex = 9;
            this.btnFullScreen.Click += new System.EventHandler(this.buttonXSplit_Click);
            // 
            // btnSnap
            // 
            this.btnSnap.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSnap.AutoExpandOnClick = true;
            this.btnSnap.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btnSnap.FocusCuesEnabled = false;
            this.btnSnap.ForeColor = System.Drawing.Color.White;
            this.btnSnap.ImageFixedSize = new System.Drawing.Size(30, 25);
            this.btnSnap.Location = new System.Drawing.Point(223, 2);
            this.btnSnap.Name = "btnSnap";
            this.btnSnap.PopupSide = DevComponents.DotNetBar.ePopupSide.Left;
            this.btnSnap.Size = new System.Drawing.Size(60, 25);
            this.btnSnap.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btniSnapDev,
            this.btniSnapLocal,
            this.btniBrowse});
            this.btnSnap.TabIndex = 9;
            this.btnSnap.Text = "抓拍";
            // 
            // btniSnapDev
            // 
            this.btniSnapDev.Name = "btniSnapDev";
            this.btniSnapDev.Text = "设备抓拍";
            this.btniSnapDev.Click += new System.EventHandler(this.btniSnapDev_Click);
            // 
            // btniSnapLocal
            // 
            this.btniSnapLocal.Name = "btniSnapLocal";
            this.btniSnapLocal.Text = "本地抓拍";
            this.btniSnapLocal.Click += new System.EventHandler(this.btniSnapLocal_Click);
            // 
            // btniBrowse
            // 
            this.btniBrowse.Name = "btniBrowse";
            this.btniBrowse.Text = "浏览...";
            this.btniBrowse.Click += new System.EventHandler(this.btniBrowse_Click);
            // 
            // btnOpenSound
            // 
            this.btnOpenSound.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOpenSound.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btnOpenSound.FocusCuesEnabled = false;
            this.btnOpenSound.ForeColor = System.Drawing.Color.White;
            this.btnOpenSound.Location = new System.Drawing.Point(338, 2);
            this.btnOpenSound.Name = "btnOpenSound";
            this.btnOpenSound.Size = new System.Drawing.Size(79, 25);
            this.btnOpenSound.TabIndex = 9;
            this.btnOpenSound.Text = "播放声音";
            this.btnOpenSound.Click += new System.EventHandler(this.buttonXSound_Click);
            // 
            // btnRecord
            // 
            this.btnRecord.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnRecord.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btnRecord.FocusCuesEnabled = false;
            this.btnRecord.ForeColor = System.Drawing.Color.White;
            this.btnRecord.Location = new System.Drawing.Point(157, 2);
            this.btnRecord.Name = "btnRecord";
            this.btnRecord.PopupSide = DevComponents.DotNetBar.ePopupSide.Left;
            this.btnRecord.Size = new System.Drawing.Size(60, 25);
            this.btnRecord.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btniRecordDir});
            this.btnRecord.TabIndex = 9;
            this.btnRecord.Text = "录像";
            this.btnRecord.Click += new System.EventHandler(this.buttonRecord_Click);
            // 
            // btniRecordDir
            // 
            this.btniRecordDir.Name = "btniRecordDir";
            this.btniRecordDir.Text = "目录...";
            this.btniRecordDir.Click += new System.EventHandler(this.btnBrowseRecordFile_Click);
            // 
            // btnStretchPlayer
            // 
            this.btnStretchPlayer.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnStretchPlayer.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btnStretchPlayer.FocusCuesEnabled = false;
            this.btnStretchPlayer.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnStretchPlayer.ForeColor = System.Drawing.Color.White;
            this.btnStretchPlayer.Location = new System.Drawing.Point(289, 2);
            this.btnStretchPlayer.Name = "btnStretchPlayer";
            this.btnStretchPlayer.Size = new System.Drawing.Size(45, 25);
            this.btnStretchPlayer.TabIndex = 9;
            this.btnStretchPlayer.Text = "<->";
            this.btnStretchPlayer.Click += new System.EventHandler(this.buttonStretchPlayer_Click);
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
            this.cbVideoWindowNum.Location = new System.Drawing.Point(83, 4);
            this.cbVideoWindowNum.Name = "cbVideoWindowNum";
            this.cbVideoWindowNum.Size = new System.Drawing.Size(65, 21);
            this.cbVideoWindowNum.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbVideoWindowNum.TabIndex = 10;
            this.cbVideoWindowNum.SelectedIndexChanged += new System.EventHandler(this.cbVideoWindowNum_SelectedIndexChanged);
            // 
            // lblVideoWindowNum
            // 
            this.lblVideoWindowNum.AutoSize = true;
            this.lblVideoWindowNum.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVideoWindowNum.ForeColor = System.Drawing.Color.White;
            this.lblVideoWindowNum.Location = new System.Drawing.Point(8, 8);
            this.lblVideoWindowNum.Name = "lblVideoWindowNum";
            this.lblVideoWindowNum.Size = new System.Drawing.Size(43, 15);
            this.lblVideoWindowNum.TabIndex = 11;
            this.lblVideoWindowNum.Text = "分屏数";
            // 
            // btnLoopPlay
            // 
            this.btnLoopPlay.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnLoopPlay.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btnLoopPlay.FocusCuesEnabled = false;
            this.btnLoopPlay.Font = new System.Drawing.Font("Arial", 9F);
            this.btnLoopPlay.ForeColor = System.Drawing.Color.White;
            this.btnLoopPlay.Location = new System.Drawing.Point(456, 2);
            this.btnLoopPlay.Name = "btnLoopPlay";
            this.btnLoopPlay.Size = new System.Drawing.Size(126, 25);
            this.btnLoopPlay.TabIndex = 12;
            this.btnLoopPlay.Text = "轮巡...";
            this.btnLoopPlay.Click += new System.EventHandler(this.btnLoopPlay_Click);
            // 
            // btnLoadLine
            // 
            this.btnLoadLine.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnLoadLine.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btnLoadLine.FocusCuesEnabled = false;
            this.btnLoadLine.ForeColor = System.Drawing.Color.White;
            this.btnLoadLine.Location = new System.Drawing.Point(588, 2);
            this.btnLoadLine.Name = "btnLoadLine";
            this.btnLoadLine.Size = new System.Drawing.Size(70, 25);
            this.btnLoadLine.TabIndex = 13;
            this.btnLoadLine.Text = "加载线路";
            this.btnLoadLine.Click += new System.EventHandler(this.btnLoadLine_Click);
            // 
            // btnHideGpsMap
            // 
            this.btnHideGpsMap.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnHideGpsMap.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btnHideGpsMap.FocusCuesEnabled = false;
            this.btnHideGpsMap.ForeColor = System.Drawing.Color.White;
            this.btnHideGpsMap.Location = new System.Drawing.Point(664, 2);
            this.btnHideGpsMap.Name = "btnHideGpsMap";
            this.btnHideGpsMap.Size = new System.Drawing.Size(70, 25);
            this.btnHideGpsMap.TabIndex = 14;
            this.btnHideGpsMap.Text = "地图";
            this.btnHideGpsMap.Click += new System.EventHandler(this.buttonXHideGpsMap_Click);
            // 
            // ToolBar
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(87)))), ((int)(((byte)(109)))));
            this.Controls.Add(this.btnLoopPlay);
            this.Controls.Add(this.btnLoadLine);
            this.Controls.Add(this.btnHideGpsMap);
            this.Controls.Add(this.cbVideoWindowNum);
            this.Controls.Add(this.btnSnap);
            this.Controls.Add(this.btnFullScreen);
            this.Controls.Add(this.btnStretchPlayer);
            this.Controls.Add(this.btnRecord);
            this.Controls.Add(this.btnOpenSound);
            this.Controls.Add(this.lblVideoWindowNum);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "ToolBar";
            this.Size = new System.Drawing.Size(669, 30);
            this.Load += new System.EventHandler(this.ToolBar_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevComponents.DotNetBar.ButtonX btnRecord;
        private DevComponents.DotNetBar.ButtonX btnSnap;
        private DevComponents.DotNetBar.ButtonX btnFullScreen;
        private DevComponents.DotNetBar.ButtonX btnOpenSound;
        public DevComponents.DotNetBar.ButtonX btnStretchPlayer;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbVideoWindowNum;
        private System.Windows.Forms.Label lblVideoWindowNum;
        private DevComponents.DotNetBar.ButtonItem btniSnapDev;
        private DevComponents.DotNetBar.ButtonItem btniSnapLocal;
        private DevComponents.DotNetBar.ButtonItem btniBrowse;
        private DevComponents.DotNetBar.ButtonItem btniRecordDir;
        public DevComponents.DotNetBar.ButtonX btnLoopPlay;
        private DevComponents.DotNetBar.ButtonX btnLoadLine;
        private DevComponents.DotNetBar.ButtonX btnHideGpsMap;
    }
}
