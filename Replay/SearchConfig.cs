using System;
using System.Windows.Forms;
using Common.Data;

namespace Replay
{
    // 录像检索数据
    class SearchConfig
    {
        // 检索起始时间
        internal string sStartTime;

        // 检索结束时间
        internal string sEndTime;

        // 录像保存路径
        internal string sSavePath;

        // 录像源类型
        internal RecordSourceType RecordSourceType;

        // 录像类型
        internal RecordType RecordType;

        //视频类型
        internal bool bIsServerVideo;

        // 关键帧
        internal bool bIFrame;        

        /// <summary>
        /// Defaults are empty times and save path, source Other and not server video. bIFrame keeps
        /// its field default of false.
        /// </summary>
        internal SearchConfig()
        {
            sStartTime = "";
            sEndTime = "";
            sSavePath = "";
            RecordSourceType = RecordSourceType.Other;
            // default(RecordType) is the enum value zero, whichever member that is.
            RecordType = default(RecordType);
            bIsServerVideo = false;
        }
    }

    /// <summary>
    /// 线程传递参数类
    /// 用于定义各种操作事件 及 操作事件参数数据
    /// </summary>
    class ArgCmdInternal
    {
        //操作事件
        internal cmdInternal eCmd;

        //cmd事件相关的数据
        internal Object cmdData;

        //检索消息时的附加参数
        internal Object cmdDataEx;
    }
}
