using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Common.MessageBoxes;

namespace Common
{
    public static class MsgBox
    {
        static string defaultTitle=string.Empty;
        public static string DefaultTitle
        {
            get { return MsgBox.defaultTitle; }
            set { MsgBox.defaultTitle = value; }
        }

        /// <summary>
        /// 确认按钮
        /// </summary>
        public static DialogResult OK(string msg)
        {
            FrmBox f = new FrmBox(msg);
            f.Title = DefaultTitle;
            f.BoxType = MessageBoxButtons.OK;
            f.BoxIcon = MessageBoxIcon.Asterisk;
            return f.ShowDialog();
        }

        /// <summary>
        /// 确认按钮
        /// </summary>
        public static DialogResult OK(string msg, string title)
        {
            FrmBox f = new FrmBox(msg);
            f.Title = title;
            f.BoxType = MessageBoxButtons.OK;
            f.BoxIcon = MessageBoxIcon.Asterisk;
            return f.ShowDialog();
        }

        private static Dictionary<string, object> _singleMsgBox = new Dictionary<string, object>();
        /// <summary>
        /// 单例消息框（类中未实现线程锁，建议不要跨多线程环境进行实例化！）
        /// </summary>
        /// <param name="singleKey">确保msgbox是单例的键值</param>
        public static DialogResult OKSingle(string singleKey, string msg)
        {
            if (_singleMsgBox.ContainsKey(singleKey))
            {
                return DialogResult.None;
            }
            else
            {
                _singleMsgBox.Add(singleKey, null);
                DialogResult resutl = OK(msg);
                _singleMsgBox.Remove(singleKey);
                return resutl;
            }
        }

        /// <summary>
        /// 单例消息框（类中未实现线程锁，建议不要跨多线程环境进行实例化！）
        /// </summary>
        /// <param name="singleKey">确保msgbox是单例的键值</param>
        public static DialogResult OKSingle(string singleKey, string msg, string title)
        {
            if (_singleMsgBox.ContainsKey(singleKey))
            {
                return DialogResult.None;
            }
            else
            {
                _singleMsgBox.Add(singleKey, null);
                DialogResult resutl = OK(msg, title);
                _singleMsgBox.Remove(singleKey);
                return resutl;
            }
        }

        /// <summary>
        /// 确认、取消按钮
        /// </summary>
        public static DialogResult OkCancel(string msg)
        {
            FrmBox f = new FrmBox(msg);
            f.Title = DefaultTitle;
            f.BoxType = MessageBoxButtons.OKCancel;
            f.BoxIcon = MessageBoxIcon.Asterisk;
            return f.ShowDialog();
        }

        /// <summary>
        /// 确认、取消按钮
        /// </summary>
        public static DialogResult OkCancel(string msg, string title)
        {
            FrmBox f = new FrmBox(msg);
            f.Title = title;
            f.BoxType = MessageBoxButtons.OKCancel;
            f.BoxIcon = MessageBoxIcon.Asterisk;
            return f.ShowDialog();
        }

        /// <summary>
        /// 单例消息框（类中未实现线程锁，建议不要跨多线程环境进行实例化！）
        /// </summary>
        /// <param name="singleKey">确保msgbox是单例的键值</param>
        public static DialogResult OkCancelSingle(string singleKey, string msg)
        {
            if (_singleMsgBox.ContainsKey(singleKey))
            {
                return DialogResult.None;
            }
            else
            {
                _singleMsgBox.Add(singleKey, null);
                DialogResult resutl = OkCancel(msg);
                _singleMsgBox.Remove(singleKey);
                return resutl;
            }
        }

        /// <summary>
        /// 单例消息框（类中未实现线程锁，建议不要跨多线程环境进行实例化！）
        /// </summary>
        /// <param name="singleKey">确保msgbox是单例的键值</param>
        public static DialogResult OkCancelSingle(string singleKey, string msg, string title)
        {
            if (_singleMsgBox.ContainsKey(singleKey))
            {
                return DialogResult.None;
            }
            else
            {
                _singleMsgBox.Add(singleKey, null);
                DialogResult resutl = OkCancel(msg, title);
                _singleMsgBox.Remove(singleKey);
                return resutl;
            }
        }

