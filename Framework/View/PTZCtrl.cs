using System;
using System.Windows.Forms;
using Framework.Properties;
using DevComponents.DotNetBar;
using System.Drawing;
using Common;
using Common.Data;
using Common.View;

namespace Framework.View
{
    public partial class PTZCtrl : VMS_Ctrl
    {
        private bool _selectNodeOnlie;
        /// <summary>
        /// 设置速度
        /// </summary>
        private int _nSpeedX;
        private int _nSpeedY;

        private Timer _timerForLock;
        private bool _bIsRunning;          //标示协议是否正在运行中
        private long _timerCount;

        public PTZCtrl()
        {
            InitializeComponent();
            iInputSpeedX.ValueChanged += new EventHandler(iInputSpeedX_ValueChanged);
            iInputSpeedY.ValueChanged += new EventHandler(iInputSpeedY_ValueChanged);
            this.Name = "ptzCtrl";
            lblMsg.Text = "";
            // The ValueChanged handlers were attached after InitializeComponent set the designer
            // value of 4, so the starting speeds are copied here by hand.
            _nSpeedX = iInputSpeedX.Value;
            _nSpeedY = iInputSpeedY.Value;
            _timerForLock = new Timer();
            _timerForLock.Tick += new System.EventHandler(this._timerForLock_Tick);
            // A 1000 ms interval makes each tick one second of lock time.
            _timerForLock.Interval = 1000;
            //默认锁定时长5分钟
            iInputHour.Value = 0;
            iInputMinute.Value = 5;

            Common.CommonEvent.TreeNodeSelectedChaned +=new Common.CommonEvent.TreeNodeSelectedChanedHandler(CommonEvent_TreeNodeSelectedChaned);
            Common.CommonEvent.ModuleSelectedChanged +=new Common.CommonEvent.ModuleSelectedChangedHandler(CommonEvent_ModuleSelectedChanged);
            PTZController.OperationRunning += new EventHandler(PTZController_OperationRunning);
        }

        /// <summary>
        /// 监视到云台操作状态变化
        /// </summary>
        private void PTZController_OperationRunning(object sender, EventArgs e)
        {
            // The sender's text is shown as the status message.
            ShowMsg(sender.ToString());
        }

        /// <summary>
        /// 模块选择发生改变
        /// </summary>
        /// <param name="newModule"></param>
        void CommonEvent_ModuleSelectedChanged(Common.ModuleInterface.ModuleType newModule)
        {
        }

        /// <summary>
        /// 通道树节点发生改变
        /// 如果是通道 则重置按钮可用性状态
        /// </summary>
        private void CommonEvent_TreeNodeSelectedChaned(CommonEvent.TreeNodeSelectedChangedEventArgs arg)
        {
            // Only channel nodes refresh the lock display. Other node types leave it as it is.
            if (arg.NodeType == TreeNodeType.Channel)
            {
                UpdateCurCHLockState();
            }
        }

        /// <summary>
        /// 创建按钮图片
        /// </summary>
        private void InitBtnImage()
        {
            //创建按钮图片
            string strPath = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, System.IO.Path.Combine("Resources", "Images")) + System.IO.Path.DirectorySeparatorChar;
            // Without the images folder, the buttons keep their designer look. Each image file is
            // also optional on its own.
            if (!System.IO.Directory.Exists(System.Windows.Forms.Application.StartupPath + "\\Resources\\Images"))
            {
                return;
            }
            if (System.IO.File.Exists(strPath + "PTZUp.png"))
            {
                this.btnUp.Image = new Bitmap(strPath + "PTZUp.png");
            }
            if (System.IO.File.Exists(strPath + "PTZBottom.png"))
            {
                this.btnDown.Image = new Bitmap(strPath + "PTZBottom.png");
            }
            if (System.IO.File.Exists(strPath + "PTZLeft.png"))
            {
                this.btnLeft.Image = new Bitmap(strPath + "PTZLeft.png");
            }
            if (System.IO.File.Exists(strPath + "PTZRight.png"))
            {
                this.btnRight.Image = new Bitmap(strPath + "PTZRight.png");
            }
            if (System.IO.File.Exists(strPath + "PTZLeftUp.png"))
            {
                this.btnLeftUp.Image = new Bitmap(strPath + "PTZLeftUp.png");
            }
            if (System.IO.File.Exists(strPath + "PTZRightUp.png"))
            {
                this.btnRightUp.Image = new Bitmap(strPath + "PTZRightUp.png");
            }
            if (System.IO.File.Exists(strPath + "PTZLeftBottom.png"))
            {
                this.btnLeftDown.Image = new Bitmap(strPath + "PTZLeftBottom.png");
            }
            if (System.IO.File.Exists(strPath + "PTZRightBottom.png"))
            {
                this.btnRightDown.Image = new Bitmap(strPath + "PTZRightBottom.png");
            }
            if (System.IO.File.Exists(strPath + "PTZAuto.png"))
            {
                this.btnAuto.Image = new Bitmap(strPath + "PTZAuto.png");
            }
            //Tool Tip
            if (DictStrForLang.ContainsKey("toolTipbtnAutoStart"))
            {
                this.btnAuto.Tooltip = DictStrForLang["toolTipbtnAutoStart"];
            }
        }

