using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Rendering;
using Common;
using Common.SysConfig;
using Common.Data;
using Common.ModuleInterface;
using Framework.Properties;
using Common.View;
using Common.Localizable;
using Framework.View;
using Alarm;
using VideoWall;

namespace Framework
{
    public partial class MainForm : Office2007RibbonForm
    {

        /// <summary>
        /// Each module has its own layout entry. The shared left width and bottom height are
        /// applied only when that module shows the panel. Analyze and unknown types leave the
        /// splitters as the previous module set them.
        /// </summary>
        internal void ApplyLayout(ModuleType moduleType)
        {
            switch (moduleType)
            {
                case ModuleType.mtMapGis:
                    //======================> Background and Layout application
                    //管理界面背景
                    exSplitterLeft.Expanded = _facCfg.FormLayoutCfg.Map.ShowLeftPnl;
                    exSplitterFileList.Expanded = _facCfg.FormLayoutCfg.Map.ShowBottom;
                    exSplitterPTZ.Expanded = _facCfg.FormLayoutCfg.Map.ShowCtrlPnl;
                    exSplitterGPSPnl.Expanded = _facCfg.FormLayoutCfg.Map.ShowGpsPnl;

                    if (_facCfg.FormLayoutCfg.Map.ShowLeftPnl)
                    {
                        pnlLeft.Width = _facCfg.FormLayoutCfg.PnlLeftWith;
                    }
                    if (_facCfg.FormLayoutCfg.Map.ShowBottom)
                    {
                        pnlRightDown.Height = _facCfg.FormLayoutCfg.PnlRightBottomHeight;
                    }
                    break;
                case ModuleType.mtVideo:
                    //实时监控界面背景
                    exSplitterLeft.Expanded = _facCfg.FormLayoutCfg.Video.ShowLeftPnl;
                    exSplitterFileList.Expanded = _facCfg.FormLayoutCfg.Video.ShowBottom;
                    exSplitterPTZ.Expanded = _facCfg.FormLayoutCfg.Video.ShowCtrlPnl;
                    exSplitterGPSPnl.Expanded = _facCfg.FormLayoutCfg.Video.ShowGpsPnl;

                    if (_facCfg.FormLayoutCfg.Video.ShowLeftPnl)
                    {
                        pnlLeft.Width = _facCfg.FormLayoutCfg.PnlLeftWith;
                    }
                    if (_facCfg.FormLayoutCfg.Video.ShowBottom)
                    {
                        pnlRightDown.Height = _facCfg.FormLayoutCfg.PnlRightBottomHeight;
                    }
                    break;
                case ModuleType.mtLogManage:
                    exSplitterLeft.Expanded = _facCfg.FormLayoutCfg.Log.ShowLeftPnl;
                    exSplitterFileList.Expanded = _facCfg.FormLayoutCfg.Log.ShowBottom;
                    exSplitterPTZ.Expanded = _facCfg.FormLayoutCfg.Log.ShowCtrlPnl;
                    exSplitterGPSPnl.Expanded = _facCfg.FormLayoutCfg.Log.ShowGpsPnl;

                    if (_facCfg.FormLayoutCfg.Log.ShowLeftPnl)
                    {
                        pnlLeft.Width = _facCfg.FormLayoutCfg.PnlLeftWith;
                    }
                    if (_facCfg.FormLayoutCfg.Log.ShowBottom)
                    {
                        pnlRightDown.Height = _facCfg.FormLayoutCfg.PnlRightBottomHeight;
                    }
                    break;
                case ModuleType.mtReplay:
                    exSplitterLeft.Expanded = _facCfg.FormLayoutCfg.Replay.ShowLeftPnl;
                    exSplitterFileList.Expanded = _facCfg.FormLayoutCfg.Replay.ShowBottom;
                    exSplitterPTZ.Expanded = _facCfg.FormLayoutCfg.Replay.ShowCtrlPnl;
                    exSplitterGPSPnl.Expanded = _facCfg.FormLayoutCfg.Replay.ShowGpsPnl;
                    if (_facCfg.FormLayoutCfg.Replay.ShowLeftPnl)
                    {
                        pnlLeft.Width = _facCfg.FormLayoutCfg.PnlLeftWith;
                    }
                    if (_facCfg.FormLayoutCfg.Replay.ShowBottom)
                    {
                        pnlRightDown.Height = _facCfg.FormLayoutCfg.PnlRightBottomHeight;
                    }
                    break;                
                case ModuleType.mtParaSet:
                    exSplitterLeft.Expanded = _facCfg.FormLayoutCfg.Setting.ShowLeftPnl;
                    exSplitterFileList.Expanded = _facCfg.FormLayoutCfg.Setting.ShowBottom;
                    exSplitterPTZ.Expanded = _facCfg.FormLayoutCfg.Setting.ShowCtrlPnl;
                    exSplitterGPSPnl.Expanded = _facCfg.FormLayoutCfg.Setting.ShowGpsPnl;

                    if (_facCfg.FormLayoutCfg.Setting.ShowLeftPnl)
                    {
                        pnlLeft.Width = _facCfg.FormLayoutCfg.PnlLeftWith;
                    }
                    if (_facCfg.FormLayoutCfg.Setting.ShowBottom)
                    {
                        pnlRightDown.Height = _facCfg.FormLayoutCfg.PnlRightBottomHeight;
                    }
                    break;
                case ModuleType.mtDevCtrller:
                    exSplitterLeft.Expanded = _facCfg.FormLayoutCfg.DevCtrl.ShowLeftPnl;
                    exSplitterFileList.Expanded = _facCfg.FormLayoutCfg.DevCtrl.ShowBottom;
                    exSplitterPTZ.Expanded = _facCfg.FormLayoutCfg.DevCtrl.ShowCtrlPnl;
                    exSplitterGPSPnl.Expanded = _facCfg.FormLayoutCfg.DevCtrl.ShowGpsPnl;

                    if (_facCfg.FormLayoutCfg.DevCtrl.ShowLeftPnl)
                    {
                        pnlLeft.Width = _facCfg.FormLayoutCfg.PnlLeftWith;
                    }
                    if (_facCfg.FormLayoutCfg.DevCtrl.ShowBottom)
                    {
                        pnlRightDown.Height = _facCfg.FormLayoutCfg.PnlRightBottomHeight;
                    }
                    break;
                case ModuleType.mtVideoWall:
                    exSplitterLeft.Expanded = _facCfg.FormLayoutCfg.VideoWall.ShowLeftPnl;
                    exSplitterFileList.Expanded = _facCfg.FormLayoutCfg.VideoWall.ShowBottom;
                    exSplitterPTZ.Expanded = _facCfg.FormLayoutCfg.VideoWall.ShowCtrlPnl;
                    exSplitterGPSPnl.Expanded = _facCfg.FormLayoutCfg.VideoWall.ShowGpsPnl;

                    if (_facCfg.FormLayoutCfg.VideoWall.ShowLeftPnl)
                    {
                        pnlLeft.Width = _facCfg.FormLayoutCfg.PnlLeftWith;
                    }
                    if (_facCfg.FormLayoutCfg.VideoWall.ShowBottom)
                    {
                        pnlRightDown.Height = _facCfg.FormLayoutCfg.PnlRightBottomHeight;
                    }
                    break;
                case ModuleType.mtBus:
                    exSplitterLeft.Expanded = _facCfg.FormLayoutCfg.Bus.ShowLeftPnl;
                    exSplitterFileList.Expanded = _facCfg.FormLayoutCfg.Bus.ShowBottom;
                    exSplitterPTZ.Expanded = _facCfg.FormLayoutCfg.Bus.ShowCtrlPnl;
                    exSplitterGPSPnl.Expanded = _facCfg.FormLayoutCfg.Bus.ShowGpsPnl;

                    if (_facCfg.FormLayoutCfg.Bus.ShowLeftPnl)
                    {
                        pnlLeft.Width = _facCfg.FormLayoutCfg.PnlLeftWith;
                    }
                    if (_facCfg.FormLayoutCfg.Bus.ShowBottom)
                    {
                        pnlRightDown.Height = _facCfg.FormLayoutCfg.PnlRightBottomHeight;
                    }
                    break;
                case ModuleType.mtUnkown:
                    break;
                default:
                    break;
            }

            // The feature flags are applied after the switch so they can override the layout
            // config. Moving them above it would let the config re-expand panels that are switched
            // off.
            if (moduleType == ModuleType.mtReplay)
            {
                // Replay hides its control panel only when image, GPS file and record management
                // are all off.
                if (!AppConfig.ConfigMng.FunConfig.ModuleReplay.ImageMng && !AppConfig.ConfigMng.FunConfig.ModuleReplay.GPSFileMng && !AppConfig.ConfigMng.FunConfig.ModuleReplay.RecordMng)
                {
                    exSplitterPTZ.Expanded = false;
                    exSplitterPTZ.Visible = false;
                }
                else
                {
                    // Visible is set back to true explicitly because an earlier Replay visit may
                    // have hidden the panel.
                    exSplitterPTZ.Expanded = _facCfg.FormLayoutCfg.Replay.ShowCtrlPnl;
                    exSplitterPTZ.Visible = true;
                }

                //回放不需要前控
                tabItemPTZ.Visible = false;
            }
            else
            {
                if (!AppConfig.ConfigMng.FunConfig.PTZ)
                {
                    exSplitterPTZ.Expanded = false;
                    exSplitterPTZ.Visible = false;
                }
                else
                {
                    exSplitterPTZ.Visible = true;
                }
            }

            // When GPS is off, the GPS panel is collapsed and hidden for every module, whatever
            // the layout says.
            if (!AppConfig.ConfigMng.FunConfig.GPS)
            {
                exSplitterGPSPnl.Expanded = false;
                exSplitterGPSPnl.Visible = false;
            }
        }

