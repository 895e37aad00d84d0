namespace ParamSet
{
    /// <summary>
    /// Carries one internal command, with an optional payload in Tag.
    /// </summary>
    internal class ArgCmdInternal
    {
        internal cmdInternal eCmd;
        internal object Tag;
    }

    internal delegate void CmdExecute(object sender, ArgCmdInternal arg);

    internal enum cmdInternal : byte
    {
        cmdParamChangedNotify = 0,
        cmdClientTabiChanging = 1,
        cmdNormal = 2
    }
}