        protected override void Lang_Changing(object sender, EventArgs arg)
        {
            base.Lang_Changing(sender, arg);

            if (DictStrForLang.ContainsKey("toolTipbtnAuto"))
            {
                this.btnAuto.Tooltip = DictStrForLang["toolTipbtnAuto"];
            }
        }

        /// <summary>
        /// 上
        /// </summary>
        private void btnUp_MouseDown(object sender, MouseEventArgs e)
        {
            // While the automatic scan is on, manual moves are ignored.
            if (_bIsRunning)
            {
                return;
            }
            PTZActionExe(ANV_CLIENT_PTZ_COMMAND.PTZ_COMMAND_TILT_UP, _nSpeedY, 0);
        }

        /// <summary>
        /// 下
        /// </summary>
        private void btnDown_MouseDown(object sender, MouseEventArgs e)
        {
            if (_bIsRunning)
            {
                return;
            }
            PTZActionExe(ANV_CLIENT_PTZ_COMMAND.PTZ_COMMAND_TILT_DOWN, _nSpeedY, 0);
        }

        /// <summary>
        /// 左
        /// </summary>
        private void btnLeft_MouseDown(object sender, MouseEventArgs e)
        {
            if (_bIsRunning)
            {
                return;
            }
            PTZActionExe(ANV_CLIENT_PTZ_COMMAND.PTZ_COMMAND_PAN_LEFT, _nSpeedX, 0);
        }

        /// <summary>
        /// 右
        /// </summary>
        private void btnRight_MouseDown(object sender, MouseEventArgs e)
        {
            if (_bIsRunning)
            {
                return;
            }
            PTZActionExe(ANV_CLIENT_PTZ_COMMAND.PTZ_COMMAND_PAN_RIGHT, _nSpeedX, 0);
        }

        /// <summary>
        /// 左上
        /// </summary>
        private void btnLeftUp_MouseDown(object sender, MouseEventArgs e)
        {
            if (_bIsRunning)
            {
                return;
            }
            // Diagonal moves pass both speeds. Single-axis moves pass only their own axis speed,
            // and the second value is 0.
            PTZActionExe(ANV_CLIENT_PTZ_COMMAND.PTZ_COMMAND_LEFT_UP, _nSpeedX, _nSpeedY);
        }

        /// <summary>
        /// 左下
        /// </summary>
        private void btnLeftDown_MouseDown(object sender, MouseEventArgs e)
        {
            if (_bIsRunning)
            {
                return;
            }
            PTZActionExe(ANV_CLIENT_PTZ_COMMAND.PTZ_COMMAND_LEFT_DOWN, _nSpeedX, _nSpeedY);
        }

        /// <summary>
        /// 右上
        /// </summary>
        private void btnRightUp_MouseDown(object sender, MouseEventArgs e)
        {
            if (_bIsRunning)
            {
                return;
            }
            PTZActionExe(ANV_CLIENT_PTZ_COMMAND.PTZ_COMMAND_RIGHT_UP, _nSpeedX, _nSpeedY);
        }

        /// <summary>
        /// 右下
        /// </summary>
        private void btnRightDown_MouseDown(object sender, MouseEventArgs e)
        {
            if (_bIsRunning)
            {
                return;
            }
            PTZActionExe(ANV_CLIENT_PTZ_COMMAND.PTZ_COMMAND_RIGHT_DOWN, _nSpeedX, _nSpeedY);
        }

        private void btn_MouseUp(object sender, MouseEventArgs e)
        {
            // The stop command is also skipped during the automatic scan, so releasing a button
            // does not end the scan. The same stop is sent on release for zoom, focus and iris
            // buttons.
            if (_bIsRunning)
            {
                return;
            }
            PTZActionExe(ANV_CLIENT_PTZ_COMMAND.PTZ_COMMAND_STOP, 0, 0);
            ShowMsg("");
        }

