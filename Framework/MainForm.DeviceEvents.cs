#region Using Directives

using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Common;
using Common.View;
using Common.Data;
using Common.Localizable;
using DevComponents.DotNetBar;
using Alarm;
using AppConfig;
using Map;
using Communicate;
using Framework.View;
using static Common.Data.ConstDefine;
using LogManage;
#endregion

namespace Framework
{
    /// <summary>
    /// 主程序窗口类
    /// </summary>
    public partial class MainForm : DevComponents.DotNetBar.Office2007RibbonForm
    {
        #region Methods

        #region NavigateBar Buttons Event

        /// <summary>
        /// 用来处理数据库查询到结果为空的情况。
        /// </summary>
        /// <param name="dbT"></param>
        /// <param name="mType">用来报告mType字段</param>
        internal void DBQueryNoneRecord(DBQueryType dbT, int mType)
        {
            // Callbacks may arrive on worker threads. BeginInvoke re-posts the call to the UI
            // thread without blocking the caller; the same pattern is used by the handlers below.
            if (this.InvokeRequired)
            {
                DBQueryNoResultEventHandler del = new DBQueryNoResultEventHandler(DBQueryNoneRecord);
                this.BeginInvoke(del, dbT, mType);
                return;
            }

            switch (dbT)
            {
                case DBQueryType.Vehicle:
                    // The selected device is looked up again by ID so the flag is set on the
                    // instance held by DeviceMng.
                    if (SelectedDevice != null)
                    {
                        Device tempSelectDev = _appManage.DeviceMng.GetDevice(SelectedDevice.ID);

                        if (tempSelectDev != null)
                            tempSelectDev.DBVehicleInfo.bHaveUpdate = true;
                    }
                    break;

                case DBQueryType.RecordCountDaily:
                    // For RecordCountDaily, mType holds a device number rather than a module type,
                    // padded to the five-digit ID form, e.g. 42 becomes "00042".
                    Device tempDev = _appManage.DeviceMng.GetDevice(mType.ToString("00000"));
                    if (tempDev != null)
                        tempDev.DBVehicleInfo.bHaveUpdate = true;
                    break;

                default:
                    break;
            }

            //车辆信息
            if (_bIsMenuItemVehicleInfo)
            {
                switch (dbT)
                {
                    case DBQueryType.Vehicle:
                    case DBQueryType.RecordCountDaily:
                        _bIsMenuItemVehicleInfo = false;

                        string string_MenuItemVehicleInfo = "车辆信息";
                        if (_dictStringTable.ContainsKey(MenuItemVehicleInfo.Name))
                        {
                            string_MenuItemVehicleInfo = _dictStringTable[MenuItemVehicleInfo.Name];
                        }

                        if (fvi != null)
                        {
                            fvi.OnQueryResultNoRecord();
                        }
                        // While the vehicle-info dialog waits, the empty result goes only to that
                        // dialog, not to any module. The flag is reset, so only the first empty
                        // result is diverted.
                        return;
                    default:
                        break;
                }
            }

            // RecordCountDaily is not forwarded because its mType is a device number, and casting
            // it to ModuleType would address the wrong module.
            if (dbT != DBQueryType.RecordCountDaily)
            {
                CmdEventArgs cmdArg = new CmdEventArgs();
                cmdArg.cmdType = CmdType.DBQueryNoRecordResult;
                cmdArg.cmdDataEx = dbT;

                _moduleMng.SendCmd2Module((Common.ModuleInterface.ModuleType)mType, cmdArg);
            }
        }
        /// <summary>
        /// 视频请求错误
        /// </summary>
        /// <param name="nErrorCode"></param>
        /// <param name="playHandle"></param>
        internal void VedioRequestErr(int nErrorCode, int playHandle)
        {
            // Checked before marshalling, so a disabled option costs no UI-thread post.
            if (!Common.SysConfig.ConfigMng.FunConfig.DeviceVideoRequestFaildHandle)
            {
                return;
            }

            if (this.InvokeRequired)
            {
                DVoidIntInt del = new DVoidIntInt(VedioRequestErr);
                this.BeginInvoke(del, nErrorCode, playHandle);
                return;
            }

            // Hex text in lower case without a "0x" prefix, which is the form of the server
            // error-table keys: 255 gives "ff", and a negative code such as -1 gives "ffffffff".
            string strError = Convert.ToString(nErrorCode, 16).ToString();

            // Text is chosen in this order: server error table, localized format string, then the
            // built-in Chinese text.
            if (LangMng.DictStrTableServerErrCode.ContainsKey(strError))
            {
                strError = LangMng.DictStrTableServerErrCode[strError];
            }
            else if (LangMng.DictStrTableMsg.ContainsKey("errorVedioRequestErr"))
            {
                strError = String.Format(LangMng.DictStrTableMsg["errorVedioRequestErr"], strError);
            }
            else
            {
                strError = String.Format("视频请求失败！错误码：0x{0}", strError);
            }

            CmdEventArgs cmdEventArg = new CmdEventArgs();
            cmdEventArg.cmdType = CmdType.VideoRequstFaild;
            cmdEventArg.cmdData = strError;
            cmdEventArg.cmdDataEx = playHandle;
            // Broadcast to all modules, unlike the other playback reports, which go only to the
            // video module.
            this.BroadcastOrder(cmdEventArg);

            return;
        }
        /// <summary>
        /// 录像回放时，服务器回报当前录像时间
        /// </summary>
        /// <param name="devID">设备ID</param>
        /// <param name="gps">GPS信息</param>
        /// <param name="processTimeSecond">记录时间</param>
        /// <param name="videoLogin">视频登录</param>
        internal void ReportTimeVideoPlayProcess(string devID, GPSInfo gps, int processTimeSecond, int videoLogin)
        {
            if (this.InvokeRequired)
            {
                DReporTimeVideoPlayProcess del = new DReporTimeVideoPlayProcess(ReportTimeVideoPlayProcess);
                this.BeginInvoke(del, devID, gps, processTimeSecond, videoLogin);
                return;
            }

            CmdEventArgs cmdEventArg = new CmdEventArgs();
            cmdEventArg.cmdType = CmdType.TimeVideoPlayProcess;
            cmdEventArg.cmdData = processTimeSecond;
            cmdEventArg.cmdDataEx = gps;
            cmdEventArg.cmdDataReserve = devID;
            // Stored before forwarding; CloseTimeRecordReplay resets it to 0.
            _nVideoLogin = videoLogin;
            _moduleMng.SendCmd2Module(Common.ModuleInterface.ModuleType.mtReplay, cmdEventArg);
            return;
        }
        /// <summary>
        /// 主程序处理时间录象下载进度
        /// </summary>
        /// <param name="datas">接收的数据为：servrNodeID,monitorId,childID,file_ID,playType,process</param>
        internal void ReportTimeVideoDownloadProcess(string[] datas)
        {
            CmdEventArgs cmdEventArg = new CmdEventArgs();
            cmdEventArg.cmdType = CmdType.TimeVideoDownloadProcess;
            cmdEventArg.cmdData = datas;
            _moduleMng.SendCmd2Module(Common.ModuleInterface.ModuleType.mtReplay, cmdEventArg);
            return;
        }
        /// <summary>
        /// 关闭录象回放
        /// </summary>
        internal void CloseTimeRecordReplay(int p)
        {
            //子进程异常终止，关闭相应的窗口播放
            if (InvokeRequired)
            {
                DVoidInt d = CloseTimeRecordReplay;
                BeginInvoke(d, p);
                return;
            }
            _dataTransceiver.CloseTimeRecordReplay(p);
            // Replay is closed, so the stored video login is reset.
            _nVideoLogin = 0;

        }
        /// <summary>
        /// 时间录象播放暂停了，修改工具条上的回放状态
        /// </summary>
        internal void TimeVideoPlayStoped(string devID)
        {
            //包含两部分，系统暂停和播放完成
            if (InvokeRequired)
            {
                DVoidStr d = TimeVideoPlayStoped;
                this.BeginInvoke(d, devID);
                return;

            }
            CmdEventArgs cmdEventArg = new CmdEventArgs();
            cmdEventArg.cmdType = CmdType.TimeVideoPlayStoped;
            cmdEventArg.cmdData = devID;
            _moduleMng.SendCmd2Module(Common.ModuleInterface.ModuleType.mtReplay, cmdEventArg);
            return;
        }
        /// <summary>
        /// 处理时间录象播放状态结束，  回报格式devID,CH,状态，播放开始时间
        /// </summary>
        internal void TimeVideoPlayFinished(string devID)
        {
            if (InvokeRequired)
            {
                DVoidStr d = TimeVideoPlayFinished;
                this.BeginInvoke(d, devID);
                return;
            }
            CmdEventArgs cmdEventArg = new CmdEventArgs();
            cmdEventArg.cmdType = CmdType.TimeVideoPlayFinished;
            cmdEventArg.cmdData = devID;
            _moduleMng.SendCmd2Module(Common.ModuleInterface.ModuleType.mtReplay, cmdEventArg);
            return;
        }
        /// <summary>
        /// 报告视频下载错误
        /// </summary>
        /// <param name="state"></param>
        internal void TimeVideoDownloadErr(string state)
        {
            if (InvokeRequired)
            {
                DVoidStr d = TimeVideoDownloadErr;
                BeginInvoke(d, state);
                return;
            }
            CmdEventArgs aCmd = new CmdEventArgs();
            aCmd.cmdType = CmdType.TimeVideoDownLoadErr;
            aCmd.cmdData = state;
            _moduleMng.SendCmd2Module(Common.ModuleInterface.ModuleType.mtReplay, aCmd);
        }
        /// <summary>
        /// 处理在录象回放时，服务器回报的错误码
        /// </summary>
        /// <param name="devID"></param>
        /// <param name="state"></param>
        internal void TimeVideoReplayErr(string devID, int CH, string state)
        {
            if (InvokeRequired)
            {
                DVoidStrIntStr d = TimeVideoReplayErr;
                BeginInvoke(d, devID, CH, state);
                return;
            }
            CmdEventArgs aCmd = new CmdEventArgs();
            // Receivers read state from cmdData, the device ID from cmdDataEx and the channel from
            // cmdDataReserve; the slot order differs per command type and must match the receiver.
            aCmd.cmdType = CmdType.TimeVideoReplayErr;
            aCmd.cmdData = state;
            aCmd.cmdDataEx = devID;
            aCmd.cmdDataReserve = CH;
            _moduleMng.SendCmd2Module(Common.ModuleInterface.ModuleType.mtReplay, aCmd);
        }
        /// <summary>
        /// 处理串口操作异常
        /// </summary>
        /// <param name="errcode">返回操作的错误码</param>
        /// <param name="devID">串口下挂的设备id</param>
        internal void ComportExp(int errcode, string devID)
        {
            if (InvokeRequired)
            {
                DVoidIntStr d = ComportExp;
                BeginInvoke(d, errcode, devID);
                return;
            }
            CmdEventArgs cmdEventArg = new CmdEventArgs();
            cmdEventArg.cmdType = CmdType.ComPortException;
            cmdEventArg.cmdData = devID;
            cmdEventArg.cmdDataEx = errcode;
            _moduleMng.SendCmd2Module(Common.ModuleInterface.ModuleType.mtDevCtrller, cmdEventArg);
            return;
        }
        /// <summary>
        /// 因为只是通讯模块知道发送到设备指定内容，所以必须等待通讯模块返回信息过后才发送给串口完毕
        /// </summary>
        /// <param name="devID">串口下挂的设备ID</param>
        /// <param name="data">发送给设备的数据</param>
        /// <param name="lenght">数据长度</param>
        internal void ComPortSendDataBack(string devID, byte[] data, int lenght)
        {
            if (InvokeRequired)
            {
                DComPortSendDataBack d = ComPortSendDataBack;
                BeginInvoke(d, devID, data, lenght);
                return;
            }
            // The data goes in cmdData, the length in cmdDataEx and the device ID in
            // cmdDataReserve.
            CmdEventArgs cmdEventArg = new CmdEventArgs();
            cmdEventArg.cmdType = CmdType.ComPortSendDataBack;
            cmdEventArg.cmdDataEx = lenght;
            cmdEventArg.cmdData = data;
            cmdEventArg.cmdDataReserve = devID;
            _moduleMng.SendCmd2Module(Common.ModuleInterface.ModuleType.mtDevCtrller, cmdEventArg);
            return;
        }
        /// <summary>
        /// 发送文本成功
        /// </summary>
        /// <param name="devID"></param>
        internal void SendTextSuccessful(string devID)
        {
            if (InvokeRequired)
            {
                DVoidStr d = SendTextSuccessful;
                BeginInvoke(d, devID);
                return;
            }
            CmdEventArgs cmdEventArg = new CmdEventArgs();
            cmdEventArg.cmdType = CmdType.SendTextSuccess;
            cmdEventArg.cmdData = devID;

            _moduleMng.SendCmd2Module(Common.ModuleInterface.ModuleType.mtDevCtrller, cmdEventArg);
        }
        /// <summary>
        /// 发送文件失败
        /// </summary>
        /// <param name="devID"></param>
        internal void SendTextFailed(string devID)
        {
            if (InvokeRequired)
            {
                DVoidStr d = SendTextFailed;
                BeginInvoke(d, devID);
                return;
            }
            CmdEventArgs cmdEventArg = new CmdEventArgs();
            cmdEventArg.cmdType = CmdType.SendTextFailed;
            cmdEventArg.cmdData = devID;
            _moduleMng.SendCmd2Module(Common.ModuleInterface.ModuleType.mtDevCtrller, cmdEventArg);
        }
        /// <summary>
        /// 打开串行接口成功
        /// </summary>
        /// <param name="devID"></param>
        internal void ComportOpenSuceess(string devID)
        {
            if (InvokeRequired)
            {
                DVoidStr d = ComportOpenSuceess;
                BeginInvoke(d, devID);
                return;
            }
            CmdEventArgs cmdEventArg = new CmdEventArgs();
            cmdEventArg.cmdType = CmdType.ComPortOpenSuccess;
            cmdEventArg.cmdData = devID;
            _moduleMng.SendCmd2Module(Common.ModuleInterface.ModuleType.mtDevCtrller, cmdEventArg);
        }

