using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections;
using System.Drawing;
using TreeViewEx;
using Communicate;
using Aga.Controls.Tree;
using Aga.Controls.Tree.NodeControls;
using Common.Data;
using Common.Localizable;
using Common.SysConfig;
using Common.View;
using Core;
using System.Threading;

namespace Common
{
    /// <summary>
    /// 设备组树控件管理.
    /// </summary>
    public class DeviceTreeManage
    {
        private Dictionary<string, string> _dictLangStr;
        private Color _clrOnline;
        private Color _clrOverspeed;
        private Color _clrOverspeedGD;
        private Color _clrOverspeedGS;
        private Color _clrOffline;
        private Color _clrNormal;
        private Color _clrLowSpeed;
        private Color _clrLowspeedGD;
        private Color _clrLowspeedGS;
        private bool _nodeTextDevID;
        private bool _nodeTextDevName;
        private bool _nodeTextDevSpeed;
        private bool _nodeTextDevWifiMarker;
        private bool _nodeTextDevSpeedLimit;
        //树节点信息.
        private DeviceGroupTreeNode _tnRootAllDevice = null;     //所有设备.
        private DeviceGroupTreeNode _tnRootOnlineDevice = null;  //在线设备.
        private DeviceGroupTreeNode _tnRootAlarmDevice = null;   //超速告警树节点.
        private DeviceGroupTreeNode _tnRootLowSpeedDevice = null;    //低速告警树节点.
        private DeviceGroupTreeNode _alarmNodeEmergency; //紧急报警
        private DeviceGroupTreeNode _alarmNodeSideLang;  //偏离区域
        private DeviceGroupTreeNode _alarmNodeLine;      //偏离线路
        private DeviceGroupTreeNode _alarmNodeFreeway;   //超时停车
        private DeviceGroupTreeNode _alarmNodeDevBroken; //设备故障
        private DeviceGroupTreeNode _alarmNodeTireDrive; //疲劳驾驶
        private DeviceGroupTreeNode _alarmNodePoweroff;  //主电源断电
        private DeviceGroupTreeNode _alarmNodeGPSCutoff; //gps开路
        private DeviceGroupTreeNode _alarmNodeBatteryLow;//备电池欠压
        //相关对象.
        TreeViewExtent _treeView = null;
        private DeviceManage _deviceMng = null;
        private DevCheckedMode _devCheckedMode = DevCheckedMode.Multity;
        bool _bHadInited = false;
        bool _bHadClearAllResource = false;
        private System.Windows.Forms.Timer _timerGPSRefresh = new System.Windows.Forms.Timer();
        private bool _sorting = false;
        private bool _devStateChanging = false;
        private static string _sSpeed = "速度";
        private static string _sLimitSpeed = "限速";
        private TreeNodeFindWrapper _findWrapper = new TreeNodeFindWrapper();

        //事件
        [EventPublication("Topic:@TrackDeviceGPS")]
        public event EventHandler DeviceNodeCheckedChanged;

        /// <summary>
        /// The tree's play gesture (double-click on a channel) to the active module:
        /// CMD_TreeNode_BtnPlay with the channel node.
        /// </summary>
        [EventPublication("Topic:@TreeViewEvent")]
        public event EventHandler TreeNodePlay;

        /// <summary>
        /// 设备控件选择模式
        /// </summary>
        public DevCheckedMode DeviceCheckedMode
        {
            get { return _devCheckedMode; }
            set { _devCheckedMode = value; }
        }

        /// <summary>
        /// 当前选择的设备列表.
        /// </summary>
        public List<Device> CheckedDevices
        {
            // Returns the shared list in ConstDefine, not a copy held by this instance.
            get { return ConstDefine.CheckedDevices; }
        }

        /// <summary>
        /// 委托. 用于更新树节点设备状态
        /// </summary>
        public delegate void DeviceStateChangedEventHandler(object sender, EventArgs e);

        /// <summary>
        /// 构造函数
        /// </summary>
        public DeviceTreeManage()
        {
            EventInspector.Register(this);
            // The setting is in seconds. 5 becomes 5000 ms. A value below 1 second makes the
            // Windows Forms timer reject the interval.
            _timerGPSRefresh.Interval = ConfigMng.FacConfig.devTreeCfg.DevcieTreeRefreshInternal * 1000;
            _timerGPSRefresh.Tick += TimerRefresh_Tick;

            _devCheckedMode = ConfigMng.FunConfig.DeviceCheckedMode;
            
			//订阅界面语言改变事件
            LangMng.LanguageChangedEventHandler += LacalizationManager_LanguageChangedEventHandler;
        }

        /// <summary>
        /// DeviceTreeManage析构函数
        /// </summary>
        ~DeviceTreeManage()
        {
            _timerGPSRefresh.Stop();
            _timerGPSRefresh.Dispose();
        }

        private void InitNodeColor()
        {
            DevTreeConfig treeProperty = ConfigMng.FacConfig.devTreeCfg;
            _clrOnline = Color.FromName(treeProperty.ColorDevOnline);
            _clrOverspeed = Color.FromName(treeProperty.ColorDevOverspeedPT);
            _clrOverspeedGD = Color.FromName(treeProperty.ColorDevOverspeedGD);
            _clrOverspeedGS = Color.FromName(treeProperty.ColorDevOverspeedGS);
            _clrOffline = Color.FromName(treeProperty.ColorDevOffline);
            _clrNormal = Color.FromName(treeProperty.ColorDevNormal);
            _clrLowSpeed = Color.FromName(treeProperty.ColorDevLowspeedPT);
            _clrLowspeedGD = Color.FromName(treeProperty.ColorDevLowspeedGD);
            _clrLowspeedGS = Color.FromName(treeProperty.ColorDevLowspeedGS);
        }

        private void InitNodeTextItemVisible()
        {
            DevTreeConfig treeProperty = ConfigMng.FacConfig.devTreeCfg;
            _nodeTextDevName = treeProperty.NodeTextIncludeDevName;
            _nodeTextDevSpeed = treeProperty.NodeTextIncludeDevSpeed;
            _nodeTextDevWifiMarker = treeProperty.NodeTextIncludeDevWifi;
            _nodeTextDevSpeedLimit = treeProperty.NodeTextIncludeDevSpeedLimit;
            _nodeTextDevID = treeProperty.NodeTextIncludeDevID;

            // Without ID or name a node would have no text at all, so the name is switched on and
            // the setting is saved.
            if (!treeProperty.NodeTextIncludeDevID
                && !treeProperty.NodeTextIncludeDevName)
            {
                treeProperty.NodeTextIncludeDevName = true;
                ConfigMng.SaveFunConfig();
            }
        }

        /// <summary>
        /// 更换主界面语言事件.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LacalizationManager_LanguageChangedEventHandler(object sender, EventArgs e)
        {
            //重置文本缓冲区.
            _dictLangStr = LangMng.GetStringResurce("DeviceTree");
            UpdateUserGrpNodeText();

            //设备节点.
            try
            {
                // A missing key keeps the previous text. The two labels are static, so all
                // instances share them.
                if (_dictLangStr.ContainsKey("LimitSpeed"))
                {
                    _sLimitSpeed = _dictLangStr["LimitSpeed"];
                }
                if (_dictLangStr.ContainsKey("CurrentSpeed"))
                {
                    _sSpeed = _dictLangStr["CurrentSpeed"];
                }

                // Every device is refreshed, offline ones included, because their ID-and-name text
                // also depends on the language.
                for (int nIndex = 0; nIndex < DeviceManage.AllDevList.Count; nIndex++)
                {
                    if (DeviceManage.AllDevList[nIndex] != null)
                    {
                        UpdateDevNodeText(DeviceManage.AllDevList[nIndex]);
                        UpdateCHNodeText(DeviceManage.AllDevList[nIndex]);
                    }
                }
            }
            catch (Exception)
            {
            	
            }
        }

