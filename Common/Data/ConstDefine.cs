using System.Collections.Generic;
using Common.ModuleInterface;
using Common.SysConfig;
using Communicate;
using TreeViewEx;

namespace Common.Data
{
    /// <summary>
    /// Arguments the program was started with (Startup.Main).
    /// </summary>
    public class StartArguments
    {
        public LoginInfoItem StartUser;
        public string DeviceID = "";
        public string Channels = "";
        public int AutoCloaseRealVideoDelay;
        public bool AutoCloseRealVideo;
        public bool HaveSetCloseRealVideoParam;
    }

    /// <summary>
    /// State shared by the whole program: the start, the session, the current module and the
    /// current selection in the device tree.
    /// </summary>
    public static class ConstDefine
    {
        public static string AppPath = "";
        public static DataTransceiver DataTransceiver;
        public static StartArguments StartArgs = new StartArguments();
        public static ModuleType StartModule = ModuleType.mtVideo;
        public static ModuleType CurModule = ModuleType.mtVideo;
        public static UserType CurUserType = UserType.Null;
        public static string CurUserPassword = "";
        public static bool Online;
        public static bool HadLogined;
        public static TreeNodeEx CurSelectTreeNode;
        public static TreeNodeType CurSelectedNodeType = TreeNodeType.None;
        public static ChannelInfo CurSelectedCH;
        public static DeviceGroup CurSelectedDevGroup;
        public static Device CurSelectedDevice;
        public static List<Device> CheckedDevices = new List<Device>();
    }
}
