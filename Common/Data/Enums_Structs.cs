using System;
using System.Runtime.InteropServices;

namespace Common.Data
{
    /// <summary>
    /// Stored in one byte. Null = 5 sits after the real types, so a new type given the value 5
    /// would collide with it.
    /// </summary>
    public enum MapVehicleType : byte
    { 
       SmallCar=0,
       Bus=1,
       PoliceWagon=2,
       SchoolBus=3,
       Soldier = 4,
       Null = 5
    };
    /// <summary>
    /// Byte-sized. Null = 4 sits after the four real states, so test against named members rather
    /// than ranges.
    /// </summary>
    public enum MapVehicleState:byte
    {        
        Online_Normal=0,
        Online_Alarm=1,
        Offline=2,
        Online_Lowspeed=3,
        Null=4,
    } ;
    /// <summary>
    /// Casting an int that matches none of these gives an unnamed FrameType value, not Invalid, so
    /// test explicitly against the named members.
    /// </summary>
    public enum FrameType
    {
        Invalid = 0,
        Heard = 1751396400,   //文件头帧
        VideoI = 1650733104,   //视频I帧
        VideoV = 1667510320,   //视频V帧
        Audio = 1651978288,   //音频帧
        GPS = 1936746288,   //GPS帧
        Alarm = 1835085872,   //报警帧
    }
    #region CORE
    /// <summary> 报警类型 </summary>
    [Flags]
    public enum AlarmType
    {
        /// <summary>
        /// Despite [Flags], these are codes rather than independent bits. Later members reuse bits
        /// of earlier ones, so compare whole values with == and never use HasFlag or a bit mask.
        /// </summary>
        AlarmType_Invalid = 0,
        AlarmType_SpeedOut = 1 << 0,
        AlarmType_SpeedOutMove = 1 << 1,
        /// <summary>
        /// SpeedLow = 16 | 1 = 17, which contains both SpeedOut (1) and VideoLost (16), so
        /// HasFlag(AlarmType_SpeedOut) is true for it.
        /// </summary>
        AlarmType_SpeedLow = 1 << 4 | 1 << 0,
        AlarmType_SpeedLowMove = 1 << 4 | 1 << 1,
        AlarmType_Input = 1 << 2,
        AlarmType_Motion = 1 << 3,
        AlarmType_VideoLost = 1 << 4,
        AlarmType_GPSModeError = 1 << 5,
        AlarmType_GSensor = 1 << 6,
        AlarmType_Storage1 = 1 << 7,
        AlarmType_Storage2 = 1 << 8,
        AlarmType_Device_SystemError = 1 << 9,
        AlarmType_Device_Link = 1 << 12,
        AlarmType_Device_offLink = 1 << 13,
        AlarmType_Device_WIFI_Enter = 1 << 14,
        AlarmType_Device_WIFI_Leave = 1 << 15,
        AlarmType_Acc_Fire = 1 << 16,
        AlarmType_Acc_ShutDown = 1 << 17,
        AlarmType_Bounder_OutOfRange = 1 << 18,
        AlarmType_Bounder_Reset = 1 << 19,
        AlarmType_Stop_OutOfRange = 1 << 20,
        AlarmType_Stop_Reset = 1 << 21,
        AlarmType_FatigueDriver = 1 << 22,
        AlarmType_FatigueDriver_Reset = 1 << 23,
        
        /// <summary>
        /// Every door and bus code includes 1 &lt;&lt; 17 = 131072, the same bit as Acc_ShutDown.
        /// For example, FrontDoor_Open = 1 | 131072 = 131073.
        /// </summary>
        AlarmType_FrontDoor_Open = 1 << 0 | 1 << 17,
        AlarmType_FrontDoor_Close = 1 << 1 | 1 << 17,
        AlarmType_MiddleDoor_Open = 1 << 2 | 1 << 17,
        AlarmType_MiddleDoor_Close = 1 << 3 | 1 << 17,
        AlarmType_BackDoor_Open = 1 << 4 | 1 << 17,
        AlarmType_BackDoor_Close = 1 << 5 | 1 << 17,
       
