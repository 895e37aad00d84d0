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

        // The map toolbar (UCEMap).
        internal static Bitmap google { get { return Blank(16); } }
        internal static Bitmap baidu { get { return Blank(16); } }
        internal static Bitmap teltaTro { get { return Blank(16); } }
        internal static Bitmap clear { get { return Blank(16); } }
        internal static Bitmap refresh { get { return Blank(16); } }
        internal static Bitmap mapLine { get { return Blank(16); } }
        internal static Bitmap hand { get { return Blank(16); } }
        internal static Bitmap select { get { return Blank(16); } }
        internal static Bitmap zoomIn { get { return Blank(16); } }
        internal static Bitmap zoomOut { get { return Blank(16); } }
        internal static Bitmap ruler { get { return Blank(16); } }
        internal static Bitmap fullSrc { get { return Blank(16); } }
        internal static Bitmap _float { get { return Blank(16); } }
        internal static Bitmap capture { get { return Blank(16); } }
        internal static Bitmap folder { get { return Blank(16); } }
        internal static Bitmap printer { get { return Blank(16); } }
        internal static Bitmap list { get { return Blank(16); } }
    }
}
