using System;
using System.Collections.Generic;
using System.IO;

namespace Common.SysConfig
{
    public class UserConfig
    {
        private static readonly UserConfig _cfg = new UserConfig();
        public static UserConfig Cfg
        {
            get
            {
                return _cfg;
            }
        }
        private static string sConfigName = "";
        public static string ConfigFile
        {
            get { return sConfigName; }
            set { sConfigName = value; }
        }
        private static UserConfigRoot _config;
        /// <summary>
        /// Loaded on first read. When no file name is set, the defaults live only in memory,
        /// because SaveConfig skips an empty name.
        /// </summary>
        public static UserConfigRoot Config
        {
            get
            {
                if (_config == null)
                {
                    _config = LoadConfig(sConfigName);
                }
                // Reached when loading failed or no file name is set. Defaults are created and
                // written back, so a file that failed to load is replaced by defaults.
                if (_config == null)
                {
                    _config = new UserConfigRoot();
                    SaveConfig(sConfigName, _config);
                }
                return _config;
            }
            // Every assignment is written to disk straight away.
            internal set
            {
                _config = value;
                SaveConfig(sConfigName, _config);
            }
        }

        public static UserConfigRoot LoadConfig(string filename)
        {
            try
            {
                if (string.IsNullOrEmpty(filename))
                {
                    return null;
                }
                // A missing file gives defaults without writing them, kept as the cached instance
                // so that the last user's settings are not used. The file is created on a later save.
                if (!File.Exists(filename))
                {
                    return _config = new UserConfigRoot();
                }
                // Also assigns the cached instance as a side effect, so Config returns the loaded
                // object.
                _config = ObjectXMLSerializer<UserConfigRoot>.Load(filename);
                return _config;
            }
            catch (Exception ex)
            {
                MsgBox.Error(ex.Message);
                return null;
            }
        }

        static void SaveConfig(string filename, UserConfigRoot cfg)
        {
            try
            {
                if (string.IsNullOrEmpty(filename))
                {
                    return;
                }
                ObjectXMLSerializer<UserConfigRoot>.Save(cfg, filename);
            }
            catch (Exception ex)
            {
                MsgBox.Error(ex.Message);
            }
        }
        /// <summary>
        /// Writes the cached instance. Read Config first so there is an instance to write.
        /// </summary>
        public static void SaveConfig()
        {
            SaveConfig(sConfigName, _config);
        }
    }

    [Serializable]
    public class UserConfigRoot
    {
        public LastLiveVideo LastLiveVideo;

        public UserConfigRoot()
        {
            LastLiveVideo = new LastLiveVideo();
        }
    }

    /// <summary>
    /// 最后一次打开的视频(记录最近关闭窗口前打开的视频. 程序下次启动会自动打开)
    /// </summary>
    public class LastLiveVideo : IConfig
    {
        public List<LiveVideoItem> Items;
        public bool Enable;//是否启用

        /// <summary>
        /// The constructor sets the defaults: an empty list and disabled. SetDefault adds nothing
        /// to them.
        /// </summary>
        public LastLiveVideo()
        {
            Items = new List<LiveVideoItem>();
            Enable = false;
        }
        public void SetDefault()
        { 
            //nothing
        }
    }

    public class LiveVideoItem : IConfig
    {
        public string DevID;
        public string CHs;

        public LiveVideoItem()
        {
            DevID = "";
            CHs = "";
        }
        public void SetDefault()
        { 
            //nothing
        }
    }
}