        internal void BuildTree()
        {
            // Called from a worker thread, this queues itself on the UI thread and returns at
            // once. The tree is not built yet when the caller continues.
            if (this.InvokeRequired)
            {
                MethodInvoker mi = new MethodInvoker(BuildTree);
                this.BeginInvoke(mi);
                return;
            }


            try
            {
                // If the language table lacks the key, the built-in Chinese text is used.
                if (LangMng.DictStrTableMsg.ContainsKey("infoDeviceListLoading"))
                {
                    ShowStateInfo(LangMng.DictStrTableMsg["infoDeviceListLoading"]);
                }
                else
                {
                    ShowStateInfo("加载设备列表...");
                }

                // The image list is filled only once. Later rebuilds reuse the images already
                // loaded.
                if (imageListDevTree.Images.Count == 0)
                {
                    InitImageList();
                }
                _appManage.BuildTree(deviceTree);

                pictureBoxWaiting.Visible = false;

                if (LangMng.DictStrTableMsg.ContainsKey("infoLoadingFinished"))
                {
                    ShowStateInfo(LangMng.DictStrTableMsg["infoLoadingFinished"]);
                }
                else
                {
                    ShowStateInfo("加载完成！");
                }

                this.buttonLogin.Enabled = true;
                deviceTree.Cursor = Cursors.Arrow;

                //startup video
                if (ConstDefine.StartArgs.DeviceID != string.Empty && ConstDefine.StartArgs.Channels != string.Empty)
                {
                    // Startup arguments open live video only when both the device ID and the
                    // channel list are non-empty.
                    StartRealVideo(ConstDefine.StartArgs.DeviceID, ConstDefine.StartArgs.Channels);
                }

                if (_ucDevPosMsg != null)
                {
                    _ucDevPosMsg.InitDT();
                }

                if (UserConfig.Config.LastLiveVideo.Enable)
                {
                    for (int i = 0; i < UserConfig.Config.LastLiveVideo.Items.Count; i++)
                    {
                        string sDeviceID = UserConfig.Config.LastLiveVideo.Items[i].DevID;
                        string sChannels = UserConfig.Config.LastLiveVideo.Items[i].CHs;
                        // Saved entries are skipped if the device no longer exists or the channel
                        // list is empty. The rest are still started.
                        if (DeviceManage.DictAllDev.ContainsKey(sDeviceID) && !string.IsNullOrEmpty(sChannels))
                        {
                            StartRealVideo(sDeviceID, sChannels);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception skips the remaining steps. For example, a failure in
                // _appManage.BuildTree leaves the waiting picture visible and the login button
                // unchanged.
                MsgBox.Error(ex.Message);
            }

        }

        internal void ReportLoadDeviceListError(Exception ex)
        {
            if (this.InvokeRequired)
            {
                ReportLoadDeviceListEventHandle lde = ReportLoadDeviceListError;
                this.BeginInvoke(lde, ex);
                return;
            }
            // The message is shown before the disconnect runs.
            MsgBox.Error(LangMng.DictStrTableMsg["errorParseDeviceListErr"] + ex.Message);
            this.OnDisconnect();
        }

        internal void OnDeviceAlarmRemove(string sDeviceID, int nChannelID)
        {
            if (this.InvokeRequired)
            {
                DVoidStrInt dvsi = OnDeviceAlarmRemove;
                this.BeginInvoke(dvsi, sDeviceID, nChannelID);
                return;
            }
        }

        /// <summary>
        /// Order matters here: filter, marshal, build the AlarmInfo, log, remap, update pair state,
        /// run the tactic, then add the alarm to _alarmList.
        /// </summary>
        internal void OnDeviceAlarm(AlarmDataSer alarmData)
        {
            // Unknown device IDs are dropped here, before marshalling, so alarms for devices
            // missing from DictAllDev never get queued on the UI thread. The indexer further down
            // depends on this check.
            if (!DeviceManage.DictAllDev.ContainsKey(alarmData.szDeviceID))
            {
                return;
            }

            if (this.InvokeRequired)
            {
                DeviceAlarmEventHandler dae = new DeviceAlarmEventHandler(OnDeviceAlarm);
                this.BeginInvoke(dae, alarmData);
                return;
            }            

            AlarmInfo ai = new AlarmInfo();            
            ai.sAlarmTime = alarmData.szTime;
            ai.eAlarmType = (AlarmType)alarmData.nAlarmType;
            ai.sDeviceID = alarmData.szDeviceID;
            ai.nChannelID = alarmData.nChannel;            
            Device dev = DeviceManage.DictAllDev[ai.sDeviceID];

            ai.Device = dev;
            ai.sDeviceName = dev.Name;
            //保存监控日志
            string sShowList = ConfigMng.FunConfig.AlarmTypeShow;
            string sType = ((int)ai.eAlarmType).ToString();
            // The show-list check uses the raw type code from the device, before VideoLose is
            // remapped per channel below. An alarm is logged only if its code appears in
            // AlarmTypeShow.
            if (sShowList.Contains(sType))
            {
                dev.AddAlarmLog(ai);          
            }

            AlarmCfgItem cfgAlarm = null;
            // VideoLose on channels 1 to 8 becomes the per-channel type, and the config for that
            // type is attached. For example, channel 3 becomes VideoLose3. On any other channel
            // the type stays VideoLose and cfgAlarm stays null. All later steps see the remapped
            // type.
            if (ai.eAlarmType == AlarmType.AlarmType_VideoLost)
            {
                if (ai.nChannelID == 1)
                {
                    cfgAlarm = AlarmConfig.Cfg.GetCfgByAlarmType(AlarmType.VideoLose1);
                    ai.eAlarmType = AlarmType.VideoLose1;
                }
                else if (ai.nChannelID == 2)
                {
                    cfgAlarm = AlarmConfig.Cfg.GetCfgByAlarmType(AlarmType.VideoLose2);
                    ai.eAlarmType = AlarmType.VideoLose2;
                }
                else if (ai.nChannelID == 3)
                {
                    cfgAlarm = AlarmConfig.Cfg.GetCfgByAlarmType(AlarmType.VideoLose3);
                    ai.eAlarmType = AlarmType.VideoLose3;
                }
                else if (ai.nChannelID == 4)
                {
                    cfgAlarm = AlarmConfig.Cfg.GetCfgByAlarmType(AlarmType.VideoLose4);
                    ai.eAlarmType = AlarmType.VideoLose4;
                }
                else if (ai.nChannelID == 5)
                {
                    cfgAlarm = AlarmConfig.Cfg.GetCfgByAlarmType(AlarmType.VideoLose5);
                    ai.eAlarmType = AlarmType.VideoLose5;
                }
                else if (ai.nChannelID == 6)
                {
                    cfgAlarm = AlarmConfig.Cfg.GetCfgByAlarmType(AlarmType.VideoLose6);
                    ai.eAlarmType = AlarmType.VideoLose6;
                }
                else if (ai.nChannelID == 7)
                {
                    cfgAlarm = AlarmConfig.Cfg.GetCfgByAlarmType(AlarmType.VideoLose7);
                    ai.eAlarmType = AlarmType.VideoLose7;
                }
                else if (ai.nChannelID == 8)
                {
                    cfgAlarm = AlarmConfig.Cfg.GetCfgByAlarmType(AlarmType.VideoLose8);
                    ai.eAlarmType = AlarmType.VideoLose8;
                }
            }
            else
            {
                cfgAlarm = AlarmConfig.Cfg.GetCfgByAlarmType(ai.eAlarmType);
            }

            ai.AlarmAction = cfgAlarm;

            //处理报警复位消息
            if ((int)ai.eAlarmType == (int)AlarmType.AlarmType_Motion)
            {
                // Each alarm and its reset form a pair (MobileAlarm/MobileAlarmReset,
                // RemoteAlarm/RemoteResetAlarm, PowerVoltage/PowerVoltageNormal). ListAlarmType
                // holds at most one member of each pair and never the same type twice. Adding one
                // member removes the other.
                if (!dev.ListAlarmType.Contains(ai.eAlarmType))
                {
                    dev.ListAlarmType.Add(ai.eAlarmType);
                }                
                if (dev.ListAlarmType.Contains(AlarmType.MobileAlarmReset))
                {
                    dev.ListAlarmType.Remove(AlarmType.MobileAlarmReset);
                }         
            }
            else if ((int)ai.eAlarmType == (int)AlarmType.MobileAlarmReset)
            {
                if (!dev.ListAlarmType.Contains(ai.eAlarmType))
                {
                    dev.ListAlarmType.Add(ai.eAlarmType);
                }   
                if (dev.ListAlarmType.Contains(AlarmType.AlarmType_Motion))
                {
                    dev.ListAlarmType.Remove(AlarmType.AlarmType_Motion);
                }
            }
            else if ((int)ai.eAlarmType == (int)AlarmType.RemoteAlarm)
            {
                if (!dev.ListAlarmType.Contains(ai.eAlarmType))
                {
                    dev.ListAlarmType.Add(ai.eAlarmType);
                }
                if (dev.ListAlarmType.Contains(AlarmType.RemoteResetAlarm))
                {
                    dev.ListAlarmType.Remove(AlarmType.RemoteResetAlarm);
                }
            }
            else if ((int)ai.eAlarmType == (int)AlarmType.RemoteResetAlarm)
            {
                if (!dev.ListAlarmType.Contains(ai.eAlarmType))
                {
                    dev.ListAlarmType.Add(ai.eAlarmType);
                }
                if (dev.ListAlarmType.Contains(AlarmType.RemoteAlarm))
                {
                    dev.ListAlarmType.Remove(AlarmType.RemoteAlarm);
                }
            }
            else if (ai.eAlarmType == AlarmType.PowerVoltage)
            {
                if (!dev.ListAlarmType.Contains(ai.eAlarmType))
                {
                    dev.ListAlarmType.Add(ai.eAlarmType);
                }
                if (dev.ListAlarmType.Contains(AlarmType.PowerVoltageNormal))
                {
                    dev.ListAlarmType.Remove(AlarmType.PowerVoltageNormal);
                }
            }
            else if (ai.eAlarmType == AlarmType.PowerVoltageNormal)
            {
                if (!dev.ListAlarmType.Contains(ai.eAlarmType))
                {
                    dev.ListAlarmType.Add(ai.eAlarmType);
                }  
                if (dev.ListAlarmType.Contains(AlarmType.PowerVoltage))
                {
                    dev.ListAlarmType.Remove(AlarmType.PowerVoltage);
                }
            }            

            ExecuteAlarmTactic(ai);

            // This runs after remapping and the alarm tactic, and only for the device that is
            // selected at that moment.
            if (ai.eAlarmType == AlarmType.AlarmType_Device_offLink && this.SelectedDevice != null && SelectedDeviceOffline != null && this.SelectedDevice.ID == ai.sDeviceID)
            {
                SelectedDeviceOffline.Invoke(this, null);
            }

            _alarmList.AddAlarm(ai);
        }

        /// <summary>
        /// The GPS track and record file callbacks below all marshal to the UI thread and then
        /// forward to the Replay module. Task IDs go in cmdData. Sizes and error codes go in
        /// cmdDataEx.
        /// </summary>
        internal void OnGPSTrackFileFindRespone(NV_Client_Business_GPSTrackFileInfo[] files)
        {
            if (this.InvokeRequired)
            {

                GPSTrackFileFindResponeEventHandler gpsTFFind = new GPSTrackFileFindResponeEventHandler(OnGPSTrackFileFindRespone);
                this.BeginInvoke(gpsTFFind, files);
                return;
            }

            CmdEventArgs e = new CmdEventArgs();
            e.cmdType = CmdType.GPSTrackFileFindRespone;
            e.cmdData = files;

            _moduleMng.SendCmd2Module(ModuleType.mtReplay, e);
        }

        internal void GPSTrackFileDownloadPrgReport(int nTaskID, int nDownloadedSize)
        {
            if (this.InvokeRequired)
            {
                DVoidIntInt dvii = GPSTrackFileDownloadPrgReport;
                this.BeginInvoke(dvii, nTaskID, nDownloadedSize);
                return;
            }

            CmdEventArgs e = new CmdEventArgs();
            e.cmdType = CmdType.GPSTrackFileDownloadPrgReport;
            e.cmdData = nTaskID;
            e.cmdDataEx = nDownloadedSize;
            _moduleMng.SendCmd2Module(ModuleType.mtReplay, e);
        }

        internal void GPSTrackFileDownloadFinish(int nTaskID)
        {
            if (this.InvokeRequired)
            {
                DVoidInt dvi = GPSTrackFileDownloadFinish;
                this.BeginInvoke(dvi, nTaskID);
                return;
            }

            CmdEventArgs e = new CmdEventArgs();
            e.cmdType = CmdType.GPSTrackFileDownloadFinish;
            e.cmdData = nTaskID;
            _moduleMng.SendCmd2Module(ModuleType.mtReplay, e);
        }

        internal void GPSTrackFileDownloadError(int nTaskID, int nErrorCode)
        {
            if (this.InvokeRequired)
            {
                DVoidIntInt dvii = GPSTrackFileDownloadError;
                this.BeginInvoke(dvii, nTaskID, nErrorCode);
                return;
            }

            CmdEventArgs e = new CmdEventArgs();
            e.cmdType = CmdType.GPSTrackFileDownloadError;
            e.cmdData = nTaskID;
            e.cmdDataEx = nErrorCode;
            _moduleMng.SendCmd2Module(ModuleType.mtReplay, e);
        }

        internal void GPSTrackFileFindError(int nErrorCode)
        {
            if (this.InvokeRequired)
            {
                DVoidInt dvi = GPSTrackFileFindError;
                this.BeginInvoke(dvi, nErrorCode);
                return;
            }

            CmdEventArgs e = new CmdEventArgs();
            e.cmdType = CmdType.GPSTrackFileFindError;
            // Find errors have no task, so the error code travels in cmdData.
            e.cmdData = nErrorCode;
            _moduleMng.SendCmd2Module(ModuleType.mtReplay, e);
        }
        

        internal void OnRecordFileFindRespone(NV_Client_Business_RecordFileInfo[] files)
        {
            if (this.InvokeRequired)
            {

                RecordFileFindResponeEventHandler recordFind = new RecordFileFindResponeEventHandler(OnRecordFileFindRespone);
                this.BeginInvoke(recordFind, files);
                return;
            }

            CmdEventArgs e = new CmdEventArgs();
            e.cmdType = CmdType.RecordFileFindRespone;
            e.cmdData = files;

            _moduleMng.SendCmd2Module(ModuleType.mtReplay, e);
        }

        internal void RecordFileDownloadFinish(int nTaskID)
        {
            if (this.InvokeRequired)
            {
                DVoidInt dvi = RecordFileDownloadFinish;
                this.BeginInvoke(dvi, nTaskID);
                return;
            }

            CmdEventArgs e = new CmdEventArgs();
            e.cmdType = CmdType.RecordFileDownloadFinish;
            e.cmdData = nTaskID;
            _moduleMng.SendCmd2Module(ModuleType.mtReplay, e);
        }

        internal void RecordFileDownloadError(int nTaskID, int nErrorCode)
        {
            if (this.InvokeRequired)
            {
                DVoidIntInt dvii = RecordFileDownloadError;
                this.BeginInvoke(dvii, nTaskID, nErrorCode);
                return;
            }

            CmdEventArgs e = new CmdEventArgs();
            e.cmdType = CmdType.RecordFileDownloadError;
            e.cmdData = nTaskID;
            e.cmdDataEx = nErrorCode;
            _moduleMng.SendCmd2Module(ModuleType.mtReplay, e);
        }

        internal void RecordFileDownloadLinkDisconnect(int nErrorCode)
        {
            if (this.InvokeRequired)
            {
                DVoidInt dvi = RecordFileDownloadLinkDisconnect;
                this.BeginInvoke(dvi, nErrorCode);
                return;
            }

            CmdEventArgs e = new CmdEventArgs();
            e.cmdType = CmdType.RecordFileDownloadLinkDisconnect;
            // A link disconnect has no task ID, yet the error code goes in cmdDataEx, unlike find
            // errors. The Replay handler must read the matching field.
            e.cmdDataEx = nErrorCode;
            _moduleMng.SendCmd2Module(ModuleType.mtReplay, e);
        }

        internal void RecordFileFindError(int nErrorCode)
        {
            if (this.InvokeRequired)
            {
                DVoidInt dvi = RecordFileFindError;
                this.BeginInvoke(dvi, nErrorCode);
                return;
            }

            CmdEventArgs e = new CmdEventArgs();
            e.cmdType = CmdType.RecordFileFindError;
            e.cmdData = nErrorCode;
            _moduleMng.SendCmd2Module(ModuleType.mtReplay, e);
        }

        internal void RecordFileDownloadPrgReport(int nTaskID, int nDownlaodedSize)
        {
            if (this.InvokeRequired)
            {
                DVoidIntInt dvii = RecordFileDownloadPrgReport;
                this.BeginInvoke(dvii, nTaskID, nDownlaodedSize);
                return;
            }

            CmdEventArgs e = new CmdEventArgs();
            e.cmdType = CmdType.RecordFileDownloadPrgReport;
            e.cmdData = nTaskID;
            e.cmdDataEx = nDownlaodedSize;
            _moduleMng.SendCmd2Module(ModuleType.mtReplay, e);
        }

        internal void DBQueryResult(List<DBResult> records, DBQueryType dbT, int mType)
        {
            if (this.InvokeRequired)
            {
                DBQueryResultEventHandler dri = new DBQueryResultEventHandler(DBQueryResult);
                this.BeginInvoke(dri, records, dbT, mType);
                return;
            }

            // A vehicle-info result always updates the cached device record first, whatever the
            // menu flag is. Null records means no row was found. In that case the cached record is
            // left as it is.
            if (dbT == DBQueryType.Vehicle || dbT == DBQueryType.RecordCountDaily)
            {
                if (records != null)
                {
                    VehicleInfo vi = (VehicleInfo)records[0];
                    Device dev = _appManage.DeviceMng.GetDevice(vi.sGUID);
                    // The answer holds line and driver names only: the IDs from the device list stay.
                    vi.LineID = dev.DBVehicleInfo.LineID;
                    vi.DriverID = dev.DBVehicleInfo.DriverID;
                    dev.DBVehicleInfo = vi;
                    dev.DBVehicleInfo.bHaveUpdate = true;
                    if (_frmBallTip != null && _frmBallTip.Dev != null && vi.sGUID == _frmBallTip.Dev.ID)
                    {
                        _frmBallTip.UpdateGUI();
                    }
                }
            }

            if (this._bIsMenuItemVehicleInfo)
            {
                if (dbT == DBQueryType.Vehicle || dbT == DBQueryType.RecordCountDaily)//车辆信息
                {
                    // The menu flag is one-shot. The first vehicle-info result after the menu
                    // request clears it and is shown in the dialog. That result is then not
                    // forwarded to any module.
                    this._bIsMenuItemVehicleInfo = false;
                    string caption = "";
                    if (this._dictStringTable.ContainsKey(this.MenuItemVehicleInfo.Name))
                    {
                        caption = this._dictStringTable[this.MenuItemVehicleInfo.Name];
                    }                   
                    // A null list is how "no record" reaches the dialog. A non-null list is read
                    // from its first element only.
                    if (records == null)
                    {
                        if (this.fvi != null)
                        {
                            this.fvi.OnQueryResultNoRecord();
                        }
                    }
                    else
                    {
                        VehicleInfo vi = (VehicleInfo)records[0];
                        this.fvi.UpdateUI(caption, vi);                    
                    }

                    return;
                }
            }
            

            // SummaryVehicleInfo results only refresh the device cache and are never forwarded.
            // All other results go to the module whose ModuleType value the caller passed as
            // mType.
            if (dbT != DBQueryType.RecordCountDaily)
            {
                CmdEventArgs ceDBResp = new CmdEventArgs();
                ceDBResp.cmdType = CmdType.RESPONSE_DBQUERY;
                ceDBResp.cmdData = records;
                ceDBResp.cmdDataEx = dbT;
                // The receiver reads the rows from cmdData and the query type from cmdDataEx.
                _moduleMng.SendCmd2Module((ModuleType)mType, ceDBResp);
                
            }
        }

        internal void DBQueryErr(DBQueryType dbT, int mType)
        {
            if (this.InvokeRequired)
            {
                DBQueryNoResultEventHandler dqnr = new DBQueryNoResultEventHandler(DBQueryErr);
                this.BeginInvoke(dqnr,dbT,mType);
                return;
            }
            
            // Errors for summary queries are dropped, matching DBQueryResult, which never forwards
            // summary results.
            if (dbT == DBQueryType.RecordCountDaily)
            {
                return;
            }

            CmdEventArgs ceDBResp = new CmdEventArgs();
            ceDBResp.cmdType = CmdType.ERROR_DBQUERY;
            // Only the query type is sent, in cmdDataEx. cmdData is left unset, so receivers must
            // not read rows from it.
            ceDBResp.cmdDataEx = dbT;                
            _moduleMng.SendCmd2Module((ModuleType)mType, ceDBResp);

        }
        
    }
}
