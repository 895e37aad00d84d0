/*
 * Loads and saves one object of type T through a file stream, using XmlSerializer unless the
 * Binary format is requested. The overloads without a format pass Document. Save creates the
 * target folder first, while Load opens the file read-only, so a missing file throws.
 */
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml.Serialization;

namespace Common.SysConfig
{
    /// <summary>
    /// Reads and writes one settings object of type T to a file: as an XML document
    /// (XmlSerializer) or in binary form (BinaryFormatter). Without a format, Document is used.
    /// </summary>
    public static class ObjectXMLSerializer<T> where T : class
    {
        public static T Load(string path)
        {
            return Load(path, AppConfig.SerializedFormat.Document);
        }

        /// <summary>
        /// Any format value other than Binary falls through to XmlSerializer, so Document and every
        /// other member read XML. The using block closes the stream even when deserialising or the
        /// cast to T throws.
        /// </summary>
        public static T Load(string path, AppConfig.SerializedFormat format)
        {
            using (FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read))
            {
                if (format == AppConfig.SerializedFormat.Binary)
                {
                    return (T)new BinaryFormatter().Deserialize(stream);
                }
                return (T)new XmlSerializer(typeof(T)).Deserialize(stream);
            }
        }

        public static void Save(T obj, string path)
        {
            Save(obj, path, AppConfig.SerializedFormat.Document);
        }

        public static void Save(T obj, string path, AppConfig.SerializedFormat format)
        {
            // GetFullPath first resolves a relative path against the current directory, so
            // GetDirectoryName still yields a folder for a bare file name such as "app.xml".
            string dir = Path.GetDirectoryName(Path.GetFullPath(path));
            if (!Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }
            // FileMode.Create truncates an existing file before writing, so a serializer exception
            // leaves it empty or partly written.
            using (FileStream stream = new FileStream(path, FileMode.Create, FileAccess.Write))
            {
                if (format == AppConfig.SerializedFormat.Binary)
                {
                    new BinaryFormatter().Serialize(stream, obj);
                }
                else
                {
                    new XmlSerializer(typeof(T)).Serialize(stream, obj);
                }
            }
        }
    }
}
