using System.Runtime.InteropServices;
using Common.Data;
using Common.MessageBoxes;

namespace Common.SDKWrapper
{
    /// <summary>
    /// Fixed widths total 100 characters, or 100 bytes with the default ANSI charset. Longer values
    /// are cut to SizeConst - 1.
    /// </summary>
    public struct GpsInfoInFile//表头变量
    {
        /// <summary>
        /// 设备编号
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
        public string DevID;
        /// <summary>
        /// 公司名称
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
        public string company_name;
        /// <summary>
        /// 车牌号
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
        public string license_num;
        /// <summary>
        /// 驾驶员姓名
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
        public string driver_name;
        /// <summary>
        /// 车辆线路编号
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 10)]
        public string line_num;
        /// <summary>
        /// 保留位
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 10)]
        public string reserve;
    }
    public struct ReplayParam
    {
        /// <summary>
        /// Declared as a byte rather than bool, because bool marshals as a 4-byte BOOL by default.
        /// </summary>
        public byte bIsKeepLastFrame;
    }

}
