using System;
using System.IO;
using Common.SysConfig;

namespace AppConfig
{
    public static class ConfigMng
    {
        /// <summary>
        /// Cached settings; null means nothing has been loaded yet.
        /// </summary>
        private static Function _funConfig = null;
        
        /// <summary>
        /// Path of the XML file, used for both loading and saving.
        /// </summary>
        public static string FileName = "";

        public static Function FunConfig
        {
            get
            {
                // The settings are read once and cached. Later changes to FileName have no effect
                // until LoadFunConfig is called, so FileName must be set before the first read.
                if(_funConfig == null)
                {
                    try
                    {
                        if(File.Exists(FileName))
                        {
                            _funConfig = ObjectXMLSerializer<Function>.Load(FileName, SerializedFormat.Document);
                        }
                        else
                        {
                            _funConfig = new Function();
                        }
                    }
                    catch(Exception)
                    {
                        // Any failure while reading, such as an unreadable or malformed file, is
                        // swallowed and replaced with all-default settings. A bad file therefore
                        // behaves like a missing one, and callers cannot tell whether the file was
                        // used.
                        _funConfig = new Function();
                    }
                }

                // Never null here, because every path above assigns an instance.
                return _funConfig;
            }
        }

        public static void SaveFunConfig()
        {
            // Reading FunConfig here loads or creates the settings if nothing has been read yet. A
            // save before any other access writes back the file's own contents, or the defaults if
            // the file was missing or unreadable. The getter never yields null, so this test
            // always passes.
            if(FunConfig != null)
            {
                ObjectXMLSerializer<Function>.Save(FunConfig, FileName, SerializedFormat.Document);
            }
        }

        /// <summary>
        /// Forces a re-read and replaces the cached instance. Unsaved in-memory changes are lost.
        /// References taken earlier from FunConfig still point to the old object and no longer
        /// affect what SaveFunConfig writes.
        /// </summary>
        public static void LoadFunConfig()
        {
            try
            {
                if (File.Exists(FileName))
                {
                    _funConfig = ObjectXMLSerializer<Function>.Load(FileName, SerializedFormat.Document);
                }
                else
                {
                    _funConfig = new Function();
                }
            }
            catch (Exception)
            {
                // Same fallback as the getter: any read failure leaves the defaults in place
                // without reporting it.
                _funConfig = new Function();
            }
        }
    }

    /// <summary>
    /// Root of the settings file: top-level switches plus one object per section. Every top-level
    /// switch starts on, so a missing file gives a fully enabled set.
    /// </summary>
    [Serializable]
    public class Function
    {
        private bool _gps = true;
        private bool _alarm = true;
        private bool _devTalk = true;
        private bool _ptz = true;
        private bool _locRecord = true;
        private bool _devSnap = true;
        private bool _locSnap = true;
        private bool _cyclePlay = true;
        private bool _recordPlay = true;
        private bool _map = true;
        private bool _realVideo = true;

        private FunModulePage _modulePage;
        private FunMapType _mapType;
        private FunAlarmType _alarmType;
        private FunModuleDevCtrl _moduleDevCtrl;
        private FunModuleLog _moduleLog;
        private FunModuleReplay _moduleReplay;
        private FunModuleConfig _moduleConfig;
        

        /// <summary>
        /// Creates every section so that a fresh instance has no null sections. Code that reads a
        /// nested switch such as ModulePage.Map can do so without a null check when the defaults
        /// are in use.
        /// </summary>
        public Function()
        {
            _modulePage = new FunModulePage();
            _mapType = new FunMapType();
            _moduleDevCtrl = new FunModuleDevCtrl();
            _moduleLog = new FunModuleLog();
            _moduleReplay = new FunModuleReplay();
            _moduleConfig = new FunModuleConfig();
            _alarmType = new FunAlarmType();
        }

        public bool GPS
        {
            get { return _gps; }
            set
            { _gps = value; }
        }

        public bool Alarm
        {
            get { return _alarm; }
            set
            { _alarm = value; }
        }

        public bool DevTalk
        {
            get { return _devTalk; }
            set
            { _devTalk = value; }
        }

        public bool PTZ
        {
            get { return _ptz; }
            set
            { _ptz = value; }
        }

