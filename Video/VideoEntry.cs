using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Common;
using Common.ModuleInterface;
using Communicate;
using Video.View;
using System.Drawing;
using Common.SysConfig;
using Common.Data;

namespace Video
{
    /// <summary>
    /// Live-video module: plays channels chosen in the device tree, drives the map view and saves
    /// or restores open players when the page is left or entered.
    /// </summary>
    public class VideoEntry : ModuleEntry
    {
        private ClientCtrl _clientCtrl;    
        private bool _bIsCreateCtrl;

        /// <summary>
        ///在点击模块按钮切换至其他模块时,是否关闭视频播放器（关闭时,可释放大量的客户端资源）默认为true
        /// </summary>
        private bool _closeVideoPageLeaving = true;

        /// <summary>
        /// 返回视频播放页面时是否恢复之前的状态(当closeVideoPageLeaving为false时，该项无效)
        /// </summary>
        private bool _resumeVideoPageBack = true;
        
        public VideoEntry(DataTransceiver dataTCver)
            : base(dataTCver)
        {
            _sModuleName   = "ModuleVideo";
            _moduleType    = ModuleType.mtVideo;
            _bShowPTZ      = true;
            HaveInterface = true;
            _nSelctedBottomTabIndex = 0;
            _nSelctedLeftBottomTabIndex = 0;
            _closeVideoPageLeaving = ConfigMng.FunConfig.CloseDevVideoPageLeaving;
            _resumeVideoPageBack = ConfigMng.FunConfig.ResumeDevVideoPageBack;
        }

        public override void Active()
        {
            base.Active();
            // The control and the OnlineDevClear subscription are created once, on the first
            // activation only. Later activations reuse them.
            if (!_bIsCreateCtrl)
            { 
                InitClientCtrl();
                _bIsCreateCtrl = true;

                DeviceManage.OnlineDevClear += new EventHandler(DeviceManage_OnlineDevClear);
            }

        }

        private void DeviceManage_OnlineDevClear(object sender, EventArgs e)
        {
        }

        // 초기화하는 클라이언트제어
        private void InitClientCtrl()
        {
            _clientCtrl = new ClientCtrl(this);
            _clientCtrl.Dock = DockStyle.Fill;
            _clientCtrl.Size = new Size(1, 1);
            _clientCtrl.plrContainer.SelectPlayerChangedEventHandler += new SelectPlayerChangedEventHandler(PlayerContainer_SelectPlayerChangedEventHandler);
            _clientCtrl.plrContainer.OnPlayerRightClick += new EventHandler(plrContainer_OnPlayerRightClick);
            _clientCtrl.ToolBar.eCmdFire += new CmdExecute(ToolBar_eCmdFile);       
        }

        void ToolBar_eCmdFile(object sender, ArgCmdInternal arg)
        {
            if (arg.eCmd == cmdInternal.cmdShowLineOnMap)
            {
                List<GPSInfo> lstGPSInfos = (List<GPSInfo>)arg.cmdData;
                string[] lineArgs = (string[])arg.cmdDataEx;
                // cmdDataEx must hold at least three strings. The third is a flag that is true
                // only for the exact lower-case text "true".
                _clientCtrl.ShowLineOnMap(lineArgs[0], lineArgs[1], lstGPSInfos, lineArgs[2] == "true");
            }
            else if (arg.eCmd == cmdInternal.cmdShowSidelineOnMap)
            {
                List<GPSInfo> lstGPSInfos = (List<GPSInfo>)arg.cmdData;
                string[] lineArgs = (string[])arg.cmdDataEx;
                _clientCtrl.ShowSidelineOnMap(lineArgs[0], lineArgs[1], lstGPSInfos, lineArgs[2] == "true");
            }
            else if (arg.eCmd == cmdInternal.cmdShowGpsTrack)
            {
                String sTrackName = arg.cmdData.ToString();
                _clientCtrl.GPSTrackAnalyse(sTrackName);
            }
        }

        private void plrContainer_OnPlayerRightClick(object sender, EventArgs e)
        {
            // CmdEventArgs ce is null if the event args are of another type.
            CmdEventArgs ce = e as CmdEventArgs;
            PlayCmdHandler(ce);
        }

