using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.IO;

namespace GpsTrackAnalyser
{
    /// <summary>
    /// GPS轨迹数据结构
    /// </summary>
    public class GpsTrack
    {
        //成员变量
        List<GPSNodeEX> _nodes;
        public GPSTrackInfo GeneralInfo;
        double _mileage;

        //初始化
        public GpsTrack()
        {
            _nodes = new List<GPSNodeEX>();
            GeneralInfo = new GPSTrackInfo();
        }
               
        //外部调用接口
        public List<GPSNodeEX> Nodes
        {
            get { return _nodes; }
        }

        /// <summary>
        /// 解析数据
        /// </summary>
        /// <param name="gpsFile"></param>
        /// <returns></returns>
        public bool Init(string gpsFile)
        {
            // A fresh list and a zero total stop a repeated Init from adding to the previous
            // track. GeneralInfo is not reset; it changes only when the header read returns bytes.
            _nodes = new List<GPSNodeEX>();
            _mileage = 0.0;

            //检测数据文件有效性
            if (!File.Exists(gpsFile))
                throw new FileNotFoundException();

            FileStream fstr = null;
            BinaryReader br = null;

            try
            {
                fstr = new FileStream(gpsFile, FileMode.Open, FileAccess.Read);
                br = new BinaryReader(fstr);

                //解析文件头
                int headerSize = Marshal.SizeOf(typeof(GPSTrackInfo));
                // Record sizes come from the marshalled struct layouts, so the file must match
                // them byte for byte.
                int nodeSize = Marshal.SizeOf(typeof(GPSNode));

                byte[] header = new byte[headerSize];
                byte[] node = new byte[nodeSize];

                if (br.Read(header, 0, headerSize) > 0)
                {
                    IntPtr pHeader = Marshal.AllocHGlobal(headerSize);
                    Marshal.Copy(header, 0, pHeader, headerSize);
                    GeneralInfo = (GPSTrackInfo)Marshal.PtrToStructure(pHeader,
                            typeof(GPSTrackInfo));
                    Marshal.FreeHGlobal(pHeader);
                }

                //解析GPS点
                IntPtr pNode = Marshal.AllocHGlobal(nodeSize);
                GPSNode nd;
                GPSNodeEX nd_ex;
                // Reads fixed-size samples until end of file, reusing one unmanaged buffer. A
                // partial record at the end (a cut-off file) is not a sample and is dropped.
                while (br.Read(node, 0, nodeSize) == nodeSize)
                {
                    Marshal.Copy(node, 0, pNode, nodeSize);
                    nd = (GPSNode)Marshal.PtrToStructure(pNode, typeof(GPSNode));
                    nd_ex = new GPSNodeEX();
                    nd_ex.Node = nd;
                    _nodes.Add(nd_ex);
                }
                Marshal.FreeHGlobal(pNode);

                //解算公里数
                double dist = 0;
                for (int i = 0; i < _nodes.Count - 1; i++)
                {
                    // Only the start point of each step must have Valid == 1.
                    if (_nodes[i].Node.BaseInfo.Valid == 1)
                    {
                        dist = GetDistance(_nodes[i].Node.BaseInfo.Lat, 
                            _nodes[i].Node.BaseInfo.Lng, 
                            _nodes[i + 1].Node.BaseInfo.Lat,
                            _nodes[i + 1].Node.BaseInfo.Lng);

                        // Steps of 55 m or more add nothing, and that node's Mileage stays 0, as
                        // the first node's always does.
                        if (dist < 55)
                        {
                            _mileage += dist;
                            _nodes[i + 1].Mileage = _mileage;
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (br != null)
                    br.Close();
                if (fstr != null)
                    fstr.Close();
            }
        }

        private static double GetDistance(double lat1, double lng1, double lat2, double lng2)
        {
            double radLat1 = lat1 * Math.PI / 180.0;
            double radLat2 = lat2 * Math.PI / 180.0;

            double a = radLat1 - radLat2;
            double b = lng1 * Math.PI / 180.0 - lng2 * Math.PI / 180.0;

            // Haversine great-circle distance on a sphere of radius 6378.137 km.
            double result = 2 * Math.Asin(Math.Sqrt(Math.Pow(Math.Sin(a / 2), 2) + 
                Math.Cos(radLat1) * Math.Cos(radLat2) * Math.Pow(Math.Sin(b / 2), 2)));
            result *= 6378.137;
            // Km to metres rounded to 0.1 m, e.g. 0.0123456 km gives round(123.456) = 123, so 12.3
            // m.
            result = Math.Round(result * 10000) / 10;

            return result;
        }

        /// <summary>
        /// Sum of the accepted steps, in metres.
        /// </summary>
        public double Mileage
        {
            get { return _mileage; }
        }
    }
}
