using System.Windows.Forms;
using System.IO;

namespace Common.SysConfig
{
    public class Paths:IConfig
    {
        /// <summary>
        /// 文件备份存储的路径
        /// </summary>
        public string Files = string.Empty;

        /// <summary>
        /// 录像文件存储的地方
        /// </summary>
        public string RecordLocalSearch=string.Empty;

        public string GPSFileLocalSearch = string.Empty;

        /// <summary>
        /// 图像搜索路径
        /// </summary>
        public string ImageLocalSearch = string.Empty;

        private string _devInfoTxtPath;

        public Paths()
        {
            RecordLocalSearch = string.Empty;
            GPSFileLocalSearch = string.Empty;
            ImageLocalSearch = string.Empty;
            // Setting empty here means the first read falls back to the startup folder.
            DevInfoTxtPath = string.Empty;
            Files = string.Empty;
        }
        /// <summary>
        /// 设备GPS信息点路径
        /// </summary>
        public string DevInfoTxtPath
        {
            // Reading has a side effect: if the stored folder is empty or missing, a
            // DevGPSInfoFiles folder under the startup path is created if needed and stored
            // instead.
            get
            {
                if (string.IsNullOrEmpty(_devInfoTxtPath) || !Directory.Exists(_devInfoTxtPath))
                {
                    if (!Directory.Exists(System.Windows.Forms.Application.StartupPath + "\\DevGPSInfoFiles"))
                    {
                        Directory.CreateDirectory(System.Windows.Forms.Application.StartupPath + "\\DevGPSInfoFiles");
                    }
                    _devInfoTxtPath = System.Windows.Forms.Application.StartupPath + "\\DevGPSInfoFiles";
                }
                return _devInfoTxtPath;
            }
            set
            {
                _devInfoTxtPath = value;
            }
        }

        #region IConfig 成员

        /// <summary>
        /// Empty; paths keep their values.
        /// </summary>
        public void SetDefault()
        {
        }
        #endregion
    }
}
