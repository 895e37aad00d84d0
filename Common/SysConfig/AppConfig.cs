/*
 * Declares a config contract that can reset to defaults, plus a two-value serialization format.
 */
using System.Xml.Serialization;

namespace Common.SysConfig
{
    public interface IConfig
    {
        void SetDefault();
    }

    public enum SerializedFormat : byte
    {
        Binary,
        Document
    }
}
