using System;
using Common.Data;
using Common;

namespace Video.View
{
    /// <summary>
    /// Holds the player handle, result and channel node for a channel started playing in the
    /// background.
    /// </summary>
    class AsyncPlayArgs
    {
        internal IntPtr playerHandle;
        internal int nRet;
        internal ChannelTreeNode channelNode;
    }
}
