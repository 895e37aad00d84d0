using System.Xml.Serialization;

namespace Common.SysConfig
{
    /// <summary>
    /// 终端请求监听值
    /// </summary>
    public class DevRequestListen
    {
        /// <summary>
        /// 是否监听终端请求
        /// </summary>
        private bool _isListenMode = false;
        /// <summary>
        /// 是否正在发送监听指令
        /// </summary>
        private bool _isWorking = false;
        /// <summary>
        /// 是否自动接听终端请求
        /// </summary>
        private bool _autoPickUp = false;

        public bool IsListenMode
        {
            get { return _isListenMode; }
            set { _isListenMode = value; }
        }
        /// <summary>
        /// Not serialized, so after loading it is false until set at runtime; the other three
        /// values are saved.
        /// </summary>
        [XmlIgnore]
        public bool IsWorking
        {
            get { return _isWorking; }
            set { _isWorking = value; }
        }
        
        public bool AutoPickUp
        {
            get { return _autoPickUp; }
            set { _autoPickUp = value; }
        }

        /// <summary>
        /// Unsigned, so a negative delay cannot be stored; defaults to 5.
        /// </summary>
        private uint _autoDelaySeconds = 5;

        public uint AutoDelaySeconds
        {
            get { return _autoDelaySeconds; }
            set { _autoDelaySeconds = value; }
        }
    }
}