        internal void OnImageFileFound(string devID, Server_ImageFileInfo[] files)
        {
            if (InvokeRequired)
            {
                ImageFileFindResponeEventHandler duv = OnImageFileFound;
                BeginInvoke(duv, devID, files);
                return;
            }

            CmdEventArgs cmdEventArg = new CmdEventArgs();

            cmdEventArg.cmdType = CmdType.ImageFileFound;
            cmdEventArg.cmdData = files;
            cmdEventArg.cmdDataEx = devID;

            _moduleMng.SendCmd2Module(Common.ModuleInterface.ModuleType.mtReplay, cmdEventArg);
        }

        internal void ImageFileDownloadPrgReport(int nTaskID, int nDownloadedSize)
        {
            if (InvokeRequired)
            {
                DVoidIntInt duv = ImageFileDownloadPrgReport;
                BeginInvoke(duv, nTaskID, nDownloadedSize);
                return;
            }

            CmdEventArgs cmdEventArg = new CmdEventArgs();

            cmdEventArg.cmdType = CmdType.ImageFileDownloadPrgReport;
            cmdEventArg.cmdData = nTaskID;
            cmdEventArg.cmdDataEx = nDownloadedSize;

            _moduleMng.SendCmd2Module(Common.ModuleInterface.ModuleType.mtReplay, cmdEventArg);
        }

