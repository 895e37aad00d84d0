using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Runtime.InteropServices;
using System.Collections;
using System.Windows.Forms;
using System.Threading;

using Communicate;
using Common;
using Common.Data;
using Common.Localizable;
using TreeViewEx;
using Common.ModuleInterface;

namespace Framework
{
    /// <summary>
    /// Routes DataTransceiver callbacks to the main window. It also owns the device model, the
    /// device tree and the workers that subscribe devices to GPS and alarm feeds.
    /// </summary>
    public class ApplicatioController
    {
        private MainForm _frmMain;

        //数据传输

        private DataTransceiver _dataTransceiver;

        //用户是否登录

        private bool _bLogin = false;

        //设备管理类

        private DeviceManage _deviceMng = new DeviceManage();
        public bool bLogin
        {
            get { return _bLogin; }
            set { _bLogin = value; }
        }
        
        /// <summary>
        /// 获取设备树管理类
        /// </summary>
        public DeviceTreeManage DeviceTreeMng
        {
            get { return _deviceTreeMng; }
        }

        /// <summary>
        /// 获取设备管理类
        /// </summary>
        public DeviceManage DeviceMng
        {
            get { return _deviceMng; }
        }
        //设备树管理类

        private DeviceTreeManage _deviceTreeMng = new DeviceTreeManage();

        //订阅GPS线程

        private Thread _threadGpsSubscribe;

        //订阅报警线程

        private Thread _threadAlarmSubscribe;

        //停止线程标记

        private bool _bCancel = false;

        /// <summary>
        /// Holds the time of the last accepted GPS report for each device ID. Entries are added on
        /// first report and never removed here.
        /// </summary>
        private Dictionary<string, DateTime> _devGpsLastUpdateTime = new Dictionary<string, DateTime>();

        public ApplicatioController(MainForm frmMain, DataTransceiver dataTrancver)
        {
            this._frmMain = frmMain;
            this._dataTransceiver = dataTrancver;
            //注册请求数据返回事件
            this._dataTransceiver.OnRequestDataReceive += new DataTransceiver.RequestDataProcEventHandler(DataTransceiver_OnRequestDataReceive);
            //注册事件通知返回事件
            this._dataTransceiver.OnEventNotify += new DataTransceiver.EventNotifyProcEventHandler(DataTransceiver_OnEventNotify);
            this._dataTransceiver.OnVideoDataFlow += new DataTransceiver.Client_VideoDataProc(_dataTransceiver_OnVideoDataFlow);
            this._dataTransceiver.OnTimeRecordReplayProc += new DataTransceiver.Client_TimeRecordReplayDataProc(_dataTransceiver_OnTimeRecordReplayProc);
        }

        /// <summary>
        /// Forwards raw video data without the reserved and user fields.
        /// </summary>
        void _dataTransceiver_OnVideoDataFlow(int videoHandle, string pDeviceID, int nChannelID, int nMediaType, IntPtr pDataBuffer, int nBufferLenth, int nReserved1, int nReserved2, int dwUserData1, int dwUserData2)
        {
            _frmMain.OnVideoDataFlow(videoHandle, pDeviceID, nChannelID, nMediaType, pDataBuffer, nBufferLenth);
        }
        
        //数据传输组件事件通知
        private void DataTransceiver_OnEventNotify(int hLogin, 
                                                   int nNotifyType, 
                                                   int nData, 
                                                   int nReserved1, 
                                                   int nReserved2, 
                                                   int dwUserData1, 
                                                   int dwUserData2)
        {
            //连接中断
            if ((int)ENotifyType.NT_ConnectLost == nNotifyType)
            {
                _frmMain.ConnectLost();
            }
            //录像文件回放完成
            else if ((int)ENotifyType.NT_PLAYBACK_Finish == nNotifyType)
            {
                int nTaskId = (int)nData;
                _frmMain.RecordFileDownloadFinish(nTaskId);
            }
            //录像文件回放错误
            else if ((int)ENotifyType.NT_PLAYBACK_Error == nNotifyType)
            {
                // nData carries the error code and nReserved1 the task ID.
                int nErrCode = (int)nData;
                int nTaskId = (int)nReserved1;
                _frmMain.RecordFileDownloadError(nTaskId, nErrCode);
            }
            //录像文件查询错误
            else if ((int)Common.ENotifyType.NT_RECORDFILE_SEARCH_Error == nNotifyType)
            {
                int errCode = (int)nData;
                _frmMain.RecordFileFindError(errCode);
            }
            //录像文件回放数据链接中断
            else if ((int)Common.ENotifyType.NT_PLAYBACK_Link_DisConnect == nNotifyType)
            {
                int taskId = (int)nData;
                _frmMain.RecordFileDownloadLinkDisconnect(taskId);
            }
            //GPS轨迹文件回放完成
            else if ((int)ENotifyType.NT_PLAYBACK_GPSTRACK_Finish == nNotifyType)
            {
                int nTaskId = (int)nData;
                _frmMain.GPSTrackFileDownloadFinish(nTaskId);
            }
            //GPS轨迹文件回放错误
            else if ((int)ENotifyType.NT_PLAYBACK_GPSTRACK_Error == nNotifyType)
            {
                // Here the task ID comes from dwUserData2. The record-file and WiFi playback
                // errors take it from nReserved1.
                int nErrCode = (int)nData;
                int nTaskId = (int)dwUserData2;
                _frmMain.GPSTrackFileDownloadError(nTaskId, nErrCode);
            }
            //轨迹文件查询错误
            else if ((int)Common.ENotifyType.NT_GPSTRACKFILE_SEARCH_Error == nNotifyType)
            {
                int errCode = (int)nData;
                _frmMain.GPSTrackFileFindError(errCode);
            }
            else if ((int)Common.ENotifyType.NT_DevTalkExp == nNotifyType)
            {
                _frmMain.OnDevTalkExp();
            }
            else if ((int)Common.ENotifyType.NT_DB_QUERY_Err == nNotifyType)
            {
                //数据库查询错误
                Common.DBQueryType type = Common.DBQueryType.Data_Case;
                int t = 0;
                int errCode = 0;
                // DivInt2 splits nReserved1 into a type part and an error code. The (byte) cast
                // keeps only the low 8 bits of the type, so t = 0x105 would give query type 0x05.
                Common.CommonHelper.DivInt2(nReserved1, ref t, ref errCode);
                type = (Common.DBQueryType)((byte)t);
                _frmMain.DBQueryErr(type, errCode);
            }
            else if ((int)Common.ENotifyType.NT_DB_QUERY_None_Record == nNotifyType)
            {
                //数据库查询无记录
                Common.DBQueryType type = Common.DBQueryType.Data_Case;
                int t = 0;
                int errCode = 0;
                Common.CommonHelper.DivInt2(nReserved1, ref t, ref errCode);
                type = (Common.DBQueryType)((byte)t);
                _frmMain.DBQueryNoneRecord(type, errCode);
            }
            else if ((int)Common.ENotifyType.NT_VEDIO_REQUEST_ERR == nNotifyType)
            {
                int errCode = (int)nData;
                _frmMain.VedioRequestErr(errCode, hLogin);
            }
            else if ((int)Common.ENotifyType.NT_PTZ_REPORT == nNotifyType)
            {
                int errCode = (int)nData;
                _frmMain.PTZReport(errCode);
            }
            else if ((int)Common.ENotifyType.NT_SUBSCRIBE_RECONNECT == nNotifyType)
            {
                // Reconnect notices are ignored here.
                return;
            }
            else if ((int)Common.ENotifyType.NT_PLAYBACK_WIFI_Finish == nNotifyType)
            {
                // WiFi playback completion reuses the record file finish handler.
                int nTaskId = (int)nData;
                _frmMain.RecordFileDownloadFinish(nTaskId);
            }
            else if ((int)Common.ENotifyType.NT_PLAYBACK_WIFI_Error == nNotifyType)
            {
                // WiFi playback errors are reported through the same handler as record file
                // errors.
                int nErrCode = (int)nData;
                int nTaskId = (int)nReserved1;
                _frmMain.RecordFileDownloadError(nTaskId, nErrCode);
            }
            else if (nNotifyType == (int)ENotifyType.NT_PIC_QUERY_Err)
            {
                int nErrCode = (int)nData;
                int nTaskId = nReserved1;
                _frmMain.ImageDownloadFaild(nTaskId, nErrCode);
            }
            else if (nNotifyType == (int)ENotifyType.NT_Lis_PIC_QUERY_Err)
            {
                //图片查询错误
                int nErrCode = (int)nData;
                _frmMain.ImageQueryFaild(nErrCode);
            }
            else if (nNotifyType == (int)ENotifyType.NT_PIC_QUERY_Finish)
            {
                int nTaskId = (int)nData;
                _frmMain.ImageDownloadSuccess(nTaskId);
            }
            else if (nNotifyType == (int)ENotifyType.NT_PIC_CAPTURE_Err)
            {
                // nData is the error code and nReserved1 the user ID given when the capture was
                // requested.
                int nErrCode = (int)nData;
                int dwUserId = nReserved1;
                _frmMain.ImageSnapFaild(dwUserId, nErrCode);
            }
            else if (nNotifyType == (int)ENotifyType.NT_PIC_CAPTURE_Finish)
            {
                int dwUserId = (int)nData;
                _frmMain.ImageSnapSuccess(dwUserId);
            }
        }

