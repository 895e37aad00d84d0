/*
 * A base user control that relabels itself when the language changes. The constructor subscribes
 * Lang_Changing to LangMng's language-changed event, and Dispose removes that subscription. On
 * each change, the string table keyed by this control's Name replaces DictStrForLang.
 * ChangeCtrlTxt then walks the control tree and sets Text wherever a control's Name is a key.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Common.Localizable;

namespace Common.View
{
    [ComVisible(true)]
    public class VMS_Ctrl : UserControl
    {
        private System.ComponentModel.IContainer components;
        private Dictionary<string, string> _dictStrForLang;

        #region 窗口设置
        public VMS_Ctrl()
        {
            DictStrForLang = new Dictionary<string, string>();
            // The subscription keeps this control referenced by LangMng until Dispose removes it.
            LangMng.LanguageChangedEventHandler += new EventHandler(Lang_Changing);
        }

        protected override void Dispose(bool disposing)
        {
            // A disposed control no longer follows language changes.
            if (disposing)
            {
                // A new delegate instance still removes the handler, because delegates compare
                // equal by target and method.
                LangMng.LanguageChangedEventHandler -= new EventHandler(Lang_Changing);
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // VMS_Ctrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(79, 87, 109);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "VMS_Ctrl";
            this.Size = new System.Drawing.Size(175, 188);
            this.ResumeLayout(false);

        }
        #endregion

        #region 多语言
        protected Dictionary<string, string> DictStrForLang
        {
            get
            {
                // This never returns null. A null field yields a new empty dictionary that is not
                // stored.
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
            // The table is the language manager's own (shared): it is replaced, not cleared.
            DictStrForLang = LangMng.GetStringResurce(this.Name);
            // Unlike VMS_Form, an empty table skips the walk, so existing texts stay as they are.
            if (DictStrForLang.Count > 0)
            {
                ChangeCtrlTxt(this);
            }
        }
        private void ChangeCtrlTxt(Control ctrl)
        {
            // The walk is depth-first, with the parent before its children. For example, with
            // table {"btnOk":"OK"} a nested control named btnOk gets Text "OK", while controls
            // whose Name is not a key keep their text.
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