        /// <summary>
        /// Player selection changes are forwarded to the main form as PLAYER_SELECTED_CHANGED.
        /// </summary>
        void PlayerContainer_SelectPlayerChangedEventHandler(object sender, Player selPlayer)
        {
            CmdEventArgs e = new CmdEventArgs();
            e.cmdData = selPlayer;
            e.cmdType = CmdType.PLAYER_SELECTED_CHANGED;
            Request(e);
        }

        // 얻기 위해 워크인터페이스
        public override Control WorkControl
        {
            get { return _clientCtrl; }
        }

        //전환 완료 가능한지 여부
        public override bool bCanSwitched
        {
            get
            {
                bool canSwitched = true;

                // The user is asked only while some player records. The message uses the built-in
                // text when the language table lacks the key.
                if (_clientCtrl.plrContainer.HavePlayerRecording)
                {
                    string msg = "切换会导致录像停止,是否继续?";
                    string key = "infoPlayerRecording";
                    if (Common.Localizable.LangMng.DictStrTableMsg.ContainsKey(key))
                    {
                        msg = Common.Localizable.LangMng.DictStrTableMsg[key];
                    }
                    if (MsgBox.YesNo(msg) == DialogResult.No)
                        canSwitched = false;
                }

                return canSwitched;
            }
        }


