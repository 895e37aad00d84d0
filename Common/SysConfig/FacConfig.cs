using System.Collections.Generic;
using System.Xml.Serialization;
using AppConfig;

namespace Common.SysConfig
{
    /// <summary>
    /// Uses the same root element name as FunConfig, so the root element alone cannot tell the two
    /// files apart.
    /// </summary>
    [XmlRoot("SystemConfig",  Namespace="", IsNullable = false)]
    public class FacConfig : IConfig
    {
        /// <summary>
        /// true-程序登陆时弹出登陆配置界面 false-不弹出
        /// </summary>
        public bool ShowLoginCfgUI;
        /// <summary>
        /// The defaults are 79, 87 and 109. Each channel is clamped to 0 to 255 on both set and
        /// read. For example, 300 becomes 255 and -5 becomes 0.
        /// </summary>
        private int appBackColorR = 79;
        public int AppBCR     //程序窗体底部背景颜色R
        {
            get
            {
                if(appBackColorR<0)
                    appBackColorR = 0;
                if(appBackColorR>255)
                    appBackColorR = 255;
                return appBackColorR;
            }
            set
            {
                if (value < 0)
                    value = 0;
                if (value > 255)
                    value = 255;
                appBackColorR = value; 
            }
        }
        private int appBackColorG = 87;
        public int AppBCG     //程序窗体底部背景颜色G
        {
            get
            {
                if (appBackColorG < 0)
                    appBackColorG = 0;
                if (appBackColorG > 255)
                    appBackColorG = 255;
                return appBackColorG;
            }
            set
            {
                if (value < 0)
                    value = 0;
                if (value > 255)
                    value = 255;
                appBackColorG = value; 
            }
        }
        private int appBackColorB = 109;
        public int AppBCB     //程序窗体底部背景颜色B
        {
            get
            {
                if (appBackColorB < 0)
                    appBackColorB = 0;
                if (appBackColorB > 255)
                    appBackColorB = 255;
                return appBackColorB;
            }
            set
            {
                if (value < 0)
                    value = 0;
                if (value > 255)
                    value = 255;
                appBackColorB = value; 
            }
        }
        /// <summary>
        /// 模块界面配置
        /// </summary>
        public FormLayoutConfig FormLayoutCfg;
        /// <summary>
        /// 对接界面配置
        /// </summary>
        public PartnerExeConfig exeConfig;
        /// <summary>
        /// 树状结构配置
        /// </summary>
        public DevTreeConfig devTreeCfg;
        /// <summary>
        /// 登陆信息
        /// </summary>
        public LoginInfo loginInfo;
        /// <summary>
        /// 画质帧位配置
        /// </summary>
        public CodeFlow codeFlow;
        /// <summary>
        /// The constructor leaves the code-flow presets empty. Only SetDefault fills them.
        /// </summary>
        public FacConfig()
        {
            FormLayoutCfg = new FormLayoutConfig();
            exeConfig = new PartnerExeConfig();
            devTreeCfg = new DevTreeConfig();
            loginInfo = new LoginInfo();
            codeFlow = new CodeFlow();
            ShowLoginCfgUI = false;
        }
        public void SetDefault()
        {
            FormLayoutCfg.SetDefault();
            exeConfig.SetDefault();
            devTreeCfg.SetDefault();
            loginInfo.SetDefault();
            codeFlow.SetDefault();
            ShowLoginCfgUI = false;
        } 
    }

    public class CodeFlow : IConfig
    {
        public CodeFlow()
        {
            _Low = new List<CodeFlowItem>();
            _Middle = new List<CodeFlowItem>();
            _High = new List<CodeFlowItem>();
        }
        #region IConfig 成员
        private List<CodeFlowItem> _Low;
        /// <summary>
        /// This list has a getter only. XmlSerializer adds loaded items to the list made in the
        /// constructor instead of replacing it.
        /// </summary>
        public List<CodeFlowItem> Low
        {
            get { return _Low; }
        }
        private List<CodeFlowItem> _Middle;
        public List<CodeFlowItem> Middle
        {
            get { return _Middle; }
        }
        private List<CodeFlowItem> _High;
        public List<CodeFlowItem> High
        {
            get { return _High; }
        }
        #endregion

