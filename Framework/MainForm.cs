using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Common;
using Common.Data;
using Core;
using System.Diagnostics;
using Common.Localizable;
using AppConfig;
using System.Threading;
using Device = Common.Device;

namespace Framework
{
    public partial class MainForm : DevComponents.DotNetBar.Office2007RibbonForm
    {
        #region 定义变量
        private Dictionary<string, DeviceConfigInfo.Device> _dictOEMDevs = new Dictionary<string, DeviceConfigInfo.Device>();
        private List<Control> _listCtrl = new List<Control>();
        private System.Windows.Forms.Timer _timerOpenVideo = new System.Windows.Forms.Timer();

        private string sFlowRateTitle = string.Empty;

        /// <summary>
        /// All three start true, which sets the direction of the first sort of each kind.
        /// </summary>
        private bool _devnodeCharSortGoBack = true;
        private bool _devnodeStateSortGoBack = true;
        private bool _devnodeSpeedSortGoBack=true;

        private string _userInfo = string.Empty;
        private TreeNodeFindWrapper _findWrapper = new TreeNodeFindWrapper();
        private List<TreeViewEx.TreeNodeEx> _listFindResult = new List<TreeViewEx.TreeNodeEx>();
        private FindType _findType = FindType.Contains;
        private Mutex _mutexFind = new Mutex();
        private Mutex _MutexForAlarm = new Mutex();
        private Dictionary<string, View.FormAlarmVideo> _PlayVideoDevs = new Dictionary<string, View.FormAlarmVideo>();
        private Dictionary<string, Device> _AlarmExeDevs = new Dictionary<string, Device>();

        #endregion

        #region 一：构造函数及事件，属性等

        public MainForm()
        {
            InitializeComponent();

            // These tabs start hidden.
            tabItemRecord.Visible = tabItemImg.Visible = tabItemGPS.Visible = false;

            // 移动窗体时同步移动BallTip
            this.LocationChanged += new EventHandler(MainForm_LocationChanged);
            // Seeds the reference point, so the first LocationChanged measures its offset from the
            // position the form had at construction.
            lastLocation = this.Location;
            // The icon is applied to both the form and the start button only when one is
            // available. Otherwise the designer icons remain.
            if (Common.CommonHelper.GetAppIcon() != null)
            {
                this.Icon = Common.CommonHelper.GetAppIcon();
                office2007StartButton.Icon = Common.CommonHelper.GetAppIcon();
            }

            Common.Data.ConstDefine.DataTransceiver.OnAPIExcuteErr += new EventHandler(_dataTransceiver_OnAPIExcuteErr);
            ToolBarMng.ModuleSwitching += new ModuleSwichingHandler(ToolBarMng_ModuleSwitching);
            // The current module starts as the configured start module.
            Common.Data.ConstDefine.CurModule = Common.Data.ConstDefine.StartModule;
            this.InitBGWorker();
            // 注册为监听者：

            Core.EventInspector.Register(this);
            Common.Localizable.LangMng.LanguageChangedEventHandler += new EventHandler(LacalizationManager_LanguageChangedEventHandler);
            // 注册树的右键事件： 
            // 资源树的右键事件
            contextMenuResourceTree.Opening += new CancelEventHandler(contextMenuResourceTree_Opening);

            Common.View.GoogleMap.CHClickOnMap += new DVoidCHNode(GoogleMap_CHClickOnMap);

            // 界面优化
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            this.UpdateStyles();

            //设置树节点拖放时的位置指示线
            deviceTree.DisplayDraggingNodes = true;
            deviceTree.HighlightDropPosition = false;

            // A MediaPlayer failure is reported, but construction continues without it.
            try
            {
                _soundPlayer = new MediaPlayer();
            }
            catch (Exception err)
            {
                MsgBox.Error(err.Message);
            }

            _Config = Common.SysConfig.ConfigMng.FunConfig;
            _facCfg = Common.SysConfig.ConfigMng.FacConfig;
            _dictDevSnapTask = new Dictionary<long, string>();

            CommonEvent.ShowStateMsg += new DVoidStr(CommonEvent_ShowStateMsg);
            // GPS panels are hidden when the GPS feature is off. The matching menu item is hidden
            // again each time the tree menu opens.
            if (!AppConfig.ConfigMng.FunConfig.GPS)
            {
                exSplitterGPSPnl.Visible = false;
                pnlGPSInfo.Visible = false;
            }

            // The alarm list tab is hidden when the alarm feature is off.
            if (!AppConfig.ConfigMng.FunConfig.Alarm)
            {
                tabItemAlarmList.Visible = false;
            }

            LoadSkin();
        }

