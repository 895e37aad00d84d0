namespace Framework.View
{
    partial class FormPartnerExeSetting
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
            this.lblFileName = new DevComponents.DotNetBar.LabelX();
            this.txbFileName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnBrowse = new DevComponents.DotNetBar.ButtonX();
            this.lblArgs = new DevComponents.DotNetBar.LabelX();
            this.txbArgs = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.chkbHidePartnerExe = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(87)))), ((int)(((byte)(109)))));
            this.panel1.Controls.Add(this.lblFileName);
            this.panel1.Controls.Add(this.txbFileName);
            this.panel1.Controls.Add(this.btnBrowse);
            this.panel1.Controls.Add(this.lblArgs);
            this.panel1.Controls.Add(this.txbArgs);
            this.panel1.Controls.Add(this.chkbHidePartnerExe);
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(380, 122);
            this.panel1.TabIndex = 0;
            // 
            // lblFileName
            // 
            this.lblFileName.AutoSize = true;
            this.lblFileName.ForeColor = System.Drawing.Color.White;
            this.lblFileName.Location = new System.Drawing.Point(9, 13);
            this.lblFileName.Name = "lblFileName";
            this.lblFileName.Text = "程序路径";
            // 
            // txbFileName
            // 
            this.txbFileName.Border.Class = "TextBoxBorder";
            this.txbFileName.Location = new System.Drawing.Point(80, 12);
            this.txbFileName.Name = "txbFileName";
            this.txbFileName.Size = new System.Drawing.Size(250, 21);
            this.txbFileName.TabIndex = 0;
            // 
            // btnBrowse
            // 
            this.btnBrowse.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnBrowse.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnBrowse.FocusCuesEnabled = false;
            this.btnBrowse.Location = new System.Drawing.Point(336, 11);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(35, 23);
            this.btnBrowse.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnBrowse.TabIndex = 1;
            this.btnBrowse.Text = "...";
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // lblArgs
            // 
            this.lblArgs.AutoSize = true;
            this.lblArgs.ForeColor = System.Drawing.Color.White;
            this.lblArgs.Location = new System.Drawing.Point(9, 40);
            this.lblArgs.Name = "lblArgs";
            this.lblArgs.Text = "启动参数";
            // 
            // txbArgs
            // 
            this.txbArgs.Border.Class = "TextBoxBorder";
            this.txbArgs.Location = new System.Drawing.Point(80, 39);
            this.txbArgs.Name = "txbArgs";
            this.txbArgs.Size = new System.Drawing.Size(291, 21);
            this.txbArgs.TabIndex = 2;
            // 
            // chkbHidePartnerExe
            // 
            this.chkbHidePartnerExe.AutoSize = true;
            this.chkbHidePartnerExe.FocusCuesEnabled = false;
            this.chkbHidePartnerExe.Location = new System.Drawing.Point(80, 66);
            this.chkbHidePartnerExe.Name = "chkbHidePartnerExe";
            this.chkbHidePartnerExe.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkbHidePartnerExe.TabIndex = 3;
            this.chkbHidePartnerExe.Text = "隐藏搭档程序";
            this.chkbHidePartnerExe.TextColor = System.Drawing.Color.White;
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnOK.FocusCuesEnabled = false;
            this.btnOK.Location = new System.Drawing.Point(215, 92);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FocusCuesEnabled = false;
            this.btnCancel.Location = new System.Drawing.Point(296, 92);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "取消";
            // 
            // FormPartnerExeSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(380, 122);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormPartnerExeSetting";
            this.ShowIcon = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "搭档程序设置";
            this.Load += new System.EventHandler(this.FormPartnerExeSetting_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private DevComponents.DotNetBar.LabelX lblFileName;
        private DevComponents.DotNetBar.Controls.TextBoxX txbFileName;
        private DevComponents.DotNetBar.ButtonX btnBrowse;
        private DevComponents.DotNetBar.LabelX lblArgs;
        private DevComponents.DotNetBar.Controls.TextBoxX txbArgs;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkbHidePartnerExe;
        private DevComponents.DotNetBar.ButtonX btnOK;
        private DevComponents.DotNetBar.ButtonX btnCancel;
    }
}
