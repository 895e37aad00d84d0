using System;
using System.Windows.Forms;
using System.IO;
using System.Resources;
using System.Collections.Generic;
using Aga;
using Aga.Controls.Tree.NodeControls;
using Aga.Controls.Tree;
using DevComponents.DotNetBar;
using Common;
using Common.View;
using Common.SysConfig;
using Common.Localizable;
using Common.ModuleInterface;
using Framework.View;
using TreeViewEx;
using Common.Data;

namespace Framework
{
    /// <summary>
    /// 界面总体使用的DotNetBar控件： ButtonItem, RibbonForm, PanelEx(RibbonPanel)
    ///                              RibbonTabItem(RibbonTabItemGroup), RibbonControl, Expandablepanel(InnerPanel)
    /// </summary>
    public partial class MainForm : Office2007RibbonForm
    {
        internal void VideoFlowReport(int videoHandle, int flow)
        {
            // Callbacks from other threads are posted to the UI thread with BeginInvoke and return
            // at once without waiting. The arguments are carried in the object array.
            if (this.InvokeRequired)
            {
                DVoidIntInt d = new DVoidIntInt(VideoFlowReport);
                this.BeginInvoke(d, new object[] { videoHandle, flow });
                return;
            }

            CmdEventArgs cmdEvent = new CmdEventArgs();
            cmdEvent.cmdType = CmdType.VideoOnFluxCount;
            cmdEvent.cmdData = (object)videoHandle;
            cmdEvent.cmdDataEx = (object)flow;
            // Uses the SendCmd2Module overload without a target module type, unlike the replay and
            // e-lock commands.
            _moduleMng.SendCmd2Module(cmdEvent);
        }

        /// <summary>
        /// 开始设备 devID 的拓扑图 CH 通道的视频。 CH 的格式是： 1245678
        /// </summary>
        /// <param name="devID"></param>
        /// <param name="CH"></param>
        private void StartRealVideo(string devID, string CH)
        {
            // Only online devices are handled, and their channel count bounds the digits parsed
            // below.
            if (!DeviceManage.DictOnlineDevs.ContainsKey(devID))
                return;

            // Each character of CH is one channel number. Duplicates, 0 and numbers above
            // nChannelCount are dropped. With CH "1245678" and 4 channels, listCh becomes 1, 2, 4.
            List<int> listCh = new List<int>();
            char[] arrchs = new char[CH.Length];
            CH.CopyTo(0, arrchs, 0, CH.Length);
            try
            {
                for (int n = 0; n < arrchs.Length; ++n)
                {
                    // A non-digit character makes int.Parse throw. The catch ends parsing there,
                    // but the channels already added are kept.
                    int c = int.Parse(arrchs[n].ToString());
                    if (!listCh.Contains(c) &&
                        c > 0 && c <= DeviceManage.DictOnlineDevs[devID].nChannelCount)
                    {
                        listCh.Add(c);
                    }
                }
            }
            catch (System.Exception)
            {
            }

            if (listCh.Count < 1)
                return;

            // Searches from the first root node of the device tree. Only the first match is used.
            _findWrapper.ContainFind(
                deviceTree.Nodes[0] as TreeViewEx.TreeNodeEx,
                devID,
                KeyWordType.Object_ID
                );
            TreeNodeEx node = (_findWrapper.listFindResult.Count > 0) ? _findWrapper.listFindResult[0] : null;
            if (node == null)
                return;

            // Child nodes are indexed from 0 and channel numbers from 1, so child nCH is channel
            // nCH + 1. Listed channels beyond the node's child count are never opened.
            for (int nCH = 0; nCH < node.Nodes.Count; ++nCH)
            {
                if (listCh.Contains(nCH + 1))
                {
                    CmdEventArgs cmdEvent = new CmdEventArgs();
                    cmdEvent.cmdType = CmdType.CMD_TreeNode_DBClick;
                    cmdEvent.cmdData = node.Nodes[nCH];

                    this.BroadcastOrder(cmdEvent);
                }
            }
        }