        /// <summary>
        /// 得到设备树的节点的文本内容.
        /// </summary>
        /// <param name="dev">设备对象.</param>
        /// <returns>设备树的节点的文本内容.</returns>
        public string GetDeviceNodeTxt(Device dev)
        {
            string nodeText = string.Empty;

            if (dev != null)
            {
                if (dev.DeviceState != DeviceState.offline
                    && dev.DeviceState != DeviceState.none)
                {
                    // Online example with every option on: "A01" + "-Bus" + "-[Speed:40" +
                    // ",Limit:10-80 20-90 30-100]" gives "A01-Bus-[Speed:40,Limit:10-80 20-90
                    // 30-100]". With speed off, the limit part opens its own bracket, giving
                    // "A01-Bus[Limit:...]".
                    string sDevID = _nodeTextDevID ? dev.ID : "";
                    string sDevName = _nodeTextDevName ? (_nodeTextDevID ? "-" : "") + dev.Name : "";

                    string sSpeed = string.Empty;
                    if (_nodeTextDevSpeed && AppConfig.ConfigMng.FunConfig.GPS)
                    {
                        sSpeed = string.Format("-[{0}:", _sSpeed);

                        sSpeed += dev.GPSInfo.SpeedUser.ToString();
                    }

                    // The bracket ownership decides the closing. The limit part closes the bracket
                    // when it is shown. With speed shown and limits off, a lone "]" closes the
                    // bracket that the speed part opened.
                    string limitSpeed = _nodeTextDevSpeedLimit
                        && AppConfig.ConfigMng.FunConfig.GPS ? string.Format("{0}{1}:{2}-{3} {4}-{5} {6}-{7}]",
                        _nodeTextDevSpeed ? "," : "[", _sLimitSpeed, dev.VelLimit.Low,
                        dev.VelLimit.High, dev.VelLimit.GDLow, dev.VelLimit.GDHigh,
                        dev.VelLimit.GSLow, dev.VelLimit.GSHigh) : _nodeTextDevSpeed ? "]" : "";

                    if (_nodeTextDevWifiMarker)
                    {
                        // 无用处.
                        bool bIsWifiOnline = dev.bIsWifiOnline;
                    }

                    nodeText = sDevID + sDevName + sSpeed + limitSpeed;
                }
                else
                {
                    // Offline and unknown devices show only ID and name, so their text does not
                    // change with GPS.
                    string sDevID = _nodeTextDevID ? dev.ID : "";
                    string sDevName = _nodeTextDevName ? (_nodeTextDevID ? "-" : "") + dev.Name : "";
                    nodeText = sDevID + sDevName;
                }
            }

            return nodeText;
        }

        /// <summary>
        /// 更新通道节点文本.
        /// </summary>
        /// <param name="dev">父级设备.</param>
        private void UpdateCHNodeText(Device dev)
        {
            try
            {
                foreach (DeviceTreeNode devNode in dev.TreeNodeGroup)
                {
                    foreach (ChannelTreeNode chNode in devNode.Nodes)
                    {
                        // Channels are numbered from 1 for display. The node at position 0 reads
                        // "Channel1".
                        chNode.Text = string.Format("{0}{1}", _dictLangStr["ChannelName"], chNode.Index + 1);
                    }
                }
                if (dev.TreeNodeAlarm != null)
                {
                    foreach (ChannelTreeNode chNode in dev.TreeNodeAlarm.Nodes)
                    {
                        chNode.Text = string.Format("{0}{1}", _dictLangStr["ChannelName"], chNode.Index + 1);
                    }
                }
                if (dev.TreeNodeOnline != null)
                {
                    foreach (ChannelTreeNode chNode in dev.TreeNodeOnline.Nodes)
                    {
                        chNode.Text = string.Format("{0}{1}", _dictLangStr["ChannelName"], chNode.Index + 1);
                    }
                }
            }
            catch (Exception ex)
            {
                MsgBox.Error(ex.Message);
            }
        }

        /// <summary>
        /// 更新用户设备组节点文本.
        /// </summary>
        private void UpdateUserGrpNodeText()
        {
            string nodeTxtOnline = _dictLangStr.ContainsKey("NodeTxtOnline") ? _dictLangStr["NodeTxtOnline"] : "在线设备";
            string nodeTxtOverSpeed = _dictLangStr.ContainsKey("NodeTxtOverspeed") ? _dictLangStr["NodeTxtOverspeed"] : "超速告警";
            string nodeTxtLowSpeed = _dictLangStr.ContainsKey("NodeTxtLowspeed") ? _dictLangStr["NodeTxtLowspeed"] : "低速告警";

            if (_tnRootAlarmDevice != null)
            {
                _tnRootAlarmDevice.Text = string.Format("{0}[{1}]", nodeTxtOverSpeed, _tnRootAlarmDevice.Nodes.Count);
            }
            if (_tnRootOnlineDevice != null)
            {
                _tnRootOnlineDevice.Text = string.Format("{0}[{1}]", nodeTxtOnline, _tnRootOnlineDevice.Nodes.Count);
            }
            if (_tnRootLowSpeedDevice != null)
            {
                _tnRootLowSpeedDevice.Text = string.Format("{0}[{1}]", nodeTxtLowSpeed, _tnRootLowSpeedDevice.Nodes.Count);
            }
            // All nine alarm nodes are created together, with the battery-low node last. Its
            // presence therefore guarantees the other eight exist.
            if (_alarmNodeBatteryLow != null)
            {
                _alarmNodeEmergency.Text = (_dictLangStr.ContainsKey("NodeTxtEmergency") ? _dictLangStr["NodeTxtEmergency"] : "紧急报警") +
                    string.Format("[{0}]", _alarmNodeEmergency.Nodes.Count);

                _alarmNodeSideLang.Text = (_dictLangStr.ContainsKey("NodeTxtSideLang") ? _dictLangStr["NodeTxtSideLang"] : "偏离区域") +
                    string.Format("[{0}]", _alarmNodeSideLang.Nodes.Count);

                _alarmNodeLine.Text = (_dictLangStr.ContainsKey("NodeTxtLine") ? _dictLangStr["NodeTxtLine"] : "偏离线路") +
                    string.Format("[{0}]", _alarmNodeLine.Nodes.Count);

                _alarmNodeFreeway.Text = (_dictLangStr.ContainsKey("NodeTxtFreeway") ? _dictLangStr["NodeTxtFreeway"] : "停车报警") +
                    string.Format("[{0}]", _alarmNodeFreeway.Nodes.Count);

                _alarmNodeDevBroken.Text = (_dictLangStr.ContainsKey("NodeTxtDevBroken") ? _dictLangStr["NodeTxtDevBroken"] : "设备故障") +
                    string.Format("[{0}]", _alarmNodeDevBroken.Nodes.Count);

                _alarmNodeTireDrive.Text = (_dictLangStr.ContainsKey("NodeTxtTireDrive") ? _dictLangStr["NodeTxtTireDrive"] : "疲劳驾驶") +
                    string.Format("[{0}]", _alarmNodeTireDrive.Nodes.Count);

                _alarmNodePoweroff.Text = (_dictLangStr.ContainsKey("NodeTxtPoweroff") ? _dictLangStr["NodeTxtPoweroff"] : "设备断电") +
                    string.Format("[{0}]", _alarmNodePoweroff.Nodes.Count);

                _alarmNodeGPSCutoff.Text = (_dictLangStr.ContainsKey("NodeTxtGPSCutoff") ? _dictLangStr["NodeTxtGPSCutoff"] : "GPS开路") +
                    string.Format("[{0}]", _alarmNodeGPSCutoff.Nodes.Count);

                _alarmNodeBatteryLow.Text = (_dictLangStr.ContainsKey("NodeTxtBatteryLow") ? _dictLangStr["NodeTxtBatteryLow"] : "电池低压") +
                    string.Format("[{0}]", _alarmNodeBatteryLow.Nodes.Count);
            }
        }

        /// <summary>
        /// 更新设备节点文本.
        /// </summary>
        /// <param name="dev">设备对象.</param>
        private void UpdateDevNodeText(Device dev)
        {
            string devTreeNodeText = GetDeviceNodeTxt(dev);

            foreach (DeviceTreeNode devNode in dev.TreeNodeGroup)
            {
                devNode.Text = devTreeNodeText;
            }

            if (dev.TreeNodeOnline != null)
            {
                dev.TreeNodeOnline.Text = devTreeNodeText;
            }

            if (dev.TreeNodeAlarm != null)
            {
                dev.TreeNodeAlarm.Text = devTreeNodeText;
            }
            if (dev.TreeNodeLowSpeed != null)
            {
                dev.TreeNodeLowSpeed.Text = devTreeNodeText;
            }
        }

