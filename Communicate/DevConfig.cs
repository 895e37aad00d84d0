using System;
using System.Runtime.InteropServices;

namespace Communicate
{
    /// <summary>
    /// With default packing this layout is 1+1+2+4 bytes, so TermInfo starts at offset 8.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct DevConfig
    {
        public byte DateType;
        public byte Reserved;
        public ushort OprTimeOut;
        public uint TimeZone;
        public DevInfo TermInfo;
    }
    /// <summary>
    /// This is 4*20 + 10 + 10 = 100 bytes of fixed ANSI fields. Each carries one character less
    /// than its size.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct DevInfo
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
        public string Device_Num;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
        public string Company_Name;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
        public string License_Num;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
        public string Driver_Name;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 10)]
        public string Line_Num;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 10)]
        public string Reserve;
    }
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct DevNetConfig
    {
        public DevNetLocal LocalNetWork;
        public DevNetServer CenterNetWork;
    }

    /// <summary>
    /// The layout is 12 bytes of addresses, then 6 for Mac, then two one-byte chars, for 20 bytes
    /// in all. Mac goes out as an ANSI string of at most 5 characters.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct DevNetLocal
    {
        public uint IpAddr;
        public uint NetMask;
        public uint GateWay;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 6)]
        public string Mac;
        public char NetTrans;
        public char Resevred;
    }
    /// <summary>
    /// The layout is CenterType 2 + DomainName_3G 62 = 64, then IP, port and reserved fields to 72,
    /// then the same again to 80 bytes. No padding is needed.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct DevNetServer
    {
        public ushort CenterType;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 62)]
        public string DomainName_3G;
        public uint CenterIP_3G;
        public ushort Port_3G;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 2)]
        public string Reserved_3G;
        public uint CenterIP_Wifi;
        public ushort Port_Wifi;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 2)]
        public string Reserved_Wifi;
    }
    //设备参数源类型
    public enum DeviceParamType : ushort
    {
        Null = 0,
        SysInfo,
        Base,
        Record,
        Power,
        Security,
        IO,
        Network,
        Translate,
        OSD,
        e3G,
        Wifi,
        Ddns,
        GSensorAlarm,
        SubStream,
        Motion,
        OverSpeed,
        PTZ,
        Serial,
        SD,
        All = 255
    }

    public enum MVS_LEDProtocol_ProtocolType : byte
    {
        LEDProtocal_None = 0,
        LEDProtocal_KDRHL201,
        LEDProtocal_KDRCP5200,
        LEDProtocal_SYHH,
        LED_UDP,
    }
    /// <summary>
    /// There are three groups: 0 to 3, 0x1001 to 0x1005, and 0x2001 to 0x2005. Members after each
    /// explicit value count up from it.
    /// </summary>
    public enum MVS_LEDProtocol_ActionType : int
    {
        //通用
        MVS_LEDProtocol_ActionType_Empty = 0,
        MVS_LEDProtocol_ActionType_CheckTime,
        MVS_LEDProtocol_ActionType_Display_Light,
        MVS_LEDProtocol_ActionType_Config,


        //节目内容
        MVS_LEDProtocol_ActionType_Program_Make_Text = 0x1001,
        MVS_LEDProtocol_ActionType_Program_Make_Time,
        MVS_LEDProtocol_ActionType_Program_Delete,
        MVS_LEDProtocol_ActionType_Program_Mask,//多节目掩码设置
        MVS_LEDProtocol_ActionType_Program_Restore,//控制卡运行交互卡运行互换请求

        //节目设置
        MVS_LEDProtocol_ActionType_Program_Div_Win = 0x2001,
        MVS_LEDProtocol_ActionType_Program_Save_Info,
        MVS_LEDProtocol_ActionType_Program_Clear_Info,
        MVS_LEDProtocol_ActionType_Program_Open_Mode,//速开
        MVS_LEDProtocol_ActionType_Program_Set_Mode,//同息

    }
    /// <summary>
    /// nActionType holds an MVS_LEDProtocol_ActionType as Int32. The layout is 40 bytes of ints
    /// plus 512 for pText, 552 in all. pText carries at most 511 characters.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct s_MVS_LEDProtocol_Data
    {
        public Int32 nSize;
        public Int32 nAddress;
        public Int32 nProgramID;
        public Int32 nActionType;
        public Int32 nEffectType;
        public Int32 nSpeed;
        public Int32 nStay;
        public Int32 nReserved1;
        public Int32 nReserved2;
        public Int32 nTextLength;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 512)]
        public string pText;
    }

    /// <summary>
    /// Values run from Empty = 0 to WordByWord = 17, so a new member placed in the middle shifts
    /// the later ones.
    /// </summary>
    public enum s_MVS_LEDProtocol_LEDSGE : byte
    {
        Empty = 0,
        FlipPage,
        Cover_Up,
        Cover_Down,
        Cover_Left,
        Cover_Right,
        Move_Up,
        Move_Down,
        Move_Left,
        Move_Right,
        WinShade_V,
        Flash,
        SinglePage_Static,

        Roll_Left,
        Roll_Right,
        Roll_Up,
        Roll_Down,


        WordByWord,
    }
    /// <summary>
    /// Unlisted members follow the one before them: InvalidParameter is 62210 and Unknow is 62463.
    /// </summary>
    public enum MVS_LEDProtocol_ErrorCode : Int32
    {
        //正确
        MVS_LEDProtocol_ErrorCode_Succeed = 0,
        //未初始化
        MVS_LEDProtocol_ErrorCode_Uninitialize = 62209,
        //参数无效
        MVS_LEDProtocol_ErrorCode_InvalidParameter,
        //不支持
        MVS_LEDProtocol_ErrorCode_Unsupport = 62462,
        //未知错误
        MVS_LEDProtocol_ErrorCode_Unknow,
    }

}
