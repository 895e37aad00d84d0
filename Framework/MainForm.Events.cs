using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Common;
using Common.Localizable;
using Common.SysConfig;
using Common.View;
using Core;
using DevComponents.DotNetBar;
using Aga.Controls.Tree;
using Aga.Controls.Tree.NodeControls;
using Alarm;
using Video;
using ParamSet;
using AppConfig;
using Bus;
using Common.Data;
using TreeViewEx;


namespace Framework
{
    /// <summary>
    /// 主框架窗口
    /// </summary>
    public partial class MainForm : DevComponents.DotNetBar.Office2007RibbonForm
    {

        #region 菜单事件
        /// <summary>
        /// 查看终端信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItemVehicleInfo_Click(object sender, EventArgs e)
        {
            if (null == SelectedDevice)
                return;

            // bHaveUpdate true means the dbres table holds this terminal, and the dialog opens
            // with its record. Otherwise null is passed so the dialog can add it.
            // _bIsMenuItemVehicleInfo is true only in that add case.
            if (SelectedDevice.DBVehicleInfo.bHaveUpdate == true)//dbres表有该终端
            {
                _bIsMenuItemVehicleInfo = false;
                string caption = "";
                if (this._dictStringTable.ContainsKey(MenuItemVehicleInfo.Name))
                {
                    caption = this._dictStringTable[MenuItemVehicleInfo.Name];
                }
                fvi = new View.FormVehicleInfo(caption, SelectedDevice.DBVehicleInfo);
                // ShowDialog blocks, so fvi refers to the open dialog only while it is shown.
                fvi.ShowDialog();
                fvi = null;
            }
            else//dbres表没有该终端，但可供用户进行添加终端
            {
                _bIsMenuItemVehicleInfo = true;
                string caption = "";
                if (this._dictStringTable.ContainsKey(MenuItemVehicleInfo.Name))
                {
                    caption = this._dictStringTable[MenuItemVehicleInfo.Name];
                }
                fvi = new View.FormVehicleInfo(caption, null);
                fvi.ShowDialog();
                fvi = null;
            }
        }

