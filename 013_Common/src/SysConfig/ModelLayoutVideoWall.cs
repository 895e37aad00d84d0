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
        }

        /// <summary>
        /// Restores only Visible; every other inherited field is left untouched.
        /// </summary>
        public override void SetDefault()
        {
            this.Visible = true;
        }
    }
}
