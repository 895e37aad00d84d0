namespace ParamSet.View
{
    partial class UCItemGPS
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
            this.btnSave = new DevComponents.DotNetBar.ButtonX();
            this.grpboxVelUnit = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.chkbVelUnitMH = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkbVelUnitKMH = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblGpsExportTip = new DevComponents.DotNetBar.LabelX();
            this.chkbGpsInfoExportEnable = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.grpboxGPSExport = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.iInputGPSWriteInterval = new DevComponents.Editors.IntegerInput();
            this.btnSelectGPSInfoStorePathDev = new DevComponents.DotNetBar.ButtonX();
            this.btnSelectGPSInfoStorePathTime = new DevComponents.DotNetBar.ButtonX();
            this.txbGPSInfoStorePathDev = new System.Windows.Forms.TextBox();
            this.txbGPSInfoStorePathTime = new System.Windows.Forms.TextBox();
            this.chkbWriteGpsInfoByTime = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkbWriteGpsInfoByDev = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblGPSWriteInterval = new DevComponents.DotNetBar.LabelX();
            this.grpboxVelUnit.SuspendLayout();
            this.grpboxGPSExport.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.iInputGPSWriteInterval)).BeginInit();
            this.SuspendLayout();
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
            this.btnSave.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(70, 23);
            this.btnSave.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnSave.TabIndex = 21;
            this.btnSave.Text = "保存(&S)";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // grpboxVelUnit
            // 
            this.grpboxVelUnit.BackColor = System.Drawing.Color.Transparent;
            this.grpboxVelUnit.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpboxVelUnit.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpboxVelUnit.Controls.Add(this.chkbVelUnitMH);
            this.grpboxVelUnit.Controls.Add(this.chkbVelUnitKMH);
            this.grpboxVelUnit.Location = new System.Drawing.Point(17, 236);
            this.grpboxVelUnit.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.grpboxVelUnit.Name = "grpboxVelUnit";
            this.grpboxVelUnit.ShowFocusRectangle = true;
            this.grpboxVelUnit.Size = new System.Drawing.Size(705, 58);
            this.grpboxVelUnit.Style.BackColor = System.Drawing.Color.Transparent;
            this.grpboxVelUnit.Style.BackColor2 = System.Drawing.Color.Transparent;
            this.grpboxVelUnit.Style.BackColorGradientAngle = 90;
            this.grpboxVelUnit.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpboxVelUnit.Style.BorderBottomWidth = 1;
            this.grpboxVelUnit.Style.BorderColor = System.Drawing.SystemColors.AppWorkspace;
            this.grpboxVelUnit.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpboxVelUnit.Style.BorderLeftWidth = 1;
            this.grpboxVelUnit.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpboxVelUnit.Style.BorderRightWidth = 1;
            this.grpboxVelUnit.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpboxVelUnit.Style.BorderTopWidth = 1;
            this.grpboxVelUnit.Style.Class = "";
            this.grpboxVelUnit.Style.CornerDiameter = 4;
            this.grpboxVelUnit.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.grpboxVelUnit.Style.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.grpboxVelUnit.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.grpboxVelUnit.StyleMouseDown.Class = "";
            this.grpboxVelUnit.StyleMouseOver.Class = "";
            this.grpboxVelUnit.TabIndex = 41;
            this.grpboxVelUnit.Text = "速度单位";
            // 
            // chkbVelUnitMH
            // 
            this.chkbVelUnitMH.AutoSize = true;
            this.chkbVelUnitMH.BackgroundStyle.Class = "";
            this.chkbVelUnitMH.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkbVelUnitMH.FocusCuesEnabled = false;
            this.chkbVelUnitMH.Location = new System.Drawing.Point(202, 1);
            this.chkbVelUnitMH.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkbVelUnitMH.Name = "chkbVelUnitMH";
            this.chkbVelUnitMH.Size = new System.Drawing.Size(84, 18);
            this.chkbVelUnitMH.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkbVelUnitMH.TabIndex = 10;
            this.chkbVelUnitMH.Text = "英里/小时";
            this.chkbVelUnitMH.TextColor = System.Drawing.Color.White;
            this.chkbVelUnitMH.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // chkbVelUnitKMH
            // 
            this.chkbVelUnitKMH.AutoSize = true;
            this.chkbVelUnitKMH.BackgroundStyle.Class = "";
            this.chkbVelUnitKMH.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkbVelUnitKMH.Checked = true;
            this.chkbVelUnitKMH.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkbVelUnitKMH.CheckValue = "Y";
            this.chkbVelUnitKMH.FocusCuesEnabled = false;
            this.chkbVelUnitKMH.Location = new System.Drawing.Point(71, 2);
            this.chkbVelUnitKMH.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkbVelUnitKMH.Name = "chkbVelUnitKMH";
            this.chkbVelUnitKMH.Size = new System.Drawing.Size(84, 18);
            this.chkbVelUnitKMH.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkbVelUnitKMH.TabIndex = 10;
            this.chkbVelUnitKMH.Text = "千米/小时";
            this.chkbVelUnitKMH.TextColor = System.Drawing.Color.White;
            this.chkbVelUnitKMH.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // lblGpsExportTip
            // 
            this.lblGpsExportTip.AutoSize = true;
            this.lblGpsExportTip.BackColor = System.Drawing.Color.Transparent;
            this.lblGpsExportTip.BackgroundStyle.Class = "";
            this.lblGpsExportTip.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGpsExportTip.ForeColor = System.Drawing.Color.LightGray;
            this.lblGpsExportTip.Location = new System.Drawing.Point(223, 76);
            this.lblGpsExportTip.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.lblGpsExportTip.Name = "lblGpsExportTip";
            this.lblGpsExportTip.Size = new System.Drawing.Size(469, 18);
            this.lblGpsExportTip.TabIndex = 40;
            this.lblGpsExportTip.Text = "（注意：如果长时间开启该功能，产生的文件可能会占比较大的磁盘空间。）";
            // 
            // chkbGpsInfoExportEnable
            // 
            this.chkbGpsInfoExportEnable.AutoSize = true;
            this.chkbGpsInfoExportEnable.BackgroundStyle.Class = "";
            this.chkbGpsInfoExportEnable.FocusCuesEnabled = false;
            this.chkbGpsInfoExportEnable.Location = new System.Drawing.Point(17, 76);
            this.chkbGpsInfoExportEnable.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkbGpsInfoExportEnable.Name = "chkbGpsInfoExportEnable";
            this.chkbGpsInfoExportEnable.Size = new System.Drawing.Size(142, 18);
            this.chkbGpsInfoExportEnable.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkbGpsInfoExportEnable.TabIndex = 39;
            this.chkbGpsInfoExportEnable.Text = "启动写gps信息功能";
            this.chkbGpsInfoExportEnable.TextColor = System.Drawing.Color.White;
            this.chkbGpsInfoExportEnable.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // grpboxGPSExport
            // 
            this.grpboxGPSExport.BackColor = System.Drawing.Color.Transparent;
            this.grpboxGPSExport.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpboxGPSExport.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpboxGPSExport.Controls.Add(this.labelX4);
            this.grpboxGPSExport.Controls.Add(this.iInputGPSWriteInterval);
            this.grpboxGPSExport.Controls.Add(this.btnSelectGPSInfoStorePathDev);
            this.grpboxGPSExport.Controls.Add(this.btnSelectGPSInfoStorePathTime);
            this.grpboxGPSExport.Controls.Add(this.txbGPSInfoStorePathDev);
            this.grpboxGPSExport.Controls.Add(this.txbGPSInfoStorePathTime);
            this.grpboxGPSExport.Controls.Add(this.chkbWriteGpsInfoByTime);
            this.grpboxGPSExport.Controls.Add(this.chkbWriteGpsInfoByDev);
            this.grpboxGPSExport.Controls.Add(this.lblGPSWriteInterval);
            this.grpboxGPSExport.Location = new System.Drawing.Point(21, 108);
            this.grpboxGPSExport.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.grpboxGPSExport.Name = "grpboxGPSExport";
            this.grpboxGPSExport.ShowFocusRectangle = true;
            this.grpboxGPSExport.Size = new System.Drawing.Size(701, 118);
            this.grpboxGPSExport.Style.BackColor = System.Drawing.Color.Transparent;
            this.grpboxGPSExport.Style.BackColor2 = System.Drawing.Color.Transparent;
            this.grpboxGPSExport.Style.BackColorGradientAngle = 90;
            this.grpboxGPSExport.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpboxGPSExport.Style.BorderBottomWidth = 1;
            this.grpboxGPSExport.Style.BorderColor = System.Drawing.SystemColors.AppWorkspace;
            this.grpboxGPSExport.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpboxGPSExport.Style.BorderLeftWidth = 1;
            this.grpboxGPSExport.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpboxGPSExport.Style.BorderRightWidth = 1;
            this.grpboxGPSExport.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpboxGPSExport.Style.BorderTopWidth = 1;
            this.grpboxGPSExport.Style.Class = "";
            this.grpboxGPSExport.Style.CornerDiameter = 4;
            this.grpboxGPSExport.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.grpboxGPSExport.Style.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.grpboxGPSExport.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.grpboxGPSExport.StyleMouseDown.Class = "";
            this.grpboxGPSExport.StyleMouseOver.Class = "";
            this.grpboxGPSExport.TabIndex = 38;
            this.grpboxGPSExport.Text = "GPS信息输出配置";
            // 
            // labelX4
            // 
            this.labelX4.AutoSize = true;
            this.labelX4.BackColor = System.Drawing.Color.Transparent;
            this.labelX4.BackgroundStyle.Class = "";
            this.labelX4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX4.ForeColor = System.Drawing.Color.White;
            this.labelX4.Location = new System.Drawing.Point(230, 74);
            this.labelX4.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(15, 17);
            this.labelX4.TabIndex = 33;
            this.labelX4.Text = "S";
            this.labelX4.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // iInputGPSWriteInterval
            // 
            this.iInputGPSWriteInterval.BackgroundStyle.Class = "DateTimeInputBackground";
            this.iInputGPSWriteInterval.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.iInputGPSWriteInterval.Location = new System.Drawing.Point(134, 68);
            this.iInputGPSWriteInterval.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.iInputGPSWriteInterval.MinValue = 10;
            this.iInputGPSWriteInterval.Name = "iInputGPSWriteInterval";
            this.iInputGPSWriteInterval.ShowUpDown = true;
            this.iInputGPSWriteInterval.Size = new System.Drawing.Size(93, 21);
            this.iInputGPSWriteInterval.TabIndex = 31;
            this.iInputGPSWriteInterval.Value = 30;
            this.iInputGPSWriteInterval.ValueChanged += new System.EventHandler(this.intInput_ValueChanged);
            // 
            // btnSelectGPSInfoStorePathDev
            // 
            this.btnSelectGPSInfoStorePathDev.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSelectGPSInfoStorePathDev.BackColor = System.Drawing.Color.Transparent;
            this.btnSelectGPSInfoStorePathDev.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnSelectGPSInfoStorePathDev.FocusCuesEnabled = false;
            this.btnSelectGPSInfoStorePathDev.ForeColor = System.Drawing.Color.White;
            this.btnSelectGPSInfoStorePathDev.Location = new System.Drawing.Point(643, 5);
            this.btnSelectGPSInfoStorePathDev.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnSelectGPSInfoStorePathDev.Name = "btnSelectGPSInfoStorePathDev";
            this.btnSelectGPSInfoStorePathDev.Size = new System.Drawing.Size(42, 23);
            this.btnSelectGPSInfoStorePathDev.TabIndex = 29;
            this.btnSelectGPSInfoStorePathDev.Text = "...";
            this.btnSelectGPSInfoStorePathDev.Click += new System.EventHandler(this.btnSelectGPSInfoStorePathDev_Click);
            // 
            // btnSelectGPSInfoStorePathTime
            // 
            this.btnSelectGPSInfoStorePathTime.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSelectGPSInfoStorePathTime.BackColor = System.Drawing.Color.Transparent;
            this.btnSelectGPSInfoStorePathTime.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnSelectGPSInfoStorePathTime.FocusCuesEnabled = false;
            this.btnSelectGPSInfoStorePathTime.ForeColor = System.Drawing.Color.White;
            this.btnSelectGPSInfoStorePathTime.Location = new System.Drawing.Point(643, 38);
            this.btnSelectGPSInfoStorePathTime.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnSelectGPSInfoStorePathTime.Name = "btnSelectGPSInfoStorePathTime";
            this.btnSelectGPSInfoStorePathTime.Size = new System.Drawing.Size(42, 23);
            this.btnSelectGPSInfoStorePathTime.TabIndex = 29;
            this.btnSelectGPSInfoStorePathTime.Text = "...";
            this.btnSelectGPSInfoStorePathTime.Click += new System.EventHandler(this.btnSelectGPSInfoStorePath_Click);
            // 
            // txbGPSInfoStorePathDev
            // 
            this.txbGPSInfoStorePathDev.BackColor = System.Drawing.Color.White;
            this.txbGPSInfoStorePathDev.Location = new System.Drawing.Point(134, 8);
            this.txbGPSInfoStorePathDev.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.txbGPSInfoStorePathDev.Name = "txbGPSInfoStorePathDev";
            this.txbGPSInfoStorePathDev.Size = new System.Drawing.Size(504, 21);
            this.txbGPSInfoStorePathDev.TabIndex = 28;
            this.txbGPSInfoStorePathDev.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            // 
            // txbGPSInfoStorePathTime
            // 
            this.txbGPSInfoStorePathTime.BackColor = System.Drawing.Color.White;
            this.txbGPSInfoStorePathTime.Location = new System.Drawing.Point(134, 38);
            this.txbGPSInfoStorePathTime.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.txbGPSInfoStorePathTime.Name = "txbGPSInfoStorePathTime";
            this.txbGPSInfoStorePathTime.Size = new System.Drawing.Size(504, 21);
            this.txbGPSInfoStorePathTime.TabIndex = 28;
            this.txbGPSInfoStorePathTime.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            // 
            // chkbWriteGpsInfoByTime
            // 
            this.chkbWriteGpsInfoByTime.AutoSize = true;
            this.chkbWriteGpsInfoByTime.BackgroundStyle.Class = "";
            this.chkbWriteGpsInfoByTime.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkbWriteGpsInfoByTime.FocusCuesEnabled = false;
            this.chkbWriteGpsInfoByTime.Location = new System.Drawing.Point(16, 41);
            this.chkbWriteGpsInfoByTime.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkbWriteGpsInfoByTime.Name = "chkbWriteGpsInfoByTime";
            this.chkbWriteGpsInfoByTime.Size = new System.Drawing.Size(94, 18);
            this.chkbWriteGpsInfoByTime.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkbWriteGpsInfoByTime.TabIndex = 27;
            this.chkbWriteGpsInfoByTime.Text = "按时间输出";
            this.chkbWriteGpsInfoByTime.TextColor = System.Drawing.Color.White;
            this.chkbWriteGpsInfoByTime.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // chkbWriteGpsInfoByDev
            // 
            this.chkbWriteGpsInfoByDev.AutoSize = true;
            this.chkbWriteGpsInfoByDev.BackgroundStyle.Class = "";
            this.chkbWriteGpsInfoByDev.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkbWriteGpsInfoByDev.FocusCuesEnabled = false;
            this.chkbWriteGpsInfoByDev.Location = new System.Drawing.Point(16, 8);
            this.chkbWriteGpsInfoByDev.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkbWriteGpsInfoByDev.Name = "chkbWriteGpsInfoByDev";
            this.chkbWriteGpsInfoByDev.Size = new System.Drawing.Size(94, 18);
            this.chkbWriteGpsInfoByDev.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkbWriteGpsInfoByDev.TabIndex = 26;
            this.chkbWriteGpsInfoByDev.Text = "按设备输出";
            this.chkbWriteGpsInfoByDev.TextColor = System.Drawing.Color.White;
            this.chkbWriteGpsInfoByDev.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // lblGPSWriteInterval
            // 
            this.lblGPSWriteInterval.AutoSize = true;
            this.lblGPSWriteInterval.BackColor = System.Drawing.Color.Transparent;
            this.lblGPSWriteInterval.BackgroundStyle.Class = "";
            this.lblGPSWriteInterval.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGPSWriteInterval.ForeColor = System.Drawing.Color.White;
            this.lblGPSWriteInterval.Location = new System.Drawing.Point(15, 72);
            this.lblGPSWriteInterval.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.lblGPSWriteInterval.Name = "lblGPSWriteInterval";
            this.lblGPSWriteInterval.Size = new System.Drawing.Size(88, 18);
            this.lblGPSWriteInterval.TabIndex = 32;
            this.lblGPSWriteInterval.Text = "输出时间间隔";
            this.lblGPSWriteInterval.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // UCItemGPS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(87)))), ((int)(((byte)(109)))));
            this.Controls.Add(this.grpboxVelUnit);
            this.Controls.Add(this.lblGpsExportTip);
            this.Controls.Add(this.chkbGpsInfoExportEnable);
            this.Controls.Add(this.grpboxGPSExport);
            this.Controls.Add(this.btnSave);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "UCItemGPS";
            this.Size = new System.Drawing.Size(732, 320);
            this.Load += new System.EventHandler(this.UCItemGPS_Load);
            this.grpboxVelUnit.ResumeLayout(false);
            this.grpboxVelUnit.PerformLayout();
            this.grpboxGPSExport.ResumeLayout(false);
            this.grpboxGPSExport.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.iInputGPSWriteInterval)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevComponents.DotNetBar.ButtonX btnSave;
        private DevComponents.DotNetBar.Controls.GroupPanel grpboxVelUnit;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkbVelUnitMH;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkbVelUnitKMH;
        private DevComponents.DotNetBar.LabelX lblGpsExportTip;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkbGpsInfoExportEnable;
        private DevComponents.DotNetBar.Controls.GroupPanel grpboxGPSExport;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.Editors.IntegerInput iInputGPSWriteInterval;
        private DevComponents.DotNetBar.ButtonX btnSelectGPSInfoStorePathDev;
        private DevComponents.DotNetBar.ButtonX btnSelectGPSInfoStorePathTime;
        private System.Windows.Forms.TextBox txbGPSInfoStorePathDev;
        private System.Windows.Forms.TextBox txbGPSInfoStorePathTime;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkbWriteGpsInfoByTime;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkbWriteGpsInfoByDev;
        private DevComponents.DotNetBar.LabelX lblGPSWriteInterval;
    }
}
