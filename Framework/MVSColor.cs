using System.Drawing;
using Common.SysConfig;

namespace Framework
{
    /// <summary>
    /// Colours of the main window: Normal is the program's background (FacConfig.AppBC*), on
    /// which the device tree is drawn while it is not locked.
    /// </summary>
    internal static class MVSColor
    {
        internal static Color Normal
        {
            get { return Color.FromArgb(ConfigMng.FacConfig.AppBCR, ConfigMng.FacConfig.AppBCG, ConfigMng.FacConfig.AppBCB); }
        }
    }
}
