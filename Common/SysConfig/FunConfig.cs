using System;
using System.Collections.Generic;
using EMap;
using System.Xml.Serialization;
using GpsTrackAnalyser;
using static Common.Localizable.LangKey;
using Communicate;
using AppConfig;

namespace Common.SysConfig
{
    /// <summary>
    /// 功能配置参数
    /// </summary>
    [XmlRoot("SystemConfig",  Namespace="", IsNullable = false)]
    public class FunConfig : IConfig
    {        
        #region 屏蔽属性
        /// <summary>
        /// 设备请求超时时间
        /// </summary>
        public int RequestTimeout;
        /// <summary>
        /// 设备选择模式
        /// </summary>
        public DevCheckedMode DeviceCheckedMode;
        public string AlarmTypeShow;
        /// <summary>
        /// 是否在计算速度异常时输出日志
        /// </summary>
        public bool CaculateSpeedOut;
        public uint MaxVedioSearchDays;
        public int DeviceSnapQuality;
        #endregion

        /// <summary>
        /// XmlSerializer calls this constructor, then assigns only the members present in the file.
        /// The values set here are therefore the defaults for missing entries. Every nested section
        /// must be created here, because Reset and SetDefault use them without null checks.
        /// Property setters also run on load, so their range rules apply to values read from the
        /// file.
        /// </summary>
        public FunConfig()
        {
            RequestTimeout = 60000;
            CaculateSpeedOut = false;
            MaxVedioSearchDays = 5;
            AlarmTypeShow = string.Empty;
            // Starts at 5. The getter and setter replace only values of 0 or less (with 3000), so
            // 5 is kept.
            _PlayerClearStateMsgInterval = 5;
            _realVideoTimeUp = 10;
            RealVideoAutoClose = false;
            WriteDevInfoTxtEnable = false;
            _UpdateDevDetail = false;
            _ImageFormat = string.Empty;
            _GPSTrackFormat = string.Empty;
            _VideoFormat = string.Empty;
            ResumeVideoDevOnline = false;
            DeviceCheckedMode = DevCheckedMode.Multity;
            TeltaTro = new MapXCfg();
            LEDConfig = new LEDControlConfig();
            CommuniConfig = new CommunicationConfig();
            GMap = new GoogleMapCfg();
            BDMap = new BaiduMapCfg();
            Paths = new Paths();
            GPSInfoExport = new GPSExport();
            DevListen = new DevRequestListen();
            ModuleAlarm = new ModuleCfgAlarm();
            ModuleDevCtrl = new ModuleCfgDevCtrl();
            ModuleLog = new ModuleCfgLog();
            ModuleMap = new ModuleCfgMap();
            ModuleReplay = new ModuleCfgReplay();
            ModuleSetting = new ModuleCfgSetting();
            ModuleVideo = new ModuleCfgVideo();
            ModuleVideoWall = new ModuleCfgVideoWall();
            ModuleBus = new ModuleCfgBus();
        }

        #region ==================视频参数=================
        public int ProtocalType = 1;
        private int _PlayerClearStateMsgInterval;
        /// <summary>
        /// 播放器提示信息清除间隔(毫秒)
        /// </summary>
        public int PlayerClearStateMsgInterval
        {
            get
            {
                // The getter also rewrites the stored field, so the repaired value is what gets
                // saved next time.
                if (_PlayerClearStateMsgInterval <= 0)
                    _PlayerClearStateMsgInterval = 3000;
                return _PlayerClearStateMsgInterval;
            }
            set
            {
                if (value <= 0)
                    value = 3000;
                _PlayerClearStateMsgInterval = value;
            }
        }
        /// <summary>
        /// 播放器隐藏后停止视频预览
        /// </summary>
        public bool StopPreviewWhenPlayerBeHided;