        #region MainWindow EventHandler

        void CommonEvent_ShowStateMsg(string str)
        {
            ShowStateMsg(str);
        }

        void GoogleMap_CHClickOnMap(ChannelTreeNode chNode)
        {
            if (chNode != null)
            {
                CmdEventArgs e = new CmdEventArgs();
                e.cmdType = CmdType.CMD_TreeNode_DBClick;
                e.cmdData = chNode;
                BroadcastOrder(e);
            }
        }

        void MainForm_LocationChanged(object sender, EventArgs e)
        {
            if (null != _frmBallTip)
            {
                // The ball tip is shifted by the window's movement since lastLocation. For
                // example, a move from (100,50) to (130,40) shifts the tip by (+30,-10).
                _frmBallTip.Location = new Point(_frmBallTip.Location.X + (this.Location.X - lastLocation.X), _frmBallTip.Location.Y + (this.Location.Y - lastLocation.Y));
                lastLocation = this.Location;
            }
        }
        #endregion

        
        #region 事件属性及订阅
        
        /// <summary>
        /// 当应用程序需要响应某项命令时触发（注：用此事件时AppOrderHandlerAttribute的值须为@MainForm2Module）
        /// </summary>
        [EventPublication("Topic:@MainForm2Module")]
        public event EventHandler AppOrderSended;

        /// <summary>
        /// 选择的设备离线了
        /// </summary>
        public event EventHandler SelectedDeviceOffline;

        /// <summary>
        /// 数据交换器
        /// </summary>
        internal Communicate.DataTransceiver DataTranscever
        {
            get { return _dataTransceiver; }
            set { _dataTransceiver = value; }
        }

        /// <summary>
        /// 资源树对象
        /// </summary>
        internal TreeViewEx.TreeViewExtent ResourceTreeView
        {
            get { return deviceTree; }
        }

        /// <summary>
        /// 应用程序控制器
        /// </summary>
        internal ApplicatioController AppManage
        {
            set { _appManage = value; }
        }

        /// <summary>
        /// 工具条容器
        /// </summary>
        public RibbonControl ToolBarContainer
        {
            get { return ribbonControl1; }
        }

        /// <summary>
        /// 选择的设备
        /// </summary>
        public Device SelectedDevice
        {
            get
            {
                Device dev = null;
                if (deviceTree.SelectedNode != null)
                {
                    // GetType() is compared exactly, so a subclass of DeviceTreeNode does not
                    // match. No selection, or a group node, yields null.
                    if (deviceTree.SelectedNode.GetType() == typeof(DeviceTreeNode))
                    {
                        dev = ((DeviceTreeNode)deviceTree.SelectedNode).RelevantObj;
                    }
                    else if (deviceTree.SelectedNode.GetType() == typeof(ChannelTreeNode))
                    {
                        // For a channel node, the parent is cast to DeviceTreeNode. If the parent
                        // is another node type, this throws InvalidCastException.
                        dev = ((DeviceTreeNode)deviceTree.SelectedNode.Parent).RelevantObj;
                    }
                }
                return dev;
            }
        }

        /// <summary>
        /// 选择的设备组
        /// </summary>
        public List<Device> SelectedDeviceGrp
        {
            get
            {
                // Returns null when nothing is selected. Returns an empty list when the selection
                // is a channel node or a group with no device children. Only direct children of a
                // group are collected; devices inside nested groups are not.
                if (deviceTree.SelectedNode != null)
                {
                    List<Device> devices = new List<Device>();
                    if (deviceTree.SelectedNode.GetType() == typeof(DeviceGroupTreeNode))
                    {
                        for (int i = 0; i < deviceTree.SelectedNode.Nodes.Count; i++)
                        {
                            if (deviceTree.SelectedNode.Nodes[i].GetType() == typeof(DeviceTreeNode))
                            {
                                devices.Add(((DeviceTreeNode)deviceTree.SelectedNode.Nodes[i]).RelevantObj);
                            }
                        }
                    }
                    else if (deviceTree.SelectedNode.GetType() == typeof(DeviceTreeNode))
                    {
                        devices.Add(((DeviceTreeNode)deviceTree.SelectedNode).RelevantObj);
                    }
                    return devices;
                }
                return null;
            }
        }

