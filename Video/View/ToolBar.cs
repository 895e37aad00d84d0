using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;

using DevComponents.DotNetBar;

using Common;
using Common.SysConfig;

namespace Video.View
{
    public partial class ToolBar : Common.View.VMS_Ctrl
    {
        private string _LastRecordFileName = string.Empty;
        private string _LastPictureFileName = string.Empty;

        public ToolBar()
        {
            InitializeComponent();
            
            //注册用户成功和失败事件
            Common.CommonEvent.UserLogin+= new EventHandler(CommonEvent_UserLogin);
            Common.CommonEvent.UserLogout += new EventHandler(CommonEvent_UserLogout);

            cbVideoWindowNum.Items.AddRange(new String[]{"1","4","6","8","9","16","25","36","49","64","81","100"});
            // Setting Text selects the matching item and raises SelectedIndexChanged. Here
            // _playerContainer is still null, so the handler returns without changing the
            // container or the saved config.
            cbVideoWindowNum.Text = ConfigMng.FunConfig.ModuleVideo.VideoWinCount.ToString();

            this.EnableAllButton(true);

            // Loop play needs a logged-in user. Its visibility comes from config.
            this.btnLoopPlay.Enabled = Common.Data.ConstDefine.HadLogined;
            this.btnLoopPlay.Visible = AppConfig.ConfigMng.FunConfig.CyclePlay;
        }

        void CommonEvent_UserLogout(object sender, EventArgs e)
        {
            this.btnLoopPlay.Enabled = false;//先禁用按钮
        }
        void CommonEvent_UserLogin(object sender, EventArgs e)
        {
            this.btnLoopPlay.Enabled = true;
            // The play list is reloaded on every login.
            PlayListMng.LoadPlayList();
        }
        /// <summary>
        /// This constructor does not fill the window-count list or subscribe to login events. It
        /// sets the container directly without subscribing to its selection changes.
        /// </summary>
        public ToolBar(PlayerContainer playerContainer)
        {
            InitializeComponent();
            _playerContainer = playerContainer;
        }

        #region 控件事件
        /// <summary>
        /// 开始录像后触发
        /// </summary>
        public event EventHandler AfterStartRecord;
        /// <summary>
        /// 停止录像时触发
        /// </summary>
        public event EventHandler StopRecord;
        /// <summary>
        /// 抓拍后触发
        /// </summary>
        public event EventHandler AfterCapturePic;
        /// <summary>
        /// 最大化播放器窗口时触发
        /// </summary>
        public event EventHandler MaximizePlayerContainer;

        /// <summary>
        /// 隐藏/显示GPS地图
        /// </summary>
        public event EventHandler OnGpsMapHideBtnClick;

        internal event CmdExecute eCmdFire;

        #endregion

        #region 变量
        /// <summary>
        /// 播放器容器
        /// </summary>
        private PlayerContainer _playerContainer;

        /// <summary>
        /// GPS设备地图是否显示
        /// </summary>
        private bool _bMapHide = false;
        /// <summary>
        /// 截图任务ID
        /// </summary>
        private long _snapTaskID = 0;
        #endregion 

        #region 属性
        public PlayerContainer plrContainer
        {
            set
            {
                this._playerContainer = value;
                // Subscribing keeps the record and sound captions in step with whichever player is
                // selected.
                this._playerContainer.SelectPlayerChangedEventHandler += new SelectPlayerChangedEventHandler(PlayerContainer_SelectPlayerChangedEventHandler);
            }
        }

        void PlayerContainer_SelectPlayerChangedEventHandler(object sender, Player selPlayer)
        {
            // This expects a non-null selected player.
            SetRecordBtnState(selPlayer.bIsRecording);
            SetSoundBtnState(selPlayer.bIsSoundOpen);
        }
        #endregion

        #region 公开方法
        /// <summary>
        /// 操作按钮状态设置
        /// </summary>
        /// <param name="isEnable">是否有效</param>
        public void EnableAllButton(bool isEnable)
        {
            // Sound, stretch and loop play buttons are not affected here.
            this.cbVideoWindowNum.Enabled = isEnable;
            this.btnSnap.Enabled = isEnable;
            this.btnRecord.Enabled = isEnable;
            this.btnFullScreen.Enabled = isEnable;
        }
        #endregion

