using System;
using System.Runtime.InteropServices;

namespace Common.Data
{//WIFI-以太网多通路同步多码流视频监控管理系统
    #region CORE.QUAROVO
    /// <summary>
    /// Stored in one byte. The members are distinct bits, so TTS | OSD = 5 fits, but ToString
    /// prints it as 5 because the enum has no [Flags].
    /// </summary>
    public enum ANV_CLIENT_DispatchContext_Control_Mode : byte
    {
        ANV_CLIENT_DispatchContext_Control_Mode_Null = 0,
        ANV_CLIENT_DispatchContext_Control_Mode_TTS = 1,
        ANV_CLIENT_DispatchContext_Control_Mode_Screen = 2,
        ANV_CLIENT_DispatchContext_Control_Mode_OSD = 4
    }

    /// <summary>
    /// Sent as a 16-bit value. Codes 1 to 25 run contiguously and STOP jumps to 0xFF = 255, so a
    /// range check must treat 255 separately.
    /// </summary>
    public enum ANV_CLIENT_PTZ_COMMAND : ushort
    {
        PTZ_COMMAND_NULL = 0,
        PTZ_COMMAND_TILT_UP = 1,         //云台向上                    
        PTZ_COMMAND_TILT_DOWN = 2,       //云台向下			      
        PTZ_COMMAND_PAN_LEFT = 3,        //云台向左			      
        PTZ_COMMAND_PAN_RIGHT = 4,       //云台向右			      
        PTZ_COMMAND_LEFT_UP = 5,         //云台左上			      
        PTZ_COMMAND_LEFT_DOWN = 6,       //云台左下			      
        PTZ_COMMAND_RIGHT_UP = 7,        //云台右上			      
        PTZ_COMMAND_RIGHT_DOWN = 8,      //云台右下			      
        PTZ_COMMAND_ZOOM_IN = 9,         //云台镜头放大			  
        PTZ_COMMAND_ZOOM_OUT = 10,       //云台镜头缩小                
        PTZ_COMMAND_FOCUS_NEAR = 11,     //云台镜头聚焦放大		      
        PTZ_COMMAND_FOCUS_FAR = 12,      //云台镜头聚焦缩小		      
        PTZ_COMMAND_IRIS_OPEN = 13,      //云台镜头光圈放大            
        PTZ_COMMAND_IRIS_CLOSE = 14,     //云台镜头光圈缩小		      
        PTZ_COMMAND_RUN_CRUISE = 15,     //云台自动扫描，暂时不用
        PTZ_COMMAND_RUN_SEQ = 16,      //开始自动巡航	不用
        PTZ_COMMAND_STOP_SEQ = 17,      //停止自动巡航	不用
        SetPreset = 18,         //设置预置点      mnDevicePtzAddr为索引    
        ClearPreset = 19,        //清除预置点	               
        GoPreset = 20,         //调用预置点
        PTZ_COMMAND_LIGHT_PWRON = 21,   //接通灯光电源
        PTZ_COMMAND_WIPER_PWRON = 22,   //接通风扇替
        PTZ_COMMAND_FAN_PWRON = 23,   //雨刷开关电源	不用
        PTZ_COMMAND_HEATER_PWRON = 24,   //接通加热器电源
        PTZ_COMMAND_AUX_PWRON = 25,   //接通辅助设备电源
        PTZ_COMMAND_STOP = 0xFF,
    }
    /// <summary>
    /// Each ///&lt; line describes the member above it, not the one below. StopByManual is 0x000a =
    /// 10, leaving 5 to 9 unnamed.
    /// </summary>
    public enum ANV_CLIENT_TIME_REPLAY_OPERATE_TYPE : ushort
    {
        TIME_REPLAY_Finish = 0X0001,
        ///< 正常结束
        TIME_REPLAY_Stop = 0X0002,
        ///< 系统停止
        TIME_REPLAY_Video_Issue = 0X0003,
        ///< 视频下发完成
        TIME_REPLAY_Exception = 0X0004,
        ///< 视频下发异常
        TIME_REPLAY_StopByManual = 0X000a
        ///< 人工停止
    }