        public bool RecordLoc
        {
            get { return _locRecord; }
            set
            { _locRecord = value; }
        }

        public bool SnapDev
        {
            get { return _devSnap; }
            set
            { _devSnap = value; }
        }

        public bool SnapLocal
        {
            get { return _locSnap; }
            set
            { _locSnap = value; }
        }

        public bool CyclePlay
        {
            get { return _cyclePlay; }
            set
            { _cyclePlay = value; }
        }

        public bool RecordPlay
        {
            get { return _recordPlay; }
            set
            { _recordPlay = value; }
        }

        public bool Map
        {
            get { return _map; }
            set
            { _map = value; }
        }

        public bool RealVideo
        {
            get { return _realVideo; }
            set
            { _realVideo = value; }
        }

        
        /// <summary>
        /// Assigning a section replaces the whole object, including all its switches. If null is
        /// assigned, reading any switch in that section throws.
        /// </summary>
        public FunModulePage ModulePage
        {
            get { return _modulePage; }
            set { _modulePage = value; }
        }
        

        public FunMapType MapType
        {
            get { return _mapType; }
            set { _mapType = value; }
        }

        public FunAlarmType AlarmType
        {
            get { return _alarmType; }
            set { _alarmType = value; }
        }


        public FunModuleDevCtrl ModuleDevCtrl
        {
            get { return _moduleDevCtrl; }
            set { _moduleDevCtrl = value; }
        }

        public FunModuleLog ModuleLog
        {
            get { return _moduleLog; }
            set { _moduleLog = value; }
        }

        public FunModuleReplay ModuleReplay
        {
            get { return _moduleReplay; }
            set { _moduleReplay = value; }
        }

        public FunModuleConfig ModuleConfig
        {
            get { return _moduleConfig; }
            set { _moduleConfig = value; }
        }

        /// <summary>
        /// Returns the settings-screen label for a switch name. Keys are compared exactly and
        /// case-sensitively. They are written out here rather than taken from the property names,
        /// so renaming a property means updating its key here as well.
        /// </summary>
        public string KeyDesc(string key)
        {
            if(key == "GPS")
            {
                return "GPS数据";
            }
            else if (key == "DevTalk")
            {
                return "设备对讲";
            }
            else if (key == "PTZ")
            {
                return "云台控制";
            }
            else if (key == "ModulePage")
            {
                return "模块页面";
            }
            else if (key == "MapType")
            {
                return "地图支持";
            }
            else if (key == "AlarmType")
            {
                return "报警类型";
            }
            else if (key == "ModuleDevCtrl")
            {
                return "设备控制";
            }
            else if (key == "ModuleLog")
            {
                return "日志报表";
            }
            else if (key == "RecordLoc")
            {
                return "本地录像";
            }
            else if (key == "SnapDev")
            {
                return "设备抓拍";
            }
            else if (key == "SnapLocal")
            {
                return "本地抓拍";
            }
            else if (key == "CyclePlay")
            {
                return "轮巡播放";
            }
            else if (key == "ModuleReplay")
            {
                return "回放相关功能";
            }
            else if (key == "ModuleConfig")
            {
                return "配置页面功能";
            }
            else if (key == "Alarm")
            {
                return "报警数据";
            }
            else if (key == "RecordPlay")
            {
                return "录像回放";
            }
            else if (key == "Map")
            {
                return "地图";
            }
            else if (key == "RealVideo")
            {
                return "实时视频";
            }
            // Any unmatched name, including null, gives null, so callers must handle a missing
            // label.
            return null;
        }


    }


    /// <summary>
    /// 页面功能裁剪
    /// </summary>
    [Serializable]
    public class FunModulePage
    {
        #region Field

        private bool _realVideo = true;
        private bool _map = true;
        private bool _replay = true;
        private bool _log = true;
        private bool _devCtrl = true;
        /// <summary>
        /// VideoWall and Bus are the only page switches that start off. They stay hidden unless the
        /// file turns them on.
        /// </summary>
        private bool _videoWall = false;
        private bool _bus = false;
        private bool _config = true;

        #endregion

        #region Property

        public bool RealVideo
        {
            get { return _realVideo; }
            set
            { _realVideo = value; }
        }

