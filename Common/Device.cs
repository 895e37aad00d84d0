using System;
using System.Collections.Generic;
using System.IO;
using Common.Data;
using Common.Localizable;
using Common.SysConfig;

namespace Common
{
    /// <summary>
    /// Speed limits of a device, in the unit the server sends.
    /// </summary>
    public class VelLimit
    {
        public uint Low;
        public uint High;
        public uint GDLow;
        public uint GDHigh;
        public uint GSLow;
        public uint GSHigh;
    }

    /// <summary>
    /// A vehicle terminal from the server's device list, with its channels, state, position and
    /// its nodes in the device tree.
    /// </summary>
    public class Device : IComparable, ICompareObject, IGpsDevice
    {
        private List<AlarmInfo> _alarmLog = new List<AlarmInfo>();
        private WriteTxtTimeAuto _gpsWriter;

        public Device()
        {
            ListCH = new List<ChannelInfo>();
            ListenCH = new List<int>();
            listParentID = new List<int>();
            GrpPath = new List<string>();
            TreeNodeGroup = new List<DeviceTreeNode>();
            ListAlarmType = new List<AlarmType>();
            VelLimit = new VelLimit();
            GPSInfo = new GPSInfo();
            DBVehicleInfo = new VehicleInfo();
            VehicleTypeDB = "car";
            DeviceState = DeviceState.offline;
        }

        public string ID { get; set; }
        public string Name { get; set; }
        public string SN { get; set; }
        public int ConnectHandle { get; set; }
        public List<int> listParentID { get; set; }
        public List<string> GrpPath { get; set; }
        public List<DeviceTreeNode> TreeNodeGroup { get; set; }
        public DeviceTreeNode TreeNodeOnline { get; set; }
        public DeviceTreeNode TreeNodeAlarm { get; set; }
        public DeviceTreeNode TreeNodeLowSpeed { get; set; }
        public List<ChannelInfo> ListCH { get; set; }
        public int nChannelCount { get { return ListCH.Count; } }
        public List<int> ListenCH { get; set; }
        public GPSInfo GPSInfo { get; set; }
        public VehicleInfo DBVehicleInfo { get; set; }
        /// <summary>The bus line view's last station and road point of the vehicle (UCBusLine).</summary>
        public int LastStationPos { get; set; }
        public int LastRoadPointPos { get; set; }
        public DeviceState DeviceState { get; set; }
        public VelLimit VelLimit { get; set; }
        public OfflineInfo OfflineInfo;
        public string VehicleTypeDB { get; set; }
        public List<AlarmType> ListAlarmType { get; set; }
        /// <summary>
        /// Whether the device is online, from its state.
        /// </summary>
        public bool Online
        {
            get { return DeviceState != DeviceState.offline && DeviceState != DeviceState.none; }
        }
        public bool Talking { get; set; }
        public bool Playing { get; set; }
        /// <summary>Whether any channel of the device records (normal / alarm recording).</summary>
        public bool RecordingNormal { get { return ListCH.Exists(ch => ch.RecordingNormal); } }
        public bool RecordingAlarm { get { return ListCH.Exists(ch => ch.RecordingAlarm); } }
        public bool IsSubScribeGPS { get; set; }
        public bool IsSubScribeAlarm { get; set; }
        public bool GPSValidityChanged { get; set; }
        public bool bIsWifiOnline { get; set; }
        public eDeviceConnectType ConnectType { get; set; }
        public DeviceType DeviceType { get; set; }
        /// <summary>
        /// The address of the position; null until it has been looked up.
        /// </summary>
        public string Position { get; set; }
        public bool ShowPosInfo { get; set; }
        /// <summary>
        /// The position last drawn on a map (UCEMap), and whether the next move is the first one
        /// since the device was added there.
        /// </summary>
        public string LngOnMap { get; set; }
        public string LatOnMap { get; set; }
        public bool FirstMoveOnMap { get; set; }