        AlarmType_UnReachStationStop = 1 << 6 | 1 << 17,
        AlarmType_OpenDoorAndRun = 1 << 7 | 1 << 17,
        AlarmType_ReachStationUnOpenDoor = 1 << 8 | 1 << 17,
        AlarmType_MidwayOpenDoor = 1 << 9 | 1 << 17,
        AlarmType_RailwayTemperatureHigh = 1 << 10 | 1 << 17,
        AlarmType_RailwayTemperatureLow = 1 << 11 | 1 << 17,
        AlarmType_DelayAtStop = 1 << 12 | 1 << 17,
        AlarmType_UrgentSpeedup = 1 << 13 | 1 << 17,
        AlarmType_UrgentBrake = 1 << 14 | 1 << 17,
        AlarmType_BoxDoorAlarm = 1 << 15 | 1 << 17,
        /// <summary>
        /// Adding 1 &lt;&lt; 16 gives a third group: UrgentAlarm = 1 | 65536 | 131072 = 196609. Low
        /// bits 0 to 13 are reused in every group, so the high bits decide the meaning.
        /// </summary>
        AlarmType_UrgentAlarm = 1 << 0 | 1 << 16 | 1 << 17,                      //紧急报警
        AlarmType_DepartureLine = 1 << 1 | 1 << 16 | 1 << 17,                      //偏离路线
        AlarmType_ElectronicLockOpen = 1 << 2 | 1 << 16 | 1 << 17,
        AlarmType_ElectronicLockClose = 1 << 3 | 1 << 16 | 1 << 17,
        AlarmType_ElectronicLockException = 1 << 4 | 1 << 16 | 1 << 17,
        AlarmType_Input1 = 1 << 5 | 1 << 16 | 1 << 17,
        AlarmType_Input2 = 1 << 6 | 1 << 16 | 1 << 17,
        AlarmType_Input3 = 1 << 7 | 1 << 16 | 1 << 17,
        AlarmType_Input4 = 1 << 8 | 1 << 16 | 1 << 17,
        AlarmType_Input5 = 1 << 9 | 1 << 16 | 1 << 17,
        AlarmType_Input6 = 1 << 10 | 1 << 16 | 1 << 17,
        AlarmType_Input7 = 1 << 11 | 1 << 16 | 1 << 17,
        AlarmType_Input8 = 1 << 12 | 1 << 16 | 1 << 17,
        AlarmType_InvalidDoor_OpenClose = 1 << 13 | 1 << 16 | 1 << 17,

        #region 轨道车辅助
        //轨道车辅助报警类型

        AlarmType_IllegalParking = 19,
        /// <summary>
        /// IllegalParking above is 19 = 16 | 2 | 1, and these run on to 30. They are plain counts
        /// that overlap the bit codes: 20 = VideoLost | Input.
        /// </summary>
        AlarmType_IllegalParkingMove = 20,
        AlarmType_GPSStore_NoDisk = 21,
        AlarmType_GPSStore_StopSave = 22,
        AlarmType_GSSpeedOut = 23,
        AlarmType_GSSpeedOutMove = 24,
        AlarmType_GSSpeedIn = 25,
        AlarmType_GSSpeedInMove = 26,
        AlarmType_GDSpeedOut = 27,
        AlarmType_GDSpeedOutMove = 28,
        AlarmType_GDSpeedIn = 29,
        AlarmType_GDSpeedInMove = 30,
        #endregion

        #region 上面车辅助报警类型重新定义
        /// <summary>
        /// 1 &lt;&lt; 19 = 524288 is the Bounder_Reset bit plus 1 to 5, so FreewayParking = 524289
        /// would also match Bounder_Reset under a bit test.
        /// </summary>
        AlarmType_FreewayParking = 1 << 19 | 1,
        AlarmType_DevBroken = 1 << 19 | 2,
        AlarmType_Poweroff = 1 << 19 | 3,
        AlarmType_GPSCutoff = 1 << 19 | 4,
        AlarmType_BatteryLow = 1 << 19 | 5,
       #endregion

