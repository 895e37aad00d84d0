using Common.Data;
using Common;
using Communicate;
using AppConfig;

namespace Video.View
{
    #region 枚举类型

    /// <summary>
    /// 播放视频方式
    /// </summary>
    public enum PlayMode : byte
    {
        /// <summary>
        /// 实时视频
        /// </summary>
        RealVideo = 0,
        /// <summary>
        /// 成像机制视频
        /// </summary>
        TelTimeVideo = 1,
        /// <summary>
        /// 本地视频
        /// </summary>
        LoclaVideo = 2,
        /// <summary>
        /// 轮巡显示实时视频
        /// </summary>
        RealLoopPlay = 3,
        /// <summary>
        /// None
        /// </summary>
        None = 4
    }

    /// <summary>
    /// Player window layouts: several rows, or a single row placed horizontally or vertically. Each
    /// value is set explicitly and stored in a byte, so reordering the members leaves their numbers
    /// unchanged.
    /// </summary>
    public enum PlayerLayoutStyle : byte
    {
        /// <summary>
        /// 多行显示窗口
        /// </summary>
        Mode_MultileLine = 0,
        /// <summary>
        /// 一行窗口(水平放置)
        /// </summary>
        Mode_OneLineHor = 1,
        /// <summary>
        /// 一行窗口(垂直放置)
        /// </summary>
        Mode_OneLineVert = 2
    }

    #endregion

    #region 公开的委托

    /// <summary>
    /// 窗口选择了活动状态
    /// </summary>
    public delegate void SelectPlayerChangedEventHandler(object sender, Player selPlayer);

    #endregion
}
