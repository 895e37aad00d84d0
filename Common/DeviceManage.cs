using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;

using DevComponents.DotNetBar;

using Core;
using Common.Data;
using Common.SysConfig;

namespace Common
{
    /// <summary>
    /// The collections are static and shared, while events, timers and mutexes belong to each
    /// instance.
    /// </summary>
    public class DeviceManage
    {
        #region 设备表
        private static Dictionary<int, DeviceGroup> _dictDevGrp = new Dictionary<int, DeviceGroup>();
        public static Dictionary<int, DeviceGroup> DictDevGrp { get { return _dictDevGrp; } }
        private static List<Device> _allDevList = new List<Device>();
        public static List<Device> AllDevList { get { return _allDevList; } }
        private static List<Device> _onlineDevList = new List<Device>();
        public static List<Device> OnlineDevList { get { return _onlineDevList; } }
        private static SortedDictionary<string, Device> _dictAllDev = new SortedDictionary<string, Device>(); // 行政组织机构下设备列表
        public static SortedDictionary<string, Device> DictAllDev { get { return _dictAllDev; } }
        private static SortedDictionary<string, Device> _dictOnlineDev = new SortedDictionary<string, Device>(); // 当前在线设备
        public static SortedDictionary<string, Device> DictOnlineDevs { get { return _dictOnlineDev; } }
        private static SortedDictionary<string, Device> _dictVirtualDevs = new SortedDictionary<string, Device>(); // 虚拟设备列表
        public static SortedDictionary<string, Device> DictVirtualDevs { get { return _dictVirtualDevs; } }
        private void AddOnlineDev(Device dev)
        {
            if (!_dictOnlineDev.ContainsKey(dev.ID))
            {
                _dictOnlineDev.Add(dev.ID, dev);
                _onlineDevList.Add(dev);
                // A change from zero to one online device raises OnlineDevClear(false).
                // RemoveOnlineDev raises it with true when the count drops back to zero.
                if(_onlineDevList.Count == 1)
                {
                    if (OnlineDevClear != null)
                        OnlineDevClear(false, null);
                }
            }
        }
        private void RemoveOnlineDev(Device dev) 
        {
            if (_dictOnlineDev.ContainsKey(dev.ID))
            {
                _dictOnlineDev.Remove(dev.ID);
                _onlineDevList.Remove(dev);

                if (_onlineDevList.Count == 0)
                {
                    if (OnlineDevClear != null)
                        OnlineDevClear(true, null);
                }
            }
        }
        #endregion
        public DeviceManage()
        {
            // 注册订阅事件
            EventInspector.Register(this);

            CommonEvent.UserLogin += new EventHandler(CommonEvent_UserLogin);
            CommonEvent.UserLogout += new EventHandler(CommonEvent_UserLogout);
        }
        /// <summary>
        /// Pending devices are discarded without an offline notice. After logout they keep whatever
        /// state they last had.
        /// </summary>
        void CommonEvent_UserLogout(object sender, EventArgs e)
        {
            StopOfflineDevCheck();
            _dictTempOfflineDevs.Clear();
        }

        void CommonEvent_UserLogin(object sender, EventArgs e)
        {
            StartOfflineDevCheck();
        }