        // Kinds the client tells apart itself: video loss per channel, and alarms that come
        // and go in pairs.
        VideoLose1 = 1 << 24 | 1,
        VideoLose2 = 1 << 24 | 2,
        VideoLose3 = 1 << 24 | 3,
        VideoLose4 = 1 << 24 | 4,
        VideoLose5 = 1 << 24 | 5,
        VideoLose6 = 1 << 24 | 6,
        VideoLose7 = 1 << 24 | 7,
        VideoLose8 = 1 << 24 | 8,
        MobileAlarmReset = 1 << 24 | 9,
        RemoteAlarm = 1 << 24 | 10,
        RemoteResetAlarm = 1 << 24 | 11,
        PowerVoltage = 1 << 24 | 12,
        PowerVoltageNormal = 1 << 24 | 13,
        AlarmDev_Tmp_Besides = 1 << 24 | 14,
        AlarmDev_Tmp_In = 1 << 24 | 15,
        AlarmSpeedChanged = 1 << 24 | 16,
    }

    /// <summary>
    /// Server alarm codes (AlarmDataSer.nAlarmType) that change a device's state.
    /// </summary>
    public enum AlarmCode
    {
        SpeedingAlarm = AlarmType.AlarmType_SpeedOut,
        SpeedingNormalAlarm = AlarmType.AlarmType_SpeedOutMove,
        LowSpeedAlarm = AlarmType.AlarmType_SpeedLow,
        LowSpeedNormalAlarm = AlarmType.AlarmType_SpeedLowMove,
        alarmradar = AlarmType.AlarmType_GDSpeedOut,
        alarmradarin = AlarmType.AlarmType_GDSpeedOutMove,
        alarmservice = AlarmType.AlarmType_GSSpeedOut,
        alarmservicein = AlarmType.AlarmType_GSSpeedOutMove,
        alarmheartbeatout = AlarmType.AlarmType_GDSpeedIn,
        alarmheartbeatin = AlarmType.AlarmType_GDSpeedInMove,
        alarmsleepout = AlarmType.AlarmType_GSSpeedIn,
        alarmsleepin = AlarmType.AlarmType_GSSpeedInMove,
        WifiConnected = AlarmType.AlarmType_Device_WIFI_Enter,
        wifiDiscont = AlarmType.AlarmType_Device_WIFI_Leave,
        OnlineValid = AlarmType.AlarmType_Device_Link,
        OnlineInvalid = AlarmType.AlarmType_Device_offLink
    }

    /// <summary>
    /// Values 1 to 8 name the kind of change; 0 means none.
    /// </summary>
    public enum DBRecordChangedType
    {
        Invliad=0,
        AddDevice=1,
        ModDevice=2,
        DelDevice=3,
        ModDeviceSpeed=4,
        BatchAddCapture = 5,
        AddCapture = 6,
        ModCapture=7,
        DelCapture=8
    }