        public bool Map
        {
            get { return _map; }
            set
            { _map = value; }
        }

        public bool Replay
        {
            get { return _replay; }
            set
            { _replay = value; }
        }

        public bool Log
        {
            get { return _log; }
            set
            { _log = value; }
        }

        public bool DeviceCtrl
        {
            get { return _devCtrl; }
            set
            { _devCtrl = value; }
        }

        public bool VideoWall
        {
            get { return _videoWall; }
            set
            { _videoWall = value; }
        }

        public bool Bus
        {
            get { return _bus; }
            set
            { _bus = value; }
        }

        public bool Config
        {
            get { return _config; }
            set
            { _config = value; }
        }

        /// <summary>
        /// Same lookup rules as Function.KeyDesc: exact, case-sensitive match, and null for
        /// anything else.
        /// </summary>
        public string KeyDesc(string key)
        {
            if(key == "RealVideo")
            {
                return "实时视频";
            }
            else if (key == "Map")
            {
                return "电子地图";
            }
            else if (key == "Replay")
            {
                return "回放管理";
            }
            else if (key == "Log")
            {
                return "日志报表";
            }
            else if (key == "DeviceCtrl")
            {
                return "设备控制";
            }
            else if (key == "VideoWall")
            {
                return "电视墙";
            }
            else if (key == "Bus")
            {
                return "公交调度";
            }
            else if (key == "Config")
            {
                return "参数配置";
            }
            return null;
        }
        #endregion
    }


    /// <summary>
    /// 地图类型裁剪
    /// </summary>
    [Serializable]
    public class FunMapType
    {
        #region Field

        /// <summary>
        /// All three map sources start enabled; a missing file leaves every map type available.
        /// </summary>
        private bool _baidu = true;
        private bool _google = true;
        private bool _teltaTro = true;
        
        #endregion

        #region Property

        public bool Baidu
        {
            get { return _baidu; }
            set
            { _baidu = value; }
        }

        public bool Google
        {
            get { return _google; }
            set
            { _google = value; }
        }

        public bool TeltaTro
        {
            get { return _teltaTro; }
            set
            { _teltaTro = value; }
        }

        /// <summary>
        /// Exact, case-sensitive match; an unknown name gives null.
        /// </summary>
        public string KeyDesc(string key)
        {
            if (key == "Baidu")
            {
                return "百度地图";
            }
            else if (key == "Google")
            {
                return "Google地图";
            }
            else if (key == "TeltaTro")
            {
                return "TeltaTro地图";
            }
            return null;
        }

        #endregion
    }


    /// <summary>
    /// 设备控制裁剪
    /// </summary>
    [Serializable]
    public class FunModuleDevCtrl
    {
        #region Field

        /// <summary>
        /// Every device-control switch starts on.
        /// </summary>
        private bool _voiceBro = true;
        private bool _led = true;
        private bool _line = true;
        private bool _textDownload = true;
        private bool _elock = true;

        #endregion

        #region Property

        public bool VoiceBro
        {
            get { return _voiceBro; }
            set
            { _voiceBro = value; }
        }

        public bool Led
        {
            get { return _led; }
            set
            { _led = value; }
        }

        public bool Line
        {
            get { return _line; }
            set
            { _line = value; }
        }

        public bool TextDownload
        {
            get { return _textDownload; }
            set
            { _textDownload = value; }
        }

        public bool ELock
        {
            get { return _elock; }
            set
            { _elock = value; }
        }

        /// <summary>
        /// Exact, case-sensitive match; an unknown name gives null.
        /// </summary>
        public string KeyDesc(string key)
        {
            if (key == "VoiceBro")
            {
                return "声音广播";
            }
            else if (key == "Led")
            {
                return "LED屏控制";
            }
            else if (key == "Line")
            {
                return "线路围界";
            }
            else if (key == "TextDownload")
            {
                return "文字调度";
            }
            else if (key == "ELock")
            {
                return "电子锁";
            }
            return null;
        }

        #endregion
    }


    /// <summary>
    /// 日志相关功能裁剪
    /// </summary>
    [Serializable]
    public class FunModuleLog
    {
        #region Field