        /// <summary>
        /// 处理设备发送过来的定位数据
        /// </summary>
        /// <param name="sDeviceID"></param>
        /// <param name="gpsInfo"></param>
        internal void ReceiveGpsData(string sDeviceID, GPSInfo gpsInfo)
        {
            // This method does not switch to the UI thread. Any failure, including a bad Direction
            // string, is shown through MsgBox.Exp instead of being thrown to the caller.
            try
            {
                // Positions from unknown or offline devices are dropped before any export.
                if (!DeviceManage.DictAllDev.ContainsKey(sDeviceID) || // 没找到设备
                    DeviceManage.DictAllDev[sDeviceID].DeviceState == DeviceState.offline)   //无效数据
                {
                    return;
                }

                // The export line takes its fields from the device's stored GPSInfo, not from the
                // gpsInfo argument. The OEM line further down uses the argument.
                GPSInfo gps = DeviceManage.DictAllDev[sDeviceID].GPSInfo;
                if (ConfigMng.FunConfig.GPSInfoExport.ExportEnable)
                {
                    string txt = string.Format("{0},{1},{2},{3},{4},{5},{6},{7},{8},{9},{10},{11}",
                         sDeviceID,
                         gps.Time, gps.Lng, gps.Lat, gps.Speed,
                         gps.SatelliteNum, gps.Direction,
                         gps.CarWinker, gps.AccStatus, gps.Brake, gps.Elevation, gps.Temperature
                        );

                    if (ConfigMng.FunConfig.GPSInfoExport.Mode == GPSExportMode.Device)
                    {
                        // 以设备为单位，写入单独的文件
                        Device device = DeviceManage.DictAllDev[sDeviceID];
                        device.AddStrForWriteTxt(txt);
                    }
                    else if (ConfigMng.FunConfig.GPSInfoExport.Mode == GPSExportMode.Time)
                    {
                        // The same writer serves both outputs. Interval and path are set again
                        // before each AddInfo, so this export and the device info file below each
                        // use their own settings.
                        _writeDevInfo.WriteInterval = ConfigMng.FunConfig.GPSInfoExport.Interval;
                        // One folder per calendar day: year, then month and day padded to two
                        // digits. The folder is created on first use.
                        _writeDevInfo.StorePath = string.Format(@"{0}\{1}{2}{3}",
                                                          CommonHelper.sDevGpsInfoPathTime,
                                                          DateTime.Now.Year,
                                                          DateTime.Now.Month.ToString("00"),
                                                          DateTime.Now.Day.ToString("00"));
                        if (!Directory.Exists(_writeDevInfo.StorePath))
                        {
                            Directory.CreateDirectory(_writeDevInfo.StorePath);
                        }
                        _writeDevInfo.AddInfo(txt, null);
                    }
                }

                // The device info file is written only when enabled and only for devices listed in
                // _dictOEMDevs.
                if (!ConfigMng.FunConfig.WriteDevInfoTxtEnable ||       // 不写
                    !_dictOEMDevs.ContainsKey(sDeviceID)                // 外观信息中没有
                    )
                {
                    return;
                }

                // 更新设备信息
                _writeDevInfo.WriteInterval = 30;
                _writeDevInfo.StorePath = ConfigMng.FunConfig.Paths.DevInfoTxtPath;
                // double.Parse uses the current culture and throws on text that is not a number.
                double nDir = double.Parse(gpsInfo.Direction);
                // Rounds the direction half up: 12.5 gives 13 and 12.4 gives 12.
                int roundDir = ((int)(nDir + 0.5) > (int)nDir) ? ((int)nDir + 1) : (int)nDir;
                // The last three fields are always 0, "T" and 0.
                string sInfo = String.Format("{0},{1},{2},{3},{4},{5},{6},{7},{8},{9},{10},{11},{12}",
                    _dictOEMDevs[sDeviceID].Area,
                    _dictOEMDevs[sDeviceID].Company,
                    _dictOEMDevs[sDeviceID].PlateNum,
                    _dictOEMDevs[sDeviceID].CarColor,
                    _dictOEMDevs[sDeviceID].CarType,
                    gpsInfo.Time,
                    gpsInfo.Lng,
                    gpsInfo.Lat,
                    gpsInfo.Speed,
                    roundDir,
                    0,
                    "T",
                    0
                    );
                _writeDevInfo.AddInfo(sInfo, null);
            }
            catch (System.Exception ex)
            {
                MsgBox.Exp(ex, true);
            }
        }