        /// <summary>
        /// 自动
        /// </summary>
        /// 
        private void btnAuto_Click(object sender, EventArgs e)
        {
            // The running flag and the button look flip only when the controller accepts the
            // command.
            if (_bIsRunning)
            {
                if (!PTZActionExe(ANV_CLIENT_PTZ_COMMAND.PTZ_COMMAND_STOP, _nSpeedX, _nSpeedY))
                {
                    return;
                }
                _bIsRunning = false;

                // This needs the key to exist in DictStrForLang, since the indexer throws
                // KeyNotFoundException if it is missing.
                btnAuto.Tooltip = DictStrForLang["toolTipbtnAutoStart"];              
                btnAuto.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
                ShowMsg("");
            }
            else
            {
                if (!PTZActionExe(ANV_CLIENT_PTZ_COMMAND.PTZ_COMMAND_RUN_CRUISE, _nSpeedX, _nSpeedY))
                {
                    return;
                }
                _bIsRunning = true;
                btnAuto.Tooltip = DictStrForLang["toolTipbtnAutoStop"];
                btnAuto.ColorTable = DevComponents.DotNetBar.eButtonColor.Yellow;
            }
        }

        private void btn_MouseEnter(object sender, EventArgs e)
        {
            ((ButtonX)sender).ColorTable = DevComponents.DotNetBar.eButtonColor.Alert;

        }
        private void btn_MouseLeave(object sender, EventArgs e)
        {
            //如果是自动按钮 并且自动开启状态 则不恢复颜色
            if (_bIsRunning && ((ButtonX)sender).Name == this.btnAuto.Name)
            {
                return;
            }
            ((ButtonX)sender).ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
        }

        /// <summary>
        /// 变倍+
        /// </summary>
        private void btnZoomIn_MouseDown(object sender, MouseEventArgs e)
        {
            if (_bIsRunning)
            {
                return;
            }
            // Zoom, focus and iris commands carry no speed.
            PTZActionExe(ANV_CLIENT_PTZ_COMMAND.PTZ_COMMAND_ZOOM_IN, 0, 0);
        }

        /// <summary>
        /// 聚焦+
        /// </summary>
        private void btnFocusIn_MouseDown(object sender, MouseEventArgs e)
        {
            if (_bIsRunning)
            {
                return;
            }
            PTZActionExe(ANV_CLIENT_PTZ_COMMAND.PTZ_COMMAND_FOCUS_FAR, 0, 0);
        }

        /// <summary>
        /// 光圈+
        /// </summary>
        private void btnIRISIn_MouseDown(object sender, MouseEventArgs e)
        {
            if (_bIsRunning)
            {
                return;
            }
            PTZActionExe(ANV_CLIENT_PTZ_COMMAND.PTZ_COMMAND_IRIS_OPEN, 0, 0);
        }

        /// <summary>
        /// 变倍-
        /// </summary>
        private void btnZoomOut_MouseDown(object sender, MouseEventArgs e)
        {
            if (_bIsRunning)
            {
                return;
            }
            PTZActionExe(ANV_CLIENT_PTZ_COMMAND.PTZ_COMMAND_ZOOM_OUT, 0, 0);
        }

        /// <summary>
        /// 聚焦-
        /// </summary>
        private void btnFocusOut_MouseDown(object sender, MouseEventArgs e)
        {
            if (_bIsRunning)
            {
                return;
            }
            PTZActionExe(ANV_CLIENT_PTZ_COMMAND.PTZ_COMMAND_FOCUS_NEAR, 0, 0);
        }

        /// <summary>
        /// 光圈-
        /// </summary>
        private void btnIRISOut_MouseDown(object sender, MouseEventArgs e)
        {
            if (_bIsRunning)
            {
                return;
            }
            PTZActionExe(ANV_CLIENT_PTZ_COMMAND.PTZ_COMMAND_IRIS_CLOSE, 0, 0);
        }

