using System;
using Common.ModuleInterface;

namespace Common
{
    /// <summary>
    /// 表明模块间切换的信息
    /// </summary>
    public class ModuleSwitchingArg : EventArgs
    {
        /// <summary>
        /// Both modules are carried so handlers can react to the move from one to the other.
        /// </summary>
        public Common.ModuleInterface.ModuleType OldModule;
        public Common.ModuleInterface.ModuleType NewModule;
    }
}
