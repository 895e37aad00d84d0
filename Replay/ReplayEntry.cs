using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO.Ports;
using Communicate;
using System.IO;
using System.Drawing;
using Common;
using System.Threading;
using Common.Data;
using System.Windows;
using Common.SysConfig;
using System.Drawing.Text;
using Video.View;
using Common.SDKWrapper;
using Common.Localizable;
using Common.ModuleInterface;
using System.Timers;


namespace Replay
{
    /// <summary>
    /// Module entry for replay. It routes commands from the settings, file-list and toolbar
    /// controls, handles acks from the data layer in MainFrmCmdHandler, and keeps the map and GPS
    /// panel in step with local and remote playback.
    /// </summary>
    public class ReplayEntry : Common.ModuleInterface.ModuleEntry
    {

        GPSInfo _gpsInfo = null;
        Mutex _mutexGpsInfo;
        Mutex _mutexReplayCallback = new Mutex();
        System.Windows.Forms.Timer _timerForReplayUpdate =null;
        /// <summary>
        /// The 1-second timer flips this flag on every tick, and the two decoder callbacks read it
        /// in opposite ways. Progress updates run only while it is true and GPS updates only while
        /// it is false. With the 1000 ms interval the UI alternates: one second of progress, then
        /// one second of map and panel.
        /// </summary>
        bool _updateTimeup = false;
        bool _MapUpdatingReplay = false;
        bool _ProgressUpdatingReplay = false;
        string _TelReplayDevID = "";
        /// <summary>
        /// _TelReplayRetryInterval is in seconds: 3 gives a 3000 ms retry timer.
        /// _TelReplayRetryTime is the number of restarts left and is reset to 5 on each successful
        /// start.
        /// </summary>
        int _TelReplayRetryTime = 5; int _TelReplayRetryInterval = 3;

        Dictionary<int, int> _TaskIDRowIndexImageDownload;
        bool _bIsCreateCtrl = false;
        RePlay.View.ClientCtrl _clientCtrl;
        ReplaySetting _replaySetting;
        VideoFileList _videoFileList;
        RePlay.View.GPSTrackFileList _gpsTrackFileList;
        RePlay.View.GPSTrackDownloadCtrl _gpsDownloadCtrl;
        RePlay.View.ImageCtrl _imageCtrl;
        RePlay.View.ImageFileList _imageFileList;
        bool _bGpsQuerying = false;
        bool _bVedioQuerying = false;
        bool _bImageQuerying = false;
        Thread threadForSearch;
        Thread threadForImageSearch;
        Thread threadForGPSSearch;
        Thread threadForImageDownload;
        /// <summary>
        /// Cursor into UserSelectFiles for the video download queue; the ack and failure handlers
        /// advance it one file at a time.
        /// </summary>
        int _nCurDownloadingVedio = 0;
        int _nCurDownloadingGPS = 0;
        int _FindVedioTaskID = 0;
        int _FileGpsTaskID = 0;
        long _FindImageTaskID = 0;
        int _FindWifiVedioTaskID = 0;
        int _ImageDownloadTaskCount = 0;
        List<int> _imageDownloadTaskIDs;
        int _TelReplayTaskID = 0;
        int _TimeVedioDownloadTaskID = 0;
        /// <summary>
        /// These three positions are seconds since midnight of the requested time-of-day range.
        /// </summary>
        int _TelReplayStartPos = 0;
        int _TelReplayStopPos = 0;
        int _TelReplayCurPos = 0;
        SearchConfig _TelReplayCfg;
        int _TelReplayCHID = 0;
        System.Windows.Forms.Timer _TelReplayTimer = null;
        Common.Device _SelectedDevice;
        Common.ChannelInfo _SelectedChannel;
        Player _TelReplayPlayer;
        bool _bPlayRecordFileOneByOne = false;
        bool _bPlayByClickFileList = false;
        ArgCmdInternal _arg;
        List<RecordInfo> _recordFilesSelected;
        DateTime _lastUpdateTime = DateTime.MinValue;
        List<RecordInfo> _RecordSearchResults = new List<RecordInfo>();
        List<GPSFileInfo> _gpsSearchResult = new List<GPSFileInfo>();
        List<ImageFileInfo> _ImageSearchResult = new List<ImageFileInfo>();
        /// <summary>
        /// -1 means no one-by-one sequence is running. The next call to PlayRecordFileOneByOneNext
        /// then takes a fresh snapshot of the selected files.
        /// </summary>
        int _curPlayIndex = -1;
        /// <summary>
        /// Records whether the file at _curPlayIndex opened, so that advancing labels it as
        /// finished or as failed.
        /// </summary>
        bool _curPlaySuccess = true;

        public ReplayEntry(DataTransceiver dataTCver)
            : base(dataTCver)
        {
            this._sModuleName = "ModuleReplay";
            this._moduleType = ModuleType.mtReplay;
            this._bShowPTZ = false;
            this.HaveInterface = true;
            this._nSelctedBottomTabIndex = 0;
            this._nSelctedLeftBottomTabIndex = 1;
            // The handlers attach to static events of RecordFileDecoder and are not detached in
            // this class. They use _clientCtrl, which exists only after Active, and calls before
            // that end in their catch blocks.
            RecordFileDecoder.GPSFrameCallbackEventHandler += new RecordFileDecoder.BFRAMEPROC(RecordFileDecoder_GPSFrameCallbackEventHandler);
            RecordFileDecoder.PlayFileCallbackEventHandler += new RecordFileDecoder.PLAYCALLBACK(RecordFileDecoder_PlayFileCallbackEventHandler);

            _arg = new ArgCmdInternal();
            _recordFilesSelected = new List<RecordInfo>();

            _mutexGpsInfo = new Mutex();
            _timerForReplayUpdate = new System.Windows.Forms.Timer();
            _timerForReplayUpdate.Interval = 1000;
            _timerForReplayUpdate.Tick += new EventHandler(_timerForReplayUpdate_Tick);


            _imageDownloadTaskIDs = new List<int>();
            _TaskIDRowIndexImageDownload = new Dictionary<int, int>();
        }

        #region  同步更新控制

      
        /// <summary>
        /// The decoder thread writes this and the UI thread reads it. The mutex keeps the two from
        /// overlapping, and finally releases it on the same thread that took it.
        /// </summary>
        GPSInfo gpsInfo
        {
            get
            {
                try
                {
                    _mutexGpsInfo.WaitOne();
                    return _gpsInfo;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    _mutexGpsInfo.ReleaseMutex();
                }
            }
            set
            {
                try
                {
                    _mutexGpsInfo.WaitOne();
                    _gpsInfo = value;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    _mutexGpsInfo.ReleaseMutex();
                }
            }
        }

        /// <summary>
        /// This shares _mutexGpsInfo with gpsInfo, so the flag and the GPS value are never changed
        /// at the same time from two threads.
        /// </summary>
        bool updateTimeup
        {
            get
            {
                try
                {
                    _mutexGpsInfo.WaitOne();
                    return _updateTimeup;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    _mutexGpsInfo.ReleaseMutex();
                }
            }
            set
            {
                try
                {
                    _mutexGpsInfo.WaitOne();
                    _updateTimeup = value;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    _mutexGpsInfo.ReleaseMutex();
                }
            }
        }

        /// <summary>
        /// This can be called from several play paths; a running timer is left as it is so the
        /// 1-second alternation is not restarted.
        /// </summary>
        void StartUpdateTimer()
        {
            if (_timerForReplayUpdate.Enabled)
            {
                return;
            }
            _timerForReplayUpdate.Enabled = true;
            _timerForReplayUpdate.Start();
        }

        /// <summary>
        /// The timer is disabled around the flip and enabled again, so the next tick comes a full
        /// interval after this one.
        /// </summary>
        void _timerForReplayUpdate_Tick(object sender, EventArgs e)
        {
            _timerForReplayUpdate.Enabled = false;
           
            updateTimeup = !updateTimeup;

            _timerForReplayUpdate.Enabled = true;
        }

        void StopUpdateTimer()
        {
            if (_timerForReplayUpdate != null)
            {
                _timerForReplayUpdate.Stop();
                _timerForReplayUpdate.Enabled = false;
            }
        }


        #endregion  同步更新控制

        /// <summary>
        /// Map marker ID for a file being played, e.g. handle 1234 gives "videoGps1234". The prefix
        /// keeps these IDs apart from remote-replay markers, which use the bare task ID in the same
        /// DeviceManage.DictVirtualDevs.
        /// </summary>
        string CreateGPSVirtualDevID(object p)
        {
            return "videoGps" + p.ToString();
        }

        string CreateGPSVirtualDevName(object p)
        {
            return p.ToString();
        }

        /// <summary>
        /// Decoder progress callback, first called on a decoder thread. It is re-posted to the UI
        /// thread with the same arguments. dwUserData is the video window handle of the player, and
        /// (-1, -1)-style negative pairs mean the file has ended.
        /// </summary>
        void RecordFileDecoder_PlayFileCallbackEventHandler(int dwUserData, int lFileLen, int lCurPos)
        {
            

            try
            {
                // The decoder-thread pass and the re-posted UI-thread pass both take this mutex. A
                // Mutex is owned per thread, which is why the release sits in finally on the same
                // thread that waited.
                _mutexReplayCallback.WaitOne();
                // Only the end-of-file pair, with both values negative, skips this gate. Any other
                // pair is dropped in the second when updateTimeup is false, or while a previous
                // update is still running, so a missed end signal would leave the player and its
                // map marker in place.
                if (lFileLen >= 0 || lCurPos >=0)
                {
                    if (!updateTimeup || _ProgressUpdatingReplay)
                    {
                        return;
                    }
                }
                
                if (_clientCtrl.InvokeRequired)
                {
                    RecordFileDecoder.PLAYCALLBACK CallBack =new RecordFileDecoder.PLAYCALLBACK(RecordFileDecoder_PlayFileCallbackEventHandler);
                    // BeginInvoke does not wait, so the decoder thread releases the mutex at once.
                    // The gate is checked again when the UI-thread pass runs.
                    _clientCtrl.BeginInvoke(CallBack, new object[] { dwUserData, lFileLen, lCurPos});                   
                }
                else
                {
                
                    if (_clientCtrl.PlayerContainer.SelectedPlayer == null)
                    {
                        return;
                    }
                    // Only the selected player's progress is shown, but every window's end of
                    // file is handled. This callback matches on VideoWindowHandle, while the GPS
                    // callback matches on nPlayHandle.
                    if ((int)_clientCtrl.PlayerContainer.SelectedPlayer.VideoWindowHandle != dwUserData && (lFileLen >= 0 || lCurPos >= 0))
                    {
                        return;
                    }

                    Player player = _clientCtrl.PlayerContainer.SelectedPlayer;
                    Player pl = _clientCtrl.PlayerContainer.GetPlayByPlayerHandle(dwUserData);
                    // While this is set, further progress callbacks are dropped at the gate. The
                    // catch block clears it so one failure cannot block all later updates.
                    _ProgressUpdatingReplay = true;
                    
                    // End of file: stop the player, remove its map marker and clear the GPS panel.
                    // In one-by-one mode, the next file in the sequence is started.
                    if (lFileLen < 0 && lCurPos <0)
                    {
                        // The marker was added under the decoder handle (GPS callback), which
                        // StopPlayFile clears.
                        int nPlayHandle = pl.nPlayHandle;
                        pl.StopPlayFile(false);
                        _clientCtrl.Map.DevRemove(CreateGPSVirtualDevID(nPlayHandle));
                        if (DeviceManage.DictVirtualDevs.ContainsKey(CreateGPSVirtualDevID(nPlayHandle)))
                        {
                            DeviceManage.DictVirtualDevs.Remove(CreateGPSVirtualDevID(nPlayHandle));
                        }
                        ClearGpsPanelInfo();
                        if (_bPlayRecordFileOneByOne)
                        {
                            PlayRecordFileOneByOneNext(false);
                        }

                    }
                    else
                    {
                        player.nTotalTime = lFileLen;
                        player.nPlayTime = lCurPos;
                    }

                    _ProgressUpdatingReplay = false;
                

                }


            }
            catch (Exception)
            {
                _ProgressUpdatingReplay = false;
            }
            finally
            {
                _mutexReplayCallback.ReleaseMutex();
            }
        }
        /// <summary>
        /// Decoder GPS callback. pInfo is a native pointer to lenth bytes of GPS data, and
        /// dwUserData is the play handle of the player that produced it.
        /// </summary>
        void RecordFileDecoder_GPSFrameCallbackEventHandler(int dwUserData, IntPtr pInfo, int lenth, int ch_id)
        {
            try
            {
                if (_clientCtrl.PlayerContainer.SelectedPlayer == null)
                {
                    return;
                }

                if (_clientCtrl.PlayerContainer.SelectedPlayer.nPlayHandle != dwUserData)
                {
                    return;
                }
                // This is the opposite gate to the progress callback: GPS frames pass only in the
                // seconds when updateTimeup is false. _MapUpdatingReplay drops frames that arrive
                // while the UI-thread pass is still running.
                if (updateTimeup || _MapUpdatingReplay)
                {
                    return;
                }

                if (_clientCtrl.InvokeRequired)
                {
                    // The native buffer is parsed here on the decoder thread, before the
                    // BeginInvoke. The UI-thread pass never reads pInfo; it uses the value stored
                    // in gpsInfo.
                    gpsInfo = CommonHelper.ParseGPSInfo(pInfo, lenth);
                }
                
                if (_clientCtrl.InvokeRequired)
                {
                    RecordFileDecoder.BFRAMEPROC CallBack = new RecordFileDecoder.BFRAMEPROC(RecordFileDecoder_GPSFrameCallbackEventHandler);
                    _clientCtrl.BeginInvoke(CallBack, new object[] { dwUserData, pInfo, lenth, ch_id });
                }
                else
                {
                    Player player = _clientCtrl.PlayerContainer.SelectedPlayer;

                    _MapUpdatingReplay = true;

                    #region 地图动态跟随

                    // A marker is created on the first valid fix for this play handle. Later fixes
                    // only replace the GPSInfo of the existing device.
                    if (gpsInfo != null && gpsInfo.IsLngLatValid)
                    {
                        if (!DeviceManage.DictVirtualDevs.ContainsKey(CreateGPSVirtualDevID(dwUserData)))
                        {
                            GpsInfoInFile gps = new GpsInfoInFile();
                            // The marker is named after the device ID stored in the file's GPS
                            // header, not after the play handle.
                            RecordFileDecoder.GetGpsInfoInFile(dwUserData, ref gps);
                            Device dev = new Device();
                            dev.ID = CreateGPSVirtualDevID(dwUserData);
                            dev.Name = gps.DevID;
                            dev.GPSInfo = gpsInfo;
                            dev.VehicleTypeDB = "car";
                            dev.DeviceState = Common.DeviceState.online_normal;
                            dev.GPSInfo.VehicleType = Common.Data.MapVehicleType.SmallCar;
                            DeviceManage.DictVirtualDevs.Add(dev.ID, dev);
                            _clientCtrl.Map.DevAdd(dev);
                        }
                        else
                        {
                            DeviceManage.DictVirtualDevs[CreateGPSVirtualDevID(dwUserData)].GPSInfo = gpsInfo;
                        }
                    }
                    #endregion 地图动态跟随

                    #region 设置GPSInfoPanel

                    // _lastUpdateTime is shared with GpsFilePlayMng_GpsInfoCallbackEventHandler,
                    // so both sources feed one throttle with a 1-second span.
                    if (!CommonHelper.IsInnerSpTime(1, ref _lastUpdateTime))
                    {
                        Common.CmdEventArgs cmd = new Common.CmdEventArgs();
                        cmd.cmdData = gpsInfo;
                        cmd.cmdType = Common.CmdType.APPLICATION_UPDATE_DEV_LISTINFO;
                        Request(cmd);
                    } 
                    #endregion 设置GPSInfoPanel

                    // This is also cleared in the catch block, so a failed update does not stop
                    // later frames.
                    _MapUpdatingReplay = false;

                }
            }
            catch (Exception)
            {
                _MapUpdatingReplay = false;
            }
        }

        protected override void OnLoad()
        {
        }

        #region 接口函数

        public override void OnSizeChanged(Size size)
        {
        }
        /// <summary>
        /// Creates the main client control and the GPS download and image controls. Existing
        /// instances are kept, so repeated calls do not add handlers twice.
        /// </summary>
        private void InitClientCtrl()
        {
            _clientCtrl = new RePlay.View.ClientCtrl(this);
            _clientCtrl.ToolBarRecord.eCmdFire += new CmdExecute(CmdFromToolBarVedio);
            _clientCtrl.PlayerContainer.SelectPlayerChangedEventHandler += new SelectPlayerChangedEventHandler(PlayerContainer_SelectPlayerChangedEventHandler);

            _clientCtrl.Dock = DockStyle.Fill;
            _clientCtrl.PlayerContainer.OnPlayerRightClick += new EventHandler(PlayerContainer_OnPlayerRightClick);
            if (_gpsDownloadCtrl == null)
            {
                _gpsDownloadCtrl = new RePlay.View.GPSTrackDownloadCtrl();
                // The GPS panel receives the same broadcast commands as the lists subscribed in
                // Active.
                eCmdOnFire += new CmdExecute(_gpsDownloadCtrl.RecieveOrders);
                _gpsDownloadCtrl.eCmdFire += new CmdExecute(CmdFromGPSTrackDownload);
            }
            if (_imageCtrl == null)
            {
                _imageCtrl = new RePlay.View.ImageCtrl();
                _imageCtrl.Name = "ImageCtrl";
                _imageCtrl.eCmdFire += new CmdExecute(_imageCtrl_eCmdFire);
            }
            if (_imageFileList == null)
            {
                _imageFileList = new RePlay.View.ImageFileList();
                _imageFileList.Name = "ImageFileList";
                _imageFileList.eCmdFire += new CmdExecute(_imageFileList_eCmdFire);
            }
        }

