using System;
using Common.Data;
using Common.Localizable;

namespace Common
{
    /// <summary>
    /// GPS信息类
    /// </summary>
    public class GPSInfo
    {
        private string _id;             // 设备的编号
        private int _nSpeed;            // 速度

        /// <summary>
        /// Speed converted from the unit the device reported (SpeedUnit) into the unit chosen in
        /// the user configuration. Results are cast to int, which truncates toward zero, so a
        /// converted 96.9 is returned as 96, not rounded.
        /// </summary>
        public int SpeedUser
        {
            get
            {
                // When both units match, the raw value is returned without any conversion or
                // truncation.
                if (_nSpeedUnit == SysConfig.ConfigMng.FunConfig.SpeedUnit)
                {
                    return _nSpeed;
                }
                // Only two units are handled. Whenever the stored unit differs from a KMH setting,
                // the stored value is treated as miles.
                if (SysConfig.ConfigMng.FunConfig.SpeedUnit == VelUnit.KMH)
                {
                    // 用户设置公里
                    return (int)CommonHelper.MileToKM(_nSpeed);
                }
                if (SysConfig.ConfigMng.FunConfig.SpeedUnit == VelUnit.MH)
                {
                    // 用户设置英里
                    return (int)CommonHelper.KMToMile(_nSpeed);
                }
                // Reached only when the configured unit is neither KMH nor MH; the raw value is
                // returned in whatever unit the device reported.
                return _nSpeed;
            }
        }        

        /// <summary>
        /// Unit of _nSpeed as received. The constructor defaults it to KMH, so a speed set without
        /// also setting SpeedUnit is read as km/h by SpeedUser.
        /// </summary>
        private VelUnit _nSpeedUnit;   // 速度单位,公里、英里
        private string _sLongitude;     // 当前经度
        private string _sLatitude;      // 当前纬度  
        private string _sDirection;     // 方向        
        private string _sUpdateTime = string.Empty;   // 时间       

        private MapVehicleType _vehicleType;            // 车辆类型
        private int _nCarWinker;        // Bit0表示左转，Bit1表示右转，Bit2表示近光灯,Bit3表示远光灯，Bit4表示雾灯，Bit5表示示宽灯，Bit7表示一键报警
        private int _nAccStatus;        // 0: 熄火 1 启动
        private int _nBrake;            // 刹车信号
        private int _nElevation;        // 海拔高度
        private int _nSatelliteNum;     // 卫星数
        private double _nTemp;      // 温度
        
        /// <summary>
        /// All validity flags start false and the constructor never sets them, so every reading
        /// counts as invalid until a caller marks it effective.
        /// </summary>
        private bool _effectTime;       // 时间是否有效
        private bool _effectLng;        // 经度是否有效
        private bool _effectLat;        // 纬度是否有效
        private bool _effectDir;        // 方向是否有效
        private bool _effectTurning;    // 左转、右转信道信号是否有效
        private bool _effectKeySignal;  // Acc启动信道信号是否有效
        private bool _effectBrake;      // 刹车信道信号是否有效
        private bool _effectSpeed;      // 速度是否有效
        private bool _effectElevation;  // 高度是否有效
        private bool _effectSatelliteNum;//卫星数是否有效
        private bool _effectTemp;       // 温度是否有效
        /// <summary>
        /// Public flag that nothing in this class reads or writes after construction. Clone does
        /// not copy it, so a clone always starts with false.
        /// </summary>
        public bool HaveUpdate;         // 是否有数据更新

