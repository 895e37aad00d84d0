using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Common;
using Common.Data;
using Common.Localizable;
using Common.SysConfig;
using Common.View;
using DevComponents.DotNetBar;
using Video.View;

namespace RePlay.View
{
    public partial class ToolBar : VMS_Ctrl 
    {
        private bool _bIsLocalRecordPlay = true;
        internal delegate void GetCurrentPlayerProgress(ref int nTotalSize, ref int nPlaySize);
        internal event GetCurrentPlayerProgress GetCurrentPlayerPrg;
        internal delegate void FilePlayControl(eFilePlayCtrlCmd cmd, int nCmdData);
        internal event FilePlayControl FilePlayCtrlEventHandle;//对播放文件进行控制
        internal event Replay.CmdExecute eCmdFire;
        public bool bIsLocalRecordPlay
        {
            get
            {
                return this._bIsLocalRecordPlay;
            }
            set
            {
                _bIsLocalRecordPlay = false;
            }
        }
        private bool _bCheckByUser = true;

        public ToolBar()
        {
            InitializeComponent();
            this.Name = typeof(ToolBar).Name;
            this.cbVideoWindowNum.Items.AddRange(new object[] { "1", "4", "6", "8", "9", "16", "25", "36", "49", "64", "81", "100" });
            // No OnScreenDiv handler can be attached yet here, so any selection event raised by
            // this assignment neither splits the screen nor saves the config.
            this.cbVideoWindowNum.Text = ConfigMng.FunConfig.ModuleReplay.VideoWinCount.ToString();
            this.timerPlayProgress.Enabled = true;
            // Starts with everything in the stopped state. The stopped branch never touches
            // _clientCtrl, which is still unset here.
            ChangeButtonState(false, false,false);

            // Playback controls appear only when record playback is enabled in the function
            // config; the window-count, full-screen, stretch and capture controls always show.
            this.buttonBack.Visible = this.buttonFast.Visible = this.buttonStartPlay.Visible = this.buttonStop.Visible = this.buttonXPause.Visible =
                this.progressBarPlay.Visible = this.checkBoxSound.Visible = this.btnNormalSpeed.Visible = AppConfig.ConfigMng.FunConfig.RecordPlay;
        }

        private bool _VedioPanelVisible = true;

        private Video.View.Player _lastSelectedPlayer;

        internal Video.View.Player LastSelectedPlayer
        {
            get { return _lastSelectedPlayer; }
            set { _lastSelectedPlayer = value; }
        }
        /// <summary>
        /// False when no player has been selected yet.
        /// </summary>
        private bool SelectedPlayerPlaying
        {
            get
            {
                bool isPlaying = false;
                if (_lastSelectedPlayer != null)
                    isPlaying = _lastSelectedPlayer.CurMode == PlayMode.LoclaVideo;

                return isPlaying;
            }
        }
        private ClientCtrl _clientCtrl;
        /// <summary>
        /// 客户端设置
        /// </summary>
        public ClientCtrl ClientCtrl
        {
            set 
            { 
                this._clientCtrl = value;
                // The current selection is read before subscribing, so it is known even if no
                // change event ever arrives. The value and its PlayerContainer must be non-null.
                _lastSelectedPlayer = _clientCtrl.PlayerContainer.SelectedPlayer;
                this._clientCtrl.PlayerContainer.SelectPlayerChangedEventHandler += new SelectPlayerChangedEventHandler(PlayerContainer_SelectPlayerChangedEventHandler);
            }
        }

