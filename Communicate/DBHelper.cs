using System.Runtime.InteropServices;


namespace Communicate
{
    /// <summary>
    /// 数据库查询项目枚举
    /// </summary>
    public enum Bus_DBQueryType
    {
        Driver=0,
        Worker=1,
        Vehicle=2,
        Line=3,
        SMS=4,
        StationReport=5,
        Shedule=6,
        Peccancy=7, 
        SMSReport=8,
        TranCmd=9,
        /// <summary>
        /// Values 10 and 11 are skipped, so VehicleEx and Station have fixed values of 12 and 13.
        /// </summary>
        VehicleEx=12,
        Station=13,
    }

    /// <summary>
    /// Field order and the ByValTStr sizes fix the marshaled layout. Each string carries at most
    /// SizeConst minus one characters, because the last byte holds the terminator.
    /// </summary>
    public struct Bus_TranCommand
    {
        public int nVehicleID;
        public int nLineID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string szDriverID;
        public int nDeviceID;
        public int nCommandType;
        public int nAnswerType;
        public byte cShowPos;
        public byte cAudioType;
        public byte cShowCount;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 200)]
        public string szCommandText;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 27)]
        public string szLogTime;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string szControllerID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 200)]
        public string szNote;
        public int nMsgID;
    }

    public struct Bus_TranCommand_Answer
    {
        public Bus_TranCommand stTranCommand;
        public int nRet;
    }
}