        /// <summary>
        /// 选择的摄像头通道
        /// </summary>
        public ChannelInfo SelectedChannel
        {
            get
            {
                if ((deviceTree.SelectedNode != null) && (deviceTree.SelectedNode.GetType() == typeof(ChannelTreeNode)))
                {
                    return ((ChannelTreeNode)deviceTree.SelectedNode).RelevantObj;
                }
                return null;
            }
        }

        /// <summary>
        /// 选择的用于视频查询的设备
        /// </summary>
        public Device SelectedDeviceForVideoQuery
        {
            get
            {
                if ((deviceTree.SelectedNode != null) && (deviceTree.SelectedNode.GetType() == typeof(DeviceTreeNode)))
                {
                    return ((DeviceTreeNode)deviceTree.SelectedNode).RelevantObj;
                }
                return null;
            }
        }

        /// <summary>
        /// 所有的设备
        /// </summary>
        public List<Device> AllDevices
        {
            get
            {
                return _appManage.DeviceMng.GetAllDevice();
            }
        }

        /// <summary>
        /// 所有打钩的device
        /// </summary>
        public List<Device> AllCheckedDevs
        {
            get { return _appManage.DeviceTreeMng.CheckedDevices; }
        }

        #endregion

        #endregion

        #region 二：RibbonBar菜单事件

        private void office2007StartButton1_PopupShowing(object sender, EventArgs e)
        {
            try
            {
                btniExe.Visible = !Common.SysConfig.ConfigMng.FacConfig.exeConfig.HidePartnerExe;

                if (_appManage.bLogin)
                {
                    // Shows the logout text followed by the current user name in parentheses, for
                    // example "Logout (user)".
                    buttonLogin.Text = string.Format("{0} ({1})", _dictStringTable["logout"], Common.SysConfig.ConfigMng.FacConfig.loginInfo.CurUser.UserName);
                }
                else
                {
                    buttonLogin.Text = _dictStringTable["login"];
                }
            }
            catch (Exception)
            {
            }
        }

        private void buttonLogin_Click(object sender, EventArgs e)
        {
            try
            {
                if (!_appManage.bLogin)
                {
                    Login(false, false); //非自动登陆
                }
                else
                {
                    Logout();
                }
            }
            catch (Exception err)
            {
                MsgBox.Error(err.Message);
            }
        }

        private void btnAbout_Click(object sender, EventArgs e)
        {
            View.FormAbout frmAbout = new View.FormAbout();
            frmAbout.ShowDialog();
        }

        private void btniExeute_Click(object sender, EventArgs e)
        {
            try
            {
                // The file is checked first so a missing program gives a warning instead of a
                // Process.Start exception.
                if (!System.IO.File.Exists(Common.SysConfig.ConfigMng.FacConfig.exeConfig.FileName))
                {
                    MsgBox.Warning(LangMng.DictStrTableMsg.ContainsKey("wrnNoFile") ? LangMng.DictStrTableMsg["wrnNoFile"] : "指定的程序不存在！请重新设置。");
                    return;
                }
                System.Diagnostics.Process.Start(Common.SysConfig.ConfigMng.FacConfig.exeConfig.FileName, Common.SysConfig.ConfigMng.FacConfig.exeConfig.Args);
            }
            catch (Exception err)
            {
                MsgBox.Exp(err, true);
            }
        }

        private void btniExeSetting_Click(object sender, EventArgs e)
        {
            View.FormPartnerExeSetting frmSet = new View.FormPartnerExeSetting();
            frmSet.ShowDialog();
        
        }

        #endregion