        private void DataTransceiver_OnRequestDataReceive(int nLoginHandle,
                                                        string sDeviceID,
                                                        int nChannelID,
                                                        int nOperateType,
                                                        IntPtr pDataBuffer, 
                                                        int nBufferLenth, 
                                                        int nReserved1, 
                                                        int nReserved2, 
                                                        int dwUserData1, 
                                                        int dwUserData2)
        {
            bool isSendLineReport = false;
            object sendObject = null;
            // 设备列表返回
            if (nOperateType == (int)EConstant.OT_DEVICELIST)
            {
                #region 设备列表
                //生成设备树
                if ((System.IntPtr.Zero != pDataBuffer)
                    && (nBufferLenth > 0))
                {
                    // The buffer carries the path of an XML file, not the XML itself. The file is
                    // deleted after parsing on both success and failure.
                    string sXmlFileName = "";
                    try
                    {
                        byte[] bBuffer = new byte[nBufferLenth];
                        System.Runtime.InteropServices.Marshal.Copy(pDataBuffer, bBuffer, 0, nBufferLenth);
                        sXmlFileName = System.Text.Encoding.Default.GetString(bBuffer);

                        ReadDeviceList(sXmlFileName, nLoginHandle);
                        if (File.Exists(sXmlFileName))
                        {
                            File.Delete(sXmlFileName);
                        }
                    }
                    catch (Exception e)
                    {
                        if (File.Exists(sXmlFileName))
                        {
                            File.Delete(sXmlFileName);
                        }
                        _frmMain.ReportLoadDeviceListError(e);
                        return;
                    }

                    // The tree is built from the device list just read. Only after that do the
                    // subscription workers, which walk DeviceManage.AllDevList, get started.
                    _frmMain.BuildTree();
                    if (AppConfig.ConfigMng.FunConfig.GPS)
                    {
                        StartGPSSubscribeThread();
                    }
                    if (AppConfig.ConfigMng.FunConfig.Alarm)
                    {
                        StartAlarmSubscribeThread();
                    }
                }
                #endregion
            }
            //GPS上报
            else if (nOperateType == (int)EConstant.OT_GPS_INFO_REPORT)
            {
                //数据格式为
                //终端号（4Byte）+状态（2Byte）+时间戳（8Byte） + 方向（4Byte） + 速度（4Byte） + Lat（20Byte） + Lng（20Byte）
                if (_devGpsLastUpdateTime.ContainsKey(sDeviceID) == false)
                    _devGpsLastUpdateTime.Add(sDeviceID, DateTime.MinValue);
                // The interval is measured from the last accepted report, because the timestamp
                // advances only when a report gets through. A device seen for the first time is
                // seeded just above so that its first report passes.
                if (!CommonHelper.TimesUp(_devGpsLastUpdateTime[sDeviceID], Common.SysConfig.ConfigMng.FunConfig.GPSDataProcessInterval))
                    return;
                _devGpsLastUpdateTime[sDeviceID] = DateTime.Now;
                GPSInfo gpsInfo = CommonHelper.ParseGPSInfo(pDataBuffer, nBufferLenth);
                gpsInfo.HaveUpdate = true;
                _deviceMng.UpdateDeviceGPS(sDeviceID, gpsInfo);
                // Each accepted report updates the device model first and then the main window.
                _frmMain.ReceiveGpsData(sDeviceID, gpsInfo);
            }
            else if (nOperateType == (int)EConstant.OT_DEVICE_OFFLINE_GPSINFO_REPORT)
            {
                int len = Marshal.SizeOf(typeof(OfflineInfo));
                // The buffer must hold at least one OfflineInfo struct.
                OfflineInfo oInfo = (OfflineInfo)Marshal.PtrToStructure(pDataBuffer, typeof(OfflineInfo));

                _deviceMng.UpdateDeviceOfflinePos(oInfo);
            }
            else if (nOperateType == (int)EConstant.OT_DEVICE_CONNECT_ON)
            {
                try
                {
                    // The connect type is taken from the low byte of nReserved1. Any failure is
                    // ignored, so the online alarm below is still raised.
                    int connectType = (int)nReserved1;
                    _deviceMng.UpdateDeviceConnectType(sDeviceID, (eDeviceConnectType)((byte)connectType));
                }
                catch
                { }
                _deviceMng.OnDeviceAlarm(sDeviceID, (int)AlarmCode.OnlineValid);
            }
            else if (nOperateType == (int)EConstant.OT_DEVICE_CONNECT_OFF)
            {
                _deviceMng.OnDeviceAlarm(sDeviceID, (int)AlarmCode.OnlineInvalid);
            }
            //报警
            else if (nOperateType == (int)EConstant.OT_ALARM)
            {
                AlarmDataSer alarm = (AlarmDataSer)System.Runtime.InteropServices.Marshal.PtrToStructure(pDataBuffer, typeof(AlarmDataSer));
                int nAction = alarm.nAlarmType;
                // The alarm time is replaced with the client's local time at receipt.
                alarm.szTime = DateTime.Now.ToString();
               _deviceMng.OnDeviceAlarm(sDeviceID, alarm.nAlarmType);

               _frmMain.OnDeviceAlarm(alarm);
            }
            //报警解除
            else if (nOperateType == (int)EConstant.OT_ALARM_REMOVE)
            {
                _frmMain.OnDeviceAlarmRemove(sDeviceID, nChannelID);
            }
            // 录像文件查询
            else if (nOperateType == (int)EConstant.OT_RECORDFILE)
            {
                 // The buffer is split into an array of record-file structs, which may be empty.
                 ArrayList arrayRecInfo = CommonHelper.ParseData(nBufferLenth, pDataBuffer, typeof(NV_Client_Business_RecordFileInfo));
                 NV_Client_Business_RecordFileInfo[] vecRecInfo = (NV_Client_Business_RecordFileInfo[])arrayRecInfo.ToArray(typeof(NV_Client_Business_RecordFileInfo));
                 _frmMain.OnRecordFileFindRespone(vecRecInfo);
            }
            else if (nOperateType == (int)EConstant.OT_RECORDFILE_DOWNLOAD_PROGRESS)
            {
                //录像文件回放进度数据通知
                int nTaskId = dwUserData2;
                int nProgress = dwUserData1;
                _frmMain.RecordFileDownloadPrgReport(nTaskId, nProgress);
            }
            // DB数据查询
            else if (nOperateType == (int)EConstant.OT_DB_QUERY_RESULT)
            {
                byte[] bBuffer = new byte[nBufferLenth];
                System.Runtime.InteropServices.Marshal.Copy(pDataBuffer, bBuffer, 0, nBufferLenth);
                String sXmlData = System.Text.Encoding.Default.GetString(bBuffer);
                // The buffer holds a file name relative to the application folder, decoded with
                // the system ANSI code page and joined with a backslash.
                string sXmlFileName = System.Windows.Forms.Application.StartupPath + "\\" + System.Text.Encoding.Default.GetString(bBuffer);

				// A user-list result returns here and never reaches DBQueryResult2. A user-info
				// result sets the current user and then still falls through to DBQueryResult2.
				if (nReserved1 == (int)Common.DBQueryType.UserList)
                {
                    List<DBResult> result = CommonHelper.ParseDBResult(sXmlFileName, DBQueryType.UserList);

                    _frmMain.DBUserListResult(result);
                    return;
                }

                //处理登陆返回获取角色id信息
                if (nReserved1 == (int)Common.DBQueryType.GetUserInfo)
                {
                    List<DBResult> result = CommonHelper.ParseDBResult(sXmlFileName, DBQueryType.GetUserInfo);
                    if (result != null && result.Count > 0 )
                    {
                        Share.CurUser = (DBUserList)result[0];
                    }
                }

                //对数据库查询推动的结果进行处理

                Common.DBQueryType type = Common.DBQueryType.Data_Case;
                int t = 0;
                int errCode = 0;
                // The same split as in the error notifications: the low byte of the first half
                // selects the query type, and the second half is passed through as errCode.
                Common.CommonHelper.DivInt2(nReserved1, ref t, ref errCode);
                type = (Common.DBQueryType)((byte)t);
                _frmMain.DBQueryResult2(sXmlFileName, type, errCode);
            }
            //GPS轨迹文件查询
            else if (nOperateType == (int)EConstant.OT_GPSTRACKFILE)
            {
                ArrayList arrayRecInfo = CommonHelper.ParseData(nBufferLenth, pDataBuffer, typeof(NV_Client_Business_GPSTrackFileInfo));
                NV_Client_Business_GPSTrackFileInfo[] vecRecInfo = (NV_Client_Business_GPSTrackFileInfo[])arrayRecInfo.ToArray(typeof(NV_Client_Business_GPSTrackFileInfo));
                _frmMain.OnGPSTrackFileFindRespone(vecRecInfo);
            }
            //GPS轨迹文件回放进度数据通知
            else if (nOperateType == (int)EConstant.OT_GPSTRACKFILE_DOWNLOAD_PROGRESS)
            {
                int nTaskId = dwUserData2;
                int nProgress = dwUserData1;
                _frmMain.GPSTrackFileDownloadPrgReport(nTaskId, nProgress);
            }
            //数据透传串口打开成功
            else if (nOperateType == (int)(EConstant.OT_COMPORT_OPENSUCCESS))                 
            {
                _frmMain.ComportOpenSuceess(sDeviceID);
            }
            //数据透传串口打开失败
            else if (nOperateType == (int)(EConstant.OT_COMPORT_OPENFAILED))        
            {
                int errCode = (int)nReserved1;
                _frmMain.ComportExp(errCode,  sDeviceID);    
            }
            //返回数据透传
            else if (nOperateType == (int)(EConstant.OT_COMPORT_TRANS_GLONASS_DATA))   
            {
                byte[] comPortData = new byte[nBufferLenth];
                System.Runtime.InteropServices.Marshal.Copy(pDataBuffer, comPortData, 0, nBufferLenth);
                _frmMain.ComPortSendDataBack(sDeviceID, comPortData, nBufferLenth);
            }
            //Gps发送文本信息成功
            else if (nOperateType == (int)(EConstant.OT_GPS_SENDTEXT_SUCCESS))                 
            {
                _frmMain.SendTextSuccessful(sDeviceID);
            }
            //Gps发送文本信息失败
            else if (nOperateType == (int)(EConstant.OT_GPS_SENDTEXT_FAILED))                                        
            {
                _frmMain.SendTextFailed(sDeviceID);
            }

            else if (nOperateType == (int)EConstant.OT_PIC_LIST)
            {
                ArrayList arrayRecInfo = CommonHelper.ParseData(nBufferLenth, pDataBuffer, typeof(Server_ImageFileInfo));
                Server_ImageFileInfo[] vecRecInfo = (Server_ImageFileInfo[])arrayRecInfo.ToArray(typeof(Server_ImageFileInfo));
                _frmMain.OnImageFileFound(sDeviceID, vecRecInfo);
            }
            //图片文件下载进度
            else if (nOperateType == (int)EConstant.OT_PIC_DOWNLOAD_PROGRESS)
            {
                int nTaskId = dwUserData2;
                int nProgress = dwUserData1;
               _frmMain.ImageFileDownloadPrgReport(nTaskId, nProgress);
            }
            else if (nOperateType == (int)EConstant.OT_VEDIO_REQUEST_FLOW)
            {
                _frmMain.VideoFlowReport(nLoginHandle, nReserved1);
            }
            else if (nOperateType == (int)EConstant.OT_STOP_TALK)
            {
                isSendLineReport = true;
                int nReaonCode = (int)nReserved1;
                sendObject = new object[2] { nReserved2, nReaonCode };
            }

            else if (nOperateType == (int)EConstant.OT_LINES_INFO)
            {
                isSendLineReport = true;
                LineInfo info = new LineInfo();
                ArrayList listStation = new ArrayList();
                CommonHelper.ParseLineData(nBufferLenth, pDataBuffer, ref info, ref listStation);

                sendObject = new object[3] { info, listStation, sDeviceID };
            }
            else if (nOperateType == (int)EConstant.OT_START_LINE)
            {

                isSendLineReport = true;
                int nReaonCode = (int)nReserved1;
                sendObject = new object[2] { nReserved2, nReaonCode };
            }
            else if (nOperateType == (int)EConstant.OT_LINE_STATION_INFO)
            {
                isSendLineReport = true;

                sendObject = (int)nReserved2;
            }
            else if (nOperateType == (int)EConstant.OT_START_LINE_FAILD)
            {
                isSendLineReport = true;
                int nReaonCode = (int)nReserved1;
                sendObject = new object[2] { nReserved2, nReaonCode };
            }
            else if (nOperateType == (int)EConstant.OT_MANUAL_LINE_INFO)
            {

                isSendLineReport = true;
                LineInfo info = new LineInfo();
                ArrayList listStation = new ArrayList();
                CommonHelper.ParseLineData(nBufferLenth, pDataBuffer, ref info, ref listStation);
                sendObject = new object[3] { info, listStation, sDeviceID };
            }

            else if (nOperateType == (int)EConstant.OT_START_MANUAL_LINE)
            {
                isSendLineReport = true;
                int nReaonCode = (int)nReserved1;
                sendObject = new object[2] { nReserved2, nReaonCode };
            }
            else if (nOperateType == (int)EConstant.OT_MANUAL_LINE_STATION_INFO)
            {
                isSendLineReport = true;

                sendObject = (int)nReserved2;
            }
            else if (nOperateType == (int)EConstant.OT_AT_STATION)
            {
                isSendLineReport = true;

                sendObject = (int)nReserved1;
            }
            else if (nOperateType == (int)EConstant.OT_GET_LINE_INFO)
            {
                isSendLineReport = true;
            }
            else if (nOperateType == (int)EConstant.OT_GET_MANUAL_INFO)
            {
                isSendLineReport = true;

                sendObject = (int)nReserved1;
            }
            else if (nOperateType == (int)EConstant.OT_GET_LINE_CHANGED)
            {
                isSendLineReport = true;
            }
            else if (nOperateType == (int)EConstant.OT_DEV_RECORD_START || nOperateType == (int)EConstant.OT_DEV_RECORD_STOP
                || nOperateType == (int)EConstant.OT_DEV_REMOVEDISK || nOperateType == (int)EConstant.OT_DEV_INSERTDISK)
            {
                _frmMain.DevRecord(sDeviceID, nOperateType, nReserved1);
            }
            else if (nOperateType == (int)EConstant.OT_DEVICE_REBOOT || nOperateType == (int)EConstant.OT_DEVICE_SHUTDOWN)
            {
                _frmMain.DeviceRestartReport(sDeviceID, nOperateType, 0);
            }
            else if (nOperateType == (int)EConstant.OT_AUTORECORD_QUERY)
            {
                // A nonzero nReserved1 is an error code, and then the buffer is not parsed.
                if (nReserved1 != 0)//查询录像出错
                {
                    int errCode = nReserved1;
                    _frmMain.WifiVideoQueryErr(errCode);
                    return;
                }
                ArrayList RecordList = CommonHelper.ParseData(nBufferLenth, pDataBuffer, typeof(NV_Client_Business_AutoDownloadFileInfo));
                NV_Client_Business_AutoDownloadFileInfo[] info = (NV_Client_Business_AutoDownloadFileInfo[])RecordList.ToArray(typeof(NV_Client_Business_AutoDownloadFileInfo));
                _frmMain.OnWifiRecordFileFindRespone(info);
            }
            else if (nOperateType == (int)EConstant.OT_AUTODOWNLOAD_PROGRESS)
            {
                ArrayList progressList = CommonHelper.ParseData(nBufferLenth, pDataBuffer, typeof(NV_Client_DownloadFileInfo));
                // Progress is forwarded only when exactly one record was parsed. The sizes are
                // narrowed to int.
                if (progressList.Count == 1)
                {
                    NV_Client_DownloadFileInfo progress = (NV_Client_DownloadFileInfo)progressList[0];
                    _frmMain.WifiRecordDownloadPrgReport(progress.nTaskId, (int)progress.nFileSize, (int)progress.nDownloadSize);
                }
            }

            else if (nOperateType == (int)EConstant.OT_DEVSTARTTALK)
            {
                //对讲请求     
                if (!Common.SysConfig.ConfigMng.FunConfig.DevListen.IsListenMode)
                {
                    // Outside listen mode the device's talk request is declined at once, and the
                    // main window never sees it.
                    _dataTransceiver.HandleDevTalkRequest(nReserved1, false);
                    return;
                }
                int IsCapture = nReserved1;
                _frmMain.ReceiveDevTalkRequest(sDeviceID, (int)IsCapture, true);

            }
            else if (nOperateType == (int)EConstant.OT_DEVSTOPTALK)
            {
                //对讲结束
                _frmMain.ReceiveDevTalkRequest(sDeviceID, 0, false);
            }
            else if (nOperateType == (int)EConstant.OT_GETELOCKDATA)
            {
                // A nonzero nReserved1 is an error code. The struct is read only on zero.
                if(nReserved1 != 0)
                {
                    _frmMain.OnELockDataFailded(nReserved1);
                }
                else
                {
                    ELockData info = (ELockData)Marshal.PtrToStructure(pDataBuffer, typeof(ELockData));
                    int size = Marshal.SizeOf(info);
                    _frmMain.OnELockData(info);
                }
            }
            else if (nOperateType == (int)EConstant.OT_BACKELOCKALARM)
            {
                ELockAlarmData info = (ELockAlarmData)Marshal.PtrToStructure(pDataBuffer,typeof(ELockAlarmData));
                ELockAlarmDataEx infoEx = new ELockAlarmDataEx();
                int size = Marshal.SizeOf(info);
                int size1 = Marshal.SizeOf(infoEx);
                // The extension block is read only when AlarmTypeEx is 1. It starts right after
                // the ELockAlarmData struct in the buffer. Otherwise infoEx stays the
                // default-constructed value and is still passed on.
                if(info.AlarmTypeEx == 1)
                    infoEx = (ELockAlarmDataEx)Marshal.PtrToStructure(new IntPtr((int)pDataBuffer + Marshal.SizeOf(typeof(ELockAlarmData))), typeof(ELockAlarmDataEx));
                
                _frmMain.OnELockAlarm(sDeviceID, info, infoEx);
            }
            else if (nOperateType == (int)EConstant.OT_DB_RECORD_CHANGED)
            {
                DBRecordChanged recordChanged = (DBRecordChanged)Marshal.PtrToStructure(pDataBuffer,typeof(DBRecordChanged));
                // The thresholds are updated only for WorkParam records of devices already in
                // DictAllDev. The change notice is forwarded to the main window at the end of this
                // branch either way.
                if (recordChanged.nType == (int)DBChangedRecordType.WorkParam &&
                    DeviceManage.DictAllDev.ContainsKey(recordChanged.DevID))
                {
                    // The six speed thresholds follow the DBRecordChanged header in the same
                    // buffer as consecutive 4-byte integers, in the order Low, High, GDLow,
                    // GDHigh, GSLow, GSHigh. For example, with a 40-byte header they are read at
                    // offsets 40, 44, 48, 52, 56 and 60.
                    int pos = Marshal.SizeOf(typeof(DBRecordChanged));
                    DeviceManage.DictAllDev[recordChanged.DevID].VelLimit.Low = (uint)Marshal.ReadInt32(pDataBuffer, (int)pos);
                    DeviceManage.DictAllDev[recordChanged.DevID].VelLimit.High = (uint)Marshal.ReadInt32(pDataBuffer, (int)pos + 4);
                    DeviceManage.DictAllDev[recordChanged.DevID].VelLimit.GDLow = (uint)Marshal.ReadInt32(pDataBuffer, pos + 8);
                    DeviceManage.DictAllDev[recordChanged.DevID].VelLimit.GDHigh = (uint)Marshal.ReadInt32(pDataBuffer, pos + 12);
                    DeviceManage.DictAllDev[recordChanged.DevID].VelLimit.GSLow = (uint)Marshal.ReadInt32(pDataBuffer, pos + 16);
                    DeviceManage.DictAllDev[recordChanged.DevID].VelLimit.GSHigh = (uint)Marshal.ReadInt32(pDataBuffer, pos + 20);
                }
                _frmMain.OnDBRecordChanged(recordChanged);
            }
            else if (nOperateType == (int)EConstant.OT_GET_BUS_LINEID)
            {
                Bus_LineId_Answer lineId = (Bus_LineId_Answer)Marshal.PtrToStructure(pDataBuffer, typeof(Bus_LineId_Answer));
            }
            else if (nOperateType == (int)EConstant.OT_GET_PREPARSE_STOP)
            {
                Bus_ReportStation report = (Bus_ReportStation)Marshal.PtrToStructure(pDataBuffer, typeof(Bus_ReportStation));
                _frmMain.BusStationReport(report);
            }
            else if (nOperateType == (int)EConstant.OT_GET_BUS_SMS)
            {
                Bus_TranMsg msg = (Bus_TranMsg)Marshal.PtrToStructure(pDataBuffer, typeof(Bus_TranMsg));
                _frmMain.BusSMSReport(msg);
            }
            else if (nOperateType == (int)EConstant.OT_QUERY_GPS)
            {
            }
            else if (nOperateType == (int)EConstant.OT_GET_BUS_CMD_RESULT)
            {
                Communicate.Bus_TranCommand_Answer command = (Communicate.Bus_TranCommand_Answer)Marshal.PtrToStructure(pDataBuffer, typeof(Communicate.Bus_TranCommand_Answer));
                _frmMain.OnBusCmdResult(command);
            }
            else if (nOperateType == (int)EConstant.OT_SEND_BUS_DB || nOperateType == (int)EConstant.OT_SEND_BUS_TRAN_COMMAND
                || nOperateType == (int)EConstant.OT_QUERY_BUS_GPS || nOperateType == (int)EConstant.OT_BUS_LINE_STATE_UPDATE)
            {

            }
            else if (nOperateType == (int)EConstant.OT_GET_BUS_DB)
            {
                Bus_TranDbQueryAnswer query = (Bus_TranDbQueryAnswer)Marshal.PtrToStructure(pDataBuffer, typeof(Bus_TranDbQueryAnswer));
                _frmMain.BusDBData(query);
            }

            // The line and talk branches above only set the flag and payload, so one LineReport
            // call serves them all. The payload is object[2]{nReserved2, reason}, object[3]{line
            // info, station list, device ID}, a boxed int, or null for OT_GET_LINE_INFO and
            // OT_GET_LINE_CHANGED. Branches that return early never reach this call.
            if (isSendLineReport)
            {
                _frmMain.LineReport(sDeviceID, nOperateType, sendObject);
            }
        }

