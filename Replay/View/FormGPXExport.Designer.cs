namespace RePlay.View
{
    partial class FormGPXExport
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblRunning = new System.Windows.Forms.Label();
            this.grp = new System.Windows.Forms.GroupBox();
            this.chkTime = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkLng = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkLat = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkTemp = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkDirection = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkPlanet = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkTurn = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkElevation = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkKeySignal = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkSpeed = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkBrake = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.btnFolder = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.btnExport = new DevComponents.DotNetBar.ButtonX();
            this.chkbOpenAfterExport = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.panel1.SuspendLayout();
            this.grp.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(87)))), ((int)(((byte)(109)))));
            this.panel1.Controls.Add(this.lblRunning);
            this.panel1.Controls.Add(this.grp);
            this.panel1.Controls.Add(this.btnFolder);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.btnExport);
            this.panel1.Controls.Add(this.chkbOpenAfterExport);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(409, 161);
            this.panel1.TabIndex = 0;
            // 
            // lblRunning
            // 
            this.lblRunning.Image = global::RePlay.Properties.Resources.labelDoing_Image;
            this.lblRunning.Location = new System.Drawing.Point(160, 129);
            this.lblRunning.Name = "lblRunning";
            this.lblRunning.Size = new System.Drawing.Size(41, 32);
            this.lblRunning.TabIndex = 3;
            // 
            // grp
            // 
            this.grp.Controls.Add(this.chkTime);
            this.grp.Controls.Add(this.chkLng);
            this.grp.Controls.Add(this.chkLat);
            this.grp.Controls.Add(this.chkTemp);
            this.grp.Controls.Add(this.chkDirection);
            this.grp.Controls.Add(this.chkPlanet);
            this.grp.Controls.Add(this.chkTurn);
            this.grp.Controls.Add(this.chkElevation);
            this.grp.Controls.Add(this.chkKeySignal);
            this.grp.Controls.Add(this.chkSpeed);
            this.grp.Controls.Add(this.chkBrake);
            this.grp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.grp.ForeColor = System.Drawing.Color.White;
            this.grp.Location = new System.Drawing.Point(3, -4);
            this.grp.Name = "grp";
            this.grp.Size = new System.Drawing.Size(403, 132);
            this.grp.TabIndex = 2;
            this.grp.TabStop = false;
            // 
            // chkTime
            // 
            this.chkTime.BackgroundStyle.Class = "";
            this.chkTime.Checked = true;
            this.chkTime.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkTime.CheckValue = "Y";
            this.chkTime.FocusCuesEnabled = false;
            this.chkTime.Location = new System.Drawing.Point(6, 20);
            this.chkTime.Name = "chkTime";
            this.chkTime.Size = new System.Drawing.Size(100, 23);
            this.chkTime.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkTime.TabIndex = 0;
            this.chkTime.Text = "时间";
            this.chkTime.TextColor = System.Drawing.Color.White;
            // 
            // chkLng
            // 
            this.chkLng.BackgroundStyle.Class = "";
            this.chkLng.Checked = true;
            this.chkLng.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkLng.CheckValue = "Y";
            this.chkLng.FocusCuesEnabled = false;
            this.chkLng.Location = new System.Drawing.Point(6, 49);
            this.chkLng.Name = "chkLng";
            this.chkLng.Size = new System.Drawing.Size(100, 23);
            this.chkLng.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkLng.TabIndex = 0;
            this.chkLng.Text = "经度";
            this.chkLng.TextColor = System.Drawing.Color.White;
            // 
            // chkLat
            // 
            this.chkLat.BackgroundStyle.Class = "";
            this.chkLat.Checked = true;
            this.chkLat.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkLat.CheckValue = "Y";
            this.chkLat.FocusCuesEnabled = false;
            this.chkLat.Location = new System.Drawing.Point(6, 78);
            this.chkLat.Name = "chkLat";
            this.chkLat.Size = new System.Drawing.Size(100, 23);
            this.chkLat.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkLat.TabIndex = 0;
            this.chkLat.Text = "纬度";
            this.chkLat.TextColor = System.Drawing.Color.White;
            // 
            // chkTemp
            // 
            this.chkTemp.BackgroundStyle.Class = "";
            this.chkTemp.Checked = true;
            this.chkTemp.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkTemp.CheckValue = "Y";
            this.chkTemp.FocusCuesEnabled = false;
            this.chkTemp.Location = new System.Drawing.Point(299, 78);
            this.chkTemp.Name = "chkTemp";
            this.chkTemp.Size = new System.Drawing.Size(100, 23);
            this.chkTemp.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkTemp.TabIndex = 0;
            this.chkTemp.Text = "温度";
            this.chkTemp.TextColor = System.Drawing.Color.White;
            // 
            // chkDirection
            // 
            this.chkDirection.BackgroundStyle.Class = "";
            this.chkDirection.Checked = true;
            this.chkDirection.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDirection.CheckValue = "Y";
            this.chkDirection.FocusCuesEnabled = false;
            this.chkDirection.Location = new System.Drawing.Point(6, 107);
            this.chkDirection.Name = "chkDirection";
            this.chkDirection.Size = new System.Drawing.Size(100, 23);
            this.chkDirection.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkDirection.TabIndex = 0;
            this.chkDirection.Text = "方向";
            this.chkDirection.TextColor = System.Drawing.Color.White;
            // 
            // chkPlanet
            // 
            this.chkPlanet.BackgroundStyle.Class = "";
            this.chkPlanet.Checked = true;
            this.chkPlanet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkPlanet.CheckValue = "Y";
            this.chkPlanet.FocusCuesEnabled = false;
            this.chkPlanet.Location = new System.Drawing.Point(299, 49);
            this.chkPlanet.Name = "chkPlanet";
            this.chkPlanet.Size = new System.Drawing.Size(100, 23);
            this.chkPlanet.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkPlanet.TabIndex = 0;
            this.chkPlanet.Text = "卫星数";
            this.chkPlanet.TextColor = System.Drawing.Color.White;
            // 
            // chkTurn
            // 
            this.chkTurn.BackgroundStyle.Class = "";
            this.chkTurn.Checked = true;
            this.chkTurn.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkTurn.CheckValue = "Y";
            this.chkTurn.FocusCuesEnabled = false;
            this.chkTurn.Location = new System.Drawing.Point(148, 20);
            this.chkTurn.Name = "chkTurn";
            this.chkTurn.Size = new System.Drawing.Size(100, 23);
            this.chkTurn.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkTurn.TabIndex = 0;
            this.chkTurn.Text = "转向";
            this.chkTurn.TextColor = System.Drawing.Color.White;
            // 
            // chkElevation
            // 
            this.chkElevation.BackgroundStyle.Class = "";
            this.chkElevation.Checked = true;
            this.chkElevation.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkElevation.CheckValue = "Y";
            this.chkElevation.FocusCuesEnabled = false;
            this.chkElevation.Location = new System.Drawing.Point(299, 20);
            this.chkElevation.Name = "chkElevation";
            this.chkElevation.Size = new System.Drawing.Size(100, 23);
            this.chkElevation.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkElevation.TabIndex = 0;
            this.chkElevation.Text = "海拔";
            this.chkElevation.TextColor = System.Drawing.Color.White;
            // 
            // chkKeySignal
            // 
            this.chkKeySignal.BackgroundStyle.Class = "";
            this.chkKeySignal.Checked = true;
            this.chkKeySignal.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkKeySignal.CheckValue = "Y";
            this.chkKeySignal.FocusCuesEnabled = false;
            this.chkKeySignal.Location = new System.Drawing.Point(148, 49);
            this.chkKeySignal.Name = "chkKeySignal";
            this.chkKeySignal.Size = new System.Drawing.Size(100, 23);
            this.chkKeySignal.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkKeySignal.TabIndex = 0;
            this.chkKeySignal.Text = "钥匙信号";
            this.chkKeySignal.TextColor = System.Drawing.Color.White;
            // 
            // chkSpeed
            // 
            this.chkSpeed.BackgroundStyle.Class = "";
            this.chkSpeed.Checked = true;
            this.chkSpeed.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSpeed.CheckValue = "Y";
            this.chkSpeed.FocusCuesEnabled = false;
            this.chkSpeed.Location = new System.Drawing.Point(148, 107);
            this.chkSpeed.Name = "chkSpeed";
            this.chkSpeed.Size = new System.Drawing.Size(100, 23);
            this.chkSpeed.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkSpeed.TabIndex = 0;
            this.chkSpeed.Text = "速度";
            this.chkSpeed.TextColor = System.Drawing.Color.White;
            // 
            // chkBrake
            // 
            this.chkBrake.BackgroundStyle.Class = "";
            this.chkBrake.Checked = true;
            this.chkBrake.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkBrake.CheckValue = "Y";
            this.chkBrake.FocusCuesEnabled = false;
            this.chkBrake.Location = new System.Drawing.Point(148, 78);
            this.chkBrake.Name = "chkBrake";
            this.chkBrake.Size = new System.Drawing.Size(100, 23);
            this.chkBrake.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkBrake.TabIndex = 0;
            this.chkBrake.Text = "刹车信号";
            this.chkBrake.TextColor = System.Drawing.Color.White;
            // 
            // btnFolder
            // 
            this.btnFolder.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnFolder.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnFolder.FocusCuesEnabled = false;
            this.btnFolder.ForeColor = System.Drawing.Color.White;
            this.btnFolder.Location = new System.Drawing.Point(340, 134);
            this.btnFolder.Name = "btnFolder";
            this.btnFolder.Size = new System.Drawing.Size(65, 23);
            this.btnFolder.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnFolder.TabIndex = 1;
            this.btnFolder.Text = "目录";
            this.btnFolder.Click += new System.EventHandler(this.btnFolder_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FocusCuesEnabled = false;
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.Location = new System.Drawing.Point(273, 134);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(65, 23);
            this.btnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "取消";
            // 
            // btnExport
            // 
            this.btnExport.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnExport.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnExport.FocusCuesEnabled = false;
            this.btnExport.ForeColor = System.Drawing.Color.White;
            this.btnExport.Location = new System.Drawing.Point(206, 134);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(65, 23);
            this.btnExport.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnExport.TabIndex = 1;
            this.btnExport.Text = "导出...";
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // chkbOpenAfterExport
            // 
            this.chkbOpenAfterExport.BackgroundStyle.Class = "";
            this.chkbOpenAfterExport.FocusCuesEnabled = false;
            this.chkbOpenAfterExport.Location = new System.Drawing.Point(9, 134);
            this.chkbOpenAfterExport.Name = "chkbOpenAfterExport";
            this.chkbOpenAfterExport.Size = new System.Drawing.Size(145, 23);
            this.chkbOpenAfterExport.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkbOpenAfterExport.TabIndex = 0;
            this.chkbOpenAfterExport.Text = "导出后打开";
            this.chkbOpenAfterExport.TextColor = System.Drawing.Color.White;
            // 
            // FormGPXExport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(409, 161);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(415, 185);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(415, 185);
            this.Name = "FormGPXExport";
            this.ShowIcon = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "GPS信息导出到Excel";
            this.Load += new System.EventHandler(this.FormGPXExport_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormGPXExport_FormClosing);
            this.panel1.ResumeLayout(false);
            this.grp.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel1;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkTime;
        private DevComponents.DotNetBar.ButtonX btnExport;
        private DevComponents.DotNetBar.ButtonX btnCancel;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkTemp;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkPlanet;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkElevation;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkSpeed;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkBrake;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkKeySignal;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkTurn;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkDirection;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkLat;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkLng;
        private System.Windows.Forms.GroupBox grp;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkbOpenAfterExport;
        private System.Windows.Forms.Label lblRunning;
        private DevComponents.DotNetBar.ButtonX btnFolder;
    }
}