        /// <summary>
        /// 车辆实时视频连接关闭时间(单位:30秒，取值10以下不关闭)
        /// </summary>
        private int _realVideoTimeUp;
        /// <summary>
        /// Zero and negative values pass through unchanged, and 1 to 9 are raised to 10. For
        /// example, 7 becomes 10 and 0 stays 0.
        /// </summary>
        public int RealVideoTimeUp
        {
            get
            {
                if (_realVideoTimeUp < 10 && _realVideoTimeUp > 0)
                    _realVideoTimeUp = 10;
                return _realVideoTimeUp;
            }
            set
            {
                if (value < 10 && value > 0)
                    value = 10;
                _realVideoTimeUp = value;
            }
        }
        /// <summary>
        /// 实时监控视频断线后是否自动关闭
        /// </summary>
        public bool RealVideoAutoClose;
        public int DeviceSnapResolution=1;
        public bool WriteDevInfoTxtEnable;
        private bool _UpdateDevDetail;
        /// <summary>
        /// Never written to or read from XML, so it is always false after loading.
        /// </summary>
        [XmlIgnore]
        public bool UpdateDevDetail
        {
            get { return _UpdateDevDetail; }
            set { _UpdateDevDetail = value; }
        }

        public bool ResumeVideoDevOnline;
        #endregion

        #region ============报警参数=====================
        private int _AlarmMsgMaxNum = 1000000;
        /// <summary>
        /// 最大报警记录量
        /// </summary>
        public int AlarmMsgMaxNum
        {
            get {
                // An out-of-range value resets to the default, not to the nearest bound. For
                // example, 6,000,000 becomes 1,000,000, and 0 also becomes 1,000,000.
                if (_AlarmMsgMaxNum < 1 || _AlarmMsgMaxNum > 5000000)
                    _AlarmMsgMaxNum = 1000000;

                return _AlarmMsgMaxNum;
            }
            set {
                try
                {
                    if (value < 1 || value > 5000000)
                    {
                        value = 1000000;
                    }
                    _AlarmMsgMaxNum = value;
                }
                catch(Exception) { }
            }
        }
        private int _AlarmMsgMaxNumOnePage = 100;
        /// <summary>
        /// 每页最大报警记录量
        /// </summary>
        public int AlarmMsgMaxNumOnePage
        {
            get
            {
                // Same rule with the range 1 to 200 and the default 100. For example, 250 becomes
                // 100.
                if (_AlarmMsgMaxNumOnePage < 1 || _AlarmMsgMaxNumOnePage > 200)
                    _AlarmMsgMaxNumOnePage = 100;

                return _AlarmMsgMaxNumOnePage;
            }
            set
            {
                try
                {
                    if (value < 1 || value > 200)
                    {
                        value = 100;
                    }
                    _AlarmMsgMaxNumOnePage = value;
                }
                catch (Exception) { }
            }
        }
        #endregion

        #region =============位置回放参数=============
        private uint _GPSDataProcessInterval = 1;
        /// <summary>
        /// 历史轨迹回放投影间隔
        /// </summary>
        public uint GPSDataProcessInterval
        {
            get
            {
                return _GPSDataProcessInterval;
            }
            set
            {
                // Zero becomes 1, so the setter never stores 0. There is no upper bound.
                if (value == 0)
                    value = 1;
                _GPSDataProcessInterval = value;
            }
        }
        public int MaxSpeedForOdometer = 300;
        #endregion
        #region  ===== 图像/视频格式过滤 =============
        string _ImageFormat;
        /// <summary>
        /// 图片格式过滤字符串
        /// </summary>
        public string ImageFormat
        {
            get
            {
                // A '|'-separated list of extensions. A blank or whitespace-only value falls back
                // to ".jpg|.jpeg", which is written back to the field. The setter calls Trim on
                // value, so null throws.
                _ImageFormat = _ImageFormat.Trim() != string.Empty ? _ImageFormat : ".jpg|.jpeg";
                return _ImageFormat;
            }
            set
            {
                _ImageFormat = value.Trim() != string.Empty ? value : ".jpg|.jpeg";
            }
        }

        string _VideoFormat;
        /// <summary>
        /// 视频格式格式过滤字符串
        /// </summary>
        public string VideoFormat
        {
            get
            {
                // Same rule as ImageFormat, with ".asf" as the fallback.
                _VideoFormat = _VideoFormat.Trim()!=string.Empty?_VideoFormat:".asf";
                return _VideoFormat;
            }
            set
            {
                _VideoFormat = value.Trim() != string.Empty ? value : ".asf";
            }
        }

