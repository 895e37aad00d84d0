namespace Common.Data
{
    /// <summary>
    /// Tree node of one device. RelevantObj is also kept in Tag, where the search and the
    /// sorting read it.
    /// </summary>
    public class DeviceTreeNode : BaseTreeNode
    {
        private Device _device;

        public DeviceTreeNode(string sText) : base(sText)
        {
            NodeType = NodeType.Device;
        }

        public Device RelevantObj
        {
            get { return _device; }
            set { _device = value; Tag = value; }
        }
    }

    /// <summary>
    /// Tree node of one channel of a device; it can be played.
    /// </summary>
    public class ChannelTreeNode : BaseTreeNode
    {
        private ChannelInfo _channel;
        private IVideoPlayer _player;

        public ChannelTreeNode(string sText) : base(sText)
        {
            NodeType = NodeType.CH;
        }

        public ChannelInfo RelevantObj
        {
            get { return _channel; }
            set { _channel = value; Tag = value; }
        }

        public string sDeviceID
        {
            get { return _channel == null || _channel.Device == null ? "" : _channel.Device.ID; }
        }

        public int nChannelID
        {
            get { return _channel == null ? 0 : _channel.ID; }
        }

        public override bool bCanPlay
        {
            get { return true; }
        }

        public override IVideoPlayer Player
        {
            get { return _player; }
            set { _player = value; }
        }
    }

    /// <summary>
    /// Tree node of a device group, or of a root (all, online, overspeed, alarm ...).
    /// </summary>
    public class DeviceGroupTreeNode : BaseTreeNode
    {
        private DeviceGroup _group;

        public DeviceGroupTreeNode(string sText) : base(sText)
        {
            NodeType = NodeType.DeviceGroup;
        }

        public DeviceGroup RelevantObj
        {
            get { return _group; }
            set { _group = value; Tag = value; }
        }
    }
}