        private void PlayerContainer_SelectPlayerChangedEventHandler(object sender, Player selPlayer)
        {
            try
            {
                // Selection changes are synced to the toolbar only while a local video is playing.
                // Outside that case only the selection is recorded, at the end.
                if (global::Replay.ReplayEntry.LocalVideoPlaying)
                {
                    if (_lastSelectedPlayer != null)
                    {
                        // The previously selected player's sound is turned off before switching,
                        // so only one player is heard.
                        _lastSelectedPlayer.LocalVideoSoundControl(false);
                        _lastSelectedPlayer = selPlayer;

                        // Changing Checked raises CheckedChanged, which sends the open or close
                        // sound command. When the value already matches, no event fires, so sound
                        // is switched directly instead.
                        if (checkBoxSound.Checked != selPlayer.bIsFileSoundOpen)
                        {
                            checkBoxSound.Checked = selPlayer.bIsFileSoundOpen;
                        }
                        else
                        {
                            _lastSelectedPlayer.LocalVideoSoundControl(true);
                        }
                    }

                    
                    // Negative play times are not written to the bar.
                    if (selPlayer.nPlayTime >= 0)
                    {
                        progressBarPlay.Value = selPlayer.nPlayTime;
                    }
                    ChangeButtonState(selPlayer.CurMode == PlayMode.LoclaVideo, selPlayer.bIsFileSoundOpen, selPlayer.bIsFilePlayPause);

                }
                
                // The selection is tracked even when nothing is playing, so later calls act on the
                // current player.
                _lastSelectedPlayer = selPlayer;

                
            }
            catch (Exception)
            {
            }

        }

        internal void ChangeButtonState(bool bIsPlaying, bool bIsSoundOpen, bool bIsPause)
        {
            // Stays false while this method sets the controls from code, and goes back to true at
            // the end.
            _bCheckByUser = false;
            if (bIsPlaying)
            {
                this.checkBoxSound.Enabled = true;
                this.progressBarPlay.Enabled = true;
                
                
                this.buttonStop.Enabled = true;
                // While paused, the fast, slow and normal-speed buttons are disabled; they are
                // enabled only during active file playback.
                if (!bIsPause)
                {
                    this.buttonFast.Enabled = true;
                    this.buttonBack.Enabled = true;
                    this.btnNormalSpeed.Enabled = true;
                }
                else
                {
                    this.buttonFast.Enabled = false;
                    this.buttonBack.Enabled = false;
                    this.btnNormalSpeed.Enabled = false;
                }

                this.buttonXPause.Enabled = !bIsPause;
                // The play button is enabled only while paused, so it acts as resume.
                this.buttonStartPlay.Enabled = bIsPause;
                this.checkBoxSound.Checked = bIsSoundOpen;
                // Reached only when playing, so _clientCtrl must already be assigned.
                this._clientCtrl.PlayerContainer.SelectedPlayer.LocalVideoSoundControl(bIsSoundOpen);
            }
            else
            {
                this.checkBoxSound.Enabled = false;
                this.checkBoxSound.Checked = false;
                this.progressBarPlay.Value = 0;
                this.progressBarPlay.Enabled = false;
                
                
                this.buttonStartPlay.Enabled = true;
                this.buttonStop.Enabled = false;
                this.buttonBack.Enabled = false;
                this.buttonXPause.Enabled = false;
                this.buttonStop.Enabled = false;
                this.buttonFast.Enabled = false;
                this.btnNormalSpeed.Enabled = false;
                this.checkBoxSound.Checked = false;
            }
            _bCheckByUser = true;
            // Remembers the pause state; buttonStartPlay_Click uses it to tell a resume from a
            // fresh start.
            _bHasPause = bIsPause;
        }

