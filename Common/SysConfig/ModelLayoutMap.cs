namespace Common.SysConfig
{
    /// <summary>
    /// 地图布局
    /// </summary>
    public class ModelLayoutMap : ModelLayout
    { 
        /// <summary>
        /// R：仅机主视频； LT：上面是机主视频，下面是分机视频 ；L：分机视频
        /// </summary>
        public string VideoWinLayout;

        /// <summary>
        /// The constructor and Reset assign identical values; keep them in step so a reset map
        /// layout equals a new one.
        /// </summary>
        public ModelLayoutMap()
        {
            ShowBottom = true;
            ShowCtrlPnl = true;
            ShowGpsPnl = true;
            ShowLeftPnl = true;
            ShowPTZPnl = true;
            WidthLeftPnl = 300;
            HeightBottomPnl = 200;
            // R shows only the main unit's video, per the field comment.
            VideoWinLayout = "R";
            Visible = true;
            LoadUserMarker = false;
        }

        public void Reset()
        {
            ShowBottom = true;
            ShowCtrlPnl = true;
            ShowGpsPnl = true;
            ShowLeftPnl = true;
            ShowPTZPnl = true;
            WidthLeftPnl = 300;
            HeightBottomPnl = 200;
            VideoWinLayout = "R";
            Visible = true;
            LoadUserMarker = false;
        }

        /// <summary>
        /// SetDefault leaves every field as it is; Reset is what restores the defaults.
        /// </summary>
        public override void SetDefault() 
        { }
    }
}
