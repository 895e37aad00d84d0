namespace Common.SysConfig
{
    /// <summary>
    /// 日志布局
    /// </summary>
    public class ModelLayoutLog : ModelLayout
    { 
        /// <summary>
        /// 日志标签是否可见
        /// </summary>
        public bool TabLogVisible;

        /// <summary>
        /// 双向里程标签是否可见
        /// </summary>
        public bool TabFlowVisible;

        /// <summary>
        /// 月志标签是否可见
        /// </summary>
        public bool TabMonthLogVisible;

        /// <summary>
        /// 设备信息标签是否可见
        /// </summary>
        public bool TabVehicleInfoVisible;
        /// <summary>
        /// 车载录像机标签是否可见
        /// </summary>
        public bool TabOdometerVisible;

        /// <summary>
        /// 驾驶员标签是否可见
        /// </summary>
        public bool TabDrivingVisible;


        /// <summary>
        /// The log layout starts with only the left panel shown and every tab visible; the bottom,
        /// control, GPS and PTZ panels are hidden.
        /// </summary>
        public ModelLayoutLog()
        {
            ShowBottom = false;
            ShowCtrlPnl = false;
            ShowGpsPnl = false;
            ShowLeftPnl = true;
            ShowPTZPnl = false;
            WidthLeftPnl = 300;
            HeightBottomPnl = 200;
            Visible = true;
            TabLogVisible = true;
            TabFlowVisible = true;
            TabMonthLogVisible = true;
            TabVehicleInfoVisible = true;
            TabOdometerVisible = true;
            TabDrivingVisible = true;
        }

        /// <summary>
        /// Must match the constructor's values field for field, or a reset log layout differs from
        /// a new one.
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
            TabLogVisible = true;
            TabFlowVisible = true;
            TabMonthLogVisible = true;
            TabVehicleInfoVisible = true;
            TabOdometerVisible = true;
            TabDrivingVisible = true;
        }

        /// <summary>
        /// Empty: SetDefault does not touch any field; use Reset to restore them.
        /// </summary>
        public override void SetDefault() { }
    }
}
