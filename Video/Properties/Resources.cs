using System.Drawing;

namespace Video.Properties
{
    /// <summary>
    /// The player's image, a placeholder made in code: the play-log button's info mark is blank.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap info
        {
            get { return new Bitmap(14, 14); }
        }
    }
}
