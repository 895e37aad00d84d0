namespace EMap
{
    public delegate void MarkerClickEventHandle(string markerID, string markerType, string lng, string lat);

    /// <summary>
    /// The map engines a map control can host; Current keeps the one shown.
    /// </summary>
    public enum MapType
    {
        Current,
        Google,
        BaiDu,
        TeltaTro,
        ESRI
    }
}