        [EventPublication("Topic:@UpdateDeviceState")]
        public event EventHandler updateDeviceStateView;
        public event DVoidStr DeviceOffline;
        public event DVoidStr DeviceOnline;
        [EventPublication("Topic:@UpdateDeviceGPS")]
        public event EventHandler updateDeviceGPSView;
        /// <summary>
        /// Top-level groups are those whose ParentID is 0.
        /// </summary>
        public List<DeviceGroup> RootDeviceGroup
        {
            get
            {
                int nRootGroupID = 0;
                return GetDeviceGroup(nRootGroupID);
            }
        }
        public int nDeviceCount
        {
            get
            {
                return _dictAllDev.Count;
            }
        }
        /// <summary>
        /// Only nTotal is assigned. nOnline and nAlarm are added to, so the caller must zero them
        /// first. Only online_speedout counts as an alarm.
        /// </summary>
        public void GetDevGrpInfo(int nGroupID
                   , ref int nTotal
                   , ref int nOnline
                   , ref int nAlarm)
        {
            List<Device> lDev = GetAllDevice(nGroupID);
            nTotal = lDev.Count;
            foreach (Device dev in lDev)
            {
                if (dev.DeviceState == DeviceState.online_speedout)
                    nAlarm++;
                if (dev.DeviceState != DeviceState.offline && dev.DeviceState != DeviceState.none)
                    nOnline++;
            }
        }
        /// <summary>
        /// Call this after all groups and devices are loaded. Each group gets a snapshot list
        /// covering itself and its descendants, which does not follow later additions.
        /// </summary>
        public void BuildRelation()
        {
            //先构建设备组和车辆的关系
            foreach (DeviceGroup group in _dictDevGrp.Values)
            {
                List<Device> listDev = GetAllDevice(group.ID);
                group.SubDeviceList = listDev;
            }
            // Each device's group paths, one per group it is listed in.
            foreach (Device dev in _allDevList)
            {
                dev.GrpPath = dev.listParentID.ConvertAll(id => GetGrpPath(id));
            }
        }
        public void ClearDevices()
        {
            _dictAllDev.Clear();
            _dictDevGrp.Clear();
            _dictOnlineDev.Clear();
            _onlineDevList.Clear();
            _allDevList.Clear();
            // This is raised with true even if the online list was already empty.
            if (OnlineDevClear != null)
                OnlineDevClear(true, null);
        }
        public void AddDevice(Device device)
        {
            if (device != null)
            {
                if (!_dictAllDev.ContainsKey(device.ID))
                {
                    _dictAllDev.Add(device.ID, device);
                    _allDevList.Add(device);
                }
                else
                {
                    // For a duplicate ID, the parent IDs are appended to the stored device without
                    // checking for repeats. The stored instance is kept.
                    Device dev = _dictAllDev[device.ID];
                    for (int i = 0; i < device.listParentID.Count; i++)
                    {
                        dev.listParentID.Add(device.listParentID[i]);
                    }
                }
                if (device.DeviceState != DeviceState.none
                    && device.DeviceState != DeviceState.offline)
                    AddOnlineDev(device);
            }
        }
        public void DeleteDevice(string sDeviceGUID)
        {
            if (_dictAllDev.ContainsKey(sDeviceGUID))
            {
                _allDevList.Remove(_dictAllDev[sDeviceGUID]);
                _dictAllDev.Remove(sDeviceGUID);
            }
        }

        public void AddDeviceGroup(DeviceGroup deviceGroup)
        {
            if (deviceGroup != null && !_dictDevGrp.ContainsKey(deviceGroup.ID))
            {
                _dictDevGrp.Add(deviceGroup.ID, deviceGroup);
            }
        }
        public void DeleteDeviceGrp(int nGroupID)
        {
            if (_dictDevGrp.ContainsKey(nGroupID))
            {
                _dictDevGrp.Remove(nGroupID);
            }
        }
        /// <summary>
        /// 获取指定父id组
        /// </summary>
        /// <param name="nParentID"></param>
        /// <returns></returns>
        public List<DeviceGroup> GetDeviceGroup(int nParentID)
        {
            List<DeviceGroup> listResult = new List<DeviceGroup>();
            foreach (DeviceGroup group in _dictDevGrp.Values)
            {
                if (group.ParentID == nParentID)
                {
                    listResult.Add(group);
                }
            }
            return listResult;
        }
        /// <summary>
        /// 获取某组id下所有子组
        /// </summary>
        /// <param name="nParentID"></param>
        /// <param name="listDevGroup"></param>
        public void GetAllDeviceGroup(int nParentID, List<DeviceGroup> listDevGroup)
        {
            foreach (DeviceGroup group in _dictDevGrp.Values)
            {
                if (group.ParentID == nParentID)
                {
                    listDevGroup.Add(group);
                    // This recurses once per child, so ParentID links must form a tree. A group
                    // that is its own ancestor would recurse without end.
                    GetAllDeviceGroup(group.ID, listDevGroup);
                }
            }
        }
        /// <summary>
        /// 获取该组用户角色下所有设备
        /// </summary>
        /// <returns></returns>
        public List<Device> GetAllDevice()
        {
            return _allDevList;
        }
        /// <summary>
        /// 获取指定组id下所有设备
        /// </summary>
        /// <param name="nParentID"></param>
        /// <returns></returns>
        public List<Device> GetAllDevice(int nParentID)
        {
            List<Device> listResult = new List<Device>();
            if (_dictDevGrp.ContainsKey(nParentID))
            {
                List<DeviceGroup> listGroup = new List<DeviceGroup>();
                listGroup.Add(_dictDevGrp[nParentID]);
                // The list starts with the group itself, so its direct devices are included along
                // with those of every descendant. An unknown group ID gives an empty list.
                GetAllDeviceGroup(nParentID, listGroup);

                for (int i = 0; i < _allDevList.Count; i++)
                {
                    foreach (DeviceGroup group in listGroup)
                    {
                        // A device is added once, however many groups of the subtree list it.
                        if (_allDevList[i].listParentID.Contains(group.ID))
                        {
                            listResult.Add(_allDevList[i]);
                            break;
                        }
                    }
                }
            }
            return listResult;
        }
        /// <summary>
        /// 获取指定组id的设备
        /// </summary>
        /// <param name="nParentID"></param>
        /// <returns></returns>
        public List<Device> GetDevice(int nParentID)
        {
            List<Device> listResult = new List<Device>();
            for (int i = 0; i < _allDevList.Count; i++)
            {
                if (_allDevList[i].listParentID.Contains(nParentID))
                {
                    listResult.Add(_allDevList[i]);
                }
            }

            // List.Sort uses Device's own comparison. This lists only direct members, not those of
            // subgroups.
            listResult.Sort();
            return listResult;
        }

