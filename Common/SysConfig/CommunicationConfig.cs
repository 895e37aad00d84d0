namespace Common.SysConfig
{
    /// <summary>
    /// 通讯库中使用的一些参数
    /// </summary>
    public class CommunicationConfig:IConfig
    {
        /// <summary>
        /// 是否开启通讯超时侦测,默认为开启
        /// </summary>
        public bool bReceivedTimeoutControl = true;
        /// <summary>
        /// 系统级socket接受数据超时时间，单位：毫秒,默认为60s
        /// </summary>
        public int dwReceivedTimeOutMilliSecond = 60000;
        /// <summary>
        /// 是否允许发送心跳包，默认允许
        /// </summary>
        public bool bSendHeartBeat = true;
        /// <summary>
        /// 设置发送心跳包的时间间隔，默认为1s
        /// </summary>
        public int dwHeartBeatInterval = 1000;
        /// <summary>
        /// 接受数据缓冲区大小
        /// </summary>
        public int nRecvBufLen = 1024 * 128;
        /// <summary>
        /// 发送数据缓冲区大小
        /// </summary>
        public int nSendBufLen = 1024 * 16;

        #region IConfig 成员

        /// <summary>
        /// Restores every field to its initialiser value; keep the two sets of numbers equal.
        /// </summary>
        public void Reset()
        {
            bReceivedTimeoutControl = true;
            dwReceivedTimeOutMilliSecond = 60000;
            bSendHeartBeat = true;
            dwHeartBeatInterval = 1000;
            // 1024 * 128 * 1 = 131072, the same as the field initialiser; the send buffer is 1024
            // * 16 = 16384.
            nRecvBufLen = 1024 * 128 * 1;
            nSendBufLen = 1024 * 16;
        }

        public void SetDefault()
        { 
           
        }
        #endregion
    }
}
