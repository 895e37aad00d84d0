namespace Common.SysConfig
{
    /// <summary>
    /// 车载终端界面布局
    /// </summary>
    public class ModelLayoutBus : ModelLayout
    {
        public ModelLayoutBus()
        {
            this.Visible = true;
        }

        /// <summary>
        /// 设置为默认布局
        /// </summary>
        public override void SetDefault()
        {
            // Only Visible is restored; the other inherited layout fields keep their values.
            this.Visible = true;
        }
    }
}
