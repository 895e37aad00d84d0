using System.Runtime.InteropServices;

namespace GpsTrackAnalyser
{
    /// <summary>
    /// GPS节点基本信息
    /// </summary>
    public struct GPSBaseInfo
    {
        /// <summary>
        /// Default sequential marshalling pads after Valid, so Lng starts at offset 8 and the
        /// struct takes 32 bytes.
        /// </summary>
        public byte Valid;	     /*数据是否有效,1有效，0无效*/
        public double Lng;		 /*经度*/
        public double Lat;		 /*纬度*/
        public float Direction;	 /*方向*/
        public float Speed;	     /*速度*/
    }

    /// <summary>
    /// GPS节点推导信息
    /// </summary>
    public struct GPSExternInfo
    {	    
	    public byte Valid;       /*是否有效,1有效,0无效*/
	    public ushort Elevation; /*海拔高度*/
	    public byte PlanetNum;   /*同时可见的卫星数*/
	    public float Temperature; /*温度*/	
    }

    /// <summary>
    /// GSensor信息
    /// </summary>
    public struct GPSGSensor
    {	    
	    public byte Valid; /*是否有效,1有效,0无效*/
        public float AccelateX;
        public float AccelateY;
        public float AccelateZ;
    }

    /// <summary>
    /// 陀螺仪信息
    /// </summary>
    public struct GPSGyroSensor
    {	
	    public byte Valid; /*是否有效,1有效,0无效*/	
	    public float Corner; /*方向0--360.0*/	
    }

    /// <summary>
    /// 状态信息结体定义
    /// </summary>
    public struct GPSStatus
    {
	    public byte Valid; /*数据是否有效,1有效，0无效*/	
	
	    public byte KeyValid;		 /*1使用,0未使用*/	
	    public byte BrakeValid;		 /*1使用,0未使用*/	
	    public byte LeftValid;		 /*1使用,0未使用*/	
	    public byte RightValid;		 /*1使用,0未使用*/	
	    public byte GPSModuleValid; /*1使用,0未使用*/
	}

    /// <summary>
    /// Field order, types and SizeConst values define the sample record read from the file.
    /// Changing any of them shifts every later field and the record size.
    /// </summary>
    public struct GPSNode
    {
        public GPSBaseInfo BaseInfo;
        public GPSStatus Status;
        public GPSGSensor GSensor;
        public GPSGyroSensor GyroSensor;
        public GPSExternInfo ExternInfo;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=24)]
        public string Time;
    }

    /// <summary>
    /// With ANSI marshalling these fixed-width string fields add up to a 512-byte header.
    /// </summary>
    public struct GPSTrackInfo
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 10)]
        public string DevID;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 40)]
        public string Company;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
        public string PlateNo;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 40)]
        public string Driver;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
        public string LineNo;
	    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1)]
        public string Flag;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 381)]
        public string Reserved;
    }
}
