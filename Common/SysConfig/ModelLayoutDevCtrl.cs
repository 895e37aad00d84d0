namespace Common.SysConfig
{
    /// <summary>
    /// 终端控制
    /// </summary>
    public class ModelLayoutDevCtrl : ModelLayout
    { 
        /// <summary>
        /// 对讲tab可见
        /// </summary>
        public bool TabBrocastVisible;

        /// <summary>
        /// LEDtab可见
        /// </summary>
        public bool TabLEDVisible;

        /// <summary>
        /// 下发文字tab可见
        /// </summary>
        public bool TabTxtVisible;
        /// <summary>
        /// 绘制轨迹tab可见
        /// </summary>
        public bool TabMapLineVisible;

        /// <summary>
        /// 电磁锁设置tab可见
        /// </summary>
        public bool TabELockVisible;

        /// <summary>
        /// Device control shows only the left panel; all five tabs, including LED and lock
        /// settings, start visible.
        /// </summary>
        public ModelLayoutDevCtrl()
        {
            ShowBottom = false;
            ShowCtrlPnl = false;
            ShowGpsPnl = false;
            ShowLeftPnl = true;
            ShowPTZPnl = false;
            WidthLeftPnl = 300;
            HeightBottomPnl = 200;
            Visible = true;
            TabBrocastVisible = true;
            TabLEDVisible = true;
            TabTxtVisible = true;
            TabMapLineVisible = true;
            TabELockVisible = true;
        }

        /// <summary>
        /// Keep these assignments identical to the constructor so reset and fresh layouts agree.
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
            TabBrocastVisible = true;
            TabLEDVisible = true;
            TabTxtVisible = true;
            TabMapLineVisible = true;
            TabELockVisible = true;
        }

        /// <summary>
        /// No-op; fields keep their current values until Reset is called.
        /// </summary>
        public override void SetDefault() 
        { }
    }
}