        /// <summary>
        /// 时间轴回放数据响应
        /// </summary>
        /// <param name="hLogin">登录句柄</param>
        /// <param name="nOperateType">数据类型</param>
        /// <param name="nFrameType">帧类型</param>
        /// <param name="pDeviceID">设备号</param>
        /// <param name="nChannelIndex">通道号</param>
        /// <param name="pDataBuffer">数据内容buff</param>
        /// <param name="nBufferLenth">buff内容长度</param>
        /// <param name="nQueue">队列号</param>
        /// <param name="nReserved1">保留字</param>
        /// <param name="nReserved2">保留字</param>
        /// <param name="dwUserData1">下载任务号</param>
        /// <param name="dwUserData2">是否下载事件类型数据1是</param>
        void _dataTransceiver_OnTimeRecordReplayProc(int hLogin, int nOperateType, int nFrameType, string pDeviceID, int nChannelIndex, 
            IntPtr pDataBuffer, int nBufferLenth, int nQueue, int nReserved1, int nReserved2, int dwUserData1, int dwUserData2)
        {
            string sAppend = "";
            //回放进度
            if ((int)EConstant.OT_TIME_ANALYSIS_PLAYBACK_PROGRESS == nOperateType)
            {
                // dwUserData2 == 1 marks a download task. Downloads report progress as device,
                // channel and nReserved2 text. Playback reports nReserved2 together with an
                // optional GPS fix.
                if (dwUserData2 == 1)
                {
                    string[] strProcessParam = { pDeviceID, nChannelIndex.ToString(), nReserved2.ToString() };
                    _frmMain.ReportTimeVideoDownloadProcess(strProcessParam);
                }
                else
                {
                    GPSInfo info = null;
                    // GPS is parsed only for this frame type. For any other frame type, null is
                    // passed on as the position.
                    if (nFrameType == 0x73706730)
                    {
                        info = CommonHelper.ParseGPSInfo(pDataBuffer, nBufferLenth);
                    }
                    _frmMain.ReportTimeVideoPlayProcess(pDeviceID, info, nReserved2, hLogin);
                }
                
            }
            //回放异常
            if ((int)EConstant.OT_TIME_ANALYSIS_PLAYBACK_EXCEPTION == nOperateType)
            {
                sAppend = LangMng.DictStrTableMsg.ContainsKey("Exception") ? LangMng.DictStrTableMsg["Exception"] : "异常 ";
                // The lookup key is nReserved1 in lowercase hex without a prefix. Negative values
                // give eight two's-complement digits, for example -2080374782 gives "84000002". An
                // unknown code is shown as "[0x...]" after the prefix.
                if (LangMng.DictStrTableServerErrCode.ContainsKey(string.Format("{0}", Convert.ToString(nReserved1, 16))))
                {
                    sAppend += LangMng.DictStrTableServerErrCode[string.Format("{0}", Convert.ToString(nReserved1, 16))];
                }
                else
                {
                    sAppend += string.Format("[0x{0}]", Convert.ToString(nReserved1, 16));
                }

                if (dwUserData2 == 1)//下载
                {
                    _frmMain.TimeVideoDownloadErr(sAppend);
                }
                else if (Convert.ToString(nReserved1, 16) == "84000002")
                {
                    _frmMain.TimeVideoPlayNoFile(pDeviceID, nChannelIndex);                    
                }
                else
                {
                    _frmMain.TimeVideoReplayErr(pDeviceID, nChannelIndex, sAppend);
                }

                // Every exception closes the replay session for hLogin, in both download and
                // playback mode.
                _frmMain.CloseTimeRecordReplay(hLogin);
            }
            //回放完成
            if ((int)EConstant.OT_TIME_ANALYSIS_PLAYBACK_COMPLETE == nOperateType)
            {
                if (dwUserData2 == 1)
                {
                    _frmMain.TimeRecordDownloadFinished();
                }
                else
                {
                    sAppend = LangMng.DictStrTableMsg.ContainsKey("Finished") ? LangMng.DictStrTableMsg["Finished"] : "完成 ";
                    _frmMain.TimeVideoPlayFinished(pDeviceID);
                }
                // Completion closes the session for hLogin whether it was a download or a
                // playback.
                _frmMain.CloseTimeRecordReplay(hLogin);
            }
            //回放停止
            if ((int)EConstant.OT_TIME_ANALYSIS_PLAYBACK_STOP == nOperateType)
            {
                if (dwUserData2 != 1)
                {
                    sAppend = LangMng.DictStrTableMsg.ContainsKey("Stop") ? LangMng.DictStrTableMsg["Stop"] : "停止 ";
                    _frmMain.TimeVideoPlayStoped(pDeviceID);
                }
                // Stop closes the session in both modes. Only playback also notifies the player.
                _frmMain.CloseTimeRecordReplay(hLogin);
            }
        }