        /// <summary>
        /// 更新设备组节点文本.
        /// </summary>
        /// <param name="devGroup">设备组对象.</param>
        private void UpdateGroupNodeText(DeviceGroup devGroup)
        {
            if (devGroup != null)
            {
                int devOffNum = 0, devOnNum = 0, devNum = 0, devAlarmNum = 0;
                _deviceMng.GetDevGrpInfo(devGroup.ID, ref devNum, ref devOnNum, ref devAlarmNum);
                devOffNum = devNum - devOnNum;
                // Group text reads "name [total/online/offline]", e.g. "Fleet [12/7/5]".
                devGroup.TreeNode.Text = string.Format("{0} [{1}/{2}/{3}]",
                    devGroup.Name, devNum, devOnNum, devOffNum);
                _tnRootAllDevice.Text = (_dictLangStr.ContainsKey("NodeTxtAll") ? _dictLangStr["NodeTxtAll"] : "所有设备")
                    + string.Format("[{0}/{1}/{2}]", DeviceManage.AllDevList.Count, DeviceManage.DictOnlineDevs.Count, DeviceManage.AllDevList.Count - DeviceManage.DictOnlineDevs.Count);
            }
        }

        /// <summary>
        /// 更新设备组节点文本.
        /// </summary>
        /// <param name="devGroupNode">设备组节点.</param>
        private void UpdateAllVisibleGroupNodeText(DeviceGroupTreeNode devGroupNode)
        {
            // Recurses only into group nodes. Device and channel children are skipped.
            UpdateGroupNodeText(devGroupNode.RelevantObj);

            foreach (TreeNodeEx treeNode in devGroupNode.Nodes)
            {
                if (treeNode.GetType() == typeof(DeviceGroupTreeNode))
                {
                    UpdateAllVisibleGroupNodeText((DeviceGroupTreeNode)treeNode);
                }
            }
        }

        /// <summary>
        /// 计时器间隙计数完成.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TimerRefresh_Tick(object sender, EventArgs e)
        {
            try
            {
                // The timer is stopped while the refresh runs so a slow refresh cannot overlap the
                // next tick. It is restarted in finally, even after an exception.
                _timerGPSRefresh.Enabled = false;

                if (_nodeTextDevSpeed || _nodeTextDevWifiMarker)
                {
                    // The interval is reread on every tick, so a changed refresh period takes
                    // effect without a rebuild.
                    _timerGPSRefresh.Interval = ConfigMng.FacConfig.devTreeCfg.DevcieTreeRefreshInternal * 1000;
                    _treeView.BeginUpdate();
                    // Only online devices are refreshed, because offline node text carries no
                    // speed and does not change with GPS.
                    for (int nIndex = 0; nIndex < DeviceManage.OnlineDevList.Count; nIndex++)
                    {
                        if (DeviceManage.OnlineDevList[nIndex] != null)
                        {
                            UpdateDevNodeText(DeviceManage.OnlineDevList[nIndex]);
                        }
                    }
                    _treeView.EndUpdate();
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                _timerGPSRefresh.Enabled = true;
            }
        }

        /// <summary>
        /// 递归创建设备组树.
        /// </summary>
        /// <param name="tnParent">父节点.</param>
        /// <param name="onlineNode">在线设备树节点.</param>
        /// <param name="alarmNode">告警设备树节点.</param>
        /// <param name="lowSpeedAlarmNode">低速报警设备树节点.</param>
        /// <param name="bIsCopy">是否为复制树.</param>
        private void RecursiveBuildTree(DeviceGroupTreeNode tnParent,
            TreeNodeEx onlineNode,
            TreeNodeEx alarmNode,
            TreeNodeEx lowSpeedAlarmNode,
            bool bIsCopy)
        {
            //子设备组
            List<DeviceGroup> lChildDevGrp = _deviceMng.GetDeviceGroup(tnParent.RelevantObj.ID);
            // Subgroups are added before devices, so in every group the child groups come first.
            foreach (DeviceGroup devGroup in lChildDevGrp)
            {
                DeviceGroupTreeNode tnDeviceGroup =
                       new DeviceGroupTreeNode(devGroup.Name);
                tnDeviceGroup.ImageIndex = 10;
                tnDeviceGroup.ForeColor = _clrNormal;
                tnDeviceGroup.RelevantObj = devGroup;
                if (!bIsCopy)
                {
                    devGroup.TreeNode = tnDeviceGroup;
                }
                tnParent.Nodes.Add(tnDeviceGroup);
                RecursiveBuildTree(tnDeviceGroup, onlineNode, alarmNode, lowSpeedAlarmNode, bIsCopy);
            }

            //子设备
            List<Device> devParent = _deviceMng.GetDevice(tnParent.RelevantObj.ID);
            foreach (Device dev in devParent)
            {
                DeviceTreeNode tnDevice = new DeviceTreeNode(GetDeviceNodeTxt(dev));
                tnDevice.RelevantObj = dev;
                tnParent.Nodes.Add(tnDevice);
                if (!bIsCopy)
                {
                    dev.TreeNodeGroup.Add(tnDevice);
                }

                //节点图标
                int nImageIndex = GetDeviceNodeImageIndex(dev);
                tnDevice.ImageIndex = nImageIndex;

                //在线设备树
                if (dev.DeviceState == DeviceState.online_normal)
                {
                    tnDevice.ForeColor = _clrOnline;

                    //查看该节点是否存在
                    if (!ContainsDeviceNode(dev, onlineNode))
                    {
                        DeviceTreeNode tnDeviceCpy = new DeviceTreeNode(GetDeviceNodeTxt(dev));
                        tnDeviceCpy.RelevantObj = dev;
                        tnDeviceCpy.ForeColor = _clrOnline;
                        onlineNode.Nodes.Add(tnDeviceCpy);
                        if (!bIsCopy)
                        {
                            dev.TreeNodeOnline = tnDeviceCpy;
                        }
                        tnDeviceCpy.ImageIndex = nImageIndex;
                        CreateChannelNode(tnDeviceCpy);
                    }
                }
                else if (dev.DeviceState == DeviceState.online_speedout)  //超速告警树.
                {
                    tnDevice.ForeColor = _clrOverspeed;

                    //查看该节点是否存在
                    if (!ContainsDeviceNode(dev, alarmNode))
                    {
                        DeviceTreeNode tnDeviceCpy = new DeviceTreeNode(GetDeviceNodeTxt(dev));
                        tnDeviceCpy.RelevantObj = dev;
                        tnDeviceCpy.ForeColor = _clrOverspeed;
                        alarmNode.Nodes.Add(tnDeviceCpy);
                        if (!bIsCopy)
                        {
                            dev.TreeNodeAlarm = tnDeviceCpy;
                        }
                        tnDeviceCpy.ImageIndex = nImageIndex;
                        CreateChannelNode(tnDeviceCpy);
                    }
                }
                else if (dev.DeviceState == DeviceState.online_lowspeed)   //低速告警树.
                {
                    tnDevice.ForeColor = _clrLowSpeed;

                    //查看该节点是否存在
                    if (!ContainsDeviceNode(dev, lowSpeedAlarmNode))
                    {
                        DeviceTreeNode tnDeviceCpy = new DeviceTreeNode(GetDeviceNodeTxt(dev));
                        tnDeviceCpy.RelevantObj = dev;
                        tnDeviceCpy.ForeColor = _clrLowSpeed;
                        lowSpeedAlarmNode.Nodes.Add(tnDeviceCpy);
                        if (!bIsCopy)
                        {
                            dev.TreeNodeLowSpeed = tnDeviceCpy;
                        }
                        tnDeviceCpy.ImageIndex = nImageIndex;
                        CreateChannelNode(tnDeviceCpy);
                    }
                }
                else
                {
                    tnDevice.ForeColor = _clrOffline;
                }
                // Runs after the status-list copy has its channels, so each ChannelInfo.Node is
                // left pointing at the channel created last, under this group node.
                CreateChannelNode(tnDevice);
            }
        }

        /// <summary>
        /// 拖拽到视频窗口的设备对象.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeView_ItemDrag(object sender, ItemDragEventArgs e)
        {
            if (_treeView.SelectedNode != null)
            {
                IPlayableTreeNode selectedNode = _treeView.SelectedNode as IPlayableTreeNode;
                if (selectedNode != null)//可播放.
                {
                    DragDropData dataObj = new DragDropData();
                    dataObj.treeNode = _treeView.SelectedNode;
                    // Only playable nodes can be dragged. The node travels in DragDropData for the
                    // video window to read.
                    _treeView.DoDragDropSelectedNodes(dataObj, DragDropEffects.Move);
                }
            }
        }

        /// <summary>
        /// 刷新所有设备树节点图片.
        /// </summary>
        /// <param name="groupNode">设备组节点.</param>
        private void UpdateAllDeviceImage(DeviceGroupTreeNode groupNode)
        {

        }

        private void treeView_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (TreeNodePlay != null && e.Node is ChannelTreeNode)
            {
                TreeNodePlay(this, new CmdEventArgs { cmdType = CmdType.CMD_TreeNode_BtnPlay, cmdData = e.Node });
            }
        }