        string _GPSTrackFormat;
        /// <summary>
        /// 轨迹格式格式过滤字符串
        /// </summary>
        public string GPSTrackFormat
        {
            get
            {
                // Same rule as ImageFormat, with ".gpx" as the fallback.
                _GPSTrackFormat = _GPSTrackFormat.Trim() != string.Empty ? _GPSTrackFormat : ".gpx";
                return _GPSTrackFormat;
            }
            set
            {
                _GPSTrackFormat = value.Trim() != string.Empty ? value : ".gpx";
            }
        }
        #endregion

        #region ================系统设置参数===============
        
      
        private bool _DevOnOffNotify;
        /// <summary>
        /// 设备上下线通知
        /// </summary>
        public bool DevOnOffNotify
        {
            get { return _DevOnOffNotify; }
            set { _DevOnOffNotify = value; }
        }

        /// <summary>
        /// 设备实时请求超时删除时间 (单位:分钟)
        /// </summary>
        private int _DeviceOfflineDelay;



        /// <summary>
        /// 当设备请求失败时自动关闭视频窗口；true-自动关闭
        /// </summary>
        public bool DeviceVideoRequestFaildHandle = true;
        /// <summary>
        /// 当设备离线后自动关闭视频；true-自动关闭
        /// </summary>
        public bool CloseVideoAfterDeviceOffline = true;
   
        /// <summary>
        /// 当设备视频列表不显示时暂停视频播放
        /// </summary>
        public bool CloseDevVideoPageLeaving = true;
        /// <summary>
        /// 在视频列表页面时，恢复播放视频
        /// </summary>
        public bool ResumeDevVideoPageBack = true;
        #endregion

        #region ==========================设备列表信息参数==========================
        private string _VehicleInfoOnMap= "lblDeviceName";

        public string VehicleInfoOnMap
        {
            get { return _VehicleInfoOnMap; }
            set {
                // Null or empty restores "lblDeviceName", which is also the field's initial value.
                if (string.IsNullOrEmpty(value))
                    value = "lblDeviceName";
                _VehicleInfoOnMap = value; }
        }

        /// <summary>
        /// A '|'-separated list of the column keys hidden in the device list. It is stored exactly
        /// as given.
        /// </summary>
        private string _DevDetailColsHide = "Direction|lblVehicleID|lblVehicleType|lblCompany|lblLine|lblDriver|lblSex|lblPhone|lblTeam|lblStaffNum|lblPlateNum|lblNet|ColHaveUpdateVehicle|ColHaveUpdatePos";
        /// <summary>
        /// 设备列表隐藏的列
        /// Language.LangKey.Key 控制方式
        /// Language.LangKey.Key+"Manual"使用手持设备连接
        /// ColHaveUpdateVehicle 是否更新基本信息列
        /// ColHaveUpdatePos 是否更新位置信息列
        /// </summary>
        public string DevDetailColsHide
        {
            get { return _DevDetailColsHide; }
            set { _DevDetailColsHide = value; }
        }
        private uint _DelayBeforeRealVideo = 2;
        public uint DelayBeforeRealVideo
        {
            get
            {
                // A value above 30 resets to 2, not to 30. Zero is allowed. For example, 45
                // becomes 2.
                if (_DelayBeforeRealVideo > 30)
                    _DelayBeforeRealVideo = 2;
                return _DelayBeforeRealVideo;
            }
            set
            {
                if (value > 30)
                    value = 2;
                _DelayBeforeRealVideo = value;
            }
        }
        #endregion
        #region 绘图参数
        private bool _KeepLastFrame = true;
        public bool KeepLastFrame
        {
            get { return _KeepLastFrame; }
            set { _KeepLastFrame = value; }
        }
        #endregion
        #region 模块弹出配置
        public ModuleCfgAlarm ModuleAlarm;
        public ModuleCfgDevCtrl ModuleDevCtrl;
        public ModuleCfgLog ModuleLog;
        public ModuleCfgMap ModuleMap;
        public ModuleCfgReplay ModuleReplay;
        public ModuleCfgSetting ModuleSetting;
        public ModuleCfgVideo ModuleVideo;
        public ModuleCfgVideoWall ModuleVideoWall;
        public ModuleCfgBus ModuleBus;
        #endregion