        public GPSInfo()
        {
            _nSpeed = 0;                                               // 速度
            // Coordinates and direction are kept as strings and default to "0" rather than empty.
            // DirDesc therefore parses a fresh instance as 0 degrees, which is North.
            _sLongitude = "0";                                         // 当前经度
            _sLatitude = "0";                                          // 当前纬度  
            _sDirection = "0";                                         // 方向
            _nCarWinker = 0;
            _nAccStatus = 0;
            _nBrake = 0;
            _nElevation = 0;
            _nSatelliteNum = 0;

            _sUpdateTime = string.Empty;                               // 时间

            _vehicleType = MapVehicleType.SmallCar;                    // 车辆类型            
            _nTemp = 0;

            // Placeholder ID from the current local time in the current culture's format. It has
            // one-second resolution, so instances created within the same second share an ID until
            // ID is assigned.
            _id = DateTime.Now.ToString();
            HaveUpdate = false;
            // Must agree with the unit of any speed later stored. SpeedUser converts relative to
            // this value.
            _nSpeedUnit = VelUnit.KMH;
        }

        #region 属性

        public String ID
        {
            get { return _id; }
            set { _id = value; }
        }

        public bool EffectTime
        {
            get { return _effectTime; }
            set { _effectTime = value; }
        }

        public bool EffectLng
        {
            get { return _effectLng; }
            set { _effectLng = value; }
        }

        public bool EffectLat
        {
            get { return _effectLat; }
            set { _effectLat = value; }
        }

        public bool EffectDir
        {
            get { return _effectDir; }
            set { _effectDir = value; }
        }

        public bool EffectTurning
        {
            get { return _effectTurning; }
            set { _effectTurning = value; }
        }

        public bool EffectKeySignal
        {
            get { return _effectKeySignal; }
            set { _effectKeySignal = value; }
        }

        public bool EffectBrake
        {
            get { return _effectBrake; }
            set { _effectBrake = value; }
        }

        public bool EffectSpeed
        {
            get { return _effectSpeed; }
            set { _effectSpeed = value; }
        }

        public bool EffectElevation
        {
            get { return _effectElevation; }
            set { _effectElevation = value; }
        }

        public bool EffectSatelliteNum
        {
            get { return _effectSatelliteNum; }
            set { _effectSatelliteNum = value; }
        }
        public bool EffectTemp
        {
            get { return _effectTemp; }
            set { _effectTemp = value; }
        }

        public string Time
        {
            get { return _sUpdateTime; }
            set { _sUpdateTime = value; }
        }

        public string Lng
        {
            get { return _sLongitude; }
            set { _sLongitude = value; }
        }

        public string Lat
        {
            get { return _sLatitude; }
            set { _sLatitude = value; }
        }

        public string Direction
        {
            get { return _sDirection; }
            set { _sDirection = value; }
        }

        public int CarWinker
        {
            get { return _nCarWinker; }
            set { _nCarWinker = value; }
        }

        public int AccStatus
        {
            get { return _nAccStatus; }
            set { _nAccStatus = value; }
        }

        public int Brake
        {
            get { return _nBrake; }
            set { _nBrake = value; }
        }

        //当前速度
        public int Speed
        {
            get { return _nSpeed; }
            set
            {
                if (_nSpeed != value)
                {
                    _nSpeed = value;
                }
            }
        }
        //海拔高度
        public int Elevation
        {
            get { return _nElevation; }
            set { _nElevation = value; }
        }
        //卫星数
        public int SatelliteNum
        {
            get { return _nSatelliteNum; }
            set { _nSatelliteNum = value; }
        }
        //介质温度
        public double Temperature
        {
            get { return _nTemp; }
            set { _nTemp = value; }
        }

        //经纬度是否有效
        public bool IsLngLatValid
        {
            // True only when both latitude and longitude are flagged valid. Time and direction
            // validity are not considered.
            get { return _effectLat && _effectLng; }
        }

        public VelUnit SpeedUnit
        {
            get { return _nSpeedUnit; }
            set { _nSpeedUnit = value; }
        }

        //地图车辆类型
        public MapVehicleType VehicleType
        {
            get { return _vehicleType; }
            set { _vehicleType = value; }
        }
        #endregion

