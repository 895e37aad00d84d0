using System;

namespace GpsTrackAnalyser
{
    public class GPSNodeEX
    {
        public GPSNode Node;
        public string ID = "";
        private string _pos = "";
        public double Mileage = 0;
        public string Position
        {
            get { return _pos; }
            set { _pos = value; }
        }

        public bool LatLngValid
        {
            get
            {
                try
                {
                   // Any nonzero Valid passes here, while the mileage sum in GpsTrack needs
                   // exactly 1. The coordinate bounds are inclusive.
                   if (Node.BaseInfo.Valid == 0)
                       return false;

                    if (Math.Abs(Node.BaseInfo.Lat) > 90 || Math.Abs(Node.BaseInfo.Lng) > 180)
                        return false;

                    return true;
                }
                catch { return false; }
            }
        }
    }
}