        /// <summary>
        /// Sends one capture per channel, numbered from 1. A channel node's nChannelID is
        /// zero-based, so channel 0 is sent as 1. Any exception, including one with no selected
        /// node, is dropped.
        /// </summary>
        private void menuItemDevSnap_Click(object sender, EventArgs e)
        {
            try
            {
                long uiTask = 0;
                string sPicDir = string.Empty;
                if (ConstDefine.CurSelectTreeNode.GetType() == typeof(DeviceTreeNode))
                {//设备结点
                    DeviceTreeNode node = ConstDefine.CurSelectTreeNode as DeviceTreeNode;
                    for (int i = 0; i < node.RelevantObj.nChannelCount; i++)
                    {
                        // Example: device "dev01", channel 2 gives
                        // "<sPicturePath>\dev01\2_<sPicFileNameJPG>".
                        sPicDir = string.Format("{0}\\{1}\\{2}_{3}", CommonHelper.sPicturePath, node.RelevantObj.ID, (i + 1), CommonHelper.sPicFileNameJPG);
                        // uiTask is filled by the call. A failed channel shows an error, but the
                        // loop still goes on to the next channels.
                        if (!ConstDefine.DataTransceiver.ImageRemoteCapture(node.RelevantObj.ID,
                            i + 1, sPicDir,
                            Common.SysConfig.ConfigMng.FunConfig.DeviceSnapQuality,
                            Common.SysConfig.ConfigMng.FunConfig.DeviceSnapResolution, ref uiTask))
                        {
                            MsgBox.Error(LangMng.DictStrTableMsg.ContainsKey("errorSnapFail") ?
                                LangMng.DictStrTableMsg["errorSnapFail"] : "执行设备抓图失败！");
                        }
                        else
                        {
                            // Maps the returned task id to a label such as "dev01 - CH2". A
                            // repeated id replaces the old label.
                            if (!_dictDevSnapTask.ContainsKey(uiTask))
                            {
                                _dictDevSnapTask.Add(uiTask, node.RelevantObj.ID + " - CH" + (i + 1).ToString());
                            }
                            else
                            {
                                _dictDevSnapTask[uiTask] = (node.RelevantObj.ID + " - CH" + (i + 1).ToString());
                            }
                        }
                    }
                }
                else if (ConstDefine.CurSelectTreeNode.GetType() == typeof(ChannelTreeNode))
                {
                    ChannelTreeNode myNode = ConstDefine.CurSelectTreeNode as ChannelTreeNode;
                    sPicDir = string.Format("{0}\\{1}\\{2}_{3}", CommonHelper.sPicturePath, myNode.sDeviceID, (myNode.nChannelID + 1), CommonHelper.sPicFileNameJPG);
                    if (!ConstDefine.DataTransceiver.ImageRemoteCapture(myNode.sDeviceID,
                       myNode.nChannelID + 1, sPicDir,
                       Common.SysConfig.ConfigMng.FunConfig.DeviceSnapQuality,
                       Common.SysConfig.ConfigMng.FunConfig.DeviceSnapResolution, ref uiTask))
                    {
                        MsgBox.Error(LangMng.DictStrTableMsg.ContainsKey("errorSnapFail") ?
                            LangMng.DictStrTableMsg["errorSnapFail"] : "执行设备抓图失败！");
                    }
                    else
                    {
                        if (!_dictDevSnapTask.ContainsKey(uiTask))
                        {
                            _dictDevSnapTask.Add(uiTask, myNode.sDeviceID + " - CH" + (myNode.nChannelID + 1).ToString());
                        }
                        else
                        {
                            _dictDevSnapTask[uiTask] = (myNode.sDeviceID + " - CH" + (myNode.nChannelID + 1).ToString());
                        }
                    }
                }
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// 手动启动全通道录像
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuItemStartDevNormalRecord_Click(object sender, EventArgs e)
        {
            // The device-level RecordingNormal flag picks start or stop. Channel flags change only
            // when the command succeeds. Normal recording passes 1 as the last argument, and alarm
            // recording passes 2.
            if (deviceTree.SelectedNode.GetType() == typeof(DeviceTreeNode))
            {//设备结点
                var node = deviceTree.SelectedNode as DeviceTreeNode;
                if (node.RelevantObj.RecordingNormal)
                {
                    if (_dataTransceiver.StopDevRecord(node.RelevantObj.ID, 15, 1))
                    {
                        for (int i = 0; i < node.RelevantObj.ListCH.Count; i++)
                        {
                            node.RelevantObj.ListCH[i].RecordingNormal = false;
                        }
                    }
                }
                else
                {
                    if (_dataTransceiver.StartDevRecord(node.RelevantObj.ID, 15, 1))
                    {
                        for (int i = 0; i < node.RelevantObj.ListCH.Count; i++)
                        {
                            node.RelevantObj.ListCH[i].RecordingNormal = true;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Same toggle as menuItemStartDevNormalRecord_Click, but it reads RecordingAlarm, passes 2
        /// and updates each channel's RecordingAlarm.
        /// </summary>
        private void menuItemStartDevAlarmRecord_Click(object sender, EventArgs e)
        {
            if (deviceTree.SelectedNode.GetType() == typeof(DeviceTreeNode))
            {//设备结点
                var node = deviceTree.SelectedNode as DeviceTreeNode;
                if (node.RelevantObj.RecordingAlarm)
                {
                    if (_dataTransceiver.StopDevRecord(node.RelevantObj.ID, 15, 2))
                    {
                        for (int i = 0; i < node.RelevantObj.ListCH.Count; i++)
                        {
                            node.RelevantObj.ListCH[i].RecordingAlarm = false;
                        }
                    }
                }
                else
                {
                    if (_dataTransceiver.StartDevRecord(node.RelevantObj.ID, 15, 2))
                    {
                        for (int i = 0; i < node.RelevantObj.ListCH.Count; i++)
                        {
                            node.RelevantObj.ListCH[i].RecordingAlarm = true;
                        }
                    }
                }
            }
        }
        private void tsMenuiLockPTZ_Click(object sender, EventArgs e)
        {
            if (null == ConstDefine.CurSelectedCH)
                return;
            // Sends the opposite of the channel's current lock state, so each click toggles it.
            _ptzCtrl.LockPTZ(!ConstDefine.CurSelectedCH.PanheadLocked);
        }
        private void menuItemListen1_Click(object sender, EventArgs e)
        {
            try
            {
                if (null == SelectedDevice)
                    return;
                // ListenCH records the channels being listened to. The command is sent first, so
                // if AudioListen throws, the set does not change. The call's return value is not
                // checked.
                if (SelectedDevice.ListenCH.Contains(1))
                {
                    ConstDefine.DataTransceiver.AudioListen(SelectedDevice.ID, 1, false);
                    SelectedDevice.ListenCH.Remove(1);
                }
                else
                {
                    ConstDefine.DataTransceiver.AudioListen(SelectedDevice.ID, 1, true);
                    SelectedDevice.ListenCH.Add(1);
                }
            }
            catch (Exception ex)
            {
                MsgBox.Exp(ex, true);
            }
        }
        private void menuItemListen2_Click(object sender, EventArgs e)
        {
            try
            {
                if (null == SelectedDevice)
                    return;
                // Same toggle as menuItemListen1_Click, for channel 2.
                if (SelectedDevice.ListenCH.Contains(2))
                {
                    ConstDefine.DataTransceiver.AudioListen(SelectedDevice.ID, 2, false);
                    SelectedDevice.ListenCH.Remove(2);
                }
                else
                {
                    ConstDefine.DataTransceiver.AudioListen(SelectedDevice.ID, 2, true);
                    SelectedDevice.ListenCH.Add(2);
                }
            }
            catch (Exception ex)
            {
                MsgBox.Exp(ex, true);
            }
        }
        private void menuItemListen3_Click(object sender, EventArgs e)
        {
            try
            {
                if (null == SelectedDevice)
                    return;
                // Same toggle as menuItemListen1_Click, for channel 3.
                if (SelectedDevice.ListenCH.Contains(3))
                {
                    ConstDefine.DataTransceiver.AudioListen(SelectedDevice.ID, 3, false);
                    SelectedDevice.ListenCH.Remove(3);
                }
                else
                {
                    ConstDefine.DataTransceiver.AudioListen(SelectedDevice.ID, 3, true);
                    SelectedDevice.ListenCH.Add(3);
                }
            }
            catch (Exception ex)
            {
                MsgBox.Exp(ex, true);
            }
        }
        private void menuItemListen4_Click(object sender, EventArgs e)
        {
            try
            {
                if (null == SelectedDevice)
                    return;
                // Same toggle as menuItemListen1_Click, for channel 4.
                if (SelectedDevice.ListenCH.Contains(4))
                {
                    ConstDefine.DataTransceiver.AudioListen(SelectedDevice.ID, 4, false);
                    SelectedDevice.ListenCH.Remove(4);
                }
                else
                {
                    ConstDefine.DataTransceiver.AudioListen(SelectedDevice.ID, 4, true);
                    SelectedDevice.ListenCH.Add(4);
                }
            }
            catch (Exception ex)
            {
                MsgBox.Exp(ex, true);
            }
        }
        private void menuItemFlowSetting_Click(object sender, EventArgs e)
        {
            View.FormCodeFlowSetting form = new View.FormCodeFlowSetting();
            form.ShowDialog();
        }
        private void menuItemModifyDevID_Click(object sender, EventArgs e)
        {
            View.FormDevInfo form = new View.FormDevInfo();
            form.DevID = SelectedDevice.ID;
            form.ShowDialog();
        }
        private void menuItemModifyServerNet_Click(object sender, EventArgs e)
        {
            View.FormDevNet form = new View.FormDevNet();
            form.DevID = SelectedDevice.ID;
            form.ShowDialog();
        }
        private void menuItemRestartDev_Click(object sender, EventArgs e)
        {
            try
            {
                if (null == SelectedDevice)
                    return;
                ConstDefine.DataTransceiver.RestartDevice(SelectedDevice.ID);
            }
            catch (Exception)
            {
            }
        }

        private void menuItemUpdatePosInfo_Click(object sender, EventArgs e)
        {
            if (null == SelectedDevice)
                return;
            // The flag is toggled on the device even when no position panel exists, so the choice
            // is kept for later.
            SelectedDevice.ShowPosInfo = !SelectedDevice.ShowPosInfo;
            if (null == _ucDevPosMsg)
                return;
            _ucDevPosMsg.EditUpdateState(SelectedDevice.ID, SelectedDevice.ShowPosInfo);
        }

        private void menuItemDevOffline_Click(object sender, EventArgs e)
        {
            // Uses CurSelectedDevice, which treeViewrResource_AfterSelect sets only for device
            // nodes.
            _dataTransceiver.SetDevOffline(ConstDefine.CurSelectedDevice.ID, 2);
        }
        #endregion

        #region 窗体事件
        /// <summary>
        /// _moduleMng is created by the background worker, so resize events that come earlier are
        /// ignored.
        /// </summary>
        private void MainForm_SizeChanged(object sender, EventArgs e)
        {
            if (!Size.IsEmpty && null != _moduleMng)
                _moduleMng.OnSizeChanged(CaculWorkSpaceSize());
        }
        private void MainForm_Load(object sender, EventArgs e)
        {
            // The layout is applied first. Event handlers are attached after it.
            ApplyLayout(ConstDefine.CurModule);
            //更改界面
            CommonEvent.ParamChangedHandler += new EventHandler(CommonEvent_ParamChangedHandler);
            //初始化设备对讲配置
            this.btniDevTalkListen.Checked = Common.SysConfig.ConfigMng.FunConfig.DevListen.IsListenMode;
            _appManage.DeviceMng.DeviceOffline += new DVoidStr(DeviceMng_DeviceOffline);
            _appManage.DeviceMng.DeviceOnline += new DVoidStr(DeviceMng_DeviceOnline);
        }
        /// <summary>
        /// The alarm is raised before the online state is applied. Online uses alarm type 4096, and
        /// offline uses 8192.
        /// </summary>
        void DeviceMng_DeviceOnline(string sDeviceID)
        {
            //上线报警转发服务器数据
            AlarmDataSer ser = new AlarmDataSer();
            ser.szDeviceID = sDeviceID;
            // The current culture and local time decide the format of this text.
            ser.szTime = DateTime.Now.ToString();
            ser.nAlarmType = (int)AlarmType.AlarmType_Device_Link;
            OnDeviceAlarm(ser);
            
            OnDeviceOnline(sDeviceID);
        }
        void DeviceMng_DeviceOffline(string sDeviceID)
        {
            //下线报警转发服务器数据
            AlarmDataSer ser = new AlarmDataSer();
            ser.szDeviceID = sDeviceID;
            ser.szTime = DateTime.Now.ToString();
            ser.nAlarmType = (int)AlarmType.AlarmType_Device_offLink;
            OnDeviceAlarm(ser);

            OnDeviceOffline(sDeviceID);
        }
        void CommonEvent_ParamChangedHandler(object sender, EventArgs e)
        {
            ShowUserInfo(this._userInfo);

            //初始化设备对讲配置
            this.btniDevTalkListen.Checked = Common.SysConfig.ConfigMng.FunConfig.DevListen.IsListenMode;
        }
        /// <summary>
        /// Passes the form as the worker argument. A non-null argument is what makes
        /// bgWorker_DoWork take the full initialisation path.
        /// </summary>
        private void MainForm_Shown(object sender, EventArgs e)
        {
            _bgWorker.RunWorkerAsync(sender);
        }
        private void AlarmList_OnAlarmItemDoubleClick(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Choosing No cancels the close before anything is torn down. After that, the steps run in
        /// a fixed order: position panel exit, layout save, quit command to the modules, logout,
        /// then ModuleMng.Quit. Exceptions are dropped, so the form still closes if a step throws.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (LangMng.DictStrTableMsg.ContainsKey("wrnSureExit"))
                {
                    if (MsgBox.YesNo(LangMng.DictStrTableMsg["wrnSureExit"]) == DialogResult.No)
                    {
                        e.Cancel = true;
                        return;
                    }
                }
                else if (MsgBox.YesNo("是否要退出？") == DialogResult.No)
                {
                    e.Cancel = true;
                    return;
                }

                if (null != _ucDevPosMsg)
                    _ucDevPosMsg.Exit();

                //保存界面布局
                this.SaveLayout(ConstDefine.CurModule);
                //发送退出命令
                CmdEventArgs cmd = new CmdEventArgs();
                cmd.cmdType = CmdType.ASYNC_CMD_QUIT;
                this._moduleMng.SendCmd2Module(cmd);

                // 退出登录
                this.Logout();

                this._moduleMng.Quit();
                // The modules keep their map zoom, centre and window count in FunConfig on Quit.
                Common.SysConfig.ConfigMng.SaveFunConfig();


                    
            }
            catch (System.Exception)
            {
            }
        }
        #endregion

        #region 界面事件
        private void txtKeyWord_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Same guard as MainForm_SizeChanged for resizes that come before the modules exist.
        /// </summary>
        private void splitContainerClient_Panel2_SizeChanged(object sender, EventArgs e)
        {
            if (!Size.IsEmpty && null != _moduleMng)
                _moduleMng.OnSizeChanged(CaculWorkSpaceSize());
        }
        /// <summary>
        /// Keeps the ConstDefine selection fields consistent. Exactly one of CurSelectedCH,
        /// CurSelectedDevGroup and CurSelectedDevice is set for a known node type, and all are
        /// cleared when no node is selected. Exceptions are dropped, so a failed step leaves the
        /// fields partly updated.
        /// </summary>
        private void treeViewrResource_AfterSelect(object sender, TreeViewExEventArgs e)
        {
            try
            {
                if (null != e.Node)
                {
                    ConstDefine.CurSelectTreeNode = e.Node;
                    CommonEvent.TreeNodeSelectedChangedEventArgs args = new CommonEvent.TreeNodeSelectedChangedEventArgs();
                    if (e.Node.GetType() == typeof(ChannelTreeNode))
                    {
                        args.NodeType = TreeNodeType.Channel;
                        if (SelectedDevice.DeviceState == DeviceState.offline || SelectedDevice.DeviceState == DeviceState.none)
                        {
                            args.Online = false;
                        }
                        else
                        {
                            args.Online = true;
                        }
                        ConstDefine.CurSelectedNodeType = TreeNodeType.Channel;
                        ConstDefine.CurSelectedCH = (e.Node as ChannelTreeNode).RelevantObj;
                        ConstDefine.CurSelectedDevGroup = null;
                        ConstDefine.CurSelectedDevice = null;
                    }
                    else if (e.Node.GetType() == typeof(DeviceGroupTreeNode))
                    {
                        args.NodeType = TreeNodeType.DeviceGroup;
                        ConstDefine.CurSelectedNodeType = TreeNodeType.DeviceGroup;
                        ConstDefine.CurSelectedCH = null;
                        ConstDefine.CurSelectedDevGroup = (e.Node as DeviceGroupTreeNode).RelevantObj;
                        ConstDefine.CurSelectedDevice = null;
                    }
                    else if (e.Node.GetType() == typeof(DeviceTreeNode))
                    {
                        args.NodeType = TreeNodeType.Device;
                        if (SelectedDevice.DeviceState == DeviceState.offline || SelectedDevice.DeviceState == DeviceState.none)
                        {
                            args.Online = false;
                        }
                        else
                        {
                            args.Online = true;
                        }
                        ConstDefine.CurSelectedNodeType = TreeNodeType.Device;
                        ConstDefine.CurSelectedCH = null;
                        ConstDefine.CurSelectedDevGroup = null;
                        ConstDefine.CurSelectedDevice = (e.Node as DeviceTreeNode).RelevantObj;
                        // _lastSelDevice still holds the previous device here, so the work below
                        // runs only when a different device is selected.
                        if (_lastSelDevice != SelectedDevice)//终端结点发生变化时
                        {
                            // The last offline position is requested only while no offline time is
                            // held for the device.
                            if (null == SelectedDevice.OfflineInfo.szOffLineTime)
                            {
                                _dataTransceiver.GetLastOfflinePosition(SelectedDevice.ID);
                            }
                            SelectedDevice.UpdateVehicleInfo();
                        }
                        // Set before the GPS list update, so OnDeviceGPSChanged compares against
                        // this device from now on.
                        _lastSelDevice = SelectedDevice;
                        _gpsDisplayCtrl.UpdateList(SelectedDevice, false);
                    }
                    // Listeners are notified only after the ConstDefine fields are updated, so
                    // they read the new selection.
                    CommonEvent.TreeNodeSelectedChangedTrigger(args);
                }
                else
                {
                    _lastSelDevice = null;
                    ConstDefine.CurSelectedCH = null;
                    ConstDefine.CurSelectedDevGroup = null;
                    ConstDefine.CurSelectedDevice = null;
                }
            }
            catch (System.Exception)
            {
            }
        }
        #endregion
        #region 树形控件事件
        /// <summary>
        /// 节点左键点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void deviceTree_NodeMouseClick(object sender, TreeViewExEventArgs e)
        {
            if (e.Node.GetType() == typeof(ChannelTreeNode))
            {//节点是通道
            }
            else if (e.Node.GetType() == typeof(DeviceTreeNode))
            {//节点是设备
                if (null == SelectedDevice)
                    return;
                // cmdDataEx carries the previously selected device and cmdData the current one.
                CmdEventArgs args = new CmdEventArgs();
                args.cmdType = CmdType.ASYNC_CMD_SELECTED_DEVICE;
                args.cmdDataEx = this._lastSelDevice;
                args.cmdData = this.SelectedDevice;
                this.BroadcastOrder(args);
                if (null != _ucDevPosMsg)
                    _ucDevPosMsg.FocusDev(SelectedDevice.ID);
            }
            else if (e.Node.GetType() == typeof(DeviceGroupTreeNode))
            {//节点是终端组
                
            }
        }
        private void deviceTree_AfterCheck(object sender, AfterNodeCheckedChangeEventArg e)
        {
            // Only device nodes are broadcast, with the device and its new check state. Channel
            // and group check changes are ignored.
            if (null != e.Node && e.Node.GetType() == typeof(DeviceTreeNode))
            {//为设备
                Device _dev = (e.Node as DeviceTreeNode).RelevantObj;
                CmdEventArgs args = new CmdEventArgs();
                args.cmdType = CmdType.SYNC_CMD_DEV_CHECKED_CHANGED;
                args.cmdData = _dev;
                args.cmdDataEx = e.Node.IsChecked;
                this.BroadcastOrder(args);
            }
        }
        #endregion

        /// <summary>
        /// 切换左下角的标签页时触发
        /// </summary>
        private void tabControlLeftBottom_SelectedTabChanged(object sender, TabStripTabChangedEventArgs e)
        {
            try
            {
                // Pairs each lower-left tab with a bottom tab by index. The indices must follow
                // the tab order of tabControlBottom.
                if (e.NewTab.Name == "GPSTrackDownloadCtrl")
                {
                    this.tabControlBottom.SelectedTabIndex = 4;
                }
                else if (e.NewTab.Name == "ReplaySetting")
                {
                    this.tabControlBottom.SelectedTabIndex = 5;
                }
                else if (e.NewTab.Name == "ImageCtrl")
                {
                    this.tabControlBottom.SelectedTabIndex = 3;
                }
            }
            catch (System.Exception)
            {
            }
        }
        /// <summary>
        /// 底部标签页切换时触发
        /// </summary>
        private void tabControlBottom_SelectedTabChanged(object sender, TabStripTabChangedEventArgs e)
        {
            try
            {
                // Reverse of tabControlLeftBottom_SelectedTabChanged. The indices must follow the
                // tab order of tabControlLeftBottom.
                if (e.NewTab.Name == "VideoFileList")
                {
                    tabControlLeftBottom.SelectedTabIndex = 3;
                }
                else if (e.NewTab.Name == "ImageFileList")
                {
                    tabControlLeftBottom.SelectedTabIndex = 1;
                }
                else if (e.NewTab.Name == "GPSTrackFileList")
                {
                    tabControlLeftBottom.SelectedTabIndex = 2;
                }
            }
            catch (System.Exception)
            {
            }
        }
        /// <summary>
        /// 终端位置报警
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [EventSubscription("Topic:@UpdateDeviceGPS", ThreadOption.UserInterface)]
        public void OnDeviceGPSChanged(object sender, EventArgs e)
        {
            // The handler may be called off the UI thread. BeginInvoke queues the call without
            // blocking the caller. The delegate type only has to match this (object, EventArgs)
            // signature.
            if (this.InvokeRequired)
            {
                DeviceTreeManage.DeviceStateChangedEventHandler fun = new DeviceTreeManage.DeviceStateChangedEventHandler(OnDeviceGPSChanged);
                BeginInvoke(fun, new object[] { sender, e });
                return;
            }

            try
            {
                CmdEventArgs args = e as CmdEventArgs;
                if (null != args)
                {
                    Device _dev = args.cmdData as Device;
                    // One device can appear under the alarm node, several group nodes and the
                    // online node. Every copy gets its title updated.
                    this.ChangePlayerTitle(_dev.TreeNodeAlarm);
                    foreach (DeviceTreeNode node in _dev.TreeNodeGroup)
                    {
                        this.ChangePlayerTitle(node);
                    }
                    this.ChangePlayerTitle(_dev.TreeNodeOnline);
                    // The GPS list follows only the device selected last in the tree, and is not
                    // refreshed while the Replay module is active.
                    if (_dev == this._lastSelDevice && this._moduleMng.ActiveModule.ModuleType != Common.ModuleInterface.ModuleType.mtReplay)
                        this._gpsDisplayCtrl.UpdateList(_dev, true);
                    // The balloon tip refreshes only while it shows this same device.
                    if (null != this._frmBallTip && null != this._frmBallTip.Dev && _dev.ID == this._frmBallTip.Dev.ID)
                    {
                        this._frmBallTip.UpdateGUI();
                    }
                }
            }
            catch (System.Exception)
            {
            }
        }
        /// <summary>
        /// GIS地图上勾选设备,引起轨迹和缩放定位控制命令
        /// </summary>
        [EventSubscription("Topic:@TrackDeviceGPS", ThreadOption.UserInterface)]
        public void DeviceTreeMng_DeviceNodeCheckedChanged(object sender, EventArgs e)
        {
            try
            {
                CmdEventArgs args = e as CmdEventArgs;
                if (null != args)
                {
                    this.BroadcastOrder(args);
                }
            }
            catch (System.Exception ex)
            {
                LoggingService.Debug(ex.ToString());
            }
        }

        
        #region
        internal void OnModuleDisActiving(Common.ModuleInterface.ModuleType moduleType)
        {

        }
        /// <summary>
        /// CurModule is set before ModuleSelectedChangedTrigger, so handlers see the new module.
        /// Entering VideoControl clears the tree selection. Only VideoControl, GIS and Replay
        /// change the lower-left tab.
        /// </summary>
        internal void OnModuleActived(Common.ModuleInterface.ModuleType moduleType)
        {    
            _appManage.OnModuleActived(moduleType);

            if (null != _gpsDisplayCtrl)
            {
                _gpsDisplayCtrl.ClearAllData();
            }

            if (moduleType == Common.ModuleInterface.ModuleType.mtVideo)
            {
                deviceTree.SelectedNode = null;
            }

            ConstDefine.CurModule = moduleType;

            //选中相应的左下角页
            if(moduleType == Common.ModuleInterface.ModuleType.mtVideo ||moduleType == Common.ModuleInterface.ModuleType.mtMapGis)
                this.SelectLeftBottomTab(0);
            else if (moduleType == Common.ModuleInterface.ModuleType.mtReplay)
                this.SelectLeftBottomTab(3);
            CommonEvent.ModuleSelectedChangedTrigger(moduleType);
        }
        /// <summary>
        /// Check marks set in one module are cleared when it is left.
        /// </summary>
        internal void OnModuleDisActived(Common.ModuleInterface.ModuleType moduleType)
        {
            ClearTreeNodeCheckedState();
        }
        #endregion

        #region 聚合事件

        /// <summary>
        /// Runs on the UI thread after bgWorker_DoWork. An Exception result shows the error and
        /// enables buttonLogin again. Tab pages are built only when the result converts to true,
        /// which happens only on the path started from MainForm_Shown. A false result just resets
        /// the cursor.
        /// </summary>
        void bgWorker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            try
            {
                if (null != e.Result && e.Result is Exception)
                {
                    MsgBox.Error((e.Result as Exception).Message);
                    pictureBoxWaiting.Visible = false;
                    this.ShowStateInfo((e.Result as Exception).Message);
                    buttonLogin.Enabled = true;
                }
                else
                {
                    // Defaults to false, so a result that cannot be converted is treated like the
                    // device-list path and builds no tab pages.
                    bool isInit = false;
                    try
                    {
                        isInit = System.Convert.ToBoolean(e.Result);
                    }
                    catch (System.Exception)
                    {
                    }

                    if (isInit)
                    {
                        this.ribbonControl1.SuspendLayout();

                        //删除所有控件
                        this.ribbonControl1.Items.Clear();

                        //根据权限决定创建哪些模块
                        if (AppConfig.ConfigMng.FunConfig.ModulePage.RealVideo && AppConfig.ConfigMng.FunConfig.RealVideo)
                        {
                            //实况模块
                            this._moduleMng.CreateModuleTabPage(Common.ModuleInterface.ModuleType.mtVideo);
                        }
                        if (AppConfig.ConfigMng.FunConfig.ModulePage.Map && AppConfig.ConfigMng.FunConfig.Map)
                        {
                            //GIS模块
                            this._moduleMng.CreateModuleTabPage(Common.ModuleInterface.ModuleType.mtMapGis);
                        }
                        if (AppConfig.ConfigMng.FunConfig.ModulePage.Replay)
                        {
                            //回放模块
                            this._moduleMng.CreateModuleTabPage(Common.ModuleInterface.ModuleType.mtReplay);
                        }
                        if (AppConfig.ConfigMng.FunConfig.ModulePage.Log)
                        {
                            //日志管理
                            this._moduleMng.CreateModuleTabPage(Common.ModuleInterface.ModuleType.mtLogManage);
                        }
                        if (AppConfig.ConfigMng.FunConfig.ModulePage.DeviceCtrl)
                        {
                            //设备管理模块
                            this._moduleMng.CreateModuleTabPage(Common.ModuleInterface.ModuleType.mtDevCtrller);
                        }
                        if (AppConfig.ConfigMng.FunConfig.ModulePage.VideoWall)
                        {
                            //视频墙控制模块
                            this._moduleMng.CreateModuleTabPage(Common.ModuleInterface.ModuleType.mtVideoWall);
                        }
                        if (AppConfig.ConfigMng.FunConfig.ModulePage.Bus)
                        {
                            //调度监控模块
                            _moduleMng.CreateModuleTabPage(Common.ModuleInterface.ModuleType.mtBus);
                        }
                        if (AppConfig.ConfigMng.FunConfig.ModulePage.Config)
                        {
                            //系统配置管理模块
                            this._moduleMng.CreateModuleTabPage(Common.ModuleInterface.ModuleType.mtParaSet);
                        }

                        //更改左侧树形控件任务栏
                        foreach (Common.ModuleInterface.ModuleType mt in this._moduleMng.DictModule.Keys)
                        {
                            this._moduleMng.ShowModuleSubCtrls(mt);
                            break;
                        }
                        this.ribbonControl1.ResumeLayout();
                        //显示当前语言
                        this.ChangeLanguage(LangMng.LangInfo.CurLang);
                        //显示
                        this.Login(false, true);
                        this.Cursor = Cursors.Arrow;

                        // The flow-rate timer starts only after the modules and login are ready.
                        this.timerGetFlowRate.Enabled = true;
                        this.timerGetFlowRate.Start();

                        //强制系统配置模块API调用一次
                        CmdEventArgs cmd = new CmdEventArgs();
                        cmd.cmdType = CmdType.ASYNC_CMD_SYSTEM_CONFIG;
                        this._moduleMng.SendCmd2Module(Common.ModuleInterface.ModuleType.mtParaSet, cmd);

                    }

                }
            }
            catch (Exception ex)
            {
                Core.LoggingService.Info(ex.ToString());
            }
            finally
            {
                this.Cursor = Cursors.Arrow;
            }
        }
        /// <summary>
        /// Runs on the worker thread. A non-null Argument means the start came from MainForm_Shown,
        /// so module objects are created and data is loaded. A null Argument only reloads the
        /// device list. Result is either a bool, true only for the first path, or the caught
        /// Exception, which bgWorker_RunWorkerCompleted turns into an error message.
        /// </summary>
        void bgWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            try
            {
                bool isInitLogin = true;
                if (null != e.Argument)
                {//从主窗口加载后运行到
                    if (null == _moduleMng)
                    {
                        _moduleMng = new ModuleMng(this);
                    }


                    //根据权限决定创建哪些模块
                    if (AppConfig.ConfigMng.FunConfig.ModulePage.RealVideo && AppConfig.ConfigMng.FunConfig.RealVideo)
                    {
                        //实况模块
                        this._moduleMng.CreateModuleObj(Common.ModuleInterface.ModuleType.mtVideo);
                    }
                    if (AppConfig.ConfigMng.FunConfig.ModulePage.Map && AppConfig.ConfigMng.FunConfig.Map)
                    {
                        //GIS模块
                        this._moduleMng.CreateModuleObj(Common.ModuleInterface.ModuleType.mtMapGis);
                    }
                    if (AppConfig.ConfigMng.FunConfig.ModulePage.Replay)
                    {
                        //回放模块
                        this._moduleMng.CreateModuleObj(Common.ModuleInterface.ModuleType.mtReplay);
                    }
                    if (AppConfig.ConfigMng.FunConfig.ModulePage.Log)
                    {
                        //日志管理
                        this._moduleMng.CreateModuleObj(Common.ModuleInterface.ModuleType.mtLogManage);
                    }
                    if (AppConfig.ConfigMng.FunConfig.ModulePage.DeviceCtrl)
                    {
                        //设备管理模块
                        this._moduleMng.CreateModuleObj(Common.ModuleInterface.ModuleType.mtDevCtrller);
                    }
                    if (AppConfig.ConfigMng.FunConfig.ModulePage.VideoWall)
                    {
                        //视频墙控制模块
                        this._moduleMng.CreateModuleObj(Common.ModuleInterface.ModuleType.mtVideoWall);
                    }
                    if (AppConfig.ConfigMng.FunConfig.ModulePage.Bus)
                    {
                        //调度监控模块
                        _moduleMng.CreateModuleObj(Common.ModuleInterface.ModuleType.mtBus);
                    }
                    if (AppConfig.ConfigMng.FunConfig.ModulePage.Config)
                    {
                        //系统配置管理模块
                        this._moduleMng.CreateModuleObj(Common.ModuleInterface.ModuleType.mtParaSet);
                    }
                    //频道模块通过程序创建
                    this._moduleMng.CreateModuleObj(Common.ModuleInterface.ModuleType.mtUnkown);

                    InitData();
                }
                else
                {//从登录窗口传次函数返回后运行到这
                    isInitLogin = false;
                    int err = _dataTransceiver.GetDeviceList();
                    // A non-zero code is turned into a localized message and thrown, so the catch
                    // below stores it as the Exception result.
                    if (err != 0)
                    {
                        string szErrCode = string.Empty;
                        szErrCode = CommonHelper.ParseErrcode(err);
                        if (LangMng.DictStrTableMsg.ContainsKey(LangKey.Msg.msgLoadDevListFailed.ToString()))
                        {
                            szErrCode = string.Format(LangMng.DictStrTableMsg[LangKey.Msg.msgLoadDevListFailed.ToString()], szErrCode);
                        }
                        else
                        {
                            szErrCode = string.Format("获取设备列表失败：{0}", szErrCode);
                        }
                        throw new System.Exception(szErrCode);
                    }
                }

                e.Result = isInitLogin;
            }
            catch (System.Exception ex)
            {
                Core.LoggingService.Info(ex.ToString());
                e.Result = ex;
            }

        }

        private void PTZController_EventGetCurPlayChannel(int param)
        {
            // Moved to the UI thread without blocking. param is not used, so every call broadcasts
            // the same idle command.
            if (this.InvokeRequired)
            {
                DVoidInt fun = new DVoidInt(this.PTZController_EventGetCurPlayChannel);
                this.BeginInvoke(fun, new object[] { param });
                return;
            }
            CmdEventArgs args = new CmdEventArgs();
            args.cmdType = CmdType.ASYNC_CMD_SET_CH_IDLE;
            this.BroadcastOrder(args);
        }
        #endregion
    }
}
