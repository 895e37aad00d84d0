using Common;

namespace Alarm
{
    /// <summary>
    /// Filter from FrmQueryDevDetail. Null or None means the criterion is unset.
    /// </summary>
    class QueryCfg
    {
        public string DevGroupID = null;
        public DeviceState DevState = DeviceState.none;
        public string DevInfo = null;
        public string DevInfoDesc = null;
    }
}