        // 프로그램 핸들러를 불러옵니다를 실행한다
        public override void MainFrmCmdHandler(CmdEventArgs cmd)
        {
            // This is an exact type match, so subclasses of ChannelTreeNode fall through. cmdData
            // must not be null, or GetType throws.
            if (cmd.cmdType == CmdType.CMD_TreeNode_DBClick
                && cmd.cmdData.GetType() == typeof(ChannelTreeNode))
            {
                ChannelTreeNode ctn = cmd.cmdData as ChannelTreeNode;
                _clientCtrl.plrContainer.Play(ctn);
            }
            else if (cmd.cmdType == CmdType.CMD_TreeNode_DBClick
                  && cmd.cmdData.GetType() == typeof(DeviceTreeNode))
            {
                DeviceTreeNode dtn = cmd.cmdData as DeviceTreeNode;
                List<ChannelTreeNode> ls = new List<ChannelTreeNode>();
                // Every child of the device node must be a ChannelTreeNode, or the foreach cast
                // throws.
                foreach (ChannelTreeNode ctn in dtn.Nodes)
                {
                    ls.Add(ctn);
                }
                _clientCtrl.plrContainer.PlayCHNodes(ls);
            }
            else if (cmd.cmdType == CmdType.LogoutSuccess)
            {       //로그아웃 성공
                // Players are stopped and their saved state dropped, so a later Restore brings
                // back nothing from the logged-out session.
                _clientCtrl.plrContainer.StopAll();                
                _clientCtrl.plrContainer.ClearAllSave(); //로그아웃 파괴비디오 보존           
                _clientCtrl.ClearVehicleFromMap();
                _clientCtrl.ToolBar.AfterLogout(); //로그아웃 비디오 도구줄 재설정
            }
                //20120719 표시차량번호현재 지도 위치
            else if (cmd.cmdType == CmdType.CmdDev2VideoWall)
            {
                try
                {
                    Device dev = cmd.cmdData as Device;
                    // If the device is not yet on the map, the map is cleared, then the device is
                    // added only when its GPS position is valid. Any exception is swallowed.
                    if (!_clientCtrl.InMapDevList(dev.ID))
                    {
                        _clientCtrl.ClearVehicleFromMap();
                        if (dev != null && dev.GPSInfo.IsLngLatValid)//20120730增加判断
                            _clientCtrl.AddDevToMap(dev);
                    }
                }
                catch { }
            }
            else if (cmd.cmdType == CmdType.GetCurrentPlayerNode)
            {
                CmdEventArgs esnps = new CmdEventArgs();
                esnps.cmdType = CmdType.GetCurrentPlayerNode;
                // SelectedPlayer must be set, or this throws.
                esnps.cmdData = this._clientCtrl.plrContainer.SelectedPlayer.PlayingNode;
                Request(esnps);
            }
                //20120723报警时地图목시각화报警차량
            else if (cmd.cmdType == CmdType.AlarmWink)
            {  
                Device dev = null;
                AlarmInfo alarmInfo = null;
                try
                {
                    dev = cmd.cmdData as Device;
                    alarmInfo = cmd.cmdDataEx as AlarmInfo;                
                }
                catch
                {
                }
                if (alarmInfo == null || dev == null)
                    return;
                AlarmCfgItem ac = alarmInfo.AlarmAction;
                // Flashing happens only when the alarm action asks for map wink and the device is
                // online.
                if (null != dev && null != ac && ac.bMapWink && dev.Online)
                {
                    _clientCtrl.AddDevToMap(dev);
                    _clientCtrl.Flash(dev.ID, true);//报警时地图에서闪烁
                }
            }
            else if (cmd.cmdType == CmdType.StopMapWink)
            {
                _clientCtrl.ClearVehicleFromMap();//清空地图中的报警차량,也就是清除工间定位中的闪烁车辆
            }
            //20120802报警加油위치变화
            else if (cmd.cmdType == CmdType.StopDevMapWink)
            {            
                Device dev = cmd.cmdData as Device;
                //取消原位闪烁
                _clientCtrl.Flash(dev.ID, false);
                _clientCtrl.RemoveDevFromMap(dev.ID);//从地图中에서삭제报警차량                         
            }
            else if (cmd.cmdType == CmdType.VideoRequstFaild)
            {
                 string content = cmd.cmdData.ToString();
                 // cmdDataEx must be a boxed int, or the unboxing cast throws.
                 int ntag = (int)cmd.cmdDataEx;
                 _clientCtrl.VideoRequstFaildHandle(ntag, content, System.Drawing.Color.Red);

            }
            else if (cmd.cmdType == CmdType.SnapDevFaild)
            {            
                _clientCtrl.ToolBar.AfterSnapDevFaild((int)cmd.cmdData, (int)cmd.cmdDataEx);
            }
            else if (cmd.cmdType == CmdType.SnapDevSuccess)
            {
                _clientCtrl.ToolBar.AfterSnapDevSuccess((int)cmd.cmdData);
            }
            else if (cmd.cmdType == CmdType.VideoOnFluxCount)
            {
                // Both payloads must be boxed ints.
                int nChn = (int)cmd.cmdData;
                int nFlux = (int)cmd.cmdDataEx;
                _clientCtrl.plrContainer.ShowVideoFlow(nChn,nFlux);
            }
            else if (cmd.cmdType == CmdType.VideoOnDeviceOffline)
            {
                _clientCtrl.plrContainer.OnDeviceOffline(cmd.cmdData.ToString());
            }
            else if (cmd.cmdType == CmdType.MapCenterDevPos)
            {
                Device dev = cmd.cmdData as Device;
                if (dev != null)
                {
                    // A device already on the map is added again without clearing. Otherwise the
                    // map ends up showing this device alone.
                    if(!_clientCtrl.InMapDevList(dev.ID))
                        _clientCtrl.ClearVehicleFromMap();
                    _clientCtrl.AddDevToMap(dev);
                }
            }
            else if (cmd.cmdType == CmdType.SavePlayDevChns)
            {
                // Cleared first so the saved list holds only channels live at this moment. Only
                // RealVideo players count, with one item per device ID.
                UserConfig.Config.LastLiveVideo.Items.Clear();
                for (int i = 0; i < _clientCtrl.plrContainer.AllPlayers.Count; i++)
                {
                    ChannelTreeNode ctn = _clientCtrl.plrContainer.AllPlayers[i].PlayingNode;
                    if (_clientCtrl.plrContainer.AllPlayers[i].CurMode == PlayMode.RealVideo)
                    {
                        LiveVideoItem lv = UserConfig.Config.LastLiveVideo.Items.Find(lvi=>ctn.sDeviceID==lvi.DevID);
                        if (lv == null)
                        {
                            LiveVideoItem lvNew = new LiveVideoItem();
                            lvNew.DevID = ctn.sDeviceID;
                            // Channels are stored 1-based and appended with no separator. For
                            // example, channels 0 and 2 of one device give "13".
                            lvNew.CHs = (ctn.nChannelID + 1).ToString();
                            UserConfig.Config.LastLiveVideo.Items.Add(lvNew);
                        }
                        else
                        {
                            // A channel is skipped when its number already appears anywhere in the
                            // CHs string.
                            if(!lv.CHs.Contains((ctn.nChannelID + 1).ToString()))
                                lv.CHs += (ctn.nChannelID + 1).ToString();                           
                        }
                    }
                }

                // Writes the user config so the list outlives the session.
                UserConfig.SaveConfig();
            }
        }

