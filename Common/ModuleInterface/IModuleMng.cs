using System;

namespace Common.ModuleInterface
{
    public interface IModuleMng
    {
        /// <summary>
        /// Delivers the command to the module chosen by mt.
        /// </summary>
        void SendCmd2Module(ModuleType mt, CmdEventArgs cmd);
    }

    public enum ModuleType : byte
    {
        /// <summary>
        /// GIS系统.
        /// </summary>
        mtMapGis = 0,
        /// <summary>
        /// 视频监控模块.
        /// </summary>
        mtVideo = 1,
        /// <summary>
        /// 日志管理模块.
        /// </summary>
        mtLogManage = 2,
        /// <summary>
        /// 历史模块.
        /// </summary>
        mtReplay = 3,
        /// <summary>
        /// 远程回放.
        /// </summary>
        mtRemotePlay = 4,
        /// <summary>
        /// 参数设置模块.
        /// </summary>
        mtParaSet = 5,
        /// <summary>
        /// 报警模块.
        /// </summary>
        mtAlarmMng = 6,
        /// <summary>
        /// 设备控制.
        /// </summary>
        mtDevCtrller = 7,
        /// <summary>
        /// 电视墙.
        /// </summary>
        mtVideoWall = 8,
        /// <summary>
        /// 公交车管理.
        /// </summary>
        mtBus = 9,
        /// <summary>
        /// 未定义.
        /// </summary>
        mtUnkown = 10,
    }

    /// <summary>
    /// Marks a module's entry object.
    /// </summary>
    public interface IModule
    {
    }
}
