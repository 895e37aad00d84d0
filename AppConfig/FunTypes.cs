using System;

namespace AppConfig
{
    /// <summary>
    /// 序列化方式
    /// </summary>
    public enum SerializedFormat : byte
    {
        /// <summary>
        /// 二进制序列化
        /// </summary>
        Binary,

        /// <summary>
        /// Xml文档格式序列化
        /// </summary>
        Document
    }
    /// <summary>
    /// 功能开关
    /// </summary>
    [System.Serializable]
    public class FunAlarmType
    {
        /// <summary>
        /// Each public property name does two jobs. XmlSerializer uses it as the element name when
        /// settings are written as a document, and KeyDesc uses it as the key. Renaming a property
        /// therefore changes the saved XML and leaves its KeyDesc branch unmatched.
        /// </summary>
        public bool SpeedOut
        {
            get { return _speedOut; }
            set { _speedOut = value; }
        }

        /// <summary>
        /// A Cancel switch is a separate flag from the alarm it clears. Turning SpeedOut off leaves
        /// SpeedOutCancel on, so both must be set to silence both. The same holds for every Cancel,
        /// Open/Close, Online/Offline and Enter/Leave pair below.
        /// </summary>
        public bool SpeedOutCancel
        {
            get { return _speedOutCancel; }
            set { _speedOutCancel = value; }
        }

        public bool SpeedLow
        {
            get { return _speedLow; }
            set { _speedLow = value; }
        }

        public bool SpeedLowCancel
        {
            get { return _speedLowCancel; }
            set { _speedLowCancel = value; }
        }

        public bool Motion
        {
            get { return _Motion; }
            set { _Motion = value; }
        }


        public bool VideoLost
        {
            get { return _VideoLost; }
            set { _VideoLost = value; }
        }

        public bool GPSModeError
        {
            get { return _GPSModeError; }
            set { _GPSModeError = value; }
        }

        public bool GSensor
        {
            get { return _GSensor; }
            set { _GSensor = value; }
        }

        public bool Storage1
        {
            get { return _Storage1; }
            set { _Storage1 = value; }
        }

        public bool Storage2
        {
            get { return _Storage2; }
            set { _Storage2 = value; }
        }

        public bool SystemError
        {
            get { return _SystemError; }
            set { _SystemError = value; }
        }

        public bool DeviceOnline
        {
            get { return _DeviceOnline; }
            set { _DeviceOnline = value; }
        }

        public bool DeviceOffline
        {
            get { return _DeviceOffline; }
            set { _DeviceOffline = value; }
        }

        public bool WIFIEnter
        {
            get { return _wIFIEnter; }
            set { _wIFIEnter = value; }
        }

        public bool WIFILeave
        {
            get { return _WIFILeave; }
            set { _WIFILeave = value; }
        }


        // 车载报警开始
        public bool AccFire
        {
            get { return _AccFire; }
            set { _AccFire = value; }
        }

        public bool AccShutDown
        {
            get { return _AccShutDown; }
            set { _AccShutDown = value; }
        }

        public bool BounderOut
        {
            get { return _BounderOut; }
            set { _BounderOut = value; }
        }

        public bool BounderOutCancel
        {
            get { return _BounderOutCancel; }
            set { _BounderOutCancel = value; }
        }

        public bool StopOvertime
        {
            get { return _StopOvertime; }
            set { _StopOvertime = value; }
        }

        public bool StopOvertimeCancel
        {
            get { return _StopOvertimeCancel; }
            set { _StopOvertimeCancel = value; }
        }

        public bool DriveTired
        {
            get { return _DriveTired; }
            set { _DriveTired = value; }
        }

        public bool DriveTiredCancel
        {
            get { return _DriveTiredCancel; }
            set { _DriveTiredCancel = value; }
        }

        public bool FrontDoorOpen
        {
            get { return _FrontDoorOpen; }
            set { _FrontDoorOpen = value; }
        }

        public bool FrontDoorClose
        {
            get { return _FrontDoorClose; }
            set { _FrontDoorClose = value; }
        }

        public bool MiddleDoorOpen
        {
            get { return _MiddleDoorOpen; }
            set { _MiddleDoorOpen = value; }
        }

        public bool MiddleDoorClose
        {
            get { return _MiddleDoorClose; }
            set { _MiddleDoorClose = value; }
        }

        public bool BackDoorOpen
        {
            get { return _BackDoorOpen; }
            set { _BackDoorOpen = value; }
        }