        protected override void Lang_Changing(object sender, EventArgs arg)
        {
            base.Lang_Changing(this, arg);
            // Every key is optional; a missing key keeps the designer's text.
            if (DictStrForLang.ContainsKey("FullScreenTip"))
            {
                this.buttonXFullScr.Tooltip = DictStrForLang["FullScreenTip"];
            }
            if (DictStrForLang.ContainsKey("StretchPlayerTip"))
            {
                this.buttonScreenRate.Tooltip = DictStrForLang["StretchPlayerTip"];
            }
            if (DictStrForLang.ContainsKey("BackTip"))
            {
                this.buttonBack.Tooltip = DictStrForLang["BackTip"];
            }
            if (DictStrForLang.ContainsKey("FastTip"))
            {
                this.buttonFast.Tooltip = DictStrForLang["FastTip"];
            }
            if (DictStrForLang.ContainsKey("NormalSpeedTip"))
            {
                this.btnNormalSpeed.Tooltip = DictStrForLang["NormalSpeedTip"];
            }

            if (DictStrForLang.ContainsKey("CaptureTip"))
            {
                this.btnCapture.Text = DictStrForLang["CaptureTip"];
            }

            if (DictStrForLang.ContainsKey("btnBrowsePicFile"))
            {
                this.btniBrowse.Text = DictStrForLang["btnBrowsePicFile"];
            }
        }
        /// <summary>
        /// 通知上层，执行录像回放命令
        /// </summary>
        /// <param name="cmd"></param>
        private void ExeCmd(eFilePlayCtrlCmd cmd,int nCmdData)
        {
            // Without a subscriber the command is dropped silently.
            if (FilePlayCtrlEventHandle!=null)
            {
                FilePlayCtrlEventHandle(cmd,nCmdData);
            }
        }
        /// <summary>
        /// 更新播放进度定时器
        /// </summary>
        private void timerPlayProgress_Tick(object sender, EventArgs e)
        {
            try
            {
                // Skipped while the mouse is held on the progress bar, so polling does not
                // overwrite the position the user is dragging.
                if (!_bIsMouseDown)
                {
                    if (GetCurrentPlayerPrg != null)
                    {
                        int nTotalSize = 0, nPlaySize = 0;
                        GetCurrentPlayerPrg(ref nTotalSize, ref nPlaySize);
                        // Both sizes must be positive; a zero or negative report leaves the bar as
                        // it was.
                        if (nTotalSize > 0 && nPlaySize > 0)//只有正在播放的时候才指示进度
                        {
                            // Maximum is set before Value, so the new value is not checked against
                            // an older, smaller maximum.
                            this.progressBarPlay.Maximum = nTotalSize;

                            this.progressBarPlay.Enabled = true;
                            if (!_bIsMouseDown)
                            {
                                this.progressBarPlay.Value = nPlaySize;
                            }

                        }
                        
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        internal void OnPlayStart()
        {
            ChangeButtonState(true, true, _clientCtrl.PlayerContainer.SelectedPlayer.bIsFilePlayPause);
            // Forces the sound box on after the button state has been applied for the new
            // playback.
            this.checkBoxSound.Checked = true;
            
        }
        internal void EnableSoundCtrl(bool enable)
        {
            this.checkBoxSound.Enabled = enable;

        }
        internal bool SoundOpened
        {
            get
            {
                return this.checkBoxSound.Checked;
            }
        }

        internal void OnCurrentPlayStop()
        {
            ChangeButtonState(false, false, false);
            
        }
        /// <summary>
        /// 鼠标移动
        /// </summary>
        private void ToolBar_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                Point ptTooltip = this.progressBarPlay.PointToClient(Control.MousePosition);

                // The old tooltip is hidden first, so it never lingers while the new position is
                // worked out or when the cursor leaves the bar.
                superTooltip1.HideTooltip();
                // A negative x means the cursor is left of the progress bar. A tooltip is built
                // only while the selected player is in file mode.
                if (ptTooltip.X >= 0 && SelectedPlayerPlaying && !superTooltip1.IsTooltipVisible)//播放状态下切不存在新的tooltip
                {
                    //计算当前坐标时间
                    int nPlaytime = ptTooltip.X * progressBarPlay.Maximum / progressBarPlay.Width;

                    // Positions at 0 or at Maximum get no tooltip; the bar's tooltip is cleared
                    // instead.
                    if (nPlaytime > 0 && nPlaytime < progressBarPlay.Maximum)//进度tooltip
                    {
                        SuperTooltipInfo info = new SuperTooltipInfo();  //创建展示数据方式实体类
                        string strTmp = string.Empty;
                        
                        // Splits seconds into parts, e.g. 3725 gives 1 hour, 2 minutes, 5 seconds.
                        int nHour = nPlaytime / 3600;
                        int nMinutes = nPlaytime % 3600 / 60, nSeconds = (nPlaytime % 3600) % 60;
                        string sHour = "时";
                        string sMinute = "分";
                        string sSenond = "秒";

                        if (DictStrForLang.ContainsKey("HourKey"))
                        {
                           sHour = DictStrForLang["HourKey"];
                        }

                        if (DictStrForLang.ContainsKey("MinuteKey"))
                        {
                             sMinute = DictStrForLang["MinuteKey"];
                        }
                        if (DictStrForLang.ContainsKey("SecondKey"))
                        {
                            sSenond = DictStrForLang["SecondKey"];
                        }
                        strTmp = string.Format("{0}{1}{2}{3}{4}{5}", nHour, sHour, nMinutes, sMinute, nSeconds, sSenond);
                        info.BodyText = strTmp;
                        if (!string.IsNullOrEmpty(info.BodyText))
                        {
                            superTooltip1.SetSuperTooltip(progressBarPlay, info);
                        }
                    }
                    else
                    {
                        superTooltip1.SetSuperTooltip(progressBarPlay, null);
                    }
                }
                else
                {
                    superTooltip1.SetSuperTooltip(progressBarPlay, null);
                }
            }
            catch (Exception)
            { 
            }
        }

        internal void UpdateTelReplayProcess(int maxValue, int value)
        {
            // Maximum is set before Value, for the same reason as in the timer tick.
            this.progressBarPlay.Maximum = maxValue;
            this.progressBarPlay.Value = value;
        }

        private bool _bIsMouseDown;
        internal void DivScreenEnable(bool enable)
        {
            cbVideoWindowNum.Enabled = enable;
        }

        private void btnViewSwitch_Click(object sender, EventArgs e)
        {
        }

        private void progressBarPlay_MouseDown(object sender, MouseEventArgs e)
        {
            _bIsMouseDown = true;
        }

        private void progressBarPlay_MouseUp(object sender, MouseEventArgs e)
        {
            _bIsMouseDown = false;
        }

        private void progressBarPlay_ValueChanged(object sender, EventArgs e)
        {
            // Forwards every value change to the playback controller as a position command.
            ExeCmd(eFilePlayCtrlCmd.Cmd_AdustPrg, (int)this.progressBarPlay.Value);
        }

        public event EventHandler OnScreenDiv;
        private void cbVideoWindowNum_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!_VedioPanelVisible)
                return;

            try
            {
                // Non-numeric text throws and is swallowed, leaving the layout unchanged.
                int tmpVal = int.Parse(cbVideoWindowNum.Text);

                if (OnScreenDiv != null)
                {

                    {
                        OnScreenDiv(tmpVal, null);
                        // The count is saved only when a handler exists, and only after it has run
                        // without throwing.
                        ConfigMng.FunConfig.ModuleReplay.VideoWinCount = tmpVal;
                    }
                    
                }
            }
            catch (Exception)
            { }
        }

