namespace Video
{
    /// <summary>
    /// Values are implicit from 0, so inserting a member renumbers those after it.
    /// </summary>
    internal enum cmdInternal :byte
    {
        /// <summary>
        /// 显示监控点在地图上的位置
        /// </summary>
        cmdShowLineOnMap,
        /// <summary>
        /// 显示所点击的监控点边上的点的位置
        /// </summary>
        cmdShowSidelineOnMap,
        cmdShowGpsTrack
    }
}
