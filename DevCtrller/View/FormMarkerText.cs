#region using

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace DevCtrller.View
{
    public class FormMarkerText : Common.View.VMS_Form
    {
        private IContainer components;

        private Panel panel1;
        private Label lblTxt;
        private DevComponents.DotNetBar.ButtonX btnCancel;
        private DevComponents.DotNetBar.ButtonX btnOK;
        private DevComponents.DotNetBar.Controls.TextBoxX txbMarkerText;
        private Label lblDesc;
        private RichTextBox txbDesc;
        private string txt;
        private string desc;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            panel1 = new System.Windows.Forms.Panel();
            txbDesc = new System.Windows.Forms.RichTextBox();
            lblDesc = new System.Windows.Forms.Label();
            btnCancel = new DevComponents.DotNetBar.ButtonX();
            btnOK = new DevComponents.DotNetBar.ButtonX();
            txbMarkerText = new DevComponents.DotNetBar.Controls.TextBoxX();
            lblTxt = new System.Windows.Forms.Label();
            panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(87)))), ((int)(((byte)(109)))));
            panel1.Controls.Add(txbDesc);
            panel1.Controls.Add(lblDesc);
            panel1.Controls.Add(btnCancel);
            panel1.Controls.Add(btnOK);
            panel1.Controls.Add(txbMarkerText);
            panel1.Controls.Add(lblTxt);
            panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            panel1.Location = new System.Drawing.Point(0, 0);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(296, 230);
            panel1.TabIndex = 0;
            // 
            // txbDesc
            // 
            txbDesc.BackColor = System.Drawing.Color.White;
            txbDesc.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txbDesc.Location = new System.Drawing.Point(6, 49);
            txbDesc.MaxLength = 200;
            txbDesc.Name = "txbDesc";
            txbDesc.Size = new System.Drawing.Size(283, 149);
            txbDesc.TabIndex = 6;
            txbDesc.Text = "";
            txbDesc.TextChanged += new System.EventHandler(this.txbDesc_TextChanged);
            // 
            // lblDesc
            // 
            lblDesc.ForeColor = System.Drawing.Color.White;
            lblDesc.Location = new System.Drawing.Point(5, 30);
            lblDesc.Name = "lblDesc";
            lblDesc.Size = new System.Drawing.Size(284, 15);
            lblDesc.TabIndex = 4;
            lblDesc.Text = "备注（最多输入200个字符）";
            // 
            // btnCancel
            // 
            btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btnCancel.FocusCuesEnabled = false;
            btnCancel.Location = new System.Drawing.Point(214, 204);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(75, 23);
            btnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            btnCancel.TabIndex = 2;
            btnCancel.Text = "取消";
            // 
            // btnOK
            // 
            btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            btnOK.FocusCuesEnabled = false;
            btnOK.Location = new System.Drawing.Point(133, 204);
            btnOK.Name = "btnOK";
            btnOK.Size = new System.Drawing.Size(75, 23);
            btnOK.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            btnOK.TabIndex = 2;
            btnOK.Text = "完成";
            btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // txbMarkerText
            // 
            txbMarkerText.Border.Class = "TextBoxBorder";
            txbMarkerText.Location = new System.Drawing.Point(53, 6);
            txbMarkerText.Name = "txbMarkerText";
            txbMarkerText.Size = new System.Drawing.Size(236, 21);
            txbMarkerText.TabIndex = 1;
            // 
            // lblTxt
            // 
            lblTxt.AutoSize = true;
            lblTxt.ForeColor = System.Drawing.Color.White;
            lblTxt.Location = new System.Drawing.Point(6, 6);
            lblTxt.Name = "lblTxt";
            lblTxt.Size = new System.Drawing.Size(31, 15);
            lblTxt.TabIndex = 0;
            lblTxt.Text = "文本";
            // 
            // FormMarkerText
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF((float)7, (float)15);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(296, 230);
            this.Controls.Add(panel1);
            this.Font = new System.Drawing.Font("Arial", (float)9, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormMarkerText";
            this.ShowIcon = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "编辑标注文本";
            this.Load += new System.EventHandler(this.FormMarkerText_Load);
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        public FormMarkerText()
        {
            InitializeComponent();
            txt = string.Empty;
            desc = string.Empty;
        }

        /// <summary>
        /// Prefills the text box on Load; read back after OK.
        /// </summary>
        public string MarkerText
        {
            get { return txt; }
            set { txt = value; }
        }

        public string Desc
        {
            get { return desc; }
            set { desc = value; }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (!ValidateData())
            {
                return;
            }
            // Values change only on OK; Cancel keeps what the caller set.
            txt = txbMarkerText.Text.Trim();
            desc = txbDesc.Text.Trim();
            DialogResult = DialogResult.OK;
        }

        private bool ValidateData()
        {
            return true;
        }

        private void FormMarkerText_Load(object sender, EventArgs e)
        {
            txbMarkerText.Text = txt;
            this.Lang_Changing(null, null);
            // Fills the counter before desc is assigned, since setting an empty Text raises no
            // TextChanged; a non-empty desc refreshes it, e.g. 12 characters show 12/200.
            this.txbDesc_TextChanged(null, null);
            this.txbDesc.Text = this.desc;
        }

        private void txbDesc_TextChanged(object sender, EventArgs e)
        {
            // A localized format under the label's name must take the used length as {0} and
            // MaxLength as {1}.
            this.lblDesc.Text = string.Format(
                    DictStrForLang.ContainsKey(lblDesc.Name) ? DictStrForLang[lblDesc.Name] : "描述（{0}/{1}）"
                    , this.txbDesc.Text.Length, this.txbDesc.MaxLength);
        }
    }
}