        private void btnCapture_Click(object sender, EventArgs e)
        {
            this._clientCtrl.SnatchPicture();
        }

        private void btniBrowse_Click(object sender, EventArgs e)
        {
            //打开抓拍图片文件夹
            System.Diagnostics.Process.Start(CommonHelper.sPicturePath);
        }

        private void buttonXFullScr_Click(object sender, EventArgs e)
        {
            if (!_VedioPanelVisible)
                return;
            this._clientCtrl.FullScrPlayContainer();
        }

        private void buttonScreenRate_Click(object sender, EventArgs e)
        {
            if (!_VedioPanelVisible)
                return;
            try
            {
                this._clientCtrl.PlayerContainer.SelectedPlayer.SetVideoMode();
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// 慢放
        /// </summary>
        private void buttonSlow_Click(object sender, EventArgs e)
        {
            try
            {
                ExeCmd(eFilePlayCtrlCmd.Cmd_FastBack, 0);
            }
            catch (Exception)
            { 
            
            }
        }


        /// <summary>
        /// 打开或关闭声音
        /// </summary>
        private void checkBoxSound_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                Replay.ArgCmdInternal argCmdInternal = new Replay.ArgCmdInternal();
                if (this.checkBoxSound.Checked)
                {
                    argCmdInternal.eCmd = Replay.cmdInternal.cmdOpenSound;
                    this.eCmdFire(this, argCmdInternal);
                }
                else
                {
                    argCmdInternal.eCmd = Replay.cmdInternal.cmdCloseSound;
                    this.eCmdFire(this, argCmdInternal);
                }
            }
            catch (Exception ex)
            {
                Common.MsgBox.Error(ex.Message);
            }
        }

