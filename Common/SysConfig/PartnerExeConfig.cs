using System.Windows.Forms;

namespace Common.SysConfig
{
    /// <summary>
    /// 搭档程序配置
    /// </summary>
    public class PartnerExeConfig:IConfig
    {
        private string _fileName;
        private string _args;

        /// <summary>
        /// 隐藏搭档
        /// </summary>
        public bool HidePartnerExe=true;

        /// <summary>
        /// Empty strings, not null, so FileName and Args can be read without a null check until
        /// null is assigned.
        /// </summary>
        public PartnerExeConfig()
        {
            _fileName = string.Empty;
            _args = string.Empty;
        }

        /// <summary>
        /// 文件名
        /// </summary>
        public string FileName
        {
            get { return _fileName; }
            set { _fileName = value; }
        }

        /// <summary>
        /// 参数
        /// </summary>
        public string Args
        {
            get { return _args; }
            set { _args = value; }
        }

        #region IConfig 成员

        /// <summary>
        /// Does nothing; file name, arguments and HidePartnerExe keep their values.
        /// </summary>
        public void SetDefault()
        { 
           
        }
        #endregion
    }
}