        /// <summary>
        /// 是、否按钮
        /// </summary>
        public static DialogResult YesNo(string msg)
        {
            FrmBox f = new FrmBox(msg);
            f.Title = DefaultTitle;
            f.BoxType = MessageBoxButtons.YesNo;
            f.BoxIcon = MessageBoxIcon.Question;
            return f.ShowDialog();
        }

        /// <summary>
        /// 是、否按钮
        /// </summary>
        public static DialogResult YesNo(string msg, string title)
        {
            FrmBox f = new FrmBox(msg);
            f.Title = title;
            f.BoxType = MessageBoxButtons.YesNo;
            f.BoxIcon = MessageBoxIcon.Question;
            return f.ShowDialog();
        }

        /// <summary>
        /// 单例消息框（类中未实现线程锁，建议不要跨多线程环境进行实例化！）
        /// </summary>
        /// <param name="singleKey">确保msgbox是单例的键值</param>
        public static DialogResult YesNoSingle(string singleKey, string msg)
        {
            if (_singleMsgBox.ContainsKey(singleKey))
            {
                return DialogResult.None;
            }
            else
            {
                _singleMsgBox.Add(singleKey, null);
                DialogResult resutl = YesNo(msg);
                _singleMsgBox.Remove(singleKey);
                return resutl;
            }
        }

        /// <summary>
        /// 单例消息框（类中未实现线程锁，建议不要跨多线程环境进行实例化！）
        /// </summary>
        /// <param name="singleKey">确保msgbox是单例的键值</param>
        public static DialogResult YesNoSingle(string singleKey, string msg, string title)
        {
            if (_singleMsgBox.ContainsKey(singleKey))
            {
                return DialogResult.None;
            }
            else
            {
                _singleMsgBox.Add(singleKey, null);
                DialogResult resutl = YesNo(msg, title);
                _singleMsgBox.Remove(singleKey);
                return resutl;
            }
        }

        /// <summary>
        /// 是、否、取消按钮
        /// </summary>
        public static DialogResult YesNoCancel(string msg)
        {
            FrmBox f = new FrmBox(msg);
            f.Title = DefaultTitle;
            f.BoxType = MessageBoxButtons.YesNoCancel;
            f.BoxIcon = MessageBoxIcon.Question;
            return f.ShowDialog();
        }

        /// <summary>
        /// 是、否、取消按钮
        /// </summary>
        public static DialogResult YesNoCancel(string msg, string title)
        {
            FrmBox f = new FrmBox(msg);
            f.Title = title;
            f.BoxType = MessageBoxButtons.YesNoCancel;
            f.BoxIcon = MessageBoxIcon.Question;
            return f.ShowDialog();
        }

        /// <summary>
        /// 单例消息框（类中未实现线程锁，建议不要跨多线程环境进行实例化！）
        /// </summary>
        /// <param name="singleKey">确保msgbox是单例的键值</param>
        public static DialogResult YesNoCancelSingle(string singleKey, string msg)
        {
            if (_singleMsgBox.ContainsKey(singleKey))
            {
                return DialogResult.None;
            }
            else
            {
                _singleMsgBox.Add(singleKey, null);
                DialogResult resutl = YesNoCancel(msg);
                _singleMsgBox.Remove(singleKey);
                return resutl;
            }
        }

        /// <summary>
        /// 单例消息框（类中未实现线程锁，建议不要跨多线程环境进行实例化！）
        /// </summary>
        /// <param name="singleKey">确保msgbox是单例的键值</param>
        public static DialogResult YesNoCancelSingle(string singleKey, string msg, string title)
        {
            if (_singleMsgBox.ContainsKey(singleKey))
            {
                return DialogResult.None;
            }
            else
            {
                _singleMsgBox.Add(singleKey, null);
                DialogResult resutl = YesNoCancel(msg, title);
                _singleMsgBox.Remove(singleKey);
                return resutl;
            }
        }

        /// <summary>
        /// 终止、重试、放弃按钮
        /// </summary>
        public static DialogResult AbortRetryIgnore(string msg)
        {
            FrmBox f = new FrmBox(msg);
            f.Title = DefaultTitle;
            f.BoxType = MessageBoxButtons.AbortRetryIgnore;
            f.BoxIcon = MessageBoxIcon.Exclamation;
            return f.ShowDialog();
        }