        private void buttonXPause_Click(object sender, EventArgs e)
        {
            try
            {
                // The button states are then re-read from the player, rather than assumed, after
                // the pause request.
                this._clientCtrl.PlayerContainer.SelectedPlayer.PauseFilePlay(true);
                this.ChangeButtonState(this._clientCtrl.PlayerContainer.SelectedPlayer.CurMode == PlayMode.LoclaVideo, 
                    this._clientCtrl.PlayerContainer.SelectedPlayer.bIsFileSoundOpen, this._clientCtrl.PlayerContainer.SelectedPlayer.bIsFilePlayPause);
                
            }
            catch (Exception)
            { }
        }

        private bool _bHasPause = false;
        private Replay.ArgCmdInternal _arg;
        private void buttonStartPlay_Click(object sender, EventArgs e)
        {
            try
            {
                if (!_VedioPanelVisible)
                    return;
                // The offline check applies only to a fresh start; resuming a paused file skips
                // it.
                if (!_bHasPause)
                {
                    if (!Settings1.Default.OfflineVideoPlay)
                    {
                        if (!ConstDefine.Online)
                        {
                            string warnMsg = LangMng.DictStrTableMsg.ContainsKey("wrnPlayVideoForbidOffline") ?
                                LangMng.DictStrTableMsg["wrnPlayVideoForbidOffline"] : "离线状态下不允许播放视频，若要播放请以管理员身份修改配置。";
                            MsgBox.Warning(warnMsg);
                            return;
                        }
                    }
                }
                _arg = new Replay.ArgCmdInternal();
                _arg.eCmd = Replay.cmdInternal.cmdPlayVideoFile;
                // Tells the receiver whether this command resumes a paused file rather than
                // starting a new one.
                _arg.cmdData = _bHasPause;
                this.eCmdFire(this, _arg);
            }
            catch (Exception ex)
            {
                Common.MsgBox.Error(ex.Message);
            }
        }

        private void buttonStop_Click(object sender, EventArgs e)
        {
            try
            {
                // Stopping only acts when the selected player is in file mode. The buttons are
                // reset before the stop command is sent.
                if (_clientCtrl.PlayerContainer.SelectedPlayer.CurMode == PlayMode.LoclaVideo)
                {
                    this.ChangeButtonState(false,false,false);
                    _arg = new Replay.ArgCmdInternal();
                    _arg.eCmd = Replay.cmdInternal.cmdStopPlayVideoFile;
                    this.eCmdFire(this, _arg);
                }
            }
            catch (Exception ex)
            {
                Common.MsgBox.Error(ex.Message);
            }
        }

        private void progressBarPlay_Click(object sender, EventArgs e)
        {
        }

        private void buttonFast_Click(object sender, EventArgs e)
        {
            //快进
            try
            {
                ExeCmd(eFilePlayCtrlCmd.Cmd_FastForward, 0);
            }
            catch (Exception)
            { 
                
            }
        }

        private void btnNormalSpeed_Click(object sender, EventArgs e)
        {
            //正常速度
            try
            {
                ExeCmd(eFilePlayCtrlCmd.Cmd_NormalSpeed, 0);
            }
            catch (Exception)
            {
                
            }
        }

        private void ToolBar_Load(object sender, EventArgs e)
        {
            // Applies the localized tooltips and captions once the control loads.
            Lang_Changing(this, null);
        }

        

        
    }
}
