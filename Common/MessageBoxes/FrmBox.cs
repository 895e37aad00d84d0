using System;
using System.Windows.Forms;
using Common.Localizable;
using Common.Properties;
using Common.View;

namespace Common.MessageBoxes
{
    public partial class FrmBox : VMS_Form
    {
        /// <summary>
        /// Only read in the Load handler, so BoxType and BoxIcon must be set before the form is
        /// shown. The default value is MessageBoxButtons.OK and MessageBoxIcon.None.
        /// </summary>
        private MessageBoxButtons _BoxType;
        private MessageBoxIcon _BoxIcon;

        public FrmBox()
        {
            InitializeComponent();
        }

        public FrmBox(string msg)
        {
            InitializeComponent();
            rtxbMsg.Text = msg;
        }

        public string Message
        {
            set { rtxbMsg.Text = value; }
        }

        public string Title
        {
            set { Text = TitleText = value; }
        }

        public MessageBoxButtons BoxType
        {
            set { _BoxType = value; }
        }

        public MessageBoxIcon BoxIcon
        {
            set { _BoxIcon = value; }
        }

        /// <summary>
        /// Falls back to the built-in Chinese text when no language table is loaded or the key is
        /// missing from it.
        /// </summary>
        private static string GetMsgText(string key, string defaultText)
        {
            if (LangMng.DictStrTableMsg != null && LangMng.DictStrTableMsg.ContainsKey(key))
            {
                return LangMng.DictStrTableMsg[key];
            }
            return defaultText;
        }

        /// <summary>
        /// All three buttons close the form through btn3_Click, so the DialogResult each button
        /// gets here is what the caller receives.
        /// </summary>
        private void BoxOK_Load(object sender, EventArgs e)
        {
            TopMost = true;
            BringToFront();

            // Single and two-button layouts use the middle and right buttons and hide btn1.
            // TabIndex puts the accept button first. A value not listed keeps the designer setup:
            // three buttons that all return OK.
            switch (_BoxType)
            {
                case MessageBoxButtons.AbortRetryIgnore:
                    btn1.Text = GetMsgText("MsgBoxStop", "停止");
                    btn2.Text = GetMsgText("MsgBoxRetry", "重试");
                    btn3.Text = GetMsgText("MsgBoxIgnore", "忽略");
                    btn1.DialogResult = DialogResult.Abort;
                    btn1.TabIndex = 0;
                    btn2.DialogResult = DialogResult.Retry;
                    btn2.TabIndex = 1;
                    btn3.DialogResult = DialogResult.Ignore;
                    btn3.TabIndex = 2;
                    AcceptButton = btn1;
                    break;
                case MessageBoxButtons.OK:
                    btn1.Visible = false;
                    btn1.TabIndex = 1;
                    btn2.Text = GetMsgText("MsgBoxOk", "确定");
                    btn2.DialogResult = DialogResult.OK;
                    btn2.TabIndex = 0;
                    btn3.Visible = false;
                    btn3.TabIndex = 2;
                    AcceptButton = btn2;
                    break;
                case MessageBoxButtons.OKCancel:
                    btn1.Visible = false;
                    btn1.TabIndex = 2;
                    btn2.Text = GetMsgText("MsgBoxOk", "确定");
                    btn3.Text = GetMsgText("MsgBoxCancel", "取消");
                    btn2.DialogResult = DialogResult.OK;
                    btn2.TabIndex = 0;
                    btn3.DialogResult = DialogResult.Cancel;
                    btn3.TabIndex = 1;
                    AcceptButton = btn2;
                    break;
                case MessageBoxButtons.RetryCancel:
                    btn1.Visible = false;
                    btn1.TabIndex = 1;
                    btn2.Text = GetMsgText("MsgBoxRetry", "重试");
                    btn3.Text = GetMsgText("MsgBoxCancel", "取消");
                    btn2.DialogResult = DialogResult.Retry;
                    btn2.TabIndex = 0;
                    btn3.DialogResult = DialogResult.Cancel;
                    btn3.TabIndex = 2;
                    AcceptButton = btn2;
                    break;
                case MessageBoxButtons.YesNo:
                    btn1.Visible = false;
                    btn1.TabIndex = 2;
                    btn2.Text = GetMsgText("MsgBoxYes", "是");
                    btn3.Text = GetMsgText("MsgBoxNo", "否");
                    btn2.DialogResult = DialogResult.Yes;
                    btn2.TabIndex = 0;
                    btn3.DialogResult = DialogResult.No;
                    btn3.TabIndex = 1;
                    AcceptButton = btn2;
                    break;
                case MessageBoxButtons.YesNoCancel:
                    btn1.Text = GetMsgText("MsgBoxYes", "是");
                    btn2.Text = GetMsgText("MsgBoxNo", "否");
                    btn3.Text = GetMsgText("MsgBoxCancel", "取消");
                    btn1.DialogResult = DialogResult.Yes;
                    btn1.TabIndex = 0;
                    btn2.DialogResult = DialogResult.No;
                    btn2.TabIndex = 1;
                    btn3.DialogResult = DialogResult.Cancel;
                    btn3.TabIndex = 2;
                    AcceptButton = btn1;
                    break;
            }

            // Error and Stop share Hand's value, Information shares Asterisk's, and Warning shares
            // Exclamation's, so each lands in these cases. None, or any other value, keeps the
            // designer's info image.
            switch (_BoxIcon)
            {
                case MessageBoxIcon.Hand:
                    btnIcon.Image = Resources.error;
                    break;
                case MessageBoxIcon.Asterisk:
                    btnIcon.Image = Resources.info;
                    break;
                case MessageBoxIcon.Question:
                    btnIcon.Image = Resources.question;
                    break;
                case MessageBoxIcon.Exclamation:
                    btnIcon.Image = Resources.warning;
                    break;
            }
        }

        /// <summary>
        /// Shared by btn1, btn2 and btn3 through the designer wiring.
        /// </summary>
        private void btn3_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
