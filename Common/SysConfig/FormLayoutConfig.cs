using AppConfig;

namespace Common.SysConfig
{
    public class FormLayoutConfig : IConfig
    {
        public ModelLayoutDevCtrl DevCtrl;
        public ModelLayoutLog Log;
        public ModelLayoutMap Map;
        public ModelLayoutRealVideo Video;
        public ModelLayoutReplay Replay;
        public ModelLayoutSetting Setting;
        public ModelLayoutVideoWall VideoWall;
        public ModelLayoutBus Bus;
        /// <summary>
        /// 左侧面板宽度
        /// </summary>
        public int PnlLeftWith;
        /// <summary>
        /// 右侧下方面板高度
        /// </summary>
        public int PnlRightBottomHeight;
        public FormLayoutConfig()
        {
            this.DevCtrl = new ModelLayoutDevCtrl();
            this.Log = new ModelLayoutLog();
            this.Map = new ModelLayoutMap();
            this.Video = new ModelLayoutRealVideo();
            this.Replay = new ModelLayoutReplay();
            this.Setting = new ModelLayoutSetting();
            this.VideoWall = new ModelLayoutVideoWall();
            this.Bus = new ModelLayoutBus();
            this.PnlLeftWith = 300;
            this.PnlRightBottomHeight = 200;
        }
        /// <summary>
        /// Calls each section's Reset, except VideoWall, which gets SetDefault. Unlike SetDefault,
        /// this leaves Bus as it is.
        /// </summary>
        public void Reset()
        {
            this.DevCtrl.Reset();
            this.Log.Reset();
            this.Map.Reset();
            this.Video.Reset();
            this.Replay.Reset();
            this.Setting.Reset();
            this.VideoWall.SetDefault();
            this.PnlLeftWith = 300;
            this.PnlRightBottomHeight = 200;
        }

        #region IConfig 成员

        /// <summary>
        /// Video's SetDefault is empty, so this keeps its panel values. Only Reset restores them.
        /// </summary>
        public void SetDefault()
        {
            this.DevCtrl.SetDefault();
            this.Log.SetDefault();
            this.Map.SetDefault();
            this.Video.SetDefault();
            this.Replay.SetDefault();
            this.Setting.SetDefault();
            this.VideoWall.SetDefault();
            this.Bus.SetDefault();
            this.PnlLeftWith = 300;
            this.PnlRightBottomHeight = 200;
        }

        #endregion
    }

    /// <summary>
    /// Base class for the per-module layouts. Every subclass must supply SetDefault. All public
    /// fields are saved to XML.
    /// </summary>
    public abstract class ModelLayout : IConfig
    {
        /// <summary>
        /// 左侧面板可见
        /// </summary>
        public bool ShowLeftPnl;
        /// <summary>
        /// 经纬度面板可见
        /// </summary>
        public bool ShowGpsPnl;
        /// <summary>
        /// 下方面板可不可见
        /// </summary>
        public bool ShowBottom;
        /// <summary>
        /// 控制指令面板可外观
        /// </summary>
        public bool ShowCtrlPnl;
        /// <summary>
        /// 云台控制面板可见否
        /// </summary>
        public bool ShowPTZPnl;
        /// <summary>
        /// 左侧面板现实宽度
        /// </summary>
        public int WidthLeftPnl;
        /// <summary>
        /// 下方面板显示高度
        /// </summary>
        public int HeightBottomPnl;
        /// <summary>
        /// 可见否
        /// </summary>
        public bool Visible;
        /// <summary>
        /// 上次用户定义的标注可见否
        /// </summary>
        public bool LoadUserMarker;
        #region IConfig 成员

        public abstract void SetDefault();

        #endregion
    }

    public class ModelLayoutRealVideo : ModelLayout
    {
        /// <summary>
        /// All panels start visible, with the left panel at 300 and the bottom panel at 200. User
        /// markers are not loaded.
        /// </summary>
        public ModelLayoutRealVideo()
        {
            this.ShowBottom = true;
            this.ShowCtrlPnl = true;
            this.ShowGpsPnl = true;
            this.ShowLeftPnl = true;
            this.ShowPTZPnl = true;
            this.WidthLeftPnl = 300;
            this.HeightBottomPnl = 200;
            this.Visible = true;
            this.LoadUserMarker = false;
        }
        /// <summary>
        /// Restores the constructor values, except LoadUserMarker, which keeps its current value.
        /// </summary>
        public void Reset()
        {
            this.ShowBottom = true;
            this.ShowCtrlPnl = true;
            this.ShowGpsPnl = true;
            this.ShowLeftPnl = true;
            this.ShowPTZPnl = true;
            this.WidthLeftPnl = 300;
            this.HeightBottomPnl = 200;
            this.Visible = true;
        }

        #region ModelLayout 成员

        /// <summary>
        /// Empty, so the layout values come only from the constructor and Reset.
        /// </summary>
        public override void SetDefault()
        {
        }

        #endregion
    }
}
