using Common.Data;

namespace LogManage
{
    internal struct SearchConfig
    {
        internal string sStartTime;
        internal string sEndTime;
        internal int nMainType;
        internal int nSubType;
        internal int LogEvent;
        internal Log_MainType LogType;
        internal bool bQueryAllDevices;
        internal bool CalculateLocal;
        internal int Interval;

        /// <summary>
        /// The argument is unused because a struct cannot declare a parameterless constructor here;
        /// default(SearchConfig) leaves types and Interval at 0.
        /// </summary>
        internal SearchConfig(string nul)
        {
            sStartTime = "";
            sEndTime = "";
            nMainType = -1;
            nSubType = -1;
            LogType = Log_MainType.LogType_Client;
            LogEvent = 0;
            CalculateLocal = false;
            bQueryAllDevices = false;
            Interval = 1;
        }
    }
}