        public bool BackDoorClose
        {
            get { return _BackDoorClose; }
            set { _BackDoorClose = value; }
        }

        public bool StationUnStop
        {
            get { return _StationUnStop; }
            set { _StationUnStop = value; }
        }

        public bool DriveWithDoorOpened
        {
            get { return _DriveWithDoorOpened; }
            set { _DriveWithDoorOpened = value; }
        }

        public bool ReachStationUnOpenDoor
        {
            get { return _ReachStationUnOpenDoor; }
            set { _ReachStationUnOpenDoor = value; }
        }

        public bool OpenDoorOnWay
        {
            get { return _OpenDoorOnWay; }
            set { _OpenDoorOnWay = value; }
        }

        public bool RailwayTempHigh
        {
            get { return _RailwayTempHigh; }
            set { _RailwayTempHigh = value; }
        }

        public bool RailwayTempLow
        {
            get { return _RailwayTempLow; }
            set { _RailwayTempLow = value; }
        }

        public bool StationStayOvertime
        {
            get { return _StationStayOvertime; }
            set { _StationStayOvertime = value; }
        }

        public bool UrgentSpeedup
        {
            get { return _UrgentSpeedup; }
            set { _UrgentSpeedup = value; }
        }

        public bool UrgentBrake
        {
            get { return _UrgentBrake; }
            set { _UrgentBrake = value; }
        }

        public bool BoxDoorAlarm
        {
            get { return _BoxDoorAlarm; }
            set { _BoxDoorAlarm = value; }
        }

        public bool UrgentAlarm
        {
            get { return _UrgentAlarm; }
            set { _UrgentAlarm = value; }
        }

        public bool OutOfLine
        {
            get { return _outOfLine; }
            set { _outOfLine = value; }
        }

        public bool ELockOpen
        {
            get { return _ELockOpen; }
            set { _ELockOpen = value; }
        }

        public bool ELockClose
        {
            get { return _ELockClose; }
            set { _ELockClose = value; }
        }

        public bool ELockExp
        {
            get { return _ELockExp; }
            set { _ELockExp = value; }
        }

        public bool DoorOperationInvalid
        {
            get { return _DoorOperationInvalid; }
            set { _DoorOperationInvalid = value; }
        }

        public bool IllegalParking
        {
            get { return _IllegalParking; }
            set { _IllegalParking = value; }
        }

        public bool IllegalParkingCancel
        {
            get { return _IllegalParkingCancel; }
            set { _IllegalParkingCancel = value; }
        }

        public bool GPSStoreNoDisk
        {
            get { return _GPSStoreNoDisk; }
            set { _GPSStoreNoDisk = value; }
        }

        public bool GPSStoreStopSave
        {
            get { return _GPSStoreStopSave; }
            set { _GPSStoreStopSave = value; }
        }

        /// <summary>
        /// The GS and GD groups each have four switches: out, out-cancel, in and in-cancel. Each
        /// one has its own field, property and KeyDesc branch, and all three must be added together
        /// to extend a group.
        /// </summary>
        public bool GSSpeedOut
        {
            get { return _GSSpeedOut; }
            set { _GSSpeedOut = value; }
        }

        public bool GSSpeedOutCancel
        {
            get { return _GSSpeedOutCancel; }
            set { _GSSpeedOutCancel = value; }
        }

        public bool GSSpeedIn
        {
            get { return _GSSpeedIn; }
            set { _GSSpeedIn = value; }
        }

        public bool GSSpeedInCancel
        {
            get { return _GSSpeedInCancel; }
            set { _GSSpeedInCancel = value; }
        }

        public bool GDSpeedOut
        {
            get { return _GDSpeedOut; }
            set { _GDSpeedOut = value; }
        }

        public bool GDSpeedOutCancel
        {
            get { return _GDSpeedOutCancel; }
            set { _GDSpeedOutCancel = value; }
        }

        public bool GDSpeedIn
        {
            get { return _GDSpeedIn; }
            set { _GDSpeedIn = value; }
        }

        public bool GDSpeedInCancel
        {
            get { return _GDSpeedInCancel; }
            set { _GDSpeedInCancel = value; }
        }

        /// <summary>
        /// Input1 to Input8 are numbered from one. KeyDesc reports the same number, so Input1 reads
        /// as 输入1触发 and Input8 as 输入8触发.
        /// </summary>
        public bool Input1
        {
            get { return _Input1; }
            set { _Input1 = value; }
        }

