using System;

namespace DevCtrller
{
    /// <summary>
    /// Senders set the fields directly; there is no constructor.
    /// </summary>
    class ArgCmdInternal : EventArgs
    {
        internal cmdInternal eCmd;
        /// <summary>
        /// Stays null unless the sender assigns it.
        /// </summary>
        internal object Tag;
    }
}
