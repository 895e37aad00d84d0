using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Common
{
    /// <summary>
    /// These classes are stored with XML serialization; fields marked XmlAttribute become
    /// attributes of the element.
    /// </summary>
    [Serializable]
    public class LatLng
    {
        [XmlAttribute]
        public double Lat;
        [XmlAttribute]
        public double Lng;
    }

    [Serializable]
    public class MapMarker
    {
        [XmlAttribute]
        public string ID;
        [XmlAttribute]
        public double Lat;
        [XmlAttribute]
        public double Lng;
        [XmlAttribute]
        public string Text;
        [XmlAttribute]
        public string IconFile;
        /// <summary>
        /// New markers default to 32 by 32.
        /// </summary>
        private int _sizeX = 32;
        private int _sizeY = 32;
        [XmlAttribute]
        public string Description;
        /// <summary>
        /// String fields start empty rather than null after construction.
        /// </summary>
        public MapMarker()
        {
            Text = string.Empty;
            IconFile = string.Empty;
            Description = string.Empty;
        }

        [XmlAttribute]
        public int SizeX
        {
            // The getter clamps as well, so a stored value outside 5 to 512 still comes back in
            // range.
            get
            {
                if (_sizeX < 5)
                {
                    _sizeX = 5;
                }
                else if (_sizeX > 512)
                {
                    _sizeX = 512;
                }

                return _sizeX;
            }
            set
            {
                // Values are clamped to 5 to 512, so 3 becomes 5, 1000 becomes 512, and 64 stays
                // 64.
                if (value < 5)
                {
                    _sizeX = 5;
                }
                else if (value > 512)
                {
                    _sizeX = 512;
                }
                else
                {
                    _sizeX = value;
                }
            }
        }

        [XmlAttribute]
        public int SizeY
        {
            get
            {
                if (_sizeY < 5)
                {
                    _sizeY = 5;
                }
                else if (_sizeY > 512)
                {
                    _sizeY = 512;
                }

                return _sizeY;
            }
            set
            {
                if (value < 5)
                {
                    _sizeY = 5;
                }
                else if (value > 512)
                {
                    _sizeY = 512;
                }
                else
                {
                    _sizeY = value;
                }
            }
        }
    }

    [Serializable]
    public class MapMarkerList
    {
        /// <summary>
        /// The markers are written as child elements of the list.
        /// </summary>
        public List<MapMarker> Items;
        [XmlAttribute]
        public string ID;
        [XmlAttribute]
        public string FileName;
        /// <summary>
        /// The loaders overwrite this with the file's full path after each load, and saving sets it
        /// to the path written.
        /// </summary>
        [NonSerialized]
        public string FullName;
        [XmlAttribute]
        public bool Enable;

        public MapMarkerList()
        {
            Items = new List<MapMarker>();
            ID = string.Empty;
            FileName = string.Empty;
            FullName = string.Empty;
        }
    }

    [Serializable]
    public class Line
    {
        public List<LatLng> Items;      //用于画线的点集
        [XmlAttribute]
        public string ID;               //ID
        [XmlAttribute]
        public LineType Type;           //线型
        [XmlAttribute]
        public string FileName;         //文件名
        [NonSerialized]
        public string FullName;         //全路径文件名
        [XmlAttribute]
        public long Length;             //长度，单位M
        [XmlAttribute]
        public int Radius;              //辐射范围
        [XmlAttribute]
        public bool Enable;             //激活状态
        [XmlAttribute]
        public int IndexOnDev;          //序号(在硬件上的的触发序号)
        [XmlAttribute]
        public int TriggerMode;         //模式
        [XmlAttribute]
        public bool OriginalGPSData;    //是否是原始数据

        public Line()
        {
            Items = new List<LatLng>();
            ID = string.Empty;
            FileName = string.Empty;

            Type = LineType.None;
            FullName = string.Empty;

            // A new line starts enabled, with type None and no points.
            Enable = true;
        }
    }
}