        /// <summary>
        /// Every report switch starts on.
        /// </summary>
        private bool _userFlow = true;
        private bool _baseLog = true;
        private bool _devMonthLog = true;
        private bool _drivingSchool = true;
        private bool _schoolBus = true;
        private bool _vehicleInfo = true;
        private bool _mileage = true;

        #endregion

        #region Property

        public bool UserFlow
        {
            get { return _userFlow; }
            set
            { _userFlow = value; }
        }

        public bool BaseLog
        {
            get { return _baseLog; }
            set
            { _baseLog = value; }
        }

        public bool DevMonthLog
        {
            get { return _devMonthLog; }
            set
            { _devMonthLog = value; }
        }

        public bool DrivingSchool
        {
            get { return _drivingSchool; }
            set
            { _drivingSchool = value; }
        }

        public bool SchoolBus
        {
            get { return _schoolBus; }
            set
            { _schoolBus = value; }
        }

        public bool VehicleInfo
        {
            get { return _vehicleInfo; }
            set
            { _vehicleInfo = value; }
        }

        public bool Mileage
        {
            get { return _mileage; }
            set
            { _mileage = value; }
        }

        /// <summary>
        /// Exact, case-sensitive match; an unknown name gives null.
        /// </summary>
        public string KeyDesc(string key)
        {
            if (key == "UserFlow")
            {
                return "用户流量";
            }
            else if (key == "BaseLog")
            {
                return "基础日志";
            }
            else if (key == "DevMonthLog")
            {
                return "设备月志";
            }
            else if (key == "DrivingSchool")
            {
                return "驾校";
            }
            else if (key == "SchoolBus")
            {
                return "校车";
            }
            else if (key == "VehicleInfo")
            {
                return "车辆信息";
            }
            else if (key == "Mileage")
            {
                return "里程统计";
            }
            return null;
        }

        #endregion
    }


    /// <summary>
    /// 数据回放裁剪
    /// </summary>
    [Serializable]
    public class FunModuleReplay
    {
        #region Field

        /// <summary>
        /// Every playback search-and-download switch starts on.
        /// </summary>
        private bool _imageMng = true;
        private bool _gpsFileMng = true;
        private bool _recordMng = true;

        #endregion

        #region Property

        public bool ImageMng
        {
            get { return _imageMng; }
            set
            { _imageMng = value; }
        }

        public bool GPSFileMng
        {
            get { return _gpsFileMng; }
            set
            { _gpsFileMng = value; }
        }

        public bool RecordMng
        {
            get { return _recordMng; }
            set
            { _recordMng = value; }
        }

        /// <summary>
        /// Exact, case-sensitive match; an unknown name gives null.
        /// </summary>
        public string KeyDesc(string key)
        {
            if (key == "ImageMng")
            {
                return "图片搜索下载";
            }
            else if (key == "GPSFileMng")
            {
                return "gps轨迹文件搜索下载";
            }
            else if (key == "RecordMng")
            {
                return "录像搜索下载";
            }
            return null;
        }

        #endregion
    }


    /// <summary>
    /// 配置页面裁剪
    /// </summary>
    [Serializable]
    public class FunModuleConfig
    {
        #region Field

        /// <summary>
        /// Every settings-page switch starts on.
        /// </summary>
        private bool _normal = true;
        private bool _alarm = true;
        private bool _devTree = true;
        private bool _map = true;

        #endregion

        #region Property

        public bool Normal
        {
            get { return _normal; }
            set
            { _normal = value; }
        }

        public bool Alarm
        {
            get { return _alarm; }
            set
            { _alarm = value; }
        }

        public bool DevTree
        {
            get { return _devTree; }
            set
            { _devTree = value; }
        }

        public bool Map
        {
            get { return _map; }
            set
            { _map = value; }
        }

        /// <summary>
        /// Exact, case-sensitive match; an unknown name gives null.
        /// </summary>
        public string KeyDesc(string key)
        {
            if (key == "Normal")
            {
                return "常规配置";
            }
            else if (key == "Alarm")
            {
                return "报警配置";
            }
            else if (key == "DevTree")
            {
                return "设备列表";
            }
            else if (key == "Map")
            {
                return "地图配置";
            }
            return null;
        }

        #endregion
    }
}
