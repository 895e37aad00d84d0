using Communicate;

namespace Common.SysConfig
{
    public class LEDControlConfig:IConfig
    {
        public int OpenCOMOvertime = 10000;
        public int SendDataToCOMOvertime = 10000;
        public int DelayAfterCOMClosed = 5000;
        public int SpaceBetweenCMD = 2000;

        /// <summary>
        /// Starts at the enum's zero value.
        /// </summary>
        private MVS_LEDProtocol_ProtocolType _LEDProtocol = default(MVS_LEDProtocol_ProtocolType);

        public Communicate.MVS_LEDProtocol_ProtocolType LEDProtocol
        {
            get { return _LEDProtocol; }
            set { _LEDProtocol = value; }
        }
        #region IConfig 成员

        /// <summary>
        /// Restores the four serial timings to their field initialisers; LEDProtocol is not
        /// touched.
        /// </summary>
        public void Reset()
        {
            OpenCOMOvertime = 10000 ;
            DelayAfterCOMClosed = 5000;
            SendDataToCOMOvertime = 10000;
            SpaceBetweenCMD = 2000;
        }

        public void SetDefault()
        { 
           
        }
        #endregion

        
    }
    
}
