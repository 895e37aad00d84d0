namespace Common
{
    #region 枚举
    /// <summary>
    /// Byte codes, not flags: 0 is none and 3 is unused. Read bitwise, 5 would look like
    /// online_speedout | online_normal.
    /// </summary>
    public enum DeviceState : byte
    {
        online_normal = 1,
        offline = 2,
        online_speedout = 4,
        state_speedNormal = 5,
        online_lowspeed = 6,
        online_speedoutGD = 7,
        online_speedoutGS = 8,
        online_lowspeedGD = 9,
        online_lowspeedGS = 10,
        none = 0
    }

    public enum MapType : byte
    {
        GoogleMap = 0,
        TeltaTro = 1,
        BaiduMap = 2,
        /// <summary>
        /// Null takes the next implicit value, 3; a map type inserted before it would shift it.
        /// </summary>
        Null
    }

    public enum VelUnit
    {
        KMH = 0,
        MH = 1,
    }

    public enum eFilePlayCtrlCmd : byte
    {
        Cmd_FastForward = 0,     //快进
        Cmd_FastBack = 1,        //快退
        Cmd_NormalSpeed = 2,     //正常速度
        Cmd_Pause = 3,           //暂停
        Cmd_Stop = 4,            //停止
        Cmd_Play = 5,            //播放
        Cmd_Resume = 6,          //恢复
        Cmd_AdustPrg = 7,        //调整回放进度
    }

    /// <summary> 地图模式 </summary>
    public enum eMapMode : byte
    {
        /// <summary> 单车模式 </summary>
        Mode_SingleVehicle = 0,
        /// <summary> 多车模式 </summary>
        Mode_MultipleVehicle = 1
    }
    #endregion
}
