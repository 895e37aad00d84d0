namespace Common
{
    /// <summary>
    /// Commands exchanged between the main window, the shared layer and the modules
    /// (CmdEventArgs.cmdType): one member per command.
    /// </summary>
    public enum CmdType
    {
        Cmd_UpdateGPS,
        Cmd_AddDeviceToMap,
        Cmd_RemoveDeviceFromMap,
    }
}
