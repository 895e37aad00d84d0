using GpsTrackAnalyser;

namespace RePlay.View
{
    /// <summary>
    /// Raised while a track plays, passing the current node and its index.
    /// </summary>
    public delegate void DTrackPlaying(GpsTrack gt, GPSNodeEX curNode,int curNodeIndex);

}
