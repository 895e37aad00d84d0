namespace LogManage
{
    internal class ArgCmdInternal
    {
        internal cmdInternal eCmd;

        /// <summary>
        /// Tag carries the value attached to eCmd; receivers must cast it.
        /// </summary>
        internal object Tag;
    }
}