    /// <summary>
    /// There is no code 2; casting an incoming 2 yields an unnamed value.
    /// </summary>
    public enum NV_CLIENT_NOTIFY_TYPE : ushort
    {
        NOTIFY_TYPE_LOGIN_DISCONNECT = 1,
        NOTIFY_TYPE_FIND_GPSTRACK_FAIL = 3,
        NOTIFY_TYPE_GPSTRACK_FILE_DOWNLOAD_SUCCESS = 4,
        NOTIFY_TYPE_GPSTRACK_FILE_DOWNLOAD_FAIL = 5,
        NOTIFY_TYPE_RECORDFILE_DOWNLOAD_SUCCESS = 6,
        NOTIFY_TYPE_RECORDFILE_DOWNLOAD_FAIL = 7,
        NOTIFY_TYPE_GET_CONFIG_DATA_FAIL = 8,
        NOTIFY_TYPE_FIND_RECORD_FAIL = 9,
        NOTIFY_TYPE_UPLOAD_FILE_FAIL = 10,
        NOTIFY_TYPE_UPLOAD_FILE_FINISH = 11,
        NOTIFY_TYPE_UPLOAD_FILE_ERROR = 12,
        NOTIFY_TYPE_DOWNLOAD_FILE_LINK_DISCONNECT = 13,
        NOTIFY_TYPE_TALK_EXCEPTION = 14,
        NOTIFY_TYPE_SET_CONFIG_DATA_SUCCESS = 15,
        NOTIFY_TYPE_SET_CONFIG_DATA_FAIL = 16,
        NOTIFY_TYPE_UPLOAD_FILE_LINK_DISCONNECT = 17,
        NOTIFY_TYPE_LAST_OFFLINE_POSITION_FAIL = 18,
        NOTIFY_TYPE_VIDEO_ERR_CODE = 19,
        NOTIFY_TYPE_PTZ_ERR_CODE = 20,
        NOTIFY_TYPE_DATABASE_EXECUTE_FAIL = 21,
        NOTIFY_TYPE_DATABASE_EXECUTE_NORECORD = 22,
        NOTIFY_TYPE_FIND_IMAGE_FAIL = 23,
        NOTIFY_TYPE_IMAGEFILE_DOWNLOAD_SUCCESS = 24,
        NOTIFY_TYPE_IMAGEFILE_DOWNLOAD_FAIL = 25,
        NOTIFY_TYPE_CAPTUREIMAGE_SUCCESS = 26,
        NOTIFY_TYPE_CAPTUREIMAGE_FAIL = 27,
        NOTIFY_TYPE_TimeRepaly_LINK_DISCONNECT = 28,
        NOTIFY_TYPE_LISTEN_EXCEPTION = 29,
        NOTIFY_TYPE_AutoDownloadRecord_DOWNLOAD_SUCCESS = 30,
        NOTIFY_TYPE_AutoDownloadRecord_DOWNLOAD_FAIL = 31
    }