        internal void ImageDownloadFaild(int taskID, int errcode)
        {
            if (InvokeRequired)
            {
                DVoidIntInt duv = ImageDownloadFaild;
                BeginInvoke(duv, taskID, errcode);
                return;
            }

            CmdEventArgs cmdEventArg = new CmdEventArgs();

            cmdEventArg.cmdType = CmdType.ImageDownLoadFailed;
            cmdEventArg.cmdData = taskID;
            cmdEventArg.cmdDataEx = errcode;

            _moduleMng.SendCmd2Module(Common.ModuleInterface.ModuleType.mtReplay, cmdEventArg);
        }

        internal void ImageQueryFaild(int errcode)
        {
            if (InvokeRequired)
            {
                DVoidInt duv = ImageQueryFaild;
                BeginInvoke(duv, errcode);
                return;
            }

            CmdEventArgs cmdEventArg = new CmdEventArgs();

            cmdEventArg.cmdType = CmdType.ImageQueryFailed;
            cmdEventArg.cmdData = errcode;

            _moduleMng.SendCmd2Module(Common.ModuleInterface.ModuleType.mtReplay, cmdEventArg);
        }

        internal void ImageDownloadSuccess(int taskID)
        {
            if (InvokeRequired)
            {
                DVoidInt duv = ImageDownloadSuccess;
                BeginInvoke(duv, taskID);
                return;
            }
            CmdEventArgs cmdEventArg = new CmdEventArgs();
            cmdEventArg.cmdType = CmdType.ImageDownLoadSuccess;
            cmdEventArg.cmdData = taskID;
            _moduleMng.SendCmd2Module(Common.ModuleInterface.ModuleType.mtReplay, cmdEventArg);
            // Both the video module and the charting module (the log module's driving and school-bus
            // photos) are told about a finished download.
            _moduleMng.SendCmd2Module(Common.ModuleInterface.ModuleType.mtLogManage, cmdEventArg);
        }