        #region 三资源树右键菜单事件
        /// <summary>
        /// 设备右键菜单
        /// </summary>
        private void contextMenuResourceTree_Opening(object sender, CancelEventArgs e)
        {
            TreeViewEx.TreeNodeEx node = deviceTree.SelectedNode;
            if (node == null)
            {
                // With no selection, or a node that is not a BaseTreeNode, the menu is not shown
                // at all.
                e.Cancel = true;
                return;
            }
            // Every item is hidden and disabled before the node type is examined, so each branch
            // below only switches on what applies to it. Any item a branch does not touch stays
            // hidden, which is also the state left behind when the menu is cancelled.
            for (int i = 0; i < contextMenuResourceTree.Items.Count; i++)
            {
                contextMenuResourceTree.Items[i].Visible = contextMenuResourceTree.Items[i].Enabled = false;
            }

            BaseTreeNode bn = node as BaseTreeNode;
            if (bn == null)
            {
                e.Cancel = true;
                return;
            }

            for (int i = 0; i < contextMenuResourceTree.Items.Count; i++)
            {
                // Text comes from the string table keyed by the item's control name. If the key is
                // missing, the name itself is shown. Toggle items get their state-dependent text
                // afterwards in the branches.
                contextMenuResourceTree.Items[i].Text = _dictStringTable.ContainsKey(contextMenuResourceTree.Items[i].Name) ? _dictStringTable[contextMenuResourceTree.Items[i].Name] : contextMenuResourceTree.Items[i].Name;
            }

            //针对不同的树右键菜单会不一样
            if (bn.NodeType == NodeType.DeviceGroup) //组织节点
            {
                devGrpMenuiCharSort.Visible = devGrpMenuiCharSort.Enabled = true;
                devGrpMenuiSpeedSort.Visible = devGrpMenuiSpeedSort.Enabled = true;
                devGrpMenuiStateSort.Visible = devGrpMenuiStateSort.Enabled = true;
            }
            else if (bn.NodeType == NodeType.Device)//设备节点
            {
                menuItemRealVideo.Visible = true;
                menuItemStopPreview.Visible = true;
                menuItemSubscribeGPS.Visible = true;
                menuItemSubscribeAlarm.Visible = true;
                menuItemAudioTalk.Visible = true;
                MenuItemVehicleInfo.Visible = true;
                menuItemDevSnap.Visible = true;
                menuItemStartDevNormalRecord.Visible = true;
                menuItemStartDevAlarmRecord.Visible = true;
                menuItemListen.Visible = true;
                menuItemListen1.Visible = true;
                menuItemListen2.Visible = true;
                menuItemListen3.Visible = true;
                menuItemListen4.Visible = true;

                menuItemRestartDev.Visible = true;
                menuItemDevOffline.Visible = true;
                // These items are visible only to admins. They are enabled further down for any
                // playable device, but that has no effect while they are hidden.
                menuItemModifyDevInfo.Visible = ConstDefine.CurUserType == UserType.Admin;
                menuItemModifyDevNet.Visible = ConstDefine.CurUserType == UserType.Admin;



                MenuItemVehicleInfo.Enabled = true;
                if (bn.bCanPlay)
                {
                    menuItemSubscribeGPS.Enabled = true;
                    menuItemSubscribeAlarm.Enabled = true;
                    menuItemCutGas.Enabled = true;
                    menuItemDevSnap.Enabled = true;
                    menuItemStartDevNormalRecord.Enabled = true;
                    menuItemStartDevAlarmRecord.Enabled = true;

                    menuItemStopPreview.Enabled = false;
                    menuItemRealVideo.Enabled = true;

                    menuItemModifyDevInfo.Enabled = true;
                    menuItemModifyDevNet.Enabled = true;
                    
                    menuItemRestartDev.Enabled = true;
                    menuItemDevOffline.Enabled = true;

                    // Listening is not offered for the device that is currently in a talk session.
                    // Together with the ListenCH check below, this keeps talk and listen apart on
                    // the same device.
                    if (_deviceAudioTalk != SelectedDevice)
                    {
                        menuItemListen.Enabled = true;
                        menuItemListen1.Enabled = true;
                        menuItemListen2.Enabled = true;
                        menuItemListen3.Enabled = true;
                        menuItemListen4.Enabled = true;
                    }
                    // Talk is only enabled when no audio channel of the device is being listened
                    // to. For example, ListenCH = {2} leaves talk disabled.
                    if (SelectedDevice.ListenCH.Count == 0)
                    {
                        menuItemAudioTalk.Enabled = true;
                    }
                    // Only in the Video and VideoWall modules is a running player looked for. If
                    // any child channel has one, the pair flips: stop preview is enabled and real
                    // video is disabled. Every child node is cast to IPlayableTreeNode, so a child
                    // that does not implement it throws.
                    if (_moduleMng.ActiveModule.ModuleType == Common.ModuleInterface.ModuleType.mtVideo || _moduleMng.ActiveModule.ModuleType == Common.ModuleInterface.ModuleType.mtVideoWall)
                    {
                        foreach (Aga.Controls.Tree.Node n in node.Nodes)
                        {
                            IPlayableTreeNode chnNode = (IPlayableTreeNode)n;
                            if (chnNode.Player != null)
                            {
                                menuItemStopPreview.Enabled = true;
                                menuItemRealVideo.Enabled = false;
                                break;
                            }
                        }
                    }
                    // The cut gas item appears only for an admin on a playable device. Otherwise
                    // it keeps the hidden state from the reset above.
                    menuItemCutGas.Visible = menuItemCutGas.Enabled = (ConstDefine.CurUserType == UserType.Admin)? true :false;
                }
                // Map positioning is offered only for a checked device node while the VideoWall
                // module is active.
                if (node.Checked && (_moduleMng.ActiveModule.ModuleType == Common.ModuleInterface.ModuleType.mtVideoWall))
                {
                    menuItemMapPosition.Visible = true;
                    menuItemMapPosition.Enabled = true;
                }
                // The label reads "stop" only when a talk session is running and the selected
                // device is the one talking.
                if ((SelectedDevice == _deviceAudioTalk) && (bIsTalking))
                {
                    menuItemAudioTalk.Text = _dictStringTable.ContainsKey("StopTalk") ? _dictStringTable["StopTalk"] : "停止对讲";
                }
                else
                {
                    menuItemAudioTalk.Text = _dictStringTable.ContainsKey("StartTalk") ? _dictStringTable["StartTalk"] : "开始对讲";
                }
                if (SelectedDevice.IsSubScribeGPS)
                {
                    menuItemSubscribeGPS.Text = _dictStringTable.ContainsKey("SubscribeGPSOff") ? _dictStringTable["SubscribeGPSOff"] : "取消订阅GPS";
                }
                else
                {
                    menuItemSubscribeGPS.Text = _dictStringTable.ContainsKey("SubscribeGPSOn") ? _dictStringTable["SubscribeGPSOn"] : "订阅GPS";
                }
                if (SelectedDevice.IsSubScribeAlarm)
                {
                    menuItemSubscribeAlarm.Text = _dictStringTable.ContainsKey("SubscribeAlarmOff") ? _dictStringTable["SubscribeAlarmOff"] : "取消订阅告警";
                }
                else
                {
                    menuItemSubscribeAlarm.Text = _dictStringTable.ContainsKey("SubscribeAlarmOn") ? _dictStringTable["SubscribeAlarmOn"] : "订阅告警";
                }
                if (SelectedDevice.ListenCH.Contains(1))
                {
                    menuItemListen1.Text = _dictStringTable.ContainsKey("AudioListen1Close") ? _dictStringTable["AudioListen1Close"] : "停止监听1路";
                }
                else
                {
                    menuItemListen1.Text = _dictStringTable.ContainsKey("AudioListen1") ? _dictStringTable["AudioListen1"] : "监听1路";
                }

                if (SelectedDevice.ListenCH.Contains(2))
                {
                    menuItemListen2.Text = _dictStringTable.ContainsKey("AudioListen2Close") ? _dictStringTable["AudioListen2Close"] : "停止监听2路";
                }
                else
                {
                    menuItemListen2.Text = _dictStringTable.ContainsKey("AudioListen2") ? _dictStringTable["AudioListen2"] : "监听2路";
                }

                if (SelectedDevice.ListenCH.Contains(3))
                {
                    menuItemListen3.Text = _dictStringTable.ContainsKey("AudioListen3Close") ? _dictStringTable["AudioListen3Close"] : "停止监听3路";
                }
                else
                {
                    menuItemListen3.Text = _dictStringTable.ContainsKey("AudioListen3") ? _dictStringTable["AudioListen3"] : "监听3路";
                }

                if (SelectedDevice.ListenCH.Contains(4))
                {
                    menuItemListen4.Text = _dictStringTable.ContainsKey("AudioListen4Close") ? _dictStringTable["AudioListen4Close"] : "停止监听4路";
                }
                else
                {
                    menuItemListen4.Text = _dictStringTable.ContainsKey("AudioListen4") ? _dictStringTable["AudioListen4"] : "监听4路";
                }

                if (SelectedDevice.RecordingAlarm)
                {
                    menuItemStartDevAlarmRecord.Text = _dictStringTable.ContainsKey("StopDevAlarmRecord") ? _dictStringTable["StopDevAlarmRecord"] : "停止告警录像";
                }
                else
                {
                    menuItemStartDevAlarmRecord.Text = _dictStringTable.ContainsKey("StartDevAlarmRecord") ? _dictStringTable["StartDevAlarmRecord"] : "启动告警录像";
                }

                if (SelectedDevice.RecordingNormal)
                {
                    menuItemStartDevNormalRecord.Text = _dictStringTable.ContainsKey("StopDevNormalRecord") ? _dictStringTable["StopDevNormalRecord"] : "停止普通录像";
                }
                else
                {
                    menuItemStartDevNormalRecord.Text = _dictStringTable.ContainsKey("StartDevNormalRecord") ? _dictStringTable["StartDevNormalRecord"] : "启动普通录像";
                }
            }
            else if (bn.NodeType == NodeType.CH)//通道节点
            {
                tsMenuiLockPTZ.Visible = true;
                menuItemDevSnap.Visible = true;
                menuItemRealVideo.Visible = true;
                menuItemStopPreview.Visible = true;
                menuItemFlowSetting.Visible = ConstDefine.CurUserType == UserType.Admin;
                if (bn.bCanPlay)
                {
                    tsMenuiLockPTZ.Enabled = true;
                    menuItemDevSnap.Enabled = true;
                    menuItemFlowSetting.Enabled = true;

                    if (bn.Player != null)
                    {
                        menuItemStopPreview.Enabled = true;
                        menuItemRealVideo.Enabled = false;
                    }
                    else
                    {
                        menuItemStopPreview.Enabled = false;
                        menuItemRealVideo.Enabled = true;
                    }
                }
                // The lock text follows ConstDefine.CurSelectedCH rather than the clicked node, so
                // it reflects whichever channel that global currently holds.
                if (ConstDefine.CurSelectedCH.PanheadLocked)
                {
                    tsMenuiLockPTZ.Text = _dictStringTable.ContainsKey("LockPTZCancel") ? _dictStringTable["LockPTZCancel"] : "云台解锁";
                }
                else
                {
                    tsMenuiLockPTZ.Text = _dictStringTable.ContainsKey("LockPTZ") ? _dictStringTable["LockPTZ"] : "云台锁定";
                }

            }
            // These three are set last so the feature switches override any Visible = true set by
            // the branches above. When a feature is off, the item stays hidden even if it was
            // enabled.
            menuItemAudioTalk.Visible = AppConfig.ConfigMng.FunConfig.DevTalk;
            menuItemSubscribeGPS.Visible = AppConfig.ConfigMng.FunConfig.GPS;
            menuItemSubscribeAlarm.Visible = AppConfig.ConfigMng.FunConfig.Alarm;
        }

