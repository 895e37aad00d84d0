using System;
using System.Runtime.InteropServices;

namespace Common.Data
{
    #region enum 枚举
    //录像通道类型
    public enum RecordType : byte
    {
        /// <summary>
        /// Values have gaps (10, 28-29, 46-99 are unused), so don't treat the range as contiguous;
        /// NULL is the zero default.
        /// </summary>
        NULL = 0,
        RT_Normal = 1,						//开机录像
        RT_Alarm = 2,						//高级报警
        RT_GPSModuleError = 3,				//GPS模块异常
        RT_GSensor = 4,						//GSensor
        RT_Motion = 5,						//动态检测 
        RT_VideoLost = 6,					//视频丢失
        RT_Rom1Exp = 7,						//ROM1异常
        RT_Rom2Exp = 8,						//ROM2异常
        RT_SystemExp = 9,					//系统异常
        /// <summary>
        /// IO inputs start at 11, so RT_IOn equals 10 + n, e.g. RT_IO4 = 14.
        /// </summary>
        RT_IO1 = 11,							//IO1
        RT_IO2 = 12,							//IO2
        RT_IO3 = 13,							//IO3
        RT_IO4 = 14,							//IO4
        RT_IO5 = 15,							//IO5
        RT_IO6 = 16,							//IO6
        RT_IO7 = 17,							//IO7
        RT_IO8 = 18,							//IO8
        RT_IO9 = 19,							//IO9
        RT_FrontDoorOpen = 20,				//前门开/接通
        RT_MiddleDoorOpen = 21,				//中门开/接通
        RT_BackDoorOpen = 22,				//后门开/接通
        RT_FrontDoorClose = 23,				//前门关/断开
        RT_MiddleDoorClose = 24,				//中门关/断开
        RT_BackDoorClose = 25,				//后门关/断开
        RT_DoorOpenCloseExp = 26,			//车门开关异常
        RT_BoxDoorAlarm = 27,				//铁路机箱门告警

        RT_ACCOn = 30,						//ACC开
        RT_ACCOff = 31,						//ACC关
        RT_Overspeed = 32,					//超速
        RT_Lowspeed = 33,					//低速
        RT_OutOfRange = 34,					//区域违规
        RT_StopOvertime = 35,			    //停留超时		
        RT_FatigueDriver = 36,				//疲劳驾驶
        RT_OutOfLine = 37,					//偏离路线
        RT_UrgentAlarm = 38,                //紧急报警
        RT_UrgentSpeedup = 39,			    //加速度突变
        RT_UrgentBrake = 40,                //急刹车
        RT_RailwayTempHigh = 41,            //铁路箱体高温告警
        RT_RailwayTempLow = 42,             //铁路箱体低温告警
        RT_ELockOpen = 43,                  //电子锁开
        RT_ELockClose = 44,                 //电子锁关
        RT_ELockExp = 45,                   //电子锁故障
        //本地录像(非服务器录像)
        RT_Local = 100
    }

    //设备连接类型
    public enum eDeviceConnectType : byte
    {
        /// <summary>
        /// Zero means the connection type is not known.
        /// </summary>
        ConnectType_Undefine = 0x00,
        ConnectType_3G = 0x01,
        ConnectType_Wifi = 0x02,
        ConnectType_Cable = 0x03
    }


    #region 下载模式
    public enum e_NV_DownloadMode
    {
        NULL,
        Time,				//时间文件名
        File				//文件名
    }

    #endregion

    #region 用户登录返回的结果
    //返回的结果
    public enum e_NV_UserLogin_Return : byte
    {
        /// <summary>
        /// No explicit values, so declaration order sets them: success is 0, duplicate login is 3.
        /// Reordering changes the results.
        /// </summary>
        E_NV_uSerLogin_Login_Success,				//登录成功
        E_NV_UserLogin_Analysis,					//用户名密码解析错误
        E_NV_UserLogin_Information_Error,			//用户名密码错误
        E_NV_UserLogin_ReLogin_Error				//重复登录
    }

    #endregion

    //断电控制类型
    public enum VMS_OutputControl_Type : byte
    {
        /// <summary>
        /// Zero is the "no control" default; the other codes are explicit bytes and keep their
        /// values if the members are reordered.
        /// </summary>
        e_NV_Power_ControlType_Null = 0x00,			//无控制
        e_NV_Power_ControlType_Oil_Off = 0x01,		//断油
        e_NV_Power_ControlType_Oil_Recovery = 0x02,	//油路正常
        e_NV_Power_ControlType_Door_Open = 0x03,		//解锁车门
        e_NV_Power_ControlType_Door_Close = 0x04		//锁住车门
    }