        /// <summary>
        /// 取得设备列表
        /// </summary>
        /// <param name="sXmlFileName"></param>
        public void ReadDeviceList( string sXmlFileName , int loginHandle)
        {
            XmlDocument doc = new XmlDocument();
            // With no resolver set, external references in the file are not fetched during Load.
            doc.XmlResolver = null;
            doc.Load(sXmlFileName);
            XmlNode root = doc.DocumentElement;

            XmlNodeList devNodeList = root.SelectNodes("device");

            foreach (XmlNode node in devNodeList)
            {
                // 自定义：DeviceGroup
                XmlNode attributeNode = node.SelectSingleNode("@IsDeviceGroup");
                // IsDeviceGroup, the group attributes, DeviceName, ParentID and GUID sit outside
                // the inner try. If any of them is missing or not numeric, the whole load is
                // aborted through the caller's catch.
                if (attributeNode.InnerText == "1")
                {
                    DeviceGroup devGrp = new DeviceGroup();
                    devGrp.Name = node.SelectSingleNode("@GroupName").InnerText;
                    devGrp.ID = Convert.ToInt32(node.SelectSingleNode("@GroupID").InnerText);
                    devGrp.ParentID = Convert.ToInt32(node.SelectSingleNode("@ParentID").InnerText);

                    _deviceMng.AddDeviceGroup(devGrp);
                }
                else
                {
                    Device dev = new Device();
                    dev.ConnectHandle = loginHandle;
                    dev.Name = node.SelectSingleNode("@DeviceName").InnerText;
                    int parentID = Convert.ToInt32(node.SelectSingleNode("@ParentID").InnerText);
                    dev.listParentID.Add(parentID);
                    dev.ID = node.SelectSingleNode("@GUID").InnerText;

                    // 车辆速度门限
                    try
                    {
                        string sText = string.Empty;

                        if (node.Attributes.GetNamedItem("MaxSpeedRapid") != null)
                        {
                            sText = node.SelectSingleNode("@MaxSpeedRapid").InnerText;
                            if (!string.IsNullOrEmpty(sText))
                            {
                                dev.VelLimit.GSHigh = Convert.ToUInt32(sText);
                            }
                        }
                        if (node.Attributes.GetNamedItem("MinSpeedRapid") != null)
                        {
                            sText = node.SelectSingleNode("@MinSpeedRapid").InnerText;
                            if (!string.IsNullOrEmpty(sText))
                            {
                                dev.VelLimit.GSLow = Convert.ToUInt32(sText);
                            }
                        }
                        if (node.Attributes.GetNamedItem("MaxSpeedNation") != null)
                        {
                            sText = node.SelectSingleNode("@MaxSpeedNation").InnerText;
                            if (!string.IsNullOrEmpty(sText))
                            {
                                dev.VelLimit.GDHigh= Convert.ToUInt32(sText);
                            }
                        }
                        if (node.Attributes.GetNamedItem("MinSpeedNation") != null)
                        {
                            sText = node.SelectSingleNode("@MinSpeedNation").InnerText;
                            if (!string.IsNullOrEmpty(sText))
                            {
                                dev.VelLimit.GDLow = Convert.ToUInt32(sText);
                            }
                        }
                        if (node.Attributes.GetNamedItem("MaxSpeed") != null)
                        {
                            sText = node.SelectSingleNode("@MaxSpeed").InnerText;
                            if (!string.IsNullOrEmpty(sText))
                            {
                                dev.VelLimit.High = Convert.ToUInt32(sText);
                            }
                        }
                        if (node.Attributes.GetNamedItem("MinSpeed") != null)
                        {
                            sText = node.SelectSingleNode("@MinSpeed").InnerText;
                            if (!string.IsNullOrEmpty(sText))
                            {
                                dev.VelLimit.Low = Convert.ToUInt32(sText);
                            }
                        }
                        if (node.Attributes.GetNamedItem("EncoderNumber") != null)
                        {
                            sText = node.SelectSingleNode("@EncoderNumber").InnerText;
                            if (!string.IsNullOrEmpty(sText))
                            {
                                // A numeric EncoderNumber creates that many channels with IDs 0 to
                                // n-1, so "0" or a negative count creates none. A missing or empty
                                // attribute gives four channels, IDs 0 to 3.
                                int nCnt = Convert.ToInt32(sText);
                                for (int i = 0; i < nCnt; i++)
                                {
                                    ChannelInfo chinfo = new ChannelInfo();
                                    chinfo.ID = i;
                                    chinfo.Device = dev;
                                    dev.ListCH.Add(chinfo);
                                }
                            }
                            else
                            {
                                for (int i = 0; i < 4; i++)
                                {
                                    ChannelInfo chinfo = new ChannelInfo();
                                    chinfo.ID = i;
                                    chinfo.Device = dev;
                                    dev.ListCH.Add(chinfo);
                                }
                            }
                        }
                        else
                        {
                            for (int i = 0; i < 4; i++)
                            {
                                ChannelInfo chinfo = new ChannelInfo();
                                chinfo.ID = i;
                                chinfo.Device = dev;
                                dev.ListCH.Add(chinfo);
                            }
                        }

                        if (node.Attributes.GetNamedItem("SN") != null)
                        {
                            sText = node.SelectSingleNode("@SN").InnerText;
                            if (!string.IsNullOrEmpty(sText))
                            {
                                dev.SN = sText;
                            }
                        }


                        if (node.Attributes.GetNamedItem("DeviceType") != null)
                        {
                            sText = node.SelectSingleNode("@DeviceType").InnerText;
                            if (!string.IsNullOrEmpty(sText))
                            {
                                int type = Convert.ToInt32(sText);
                                // Any unrecognised numeric type, or an empty attribute, becomes
                                // DT_DVC. A missing attribute leaves the default type.
                                if (type == (int)DeviceType.DT_DVR)
                                {
                                    dev.DeviceType = DeviceType.DT_DVR;
                                }
                                else if (type == (int)DeviceType.DT_DVS)
                                {
                                    dev.DeviceType = DeviceType.DT_DVS;
                                }
                                else if (type == (int)DeviceType.DT_IPC)
                                {
                                    dev.DeviceType = DeviceType.DT_IPC;
                                }
                                else
                                {
                                    dev.DeviceType = DeviceType.DT_DVC;
                                }
                            }
                            else {
                                dev.DeviceType = DeviceType.DT_DVC;
                            }
                        }

                        if (node.Attributes.GetNamedItem("Online") != null)
                        {
                            sText = node.SelectSingleNode("@Online").InnerText;
                            if (!string.IsNullOrEmpty(sText))
                            {
                                int type = Convert.ToInt32(sText);
                                // Only values 1 to 3 mark the device online, and the same value
                                // becomes its connect type. Any other value leaves the state as
                                // constructed.
                                if ((type == 1 || type == 2 || type == 3))
                                {
                                    dev.DeviceState = DeviceState.online_normal;
                                    dev.ConnectType = (eDeviceConnectType)((byte)type);
                                }
                            }
                        }

                        if (AppConfig.ConfigMng.FunConfig.GPS)
                        {
                            if (node.Attributes.GetNamedItem("Latitude") != null)
                            {
                                sText = node.SelectSingleNode("@Latitude").InnerText;
                                try
                                {
                                    double value = double.Parse(sText);
                                    // An out-of-range latitude leaves the fields untouched.
                                    // Unparseable text resets them to "0" and not effective. A
                                    // valid value is stored as the original text.
                                    if (Math.Abs(value) >= 0.0 && Math.Abs(value) <= 90.0)
                                    {
                                        dev.GPSInfo.Lat = sText;
                                        dev.GPSInfo.EffectLat = true;
                                    }
                                }
                                catch
                                {
                                    dev.GPSInfo.Lat = "0";
                                    dev.GPSInfo.EffectLat = false;
                                }
                            }
                            if (node.Attributes.GetNamedItem("Longitude") != null)
                            {
                                sText = node.SelectSingleNode("@Longitude").InnerText;
                                try
                                {
                                    double value = double.Parse(sText);
                                    // The same rule as for latitude, with a range of ±180.
                                    if (Math.Abs(value) >= 0.0 && Math.Abs(value) <= 180.0)
                                    {
                                        dev.GPSInfo.Lng = sText;
                                        dev.GPSInfo.EffectLng = true;
                                    }
                                }
                                catch
                                {
                                    dev.GPSInfo.Lng = "0";
                                    dev.GPSInfo.EffectLng = false;
                                }

                            }
                        }
                        else
                        {
                            dev.GPSInfo.Lat = "0";
                            dev.GPSInfo.EffectLat = false;

                            dev.GPSInfo.Lng = "0";
                            dev.GPSInfo.EffectLng = false;
                        }

                        if (node.Attributes.GetNamedItem("Model") != null)
                        {
                            dev.VehicleTypeDB = node.SelectSingleNode("@Model").InnerText;
                            // An empty Model attribute falls back to "car".
                            dev.VehicleTypeDB = string.IsNullOrEmpty(dev.VehicleTypeDB) ? "car" : dev.VehicleTypeDB;
                        }

                        if (node.Attributes.GetNamedItem("PlateNum") != null)
                        {
                            dev.DBVehicleInfo.PlateNum = node.SelectSingleNode("@PlateNum").InnerText;
                        }
                        if (node.Attributes.GetNamedItem("LineID") != null)
                        {
                            dev.DBVehicleInfo.LineID = node.SelectSingleNode("@LineID").InnerText;
                        }
                        if (node.Attributes.GetNamedItem("Driver") != null)
                        {
                            dev.DBVehicleInfo.DriverID = node.SelectSingleNode("@Driver").InnerText;
                        }
                    }
                    catch (Exception)
                    { }

                    _deviceMng.AddDevice(dev);
                }
            }
            // Relations are built once, after every group and device from the file has been added.
            _deviceMng.BuildRelation();
        }