        private void devGrpMenuiCharSort_Click(object sender, EventArgs e)
        {
            // The current direction flag is used first and then flipped, so repeated clicks on the
            // same sort alternate direction. Each sort kind keeps its own flag, while the check
            // mark only shows the kind used last.
            _appManage.DeviceTreeMng.SortTreeNode(deviceTree.SelectedNode, new SortDevNodeByStr(_devnodeCharSortGoBack));
            _devnodeCharSortGoBack = !_devnodeCharSortGoBack;

            this.devGrpMenuiCharSort.Checked = true;
            this.devGrpMenuiSpeedSort.Checked = false;
            this.devGrpMenuiStateSort.Checked = false;
        }

        private void devGrpMenuiStateSort_Click(object sender, EventArgs e)
        {
            _appManage.DeviceTreeMng.SortTreeNode(deviceTree.SelectedNode, new SortDevNodeByState(_devnodeStateSortGoBack));
            _devnodeStateSortGoBack = !_devnodeStateSortGoBack;

            this.devGrpMenuiCharSort.Checked = false;
            this.devGrpMenuiSpeedSort.Checked = false;
            this.devGrpMenuiStateSort.Checked = true;
        }

        private void devGrpMenuiSpeedSort_Click(object sender, EventArgs e)
        {
            _appManage.DeviceTreeMng.SortTreeNode(deviceTree.SelectedNode, new SortDevNodeBySpeed(_devnodeSpeedSortGoBack));
            _devnodeSpeedSortGoBack = !_devnodeSpeedSortGoBack;

            this.devGrpMenuiCharSort.Checked = false;
            this.devGrpMenuiSpeedSort.Checked = true;
            this.devGrpMenuiStateSort.Checked = false;
        }

