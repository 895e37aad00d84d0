using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// A vehicle on a MapX map (EMap.UCTeltaTro, View.TeltaTroCtrl): its symbol feature and its
    /// track. nFeatureID 0 means the symbol is not created yet.
    /// </summary>
    public class MapXVehicle
    {
        public string sDeviceID;
        public string sLabel;
        public short nAngel;
        public byte nVehicleType;
        public byte nState;
        public bool bFlash;
        public int nFeatureID;
        public List<MapXTrackPoint> Points = new List<MapXTrackPoint>();
    }

    /// <summary>
    /// A point of a track, route or fence on a MapX map. FeatureID is the feature drawn for it (the
    /// segment from the point before, or a start marker); 0 means none.
    /// </summary>
    public class MapXTrackPoint
    {
        public double Lng;
        public double Lat;
        public int FeatureID;
    }

    /// <summary>Routes shown on a MapX map, by id.</summary>
    public class LinesOnMap : Dictionary<string, List<MapXTrackPoint>>
    {
    }

    /// <summary>Raised when a vehicle is moved that was never added to the map.</summary>
    public class VehicleNotExistException : Exception
    {
    }
}
