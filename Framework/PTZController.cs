using System.Collections.Generic;
using System;
using System.Windows.Forms;
using System.Threading;
using System.Net.Sockets;

using Common;
using Common.Data;
using Communicate;
using Common.SysConfig;
using Common.Localizable;


namespace Framework
{
    /// <summary>
    /// 云台控制
    /// </summary>
    class PTZController
    {
        private static EventHandler OperationRunningEventHandler;
        /// <summary>
        /// The add and remove accessors are lock-free. Each one combines or removes the handler on
        /// a snapshot, then swaps the result in with CompareExchange. If another thread changed the
        /// field in the meantime, it retries against the newer value, so concurrent subscribes
        /// never lose a handler.
        /// </summary>
        public static event EventHandler OperationRunning
        {
            add
            {
                EventHandler preHandler;
                EventHandler newHandler = OperationRunningEventHandler;
                do
                {
                    preHandler = newHandler;
                    EventHandler newHandler2 = (EventHandler)Delegate.Combine(preHandler, value);
                    newHandler = System.Threading.Interlocked.CompareExchange<EventHandler>(
                    ref OperationRunningEventHandler, newHandler2, preHandler);
                }
                while (newHandler != preHandler);
            }
            remove
            {
                EventHandler preHandler;
                EventHandler newHandler = OperationRunningEventHandler;
                do
                {
                    preHandler = newHandler;
                    EventHandler newHandler2 = (EventHandler)Delegate.Remove(preHandler, value);
                    newHandler = System.Threading.Interlocked.CompareExchange<EventHandler>(ref OperationRunningEventHandler, newHandler2, preHandler);
                } while (newHandler != preHandler);
            }
        }

        public static bool PTZAction(ANV_CLIENT_PTZ_COMMAND action, int resver1, int resver2)
        {
            try
            {
                // Nothing is sent when no channel is selected or the device of the selected
                // channel is offline.
                if ((ConstDefine.CurSelectedCH == null) || (ConstDefine.CurSelectedCH.Device.DeviceState == DeviceState.offline))
                {
                    MsgBox.Warning(LangMng.DictStrTableMsg.ContainsKey("WrnSelectOnlineCH") ? LangMng.DictStrTableMsg["WrnSelectOnlineCH"] : "请选择一个在线设备的通道！");
                    return false;
                }

                // Channel IDs are zero-based locally and one-based on the wire, which is why ID +
                // 1 is sent. Any exception shows an error box and returns false.
                bool ret = ConstDefine.DataTransceiver.PTZControl(ConstDefine.CurSelectedCH.Device.ID, ConstDefine.CurSelectedCH.ID + 1, (int)action, resver1, resver2);

                // Stop and cruise-stop commands raise no "operating" notice. For any other command
                // the event fires whether or not the send succeeded. For example, device "D1" with
                // channel ID 0 gives the status "D1 CH1 …".
                if (OperationRunningEventHandler != null && action != ANV_CLIENT_PTZ_COMMAND.PTZ_COMMAND_STOP && action != ANV_CLIENT_PTZ_COMMAND.PTZ_COMMAND_STOP_SEQ)
                {
                    string status = string.Format("{0} CH{1} {2}", ConstDefine.CurSelectedCH.Device.ID, ConstDefine.CurSelectedCH.ID + 1,
                         LangMng.DictStrTableMsg.ContainsKey("WrnOperationTip") ? LangMng.DictStrTableMsg["WrnOperationTip"] : "正在操控云台...");

                    OperationRunningEventHandler(status, null);
                }

                return ret;
            }
            catch (Exception ex)
            {
                MsgBox.Error(ex.Message);
                return false;
            }

        }

        /// <summary>
        /// 锁定通道服务器
        /// </summary>
        /// <returns></returns>
        public static bool PTZLock(bool bLock)
        {
            try
            {
                // Unlike PTZAction, this check does not reject channels on offline devices.
                if (ConstDefine.CurSelectedCH == null)
                {
                    MsgBox.Warning("请选择一个在线通道！");
                    return false;
                }

                return ConstDefine.DataTransceiver.PTZLock(ConstDefine.CurSelectedCH.Device.ID, ConstDefine.CurSelectedCH.ID + 1, bLock);
            }
            catch (Exception ex)
            {
                MsgBox.Error(ex.Message);
                return false;
            }

        }

        /// <summary>
        /// 锁定云台的通道
        /// </summary>
        private static List<ChannelInfo> _listLockCH = new List<ChannelInfo>();
        public static List<ChannelInfo> ListLockCH { get { return _listLockCH; } }
        /// <summary>
        /// 锁定云台的设备
        /// </summary>
        private static Dictionary<string, Device> _dictLockDevs = new Dictionary<string, Device>();
        public static Dictionary<string, Device> DictLockDevs { get { return _dictLockDevs; } }

        /// <summary>
        /// 云台锁定或解锁
        /// </summary>
        /// <param name="bLock"></param>
        /// <param name="lockSeconds"></param>
        /// <returns></returns>
        public static bool PanHeadLock(ChannelInfo CH, bool bLock, long lockSeconds)
        {
            // Returns false and sends nothing in three cases: a null channel, a request that
            // matches the current state, or a lock request with lockSeconds <= 0. An unlock
            // ignores lockSeconds.
            if (CH == null)
            {
                return false;
            }

            if (CH.PanheadLocked == bLock)
            {
                return false;
            }

            if (lockSeconds <= 0)
            {//无效锁定时间
                if (bLock)
                {
                    return false;
                }
            }

            if (bLock)
            {//锁定

                ConstDefine.DataTransceiver.PTZLock(CH.Device.ID, CH.ID + 1, true);
                CH.PanheadLockSecond = lockSeconds;
                // The key is the device ID with the channel ID appended, e.g. "D1" and 3 give
                // "D13". The list and the dictionary are always added to and removed from
                // together.
                if (!_dictLockDevs.ContainsKey(CH.Device.ID + CH.ID.ToString()))
                {
                    _dictLockDevs.Add(CH.Device.ID + CH.ID.ToString(), CH.Device);
                    _listLockCH.Add(CH);
                }
            }
            else
            {//解锁
                ConstDefine.DataTransceiver.PTZLock(CH.Device.ID, CH.ID + 1, false);

                if (_dictLockDevs.ContainsKey(CH.Device.ID + CH.ID.ToString()))
                {
                    _dictLockDevs.Remove(CH.Device.ID + CH.ID.ToString());
                    _listLockCH.Remove(CH);
                }
            }
            // The flag is updated after the send, so the next call's early return sees the new
            // state.
            CH.PanheadLocked = bLock;

            return true;
        }
        /// <summary>
        /// 解锁所有云台的锁定
        /// </summary>
        /// <returns></returns>
        public static bool CancelAllPanHeadLock()
        {
            foreach (ChannelInfo ch in _listLockCH.ToArray())
            {
                PanHeadLock(ch, false, 0);
            }
            _listLockCH.Clear();
            _dictLockDevs.Clear();

            return true;
        }

    }
}
