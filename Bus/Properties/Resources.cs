using System.Drawing;

namespace Bus.Properties
{
    /// <summary>
    /// The line view's images, placeholders made in code: the road strip is a plain grey bar and
    /// the bus marks of the road points are blank.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap line
        {
            get
            {
                Bitmap bmp = new Bitmap(8, 10);
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.Clear(Color.Gray);
                }
                return bmp;
            }
        }

        internal static Bitmap busLeft
        {
            get { return new Bitmap(16, 12); }
        }

        internal static Bitmap busRight
        {
            get { return new Bitmap(16, 12); }
        }
    }
}