        #region 私有方法
        private void buttonRecord_Click(object sender, EventArgs e)
        {
            try
            {
                if (_playerContainer.SelectedPlayer.bIsRecording)
                {
                    if (_playerContainer.SelectedPlayer.StopRecord() && StopRecord != null)
                        StopRecord(_LastRecordFileName, e);
                }
                else
                {
                    // The returned file name is kept so the record folder item can highlight it.
                    _LastRecordFileName = _playerContainer.SelectedPlayer.StartRecord();
                    if (AfterStartRecord != null)
                        AfterStartRecord(_LastRecordFileName, e);
                }
                // The caption is read back from the player after the call rather than toggled, so
                // it shows the player's real state. If the call throws, the caption is left
                // unchanged.
                this.SetRecordBtnState(_playerContainer.SelectedPlayer.bIsRecording);
            }
            catch (Exception ex)
            {
                Common.MsgBox.Error(ex.Message);
                Core.LoggingService.Debug(ex.ToString());
            }
        }

        private void buttonXSplit_Click(object sender, EventArgs e)
        {
            try
            {
                // With no subscriber, the full-screen button does nothing.
                if (this.MaximizePlayerContainer != null)
                    this.MaximizePlayerContainer(sender, e);
            }
            catch (Exception ex)
            {
                Common.MsgBox.Error(ex.Message);
                Core.LoggingService.Debug(ex.ToString());
            }
        }

        /// <summary>
        /// With no container yet, the record and sound captions fall back to the idle texts.
        /// </summary>
        protected override void Lang_Changing(object sender, EventArgs arg)
        {
            base.Lang_Changing(sender, arg);

            if (this._playerContainer != null)
            {
                this.SetRecordBtnState(this._playerContainer.SelectedPlayer.bIsRecording);
                this.SetSoundBtnState(this._playerContainer.SelectedPlayer.bIsSoundOpen);
            }
            else
            {
                this.SetRecordBtnState(false);
                this.SetSoundBtnState(false);
            }

            if (this.DictStrForLang.ContainsKey("CaptureTip"))
            {
                this.btnSnap.Tooltip = this.DictStrForLang["CaptureTip"];
            }
            if (this.DictStrForLang.ContainsKey("StretchPlayerTip"))
            {
                this.btnStretchPlayer.Tooltip = this.DictStrForLang["StretchPlayerTip"];
            }
            if (this.DictStrForLang.ContainsKey("FullScreenTip"))
            {
                this.btnFullScreen.Tooltip = this.DictStrForLang["FullScreenTip"];
            }

            // Sub-item captions are keyed by the item Name, such as btniSnapDev. Items without a
            // key keep their designer text.
            foreach (ButtonItem bi in this.btnSnap.SubItems)
            {
                if (this.DictStrForLang.ContainsKey(bi.Name))
                    bi.Text = this.DictStrForLang[bi.Name];
            }
            foreach (ButtonItem bi in this.btnRecord.SubItems)
            {
                if (this.DictStrForLang.ContainsKey(bi.Name))
                    bi.Text = this.DictStrForLang[bi.Name];
            }
        }