        /// <summary>
        /// 处理设备的录像传输，目前主要用于通用报警录像的写入
        /// </summary>
        /// <param name="sDeviceID"></param>
        /// <param name="nOperateType"></param>
        /// <param name="data"></param>
        internal void DevRecord(string sDeviceID, int nOperateType, int data)
        {
            if (this.InvokeRequired)
            {
                DVoidStrIntInt d = new DVoidStrIntInt(DevRecord);
                this.BeginInvoke(d, new object[] { sDeviceID, nOperateType, data });
                return;
            }

            // Events for unknown devices are ignored.
            Device device = DeviceManage.DictAllDev.ContainsKey(sDeviceID) ? DeviceManage.DictAllDev[sDeviceID] : null;
            if (device == null)
            {
                return;
            }

            switch (nOperateType)
            {
                // 开始传输
                case 49:
                    {
                        break;
                    }
                // 传输失败
                case 48:
                    {
                        break;
                    }
                // 传输成功
                case 51:
                    {
                        break;
                    }
            }
        }

        /// <summary>
        /// 设备重启
        /// </summary>
        /// <param name="sDeviceID"></param>
        /// <param name="type"></param>
        /// <param name="data"></param>
        internal void DeviceRestartReport(string sDeviceID, int type, int data)
        {
            if (this.InvokeRequired)
            {
                DVoidStrIntInt d = new DVoidStrIntInt(DeviceRestartReport);
                this.BeginInvoke(d, new object[] { sDeviceID, type, data });
                return;
            }

            switch (type)
            {
                case 28:
                    {
                        break;
                    }
            }
        }

        internal void OnWifiRecordFileFindRespone(Common.Data.NV_Client_Business_AutoDownloadFileInfo[] files)
        {
            if (this.InvokeRequired)
            {
                WifiRecordQueryResultEventHandler d = new WifiRecordQueryResultEventHandler(OnWifiRecordFileFindRespone);
                this.BeginInvoke(d, new object[] { files });
                return;
            }

            CmdEventArgs e = new CmdEventArgs();
            e.cmdType = CmdType.WifiRecordFileQueryResult;
            e.cmdData = files;
            // The result array is passed on as is, only to the replay module.
            _moduleMng.SendCmd2Module(ModuleType.mtReplay, e);
        }

        internal void WifiRecordDownloadPrgReport(int taskID, int fileSize, int curSize)
        {
            if (this.InvokeRequired)
            {
                DVoidIntIntInt d = new DVoidIntIntInt(WifiRecordDownloadPrgReport);
                this.BeginInvoke(d, new object[] { taskID, fileSize, curSize });
                return;
            }

            CmdEventArgs cmdEvent = new CmdEventArgs();
            cmdEvent.cmdType = CmdType.WifiRecordDownloadPrgReport;
            cmdEvent.cmdData = taskID;
            // Only the task ID and current size go into the command.
            cmdEvent.cmdDataEx = curSize;
            _moduleMng.SendCmd2Module(ModuleType.mtReplay, cmdEvent);
        }

        internal void WifiVideoQueryErr(int nErrorCode)
        {
            if (this.InvokeRequired)
            {
                DVoidInt d = new DVoidInt(WifiVideoQueryErr);
                this.BeginInvoke(d, new object[] { nErrorCode });
                return;
            }

            CmdEventArgs cmdEvent = new CmdEventArgs();
            cmdEvent.cmdType = CmdType.DevQueryLocalVideoErr;
            cmdEvent.cmdData = (object)nErrorCode;
            _moduleMng.SendCmd2Module(ModuleType.mtReplay, cmdEvent);
        }

        internal void DBUserListResult(List<DBResult> records)
        {
            if (this.InvokeRequired)
            {
                DDBUserListResult d = new DDBUserListResult(DBUserListResult);
                this.BeginInvoke(d, new object[] { records });
                return;
            }

            try
            {
            }
            catch { }
        }

