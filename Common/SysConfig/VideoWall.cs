using System;
using System.Collections.Generic;
using System.Drawing.Design;
using System.IO;
using Common.MessageBoxes;
using Common.Properties;
using System.Windows.Forms;

namespace Common.SysConfig
{
    public class VideoWall
    {
        #region static fileds      
        private static readonly VideoWall _cfg = new VideoWall();
        private static string sConfigName = "";
        private static VideoWallRoot _config;
        #endregion

        #region Properties
        public static VideoWall Cfg
        {
            get
            {
                return _cfg;
            }
        }

        /// <summary>
        /// Reading this path creates the config folder under the startup folder if it does not
        /// exist.
        /// </summary>
        public static string ConfigFile
        {
            get
            {
                if (!Directory.Exists(Application.StartupPath + "\\User\\Config"))
                {
                    Directory.CreateDirectory(Application.StartupPath + "\\User\\Config");
                }
                return Application.StartupPath + "\\User\\Config\\videoWall.xml";
            }
        }

        /// <summary>
        /// Loaded once, on first access. When loading fails, fresh defaults replace the unreadable
        /// file on disk. A missing file yields defaults that are not written until a save.
        /// </summary>
        public static VideoWallRoot Config
        {
            get
            {
                if(_config==null)
                {
                    _config = LoadConfig(ConfigFile);
                }
                if (_config == null)
                {
                    _config = new VideoWallRoot();
                    SaveConfig(ConfigFile, _config);
                }
                return _config;
            }
            // Every assignment is written straight to disk.
            internal set
            {
                _config = value;
                SaveConfig(ConfigFile, _config);
            }
        }
        #endregion

        #region public members
        /// <summary>
        /// Returns null for an empty name or a read error, after showing the error. On success it
        /// also replaces the cached configuration.
        /// </summary>
        public static VideoWallRoot LoadConfig(string filename)
        {
            try
            {
                if (string.IsNullOrEmpty(filename)) return null;
                if (!File.Exists(filename))
                {
                    return new VideoWallRoot();
                }

                _config = ObjectXMLSerializer<VideoWallRoot>.Load(filename);

                return _config;
            }
            catch (Exception ex)
            {
                MsgBox.Error(ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Write errors are shown in a message box, not thrown.
        /// </summary>
        static void SaveConfig(string filename,VideoWallRoot cfg)
        {
            try
            {
                if (string.IsNullOrEmpty(filename))
                    return;
                ObjectXMLSerializer<VideoWallRoot>.Save(cfg,filename);
            }
            catch (Exception exp)
            {
                MsgBox.Error(exp.Message);
            }
        }

        /// <summary>
        /// Call this after editing the object returned by Config. Its getter never saves edits.
        /// </summary>
        public static void SaveConfig()
        {
            SaveConfig(ConfigFile, _config);
        }
        #endregion
    }

    [Serializable]
    public class VideoWallRoot
    {
        public VideoWallRoot()
        {
            VideoDecoder = new VideoDecoderCfg();
        }
        int _uiColumnsCount=4;
        /// <summary>
        /// Clamped to 4–8 in both accessors, so 2 becomes 4 and 12 becomes 8. The getter also
        /// writes the clamped value back to the field.
        /// </summary>
        public int UIColumnsCount
        {
            get 
            {
                if(_uiColumnsCount < 4)
                {
                    _uiColumnsCount = 4;
                }
                if(_uiColumnsCount > 8)
                {
                    _uiColumnsCount = 8;
                }

                return _uiColumnsCount; }
            set 
            {
                if(value<4)
                {
                    value = 4;
                }

                if(value > 8)
                {
                    value = 8;
                }
                _uiColumnsCount = value;                
            }
        }


        int _serPort;
        public int ServerPort
        {
            get { return _serPort; }
            set { _serPort = value; }
        }


        /// <summary>
        /// The constructor sets this, so a new root always has a decoder list.
        /// </summary>
        public VideoDecoderCfg VideoDecoder;
    }

    public class VideoDecoderCfg
    {

        public VideoDecoderCfg()
        {
            Items = new List<VideoDCoderXml>();
        }
        public List<VideoDCoderXml> Items;
    }
}