        public bool Input2
        {
            get { return _Input2; }
            set { _Input2 = value; }
        }

        public bool Input3
        {
            get { return _Input3; }
            set { _Input3 = value; }
        }

        public bool Input4
        {
            get { return _Input4; }
            set { _Input4 = value; }
        }

        public bool Input5
        {
            get { return _Input5; }
            set { _Input5 = value; }
        }

        public bool Input6
        {
            get { return _Input6; }
            set { _Input6 = value; }
        }

        public bool Input7
        {
            get { return _Input7; }
            set { _Input7 = value; }
        }

        public bool Input8
        {
            get { return _Input8; }
            set { _Input8 = value; }
        }

        /// <summary>
        /// Maps an alarm key to its Chinese display text. Keys are this class's property names,
        /// compared with exact, case-sensitive string equality, so "speedout" or "SpeedOut " finds
        /// nothing. Each key appears only once, so the order of the branches never changes a
        /// result.
        /// </summary>
        public string KeyDesc(string key)
        {
            // Every switch property has exactly one branch here. A property added without a branch
            // makes KeyDesc return null for its name, and so does renaming a property without
            // changing its key string here.
            if (key == "SpeedOut")
                return "超速";
            else if (key == "SpeedOutCancel")
                return "超速消警";
            else if (key == "SpeedLow")
                return "低速告警";
            else if (key == "SpeedLowCancel")
                return "低速消警";
            else if (key == "Motion")
                return "移动侦测";
            else if (key == "VideoLost")
                return "视频丢失";
            else if (key == "GPSModeError")
                return "GPS模块异常";
            else if (key == "GSensor")
                return "GSensor报警";
            else if (key == "Storage1")
                return "存储介质1异常";
            else if (key == "Storage2")
                return "存储介质2异常";
            else if (key == "SystemError")
                return "系统异常";
            else if (key == "DeviceOnline")
                return "设备上线";
            else if (key == "DeviceOffline")
                return "设备离线";
            else if (key == "WIFIEnter")
                return "进入WIFI区域";
            else if (key == "WIFILeave")
                return "离开WIFI区域";

            else if (key == "AccFire")
                return "点火";
            else if (key == "AccShutDown")
                return "熄火";
            else if (key == "BounderOut")
                return "越界";
            else if (key == "BounderOutCancel")
                return "越界消除";
            else if (key == "StopOvertime")
                return "超时停车";
            else if (key == "StopOvertimeCancel")
                return "超时停车消除";
            else if (key == "DriveTired")
                return "疲劳驾驶";
            else if (key == "DriveTiredCancel")
                return "疲劳驾驶消除";
            else if (key == "FrontDoorOpen")
                return "前门打开";
            else if (key == "FrontDoorClose")
                return "前门关闭";
            else if (key == "MiddleDoorOpen")
                return "中门打开";
            else if (key == "MiddleDoorClose")
                return "中门关闭";
            else if (key == "BackDoorOpen")
                return "后门打开";
            else if (key == "BackDoorClose")
                return "后门关闭";
            else if (key == "StationUnStop")
                return "到站未停车";
            else if (key == "DriveWithDoorOpened")
                return "开门行车";
            else if (key == "ReachStationUnOpenDoor")
                return "到站未开车门";
            else if (key == "OpenDoorOnWay")
                return "中途开车门";
            else if (key == "RailwayTempHigh")
                return "车厢温度高";
            else if (key == "RailwayTempLow")
                return "车厢温度低";
            else if (key == "StationStayOvertime")
                return "滞站告警";
            else if (key == "UrgentSpeedup")
                return "紧急加速";
            else if (key == "UrgentBrake")
                return "紧急刹车";
            else if (key == "BoxDoorAlarm")
                return "票箱门报警";
            else if (key == "UrgentAlarm")
                return "紧急报警";
            else if (key == "OutOfLine")
                return "偏离线路";
            else if (key == "ELockOpen")
                return "电子锁打开";
            else if (key == "ELockClose")
                return "电子锁关闭";
            else if (key == "ELockExp")
                return "电子锁异常";
            else if (key == "DoorOperationInvalid")
                return "非法开关门";
            else if (key == "IllegalParking")
                return "违规停车报警";
            else if (key == "IllegalParkingCancel")
                return "违规停车消警";
            else if (key == "GPSStoreNoDisk")
                return "gps存储磁盘空间不足";
            else if (key == "GPSStoreStopSave")
                return "gps存储停止存储";
            else if (key == "GSSpeedOut")
                return "高速超速";
            else if (key == "GSSpeedOutCancel")
                return "高速超速消警";
            else if (key == "GSSpeedIn")
                return "高速低速";
            else if (key == "GSSpeedInCancel")
                return "高速低速消警";


            else if (key == "GDSpeedOut")
                return "国道超速";
            else if (key == "GDSpeedOutCancel")
                return "国道超速消警";
            else if (key == "GDSpeedIn")
                return "国道低速";
            else if (key == "GDSpeedInCancel")
                return "国道低速消警";

            else if (key == "Input1")
                return "输入1触发";
            else if (key == "Input2")
                return "输入2触发";
            else if (key == "Input3")
                return "输入3触发";
            else if (key == "Input4")
                return "输入4触发";
            else if (key == "Input5")
                return "输入5触发";
            else if (key == "Input6")
                return "输入6触发";
            else if (key == "Input7")
                return "输入7触发";
            else if (key == "Input8")
                return "输入8触发";


            
            // This is reached for any key not listed above, including a null key, because ==
            // between a null string and a literal is false rather than an exception. Callers have
            // to handle a null description.
            return null;
        }