        #region IConfig 成员
        /// <summary>
        /// Replaces all three lists with new instances, so references taken earlier still hold the
        /// old items. Each tier has 13 rows in ascending code rate. The frame rates are the same in
        /// every tier (1, 1, 1, 2, 2, 3, 4, 5, 7, 10, 13, 15, 20); only the code rates differ.
        /// </summary>
        public void SetDefault()
        {
            _Low = new List<CodeFlowItem>();
            _Middle = new List<CodeFlowItem>();
            _High = new List<CodeFlowItem>();
            // The first row of each tier has PicLevel 4 and GOF 10. Every other row has PicLevel 0
            // and GOF = 5 × FrameRate; for example, (96, 10, 0, 50).
            _Low.Add(new CodeFlowItem(16, 1, 4,10));
            _Low.Add(new CodeFlowItem(24, 1, 0,5));
            _Low.Add(new CodeFlowItem(32, 1, 0,5));
            _Low.Add(new CodeFlowItem(40, 2, 0,10));
            _Low.Add(new CodeFlowItem(48, 2, 0,10));
            _Low.Add(new CodeFlowItem(56, 3, 0,15));
            _Low.Add(new CodeFlowItem(64, 4, 0,20));
            _Low.Add(new CodeFlowItem(72, 5, 0,25));
            _Low.Add(new CodeFlowItem(80, 7, 0,35));
            _Low.Add(new CodeFlowItem(96, 10, 0,50));
            _Low.Add(new CodeFlowItem(128, 13, 0,65));
            _Low.Add(new CodeFlowItem(160, 15, 0,75));
            _Low.Add(new CodeFlowItem(200, 20, 0,100));
            _Middle.Add(new CodeFlowItem(24, 1, 4,10));
            _Middle.Add(new CodeFlowItem(32, 1, 0,5));
            _Middle.Add(new CodeFlowItem(40, 1, 0,5));
            _Middle.Add(new CodeFlowItem(48, 2, 0,10));
            _Middle.Add(new CodeFlowItem(56, 2, 0,10));
            _Middle.Add(new CodeFlowItem(64, 3, 0,15));
            _Middle.Add(new CodeFlowItem(72, 4, 0,20));
            _Middle.Add(new CodeFlowItem(80, 5, 0,25));
            _Middle.Add(new CodeFlowItem(96, 7, 0,35));
            _Middle.Add(new CodeFlowItem(120, 10, 0,50));
            _Middle.Add(new CodeFlowItem(136, 13, 0,65));
            _Middle.Add(new CodeFlowItem(172, 15, 0,75));
            _Middle.Add(new CodeFlowItem(210, 20, 0,100));
            _High.Add(new CodeFlowItem(24, 1, 4,10));
            _High.Add(new CodeFlowItem(32, 1, 0,5));
            _High.Add(new CodeFlowItem(48, 1, 0,5));
            _High.Add(new CodeFlowItem(56, 2, 0,10));
            _High.Add(new CodeFlowItem(64, 2, 0,10));
            _High.Add(new CodeFlowItem(80, 3, 0,15));
            _High.Add(new CodeFlowItem(96, 4, 0,20));
            _High.Add(new CodeFlowItem(112, 5, 0,25));
            _High.Add(new CodeFlowItem(128, 7, 0,35));
            _High.Add(new CodeFlowItem(160, 10, 0,50));
            _High.Add(new CodeFlowItem(176, 13, 0,65));
            _High.Add(new CodeFlowItem(200, 15, 0,75));
            _High.Add(new CodeFlowItem(280, 20, 0,100));
        }

        #endregion
    }
    public class CodeFlowItem:IConfig
    {
        /// <summary>
        /// Each value is stored as an XML attribute on the item's element.
        /// </summary>
        [XmlAttribute]
        public int CodeRate;
        [XmlAttribute]
        public int FrameRate;
        [XmlAttribute]
        public int PicLevel;
        [XmlAttribute]
        public int GOF;
        /// <summary>
        /// XmlSerializer needs this parameterless constructor.
        /// </summary>
        public CodeFlowItem()
        {
            CodeRate = 0;
            FrameRate = 0;
            PicLevel = 0;
            GOF = 0;
        }
        public CodeFlowItem(int codeRate, int frameRate, int picLev,int gof)
        {
            CodeRate = codeRate;
            FrameRate = frameRate;
            PicLevel = picLev;
            GOF = gof;
        }

        #region IConfig 成员

        public void SetDefault()
        {
            
        }

        #endregion
    }
}