        /// <summary>
        /// 终止、重试、放弃按钮
        /// </summary>
        public static DialogResult AbortRetryIgnore(string msg, string title)
        {
            FrmBox f = new FrmBox(msg);
            f.Title = title;
            f.BoxType = MessageBoxButtons.AbortRetryIgnore;
            f.BoxIcon = MessageBoxIcon.Exclamation;
            return f.ShowDialog();
        }

        /// <summary>
        /// 单例消息框（类中未实现线程锁，建议不要跨多线程环境进行实例化！）
        /// </summary>
        /// <param name="singleKey">确保msgbox是单例的键值</param>
        public static DialogResult AbortRetryIgnoreSingle(string singleKey, string msg)
        {
            if (_singleMsgBox.ContainsKey(singleKey))
            {
                return DialogResult.None;
            }
            else
            {
                _singleMsgBox.Add(singleKey, null);
                DialogResult resutl = AbortRetryIgnore(msg);
                _singleMsgBox.Remove(singleKey);
                return resutl;
            }
        }

        /// <summary>
        /// 单例消息框（类中未实现线程锁，建议不要跨多线程环境进行实例化！）
        /// </summary>
        /// <param name="singleKey">确保msgbox是单例的键值</param>
        public static DialogResult AbortRetryIgnoreSingle(string singleKey, string msg, string title)
        {
            if (_singleMsgBox.ContainsKey(singleKey))
            {
                return DialogResult.None;
            }
            else
            {
                _singleMsgBox.Add(singleKey, null);
                DialogResult resutl = AbortRetryIgnore(msg, title);
                _singleMsgBox.Remove(singleKey);
                return resutl;
            }
        }

        /// <summary>
        /// 重试、取消按钮
        /// </summary>
        public static DialogResult RetryCancel(string msg)
        {
            FrmBox f = new FrmBox(msg);
            f.Title = DefaultTitle;
            f.BoxType = MessageBoxButtons.RetryCancel;
            f.BoxIcon = MessageBoxIcon.Exclamation;
            return f.ShowDialog();
        }

        /// <summary>
        /// 重试、取消按钮
        /// </summary>
        public static DialogResult RetryCancel(string msg, string title)
        {
            FrmBox f = new FrmBox(msg);
            f.Title = title;
            f.BoxType = MessageBoxButtons.RetryCancel;
            f.BoxIcon = MessageBoxIcon.Exclamation;
            return f.ShowDialog();
        }

        /// <summary>
        /// 单例消息框（类中未实现线程锁，建议不要跨多线程环境进行实例化！）
        /// </summary>
        /// <param name="singleKey">确保msgbox是单例的键值</param>
        public static DialogResult RetryCancelSingle(string singleKey, string msg)
        {
            if (_singleMsgBox.ContainsKey(singleKey))
            {
                return DialogResult.None;
            }
            else
            {
                _singleMsgBox.Add(singleKey, null);
                DialogResult resutl = RetryCancel(msg);
                _singleMsgBox.Remove(singleKey);
                return resutl;
            }
        }

        /// <summary>
        /// 单例消息框（类中未实现线程锁，建议不要跨多线程环境进行实例化！）
        /// </summary>
        /// <param name="singleKey">确保msgbox是单例的键值</param>
        public static DialogResult RetryCancelSingle(string singleKey, string msg, string title)
        {
            if (_singleMsgBox.ContainsKey(singleKey))
            {
                return DialogResult.None;
            }
            else
            {
                _singleMsgBox.Add(singleKey, null);
                DialogResult resutl = RetryCancel(msg, title);
                _singleMsgBox.Remove(singleKey);
                return resutl;
            }
        }



        /// <summary>
        /// 错误
        /// </summary>
        public static DialogResult Error(string msg)
        {
            FrmBox f = new FrmBox(msg);
            f.Title = DefaultTitle;
            f.BoxType = MessageBoxButtons.OK;
            f.BoxIcon = MessageBoxIcon.Error;
            return f.ShowDialog();
        }

        /// <summary>
        /// 错误
        /// </summary>
        public static DialogResult Error(string msg, string title)
        {
            FrmBox f = new FrmBox(msg);
            f.Title = title;
            f.BoxType = MessageBoxButtons.OK;
            f.BoxIcon = MessageBoxIcon.Error;
            return f.ShowDialog();
        }

