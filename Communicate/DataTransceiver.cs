using System;
using System.IO;
using System.Text;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Communicate
{
    /// <summary>
    /// Wraps the client library and the LED protocol library. The constructor initializes the
    /// client library and registers callbacks. Login stores one handle, and Disconnect logs out.
    /// Release tears down both libraries for the whole process. Without a login handle, the public
    /// methods call nothing and return false, -1 or 0.
    /// </summary>
    public class DataTransceiver
    {
        /// <summary>
        /// The runtime loads each library on the first call into it. A missing main library
        /// therefore fails in the constructor with DllNotFoundException, while the LED library is
        /// needed only once an LED method or Release runs.
        /// </summary>
        private const string cnsDllName = "MVS_Client_Business.dll";
        private const string cnsLEDDllName = "MVS_LEDProtocol.dll";

        /// <summary>
        /// Set only by a successful Login and cleared only by Disconnect. Login makes no second
        /// attempt while it is true.
        /// </summary>
        private bool _bConnected;
        private int _nRequestTimeout;
        /// <summary>
        /// Login handle from NV_Client_Login. A value of 0 means no login, and nearly every public
        /// method requires a positive value before calling the library.
        /// </summary>
        private int clientDllHandler;
        private RequestDataProcEventHandler _fpRequestDataHandler;
        private EventNotifyProcEventHandler _fpEventNotify;
        private Client_TimeRecordReplayDataProc _fpTimeRecordReplayProc;
        private Client_VideoDataProc _fpVideoDataFlowCallback;
        /// <summary>
        /// Static, so one flag is shared by all instances, while the protocol in _LEDProtocal is
        /// kept per instance. Release clears it for all of them.
        /// </summary>
        private static bool _hadInitLEDDll;
        private MVS_LEDProtocol_ProtocolType _LEDProtocal;

        /// <summary>
        /// Static, so one table serves all instances. Keys must use the ErrMsgBox format of at
        /// least two uppercase hex digits. An optional "errorCode" entry is used as a prefix for
        /// codes that have no entry of their own.
        /// </summary>
        private static Dictionary<string, string> _DictStrTableServerErrCode = new Dictionary<string, string>();
        /// <summary>时间回放控制接口,回调获取时间回放数据</summary>
        /// <param name="nOperateType">操作类型</param>
        /// <param name="nFrameType">帧类型</param>
        public delegate void Client_TimeRecordReplayDataProc(int hLogin, int nOperateType, int nFrameType, string pDeviceID, int nChannelIndex, IntPtr pDataBuffer, int nBufferLenth, int nQueue, int nReserved1, int nReserved2, int dwUserData1, int dwUserData2);
        /// <summary>
        /// These signatures must match the native callback layout exactly. Reordering or retyping a
        /// parameter makes every later argument arrive in the wrong slot. Marshalled delegates use
        /// the platform default calling convention, which is stdcall on x86.
        /// </summary>
        public delegate void Client_VideoDataProc(int hLogin, string pDeviceID, int nChannelID, int nMediaType, IntPtr pDataBuffer, int nBufferLenth, int nReserved1, int nReserved2, int dwUserData1, int dwUserData2);
        public delegate void EventNotifyProcEventHandler(int hLogin, int nNotifyType, int nData, int nReserved1, int nReserved2, int dwUserData1, int dwUserData2);
        public delegate void RequestDataProcEventHandler(int nLoginHandle, string sDeviceID, int nChannelID, int nOperateType, IntPtr pDataBuffer, int nBufferLenth, int nReserved1, int nReserved2, int dwUserData1, int dwUserData2);

        /// <summary>
        /// Strings use the default DllImport marshalling, ANSI in the system code page. Characters
        /// outside that code page in device IDs, times or file paths are replaced before they reach
        /// the library. bool parameters and results are marshalled as 4-byte Win32 BOOL values.
        /// </summary>
        [DllImport(cnsDllName, EntryPoint = "NV_Client_SetRequestDeviceListDir")]
        static extern void NV_Client_SetRequestDeviceListDir(string dir);

        [DllImport(cnsDllName, EntryPoint = "NV_Client_Initialize")]
        private static extern int NV_Client_Initialize();

        [DllImport(cnsDllName, EntryPoint = "NV_Client_InitializeEx")]
        private static extern int NV_Client_InitializeEx(int nSendBufLen, int nRecvBufLen, bool bReceivedTimeoutControl, int nReceivedTimeOutMilliSecond, bool bSendHeartBeat, int nHeartBeatInterval);


        [DllImport(cnsDllName, EntryPoint = "NV_Client_Uninitialize")]
        private static extern int NV_Client_Uninitialize();

        [DllImport(cnsDllName, EntryPoint = "NV_Client_Login")]
        private static extern int NV_Client_Login(string sUrl, Int16 nPort, string sUserName, string sPassWord,
                        ref int hLogin, int nTimeOut, ref int nUserType);
        [DllImport(cnsDllName, EntryPoint = "NV_Client_LogOut")]
        private static extern int NV_Client_LogOut(int hLogin);
        
        [DllImport(cnsDllName, EntryPoint = "NV_Client_GetLastOffLinePosition")]
        private static extern bool NV_Client_GetLastOffLinePosition(int hLogin, string sDeviceID);
 
        [DllImport(cnsDllName, EntryPoint = "NV_Client_Request_DeviceList")]
        private static extern int NV_Client_Request_DeviceList(int hLogin, int nTimeOut);
        
        [DllImport(cnsDllName, EntryPoint = "NV_Client_SetRequestDataCallBack")]
        private static extern void NV_Client_SetRequestDataCallBack(int dwUserData1, int dwUserData2, RequestDataProcEventHandler fnProc);
 
        [DllImport(cnsDllName, EntryPoint = "NV_Client_SetEventNotifyProcCallBack")]
        private static extern void NV_Client_SetEventNotifyProcCallBack(int dwUserData1, int dwUserData2, EventNotifyProcEventHandler fnProc);

        [DllImport(cnsDllName, EntryPoint = "NV_Client_OpenVideo")]
        private static extern int NV_Client_OpenVideo(string sDeviceID, int nChnl, byte bMediaType, IntPtr hPlayWnd,
            int nTimeOut, int hLogin, ref int hVideoLogin, 
            Client_VideoDataProc fnproc, int dwUserData1, int dwUserData2);
        
        [DllImport(cnsDllName, EntryPoint = "NV_Client_CloseVideo")]
        private static extern bool NV_Client_CloseVideo(int hVideoLogin);
 
        [DllImport(cnsDllName, EntryPoint = "NV_Client_SubscribeBFrame")]
        private static extern bool NV_Client_SubscribeBFrame(int hLogin, string sDeviceID, bool bSubscribeBF);
 
        [DllImport(cnsDllName, EntryPoint = "NV_Client_FindRemoteFile")]
        private static extern bool NV_Client_FindRemoteFile(int hLogin, string pDeviceID, string pStartTime, string pEndTime, string pstrChannelList
            , int nType, bool bIsServer, ref int nQueryTaskId);
        [DllImport(cnsDllName, EntryPoint = "NV_Client_DownloadRemoteFile")]
        private static extern int NV_Client_DownloadRemoteFile(int hLogin, string pDeviceID, string pFileName, int nPosition, string pStoreFileName, 
            ref int nTaskID, bool bIsServer);

        [DllImport(cnsDllName, EntryPoint = "NV_Client_CancelDownloadRemoteFile")]
        private static extern int NV_Client_CancelDownloadRemoteFile(int hLogin, int nTaskID);

        [DllImport(cnsDllName, EntryPoint = "NV_Client_SetProtocolType")]
        private static extern bool NV_Client_SetProtocolType(int nProtocolType);

        [DllImport(cnsDllName, EntryPoint = "NV_Client_SubscribeAFrame")]
        private static extern bool NV_Client_SubscribeAFrame(int hLogin, string sDeviceID, bool bSubscribeAF);
 
        [DllImport(cnsDllName, EntryPoint = "NV_Client_StartRecord")]
        private static extern bool NV_Client_StartRecord(int hVideoLogin, string pFileName);
        [DllImport(cnsDllName, EntryPoint = "NV_Client_StopRecord")]
        private static extern bool NV_Client_StopRecord(int hVideoLogin);
        [DllImport(cnsDllName, EntryPoint = "NV_Client_LocalCaptureImage")]
        private static extern bool NV_Client_LocalCaptureImage(int hVideoLogin, string pFileName);
        [DllImport(cnsDllName, EntryPoint = "NV_Client_OpenStreamingSound")]
        private static extern bool NV_Client_OpenStreamingSound(int hVideoLogin);
        [DllImport(cnsDllName, EntryPoint = "NV_Client_ClsoeStreamingSound")]
        private static extern bool NV_Client_ClsoeStreamingSound(int hVideoLogin);
        [DllImport(cnsDllName, EntryPoint = "NV_Client_StartAudioBroadcast")]
        private static extern bool NV_Client_StartAudioBroadcast(int hVideoLogin, string pstrDeviceIDList);
        [DllImport(cnsDllName, EntryPoint = "NV_Client_StopAudioBroadcast")]
        private static extern bool NV_Client_StopAudioBroadcast(int hVideoLogin, string pstrDeviceIDList);
        [DllImport(cnsDllName, EntryPoint = "NV_Client_AudioTalk")]
        private static extern bool NV_Client_AudioTalk(int hLogin, string pDeviceID, int chIndex, bool bTalk);
        [DllImport(cnsDllName, EntryPoint = "NV_Client_OperationDatabaseByCallBack")]
        private static extern int NV_Client_OperationDatabaseByCallBack(int hLogin, string pSql,int resver1);
        /// <summary>
        /// The flow counter is a 64-bit unsigned value, written back through the ref.
        /// </summary>
        [DllImport(cnsDllName, EntryPoint = "NV_Client_GetFlowRateCounter")]
        private static extern int NV_Client_GetFlowRateCounter(int hLogin, ref ulong nFlowRate);
        [DllImport(cnsDllName, EntryPoint = "NV_Client_FindGpsTrackFile")]
        private static extern bool NV_Client_FindGpsTrackFile(int hLogin, string pDeviceID, string pStartTime, string pEndTime,int nType, ref int nQueryTaskId);
        [DllImport(cnsDllName, EntryPoint = "NV_Client_DownloadGpsTrackFile")]
        private static extern int NV_Client_DownloadGpsTrackFile(int hLogin, string pDeviceID, string pFileName, int nPosition, string pStoreFileName, ref int nTaskID);
        [DllImport(cnsDllName, EntryPoint = "NV_Client_CancelDownloadGpsTrackFile")]
        private static extern int NV_Client_CancelDownloadGpsTrackFile(int hLogin, int nTaskID);
        [DllImport(cnsDllName, EntryPoint = "NV_Client_PTZControl")]
        private static extern int NV_Client_PTZControl(int hLogin, string pDeviceID, int nChannel, int nPTZCommand, int resver1, int resver2);
        [DllImport(cnsDllName, EntryPoint = "NV_Client_SetDrawWindowMode")]
        private static extern bool NV_Client_SetDrawWindowMode(int hVideoLogin, bool bDrawMode);
        [DllImport(cnsDllName, EntryPoint = "NV_Client_CancelFindRemoteFile")]
        private static extern bool NV_Client_CancelFindRemoteFile(int hLogin, int nQueryTaskId);
        [DllImport(cnsDllName, EntryPoint = "NV_Client_CancelFindGpsTrackFile")]
        private static extern bool NV_Client_CancelFindGpsTrackFile(int hLogin, int nQueryTaskId);
        [DllImport(cnsDllName, EntryPoint = "NV_Client_TimeRecordReplay")]
        private static extern int NV_Client_TimeRecordReplay(int hLogin, string pDeviceID, int nChannelIndex, string pStartTime, string pEndTime,int nStartTimestamp, int nRecordType ,bool bIFrame, bool bCenter, ref int nTaskID, int dwTimeout, IntPtr hPlayWnd);
        [DllImport(cnsDllName, EntryPoint = "NV_Client_TimeRecordStopReplay")]
        private static extern int NV_Client_TimeRecordStopReplay(int hLogin, int nTaskID, bool bStop);
        [DllImport(cnsDllName, EntryPoint = "NV_Client_CloseTimeRecordReplay")]
        private static extern int NV_Client_CloseTimeRecordReplay(int hLogin, int nTaskID);
        [DllImport(cnsDllName, EntryPoint = "NV_Client_SetTimeRecordReplayDataCallBack")]
        private static extern void NV_Client_SetTimeRecordReplayDataCallBack(int dwUserData1, int dwUserData2, Client_TimeRecordReplayDataProc fnProc);
        
        [DllImport(cnsDllName, EntryPoint = "NV_Client_LoginIsValid")]
        private static extern int NV_Client_LoginIsValid(int hLogin);

        [DllImport(cnsDllName, EntryPoint = "NV_Client_TimeRecordDownload")]
        private static extern int NV_Client_TimeRecordDownload(int hLogin, string pDeviceID, int nChannelIndex, string pStartTime, string pEndTime, int nRecordType, 
            bool bIFrame, bool bCenter, ref int nTaskID, int dwTimeout, string pStoreFileName);
        [DllImport(cnsDllName, EntryPoint = "NV_Client_CancelTimeRecordDownload")]
        private static extern int NV_Client_CancelTimeRecordDownload(int hLogin, int nTaskID);

        [DllImport(cnsDllName, EntryPoint = "NV_Client_DevicePowerControl")]
        private static extern int NV_Client_DevicePowerControl(int hLogin, string pDeviceID, int nOutputControlType);

        [DllImport(cnsDllName, EntryPoint = "NV_Client_DispatchText")]
        private static extern int NV_Client_DispatchText(int hLogin, string pDeviceID, int nMode, int nScreen_x, int nScreen_y, 
            int stayTime, string pContextData, int nContextLength);

        //打开串口透传
        [DllImport(cnsDllName, EntryPoint = "NV_Client_OpenCommonPort_Transparent")]
        private static extern int NV_Client_OpenCommonPort_Transparent(int hLogin, string pDeviceID, int nCommonPort, int nStopBit, int nCheckBit, int nDataBit, int dwBuand, ref int hTransparent);

        //关闭串口透传
        [DllImport(cnsDllName, EntryPoint = "NV_Client_CloseCommonPort_Transparent")]
        private static extern int NV_Client_CloseCommonPort_Transparent(int hLogin, int hTransparent);
        //向串口发送数据
        [DllImport(cnsDllName, EntryPoint = "NV_Client_SendData2CommonPort_Transparent")]
        private static extern int NV_Client_SendData2CommonPort_Transparent(int hLogin, int hTransparent, StringBuilder pBuffer, int nLength);

        //图像远程抓取
        [DllImport(cnsDllName, EntryPoint = "NV_Client_RemoteCaptureImage")]
        private static extern bool NV_Client_RemoteCaptureImage(int hLogin, string pDeviceID, int nChannelIndex, string pFileName, int nDrawQuality, int nResolution, ref long nTaskId);

        //查看抓拍远程图像文件
        [DllImport(cnsDllName, EntryPoint = "NV_Client_FindRemoteImageFile")]
        private static extern bool NV_Client_FindRemoteImageFile(int hLogin, string pDeviceID, string pStartTime, string pEndTime, string pstrChannelList, int bCenter, ref long nQueryTaskId);

        //取消查看远程抓拍图像文件
        [DllImport(cnsDllName, EntryPoint = "NV_Client_CancelFindRemoteImageFile")]
        private static extern bool NV_Client_CancelFindRemoteImageFile(int hLogin, long nQueryTaskId);

        //下载远程抓拍文件
        [DllImport(cnsDllName, EntryPoint = "NV_Client_DownloadRemoteImageFile")]
        private static extern int NV_Client_DownloadRemoteImageFile(int hLogin, string pDeviceID, string pFileName, int nPosition, string pStoreFileName, int bCenter, ref int nTaskID);

        //取消下载远程抓拍文件 
        [DllImport(cnsDllName, EntryPoint = "NV_Client_CancelDownloadRemoteImageFile")]
        private static extern int NV_Client_CancelDownloadRemoteImageFile(int hLogin, int nTaskID);

        //设置路线
        /*大结构体*/
        [DllImport(cnsDllName, EntryPoint = "NV_Client_SetLine")]
        private static extern int NV_Client_SetLine(int hLogin, string pDeviceID, int lineIndex, int enable, int nRadius, int nTriggerMode, int nPointNumber, [In, Out] LatLng[] pPointList);

        /*获取路线  结果包含一个路线实体*/
        [DllImport(cnsDllName, EntryPoint = "NV_Client_GetLine")]
        private static extern int NV_Client_GetLine(int hLogin, string pDeviceID, int index);

        /*开启/禁用某条路线*/
        [DllImport(cnsDllName, EntryPoint = "NV_Client_LineUse")]
        private static extern int NV_Client_LineUse(int hLogin, string pDeviceID, int nIndex, int nValid);

        //设置电子围栏
        [DllImport(cnsDllName, EntryPoint = "NV_Client_SetFence")]
        private static extern int NV_Client_SetFence(int hLogin, string pDeviceID, int lineIndex, int enable, 
            int nTriggerMode, int nPointNumber, [In, Out] LatLng[] pPointList);

        //获取电子围栏
        [DllImport(cnsDllName, EntryPoint = "NV_Client_GetFence")]
        private static extern int NV_Client_GetFence(int hLogin, string pDeviceID, int index);

        //开启/禁用某条电子围栏
        [DllImport(cnsDllName, EntryPoint = "NV_Client_FenceUse")]
        private static extern int NV_Client_FenceUse(int hLogin, string pDeviceID, int nIndex, int nValid);

        
        //启动设备录像。
        [DllImport(cnsDllName, EntryPoint = "NV_Client_StartDeviceRecord")]
        private static extern int NV_Client_StartDeviceRecord(int hLogin, string pDeviceID, int nChannelIndex,int nRecordType);
        
        //停止设备录像。
        [DllImport(cnsDllName, EntryPoint = "NV_Client_StopDeviceRecord")]
        private static extern int NV_Client_StopDeviceRecord(int hLogin, string pDeviceID, int nChannelIndex,int nRecordType);


        //设置云台的手动锁定
        [DllImport(cnsDllName, EntryPoint = "NV_Client_PTZManualLock")]
        private static extern int NV_Client_PTZManualLock(int hLogin, string pDeviceID, int nChannelIndex , bool bLock);

        //终端电子围栏状态设置
        [DllImport(cnsDllName, EntryPoint = "NV_Client_FenceLineStatusSet")]
        private static extern int NV_Client_FenceLineStatusSet(int hLogin, string pDeviceID, int[] nFenceUse, int[] nLineUse, int nSize);

        //终端电子围栏状态查询
        [DllImport(cnsDllName, EntryPoint = "NV_Client_FenceLineStatusGet")]
        private static extern int NV_Client_FenceLineStatusGet(int hLogin, string pDeviceID, int[] nFenceUse, int[] nLineUse, ref int nSize,int nTimeOut);
     
        //实时视频参数设置
        [DllImport(cnsDllName, EntryPoint = "NV_Client_VideoParameterSet")]
        private static extern bool NV_Client_VideoParameterSet(int hVideoLogin, s_VMS_DecoderParameter parameter);
           
        //时间回放打开音频(回调buff)
        [DllImport(cnsDllName, EntryPoint = "NV_Client_TimeRecordPlayOpenSound")]
        private static extern int NV_Client_TimeRecordPlayOpenSound(int hLogin, int nTaskID);
        
        //时间回放关闭音频(回调buff)
        [DllImport(cnsDllName, EntryPoint = "NV_Client_TimeRecordPlayCloseSound")]
        private static extern int NV_Client_TimeRecordPlayCloseSound(int hLogin, int nTaskID);
       
        //回放视频参数设置
        [DllImport(cnsDllName, EntryPoint = "NV_Client_TimeRecordSetReplayParameter")]
        private static extern int NV_Client_TimeRecordSetReplayParameter(int hLogin, int nTaskID, s_VMS_DecoderParameter vdpDecoderParameter);
         
        //led api
        [DllImport(cnsLEDDllName, EntryPoint = "MVS_LEDProtocol_Initialize")]
        private static extern int MVS_LEDProtocol_Initialize(MVS_LEDProtocol_ProtocolType eProtocolType, IntPtr e);

        [DllImport(cnsLEDDllName, EntryPoint = "MVS_LEDProtocol_Uninitialize")]
        private static extern int MVS_LEDProtocol_Uninitialize(MVS_LEDProtocol_ProtocolType eProtocolType);

        [DllImport(cnsLEDDllName, EntryPoint = "MVS_LEDProtocol_MaxLength")]
        private static extern int MVS_LEDProtocol_MaxLength(MVS_LEDProtocol_ProtocolType eProtocolType, ref int nMaxProtocolLength, ref int nMaxTextLength);

        /// <summary>
        /// The StringBuilder is marshalled as a writable ANSI buffer of its current capacity. The
        /// caller must size it before the call.
        /// </summary>
        [DllImport(cnsLEDDllName, EntryPoint = "MVS_LEDProtocol_GetProtocol")]
        private static extern int MVS_LEDProtocol_GetProtocol(MVS_LEDProtocol_ProtocolType eProtocolType, ref s_MVS_LEDProtocol_Data pOperate,
            StringBuilder pProtocol, ref int nProtocolLength);

        [DllImport(cnsLEDDllName, EntryPoint = "MVS_LEDProtocol_CheckAnswer")]
        private static extern int MVS_LEDProtocol_CheckAnswer(MVS_LEDProtocol_ProtocolType eProtocolType, IntPtr pRequireProtocol, int nRequireProtocolLength, byte[] pAnswerProtocol, int nAnswerPorotoclLength);
        
        //终端监听功能
        [DllImport(cnsDllName, EntryPoint = "NV_Client_AudioListen")]
        private static extern bool NV_Client_AudioListen(int hLogin, string pDeviceID, int chIndex, byte bListen);
        
        //设置参数
        [DllImport(cnsDllName, EntryPoint = "NV_Client_SetDeviceParam")]
        private static extern int NV_Client_SetDeviceParam(int hLogin, string pDeviceID, int nChannelIndex, int nParamType, IntPtr pBuffer, int nBufferLen, int nTimeOut);
        //获取参数
        [DllImport(cnsDllName, EntryPoint = "NV_Client_GetDeviceParam")]
        private static extern int NV_Client_GetDeviceParam(int hLogin, string pDeviceID, int nChannelIndex, int nParamType, IntPtr pBuffer, int nBufferLen, int nTimeOut);
        
        //重启终端（实际是重新登录） 
        [DllImport(cnsDllName, EntryPoint = "NV_Client_RestartDevice")]
        private static extern int NV_Client_RestartDevice(int hLogin, string pDeviceID);
             
        //WIFI自动下载录像查询
        [DllImport(cnsDllName, EntryPoint = "NV_Client_FindAutoDownloadRecordFile")]
        private static extern bool NV_Client_FindAutoDownloadRecordFile(int hLogin, string pDeviceID, string pStartTime, string pEndTime, string pstrChannelList
            , int nType, int nMode, ref int nQueryTaskId);
        //取消WIFI自动下载录像查询
        [DllImport(cnsDllName, EntryPoint = "NV_Client_CancelFindAutoDownloadRecordFile")]
        private static extern bool NV_Client_CancelFindAutoDownloadRecordFile(int hLogin, int nQueryTaskId);
        //WIFI自动下载录像文件下载
        [DllImport(cnsDllName, EntryPoint = "NV_Client_DownloadAutoDownloadRecordFile")]
        private static extern int NV_Client_DownloadAutoDownloadRecordFile(int hLogin, string pDeviceID, string pFileName, uint nPosition, string pStoreFileName, ref int nTaskID);
        //取消WIFI自动下载录像文件下载
        [DllImport(cnsDllName, EntryPoint = "NV_Client_CancelDownloadAutoDownloadRecordFile")]
        private static extern int NV_Client_CancelDownloadAutoDownloadRecordFile(int hLogin, int nTaskID);
        
        //注册监听模式 
        [DllImport(cnsDllName, EntryPoint = "NV_Client_ListenDeviceTalk")]
        private static extern int NV_Client_ListenDeviceTalk(int hLogin, byte bUse, int nTimeout);
        
        //监听模式下接收请求后，应答设备
        [DllImport(cnsDllName, EntryPoint = "NV_Client_AnswerDeviceReuireTalk")]
        private static extern int NV_Client_AnswerDeviceReuireTalk(int hLogin, int nSessionId, int nAnswerType);
        
        //录像删除，要求文件按照设备返回的文件名包含的CH与文件类型找，用于删除终端录像与截图
        [DllImport(cnsDllName, EntryPoint = "NV_Client_DeleteRecordFile")]
        private static extern int NV_Client_DeleteRecordFile(int hLogin, string pDeviceID, string pstrChannelList, int nRecordType, int nStorage, string pStartTime, string pStopTime);
        
        //格式化磁盘（包括取存储器的空间大小）
        [DllImport(cnsDllName, EntryPoint = "NV_Client_FormatDisk")]
        private static extern int NV_Client_FormatDisk(int hLogin, string pDeviceID, int nStorage);
        
        //重力感应校正
        [DllImport(cnsDllName, EntryPoint = "NV_Client_GSensorCorrect")]
        private static extern int NV_Client_GSensorCorrect(int hLogin, string pDeviceID);
 
        //下发电子锁指令
        [DllImport(cnsDllName, EntryPoint = "NV_Client_ElectronicLockCmdRequire")]
        private static extern int NV_Client_ElectronicLockCmdRequire(int hLogin, string pDeviceID, int nCmdType, string ELockID, string pwd, string lineNum, string billNum);
        
        //设置掉线状态（主动退出还是连接异常）
        [DllImport(cnsDllName, EntryPoint = "NV_Client_SetOffline")]
        private static extern int NV_Client_SetOffline(int hLogin, string pDeviceID, int nOfflineMode);

        //下载视频
        [DllImport(cnsDllName, EntryPoint = "NV_Client_DownloadImageFile")]
        private static extern int NV_Client_DownloadImageFile(int hLogin, string pFileName, int nPosition, string pStoreFileName, ref int nTaskID, int nExtendType);

        //取线路ID
        [DllImport(cnsDllName, EntryPoint = "NV_Client_GetLineIDByVehicleID")]
        private static extern int NV_Client_GetLineIDByVehicleID(int hLogin, string devID);

        //设置线路ID
        [DllImport(cnsDllName, EntryPoint = "NV_Client_SetLineIDByVehicleID")]
        private static extern int NV_Client_SetLineIDByVehicleID(int hLogin, string devID, int nLineID);

        //下发短信指令
        [DllImport(cnsDllName, EntryPoint = "NV_Client_SendTranCommand")]
        private static extern int NV_Client_SendTranCommand(int hLogin, Bus_TranCommand stTranCommand);

        //收取短信
        [DllImport(cnsDllName, EntryPoint = "NV_Client_SubscribeTranMsg")]
        private static extern int NV_Client_SubscribeTranMsg(int hLogin, byte bSubscribe);

        //订阅报站信息
        [DllImport(cnsDllName, EntryPoint = "NV_Client_SubscribeReportStation")]
        private static extern int NV_Client_SubscribeReportStation(int hLogin, byte bSubscribe);

        //查询车辆运营详单
        [DllImport(cnsDllName, EntryPoint = "NV_Client_QueryVehicleRunningDetail")]
        private static extern int NV_Client_QueryVehicleRunningDetail(int hLogin, string devID, int nLineID, int nScheduleID, string pszDriverID,
            string pszBeginTime, string pszEndTime, int nBeginStationIndex, int nEndStationIndex);

        //查询车辆排班详单
        [DllImport(cnsDllName, EntryPoint = "NV_Client_QueryVehicleSchedule")]
        private static extern int NV_Client_QueryVehicleSchedule(int hLogin, string devID, int nLineID, int nScheduleID, string pszDriverID,
            string pszBeginTime, string pszEndTime);

        //查询车辆违章详单
        [DllImport(cnsDllName, EntryPoint = "NV_Client_QueryVehicleTranIllegal")]
        private static extern int NV_Client_QueryVehicleTranIllegal(int hLogin, string devID, int nLineID, int nScheduleID, string pszDriverID,
            string pszBeginTime, string pszEndTime, int nIllegalType);

        //查询车辆上行文本详单
        [DllImport(cnsDllName, EntryPoint = "NV_Client_QueryVehicleReportMsg")]
        private static extern int NV_Client_QueryVehicleReportMsg(int hLogin, string devID, int nLineID, int nScheduleID, string pszDriverID,
            string pszBeginTime, string pszEndTime, int nMsgType, int nMsgCode);

        //查询车辆下发指令详单
        [DllImport(cnsDllName, EntryPoint = "NV_Client_QueryVehicleTranCommand")]
        private static extern int NV_Client_QueryVehicleTranCommand(int hLogin, string devID, int nLineID, int nScheduleID, string pszDriverID,
            string pszBeginTime, string pszEndTime, string pszController, int nCommandType);

        //mis 基础信息查询
        [DllImport(cnsDllName, EntryPoint = "NV_Client_QueryTranBaseInfo")]
        private static extern int NV_Client_QueryTranBaseInfo(int hLogin, int nInfoType);

        //mis 基础信息修改/删除
        [DllImport(cnsDllName, EntryPoint = "NV_Client_SetTranBaseInfo")]
        private static extern int NV_Client_SetTranBaseInfo(int hLogin, int nInfoType, string pInfoBuf, int nInfoSize, int nDbOptType);

        #region Public Event Declearations

        /// <summary>
        /// Raised from the callbacks registered in the constructor. With no handler attached, the
        /// notification is dropped.
        /// </summary>
        public event EventNotifyProcEventHandler OnEventNotify;
        public event RequestDataProcEventHandler OnRequestDataReceive;

        public event Client_TimeRecordReplayDataProc OnTimeRecordReplayProc;
        /// <summary>
        /// Fed by the callback passed to NV_Client_OpenVideo in StartRealPlay, not by a
        /// registration in the constructor.
        /// </summary>
        public event Client_VideoDataProc OnVideoDataFlow;

        /// <summary>
        /// Raised only by ErrMsgBox, with the message string as sender and null EventArgs.
        /// </summary>
        public event EventHandler OnAPIExcuteErr;

        #endregion

        /// <summary>
        /// Write-only; replaces the shared table for every instance. It must not be set to null:
        /// ErrMsgBox calls ContainsKey on it whenever OnAPIExcuteErr has a handler.
        /// </summary>
        public static Dictionary<string, string> DictStrTableServerErrCode
        {
            set { _DictStrTableServerErrCode = value; }
        }

        public DataTransceiver(int nTimeout, bool bReceivedTimeoutControl, int receivedTimeout, bool bSendHeartBeat,  int heartBeatInterval, int nRecvBufLen, int nSendBufLen)
        {
            //初始化接口
            NV_Client_InitializeEx(nSendBufLen, nRecvBufLen, bReceivedTimeoutControl, receivedTimeout, bSendHeartBeat, heartBeatInterval);
            _nRequestTimeout = nTimeout;

            // The four delegates are kept in fields so they live as long as this object. The
            // native library holds only function pointers to them, and a delegate reclaimed by the
            // garbage collector would leave the library calling into freed code.
            _fpRequestDataHandler = new RequestDataProcEventHandler(Client_RequestDataProc);
            _fpEventNotify = new EventNotifyProcEventHandler(Client_EventNotifyProc);
            _fpTimeRecordReplayProc = new Client_TimeRecordReplayDataProc(Client_TimeRecordReplayProc);
            _fpVideoDataFlowCallback = new Client_VideoDataProc(Client_VideoDataFlowCallback);

            // One pair of user data values is shared by all three registrations, so the callbacks
            // cannot use them to tell instances apart.
            Int32 dwUserData1 = 0, dwUserData2 = 0;
            {
                // These setters take no login handle, so the registration does not depend on a
                // login and is done once here. The video data callback is registered separately,
                // with each NV_Client_OpenVideo call.
                NV_Client_SetRequestDataCallBack(dwUserData1, dwUserData2, _fpRequestDataHandler);
                NV_Client_SetEventNotifyProcCallBack(dwUserData1, dwUserData2, _fpEventNotify);
                NV_Client_SetTimeRecordReplayDataCallBack(dwUserData1, dwUserData2, _fpTimeRecordReplayProc);
            }
        }
      
        /// <summary>
        /// 登入服务器，执行成功返回0，失败返回错误码
        /// </summary>
        public int Login(string sServerIP, int nServerPort, string sUserName, string sPwd, 
            ref int nUserType,ref int loginHandle)
        {
            int iRet = 0;
            // While already connected, Login calls nothing and returns 0. loginHandle and
            // nUserType are then left as the caller passed them.
            if (!_bConnected)
            {
                // The port is narrowed to Int16 without a range check. For example, 8080 stays
                // 8080, and 40000 becomes -25536 with the same 16 bits (0x9C40). 70000 loses its
                // high bits and becomes 4464. The login handle is written straight into
                // clientDllHandler.
                iRet = NV_Client_Login(sServerIP, (Int16)nServerPort, sUserName, sPwd, ref clientDllHandler, _nRequestTimeout, ref nUserType);
                if (iRet == 0)
                {
                    _bConnected = true;
                    loginHandle = clientDllHandler;
                }
            }

            return iRet;
        }

        public void Disconnect()
        {
            // Logout runs only with both a positive handle and the connected flag. The flag is
            // cleared before the native call and the handle is zeroed after it. Every method
            // guarded by clientDllHandler > 0 therefore does nothing once this returns.
            if (clientDllHandler > 0 && _bConnected)
            {
                _bConnected = false;
                NV_Client_LogOut(clientDllHandler);
                clientDllHandler = 0;
            }
        }
        public bool bIsSupportDDraw()
        {
            return true;
        }

        /***
        *   @含义：请求设备列表
        *   @返回：0为成功，其他为不成功（请查阅“返回结果代码”）
        */
        public int GetDeviceList()
        {
            // Returns -1 without a login; otherwise returns the native result.
            int iRet = -1;
            if (clientDllHandler > 0 && _bConnected)
            {
                iRet = NV_Client_Request_DeviceList(clientDllHandler, _nRequestTimeout);
                return iRet;
            }
            return iRet;
        }

        /***
        *   @含义：启动实时视频
        *   @参数：sDeviceID            设备ID            
        *   @参数：nChannelID           视频输入通道
        *   @参数：hWnd                 播放窗口的句柄
        *   @返回：返回实时视频句柄，失败时为 0。
        */
        public int StartRealPlay(string sDeviceID, int nChannelID, IntPtr hWnd)
        {
            // nPlayHandle starts at 0, so 0 comes back when the guard rejects the call. The guard
            // rejects a missing login, a null or empty device ID and a negative channel. It does
            // not look at _bConnected.
            int nPlayHandle = 0;
            if (clientDllHandler > 0 && !string.IsNullOrEmpty(sDeviceID) && nChannelID > -1)
            {
                int nDecode = 0x1;//服务器转码标志 如果为=0x1,表示服务器转发时进行转码实时显示，0表示直接转发,使用视频流h264
                // The transcode flag is converted to the byte the native signature takes. Every
                // opened stream gets the same callback field, so OnVideoDataFlow carries the data
                // of all streams.
                int nRet = NV_Client_OpenVideo(sDeviceID, nChannelID, Convert.ToByte(nDecode), hWnd, _nRequestTimeout, clientDllHandler, ref nPlayHandle,
                    _fpVideoDataFlowCallback, 0, 0);
                // On failure the error is reported, but whatever handle value the native call left
                // is still returned.
                if (nRet != 0)
                    ErrMsgBox("NV_Client_OpenVideo", nRet);
            }
            return nPlayHandle;
        }
        public void StopRealPlay(int nPlayHandle)
        {
            // Any exception from closing the stream is swallowed, so StopRealPlay never throws.
            try
            {
                // The play-handle methods from here to CloseSound pass the play handle to the
                // library. The login check only decides whether the call is made.
                if (clientDllHandler > 0 && !NV_Client_CloseVideo(nPlayHandle))
                    ErrMsgBox("NV_Client_CloseVideo", 0);
            }
            catch (Exception)
            {
            }
        }
        public void SetPlayerStretch(int nPlayHandle, bool bStretch)
        {
            if (clientDllHandler > 0 && !NV_Client_SetDrawWindowMode(nPlayHandle, bStretch))
                ErrMsgBox("NV_Client_SetDrawWindowMode", 0);
        }
        public void OpenSound(int nPlayHandle)
        {
            if (clientDllHandler > 0 && !NV_Client_OpenStreamingSound(nPlayHandle))
                ErrMsgBox("NV_Client_OpenStreamingSound", 0);
        }
        public void CloseSound(int nPlayHandle)
        {
            if (clientDllHandler > 0 && !NV_Client_ClsoeStreamingSound(nPlayHandle))
                ErrMsgBox("NV_Client_ClsoeStreamingSound", 0);
        }
        public void SubscribeGPS(string sDeviceID, bool bSubscribe)
        {
            if (clientDllHandler > 0 && !NV_Client_SubscribeBFrame(clientDllHandler, sDeviceID, bSubscribe))
                ErrMsgBox("NV_Client_SubscribeBFrame", 0);
        }
        public void SubscribeAlarm(string sDeviceID, bool bSubscribe)
        {
            if (clientDllHandler > 0 && !NV_Client_SubscribeAFrame(clientDllHandler, sDeviceID, bSubscribe))
                ErrMsgBox("NV_Client_SubscribeAFrame", 0);
        }
        public bool FindVideoFile(string pDeviceID, string pStartTime, string pEndTime, string pstrChannelList
            , int nType, bool bIsServer, ref int nQueryTaskId)     //查找视频文件     
        {
            if (clientDllHandler > 0)
            {
                if (NV_Client_FindRemoteFile(clientDllHandler, pDeviceID, pStartTime, pEndTime, pstrChannelList
            , nType, bIsServer, ref nQueryTaskId))
                    return true;
                else
                    ErrMsgBox("NV_Client_FindRemoteFile", 0);
            }
            return false;
        }
        public bool DownloadRemoteFile(string pDeviceID, int nFileSize, string pSavePath, string pFileName, int nPosition, 
            ref int nTaskID, bool bIsServer)     //下载远程文件
        {
            if (clientDllHandler > 0)
            {
                int ret = NV_Client_DownloadRemoteFile(clientDllHandler, pDeviceID,
                    pFileName, nPosition, pSavePath, ref nTaskID, bIsServer);
                if (ret == 0)
                    return true;
                else
                    ErrMsgBox("NV_Client_DownloadRemoteFile", ret);
            }
            return false;
        }
        public bool CancelDownloadRemoteFile(int nTaskID)  //取消下载远程文件
        {
            if (clientDllHandler > 0)
            {
                int ret = NV_Client_CancelDownloadRemoteFile(clientDllHandler, nTaskID);
                if (ret == 0)//成功
                    return true;
                else
                    ErrMsgBox("NV_Client_CancelDownloadRemoteFile", ret);
            }
            return false;
        }
        public bool StartAudioBroadcast(string pstrDeviceIDList)//开启语音广播
        {
            if (clientDllHandler > 0)
            {
                if (NV_Client_StartAudioBroadcast(clientDllHandler, pstrDeviceIDList))
                    return true;
                else
                    ErrMsgBox("NV_Client_StartAudioBroadcast", 0);
            }
            return false;
        }
        public bool StopAudioBroadcast(string pstrDeviceIDList)//关闭语音广播
        {
            if (clientDllHandler > 0)
            {
                if (NV_Client_StopAudioBroadcast(clientDllHandler, pstrDeviceIDList))
                    return true;
                else
                    ErrMsgBox("NV_Client_StopAudioBroadcast", 0);
            }
            return false;
        }
        public bool StartAudioTalk(string pDeviceID, bool bTalk)//开启对讲
        {
            if (clientDllHandler > 0)
            {
                // The channel index is fixed at 1.
                if (NV_Client_AudioTalk(clientDllHandler, pDeviceID, 1, bTalk))
                    return true;
                else
                    ErrMsgBox("NV_Client_AudioTalk", 0);
            }
            return false;
        }
        public bool OperationDB(string pSql,int resver1)//查询数据库
        {
            if (clientDllHandler > 0)
            {
                // Failure returns false without raising OnAPIExcuteErr.
                int ret = NV_Client_OperationDatabaseByCallBack(clientDllHandler, pSql,resver1);
                if (ret == 0)
                    return true;
            }
            return false;
        }
        public bool GetFlowRate(ref ulong nFlowRate)
        {
            if (clientDllHandler > 0)
            {
                int ret = NV_Client_GetFlowRateCounter(clientDllHandler, ref nFlowRate);
                if (ret == 0)
                    return true;
                else
                    ErrMsgBox("NV_Client_GetFlowRateCounter", ret);
            }
            return false;
        }
        public bool FindGpsTrackFile(string pDeviceID, string pStartTime, string pEndTime,int nType, ref int nQueryTaskId)     //查找GPS文件     
        {
            if (clientDllHandler > 0)
            {
                if (NV_Client_FindGpsTrackFile(clientDllHandler, pDeviceID, pStartTime, pEndTime,nType, ref nQueryTaskId))
                    return true;
                else
                    ErrMsgBox("NV_Client_FindGpsTrackFile", 0);
            }
            return false;
        }
        public bool DownloadGpsTrackFile(string pDeviceID, string pFileName, int nPosition, string pStoreFileName, ref int nTaskID)     //下载GPS文件
        {
            if (clientDllHandler > 0)
            {
                int ret = NV_Client_DownloadGpsTrackFile(clientDllHandler, pDeviceID,
                    pFileName, nPosition, pStoreFileName, ref nTaskID);
                if (ret == 0)
                    return true;
                else
                    ErrMsgBox("NV_Client_DownloadGpsTrackFile", ret);
            }
            return false;
        }
        public bool CancelDownloadGpsTrackFile(int nTaskID)  //取消下载GPS文件
        {
            if (clientDllHandler > 0)
            {
                int ret = NV_Client_CancelDownloadGpsTrackFile(clientDllHandler, nTaskID);
                if (ret == 0)//成功
                    return true;
                else
                    ErrMsgBox("NV_Client_CancelDownloadGpsTrackFile", ret);
            }
            return false;
        }

        public bool PTZControl(string pDeviceID, int nChannel, int nPTZCommand, int nResver1, int nResver2)
        {
            if (clientDllHandler > 0)
            {
                int ret = NV_Client_PTZControl(clientDllHandler, pDeviceID, nChannel, nPTZCommand, nResver1, nResver2);
                if (ret == 0)//成功
                    return true;
                else
                    ErrMsgBox("NV_Client_PTZControl", ret);
            }
            return false;
        }

        public bool CancelFindVedioFile(int nQueryTaskId)  //取消查找VEDIO文件
        {
            if (clientDllHandler > 0)
            {
                bool ret = NV_Client_CancelFindRemoteFile(clientDllHandler, nQueryTaskId);
                if (ret == true)
                    return true;
                else
                    ErrMsgBox("NV_Client_CancelFindRemoteFile", 0);
            }
            return false;
        }

        public bool CancelFindGPSFile(int nQueryTaskId)
        {
            if (clientDllHandler > 0)
            {
                if (NV_Client_CancelFindGpsTrackFile(clientDllHandler, nQueryTaskId))
                    return true;
                else
                    ErrMsgBox("NV_Client_CancelFindGpsTrackFile", 0);
            }
            return false;
        }

        public bool TimeRecordReplay(string pDeviceID, int nChannelIndex, string pStartTime, string pEndTime,int nStartTimestamp, int nRecordType ,
            bool bIFrame, bool bCenter, ref int nTaskID, int dwTimeout, IntPtr hPlayWnd)
        {
            if (clientDllHandler > 0)
            {
                int ret = NV_Client_TimeRecordReplay(clientDllHandler, pDeviceID, nChannelIndex, pStartTime, pEndTime,nStartTimestamp, nRecordType ,
                    bIFrame, bCenter, ref nTaskID, dwTimeout, hPlayWnd);
                if (ret == 0)
                    return true;
                else
                    ErrMsgBox("NV_Client_TimeRecordReplay", ret);
            }
            return false;
        }
        public bool TimeRecordStopReplay(int nTaskID)  //时间回放停止
        {
            if (clientDllHandler > 0)
            {
                // bStop is always passed as true.
                int ret = NV_Client_TimeRecordStopReplay(clientDllHandler, nTaskID, true);
                if (ret == 0)
                    return true;
                else
                    ErrMsgBox("NV_Client_TimeRecordStopReplay", ret);
            }
            return false;
        }
        public bool CloseTimeRecordReplay(int nTaskID)  //时间回放关闭
        {
            // A task ID of 0 means no replay was opened. It returns true without calling the
            // library, even with no login.
            if (nTaskID == 0)
                return true;
            if (clientDllHandler > 0)
            {
                int ret = NV_Client_CloseTimeRecordReplay(clientDllHandler, nTaskID);
                if (ret == 0)
                    return true;
                else
                    ErrMsgBox("NV_Client_CloseTimeRecordReplay", ret);
            }
            return false;
        }
        public bool TimeRecordDownload(string pDeviceID, int nChannelIndex, string pStartTime, string pEndTime, int nRecordType, 
            bool bIFrame, bool bCenter, ref int nTaskID, int dwTimeout, string pStoreFileName)  //开启回放文件下载
        {
            if (clientDllHandler > 0)
            {
                int ret = NV_Client_TimeRecordDownload(clientDllHandler, pDeviceID, nChannelIndex, pStartTime, pEndTime, nRecordType, bIFrame, bCenter, ref nTaskID, dwTimeout, pStoreFileName);
                if (ret == 0)
                    return true;
                else
                    ErrMsgBox("NV_Client_TimeRecordDownload", ret);
            }
            return false;
        }
        public bool TimeRecordStopDownload(int nTaskID)  //终止回放文件下载
        {
            if (clientDllHandler > 0)
            {
                int ret = NV_Client_CancelTimeRecordDownload(clientDllHandler, nTaskID);
                if (ret == 0)
                    return true;
                else
                    ErrMsgBox("NV_Client_CancelTimeRecordDownload", ret);
            }
            return false;
        }
        public bool DeviceIOControl(string pDeviceID, int nOutputControlType)
        {
            if (clientDllHandler > 0)
            {
                int ret = NV_Client_DevicePowerControl(clientDllHandler, pDeviceID, nOutputControlType);
                if (ret == 0)
                    return true;
                else
                    ErrMsgBox("NV_Client_DeviceOutputControl", ret);
            }
            return false;
        }
        public bool DispatchText(string pDeviceID, int nMode, int nScreen_x, int nScreen_y, 
            int stayTime, string pContextData, int nContextLength)
        {
            if (clientDllHandler > 0)
            {
                int ret = NV_Client_DispatchText(clientDllHandler, pDeviceID, nMode, nScreen_x, nScreen_y, stayTime, pContextData, nContextLength);
                if (ret == 0)
                    return true;
                else
                    ErrMsgBox("NV_Client_DispatchText", ret);
            }
            return false;
        }
        //打开串口透传
        public bool OpenCOMPort(string pDeviceID, int nCommonPort, int nStopBit, int nCheckBit, int nDataBit, int dwBuand, ref int hTransparent)  
        {
            if (clientDllHandler > 0)
            {
                // Failure returns false without raising OnAPIExcuteErr. The same holds for sending
                // data and closing the port.
                if (NV_Client_OpenCommonPort_Transparent(clientDllHandler, pDeviceID, nCommonPort, nStopBit, nCheckBit, nDataBit, dwBuand, ref hTransparent) == 0)
                    return true;
            }
            return false;
        }

        //向串口发送指令
        public bool SendDataToCOMPort(int hTransparent, StringBuilder pBuffer, int nLength)
        {
            if (clientDllHandler > 0)
            {
                if (NV_Client_SendData2CommonPort_Transparent(clientDllHandler, hTransparent, pBuffer, nLength) == 0)
                    return true;
            }
            return false;
        }
        //关闭串口传输
        public bool CloseCOMPort(int hTransparent)  
        {
            if (clientDllHandler > 0)
            {
                if (NV_Client_CloseCommonPort_Transparent(clientDllHandler, hTransparent) == 0)
                    return true;
            }
            return false;
        }

        //功能接口调用错误显示
        private void ErrMsgBox(string funName, int errcode)
        {
            // Nothing is formatted or raised unless a handler is attached, so with no listener,
            // failures go unreported.
            if (OnAPIExcuteErr != null)
            {
                // X2 gives at least two uppercase hex digits: 5 is "05", 26 is "1A", 300 is "12C"
                // and -1 is "FFFFFFFF". Wrappers around native calls that return bool pass 0, so
                // they always look up "00".
                string strErrInfo = errcode.ToString("X2");
                if (_DictStrTableServerErrCode.ContainsKey(strErrInfo))
                {
                    strErrInfo = _DictStrTableServerErrCode[strErrInfo];
                }
                else if (_DictStrTableServerErrCode.ContainsKey("errorCode"))
                {
                    strErrInfo = _DictStrTableServerErrCode["errorCode"] + strErrInfo;
                }
                else
                {
                    strErrInfo = "错误码：" + strErrInfo;
                }
                // The message travels in the sender argument and the EventArgs is null, so
                // handlers must read the text from sender. It starts with the function name in
                // brackets, followed by the mapped text or the hex code.
                OnAPIExcuteErr("[" + funName + "]" + strErrInfo, null);
            }
        }
        #region //外部调用回调函数
        /*请求数据的回调函数
         * Remark：该回调是根据服务端的请求类型做一定的请求操作
         * sDeviceID 设备ID
         * nChannelID视频输入通道
         * nOperateType操作类型
         * nBufferLenth操作数据长度
         * dwUserData1用户自定义数据 0
         * dwUserData2用户自定义数据 0*/
        private void Client_RequestDataProc(int nLoginHandle, string sDeviceID, int nChannelID,
            int nOperateType, IntPtr pDataBuffer, int nBufferLenth, int nReserved1, int nReserved2, int dwUserData1, int dwUserData2)
        {
            if (OnRequestDataReceive != null)
            {
                OnRequestDataReceive(nLoginHandle, sDeviceID, nChannelID, nOperateType, pDataBuffer, nBufferLenth, nReserved1, nReserved2, dwUserData1, dwUserData2);
            }
        }
        private void Client_EventNotifyProc(int hLogin, int nNotifyType, int nData, int nReserved1, int nReserved2, int dwUserData1, int dwUserData2)
        {
            if (OnEventNotify != null)
            {
                OnEventNotify(hLogin, nNotifyType, nData, nReserved1, nReserved2, dwUserData1, dwUserData2);
            }
        }
        private void Client_TimeRecordReplayProc(int hLogin, int nOperateType, int nFrameType, string pDeviceID, int nChannelIndex, IntPtr pDataBuffer, int nBufferLenth, int nQueue, int nReserved1, int nReserved2, int dwUserData1, int dwUserData2)
        {
            if (OnTimeRecordReplayProc != null)
            {
                OnTimeRecordReplayProc(hLogin, nOperateType, nFrameType, pDeviceID, nChannelIndex, pDataBuffer, nBufferLenth, nQueue, nReserved1, nReserved2, dwUserData1, dwUserData2);
            }
        }
        private void Client_VideoDataFlowCallback(int hLogin, string pDeviceID, int nChannelID, int nMediaType, IntPtr pDataBuffer, int nBufferLenth, int nReserved1, int nReserved2, int dwUserData1, int dwUserData2)
        {
            if (OnVideoDataFlow != null)
            {
                OnVideoDataFlow(hLogin, pDeviceID, nChannelID, nMediaType, pDataBuffer, nBufferLenth, nReserved1, nReserved2, dwUserData1, dwUserData2);
            }
        }
        #endregion
        public bool StartRecord(string sFileName, int nPlayHandle)
        {
            if (clientDllHandler > 0)
            {
                if (NV_Client_StartRecord(nPlayHandle, sFileName))
                {
                    return true;
                }
                else
                    ErrMsgBox("NV_Client_StartRecord", 0);
            }
            return false;
        }
        public bool CapturePicture(string sFileName, int nPlayHandle)
        {
            if (clientDllHandler > 0)
            {
                // The target directory is created first, so the native capture writes into an
                // existing folder. sFileName needs a directory part: a bare file name gives an
                // empty directory name, and CreateDirectory throws on it.
                String path = System.IO.Path.GetDirectoryName(sFileName);
                if (!System.IO.Directory.Exists(path))
                {
                    System.IO.Directory.CreateDirectory(path);
                }

                if (NV_Client_LocalCaptureImage(nPlayHandle, sFileName))
                {
                    return true;
                }
                else
                    ErrMsgBox("NV_Client_LocalCaptureImage", 0);
            }
            return false;
        }
        public void StopRecord(int nPlayHandle)
        {
            if (clientDllHandler > 0)
            {
                if (NV_Client_StopRecord(nPlayHandle))
                    return;
                ErrMsgBox("NV_Client_StopRecord", 0);
            }
        }

        public void GetLastOfflinePosition(string sDeviceID)
        {
            if (clientDllHandler > 0)
            {
                if(NV_Client_GetLastOffLinePosition(clientDllHandler, sDeviceID))
                    return;
                ErrMsgBox("NV_Client_GetLastOffLinePosition", 0);
            }
        }

        /// <summary>
        /// Static teardown of both libraries. The LED library is always uninitialized with the
        /// KDRHL201 type, whatever SetLEDProtocal chose. Exceptions are swallowed. If the first
        /// call throws, the LED uninitialize is skipped and the flag stays as it was.
        /// </summary>
        public static void Release()
        {
            try
            {
                NV_Client_Uninitialize();
                MVS_LEDProtocol_Uninitialize(MVS_LEDProtocol_ProtocolType.LEDProtocal_KDRHL201);
                _hadInitLEDDll = false;
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Static, so the protocol type applies to the whole library, independent of any instance
        /// or login.
        /// </summary>
        public static void SetProtocal(Int32 nProtocal)
        {
            NV_Client_SetProtocolType(nProtocal);
        }

        /// <summary>
        /// Takes effect only with a login. Before Login the directory is not passed to the library.
        /// </summary>
        public void SetDevListFileDir(string dir)
        {
            if (clientDllHandler > 0)
            {
                NV_Client_SetRequestDeviceListDir(dir);
            }
        }

        public bool ImageRemoteCapture(string pDeviceID, int nChannelIndex, string pFileName, int nDrawQuality, int nResolution, ref long nTaskId)
        {
            if (clientDllHandler > 0)
            {
                // Same directory preparation as CapturePicture, done before the remote request is
                // sent. Failure returns false without raising OnAPIExcuteErr.
                String path = System.IO.Path.GetDirectoryName(pFileName);
                if (!System.IO.Directory.Exists(path))
                {
                    System.IO.Directory.CreateDirectory(path);
                }

                return NV_Client_RemoteCaptureImage(clientDllHandler, pDeviceID, nChannelIndex, pFileName, nDrawQuality, nResolution, ref nTaskId);
            }

            return false;
        }

        //查看抓拍远程图像文件
        public bool ImageFindRemoteFile(string pDeviceID, string pStartTime, string pEndTime, string pstrChannelList, bool bCenter, ref long nQueryTaskId)
        {
            // The native call takes an int, so bCenter becomes 1 or 0. Query task IDs for remote
            // images are 64-bit, unlike the int IDs of the other searches.
            if (clientDllHandler > 0)
            {
                return NV_Client_FindRemoteImageFile(clientDllHandler, pDeviceID, pStartTime, pEndTime, pstrChannelList, bCenter == true ? 1 : 0, ref nQueryTaskId);
            }
            return false;
        }

        //取消查看远程抓拍图像文件
        public bool ImageCancelFindRemoteFile(long nQueryTaskId)
        {
            if (clientDllHandler > 0)
            {
                return NV_Client_CancelFindRemoteImageFile(clientDllHandler, nQueryTaskId);
            }
            return false;
        }

        //下载远程抓拍文件
        public int ImageDownloadRemoteFile(string pDeviceID, string pFileName, int nPosition, string pStoreFileName, bool bCenter, ref int nTaskID)
        {
            // Returns the native result unchanged, or -1 without a login. Failures raise no
            // OnAPIExcuteErr.
            if (clientDllHandler > 0)
            {
                int iRet = -1;

                iRet = NV_Client_DownloadRemoteImageFile(clientDllHandler, pDeviceID, pFileName, nPosition, pStoreFileName, bCenter == true ? 1 : 0, ref nTaskID);
                return iRet;
            }
            return -1;
        }

        //取消下载远程抓拍文件 
        public int ImageCancelDownloadRemoteFile(int nTaskID)
        {
            if (clientDllHandler > 0)
            {
                return NV_Client_CancelDownloadRemoteImageFile(clientDllHandler, nTaskID);
            }
            return -1;
        }

        //写路线
        //lineIndex  线路号[范围0-2]
        //enable 线路是否打开  true或者false
        //nRadius 偏离路径半径
        //line是一个线路点数组，点的个数[范围2-10]
        public bool SetLine(string pDeviceID, int lineIndex, bool enable, int nRadius,
            int nTriggerMode, LatLng[] line)
        {
            if (clientDllHandler > 0)
            {
                // The point count is taken from line.Length, so a null array throws before the
                // native call. The index and point ranges in the comments above are not checked
                // here. [In, Out] copies the array to the library and copies any changes back.
                int iRet = NV_Client_SetLine(clientDllHandler, pDeviceID, lineIndex, enable == true ? 1 : 0, nRadius, nTriggerMode, line.Length, line);
                if (iRet == 0)
                {
                    return true;
                }
                else
                    ErrMsgBox("NV_Client_SetLine", iRet);
            }
            return false;
        }
        public bool GetLine(string devID, int index)
        {
            if (clientDllHandler > 0)
            {
                int iRet = NV_Client_GetLine(clientDllHandler, devID, index);
                if (iRet == 0)
                {
                    return true;
                }
                else
                    ErrMsgBox("NV_Client_GetLine", iRet);
            }
            return false;
        }

        public bool LineEnable(string devID, int lineIndex, bool enable)
        {
            if (clientDllHandler > 0)
            {
                int iRet = NV_Client_LineUse(clientDllHandler, devID, lineIndex, enable == true ? 1 : 0);
                if (iRet == 0)
                {
                    return true;
                }
                else
                    ErrMsgBox("NV_Client_LineUse", iRet);
            }
            return false;
        }

        //设定电子围栏
        public bool SetSideLine(string devID, int lineIndex, bool enable, int nTriggerMode,
            LatLng[] sideline)
        {
            if (clientDllHandler > 0)
            {
                // The point count comes from sideline.Length, so a null array throws before the
                // native call. [In, Out] copies any changes the library makes back into the array.
                int iRet = NV_Client_SetFence(clientDllHandler, devID, lineIndex, enable == true ? 1 : 0, nTriggerMode, sideline.Length, sideline);

                if (iRet == 0)
                {
                    return true;
                }
                else
                    ErrMsgBox("NV_Client_SetFence", iRet);
            }
            return false;
        }
        public bool GetSideLine(string devID, int index)
        {
            if (clientDllHandler > 0)
            {
                int iRet = NV_Client_GetFence(clientDllHandler, devID, index);
                if (iRet == 0)
                {
                    return true;
                }
                else
                    ErrMsgBox("NV_Client_GetFence", iRet);
            }
            return false;
        }
        public bool SidelineEnable(string devID, int sidelineIndex, bool enable)
        {
            if (clientDllHandler > 0)
            {
                int iRet = NV_Client_FenceUse(clientDllHandler, devID, sidelineIndex, enable == true ? 1 : 0);

                if (iRet == 0)
                {
                    return true;
                }
                else
                    ErrMsgBox("NV_Client_FenceUse", iRet);
            }
            return false;
        }

        //启动设备录像
        public bool StartDevRecord(string devID, int CH, int recordType)
        {
            if (clientDllHandler > 0)
            {
                int iRet = NV_Client_StartDeviceRecord(clientDllHandler, devID, CH, recordType);

                if (iRet == 0)
                {
                    return true;
                }
                else
                    ErrMsgBox("NV_Client_StartDeviceRecord", iRet);
            }
            return false;
        }

        //停止设备录像
        public bool StopDevRecord(string devID, int CH, int recordType)
        {
            if (clientDllHandler > 0)
            {
                int iRet = NV_Client_StopDeviceRecord(clientDllHandler, devID, CH, recordType);

                if (iRet == 0)
                {
                    return true;
                }
                else
                    ErrMsgBox("NV_Client_StopDeviceRecord", iRet);
            }
            return false;
        }
        //手动锁定
        public bool PTZLock(string devID, int CH, bool bLock)
        {
            if (clientDllHandler > 0)
            {
                int iRet = NV_Client_PTZManualLock(clientDllHandler, devID, CH, bLock);

                if (iRet == 0)
                {
                    return true;
                }
                else
                    ErrMsgBox("NV_Client_PTZManualLock", iRet);
            }
            return false;
        }
        //LineStateSet
        public bool LineStateSet(string pDeviceID, int[] nFenceUse, int[] nLineUse, int nSize)
        {
            if (clientDllHandler > 0)
            {
                // nSize is passed as given, not derived from the arrays. It must not exceed the
                // length of either array.
                int iRet = NV_Client_FenceLineStatusSet(clientDllHandler, pDeviceID, nFenceUse, nLineUse, nSize);

                if (iRet == 0)
                {
                    return true;
                }
                else
                    ErrMsgBox("NV_Client_FenceLineStatusSet", iRet);
            }
            return false;
        }
        //LineStateGet
        public bool LineStateGet(string pDeviceID, int[] nFenceUse, int[] nLineUse, ref int nSize, int nTimeOut)
        {
            if (clientDllHandler > 0)
            {
                // The caller allocates both arrays. Int arrays are pinned rather than copied, so
                // values the library writes into them are visible afterwards, and the count comes
                // back through nSize.
                int iRet = NV_Client_FenceLineStatusGet(clientDllHandler, pDeviceID, nFenceUse, nLineUse, ref nSize, nTimeOut);
                if (iRet == 0)
                {
                    return true;
                }
                else
                    ErrMsgBox("NV_Client_FenceLineStatusGet", iRet);
            }
            return false;
        }
        
        //RealVideoParamSet
        public bool RealVideoParamSet(int videoLogin, [In] s_VMS_DecoderParameter parameter)
        {
            // The decoder parameters are passed by value. Failures return false without raising
            // OnAPIExcuteErr.
            if (clientDllHandler > 0)
            {
                return NV_Client_VideoParameterSet(videoLogin, parameter);
            }
            return false;
        }
       
        //TelReplaySound
        public bool TelReplaySound(int taskID, bool enable)
        {
            // The enable flag selects the open or close call, and the error report names whichever
            // call was made.
            if (clientDllHandler > 0)
            {
                int iRet = 0;
                if (enable == true)
                {
                    iRet = NV_Client_TimeRecordPlayOpenSound(clientDllHandler, taskID);
                }
                else
                {
                    iRet = NV_Client_TimeRecordPlayCloseSound(clientDllHandler, taskID);
                }

                if (iRet == 0)
                {
                    return true;
                }
                else
                    ErrMsgBox((enable == true) ? "NV_Client_TimeRecordPlayOpenSound" : "NV_Client_TimeRecordPlayCloseSound", iRet);
            }

            return false;
        }

        //TelReplayVideoParamSet
        public bool TelReplayVideoParamSet(int taskID, [In] s_VMS_DecoderParameter parameter)
        {
            if (clientDllHandler > 0)
            {
                int iRet = 0;
                iRet = NV_Client_TimeRecordSetReplayParameter(clientDllHandler, taskID, parameter);

                if (iRet == 0)
                {
                    return true;
                }
                else
                    ErrMsgBox("NV_Client_TimeRecordSetReplayParameter", iRet);
            }

            return false;
        }


        //LEDProtocal SDK

        //设置指定广告机协议,在login之前设置
        public void SetLEDProtocal(MVS_LEDProtocol_ProtocolType protocal)
        {
            //不获取广告机协议
            if (protocal == MVS_LEDProtocol_ProtocolType.LEDProtocal_None)
            {
                // LEDProtocal_None leaves the previously chosen protocol and the init flag
                // unchanged.
                return;
            }
            _LEDProtocal = protocal;
            //此处不使用Handle，故此默认为IntPtr.Zero
            MVS_LEDProtocol_Initialize(protocal, System.IntPtr.Zero);
            // The flag is set whatever MVS_LEDProtocol_Initialize returned.
            _hadInitLEDDll = true;
        }
        //获取协议指定长度
        public bool LEDGetProtocolLenght(ref int nMaxProtocolLength, ref int nMaxTextLength)
        {
            // Returns false when no protocol was initialized. The lengths are then left as passed.
            if (_hadInitLEDDll && MVS_LEDProtocol_MaxLength(_LEDProtocal, ref nMaxProtocolLength, ref nMaxTextLength) == 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        //生成协议帧
        public int LEDCreateDataPackage(ref s_MVS_LEDProtocol_Data pOperate, StringBuilder pProtocol, ref int nProtocolLength)
        {
            // Returns the library result, or -1 when no protocol was initialized.
            if (_hadInitLEDDll)
            {
                int protocolLen = 0;
                protocolLen = MVS_LEDProtocol_GetProtocol(_LEDProtocal, ref pOperate, pProtocol, ref nProtocolLength);
                return protocolLen;
            }
            else
            {
                return -1;
            }

        }
        //检测当前数据标识是否正确
        public int LEDCheckAnswer(IntPtr pRequireProtocol, int nRequireProtocolLength, byte[] pAnswerProtocol, int nAnswerPorotoclLength)
        {
            // Returns -1 when no protocol was initialized.
            if (_hadInitLEDDll)
            {
                return MVS_LEDProtocol_CheckAnswer(_LEDProtocal, pRequireProtocol, nRequireProtocolLength, pAnswerProtocol, nAnswerPorotoclLength);
            }
            else 
            {
                return -1;
            }
        }

        public bool AudioListen(string devID, int chIndex, bool open)
        {
            if (clientDllHandler > 0)
            {
                // The library takes a byte, so open becomes 1 or 0. Failures raise no
                // OnAPIExcuteErr.
                return NV_Client_AudioListen(clientDllHandler, devID, chIndex, (byte)(open ? 1 : 0));
            }
            return false;
        }

        public bool SetDeviceParam(string devID, int CH, DeviceParamType paramType, IntPtr pBuffer, int len, int timeOut)
        {
            if (clientDllHandler > 0)
            {
                // The enum is cut to 16 bits, then widened back to int. For example, 0x1234 stays
                // 0x1234, 0x10005 becomes 5, and -1 becomes 65535.
                int iRet = NV_Client_SetDeviceParam(clientDllHandler, devID, CH, (UInt16)paramType, pBuffer, len, timeOut);

                if (iRet == 0)
                {
                    return true;
                }
                else
                    ErrMsgBox("NV_Client_SetDeviceParam", iRet);
            }
            return false;
        }

        public bool GetDeviceParam(string devID, int CH, DeviceParamType paramType, IntPtr pBuffer, int len, int timeOut)
        {
            if (clientDllHandler > 0)
            {
                int iRet = 0;
                // The same 16-bit cut of paramType as in SetDeviceParam. The caller owns pBuffer
                // and must make it at least len bytes long.
                iRet = NV_Client_GetDeviceParam(clientDllHandler, devID, CH, (UInt16)paramType, pBuffer, len, timeOut);

                if (iRet == 0)
                {
                    return true;
                }
                else
                    ErrMsgBox("NV_Client_GetDeviceParam", iRet);
            }
            return false;
        }

        public bool RestartDevice(string devID)
        {
            if (clientDllHandler > 0)
            {
                int iRet = 0;
                iRet = NV_Client_RestartDevice(clientDllHandler, devID);

                if (iRet == 0)
                {
                    return true;
                }
                else
                    ErrMsgBox("NV_Client_RestartDevice", iRet);
            }
            return false;
        }

        //WIFI自动下载录像查询
        public bool QueryWifiRecord(string devID, string startTime, string endTime, string chList, int type, int mode, ref int taskID)
        {
            // Returns the library result directly. A failed query raises no OnAPIExcuteErr.
            if (clientDllHandler > 0)
            {
                return NV_Client_FindAutoDownloadRecordFile(clientDllHandler, devID, startTime, endTime, chList, type, mode, ref taskID);
            }
            return false;
        }

        //取消WIFI自动下载录像查询
        public bool CancelQueryWifiRecord(int taskID)
        {
            if (clientDllHandler > 0)
            {
                return NV_Client_CancelFindAutoDownloadRecordFile(clientDllHandler, taskID);      
            }
            return false;
        }

        //WIFI自动下载录像文件下载
        public bool DownloadWifiRecord(string pDeviceID, string pFileName, uint nPosition, string pStoreFileName, ref int nTaskID)
        {
            if (clientDllHandler > 0)
            {
                int ret = NV_Client_DownloadAutoDownloadRecordFile(clientDllHandler, pDeviceID, pFileName, nPosition, pStoreFileName, ref nTaskID);
                if (ret == 0)
                    return true;
                else
                    ErrMsgBox("NV_Client_DownloadAutoDownloadRecordFile", ret);
            }
            return false;
        }

        //取消WIFI自动下载录像文件下载
        public bool CancelDownloadWifiRecord(int taskID)
        {
            if (clientDllHandler > 0)
            {
                int ret = NV_Client_CancelDownloadAutoDownloadRecordFile(clientDllHandler, taskID);
                if (ret == 0)//成功
                    return true;
                else
                    ErrMsgBox("NV_Client_CancelDownloadAutoDownloadRecordFile", ret);
            }
            return false;
        }

        //注册监听模式
        public bool SetListenMode(bool isListenMode)
        {
            if (clientDllHandler > 0)
            {
                // Fixed timeout of 1000 ms. Failure returns false without raising OnAPIExcuteErr.
                int iRet = NV_Client_ListenDeviceTalk(clientDllHandler, (byte)(isListenMode ? 1 : 0), 1000);
                if (iRet == 0)
                {
                    return true;
                }
            }

            return false;
        }

        //监听模式下接收请求后，应答设备
        public bool HandleDevTalkRequest(int requestID, bool accept)
        {
            if (clientDllHandler > 0)
            {
                // accept becomes 1 or 0 for the native answer type.
                int iRet = NV_Client_AnswerDeviceReuireTalk(clientDllHandler, requestID, (accept == true ? 1 : 0));
                if (iRet == 0)
                {
                    return true;
                }
                else
                    ErrMsgBox("NV_Client_AnswerDeviceReuireTalk", iRet);
            }
            return false;
        }

        public bool ELockOperate(string devID, int nCmdType, string ELockID, string pwd, string lineNum, string billNum)
        {
            if (clientDllHandler > 0)
            {
                int iRet = NV_Client_ElectronicLockCmdRequire(clientDllHandler, devID, nCmdType, ELockID, pwd, lineNum, billNum);

                if (iRet == 0)
                {
                    return true;
                }
                else
                    ErrMsgBox("NV_Client_ElectronicLockCmdRequire", iRet);
            }

            return false;
        }

        //设置掉线状态
        public bool SetDevOffline(string devID, int connectionWay)
        {
            if (clientDllHandler > 0)
            {
                int iRet = NV_Client_SetOffline(clientDllHandler, devID, connectionWay);
                if (iRet == 0)
                {
                    return true;
                }
                else
                    ErrMsgBox("NV_Client_SetOffline", iRet);
            }
            return false;
        }

        public bool DownloadImage(string fileNameSer, int pos, string fileNameLoc, ref int taskID)
        {
            if (clientDllHandler > 0)
            {
                // The extend type is always 0.
                int ret = NV_Client_DownloadImageFile(clientDllHandler, fileNameSer, pos, fileNameLoc, ref taskID, 0);
                if (ret == 0)
                    return true;
                else
                    ErrMsgBox("NV_Client_DownloadImageFile", ret);
            }
            return false;
        }

        //取线路ID
        public int BusGetLineID(string devID)
        {
            // The Bus methods from here on return the native result unchanged, with 0 as success,
            // and -1 when there is no login handle. Every non-zero native result is reported
            // through OnAPIExcuteErr.
            if (clientDllHandler > 0)
            {
                int ret = NV_Client_GetLineIDByVehicleID(clientDllHandler, devID);
                if (ret != 0)
                    ErrMsgBox("NV_Client_GetLineIDByVehicleID", ret);
                return ret;
            }
            return -1;
        }

        //设置线路ID
        public int BusSetLineID(string devID, int lineID)
        {
            if (clientDllHandler > 0)
            {
                int ret = NV_Client_SetLineIDByVehicleID(clientDllHandler, devID, lineID);
                if (ret != 0)
                    ErrMsgBox("NV_Client_SetLineIDByVehicleID", ret);
                return ret;
            }
            return -1;
        }

        //下发短信指令
        public int BusSendCmd( Bus_TranCommand cmd)
        {
            if (clientDllHandler > 0)
            {
                int ret = NV_Client_SendTranCommand(clientDllHandler, cmd);
                if (ret != 0)
                    ErrMsgBox("NV_Client_SendTranCommand", ret);
                return ret;
            }
            return -1;
        }

        //收取短信
        public int BusBookSMS(bool book)
        {
            if (clientDllHandler > 0)
            {
                int ret = NV_Client_SubscribeTranMsg(clientDllHandler, (byte)(book ?1 :0));
                if (ret != 0)
                    ErrMsgBox("NV_Client_SubscribeTranMsg", ret);
                return ret;
            }
            return -1;
        }

        //订阅报站信息

        public int BusBookStationMsg(bool book)
        {
            if (clientDllHandler > 0)
            {
                int ret = NV_Client_SubscribeReportStation(clientDllHandler, (byte)(book ?1:0));
                if (ret != 0)
                    ErrMsgBox("NV_Client_SubscribeReportStation", ret);
                return ret;
            }
            return -1;
        }

        //查询车辆运营详单
        public int BusQueryRunningDetail(string devID, int nLineID, int nScheduleID, string pszDriverID,
            string pszBeginTime, string pszEndTime, int nBeginStationIndex, int nEndStationIndex)
        {
            if (clientDllHandler > 0)
            {
                int ret = NV_Client_QueryVehicleRunningDetail(clientDllHandler, devID, nLineID, nScheduleID, pszDriverID,
                    pszBeginTime, pszEndTime, nBeginStationIndex, nEndStationIndex);
                if (ret != 0)
                    ErrMsgBox("NV_Client_QueryVehicleRunningDetail", ret);
                return ret;
            }
            return -1;
        }

        //查询车辆排班详单
        public int BusQuerySchedule(string devID, int nLineID, int nScheduleID, string pszDriverID,
            string pszBeginTime, string pszEndTime)
        {
            if (clientDllHandler > 0)
            {
                int ret = NV_Client_QueryVehicleSchedule(clientDllHandler, devID, nLineID, nScheduleID, pszDriverID,
                    pszBeginTime, pszEndTime);
                if (ret != 0)
                    ErrMsgBox("NV_Client_QueryVehicleSchedule", ret);
                return ret;
            }
            return -1;
        }

        //查询车辆违章详单
        public int BusQueryPeccancy(string devID, int nLineID, int nScheduleID, string pszDriverID,
            string pszBeginTime, string pszEndTime, int nIllegalType)
        {
            if (clientDllHandler > 0)
            {
                int ret = NV_Client_QueryVehicleTranIllegal(clientDllHandler, devID, nLineID, nScheduleID, pszDriverID,
                    pszBeginTime, pszEndTime, nIllegalType);
                if (ret != 0)
                    ErrMsgBox("NV_Client_QueryVehicleTranIllegal", ret);
                return ret;
            }
            return -1;
        }

        //查询车辆上行文本详单
        public int BusQueryReportMsg(string devID, int nLineID, int nScheduleID, string pszDriverID,
            string pszBeginTime, string pszEndTime, int nMsgType, int nMsgCode)
        {
            if (clientDllHandler > 0)
            {
                int ret = NV_Client_QueryVehicleReportMsg(clientDllHandler, devID, nLineID, nScheduleID, pszDriverID,
                    pszBeginTime, pszEndTime, nMsgType, nMsgCode);
                if (ret != 0)
                    ErrMsgBox("NV_Client_QueryVehicleReportMsg", ret);
                return ret;
            }
            return -1;
        }

        //查询车辆下发指令详单
        public int BusQueryCmd(string devID, int nLineID, int nScheduleID, string pszDriverID,
            string pszBeginTime, string pszEndTime, string pszController, int nCommandType)
        {
            if (clientDllHandler > 0)
            {
                int ret = NV_Client_QueryVehicleTranCommand(clientDllHandler, devID, nLineID, nScheduleID, pszDriverID,
                    pszBeginTime, pszEndTime, pszController, nCommandType);
                if (ret != 0)
                    ErrMsgBox("NV_Client_QueryVehicleTranCommand", ret);
                return ret;
            }
            return -1;
        }

        //mis 基础信息查询
        public int BusQueryBaseInfo(Bus_DBQueryType queryType)
        {
            if (clientDllHandler > 0)
            {
                // The enum is passed as its int value.
                int ret = NV_Client_QueryTranBaseInfo(clientDllHandler, (int)queryType);
                if (ret != 0)
                    ErrMsgBox("NV_Client_QueryTranBaseInfo", ret);
                return ret;
            }
            return -1;
        }

        //mis 基础信息修改/删除
        public int BusSetBaseInfo(Bus_DBQueryType infoType, string pInfoBuf, int nInfoSize, int nDbOptType)
        {
            if (clientDllHandler > 0)
            {
                int ret = NV_Client_SetTranBaseInfo(clientDllHandler, (int)infoType, pInfoBuf, nInfoSize, nDbOptType);
                if (ret != 0)
                    ErrMsgBox("NV_Client_SetTranBaseInfo", ret);
                return ret;
            }
            return -1;
        }
    }
}