    /// <summary>
    /// Values run from 0 to 79 with 3 unused. Keep each number fixed, since these are 16-bit codes
    /// rather than ordinals.
    /// </summary>
    public enum NV_CLIENT_OPERATE_TYPE : ushort
    {
        REQUEST_TIMEOUT = 0,
        REQUEST_DEVICE_LIST = 1,
        REQUEST_VIDEO_OPERATE = 2,
        REQUEST_DB_OPERATE = 4,
        REQUEST_BFRAME = 5,
        REQUEST_LAST_OFFLINE_POSITION_ANSWER = 6,
        REQUEST_DATABASE_EXECUTE_ANSWER = 7,
        DEVICE_ONLINE_ANSWER = 8,
        DEVICE_OFFLINE_ANSWER = 9,
        DEVICE_ISSUEAL = 10,
        DEVICE_REMOVEAL = 11,
        RECORDFILE_QUERY_ANSWER = 12,
        RECORDFILE_STREAM_TRAN = 13,
        BROADCAST_STATUS_ANSWER = 14,
        TASK_STATUS_ANSWER = 15,
        CONFIG_DATA_ANSWER = 16,
        UPLOAD_FILE_TRAN = 17,
        DEVICE_UPDATE_PROCESS = 18,
        UPGRADE_FILELIST_ANSWER = 19,
        GPSTRACK_FILE_QUERY_ANSWER = 20,
        GPSTRACK_FILE_STREAM_TRAN = 21,
        DEVICE_UPDATE_SUCCESS = 22,
        DEVICE_UPDATE_FAIL = 23,
        REQUEST_DEVICE_LIST_FILE_STREAM_TRAN = 24,
        REQUEST_DATABASE_RECORD_FILE_STREAM_TRAN = 25,
        REQUEST_QUERY_RECORD_FILE_STREAM_TRAN = 26,
        DEVICE_RESTART_SUCCESS = 27,
        DEVICE_RESTART_FAIL = 28,
        DEVICE_POWER_CONTROL_SUCCESS = 29,
        DEVICE_POWER_CONTROL_FAIL = 30,
        COMMONPORT_TRANSPARENT_SUCCESS = 31,
        COMMONPORT_TRANSPARENT_EXCEPTION = 32,
        COMMONPORT_TRANSPARENT_RECVDATA = 33,
        DISPATCH_TEXT_SUCCESS = 34,
        DISPATCH_TEXT_FAIL = 35,
        IMAGEFILE_QUERY_ANSWER = 36,
        IMAGEFILE_QUERY_STREAM_TRAN = 37,
        IMAGEFILE_DOWNLOAD_STREAM_TRAN = 38,
        IMAGE_CAPTURE_STREAM_TRAN = 39,
        FENCE_SET_SUCCESS = 40,
        FENCE_GET_SUCCESS = 41,
        LINE_SET_SUCCESS = 42,
        LINE_GET_SUCCESS = 43,
        FENCE_SET_FAIL = 44,
        FENCE_GET_FAIL = 45,
        LINE_SET_FAIL = 46,
        LINE_GET_FAIL = 47,
        START_DEVICERECORD_SUCCESS = 48,
        START_DEVICERECORD_FAIL = 49,
        STOP_DEVICERECORD_SUCCESS = 50,
        STOP_DEVICERECORD_FAIL = 51,
        PTZ_LOCK_ANSWER = 52,
        LineState_SET_SUCCESS = 53,
        LineState_SET_FAIL = 54,
        LineState_GET_SUCCESS = 55,
        LineState_GET_FAIL = 56,
        TIMEREPALY_LINK_DISCONNECT = 57,
        DOWNLOAD_FILE_LINK_DISCONNECT = 58,
        VEDIO_STREAM_FLUX = 59,
        LISTEN_STATUS_ANSWER = 60,
        AutoDownloadFile_Query_Answer = 61,
        AutoDownloadFile_Download_DataTrans = 62,
        DeviceReuireTalk = 63,
        DeviceReuireStopTalk = 64,
        DeleteRecordFile = 65,
        FormatDisk = 66,
        GSensorCorrect = 67,
        ELockData = 68,
        ELockAlarm = 69,
        DatabaseTableItemNotify = 70,
        DatabaseTableItemNotfiySendOtherClient = 71,
        PersonInfoManageAnswer = 72,
        Bus_SetTranLineID = 73,
        Bus_GetTranLineID = 74,
        Bus_SetTranCommandAnswer = 75,
        Bus_Request_TranMsg = 76,
        Bus_Request_ReportStation = 77,
        Bus_TranDbQueryAnswer = 78,
        Bus_SetTranBaseInfoAnswer = 79
    }