        //克隆一个GPSInfo
        public GPSInfo Clone()
        {
            // Starts from a fresh instance, so every field not copied below keeps its constructor
            // default. ID becomes a new timestamp and HaveUpdate is false.
            GPSInfo info = new GPSInfo();
            info.AccStatus = AccStatus;                               // 0: 熄火 1 启动
            info.Brake = Brake;                                     // 刹车信号
            info.CarWinker = CarWinker;                                // Bit0表示左转，Bit1表示右转，Bit2表示近光灯,Bit3表示远光灯，Bit4表示雾灯，Bit5表示示宽灯，Bit7表示一键报警
            info.Elevation = Elevation;                                // 海拔高度
            info.SatelliteNum = SatelliteNum;                            // 卫星数

            // Copied through the property setters; the Speed setter only stores the value and has
            // no other effect.
            info.Speed = Speed;                                      // 速度
            info.SpeedUnit = SpeedUnit;         // 速度单位
            info.Lat = Lat;                                        // 纬度
            info.Lng = Lng;                                        // 经度            
            info.Direction = Direction;                            // 方向
            info.Time = Time;                                      // 时间
            info.Temperature = Temperature;                        // 温度
            info.VehicleType = VehicleType;                        // 车辆类型
            info.EffectTime = EffectTime;
            info.EffectLng = EffectLng;
            info.EffectLat = EffectLat;
            info.EffectDir = EffectDir;
            info.EffectTurning = EffectTurning;
            info.EffectKeySignal = EffectKeySignal;
            info.EffectBrake = EffectBrake;
            info.EffectSpeed = EffectSpeed;
            info.EffectElevation = EffectElevation;
            info.EffectSatelliteNum = EffectSatelliteNum;
            info.EffectTemp = EffectTemp;
            return info;
        }

        //方向描述
        public String DirDesc
        {
            get
            {
                // A direction that is null, empty or not numeric fails TryParse, which leaves 0,
                // so it is reported as North.
                double dDir = 0;
                double.TryParse(_sDirection, out dDir);
                // The cast truncates toward zero before the range tests. For example, 21.9 becomes
                // 21 and falls in North, while 22.5 becomes 22 and falls in Northeast.
                int nDir = (int)dDir;

                // Eight 45-degree sectors, each centred on a compass point. North wraps across 0,
                // so 337–359 and 0–21 both map here. Negative values and values of 360 or more
                // also land in North.
                if (nDir >= 337 || nDir < 22)       //北
                {
                    // Each sector looks up a localized label by an English key and falls back to
                    // the built-in Chinese text when the language table lacks that key.
                    if (LangMng.DictStrTableMsg.ContainsKey("North"))
                    {
                        return LangMng.DictStrTableMsg["North"];
                    }
                    return "北";

                }
                else if (nDir >= 22 && nDir < 67)       //东北
                {
                    if (LangMng.DictStrTableMsg.ContainsKey("Northeast"))
                    {
                        return LangMng.DictStrTableMsg["Northeast"];
                    }
                    return "东北";

                }
                else if (nDir >= 67 && nDir < 112)        //东
                {
                    if (LangMng.DictStrTableMsg.ContainsKey("East"))
                    {
                        return LangMng.DictStrTableMsg["East"];
                    }
                    return "东";

                }
                else if (nDir >= 112 && nDir < 157)        //东南
                {
                    if (LangMng.DictStrTableMsg.ContainsKey("Southeast"))
                    {
                        return LangMng.DictStrTableMsg["Southeast"];
                    }
                    return "东南";

                }
                else if (nDir >= 157 && nDir < 202)        //南
                {
                    if (LangMng.DictStrTableMsg.ContainsKey("South"))
                    {
                        return LangMng.DictStrTableMsg["South"];
                    }
                    return "南";

                }
                else if (nDir >= 202 && nDir < 247)        //西南
                {
                    if (LangMng.DictStrTableMsg.ContainsKey("Southwest"))
                    {
                        return LangMng.DictStrTableMsg["Southwest"];
                    }
                    return "西南";

                }
                else if (nDir >= 247 && nDir < 292)        //西
                {
                    if (LangMng.DictStrTableMsg.ContainsKey("West"))
                    {
                        return LangMng.DictStrTableMsg["West"];
                    }
                    return "西";

                }
                else if (nDir >= 292 && nDir < 337)        //西北
                {
                    if (LangMng.DictStrTableMsg.ContainsKey("Northwest"))
                    {
                        return LangMng.DictStrTableMsg["Northwest"];
                    }
                    return "西北";

                }
                return "";
            }
        }

    }

