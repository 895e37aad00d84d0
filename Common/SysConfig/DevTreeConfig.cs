using System.Drawing;

namespace Common.SysConfig
{
    /// <summary>
    /// 设备树配置
    /// </summary>
    public class DevTreeConfig : IConfig
    {
        /// <summary>
        /// 刷新间隔
        /// </summary>
        private int _devTreeUpdateInterval = 5;

        /// <summary>
        /// 是否显示所有
        /// </summary>
        public bool ShowDevGrpAll = true;
        
        /// <summary>
        /// 是否显示在线
        /// </summary>
        public bool ShowDevGrpOnline = true;

        /// <summary>
        /// 是否显示超速
        /// </summary>
        public bool ShowDevGrpOverSpeed = false;

        /// <summary>
        /// 是否显示低速
        /// </summary>
        public bool ShowDevGrpLowSpeed = false;

        /// <summary>
        /// 是否显示其他报警
        /// </summary>
        public bool ShowOtherAlarm = false;

        /// <summary>
        /// 设备在线时颜色
        /// </summary>
        public string ColorDevOnline = Color.Lime.Name;

        /// <summary>
        /// 设备不在线时颜色
        /// </summary>
        public string ColorDevOffline = Color.LightGray.Name;

        /// <summary>
        /// 超速状态下颜色
        /// </summary>
        public string ColorDevOverspeedPT =
            Color.OrangeRed.Name;

        /// <summary>
        /// 超速状态下颜色
        /// </summary>
        public string ColorDevOverspeedGD =
            Color.OrangeRed.Name;

        /// <summary>
        /// 超速状态下颜色
        /// </summary>
        public string ColorDevOverspeedGS =
            Color.OrangeRed.Name;

        /// <summary>
        /// 低速状态下颜色
        /// </summary>
        public string ColorDevLowspeedPT =
            Color.FromKnownColor(KnownColor.GradientActiveCaption).Name;

        /// <summary>
        /// 低速状态下颜色
        /// </summary>
        public string ColorDevLowspeedGD =
            Color.FromKnownColor(KnownColor.GradientActiveCaption).Name;

        /// <summary>
        /// 低速状态下颜色
        /// </summary>
        public string ColorDevLowspeedGS =
            Color.FromKnownColor(KnownColor.GradientActiveCaption).Name;

        /// <summary>
        /// 节点字体颜色
        /// </summary>
        public string ColorDevNormal = Color.White.Name;

        /// <summary>
        /// 节点字体包含设备编号
        /// </summary>
        public bool NodeTextIncludeDevID = false;

        /// <summary>
        /// 节点字体包含设备名称
        /// </summary>
        public bool NodeTextIncludeDevName = true;

        /// <summary>
        /// 节点字体包含设备速度
        /// </summary>
        public bool NodeTextIncludeDevSpeed = true;

        /// <summary>
        /// 节点字体包含设备WIFI信号强度
        /// </summary>
        public bool NodeTextIncludeDevWifi = true;

        /// <summary>
        /// 节点字体包含限速值
        /// </summary>
        public bool NodeTextIncludeDevSpeedLimit = true;


        /// <summary>
        /// The constructor sets more fields than Reset, so a new object and a reset one can differ.
        /// </summary>
        public DevTreeConfig()
        {
            // Goes through the property so the refresh interval is held to at least 1.
            DevcieTreeRefreshInternal = 5;
            ShowDevGrpAll = true;
            ShowDevGrpOnline = true;
            ShowDevGrpLowSpeed = false;
            ShowDevGrpOverSpeed = false;
            ShowOtherAlarm = false;
            NodeTextIncludeDevID = false;
            NodeTextIncludeDevName = true;
            NodeTextIncludeDevSpeed = true;
            NodeTextIncludeDevWifi = true;
            NodeTextIncludeDevSpeedLimit = true;
            ColorDevOnline = Color.Lime.Name;
            ColorDevOffline = Color.LightGray.Name;
            // Chained assignment gives the PT, GD and GS variants the same colour.
            ColorDevOverspeedPT = ColorDevOverspeedGD = ColorDevOverspeedGS = Color.OrangeRed.Name;
            // GradientActiveCaption is a system colour, so its Name is the known-colour name, not
            // an RGB value.
            ColorDevLowspeedPT = ColorDevLowspeedGD = ColorDevLowspeedGS = Color.FromKnownColor(KnownColor.GradientActiveCaption).Name;
            ColorDevNormal = Color.White.Name;
        }

        #region IConfig 成员

        /// <summary>
        /// Values below 1 become 1: 0 or -5 is stored as 1. There is no upper bound.
        /// </summary>
        public int DevcieTreeRefreshInternal
        {
            get
            {
                return _devTreeUpdateInterval;
            }
            set
            {
                if (value < 1)
                    value = 1;
                _devTreeUpdateInterval = value;
            }
        }

        /// <summary>
        /// Reset restores only the PT speed colours and a subset of flags; the GD and GS colours,
        /// ShowOtherAlarm, the refresh interval, and the device ID and speed limit text options
        /// keep their current values.
        /// </summary>
        public void Reset()
        {
            ColorDevOnline = Color.Lime.Name;
            ColorDevOffline = Color.LightGray.Name;
            ColorDevOverspeedPT = Color.OrangeRed.Name;
            ColorDevLowspeedPT = Color.FromKnownColor(KnownColor.GradientActiveCaption).Name;
            ColorDevNormal = Color.White.Name;
            ShowDevGrpAll = true;
            ShowDevGrpOnline = true;
            ShowDevGrpLowSpeed = false;
            ShowDevGrpOverSpeed = false;
            NodeTextIncludeDevName = true;
            NodeTextIncludeDevSpeed = true;
            NodeTextIncludeDevWifi = true;
        }


        /// <summary>
        /// Empty; Reset is the only method here that restores values.
        /// </summary>
        public void SetDefault()
        { }
        #endregion
    }

}
