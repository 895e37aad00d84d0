namespace EMap
{
    /// <summary>A map click: the page's event name, then longitude and latitude.</summary>
    public delegate void MapClickEventHandle(string eventType, string lng, string lat);

    /// <summary>
    /// An event raised by the map page itself: "OpenVideo" (device id, channel), "LocationWeb"
    /// (longitude, latitude) or "markerEditText" (marker id, text).
    /// </summary>
    public delegate void MapUserDefineEventHandle(string eventID, string lng, string lat);

    /// <summary>Answers an address lookup: the caller's key and the address found.</summary>
    public delegate void MapGetPositionEventHandle(string key, string address);

    /// <summary>Runs a page script function on the UI thread.</summary>
    public delegate object DRunJavaScript(string sFunctionName, object[] inputParams);

    /// <summary>Language of the map service (chooses the Chinese or the international host).</summary>
    public enum Language
    {
        CN,
        EN
    }

    /// <summary>Base map kinds the Google page reports through mapType_changed.</summary>
    public enum GMapType
    {
        roadmap,
        satellite,
        hybrid,
        terrain
    }

    /// <summary>A node of a line or fence, in degrees.</summary>
    public class MapPoint
    {
        public string ID;
        public double Lng;
        public double Lat;

        public MapPoint()
        {
        }

        public MapPoint(string id, double lng, double lat)
        {
            ID = id;
            Lng = lng;
            Lat = lat;
        }
    }
}
