namespace DevCtrller.View
{
    partial class FormMarkerEdit
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.txbDesc = new System.Windows.Forms.RichTextBox();
            this.intInputCtrlSizeY = new Common.IntInputCtrl();
            this.intInputCtrlSizeX = new Common.IntInputCtrl();
            this.lblSizeY = new System.Windows.Forms.Label();
            this.lblSizeX = new System.Windows.Forms.Label();
            this.lblSize = new System.Windows.Forms.Label();
            this.lblMarkerIcon = new System.Windows.Forms.Label();
            this.lblMarkerName = new System.Windows.Forms.Label();
            this.txbIconFile = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txbMarkerName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnBrowseIcon = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.lblDesc = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.intInputCtrlSizeY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.intInputCtrlSizeX)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(87)))), ((int)(((byte)(109)))));
            this.panel1.Controls.Add(this.txbDesc);
            this.panel1.Controls.Add(this.intInputCtrlSizeY);
            this.panel1.Controls.Add(this.intInputCtrlSizeX);
            this.panel1.Controls.Add(this.lblSizeY);
            this.panel1.Controls.Add(this.lblSizeX);
            this.panel1.Controls.Add(this.lblSize);
            this.panel1.Controls.Add(this.lblMarkerIcon);
            this.panel1.Controls.Add(this.lblMarkerName);
            this.panel1.Controls.Add(this.txbIconFile);
            this.panel1.Controls.Add(this.txbMarkerName);
            this.panel1.Controls.Add(this.btnBrowseIcon);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Controls.Add(this.lblDesc);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(375, 272);
            this.panel1.TabIndex = 0;
            // 
            // txbDesc
            // 
            this.txbDesc.BackColor = System.Drawing.Color.White;
            this.txbDesc.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txbDesc.Location = new System.Drawing.Point(12, 111);
            this.txbDesc.MaxLength = 200;
            this.txbDesc.Name = "txbDesc";
            this.txbDesc.Size = new System.Drawing.Size(355, 128);
            this.txbDesc.TabIndex = 5;
            this.txbDesc.Text = "";
            this.txbDesc.TextChanged += new System.EventHandler(this.txbDesc_TextChanged);
            // 
            // intInputCtrlSizeY
            // 
            this.intInputCtrlSizeY.BackgroundStyle.Class = "DateTimeInputBackground";
            this.intInputCtrlSizeY.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.intInputCtrlSizeY.Location = new System.Drawing.Point(204, 65);
            this.intInputCtrlSizeY.MaxValue = 512;
            this.intInputCtrlSizeY.MinValue = 5;
            this.intInputCtrlSizeY.Name = "intInputCtrlSizeY";
            this.intInputCtrlSizeY.ShowUpDown = true;
            this.intInputCtrlSizeY.Size = new System.Drawing.Size(66, 21);
            this.intInputCtrlSizeY.TabIndex = 4;
            this.intInputCtrlSizeY.Value = 32;
            // 
            // intInputCtrlSizeX
            // 
            this.intInputCtrlSizeX.BackgroundStyle.Class = "DateTimeInputBackground";
            this.intInputCtrlSizeX.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.intInputCtrlSizeX.Location = new System.Drawing.Point(97, 65);
            this.intInputCtrlSizeX.MaxValue = 512;
            this.intInputCtrlSizeX.MinValue = 5;
            this.intInputCtrlSizeX.Name = "intInputCtrlSizeX";
            this.intInputCtrlSizeX.ShowUpDown = true;
            this.intInputCtrlSizeX.Size = new System.Drawing.Size(66, 21);
            this.intInputCtrlSizeX.TabIndex = 4;
            this.intInputCtrlSizeX.Value = 32;
            // 
            // lblSizeY
            // 
            this.lblSizeY.AutoSize = true;
            this.lblSizeY.ForeColor = System.Drawing.Color.White;
            this.lblSizeY.Location = new System.Drawing.Point(183, 68);
            this.lblSizeY.Name = "lblSizeY";
            this.lblSizeY.Size = new System.Drawing.Size(15, 18);
            this.lblSizeY.TabIndex = 0;
            this.lblSizeY.Text = "Y";
            // 
            // lblSizeX
            // 
            this.lblSizeX.AutoSize = true;
            this.lblSizeX.ForeColor = System.Drawing.Color.White;
            this.lblSizeX.Location = new System.Drawing.Point(76, 68);
            this.lblSizeX.Name = "lblSizeX";
            this.lblSizeX.Size = new System.Drawing.Size(15, 18);
            this.lblSizeX.TabIndex = 0;
            this.lblSizeX.Text = "X";
            // 
            // lblSize
            // 
            this.lblSize.AutoSize = true;
            this.lblSize.ForeColor = System.Drawing.Color.White;
            this.lblSize.Location = new System.Drawing.Point(9, 68);
            this.lblSize.Name = "lblSize";
            this.lblSize.Size = new System.Drawing.Size(61, 18);
            this.lblSize.TabIndex = 0;
            this.lblSize.Text = "标记大小";
            // 
            // lblMarkerIcon
            // 
            this.lblMarkerIcon.AutoSize = true;
            this.lblMarkerIcon.ForeColor = System.Drawing.Color.White;
            this.lblMarkerIcon.Location = new System.Drawing.Point(9, 39);
            this.lblMarkerIcon.Name = "lblMarkerIcon";
            this.lblMarkerIcon.Size = new System.Drawing.Size(61, 18);
            this.lblMarkerIcon.TabIndex = 0;
            this.lblMarkerIcon.Text = "标记图标";
            // 
            // lblMarkerName
            // 
            this.lblMarkerName.AutoSize = true;
            this.lblMarkerName.ForeColor = System.Drawing.Color.White;
            this.lblMarkerName.Location = new System.Drawing.Point(9, 12);
            this.lblMarkerName.Name = "lblMarkerName";
            this.lblMarkerName.Size = new System.Drawing.Size(61, 18);
            this.lblMarkerName.TabIndex = 0;
            this.lblMarkerName.Text = "标记名称";
            // 
            // txbIconFile
            // 
            this.txbIconFile.Border.Class = "TextBoxBorder";
            this.txbIconFile.Location = new System.Drawing.Point(76, 36);
            this.txbIconFile.Name = "txbIconFile";
            this.txbIconFile.Size = new System.Drawing.Size(250, 21);
            this.txbIconFile.TabIndex = 1;
            // 
            // txbMarkerName
            // 
            this.txbMarkerName.Border.Class = "TextBoxBorder";
            this.txbMarkerName.Location = new System.Drawing.Point(76, 9);
            this.txbMarkerName.Name = "txbMarkerName";
            this.txbMarkerName.Size = new System.Drawing.Size(291, 21);
            this.txbMarkerName.TabIndex = 1;
            // 
            // btnBrowseIcon
            // 
            this.btnBrowseIcon.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnBrowseIcon.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btnBrowseIcon.FocusCuesEnabled = false;
            this.btnBrowseIcon.Location = new System.Drawing.Point(332, 34);
            this.btnBrowseIcon.Name = "btnBrowseIcon";
            this.btnBrowseIcon.Size = new System.Drawing.Size(35, 23);
            this.btnBrowseIcon.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnBrowseIcon.TabIndex = 0;
            this.btnBrowseIcon.Text = "...";
            this.btnBrowseIcon.Click += new System.EventHandler(this.btnBrowseIcon_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FocusCuesEnabled = false;
            this.btnCancel.Location = new System.Drawing.Point(292, 245);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnCancel.TabIndex = 0;
            this.btnCancel.Text = "取消";
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btnOK.FocusCuesEnabled = false;
            this.btnOK.Location = new System.Drawing.Point(211, 245);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // lblDesc
            // 
            this.lblDesc.Font = new System.Drawing.Font("Arial", 9F);
            this.lblDesc.ForeColor = System.Drawing.Color.White;
            this.lblDesc.Location = new System.Drawing.Point(10, 89);
            this.lblDesc.Name = "lblDesc";
            this.lblDesc.Size = new System.Drawing.Size(355, 19);
            this.lblDesc.TabIndex = 6;
            this.lblDesc.Text = "备注（最多输入200个字符）";
            // 
            // FormMarkerEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(87)))), ((int)(((byte)(109)))));
            this.ClientSize = new System.Drawing.Size(375, 272);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(381, 296);
            this.MinimumSize = new System.Drawing.Size(381, 296);
            this.Name = "FormMarkerEdit";
            this.ShowIcon = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.FormMarkerEdit_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.intInputCtrlSizeY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.intInputCtrlSizeX)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel1;
        private DevComponents.DotNetBar.ButtonX btnOK;
        private System.Windows.Forms.Label lblMarkerName;
        private System.Windows.Forms.Label lblMarkerIcon;
        private DevComponents.DotNetBar.Controls.TextBoxX txbIconFile;
        private DevComponents.DotNetBar.Controls.TextBoxX txbMarkerName;
        private DevComponents.DotNetBar.ButtonX btnBrowseIcon;
        private DevComponents.DotNetBar.ButtonX btnCancel;
        private Common.IntInputCtrl intInputCtrlSizeY;
        private Common.IntInputCtrl intInputCtrlSizeX;
        private System.Windows.Forms.Label lblSizeY;
        private System.Windows.Forms.Label lblSizeX;
        private System.Windows.Forms.Label lblSize;
        private System.Windows.Forms.RichTextBox txbDesc;
        private System.Windows.Forms.Label lblDesc;
    }
}