        internal void ImageSnapFaild(int taskID, int errcode)
        {
            if (InvokeRequired)
            {
                DVoidIntInt duv = ImageSnapFaild;
                BeginInvoke(duv, taskID, errcode);
                return;
            }
            // Without a localized text, the fallback text carries the _dictDevSnapTask entry for
            // taskID, or nothing for an unknown task.
            ShowStateMsg(LangMng.DictStrTableMsg.ContainsKey("DevSnapFailded")?LangMng.DictStrTableMsg["DevSnapFailded"]:"抓拍失败 " + (_dictDevSnapTask.ContainsKey(taskID) ? _dictDevSnapTask[taskID] : ""));
        }

        internal void ImageSnapSuccess(int taskID)
        {
            if (InvokeRequired)
            {
                DVoidInt duv = ImageSnapSuccess;
                BeginInvoke(duv, taskID);
                return;
            }

            ShowStateMsg(LangMng.DictStrTableMsg.ContainsKey("DevSnapSucess") ? LangMng.DictStrTableMsg["DevSnapSucess"] : "抓拍成功 " + (_dictDevSnapTask.ContainsKey(taskID) ? _dictDevSnapTask[taskID] : ""));
        }

        /// <summary>
        /// 设备上下线报告
        /// </summary>
        /// <param name="sDeviceID">设备ID</param>
        /// <param name="nOperateType">操作类型</param>
        /// <param name="data"></param>
        internal void LineReport(string sDeviceID, int nOperateType, object data)
        {
            if (InvokeRequired)
            {
                DStrIntObj duv = LineReport;
                BeginInvoke(duv, sDeviceID, nOperateType, data);
                return;
            }

            CmdEventArgs cmdEventArgs = new CmdEventArgs();
            cmdEventArgs.cmdType = CmdType.DBConfigChanged;
            // The receiver reads the array by position: device ID, operation type, data.
            cmdEventArgs.cmdData = new object[] { sDeviceID, nOperateType, data };

            _moduleMng.SendCmd2Module(Common.ModuleInterface.ModuleType.mtDevCtrller, cmdEventArgs);
        }
        /// <summary>
        /// 云台错误的处理
        /// </summary>
        /// <param name="errCode"></param>
        internal void PTZReport(int errCode)
        {
            if (this.InvokeRequired)
            {
                DVoidInt del = new DVoidInt(PTZReport);
                this.BeginInvoke(del, errCode);
                return;
            }
            string strErr = CommonHelper.ParseErrcode(errCode);

            MsgBox.ErrorSingle(strErr, strErr);

            _ptzCtrl.ShowMsg("");
        }

