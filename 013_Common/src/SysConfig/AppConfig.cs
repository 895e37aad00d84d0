using System.Xml.Serialization;

namespace Common.SysConfig
{
    public interface IConfig
    {
        void SetDefault();
    }

    public enum GPSExportMode
    {
        /// <summary>
        /// The values are explicit, so reordering the members keeps them stable.
        /// </summary>
        Device = 0,
        Time = 1
    }
    public enum SerializedFormat : byte
    {
        Binary,
        Document
    }
}