    /// <summary>
    /// Native layout is a uint, 8 ANSI bytes and two ints, 20 bytes in all. DevID holds at most 7
    /// characters; the marshaler truncates longer IDs and writes a terminating zero.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct DBRecordChanged
    {
        public uint nType;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 8)]
        public string DevID;
        public int CHIndex;
        public int DataSize;
    }

    /// <summary>
    /// Four Int32 fields, 16 bytes; field order is the layout order.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]//字节对齐,CharSet为编码格式
    public struct HeaderFrame
    {
        public Int32 nWidth;
        public Int32 nHeight;
        public Int32 nAudioType;
        public Int32 nFrameRate;   //如25代表25帧/秒
    }

    public enum LEDPlaybillType : byte
    {
        Normal=0,
        Time=1
    }
    #endregion

    /// <summary> 日志中的主类型定义 </summary>
    public enum Log_MainType
    {
        LogType_Invalid = 0,       //无效
        LogType_Client = 1,       //客户端日志
        LogType_Device = 2,       //设备日志
    }
    /// <summary> Log_SubType_System </summary>
    public enum Log_SubType_System
    {
        /// <summary>
        /// These are not bit flags. After 1, 2, 4 and 8 the codes continue 16, 17, 18, so 17 is
        /// SoftWare_Set, never HardWare_Set | Login.
        /// </summary>
        SysLog_Login = 1,         //终端登陆
        SysLog_Logout = 2,         //终端退出
        SysLog_RequireVideo = 4,         //实时视音频请求
        SysLog_ElectronicLock = 8,         //电子锁管理
        SysLog_HardWare_Set = 16,        //硬件参数设置
        SysLog_SoftWare_Set = 17,        //软件参数设置
        SysLog_ProcessAlarm = 18,        //报警处理
        SysLog_BookAlarm = 19,         //预订报警
        SysLog_CancelBookAlarm = 20,      //取消预订报警
        SysLog_BookGPS = 21,        //预订GPS
        SysLog_CancleBookGPS = 22,        //取消预订GPS
        SysLog_DevTalk = 23,      //设备对讲
        SysLog_StopDevTalk = 24,      //结束设备对讲
        SysLog_DevBroadcast = 25,        //设备广播
        SysLog_StopDevBroadcast = 26,      //结束设备广播
        SysLog_DevListen = 27,       //设备监听
        SysLog_StopDevListen = 28,       //停止设备监听
        SysLog_DevParamSet = 29,       //设置设备配置信息
        SysLog_DevParamGet = 30,       //获取设备配置信息
        SysLog_DevUpdate = 31,        //设备在线升级
        SysLog_UpdateFileUpload = 32,   //升级文件上传
        SysLog_GetDevLastInfo = 33,       //获取最后下线前位置信息
        SysLog_DevVideoQuery = 34,    //设备音视频文件查询
        SysLog_DevVideoDownload = 35,    //设备音视频文件下载
        SysLog_ServerVideoQuery = 36,  //录像服务器音视频文件查询
        SysLog_ServerVideoDownload = 37,  //录像服务器音视频文件下载
        SysLog_WifiVideoQuery = 38,  //无线数据流量音视频文件查询
        SysLog_WifiVideoDownload = 39,//无线数据流量音视频文件下载
        SysLog_GpsFileQuery = 40,  //GPS文件查询
        SysLog_GpsFileDownload = 41,   //GPS文件下载
        SysLog_PTZControl = 42,       //云台控制
        SysLog_TimeVideoReplay = 43,     //前端定时音视频回放
        SysLog_DevRestart = 44,     //设备重新启动
        SysLog_COMTransfer = 45,     //串口透传
        SysLog_GetDevLine = 46,  //获取线路数据
        SysLog_SetDevLine = 47,    //设置线路数据
        SysLog_GetDevSideline = 48,   //获取盲区数据
        SysLog_SetDevSideline = 49,  //设置盲区数据
        SysLog_TextDownload = 50,  //文本信息下载
        SysLog_SnapPictureQuery = 51,  //抓拍图片查询
        SysLog_SnapPictureDownload = 52,  //抓拍图片下载
        SysLog_SnapPicture = 53,   //抓拍图片
        SysLog_DevRecord = 54,   //设备强智录像
        SysLog_StopDevRecord = 55,   //关闭设备强智录像
        SysLog_GetIFrame = 56,   //取I帧
        SysLog_GetDevSidelineState = 57,   //获取设备缓存盲区状态
        SysLog_SetDevSidelineState = 58,   //设置设备缓存盲区状态
        SysLog_GetDevLineState = 59,  //获取设备缓存线路状态
        SysLog_SetDevLineState = 60,  //设置设备缓存线路状态
        SysLog_BookAllDevGps = 61,  //预订全部设备GPS
        SysLog_CancelBookAllDevGps = 62,  //取消预订全部设备GPS
        SysLog_BookAllDevAlarm = 63,  //预订全部设备报警
        SysLog_CancelBoolAllDevAlarm = 64,  //取消预订全部设备报警
        SysLog_StartDevTalkListen = 65,    //全双工对讲-主叫方
        SysLog_StopDevTalkListen = 66,    //全双工对讲-被叫方对讲信号
        SysLog_DeleteRecord = 67,    // 删除响应录制文
        SysLog_FormatDisk = 68,         //格式化磁盘
        SysLog_GSersonRedress = 69,          //三轴加速度校正
        SysLog_DBRecordChanged = 70,     //数据库修改时发送改修改信息
        SysLog_PowerControl = 71,    //前端设备电源控制
    }
}