        /// <summary>
        /// 停止预览
        /// </summary>
        private void menuItemStopPreview_Click(object sender, EventArgs e)
        {
            try
            {
                //关闭预览
                if(!_bIsAlarmTaticExe) StopPreview(deviceTree.SelectedNode as BaseTreeNode);
            }
            catch (Exception err)
            {
                MsgBox.Error(err.Message);
            }
        }

        /// <summary>
        /// 实时预览
        /// </summary>
        private void menuItemRealVideo_Click(object sender, EventArgs e)
        {
            try
            {
                // Ignored while _bIsAlarmTaticExe is set or nothing is selected. The selected node
                // itself, whether device or channel, is sent as the command data.
                if (!_bIsAlarmTaticExe&&deviceTree.SelectedNode != null)
                {
                    CmdEventArgs cmdArg = new CmdEventArgs();
                    cmdArg.cmdType = CmdType.CMD_TreeNode_DBClick;
                    cmdArg.cmdData = deviceTree.SelectedNode;
                    BroadcastOrder(cmdArg);
                }
            }
            catch (Exception err)
            {
                MsgBox.Error(err.Message);
            }
        }

        /// <summary>
        /// 地图定位设备
        /// </summary>
        private void menuItemMapPosition_Click(object sender, EventArgs e)
        {
            
            try
            {
                CmdEventArgs ea = new CmdEventArgs();
                ea.cmdType = CmdType.CmdDev2VideoWall;
                ea.cmdData = SelectedDevice;
                BroadcastOrder(ea);
            }
            catch (Exception)
            {
            }
        }