    //GPS状态
    public struct s_NV_GPS_Status
    {
        public bool bValid;            //状态是否有效
        public bool bKeyValid;         //ACC钥匙状态是否有效
        public bool bBrakeValid;       //刹车是否有效
        public bool bLeftValid;        //左转向是否有效
        public bool bRightValid;       //右转向是否有效
        public bool bGPSModuleValid;   //GPS模块故障是否有效
    }
    //GPS基本信息
    public struct s_NV_GPS_BaseInfo
    {
        public bool bValid;			//GPS信息是否有效
        public double dbLongitude;	//经度
        public double dbLatitude;	//纬度
        public float fDirect;		//方向角
        public float fSpeed;		//速度（单位：千米/小时）
    }
    //GPS的GSensor信息
    public struct s_NV_GPS_GSensor
    {
        public bool bValid;		//GSensor是否有效
        public float fAccelate_X;	//x方向加速度
        public float fAccelate_Y;	//y方向加速度
        public float fAccelate_Z;	//z方向加速度
    }
    //GPS的陀螺仪
    public struct s_NV_GPS_GyroSensor
    {
        public bool bValid; //陀螺仪数据
        public float fCorner;//角度值
    }
    //GPS的扩展部分
    public struct s_NV_GPS_ExternInfo
    {
        public bool bValid;
        public ushort usHigh;				//海拔
        public byte ucSatelliteNumber;		//卫星数
        public float fTemperature;			//温度
    }
    //全部的GPS信息
    public struct s_NV_GPS_All
    {
        /// <summary>
        /// Each part carries its own bValid flag, so check each part before reading its fields.
        /// </summary>
        public s_NV_GPS_BaseInfo stBaseInfo;
        public s_NV_GPS_Status stStatus;
        public s_NV_GPS_GSensor stGSensor;
        public s_NV_GPS_GyroSensor stGyroSensor;
        public s_NV_GPS_ExternInfo stExternInfo;
    }
    #endregion

    #region 结构体
    #region 录像文件信息
    /// <summary>
    /// Field order defines the marshaled layout, so don't reorder. ByValTStr keeps at most
    /// SizeConst - 1 characters plus a terminator, e.g. 39 for the file name.
    /// </summary>
    public struct NV_Client_Business_RecordFileInfo //录像文件信息
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 40)]
        public string szFileName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 24)]
        public string szStartTime;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 24)]
        public string szStopTime;
        public uint FileSize;
        public uint uiSeconds;
        public int ChannelIndex;
        /// <summary>
        /// Held as int here, while the RecordType enum is byte-based.
        /// </summary>
        public int RecordType;
    }

    public struct NV_Client_Business_GPSTrackFileInfo //gps track file info
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 40)]
        public string szFileName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 24)]
        public string szStartTime;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 24)]
        public string szStopTime;
        public uint uiFileSize;
        public uint uiSeconds;
        public int nChannelIndex;
        public int nType;
    }

    public struct NV_Client_Business_GpsNode
    {
        public double dLatitude;
        public double dLongitude;
        public int nSpeed;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string szTime;
    }
    #endregion
    #region 图片文件信息
    public struct Server_ImageFileInfo
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 40)]
        public string szFileName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 24)]
        public string szStartTime;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 24)]
        public string szStopTime;
        public uint uiFileSize;
        public int nChannelIndex;
    }
    #endregion
    #region 离线车辆状态信息
    public struct OfflineInfo
    {
        /// <summary>
        /// Holds at most 7 characters before the terminator.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 8)]
        public string szDeviceID;
        public double dbLongitude;
        public double dbLatitude;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 24)]
        public string szOffLineTime;
    }
    #endregion
    #region 轨迹点信息
    /// <summary>
    /// Order and width of every field set the marshaled layout, so don't reorder or retype them.
    /// </summary>
    public struct TRAN_DATA_GPS
    {
        public byte cGpsStatus;				//GPS信息状态  =0 说明位置信息正确
        /// <summary>
        /// The unit applies to usSpeed, so convert before comparing speeds.
        /// </summary>
        public byte cSpeedUnit;				//速度单位 0 千米/小时，1英里/小时 2海里/小时
        public ushort usSpeed;				//速度 单位在上面这个字段定义
        public byte cLatitudeDegree;			//纬度 整数部分
        public byte cLatitudeCent;			//纬度 小数部分 
        public byte cLongitudeDegree;			//经度 整数部分 
        public byte cLongitudeCent;			//经度 小数部分 
        public uint lLatitudeSec;			//纬度 秒部分
        public uint lLongitudeSec;			//经度 秒部分
        public ushort usGpsAngle;			//方位角
        public byte cDirectionLatitude;		//纬度半球  N或者S
        public byte cDirectionLongitude; 		//经度半球  E或者W
        /// <summary>
        /// Signed despite the "us" prefix, so altitude can be negative.
        /// </summary>
        public short usGpsAltitude;			//海拔
        public byte cSatelliteCount;			//当前卫星个数
        public byte reserve;				//保留
    }
    #endregion

    #region 下载文件状态信息
    public struct NV_Client_DownloadFileInfo
    {
        public int nTaskId;
        /// <summary>
        /// Sizes are 32-bit unsigned, so at most 4,294,967,295 bytes.
        /// </summary>
        public UInt32 nFileSize;
        public UInt32 nDownloadSize;
    }
    #endregion

    #endregion
    #region 设备列表相关
    public enum NodeType
    {
        None,
        CH,
        Device,
        DeviceGroup
    }

    #endregion
}
