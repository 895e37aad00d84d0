namespace Map
{
    /// <summary>
    /// Commands of the map view's controls to the map entry (ClientCtrl.eCmdFire).
    /// </summary>
    internal enum cmdInternal : byte
    {
        /// <summary>
        /// The map left the page for a floating window; cmdData is the map control.
        /// </summary>
        cmdMapFloat,
        /// <summary>
        /// The floating window moved; cmdData is the step (Point) since the last move.
        /// </summary>
        cmdMapFloatMove,
        /// <summary>
        /// The map is back in the page; cmdData is the map control.
        /// </summary>
        cmdMapFloatEnd
    }

    internal delegate void CmdExecute(object sender, ArgCmdInternal arg);

    internal class ArgCmdInternal
    {
        internal cmdInternal eCmd;
        internal object cmdData;
    }
}

namespace Map.Controller
{
    /// <summary>
    /// Where the map view's video panel sits: R right of the map, B below it. The setting
    /// FormLayoutCfg.Map.VideoWinLayout holds the member's name.
    /// </summary>
    public enum VideoWinDock
    {
        R,
        B
    }
}