        /// <summary>
        /// 收到对讲请求
        /// </summary>
        /// <param name="sDeviceID"></param>
        /// <param name="requestID"></param>
        internal void ReceiveDevTalkRequest(string sDeviceID, int requestID, bool talk)
        {
            if (this.InvokeRequired)
            {
                DVoidSIB d = new DVoidSIB(ReceiveDevTalkRequest);
                this.BeginInvoke(d, new object[] { sDeviceID, requestID, talk });
                return;
            }

            // Requests from unknown devices get no answer at all, not even a rejection.
            if (!DeviceManage.DictAllDev.ContainsKey(sDeviceID))
                return;

            if (talk)
            {
                // A request arriving while a request dialog is open and DevListen.IsWorking is set
                // gets a visible rejection tip as well as the refusal.
                if (_frmDevTalkRequest != null &&
                    ConfigMng.FunConfig.DevListen.IsWorking)
                {
                    // The localized text takes the device ID as {0}. The literal is the fallback
                    // when the key is missing.
                    string info = LangMng.DictStrTableMsg.ContainsKey("infoRejectDevTalkRequest") ?
                        LangMng.DictStrTableMsg["infoRejectDevTalkRequest"] : "已拒绝来自设备{0}的对讲请求！";
                    MsgBox.TipBox(string.Format(info, sDeviceID), false, 0);
                    _dataTransceiver.HandleDevTalkRequest(requestID, false);
                    return;
                }
                // Otherwise the request is refused silently: while talking, outside listen mode,
                // or while another request dialog is open.
                if (bIsTalking ||
                    !ConfigMng.FunConfig.DevListen.IsListenMode ||
                    _frmDevTalkRequest != null)
                {
                    _dataTransceiver.HandleDevTalkRequest(requestID, false);
                    return;
                }
                _frmDevTalkRequest = new FrmDevTalkRequest();
                _frmDevTalkRequest.DevID = sDeviceID;
                _frmDevTalkRequest.RequestID = requestID;
                _frmDevTalkRequest.Owner = this;
                // ShowDialog blocks until the dialog closes. Its modal message loop still runs
                // posted BeginInvoke calls, so further requests can arrive meanwhile. They see
                // _frmDevTalkRequest set and are refused.
                _frmDevTalkRequest.ShowDialog();
                // Cleared only after the dialog closes, which lets the next request show a dialog
                // again.
                _frmDevTalkRequest = null;
            }
            else
            {
                // A stop goes to the open dialog only when it is for the same device and a talk is
                // in progress. Any other stop is answered with a refusal for its request ID.
                if (_frmDevTalkRequest != null &&
                    _frmDevTalkRequest.DevID == sDeviceID &&
                    _frmDevTalkRequest.Talking)
                {
                    _frmDevTalkRequest.ReceiveStopRequest();
                }
                else
                {
                    _dataTransceiver.HandleDevTalkRequest(requestID, false);
                }
            }
        }

        private void btniDevTalkListen_Click(object sender, EventArgs e)
        {
            // Toggling Checked raises CheckedChanged, which applies and saves the setting.
            btniDevTalkListen.Checked = !btniDevTalkListen.Checked;
        }
        
        private void btniDevTalkListen_CheckedChanged(object sender, EventArgs e)
        {
            // The config flag, the transceiver mode and the saved file are updated together so
            // they stay in step. Then the user info display is refreshed.
            ConfigMng.FunConfig.DevListen.IsListenMode = btniDevTalkListen.Checked;
            ConstDefine.DataTransceiver.SetListenMode(btniDevTalkListen.Checked);
            ConfigMng.SaveFunConfig();

            ShowUserInfo(_userInfo);
        }

        // e -lock business callback
        internal void OnELockData(ELockData eLockData)
        {
            if (this.InvokeRequired)
            {
                DVoidELockData d = new DVoidELockData(OnELockData);
                this.BeginInvoke(d, new object[] { eLockData });
                return;
            }

            CmdEventArgs e = new CmdEventArgs();
            e.cmdType = CmdType.ELockData;
            e.cmdData = eLockData;
            _moduleMng.SendCmd2Module(ModuleType.mtDevCtrller, e);
        }

        // e -lock business callback
        internal void OnELockAlarm(string devID,ELockAlarmData eLockAlarmData,ELockAlarmDataEx dataEx)
        {
            if (this.InvokeRequired)
            {
                DVoidELockAlarm d = new DVoidELockAlarm(OnELockAlarm);
                this.BeginInvoke(d, new object[] { devID, eLockAlarmData,dataEx });
                return;
            }

            // e-lock 报警通知报警平台
            AlarmDataSer data = new AlarmDataSer();
            data.nAlarmType = eLockAlarmData.AlarmType;
            data.nChannel = 0;
            data.szDeviceID = devID;
            data.szTime = eLockAlarmData.AlarmTime;
            OnDeviceAlarm(data);

            CmdEventArgs e = new CmdEventArgs();
            e.cmdType = CmdType.ELockAlarm;
            e.cmdData = eLockAlarmData;
            e.cmdDataEx = dataEx;
            _moduleMng.SendCmd2Module(ModuleType.mtDevCtrller, e);
        }

        internal void OnELockDataFailded(int errcode)
        {
            if (this.InvokeRequired)
            {
                DVoidInt d = new DVoidInt(OnELockDataFailded);
                this.BeginInvoke(d, new object[] { errcode });
                return;
            }

            CmdEventArgs e = new CmdEventArgs();
            e.cmdType = CmdType.ELockDataFailded;
            e.cmdData = (object)errcode;
            _moduleMng.SendCmd2Module(ModuleType.mtDevCtrller, e);
        }