        private void buttonXSound_Click(object sender, EventArgs e)
        {
            try
            {
                if (!_playerContainer.SelectedPlayer.bIsSoundOpen)
                {
                    _playerContainer.SelectedPlayer.OpenSound();
                }
                else
                {
                    _playerContainer.SelectedPlayer.CloseSound();
                }
                SetSoundBtnState(_playerContainer.SelectedPlayer.bIsSoundOpen);
            }
            catch (Exception ex)
            {
                Common.MsgBox.Error(ex.Message);
                Core.LoggingService.Debug(ex.ToString());
            }
        }
        internal void SetRecordBtnState(bool bRecord)
        {
            // If the key is missing, the caption keeps whatever text it had before.
            if (bRecord)
            {
                if (this.DictStrForLang.ContainsKey("StopRecord"))
                    this.btnRecord.Text = this.DictStrForLang["StopRecord"];
            }
            else
            {
                if (this.DictStrForLang.ContainsKey("StartRecord"))
                    this.btnRecord.Text = this.DictStrForLang["StartRecord"];
            }
        }
        internal void SetSoundBtnState(bool bOpen)
        {
            try
            {
                if (bOpen)
                {
                    if (this.DictStrForLang.ContainsKey("TurnoffSound"))
                        this.btnOpenSound.Text = this.DictStrForLang["TurnoffSound"];
                }
                else
                {
                    if (this.DictStrForLang.ContainsKey("TurnonSound"))
                        this.btnOpenSound.Text = this.DictStrForLang["TurnonSound"];
                }
            }
            catch (Exception)
            {
            }
        }
        private void buttonXHideGpsMap_Click(object sender, EventArgs e)
        {
            if (this.OnGpsMapHideBtnClick != null)
            {
                this.OnGpsMapHideBtnClick(sender, e);
                // The flag flips only when a subscriber handled the click, so it stays in step
                // with the map's visibility.
                _bMapHide = !_bMapHide;
            }
        }
        private void buttonStretchPlayer_Click(object sender, EventArgs e)
        {
            try
            {
                _playerContainer.SelectedPlayer.SetVideoMode();
            }
            catch (Exception)
            {
            }
        }

        private void btnBrowseRecordFile_Click(object sender, EventArgs e)
        {
            if (File.Exists(this._LastRecordFileName))
            {
                Process p = new Process();
                p.StartInfo.FileName = "explorer";
                // The path is quoted so that explorer keeps a path with spaces as one argument and
                // highlights that file in its folder.
                p.StartInfo.Arguments = "/select,\"" + this._LastRecordFileName + "\"";
                p.Start();
            }
            else
            {
                // Until the first recording starts, the name is empty and File.Exists is false, so
                // the default recording folder opens.
                Process.Start(CommonHelper.sVideoRecordPath);
            }
        }

        private void cbVideoWindowNum_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                //有些独立工作站实现时，可能会没有添加播放器窗口容器
                if (this._playerContainer == null)
                    return;