        /// <summary>
        /// 更新设备连接方式
        /// </summary>
        /// <param name="sDeviceID"></param>
        /// <param name="connectType"></param>
        public void UpdateDeviceConnectType(string sDeviceID, eDeviceConnectType connectType)
        {
            _mutexDevice.WaitOne();
            try
            {
                if (_dictAllDev.ContainsKey(sDeviceID))
                {
                    _dictAllDev[sDeviceID].ConnectType = connectType;
                }
            }
            catch (Exception ex)
            {

            }
            _mutexDevice.ReleaseMutex();
        
        }
        /// <summary>
        /// 设备报警状态处理 
        /// </summary>
        /// <param name="devID"></param>
        /// <param name="alarmType"></param>
        public void OnDeviceAlarm(string devID, int alarmType)
        {
            // 高速报警
            if (alarmType == (byte)(Data.AlarmCode.SpeedingAlarm))
            {
                UpdateDeviceState(devID, DeviceState.online_speedout);  
            }
            else if (alarmType == (byte)Data.AlarmCode.alarmradar)
            {
                UpdateDeviceState(devID, DeviceState.online_speedoutGD);
            }
            else if (alarmType == (byte)Data.AlarmCode.alarmservice)
            {
                UpdateDeviceState(devID, DeviceState.online_speedoutGS);
            }
            // 低速报警
            else if (alarmType == (byte)Data.AlarmCode.LowSpeedAlarm)
            {
                UpdateDeviceState(devID, DeviceState.online_lowspeed);
            }
            else if (alarmType == (byte)Data.AlarmCode.alarmheartbeatout)
            {
                UpdateDeviceState(devID, DeviceState.online_lowspeedGD);
            }
            else if (alarmType == (byte)Data.AlarmCode.alarmsleepout)
            {
                UpdateDeviceState(devID, DeviceState.online_lowspeedGS);
            }
            else 
            if(alarmType==(byte)(Data.AlarmCode.SpeedingNormalAlarm)
                ||alarmType ==(byte)(Data.AlarmCode.LowSpeedNormalAlarm)
                ||alarmType ==(byte)(Data.AlarmCode.alarmheartbeatin)
                 || alarmType ==(byte)Data.AlarmCode.alarmsleepin
                 || alarmType ==(byte)Data.AlarmCode.alarmradarin
                  || alarmType ==(byte)(Data.AlarmCode.alarmservicein))
            {
                //恢复正常
                UpdateDeviceState(devID,DeviceState.state_speedNormal);
            }
            else  if (alarmType == (int)Data.AlarmCode.WifiConnected)//wifi连接
            {
                UpdateDeviceWifiState(devID, true);
            }
            else if (alarmType == (int)Data.AlarmCode.wifiDiscont)
            {
                UpdateDeviceWifiState(devID, false);
            }

                // 3当设备恢复上线时，设备上线报警
            else if (alarmType == (int)Data.AlarmCode.OnlineValid)
            {
                UpdateDeviceState(devID, DeviceState.online_normal);
            }
                // 4当设备离线时，设备离线报警
            else if (alarmType == (int)Data.AlarmCode.OnlineInvalid)
            {
                UpdateDeviceState(devID, DeviceState.offline);
            }
        }

