namespace Video
{
    /// <summary>
    /// Handler signature for the internal commands that show points or tracks on the map.
    /// </summary>
    internal delegate void CmdExecute(object sender, ArgCmdInternal arg);
}