    //报警信息
    public class AlarmInfo
    {
        private string _sDeviceID;              // 目标设备的编号
        private string _sAlarmTime;             // 报警时间
        private string _sDeviceName;            //设备名
        private int _nChannelID;                // 通道编号
        private AlarmType _nAlarmType;          //报警类型

        private Device _device;                 //报警设备
        private SysConfig.AlarmCfgItem _alarmCfg; //报警项配置

        /// <summary>
        /// Configuration entry for this alarm's type, stored and returned as given. Nothing in this
        /// class fills it.
        /// </summary>
        public SysConfig.AlarmCfgItem AlarmAction
        {
            get { return _alarmCfg; }
            set { _alarmCfg = value; }
        }

        //报警设备
        public Device Device
        {
            get { return _device; }
            set { _device = value; }
        }

        //设备名
        public String sDeviceName
        {
            get { return _sDeviceName; }
            set { _sDeviceName = value; }
        }

        //设备Id
        public String sDeviceID
        {
            get { return _sDeviceID; }
            set { _sDeviceID = value; }
        }

        //报警时间
        public String sAlarmTime
        {
            get { return _sAlarmTime; }
            set { _sAlarmTime = value; }
        }

        //报警通道
        public int nChannelID
        {
            get { return _nChannelID; }
            set { _nChannelID = value; }
        }

        //报警类型
        public AlarmType eAlarmType
        {
            get { return _nAlarmType; }
            set { _nAlarmType = value; }
        }

