namespace Common.SysConfig
{
    /// <summary>
    /// 车载一体机界面布局
    /// </summary>
    public class ModelLayoutVideoWall : ModelLayout
    { 
        public ModelLayoutVideoWall()
        {
            this.Visible = true;
            // The wall takes its channels by drag from the device tree in the left panel.
            this.ShowLeftPnl = true;
        }

        /// <summary>
        /// Restores Visible and the left panel; every other inherited field is left untouched.
        /// </summary>
        public override void SetDefault()
        {
            this.Visible = true;
            this.ShowLeftPnl = true;
        }
    }
}