        internal void OnVideoDataFlow(int videoHandle, string pDeviceID, int nChannelID, int nMediaType, System.IntPtr pDataBuffer, int nBufferLenth)
        {
            // Runs on the calling thread with no switch to the UI thread. Exceptions are swallowed
            // so the data callback never throws back into its caller.
            try
            {
                // The buffer pointer is passed on as is with its length, so it has to be used
                // during this call.
                CmdEventArgs cmdEvent = new CmdEventArgs { cmdType = CmdType.PlayBackVideoFlow, cmdData = new object[] { videoHandle, pDeviceID, nChannelID, nMediaType, pDataBuffer, nBufferLenth } };

                _moduleMng.SendCmd2Module(ModuleType.mtVideoWall, cmdEvent);
            }
            catch (System.Exception)
            {
            }
        }

        internal void OnDevTalkExp()
        {
            // The message is shown only while a device audio talk object exists.
            if (_deviceAudioTalk != null)
            {
                ShowStateMsg(LangMng.DictStrTableMsg.ContainsKey("DevTalkExp") ?
                    LangMng.DictStrTableMsg["DevTalkExp"] : "对讲异常！");
            }
        }

        internal void OnDBRecordChanged(DBRecordChanged data)
        {
            if (this.InvokeRequired)
            {
                DOnDBRecordChanged d = new DOnDBRecordChanged(OnDBRecordChanged);
                this.BeginInvoke(d, new object[] { data });
                return;
            }

            switch (data.nType)
            {
                // 新增用户 !
                case (int)DBRecordChangeType.UserNew:
                    {
                        break;
                    }
                case (int)DBRecordChangeType.UserDel:
                    {
                        break;
                    }
                case (int)DBRecordChangeType.UserUpdateA:
                case (int)DBRecordChangeType.UserUpdateU:
                case (int)DBRecordChangeType.UserUpdateD:
                    {
                        break;
                    }
            }
        }

        internal void TimeVideoPlayNoFile(string pDeviceID, int nChannelIndex)
        {
            if (this.InvokeRequired)
            {
                DVoidStrInt d = new DVoidStrInt(TimeVideoPlayNoFile);
                this.BeginInvoke(d, new object[] { pDeviceID, nChannelIndex });
                return;
            }

            CmdEventArgs e = new CmdEventArgs();
            e.cmdType = CmdType.NoFileRecord;
            e.cmdData = (object)pDeviceID;
            e.cmdDataEx = (object)nChannelIndex;
            _moduleMng.SendCmd2Module(ModuleType.mtReplay, e);
        }
        
        internal void DBQueryResult2(string fileName, DBQueryType dbT, int moduleType)
        {
            if (this.InvokeRequired)
            {
                DOnDBResult d = new DOnDBResult(DBQueryResult2);
                this.BeginInvoke(d, new object[] { fileName, dbT, moduleType });
                return;
            }

            // E-lock query results are not parsed here. The result file name and query type go to
            // the module named by moduleType.
            if (dbT == DBQueryType.DevMapLock || dbT == DBQueryType.DevMasterPwd || dbT == DBQueryType.DevSubPwd)
            {
                // e-lock query result
                CmdEventArgs cmdEvent = new CmdEventArgs();
                cmdEvent.cmdType = CmdType.ELockDBQueryResult;
                cmdEvent.cmdData = fileName;
                cmdEvent.cmdDataEx = dbT;
                _moduleMng.SendCmd2Module((ModuleType)moduleType, cmdEvent);
                return;
            }

            // School-bus events are read from the result file by the log module's school-bus tab.
            if (dbT == DBQueryType.SchoolBus || dbT == DBQueryType.SBDriverEvents || dbT == DBQueryType.SBTeacherEvents)
            {
                CmdEventArgs cmdEvent = new CmdEventArgs();
                cmdEvent.cmdType = CmdType.RESPONSE_DBQUERY;
                cmdEvent.cmdData = fileName;
                cmdEvent.cmdDataEx = dbT;
                _moduleMng.SendCmd2Module((ModuleType)moduleType, cmdEvent);
                return;
            }

            // All other query types are parsed from the result file and handled by DBQueryResult.
            List<DBResult> records = CommonHelper.ParseDBResult(fileName, dbT);
            DBQueryResult(records, dbT, moduleType);
        }
    }
}