        private uint _DelayBeforeTelReplay = 5;
        public uint DelayBeforeTelReplay
        {
            get
            {
                // A value above 15 resets to 5. Zero is allowed. For example, 20 becomes 5.
                if (_DelayBeforeTelReplay > 15)
                    _DelayBeforeTelReplay = 5;
                return _DelayBeforeTelReplay;
            }
            set
            {
                if (value > 15)
                    value = 5;
                _DelayBeforeTelReplay = value;
            }
        }
        
        #region 地图参数
       
        /// <summary>
        /// 车辆状态图层显示配置
        /// </summary>
        private string _mapDevTitleItems = string.Empty;
        /// <summary>
        /// 车辆状态图层显示配置
        /// </summary>
        public string MapDevTitleItems
        {
            get {
                // A blank value falls back to the text of VehicleInfo.lblDeviceName, and that text
                // is written back to the field.
                if (string.IsNullOrEmpty(_mapDevTitleItems.Trim()))
                    _mapDevTitleItems = Localizable.LangKey.VehicleInfo.lblDeviceName.ToString();
                return _mapDevTitleItems;
            }
            set { _mapDevTitleItems = value; }
        }
        private int _maxDevNumOnMapOnce=50;
        /// <summary>
        /// 最大车辆的个数
        /// </summary>
        public int MaxDevNumOnMapOnce
        {
            get { return _maxDevNumOnMapOnce; }
            set {
                // At least 1, with no upper limit.
                if (value < 1)
                    value = 1;
                _maxDevNumOnMapOnce = value;
            }
        }
        #endregion        
        #region 通讯参数
        /// <summary>
        /// 设备离线时间初值
        /// </summary>
        public int DeviceOfflineDelay
        {
            get { return _DeviceOfflineDelay; }
            set { _DeviceOfflineDelay = value; }
        }
        #endregion
        #region IConfig 成员

        private int _reopenVideoTimeAfterFailded;
        /// <summary>
        /// 视频请求失败后重新打开的次数
        /// </summary>
        public int ReopenVideoTimeAfterFailded
        {
            get { return _reopenVideoTimeAfterFailded; }
            set {
                // Clamped to the bounds 0 to 10, unlike the alarm counts, which reset. For
                // example, 15 becomes 10 and -3 becomes 0.
                if (value < 0)
                    value = 0;
                if (value > 10)
                    value = 10;
                _reopenVideoTimeAfterFailded = value; }
        }
        /// <summary>
        /// Covers only the LED, communication, Google map and Baidu map sections.
        /// </summary>
        public void Reset()
        {
            LEDConfig.Reset();
            CommuniConfig.Reset();
            GMap.Reset();
            BDMap.SetDefault();
        }

        /// <summary>
        /// Restores the nested sections listed below. The scalar fields of this class keep their
        /// current values.
        /// </summary>
        public void SetDefault()
        {
            TeltaTro.SetDefault();
            LEDConfig.SetDefault();
            CommuniConfig.SetDefault();            
            GMap.SetDefault();            
            Paths.SetDefault();
            GPSInfoExport.SetDefault();
            ModuleAlarm.SetDefault();
            ModuleDevCtrl.SetDefault();
            ModuleLog.SetDefault();
            ModuleMap.SetDefault();
            ModuleReplay.SetDefault();
            ModuleSetting.SetDefault();
            ModuleVideo.SetDefault();
            ModuleVideoWall.SetDefault();
            ModuleBus.SetDefault();
        }

        /// <summary>
        /// 速度单位
        /// </summary>
        public VelUnit SpeedUnit;
        /// <summary>
        /// 地图信息
        /// </summary>
        public MapXCfg TeltaTro;
        /// <summary>
        /// LED配置
        /// </summary>
        public LEDControlConfig LEDConfig;
        /// <summary>
        /// 通讯参数
        /// </summary>
        public CommunicationConfig CommuniConfig;
        /// <summary>
        /// 谷歌地图参数
        /// </summary>
        public GoogleMapCfg GMap;
        /// <summary>
        /// 百度地图参数
        /// </summary>
        public BaiduMapCfg BDMap;
        /// <summary>
        /// 系统路径配置
        /// </summary>
        public Paths Paths;
        /// <summary>
        /// GPS轨迹数据转换Excel参数
        /// </summary>
        public GPSExport GPSInfoExport;
        /// <summary>
        /// 设备侦听服务
        /// </summary>
        public DevRequestListen DevListen;
        #endregion
    }

