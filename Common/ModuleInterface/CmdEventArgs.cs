using System;

// Left out of the build (Framework.csproj): the callers use Common.CmdEventArgs, and this
// name would clash with it in the files that use both namespaces.
namespace Common.ModuleInterface
{
    public class CmdEventArgs : EventArgs
    {
        /// <summary>
        /// With this constructor, param stays null, so readers must handle null.
        /// </summary>
        public CmdEventArgs(UInt16 cmd)
        {
            mCmd = cmd;
        }

        /// <summary>
        /// When no extra arguments are given, params yields an empty array rather than null.
        /// </summary>
        public CmdEventArgs(UInt16 cmd, params Object[] paras)
        {
            param = paras;
            mCmd = cmd;
        }
        public Object[] param;

        /// <summary>
        /// 命令类型：由各模块根据需求自定义.
        /// </summary>
        private UInt16 mCmd;
        public UInt16 Cmd
        {
            get
            {
                return mCmd;
            }
        }
    }
}