        /// <summary>
        /// 单例消息框（类中未实现线程锁，建议不要跨多线程环境进行实例化！）
        /// </summary>
        /// <param name="singleKey">确保msgbox是单例的键值</param>
        public static DialogResult ErrorSingle(string singleKey, string msg)
        {
            if (_singleMsgBox.ContainsKey(singleKey))
            {
                return DialogResult.None;
            }
            else
            {
                _singleMsgBox.Add(singleKey, null);
                DialogResult resutl = Error(msg);
                _singleMsgBox.Remove(singleKey);
                return resutl;
            }
        }


        /// <summary>
        /// 单例消息框（类中未实现线程锁，建议不要跨多线程环境进行实例化！）
        /// </summary>
        /// <param name="singleKey">确保msgbox是单例的键值</param>
        public static DialogResult ErrorSingle(string singleKey, string msg, string title)
        {
            if (_singleMsgBox.ContainsKey(singleKey))
            {
                return DialogResult.None;
            }
            else
            {
                _singleMsgBox.Add(singleKey, null);
                DialogResult resutl = Error(msg, title);
                _singleMsgBox.Remove(singleKey);
                return resutl;
            }
        }

        /// <summary>
        /// 告警
        /// </summary>
        public static DialogResult Warning(string msg)
        {
            FrmBox f = new FrmBox(msg);
            f.Title = DefaultTitle;
            f.BoxType = MessageBoxButtons.OK;
            f.BoxIcon = MessageBoxIcon.Warning;
            return f.ShowDialog();
        }

        /// <summary>
        /// 告警
        /// </summary>
        public static DialogResult Warning(string msg, string title)
        {
            FrmBox f = new FrmBox(msg);
            f.Title = title;
            f.BoxType = MessageBoxButtons.OK;
            f.BoxIcon = MessageBoxIcon.Warning;
            return f.ShowDialog();
        }

        /// <summary>
        /// 单例消息框（类中未实现线程锁，建议不要跨多线程环境进行实例化！）
        /// </summary>
        /// <param name="singleKey">确保msgbox是单例的键值</param>
        public static DialogResult WarningSingle(string singleKey, string msg)
        {
            if (_singleMsgBox.ContainsKey(singleKey))
            {
                return DialogResult.None;
            }
            else
            {
                _singleMsgBox.Add(singleKey, null);
                DialogResult resutl = Warning(msg);
                _singleMsgBox.Remove(singleKey);
                return resutl;
            }
        }

        /// <summary>
        /// 单例消息框（类中未实现线程锁，建议不要跨多线程环境进行实例化！）
        /// </summary>
        /// <param name="singleKey">确保msgbox是单例的键值</param>
        public static DialogResult WarningSingle(string singleKey, string msg, string title)
        {
            if (_singleMsgBox.ContainsKey(singleKey))
            {
                return DialogResult.None;
            }
            else
            {
                _singleMsgBox.Add(singleKey, null);
                DialogResult resutl = Warning(msg, title);
                _singleMsgBox.Remove(singleKey);
                return resutl;
            }
        }

        /// <summary>
        /// 异常
        /// </summary>
        public static DialogResult Exp(Exception exp, bool debugOnly)
        {
            if (!debugOnly)
            {
                return Error(exp.Message);
            }
            else
            {
                return DialogResult.None;
            }
        }


        public static void PrintMsg(object info)
        {
        }

        /// <summary>
        /// 弹窗
        /// </summary>
        /// <param name="msg">信息</param>
        /// <param name="autoClose">是否自动关闭</param>
        /// <param name="delay">自动关闭延时（仅对autoClose=true有效）</param>
        public static void TipBox(string msg, bool autoClose, int delay)
        {
            FrmTipBox f = new FrmTipBox();
            f.Msg = msg;
            f.EffectTimeExit = 200;
            f.EffectTime = 200;
            f.AutoClose = autoClose;
            f.AutoCloseDelay = delay;
            f.EffectStyle = 0x8;
            f.EffectStyleExit = 851984;
            int width = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Right - f.Width;
            int height = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Bottom - f.Height;
            f.Location = new System.Drawing.Point(width, height);
            f.StartPosition = FormStartPosition.Manual;
            f.ShowInTaskbar = false;
            f.TopMost = true;

            f.Show();
        }

        public static void DebugMsgBox(string msg)
        {
#if DEBUG
            System.Windows.Forms.MessageBox.Show(msg);   
#endif
        }
    }
}
