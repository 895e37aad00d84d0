namespace VideoWall
{
    partial class FrmDecoderEdit
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.txbDecName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblDecName = new DevComponents.DotNetBar.LabelX();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cbLocIP = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.iInputDecCHS = new DevComponents.Editors.IntegerInput();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.btnConnectTest = new DevComponents.DotNetBar.ButtonX();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.lblCHS = new DevComponents.DotNetBar.LabelX();
            this.txbLocPort = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.txbPort = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblPort = new DevComponents.DotNetBar.LabelX();
            this.lblSerIP = new DevComponents.DotNetBar.LabelX();
            this.txbDecIP = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblIP = new DevComponents.DotNetBar.LabelX();
            this.txbID = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblID = new DevComponents.DotNetBar.LabelX();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.iInputDecCHS)).BeginInit();
            this.SuspendLayout();
            // 
            // txbDecName
            // 
            this.txbDecName.Border.Class = "TextBoxBorder";
            this.txbDecName.Location = new System.Drawing.Point(117, 37);
            this.txbDecName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txbDecName.Name = "txbDecName";
            this.txbDecName.Size = new System.Drawing.Size(212, 21);
            this.txbDecName.TabIndex = 0;
            // 
            // lblDecName
            // 
            this.lblDecName.AutoSize = true;
            this.lblDecName.BackgroundStyle.Class = "";
            this.lblDecName.ForeColor = System.Drawing.Color.White;
            this.lblDecName.Location = new System.Drawing.Point(12, 41);
            this.lblDecName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblDecName.Name = "lblDecName";
            this.lblDecName.Size = new System.Drawing.Size(34, 18);
            this.lblDecName.TabIndex = 1;
            this.lblDecName.Text = "名称";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(87)))), ((int)(((byte)(109)))));
            this.panel1.Controls.Add(this.cbLocIP);
            this.panel1.Controls.Add(this.iInputDecCHS);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.btnConnectTest);
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Controls.Add(this.lblCHS);
            this.panel1.Controls.Add(this.txbLocPort);
            this.panel1.Controls.Add(this.labelX2);
            this.panel1.Controls.Add(this.txbPort);
            this.panel1.Controls.Add(this.lblPort);
            this.panel1.Controls.Add(this.lblSerIP);
            this.panel1.Controls.Add(this.txbDecIP);
            this.panel1.Controls.Add(this.lblIP);
            this.panel1.Controls.Add(this.txbID);
            this.panel1.Controls.Add(this.lblID);
            this.panel1.Controls.Add(this.txbDecName);
            this.panel1.Controls.Add(this.lblDecName);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(339, 220);
            this.panel1.TabIndex = 1;
            // 
            // cbLocIP
            // 
            this.cbLocIP.DisplayMember = "Text";
            this.cbLocIP.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbLocIP.FormattingEnabled = true;
            this.cbLocIP.ItemHeight = 15;
            this.cbLocIP.Location = new System.Drawing.Point(117, 114);
            this.cbLocIP.Name = "cbLocIP";
            this.cbLocIP.Size = new System.Drawing.Size(212, 21);
            this.cbLocIP.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbLocIP.TabIndex = 6;
            // 
            // iInputDecCHS
            // 
            this.iInputDecCHS.BackgroundStyle.Class = "DateTimeInputBackground";
            this.iInputDecCHS.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.iInputDecCHS.Enabled = false;
            this.iInputDecCHS.Location = new System.Drawing.Point(117, 167);
            this.iInputDecCHS.MinValue = 1;
            this.iInputDecCHS.Name = "iInputDecCHS";
            this.iInputDecCHS.ShowUpDown = true;
            this.iInputDecCHS.Size = new System.Drawing.Size(80, 21);
            this.iInputDecCHS.TabIndex = 2;
            this.iInputDecCHS.Value = 1;
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCancel.Location = new System.Drawing.Point(254, 194);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnConnectTest
            // 
            this.btnConnectTest.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnConnectTest.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnConnectTest.Location = new System.Drawing.Point(92, 194);
            this.btnConnectTest.Name = "btnConnectTest";
            this.btnConnectTest.Size = new System.Drawing.Size(75, 23);
            this.btnConnectTest.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnConnectTest.TabIndex = 3;
            this.btnConnectTest.Text = "测试连接";
            this.btnConnectTest.Click += new System.EventHandler(this.btnConnectTest_Click);
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnOK.Location = new System.Drawing.Point(173, 194);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // lblCHS
            // 
            this.lblCHS.AutoSize = true;
            this.lblCHS.BackgroundStyle.Class = "";
            this.lblCHS.ForeColor = System.Drawing.Color.White;
            this.lblCHS.Location = new System.Drawing.Point(12, 172);
            this.lblCHS.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblCHS.Name = "lblCHS";
            this.lblCHS.Size = new System.Drawing.Size(61, 18);
            this.lblCHS.TabIndex = 1;
            this.lblCHS.Text = "支持路数";
            // 
            // txbLocPort
            // 
            this.txbLocPort.Border.Class = "TextBoxBorder";
            this.txbLocPort.Enabled = false;
            this.txbLocPort.Location = new System.Drawing.Point(117, 139);
            this.txbLocPort.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txbLocPort.Name = "txbLocPort";
            this.txbLocPort.Size = new System.Drawing.Size(212, 21);
            this.txbLocPort.TabIndex = 1;
            this.txbLocPort.Text = "3009";
            // 
            // labelX2
            // 
            this.labelX2.AutoSize = true;
            this.labelX2.BackgroundStyle.Class = "";
            this.labelX2.ForeColor = System.Drawing.Color.White;
            this.labelX2.Location = new System.Drawing.Point(12, 143);
            this.labelX2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(61, 18);
            this.labelX2.TabIndex = 1;
            this.labelX2.Text = "本机端口";
            // 
            // txbPort
            // 
            this.txbPort.Border.Class = "TextBoxBorder";
            this.txbPort.Enabled = false;
            this.txbPort.Location = new System.Drawing.Point(117, 90);
            this.txbPort.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txbPort.Name = "txbPort";
            this.txbPort.Size = new System.Drawing.Size(212, 21);
            this.txbPort.TabIndex = 1;
            this.txbPort.Text = "2000";
            // 
            // lblPort
            // 
            this.lblPort.AutoSize = true;
            this.lblPort.BackgroundStyle.Class = "";
            this.lblPort.ForeColor = System.Drawing.Color.White;
            this.lblPort.Location = new System.Drawing.Point(12, 94);
            this.lblPort.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblPort.Name = "lblPort";
            this.lblPort.Size = new System.Drawing.Size(74, 18);
            this.lblPort.TabIndex = 1;
            this.lblPort.Text = "解码器端口";
            // 
            // lblSerIP
            // 
            this.lblSerIP.AutoSize = true;
            this.lblSerIP.BackgroundStyle.Class = "";
            this.lblSerIP.ForeColor = System.Drawing.Color.White;
            this.lblSerIP.Location = new System.Drawing.Point(12, 119);
            this.lblSerIP.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblSerIP.Name = "lblSerIP";
            this.lblSerIP.Size = new System.Drawing.Size(45, 18);
            this.lblSerIP.TabIndex = 1;
            this.lblSerIP.Text = "本机IP";
            // 
            // txbDecIP
            // 
            this.txbDecIP.Border.Class = "TextBoxBorder";
            this.txbDecIP.Location = new System.Drawing.Point(117, 66);
            this.txbDecIP.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txbDecIP.Name = "txbDecIP";
            this.txbDecIP.Size = new System.Drawing.Size(212, 21);
            this.txbDecIP.TabIndex = 1;
            // 
            // lblIP
            // 
            this.lblIP.AutoSize = true;
            this.lblIP.BackgroundStyle.Class = "";
            this.lblIP.ForeColor = System.Drawing.Color.White;
            this.lblIP.Location = new System.Drawing.Point(12, 70);
            this.lblIP.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblIP.Name = "lblIP";
            this.lblIP.Size = new System.Drawing.Size(59, 18);
            this.lblIP.TabIndex = 1;
            this.lblIP.Text = "解码器IP";
            // 
            // txbID
            // 
            this.txbID.Border.Class = "TextBoxBorder";
            this.txbID.Location = new System.Drawing.Point(117, 8);
            this.txbID.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txbID.MaxLength = 8;
            this.txbID.Name = "txbID";
            this.txbID.Size = new System.Drawing.Size(212, 21);
            this.txbID.TabIndex = 0;
            // 
            // lblID
            // 
            this.lblID.AutoSize = true;
            this.lblID.BackgroundStyle.Class = "";
            this.lblID.ForeColor = System.Drawing.Color.White;
            this.lblID.Location = new System.Drawing.Point(12, 12);
            this.lblID.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblID.Name = "lblID";
            this.lblID.Size = new System.Drawing.Size(34, 18);
            this.lblID.TabIndex = 1;
            this.lblID.Text = "编号";
            // 
            // FrmDecoderEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(339, 220);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmDecoderEdit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "解码器编辑";
            this.Load += new System.EventHandler(this.FrmDecoderEdit_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.iInputDecCHS)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.Controls.TextBoxX txbDecName;
        private DevComponents.DotNetBar.LabelX lblDecName;
        private System.Windows.Forms.Panel panel1;
        private DevComponents.DotNetBar.ButtonX btnCancel;
        private DevComponents.DotNetBar.ButtonX btnConnectTest;
        private DevComponents.DotNetBar.ButtonX btnOK;
        private DevComponents.DotNetBar.LabelX lblCHS;
        private DevComponents.DotNetBar.Controls.TextBoxX txbDecIP;
        private DevComponents.DotNetBar.LabelX lblIP;
        private DevComponents.Editors.IntegerInput iInputDecCHS;
        private DevComponents.DotNetBar.Controls.TextBoxX txbPort;
        private DevComponents.DotNetBar.LabelX lblPort;
        private DevComponents.DotNetBar.Controls.TextBoxX txbID;
        private DevComponents.DotNetBar.LabelX lblID;
        private DevComponents.DotNetBar.Controls.TextBoxX txbLocPort;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.LabelX lblSerIP;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbLocIP;
    }
}
