using System.Drawing;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Common.SysConfig
{
    /// <summary>
    /// Settings for the MapX map control: device symbol font, label style, track line, default map
    /// file and centre, plus place lookup settings.
    /// </summary>
    public class MapXCfg:IConfig
    {
        public TeltaTroMarkerType MarkerType = TeltaTroMarkerType.Bmp;
                
        /// <summary>
        /// 轨迹宽度    
        /// </summary>
        public int LineWidth = 6;

        /// <summary>
        /// 轨迹颜色    
        /// </summary>
        public string LineColor = Color.Blue.Name;

        /// <summary>
        /// 轨迹线绘制的最大点数    
        /// </summary>
        public int MaxLinePoints = 50;

        /// <summary>
        /// 终端坐标更新时间间隔(单终端)   
        /// </summary>
        public int DevGpsUpdateIntervalSingle = 1;

        /// <summary>
        /// 终端坐标更新时间间隔(多终端)   
        /// </summary>
        public int DevGpsUpdateIntervalMultity = 3;

        /// <summary>
        /// 坐标图标大小
        /// </summary>
        public int DevSymbolFontSize = 50;

        /// <summary>
        /// 坐标图标码
        /// </summary>
        public int DevSymbolFontNum = 72; 

        /// <summary>
        /// 执法仪坐标字体颜色
        /// </summary>
        public string ColorOnLine = Color.Green.Name;

        /// <summary>
        /// 不在线时坐标字体颜色
        /// </summary>
        public string ColorOffLine = Color.Gray.Name;

        /// <summary>
        /// 报警时执法仪坐标字体颜色
        /// </summary>
        public string ColorAlarm = Color.Red.Name;

        /// <summary>
        /// 低速行驶状态坐标字体颜色
        /// </summary>
        public string ColorLowspeed = Color.RoyalBlue.Name;

        /// <summary>
        /// 坐标图标使用字体名称,必须为TeltaTro中存在的字体名称
        /// </summary>
        public string DevSymbolFontName = "TeltaTro Transportation";

        /// <summary>
        /// 坐标标签颜色
        /// </summary>
        public string LabelColor = Color.Black.Name;

        /// <summary>
        /// 终端坐标字体垂直方向偏移量
        /// </summary>
        public int LabelOffset = 10;

        /// <summary>
        /// 终端坐标标签字体大小
        /// </summary>
        public int LabelFontSize = 12;

        /// <summary>
        /// 终端坐标标签字体名称
        /// </summary>
        public string LabelFontName = "Arial";

        /// <summary>
        /// 默认地图文件名称（全路径名称）
        /// </summary>
        public string MapDataFile = DefaultMapDataFile;

        /// <summary>
        /// The map file that ships with the program (Resources/map/mapx), until one is chosen.
        /// </summary>
        private static readonly string DefaultMapDataFile = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath,
            System.IO.Path.Combine("Resources", System.IO.Path.Combine("map", System.IO.Path.Combine("mapx", "map.gst"))));


        /// <summary>
        /// 地图中心坐标
        /// </summary>
        public double CenterLng = 113;

        /// <summary>
        /// 地图中心坐标
        /// </summary>
        public double CenterLat = 22;

        /// <summary>
        /// 地图缩放
        /// </summary>
        public double Zoom;

                
        /// <summary>
        /// 画轨迹线时，画线点数
        /// </summary>
        private int _LinePointMaxNum = 1000;
        
        /// <summary>
        /// Must be non-null before SetDefault runs, since SetDefault calls into it.
        /// </summary>
        public MapxPlacesCfg PlacesConfig;
                
        /// <summary>
        /// Starts at 5000; the property replaces anything above 20000 with 5000.
        /// </summary>
        private int _zoomDevOnMap = 5000;

        /// <summary>
        /// Assigns the same values as the field initialisers, and creates PlacesConfig, which
        /// SetDefault depends on.
        /// </summary>
        public MapXCfg()
        {
            MarkerType = TeltaTroMarkerType.Bmp;
            DevSymbolFontName = "TeltaTro Transportation";
            DevSymbolFontNum = 72;
            DevSymbolFontSize = 50;
            LabelFontName = "Arial";
            MapDataFile = DefaultMapDataFile;
            MaxLinePoints = 50;
            LineWidth = 6;
            LineColor = Color.Blue.Name;
            ColorLowspeed = Color.RoyalBlue.Name;
            ColorOffLine = Color.Gray.Name;
            ColorOnLine = Color.Green.Name;
            ColorAlarm = Color.Red.Name;
            LabelColor = Color.Black.Name;
            LabelOffset = 10;
            LabelFontSize = 12;
            MapDataFile = DefaultMapDataFile;
            CenterLng = 113;
            CenterLat = 22;
            _LinePointMaxNum = 1000;
            PlacesConfig = new MapxPlacesCfg();
        }

        
        /// <summary>
        /// No bounds check, unlike the other limits; zero or a negative value is stored as given.
        /// </summary>
        public int LinePointMaxNum
        {
            get
            {
                return _LinePointMaxNum;
            }
            set
            {
                _LinePointMaxNum = value;
            }
        }

        /// <summary>
        /// Over 20000 falls back to 5000, not to 20000: 20001 becomes 5000. Zero and negative
        /// values are kept.
        /// </summary>
        public int ZoomDevOnMap
        {
            get
            {
                if (_zoomDevOnMap > 20000)
                {
                    _zoomDevOnMap = 5000;
                }
                return _zoomDevOnMap;
            }
            set
            {
                if (value > 20000)
                {
                    value = 5000;
                }
                _zoomDevOnMap = value;
            }
        }



        #region IConfig 成员

        /// <summary>
        /// PlacesConfig is called first, so a null PlacesConfig throws before the intervals are
        /// restored.
        /// </summary>
        public void SetDefault()
        {
            PlacesConfig.SetDefault();
            DevGpsUpdateIntervalSingle = 1;
            DevGpsUpdateIntervalMultity = 3;
        }


        #endregion
    }

    /// <summary>
    /// Place identification settings for MapX: road and other layer names plus a search radius.
    /// </summary>
    public class MapxPlacesCfg : IConfig
    {
        /// <summary>
        /// 为方便用户使用，强制用户开启识别地点功能
        /// </summary>
        public bool AutoIdentify = true;
        /// <summary>
        /// 道路层
        /// </summary>
        public List<string> RoadLayers = new List<string>();

        /// <summary>
        /// 其他层
        /// </summary>
        public List<string> OtherLayers = new List<string>();

        /// <summary>
        /// 查找目标的半径
        /// </summary>
        private int _searchRadius = 500;

        

        #region IConfig 成员

        /// <summary>
        /// Empty: layer lists, radius and AutoIdentify keep their values.
        /// </summary>
        public void SetDefault()
        {
          
        }

        #endregion

        /// <summary>
        /// Out-of-range values are not clamped but replaced by 500: 0 or 10001 gives 500, while 1
        /// and 10000 are kept.
        /// </summary>
        public int SearchRadius
        {
            get
            {
                return _searchRadius;
            }
            set
            {
                if (value < 1 || value > 10000)
                {
                    _searchRadius = 500;
                    return;
                }
                _searchRadius = value;
            }
        }
    }
    
}
