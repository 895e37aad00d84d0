using System;

namespace Common
{
    /// <summary>
    /// A static hub lets any form raise or subscribe to application-wide events without holding
    /// references to the others; handlers stay attached until removed.
    /// </summary>
    public class CommonEvent
    {
        //参数改变
        public static event EventHandler ParamChangedHandler;
        public static void ParamChanged()
        {
            if (ParamChangedHandler != null)
            {
                // Sender and args are both null, so handlers must not read them.
                ParamChangedHandler(null, null);
            }
        }
        //树节点选择变换
        public class TreeNodeSelectedChangedEventArgs : EventArgs
        {
            public TreeNodeType NodeType;
            public bool Online;
        }
        public delegate void TreeNodeSelectedChanedHandler(TreeNodeSelectedChangedEventArgs nodeType);
        public static event TreeNodeSelectedChanedHandler TreeNodeSelectedChaned;
        /// <summary>
        /// Handlers run synchronously on the caller's thread, in subscription order, before this
        /// returns.
        /// </summary>
        public static void TreeNodeSelectedChangedTrigger(CommonEvent.TreeNodeSelectedChangedEventArgs arg)
        {
            if (TreeNodeSelectedChaned != null)
            {
                TreeNodeSelectedChaned(arg);
            }
        }

        //模块选择变换
        public delegate void ModuleSelectedChangedHandler(ModuleInterface.ModuleType newModule);
        public static event ModuleSelectedChangedHandler ModuleSelectedChanged;
        public static void ModuleSelectedChangedTrigger(ModuleInterface.ModuleType newModule)
        {
            if (ModuleSelectedChanged != null)
            {
                ModuleSelectedChanged(newModule);
            }
        }

        //用户登录
        public static event EventHandler UserLogin;
        public static void UserLoginTrigger()
        {
            if (UserLogin != null)
            {
                UserLogin(null, null);
            }
        }
        //用户登出
        public static event EventHandler UserLogout;
        public static void UserLogoutTrigger()
        {
            if (UserLogout != null)
            {
                UserLogout(null, null);
            }
        }

        //下级设备上线
        public static event EventHandler DeviceOnline;
        //设备下线
        public static event EventHandler DeviceOffline;

        public static void DeviceOnlineTrigger(string devID)
        {
            if (DeviceOnline != null)
            {
                // The device ID is passed as the sender and the event args are null, so handlers
                // cast sender to string to get the ID.
                DeviceOnline(devID, null);
            }
        }

        public static void DeviceOfflineTrigger(string devID)
        {
            if (DeviceOffline != null)
            {
                DeviceOffline(devID, null);
            }
        }

        //动态显示状态信息
        public static event DVoidStr ShowStateMsg;

        public static void ShowStateMsgTrigger(string msg)
        {
            if (ShowStateMsg != null)
            {
                // The message goes to every subscriber as is; an empty or null string is passed
                // through unchanged.
                ShowStateMsg(msg);
            }
        }

        //收到GPS行驶线路资料
        public static event EventHandler VehicleLineGot;

        public static void VehicleLineGotTrigger()
        {
            if (VehicleLineGot != null)
            {
                VehicleLineGot(null, null);
            }
        }
    }
}
