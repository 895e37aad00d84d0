namespace Framework.View
{
    partial class FormDevNet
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
            this.lblWifiPort = new DevComponents.DotNetBar.LabelX();
            this.lblWifiIP = new DevComponents.DotNetBar.LabelX();
            this.lbl3GPort = new DevComponents.DotNetBar.LabelX();
            this.lbl3GIP = new DevComponents.DotNetBar.LabelX();
            this.lblDomainName = new DevComponents.DotNetBar.LabelX();
            this.lblAddressType = new DevComponents.DotNetBar.LabelX();
            this.txbDevID = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txbWifiPort = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txbWifiIP = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txb3GPort = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txb3GIP = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txbDomainName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.cbAddressType = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cbiIP = new DevComponents.Editors.ComboItem();
            this.cbiDomainName = new DevComponents.Editors.ComboItem();
            this.btnSet = new DevComponents.DotNetBar.ButtonX();
            this.btnExit = new DevComponents.DotNetBar.ButtonX();
            this.btnGet = new DevComponents.DotNetBar.ButtonX();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(87)))), ((int)(((byte)(109)))));
            this.panel1.Controls.Add(this.lblDevID);
            this.panel1.Controls.Add(this.lblWifiPort);
            this.panel1.Controls.Add(this.lblWifiIP);
            this.panel1.Controls.Add(this.lbl3GPort);
            this.panel1.Controls.Add(this.lbl3GIP);
            this.panel1.Controls.Add(this.lblDomainName);
            this.panel1.Controls.Add(this.lblAddressType);
            this.panel1.Controls.Add(this.txbDevID);
            this.panel1.Controls.Add(this.txbWifiPort);
            this.panel1.Controls.Add(this.txbWifiIP);
            this.panel1.Controls.Add(this.txb3GPort);
            this.panel1.Controls.Add(this.txb3GIP);
            this.panel1.Controls.Add(this.txbDomainName);
            this.panel1.Controls.Add(this.cbAddressType);
            this.panel1.Controls.Add(this.btnSet);
            this.panel1.Controls.Add(this.btnExit);
            this.panel1.Controls.Add(this.btnGet);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(360, 222);
            this.panel1.TabIndex = 0;
            // 
            // lblDevID
            // 
            this.lblDevID.AutoSize = true;
            this.lblDevID.BackgroundStyle.Class = "";
            this.lblDevID.ForeColor = System.Drawing.Color.White;
            this.lblDevID.Location = new System.Drawing.Point(9, 12);
            this.lblDevID.Name = "lblDevID";
            this.lblDevID.Size = new System.Drawing.Size(46, 18);
            this.lblDevID.TabIndex = 8;
            this.lblDevID.Text = "设备ID";
            // 
            // lblWifiPort
            // 
            this.lblWifiPort.AutoSize = true;
            this.lblWifiPort.BackgroundStyle.Class = "";
            this.lblWifiPort.ForeColor = System.Drawing.Color.White;
            this.lblWifiPort.Location = new System.Drawing.Point(9, 162);
            this.lblWifiPort.Name = "lblWifiPort";
            this.lblWifiPort.Size = new System.Drawing.Size(58, 18);
            this.lblWifiPort.TabIndex = 8;
            this.lblWifiPort.Text = "Wifi 端口";
            // 
            // lblWifiIP
            // 
            this.lblWifiIP.AutoSize = true;
            this.lblWifiIP.BackgroundStyle.Class = "";
            this.lblWifiIP.ForeColor = System.Drawing.Color.White;
            this.lblWifiIP.Location = new System.Drawing.Point(9, 138);
            this.lblWifiIP.Name = "lblWifiIP";
            this.lblWifiIP.Size = new System.Drawing.Size(42, 17);
            this.lblWifiIP.TabIndex = 8;
            this.lblWifiIP.Text = "Wifi IP";
            // 
            // lbl3GPort
            // 
            this.lbl3GPort.AutoSize = true;
            this.lbl3GPort.BackgroundStyle.Class = "";
            this.lbl3GPort.ForeColor = System.Drawing.Color.White;
            this.lbl3GPort.Location = new System.Drawing.Point(9, 112);
            this.lbl3GPort.Name = "lbl3GPort";
            this.lbl3GPort.Size = new System.Drawing.Size(54, 18);
            this.lbl3GPort.TabIndex = 8;
            this.lbl3GPort.Text = "3G 端口";
            // 
            // lbl3GIP
            // 
            this.lbl3GIP.AutoSize = true;
            this.lbl3GIP.BackgroundStyle.Class = "";
            this.lbl3GIP.ForeColor = System.Drawing.Color.White;
            this.lbl3GIP.Location = new System.Drawing.Point(9, 88);
            this.lbl3GIP.Name = "lbl3GIP";
            this.lbl3GIP.Size = new System.Drawing.Size(38, 17);
            this.lbl3GIP.TabIndex = 8;
            this.lbl3GIP.Text = "3G IP";
            // 
            // lblDomainName
            // 
            this.lblDomainName.AutoSize = true;
            this.lblDomainName.BackgroundStyle.Class = "";
            this.lblDomainName.ForeColor = System.Drawing.Color.White;
            this.lblDomainName.Location = new System.Drawing.Point(9, 62);
            this.lblDomainName.Name = "lblDomainName";
            this.lblDomainName.Size = new System.Drawing.Size(74, 18);
            this.lblDomainName.TabIndex = 8;
            this.lblDomainName.Text = "服务器域名";
            // 
            // lblAddressType
            // 
            this.lblAddressType.AutoSize = true;
            this.lblAddressType.BackgroundStyle.Class = "";
            this.lblAddressType.ForeColor = System.Drawing.Color.White;
            this.lblAddressType.Location = new System.Drawing.Point(9, 37);
            this.lblAddressType.Name = "lblAddressType";
            this.lblAddressType.Size = new System.Drawing.Size(61, 18);
            this.lblAddressType.TabIndex = 8;
            this.lblAddressType.Text = "地址类型";
            // 
            // txbDevID
            // 
            this.txbDevID.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.txbDevID.Border.Class = "TextBoxBorder";
            this.txbDevID.Border.CornerDiameter = 1;
            this.txbDevID.Enabled = false;
            this.txbDevID.Location = new System.Drawing.Point(114, 11);
            this.txbDevID.Name = "txbDevID";
            this.txbDevID.Size = new System.Drawing.Size(237, 21);
            this.txbDevID.TabIndex = 0;
            // 
            // txbWifiPort
            // 
            this.txbWifiPort.Border.Class = "TextBoxBorder";
            this.txbWifiPort.Border.CornerDiameter = 1;
            this.txbWifiPort.Location = new System.Drawing.Point(114, 161);
            this.txbWifiPort.Name = "txbWifiPort";
            this.txbWifiPort.Size = new System.Drawing.Size(237, 21);
            this.txbWifiPort.TabIndex = 6;
            // 
            // txbWifiIP
            // 
            this.txbWifiIP.Border.Class = "TextBoxBorder";
            this.txbWifiIP.Border.CornerDiameter = 1;
            this.txbWifiIP.Location = new System.Drawing.Point(114, 136);
            this.txbWifiIP.Name = "txbWifiIP";
            this.txbWifiIP.Size = new System.Drawing.Size(237, 21);
            this.txbWifiIP.TabIndex = 5;
            // 
            // txb3GPort
            // 
            this.txb3GPort.Border.Class = "TextBoxBorder";
            this.txb3GPort.Border.CornerDiameter = 1;
            this.txb3GPort.Location = new System.Drawing.Point(114, 111);
            this.txb3GPort.Name = "txb3GPort";
            this.txb3GPort.Size = new System.Drawing.Size(237, 21);
            this.txb3GPort.TabIndex = 4;
            // 
            // txb3GIP
            // 
            this.txb3GIP.Border.Class = "TextBoxBorder";
            this.txb3GIP.Border.CornerDiameter = 1;
            this.txb3GIP.Location = new System.Drawing.Point(114, 86);
            this.txb3GIP.Name = "txb3GIP";
            this.txb3GIP.Size = new System.Drawing.Size(237, 21);
            this.txb3GIP.TabIndex = 3;
            // 
            // txbDomainName
            // 
            this.txbDomainName.Border.Class = "TextBoxBorder";
            this.txbDomainName.Border.CornerDiameter = 1;
            this.txbDomainName.Location = new System.Drawing.Point(114, 61);
            this.txbDomainName.Name = "txbDomainName";
            this.txbDomainName.Size = new System.Drawing.Size(237, 21);
            this.txbDomainName.TabIndex = 2;
            // 
            // cbAddressType
            // 
            this.cbAddressType.DisplayMember = "Text";
            this.cbAddressType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbAddressType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAddressType.FocusCuesEnabled = false;
            this.cbAddressType.ForeColor = System.Drawing.Color.Black;
            this.cbAddressType.FormattingEnabled = true;
            this.cbAddressType.ItemHeight = 15;
            this.cbAddressType.Items.AddRange(new object[] {
            this.cbiIP,
            this.cbiDomainName});
            this.cbAddressType.Location = new System.Drawing.Point(114, 36);
            this.cbAddressType.Name = "cbAddressType";
            this.cbAddressType.Size = new System.Drawing.Size(237, 21);
            this.cbAddressType.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbAddressType.TabIndex = 1;
            // 
            // cbiIP
            // 
            this.cbiIP.Text = "IP";
            // 
            // cbiDomainName
            // 
            this.cbiDomainName.Text = "域名";
            // 
            // btnSet
            // 
            this.btnSet.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSet.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnSet.FocusCuesEnabled = false;
            this.btnSet.Location = new System.Drawing.Point(195, 193);
            this.btnSet.Name = "btnSet";
            this.btnSet.Size = new System.Drawing.Size(75, 23);
            this.btnSet.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnSet.TabIndex = 8;
            this.btnSet.Text = "设置";
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
            // 
            // btnExit
            // 
            this.btnExit.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnExit.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnExit.FocusCuesEnabled = false;
            this.btnExit.Location = new System.Drawing.Point(276, 193);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(75, 23);
            this.btnExit.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnExit.TabIndex = 9;
            this.btnExit.Text = "关闭";
            // 
            // btnGet
            // 
            this.btnGet.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnGet.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnGet.FocusCuesEnabled = false;
            this.btnGet.Location = new System.Drawing.Point(114, 193);
            this.btnGet.Name = "btnGet";
            this.btnGet.Size = new System.Drawing.Size(75, 23);
            this.btnGet.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnGet.TabIndex = 7;
            this.btnGet.Text = "获取";
            this.btnGet.Click += new System.EventHandler(this.btnGet_Click);
            // 
            // FormDevNet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(360, 222);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(366, 246);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(366, 246);
            this.Name = "FormDevNet";
            this.ShowIcon = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "设备中心网络";
            this.Load += new System.EventHandler(this.FormDevNet_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private DevComponents.DotNetBar.ButtonX btnGet;
        private DevComponents.DotNetBar.ButtonX btnSet;
        private DevComponents.DotNetBar.ButtonX btnExit;
        private DevComponents.DotNetBar.Controls.TextBoxX txbDomainName;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbAddressType;
        private DevComponents.DotNetBar.LabelX lblWifiPort;
        private DevComponents.DotNetBar.LabelX lblWifiIP;
        private DevComponents.DotNetBar.LabelX lbl3GPort;
        private DevComponents.DotNetBar.LabelX lbl3GIP;
        private DevComponents.DotNetBar.LabelX lblDomainName;
        private DevComponents.DotNetBar.LabelX lblAddressType;
        private DevComponents.DotNetBar.Controls.TextBoxX txbWifiPort;
        private DevComponents.DotNetBar.Controls.TextBoxX txbWifiIP;
        private DevComponents.DotNetBar.Controls.TextBoxX txb3GPort;
        private DevComponents.DotNetBar.Controls.TextBoxX txb3GIP;
        private DevComponents.Editors.ComboItem cbiIP;
        private DevComponents.Editors.ComboItem cbiDomainName;
        private DevComponents.DotNetBar.LabelX lblDevID;
        private DevComponents.DotNetBar.Controls.TextBoxX txbDevID;
    }
}
