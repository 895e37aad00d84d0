using System;
using System.Windows.Forms;
using Common;
using Common.Data;
using Common.View;
using AppConfig;
using System.Drawing;
using Common.Localizable;

namespace Framework.View
{
    public partial class FormCutGas : VMS_Form
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.lblPassword = new System.Windows.Forms.Label();
            this.txbPassword = new System.Windows.Forms.TextBox();
            this.btnCutGas = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnResumeOil = new DevComponents.DotNetBar.ButtonX();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.ForeColor = System.Drawing.Color.White;
            this.lblPassword.Location = new System.Drawing.Point(33, 30);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(67, 15);
            this.lblPassword.TabIndex = 0;
            this.lblPassword.Text = "管理员密码";
            // 
            // txbPassword
            // 
            this.txbPassword.Location = new System.Drawing.Point(106, 27);
            this.txbPassword.Name = "txbPassword";
            this.txbPassword.Size = new System.Drawing.Size(128, 21);
            this.txbPassword.TabIndex = 1;
            this.txbPassword.UseSystemPasswordChar = true;
            // 
            // btnCutGas
            // 
            this.btnCutGas.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCutGas.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btnCutGas.FocusCuesEnabled = false;
            this.btnCutGas.ForeColor = System.Drawing.Color.White;
            this.btnCutGas.Location = new System.Drawing.Point(23, 86);
            this.btnCutGas.Name = "btnCutGas";
            this.btnCutGas.Size = new System.Drawing.Size(65, 23);
            this.btnCutGas.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnCutGas.TabIndex = 2;
            this.btnCutGas.Text = "断油";
            this.btnCutGas.Click += new System.EventHandler(this.btnCutGas_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FocusCuesEnabled = false;
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.Location = new System.Drawing.Point(181, 86);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(65, 23);
            this.btnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "取消";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.txbPassword);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.lblPassword);
            this.panel1.Controls.Add(this.btnResumeOil);
            this.panel1.Controls.Add(this.btnCutGas);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(270, 124);
            this.panel1.TabIndex = 3;
            // 
            // btnResumeOil
            // 
            this.btnResumeOil.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnResumeOil.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btnResumeOil.FocusCuesEnabled = false;
            this.btnResumeOil.ForeColor = System.Drawing.Color.White;
            this.btnResumeOil.Location = new System.Drawing.Point(102, 86);
            this.btnResumeOil.Name = "btnResumeOil";
            this.btnResumeOil.Size = new System.Drawing.Size(65, 23);
            this.btnResumeOil.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnResumeOil.TabIndex = 2;
            this.btnResumeOil.Text = "断油恢复";
            this.btnResumeOil.Click += new System.EventHandler(this.btnResumeOil_Click);
            // 
            // FormCutGas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(79, 87, 109);
            this.ClientSize = new System.Drawing.Size(270, 124);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormCutGas";
            this.ShowIcon = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "断油控制";
            this.Load += new System.EventHandler(this.FormCutGas_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.TextBox txbPassword;
        private DevComponents.DotNetBar.ButtonX btnCutGas;
        private DevComponents.DotNetBar.ButtonX btnCancel;
        private System.Windows.Forms.Panel panel1;
        private DevComponents.DotNetBar.ButtonX btnResumeOil;
        /// <summary>
        /// This is meaningful only when DialogResult is OK: true means cut the fuel off, false
        /// means restore it. The cancel button closes the form with Cancel and needs no password.
        /// </summary>
        private bool _cutOffGas;
        private Device _Device;

        #region Constructor
        /// <summary>
        /// dev must not be null, because its ID is used in the title and in both prompts.
        /// </summary>
        public FormCutGas(Device dev)
        {
            InitializeComponent();
            this._Device = dev;
            this.panel1.BackColor = Color.FromArgb(79, 87, 109);
        }
        #endregion

        #region Property
        public bool CutOffGas
        {
            get { return this._cutOffGas; }
        }
        #endregion

        #region Event Method
        private void btnCutGas_Click(object sender, EventArgs e)
        {
            string msg = string.Empty;
            // The text is compared exactly, case included, with the logged-in user's password. A
            // mismatch keeps the dialog open.
            if (this.txbPassword.Text != ConstDefine.CurUserPassword)
            {
                MsgBox.Error(LangMng.DictStrTableMsg.ContainsKey("errorPasswordErr") ? LangMng.DictStrTableMsg["errorPasswordErr"] : "密码不正确！");
                return;
            }
            msg = LangMng.DictStrTableMsg.ContainsKey("infoSureCutGas") ? string.Format(LangMng.DictStrTableMsg["infoSureCutGas"],_Device.ID) : string.Format("确定要对{0}断油吗？", this._Device.ID);
            // On a modal form, setting DialogResult closes it. Answering No leaves the form open
            // and CutOffGas unchanged.
            if (MsgBox.YesNo(msg) == DialogResult.Yes)
            {
                this._cutOffGas = true;
                this.DialogResult = DialogResult.OK;
            }
        }
        #endregion

        private void FormCutGas_Load(object sender, EventArgs e)
        {
            Lang_Changing(null, null);
            // If the language table has no "FormCutGas" entry, the built-in title is used.
            this.Text = this.DictStrForLang.ContainsKey("FormCutGas") ? string.Format(this.DictStrForLang["FormCutGas"], _Device.ID) : string.Format("设备{0}断油控制", this._Device.ID);
        }
        /// <summary>以事件接受者的身份，实现对了ClientLogouted事件的响应方法</summary>
        public void Client_Logouted(object sender, System.EventArgs e)
        {
            // This closes the form on logout; the caller must subscribe it to ClientLogouted.
            this.Close();
        }

        private void btnResumeOil_Click(object sender, EventArgs e)
        {
            string msg = string.Empty;
            // This uses the same password rule as cutting off: an exact match with the current
            // user's password.
            if (this.txbPassword.Text != ConstDefine.CurUserPassword)
            {
                MsgBox.Error(LangMng.DictStrTableMsg.ContainsKey("errorPasswordErr") ? LangMng.DictStrTableMsg["errorPasswordErr"] : "密码不正确！");
                return;
            }
            msg = LangMng.DictStrTableMsg.ContainsKey("infoSureGasResume") ? string.Format(LangMng.DictStrTableMsg["infoSureGasResume"], _Device.ID) : string.Format("确定要对{0}进行断油恢复吗？", this._Device.ID);
            if (MsgBox.YesNo(msg) == DialogResult.Yes)
            {
                this._cutOffGas = false;
                this.DialogResult = DialogResult.OK;
            }
        }
    }
}
