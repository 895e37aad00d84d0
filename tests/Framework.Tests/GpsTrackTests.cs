/*
 * Writes a binary track file, one GPSTrackInfo header followed by GPSNode records, each laid out
 * by marshalling. It then checks that GpsTrack.Init reads back the header, every node and the
 * distances between valid points.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using GpsTrackAnalyser;
using Xunit;

namespace Framework.Tests
{
    public class GpsTrackTests
    {
        /// <summary>
        /// Copies the struct through unmanaged memory, so the bytes follow its marshalled layout,
        /// which is the layout Init reads.
        /// </summary>
        static byte[] Bytes<T>(T value)
        {
            int size = Marshal.SizeOf(typeof(T));
            IntPtr p = Marshal.AllocHGlobal(size);
            byte[] buf = new byte[size];
            Marshal.StructureToPtr(value, p, false);
            Marshal.Copy(p, buf, 0, size);
            Marshal.FreeHGlobal(p);
            return buf;
        }

        static GPSNode Node(byte valid, double lat, double lng, string time)
        {
            GPSNode n = new GPSNode();
            n.BaseInfo.Valid = valid;
            n.BaseInfo.Lat = lat;
            n.BaseInfo.Lng = lng;
            n.BaseInfo.Speed = 30;
            n.Time = time;
            return n;
        }

        [Fact]
        public void TrackFileIsReadIntoNodesAndMileage()
        {
            string file = Path.GetTempFileName();
            GPSTrackInfo info = new GPSTrackInfo { DevID = "D001", PlateNo = "A12345", Company = "", Driver = "", LineNo = "", Flag = "", Reserved = "" };
            using (FileStream fs = File.Create(file))
            {
                fs.Write(Bytes(info), 0, Marshal.SizeOf(typeof(GPSTrackInfo)));
                // 0.0001 degree of latitude is about 11.1 m; the third step jumps 1 km and the
                // fourth starts at an invalid point: neither counts.
                GPSNode[] nodes =
                {
                    Node(1, 30.0000, 120.0, "2026-01-01 08:00:00"),
                    Node(1, 30.0001, 120.0, "2026-01-01 08:00:01"),
                    Node(1, 30.0002, 120.0, "2026-01-01 08:00:02"),
                    Node(0, 30.0102, 120.0, "2026-01-01 08:00:03"),
                    Node(1, 30.0103, 120.0, "2026-01-01 08:00:04"),
                };
                foreach (GPSNode n in nodes)
                {
                    fs.Write(Bytes(n), 0, Marshal.SizeOf(typeof(GPSNode)));
                }
            }

            GpsTrack track = new GpsTrack();
            Assert.True(track.Init(file));
            // The file is deleted right after Init, so every value checked below must already have
            // been read by Init.
            File.Delete(file);

            Assert.Equal("D001", track.GeneralInfo.DevID);
            Assert.Equal("A12345", track.GeneralInfo.PlateNo);
            Assert.Equal(5, track.Nodes.Count);
            Assert.Equal("2026-01-01 08:00:04", track.Nodes[4].Node.Time);
            // 22.2 m is the sum of the two 11.1 m steps from node 0 to node 1 and from node 1 to
            // node 2.
            Assert.Equal(22.2, track.Mileage, 1);
            Assert.Equal(11.1, track.Nodes[1].Mileage, 1);
            // A node's mileage is the step that ends at it: node 1 has 11.1 m, while the invalid
            // node 3 has 0.
            Assert.Equal(0, track.Nodes[3].Mileage);
            Assert.False(track.Nodes[3].LatLngValid);
        }

        [Fact]
        public void MissingTrackFileThrows()
        {
            // A missing path throws instead of making Init return false.
            Assert.Throws<FileNotFoundException>(() => new GpsTrack().Init(Path.Combine(Path.GetTempPath(), "no-such-track.gpx")));
        }
    }
}
