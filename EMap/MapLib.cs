namespace EMap
{
    /// <summary>
    /// Creates the map engine of a map type. Callers resolve Current and ESRI to one of the three
    /// engines first (Common.UCEMap.LoadMap).
    /// </summary>
    public static class MapLib
    {
        public static IMap GetMap(MapType type)
        {
            switch (type)
            {
                case MapType.Google:
                    return new UCGMap();
                case MapType.BaiDu:
                    return new UCBDMap();
                case MapType.TeltaTro:
                    return new UCTeltaTro();
                default:
                    throw new System.ArgumentException("No map engine for " + type, "type");
            }
        }
    }
}
