namespace Common.SysConfig
{
    /// <summary>
    /// Selects which of StorePathTime and StorePathDev applies.
    /// </summary>
    public enum GPSExportMode
    {
        /// <summary>
        /// 按时间导出
        /// </summary>
        Time,
        /// <summary>
        /// 按终端ID类型
        /// </summary>
        Device
    }

    /// <summary>
    ///  终端坐标保存方式      
    /// </summary>
    public class GPSExport : IConfig
    {
        /// <summary>
        /// 是否开启坐标文件存储
        /// </summary>
        public bool ExportEnable;
        /// <summary>
        /// 存储方式
        /// </summary>
        public GPSExportMode Mode;
        private int _interval;

        /// <summary>
        /// 按时间导出时，文件存储路径
        /// </summary>
        public string StorePathTime = string.Empty;

        /// <summary>
        /// 按终端导出时，文件存储路径
        /// </summary>
        public string StorePathDev = string.Empty;
                
        public GPSExport()
        {
            Mode = GPSExportMode.Time;
            // Set through the property, so the minimum of 10 applies here too.
            Interval = 30;
            ExportEnable = false;
        }


        public int Interval
        {
            get 
            {
                return _interval; 
            }
            set 
            {
                // Interval has a floor of 10: 5 is stored as 10; there is no upper bound.
                if (value < 10)
                    value = 10;
                _interval = value;
            }
        }

        #region IConfig 成员

        public void SetDefault()
        {
            // Only StorePathTime is cleared; StorePathDev keeps its value.
            StorePathTime = string.Empty;
            Mode = GPSExportMode.Time;
            Interval = 30;
            ExportEnable = false;
        }

        #endregion
    }
    
}
