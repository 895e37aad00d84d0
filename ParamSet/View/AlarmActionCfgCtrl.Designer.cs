namespace ParamSet.View
{
    partial class AlarmActionCfgCtrl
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AlarmActionCfgCtrl));
            this.pnl = new System.Windows.Forms.Panel();
            this.chkbAlarmEnable = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.vmsDGV = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.colAlarmType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPlaySound = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ColBrowseSoundFile = new System.Windows.Forms.DataGridViewButtonColumn();
            this.colTTS = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colShowOnMap = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colRecord = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colOpenVideo = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ColCH1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ColCH2 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ColCH3 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ColCH4 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colEnable = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.btnBrowseSoundFile = new DevComponents.DotNetBar.ButtonX();
            this.txbAlarmSoundFile = new System.Windows.Forms.TextBox();
            this.lblEnable = new DevComponents.DotNetBar.LabelX();
            this.lblAlarmSoundFile = new DevComponents.DotNetBar.LabelX();
            this.lblAlarmAction = new DevComponents.DotNetBar.LabelX();
            this.btnSaveAlarmActionCfg = new DevComponents.DotNetBar.ButtonX();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.highlighter1 = new DevComponents.DotNetBar.Validator.Highlighter();
            this.pnl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.vmsDGV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // pnl
            // 
            this.pnl.BackColor = System.Drawing.Color.FromArgb(79, 87, 109);
            this.pnl.Controls.Add(this.chkbAlarmEnable);
            this.pnl.Controls.Add(this.vmsDGV);
            this.pnl.Controls.Add(this.btnBrowseSoundFile);
            this.pnl.Controls.Add(this.txbAlarmSoundFile);
            this.pnl.Controls.Add(this.lblEnable);
            this.pnl.Controls.Add(this.lblAlarmSoundFile);
            this.pnl.Controls.Add(this.lblAlarmAction);
            this.pnl.Controls.Add(this.btnSaveAlarmActionCfg);
            this.pnl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl.Location = new System.Drawing.Point(0, 0);
            this.pnl.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnl.Name = "pnl";
            this.pnl.Size = new System.Drawing.Size(630, 478);
            this.pnl.TabIndex = 1;
            // 
            // chkbAlarmEnable
            // 
            this.chkbAlarmEnable.BackgroundStyle.Class = "";
            this.chkbAlarmEnable.FocusCuesEnabled = false;
            this.chkbAlarmEnable.Location = new System.Drawing.Point(109, 41);
            this.chkbAlarmEnable.Name = "chkbAlarmEnable";
            this.chkbAlarmEnable.Size = new System.Drawing.Size(20, 23);
            this.chkbAlarmEnable.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkbAlarmEnable.TabIndex = 18;
            this.chkbAlarmEnable.CheckedChanged += new System.EventHandler(this.chkbAlarmEnable_CheckedChanged);
            // 
            // vmsDGV
            // 
            this.vmsDGV.AllowUserToAddRows = false;
            this.vmsDGV.AllowUserToDeleteRows = false;
            this.vmsDGV.AllowUserToResizeRows = false;
            this.vmsDGV.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.vmsDGV.BackgroundColor = System.Drawing.Color.FromArgb(79, 87, 109);
            this.vmsDGV.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.vmsDGV.ColumnHeadersHeight = 25;
            this.vmsDGV.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.vmsDGV.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colAlarmType,
            this.colPlaySound,
            this.ColBrowseSoundFile,
            this.colTTS,
            this.colShowOnMap,
            this.colRecord,
            this.colOpenVideo,
            this.ColCH1,
            this.ColCH2,
            this.ColCH3,
            this.ColCH4,
            this.colEnable});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.vmsDGV.DefaultCellStyle = dataGridViewCellStyle1;
            this.vmsDGV.GridColor = System.Drawing.Color.FromArgb(208, 215, 229);
            this.vmsDGV.Location = new System.Drawing.Point(15, 90);
            this.vmsDGV.Name = "vmsDGV";
            this.vmsDGV.RowHeadersVisible = false;
            this.vmsDGV.RowTemplate.Height = 23;
            this.vmsDGV.Size = new System.Drawing.Size(575, 370);
            this.vmsDGV.TabIndex = 17;
            this.vmsDGV.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.vmsDGV_CellContentClick);
            // 
            // colAlarmType
            // 
            this.colAlarmType.HeaderText = "告警类型";
            this.colAlarmType.Name = "colAlarmType";
            this.colAlarmType.ReadOnly = true;
            this.colAlarmType.Width = 120;
            // 
            // colPlaySound
            // 
            this.colPlaySound.HeaderText = "播放声音";
            this.colPlaySound.Name = "colPlaySound";
            this.colPlaySound.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colPlaySound.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.colPlaySound.Width = 80;
            // 
            // ColBrowseSoundFile
            // 
            this.ColBrowseSoundFile.HeaderText = "";
            this.ColBrowseSoundFile.Name = "ColBrowseSoundFile";
            this.ColBrowseSoundFile.Text = "声音文件";
            this.ColBrowseSoundFile.Width = 80;
            // 
            // colTTS
            // 
            this.colTTS.HeaderText = "TTS";
            this.colTTS.Name = "colTTS";
            this.colTTS.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colTTS.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.colTTS.Width = 50;
            // 
            // colShowOnMap
            // 
            this.colShowOnMap.HeaderText = "显示在地图";
            this.colShowOnMap.Name = "colShowOnMap";
            this.colShowOnMap.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colShowOnMap.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // colRecord
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            dataGridViewCellStyle2.NullValue = false;
            this.colRecord.DefaultCellStyle = dataGridViewCellStyle2;
            this.colRecord.HeaderText = "启动录像";
            this.colRecord.Name = "colRecord";
            this.colRecord.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colRecord.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.colRecord.Width = 80;
            // 
            // colOpenVideo
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            dataGridViewCellStyle3.NullValue = false;
            this.colOpenVideo.DefaultCellStyle = dataGridViewCellStyle3;
            this.colOpenVideo.HeaderText = "打开视频";
            this.colOpenVideo.Name = "colOpenVideo";
            this.colOpenVideo.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colOpenVideo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.colOpenVideo.Width = 80;
            // 
            // ColCH1
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            dataGridViewCellStyle4.NullValue = false;
            this.ColCH1.DefaultCellStyle = dataGridViewCellStyle4;
            this.ColCH1.HeaderText = "CH1";
            this.ColCH1.Name = "ColCH1";
            this.ColCH1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ColCH1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.ColCH1.Width = 40;
            // 
            // ColCH2
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            dataGridViewCellStyle5.NullValue = false;
            this.ColCH2.DefaultCellStyle = dataGridViewCellStyle5;
            this.ColCH2.HeaderText = "CH2";
            this.ColCH2.Name = "ColCH2";
            this.ColCH2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ColCH2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.ColCH2.Width = 40;
            // 
            // ColCH3
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            dataGridViewCellStyle6.NullValue = false;
            this.ColCH3.DefaultCellStyle = dataGridViewCellStyle6;
            this.ColCH3.HeaderText = "CH3";
            this.ColCH3.Name = "ColCH3";
            this.ColCH3.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ColCH3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.ColCH3.Width = 40;
            // 
            // ColCH4
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            dataGridViewCellStyle7.NullValue = false;
            this.ColCH4.DefaultCellStyle = dataGridViewCellStyle7;
            this.ColCH4.HeaderText = "CH4";
            this.ColCH4.Name = "ColCH4";
            this.ColCH4.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ColCH4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.ColCH4.Width = 40;
            // 
            // colEnable
            // 
            this.colEnable.HeaderText = "启用";
            this.colEnable.Name = "colEnable";
            this.colEnable.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colEnable.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.colEnable.Width = 60;
            // 
            // btnBrowseSoundFile
            // 
            this.btnBrowseSoundFile.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnBrowseSoundFile.BackColor = System.Drawing.Color.Transparent;
            this.btnBrowseSoundFile.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btnBrowseSoundFile.FocusCuesEnabled = false;
            this.btnBrowseSoundFile.ForeColor = System.Drawing.Color.White;
            this.btnBrowseSoundFile.Location = new System.Drawing.Point(563, 29);
            this.btnBrowseSoundFile.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnBrowseSoundFile.Name = "btnBrowseSoundFile";
            this.btnBrowseSoundFile.Size = new System.Drawing.Size(36, 29);
            this.btnBrowseSoundFile.TabIndex = 16;
            this.btnBrowseSoundFile.Text = "...";
            this.btnBrowseSoundFile.Visible = false;
            this.btnBrowseSoundFile.Click += new System.EventHandler(this.btnBrowseSoundFile_Click);
            // 
            // txbAlarmSoundFile
            // 
            this.txbAlarmSoundFile.BackColor = System.Drawing.Color.White;
            this.txbAlarmSoundFile.Location = new System.Drawing.Point(369, 37);
            this.txbAlarmSoundFile.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txbAlarmSoundFile.Name = "txbAlarmSoundFile";
            this.txbAlarmSoundFile.Size = new System.Drawing.Size(179, 21);
            this.txbAlarmSoundFile.TabIndex = 15;
            this.txbAlarmSoundFile.Visible = false;
            this.txbAlarmSoundFile.TextChanged += new System.EventHandler(this.txbAlarmSoundFile_TextChanged);
            // 
            // lblEnable
            // 
            this.lblEnable.AutoSize = true;
            this.lblEnable.BackColor = System.Drawing.Color.Transparent;
            this.lblEnable.BackgroundStyle.Class = "";
            this.lblEnable.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEnable.ForeColor = System.Drawing.Color.White;
            this.lblEnable.Location = new System.Drawing.Point(15, 46);
            this.lblEnable.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblEnable.Name = "lblEnable";
            this.lblEnable.Size = new System.Drawing.Size(88, 18);
            this.lblEnable.TabIndex = 14;
            this.lblEnable.Text = "启动告警联动";
            // 
            // lblAlarmSoundFile
            // 
            this.lblAlarmSoundFile.AutoSize = true;
            this.lblAlarmSoundFile.BackColor = System.Drawing.Color.Transparent;
            this.lblAlarmSoundFile.BackgroundStyle.Class = "";
            this.lblAlarmSoundFile.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAlarmSoundFile.ForeColor = System.Drawing.Color.White;
            this.lblAlarmSoundFile.Location = new System.Drawing.Point(369, 16);
            this.lblAlarmSoundFile.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblAlarmSoundFile.Name = "lblAlarmSoundFile";
            this.lblAlarmSoundFile.Size = new System.Drawing.Size(88, 18);
            this.lblAlarmSoundFile.TabIndex = 14;
            this.lblAlarmSoundFile.Text = "告警声音文件";
            this.lblAlarmSoundFile.Visible = false;
            // 
            // lblAlarmAction
            // 
            this.lblAlarmAction.AutoSize = true;
            this.lblAlarmAction.BackColor = System.Drawing.Color.Transparent;
            this.lblAlarmAction.BackgroundStyle.Class = "";
            this.lblAlarmAction.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAlarmAction.ForeColor = System.Drawing.Color.White;
            this.lblAlarmAction.Location = new System.Drawing.Point(15, 72);
            this.lblAlarmAction.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblAlarmAction.Name = "lblAlarmAction";
            this.lblAlarmAction.Size = new System.Drawing.Size(88, 18);
            this.lblAlarmAction.TabIndex = 14;
            this.lblAlarmAction.Text = "告警动作配置";
            // 
            // btnSaveAlarmActionCfg
            // 
            this.btnSaveAlarmActionCfg.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSaveAlarmActionCfg.BackColor = System.Drawing.Color.Transparent;
            this.btnSaveAlarmActionCfg.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btnSaveAlarmActionCfg.FocusCuesEnabled = false;
            this.btnSaveAlarmActionCfg.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSaveAlarmActionCfg.ForeColor = System.Drawing.Color.White;
            this.btnSaveAlarmActionCfg.Location = new System.Drawing.Point(15, 15);
            this.btnSaveAlarmActionCfg.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnSaveAlarmActionCfg.Name = "btnSaveAlarmActionCfg";
            this.btnSaveAlarmActionCfg.Size = new System.Drawing.Size(70, 23);
            this.btnSaveAlarmActionCfg.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnSaveAlarmActionCfg.TabIndex = 12;
            this.btnSaveAlarmActionCfg.Text = "保存(&S)";
            this.btnSaveAlarmActionCfg.Click += new System.EventHandler(this.btnSaveAlarmActionCfg_Click);
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            this.errorProvider1.Icon = ((System.Drawing.Icon)(resources.GetObject("errorProvider1.Icon")));
            // 
            // highlighter1
            // 
            this.highlighter1.ContainerControl = this;
            // 
            // AlarmActionCfgCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoScrollMinSize = new System.Drawing.Size(630, 478);
            this.BackColor = System.Drawing.Color.FromArgb(79, 87, 109);
            this.Controls.Add(this.pnl);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "AlarmActionCfgCtrl";
            this.Size = new System.Drawing.Size(630, 478);
            this.Load += new System.EventHandler(this.AlarmActionCfgCtrl_Load);
            this.VisibleChanged += new System.EventHandler(this.AlarmActionCfgCtrl_VisibleChanged);
            this.pnl.ResumeLayout(false);
            this.pnl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.vmsDGV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel pnl;
        private DevComponents.DotNetBar.ButtonX btnSaveAlarmActionCfg;
        private DevComponents.DotNetBar.LabelX lblAlarmSoundFile;
        private DevComponents.DotNetBar.LabelX lblAlarmAction;
        private DevComponents.DotNetBar.ButtonX btnBrowseSoundFile;
        private System.Windows.Forms.TextBox txbAlarmSoundFile;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private DevComponents.DotNetBar.Validator.Highlighter highlighter1;
        private DevComponents.DotNetBar.Controls.DataGridViewX vmsDGV;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkbAlarmEnable;
        private DevComponents.DotNetBar.LabelX lblEnable;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAlarmType;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colPlaySound;
        private System.Windows.Forms.DataGridViewButtonColumn ColBrowseSoundFile;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colTTS;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colShowOnMap;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colRecord;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colOpenVideo;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColCH1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColCH2;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColCH3;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColCH4;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colEnable;
    }
}
