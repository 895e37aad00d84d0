using System;
using DevComponents.DotNetBar;

namespace LogManage
{
    internal delegate void CmdExecute(Object sender,ArgCmdInternal arg);

    /// <summary>
    /// Byte-backed, so values must stay within 0 to 255. Each value is set explicitly, so
    /// renumbering one changes which command any stored or compared byte denotes.
    /// </summary>
    enum cmdInternal : byte
    {
        /// <summary>
        /// 查询流量
        /// </summary>
        cmdQueryFlow = 0x00,
       
        /// <summary>
        /// 查询日志
        /// </summary>
        cmdQueryLog = 0x01,

        /// <summary>
        /// 终端设备SIM卡信息
        /// </summary>
        cmdQueryGetVehicleInfo = 0x02,

        /// <summary>
        /// 月统计查询
        /// </summary>
        cmdQueryMonthlyLog=0x03,

        /// <summary>
        /// 查询取消
        /// </summary>
        cmdQueryCancel = 0x04,

        /// <summary>
        /// 查询远程里程
        /// </summary>
        cmdQueryOdometer = 0x05,

        /// <summary>
        /// 查询远程里程取消
        /// </summary>
        cmdQueryOdometerCancel = 0x06,

        /// <summary>
        /// 正常模式
        /// </summary>
        cmdNormal = 0x07
        

    }
}
