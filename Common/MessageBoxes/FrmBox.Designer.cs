namespace Common.MessageBoxes
{
    partial class FrmBox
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.rtxbMsg = new System.Windows.Forms.RichTextBox();
            this.btn3 = new DevComponents.DotNetBar.ButtonX();
            this.btnIcon = new DevComponents.DotNetBar.ButtonX();
            this.btn1 = new DevComponents.DotNetBar.ButtonX();
            this.btn2 = new DevComponents.DotNetBar.ButtonX();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(87)))), ((int)(((byte)(109)))));
            this.panel1.Controls.Add(this.rtxbMsg);
            this.panel1.Controls.Add(this.btn3);
            this.panel1.Controls.Add(this.btnIcon);
            this.panel1.Controls.Add(this.btn1);
            this.panel1.Controls.Add(this.btn2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(296, 125);
            this.panel1.TabIndex = 0;
            // 
            // rtxbMsg
            // 
            this.rtxbMsg.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.rtxbMsg.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(87)))), ((int)(((byte)(109)))));
            this.rtxbMsg.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtxbMsg.ForeColor = System.Drawing.Color.White;
            this.rtxbMsg.Location = new System.Drawing.Point(62, 5);
            this.rtxbMsg.Name = "rtxbMsg";
            this.rtxbMsg.Size = new System.Drawing.Size(231, 88);
            this.rtxbMsg.TabIndex = 1;
            this.rtxbMsg.TabStop = false;
            this.rtxbMsg.Text = "111111111111111";
            // 
            // btn3
            // 
            this.btn3.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn3.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btn3.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn3.FocusCuesEnabled = false;
            this.btn3.Location = new System.Drawing.Point(197, 99);
            this.btn3.Name = "btn3";
            this.btn3.Size = new System.Drawing.Size(75, 23);
            this.btn3.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.btn3.TabIndex = 2;
            this.btn3.Click += new System.EventHandler(this.btn3_Click);
            // 
            // btnIcon
            // 
            this.btnIcon.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnIcon.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnIcon.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.btnIcon.FocusCuesEnabled = false;
            this.btnIcon.Image = global::Common.Properties.Resources.info;
            this.btnIcon.ImageFixedSize = new System.Drawing.Size(40, 40);
            this.btnIcon.Location = new System.Drawing.Point(3, 6);
            this.btnIcon.Name = "btnIcon";
            this.btnIcon.Size = new System.Drawing.Size(40, 40);
            this.btnIcon.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.btnIcon.TabIndex = 0;
            this.btnIcon.TabStop = false;
            // 
            // btn1
            // 
            this.btn1.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn1.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btn1.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn1.FocusCuesEnabled = false;
            this.btn1.Location = new System.Drawing.Point(35, 99);
            this.btn1.Name = "btn1";
            this.btn1.Size = new System.Drawing.Size(75, 23);
            this.btn1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.btn1.TabIndex = 0;
            this.btn1.Click += new System.EventHandler(this.btn3_Click);
            // 
            // btn2
            // 
            this.btn2.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn2.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btn2.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn2.FocusCuesEnabled = false;
            this.btn2.Location = new System.Drawing.Point(116, 99);
            this.btn2.Name = "btn2";
            this.btn2.Size = new System.Drawing.Size(75, 23);
            this.btn2.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.btn2.TabIndex = 1;
            this.btn2.Click += new System.EventHandler(this.btn3_Click);
            // 
            // FrmBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(87)))), ((int)(((byte)(109)))));
            this.ClientSize = new System.Drawing.Size(296, 125);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(302, 149);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(302, 149);
            this.Name = "FrmBox";
            this.ShowIcon = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FrmBox";
            this.Load += new System.EventHandler(this.BoxOK_Load);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private DevComponents.DotNetBar.ButtonX btnIcon;
        private DevComponents.DotNetBar.ButtonX btn1;
        private DevComponents.DotNetBar.ButtonX btn2;
        private DevComponents.DotNetBar.ButtonX btn3;
        private System.Windows.Forms.RichTextBox rtxbMsg;
    }
}
