using System;
using System.Text;
using System.Windows.Forms;
using Common;
using Common.View;

namespace DevCtrller.View
{
    /// <summary>
    /// 文本下载控件
    /// </summary>
    public partial class TxtDownloadCtrl : VMS_Ctrl
    {
        /// <summary>
        /// 执行指令触发
        /// </summary>
        internal event CmdExecute CmdFire;

        internal System.Collections.Generic.Dictionary<string, string> DictForLang
        {
            get
            {
                return DictStrForLang;
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public TxtDownloadCtrl()
        {
            InitializeComponent();

            this.chkbScreen.Checked = true;
            // Applies the current language texts once at construction. The null arguments are
            // passed straight to the base handler.
            Lang_Changing(null, null);
        }

        /// <summary>
        /// 执行指令
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExecute_Click(object sender, EventArgs e)
        {
            ArgCmdInternal arg = new ArgCmdInternal();
            arg.eCmd = cmdInternal.cmdTxtTxtDownloadGo;

            // With no subscriber, clicking the button does nothing.
            if (CmdFire != null)
            {
                CmdFire(this, arg);
            }
        }

        #region 内存方法

        /// <summary>
        /// 清空状态信息窗体内容
        /// </summary>
        internal void ClearStateMsg()
        {
            // BeginInvoke posts the call to the UI thread and returns at once, so the text is
            // cleared after this call has already returned.
            if (InvokeRequired)
            {
                MethodInvoker d = ClearStateMsg;
                BeginInvoke(d);
                return;
            }
            this.rtxbMsg.Text = "";
        }

        /// <summary>
        /// 添加状态信息
        /// </summary>
        /// <param name="msg"></param>
        internal void AddStateMsg(string msg)
        {
            if (InvokeRequired)
            {
                DVoidStr d = AddStateMsg;
                BeginInvoke(d, msg);
                return;
            }

            // Adds the newline only when the log has visible content, so the first entry never
            // starts with a blank line.
            if (rtxbMsg.Text.Trim() != string.Empty)
            {
                rtxbMsg.Text = rtxbMsg.Text + "\n" + msg;
            }
            else
            {
                rtxbMsg.Text = rtxbMsg.Text + msg;
            }
        }

        /// <summary>
        /// 取得下载参数对象
        /// </summary>
        /// <returns></returns>
        internal DownloadConfig GetDownloadConfig()
        {
            DownloadConfig config = new DownloadConfig();

            config.Message = txbMsg.Text;

            config.bScreen = this.chkbScreen.Checked;
            config.bCHWindow = this.chkbChannelWindow.Checked;
            config.bTTS = this.chkbTTS.Checked;

            // 判断显示选项不为空
            if (!config.bScreen && !config.bCHWindow && !config.bTTS)
            {
                this.highlighter.SetHighlightColor(chkbChannelWindow, DevComponents.DotNetBar.Validator.eHighlightColor.Red);
                this.highlighter.SetHighlightColor(chkbScreen, DevComponents.DotNetBar.Validator.eHighlightColor.Red);
                this.highlighter.SetHighlightColor(chkbTTS, DevComponents.DotNetBar.Validator.eHighlightColor.Red);
                return null;
            }
            this.highlighter.SetHighlightColor(chkbChannelWindow, DevComponents.DotNetBar.Validator.eHighlightColor.None);
            this.highlighter.SetHighlightColor(chkbScreen, DevComponents.DotNetBar.Validator.eHighlightColor.None);
            this.highlighter.SetHighlightColor(chkbTTS, DevComponents.DotNetBar.Validator.eHighlightColor.None);

            // 计算CHIndexs
            config.CHIndexs = this.chkbCH1.Checked
                                ? config.CHIndexs | 1
                                : config.CHIndexs;
            config.CHIndexs = this.chkbCH2.Checked
                                ? config.CHIndexs | 2
                                : config.CHIndexs;
            config.CHIndexs = this.chkbCH3.Checked
                                ? config.CHIndexs | 4
                                : config.CHIndexs;
            config.CHIndexs = this.chkbCH4.Checked
                                ? config.CHIndexs | 8
                                : config.CHIndexs;

            // 判断通道窗口选项不为空
            if ((config.bCHWindow) && (config.CHIndexs == 0))
            {
                this.highlighter.SetHighlightColor(chkbCH1, DevComponents.DotNetBar.Validator.eHighlightColor.Red);
                this.highlighter.SetHighlightColor(chkbCH2, DevComponents.DotNetBar.Validator.eHighlightColor.Red);
                this.highlighter.SetHighlightColor(chkbCH3, DevComponents.DotNetBar.Validator.eHighlightColor.Red);
                this.highlighter.SetHighlightColor(chkbCH4, DevComponents.DotNetBar.Validator.eHighlightColor.Red);
                return null;
            }
            this.highlighter.SetHighlightColor(chkbCH1, DevComponents.DotNetBar.Validator.eHighlightColor.None);
            this.highlighter.SetHighlightColor(chkbCH2, DevComponents.DotNetBar.Validator.eHighlightColor.None);
            this.highlighter.SetHighlightColor(chkbCH3, DevComponents.DotNetBar.Validator.eHighlightColor.None);
            this.highlighter.SetHighlightColor(chkbCH4, DevComponents.DotNetBar.Validator.eHighlightColor.None);


            // 判断文字信息为空
            if (txbMsg.Text.Trim() == string.Empty)
            {
                highlighter.SetHighlightColor(txbMsg, DevComponents.DotNetBar.Validator.eHighlightColor.Red);
                return null;
            }
            this.highlighter.SetHighlightColor(txbMsg, DevComponents.DotNetBar.Validator.eHighlightColor.None);

            // Positions are copied even when the screen or channel window is not selected.
            config.PosCHWin.X = intInputCHWindowX.Value;
            config.PosCHWin.Y = intInputCHWindowY.Value;
            config.PosScreen.X = intInputScreenX.Value;
            config.PosScreen.Y = intInputScreenY.Value;
            config.StayTime = intInputStaytime.Value;

            return config;
        }


        private void chkbChannelWindow_CheckedChanged(object sender, EventArgs e)
        {
            // The channel boxes stay enabled only while the channel window is checked.
            this.chkbCH1.Enabled =
                this.chkbCH2.Enabled =
                this.chkbCH3.Enabled =
                this.chkbCH4.Enabled =
                    this.chkbChannelWindow.Checked;

        }

        private void txbMsg_TextChanged(object sender, EventArgs e)
        {
            // Counts bytes in the system's default ANSI code page, not characters, so a multi-byte
            // character uses up more than one unit of the 120 limit.
            int length = Encoding.Default.GetByteCount(this.txbMsg.Text);
            if (length > txbMsg.MaxLength)
            {
                // Trims to at most MaxLength bytes. Setting Text raises TextChanged again, and
                // that nested pass recounts the shorter text.
                this.txbMsg.Text = CommonHelper.CutStringByte(this.txbMsg.Text, 0, txbMsg.MaxLength);
                length = txbMsg.MaxLength;
            }
            else if (this.txbMsg.Tag != null && Encoding.Default.GetByteCount(this.txbMsg.Tag.ToString()) == txbMsg.MaxLength
                && length >= txbMsg.MaxLength)
            {
                // This branch is reached only when the new text is exactly at the limit and the
                // previous text was also at the limit. The previous text is then put back.
                this.txbMsg.Text = this.txbMsg.Tag.ToString();
            }

            string temp = string.Format("{0}/{1}", length, this.txbMsg.MaxLength);
            if (DictStrForLang.ContainsKey(lblMsg.Name))
            {
                this.lblMsg.Text = string.Format(DictStrForLang[lblMsg.Name], temp);
            }
            else
            {
                this.lblMsg.Text = string.Format("文本信息（{0}）", temp);
            }

            // Tag holds the last text this handler left in place, which the check above compares
            // against.
            this.txbMsg.Tag = this.txbMsg.Text;
        }

        #endregion

        protected override void Lang_Changing(object sender, EventArgs arg)
        {
            base.Lang_Changing(sender, arg);

            string temp = string.Format("{0}/{1}", this.txbMsg.Text.Length, this.txbMsg.MaxLength);
            // Needs an entry for lblMsg's name in DictStrForLang, because this line looks it up
            // without checking first.
            this.lblMsg.Text = string.Format(DictStrForLang[lblMsg.Name], temp);
            if (DictStrForLang.ContainsKey(tsMenuiClearMsg.Name))
            {
                tsMenuiClearMsg.Text = DictStrForLang[tsMenuiClearMsg.Name];
            }
        }

        private void tsMenuiClearMsg_Click(object sender, EventArgs e)
        {
            this.rtxbMsg.Text = "";
        }
    }
}
