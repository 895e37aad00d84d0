namespace Replay
{
    /// <summary>
    /// An unset value defaults to Device, the first member.
    /// </summary>
    public enum RecordSourceType
    {
        Device,
        Server,
        Wifi,
        TimePlay,
        TimeDownload,
        Local,
        Other
    };
}
