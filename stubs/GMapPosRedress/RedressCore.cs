// Stand-in for the GMapPosRedress coordinate correction (RedressCore), which moves GPS positions
// onto the offset grid of the Chinese web maps using its table file CommonData.gft. That table is
// not part of the sources, so here positions pass through unchanged.
namespace GMapPosRedress
{
    public static class RedressCore
    {
        /// <summary>Names the correction table; a missing file is no error.</summary>
        public static void Init(string tableFile)
        {
        }

        /// <summary>Gives the corrected latitude and longitude of a GPS position.</summary>
        public static void Redress(float lat, float lng, ref float redressedLat, ref float redressedLng)
        {
            redressedLat = lat;
            redressedLng = lng;
        }
    }
}
