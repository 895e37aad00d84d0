namespace Common.View
{
    partial class FrmExport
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmExport));
            this.btnExport = new DevComponents.DotNetBar.ButtonX();
            this.checkBoxOpenFileAfterFinished = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rbtnExportCurPage = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rbtnExportAllPage = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.btnBrowseFile = new DevComponents.DotNetBar.ButtonX();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnExport
            // 
            this.btnExport.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnExport.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btnExport.FocusCuesEnabled = false;
            this.btnExport.ForeColor = System.Drawing.Color.White;
            this.btnExport.Location = new System.Drawing.Point(65, 107);
            this.btnExport.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(75, 23);
            this.btnExport.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnExport.TabIndex = 0;
            this.btnExport.Text = "导出";
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // checkBoxOpenFileAfterFinished
            // 
            this.checkBoxOpenFileAfterFinished.AutoSize = true;
            this.checkBoxOpenFileAfterFinished.BackgroundStyle.Class = "";
            this.checkBoxOpenFileAfterFinished.FocusCuesEnabled = false;
            this.checkBoxOpenFileAfterFinished.Location = new System.Drawing.Point(40, 51);
            this.checkBoxOpenFileAfterFinished.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkBoxOpenFileAfterFinished.Name = "checkBoxOpenFileAfterFinished";
            this.checkBoxOpenFileAfterFinished.Size = new System.Drawing.Size(135, 18);
            this.checkBoxOpenFileAfterFinished.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxOpenFileAfterFinished.TabIndex = 1;
            this.checkBoxOpenFileAfterFinished.Text = "导出完毕打开文件";
            this.checkBoxOpenFileAfterFinished.TextColor = System.Drawing.Color.White;
            // 
            // rbtnExportCurPage
            // 
            this.rbtnExportCurPage.AutoSize = true;
            this.rbtnExportCurPage.BackgroundStyle.Class = "";
            this.rbtnExportCurPage.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rbtnExportCurPage.ForeColor = System.Drawing.Color.White;
            this.rbtnExportCurPage.Location = new System.Drawing.Point(42, 13);
            this.rbtnExportCurPage.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rbtnExportCurPage.Name = "rbtnExportCurPage";
            this.rbtnExportCurPage.Size = new System.Drawing.Size(94, 18);
            this.rbtnExportCurPage.TabIndex = 2;
            this.rbtnExportCurPage.Text = "导出当前页";
            this.rbtnExportCurPage.TextColor = System.Drawing.Color.White;
            // 
            // rbtnExportAllPage
            // 
            this.rbtnExportAllPage.AutoSize = true;
            this.rbtnExportAllPage.BackgroundStyle.Class = "";
            this.rbtnExportAllPage.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rbtnExportAllPage.Checked = true;
            this.rbtnExportAllPage.CheckState = System.Windows.Forms.CheckState.Checked;
            this.rbtnExportAllPage.CheckValue = "Y";
            this.rbtnExportAllPage.ForeColor = System.Drawing.Color.White;
            this.rbtnExportAllPage.Location = new System.Drawing.Point(178, 13);
            this.rbtnExportAllPage.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rbtnExportAllPage.Name = "rbtnExportAllPage";
            this.rbtnExportAllPage.Size = new System.Drawing.Size(81, 18);
            this.rbtnExportAllPage.TabIndex = 2;
            this.rbtnExportAllPage.Text = "导出所有";
            this.rbtnExportAllPage.TextColor = System.Drawing.Color.White;
            // 
            // btnBrowseFile
            // 
            this.btnBrowseFile.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnBrowseFile.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btnBrowseFile.FocusCuesEnabled = false;
            this.btnBrowseFile.ForeColor = System.Drawing.Color.White;
            this.btnBrowseFile.Location = new System.Drawing.Point(174, 107);
            this.btnBrowseFile.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnBrowseFile.Name = "btnBrowseFile";
            this.btnBrowseFile.Size = new System.Drawing.Size(75, 23);
            this.btnBrowseFile.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnBrowseFile.TabIndex = 0;
            this.btnBrowseFile.Text = "浏览文件...";
            this.btnBrowseFile.Click += new System.EventHandler(this.btnBrowseFile_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Controls.Add(this.btnExport);
            this.panel1.Controls.Add(this.rbtnExportAllPage);
            this.panel1.Controls.Add(this.btnBrowseFile);
            this.panel1.Controls.Add(this.rbtnExportCurPage);
            this.panel1.Controls.Add(this.checkBoxOpenFileAfterFinished);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(314, 143);
            this.panel1.TabIndex = 3;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(205, 51);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(44, 38);
            this.pictureBox1.TabIndex = 12;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Visible = false;
            // 
            // FrmExport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(79, 87, 109);
            this.ClientSize = new System.Drawing.Size(314, 143);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmExport";
            this.ShowIcon = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "数据导出";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }

        private DevComponents.DotNetBar.ButtonX btnExport;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxOpenFileAfterFinished;
        private DevComponents.DotNetBar.Controls.CheckBoxX rbtnExportCurPage;
        private DevComponents.DotNetBar.Controls.CheckBoxX rbtnExportAllPage;
        private DevComponents.DotNetBar.ButtonX btnBrowseFile;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox pictureBox1;
    }
}