        /// <summary>
        /// 设备下线回调函数
        /// </summary>
        /// <param name="sDeviceID"></param>
        internal void OnDeviceOffline(string sDeviceID)
        {
            if (this.InvokeRequired)
            {
                DVoidStr del = OnDeviceOffline;
                this.BeginInvoke(del, sDeviceID);
                return;
            }

            // Unknown device IDs are ignored: no event, tip or broadcast.
            Device offlineDevice = DeviceManage.DictAllDev.ContainsKey(sDeviceID) ? DeviceManage.DictAllDev[sDeviceID] : null;

            if (offlineDevice == null)
            {
                return;
            }

            // Subscribers are notified before modules receive the broadcast.
            CommonEvent.DeviceOfflineTrigger(sDeviceID);

            if (Common.SysConfig.ConfigMng.FunConfig.DevOnOffNotify)
            {
                string string_OfflineInfo = LangMng.DictStrTableMsg.ContainsKey("infoOffline") ? LangMng.DictStrTableMsg["infoOffline"] : "离线";
                MsgBox.TipBox(offlineDevice.Name + "\n" + string_OfflineInfo, true, 5000);
            }


            CmdEventArgs lineArg = new CmdEventArgs();
            lineArg.cmdType = CmdType.VideoOnDeviceOffline;
            lineArg.cmdData = sDeviceID;

            this.BroadcastOrder(lineArg);

            //对讲的处理
            if (_deviceAudioTalk != null && bIsTalking && sDeviceID == _deviceAudioTalk.ID)
            {
                _dataTransceiver.StartAudioTalk(sDeviceID, false);
                this.labeAudioTalknfo.Text = "";
                bIsTalking = false;
                _deviceAudioTalk.Talking = false;
                _deviceAudioTalk = null;
                if (_dictStringTable.ContainsKey("StartTalk"))
                {
                    this.menuItemAudioTalk.Text = _dictStringTable["StartTalk"];
                }
                else
                {
                    this.menuItemAudioTalk.Text = "Start Talk";
                }
            }

            if (_frmDevTalkRequest != null)
            {
                if (_frmDevTalkRequest.DevID == sDeviceID)
                {
                    _frmDevTalkRequest.DevOffline();
                }
            }
            if (offlineDevice.RecordingAlarm)
            {
                //告警录像停止
                _dataTransceiver.StopDevRecord(offlineDevice.ID, 15, 2);
                // The channel alarm-recording flags are cleared locally right after the stop
                // request, without waiting for any reply.
                for (int i = 0; i < offlineDevice.ListCH.Count; i++)
                {
                    offlineDevice.ListCH[i].RecordingAlarm = false;
                }
            }

            if (offlineDevice.RecordingNormal)
            {
                //普通录像停止
                _dataTransceiver.StopDevRecord(offlineDevice.ID, 15, 1);
                // The normal-recording flags are cleared the same way, independent of the
                // alarm-recording branch above.
                for (int i = 0; i < offlineDevice.ListCH.Count; i++)
                {
                    offlineDevice.ListCH[i].RecordingNormal = false;
                }
            }

            if ((_ucDevPosMsg != null) && Common.SysConfig.ConfigMng.FunConfig.UpdateDevDetail)
            {
                _ucDevPosMsg.OnDevOffline(sDeviceID);
            }
        }

