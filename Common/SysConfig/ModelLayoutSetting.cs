namespace Common.SysConfig
{
    /// <summary>
    /// 系统设置
    /// </summary>
    public class ModelLayoutSetting : ModelLayout
    { 
        /// <summary>
        /// 常规设置TAB可用
        /// </summary>
        public bool TabNormalVisible;

        /// <summary>
        /// 报警动作TAB可见
        /// </summary>
        public bool TabAlarmActionVisible;

        /// <summary>
        /// 默认地图TAB可见
        /// </summary>
        public bool TabMapVisible;

        /// <summary>
        /// The settings page shows only the left panel, 300 wide, with its three tabs visible.
        /// </summary>
        public ModelLayoutSetting()
        {
            ShowBottom = false;
            ShowCtrlPnl = false;
            ShowGpsPnl = false;
            ShowLeftPnl = true;
            ShowPTZPnl = false;
            WidthLeftPnl = 300;
            HeightBottomPnl = 200;
            Visible = true;
            TabNormalVisible = true;
            TabAlarmActionVisible = true;
            TabMapVisible = true;
        }

        /// <summary>
        /// Same values as the constructor; update both places together.
        /// </summary>
        public void Reset()
        {
            ShowBottom = false;
            ShowCtrlPnl = false;
            ShowGpsPnl = false;
            ShowLeftPnl = true;
            ShowPTZPnl = false;
            WidthLeftPnl = 300;
            HeightBottomPnl = 200;
            Visible = true;
            TabNormalVisible = true;
            TabAlarmActionVisible = true;
            TabMapVisible = true;
        }

        /// <summary>
        /// Does nothing; only Reset restores the defaults above.
        /// </summary>
        public override void SetDefault() 
        { }
    }
    
    
    
}