        /// <summary>
        /// 更新设备状态
        /// </summary>
        /// <param name="sDeviceID"></param>
        /// <param name="newState"></param>
        private void UpdateDeviceState(string sDeviceID, DeviceState newState)
        {
            // Subscribers of updateDeviceStateView and DeviceOnline run while _mutexDevice is
            // held. This call may then take _mutex, so the order is always _mutexDevice first,
            // then _mutex.
            _mutexDevice.WaitOne();
            try
            {
                if (_dictAllDev.ContainsKey(sDeviceID))
                {
                    Device dev = _dictAllDev[sDeviceID];
                    // A repeat of the current state does nothing, so a repeated alarm raises no
                    // second notice and does not restart the offline delay.
                    if (dev.DeviceState != newState)
                    {
                        dev.DeviceState = newState;

                        // Only online_normal, state_speedNormal, online_speedout and
                        // online_lowspeed add the device to the online list. The GD and GS
                        // variants change the state and notify, but they do not touch that list.
                        bool bNeedPublic = true;
                        if (newState == DeviceState.online_normal)
                        {
                            // If the device comes back while it is still pending, the pending
                            // entry is dropped and nothing is published. Views never saw it go
                            // offline, so they see no change.
                            if (_dictTempOfflineDevs.ContainsKey(sDeviceID))
                            {
                                RemoveTempOfflineDev(sDeviceID);
                                bNeedPublic = false;
                            }
                            else
                            {
                                AddOnlineDev(dev);

                                if (DeviceOnline != null)
                                {
                                    DeviceOnline(sDeviceID);
                                }
                            }
                        }
                        else if (newState == DeviceState.state_speedNormal
                            || newState == DeviceState.online_speedout
                            || newState == DeviceState.online_lowspeed)
                        {
                            AddOnlineDev(dev);
                        }
                        else if (newState == DeviceState.offline)
                        {
                            //设备离线
                            AddTempOflineDev(sDeviceID, DateTime.Now);
                            bNeedPublic = false;
                        }

                        if (updateDeviceStateView != null)
                        {
                            if (bNeedPublic)
                            {
                                CmdEventArgs ceArg = new CmdEventArgs();
                                ceArg.cmdData = dev;
                                ceArg.cmdDataEx = newState;
                                updateDeviceStateView(this, ceArg);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
            }
            finally
            {
                _mutexDevice.ReleaseMutex();
            }
        }
        /// <summary>
        /// 更新设备GPS信息
        /// </summary>
        /// <param name="sDeviceID"></param>
        /// <param name="gpsInfo"></param>
        public void UpdateDeviceGPS(string sDeviceID, GPSInfo gpsInfo)
        {
            _mutexDevice.WaitOne();
            try
            {
                if (_dictAllDev.ContainsKey(sDeviceID))
                {
                    Device dev = _dictAllDev[sDeviceID];
                    CmdEventArgs ceArg = new CmdEventArgs();
                    ceArg.cmdData = dev;
                    // The old validity must be compared before dev.GPSInfo is overwritten, or the
                    // change flag would always be false.
                    if (dev.GPSInfo.IsLngLatValid != gpsInfo.IsLngLatValid)
                    {
                        //经纬度状态发生改变
                        dev.GPSValidityChanged = true;
                    }
                    else
                    {
                        dev.GPSValidityChanged = false;
                    }
                    dev.GPSInfo = gpsInfo;
                    if (dev.DeviceType == DeviceType.FiveK)
                    {
                        dev.GPSInfo.VehicleType = MapVehicleType.Soldier;
                    }
                    else
                    {
                        dev.GPSInfo.VehicleType = MapVehicleType.SmallCar;
                    }
                    
                    ceArg.cmdType = CmdType.Cmd_UpdateGPS;
                    if (updateDeviceGPSView != null)
                    {
                        updateDeviceGPSView(this, ceArg);
                    }
                }
            }
            catch (Exception ex)
            {
            }

            _mutexDevice.ReleaseMutex();
        }

        /// <summary>
        /// 获取设备
        /// </summary>
        /// <param name="sDeviceID"></param>
        public Device GetDevice(string sDeviceID)
        {
            // Returns null for an unknown ID.
            _mutexDevice.WaitOne();

            Device dev = null;
            if (_dictAllDev.ContainsKey(sDeviceID))
            {
               dev= _dictAllDev[sDeviceID] ;
            }
            _mutexDevice.ReleaseMutex();

            return dev;
        }
        public void UpdateDeviceOfflinePos(OfflineInfo offlinePos)
        {
            _mutexDevice.WaitOne();
            if (_dictAllDev.ContainsKey(offlinePos.szDeviceID))
            {
                _dictAllDev[offlinePos.szDeviceID].OfflineInfo = offlinePos;
            }
            _mutexDevice.ReleaseMutex();
        }
		public void UpdateDeviceWifiState(string sDeviceID, bool bWifiOnline)
        {
            _mutexDevice.WaitOne();
            try
            {
                if (_dictAllDev.ContainsKey(sDeviceID))
                {
                    Device dev = _dictAllDev[sDeviceID];
                    dev.bIsWifiOnline = bWifiOnline;

                    CmdEventArgs ceArg = new CmdEventArgs();
                    ceArg.cmdData = dev;
                    // Here cmdDataEx carries a bool, while state updates carry a DeviceState.
                    // Subscribers of this topic have to tell the two apart by type.
                    ceArg.cmdDataEx = bWifiOnline;
                    if (updateDeviceStateView != null)
                    {
                        updateDeviceStateView(this, ceArg);
                    }
                }
            }
            catch (Exception ex)
            {
            }
            
            _mutexDevice.ReleaseMutex();
        }

        public static string GetGrpPath(int devGrpID)
        {
            string path = string.Empty;
            if (_dictDevGrp == null || !_dictDevGrp.ContainsKey(devGrpID))
                return path;
            // This recursion stops at the first ParentID that is not a known group, which then
            // contributes an empty string. For example, group 3 "B" under group 1 "A" under 0
            // gives " / A / B", with a leading separator.
            path = GetGrpPath(_dictDevGrp[devGrpID].ParentID) + " / "
                + _dictDevGrp[devGrpID].Name;
            return path;
        }

        #region 设备离线保护
        private System.Windows.Forms.Timer _timerForTempOfflineDevs;
        private Dictionary<string,System.DateTime> _dictTempOfflineDevs = new Dictionary<string,DateTime>();
        private void AddTempOflineDev(string devID, System.DateTime time)
        {
            _mutex.WaitOne();
            if (!_dictTempOfflineDevs.ContainsKey(devID))
            {
                _dictTempOfflineDevs.Add(devID, time);
            }
            else
            {
                // A later offline report replaces the stored time, which restarts the wait.
                _dictTempOfflineDevs[devID] = time;
            }
            _mutex.ReleaseMutex();
        }
        private void RemoveTempOfflineDev(string devID)
        {
            _mutex.WaitOne();
            if (_dictTempOfflineDevs.ContainsKey(devID))
            {
                _dictTempOfflineDevs.Remove(devID);
            }
            _mutex.ReleaseMutex();
        }
        private void StartOfflineDevCheck()
        {
            if (_timerForTempOfflineDevs == null)
            {
                _timerForTempOfflineDevs = new System.Windows.Forms.Timer();
                // The 100 ms interval only sets how finely the delay is checked. The delay itself
                // comes from DeviceOfflineDelay. This is a Windows Forms timer, so ticks run on
                // the UI thread that created it.
                _timerForTempOfflineDevs.Interval = 100;
                _timerForTempOfflineDevs.Tick += new EventHandler(_timerForTempOfflineDevs_Tick);
            }
            _timerForTempOfflineDevs.Enabled = true;
            _timerForTempOfflineDevs.Start();
        }
        private void StopOfflineDevCheck()
        {
            if (_timerForTempOfflineDevs != null)
            {
                _timerForTempOfflineDevs.Stop();
                _timerForTempOfflineDevs.Enabled = false;
            }
        }
        void _timerForTempOfflineDevs_Tick(object sender, EventArgs e)
        {
            _mutex.WaitOne();
            // The timer is disabled while the pending list is processed, so that subscriber work
            // cannot let another tick start part way through. It is re-enabled only at the end.
            _timerForTempOfflineDevs.Enabled = false;
            try
            {
                // The keys are copied to an array first, because removing entries from the
                // dictionary while enumerating its Keys would throw.
                string[] devIDs = new string[_dictTempOfflineDevs.Count];
                _dictTempOfflineDevs.Keys.CopyTo(devIDs, 0);
                for (int i = 0; i < devIDs.Length; i++)
                {
                    // A device is dropped only once it has been pending for at least
                    // DeviceOfflineDelay milliseconds. With a 3000 ms delay and the 100 ms tick, a
                    // device reported offline at t is announced at the first tick at or after
                    // t+3000.
                    if ((DateTime.Now - _dictTempOfflineDevs[devIDs[i]]).TotalMilliseconds >= ConfigMng.FunConfig.DeviceOfflineDelay)
                    {
                        this._dictTempOfflineDevs.Remove(devIDs[i]);
                        // RemoveOnlineDev does not take _mutexDevice, so the tick holds only
                        // _mutex.
                        RemoveOnlineDev(DictAllDev[devIDs[i]]);
                        if (updateDeviceStateView != null)
                        {
                            CmdEventArgs ceArg = new CmdEventArgs();
                            ceArg.cmdData = DictAllDev[devIDs[i]];
                            ceArg.cmdDataEx = DeviceState.offline;
                            updateDeviceStateView(this, ceArg);
                        }

                        if (DeviceOffline != null)
                        {
                            DeviceOffline(devIDs[i]);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MsgBox.Exp(ex, true);
            }
            _mutex.ReleaseMutex();
            _timerForTempOfflineDevs.Enabled = true;
        }
        #endregion

        #region Data
        
        /// <summary>
        /// This guards device state changes. _mutex guards the pending-offline table. A Mutex can
        /// be re-entered by the thread that owns it.
        /// </summary>
        private Mutex _mutexDevice = new Mutex();// 处理车辆列表互斥
        private Mutex _mutex = new Mutex();// 处理设备离线互斥
        #endregion

        #region 事件
        public static event EventHandler OnlineDevClear;
        #endregion
    }
    #region 类有关

    /// <summary>
    /// 通道信息
    /// </summary>
    public class ChannelInfo
    {
        public ChannelInfo()
        {
            _node = null;
            _device = null;
            _playing = false;
            _recordingAlarm = false;
            _recordingNormal = false;
        }
        private int _ID;
        private Device _device;
        private bool _PanheadLocked;
        private long _PanheadLockSecond;
        private bool _playing;
        private bool _recordingNormal;
        private bool _recordingAlarm;
        private TreeViewEx.TreeNodeEx _node;
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        public Device Device
        {
            get { return _device; }
            set { _device = value; }
        }
        public bool PanheadLocked
        {
            get { return _PanheadLocked; }
            set { _PanheadLocked = value; }
        }
        public long PanheadLockSecond
        {
            get { return _PanheadLockSecond; }
            set { _PanheadLockSecond = value; }
        }
        public bool Playing
        {
            get { return _playing; }
            set { _playing = value; }
        }
        public bool RecordingNormal
        {
            get { return _recordingNormal; }
            set { _recordingNormal = value; }
        }
        public bool RecordingAlarm
        {
            get { return _recordingAlarm; }
            set { _recordingAlarm = value; }
        }
        public TreeViewEx.TreeNodeEx Node
        {
            get { return _node; }
            set { _node = value; }
        }
    }

    /// <summary>
    /// ParentID 0 marks a top-level group.
    /// </summary>
    public class DeviceGroup : IGroupObject
    {
        public DeviceGroup()
        {
        }
        private int _ID;
        private int _ParentID;
        private string _Name;
        private DeviceGroupTreeNode _TreeNode;

        private List<Device> _listSubDevice;

        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        public int ParentID
        {
            get { return _ParentID; }
            set { _ParentID = value; }
        }
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }
        public List<Device> SubDeviceList
        {
            get
            {
                // When unset, the getter returns a new empty list each time, so items added to
                // that list are lost.
                return _listSubDevice == null ? new List<Device>() : _listSubDevice;
            }
            set { _listSubDevice = value; }
        }
        public DeviceGroupTreeNode TreeNode
        {
            get { return _TreeNode; }
            set { _TreeNode = value; }
        }
    }

    #endregion
}