        // 플레이어 제어 프로그램 핸들러
        private void PlayCmdHandler(CmdEventArgs cmd)
        {
            // 재생 이벤트 콜백에 대해 캡처，주형태에서만 재생 제어 이벤트 처리
            if (cmd.cmdType == CmdType.CMD_Play_Start)
            {
                base.Request(cmd);
            }
            else if (cmd.cmdType == CmdType.CMD_Play_Stop)
            {
                base.Request(cmd);
            }
            else if (cmd.cmdType == CmdType.CMD_Record_Start)
            {		// 녹화 시작 명령, 녹화 버튼을 재생 상태를 설정
                bool bkType = true;
                _clientCtrl.SetRecordBtnState(bkType);
            }
            else if (cmd.cmdType == CmdType.CMD_Record_Stop)
            {       // 녹음 종료 명령, 녹화 버튼을 재생 상태를 설정
                bool bkType = false;
                _clientCtrl.SetRecordBtnState(bkType);
            }
            else if (cmd.cmdType == CmdType.PLAYCONTORLREFRESH)
            {
                base.Request(cmd);
            }
            else if (cmd.cmdType == CmdType.CMD_LIVE_SOUND_STOP)
            {
                _clientCtrl.SetSoundBtnState(false);
            }
            else if (cmd.cmdType == CmdType.WORKSPACE_MAXIMIZE || cmd.cmdType == CmdType.WORKSPACE_RESTORE
                  || cmd.cmdType == CmdType.APPLICATION_ADD_RUNTIME_INFO)
            {       // full screen and back, status text: the main window does them
                base.Request(cmd);
            }
        }

        /// <summary>
        /// 트리 컨트롤 ​​이벤트 처리
        /// </summary>
        /// <param name="cmd"></param>
        protected override void OnTreeViewEventReceive(CmdEventArgs cmd)
        {
            if (cmd.cmdType == CmdType.CMD_TreeNode_BtnPlay
                         && (cmd.cmdData).GetType() == typeof(ChannelTreeNode))
            {
                _clientCtrl.plrContainer.Play(cmd.cmdData as ChannelTreeNode);
            }
        }

        // 비디오 차례
        public override void Actived()
        {          
            // Restores only when leaving saved the players. With _resumeVideoPageBack off,
            // DisActive stops them instead, so there is nothing to bring back. With
            // _closeVideoPageLeaving off, the players kept running.
            if (_closeVideoPageLeaving &&_resumeVideoPageBack) //当离开时，清空modervideo界面且需进入界面时恢复回之前界面时候
            {
                _clientCtrl.plrContainer.Restore();
            }
        }


        // 비활성화
        public override bool DisActive()
        {
            // When _closeVideoPageLeaving is false, leaving the page keeps the players and the map
            // vehicles as they are.
            if (_closeVideoPageLeaving)
            {
                if (_resumeVideoPageBack)
                {
                    _clientCtrl.plrContainer.Save();
                }
                else
                {
                    _clientCtrl.plrContainer.StopAll();
                }
                _clientCtrl.ClearVehicleFromMap();
            }

            return base.DisActive();
        }

        // 프로그램 닫기 처리
        public override bool Quit()
        {
            // Quit can run before Active ever created the control.
            if (_clientCtrl != null)
            {
                _clientCtrl.Exit();
            }

            return base.Quit();
        }
    }

    /// <summary>
    /// Toolbar command with two payloads, whose types depend on eCmd.
    /// </summary>
    class ArgCmdInternal
    {
        internal cmdInternal eCmd;
        internal object cmdData;
        internal object cmdDataEx;
    }
}