        /// <summary>
        /// Returns the display text for eAlarmType. Each type tries a localized key first and falls
        /// back to built-in Chinese text when the key is absent. Negative values and types without
        /// a branch here give an empty string.
        /// </summary>
        public string GetAlarmDesc(bool forMenu)
        {
            string sDesc;
            // A negative value cast onto AlarmType yields an empty description before any key
            // lookup.
            if ((int)eAlarmType >= 0)
            {
                if (eAlarmType == AlarmType.AlarmType_SpeedOutMove)
                {
                    if (LangMng.DictStrTableMsg.ContainsKey("infoAlarmDescOverspeedRemove"))
                    {
                        sDesc = LangMng.DictStrTableMsg["infoAlarmDescOverspeedRemove"];
                    }
                    else
                    {
                        sDesc = "超速消警";
                    }
                }
                else if (eAlarmType == AlarmType.AlarmType_Input)
                {
                    // forMenu only matters for input alarms. A menu entry gets the generic text,
                    // while other callers get a text that names the input channel.
                    if (forMenu)
                    {
                        if (LangMng.DictStrTableMsg.ContainsKey("infoAlarmDescInputAlarm"))
                        {
                            sDesc = LangMng.DictStrTableMsg["infoAlarmDescInputAlarm"];
                        }
                        else
                        {
                            sDesc = "输入告警";
                        }
                    }
                    else
                    {
                        // The key embeds the channel number as stored. For example, nChannelID 3
                        // looks up "infoAlarmDescInputAlarmCH3", and the fallback text also shows
                        // 3 with no offset applied. Each channel therefore needs its own entry in
                        // the language table.
                        string sK = string.Format("infoAlarmDescInputAlarmCH{0}", this.nChannelID);
                        if (LangMng.DictStrTableMsg.ContainsKey(sK))
                        {
                            sDesc = LangMng.DictStrTableMsg[sK];
                        }
                        else
                        {
                            sDesc = string.Format("输入告警（输入口{0}）", nChannelID);
                        }
                    }
                }
                else if (eAlarmType == AlarmType.AlarmType_Motion)
                {
                    if (LangMng.DictStrTableMsg.ContainsKey("infoAlarmDescMoveDetect"))
                    {
                        sDesc = LangMng.DictStrTableMsg["infoAlarmDescMoveDetect"];
                    }
                    else
                    {
                        sDesc = "移动侦测";
                    }
                }
                else if (eAlarmType == AlarmType.AlarmType_VideoLost)
                {
                    if (LangMng.DictStrTableMsg.ContainsKey("infoAlarmDescVideoLose"))
                    {
                        sDesc = LangMng.DictStrTableMsg["infoAlarmDescVideoLose"];
                    }
                    else
                    {
                        sDesc = "视频丢失";
                    }
                }
                else if (eAlarmType == AlarmType.AlarmType_SpeedOut)
                {
                    if (LangMng.DictStrTableMsg.ContainsKey("infoAlarmDescOverspeed"))
                    {
                        sDesc = LangMng.DictStrTableMsg["infoAlarmDescOverspeed"];
                    }
                    else
                    {
                        sDesc = "超速告警";
                    }
                }
                else if (eAlarmType == AlarmType.AlarmType_GPSModeError)
                {
                    if (LangMng.DictStrTableMsg.ContainsKey("infoAlarmDescGPSModuleEXP"))
                    {
                        sDesc = LangMng.DictStrTableMsg["infoAlarmDescGPSModuleEXP"];
                    }
                    else
                    {
                        sDesc = "GPS模块异常";
                    }
                }
                else if (eAlarmType == AlarmType.AlarmType_GSensor)
                {
                    if (LangMng.DictStrTableMsg.ContainsKey("infoAlarmDescGSensorAlarm"))
                    {
                        sDesc = LangMng.DictStrTableMsg["infoAlarmDescGSensorAlarm"];
                    }
                    else
                    {
                        sDesc = "GPS传感器告警";
                    }
                }
                else if (eAlarmType == AlarmType.AlarmType_Storage1)
                {
                    if (LangMng.DictStrTableMsg.ContainsKey("infoAlarmDescMemorizer1EXP"))
                    {
                        sDesc = LangMng.DictStrTableMsg["infoAlarmDescMemorizer1EXP"];
                    }
                    else
                    {
                        sDesc = "记忆卡1异常";
                    }
                }
                else if (eAlarmType == AlarmType.AlarmType_Storage2)
                {
                    if (LangMng.DictStrTableMsg.ContainsKey("infoAlarmDescMemorizer2EXP"))
                    {
                        sDesc = LangMng.DictStrTableMsg["infoAlarmDescMemorizer2EXP"];
                    }
                    else
                    {
                        sDesc = "记忆卡2异常";
                    }
                }
                else if (eAlarmType == AlarmType.AlarmType_Device_SystemError)
                {
                    if (LangMng.DictStrTableMsg.ContainsKey("infoAlarmDescSystemEXP"))
                    {
                        sDesc = LangMng.DictStrTableMsg["infoAlarmDescSystemEXP"];
                    }
                    else
                    {
                        sDesc = "系统异常";
                    }
                }
                else if (eAlarmType == AlarmType.AlarmType_Device_Link)
                {
                    // Online, offline and WiFi area events use keys without the "infoAlarmDesc"
                    // prefix that the other alarm types use.
                    if (LangMng.DictStrTableMsg.ContainsKey("infoDeviceOnline"))
                    {
                        sDesc = LangMng.DictStrTableMsg["infoDeviceOnline"];
                    }
                    else
                    {
                        sDesc = "设备上线";
                    }
                }
				else if (eAlarmType == AlarmType.AlarmType_Device_offLink)
                {
                    if (LangMng.DictStrTableMsg.ContainsKey("infoDeviceOff"))
                    {
                        sDesc = LangMng.DictStrTableMsg["infoDeviceOff"];
                    }
                    else
                    {
                        sDesc = "设备下线";
                    }
                }
                else if (eAlarmType == AlarmType.AlarmType_Device_WIFI_Enter)
                {
                    if (LangMng.DictStrTableMsg.ContainsKey("infoEnterWifiArea"))
                    {
                        sDesc = LangMng.DictStrTableMsg["infoEnterWifiArea"];
                    }
                    else
                    {
                        sDesc = "进入Wifi区域";
                    }
                }
                else if (eAlarmType == AlarmType.AlarmType_Device_WIFI_Leave)
                {
                    if (LangMng.DictStrTableMsg.ContainsKey("infoLeaveWifiArea"))
                    {
                        sDesc = LangMng.DictStrTableMsg["infoLeaveWifiArea"];
                    }
                    else
                    {
                        sDesc = "离开Wifi区域";
                    }
                }
                else if (eAlarmType == AlarmType.AlarmType_SpeedLow)
                {
                    if (LangMng.DictStrTableMsg.ContainsKey("infoAlarmDescLowspeed"))
                    {
                        sDesc = LangMng.DictStrTableMsg["infoAlarmDescLowspeed"];
                    }
                    else
                    {
                        sDesc = "低速告警";
                    }
                }
                else if (eAlarmType == AlarmType.AlarmType_SpeedLowMove)
                {
                    if (LangMng.DictStrTableMsg.ContainsKey("infoAlarmDescLowspeedRemove"))
                    {
                        sDesc = LangMng.DictStrTableMsg["infoAlarmDescLowspeedRemove"];
                    }
                    else
                    {
                        sDesc = "低速转正常";
                    }
                }
                else if (eAlarmType == AlarmType.AlarmType_Acc_Fire)
                {
                    if (LangMng.DictStrTableMsg.ContainsKey("infoAlarmDescStartUp"))
                    {
                        sDesc = LangMng.DictStrTableMsg["infoAlarmDescStartUp"];
                    }
                    else
                    {
                        sDesc = "点火";
                    }
                }
                else if (eAlarmType == AlarmType.AlarmType_Acc_ShutDown)
                {
                    if (LangMng.DictStrTableMsg.ContainsKey("infoAlarmDescFlameout"))
                    {
                        sDesc = LangMng.DictStrTableMsg["infoAlarmDescFlameout"];
                    }
                    else
                    {
                        sDesc = "熄火";
                    }
                }
                else if (eAlarmType == AlarmType.AlarmType_Bounder_OutOfRange)
                {
                    if (LangMng.DictStrTableMsg.ContainsKey("infoAlarmDescOutOfRange"))
                    {
                        sDesc = LangMng.DictStrTableMsg["infoAlarmDescOutOfRange"];
                    }
                    else
                    {
                        sDesc = "越界报警";
                    }
                }
                else if (eAlarmType == AlarmType.AlarmType_Bounder_Reset)
                {
                    if (LangMng.DictStrTableMsg.ContainsKey("infoAlarmDescCancelOutOfRange"))
                    {
                        sDesc = LangMng.DictStrTableMsg["infoAlarmDescCancelOutOfRange"];
                    }
                    else
                    {
                        sDesc = "越界消警";
                    }
                }
                else if (eAlarmType == AlarmType.AlarmType_Stop_OutOfRange)
                {
                    if (LangMng.DictStrTableMsg.ContainsKey("infoAlarmDescStopOvertime"))
                    {
                        sDesc = LangMng.DictStrTableMsg["infoAlarmDescStopOvertime"];
                    }
                    else
                    {
                        sDesc = "超时停车";

                    }
                }
                else if (eAlarmType == AlarmType.AlarmType_Stop_Reset)
                {
                    if (LangMng.DictStrTableMsg.ContainsKey("infoAlarmDescCancelStopOvertime"))
                    {
                        sDesc = LangMng.DictStrTableMsg["infoAlarmDescCancelStopOvertime"];
                    }
                    else
                    {
                        sDesc = "超时停车消警";
                    }
                }
                else if (eAlarmType == AlarmType.AlarmType_FatigueDriver)
                {
                    if (LangMng.DictStrTableMsg.ContainsKey("infoAlarmDescDriveTired"))
                    {
                        sDesc = LangMng.DictStrTableMsg["infoAlarmDescDriveTired"];
                    }
                    else
                    {
                        sDesc = "疲劳驾驶";
                    }
                }
                else if (eAlarmType == AlarmType.AlarmType_FatigueDriver_Reset)
                {
                    if (LangMng.DictStrTableMsg.ContainsKey("infoAlarmDescCancelDriveTired"))
                    {
                        sDesc = LangMng.DictStrTableMsg["infoAlarmDescCancelDriveTired"];
                    }
                    else
                    {
                        sDesc = "疲劳驾驶消警";
                    }
                }
                else if (eAlarmType == AlarmType.AlarmType_FrontDoor_Open)
                {
                    if (LangMng.DictStrTableMsg.ContainsKey("infoAlarmDescFDoorOpen"))
                    {
                        sDesc = LangMng.DictStrTableMsg["infoAlarmDescFDoorOpen"];
                    }
                    else
                    {
                        sDesc = "前门打开";
                    }
                }
                else if (eAlarmType == AlarmType.AlarmType_FrontDoor_Close)
                {
                    if (LangMng.DictStrTableMsg.ContainsKey("infoAlarmDescFDoorClose"))
                    {
                        sDesc = LangMng.DictStrTableMsg["infoAlarmDescFDoorClose"];
                    }
                    else
                    {
                        sDesc = "前门关闭";
                    }
                }
                else if (eAlarmType == AlarmType.AlarmType_MiddleDoor_Open)
                {
                    if (LangMng.DictStrTableMsg.ContainsKey("infoAlarmDescMDoorOpen"))
                    {
                        sDesc = LangMng.DictStrTableMsg["infoAlarmDescMDoorOpen"];
                    }
                    else
                    {
                        sDesc = "中门打开";
                    }
                }
                else if (eAlarmType == AlarmType.AlarmType_MiddleDoor_Close)
                {
                    if (LangMng.DictStrTableMsg.ContainsKey("infoAlarmDescMDoorClose"))
                    {
                        sDesc = LangMng.DictStrTableMsg["infoAlarmDescMDoorClose"];
                    }
                    else
                    {
                        sDesc = "中门关闭";
                    }
                }
                else if (eAlarmType == AlarmType.AlarmType_BackDoor_Open)
                {
                    if (LangMng.DictStrTableMsg.ContainsKey("infoAlarmDescBDoorOpen"))
                    {
                        sDesc = LangMng.DictStrTableMsg["infoAlarmDescBDoorOpen"];
                    }
                    else
                    {
                        sDesc = "后门打开";
                    }
                }
                else if (eAlarmType == AlarmType.AlarmType_BackDoor_Close)
                {
                    if (LangMng.DictStrTableMsg.ContainsKey("infoAlarmDescBDoorClose"))
                    {
                        sDesc = LangMng.DictStrTableMsg["infoAlarmDescBDoorClose"];
                    }
                    else
                    {
                        sDesc = "后门关闭";
                    }
                }
                else
                {
                    // Alarm types without a branch here produce an empty description. A new
                    // AlarmType value needs its own branch to get any text.
                    sDesc = string.Empty;
                }
            }
            else
            {
                sDesc = string.Empty;
            }
            return sDesc;
        }
    }


}