        /// <summary>
        /// 设备上线回调函数
        /// </summary>
        /// <param name="sDeviceID"></param>
        internal void OnDeviceOnline(string sDeviceID)
        {
            if (this.InvokeRequired)
            {
                DVoidStr del = OnDeviceOnline;
                this.BeginInvoke(del, sDeviceID);
                return;
            }

            if (DeviceManage.DictAllDev.ContainsKey(sDeviceID))
            {
                CommonEvent.DeviceOnlineTrigger(sDeviceID);

                Device onlineDevice = DeviceManage.DictAllDev[sDeviceID];

                // Playback is resumed only when the option is on, the device was playing and the
                // last frame is not being kept. Each channel still marked Playing is reopened
                // through its node.
                if (Common.SysConfig.ConfigMng.FunConfig.ResumeVideoDevOnline && onlineDevice.Playing && !Common.SysConfig.ConfigMng.FunConfig.KeepLastFrame)
                {
                    for (int i = 0; i < onlineDevice.ListCH.Count; i++)
                    {
                        if (onlineDevice.ListCH[i].Playing)
                        {
                            CmdEventArgs cmdArg = new CmdEventArgs();
                            cmdArg.cmdType = CmdType.CMD_TreeNode_DBClick;
                            cmdArg.cmdData = onlineDevice.ListCH[i].Node;
                            this.BroadcastOrder(cmdArg);
                        }
                    }
                }

                if (Common.SysConfig.ConfigMng.FunConfig.DevOnOffNotify)
                {
                    string string_Info = LangMng.DictStrTableMsg.ContainsKey("infoOnline") ? LangMng.DictStrTableMsg["infoOnline"] : "上线";
                    MsgBox.TipBox(onlineDevice.Name + "\n" + string_Info, true, 5000);
                }


                if ((_ucDevPosMsg != null) && Common.SysConfig.ConfigMng.FunConfig.UpdateDevDetail)
                {
                    _ucDevPosMsg.OnDevOnline(sDeviceID);
                }
            }
        }

        private void ExecuteAlarmTactic(AlarmInfo alarmInfo)
        {
            try
            {
                try
                {
                    // Every path through the try reaches the finally, so each WaitOne is matched
                    // by one ReleaseMutex. RemoveAlarm takes the same lock again from this thread,
                    // which works only because the lock is re-entrant, as System.Threading.Mutex
                    // is.
                    _MutexForAlarm.WaitOne();
                    Common.SysConfig.AlarmCfgItem aci = alarmInfo.AlarmAction;
                    // A logout alarm clears this device's linkage first; processing of the alarm
                    // still continues below.
                    if (aci.bRemoveWhenOffline)
                    {
                        if (alarmInfo.eAlarmType == Common.Data.AlarmType.AlarmType_Device_offLink)
                        {
                            RemoveAlarm(alarmInfo.Device);
                        }
                    }

                    //布控区域告警
                    if (Common.SysConfig.AlarmConfig.Config.Enable && aci.bEnable && !_alarmRemoving)
                    {
                        // Linkage runs only while the central or map module is the active one.
                        if (_moduleMng.ActiveModule.ModuleType == Common.ModuleInterface.ModuleType.mtVideo || _moduleMng.ActiveModule.ModuleType == Common.ModuleInterface.ModuleType.mtMapGis)
                        {
                            if (aci.bTTS)
                            {
                                CommonHelper.TTSRun(true, string.Format("设备{0}发生{1}告警", alarmInfo.Device.Name, CommonHelper.GetAlarmDesc(alarmInfo.eAlarmType)));
                            }
                            // Fence, temporary-area and speed-change alarms only clear the
                            // device's existing linkage and return; they never start sound, video
                            // or map flashing.
                            if (alarmInfo.eAlarmType == Common.Data.AlarmType.AlarmDev_Tmp_Besides || alarmInfo.eAlarmType == Common.Data.AlarmType.AlarmDev_Tmp_In ||
                                alarmInfo.eAlarmType == Common.Data.AlarmType.AlarmType_Bounder_OutOfRange || alarmInfo.eAlarmType == Common.Data.AlarmType.AlarmType_Bounder_Reset || alarmInfo.eAlarmType == Common.Data.AlarmType.AlarmSpeedChanged)
                            {
                                RemoveAlarm(alarmInfo.Device);
                                return;
                            }

                            CmdEventArgs eventArg = new CmdEventArgs();

                            if (aci != null && alarmInfo.Device != null)
                            {
                                #region 联动执行
                                string strTips = string.Format(_dictStringTable.ContainsKey(cnsAlarmActionTipInfoKey) ? _dictStringTable[cnsAlarmActionTipInfoKey] :
                                                    "设备:{0}发生了{1}告警,正在执行告警联动..", alarmInfo.sDeviceName, alarmInfo.GetAlarmDesc(false));

                                if (aci.bOpenSound || aci.bOpenVideo || aci.bMapWink)
                                {
                                    // A device gets at most one running linkage. Further alarms
                                    // for it are ignored until RemoveAlarm takes its ID out of
                                    // _AlarmExeDevs.
                                    if (_AlarmExeDevs.ContainsKey(alarmInfo.Device.ID))
                                    {
                                        return;
                                    }

                                    _AlarmExeDevs.Add(alarmInfo.Device.ID, alarmInfo.Device);

                                    // Only one alarm sound plays at a time. _PlaySoundDev records
                                    // the owning device, so only clearing that device (or clearing
                                    // all) stops it.
                                    if (aci.bOpenSound && !_bPlayAlarmSound)
                                    {
                                        if (File.Exists(aci.SoundFile))
                                        {
                                            try
                                            {
                                                string strSoundFile = aci.SoundFile;

                                                _soundPlayer.sFileName = strSoundFile;
                                                _soundPlayer.Play();

                                                _bPlayAlarmSound = true;
                                                _PlaySoundDev = alarmInfo.Device;
                                            }
                                            catch (Exception) { }
                                        }
                                    }

                                    if (aci.bOpenVideo && !_PlayVideoDevs.ContainsKey(alarmInfo.Device.ID))
                                    {
                                        FormAlarmVideo fav = new FormAlarmVideo();

                                        #region 打开视频的窗口

                                        // The grid side is the channel count's square root rounded
                                        // up, so every channel gets a cell. For example, 5
                                        // channels give sqrt 2.236, a side of 3 and 9 windows; 4
                                        // channels give a side of 2 and 4 windows; 0 channels give
                                        // 0 windows.
                                        double nRowNum = Math.Sqrt(alarmInfo.Device.nChannelCount);
                                        int nWinNum = nRowNum % 1 == 0 ? (int)nRowNum : (int)nRowNum + 1;

                                        fav.WinNum = nWinNum * nWinNum;
                                        fav.Device = alarmInfo.Device;
                                        fav.AlarmCfg = alarmInfo.AlarmAction;
                                        fav.AutoRecord = aci.bAutoRecord;

                                        fav.VideoClosed += new DAlarmVideoClosed(fav_VideoClosed);
                                        fav.TopMost = true;
                                        #endregion

                                        // When video is the only linkage, closing the window
                                        // clears the alarm itself. With sound or map flashing also
                                        // active, the alarm stays until it is cleared some other
                                        // way.
                                        fav.NeedRemoveAlarmAfterClosed = (!aci.bMapWink && !aci.bOpenSound);
                                        fav.AlarmType = alarmInfo.eAlarmType;
                                        fav.Show();
                                        _PlayVideoDevs.Add(alarmInfo.Device.ID, fav);
                                    }

                                    if (aci.bMapWink)
                                    {
                                        eventArg.cmdType = CmdType.AlarmWink;
                                        eventArg.cmdData = alarmInfo.Device;
                                        eventArg.cmdDataEx = alarmInfo;
                                        try
                                        {
                                            BroadcastOrder(eventArg);
                                        }
                                        catch (Exception) { }
                                    }

                                    // While any linkage runs, the device tree is locked and
                                    // grayed, and "process all alarms" is enabled.
                                    _bIsAlarmTaticExe = true;

                                    DevTreeEnable(false);

                                    this.btniProcessAllAlarm.Enabled = true;
                                }
                                #endregion
                            }
                        }
                    }
                }
                catch (Exception) { }
            }
            finally
            {
                _MutexForAlarm.ReleaseMutex();
            }
        }

