using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using Common.SysConfig;

namespace DeviceConfigInfo
{
    /// <summary>
    /// A vehicle's outward data from the OEM device list (DeviceListOEM.xml), written to the
    /// device info file with its GPS data.
    /// </summary>
    public class Device
    {
        [XmlAttribute] public string ID;
        [XmlAttribute] public string Area;
        [XmlAttribute] public string Company;
        [XmlAttribute] public string PlateNum;
        [XmlAttribute] public string CarColor;
        [XmlAttribute] public string CarType;
    }

    [XmlRoot("DeviceList")]
    public class DeviceList
    {
        [XmlElement("Device")]
        public List<Device> Devs = new List<Device>();
    }

    /// <summary>
    /// Reads the OEM device list; a missing or unreadable file gives false.
    /// </summary>
    public static class DeviceMng
    {
        public static DeviceList Devs = new DeviceList();

        public static bool LoadDevicList(string fileName)
        {
            if (!File.Exists(fileName))
            {
                return false;
            }
            try
            {
                Devs = ObjectXMLSerializer<DeviceList>.Load(fileName);
                return true;
            }
            catch (System.Exception)
            {
                return false;
            }
        }
    }
}