        private void treeView_NodeMouseClick(object sender, TreeViewExEventArgs e)
        {
            if (e.Node.GetType() == typeof(ChannelTreeNode))
            {
                ChannelTreeNode nodeCH = e.Node as ChannelTreeNode;
                // Clicking a channel that already has a player brings that player into focus.
                if (nodeCH.Player != null)
                {
                    nodeCH.Player.Select();
                }
            }
        }
		
		/// <summary>
        /// 树控件设备节点选择改变.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeView_AfterCheck(object sender, AfterNodeCheckedChangeEventArg e)
        {
            if (e.Node.GetType() == typeof(DeviceTreeNode))
            {
                DeviceTreeNode tn = e.Node as DeviceTreeNode;
                if (tn.Checked)
                {
                    // A device may be reached through several nodes. The membership test keeps it
                    // from being added to the map twice.
                    if (!ConstDefine.CheckedDevices.Contains(tn.RelevantObj))
                    {
                        ConstDefine.CheckedDevices.Add(tn.RelevantObj);

                        // The last offline position is requested only while no offline time is
                        // known, so each device is queried once.
                        if (tn.RelevantObj.OfflineInfo.szOffLineTime == null)
                        {
                            ConstDefine.DataTransceiver.GetLastOfflinePosition(tn.RelevantObj.ID);
                        }

                        tn.RelevantObj.UpdateVehicleInfo();
                        if (DeviceNodeCheckedChanged != null)
                        {
                            CmdEventArgs args = new CmdEventArgs();
                            args.cmdType = CmdType.Cmd_AddDeviceToMap;
                            args.cmdData = tn.RelevantObj;
                            // false marks a single-device add. The group branch below passes true
                            // for batch adds.
                            args.cmdDataEx = false;
                            DeviceNodeCheckedChanged(this, args);
                        }
                    }
                }
                else
                {
                    if (ConstDefine.CheckedDevices.Contains(tn.RelevantObj))
                    {
                        ConstDefine.CheckedDevices.Remove(tn.RelevantObj);
                        if (DeviceNodeCheckedChanged != null)
                        {
                            CmdEventArgs args = new CmdEventArgs();
                            args.cmdType = CmdType.Cmd_RemoveDeviceFromMap;
                            args.cmdData = tn.RelevantObj;
                            DeviceNodeCheckedChanged(this, args);
                        }
                    }
                }
            }
            else if (e.Node.GetType() == typeof(DeviceGroupTreeNode))
            {
                // Group checks spread only in these two modules, and only to the group's direct
                // device children. Nested groups are not touched.
                if (ConstDefine.CurModule == Common.ModuleInterface.ModuleType.mtDevCtrller
                    || ConstDefine.CurModule == Common.ModuleInterface.ModuleType.mtVideo)
                {
                    DeviceGroupTreeNode gn = e.Node as DeviceGroupTreeNode;
                    gn.Expand();
                    for (int i = 0; i < e.Node.Nodes.Count; i++)
                    {
                        DeviceTreeNode node = e.Node.Nodes[i] as DeviceTreeNode;
                        if (node != null)
                        {
                            node.CheckState = e.Node.CheckState;
                            if (node.Checked)
                            {
                                if (!ConstDefine.CheckedDevices.Contains(node.RelevantObj))
                                {
                                    ConstDefine.CheckedDevices.Add(node.RelevantObj);

                                    if (node.RelevantObj.OfflineInfo.szOffLineTime == null)
                                    {
                                        ConstDefine.DataTransceiver.GetLastOfflinePosition(node.RelevantObj.ID);
                                    }

                                    node.RelevantObj.UpdateVehicleInfo();
                                    if (DeviceNodeCheckedChanged != null)
                                    {
                                        CmdEventArgs args = new CmdEventArgs();
                                        args.cmdType = CmdType.Cmd_AddDeviceToMap;
                                        args.cmdData = node.RelevantObj;
                                        args.cmdDataEx = true;
                                        DeviceNodeCheckedChanged(this, args);
                                    }
                                }

                                // i counts every child, subgroups included, so the cap applies
                                // once the 50th child is reached and the group holds more than
                                // MaxDevNumOnMapOnce children. With 80 children and a limit of 50,
                                // children 0..49 are added, the message shows once, and the loop
                                // stops. The remaining child nodes keep their old check state and
                                // are not added to the map.
                                if (i >= 49 &&
                                    e.Node.Nodes.Count > ConfigMng.FunConfig.MaxDevNumOnMapOnce)
                                {
                                    MsgBox.OK(string.Format(
                                        (LangMng.DictStrTableMsg.ContainsKey("infoDevMaxNumOnMap") ? LangMng.DictStrTableMsg["infoDevMaxNumOnMap"]
                                        : ("目前地图最多支持一次性加载{0}台设备。")), ConfigMng.FunConfig.MaxDevNumOnMapOnce));
                                    break;
                                }
                            }
                            else
                            {
                                if (ConstDefine.CheckedDevices.Contains(node.RelevantObj))
                                {
                                    ConstDefine.CheckedDevices.Remove(node.RelevantObj);
                                    if (DeviceNodeCheckedChanged != null)
                                    {
                                        CmdEventArgs args = new CmdEventArgs();
                                        args.cmdType = CmdType.Cmd_RemoveDeviceFromMap;
                                        args.cmdData = node.RelevantObj;
                                        DeviceNodeCheckedChanged(this, args);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 树控件设备节点选择改变之前.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeView_BeforeCheck(object sender, BeforeNodeCheckedChangeEventArg e)
        {
            try
            {
                // While no module is active, no node can be checked or unchecked.
                if (ConstDefine.CurModule == Common.ModuleInterface.ModuleType.mtUnkown)
                {
                    e.Cancel = true;
                }
                else if (ConstDefine.CurModule == Common.ModuleInterface.ModuleType.mtVideo)
                {
                    if (e.Node.GetType() == typeof(DeviceTreeNode))
                    {
                        DeviceTreeNode dtn = e.Node as DeviceTreeNode;
                        if (_devCheckedMode == DevCheckedMode.Multity)
                        {
                            // Contains together with !Checked means a second node of an already
                            // chosen device is about to be checked, for example from another group
                            // or a status list. That check is cancelled, so a device is chosen
                            // only once.
                            if (ConstDefine.CheckedDevices.Contains(dtn.RelevantObj) && !dtn.Checked)
                            {
                                e.Cancel = true;
                                string str = "设备已经选择";
                                if (LangMng.DictStrTableMsg.ContainsKey("infoDeviceTreeDeviceAreadySelected"))
                                {
                                    str = LangMng.DictStrTableMsg["infoDeviceTreeDeviceAreadySelected"];
                                }
                                MsgBox.OK(str);
                            }
                        }
                        else
                        {
                            // In single mode, checking a new device first unchecks every node of
                            // the currently chosen one. At most one device stays checked.
                            if (!dtn.Checked && ConstDefine.CheckedDevices.Count > 0)
                            {
                                Device curCheckedDevice = ConstDefine.CheckedDevices[0] as Device;
                                curCheckedDevice.CheckAllNode(false);
                            }
                        }
                    }
                }
                else if (ConstDefine.CurModule == Common.ModuleInterface.ModuleType.mtDevCtrller)
                {
                    if (e.Node.GetType() == typeof(ChannelTreeNode))
                    {
                        // In the device-control module channels cannot be checked. Only device and
                        // group nodes take part.
                        e.Cancel = true;
                    }
                    else if (e.Node.GetType() == typeof(DeviceTreeNode))
                    {
                        DeviceTreeNode dtn = e.Node as DeviceTreeNode;
                        if (ConstDefine.CheckedDevices.Contains(dtn.RelevantObj) && !dtn.Checked)
                        {
                            e.Cancel = true;
                            string str = "设备已经选择";
                            if (LangMng.DictStrTableMsg.ContainsKey("infoDeviceTreeDeviceAreadySelected"))
                            {
                                str = LangMng.DictStrTableMsg["infoDeviceTreeDeviceAreadySelected"];
                            }
                            MsgBox.Warning(str);
                        }
                    }
                }
            }
            catch (Exception)
            {
                
            }
        }

        /// <summary>
        /// 树控件设备节点展开后.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="arg"></param>
        private void treeView_AfterExpand(object sender, TreeViewExEventArgs arg)
        {
            if (arg.Node != null && arg.Node.TreeView != null)
            {
                arg.Node.TreeView.BeginUpdate();
                // Counts of child groups are refreshed as they become visible on expand.
                foreach (TreeNodeEx treeNode in arg.Node.Nodes)
                {
                    if (treeNode.GetType() == typeof(DeviceGroupTreeNode))
                    {
                        UpdateGroupNodeText((treeNode as DeviceGroupTreeNode).RelevantObj);
                    }

                }
                arg.Node.TreeView.EndUpdate();
            }
        }


        /// <summary>
        /// 根据设备的状态, 返回设备节点对应的图片索引值.
        /// </summary>
        /// <param name="dev">设备对象.</param>
        /// <returns>图片索引值，null或0：离线；1：正常；2：告警; 3: 通道.</returns>
        private int GetDeviceNodeImageIndex(Device dev)
        {
            // Icon layout: 0-2 generic, 3 channel, 4-6 3G, 7-9 Wifi, 10 group. In each triple the
            // order is offline, online, alarm. Any state not listed keeps 0, whatever the
            // connection type.
            int nImageIndex = 0;
            if (dev != null)
            {
                if (dev.ConnectType == eDeviceConnectType.ConnectType_3G)
                {
                    if (dev.DeviceState == DeviceState.none
                        || dev.DeviceState == DeviceState.offline)
                    {
                        nImageIndex = 4;
                    }
                    else if (dev.DeviceState == DeviceState.online_normal
                        || dev.DeviceState == DeviceState.state_speedNormal)
                    {
                        nImageIndex = 5;
                    }
                    else if (dev.DeviceState == DeviceState.online_speedout
                        || dev.DeviceState == DeviceState.online_lowspeed)
                    {
                        nImageIndex = 6;
                    }
                }
                else if (dev.ConnectType == eDeviceConnectType.ConnectType_Wifi)
                {
                    if (dev.DeviceState == DeviceState.none
                        || dev.DeviceState == DeviceState.offline)
                    {
                        nImageIndex = 7;
                    }
                    else if (dev.DeviceState == DeviceState.online_normal
                        || dev.DeviceState == DeviceState.state_speedNormal)
                    {
                        nImageIndex = 8;
                    }
                    else if (dev.DeviceState == DeviceState.online_speedout
                        || dev.DeviceState == DeviceState.online_lowspeed)
                    {
                        nImageIndex = 9;
                    }
                }
                else
                {
                    if (dev.DeviceState == DeviceState.none
                        || dev.DeviceState == DeviceState.offline)
                    {
                        nImageIndex = 0;
                    }
                    else if (dev.DeviceState == DeviceState.online_normal
                        || dev.DeviceState == DeviceState.state_speedNormal)
                    {
                        nImageIndex = 1;
                    }
                    else if (dev.DeviceState == DeviceState.online_speedout
                        || dev.DeviceState == DeviceState.online_lowspeed)
                    {
                        nImageIndex = 2;
                    }
                }
            }

            return nImageIndex;
        }

        /// <summary>
        /// 判断给定设备是否已经加入指定树节点.
        /// </summary>
        /// <param name="dev">设备对象.</param>
        /// <param name="parentNode">父节点.</param>
        /// <returns>true:已经存在.</returns>
        private bool ContainsDeviceNode(Device dev, TreeNodeEx parentNode)
        {
            // Every child is cast to DeviceTreeNode, so the parent must hold only device nodes.
            // Devices are matched by reference.
            foreach (DeviceTreeNode tn in parentNode.Nodes)
            {
                if (tn.RelevantObj == dev)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// 创建通道节点并添加到设备节点内.
        /// </summary>
        /// <param name="deviceNode">设备节点.</param>
        private void CreateChannelNode(DeviceTreeNode deviceNode)
        {
            foreach (ChannelInfo ch in deviceNode.RelevantObj.ListCH)
            {
                string strChannelName;
                if (_dictLangStr.ContainsKey("ChannelName"))
                {
                    strChannelName = _dictLangStr["ChannelName"];
                }
                else
                {
                    strChannelName = "Channel";
                }
                ChannelTreeNode chanNode = new ChannelTreeNode(string.Format("{0}{1}", strChannelName, ch.ID + 1));
                chanNode.RelevantObj = ch;
                deviceNode.Nodes.Add(chanNode);
                chanNode.ImageIndex = 3;
                chanNode.ForeColor = _clrNormal;
                ch.Node = chanNode;
            }
        }

        /// <summary>
        /// 执行设备上线操作.
        /// </summary>
        /// <param name="dev">设备对象.</param>
        private void OnDeviceOnline(Device dev)
        {
            int nImageIndex = GetDeviceNodeImageIndex(dev);
            foreach (DeviceTreeNode tnDevice in dev.TreeNodeGroup)
            {
                tnDevice.ImageIndex = nImageIndex;
                tnDevice.ForeColor = _clrOnline;
                ChangePlayerColor(tnDevice, _clrOnline);
            }
            ChangePlayerColor(dev.TreeNodeAlarm, _clrOnline);
            ChangePlayerColor(dev.TreeNodeOnline, _clrOnline);

            bool bIsChecked = false;

            // The alarm and low-speed nodes' check states are read before those nodes are cleared
            // and removed, and carried over to the online node, so a device shown on the map stays
            // checked after it leaves either list.
            if (dev.TreeNodeAlarm != null)
            {
                bIsChecked = dev.TreeNodeAlarm.Checked;
                if (dev.TreeNodeAlarm.Checked)
                {
                    dev.TreeNodeAlarm.Checked = false;
                }
                dev.TreeNodeAlarm.Remove();
                dev.TreeNodeAlarm = null;
            }

            if (dev.TreeNodeLowSpeed != null)
            {
                bIsChecked = bIsChecked || dev.TreeNodeLowSpeed.Checked;
                if (dev.TreeNodeLowSpeed.Checked)
                {
                    dev.TreeNodeLowSpeed.Checked = false;
                }
                dev.TreeNodeLowSpeed.Remove();
                dev.TreeNodeLowSpeed = null;
            }

            if (dev.TreeNodeOnline == null)
            {
                // The online node is cloned from the first group node. Every device must therefore
                // have at least one group node before a state event arrives. Channel nodes are
                // then created for the new node.
                dev.TreeNodeOnline = dev.TreeNodeGroup[0].Clone() as DeviceTreeNode;
                _tnRootOnlineDevice.Nodes.Add(dev.TreeNodeOnline);
                CreateChannelNode(dev.TreeNodeOnline);
            }
            if (bIsChecked)
            {
                dev.TreeNodeOnline.Checked = bIsChecked;
            }
            dev.TreeNodeOnline.ForeColor = _clrOnline;
            dev.TreeNodeOnline.ImageIndex = nImageIndex;
        }

        /// <summary>
        /// 执行设备离线操作
        /// </summary>
        /// <param name="dev">设备对象.</param>
        private void OnDeviceOffline(Device dev)
        {
            int nImageIndex = GetDeviceNodeImageIndex(dev);
            foreach (DeviceTreeNode tnDevice in dev.TreeNodeGroup)
            {
                tnDevice.ImageIndex = nImageIndex;
                tnDevice.ForeColor = _clrOffline;

                ChangePlayerColor(tnDevice, _clrOffline);
            }
            ChangePlayerColor(dev.TreeNodeAlarm, _clrOffline);
            ChangePlayerColor(dev.TreeNodeOnline, _clrOffline);

            // Going offline removes the device from all three status lists. Its group nodes stay
            // and are only recoloured.
            if (dev.TreeNodeAlarm != null)
            {
                if (dev.TreeNodeAlarm.Checked)
                {
                    dev.TreeNodeAlarm.Checked = false;
                }
                dev.TreeNodeAlarm.Remove();
                dev.TreeNodeAlarm = null;
            }
            if (dev.TreeNodeLowSpeed != null)
            {
                if (dev.TreeNodeLowSpeed.Checked)
                {
                    dev.TreeNodeLowSpeed.Checked = false;
                }
                dev.TreeNodeLowSpeed.Remove();
                dev.TreeNodeLowSpeed = null;
            }

            if (dev.TreeNodeOnline != null)
            {
                if (dev.TreeNodeOnline.Checked)
                {
                    dev.TreeNodeOnline.Checked = false;
                }

                dev.TreeNodeOnline.Remove();
                dev.TreeNodeOnline = null;
            }
        }

        /// <summary>
        /// 执行设备超速操作
        /// </summary>
        /// <param name="dev">设备对象.</param>
        private void OnDeviceOverSpeed(Device dev, DeviceState state)
        {
            int nImageIndex = GetDeviceNodeImageIndex(dev);
            // White is used only for a state outside the three overspeed states. The shown caller
            // never passes one.
            Color color = Color.White;
            if (state == DeviceState.online_speedout)
            {
                //普通超速树节点.
                color = _clrOverspeed;
            }
            else if (state == DeviceState.online_speedoutGD)
            {
                //高档超速树节点.
                color = _clrOverspeedGD;
            }
            else if (state == DeviceState.online_speedoutGS)
            {
                //高上超速树节点.
                color = _clrOverspeedGS;
            }

            foreach (DeviceTreeNode tn in dev.TreeNodeGroup)
            {
                tn.ImageIndex = nImageIndex;
                tn.ForeColor = color;
                ChangePlayerColor(tn, color);
            }
            ChangePlayerColor(dev.TreeNodeAlarm, color);
            ChangePlayerColor(dev.TreeNodeOnline, color);

            if (dev.TreeNodeOnline != null)
            {
                dev.TreeNodeOnline.ImageIndex = nImageIndex;
                dev.TreeNodeOnline.ForeColor = color;
            }

            // The alarm node is created only on the first overspeed event. Later events just
            // recolour it, so the list never holds duplicates. The device also stays in the online
            // list.
            if (dev.TreeNodeAlarm == null)
            {
                // Cloned from the first group node after that node was recoloured above.
                dev.TreeNodeAlarm = dev.TreeNodeGroup[0].Clone() as DeviceTreeNode;
                _tnRootAlarmDevice.Nodes.Add(dev.TreeNodeAlarm);
                CreateChannelNode(dev.TreeNodeAlarm);
            }
        }

        /// <summary>
        /// 执行设备低速操作
        /// </summary>
        /// <param name="dev">设备对象.</param>
        private void OnDeviceLowSpeedAlarm(Device dev, DeviceState state)
        {
            int nImageIndex = GetDeviceNodeImageIndex(dev);
            // As with overspeed, white is kept only when the state is none of the three low-speed
            // states.
            Color color = Color.White;
            if (state == DeviceState.online_lowspeed)
            {
                //普通低速树节点.
                color = _clrLowSpeed;
            }
            else if (state == DeviceState.online_lowspeedGD)
            {
                //高档低速树节点.
                color = _clrLowspeedGD;
            }
            else if (state == DeviceState.online_lowspeedGS)
            {
                //高上低速树节点.
                color = _clrLowspeedGS;
            }

            foreach (DeviceTreeNode tn in dev.TreeNodeGroup)
            {
                tn.ImageIndex = nImageIndex;
                tn.ForeColor = color;
                ChangePlayerColor(tn, color);
            }
            ChangePlayerColor(dev.TreeNodeLowSpeed, color);
            ChangePlayerColor(dev.TreeNodeOnline, color);

            if (dev.TreeNodeOnline != null)
            {
                dev.TreeNodeOnline.ImageIndex = nImageIndex;
                dev.TreeNodeOnline.ForeColor = color;
            }

            // Created once per low-speed episode. OnDeviceOnline and OnDeviceOffline remove it
            // again.
            if (dev.TreeNodeLowSpeed == null)
            {
                dev.TreeNodeLowSpeed = dev.TreeNodeGroup[0].Clone() as DeviceTreeNode;
                _tnRootLowSpeedDevice.Nodes.Add(dev.TreeNodeLowSpeed);
                CreateChannelNode(dev.TreeNodeLowSpeed);
            }
        }

        /// <summary>
        /// 改变通道播放器的标题颜色.
        /// </summary>
        /// <param name="devNode">设备节点.</param>
        /// <param name="clr">颜色.</param>
        private void ChangePlayerColor(DeviceTreeNode devNode, Color clr)
        {
            // A null node is ignored, so callers may pass status nodes that do not exist at the
            // moment.
            if (devNode != null)
            {
                foreach (ChannelTreeNode chNode in devNode.Nodes)
                {
                    if (chNode.Player != null)
                    {
                        chNode.Player.ChangePlayTitle(clr, GetDeviceNodeTxt(devNode.RelevantObj));
                    }
                }
            }
        }

        /// <summary>
        /// 对给定节点的子节点排序.
        /// </summary>
        /// <param name="node">父节点.</param>
        /// <param name="comparer">比较器.</param>
        public void SortTreeNode(Node node, IComparer comparer)
        {
            if (node == null || node.Nodes.Count < 1)
            {
                return;
            }

            // Sorting and a state update must not overlap. The update adds and removes child nodes
            // while this method clears and re-adds them, so each side waits for the other's flag
            // to drop.
            while (_devStateChanging)
            {
                Thread.Sleep(1);
            }

            _sorting = true;
            // The children are copied, sorted, cleared and re-added, because the node collection
            // is not sorted in place. A null node or a node with no children returns at once.
            Node[] childNodes = new Node[node.Nodes.Count];
            node.Nodes.CopyTo(childNodes, 0);
            Array.Sort(childNodes, comparer);
            node.Nodes.Clear();
            for (int i = 0; i < childNodes.Length; i++)
            {
                node.Nodes.Add(childNodes[i]);
            }
            _sorting = false;
        }

        /// <summary>
        /// 设备节点状态更新.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [EventSubscription("Topic:@UpdateDeviceState", ThreadOption.UserInterface)]
        public void DeviceManage_DeviceStateChanged(object sender, EventArgs e)
        {
            if (_treeView == null)
            {
                return;
            }

            // Events can be raised off the UI thread. The call is re-posted to the tree's thread,
            // and this invocation returns without touching any nodes.
            if (_treeView.InvokeRequired)
            {
                DeviceStateChangedEventHandler evt = new DeviceStateChangedEventHandler(DeviceManage_DeviceStateChanged);
                _treeView.BeginInvoke(evt, new object[] { sender, e });
                return;
            }

            // After ClearAllResource the old nodes are detached, so state events are ignored until
            // BuildTree clears this flag.
            if (_bHadClearAllResource)
            {
                return;
            }

            // Same wait as in SortTreeNode, in the other direction, so a sort in progress finishes
            // before nodes are moved between the status lists.
            while (_sorting)
            {
                Thread.Sleep(1);
            }

            _devStateChanging = true;
            try
            {
                _treeView.BeginUpdate();

                CmdEventArgs cmdArgs = e as CmdEventArgs;
                if (cmdArgs != null)
                {
                    Device dev = cmdArgs.cmdData as Device;
                    if (dev != null)
                    {
                        // The new state must arrive as a boxed DeviceState in cmdDataEx. With no
                        // state, or a state of another type, nothing moves and only the node text
                        // below is refreshed.
                        if (cmdArgs.cmdDataEx != null && cmdArgs.cmdDataEx.GetType() == typeof(DeviceState))
                        {
                            DeviceState state = (DeviceState)cmdArgs.cmdDataEx;
                            if (state == DeviceState.online_normal)
                            {
                                OnDeviceOnline(dev);
                            }
                            else if (state == DeviceState.offline)
                            {
                                OnDeviceOffline(dev);
                            }
                            else if (state == DeviceState.online_speedout
                                || state == DeviceState.online_speedoutGD
                                || state == DeviceState.online_speedoutGS)
                            {
                                OnDeviceOverSpeed(dev, state);
                            }
                            else if (state == DeviceState.state_speedNormal)
                            {
                                // A return to normal speed is handled like coming online. The
                                // device leaves both alarm lists and goes back into the online
                                // list.
                                OnDeviceOnline(dev);
                            }
                            else if (state == DeviceState.online_lowspeed
                                || state == DeviceState.online_lowspeedGD
                                || state == DeviceState.online_lowspeedGS)
                            {
                                OnDeviceLowSpeedAlarm(dev, state);
                            }

                            // 更新设备组计数显示.
                            UpdateUserGrpNodeText();

                            //更新整个树.
                            foreach (TreeNodeEx treeNode in _treeView.Nodes)
                            {
                                if (treeNode.GetType() == typeof(DeviceGroupTreeNode))
                                {
                                    UpdateAllVisibleGroupNodeText((DeviceGroupTreeNode)treeNode);
                                }
                            }
                        }
                        
                        // Runs for every device event, with or without a state change, so speed
                        // text stays current between timer ticks.
                        UpdateDevNodeText(dev);
                    }
                }
            }
            catch (Exception ex)
            {
                MsgBox.Error(ex.Message);
                LoggingService.Debug(ex.ToString());
            }
            finally
            {
                _treeView.EndUpdate();
                // Cleared in finally so that an exception during the update cannot leave
                // SortTreeNode spinning forever.
                _devStateChanging = false;
            }
        }

        /// <summary>
        /// 设备GPS刷新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [EventSubscription("Topic:@UpdateDeviceGPS", ThreadOption.UserInterface)]
        public void DeviceManage_DeviceGPSChanged(object sender, EventArgs e)
        {
            if (_treeView == null)
            {
                return;
            }
            if (_treeView.InvokeRequired)
            {
                DeviceStateChangedEventHandler evt = new DeviceStateChangedEventHandler(DeviceManage_DeviceGPSChanged);
                _treeView.BeginInvoke(evt, new object[] { sender, e });
                return;
            }

            if (_bHadClearAllResource)
            {
                return;
            }
            try
            {
                CmdEventArgs cmdArgs = e as CmdEventArgs;
                if (cmdArgs != null)
                {
                    Device dev = cmdArgs.cmdData as Device;
                    // Only the selected device's text is refreshed at once. Others wait for the
                    // refresh timer.
                    if (dev == SelectedDevice)
                    {
                        _treeView.SuspendLayout();
                        UpdateDevNodeText(dev);
                        _treeView.ResumeLayout(true);

                        //gps有效性如果改变需要刷新地图上标注点.
                        if (dev.GPSValidityChanged)
                        {
                            // Clearing and restoring the same selection makes selection handlers
                            // run again, which redraws the map marker as the note above requires.
                            TreeNodeEx node = _treeView.SelectedNode;
                            _treeView.SelectedNode = null;
                            _treeView.SelectedNode = node;
                        }
                    }
                    if (ConstDefine.CheckedDevices.Contains(dev) && dev.GPSValidityChanged)
                    {
                        if (dev.TreeNodeAlarm != null && dev.TreeNodeAlarm.Checked)
                        {
                            // Unchecking and rechecking runs the check handlers again. AfterCheck
                            // removes the device from CheckedDevices and the map, then adds it
                            // back, so the marker is redrawn with the new GPS validity.
                            // BeforeCheck does not cancel the recheck because the device has
                            // already left CheckedDevices.
                            dev.TreeNodeAlarm.Checked = false;
                            dev.TreeNodeAlarm.Checked = true;
                        }
                        if (dev.TreeNodeLowSpeed != null && dev.TreeNodeLowSpeed.Checked)
                        {
                            dev.TreeNodeLowSpeed.Checked = false;
                            dev.TreeNodeLowSpeed.Checked = true;
                        }
                        if (dev.TreeNodeOnline != null && dev.TreeNodeOnline.Checked)
                        {
                            dev.TreeNodeOnline.Checked = false;
                            dev.TreeNodeOnline.Checked = true;
                        }
                        if (dev.TreeNodeGroup != null)
                        {
                            for (int i = 0; i < dev.TreeNodeGroup.Count; i++)
                            {
                                if (dev.TreeNodeGroup[i].Checked)
                                {
                                    dev.TreeNodeGroup[i].Checked = false;
                                    dev.TreeNodeGroup[i].Checked = true;
                                    // Only the first checked group node is toggled, because one
                                    // toggle already removes the device and adds it back.
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            	
            }
        }


        /// <summary>
        /// 获取树当前选中设备对象.
        /// </summary>
        public Device SelectedDevice
        {
            get
            {
                Device dev = null;
                if (_treeView.SelectedNode != null)
                {
                    if (_treeView.SelectedNode.GetType() == typeof(DeviceTreeNode))
                    {
                        dev = ((DeviceTreeNode)_treeView.SelectedNode).RelevantObj;
                    }
                    else if (_treeView.SelectedNode.GetType() == typeof(ChannelTreeNode))
                    {
                        // A channel's parent is taken to be a device node. SelectedDevice needs
                        // BuildTree to have set the tree control.
                        dev = ((DeviceTreeNode)_treeView.SelectedNode.Parent).RelevantObj;
                    }
                }
                return dev;
            }
        }

        /// <summary>
        /// 释放设备树使用的资源.
        /// </summary>
        public void ClearAllResource()
        {
            _timerGPSRefresh.Enabled = false;
            // The checked list is shared through ConstDefine, so clearing it here empties it for
            // every user of CheckedDevices.
            ConstDefine.CheckedDevices.Clear();

            if (_treeView != null)
            {
                _treeView.Nodes.Clear();
            }
            if (_tnRootAlarmDevice != null)
            {
                // The roots are replaced with empty nodes rather than emptied, so the detached old
                // nodes keep their children.
                _tnRootAlarmDevice = new DeviceGroupTreeNode("");
            }
            if (_tnRootLowSpeedDevice != null)
            {
                _tnRootLowSpeedDevice = new DeviceGroupTreeNode("");
            }
            if (_tnRootOnlineDevice != null && _tnRootOnlineDevice.Nodes.Count > 0)
            {
                _tnRootOnlineDevice = new DeviceGroupTreeNode("");
            }
            if (_tnRootAllDevice != null && _tnRootAllDevice.Nodes.Count > 0)
            {
                _tnRootAllDevice = new DeviceGroupTreeNode("");
            }

            _bHadClearAllResource = true;
        }
        public void ClearAllCheckDevice()
        {
            foreach (Device dev in ConstDefine.CheckedDevices.ToArray())
            {
                dev.CheckAllNode(false);
            }
            ConstDefine.CheckedDevices.Clear();

        }
        /// <summary>
        /// 根据给定树控件和设备管理对象, 重建设备树.
        /// </summary>
        /// <param name="treeView">树控件.</param>
        /// <param name="deviceMng">设备管理对象.</param>
        public void BuildTree(TreeViewExtent treeView, DeviceManage deviceMng)
        {
            // Colours and text options are loaded before the language handler, because the handler
            // rebuilds node text from these options.
            InitNodeColor();
            InitNodeTextItemVisible();

            LacalizationManager_LanguageChangedEventHandler(null, null);
            if (treeView != null && deviceMng != null)
            {
                // Handlers are attached and the manager stored only on the first build. Later
                // rebuilds reuse them and do not subscribe twice.
                if (!_bHadInited)
                {
                    _treeView = treeView;
                    treeView.AfterExpand += treeView_AfterExpand;
                    treeView.BeforeCheck += treeView_BeforeCheck;
                    treeView.AfterCheck += treeView_AfterCheck;
                    treeView.NodeMouseClick += treeView_NodeMouseClick;
                    treeView.ItemDrag += treeView_ItemDrag;
                    treeView.NodeMouseDoubleClick += treeView_NodeMouseDoubleClick;

                    _deviceMng = deviceMng;
                    _bHadInited = true;
                }
                
                treeView.Nodes.Clear();

                _dictLangStr = LangMng.GetStringResurce("DeviceTree");

                //在线设备.
                string onlineDev = "在线设备";
                string overSpeed = "超速设备";
                string lowSpeedDev = "低速设备";
                if (_dictLangStr.ContainsKey("NodeTxtOnline"))
                {
                    onlineDev = _dictLangStr["NodeTxtOnline"];
                }
                //超速设备.
                if (_dictLangStr.ContainsKey("NodeTxtOverspeed"))
                {
                    overSpeed = _dictLangStr["NodeTxtOverspeed"];
                }
                //低速设备.
                if (_dictLangStr.ContainsKey("NodeTxtLowspeed"))
                {
                    lowSpeedDev = _dictLangStr["NodeTxtLowspeed"];
                }

                // The root node for all devices must exist before the loop, because
                // UpdateGroupNodeText writes its count on every group.
                _tnRootAllDevice = new DeviceGroupTreeNode(_dictLangStr["NodeTxtAll"]);
                _tnRootAllDevice.ForeColor = _clrNormal;
                _tnRootOnlineDevice = (new DeviceGroupTreeNode(onlineDev));
                // The online and overspeed roots have sorting turned off.
                _tnRootOnlineDevice.CanSort = false;

                _tnRootAlarmDevice = (new DeviceGroupTreeNode(overSpeed));
                _tnRootAlarmDevice.CanSort = false;

                _tnRootLowSpeedDevice = (new DeviceGroupTreeNode(lowSpeedDev));

                _tnRootOnlineDevice.ForeColor = _clrOnline;
                _tnRootAlarmDevice.ForeColor = _clrOverspeed;
                _tnRootLowSpeedDevice.ForeColor = _clrLowSpeed;

                Cursor cursor = Cursor.Current;
                treeView.Cursor = Cursors.WaitCursor;
                          
                List<DeviceGroup> rootGrps = deviceMng.RootDeviceGroup;
                foreach (DeviceGroup grp in rootGrps)
                {
                    DeviceGroupTreeNode tnTreeRoot = new DeviceGroupTreeNode(grp.Name);
                    tnTreeRoot.ForeColor = _clrNormal;
                    tnTreeRoot.RelevantObj = grp;
                    grp.TreeNode = tnTreeRoot;
                    _tnRootAllDevice.Nodes.Add(tnTreeRoot);
                    RecursiveBuildTree(tnTreeRoot, _tnRootOnlineDevice, _tnRootAlarmDevice, _tnRootLowSpeedDevice, false);

                    //更新设备组计数.
                    UpdateGroupNodeText(grp);
                }

                #region 改为配置来显示
                // Each status root is shown only when configured, but it is still filled, so state
                // updates work whether or not it is visible.
                if (ConfigMng.FacConfig.devTreeCfg.ShowDevGrpAll)
                {
                    treeView.Nodes.Add(_tnRootAllDevice);
                }
                if (ConfigMng.FacConfig.devTreeCfg.ShowDevGrpOnline)
                {
                    treeView.Nodes.Add(_tnRootOnlineDevice);
                }
                if (ConfigMng.FacConfig.devTreeCfg.ShowDevGrpOverSpeed)
                {
                    treeView.Nodes.Add(_tnRootAlarmDevice);
                }
                if (ConfigMng.FacConfig.devTreeCfg.ShowDevGrpLowSpeed)
                {
                    treeView.Nodes.Add(_tnRootLowSpeedDevice);
                }
                #endregion

                if (ConfigMng.FacConfig.devTreeCfg.ShowOtherAlarm)
                {
                    CreateAlarmTreeNode();
                }

                UpdateAllDeviceImage(_tnRootOnlineDevice);

                UpdateUserGrpNodeText();
                treeView.Cursor = cursor;
                // State and GPS events are accepted again from here on.
                _bHadClearAllResource = false;
            }
            else
            {
                // A null tree control or device manager is rejected.
                throw new Exception();
            }

            // The timer is started only when it is not already running, so a rebuild keeps the
            // current cycle.
            if (!_timerGPSRefresh.Enabled)
            {
                _timerGPSRefresh.Enabled = true;
                _timerGPSRefresh.Start();
            }

            
        }

        private void CreateAlarmTreeNode()
        {
            // Every alarm group starts at "[0]". UpdateUserGrpNodeText later replaces the counts.
            _alarmNodeEmergency = new DeviceGroupTreeNode((_dictLangStr["NodeTxtEmergency"]) + "[0]");
            _alarmNodeEmergency.ForeColor = _clrOverspeed;

            _alarmNodeSideLang = new DeviceGroupTreeNode(_dictLangStr["NodeTxtSideLang"] + "[0]");
            _alarmNodeSideLang.ForeColor = _clrOverspeed;

            _alarmNodeLine = new DeviceGroupTreeNode(_dictLangStr["NodeTxtLine"] + "[0]");
            _alarmNodeLine.ForeColor = _clrOverspeed;

            _alarmNodeFreeway = new DeviceGroupTreeNode(_dictLangStr["NodeTxtFreeway"] + "[0]");
            _alarmNodeFreeway.ForeColor = _clrOverspeed;

            _alarmNodeDevBroken = new DeviceGroupTreeNode(_dictLangStr["NodeTxtDevBroken"] + "[0]");
            _alarmNodeDevBroken.ForeColor = _clrOverspeed;

            _alarmNodeTireDrive = new DeviceGroupTreeNode(_dictLangStr["NodeTxtTireDrive"] + "[0]");
            _alarmNodeTireDrive.ForeColor = _clrOverspeed;

            _alarmNodePoweroff = new DeviceGroupTreeNode(_dictLangStr["NodeTxtPoweroff"] + "[0]");
            _alarmNodePoweroff.ForeColor = _clrOverspeed;

            _alarmNodeGPSCutoff = new DeviceGroupTreeNode(_dictLangStr["NodeTxtGPSCutoff"] + "[0]");
            _alarmNodeGPSCutoff.ForeColor = _clrOverspeed;

            _alarmNodeBatteryLow = new DeviceGroupTreeNode(_dictLangStr["NodeTxtBatteryLow"] + "[0]");
            _alarmNodeBatteryLow.ForeColor = _clrOverspeed;

            #region 报警设备组节点添加改为配置来显示

            // These nodes are added at the top level of the tree, after the configured status
            // roots.
            _treeView.Nodes.Add(_alarmNodeEmergency);
            _treeView.Nodes.Add(_alarmNodeSideLang);
            _treeView.Nodes.Add(_alarmNodeLine);
            _treeView.Nodes.Add(_alarmNodeFreeway);
            _treeView.Nodes.Add(_alarmNodeDevBroken);
            _treeView.Nodes.Add(_alarmNodeTireDrive);
            _treeView.Nodes.Add(_alarmNodePoweroff);
            _treeView.Nodes.Add(_alarmNodeGPSCutoff);
            _treeView.Nodes.Add(_alarmNodeBatteryLow);
            #endregion
        }
        public void CopyDeviceTree(TreeViewExtent treeView)
        {
            // Copying needs a completed BuildTree, and a copy into the main tree's own control is
            // skipped.
            if (treeView == null || !_bHadInited || _treeView == treeView)
            {
                return;
            }

            //在线设备.
            string sTNText1 = "在线设备";
            string sTNText2 = "告警设备";
            string sTNText3 = "低速告警设备";
            if (_dictLangStr.ContainsKey("TreeNodeTextOnline"))
            {
                sTNText1 = _dictLangStr["TreeNodeTextOnline"];
            }
            //报警设备.
            if (_dictLangStr.ContainsKey("TreeNodeTextAlarm"))
            {
                sTNText2 = _dictLangStr["TreeNodeTextAlarm"];
            }
            //低速告警设备.
            if (_dictLangStr.ContainsKey("TreeNodeTextLowSpeed"))
            {
                sTNText3 = _dictLangStr["TreeNodeTextLowSpeed"];
            }

            var tnRootOnlineDevice = new DeviceGroupTreeNode(sTNText1);
            var tnRootAlarmDevice = new DeviceGroupTreeNode(sTNText2);
            var tnRootLowSpeedDevice = new DeviceGroupTreeNode(sTNText3);
            tnRootAlarmDevice.ForeColor = _clrOverspeed;
            tnRootOnlineDevice.ForeColor = _clrOnline;
            tnRootLowSpeedDevice.ForeColor = _clrLowSpeed;

            List<DeviceGroup> rootGrps = _deviceMng.RootDeviceGroup;
            foreach (DeviceGroup grp in rootGrps)
            {
                DeviceGroupTreeNode tnTreeRoot = new DeviceGroupTreeNode(grp.Name);
                tnTreeRoot.ForeColor = _clrNormal;
                tnTreeRoot.RelevantObj = grp;
                grp.TreeNode = tnTreeRoot;
                treeView.Nodes.Add(tnTreeRoot);
                // true keeps the copied nodes out of the Device back-references.
                RecursiveBuildTree(tnTreeRoot, tnRootOnlineDevice, tnRootAlarmDevice, tnRootLowSpeedDevice, true);

                //更新设备组计数.
                UpdateGroupNodeText(grp);
            }

            treeView.Nodes.Add(tnRootOnlineDevice);
            treeView.Nodes.Add(tnRootAlarmDevice);

            //更新设备组计数.
            UpdateUserGrpNodeText();
        }
    }
}
