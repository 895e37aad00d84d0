using System.Drawing;

namespace Common.Properties
{
    /// <summary>
    /// Images of the shared layer (message box icons, map toolbar). The art is not part of the
    /// sources: each is a blank placeholder of the size the controls show.
    /// </summary>
    internal static class Resources
    {
        private static Bitmap Blank(int size)
        {
            return new Bitmap(size, size);
        }

        internal static Bitmap error { get { return Blank(32); } }
        internal static Bitmap info { get { return Blank(32); } }
        internal static Bitmap question { get { return Blank(32); } }
        internal static Bitmap warning { get { return Blank(32); } }
    }
}
