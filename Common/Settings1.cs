using System.Configuration;

namespace Common
{
    /// <summary>
    /// The user-scoped settings of the program (user.config), written from its callers
    /// (016 UCItemVideo, 017 VideoFileList and ToolBar).
    /// </summary>
    public sealed class Settings1 : ApplicationSettingsBase
    {
        private static readonly Settings1 _default = (Settings1)Synchronized(new Settings1());

        public static Settings1 Default
        {
            get { return _default; }
        }

        /// <summary>
        /// Whether a device's record files may be played while it is offline.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool OfflineVideoPlay
        {
            get { return (bool)this["OfflineVideoPlay"]; }
            set { this["OfflineVideoPlay"] = value; }
        }
    }
}
