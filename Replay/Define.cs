using System;

namespace Replay
{
    /// <summary>
    /// Only the first value is fixed at 0 and the rest count up from it, so inserting a member
    /// shifts every later value. The byte base allows at most 256 members.
    /// </summary>
    enum cmdInternal : byte
    {
        cmdVideoQuery = 0,       //开始视频文件服务器查询
        cmdCancelDownload,       //取消下载
        cmdVideoDownload,        //开始视频文件服务器下载
        cmdreportDownLoadErr,    //下载任务出错
        cmdSearchLocalVideoFile,    //开始本地视频文件查询
        cmdSearchLocalVideoFileCancel, //取消本地视频文件查询
        cmdPlayVideoFile,     //开始播放本地视频
        cmdStopPlayVideoFile,    //停止播放本地视频
        cmdGPSTackQuery,     //开始GPS轨迹查询
        cmdGPSTackDownload,   //开始GPS轨迹下载
        cmdGPSTackCancelDownload,   //取消GPS轨迹下载
        cmdGPSTackLocalSearch,   //开始GPS轨迹本地查询
        cmdGPSTackLocalSearchCancel,  //取消GPS轨迹本地查询
        cmdGPSTackPlay,      //GPS轨迹播放
        cmdGPSTackPause,     //GPS轨迹播放暂停
        cmdGPSTackResume,    //GPS轨迹播放继续
        cmdGPSTackStop,       //GPS轨迹播放停止
        cmdGPSTrackSetSpeed,  //GPS轨迹速度变化
        cmdGPSTrackSetPrg,    //GPS轨迹进度条变化
        cmdGPSTrackGetTime,   //获取GPS轨迹时间
        cmdGPSTrackCheckPlayState,   //GPS轨迹播放状态检查
  
        cmdCancelQuery,       //取消服务器查询
        cmdUpdateDownloadProgress,    //更新进度
        cmdParamChanged,      //配置发生了变化
        cmdStartTelReplay,    //调度监听
        cmdStopTelReplay,     //停止调度监听
        cmdStartTimeVedioDownload,    //开始时间段视频下载
        cmdStopTimeVedioDownload,     //停止时间段视频下载
        cmdTimeVideoDownloadFinished,   //下载时间段视频结束
        cmdUpdateTimeVideoDownloadProgress,  //更新进度
        cmdImageQuery,   //开始关键帧文件服务器查询
        cmdImageQueryCancel,  //终止关键帧文件查询
        cmdImageDownload,   //下载关键帧
        cmdImageDownloadCancel,  //取消关键帧下载
        cmdImageLocalSearch,     //开始关键帧本地查询
        cmdImageLocalSearchCancel,   //取消关键帧本地查询
        cmdOpenSound,        //开启声音
        cmdCloseSound,       //关闭声音
        cmdShowGPXOnMap,    //在地图中显示GPX文件
        cmdShowLineOnMap,   //在地图中显示车辆轨迹
        cmdShowSidelineOnMap,  //在地图中显示路邻
        /// <summary>
        /// cmdNull is the last member, so members added after it leave existing values unchanged.
        /// </summary>
        cmdNull
    }

    /// <summary>
    /// An unset value defaults to DeviceAll.
    /// </summary>
    enum eVideoType : byte
    {
        DeviceAll,
        ServerAll,
        ServerWifi,
        Local
    }

    enum eOperationType : byte
    {
        /// <summary>
        /// An unset value defaults to Null.
        /// </summary>
        Null,
        DownloadVideo,
        DownloadWifiVideo,
        QueryVideo,
        LocalSearch
    }

    /// <summary>
    /// Handler signature for the internal commands above.
    /// </summary>
    internal delegate void CmdExecute(System.Object sender, ArgCmdInternal arg);
}
