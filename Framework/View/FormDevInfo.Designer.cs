namespace Framework.View
{
    partial class FormDevInfo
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblDevID = new DevComponents.DotNetBar.LabelX();
            this.txbDevID = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblDeviceNum = new DevComponents.DotNetBar.LabelX();
            this.txbDeviceNum = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblCompany = new DevComponents.DotNetBar.LabelX();
            this.txbCompany = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblLicenseNum = new DevComponents.DotNetBar.LabelX();
            this.txbLicenseNum = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblDriver = new DevComponents.DotNetBar.LabelX();
            this.txbDriver = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblLineNum = new DevComponents.DotNetBar.LabelX();
            this.txbLineNum = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnGet = new DevComponents.DotNetBar.ButtonX();
            this.btnSet = new DevComponents.DotNetBar.ButtonX();
            this.btnExit = new DevComponents.DotNetBar.ButtonX();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(87)))), ((int)(((byte)(109)))));
            this.panel1.Controls.Add(this.lblDevID);
            this.panel1.Controls.Add(this.txbDevID);
            this.panel1.Controls.Add(this.lblDeviceNum);
            this.panel1.Controls.Add(this.txbDeviceNum);
            this.panel1.Controls.Add(this.lblCompany);
            this.panel1.Controls.Add(this.txbCompany);
            this.panel1.Controls.Add(this.lblLicenseNum);
            this.panel1.Controls.Add(this.txbLicenseNum);
            this.panel1.Controls.Add(this.lblDriver);
            this.panel1.Controls.Add(this.txbDriver);
            this.panel1.Controls.Add(this.lblLineNum);
            this.panel1.Controls.Add(this.txbLineNum);
            this.panel1.Controls.Add(this.btnGet);
            this.panel1.Controls.Add(this.btnSet);
            this.panel1.Controls.Add(this.btnExit);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(360, 197);
            this.panel1.TabIndex = 0;
            // 
            // lblDevID
            // 
            this.lblDevID.AutoSize = true;
            this.lblDevID.ForeColor = System.Drawing.Color.White;
            this.lblDevID.Location = new System.Drawing.Point(9, 12);
            this.lblDevID.Name = "lblDevID";
            this.lblDevID.Text = "设备ID";
            // 
            // txbDevID
            // 
            this.txbDevID.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.txbDevID.Enabled = false;
            this.txbDevID.Border.Class = "TextBoxBorder";
            this.txbDevID.Location = new System.Drawing.Point(114, 11);
            this.txbDevID.Name = "txbDevID";
            this.txbDevID.Size = new System.Drawing.Size(237, 21);
            this.txbDevID.TabIndex = 0;
            // 
            // lblDeviceNum
            // 
            this.lblDeviceNum.AutoSize = true;
            this.lblDeviceNum.ForeColor = System.Drawing.Color.White;
            this.lblDeviceNum.Location = new System.Drawing.Point(9, 37);
            this.lblDeviceNum.Name = "lblDeviceNum";
            this.lblDeviceNum.Text = "设备编号";
            // 
            // txbDeviceNum
            // 
            this.txbDeviceNum.Border.Class = "TextBoxBorder";
            this.txbDeviceNum.Location = new System.Drawing.Point(114, 36);
            this.txbDeviceNum.MaxLength = 19;
            this.txbDeviceNum.Name = "txbDeviceNum";
            this.txbDeviceNum.Size = new System.Drawing.Size(237, 21);
            this.txbDeviceNum.TabIndex = 1;
            // 
            // lblCompany
            // 
            this.lblCompany.AutoSize = true;
            this.lblCompany.ForeColor = System.Drawing.Color.White;
            this.lblCompany.Location = new System.Drawing.Point(9, 62);
            this.lblCompany.Name = "lblCompany";
            this.lblCompany.Text = "公司名称";
            // 
            // txbCompany
            // 
            this.txbCompany.Border.Class = "TextBoxBorder";
            this.txbCompany.Location = new System.Drawing.Point(114, 61);
            this.txbCompany.MaxLength = 19;
            this.txbCompany.Name = "txbCompany";
            this.txbCompany.Size = new System.Drawing.Size(237, 21);
            this.txbCompany.TabIndex = 2;
            // 
            // lblLicenseNum
            // 
            this.lblLicenseNum.AutoSize = true;
            this.lblLicenseNum.ForeColor = System.Drawing.Color.White;
            this.lblLicenseNum.Location = new System.Drawing.Point(9, 87);
            this.lblLicenseNum.Name = "lblLicenseNum";
            this.lblLicenseNum.Text = "车牌号";
            // 
            // txbLicenseNum
            // 
            this.txbLicenseNum.Border.Class = "TextBoxBorder";
            this.txbLicenseNum.Location = new System.Drawing.Point(114, 86);
            this.txbLicenseNum.MaxLength = 19;
            this.txbLicenseNum.Name = "txbLicenseNum";
            this.txbLicenseNum.Size = new System.Drawing.Size(237, 21);
            this.txbLicenseNum.TabIndex = 3;
            // 
            // lblDriver
            // 
            this.lblDriver.AutoSize = true;
            this.lblDriver.ForeColor = System.Drawing.Color.White;
            this.lblDriver.Location = new System.Drawing.Point(9, 112);
            this.lblDriver.Name = "lblDriver";
            this.lblDriver.Text = "司机";
            // 
            // txbDriver
            // 
            this.txbDriver.Border.Class = "TextBoxBorder";
            this.txbDriver.Location = new System.Drawing.Point(114, 111);
            this.txbDriver.MaxLength = 19;
            this.txbDriver.Name = "txbDriver";
            this.txbDriver.Size = new System.Drawing.Size(237, 21);
            this.txbDriver.TabIndex = 4;
            // 
            // lblLineNum
            // 
            this.lblLineNum.AutoSize = true;
            this.lblLineNum.ForeColor = System.Drawing.Color.White;
            this.lblLineNum.Location = new System.Drawing.Point(9, 137);
            this.lblLineNum.Name = "lblLineNum";
            this.lblLineNum.Text = "线路号";
            // 
            // txbLineNum
            // 
            this.txbLineNum.Border.Class = "TextBoxBorder";
            this.txbLineNum.Location = new System.Drawing.Point(114, 136);
            this.txbLineNum.MaxLength = 9;
            this.txbLineNum.Name = "txbLineNum";
            this.txbLineNum.Size = new System.Drawing.Size(237, 21);
            this.txbLineNum.TabIndex = 5;
            // 
            // btnGet
            // 
            this.btnGet.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnGet.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnGet.FocusCuesEnabled = false;
            this.btnGet.Location = new System.Drawing.Point(114, 168);
            this.btnGet.Name = "btnGet";
            this.btnGet.Size = new System.Drawing.Size(75, 23);
            this.btnGet.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnGet.TabIndex = 6;
            this.btnGet.Text = "获取";
            this.btnGet.Click += new System.EventHandler(this.btnGet_Click);
            // 
            // btnSet
            // 
            this.btnSet.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSet.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnSet.FocusCuesEnabled = false;
            this.btnSet.Location = new System.Drawing.Point(195, 168);
            this.btnSet.Name = "btnSet";
            this.btnSet.Size = new System.Drawing.Size(75, 23);
            this.btnSet.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnSet.TabIndex = 7;
            this.btnSet.Text = "设置";
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
            // 
            // btnExit
            // 
            this.btnExit.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnExit.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnExit.FocusCuesEnabled = false;
            this.btnExit.Location = new System.Drawing.Point(276, 168);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(75, 23);
            this.btnExit.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnExit.TabIndex = 8;
            this.btnExit.Text = "关闭";
            // 
            // FormDevInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(360, 197);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormDevInfo";
            this.ShowIcon = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "设备信息";
            this.Load += new System.EventHandler(this.FormDevInfo_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private DevComponents.DotNetBar.LabelX lblDevID;
        private DevComponents.DotNetBar.Controls.TextBoxX txbDevID;
        private DevComponents.DotNetBar.LabelX lblDeviceNum;
        private DevComponents.DotNetBar.Controls.TextBoxX txbDeviceNum;
        private DevComponents.DotNetBar.LabelX lblCompany;
        private DevComponents.DotNetBar.Controls.TextBoxX txbCompany;
        private DevComponents.DotNetBar.LabelX lblLicenseNum;
        private DevComponents.DotNetBar.Controls.TextBoxX txbLicenseNum;
        private DevComponents.DotNetBar.LabelX lblDriver;
        private DevComponents.DotNetBar.Controls.TextBoxX txbDriver;
        private DevComponents.DotNetBar.LabelX lblLineNum;
        private DevComponents.DotNetBar.Controls.TextBoxX txbLineNum;
        private DevComponents.DotNetBar.ButtonX btnGet;
        private DevComponents.DotNetBar.ButtonX btnSet;
        private DevComponents.DotNetBar.ButtonX btnExit;
    }
}
