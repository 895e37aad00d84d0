using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace RePlay.Properties
{
    /// <summary>
    /// The replay part's images: the busy animation of the export dialog is the program's
    /// running.gif (Resources/Images).
    /// </summary>
    internal static class Resources
    {
        internal static Image labelDoing_Image
        {
            get
            {
                string gif = Path.Combine(Application.StartupPath, Path.Combine("Resources", Path.Combine("Images", "running.gif")));
                return File.Exists(gif) ? Image.FromFile(gif) : null;
            }
        }
    }
}