                // int.Parse cannot fail on the numeric items added in the constructor. The count
                // is applied and saved only when it differs from the current one.
                int iCount = int.Parse(this.cbVideoWindowNum.Text);
                if (iCount != this._playerContainer.CurPlayerCount)
                {
                    this._playerContainer.CurPlayerCount = iCount;
                    ConfigMng.FunConfig.ModuleVideo.VideoWinCount = iCount;
                }
            }
            catch (Exception ex)
            {
                Common.MsgBox.Error(ex.Message);
                Core.LoggingService.Info(ex.ToString());
            }
        }

        private void btniBrowse_Click(object sender, EventArgs e)
        {
            if (File.Exists(this._LastPictureFileName))
            {
                Process p = new Process();
                p.StartInfo.FileName = "explorer";
                p.StartInfo.Arguments = "/select,\"" + this._LastPictureFileName + "\"";
                p.Start();
            }
            else
            {
                try
                {
                    // Before any snapshot the name is empty, and Path.GetDirectoryName throws on
                    // an empty string in .NET Framework. The catch below then opens the default
                    // picture folder.
                    if (Directory.Exists(Path.GetDirectoryName(this._LastPictureFileName)))
                    {
                        Process.Start(Path.GetDirectoryName(this._LastPictureFileName));
                    }
                    else
                        Process.Start(Common.CommonHelper.sPicturePath);
                }
                catch (Exception ex)
                {
                    Process.Start(Common.CommonHelper.sPicturePath);
                }
            }
        }

        private void btniSnapLocal_Click(object sender, EventArgs e)
        {
            //本地抓拍当前选中的窗口。
            try
            {
                this._LastPictureFileName = this._playerContainer.SelectedPlayer.SnapLocal();
                if (AfterCapturePic != null)
                    AfterCapturePic(this._LastPictureFileName, e);
            }
            catch (Exception ex)
            {
                MsgBox.Error(ex.Message);
                Core.LoggingService.Debug(ex.ToString());
            }
        }

        private void btniSnapDev_Click(object sender, EventArgs e)
        {
            //设备抓拍
            try
            {
                // The task id is passed by ref so SnapDevice can update the value kept between
                // snaps.
                this._LastPictureFileName = this._playerContainer.SelectedPlayer.SnapDevice(ref _snapTaskID);
                //捕捉失败自动返回

                if (this._LastPictureFileName.Trim() == String.Empty)
                {
                    return;
                }
            }
            catch (Exception ex)
            {
                MsgBox.Error(ex.Message);
                Core.LoggingService.Debug(ex.ToString());
            }
        }

        internal void AfterSnapDevFaild(int taskID,int errcode)
        {
            
        }
        internal void AfterSnapDevSuccess(int taskID)
        {
            
        }

        internal void AfterLogout()
        {
            // When called from a worker thread, this queues itself on the UI thread with
            // BeginInvoke and returns at once. The button is then changed only on the UI thread.
            if (this.InvokeRequired)
            {
                MethodInvoker mi = new MethodInvoker(AfterLogout);
                this.BeginInvoke(mi);
                return;
            }
            else
            {
                //抓拍按钮可用
                this.btnSnap.Enabled = true;
            }
        }

        private void ToolBar_Load(object sender, EventArgs e)
        {
            // Language captions are applied once on load. Passing null arguments is fine because
            // they are only forwarded to the base.
            this.Lang_Changing(null, null);
        }
        /// <summary>
        /// 加载线路。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnLoadLine_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.RestoreDirectory = true;
            ofd.Filter = "(.gpx,.xml)|*.gpx;*.xml";
            bool isSelected = false;
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                isSelected = true;
            }
            if (isSelected)
            {
                try
                {
                    string filePathName= Path.GetExtension(ofd.FileName);
                    if (filePathName == ".gpx")
                    {
                        ArgCmdInternal argCmdEvent = new ArgCmdInternal();
                        argCmdEvent.eCmd = cmdInternal.cmdShowGpsTrack;
                        argCmdEvent.cmdData = ofd.FileName;
                        eCmdFire(this, argCmdEvent);
                    }
                    else if (filePathName == ".xml")
                    {
                        //构造线路
                        Line line = ObjectXMLSerializer<Line>.Load(ofd.FileName);
                        // A file that loads as null is treated like a corrupt one. Throwing sends
                        // it to the shared error message below.
                        if (line == null)
                            throw new Exception();

                        line.FullName = ofd.FileName;

                        // A line with no points raises no command and shows no message.
                        if (line.Items != null && line.Items.Count > 0)
                        {
                            List<GPSInfo> gpsItems = new List<GPSInfo>();
                            GPSInfo gpsItem;
                            for (int i = 0; i < line.Items.Count; i++)
                            {
                                gpsItem = new GPSInfo();
                                gpsItem.Lat = line.Items[i].Lat.ToString();
                                gpsItem.Lng = line.Items[i].Lng.ToString();

                                gpsItems.Add(gpsItem);
                            }
                            ArgCmdInternal argCmdEvent = new ArgCmdInternal();
                            // Only LineType.Line is drawn as a line. Every other type is drawn
                            // as a sideline.
                            argCmdEvent.eCmd = line.Type == LineType.Line ? cmdInternal.cmdShowLineOnMap : cmdInternal.cmdShowSidelineOnMap;
                            argCmdEvent.cmdData = gpsItems;
                            // Extra data is the full path, the bare name and OriginalGPSData as
                            // text. For example, C:\r\a.xml gives "C:\r\a.xml", "a.xml", then the
                            // flag.
                            argCmdEvent.cmdDataEx = new string[] { ofd.FileName, Path.GetFileName(ofd.FileName), line.OriginalGPSData.ToString().ToLower() };

                            eCmdFire(this, argCmdEvent);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // The localized message is used when the table has it, otherwise the built-in
                    // text.
                    MsgBox.Error(Common.Localizable.LangMng.DictStrTableMsg.ContainsKey("errorLineFileLoadFaild") ? Common.Localizable.LangMng.DictStrTableMsg["errorLineFileLoadFaild"] : "加载线路（围界）失败！不是完整的线路（围界）或文件已损坏。");
                }
            }
        }
 
        /// <summary>
        /// 轮巡的界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnLoopPlay_Click(object sender, EventArgs e)
        {
            // Each click opens another loop-play window.
            new FrmLoopPlay() { Name = "FrmLoopPlay" }.Show();
        }
        #endregion
    }
}