        /// <summary>
        /// Sends a movement command only when a channel is selected and its head is not locked.
        /// Otherwise it shows a warning and returns false. The result comes from the controller.
        /// </summary>
        private bool PTZActionExe(ANV_CLIENT_PTZ_COMMAND action , int resver1, int resver2)
        {
            if (Common.Data.ConstDefine.CurSelectedCH == null)
            {
                MsgBox.Warning(Common.Localizable.LangMng.DictStrTableMsg.ContainsKey("WrnSelectOnlineCH") ? Common.Localizable.LangMng.DictStrTableMsg["WrnSelectOnlineCH"] : "请选择一个在线通道！");
                return false;
            }

            if (Common.Data.ConstDefine.CurSelectedCH.PanheadLocked)
            {
                MsgBox.Warning(DictStrForLang.ContainsKey("MsgPTZLocking") ? DictStrForLang["MsgPTZLocking"] : "云台已被锁定！");
                return false;
            }

            return PTZController.PTZAction(action, resver1, resver2);
        }

        public void LockPTZ(bool bLock)
        {
            // Calls from other threads are queued onto the UI thread with BeginInvoke, so the
            // caller returns before the lock is applied.
            if (this.InvokeRequired)
            {
                DVoidBool tempLockFunc = new DVoidBool(this.LockPTZ);
                this.BeginInvoke(tempLockFunc, new object[] { bLock });
                return;
            }
            long second;
            if (bLock)
            {
                if (!ValidateData())
                {
                    return;
                }
                //锁定时长s
                second = iInputHour.Value * 3600 + iInputMinute.Value * 60;
                // The UI state and the countdown change only if the controller accepted the lock.
                if (!PTZController.PanHeadLock(ConstDefine.CurSelectedCH, bLock, second))
                {
                    return;
                }
                // The countdown timer starts on the first successful lock. The unlock path leaves
                // it running.
                if (!_timerForLock.Enabled)
                {
                    _timerForLock.Enabled = true;
                }
            }
            else
            {
                if (!PTZController.PanHeadLock(ConstDefine.CurSelectedCH, false, 0))
                {
                    return;
                }
            }
            SetLockState(bLock);
        }

        /// <summary>
        /// 云台锁定/解锁
        /// </summary>
        private void btnLock_Click(object sender, EventArgs e)
        {
            if (ConstDefine.CurSelectedCH == null)
            {
                MsgBox.Warning(DictStrForLang.ContainsKey("WrnSelectOnlineCH") ? DictStrForLang["WrnSelectOnlineCH"] : "请选择一个在线通道！");
                return;
            }
            // Toggles the lock based on the selected channel's current flag.
            LockPTZ(!ConstDefine.CurSelectedCH.PanheadLocked);
        }

        /// <summary>
        /// 计算锁定时间
        /// </summary>
        private void _timerForLock_Tick(object sender, EventArgs e)
        {
            // The timer is switched off while a tick runs so a slow tick cannot overlap the next
            // one. The finally block switches it back on even after an exception, so once started
            // it keeps ticking.
            _timerForLock.Enabled = false;

            try
            {
                _timerCount++;
                //减少秒数 并判断是否锁定到时
                foreach (ChannelInfo chTemp in PTZController.ListLockCH.ToArray())
                {
                    // Only channels with time left are counted down. At the 1000 ms interval each
                    // tick takes one second off, and the tick that reaches zero releases that
                    // channel's lock through the controller.
                    if (chTemp.PanheadLockSecond > 0)
                    {
                        chTemp.PanheadLockSecond--;
                        if (chTemp.PanheadLockSecond <= 0)
                        {
                            PTZController.PanHeadLock(chTemp, false, 0);
                        }
                    }
                }

                //每60秒更新一次界面
                if (_timerCount < 60)
                {
                    return;
                }
                _timerCount = 0;
                UpdateCurCHLockState();
            }
            catch (Exception)
            {
            }
            finally
            {
                //启动计时器
                _timerForLock.Enabled = true;
            }
        }

        /// <summary>
        /// 验证锁定输入
        /// </summary>
        /// <returns></returns>
        private bool ValidateData()
        {
            // A zero duration is refused, so the shortest lock is 1 minute.
            if (iInputHour.Value == 0 && iInputMinute.Value == 0)
            {
                MsgBox.Warning(DictStrForLang.ContainsKey("MsgLockTimeErr") ? DictStrForLang["MsgLockTimeErr"] : "锁定时间至少为1分钟！");
                //1分钟
                return false;
            }
            return true;
        }