        /// <summary>
        /// The state in words, from the language table DeviceState (key = the state's name).
        /// </summary>
        public string StateDesc
        {
            get
            {
                Dictionary<string, string> table = LangMng.GetStringResurce("DeviceState");
                string key = DeviceState.ToString();
                return table.ContainsKey(key) ? table[key] : key;
            }
        }

        public void AddAlarmLog(AlarmInfo alarm)
        {
            lock (_alarmLog)
            {
                _alarmLog.Add(alarm);
            }
        }

        /// <summary>
        /// The newest n alarms, newest first.
        /// </summary>
        public List<AlarmInfo> GetAlarmLog(int n)
        {
            lock (_alarmLog)
            {
                List<AlarmInfo> list = new List<AlarmInfo>(_alarmLog);
                list.Reverse();
                return list.GetRange(0, Math.Min(n, list.Count));
            }
        }

        /// <summary>
        /// Buffers a GPS export line of this device; the lines are written to the device's own
        /// folder under the per-device export folder at the export interval.
        /// </summary>
        public void AddStrForWriteTxt(string txt)
        {
            if (_gpsWriter == null)
            {
                _gpsWriter = new WriteTxtTimeAuto();
            }
            _gpsWriter.WriteInterval = ConfigMng.FunConfig.GPSInfoExport.Interval;
            _gpsWriter.StorePath = CommonHelper.sDevGpsInfoPathDev + "\\" + ID;
            if (!Directory.Exists(_gpsWriter.StorePath))
            {
                Directory.CreateDirectory(_gpsWriter.StorePath);
            }
            _gpsWriter.AddInfo(txt, null);
        }

        /// <summary>
        /// Checks or unchecks every node of the device in the tree; the tree's check handler
        /// keeps ConstDefine.CheckedDevices in step.
        /// </summary>
        public void CheckAllNode(bool bChecked)
        {
            List<DeviceTreeNode> nodes = new List<DeviceTreeNode>(TreeNodeGroup);
            nodes.Add(TreeNodeOnline);
            nodes.Add(TreeNodeAlarm);
            nodes.Add(TreeNodeLowSpeed);
            foreach (DeviceTreeNode node in nodes)
            {
                if (node != null && node.Checked != bChecked)
                {
                    node.Checked = bChecked;
                }
            }
        }

        /// <summary>
        /// Ties the vehicle record to this device and its current name, and asks the server for
        /// the device's vehicle info until it has answered (bHaveUpdate); the main window takes
        /// the answer (DBQueryResult), which goes to no module.
        /// </summary>
        public void UpdateVehicleInfo()
        {
            DBVehicleInfo.device = this;
            DBVehicleInfo.sGUID = ID;
            DBVehicleInfo.sDeviceName = Name;
            if (DBVehicleInfo.bHaveUpdate)
                return;
            string sCmd = "SELECT DeviceName,[GUID],VehicleID,PlateNum,Model,Network,Company,Team,Line,Driver,Sex,StaffNum,Telphone "
                + " FROM VehicleInfo LEFT OUTER JOIN DeviceInfo ON VehicleInfo.DeviceID=DeviceInfo.DeviceID "
                + string.Format(" WHERE DeviceInfo.[GUID]='{0}'", ID.Replace("'", "''"));
            ConstDefine.DataTransceiver.OperationDB(sCmd, CommonHelper.Combine2Int((int)DBQueryType.Vehicle, (int)Common.ModuleInterface.ModuleType.mtUnkown));
        }

        public string sTreeNodeText { get { return Name; } }
        public string sObjectID { get { return ID; } }
        public string sGpsTrackID { get { return ID; } }
        public string sGpsTrackName { get { return Name; } }

        public int CompareTo(object obj)
        {
            Device other = obj as Device;
            return other == null ? 1 : string.Compare(ID, other.ID, StringComparison.Ordinal);
        }
    }
}
