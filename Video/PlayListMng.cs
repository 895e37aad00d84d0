using System;
using Common.Data;
using Common.SysConfig;

namespace Video
{
    public static class PlayListMng
    {
        #region 播放列表

        private static AllPlayList _playList;
        /// <summary>
        /// 播放列表
        /// </summary>
        public static AllPlayList PlayList
        {
            get {
                // Loaded lazily on first read and then cached. It stays null when not logged in,
                // or when the load throws (the exception is dropped), so a later read tries again.
                if (_playList == null)
                {
                    try
                    {
                        if (ConstDefine.HadLogined)
                        {
                            // This file name must stay the same here, in SavePlayList and in
                            // LoadPlayList, so all three use one file.
                            string configPath = Common.CommonHelper.UserConfigDir + @"\RealPlayList.xml";
                            _playList = ObjectXMLSerializer<AllPlayList>.Load(configPath);
                        }
                        else
                            _playList = null;
                    }
                    catch (Exception)
                    { }
                }
                return _playList;
            }
            set {
                _playList = value;
                // Assigning saves at once. The value is cached even when not logged in, but it is
                // written to disk only while logged in.
                SavePlayList();
            }
        }

        /// <summary>
        /// 保存播放列表到XML文件
        /// </summary>
        public static bool SavePlayList()
        {
            if (ConstDefine.HadLogined)
            {
                string filePath = Common.CommonHelper.UserConfigDir + @"\RealPlayList.xml";
                ObjectXMLSerializer<AllPlayList>.Save(_playList, filePath);
                return true;
            }
            return false;
        }

        /// <summary>
        /// 从XML文件读取播放列表
        /// </summary>
        public static bool LoadPlayList()
        {
            if (ConstDefine.HadLogined)
            {
                string filePath = Common.CommonHelper.UserConfigDir + @"\RealPlayList.xml";
                // A missing file gives an empty list instead of null. When not logged in, the
                // cached list is left unchanged.
                if (System.IO.File.Exists(filePath))
                    _playList = ObjectXMLSerializer<AllPlayList>.Load(filePath);
                else
                {
                    //默认给个实例
                    _playList = new AllPlayList();
                }
            }
            return false;
        }
        #endregion
    }

    /// <summary>
    /// 全部设备播放列表项
    /// </summary>
    [Serializable]
    public class AllPlayList
    {
        public System.Collections.Generic.List<CPlayList> Items;

        /// <summary>
        /// XmlSerializer needs a parameterless constructor. Creating the list here means Items is
        /// never null on a new instance.
        /// </summary>
        public AllPlayList()
        {
            Items = new System.Collections.Generic.List<CPlayList>();
        }
    }

    /// <summary>
    /// 播放列表
    /// </summary>
    [Serializable]
    public class CPlayList
    {
        /// <summary>
        /// 列表名称
        /// </summary>
        private string _listName;
        [System.Xml.Serialization.XmlAttribute]
        public string ListName
        {
            get {
                if (string.IsNullOrEmpty(_listName))
                {
                    // An empty name is replaced by the current time text on first read and then
                    // kept, so a later save writes that name.
                    _listName = System.DateTime.Now.ToString();
                }
                return _listName;
            }
            set { _listName = value; }
        }

        /// <summary>
        /// Not saved, so after loading it is 0 and playback starts at the first entry.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        /// <summary>
        /// 正在播放的列表项索引
        /// </summary>
        public int CurItemIndex;

        /// <summary>
        /// 是否播放上次查看位置
        /// </summary>
        [System.Xml.Serialization.XmlAttribute]
        public bool ViewPosEnable;

        private int _interval = 10;
        /// <summary>
        /// 播放间隔时间(秒)
        /// </summary>
        [System.Xml.Serialization.XmlAttribute]
        public int Interval
        {
            get
            {
                // Values below 10 seconds are raised to 10 on both read and write. A saved 5 comes
                // back as 10.
                if (_interval < 10)
                {
                    _interval = 10;
                }
                return _interval;
            }
            set {
                if (value < 10)
                {
                    value = 10;
                }
                _interval = value;
            }
        }

        private int _prevViewTime = 3;
        /// <summary>
        /// 预览时间分钟
        /// </summary>
        [System.Xml.Serialization.XmlAttribute]
        public int PrevViewTime
        {
            get { return _prevViewTime; }
            set { _prevViewTime = value; }
        }

        public System.Collections.Generic.List<PlayListItem> Items;

        public CPlayList()
        {
            Items = new System.Collections.Generic.List<PlayListItem>();
        }

        [System.Xml.Serialization.XmlIgnore]
        /// <summary>
        /// 下一个列表项索引
        /// </summary>
        public int NextItemIndex
        {
            get {
                // Returns -1 at or past the last entry, and also for an empty list, where Count -
                // 1 is -1 and index 0 is already past it.
                if (CurItemIndex >= Items.Count - 1)
                {
                    return -1;
                }
                return CurItemIndex + 1;
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        /// <summary>
        /// 前一个列表项索引
        /// </summary>
        public int PrevItemIndex
        {
            get {
                // Returns -1 at the first entry.
                if (CurItemIndex <= 0)
                {
                    return -1;
                }
                return CurItemIndex - 1;
            }
        }
    }

    /// <summary>
    /// 播放列表项
    /// </summary>
    [Serializable]
    public class PlayListItem
    {
        /// <summary>
        /// 车辆ID
        /// </summary>
        [System.Xml.Serialization.XmlAttribute]
        public string DevID;
        /// <summary>
        /// 车辆名称
        /// </summary>
        [System.Xml.Serialization.XmlAttribute]
        public string DevName;
        /// <summary>
        /// 通道索引
        /// </summary>
        [System.Xml.Serialization.XmlAttribute]
        public int CHIndex;
        /// <summary>
        /// 播放位置列表
        /// </summary>
        public System.Collections.Generic.List<int> ViewPos;
        /// <summary>
        /// 播放句柄
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public int PlayHandle;

        public PlayListItem()
        {
            DevID = "";
            DevName = "";
        }
    }
}