        private void SetLockState(bool locked)
        {
            // The duration inputs are disabled while locked, so the shown time cannot be edited
            // mid-lock.
            iInputHour.Enabled = !locked;
            iInputMinute.Enabled = !locked;
            if (locked)
            {
                string strTip = DictStrForLang.ContainsKey("MsgLockTime") ? DictStrForLang["MsgLockTime"] : "锁定时长：";
                // For example, 1 h 30 min gives "锁定时长：1时30分" with the fallback texts.
                string strTime = string.Format("{0}{1}{2}{3}{4}", strTip,
                    iInputHour.Value, DictStrForLang.ContainsKey("lblHour") ? DictStrForLang["lblHour"] : "时",
                    iInputMinute.Value , DictStrForLang.ContainsKey("lblMinute") ? DictStrForLang["lblMinute"] : "分");
                this.btnLock.Image = Resources.Lock;
                ShowMsg(strTime);
                btnLock.Tooltip = strTime;
            }
            else
            {
                this.btnLock.Image = Resources.UnLock;
                ShowMsg("");
                btnLock.Tooltip = "" ;
            }
        }

        /// <summary>
        /// 更新界面
        /// </summary>
        private void UpdateCurCHLockState()
        {
            //ConstDefine.CurSelectedCH用于界面绑定的数据 不是列表中的数据
            if (ConstDefine.CurSelectedCH != null && ConstDefine.CurSelectedCH.PanheadLocked)
            {
                // Splits the remaining seconds into whole hours and minutes, dropping leftover
                // seconds. For example, 3725 s gives 1 h and (3725 - 3600) / 60 = 2 min.
                long hour = ConstDefine.CurSelectedCH.PanheadLockSecond / 3600;
                long minute = (ConstDefine.CurSelectedCH.PanheadLockSecond - hour * 3600) / 60;
                // If fewer than 60 seconds remain past the hour, the minute is shown as 1 instead
                // of 0. For example, 3630 s shows as 1 h 1 min and 45 s as 0 h 1 min, so a live
                // lock never shows the 0 h 0 min that ValidateData rejects.
                if (minute == 0 && ConstDefine.CurSelectedCH.PanheadLockSecond > hour * 3600)
                {
                    minute = 1;
                }
                iInputHour.Value = (int)hour;
                iInputMinute.Value = (int)minute;
                SetLockState(true);
            }
            else
            {
                SetLockState(false);
            }
        }

        /// <summary>
        /// 释放资源 通道发生改变或者关闭时调用
        /// </summary>
        public void ReleaseResource()
        {
            // Cancels every head lock held through the controller, not just the current channel's.
            PTZController.CancelAllPanHeadLock();
            SetLockState(false);
            ShowMsg("");
        }

        /// <summary>
        /// 直接显示到状态标签
        /// 用于服务器回调过程中的提示
        /// </summary>
        /// <param name="msg"></param>
        public void ShowMsg(string msg)
        {
            if (this.InvokeRequired)
            {
                DVoidStr tempFunc = new DVoidStr(this.ShowMsg);
                this.BeginInvoke(tempFunc, new object[] { msg });
                return;
            }

            // A null message clears the label.
            this.lblMsg.Text = msg == null ? "" : msg;
        }

        private void iInputSpeedY_ValueChanged(object sender, EventArgs e)
        {
            _nSpeedY = iInputSpeedY.Value;
        }

        private void iInputSpeedX_ValueChanged(object sender, EventArgs e)
        {
            _nSpeedX = iInputSpeedX.Value;
        }

        private void PTZCtrl_Load(object sender, EventArgs e)
        {
            // Lang_Changing runs first and InitBtnImage second, so the auto button ends with the
            // start tooltip.
            Lang_Changing(null, null);
            InitBtnImage();
        }

        /// <summary>
        /// ptz移动到预置位
        /// </summary>
        private void btnMoveToViewPos_Click(object sender, EventArgs e)
        {
            // The preset number comes from the input, which ranges from 1 to 512 and starts at
            // 128, and is passed as the first parameter.
            int nPos = iInputViewPos.Value;
            PTZController.PTZAction(ANV_CLIENT_PTZ_COMMAND.GoPreset, nPos, 0);
        }

        /// <summary>
        /// ptz设置预置位
        /// </summary>
        private void btnSetViewPos_Click(object sender, EventArgs e)
        {
            int nPos = iInputViewPos.Value;
            PTZController.PTZAction(ANV_CLIENT_PTZ_COMMAND.SetPreset, nPos, 0);
        }

        /// <summary>
        /// ptz清除预置位
        /// </summary>
        private void btnClearViewPos_Click(object sender, EventArgs e)
        {
            PTZController.PTZAction(ANV_CLIENT_PTZ_COMMAND.ClearPreset, iInputViewPos.Value, 0);
        }
    }
}
