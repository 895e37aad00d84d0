using System.Drawing;

namespace Common.SysConfig
{
    /// <summary>
    /// Google map display settings: device icon size, label colours, track line style and point
    /// limits. Colours are stored by System.Drawing colour name.
    /// </summary>
    public class GoogleMapCfg:IConfig
    {
        public int DevSizeX = 48;
        public int DevSizeY = 48;
        public int DevTrackWidth;
        public int DevTrackMaxPointNum;
        public string DevTrackColor;
        /// <summary>
        /// The initial 5 is replaced by the constructor; the property keeps the stored value within
        /// 0 to 10.
        /// </summary>
        private int _devTrackOpacity = 5;
        private int _LinePointMaxNum = 5000;
        private int _LinePointIconMaxNum = 200;

        public string DeviceLabelColor = System.Drawing.Color.Black.Name;
        public string DevLabelBackgroundColor = System.Drawing.Color.White.Name;
        public string DevLabelBorderColor = System.Drawing.Color.Black.Name;
        private int _zoomDevOnMap = 10;

        public bool LatLngRedress = true;
        public GoogleMapCfg()
        {
            DeviceLabelColor = Color.Black.Name;
            DevLabelBackgroundColor = Color.White.Name;
            // 100 is clamped by the setter, so the stored opacity becomes 10.
            DevTrackOpacity = 100;
            DevTrackWidth = 4;
            DevTrackMaxPointNum = 10000;
            DevTrackColor = Color.Blue.Name;
            DevLabelBorderColor = Color.Black.Name;
            _LinePointMaxNum = 5000;
        }

       
        #region IConfig 成员

        /// <summary>
        /// Reset restores track and label colours and the 5000 point limit, but not
        /// DevLabelBorderColor, icon size, zoom or update intervals; SetDefault restores the
        /// intervals.
        /// </summary>
        public void Reset()
        {
            DeviceLabelColor = Color.Black.Name;
            DevLabelBackgroundColor = Color.White.Name;
            DevTrackOpacity = 100;
            DevTrackWidth = 4;
            DevTrackMaxPointNum = 10000;
            DevTrackColor = Color.Blue.Name;
            _LinePointMaxNum = 5000;
        }

        /// <summary>
        /// 轨迹线透明度   
        /// </summary>
        public int DevTrackOpacity
        {
            // Clamping on read as well as write keeps the field within 0 to 10 whichever way it
            // was set; for example 15 is read back as 10.
            get
            {
                if (_devTrackOpacity < 0)
                {
                    _devTrackOpacity = 0;
                }
                else if (_devTrackOpacity > 10)
                {
                    _devTrackOpacity = 10;
                }
                return _devTrackOpacity;
            }
            set
            {
                if (value < 0)
                {
                    value = 0;
                }
                else if (value > 10)
                {
                    value = 10;
                }
                _devTrackOpacity = value;
            }
        }


        #endregion

        #region IConfig 成员

        /// <summary>
        /// 终端坐标更新时间间隔(单终端)   
        /// </summary>
        public int DevGpsUpdateIntervalSingle = 1;


        /// <summary>
        /// 终端坐标更新时间间隔(多终端)   
        /// </summary>
        public int DevGpsUpdateIntervalMultity = 3;
        /// <summary>
        /// Only the two update intervals are restored here; Reset covers the other values.
        /// </summary>
        public void SetDefault()
        {
            DevGpsUpdateIntervalSingle = 1;
            DevGpsUpdateIntervalMultity = 3;
        }
        #endregion

        public int LinePointMaxNum
        {
            get {
                return _LinePointMaxNum; 
            }
            set {
                _LinePointMaxNum = value;
            }
        }

        /// <summary>
        /// The icon count has a floor of 10 but no ceiling: 3 is stored as 10, 500 stays 500.
        /// </summary>
        public int LinePointIconMaxNum
        {
            get {
                if (_LinePointIconMaxNum < 10)
                {
                    _LinePointIconMaxNum = 10;
                }
                return _LinePointIconMaxNum; 
            }
            set {
                if (value < 10)
                {
                    value = 10;
                }
                _LinePointIconMaxNum = value;
            }
        }

        /// <summary>
        /// Values above 21 fall back to 10 rather than being capped at 21: 22 becomes 10, 21 stays.
        /// Negative values are kept.
        /// </summary>
        public int ZoomDevOnMap
        {
            get
            {
                if (_zoomDevOnMap > 21)
                {
                    _zoomDevOnMap = 10;
                }
                return _zoomDevOnMap;
            }
            set
            {
                if (value > 21)
                {
                    value = 10;
                }
                _zoomDevOnMap = value;
            }
        }
    
    }

    /// <summary>
    /// Baidu map settings; colours here are plain lower-case names rather than System.Drawing
    /// names, and opacity uses the same 0 to 10 clamp.
    /// </summary>
    public class BaiduMapCfg : IConfig
    {
        /// <summary>
        /// 终端坐标更新时间间隔(单终端)   
        /// </summary>
        public int DevGpsUpdateIntervalSingle = 1;
        /// <summary>
        /// 终端坐标更新时间间隔(多终端)   
        /// </summary>
        public int DevGpsUpdateIntervalMultity = 3;

        public int DevSizeX = 48;

        public int DevSizeY = 48;

        public int DevTrackWidth = 5;

        public string DevTrackColor = "blue";

        private int _devTrackOpacity = 5;

        public string DevTextColor = "black";

        public string DevTextBackColor = "white";

        public string DevTextBorderColor = "black";

        #region IConfig 成员

        public void SetDefault()
        {
            DevGpsUpdateIntervalSingle = 1;
            DevGpsUpdateIntervalMultity = 3;
        }

        #endregion
        /// <summary>
        /// 轨迹线透明度   
        /// </summary>
        public int DevTrackOpacity
        {
            get
            {
                if (_devTrackOpacity < 0)
                {
                    _devTrackOpacity = 0;
                }
                else if (_devTrackOpacity > 10)
                {
                    _devTrackOpacity = 10;
                }
                return _devTrackOpacity;
            }
            set
            {
                if (value < 0)
                {
                    value = 0;
                }
                else if (value > 10)
                {
                    value = 10;
                }
                _devTrackOpacity = value;
            }
        }
    }
}
