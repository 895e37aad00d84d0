using System.Drawing;

namespace Framework.Properties
{
    /// <summary>
    /// Images of the main window's panels. The art is not part of the sources: blank placeholders.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap Lock { get { return new Bitmap(24, 24); } }
        internal static Bitmap UnLock { get { return new Bitmap(24, 24); } }
    }
}
