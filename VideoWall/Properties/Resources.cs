using System.Drawing;

namespace VideoWall.Properties
{
    /// <summary>
    /// The wall tile backgrounds (running, stopped). The art is not part of the sources: each is a
    /// blank placeholder.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap wallCell { get { return new Bitmap(64, 64); } }
        internal static Bitmap wallCellDis { get { return new Bitmap(64, 64); } }
    }
}