        //订阅GPS
        private void menuItemSubscribeGPS_Click(object sender, EventArgs e)
        {
            try
            {
                DeviceTreeNode devNode = deviceTree.SelectedNode as DeviceTreeNode;
                if (devNode != null)
                {
                    // Requests the opposite of the current subscription state. This only acts when
                    // a device node is selected.
                    _appManage.SubscribeGPS(devNode.RelevantObj, !devNode.RelevantObj.IsSubScribeGPS);
                }
            }
            catch (Exception err)
            {
                MsgBox.Error(err.Message);
            }
        }
        //订阅报警
        private void menuItemSubscribeAlarm_Click(object sender, EventArgs e)
        {
            try
            {
                DeviceTreeNode devNode = deviceTree.SelectedNode as DeviceTreeNode;
                if (devNode != null)
                {
                    // Requests the opposite of the current alarm subscription state. This only
                    // acts when a device node is selected.
                    _appManage.SubscribeAlarm(devNode.RelevantObj, !devNode.RelevantObj.IsSubScribeAlarm);
                }
            }
            catch (Exception err)
            {
                MsgBox.Error(err.Message);
            }
        }

        private void menuItemCutGas_Click(object sender, EventArgs e)
        {
            try
            {
                // The cut or restore command needs a device ID, so nothing is sent when no device
                // is selected.
                if (this.SelectedDevice == null)
                {
                    MsgBox.Warning(LangMng.DictStrTableMsg.ContainsKey("wrnUnSelectDevice") ? LangMng.DictStrTableMsg["wrnUnSelectDevice"] : "未选择设备！");
                    return;
                }
                View.FormCutGas frmGas = new View.FormCutGas(this.SelectedDevice);
                // The dialog is hooked to SelectedDeviceOffline so it can react if the selected
                // device goes offline while it is open.
                this.SelectedDeviceOffline += new EventHandler(frmGas.Client_Logouted);
                if (frmGas.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    this.SelectedDeviceOffline -= frmGas.Client_Logouted;

                    // The selection is read again after the dialog closes, because it may no
                    // longer point to a device.
                    if (this.SelectedDevice == null)
                    {
                        MsgBox.Warning(LangMng.DictStrTableMsg["wrnDeviceOffLine"]);
                        return;
                    }

                    if (frmGas.CutOffGas)
                    {
                        _dataTransceiver.DeviceIOControl(this.SelectedDevice.ID, 1); // 剪油 = 1
                    }
                    else
                    {
                        _dataTransceiver.DeviceIOControl(this.SelectedDevice.ID, 2);  // 供油 = 2
                    }
                }
            }
            catch (Exception err)
            {
                MsgBox.Error(err.Message);
            }
        }

