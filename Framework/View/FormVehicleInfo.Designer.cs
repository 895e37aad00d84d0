namespace Framework.View
{
    partial class FormVehicleInfo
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
            this.lblDevName = new DevComponents.DotNetBar.LabelX();
            this.txbDevName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblDevID = new DevComponents.DotNetBar.LabelX();
            this.txbDevID = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblPlateNum = new DevComponents.DotNetBar.LabelX();
            this.txbPlateNum = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblVehicleID = new DevComponents.DotNetBar.LabelX();
            this.txbVehicleID = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblVehicleType = new DevComponents.DotNetBar.LabelX();
            this.txbVehicleType = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblCompany = new DevComponents.DotNetBar.LabelX();
            this.txbCompany = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblTeam = new DevComponents.DotNetBar.LabelX();
            this.txbTeam = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblLine = new DevComponents.DotNetBar.LabelX();
            this.txbLine = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblDriver = new DevComponents.DotNetBar.LabelX();
            this.txbDriver = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblSex = new DevComponents.DotNetBar.LabelX();
            this.txbSex = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblStaffNum = new DevComponents.DotNetBar.LabelX();
            this.txbStaffNum = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblPhone = new DevComponents.DotNetBar.LabelX();
            this.txbPhone = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblNet = new DevComponents.DotNetBar.LabelX();
            this.txbNet = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblStatus = new DevComponents.DotNetBar.LabelX();
            this.btnClose = new DevComponents.DotNetBar.ButtonX();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(87)))), ((int)(((byte)(109)))));
            this.panel1.Controls.Add(this.lblDevName);
            this.panel1.Controls.Add(this.txbDevName);
            this.panel1.Controls.Add(this.lblDevID);
            this.panel1.Controls.Add(this.txbDevID);
            this.panel1.Controls.Add(this.lblPlateNum);
            this.panel1.Controls.Add(this.txbPlateNum);
            this.panel1.Controls.Add(this.lblVehicleID);
            this.panel1.Controls.Add(this.txbVehicleID);
            this.panel1.Controls.Add(this.lblVehicleType);
            this.panel1.Controls.Add(this.txbVehicleType);
            this.panel1.Controls.Add(this.lblCompany);
            this.panel1.Controls.Add(this.txbCompany);
            this.panel1.Controls.Add(this.lblTeam);
            this.panel1.Controls.Add(this.txbTeam);
            this.panel1.Controls.Add(this.lblLine);
            this.panel1.Controls.Add(this.txbLine);
            this.panel1.Controls.Add(this.lblDriver);
            this.panel1.Controls.Add(this.txbDriver);
            this.panel1.Controls.Add(this.lblSex);
            this.panel1.Controls.Add(this.txbSex);
            this.panel1.Controls.Add(this.lblStaffNum);
            this.panel1.Controls.Add(this.txbStaffNum);
            this.panel1.Controls.Add(this.lblPhone);
            this.panel1.Controls.Add(this.txbPhone);
            this.panel1.Controls.Add(this.lblNet);
            this.panel1.Controls.Add(this.txbNet);
            this.panel1.Controls.Add(this.lblStatus);
            this.panel1.Controls.Add(this.btnClose);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(466, 236);
            this.panel1.TabIndex = 0;
            // 
            // lblDevName
            // 
            this.lblDevName.AutoSize = true;
            this.lblDevName.ForeColor = System.Drawing.Color.White;
            this.lblDevName.Location = new System.Drawing.Point(9, 14);
            this.lblDevName.Name = "lblDevName";
            this.lblDevName.Text = "设备名称";
            // 
            // txbDevName
            // 
            this.txbDevName.Border.Class = "TextBoxBorder";
            this.txbDevName.Location = new System.Drawing.Point(90, 12);
            this.txbDevName.Name = "txbDevName";
            this.txbDevName.ReadOnly = true;
            this.txbDevName.Size = new System.Drawing.Size(140, 21);
            this.txbDevName.TabIndex = 0;
            // 
            // lblDevID
            // 
            this.lblDevID.AutoSize = true;
            this.lblDevID.ForeColor = System.Drawing.Color.White;
            this.lblDevID.Location = new System.Drawing.Point(9, 41);
            this.lblDevID.Name = "lblDevID";
            this.lblDevID.Text = "设备ID";
            // 
            // txbDevID
            // 
            this.txbDevID.Border.Class = "TextBoxBorder";
            this.txbDevID.Location = new System.Drawing.Point(90, 39);
            this.txbDevID.Name = "txbDevID";
            this.txbDevID.ReadOnly = true;
            this.txbDevID.Size = new System.Drawing.Size(140, 21);
            this.txbDevID.TabIndex = 1;
            // 
            // lblPlateNum
            // 
            this.lblPlateNum.AutoSize = true;
            this.lblPlateNum.ForeColor = System.Drawing.Color.White;
            this.lblPlateNum.Location = new System.Drawing.Point(9, 68);
            this.lblPlateNum.Name = "lblPlateNum";
            this.lblPlateNum.Text = "车牌号";
            // 
            // txbPlateNum
            // 
            this.txbPlateNum.Border.Class = "TextBoxBorder";
            this.txbPlateNum.Location = new System.Drawing.Point(90, 66);
            this.txbPlateNum.Name = "txbPlateNum";
            this.txbPlateNum.ReadOnly = true;
            this.txbPlateNum.Size = new System.Drawing.Size(140, 21);
            this.txbPlateNum.TabIndex = 2;
            // 
            // lblVehicleID
            // 
            this.lblVehicleID.AutoSize = true;
            this.lblVehicleID.ForeColor = System.Drawing.Color.White;
            this.lblVehicleID.Location = new System.Drawing.Point(9, 95);
            this.lblVehicleID.Name = "lblVehicleID";
            this.lblVehicleID.Text = "车辆编号";
            // 
            // txbVehicleID
            // 
            this.txbVehicleID.Border.Class = "TextBoxBorder";
            this.txbVehicleID.Location = new System.Drawing.Point(90, 93);
            this.txbVehicleID.Name = "txbVehicleID";
            this.txbVehicleID.ReadOnly = true;
            this.txbVehicleID.Size = new System.Drawing.Size(140, 21);
            this.txbVehicleID.TabIndex = 3;
            // 
            // lblVehicleType
            // 
            this.lblVehicleType.AutoSize = true;
            this.lblVehicleType.ForeColor = System.Drawing.Color.White;
            this.lblVehicleType.Location = new System.Drawing.Point(9, 122);
            this.lblVehicleType.Name = "lblVehicleType";
            this.lblVehicleType.Text = "车辆类型";
            // 
            // txbVehicleType
            // 
            this.txbVehicleType.Border.Class = "TextBoxBorder";
            this.txbVehicleType.Location = new System.Drawing.Point(90, 120);
            this.txbVehicleType.Name = "txbVehicleType";
            this.txbVehicleType.ReadOnly = true;
            this.txbVehicleType.Size = new System.Drawing.Size(140, 21);
            this.txbVehicleType.TabIndex = 4;
            // 
            // lblCompany
            // 
            this.lblCompany.AutoSize = true;
            this.lblCompany.ForeColor = System.Drawing.Color.White;
            this.lblCompany.Location = new System.Drawing.Point(9, 149);
            this.lblCompany.Name = "lblCompany";
            this.lblCompany.Text = "公司";
            // 
            // txbCompany
            // 
            this.txbCompany.Border.Class = "TextBoxBorder";
            this.txbCompany.Location = new System.Drawing.Point(90, 147);
            this.txbCompany.Name = "txbCompany";
            this.txbCompany.ReadOnly = true;
            this.txbCompany.Size = new System.Drawing.Size(140, 21);
            this.txbCompany.TabIndex = 5;
            // 
            // lblTeam
            // 
            this.lblTeam.AutoSize = true;
            this.lblTeam.ForeColor = System.Drawing.Color.White;
            this.lblTeam.Location = new System.Drawing.Point(9, 176);
            this.lblTeam.Name = "lblTeam";
            this.lblTeam.Text = "车队";
            // 
            // txbTeam
            // 
            this.txbTeam.Border.Class = "TextBoxBorder";
            this.txbTeam.Location = new System.Drawing.Point(90, 174);
            this.txbTeam.Name = "txbTeam";
            this.txbTeam.ReadOnly = true;
            this.txbTeam.Size = new System.Drawing.Size(140, 21);
            this.txbTeam.TabIndex = 6;
            // 
            // lblLine
            // 
            this.lblLine.AutoSize = true;
            this.lblLine.ForeColor = System.Drawing.Color.White;
            this.lblLine.Location = new System.Drawing.Point(245, 14);
            this.lblLine.Name = "lblLine";
            this.lblLine.Text = "线路";
            // 
            // txbLine
            // 
            this.txbLine.Border.Class = "TextBoxBorder";
            this.txbLine.Location = new System.Drawing.Point(315, 12);
            this.txbLine.Name = "txbLine";
            this.txbLine.ReadOnly = true;
            this.txbLine.Size = new System.Drawing.Size(140, 21);
            this.txbLine.TabIndex = 7;
            // 
            // lblDriver
            // 
            this.lblDriver.AutoSize = true;
            this.lblDriver.ForeColor = System.Drawing.Color.White;
            this.lblDriver.Location = new System.Drawing.Point(245, 41);
            this.lblDriver.Name = "lblDriver";
            this.lblDriver.Text = "司机";
            // 
            // txbDriver
            // 
            this.txbDriver.Border.Class = "TextBoxBorder";
            this.txbDriver.Location = new System.Drawing.Point(315, 39);
            this.txbDriver.Name = "txbDriver";
            this.txbDriver.ReadOnly = true;
            this.txbDriver.Size = new System.Drawing.Size(140, 21);
            this.txbDriver.TabIndex = 8;
            // 
            // lblSex
            // 
            this.lblSex.AutoSize = true;
            this.lblSex.ForeColor = System.Drawing.Color.White;
            this.lblSex.Location = new System.Drawing.Point(245, 68);
            this.lblSex.Name = "lblSex";
            this.lblSex.Text = "性别";
            // 
            // txbSex
            // 
            this.txbSex.Border.Class = "TextBoxBorder";
            this.txbSex.Location = new System.Drawing.Point(315, 66);
            this.txbSex.Name = "txbSex";
            this.txbSex.ReadOnly = true;
            this.txbSex.Size = new System.Drawing.Size(140, 21);
            this.txbSex.TabIndex = 9;
            // 
            // lblStaffNum
            // 
            this.lblStaffNum.AutoSize = true;
            this.lblStaffNum.ForeColor = System.Drawing.Color.White;
            this.lblStaffNum.Location = new System.Drawing.Point(245, 95);
            this.lblStaffNum.Name = "lblStaffNum";
            this.lblStaffNum.Text = "工号";
            // 
            // txbStaffNum
            // 
            this.txbStaffNum.Border.Class = "TextBoxBorder";
            this.txbStaffNum.Location = new System.Drawing.Point(315, 93);
            this.txbStaffNum.Name = "txbStaffNum";
            this.txbStaffNum.ReadOnly = true;
            this.txbStaffNum.Size = new System.Drawing.Size(140, 21);
            this.txbStaffNum.TabIndex = 10;
            // 
            // lblPhone
            // 
            this.lblPhone.AutoSize = true;
            this.lblPhone.ForeColor = System.Drawing.Color.White;
            this.lblPhone.Location = new System.Drawing.Point(245, 122);
            this.lblPhone.Name = "lblPhone";
            this.lblPhone.Text = "电话";
            // 
            // txbPhone
            // 
            this.txbPhone.Border.Class = "TextBoxBorder";
            this.txbPhone.Location = new System.Drawing.Point(315, 120);
            this.txbPhone.Name = "txbPhone";
            this.txbPhone.ReadOnly = true;
            this.txbPhone.Size = new System.Drawing.Size(140, 21);
            this.txbPhone.TabIndex = 11;
            // 
            // lblNet
            // 
            this.lblNet.AutoSize = true;
            this.lblNet.ForeColor = System.Drawing.Color.White;
            this.lblNet.Location = new System.Drawing.Point(245, 149);
            this.lblNet.Name = "lblNet";
            this.lblNet.Text = "网络";
            // 
            // txbNet
            // 
            this.txbNet.Border.Class = "TextBoxBorder";
            this.txbNet.Location = new System.Drawing.Point(315, 147);
            this.txbNet.Name = "txbNet";
            this.txbNet.ReadOnly = true;
            this.txbNet.Size = new System.Drawing.Size(140, 21);
            this.txbNet.TabIndex = 12;
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.ForeColor = System.Drawing.Color.Yellow;
            this.lblStatus.Location = new System.Drawing.Point(9, 208);
            this.lblStatus.Name = "lblStatus";
            // 
            // btnClose
            // 
            this.btnClose.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnClose.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.FocusCuesEnabled = false;
            this.btnClose.Location = new System.Drawing.Point(380, 205);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnClose.TabIndex = 13;
            this.btnClose.Text = "关闭";
            // 
            // FormVehicleInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(466, 236);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormVehicleInfo";
            this.ShowIcon = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "车辆信息";
            this.Load += new System.EventHandler(this.FormVehicleInfo_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private DevComponents.DotNetBar.LabelX lblDevName;
        private DevComponents.DotNetBar.Controls.TextBoxX txbDevName;
        private DevComponents.DotNetBar.LabelX lblDevID;
        private DevComponents.DotNetBar.Controls.TextBoxX txbDevID;
        private DevComponents.DotNetBar.LabelX lblPlateNum;
        private DevComponents.DotNetBar.Controls.TextBoxX txbPlateNum;
        private DevComponents.DotNetBar.LabelX lblVehicleID;
        private DevComponents.DotNetBar.Controls.TextBoxX txbVehicleID;
        private DevComponents.DotNetBar.LabelX lblVehicleType;
        private DevComponents.DotNetBar.Controls.TextBoxX txbVehicleType;
        private DevComponents.DotNetBar.LabelX lblCompany;
        private DevComponents.DotNetBar.Controls.TextBoxX txbCompany;
        private DevComponents.DotNetBar.LabelX lblTeam;
        private DevComponents.DotNetBar.Controls.TextBoxX txbTeam;
        private DevComponents.DotNetBar.LabelX lblLine;
        private DevComponents.DotNetBar.Controls.TextBoxX txbLine;
        private DevComponents.DotNetBar.LabelX lblDriver;
        private DevComponents.DotNetBar.Controls.TextBoxX txbDriver;
        private DevComponents.DotNetBar.LabelX lblSex;
        private DevComponents.DotNetBar.Controls.TextBoxX txbSex;
        private DevComponents.DotNetBar.LabelX lblStaffNum;
        private DevComponents.DotNetBar.Controls.TextBoxX txbStaffNum;
        private DevComponents.DotNetBar.LabelX lblPhone;
        private DevComponents.DotNetBar.Controls.TextBoxX txbPhone;
        private DevComponents.DotNetBar.LabelX lblNet;
        private DevComponents.DotNetBar.Controls.TextBoxX txbNet;
        private DevComponents.DotNetBar.LabelX lblStatus;
        private DevComponents.DotNetBar.ButtonX btnClose;
    }
}
