namespace Common.Data
{
    // The tree nodes keep their object in Tag, where the search, the sorting and Clone (which
    // makes the node through the parameterless constructor and copies Tag) find it.

    /// <summary>
    /// Tree node of one device; it can be played (all its channels).
    /// </summary>
    public class DeviceTreeNode : BaseTreeNode
    {
        public DeviceTreeNode() : this("")
        {
        }

        public DeviceTreeNode(string sText) : base(sText)
        {
            NodeType = NodeType.Device;
        }

        public override bool bCanPlay
        {
            get { return true; }
        }

        public Device RelevantObj
        {
            get { return Tag as Device; }
            set { Tag = value; }
        }
    }

    /// <summary>
    /// Tree node of one channel of a device; it can be played.
    /// </summary>
    public class ChannelTreeNode : BaseTreeNode
    {
        private IVideoPlayer _player;

        public ChannelTreeNode() : this("")
        {
        }

        public ChannelTreeNode(string sText) : base(sText)
        {
            NodeType = NodeType.CH;
        }

        public ChannelInfo RelevantObj
        {
            get { return Tag as ChannelInfo; }
            set { Tag = value; }
        }

        public string sDeviceID
        {
            get { return RelevantObj == null || RelevantObj.Device == null ? "" : RelevantObj.Device.ID; }
        }

        public int nChannelID
        {
            get { return RelevantObj == null ? 0 : RelevantObj.ID; }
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
        public DeviceGroupTreeNode() : this("")
        {
        }

        public DeviceGroupTreeNode(string sText) : base(sText)
        {
            NodeType = NodeType.DeviceGroup;
        }

        public DeviceGroup RelevantObj
        {
            get { return Tag as DeviceGroup; }
            set { Tag = value; }
        }
    }
}