        void fav_VideoClosed(object dev, AlarmVideoCloseEventArg e)
        {
            try
            {
                try
                {
                    _MutexForAlarm.WaitOne();
                    // The device comes from the event argument, not from the sender.
                    Device device = e.AlarmDevice;

                    // The entry may already be gone if RemoveAlarm closed this window itself; in
                    // that case nothing more is done.
                    if (_PlayVideoDevs.ContainsKey(device.ID))
                    {
                        _PlayVideoDevs.Remove(device.ID);

                        if (e.NeedRemoveAlarm)
                        {
                            RemoveAlarm(device);
                        }
                    }
                }
                catch (Exception) { }
            }
            finally
            {
                _MutexForAlarm.ReleaseMutex();
            }
        }

        /// <summary>
        /// 清除告警，如果是对设备清除，还要通知视频关闭
        /// </summary>
        /// <param name="dev">要清除告警的设备，如果是null则清除所有</param>
        private void RemoveAlarm(Device dev)
        {
            try
            {
                try
                {
                    _MutexForAlarm.WaitOne();
                    // Nothing is done, and nothing is broadcast, unless a linkage is running.
                    if (_bIsAlarmTaticExe)
                    {

                        labelOpInfo.Text = string.Empty;
                        labelOpInfo.ForeColor = Color.White;

                        CmdEventArgs eventArgs = new CmdEventArgs();

                        if (dev == null)
                        {
                            #region 关闭所有地图布控告警

                            if (_bPlayAlarmSound)
                            {
                                try
                                {
                                    _soundPlayer.Stop();
                                    _PlaySoundDev = null;
                                    _bPlayAlarmSound = false;
                                }
                                catch (Exception) { }
                            }

                            foreach (FormAlarmVideo fav in _PlayVideoDevs.Values)
                            {
                                fav.CloseQuiet();
                            }

                            _PlayVideoDevs.Clear();

                            eventArgs.cmdType = CmdType.StopMapWink;

                            // The devices are copied into a new dictionary because _AlarmExeDevs
                            // is cleared further down; receivers of StopMapWink keep the full set
                            // of devices whose map flashing must stop.
                            Dictionary<string, Device> m_AlarmExeDevs = new Dictionary<string, Device>();
                            foreach (Device m_Dev in _AlarmExeDevs.Values)
                            {
                                m_AlarmExeDevs.Add(m_Dev.ID, m_Dev);
                            }

                            eventArgs.cmdData = m_AlarmExeDevs;

                            _bIsAlarmTaticExe = false;
                            DevTreeEnable(true);
                            this.btniProcessAllAlarm.Enabled = false;
                            _AlarmExeDevs.Clear();

                            #endregion
                        }
                        else
                        {
                            #region 关闭指定设备的地图布控状态

                            // A device without a running linkage is left alone and no
                            // StopDevMapWink is sent.
                            if (!_AlarmExeDevs.ContainsKey(dev.ID))
                            {
                                return;
                            }

                            _AlarmExeDevs.Remove(dev.ID);

                            if (_bPlayAlarmSound && _PlaySoundDev != null && _PlaySoundDev.ID == dev.ID)
                            {
                                try
                                {
                                    _soundPlayer.Stop();
                                    _PlaySoundDev = null;
                                    _bPlayAlarmSound = false;
                                }
                                catch (Exception) { }
                            }

                            if (_PlayVideoDevs.ContainsKey(dev.ID))
                            {
                                _PlayVideoDevs[dev.ID].CloseQuiet();
                                _PlayVideoDevs.Remove(dev.ID);
                            }

                            // The tree and "process all" button return to normal only when the
                            // last device's linkage is cleared.
                            if (_AlarmExeDevs.Count == 0)
                            {
                                _bIsAlarmTaticExe = false;
                                DevTreeEnable(true);

                                this.btniProcessAllAlarm.Enabled = false;
                            }

                            eventArgs.cmdType = CmdType.StopDevMapWink;
                            eventArgs.cmdData = dev;

                            #endregion
                        }

                        // Broadcast only after local state is updated, so modules see the alarm
                        // already cleared.
                        BroadcastOrder(eventArgs);
                    }
                }
                catch (Exception) { }
            }
            finally
            {
                _MutexForAlarm.ReleaseMutex();
            }
        }

