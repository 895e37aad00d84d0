using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Common.Localizable;

namespace Common.View
{
    /// <summary>
    /// Base window. Whenever LangMng raises a language change, it loads the string table keyed by
    /// this form's Name and relabels every control whose Name is a key.
    /// </summary>
    public class VMS_Form : Office2007Form
    {
        private System.ComponentModel.IContainer components;
        private Dictionary<string, string> _dictStrForLang;       

        #region 窗口设置
        public VMS_Form()
        {
            DictStrForLang = new Dictionary<string, string>();
            LangMng.LanguageChangedEventHandler += new EventHandler(Lang_Changing);
            this.ShowIcon = false;
            // The icon is shown only when CommonHelper returns one. Otherwise ShowIcon stays
            // false.
            if (CommonHelper.GetAppIcon() != null)
            {
                this.ShowIcon = true;
                this.Icon = CommonHelper.GetAppIcon();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                LangMng.LanguageChangedEventHandler -= new EventHandler(Lang_Changing);
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // VMS_Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(79, 87, 109);
            this.ClientSize = new System.Drawing.Size(349, 154);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "VMS_Form";
            this.Text = "VMS_Form";
            this.ResumeLayout(false);

        }
        #endregion
        
        #region 多语言
        protected Dictionary<string, string> DictStrForLang
        {
            get
            {
                // This never returns null. When the field is null, a fresh empty dictionary comes
                // back, and changes to it are lost.
                if (_dictStrForLang == null)
                {
                    return new Dictionary<string, string>();
                }
                return _dictStrForLang;
            }
            set
            {
                _dictStrForLang = value;
            }
        }
        protected virtual void Lang_Changing(object sender, EventArgs arg)
        {
            DictStrForLang.Clear();
            DictStrForLang = LangMng.GetStringResurce(this.Name);
            ChangeCtrlTxt(this);
        }
        /// <summary>
        /// Walks the whole control tree. Controls whose Name is not a key keep their current text.
        /// </summary>
        private void ChangeCtrlTxt(Control ctrl)
        {
            if (DictStrForLang.ContainsKey(ctrl.Name))
            {
                ctrl.Text = DictStrForLang[ctrl.Name];
            }
            foreach (Control c in ctrl.Controls)
            {
                ChangeCtrlTxt(c);
            }
        }         
        #endregion
    }
}