        private void PlayerContainer_OnPlayerRightClick(object sender, EventArgs e)
        {
            Common.CmdEventArgs cmd = e as Common.CmdEventArgs;

            
            PlayCmdHandler(cmd);
        }

        /// <summary>
        /// The GPSInfo arrives as the sender, not in the EventArgs, and other sender types are
        /// ignored.
        /// </summary>
        private void GpsFilePlayMng_GpsInfoCallbackEventHandler(object sender, EventArgs e)
        {
            try
            {
                if (sender.GetType() == typeof(GPSInfo))
                {
                    if (!CommonHelper.IsInnerSpTime(1, ref _lastUpdateTime))
                    {
                        Common.GPSInfo gpsInfo = (GPSInfo)sender;
                        GPSInfo myGpsInfo = gpsInfo;
                        Common.CmdEventArgs cmd = new Common.CmdEventArgs();
                        cmd.cmdData = myGpsInfo;
                        cmd.cmdType = Common.CmdType.APPLICATION_UPDATE_DEV_LISTINFO;
                        Request(cmd);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Changing the selected window clears every virtual device on the map and in
        /// DeviceManage.DictVirtualDevs, including remote-replay markers.
        /// </summary>
        void PlayerContainer_SelectPlayerChangedEventHandler(object sender, Player selPlayer)
        {
            if (_clientCtrl != null && _clientCtrl.Map != null)
            {
                _clientCtrl.Map.DevClear();
                DeviceManage.DictVirtualDevs.Clear();
            }
            ClearGpsPanelInfo();
        }

        #region 远程时间录像
        private void StartTelReplayTimer()
        {
            if (_TelReplayTimer == null)
            {
                _TelReplayTimer = new System.Windows.Forms.Timer();
                // The interval is fixed when the timer is first created; later changes to
                // _TelReplayRetryInterval do not reach it.
                _TelReplayTimer.Interval = _TelReplayRetryInterval * 1000;
                _TelReplayTimer.Tick += new EventHandler(_TelReplayTimer_Tick);             
            }
            _TelReplayTimer.Enabled = true;
            _TelReplayTimer.Start();
        }

        /// <summary>
        /// This is a one-shot tick: the timer disables itself, and DevVideoFileNotExist starts it
        /// again while retries remain.
        /// </summary>
        void _TelReplayTimer_Tick(object sender, EventArgs e)
        {
            _TelReplayTimer.Enabled = false;
            try
            {
                
                TimeSpan tstart = DateTime.Parse(_TelReplayCfg.sStartTime.Substring(11)) - DateTime.Parse("00:00:00");
                TimeSpan tstop = DateTime.Parse(_TelReplayCfg.sEndTime.Substring(11)) - DateTime.Parse("00:00:00");
                // The retry restarts remote replay at the last reported position. Seconds are
                // turned into milliseconds, so 31500 becomes 31500000, and the channel is passed
                // 1-based.
                if (_dataTCver.TimeRecordReplay(_TelReplayDevID, _TelReplayCHID + 1, _TelReplayCfg.sStartTime, _TelReplayCfg.sEndTime, _TelReplayCurPos * 1000, (int)_TelReplayCfg.RecordType, _TelReplayCfg.bIFrame, _TelReplayCfg.bIsServerVideo, ref _TelReplayTaskID, 1000, _TelReplayPlayer.VideoWindowHandle))
                {
                    // Decoder cache and last-frame settings come from configuration. A failure to
                    // set them does not stop the replay that already started.
                    s_VMS_DecoderParameter DecoderParameter = new s_VMS_DecoderParameter();
                    DecoderParameter.bIsKeepLastFrame = (byte)(ConfigMng.FunConfig.KeepLastFrame ? 1 : 0);
                    DecoderParameter.RealAVCacheSecond = ConfigMng.FunConfig.DelayBeforeRealVideo;
                    DecoderParameter.RemotePlayBackCacheSecond = ConfigMng.FunConfig.DelayBeforeTelReplay;
                    try
                    {
                        ConstDefine.DataTransceiver.TelReplayVideoParamSet(_TelReplayTaskID, DecoderParameter);
                    }
                    catch (System.Exception ex)
                    {
                    }
                    //时间录像回放自动打开声音
                    if (this._clientCtrl.ToolBarRecord.SoundOpened)
                    {
                        ConstDefine.DataTransceiver.TelReplaySound(_TelReplayTaskID, true);
                    }
                    try
                    {
                        // The cast throws when the current tree node is not a ChannelTreeNode;
                        // PlayingNode then keeps its old value.
                        this._TelReplayPlayer.PlayingNode = (ChannelTreeNode)Common.Data.ConstDefine.CurSelectTreeNode;
                    }
                    catch (System.Exception ex)
                    {
                    }
                }
            }
            catch
            { }
            // Every tick uses up one retry, whether or not the restart call succeeded.
            _TelReplayRetryTime--;
        }

        private void StopTelReplayTimer()
        {
            if (_TelReplayTimer != null)
            {
                _TelReplayTimer.Stop();
                _TelReplayTimer.Enabled = false;
            }
        }

        #endregion

        #endregion

        #region 接口属性
        /// <summary>
        /// This is null until Active has created the controls.
        /// </summary>
        public override Control WorkControl
        {
            get { return _clientCtrl; }
        }
        /// <summary>
        /// Only the features enabled in configuration get a tab, keyed by control Name. It reads
        /// fields created in Active, so it must be called after Active.
        /// </summary>
        public override Dictionary<string, Control> BottomTabControls
        {
            get
            {
                Dictionary<string, Control> ctrls = new Dictionary<string, Control>();
                if (AppConfig.ConfigMng.FunConfig.ModuleReplay.RecordMng)
                {
                    ctrls.Add(_videoFileList.Name, _videoFileList);
                }
                if (AppConfig.ConfigMng.FunConfig.ModuleReplay.GPSFileMng)
                {
                    ctrls.Add(_gpsTrackFileList.Name,_gpsTrackFileList);
                }
                if (AppConfig.ConfigMng.FunConfig.ModuleReplay.ImageMng)
                {
                    ctrls.Add(_imageFileList.Name, _imageFileList);
                }
                

                return ctrls;
                
            }


        }

        public override Dictionary<string, Control> LeftBottomTabControls
        {
            get
            {
                Dictionary<string, Control> ctrls = new Dictionary<string, Control>();
               
                if (AppConfig.ConfigMng.FunConfig.ModuleReplay.RecordMng)
                {
                    ctrls.Add(_replaySetting.Name, _replaySetting);
                }
                if (AppConfig.ConfigMng.FunConfig.ModuleReplay.GPSFileMng)
                {
                    ctrls.Add(_gpsDownloadCtrl.Name, _gpsDownloadCtrl);
                }
                if (AppConfig.ConfigMng.FunConfig.ModuleReplay.ImageMng)
                {
                    ctrls.Add(_imageCtrl.Name, _imageCtrl);
                }

                


                return ctrls;
            }
        } 
        #endregion

        #region 内聚方法

        /// <summary>
        /// Handles commands raised from a player window. Speed and config commands are passed on,
        /// and a finished local file updates the play count and removes the file's map marker.
        /// </summary>
        private void PlayCmdHandler(CmdEventArgs cmd)
        {

            try
            {
                if (cmd.cmdType == CmdType.CmdInfastForward)
                {
                    Request(cmd);
                }
                else if (cmd.cmdType == CmdType.CmdSlowDown)
                {
                    Request(cmd);
                }
                else if (cmd.cmdType == CmdType.CMD_Play_Stop)
                {
                    Player player = cmd.cmdData as Player;
                    if (player != null)
                    {
                        try
                        {
                            // cmdDataEx must be a bool. If the cast fails, the catch removes only
                            // the map marker, keyed by player.Handle.
                            bool bPlayByFileList = (bool)cmd.cmdDataEx;
                            if (_bPlayRecordFileOneByOne && bPlayByFileList !=false)
                            {
                                StopPlaySelectedRecordFileOneByOne();
                            }
                            else
                            {
                                _clientCtrl.OnPlayStop(player);
                                // The count is clamped at 0. Only when the last file stops, and
                                // neither one-by-one nor click-to-play mode is active, are the
                                // list, split-screen and window titles restored.
                                _filesCountPlaying--;
                                if (_filesCountPlaying <= 0)
                                {
                                    _filesCountPlaying = 0;
                                    if (!this._bPlayByClickFileList && !this._bPlayRecordFileOneByOne)
                                    {
                                        FileListEnable(true);
                                        _clientCtrl.ToolBarRecord.DivScreenEnable(true);
                                        StopUpdateTimer();
                                        for (int i = 0; i < _clientCtrl.PlayerContainer.AllPlayers.Count; i++)
                                        {
                                            _clientCtrl.PlayerContainer.AllPlayers[i].SetTitle("", Color.White);
                                        }
                                    }
                                }
                            }

                            ClearGpsPanelInfo();
                            _clientCtrl.Map.DevRemove(CreateGPSVirtualDevID(player.nPlayHandle));
                            if (DeviceManage.DictVirtualDevs.ContainsKey(CreateGPSVirtualDevID(player.nPlayHandle)))
                            {
                                DeviceManage.DictVirtualDevs.Remove(CreateGPSVirtualDevID(player.nPlayHandle));
                            }
                        }
                        catch (System.Exception ex)
                        {
                            _clientCtrl.Map.DevRemove(CreateGPSVirtualDevID(player.nPlayHandle));
                            if (DeviceManage.DictVirtualDevs.ContainsKey(CreateGPSVirtualDevID(player.nPlayHandle)))
                            {
                                DeviceManage.DictVirtualDevs.Remove(CreateGPSVirtualDevID(player.nPlayHandle));
                            }
                        }
                        
                    }
                }

                else if (cmd.cmdType == CmdType.CmdPlayConfiged)
                {
                    Request(cmd);
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// A DevGPSInfoDisply request without cmdData clears the GPS panel.
        /// </summary>
        private void ClearGpsPanelInfo()
        {
            Common.CmdEventArgs cmd = new Common.CmdEventArgs();
            cmd.cmdType = CmdType.APPLICATION_CLEAR_GPS_DEV_LISTINFO;            
            Request(cmd);
        }
        #endregion
        
        #region 回放命令处理函数

        /// <summary>
        /// Commands from the replay settings panel: record queries, queued downloads and cancels,
        /// local search, remote time replay and time-range download.
        /// </summary>
        internal void CmdFromVideoDownload(object sender, ArgCmdInternal arg)
        {
            try
            {
                
                CmdEventArgs cmd = new Common.CmdEventArgs();
                if (arg.eCmd == cmdInternal.cmdVideoQuery)
                {
                    string channel = "";
                    
                     // A query without a search config returns without a message.
                     if (arg.cmdData == null)
                    {
                        return;
                    }
                    // A selected device takes precedence over a selected channel.
                    if (Common.Data.ConstDefine.CurSelectedDevice == null && Common.Data.ConstDefine.CurSelectedCH == null)
                    {
                        MsgBox.Warning(LangMng.DictStrTableMsg["wrnNoSelectDeviceOrChannel"]);
                    }
                    else
                    {
                        if (Common.Data.ConstDefine.CurSelectedDevice != null)
                        {
                            _SelectedDevice = Common.Data.ConstDefine.CurSelectedDevice;

                            // Channels are sent 1-based and joined with '|', so a device query
                            // asks for 1 to 4.
                            channel = "1|2|3|4";
                        }
                        else
                        {
                         
                            _SelectedChannel = Common.Data.ConstDefine.CurSelectedCH;
                            _SelectedDevice = _SelectedChannel.Device;
                            // Channel IDs are 0-based here, so ID 2 is sent as "3".
                            channel = string.Format("{0}", _SelectedChannel.ID + 1);
                        }
                       

                        SearchConfig sc = (SearchConfig)arg.cmdData;
                        // An offline device blocks only device-source queries; server and WiFi
                        // sources still run.
                        if (_SelectedDevice.DeviceState == Common.DeviceState.offline)
                        {
                            if (sc.RecordSourceType == RecordSourceType.Device)
                            {
                                MsgBox.Warning(LangMng.DictStrTableMsg[LangKey.Msg.msgDeviceOffline.ToString()]);
                                return;
                            }
                        }

                        // The controls stay disabled until the query fails here or a query ack,
                        // failure ack or cancel-all ack arrives in MainFrmCmdHandler.
                        _replaySetting.EnableControls(false);
                        _videoFileList.ClearList();

                        bool ret = false;
                        // WiFi queries use their own task ID, which cmdCancelQuery cancels with
                        // the WiFi call.
                        if (_replaySetting.CurRecordSourceType == RecordSourceType.Wifi)
                        {
                            ret = _dataTCver.QueryWifiRecord(_SelectedDevice.ID, sc.sStartTime, sc.sEndTime, channel, (int)sc.RecordType, 2, ref _FindWifiVedioTaskID);

                        }
                        else
                        {
                            ret = _dataTCver.FindVideoFile(_SelectedDevice.ID, sc.sStartTime, sc.sEndTime, channel, (int)sc.RecordType, sc.bIsServerVideo, ref _FindVedioTaskID);
                        }

                        if (!ret)
                        {
                            _replaySetting.EnableControls(true);
                            _replaySetting.OperationFinished();
                            _bVedioQuerying = false;
                        }
                        else
                        {
                            _bVedioQuerying = true;
                        }
                    }
                }
                else if (arg.eCmd == cmdInternal.cmdVideoDownload)
                {
                    // The download queue walks UserSelectFiles with a cursor. The first pass
                    // labels every file as finished or waiting. The second pass moves the cursor
                    // past the leading files that are already complete. Completed files further on
                    // are skipped by the ack handler when it advances. For example, size/progress
                    // [100/100, 50/100, 100/100] starts at index 1; after it finishes, the ack
                    // moves past index 2 to 3, which ends the queue.
                    _videoFileList.GetSelectedFileByChecked();
                    if (_videoFileList.UserSelectFiles == null)
                    {
                        return;
                    }
                    if (_videoFileList.UserSelectFiles.Length < 1)
                    {
                        return;
                    }
                    _nCurDownloadingVedio = 0;
                    for (int i = 0; i < _videoFileList.UserSelectFiles.Length; i++)
                    {
                        if (_videoFileList.UserSelectFiles[i].nSize == _videoFileList.UserSelectFiles[i].nProgress)
                        {
                            _videoFileList.EditFileStateInList(_videoFileList.UserSelectFiles[i].nRowIndexInList, LangMng.DictStrTableMsg[LangKey.Msg.infoDownloadFinished.ToString()]);
                        }
                        else
                        {
                            _videoFileList.EditFileStateInList(_videoFileList.UserSelectFiles[i].nRowIndexInList, LangMng.DictStrTableMsg[LangKey.Msg.infoDownloadWaiting.ToString()]);
                        }
                    }

                    for (int i = 0; i < _videoFileList.UserSelectFiles.Length; i++)
                    {
                        if (_videoFileList.UserSelectFiles[i].nSize > _videoFileList.UserSelectFiles[i].nProgress)
                        {
                            break;
                        }
                        else
                        {
                            _videoFileList.EditFileStateInList(_videoFileList.UserSelectFiles[i].nRowIndexInList, LangMng.DictStrTableMsg[LangKey.Msg.infoDownloadFinished.ToString()]);
                            _nCurDownloadingVedio++;
                        }
                    }
                    // When every selected file is already complete, the cursor goes back to 0 and
                    // no download starts.
                    if (_nCurDownloadingVedio >= _videoFileList.UserSelectFiles.Length)
                    {
                        _nCurDownloadingVedio = 0;
                        return;
                    }

                    if (!Directory.Exists(_videoFileList.UserSelectFiles[_nCurDownloadingVedio].sSavePath))
                    {
                        Directory.CreateDirectory(_videoFileList.UserSelectFiles[_nCurDownloadingVedio].sSavePath);
                    }


                    _replaySetting.EnableControls(false);
                    _videoFileList.FileListReadOnly(false);

                    _videoFileList.EditFileStateInList(_videoFileList.UserSelectFiles[_nCurDownloadingVedio].nRowIndexInList, LangMng.DictStrTableMsg[LangKey.Msg.infoDownloading.ToString()]);
                    bool ret = false;
                    if (_replaySetting.CurRecordSourceType == RecordSourceType.Wifi)
                    {
                        // Downloads resume from nProgress bytes. The returned task ID is written
                        // into the selected file's entry.
                        ret = _dataTCver.DownloadWifiRecord(_videoFileList.UserSelectFiles[_nCurDownloadingVedio].sDeviceID, _videoFileList.UserSelectFiles[_nCurDownloadingVedio].sName, (uint)_videoFileList.UserSelectFiles[_nCurDownloadingVedio].nProgress, _videoFileList.UserSelectFiles[_nCurDownloadingVedio].sFullName, ref _videoFileList.UserSelectFiles[_nCurDownloadingVedio].nTaskID);
                    }
                    else
                    {
                        ret = _dataTCver.DownloadRemoteFile(_videoFileList.UserSelectFiles[_nCurDownloadingVedio].sDeviceID, _videoFileList.UserSelectFiles[_nCurDownloadingVedio].nSize, _videoFileList.UserSelectFiles[_nCurDownloadingVedio].sFullName, _videoFileList.UserSelectFiles[_nCurDownloadingVedio].sName, _videoFileList.UserSelectFiles[_nCurDownloadingVedio].nProgress, ref _videoFileList.UserSelectFiles[_nCurDownloadingVedio].nTaskID, _replaySetting.bIsServerVideo);
                    }
                    

                    if (!ret)
                    {
                        _replaySetting.EnableControls(true);
                        _videoFileList.FileListReadOnly(true);
                        _replaySetting.OperationFinished();
                        return;
                    }
                    // Ties the task ID to the list row so that later progress and result packets
                    // update the right row.
                    _videoFileList.AssociateTaskIDToList(_videoFileList.UserSelectFiles[_nCurDownloadingVedio].nTaskID, _videoFileList.UserSelectFiles[_nCurDownloadingVedio].nRowIndexInList);

                }
                else if (arg.eCmd == cmdInternal.cmdCancelDownload)
                {
                    // Cancel uses the queue cursor, which can be past the end once the queue has
                    // finished.
                    if (_nCurDownloadingVedio < 0 || _nCurDownloadingVedio >= _videoFileList.UserSelectFiles.Length)
                    {
                        return;
                    }
                    bool ret = false;
                    if (_replaySetting.CurRecordSourceType == RecordSourceType.Wifi)
                    {
                        ret = _dataTCver.CancelDownloadWifiRecord(_videoFileList.UserSelectFiles[_nCurDownloadingVedio].nTaskID);
                    }
                    else
                    {
                        ret = _dataTCver.CancelDownloadRemoteFile(_videoFileList.UserSelectFiles[_nCurDownloadingVedio].nTaskID);
                    }
                    
                    if (ret)
                    {
                        // Each file from the cursor onward is judged by its local file. A file at
                        // least nSize long counts as finished; a missing or shorter file counts as
                        // cancelled. Rows before the cursor keep their state.
                        for (int i = _nCurDownloadingVedio; i < _videoFileList.UserSelectFiles.Length; i++)
                        {
                            if (!File.Exists(_videoFileList.UserSelectFiles[i].sLocalName))
                            {
                                _videoFileList.EditFileStateInList(_videoFileList.UserSelectFiles[i].nRowIndexInList, LangMng.DictStrTableMsg[LangKey.Msg.infoDownCancelled.ToString()]);
                            }
                            else
                            {
                                FileInfo fInfo = new FileInfo(_videoFileList.UserSelectFiles[i].sLocalName);
                                if (_videoFileList.UserSelectFiles[i].nSize <= fInfo.Length)
                                {
                                    _videoFileList.EditFileStateInList(_videoFileList.UserSelectFiles[i].nRowIndexInList, LangMng.DictStrTableMsg[LangKey.Msg.infoDownloadFinished.ToString()]);
                                }
                                else
                                {
                                    _videoFileList.EditFileStateInList(_videoFileList.UserSelectFiles[i].nRowIndexInList, LangMng.DictStrTableMsg[LangKey.Msg.infoDownCancelled.ToString()]);
                                }
                            }
                        }



                    }
                    // The controls are restored whether or not the cancel call succeeded.
                    _videoFileList.FileListReadOnly(true);
                    _replaySetting.EnableControls(true);
                    _replaySetting.OperationFinished();

                }
                else if (arg.eCmd == cmdInternal.cmdSearchLocalVideoFile)
                {
                    _videoFileList.ClearList();
                    _replaySetting.EnableControls(false);
                    // The local search walks the folder tree on its own thread, so the UI stays
                    // responsive.
                    threadForSearch = new Thread(new ThreadStart(ThreadForLocalSearch));
                    threadForSearch.Start();
                }
                else if (arg.eCmd == cmdInternal.cmdSearchLocalVideoFileCancel)
                {
                    if (threadForSearch == null)
                    {
                        return;
                    }
                    if (threadForSearch.ThreadState == ThreadState.Aborted)
                    {
                        return;
                    }
                    // An aborted search does not reach the EnableControls(true) and
                    // OperationFinished calls at the end of ThreadForLocalSearch.
                    threadForSearch.Abort();
                }
                else if (arg.eCmd == cmdInternal.cmdCancelQuery)
                {
                    // This flag is set only after a query call succeeds and is cleared by the
                    // query ack handlers.
                    if (!_bVedioQuerying)
                    {
                        return;
                    }

                    if (_replaySetting.CurRecordSourceType == RecordSourceType.Device || _replaySetting.CurRecordSourceType == RecordSourceType.Server)
                    {
                        // Device and server queries share the FindVideoFile task ID.
                        if (_dataTCver.CancelFindVedioFile(_FindVedioTaskID))
                        {
                            
                        }
                    }
                    else if (_replaySetting.CurRecordSourceType == RecordSourceType.Wifi)
                    {
                        _dataTCver.CancelQueryWifiRecord(_FindWifiVedioTaskID);
                    }
                }
                else if (arg.eCmd == cmdInternal.cmdStartTelReplay)
                {
                    // Remote time replay is refused while local record files are playing.
                    if (this._clientCtrl.PlayerContainer.CurPlayMode == PlayMode.LoclaVideo)
                    {                       
                        MsgBox.Warning(LangMng.DictStrTableMsg.ContainsKey("wrnStopLocalVedioFirstly")? LangMng.DictStrTableMsg["wrnStopLocalVedioFirstly"] : "请先停止录像的播放。");
                        return;
                    }

                    SearchConfig sc = (SearchConfig)arg.cmdData;
                    this._TelReplayCfg = sc;
                    // Request fills cmd.cmdData with the selected channel before it returns; null
                    // means no channel is selected.
                    cmd.cmdType = Common.CmdType.APPLICATION_GET_SELECTED_CHANNEL;
                    Request(cmd);
                    if (cmd.cmdData == null)
                    {
                        MsgBox.Warning(LangMng.DictStrTableMsg.ContainsKey("wrnNoSelectChannel") ? LangMng.DictStrTableMsg["wrnNoSelectChannel"] : "请选择设备通道！");
                        return;
                    }
                    Common.ChannelInfo selChannel = cmd.cmdData as Common.ChannelInfo;
                    Common.Device selDevice = selChannel.Device;
                    // An offline device is always refused.
                    if (selDevice.DeviceState == Common.DeviceState.offline)
                    {
                        MsgBox.Warning(LangMng.DictStrTableMsg[LangKey.Msg.msgDeviceOffline.ToString()]);
                        return;
                    }

                    if (this._clientCtrl.LastSelectedPlayer == null)
                    {
                        MsgBox.Warning(LangMng.DictStrTableMsg.ContainsKey("wrnNoSelectPlayWindow") ? LangMng.DictStrTableMsg["wrnNoSelectPlayWindow"] : "未选择播放窗口！");
                        return;
                    }
                    // Only the time of day is used, read from index 11 onward, so both strings
                    // need a 10-character date and a separator in front of HH:mm:ss. Positions are
                    // seconds since midnight: 08:30:00 gives 30600 and 09:00:00 gives 32400. The
                    // date is ignored, so the range is treated as lying within one day.
                    TimeSpan tstart = DateTime.Parse(sc.sStartTime.Substring(11)) - DateTime.Parse("00:00:00");
                    TimeSpan tstop = DateTime.Parse(sc.sEndTime.Substring(11)) - DateTime.Parse("00:00:00");
                    _TelReplayCurPos = _TelReplayStartPos = (int)tstart.TotalSeconds;
                    _TelReplayStopPos = (int)(tstop.TotalSeconds);

                    TimeSpan ts = DateTime.Parse(sc.sEndTime.Substring(11)) - DateTime.Parse(sc.sStartTime.Substring(11));
                    double ms = ts.TotalMilliseconds;
                    // The start offset is passed in milliseconds, and the video goes to the window
                    // selected at this moment.
                    if (_dataTCver.TimeRecordReplay(selDevice.ID, selChannel.ID + 1, sc.sStartTime, sc.sEndTime, (int)(_TelReplayStartPos * 1000), (int)sc.RecordType, sc.bIFrame, sc.bIsServerVideo, ref _TelReplayTaskID, 1000, _clientCtrl.LastSelectedPlayer.VideoWindowHandle))
                    {
                        this._TelReplayDevID = selDevice.ID;
                        this._TelReplayCHID = selChannel.ID;
                        // Device, channel and retry budget are stored only after a successful
                        // start, for use by retry ticks.
                        this._TelReplayRetryTime = 5;

                        s_VMS_DecoderParameter DecoderParameter = new s_VMS_DecoderParameter();
                        DecoderParameter.bIsKeepLastFrame = (byte)(ConfigMng.FunConfig.KeepLastFrame ? 1 : 0);
                        DecoderParameter.RealAVCacheSecond = ConfigMng.FunConfig.DelayBeforeRealVideo;
                        DecoderParameter.RemotePlayBackCacheSecond = ConfigMng.FunConfig.DelayBeforeTelReplay;
                        try
                        {
                            ConstDefine.DataTransceiver.TelReplayVideoParamSet(_TelReplayTaskID, DecoderParameter);
                        }
                        catch (System.Exception ex)
                        {
                        }
                        //时间录像回放自动打开声音
                        if (this._clientCtrl.ToolBarRecord.SoundOpened)
                        {
                            ConstDefine.DataTransceiver.TelReplaySound(_TelReplayTaskID, true);
                        }
                        try
                        {
                            this._clientCtrl.LastSelectedPlayer.PlayingNode = (ChannelTreeNode)Common.Data.ConstDefine.CurSelectTreeNode;
                        }
                        catch (System.Exception ex)
                        {
                        }

                        this._clientCtrl.LastSelectedPlayer.CurMode = PlayMode.TelTimeVideo;
                        this._clientCtrl.ToolBarRecord.EnableSoundCtrl(true);
                        // The window is remembered so that the stop, finish and retry paths reset
                        // the same window even if the selection moves.
                        _TelReplayPlayer = this._clientCtrl.LastSelectedPlayer;
                        string stateStr = LangMng.DictStrTableMsg.ContainsKey("TelRecordReplaying") ? LangMng.DictStrTableMsg["TelRecordReplaying"] : "正在远程回放...";
                        _TelReplayPlayer.SetTitle(string.Format("{0}-{1} {2}", selDevice.ID, selChannel.ID + 1, stateStr), Color.White);

                        // The replay controls stay locked until stop, finish, failure or the end
                        // of the retry budget unlocks them.
                        _replaySetting.TelReplayCtrlEnable(false);
                    }
                    else
                    {
                        this._TelReplayPlayer = null;
                        this._clientCtrl.ToolBarRecord.EnableSoundCtrl(false);
                    }
                }
                else if (arg.eCmd == cmdInternal.cmdStopTelReplay)
                {
                    // The title and mode are reset even if the stop call fails; the controls
                    // unlock only when it succeeds.
                    if (this._TelReplayPlayer != null)
                    {
                        this._TelReplayPlayer.CurMode = PlayMode.None;
                        this._TelReplayPlayer.SetTitle("", Color.White);
                    }
                    if (this._dataTCver.TimeRecordStopReplay(_TelReplayTaskID))
                    {
                        _replaySetting.TelReplayCtrlEnable(true);
                        this._clientCtrl.ToolBarRecord.EnableSoundCtrl(false);
                    }

                    // The remote-replay marker is keyed by the replayed device, as the main window
                    // reports a replay by device (CreateTelReplayVirtualDevID).
                    _clientCtrl.Map.DevRemove(CreateTelReplayVirtualDevID(_TelReplayDevID));
                    if (DeviceManage.DictVirtualDevs.ContainsKey(CreateTelReplayVirtualDevID(_TelReplayDevID)))
                    {
                        DeviceManage.DictVirtualDevs.Remove(CreateTelReplayVirtualDevID(_TelReplayDevID));
                    }
                }
                else if (arg.eCmd == cmdInternal.cmdStartTimeVedioDownload)
                {
                    cmd.cmdType = Common.CmdType.APPLICATION_GET_SELECTED_CHANNEL;
                    Request(cmd);
                    if (cmd.cmdData == null)
                    {
                        MsgBox.Warning(LangMng.DictStrTableMsg.ContainsKey("wrnNoSelectChannel") ? LangMng.DictStrTableMsg["wrnNoSelectChannel"] : "请选择设备通道！");
                        return;
                    }
                    Common.ChannelInfo channel = cmd.cmdData as Common.ChannelInfo;
                    Common.Device dev = channel.Device;
                    SearchConfig cfg = (SearchConfig)arg.cmdData;
                    if (dev.DeviceState == Common.DeviceState.offline)
                    {
                        MsgBox.Warning(LangMng.DictStrTableMsg[LangKey.Msg.msgDeviceOffline.ToString()]);
                        return;
                    }

                    // Target path: download root, then device ID, then CH_ with the 1-based
                    // channel, then the digits taken from the start and end times. For example,
                    // channel ID 0 goes under CH_1.
                    string fileName = string.Format("{0}\\{1}\\CH_{2}\\TimeVideo_{3} {4}.asf",
                        CommonHelper.sTimeVedioDownloadPath, dev.ID, channel.ID + 1,
                        CommonHelper.GetNumFromStr(cfg.sStartTime.ToString()),
                        CommonHelper.GetNumFromStr(cfg.sEndTime.ToString()));
                    if (_dataTCver.TimeRecordDownload(dev.ID, channel.ID + 1, cfg.sStartTime, cfg.sEndTime, (int)cfg.RecordType, cfg.bIFrame, cfg.bIsServerVideo, ref _TimeVedioDownloadTaskID, 2000, fileName))
                    {
                        RecordInfo recordinfo = new RecordInfo();
                        recordinfo.RecordType = _replaySetting.CurRecordSourceType;
                        recordinfo.sDeviceID = dev.ID;
                        recordinfo.nChannel = channel.ID + 1;
                        recordinfo.sLocalName = fileName;
                        recordinfo.sDeviceName = dev.Name;
                        recordinfo.sStartTime = cfg.sStartTime;
                        recordinfo.sEndTime = cfg.sEndTime;
                        _videoFileList.AddTimeVideoDownloadRecord(recordinfo);

                        _replaySetting.TelVideoDownloadCtrlEnable(false);
                        // A time download's status is written to row 0, the same row the stop
                        // command clears.
                        _videoFileList.EditFileStateInList(0, LangMng.DictStrTableMsg.ContainsKey(LangKey.Msg.infoDownloading.ToString()) ? LangMng.DictStrTableMsg[LangKey.Msg.infoDownloading.ToString()] : "正在下载");
                    }
                }
                else if (arg.eCmd == cmdInternal.cmdStopTimeVedioDownload)
                {
                    _dataTCver.TimeRecordStopDownload(_TimeVedioDownloadTaskID);
                    _videoFileList.EditFileStateInList(0, "");
                    _replaySetting.TelVideoDownloadCtrlEnable(true);
                    // -1 marks that no time download is active.
                    _TimeVedioDownloadTaskID = -1;
                }
            }
            catch (Exception ex)
            {
                MsgBox.Error(ex.Message);
            }
        }

        /// <summary>
        /// Commands from the video file list. Play opens one record in the selected window and
        /// leaves one-by-one mode.
        /// </summary>
        internal void CmdFromVideoFileList(object sender, ArgCmdInternal arg)
        {
            try
            {
              
                if (arg.eCmd == cmdInternal.cmdPlayVideoFile)
                {
                    // Local files are refused while a remote time replay is running.
                    if (_replaySetting.TelVideoPlaying)
                    {
                        MsgBox.Warning(LangMng.DictStrTableMsg.ContainsKey("wrnStopTelVideoFirstly") ? LangMng.DictStrTableMsg["wrnStopTelVideoFirstly"] : "请先停止远程时间录像的播放。");
                        return;
                    }
                    RecordInfo record  =(RecordInfo)arg.cmdData;

                    _bPlayRecordFileOneByOne = false;
                    if (!_clientCtrl.PlayRecordFile(record))
                    {
                        return;
                    }
                    // The play count and the update timer change only when the record actually
                    // opened.
                    _filesCountPlaying++;
                    _bPlayByClickFileList = true;
                    StartUpdateTimer();
                }
                else if (arg.eCmd == cmdInternal.cmdVideoDownload)
                {
                    _videoFileList.GetSelectedFileByChecked();
                    if (_videoFileList.UserSelectFiles == null)
                    {
                        return;
                    }
                    if (_videoFileList.UserSelectFiles.Length < 1)
                    {
                        return;
                    }
                    _nCurDownloadingVedio = 0;
                    for (int i = 0; i < _videoFileList.UserSelectFiles.Length; i++)
                    {
                        if (_videoFileList.UserSelectFiles[i].nSize == _videoFileList.UserSelectFiles[i].nProgress)
                        {
                            _videoFileList.EditFileStateInList(_videoFileList.UserSelectFiles[i].nRowIndexInList, LangMng.DictStrTableMsg[LangKey.Msg.infoDownloadFinished.ToString()]);
                        }
                        else
                        {
                            _videoFileList.EditFileStateInList(_videoFileList.UserSelectFiles[i].nRowIndexInList, LangMng.DictStrTableMsg[LangKey.Msg.infoDownloadWaiting.ToString()]);
                        }
                    }

                    for (int i = 0; i < _videoFileList.UserSelectFiles.Length; i++)
                    {
                        if (_videoFileList.UserSelectFiles[i].nSize > _videoFileList.UserSelectFiles[i].nProgress)
                        {
                            break;
                        }
                        else
                        {
                            _videoFileList.EditFileStateInList(_videoFileList.UserSelectFiles[i].nRowIndexInList, LangMng.DictStrTableMsg[LangKey.Msg.infoDownloadFinished.ToString()]);
                            _nCurDownloadingVedio++;
                        }
                    }
                    if (_nCurDownloadingVedio >= _videoFileList.UserSelectFiles.Length)
                    {
                        _nCurDownloadingVedio = 0;
                        return;
                    }

                    if (!Directory.Exists(_videoFileList.UserSelectFiles[_nCurDownloadingVedio].sSavePath))
                    {
                        Directory.CreateDirectory(_videoFileList.UserSelectFiles[_nCurDownloadingVedio].sSavePath);
                    }


                    _replaySetting.EnableControls(false);
                    _videoFileList.FileListReadOnly(false);
                    _replaySetting.eOperationType = eOperationType.DownloadVideo;

                    _videoFileList.EditFileStateInList(_videoFileList.UserSelectFiles[_nCurDownloadingVedio].nRowIndexInList, LangMng.DictStrTableMsg[LangKey.Msg.infoDownloading.ToString()]);


                  

                    if (!_dataTCver.DownloadRemoteFile(_videoFileList.UserSelectFiles[_nCurDownloadingVedio].sDeviceID, _videoFileList.UserSelectFiles[_nCurDownloadingVedio].nSize, _videoFileList.UserSelectFiles[_nCurDownloadingVedio].sFullName, _videoFileList.UserSelectFiles[_nCurDownloadingVedio].sName, _videoFileList.UserSelectFiles[_nCurDownloadingVedio].nProgress, ref _videoFileList.UserSelectFiles[_nCurDownloadingVedio].nTaskID, _replaySetting.bIsServerVideo))
                    {
                        _videoFileList.EditFileStateInList(_videoFileList.UserSelectFiles[_nCurDownloadingVedio].nRowIndexInList, LangMng.DictStrTableMsg["errorVideoFileDownloadDllErr"]);
                        _replaySetting.EnableControls(true);
                        _videoFileList.FileListReadOnly(true);
                        _replaySetting.OperationFinished();
                        return;
                    }
                    _videoFileList.AssociateTaskIDToList(_videoFileList.UserSelectFiles[_nCurDownloadingVedio].nTaskID, _videoFileList.UserSelectFiles[_nCurDownloadingVedio].nRowIndexInList);

                }
            }
            catch (Exception ex)
            {
                MsgBox.Error(ex.Message);
            }
        }
        /// <summary>
        /// Commands from the GPS track panel. A query needs a device selected in the tree, and an
        /// offline device returns without a message.
        /// </summary>
        internal void CmdFromGPSTrackDownload(object sender, ArgCmdInternal arg)
        {
            try
            {
                Common.CmdEventArgs cmd = new Common.CmdEventArgs();
                if (arg.eCmd == cmdInternal.cmdGPSTackQuery)
                {
                    cmd.cmdType = CmdType.APPLICATION_GET_SELECTED_DEVICE;
                    Request(cmd);
                    if (cmd.cmdData != null)
                    {
                        _SelectedDevice = cmd.cmdData as Device;
                        if (_SelectedDevice.DeviceState == Common.DeviceState.offline)
                        {
                            return;
                        }

                        if (arg.cmdData != null)
                        {
                            SearchConfig sc = (SearchConfig)arg.cmdData;

                            _gpsDownloadCtrl.EnableControls(false);
                            _gpsTrackFileList.ClearList();

                            if (!_dataTCver.FindGpsTrackFile(_SelectedDevice.ID, sc.sStartTime, sc.sEndTime, 0, ref _FileGpsTaskID))
                            {
                                _gpsDownloadCtrl.EnableControls(true);
                                _gpsDownloadCtrl.OperationFinished();
                                _bGpsQuerying = false;
                            }
                            else
                            {
                                _bGpsQuerying = true;
                            }


                        }
                    }
                    else
                    {
                        MsgBox.Warning(LangMng.DictStrTableMsg[LangKey.Msg.wrnDeviceSelectInDeviceTree.ToString()]);
                    }
                }
                else if (arg.eCmd == cmdInternal.cmdGPSTackDownload)
                {
                    _gpsTrackFileList.GetSelected();
                    if (_gpsTrackFileList.UserSelectFiles == null)
                    {
                        return;
                    }
                    if (_gpsTrackFileList.UserSelectFiles.Length < 1)
                    {
                        return;
                    }

                    _nCurDownloadingGPS = 0;
                    for (int i = 0; i < _gpsTrackFileList.UserSelectFiles.Length; i++)
                    {
                        if (_gpsTrackFileList.UserSelectFiles[i].nSize == _gpsTrackFileList.UserSelectFiles[i].nProgress)
                        {
                            _gpsTrackFileList.ShowDownloadState(_gpsTrackFileList.UserSelectFiles[i].RowIndex, LangMng.DictStrTableMsg[LangKey.Msg.infoDownloadFinished.ToString()]);
                        }
                        else
                        {
                            _gpsTrackFileList.ShowDownloadState(_gpsTrackFileList.UserSelectFiles[i].RowIndex, LangMng.DictStrTableMsg[LangKey.Msg.infoDownloadWaiting.ToString()]);
                        }
                    }


                    for (int i = 0; i < _gpsTrackFileList.UserSelectFiles.Length; i++)
                    {
                        if (_gpsTrackFileList.UserSelectFiles[i].nSize > _gpsTrackFileList.UserSelectFiles[i].nProgress)
                        {
                            break;
                        }
                        else
                        {
                            _gpsTrackFileList.ShowDownloadState(_gpsTrackFileList.UserSelectFiles[i].RowIndex, LangMng.DictStrTableMsg[LangKey.Msg.infoDownloadFinished.ToString()]);
                            _nCurDownloadingGPS++;
                        }
                    }
                    if (_nCurDownloadingGPS >= _gpsTrackFileList.UserSelectFiles.Length)
                    {
                        _nCurDownloadingGPS = 0;
                        return;
                    }

                    if (!Directory.Exists(_gpsTrackFileList.UserSelectFiles[_nCurDownloadingGPS].sSavePath))
                    {
                        Directory.CreateDirectory(_gpsTrackFileList.UserSelectFiles[_nCurDownloadingGPS].sSavePath);
                    }


                    _gpsDownloadCtrl.EnableControls(false);
                    _gpsTrackFileList.EnableFileList(false);
                    _gpsTrackFileList.ShowDownloadState(_gpsTrackFileList.UserSelectFiles[_nCurDownloadingGPS].RowIndex, LangMng.DictStrTableMsg[LangKey.Msg.infoDownloading.ToString()]);

                    if (!_dataTCver.DownloadGpsTrackFile(_gpsTrackFileList.UserSelectFiles[_nCurDownloadingGPS].sDeviceID,
                                                         _gpsTrackFileList.UserSelectFiles[_nCurDownloadingGPS].sName,
                                                         _gpsTrackFileList.UserSelectFiles[_nCurDownloadingGPS].nProgress,
                                                         _gpsTrackFileList.UserSelectFiles[_nCurDownloadingGPS].sFullName,
                                                         ref _gpsTrackFileList.UserSelectFiles[_nCurDownloadingGPS].nTaskIDForDownload))
                    {
                        
                        _gpsDownloadCtrl.EnableControls(true);
                        _gpsTrackFileList.EnableFileList(true);

                        _gpsDownloadCtrl.OperationFinished();
                        return;
                    }
                    _gpsTrackFileList.AssignDownloadTaskIDToList(_gpsTrackFileList.UserSelectFiles[_nCurDownloadingGPS].nTaskIDForDownload, _gpsTrackFileList.UserSelectFiles[_nCurDownloadingGPS].RowIndex);


                }
                else if (arg.eCmd == cmdInternal.cmdGPSTackCancelDownload)
                {
                    // The cursor can be past the end once the GPS queue has finished, so cancel
                    // checks it first.
                    if (_nCurDownloadingGPS < 0 || _nCurDownloadingGPS >= _gpsTrackFileList.UserSelectFiles.Length)
                    {
                        return;
                    }
                    if (_dataTCver.CancelDownloadGpsTrackFile(_gpsTrackFileList.UserSelectFiles[_nCurDownloadingGPS].nTaskIDForDownload))
                    {
                        for (int i = _nCurDownloadingGPS; i < _gpsTrackFileList.UserSelectFiles.Length; i++)
                        {
                            if (!File.Exists(_gpsTrackFileList.UserSelectFiles[i].sLocalName))
                            {
                                _gpsTrackFileList.ShowDownloadState(_gpsTrackFileList.UserSelectFiles[i].RowIndex, LangMng.DictStrTableMsg[LangKey.Msg.infoDownCancelled.ToString()]);
                            }
                            else
                            {
                                FileInfo fInfo = new FileInfo(_gpsTrackFileList.UserSelectFiles[i].sLocalName);
                                if (_gpsTrackFileList.UserSelectFiles[i].nSize <= fInfo.Length)
                                {
                                    _gpsTrackFileList.ShowDownloadState(_gpsTrackFileList.UserSelectFiles[i].RowIndex, LangMng.DictStrTableMsg[LangKey.Msg.infoDownloadFinished.ToString()]);
                                }
                                else
                                {
                                    _gpsTrackFileList.ShowDownloadState(_gpsTrackFileList.UserSelectFiles[i].RowIndex, LangMng.DictStrTableMsg[LangKey.Msg.infoDownCancelled.ToString()]);
                                }
                            }



                        }



                    }
                    _gpsTrackFileList.EnableFileList(true);
                    _gpsDownloadCtrl.EnableControls(true);
                    _gpsDownloadCtrl.OperationFinished();

                }
                else if (arg.eCmd == cmdInternal.cmdGPSTackLocalSearch)
                {
                    _gpsTrackFileList.ClearList();
                    _gpsDownloadCtrl.EnableControls(false);
                    threadForGPSSearch = new Thread(new ThreadStart(ThreadForGPSLocalSearch));
                    threadForGPSSearch.Start();
                }
                else if (arg.eCmd == cmdInternal.cmdGPSTackLocalSearchCancel)
                {
                    if (threadForGPSSearch == null)
                    {
                        return;
                    }
                    if (threadForGPSSearch.ThreadState == ThreadState.Aborted)
                    {
                        return;
                    }
                    threadForGPSSearch.Abort();
                }

                // This is a separate if outside the else-if chain; only cmdCancelQuery passes it,
                // and only while a GPS query is pending.
                if (arg.eCmd == cmdInternal.cmdCancelQuery)
                {
                    if (!_bGpsQuerying)
                    {
                        return;
                    }
                    _dataTCver.CancelFindGPSFile(_FileGpsTaskID);
                }
            }
            catch (Exception ex)
            {
                // After any exception the GPS controls are unlocked, so the panel is not left
                // disabled.
                MsgBox.Error(ex.Message);
                _gpsDownloadCtrl.EnableControls(true);
                _gpsTrackFileList.EnableFileList(true);
                _gpsDownloadCtrl.OperationFinished();
            }


        }
        /// <summary>
        /// Commands from the GPS track list: queued download of the checked tracks, or drawing a
        /// track file on the map.
        /// </summary>
        internal void CmdFromGPSTrackFileList(object sender, ArgCmdInternal arg)
        {
            try
            {
                if (arg.eCmd == cmdInternal.cmdGPSTackDownload)
                {
                    _gpsTrackFileList.GetSelected();
                    if (_gpsTrackFileList.UserSelectFiles == null)
                    {
                        return;
                    }
                    if (_gpsTrackFileList.UserSelectFiles.Length < 1)
                    {
                        return;
                    }

                    _nCurDownloadingGPS = 0;
                    for (int i = 0; i < _gpsTrackFileList.UserSelectFiles.Length; i++)
                    {
                        if (_gpsTrackFileList.UserSelectFiles[i].nSize == _gpsTrackFileList.UserSelectFiles[i].nProgress)
                        {
                            _gpsTrackFileList.ShowDownloadState(_gpsTrackFileList.UserSelectFiles[i].RowIndex, LangMng.DictStrTableMsg[LangKey.Msg.infoDownloadFinished.ToString()]);
                        }
                        else
                        {
                            _gpsTrackFileList.ShowDownloadState(_gpsTrackFileList.UserSelectFiles[i].RowIndex, LangMng.DictStrTableMsg[LangKey.Msg.infoDownloadWaiting.ToString()]);
                        }
                    }

                    for (int i = 0; i < _gpsTrackFileList.UserSelectFiles.Length; i++)
                    {
                        if (_gpsTrackFileList.UserSelectFiles[i].nSize > _gpsTrackFileList.UserSelectFiles[i].nProgress)
                        {
                            break;
                        }
                        else
                        {
                            _gpsTrackFileList.ShowDownloadState(_gpsTrackFileList.UserSelectFiles[i].RowIndex, LangMng.DictStrTableMsg[LangKey.Msg.infoDownloadFinished.ToString()]);
                            _nCurDownloadingGPS++;
                        }
                    }
                    if (_nCurDownloadingGPS >= _gpsTrackFileList.UserSelectFiles.Length)
                    {


                        return;
                    }

                    if (!Directory.Exists(_gpsTrackFileList.UserSelectFiles[_nCurDownloadingGPS].sSavePath))
                    {
                        Directory.CreateDirectory(_gpsTrackFileList.UserSelectFiles[_nCurDownloadingGPS].sSavePath);
                    }


                    _gpsDownloadCtrl.EnableControls(false);
                    _gpsTrackFileList.EnableFileList(false);

                    _gpsDownloadCtrl.eOperationType = eOperationType.DownloadVideo;

                    _gpsTrackFileList.ShowDownloadState(_gpsTrackFileList.UserSelectFiles[_nCurDownloadingGPS].RowIndex, LangMng.DictStrTableMsg[LangKey.Msg.infoDownloading.ToString()]);

                    if (!_dataTCver.DownloadGpsTrackFile(_gpsTrackFileList.UserSelectFiles[_nCurDownloadingGPS].sDeviceID, _gpsTrackFileList.UserSelectFiles[_nCurDownloadingGPS].sName, _gpsTrackFileList.UserSelectFiles[_nCurDownloadingGPS].nProgress, _gpsTrackFileList.UserSelectFiles[_nCurDownloadingGPS].sFullName, ref _gpsTrackFileList.UserSelectFiles[_nCurDownloadingGPS].nTaskIDForDownload))
                    {
                        _gpsTrackFileList.ShowDownloadState(_gpsTrackFileList.UserSelectFiles[_nCurDownloadingGPS].RowIndex, LangMng.DictStrTableMsg["errorVideoFileDownloadDllErr"]);
                        _gpsDownloadCtrl.EnableControls(true);
                        _gpsTrackFileList.EnableFileList(true);
                        _gpsDownloadCtrl.OperationFinished();
                        return;
                    }
                    _gpsTrackFileList.AssignDownloadTaskIDToList(_gpsTrackFileList.UserSelectFiles[_nCurDownloadingGPS].nTaskIDForDownload, _gpsTrackFileList.UserSelectFiles[_nCurDownloadingGPS].RowIndex);
                }
                else if (arg.eCmd == cmdInternal.cmdShowGPXOnMap)
                {
                    // cmdData holds the local track file path.
                    string filePath = arg.cmdData.ToString();
                    _clientCtrl.GPSTrackAnalyse(filePath);

                }
            }
            catch (Exception ex)
            {
                MsgBox.Error(ex.Message);
            }
        }

        internal void CmdFromToolBarForMap(object sender, ArgCmdInternal arg)
        {
        }

        /// <summary>
        /// Commands from the video toolbar. With one window, play runs the selection one by one.
        /// With several windows, the selected files play side by side, one per window.
        /// </summary>
        internal void CmdFromToolBarVedio(object sender, ArgCmdInternal arg)
        {
            try
            {


                if (arg.eCmd == cmdInternal.cmdPlayVideoFile)
                {
                    if (_replaySetting.TelVideoPlaying)
                    {
                        MsgBox.Warning(LangMng.DictStrTableMsg.ContainsKey("wrnStopTelVideoFirstly") ? LangMng.DictStrTableMsg["wrnStopTelVideoFirstly"] : "请先停止远程时间录像的播放。");
                        return;
                    }
                    // cmdData must be a bool. True means resume a paused play rather than start a
                    // new one.
                    bool hasPause = (bool)arg.cmdData;

                    _bPlayByClickFileList = false;
                    if (_clientCtrl.PlayerContainer.CurPlayerCount == 1)
                    {
                        _bPlayRecordFileOneByOne = true;
                        PlayRecordFileOneByOneNext(hasPause);
                    }
                    else
                    {
                        // While files are already playing in several windows, play acts only when
                        // the selected window is paused.
                        if (_filesCountPlaying != 0)
                        {
                            if (!_clientCtrl.PlayerContainer.SelectedPlayer.bIsFilePlayPause)
                            {
                                return;
                            }
                        }

                        _bPlayRecordFileOneByOne = false;
                        PlayMultiSelectedRecordFile(hasPause);


                    }
                }
                else if (arg.eCmd == cmdInternal.cmdStopPlayVideoFile)
                {

                    // With one window, stop ends the whole sequence. With several, only the
                    // selected window stops, and its finish command reaches PlayCmdHandler.
                    if (_clientCtrl.PlayerContainer.CurPlayerCount == 1)
                    {
                        StopPlaySelectedRecordFileOneByOne();
                    }
                    else
                    {
                        _clientCtrl.PlayerContainer.SelectedPlayer.StopPlayFile(true);
                    }
                }

                else if (arg.eCmd == cmdInternal.cmdOpenSound)
                {
                    // Sound goes to local file playback when any file is playing, otherwise to the
                    // remote replay task.
                    if (_filesCountPlaying != 0)
                    {
                        _clientCtrl.PlayerContainer.SelectedPlayer.LocalVideoSoundControl(true);
                        _clientCtrl.ToolBarRecord.LastSelectedPlayer.bIsFileSoundOpen = true;
                    }
                    else
                    {
                        ConstDefine.DataTransceiver.TelReplaySound(_TelReplayTaskID, true);
                    }


                }
                else if (arg.eCmd == cmdInternal.cmdCloseSound)
                {
                    if (_filesCountPlaying != 0)
                    {
                        _clientCtrl.PlayerContainer.SelectedPlayer.LocalVideoSoundControl(false);
                        _clientCtrl.ToolBarRecord.LastSelectedPlayer.bIsFileSoundOpen = false;
                    }
                    else
                    {
                        ConstDefine.DataTransceiver.TelReplaySound(_TelReplayTaskID, false);
                    }

                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Commands from the image panel. A selected device searches channels 1 to 4. Only when no
        /// device is selected is the selected channel used.
        /// </summary>
        void _imageCtrl_eCmdFire(object sender, ArgCmdInternal arg)
        {
            CmdEventArgs cmd = new Common.CmdEventArgs();
            if (arg.eCmd == cmdInternal.cmdImageQuery)
            {
                bool bDevice = false;
                string channel = "";
                cmd.cmdType = CmdType.APPLICATION_GET_SELECTED_DEVICE;
                Request(cmd);
                if (cmd.cmdData == null)
                {
                    cmd.cmdType = CmdType.APPLICATION_GET_SELECTED_CHANNEL;
                    Request(cmd);
                    // bDevice becomes true when the device query came back empty and the channel
                    // query was made, so the true branch below handles a channel.
                    bDevice = true;
                }
                if (cmd.cmdData != null)
                {
                    if (!bDevice)
                    {
                        _SelectedDevice = cmd.cmdData as Device;
                        channel = "1|2|3|4";
                    }
                    else
                    {
                        _SelectedChannel = cmd.cmdData as ChannelInfo;
                        _SelectedDevice = _SelectedChannel.Device;
                        channel = string.Format("{0}", _SelectedChannel.ID + 1);
                    }
                    ImageSearchConfig sc = (ImageSearchConfig)arg.cmdData;

                    _imageCtrl.EnableControls(false);
                    _imageFileList.ClearRecords();
                    if (!_dataTCver.ImageFindRemoteFile(_SelectedDevice.ID, sc.sStartTime, sc.sEndTime, channel,sc.bServer, ref  _FindImageTaskID))
                    {
                        _imageCtrl.EnableControls(true);
                        _bImageQuerying = false;
                    }
                    else
                    {
                        _bImageQuerying = true;
                    }
                }
                else
                {
                    
                        MsgBox.Warning(LangMng.DictStrTableMsg["wrnNoSelectDeviceOrChannel"]);
                    
                }
            }
            else if (arg.eCmd == cmdInternal.cmdImageQueryCancel)
            {
                if (!_bImageQuerying)
                {
                    return;
                }

                _dataTCver.ImageCancelFindRemoteFile(_FindImageTaskID);
            }
            else if (arg.eCmd == cmdInternal.cmdImageDownload)
            {
                StartImageDownload();
            }
            else if (arg.eCmd == cmdInternal.cmdImageDownloadCancel)
            {
                // Cancel stops the worker thread that issues tasks, then cancels every task it
                // already issued and marks each task's row. Every ID in _imageDownloadTaskIDs has
                // a row entry because ImageDownloadDoWork adds both together.
                _imageFileList.FileListReadOnly(false);
                if (threadForImageDownload == null)
                {
                    return;
                }
                if (threadForImageDownload.ThreadState != ThreadState.Aborted)
                {
                    threadForImageDownload.Abort();
                }

                if (_imageDownloadTaskIDs == null)
                {
                    return;
                }
                for (int i = 0; i < _imageDownloadTaskIDs.Count; i++)
                {
                    _dataTCver.ImageCancelDownloadRemoteFile(_imageDownloadTaskIDs[i]);
                    _imageFileList.AfterDownloadCancelOnRow(_TaskIDRowIndexImageDownload[_imageDownloadTaskIDs[i]]);
                }

                _imageDownloadTaskIDs.Clear();
            }
            else if (arg.eCmd == cmdInternal.cmdImageLocalSearch)
            {
                _imageFileList.ClearRecords();
                _imageCtrl.EnableControls(false);
                threadForImageSearch = new Thread(new ThreadStart(ThreadForImageLocalSearch));
                threadForImageSearch.Start();
            }
            else if (arg.eCmd == cmdInternal.cmdImageLocalSearchCancel)
            {
                if (threadForImageSearch == null)
                {
                    return;
                }
                if (threadForImageSearch.ThreadState == ThreadState.Aborted)
                {
                    return;
                }
                threadForImageSearch.Abort();
            }
        }

        void _imageFileList_eCmdFire(object sender, ArgCmdInternal arg)
        {
            if (arg.eCmd == cmdInternal.cmdImageDownload)
            {
                StartImageDownload();
            }
        }
        #endregion

        #region 广播命令
        internal event CmdExecute eCmdOnFire;
        #endregion

        #region 模块接口

        /// <summary>
        /// Controls are created on the first activation only. The lists subscribe before
        /// InitClientCtrl so that _clientCtrl exists when it is handed to the GPS list.
        /// </summary>
        public override void Active()
        {
            base.Active();
            if (!_bIsCreateCtrl)
            {
                _replaySetting = new ReplaySetting();
                _videoFileList = new VideoFileList();
                _gpsTrackFileList = new RePlay.View.GPSTrackFileList();

                _replaySetting.eCmdFire += new CmdExecute(CmdFromVideoDownload);
                _videoFileList.eCmdFire += new CmdExecute(CmdFromVideoFileList);
                _gpsTrackFileList.eCmdFire += new CmdExecute(CmdFromGPSTrackFileList);
                
                this.eCmdOnFire += new CmdExecute(_replaySetting.RecieveOrders);
                this.eCmdOnFire += new CmdExecute(_videoFileList.RecieveOrders);
                this.eCmdOnFire += new CmdExecute(_gpsTrackFileList.RecieveOrders);
                InitClientCtrl();
                _gpsTrackFileList.ReplayClientCtrl = _clientCtrl;
                _bIsCreateCtrl = true;
            }
        }

        /// <summary>
        /// Handles acks from the data layer. Query results are tagged with _SelectedDevice as it
        /// was when the query was sent.
        /// </summary>
        public override void MainFrmCmdHandler(CmdEventArgs cmd)
        {
            try
            {
                if (cmd.cmdType == CmdType.RecordFileFindRespone)
                {
                    // Clearing the flag makes a later cmdCancelQuery a no-op.
                    _bVedioQuerying = false;

                    NV_Client_Business_RecordFileInfo[] rfs = (NV_Client_Business_RecordFileInfo[])cmd.cmdData;
                    List<RecordInfo> recordInfos = new List<RecordInfo>();
                    for (int i = 0; i < rfs.Length; i++)
                    {
                        RecordInfo record = new RecordInfo();
                        record.RecordType = _replaySetting.CurRecordSourceType;
                        record.nChannel = rfs[i].ChannelIndex;
                        record.nSize = (int)rfs[i].FileSize;
                        record.sName = rfs[i].szFileName;
                        record.sDeviceID = _SelectedDevice.ID;
                        record.sDeviceName = _SelectedDevice.Name;
                        record.sStartTime = rfs[i].szStartTime;
                        record.sEndTime = rfs[i].szStopTime;
                        // The local name is taken from sFullName, which RecordInfo builds from the
                        // fields set above.
                        record.sLocalName = record.sFullName;
                        recordInfos.Add(record);
                    }
                    _videoFileList.AddRecord(recordInfos);

                    _replaySetting.EnableControls(true);
                    _replaySetting.OperationFinished();
                    _videoFileList.bIsLocalFile = false;
                }
                else if (cmd.cmdType == CmdType.RecordFileFindError || cmd.cmdType == CmdType.DevQueryLocalVideoErr)
                {
                    _bVedioQuerying = false;
                    try
                    {
                        // cmdData carries the error code as an int.
                        string ret = CommonHelper.ParseErrcode((int)cmd.cmdData);
                        string sMsg = string.Format(LangMng.DictStrTableMsg["errorRecordQueryErr"], ret);
                        MsgBox.Error(sMsg);
                        _replaySetting.EnableControls(true);
                        _replaySetting.OperationFinished();
                    }
                    catch (Exception ex)
                    {
                        MsgBox.Error(ex.Message);
                        _replaySetting.EnableControls(true);
                        _replaySetting.OperationFinished();
                    }
                }
                else if (cmd.cmdType == CmdType.LogoutSuccess)
                {
                    // Cancel-all resets every query flag. It clears only the lists that show
                    // remote results, stops any remote replay and time download, and aborts the
                    // image worker only while it is Running.
                    _bGpsQuerying = false;
                    _bVedioQuerying = false;
                    _bImageQuerying = false;
                    if (_replaySetting != null && !_replaySetting.bIsLocalSearch)
                    {
                        _videoFileList.ClearList();
                        _replaySetting.EnableControls(true);
                        _videoFileList.FileListReadOnly(true);
                    }
                    if (_gpsDownloadCtrl != null && !_gpsDownloadCtrl.bIsLocalSearch)
                    {
                        _gpsTrackFileList.ClearList();

                        _gpsDownloadCtrl.EnableControls(true);


                        _gpsTrackFileList.EnableFileList(true);
                    }
                    if (_replaySetting != null)
                    {
                        if (_replaySetting.TelVideoPlaying)
                        {
                            _dataTCver.TimeRecordStopReplay(_TelReplayTaskID);
                            if (_TelReplayPlayer != null)
                            {
                                _TelReplayPlayer.CurMode = PlayMode.None;
                            }

                            _clientCtrl.Map.DevClear();
                            if (DeviceManage.DictVirtualDevs.ContainsKey(CreateTelReplayVirtualDevID(_TelReplayDevID)))
                            {
                                DeviceManage.DictVirtualDevs.Remove(CreateTelReplayVirtualDevID(_TelReplayDevID));
                            }
                        }
                        _replaySetting.TelReplayCtrlEnable(true);
                        _replaySetting.TelVideoDownloadCtrlEnable(true);
                    }
                    if (_clientCtrl != null)
                    {
                        _clientCtrl.TimeVideoPlayFinished();
                    }
                    if (_TimeVedioDownloadTaskID > 0)
                    {
                        _dataTCver.TimeRecordStopDownload(_TimeVedioDownloadTaskID);
                    }
                    if (_imageCtrl != null)
                    {
                        if (!_imageCtrl.IsLocalSearch)
                        {
                            _imageFileList.ClearRecords();
                            _imageFileList.FileListReadOnly(false);
                        }
                        _imageCtrl.EnableControls(true);
                    }

                    // Only a Running worker is aborted; one that has finished is left as it is.
                    if (threadForImageDownload != null)
                    {
                        if (threadForImageDownload.ThreadState == ThreadState.Running)
                        {
                            threadForImageDownload.Abort();
                        }
                    }
                }
                else if (cmd.cmdType == CmdType.RecordFileDownloadFinish)
                {
                    // A pending cancel stops the queue from starting the next file; the cancel
                    // command has already set the row states.
                    if (_replaySetting.bCancel)
                    {
                        return;
                    }
                    _videoFileList.EditFileStateInList(_videoFileList.UserSelectFiles[_nCurDownloadingVedio].nRowIndexInList, LangMng.DictStrTableMsg[LangKey.Msg.infoDownloadFinished.ToString()]);
                    _videoFileList.AfterDownloadFinished(_videoFileList.UserSelectFiles[_nCurDownloadingVedio].nRowIndexInList);
                    // When the current file is the last in the selection, the queue ends.
                    // Otherwise the cursor moves past files whose progress already equals their
                    // size, and the first unfinished one is started from its current progress.
                    if (_nCurDownloadingVedio < _videoFileList.UserSelectFiles.Length - 1)
                    {
                        _nCurDownloadingVedio++;
                        int i;
                        for (i = _nCurDownloadingVedio; i < _videoFileList.UserSelectFiles.Length; i++)
                        {
                            if (_videoFileList.UserSelectFiles[i].nSize > _videoFileList.UserSelectFiles[i].nProgress)
                            {
                                break;
                            }
                            else
                            {
                                _nCurDownloadingVedio++;
                            }
                        }
                        // The remaining files were all complete, so the queue ends here.
                        if (_nCurDownloadingVedio >= _videoFileList.UserSelectFiles.Length)
                        {
                            _replaySetting.EnableControls(true);
                            _replaySetting.OperationFinished();
                            _videoFileList.FileListReadOnly(true);
                            return;
                        }

                        if (!Directory.Exists(_videoFileList.UserSelectFiles[_nCurDownloadingVedio].sSavePath))
                        {
                            Directory.CreateDirectory(_videoFileList.UserSelectFiles[_nCurDownloadingVedio].sSavePath);
                        }

                        _videoFileList.EditFileStateInList(_videoFileList.UserSelectFiles[_nCurDownloadingVedio].nRowIndexInList, LangMng.DictStrTableMsg[LangKey.Msg.infoDownloading.ToString()]);
                        bool ret = false;
                        if (_replaySetting.CurRecordSourceType == RecordSourceType.Wifi)
                        {
                            ret = _dataTCver.DownloadWifiRecord(_videoFileList.UserSelectFiles[_nCurDownloadingVedio].sDeviceID, _videoFileList.UserSelectFiles[_nCurDownloadingVedio].sName, (uint)_videoFileList.UserSelectFiles[_nCurDownloadingVedio].nProgress, _videoFileList.UserSelectFiles[_nCurDownloadingVedio].sFullName, ref _videoFileList.UserSelectFiles[_nCurDownloadingVedio].nTaskID);

                        }
                        else
                        {
                            ret = _dataTCver.DownloadRemoteFile(_videoFileList.UserSelectFiles[_nCurDownloadingVedio].sDeviceID, _videoFileList.UserSelectFiles[_nCurDownloadingVedio].nSize, _videoFileList.UserSelectFiles[_nCurDownloadingVedio].sFullName, _videoFileList.UserSelectFiles[_nCurDownloadingVedio].sName, _videoFileList.UserSelectFiles[_nCurDownloadingVedio].nProgress, ref _videoFileList.UserSelectFiles[_nCurDownloadingVedio].nTaskID, _replaySetting.bIsServerVideo);
                        }
                        

                        if (!ret)
                        {
                            _videoFileList.EditFileStateInList(_videoFileList.UserSelectFiles[_nCurDownloadingVedio].nRowIndexInList, LangMng.DictStrTableMsg["errorVideoFileDownloadDllErr"]);
                            _replaySetting.EnableControls(true);
                            _videoFileList.FileListReadOnly(true);
                            _replaySetting.OperationFinished();
                            return;
                        }
                        _videoFileList.AssociateTaskIDToList(_videoFileList.UserSelectFiles[_nCurDownloadingVedio].nTaskID, _videoFileList.UserSelectFiles[_nCurDownloadingVedio].nRowIndexInList); 
                    }
                    else
                    {
                        _replaySetting.EnableControls(true);
                        _replaySetting.OperationFinished();
                        _videoFileList.FileListReadOnly(true);
                    }


                }

                else if (cmd.cmdType == CmdType.RecordFileDownloadPrgReport || cmd.cmdType == CmdType.WifiRecordDownloadPrgReport)
                {

                    _arg = new ArgCmdInternal();
                    // Progress goes out as {task ID, value} to every subscriber of eCmdOnFire,
                    // with _videoFileList as the sender.
                    int[] p ={ (int)cmd.cmdData, (int)cmd.cmdDataEx };
                    _arg.eCmd = cmdInternal.cmdUpdateDownloadProgress;
                    _arg.cmdData = p;

                    eCmdOnFire(_videoFileList, _arg);
                }
                else if (cmd.cmdType == CmdType.RecordFileDownloadError)
                {


                    try
                    {
                        string ret = CommonHelper.ParseErrcode((int)cmd.cmdDataEx);
                        // Server error codes are looked up as lowercase hex text without a prefix:
                        // 255 gives "ff" and -1 gives "ffffffff". A known code shows its
                        // ParseErrcode text directly; any other code is formatted into
                        // errorRecordDownloadErr.
                        if (LangMng.DictStrTableServerErrCode.ContainsKey(Convert.ToString((int)cmd.cmdDataEx, 16).ToString()))
                        {
                            _videoFileList.EditFileStateInList(_videoFileList.UserSelectFiles[_nCurDownloadingVedio].nRowIndexInList, ret);
                        }
                        else
                        {
                            string sMsg = string.Format(LangMng.DictStrTableMsg["errorRecordDownloadErr"], ret);
                            _videoFileList.EditFileStateInList(_videoFileList.UserSelectFiles[_nCurDownloadingVedio].nRowIndexInList, sMsg);
                        }
                        // A server-reported failure ends only this file. The queue then goes on to
                        // the next unfinished file unless a cancel is pending.
                        _videoFileList.OnDownloadStop(_videoFileList.UserSelectFiles[_nCurDownloadingVedio].nRowIndexInList);

                        if (_replaySetting.bCancel)
                        {
                            return;
                        }
                        if (_nCurDownloadingVedio < _videoFileList.UserSelectFiles.Length - 1)
                        {
                            _nCurDownloadingVedio++;
                            for (int i = _nCurDownloadingVedio; i < _videoFileList.UserSelectFiles.Length; i++)
                            {
                                if (_videoFileList.UserSelectFiles[i].nSize > _videoFileList.UserSelectFiles[i].nProgress)
                                {
                                    break;

                                }
                                else
                                {
                                    _nCurDownloadingVedio++;
                                }
                            }

                            if (_nCurDownloadingVedio >= _videoFileList.UserSelectFiles.Length)
                            {
                                _replaySetting.EnableControls(true);
                                _replaySetting.OperationFinished();
                                _videoFileList.FileListReadOnly(true);
                                return;
                            }
                            if (!Directory.Exists(_videoFileList.UserSelectFiles[_nCurDownloadingVedio].sSavePath))
                            {
                                Directory.CreateDirectory(_videoFileList.UserSelectFiles[_nCurDownloadingVedio].sSavePath);
                            }

                            _videoFileList.EditFileStateInList(_videoFileList.UserSelectFiles[_nCurDownloadingVedio].nRowIndexInList, LangMng.DictStrTableMsg[LangKey.Msg.infoDownloading.ToString()]);
                            bool ret1 = false;
                            if (_replaySetting.CurRecordSourceType == RecordSourceType.Wifi)
                            {
                                ret1 = _dataTCver.DownloadWifiRecord(_videoFileList.UserSelectFiles[_nCurDownloadingVedio].sDeviceID, _videoFileList.UserSelectFiles[_nCurDownloadingVedio].sName, (uint)_videoFileList.UserSelectFiles[_nCurDownloadingVedio].nProgress, _videoFileList.UserSelectFiles[_nCurDownloadingVedio].sFullName, ref _videoFileList.UserSelectFiles[_nCurDownloadingVedio].nTaskID);

                            }
                            else
                            {
                                ret1 = _dataTCver.DownloadRemoteFile(_videoFileList.UserSelectFiles[_nCurDownloadingVedio].sDeviceID, _videoFileList.UserSelectFiles[_nCurDownloadingVedio].nSize, _videoFileList.UserSelectFiles[_nCurDownloadingVedio].sFullName, _videoFileList.UserSelectFiles[_nCurDownloadingVedio].sName, _videoFileList.UserSelectFiles[_nCurDownloadingVedio].nProgress, ref _videoFileList.UserSelectFiles[_nCurDownloadingVedio].nTaskID, _replaySetting.bIsServerVideo);
                            }


                            if (!ret1)
                            {
                                _replaySetting.EnableControls(true);
                                _videoFileList.FileListReadOnly(true);
                                _replaySetting.OperationFinished();
                                return;
                            }
                            _videoFileList.AssociateTaskIDToList(_videoFileList.UserSelectFiles[_nCurDownloadingVedio].nTaskID, _videoFileList.UserSelectFiles[_nCurDownloadingVedio].nRowIndexInList); 
                        }
                        else
                        {
                            _replaySetting.EnableControls(true);
                            _replaySetting.OperationFinished();
                            _videoFileList.FileListReadOnly(true);
                        }

                    }
                    catch (Exception ex)
                    {
                        MsgBox.Exp(ex, true);
                    }
                }
                else if (cmd.cmdType == CmdType.GPSTrackFileFindRespone)
                {
                    _bGpsQuerying = false;
                    // Track sizes are cast to int, and each entry is tagged with the device
                    // selected at query time.
                    NV_Client_Business_GPSTrackFileInfo[] gpsInfos = (NV_Client_Business_GPSTrackFileInfo[])cmd.cmdData;
                    List<GPSFileInfo> gpsFileInfos = new List<GPSFileInfo>();
                    for (int i = 0; i < gpsInfos.Length; i++)
                    {
                        GPSFileInfo gpsInfo = new GPSFileInfo();
                        gpsInfo.nSize = (int)gpsInfos[i].uiFileSize;
                        gpsInfo.sName = gpsInfos[i].szFileName;
                        gpsInfo.sStartTime = gpsInfos[i].szStartTime;
                        gpsInfo.sEndTime = gpsInfos[i].szStopTime;
                        gpsInfo.sDeviceID = _SelectedDevice.ID;
                        gpsInfo.sDeviceName = _SelectedDevice.Name;
                        gpsInfo.sLocalName = gpsInfo.sFullName;
                        gpsFileInfos.Add(gpsInfo);
                    }
                    _gpsTrackFileList.AddRecord(gpsFileInfos);
                    _gpsDownloadCtrl.EnableControls(true);

                    _gpsDownloadCtrl.OperationFinished();

                    _gpsTrackFileList.bIsLocalFile = false;
                }
                else if (cmd.cmdType == CmdType.GPSTrackFileDownloadFinish)
                {
                    if (_gpsDownloadCtrl.bCancel)
                    {
                        return;
                    }
                    _gpsTrackFileList.ShowDownloadState(_gpsTrackFileList.UserSelectFiles[_nCurDownloadingGPS].RowIndex, LangMng.DictStrTableMsg[LangKey.Msg.infoDownloadFinished.ToString()]);
                    _gpsTrackFileList.AfterDownloadFinished(_gpsTrackFileList.UserSelectFiles[_nCurDownloadingGPS].RowIndex);


                    if (_nCurDownloadingGPS < _gpsTrackFileList.UserSelectFiles.Length - 1)
                    {
                        _nCurDownloadingGPS++;
                        for (int i = _nCurDownloadingGPS; i < _gpsTrackFileList.UserSelectFiles.Length; i++)
                        {
                            if (_gpsTrackFileList.UserSelectFiles[i].nSize > _gpsTrackFileList.UserSelectFiles[i].nProgress)
                            {
                                break;
                            }
                            else
                            {
                                _nCurDownloadingGPS++;
                            }
                        }

                        if (_nCurDownloadingGPS >= _gpsTrackFileList.UserSelectFiles.Length)
                        {
                            _gpsDownloadCtrl.EnableControls(true);

                            _gpsDownloadCtrl.OperationFinished();

                            _gpsTrackFileList.EnableFileList(true);
                            return;
                        }

                        if (!Directory.Exists(_gpsTrackFileList.UserSelectFiles[_nCurDownloadingGPS].sSavePath))
                        {
                            Directory.CreateDirectory(_gpsTrackFileList.UserSelectFiles[_nCurDownloadingGPS].sSavePath);
                        }

                        _gpsTrackFileList.ShowDownloadState(_gpsTrackFileList.UserSelectFiles[_nCurDownloadingGPS].RowIndex, LangMng.DictStrTableMsg[LangKey.Msg.infoDownloading.ToString()]);

                        if (!_dataTCver.DownloadGpsTrackFile(_gpsTrackFileList.UserSelectFiles[_nCurDownloadingGPS].sDeviceID, _gpsTrackFileList.UserSelectFiles[_nCurDownloadingGPS].sName, _gpsTrackFileList.UserSelectFiles[_nCurDownloadingGPS].nProgress, _gpsTrackFileList.UserSelectFiles[_nCurDownloadingGPS].sFullName, ref _gpsTrackFileList.UserSelectFiles[_nCurDownloadingGPS].nTaskIDForDownload))
                        {
                            _gpsTrackFileList.ShowDownloadState(_gpsTrackFileList.UserSelectFiles[_nCurDownloadingGPS].RowIndex, LangMng.DictStrTableMsg["errorVideoFileDownloadDllErr"]);
                            _gpsDownloadCtrl.EnableControls(true);
                            _gpsTrackFileList.EnableFileList(true);

                            _gpsDownloadCtrl.OperationFinished();
                            return;
                        }
                        _gpsTrackFileList.AssignDownloadTaskIDToList(_gpsTrackFileList.UserSelectFiles[_nCurDownloadingGPS].nTaskIDForDownload, _gpsTrackFileList.UserSelectFiles[_nCurDownloadingGPS].RowIndex);

                    }
                    else
                    {
                        _gpsDownloadCtrl.EnableControls(true);

                        _gpsDownloadCtrl.OperationFinished();

                        _gpsTrackFileList.EnableFileList(true);
                    }
                }
                else if (cmd.cmdType == CmdType.GPSTrackFileDownloadPrgReport)
                {

                    if (eCmdOnFire != null)
                    {
                        _arg = new ArgCmdInternal();
                        _arg.eCmd = cmdInternal.cmdUpdateDownloadProgress;
                        int[] p ={ (int)cmd.cmdData, (int)cmd.cmdDataEx };
                        _arg.cmdData = p;
                        eCmdOnFire(this._gpsTrackFileList, _arg);
                    }
                }
                else if (cmd.cmdType == CmdType.GPSTrackFileFindError)
                {
                    _bGpsQuerying = false;
                    try
                    {

                        // The failure code is looked up as lowercase hex text; an unknown code is
                        // shown in that hex form inside errorGPSTrackQueryErr.
                        string ret = Convert.ToString((int)cmd.cmdData, 16).ToString();

                        if (LangMng.DictStrTableServerErrCode.ContainsKey(ret))
                        {
                            MsgBox.Error(LangMng.DictStrTableServerErrCode[ret]);
                        }
                        else
                        {
                            string sMsg = string.Format(LangMng.DictStrTableMsg["errorGPSTrackQueryErr"], ret);
                            MsgBox.Error(sMsg);
                        }
                        _gpsDownloadCtrl.EnableControls(true);

                        _gpsDownloadCtrl.OperationFinished();
                      
                    }
                    catch (Exception ex)
                    {
                        MsgBox.Error(ex.Message);
                        _gpsDownloadCtrl.EnableControls(true);

                        _gpsDownloadCtrl.OperationFinished();
                    }
                }
                else if (cmd.cmdType == CmdType.GPSTrackFileDownloadError)
                {
                    if (LangMng.DictStrTableServerErrCode.ContainsKey(Convert.ToString((int)cmd.cmdDataEx, 16).ToString()))
                    {
                        _gpsTrackFileList.ShowDownloadState(_gpsTrackFileList.UserSelectFiles[_nCurDownloadingGPS].RowIndex, LangMng.DictStrTableServerErrCode[Convert.ToString((int)cmd.cmdDataEx, 16).ToString()]);
                    }
                    else
                    {
                        string sMsg = string.Format(LangMng.DictStrTableMsg["errorRecordDownloadErr"], Convert.ToString((int)cmd.cmdDataEx, 16).ToString());
                        _gpsTrackFileList.ShowDownloadState(_gpsTrackFileList.UserSelectFiles[_nCurDownloadingGPS].RowIndex, sMsg);
                    }
                    if (_gpsDownloadCtrl.bCancel)
                    {
                        return;
                    }

                    if (_nCurDownloadingGPS < _gpsTrackFileList.UserSelectFiles.Length - 1)
                    {
                        _nCurDownloadingGPS++;
                        for (int i = _nCurDownloadingGPS; i < _gpsTrackFileList.UserSelectFiles.Length; i++)
                        {
                            if (_gpsTrackFileList.UserSelectFiles[i].nSize > _gpsTrackFileList.UserSelectFiles[i].nProgress)
                            {
                                break;
                            }
                            else
                            {
                                _nCurDownloadingGPS++;
                            }
                        }

                        if (_nCurDownloadingGPS >= _gpsTrackFileList.UserSelectFiles.Length)
                        {
                            _gpsDownloadCtrl.EnableControls(true);

                            _gpsDownloadCtrl.OperationFinished();

                            _gpsTrackFileList.EnableFileList(true);
                            return;
                        }
                        if (!Directory.Exists(_gpsTrackFileList.UserSelectFiles[_nCurDownloadingGPS].sSavePath))
                        {
                            Directory.CreateDirectory(_gpsTrackFileList.UserSelectFiles[_nCurDownloadingGPS].sSavePath);
                        }

                        _gpsTrackFileList.ShowDownloadState(_gpsTrackFileList.UserSelectFiles[_nCurDownloadingGPS].RowIndex, LangMng.DictStrTableMsg[LangKey.Msg.infoDownloading.ToString()]);

                        if (!_dataTCver.DownloadGpsTrackFile(_gpsTrackFileList.UserSelectFiles[_nCurDownloadingGPS].sDeviceID, _gpsTrackFileList.UserSelectFiles[_nCurDownloadingGPS].sName, _gpsTrackFileList.UserSelectFiles[_nCurDownloadingGPS].nProgress, _gpsTrackFileList.UserSelectFiles[_nCurDownloadingGPS].sFullName, ref _gpsTrackFileList.UserSelectFiles[_nCurDownloadingGPS].nTaskIDForDownload))
                        {
                            _gpsDownloadCtrl.EnableControls(true);
                            _gpsTrackFileList.EnableFileList(true);
                            _gpsDownloadCtrl.OperationFinished();
                            return;
                        }
                        _gpsTrackFileList.AssignDownloadTaskIDToList(_gpsTrackFileList.UserSelectFiles[_nCurDownloadingGPS].nTaskIDForDownload, _gpsTrackFileList.UserSelectFiles[_nCurDownloadingGPS].RowIndex);

                    }
                    else
                    {
                        _gpsDownloadCtrl.EnableControls(true);

                        _gpsDownloadCtrl.OperationFinished();

                        _gpsTrackFileList.EnableFileList(true);
                    }
                }
                #region  动态路径跟随
                else if (cmd.cmdType == CmdType.OnDevLocationChanged)
                {
                    // The location change is sent on with the node of the selected window; with no
                    // selected window the exception reaches the outer catch.
                    Common.CmdEventArgs cmd1 = new Common.CmdEventArgs();
                    cmd1.cmdType = CmdType.OnDevLocationChanged;
                    cmd1.cmdData = _clientCtrl.PlayerContainer.SelectedPlayer.PlayingNode;
                    Request(cmd1);
                }
                #endregion

                #region
                else if (cmd.cmdType == CmdType.TimeVideoPlayProcess)
                {
                  
                    // Progress is shown relative to the start. The total is stop minus start, and
                    // the current value is the reported second minus start. With start 30600, stop
                    // 32400 and a report of 31500, the bar gets (1800, 900).
                    _clientCtrl.UpdateTelReplayProcess(_TelReplayStopPos - _TelReplayStartPos, (int)cmd.cmdData - _TelReplayStartPos);
                    // The last reported second is kept so a retry after DevVideoFileNotExist
                    // resumes from here instead of from the start.
                    _TelReplayCurPos =(int) cmd.cmdData ;
                    Common.GPSInfo gpsInfo = (Common.GPSInfo)cmd.cmdDataEx;
                    object cmdDataReserve = cmd.cmdDataReserve;
                    // cmdDataReserve holds the device ID, which keys the marker. Without a valid
                    // fix, only the progress bar updates.
                    if (gpsInfo == null|| cmdDataReserve == null || !gpsInfo.IsLngLatValid)
                    {
                        return;
                    }
                    // The marker is created on the first valid fix; later fixes replace its
                    // GPSInfo.
                    if (!DeviceManage.DictVirtualDevs.ContainsKey(CreateTelReplayVirtualDevID(cmdDataReserve)))
                    {
                        Device dev = new Device();
                        dev.ID = CreateTelReplayVirtualDevID(cmdDataReserve);
                        dev.Name = CreateTelReplayVirtualDevName(cmdDataReserve);
                        dev.GPSInfo = gpsInfo;
                        dev.VehicleTypeDB = "car";
                        dev.GPSInfo.VehicleType = Common.Data.MapVehicleType.SmallCar;
                        dev.DeviceState = Common.DeviceState.online_normal;
                        DeviceManage.DictVirtualDevs.Add(dev.ID, dev);
                        _clientCtrl.Map.DevAdd(dev);
                    }
                    else
                    {
                        DeviceManage.DictVirtualDevs[CreateTelReplayVirtualDevID(cmdDataReserve)].GPSInfo = gpsInfo;
                    }
                
                }
                else if (cmd.cmdType == CmdType.TimeVideoDownloadProcess)
                {
                    if (cmd.cmdData == null)
                    {
                        return;
                    }

                    _arg = new ArgCmdInternal();
                    _arg.eCmd = cmdInternal.cmdUpdateTimeVideoDownloadProgress;
                    _arg.cmdData = cmd.cmdData;
                    eCmdOnFire(_videoFileList, _arg);
                }
                else if (cmd.cmdType == CmdType.TimeVideoPlayFinished)
                {

                    _clientCtrl.TimeVideoPlayFinished();

                    if (_replaySetting != null)
                    {
                        _replaySetting.TelReplayCtrlEnable(true);
                    }
                    if (cmd.cmdData != null)
                    {

                        // The finished replay's device ID removes the marker of that replay only.
                        object taskID = cmd.cmdData;
                        _clientCtrl.Map.DevRemove(CreateTelReplayVirtualDevID(taskID));
                        if (DeviceManage.DictVirtualDevs.ContainsKey(CreateTelReplayVirtualDevID(taskID)))
                        {
                            DeviceManage.DictVirtualDevs.Remove(CreateTelReplayVirtualDevID(taskID));
                        }
                    }

                }
                else if (cmd.cmdType == CmdType.TimeVideoPlayStoped)
                {
                    if (_replaySetting != null)
                    {
                        _replaySetting.TelReplayCtrlEnable(true);
                    }
                    if (_clientCtrl != null)
                    {
                        _clientCtrl.TimeVideoPlayFinished();
                    }
                    if (cmd.cmdData != null)
                    {
                        object taskID = cmd.cmdData;
                        _clientCtrl.Map.DevRemove(CreateTelReplayVirtualDevID(taskID));
                        if (DeviceManage.DictVirtualDevs.ContainsKey(CreateTelReplayVirtualDevID(taskID)))
                        {
                            DeviceManage.DictVirtualDevs.Remove(CreateTelReplayVirtualDevID(taskID));
                        }
                    }
                }
                else if (cmd.cmdType == CmdType.TimeVideoDownLoadErr )
                {
                    if (_replaySetting != null)
                    {
                        _replaySetting.TelVideoDownloadCtrlEnable(true);
                    }
                    if (_videoFileList != null)
                    {
                        _videoFileList.ShowTimeVideoDownloadFailInfo(cmd.cmdData.ToString());
                    }
                }
                else if (cmd.cmdType == CmdType.TimeVideoDownLoadFinished )
                {
                    if (_replaySetting != null)
                    {
                        _replaySetting.TelVideoDownloadCtrlEnable(true);
                    }
                    _arg = new ArgCmdInternal();
                    _arg.eCmd = cmdInternal.cmdTimeVideoDownloadFinished;
                    eCmdOnFire(this._videoFileList, _arg);
                }
                else if (cmd.cmdType == CmdType.TimeVideoReplayErr)
                {
                    // _TelReplayPlayer is used without a null check in both branches, so this
                    // branch expects a remote replay started by cmdStartTelReplay.
                    // The main window sends the error text, the device ID and the channel.
                    string taskID = cmd.cmdDataEx.ToString();
                    int flag = (int)cmd.cmdDataReserve;
                    // The retry budget starts at 5 and each tick takes one, so at most five
                    // restarts happen, each one retry interval after the not-exist report. When
                    // the budget is spent, the next report ends the replay and clears its marker
                    // and progress bar.
                    if (_TelReplayRetryTime > 0 )
                    {                       
                        // While retries remain, the window shows a buffering title and the retry
                        // timer restarts.
                        _TelReplayPlayer.SetTitle(LangMng.DictStrTableMsg.ContainsKey("BufferWaiting") ? LangMng.DictStrTableMsg["BufferWaiting"] : "正在缓冲...", Color.White);                     
                        this.StartTelReplayTimer();
                    }
                    else
                    {
                        _TelReplayPlayer.SetTitle("", Color.White);
                        if (_replaySetting != null)
                        {
                            _replaySetting.TelReplayCtrlEnable(true);
                            MsgBox.Error(cmd.cmdData.ToString());
                        }
                        this._clientCtrl.ToolBarRecord.EnableSoundCtrl(false);

                        _clientCtrl.Map.DevRemove(CreateTelReplayVirtualDevID(taskID));
                        if (DeviceManage.DictVirtualDevs.ContainsKey(CreateTelReplayVirtualDevID(taskID)))
                        {
                            DeviceManage.DictVirtualDevs.Remove(CreateTelReplayVirtualDevID(taskID));
                        }

                        if (_TelReplayPlayer != null)
                        {
                            _TelReplayPlayer.CurMode = PlayMode.None;
                        }
                        // The progress bar is reset when the replay is given up.
                        _clientCtrl.UpdateTelReplayProcess(0, 0);
                    }
                       
                   
                }
                else if (cmd.cmdType == CmdType.NoFileRecord )
                {
                    if (_replaySetting != null)
                    {
                        _replaySetting.TelReplayCtrlEnable(true);
                        // The error text comes from the server error-code table when the key
                        // exists, otherwise from the fallback string.
                        MsgBox.Error(LangMng.DictStrTableServerErrCode.ContainsKey("84000002") ? LangMng.DictStrTableServerErrCode["84000002"] : "无文件！");
                    }
                    _TelReplayPlayer.SetTitle("", Color.White);
                    this._clientCtrl.ToolBarRecord.EnableSoundCtrl(false);
                   
                    // The main window sends the device ID and the channel.
                    string taskID = cmd.cmdData.ToString();
                    int nErr = (int)cmd.cmdDataEx;
                    _clientCtrl.Map.DevRemove(CreateTelReplayVirtualDevID(taskID));
                    if (DeviceManage.DictVirtualDevs.ContainsKey(CreateTelReplayVirtualDevID(taskID)))
                    {
                        DeviceManage.DictVirtualDevs.Remove(CreateTelReplayVirtualDevID(taskID));
                    }


                    if (_TelReplayPlayer != null)
                    {
                        _TelReplayPlayer.CurMode = PlayMode.None;
                    }
                    _clientCtrl.UpdateTelReplayProcess(0, 0);
                }
                #endregion

                 #region
                else if (cmd.cmdType == CmdType.ImageDownLoadFailed)
                {
                    // Acks that arrive while no batch is counted are ignored. Each counted ack
                    // takes one from the pending count, and the controls unlock when it reaches 0.
                    if (_ImageDownloadTaskCount == 0)
                    {
                        return;
                    }
                    
                    int nTaskId = (int)cmd.cmdData;
                    int nErrorCode = (int)cmd.cmdDataEx;
                    // One ack takes one pending task, whether it succeeded or failed.
                    _ImageDownloadTaskCount--;
                    if (_imageDownloadTaskIDs.Contains(nTaskId))
                    {
                        _imageDownloadTaskIDs.Remove(nTaskId);
                    }
                    if (_TaskIDRowIndexImageDownload.ContainsKey(nTaskId))
                    {
                        _imageFileList.AfterDownloadFaildOnRow(_TaskIDRowIndexImageDownload[nTaskId], nErrorCode);
                    }

                    if (_ImageDownloadTaskCount <= 0)
                    {
                        _imageCtrl.EnableControls(true);
                        _imageFileList.FileListReadOnly(false);
                    }
                }
                else if (cmd.cmdType == CmdType.ImageDownLoadSuccess)
                {
                    
                    if (_ImageDownloadTaskCount == 0)
                    {
                        return;
                    }
                    int nTaskId = (int)cmd.cmdData;
                    _imageFileList.ClearTaskID(nTaskId);
                    _ImageDownloadTaskCount--;
                    if (_imageDownloadTaskIDs.Contains(nTaskId))
                    {
                        _imageDownloadTaskIDs.Remove(nTaskId);
                    }
                    if (_TaskIDRowIndexImageDownload.ContainsKey(nTaskId))
                    {
                        _imageFileList.AfterDownloadFinishedOnRow(_TaskIDRowIndexImageDownload[nTaskId]);
                        // Only success removes the row mapping; a failed task keeps its entry
                        // until the next batch clears the dictionary.
                        _TaskIDRowIndexImageDownload.Remove(nTaskId);
                    }
                    if (_ImageDownloadTaskCount <= 0)
                    {

                        _imageCtrl.EnableControls(true);
                        _imageFileList.FileListReadOnly(false);
                    }
                }
                else if (cmd.cmdType == CmdType.ImageFileDownloadPrgReport)
                {
                    int nTaskId = (int)cmd.cmdData;
                    int nProgress = (int)cmd.cmdDataEx;
                    if (_TaskIDRowIndexImageDownload.ContainsKey(nTaskId))
                    {
                          _imageFileList.UpdateDownloadProgressOnRow(_TaskIDRowIndexImageDownload[nTaskId], nProgress);
                    }
                }
                else if (cmd.cmdType == CmdType.ImageFileFound)
                {
                    _bImageQuerying = false;
                    Server_ImageFileInfo[] recordinfos = (Server_ImageFileInfo[])cmd.cmdData;
                    string deviceID = _SelectedDevice.ID;
                    List<ImageFileInfo> imageRecords = new List<ImageFileInfo>();
                    for (int i = 0; i < recordinfos.Length; i++)
                    {
                        ImageFileInfo record = new ImageFileInfo();
                        record.CHIndex = recordinfos[i].nChannelIndex;
                        record.CreateTime = recordinfos[i].szStartTime;
                        record.ServerName = recordinfos[i].szFileName;
                        record.Size = (int)recordinfos[i].uiFileSize;
                        record.DeviceID = deviceID;
                        record.LocalFileName = record.LocalDefineName;
                        // New results start at 0 and are raised below when a local copy already
                        // exists.
                        record.Progress = 0;
                        FileInfo fi = new FileInfo(record.LocalDefineName);
                        if (fi != null)
                        {
                            if (File.Exists(record.LocalDefineName))
                            {

                                // Progress is set to the size of any existing local file so a
                                // partly downloaded image resumes instead of starting again.
                                record.Progress = (int)fi.Length;
                            }
                        }
                        imageRecords.Add(record);
                    }
                    _imageFileList.bIsLocalFile = false;
                    _imageFileList.AddImageRecords(imageRecords);
                    _imageCtrl.EnableControls(true);

                }

                else if (cmd.cmdType == CmdType.ImageQueryFailed)
                {
                    _bImageQuerying = false;
                    string sErr = CommonHelper.ParseErrcode((int)cmd.cmdData);                 
                    
                    MsgBox.Error(string.Format(LangMng.DictStrTableMsg.ContainsKey("errorImageQueryErr") ? LangMng.DictStrTableMsg["errorImageQueryErr"] : "图片查询出错：{0}", sErr));
                                      
                   
                    _imageCtrl.EnableControls(true);


                }

                 #endregion
                else if (cmd.cmdType == CmdType.WifiRecordFileQueryResult)
                {
                    // This is mapped the same way as CmdRecordQuerySucAck, from the auto-download
                    // file records.
                    _bVedioQuerying = false;
                    NV_Client_Business_AutoDownloadFileInfo[] rfs = (NV_Client_Business_AutoDownloadFileInfo[])cmd.cmdData;
                    List<RecordInfo> recordInfos = new List<RecordInfo>();
                    for (int i = 0; i < rfs.Length; i++)
                    {
                        RecordInfo record = new RecordInfo();
                        record.RecordType = _replaySetting.CurRecordSourceType;
                        record.nChannel = rfs[i].ChannelIndex;
                        record.nSize = (int)rfs[i].FileSize;
                        record.sName = rfs[i].szFileName;
                        record.sDeviceID = _SelectedDevice.ID;
                        record.sDeviceName = _SelectedDevice.Name;
                        record.sStartTime = rfs[i].szStartTime;
                        record.sEndTime = rfs[i].szStopTime;
                        record.sLocalName = record.sFullName;
                        recordInfos.Add(record);
                    }
                    _videoFileList.AddRecord(recordInfos);

                    _replaySetting.EnableControls(true);
                    _replaySetting.OperationFinished();
                    _videoFileList.bIsLocalFile = false;
                }

            }
            catch (Exception ex)
            {
                Common.MsgBox.Error(ex.Message);
            }
        }
        /// <summary>
        /// The marker name is the replayed device's ID.
        /// </summary>
        string CreateTelReplayVirtualDevName(object vdevID)
        {
            return vdevID.ToString();
        }
        /// <summary>
        /// Remote-replay marker IDs are the replayed device's ID with a prefix, e.g. "telReplay10001",
        /// apart from the device's own marker and the "videoGps" IDs of local file playback.
        /// </summary>
        string CreateTelReplayVirtualDevID(object vdevID)
        {
            return "telReplay" + vdevID.ToString();
        }

        protected override void OnTreeViewEventReceive(CmdEventArgs cmd)
        {
            
        }

        /// <summary>
        /// Stops local file play and clears the replay markers; nothing to do before Active.
        /// </summary>
        public override bool DisActive()
        {
            if (_clientCtrl != null && _clientCtrl.Map != null)
            {
                _clientCtrl.ClearAllResource();
                _clientCtrl.Map.DevClear();
                DeviceManage.DictVirtualDevs.Clear();
            }
            ClearGpsPanelInfo();
            return base.DisActive();
        }

        public override bool Quit()
        {
            // Quit stops whatever the current play mode uses: local file playback, or the time
            // download in device time-record mode.
            if (_clientCtrl != null && _clientCtrl.PlayerContainer.CurPlayMode == PlayMode.LoclaVideo)
            {
                _clientCtrl.PlayerContainer.StopAllFilePlay();
            }
            if (_clientCtrl != null && _clientCtrl.PlayerContainer.CurPlayMode == PlayMode.TelTimeVideo)
            {
                if (_dataTCver.TimeRecordStopDownload(_TimeVedioDownloadTaskID))
                {

                    _replaySetting.TelVideoDownloadCtrlEnable(true);
                }
                _TimeVedioDownloadTaskID = -1;
            }
            if (_clientCtrl != null)
            {
                _clientCtrl.Exit();
            }
            Thread.Sleep(100);
            return base.Quit();
        }

        public override bool bCanSwitched
        {
            get
            {
                if (_videoFileList.bIsDownloading)
                {
                }
                // Leaving the page is refused while a remote time replay runs; the user is warned
                // and must stop it first.
                if (_replaySetting.TelVideoPlaying)
                {
                    string str = LangMng.DictStrTableMsg.ContainsKey("TelReplayLeaveWarning")? LangMng.DictStrTableMsg["TelReplayLeaveWarning"]: "正在时间录像回放，离开此页面前请先停止！";
                    MsgBox.Warning(str);
                    return false;
                }

                return true;

                
            }
        }
        /// <summary>
        /// Scans one folder without recursion. The results list is cleared per folder and sent as
        /// one batch. Extensions are compared case-sensitively with the dot, so ".asf" in the
        /// config does not match "a.ASF".
        /// </summary>
        void GetFiles(string dir, List<string> suffix)
        {
            try
            {
                string[] files = System.IO.Directory.GetFiles(dir);
                // The list is reused for each folder, so every batch holds only that folder's
                // files.
                _RecordSearchResults.Clear();
                foreach (string file in files)
                {
                    if (suffix.Contains(System.IO.Path.GetExtension(file)))
                    {
                        FileInfo fi = new FileInfo(file);

                        _RecordSearchResults.Add(_videoFileList.GetVideoInfoFromFileName(fi.FullName));
                    }
                }
                if (_RecordSearchResults.Count > 0)
                {
                    _videoFileList.AddRecord(_RecordSearchResults);
                    Thread.Sleep(100);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Depth-first walk. The cancel flag is checked after each folder's files, and any
        /// exception from a subfolder ends the whole search.
        /// </summary>
        void GetDirs(string dir, List<string> suffix)
        {
            try
            {
                GetFiles(dir, suffix);
                if (_replaySetting.bCancel)
                {
                    return;
                }
                string[] dirs = System.IO.Directory.GetDirectories(dir);
                foreach (string item in dirs)
                {
                    GetDirs(item, suffix);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Worker for the local video search. It unlocks the settings panel when the walk ends or
        /// fails, and marks the list as local only when the walk completes.
        /// </summary>
        private void ThreadForLocalSearch()
        {
            Thread.Sleep(1000);
            try
            {

                // VideoFormat is a '|'-separated list of extensions with dots, e.g. ".asf|.mp4".
                string[] suffixFilter = ConfigMng.FunConfig.VideoFormat.Split('|');
                List<string> filter = new List<string>();

               filter.AddRange(suffixFilter);


                GetDirs(_replaySetting.sLocalSearchPath, filter);
                _replaySetting.EnableControls(true);
                _replaySetting.OperationFinished();
                _videoFileList.bIsLocalFile = true;
            }
            catch (Exception ex)
            {
                // A folder that cannot be listed ends the walk: the panel is restored and the
                // error shown. A cancel aborts this thread, which lands here with nothing to show.
                if (!(ex is ThreadAbortException))
                {
                    _replaySetting.EnableControls(true);
                    _replaySetting.OperationFinished();
                    _replaySetting.Invoke(new MethodInvoker(delegate { MsgBox.Error(ex.Message); }));
                }
            }
        }


        void GetGPSFiles(string dir, List<string> suffix)
        {
            try
            {
                string[] files = System.IO.Directory.GetFiles(dir);
                _gpsSearchResult.Clear();
                foreach (string file in files)
                {
                    if (suffix.Contains(System.IO.Path.GetExtension(file)))
                    {
                        FileInfo fi = new FileInfo(file);

                        _gpsSearchResult.Add(_gpsTrackFileList.GetGPSTrackInfoFromFileName(fi.FullName));
                    }
                }
                if (_gpsSearchResult.Count > 0)
                {
                    _gpsTrackFileList.AddRecord(_gpsSearchResult);
                    Thread.Sleep(100);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        void GetGPSDirs(string dir, List<string> suffix)
        {
            try
            {
                GetGPSFiles(dir, suffix);
                if (_gpsDownloadCtrl.bCancel)
                {
                    return;
                }
                string[] dirs = System.IO.Directory.GetDirectories(dir);
                foreach (string item in dirs)
                {
                    GetGPSDirs(item, suffix);
                }
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }

        /// <summary>
        /// Worker for the local GPS search. It works like the video search, using GPSTrackFormat
        /// and the GPS panel's path and cancel flag.
        /// </summary>
        private void ThreadForGPSLocalSearch()
        {
            Thread.Sleep(1000);
            try
            {

                string[] suffixFilter = ConfigMng.FunConfig.GPSTrackFormat.Split('|');
                List<string> filter = new List<string>();
                filter.AddRange(suffixFilter);

                GetGPSDirs(_gpsDownloadCtrl.sLocalSearchPath, filter);
                _gpsDownloadCtrl.EnableControls(true);

                _gpsDownloadCtrl.OperationFinished();


                _gpsTrackFileList.bIsLocalFile = true;

            }
            catch (Exception ex)
            {
                // As in the video search: restored, with the error shown, unless cancelled.
                if (!(ex is ThreadAbortException))
                {
                    _gpsDownloadCtrl.EnableControls(true);
                    _gpsDownloadCtrl.OperationFinished();
                    _gpsDownloadCtrl.Invoke(new MethodInvoker(delegate { MsgBox.Error(ex.Message); }));
                }
            }
        }

        /// <summary>
        /// Scans one folder for images, with the same batch and extension rules as GetFiles.
        /// </summary>
        void GetImageFiles(string dir, List<string> suffix)
        {
            try
            {
                string[] files = System.IO.Directory.GetFiles(dir);
                _ImageSearchResult.Clear();
                foreach (string file in files)
                {
                    if (suffix.Contains(System.IO.Path.GetExtension(file)))
                    {
                        FileInfo fi = new FileInfo(file);

                        _ImageSearchResult.Add(_imageFileList.GetImageFileInfoFromFileName(fi.FullName));
                    }
                }
                if (_ImageSearchResult.Count > 0)
                {
                    _imageFileList.AddImageRecords(_ImageSearchResult);
                    Thread.Sleep(100);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        void GetImageDirs(string dir, List<string> suffix)
        {
            try
            {
                // A cancel aborts this worker (cmdImageLocalSearchCancel); the image panel has no
                // cancel flag of its own.
                GetImageFiles(dir, suffix);
                string[] dirs = System.IO.Directory.GetDirectories(dir);
                foreach (string item in dirs)
                {
                    GetImageDirs(item, suffix);
                }
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }

        /// <summary>
        /// Worker for the local image search, using ImageFormat and the image panel's path.
        /// </summary>
        private void ThreadForImageLocalSearch()
        {
            Thread.Sleep(1000);
            try
            {

                string[] suffixFilter = ConfigMng.FunConfig.ImageFormat.Split('|');
                List<string> filter = new List<string>();
                filter.AddRange(suffixFilter);

                GetImageDirs(_imageCtrl.sLocalSearchPath, filter);
                _imageCtrl.EnableControls(true);

                _imageFileList.bIsLocalFile = true;

            }
            catch (Exception ex)
            {
                // As in the video search: restored, with the error shown, unless cancelled.
                if (!(ex is ThreadAbortException))
                {
                    _imageCtrl.EnableControls(true);
                    _imageCtrl.Invoke(new MethodInvoker(delegate { MsgBox.Error(ex.Message); }));
                }
            }
        }
         #endregion
        internal List<RecordInfo> GetSelectedFiles()
        {
            return _videoFileList.GetSelectedFiles();
        }

        internal void EditFileStateInFileList(int rowIndex, string stateStr)
        {
             _videoFileList.EditFileStateInList(rowIndex, stateStr);

        }
        /// <summary>
        /// Enables or disables the file list and the whole settings panel together.
        /// </summary>
        internal void FileListEnable(bool enable)
        {
            _videoFileList.FileListEnable(enable);

            _replaySetting.Enabled = enable;
        }

        /// <summary>
        /// Plays the selected files one after another in window 0. The first call, with the index
        /// at -1, copies the selection and starts at index 0. Later calls with hasPause false label
        /// the current file and move to the next. With hasPause true on a running sequence, the
        /// index stays and the current file is passed to PlayFile again.
        /// </summary>
        internal void PlayRecordFileOneByOneNext(bool hasPause)
        {
            if (_clientCtrl.PlayerContainer.AllPlayers[0] == null)
            {
                return;
            }


            FileListEnable(false);
            _clientCtrl.ToolBarRecord.DivScreenEnable(false);

            if (_curPlayIndex == -1)
            {
                List<RecordInfo> recordSels = GetSelectedFiles();
                if (recordSels == null)
                {
                    return;
                }
                if (recordSels.Count < 1)
                {
                    return;
                }
                // The selection is copied into the existing list, so later changes to the check
                // marks do not alter a running sequence.
                _recordFilesSelected.Clear();
                for (int i = 0; i <= recordSels.Count - 1; i++)
                {
                    _recordFilesSelected.Add(recordSels[i]);
                }


                _curPlayIndex = 0;
                for (int i = 1; i < _recordFilesSelected.Count; i++)
                {
                    EditFileStateInFileList(_recordFilesSelected[i].nRowIndexInList, LangMng.DictStrTableMsg["infoPlayWaiting"]);
                }
                StartUpdateTimer();
            }
            else
            {
                if (!hasPause)
                {
                    if(_curPlaySuccess)
                    {
                        EditFileStateInFileList(_recordFilesSelected[_curPlayIndex].nRowIndexInList, LangMng.DictStrTableMsg["infoPlayFinished"]);
                    }
                    else
                    {
                        EditFileStateInFileList(_recordFilesSelected[_curPlayIndex].nRowIndexInList, LangMng.DictStrTableMsg["infoPlayFaild"]);
                    }
                    _curPlayIndex++;
                    if (_curPlayIndex >= _recordFilesSelected.Count)
                    {
                        StopPlaySelectedRecordFileOneByOne();
                        return;
                    }
                }

            }

            // PlayFile returning 0 means the file did not open. The code then recurses to the next
            // file, so a run of failing files nests one call per file until the selection is used
            // up. For example, three failing files give three nested calls followed by
            // StopPlaySelectedRecordFileOneByOne.
            int nRet = _clientCtrl.PlayerContainer.AllPlayers[0].PlayFile(_recordFilesSelected[_curPlayIndex].sLocalName);

            EditFileStateInFileList(_recordFilesSelected[_curPlayIndex].nRowIndexInList, LangMng.DictStrTableMsg["infoPlaying"]);
            _clientCtrl.ToolBarRecord.ChangeButtonState(true, _clientCtrl.PlayerContainer.AllPlayers[0].bIsSoundOpen, _clientCtrl.PlayerContainer.AllPlayers[0].bIsFilePlayPause);

            // This is reset for each file before the result check, so only the file just started
            // can be marked as failed.
            _curPlaySuccess = true;
            if (nRet == 0)
            {
                _curPlaySuccess = false;
                PlayRecordFileOneByOneNext(false);
            }


        }

        /// <summary>
        /// Steps back one file and clamps at 0, so Prev on the first file plays it again.
        /// </summary>
        internal void PlayRecordFileOneByOnePrev()
        {
            if (_curPlayIndex == -1)
            {
                _recordFilesSelected = GetSelectedFiles();
                if (_recordFilesSelected == null)
                {
                    return;
                }
                if (_recordFilesSelected.Count < 1)
                {
                    return;
                }
                if (_clientCtrl.PlayerContainer.AllPlayers[0] == null)
                {
                    return;
                }
                _curPlayIndex = 0;
            }
            else
            {
                _curPlayIndex--;
                if (_curPlayIndex < 0)
                {
                    _curPlayIndex = 0;
                }
            }

            int nRet = _clientCtrl.PlayerContainer.AllPlayers[0].PlayFile(_recordFilesSelected[_curPlayIndex].sLocalName);
            EditFileStateInFileList(_recordFilesSelected[_curPlayIndex].nRowIndexInList, LangMng.DictStrTableMsg["infoPlaying"]);
            _clientCtrl.ToolBarRecord.ChangeButtonState(true, _clientCtrl.PlayerContainer.AllPlayers[0].bIsSoundOpen, _clientCtrl.PlayerContainer.AllPlayers[0].bIsFilePlayPause);

        }

        /// <summary>
        /// Ends the sequence. It clears the row states, sets the index back to -1 so the next play
        /// starts from a fresh selection, and unlocks the list and split-screen controls.
        /// </summary>
        internal void StopPlaySelectedRecordFileOneByOne()
        {
            if (_clientCtrl.PlayerContainer.AllPlayers[0] == null)
            {
                return;
            }
            _clientCtrl.PlayerContainer.AllPlayers[0].StopPlayFile(true);
            _clientCtrl.ToolBarRecord.ChangeButtonState(false, false, false);

            for (int i = 0; i < _recordFilesSelected.Count; i++)
            {
                EditFileStateInFileList(_recordFilesSelected[i].nRowIndexInList, "");
            }
            _recordFilesSelected.Clear();
            _curPlayIndex = -1;
            FileListEnable(true);  
            _clientCtrl.ToolBarRecord.DivScreenEnable(true);
            StopUpdateTimer();
        }

        /// <summary>
        /// This counter is static, so it is shared by all instances and by LocalVideoPlaying. It
        /// counts only the files whose PlayFile call returned non-zero.
        /// </summary>
        static int _filesCountPlaying = 0;
        internal static bool LocalVideoPlaying
        {
            get
            {
               return _filesCountPlaying != 0;
            }
        }

        /// <summary>
        /// File i goes to window i, up to the smaller of the window count and the selection count.
        /// With 4 windows and 6 selected files, only the first 4 play. With hasPause true, only the
        /// selected player is resumed.
        /// </summary>
        internal void PlayMultiSelectedRecordFile(bool hasPause)
        {

            if (!hasPause)
            {
                _recordFilesSelected = GetSelectedFiles();
                // The counter restarts at 0 for each new multi-play, so it tracks only the files
                // started in this call.
                _filesCountPlaying = 0;
                if (_recordFilesSelected == null)
                {
                    return;
                }
                if (_recordFilesSelected.Count < 1)
                {
                    return;
                }
                StartUpdateTimer();
                for (int i = 0; i < _clientCtrl.PlayerContainer.CurPlayerCount; i++)
                {
                    if (i >= _recordFilesSelected.Count)
                    {
                        break;
                    }
                    if (_recordFilesSelected[i] != null)
                    {
                        int nRet = _clientCtrl.PlayerContainer.AllPlayers[i].PlayFile(_recordFilesSelected[i].sLocalName);
                        if (nRet != 0)
                        {
                            _filesCountPlaying++;
                        }
                        else
                        {
                            string fileName = System.IO.Path.GetFileName(_recordFilesSelected[i].sLocalName);
                            string info = string.Format(LangMng.DictStrTableMsg["errorPlayErr"],fileName);
                            _clientCtrl.PlayerContainer.AllPlayers[i].SetTitle(info, Color.Red);
                        }
                    }
                    
                }

                // If no file opened, the list and split-screen controls stay enabled.
                if (_filesCountPlaying == 0)
                {
                    return;
                }

              


                FileListEnable(false);
                _clientCtrl.ToolBarRecord.DivScreenEnable(false);

                // Toolbar state is shown only when the selected window actually received a file,
                // that is, when its nIndex is within the selection.
                if (_clientCtrl.PlayerContainer.SelectedPlayer != null && _clientCtrl.PlayerContainer.SelectedPlayer.nIndex <= _recordFilesSelected.Count-1)
                {
                    _clientCtrl.ToolBarRecord.ChangeButtonState(true, _clientCtrl.PlayerContainer.AllPlayers[0].bIsFileSoundOpen, _clientCtrl.PlayerContainer.AllPlayers[0].bIsFilePlayPause);

                }
            }
            else
            {

                _clientCtrl.PlayerContainer.SelectedPlayer.PauseFilePlay(false);
                _clientCtrl.ToolBarRecord.ChangeButtonState(true, _clientCtrl.PlayerContainer.SelectedPlayer.bIsFileSoundOpen, _clientCtrl.PlayerContainer.SelectedPlayer.bIsFilePlayPause);
            }
        }
        /// <summary>
        /// Only one image download worker runs at a time, and a call while it is Running is
        /// ignored. A .NET Thread cannot be started twice, so a finished worker is replaced with a
        /// new Thread object.
        /// </summary>
        private void StartImageDownload()
        {
            if (threadForImageDownload == null)
            {
                threadForImageDownload = new Thread(new ThreadStart(ImageDownloadDoWork));
            }
            else
            {
                if (threadForImageDownload.ThreadState == ThreadState.Running)
                {
                    return;
                }
                if (threadForImageDownload.ThreadState != ThreadState.Aborted)
                {
                    threadForImageDownload.Abort();
                    Thread.Sleep(200);
                }
                threadForImageDownload = new Thread(new ThreadStart(ImageDownloadDoWork));
            }

            threadForImageDownload.Start();
        }
        /// <summary>
        /// This runs on the image download worker thread. It issues one remote download per checked
        /// file whose Progress is below its Size, and maps each task ID to its row so progress and
        /// result acks can find the row. Completion is tracked by _ImageDownloadTaskCount, which
        /// the acks decrement.
        /// </summary>
        private void ImageDownloadDoWork()
        {
            List<ImageFileInfo> imageFileInfos = _imageFileList.GetCheckedFiles();
            _imageDownloadTaskIDs = new List<int>();
            if (imageFileInfos == null)
            {
                return;
            }
            if (imageFileInfos.Count < 1)
            {
                return;
            }
            _TaskIDRowIndexImageDownload.Clear();
            _imageDownloadTaskIDs.Clear();
            // The pending count is set before any task is issued because the ack handlers return
            // at once when it is 0. Counting first keeps an early ack from being dropped.
            _ImageDownloadTaskCount = 0;
            for (int i = 0; i < imageFileInfos.Count; i++)
            {
                if (imageFileInfos[i].Progress < imageFileInfos[i].Size)
                {
                    _ImageDownloadTaskCount++;
                }
            }
            // When every checked file is already complete, the controls are re-enabled and no task
            // is issued.
            if (_ImageDownloadTaskCount == 0)
            {
                _imageCtrl.EnableControls(true);
                _imageFileList.FileListReadOnly(false);
                return;
            }


            _imageCtrl.EnableControls(false);
            _imageFileList.FileListReadOnly(true);
           
            for (int i = 0; i < imageFileInfos.Count; i++)
            {
                if (imageFileInfos[i].Progress < imageFileInfos[i].Size)
                {                   
                    if (!Directory.Exists(imageFileInfos[i].LocalSavePath))
                    {
                        Directory.CreateDirectory(imageFileInfos[i].LocalSavePath);
                    }
                    _dataTCver.ImageDownloadRemoteFile(imageFileInfos[i].DeviceID,                                                       
                                                       imageFileInfos[i].ServerName,
                                                       imageFileInfos[i].Progress,
                                                       imageFileInfos[i].LocalDefineName,
                                                       _imageCtrl.IsServerQuery,
                                                       ref imageFileInfos[i].TaskID);
                    _imageDownloadTaskIDs.Add(imageFileInfos[i].TaskID);
                    _imageFileList.AssociateTaskIDToList(imageFileInfos[i].TaskID, imageFileInfos[i].RowIndex);
                    // A reused task ID overwrites its old row mapping instead of throwing on a
                    // duplicate key.
                    if (!_TaskIDRowIndexImageDownload.ContainsKey(imageFileInfos[i].TaskID))
                    {
                        _TaskIDRowIndexImageDownload.Add(imageFileInfos[i].TaskID, imageFileInfos[i].RowIndex);
                    }
                    else
                    {
                        _TaskIDRowIndexImageDownload[imageFileInfos[i].TaskID] = imageFileInfos[i].RowIndex;
                    }                    
                    _imageFileList.EditFileStateInList(imageFileInfos[i].RowIndex, LangMng.DictStrTableMsg[LangKey.Msg.infoDownloading.ToString()]);
                }
            }

        }
    }
}