        private void btniCancelAlarm_ExpandChange(object sender, EventArgs e)
        {
            // Keeps the check mark in step with the saved setting each time the menu expands.
            btniEnableAlarm.Checked = Common.SysConfig.AlarmConfig.Config.Enable;
        }

        private void btniEnableAlarm_CheckedChanged(object sender, EventArgs e)
        {
            Common.SysConfig.AlarmConfig.Config.Enable = btniEnableAlarm.Checked;
            Common.SysConfig.AlarmConfig.SaveConfig();
        }

        private void btniCancelAlarm_Click(object sender, EventArgs e)
        {
            try
            {
                CommonHelper.TTSRun(false, "");
                //右键取消所有门限和轨迹告警
                btniProcessAllAlarm.Enabled = false;
                // Set before RemoveAlarm(null) so alarms handled during and after the clearing are
                // suppressed; the timer below lifts this after 2000 ms.
                _alarmRemoving = true;

                RemoveAlarm(null);

                if (_timerForRemoveAlarm == null)
                {
                    // Created once and reused on later clicks.
                    _timerForRemoveAlarm = new System.Windows.Forms.Timer();
                    _timerForRemoveAlarm.Interval = 2000;
                    _timerForRemoveAlarm.Tick += new EventHandler(_timerForRemoveAlarm_Tick);
                }
                _timerForRemoveAlarm.Enabled = true;
            }
            catch (Exception ex)
            {
                MsgBox.Error(ex.Message);
            }
        }

        private void _timerForRemoveAlarm_Tick(object sender, EventArgs e)
        {
            // One-shot: the timer disables itself on its first tick, so the suppression lasts one
            // interval.
            _timerForRemoveAlarm.Enabled = false;
            _alarmRemoving = false;
        }

        private void btniEnableAlarm_Click(object sender, EventArgs e)
        {
            // Toggling Checked raises CheckedChanged, which saves the setting. Turning alarms off
            // also stops speech.
            btniEnableAlarm.Checked = !btniEnableAlarm.Checked;

            if (!btniEnableAlarm.Checked)
                CommonHelper.TTSRun(false, "");
        }

        private void DevTreeEnable(bool enable)
        {
            deviceTree.Enabled = enable;
            // Gray marks the tree as locked while an alarm linkage runs.
            if (enable)
                deviceTree.BackColor = MVSColor.Normal;
            else
                deviceTree.BackColor = Color.Gray;
        }

        #endregion 告警

        /// <summary>
        /// 完成录像的下载
        /// </summary>
        internal void TimeRecordDownloadFinished()
        {
            if(this.InvokeRequired)
            {
               MethodInvoker dfinished = TimeRecordDownloadFinished;
               this.BeginInvoke(dfinished);
               return;
            }
            CmdEventArgs aCmd = new CmdEventArgs();
            aCmd.cmdType = CmdType.TimeVideoDownLoadFinished;

            _moduleMng.SendCmd2Module(Common.ModuleInterface.ModuleType.mtReplay, aCmd);
             
        }
        #endregion

    }
}