        /// <summary>
        /// Every switch starts on, so a freshly constructed instance raises every alarm type.
        /// XmlSerializer runs these initializers before reading, so a switch whose element is
        /// missing from the document stays true. Binary deserialization does not run initializers
        /// and takes every field value from the stream instead.
        /// </summary>
        private bool _speedOut = true;
        private bool _speedOutCancel = true;
        private bool _speedLow = true;
        private bool _speedLowCancel = true;
        private bool _Motion = true;
        private bool _VideoLost = true;
        private bool _GPSModeError = true;
        private bool _GSensor = true;
        private bool _Storage1 = true;
        private bool _Storage2 = true;
        private bool _SystemError = true;
        private bool _DeviceOnline = true;
        private bool _DeviceOffline = true;
        /// <summary>
        /// This name differs in case from the neighbouring fields. Binary serialization records
        /// private field names, so renaming it stops previously saved binary data from being read
        /// back into this field.
        /// </summary>
        private bool _wIFIEnter = true;
        private bool _WIFILeave = true;
        private bool _AccFire = true;
        private bool _AccShutDown = true;
        private bool _BounderOut = true;
        private bool _BounderOutCancel = true;
        private bool _StopOvertime = true;
        private bool _StopOvertimeCancel = true;
        private bool _DriveTired = true;
        private bool _DriveTiredCancel = true;
        private bool _FrontDoorOpen = true;
        private bool _FrontDoorClose = true;
        private bool _MiddleDoorOpen = true;
        private bool _MiddleDoorClose = true;
        private bool _BackDoorOpen = true;
        private bool _BackDoorClose = true;
        private bool _StationUnStop = true;
        private bool _DriveWithDoorOpened = true;
        private bool _ReachStationUnOpenDoor = true;
        private bool _OpenDoorOnWay = true;
        private bool _RailwayTempHigh = true;
        private bool _RailwayTempLow = true;
        private bool _StationStayOvertime = true;
        private bool _UrgentSpeedup = true;
        private bool _UrgentBrake = true;
        private bool _BoxDoorAlarm = true;
        private bool _UrgentAlarm = true;
        /// <summary>
        /// The lowercase start differs from most neighbours, as with _wIFIEnter. The name is part
        /// of what binary serialization stores, so renaming it has the same effect on saved data.
        /// </summary>
        private bool _outOfLine = true;
        private bool _ELockOpen = true;
        private bool _ELockClose = true;
        private bool _ELockExp = true;
        private bool _DoorOperationInvalid = true;
        private bool _IllegalParking = true;
        private bool _IllegalParkingCancel = true;
        private bool _GPSStoreNoDisk = true;
        private bool _GPSStoreStopSave = true;
        private bool _GSSpeedOut = true;
        private bool _GSSpeedOutCancel = true;
        private bool _GSSpeedIn = true;
        private bool _GSSpeedInCancel = true;
        private bool _GDSpeedOut = true;
        private bool _GDSpeedOutCancel = true;
        private bool _GDSpeedIn = true;
        private bool _GDSpeedInCancel = true;
        private bool _Input1 = true;
        private bool _Input2 = true;
        private bool _Input3 = true;
        private bool _Input4 = true;
        private bool _Input5 = true;
        private bool _Input6 = true;
        private bool _Input7 = true;
        private bool _Input8 = true;
    }
}