        /// <summary>
        /// 生成设备树
        /// </summary>
        /// <param name="treeView"></param>
        public void BuildTree(TreeViewExtent treeView)
        {
            _deviceTreeMng.BuildTree(treeView, _deviceMng);
        }

        /// <summary>
        /// 复制设备树
        /// </summary>
        /// <param name="treeView"></param>
        public void CopyDeviceTree(TreeViewExtent treeView)
        {
            _deviceTreeMng.CopyDeviceTree(treeView);
        }

        /// <summary>
        /// 开启订阅GPS线程
        /// </summary>
        public void StartGPSSubscribeThread()
        {
            try
            {
                //初始化订阅GPS线程对象
                if (this._threadGpsSubscribe == null)
                    this._threadGpsSubscribe = new Thread(new ThreadStart(SubscribeGPSThreadFun));

                //判断线程状态
                if (ThreadState.Running == this._threadGpsSubscribe.ThreadState)
                    return;

                //启动线程
                this._bCancel = false;
                this._threadGpsSubscribe.Start();
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// 开启订阅报警线程
        /// </summary>
        public void StartAlarmSubscribeThread()
        {
            try
            {
                //初始化订阅报警线程对象
                if (this._threadAlarmSubscribe == null)
                    this._threadAlarmSubscribe = new Thread(new ThreadStart(SubscribeAlarmThreadFun));

                //判断线程状态
                if (ThreadState.Running == this._threadAlarmSubscribe.ThreadState)
                    return;

                //启动线程
                this._bCancel = false;
                this._threadAlarmSubscribe.Start();
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// 订阅GPS线程函数
        /// </summary>
        private void SubscribeGPSThreadFun()
        {
            for (int i = 0; i < DeviceManage.AllDevList.Count; i++)
            {
                if (null == DeviceManage.AllDevList[i])
                    continue;

                // Cancellation is checked only between devices, so a request already in progress
                // is finished first.
                if (this._bCancel)
                    break;

                SubscribeGPS(DeviceManage.AllDevList[i], true);

                // This paces requests at one device per 100 ms, so 500 devices take about 50
                // seconds to subscribe.
                Thread.Sleep(100);
            }
            // A finished Thread cannot be started again. Clearing the field lets the next start
            // create a new one.
            this._threadGpsSubscribe = null;
        }

        /// <summary>
        /// 订阅报警线程函数
        /// </summary>
        private void SubscribeAlarmThreadFun()
        {
            for (int i = 0; i < DeviceManage.AllDevList.Count; i++)
            {
                if (null == DeviceManage.AllDevList[i])
                    continue;

                if (this._bCancel)
                    break;

                SubscribeAlarm(DeviceManage.AllDevList[i], true);

                Thread.Sleep(100);
            }
            // This is cleared for the same reason as the GPS worker field.
            this._threadAlarmSubscribe = null;
        }

        /// <summary>
        /// 订阅GPS
        /// </summary>
        /// <param name="device"></param>
        /// <param name="bSubscribe"></param>
        public void SubscribeGPS(Device device, bool bSubscribe)
        {
            //状态发生更改，则进行订阅操作
            if (bSubscribe != device.IsSubScribeGPS)
            {
                //开启GPS订阅
                if (bSubscribe)
                {
                    this._dataTransceiver.SubscribeGPS(device.ID, true);
                }
                //关闭GPS订阅
                else
                {
                    this._dataTransceiver.SubscribeGPS(device.ID, false);

                    //将速度清零
                    GPSInfo info = device.GPSInfo.Clone();
                    info.Speed = 0;
                    this._deviceMng.UpdateDeviceGPS(device.ID, info);
                }
                device.IsSubScribeGPS = bSubscribe;
            }
        }

        /// <summary>
        /// 订阅报警
        /// </summary>
        /// <param name="device"></param>
        /// <param name="bSubscribe"></param>
        internal void SubscribeAlarm(Device device, bool bSubscribe)
        {
            //状态发生更改，则进行订阅操作
            if (bSubscribe != device.IsSubScribeAlarm)
            {
                this._dataTransceiver.SubscribeAlarm(device.ID, bSubscribe);
                device.IsSubScribeAlarm = bSubscribe;
            }
        }

        /// <summary>
        /// 释放所有资源
        /// </summary>
        internal void ClearAllResource()
        {
            this._deviceMng.ClearDevices();
            this._deviceTreeMng.ClearAllResource();

            // The workers read this flag between devices. Join then blocks the caller until the
            // GPS worker has finished its current device and sleep.
            this._bCancel = true;

            if (this._threadGpsSubscribe != null)
            {
                // This waits only for the GPS worker.
                this._threadGpsSubscribe.Join();
            }
        }

        /// <summary>
        /// 模块打开之后消息响应
        /// </summary>
        /// <param name="moduleType"></param>
        internal void OnModuleActived(ModuleType moduleType)
        { 
            //非调度模块则取消所有选中状态
            if(moduleType != ModuleType.mtVideo)
            {
                this._deviceTreeMng.ClearAllCheckDevice();
            }
        }
    }
}
