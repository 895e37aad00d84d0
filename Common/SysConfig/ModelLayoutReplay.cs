namespace Common.SysConfig
{
    /// <summary>
    /// 回放布局
    /// </summary>
    public class ModelLayoutReplay : ModelLayout
    { 
        /// <summary>
        /// 视频标签显示
        /// </summary>
        public bool TabVideoVisible;

        /// <summary>
        /// 图片标签显示
        /// </summary>
        public bool TabImageVisible;

        /// <summary>
        /// GPS数据标签是否可见
        /// </summary>
        public bool TabGpsVisible;

        /// <summary>
        /// Unlike the log layout, replay shows every panel as well as the video, image and GPS
        /// tabs.
        /// </summary>
        public ModelLayoutReplay()
        {
            ShowBottom = true;
            ShowCtrlPnl = true;
            ShowGpsPnl = true;
            ShowLeftPnl = true;
            ShowPTZPnl = true;
            WidthLeftPnl = 300;
            HeightBottomPnl = 200;
            Visible = true;
            TabVideoVisible = true;
            TabImageVisible = true;
            TabGpsVisible = true;
        }

        /// <summary>
        /// Mirrors the constructor; any default changed there must be changed here too.
        /// </summary>
        public void Reset()
        { 
            ShowBottom = true;
            ShowCtrlPnl = true;
            ShowGpsPnl = true;
            ShowLeftPnl = true;
            ShowPTZPnl = true;
            WidthLeftPnl = 300;
            HeightBottomPnl = 200;
            Visible = true;
            TabVideoVisible = true;
            TabImageVisible = true;
            TabGpsVisible = true;
        }

        /// <summary>
        /// Leaves all fields unchanged.
        /// </summary>
        public override void SetDefault() 
        { }

    }
    
    
    
}