    /// <summary>
    /// With default packing, szReportTime fills offsets 28 to 54 and one padding byte puts nMsgType
    /// at 56. Each string holds one character less than its SizeConst; longer text is cut.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct Bus_TranMsg
    {
        public int nVehicleID;
        public int nLineID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string szDriverID;
        public int nDeviceID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 27)]
        public string szReportTime;
        public int nMsgType;
        public int nMsgCode;
        public int nTriggerType;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 200)]
        public string szCommandText;
        public TRAN_DATA_GPS stGps;
    }

    /// <summary>
    /// szReportTime fills offsets 40 to 66, so stGps starts after whatever padding its own
    /// alignment requires.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct Bus_ReportStation
    {
        public int nVehicleID;
        public int nLineID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string szDriverID;
        public int nDeviceID;
        public int nLineStationIndex;
        public int nStationIndexCode;
        public int nInOutFlag;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 27)]
        public string szReportTime;
        public TRAN_DATA_GPS stGps;
    }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct Bus_VehicleLine
    {
        public int nVehicleID; //< 调度车辆ID
        public int nLineID; //< 线路ID
    }

    /// <summary>
    /// Bus_VehicleLine is nested inline, so the answer is 12 bytes: vehicle ID, line ID and result.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct Bus_LineId_Answer
    {
        public Bus_VehicleLine vehicleLine;
        public int nRet; //< Cms2000:1（成功）; 2（失败）; 3（无权限）
    }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct Bus_TranDbQueryAnswer
    {
        public int nQueryType;
        /// <summary>
        /// 260 bytes is the Windows MAX_PATH length: 259 ANSI bytes plus a terminator. Longer paths
        /// are truncated.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
        public string xmlFileName;
        public int nRet;
    }

    /// <summary>
    /// 16-bit model codes. Default = 0x7001 is one above SevenK, so a test such as (value &amp;
    /// 0xF000) == 0x7000 matches both.
    /// </summary>
    public enum DeviceType : ushort
    {
        FiveK = 0x5000,
        SixK = 0x6000,
        SevenK = 0x7000,
        Default = 0x7001,
        // The kinds the server's device list gives in its DeviceType attribute.
        DT_DVR = 1,
        DT_DVS = 2,
        DT_IPC = 3,
        DT_DVC = 4
    }

    //报警数据采集
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]//字节对齐,CharSet为编码格式
    public struct ELockAlarmData
    {
        /// <summary>
        /// With default packing this struct is 64 bytes. AlarmTime fills offsets 5 to 28, three
        /// padding bytes align lng to 32, and one byte after IsValided (56) aligns ExDataLength to
        /// 58. The total rounds up to a multiple of 8.
        /// </summary>
        public Int32 AlarmType;                 //报警类型
        public byte AlarmTypeEx;                //报警扩展类型
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 24)]
        public string AlarmTime;         //报警时间
        public double lng;                     //经度
        public double lat;                      //纬度
        public float Direction;                 //方向
        public float Speed;                     //速度
        public byte IsValided;                  //GPS有效标记
        /// <summary>
        /// UInt16, so at most 65535.
        /// </summary>
        public UInt16 ExDataLength;             //扩展数据长度
    };

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]//字节对齐,CharSet为编码格式
    public struct ELockAlarmDataEx
    {
        /// <summary>
        /// Every member is byte-aligned, so there is no padding: 10 + 2 + 4 + 14 + 5 + 11 + 12 + 4
        /// = 62 bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 10)]
        public string ELockID;                  //电子锁ID 
        /// <summary>
        /// Embedded inline as two bytes.
        /// </summary>
        public ELockState ELockState;              //电子锁锁头状态
        public byte Operater;                       //操作人
        public byte RecordType;                     //设备类型
        public byte Vol;                            //电池电压
        public byte HardwareVer;                    //硬件版本号
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 14)]
        public string BillNum;                      //运单号(BCD码) 
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 5)]
        public string LineNum;                      //线路号(BCD码) 
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)]
        public string Password;                     //密码(BCD编码)
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 12)]
        public string AbsTime;                      //绝对时间(BCD编码)
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 4)]
        public string RelTime;                      //相对时间(BCD编码) 
    };

    public enum ELockCmd
    {
        Invalid=0,
        Lock=1,
        UnLock=2,
        GetStatus=3,
        GetData=4,
        RemoveAlarm=5
    }

    //电子锁管理消息数据
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]//字节对齐,CharSet为编码格式
    public struct ELockData
    {
        /// <summary>
        /// Same fields as ELockAlarmDataEx behind one leading byte, 63 bytes in all. CmdType is a
        /// byte while ELockCmd is int-based, so cast explicitly.
        /// </summary>
        public byte CmdType;                        //消息命令
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 10)]
        public string ELockID;                      //电子锁ID 
        public ELockState ELockState;                  //电子锁锁头状态  
        public byte Operater;                       //操作人
        public byte RecordType;                     //设备类型
        public byte Vol;                            //电池电压
        public byte HardwareVer;                    //硬件版本号
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 14)]
        public string BillNum;                      //运单号(BCD码) 
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 5)]
        public string LineNum;                      //线路号(BCD码) 
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)]
        public string Password;                     //密码(BCD编码)
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 12)]
        public string AbsTime;                      //绝对时间(BCD编码)
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 4)]
        public string RelTime;                      //相对时间(BCD编码)         
    };

    /// <summary>
    /// The values are not contiguous: they jump from 6 to 48, from 56 to 64 and from 66 to 93. All
    /// of them fit in a byte.
    /// </summary>
    public enum ELockRecordType
    {
        Invalid=0,
        InterventionOpenLock=2,
        RemoveShuck=3,
        LockbarBlankoff=4,
        Open=5,
        DismantleDoor=6,
        BayonetImposeEnvelop=48,
        HandholdImposeEnvelop=49,
        RemoteImposeEnvelop=50,
        BayonetDearchive=54,
        HandholdDearchive=55,
        RemoteDearchive=56,
        BayonetRemoveAlarm=64,
        HandholdRemoveAlarm=65,
        RemoteRemoveAlarm=66,
        TryOpenLock=93
    }

    //电子锁状态结构体
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]//字节对齐,CharSet为编码格式
    public struct ELockState
    {
        /// <summary>
        /// Two single bytes. Every ELockState1 and ELockState2 value, up to 0xFF, fits in a byte.
        /// </summary>
        public byte State1;
        public byte State2;
    }

    public enum ELockState1
    {
        Invalid=0,
        Stop=1,
        Standby=2,
        NoLockup=3,
        ImposeEnvelop=4,
        Lockedup=5,
        Dearchive=6,
        Alarm=7,
        LockedupAlarm=8,
        RemoveAlarm=9,
        Exception=10
    }

    /// <summary>
    /// Invalid is 0xFF and LowVoltage is 0, so 0 here is a real state, not the empty value.
    /// </summary>
    public enum ELockState2
    {
        LowVoltage=0,
        N1=1,
        N2=2,
        N3=3,
        LockingbarSnip=0x10,
        OpenAlarm=0x11,
        RemoveShuck = 0x12,
        InterventionOpenLock = 0x13,
        Invalid=0xFF
    }

    /// <summary>
    /// Codes run consecutively from 0x30 to 0x38; 0 is Invalid, outside that run.
    /// </summary>
    public enum ELockVol
    {
        Invalid=0,
        Low33=0x30,
        Low36=0x31,
        Low37=0x32,
        Low38=0x33,
        Noraml39=0x34,
        Noraml40=0x35,
        Noraml41=0x36,
        Full42=0x37,
        Unknown=0x38
    }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct FenceInfo
    {
        /// <summary>
        /// 12 bytes. nPointNumber only counts nodes; the coordinates themselves are not part of
        /// this struct.
        /// </summary>
        public int uiTriggerMode;				//报警方式，0:盲区内报警，1：盲区外报警
        public int uiCompareTimeInterval;		//报警检测时间间隔，0表示设备主动扫描，非0表示限时检索
        public int nPointNumber;                //经纬度节点
    }; 
    #endregion CORE

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct NV_Client_Business_AutoDownloadFileInfo
    {
        /// <summary>
        /// 176 bytes of fixed text followed by four 4-byte fields, 192 bytes in total. FileSize is
        /// an unsigned 32-bit value, so 4 GiB or more cannot be represented.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
        public string szFileName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 24)]
        public string szStartTime;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 24)]
        public string szStopTime;
        public uint FileSize;
        public int ChannelIndex;
        public int RecordType;
        /// <summary> 下载模式，自动下载或手动下载 </summary>
        public int DownloadMode;
    }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct LineInfo
    {
        /// <summary>
        /// 32 bytes: an 8-byte device ID of at most 7 characters, then six ints.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 8)]
        public string szDeviceID;
        public int nIndex;
        public int nValid;
        public int nWorkMode;
        public int nPointNumber;
        public int nRadius;
        public int nReserved;
    }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]//字节对齐,CharSet为编码格式
    public struct AlarmDataSer
    {
        /// <summary>
        /// 48 bytes in total; szTime holds at most 31 characters.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 8)]
        public string szDeviceID;
        public int nChannel;
        public int nAlarmType;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string szTime;
    }
}