    /// <summary>
    /// Settings shared by every module's pop-up window. Each module has its own subclass with the
    /// same members and defaults.
    /// </summary>
    public abstract class ModuleConfig : IConfig
    {
        #region IConfig 成员

        /// <summary>
        /// The zoom fields are set directly, skipping the setters. The values already lie in range:
        /// 0 for Google and 1 for Baidu.
        /// </summary>
        public ModuleConfig()
        {
            MapFile = string.Empty;
            VideoWinCount = 4;
            MapType = EMap.MapType.ESRI.ToString();
            Lng = 113d;
            Lat = 22d;
            zoomBDMap = 1;
            zoomGMap = 0;
            zoomTeltaTro = 1000;
        }
        /// <summary>
        /// Restores only the window count and the map type. Position, zoom and map file keep their
        /// values.
        /// </summary>
        public void SetDefault()
        {
            VideoWinCount = 4;
            MapType = EMap.MapType.ESRI.ToString();
        }
        private int _videoWinCount;

        private double lng;

        public double Lng
        {
            get { return lng; }
            set
            {
                // Any magnitude above 180 becomes +180, whatever its sign. For example, -200
                // becomes 180. Exactly ±180 is kept.
                if (Math.Abs(value) > 180)
                    value = 180;
                lng = value;
            }
        }
        private double lat;

        public double Lat
        {
            get { return lat; }
            set
            {
                // Any magnitude above 90 becomes +90. For example, -100 becomes 90.
                if (Math.Abs(value) > 90)
                    value = 90;
                lat = value;
            }
        }

        private int zoomGMap;

        public int ZoomGMap
        {
            get { return zoomGMap; }
            set {
                // Clamped to 0 to 21. For example, 25 becomes 21.
                if (value > 21)
                    value = 21;
                if (value < 0)
                    value = 0;
                zoomGMap = value; }
        }
        private int zoomBDMap;

        public int ZoomBDMap
        {
            get { return zoomBDMap; }
            set
            {
                // Clamped to 1 to 19.
                if (value > 19)
                    value = 19;
                if (value < 1)
                    value = 1;
                zoomBDMap = value;
            }
        }
        private int zoomTeltaTro;

        public int ZoomTeltaTro
        {
            get { return zoomTeltaTro; }
            set
            {
                // At least 1, with no upper limit.
                if (value < 1)
                    value = 1;
                zoomTeltaTro = value;
            }
        }

        /// <summary>
        /// 视频窗口个数
        /// </summary>
        public int VideoWinCount
        {
            get { return _videoWinCount; }
            set
            {
                // Only these counts are accepted: 1, 4, 6, 8, 9, 16, 25, 36, 49, 64, 81 and 100.
                // Any other value, such as 12, becomes 4. The check compares decimal strings.
                List<string> validValue = new List<string>();
                validValue.AddRange(new string[] {"1","4","6","8","9","16","25","36","49","64","81","100" });
                if (!validValue.Contains(value.ToString()))
                    value = 4;
                _videoWinCount = value;
            }
        }
        public string MapType;
        public string MapFile;
        #endregion
    }

    public class ModuleCfgVideo : ModuleConfig
    {
    }

    public class ModuleCfgMap : ModuleConfig
    {
    }

    public class ModuleCfgLog : ModuleConfig
    {
    }

    public class ModuleCfgDevCtrl : ModuleConfig
    {
    }

    public class ModuleCfgReplay : ModuleConfig
    {
    }

    public class ModuleCfgSetting : ModuleConfig
    {
    }

    public class ModuleCfgAlarm : ModuleConfig
    {
    }

    public class ModuleCfgVideoWall : ModuleConfig
    {
    }

    public class ModuleCfgBus : ModuleConfig
    {
    }
}
