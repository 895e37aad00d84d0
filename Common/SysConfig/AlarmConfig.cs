using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Xml.Serialization;
using Common.Data;

namespace Common.SysConfig
{
    /// <summary>
    /// Holds the per-alarm-type reactions, stored in AlarmAction_config.xml beside the executable.
    /// The settings live in static members, so Cfg only gives access to GetCfgByAlarmType.
    /// </summary>
    public class AlarmConfig
    {
        private static readonly AlarmConfig _cfg = new AlarmConfig();
        private AlarmConfig()
        {
        }

        public static AlarmConfig Cfg
        {
            get { return _cfg; }
        }
        private static AlarmCfgRoot _config;

        private static string ConfigFile
        {
            get
            {
                return Application.StartupPath + @"\AlarmAction_config.xml";
            }
        }

        public static AlarmCfgRoot Config
        {
            get
            {
                // The first read loads the file. If the file is missing, an empty root is created
                // and written out, then read back, which gives it one item per alarm type. A file
                // that fails to load is left as it is, and the same items are made in memory.
                if (_config == null)
                {
                    _config = LoadConfig(ConfigFile);
                }
                if (_config == null)
                {
                    _config = new AlarmCfgRoot();
                    if (!File.Exists(ConfigFile))
                    {
                        SaveConfig(ConfigFile, _config);
                        _config = LoadConfig(ConfigFile) ?? _config;
                    }
                    else
                    {
                        AddDefaultItems(_config);
                    }
                }
                return _config;
            }
            internal set
            {
                // Assigning saves at once, so the file follows the last assigned root.
                _config = value;
                SaveConfig(ConfigFile, _config);
            }
        }

        static AlarmCfgRoot LoadConfig(string filename)
        {
            try
            {
                if (!File.Exists(filename))
                {
                    return null;
                }
                AlarmCfgRoot cfg = ObjectXMLSerializer<AlarmCfgRoot>.Load(ConfigFile);

                // An empty item list is filled with the default items. The filled list is not
                // written back here.
                if (cfg.Items.Count == 0)
                {
                    AddDefaultItems(cfg);
                }

                return cfg;
            }
            catch (Exception e)
            {
                MsgBox.Error(e.Message);
                return null;
            }
        }

        /// <summary>
        /// Adds one disabled entry per alarm type, except AlarmType_Invalid.
        /// </summary>
        static void AddDefaultItems(AlarmCfgRoot cfg)
        {
            foreach (AlarmType type in Enum.GetValues(typeof(AlarmType)))
            {
                if (type != AlarmType.AlarmType_Invalid)
                {
                    AlarmCfgItem itm = new AlarmCfgItem();
                    itm.AlarmType = type;
                    cfg.Items.Add(itm);
                }
            }
        }

        static void SaveConfig(string filename, AlarmCfgRoot cfg)
        {
            try
            {
                ObjectXMLSerializer<AlarmCfgRoot>.Save(cfg, filename);
            }
            catch (Exception e)
            {
                MsgBox.Error(e.Message);
            }
        }
        
        /// <summary>
        /// 通过报警类型获取该报警的所有设置
        /// </summary>
        /// <param name="alarmType"></param>
        /// <returns></returns>
        public AlarmCfgItem GetCfgByAlarmType(AlarmType alarmType)
        {
            // Returns null when no item has this type, for example when the root was just created
            // with no items.
            AlarmCfgItem itm = Config.Items.Find(var =>
            {
                return var.AlarmType == alarmType;
            }
            );

            return itm;
        }

        public static void SaveConfig()
        {
            SaveConfig(ConfigFile, _config);
        }

    }

    [Serializable]
    public class AlarmCfgRoot
    {
        public bool Enable;
        public List<AlarmCfgItem> Items;

        public AlarmCfgRoot()
        {
            Items = new List<AlarmCfgItem>();
            Enable = false;
        }

    }

    [Serializable]
    public class AlarmCfgItem
    {
        /// <summary>
        /// XmlAttribute fields are written as attributes of the item element, and AlarmType is
        /// stored by enum name. The nested Items list is written as a child element.
        /// </summary>
        [XmlAttribute]
        public string ID; 
        [XmlAttribute]
        public AlarmType AlarmType;
        [XmlAttribute]
        public bool bOpenSound;		// 是否开启提示音
        [XmlAttribute]
        public bool bOpenVideo;		// 是否开启视频窗口
        [XmlAttribute]
        public bool bMapWink;		// 是否闪亮地图上的车辆	
        [XmlAttribute]
        public bool bAutoRecord;    // 是否开启自动录像
        [XmlAttribute]
        public bool bTTS;                   // 是否开启语音播报
        [XmlAttribute]
        public bool bEnable;        // 报警过滤，决定是否报警

        [XmlAttribute]
        public int VideoCHEnable;           // 自动打开视频的通道
        [XmlAttribute]
        public bool bRemoveWhenOffline;     // 车辆离线后是否清除
        [XmlAttribute]
        public string SoundFile;            // 报警提示音乐文件

        public List<AlarmCfgItem> Items;
        public AlarmCfgItem()
        {
            AlarmType = AlarmType.AlarmType_Invalid;
            bOpenSound = false;
            bMapWink = false;
            bOpenVideo = false;
            bAutoRecord = false;
            bTTS = false;
            bEnable = false;
            // Only bRemoveWhenOffline defaults to true; every other reaction starts off.
            bRemoveWhenOffline = true;
            VideoCHEnable = 0;
            Items = new List<AlarmCfgItem>();
            ID = string.Empty;
            SoundFile = string.Empty;
        }
    }
}