        private void menuItemAudioTalk_Click(object sender, EventArgs e)
        {
            try
            {
                // bIsTalking tracks whether a session is running, and _deviceAudioTalk holds the
                // device it runs with. Only one talk session exists at a time.
                if (bIsTalking)
                {
                    if (_deviceAudioTalk != SelectedDevice)
                    {
                        if (SelectedDevice == null)
                            return;

                        // An offline or logged-out target is ignored, and the current session with
                        // the other device keeps running.
                        if (SelectedDevice.DeviceState == Common.DeviceState.none ||
                                SelectedDevice.DeviceState == Common.DeviceState.offline)
                        {
                            return;
                        }

                        // The old session is stopped before the new device is started, so two
                        // devices are never asked to talk at once. The Talking flags move in the
                        // same order.
                        _dataTransceiver.StartAudioTalk(_deviceAudioTalk.ID, false);
                        _deviceAudioTalk.Talking = false;
                        _deviceAudioTalk = SelectedDevice;
                        _deviceAudioTalk.Talking = true;
                        _dataTransceiver.StartAudioTalk(_deviceAudioTalk.ID, true);

                        string strTalkInfo = "";
                        if (LangMng.DictStrTableMsg.ContainsKey(LangKey.Msg.info73.ToString()))
                        {
                            strTalkInfo = LangMng.DictStrTableMsg[LangKey.Msg.info73.ToString()];
                        }
                        else
                        {
                            strTalkInfo = "正在与 {0} 对讲！";
                        }

                        // The format string expects {0} to be the device name.
                        labeAudioTalknfo.Text = string.Format(strTalkInfo, _deviceAudioTalk.Name);

                        if (_dictStringTable.ContainsKey("StopTalk"))
                        {
                            menuItemAudioTalk.Text = _dictStringTable["StopTalk"];
                        }
                        else
                        {
                            menuItemAudioTalk.Text = "Stop Talk";
                        }
                    }
                    else
                    {
                        // Clicking on the device already in session ends the talk and clears both
                        // the label and _deviceAudioTalk.
                        _dataTransceiver.StartAudioTalk(_deviceAudioTalk.ID, false);
                        labeAudioTalknfo.Text = "";
                        bIsTalking = false;
                       
                        _deviceAudioTalk.Talking = false;
                        _deviceAudioTalk = null;
                        if (_dictStringTable.ContainsKey("StartTalk"))
                        {
                            menuItemAudioTalk.Text = _dictStringTable["StartTalk"];
                        }
                        else
                        {
                            menuItemAudioTalk.Text = "Start Talk";
                        }
                    }
                }
                else
                {
                    _deviceAudioTalk = this.SelectedDevice;
                    if (_deviceAudioTalk != null)
                    {
                        // Returns without starting a session when the device is offline or logged
                        // out, so bIsTalking stays false.
                        if (_deviceAudioTalk.DeviceState == Common.DeviceState.none ||
                                _deviceAudioTalk.DeviceState == Common.DeviceState.offline)
                        {
                            return;
                        }

                        _dataTransceiver.StartAudioTalk(_deviceAudioTalk.ID, true);
                        string strTalkInfo = "";
                        if (LangMng.DictStrTableMsg.ContainsKey(LangKey.Msg.info73.ToString()))
                        {
                            strTalkInfo = LangMng.DictStrTableMsg[LangKey.Msg.info73.ToString()];
                        }
                        else
                        {
                            strTalkInfo = "正在与 {0} 对讲！";
                        }
                        labeAudioTalknfo.Text = string.Format(strTalkInfo, _deviceAudioTalk.Name);
                        bIsTalking = true;
                        _deviceAudioTalk.Talking = true;
                        if (_dictStringTable.ContainsKey("StopTalk"))
                        {
                            menuItemAudioTalk.Text = _dictStringTable["StopTalk"];
                        }
                        else
                        {
                            menuItemAudioTalk.Text = "Stop Talk";
                        }

                    }

                }
            }
            catch (Exception err)
            {
                MsgBox.Error(err.Message);
            }
        }
        #endregion
    }
}
