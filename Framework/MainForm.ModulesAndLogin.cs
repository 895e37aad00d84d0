using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using System.IO;
using Common;
using Communicate;
using Common.View;
using System.Collections;
using System.Drawing.Drawing2D;
using TreeViewEx;
using Common.Data;
using Framework.View;
using ParamSet;
using Common.Localizable;
using Core;
using AppConfig;

namespace Framework
{
    /// <summary>
    /// 主界面
    /// </summary>
    public partial class MainForm : Office2007RibbonForm
    {
        [EventSubscription("Topic:@Module2MainForm", ThreadOption.Publisher)]
        public void ModuleCmdExecute(object sender, EventArgs e)
        {
            try
            {
                // Query commands answer by writing into cmdData or cmdDataEx of the same argument
                // object, and the publisher reads the result from it after publishing.
                CmdEventArgs cmdArg = e as CmdEventArgs;
                if (cmdArg != null)
                {
                    if (cmdArg.cmdType == CmdType.WORKSPACE_MAXIMIZE)
                    {
                        CtrlMaximize(cmdArg.cmdData as System.Windows.Forms.Control);
                    }
                    else if (cmdArg.cmdType == CmdType.WORKSPACE_RESTORE)
                    {
                        CtrlNormal(cmdArg.cmdData as System.Windows.Forms.Control);
                    }
                    else if (cmdArg.cmdType == CmdType.APPLICATION_GET_SELECTED_DEVICE)
                    {
                        cmdArg.cmdData = SelectedDevice;
                    }
                    else if (cmdArg.cmdType == CmdType.APPLICATION_ADD_RUNTIME_INFO)
                    {
                        if (cmdArg.cmdData != null)
                        {
                            ShowStateInfo(cmdArg.cmdData.ToString());
                        }
                    }
                    else if (cmdArg.cmdType == CmdType.APPLICATION_GET_DEVICEBYGUID)
                    {
                        // A null cmdData throws here; the outer catch logs it and the reply stays
                        // unset.
                        string sDeviceID = cmdArg.cmdData.ToString();
                        cmdArg.cmdDataEx = _appManage.DeviceMng.GetDevice(sDeviceID);
                    }
                    else if (cmdArg.cmdType == CmdType.APPLICATION_GET_SELECTED_DEVICE_GROUP)
                    {
                        cmdArg.cmdData = SelectedDeviceGrp;
                    }
                    else if (cmdArg.cmdType == CmdType.APPLICATION_GET_SELECTED_CHANNEL)
                    {
                        cmdArg.cmdData = SelectedChannel;
                    }
                    else if (cmdArg.cmdType == CmdType.APPLICATION_GET_VIDEO_QUERY_DEVICE)
                    {
                        cmdArg.cmdData = SelectedDeviceForVideoQuery;
                    }
                    else if (cmdArg.cmdType == CmdType.APPLICATION_GET_DEVICES)
                    {
                        cmdArg.cmdData = AllDevices;
                    }
                    else if (cmdArg.cmdType == CmdType.MAP_SHOW_REPLAY_TOOLTIP)
                    {
                        MarkerClickEventArg marker = cmdArg.cmdData as MarkerClickEventArg;
                        string sTrackID = marker.sTrackID;
                        System.Drawing.Point sPoint = (System.Drawing.Point)cmdArg.cmdDataEx;
                        // Any open tooltip is removed first, so at most one map tooltip is shown.
                        RemoveMapToolTip(); ;
                        Control ownerCtrl = cmdArg.cmdDataReserve as Control;
                        ShowMapTooltip(sTrackID, sPoint, ownerCtrl, marker.InfoStr);
                    }
                    else if (cmdArg.cmdType == CmdType.APPLICATION_UPDATE_DEV_LISTINFO)
                    {
                        // GPS rows are pushed to the list only while the replay module is active.
                        // A new Device just carries the GPSInfo into UpdateList.
                        if (_moduleMng.ActiveModule.ModuleType == Common.ModuleInterface.ModuleType.mtReplay)
                        {
                            Device curDev = new Device();
                            curDev.GPSInfo = cmdArg.cmdData as Common.GPSInfo;
                            this._gpsDisplayCtrl.UpdateList(curDev, true);

                        }

                    }
                    else if (cmdArg.cmdType == CmdType.APPLICATION_CLEAR_GPS_DEV_LISTINFO)
                    {
                        this._gpsDisplayCtrl.ClearAllData();
                    }
                    else if (cmdArg.cmdType == CmdType.MODIFY_VIDEO_TITLE)
                    {
                        Video.View.Player titlePlayer = (Video.View.Player)cmdArg.cmdData;
                        if (titlePlayer == null)
                        {
                            return;
                        }

                    }
                    else if (cmdArg.cmdType == CmdType.APPLICATION_GET_CHECKED_DEVS)
                    {
                        cmdArg.cmdData = AllCheckedDevs;
                    }
                    else if (cmdArg.cmdType == Common.CmdType.APP_CLEAR_TREE_NODECHECKED)
                    {
                        ClearTreeNodeCheckedState();
                    }
                    else if (cmdArg.cmdType == Common.CmdType.APP_SELECT_LEFTBOTTOMTAB)
                    {
                        // cmdData must be a boxed int; anything else throws and is logged below.
                        int nIndex = (int)cmdArg.cmdData;
                        SelectLeftBottomTab(nIndex);
                    }
                    else if (cmdArg.cmdType == Common.CmdType.APP_REMOVE_MAP_TOOLTIP)
                    {
                        if (_frmBallTip != null)
                        {
                            RemoveMapToolTip();
                        }
                    }
                    else if (cmdArg.cmdType == Common.CmdType.APP_SET_MAPTOOLTIP_LOCATION)
                    {
                        if (_frmBallTip != null)
                        {
                            System.Drawing.Point cPoint = (System.Drawing.Point)cmdArg.cmdData;
                            // cmdData is an offset, not a position: a tip at (100,200) moved by
                            // (5,-3) ends at (105,197).
                            _frmBallTip.Location = new System.Drawing.Point(_frmBallTip.Location.X + cPoint.X, _frmBallTip.Location.Y + cPoint.Y);
                        }
                    }
                    else if (cmdArg.cmdType == Common.CmdType.APP_REMOVE_MAP_SELECT_TIP)
                    {
                        if (_frmBallTip != null)
                        {
                            RemoveMapToolTip(); ;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Every failure inside a command is logged and swallowed, so the publisher never
                // sees it.
                Core.LoggingService.Debug(ex.ToString());
            }
        }

        private void ClearTreeNodeCheckedState()
        {
            // Device model check states are cleared first, then only the top-level tree nodes are
            // unchecked.
            for (int i = 0; i < AllDevices.Count; i++ )
            {
                AllDevices[i].CheckAllNode(false);
            }
            for (int i = 0; i < deviceTree.Nodes.Count; i++)
            {
                deviceTree.Nodes[i].CheckState = CheckState.Unchecked;
            }
        }

        /// <summary>
        /// 定时刷新视频文件下载流量信息
        /// </summary>
        private void timerGetFlowRate_Tick(object sender, EventArgs e)
        {
            try
            {
                this.timerGetFlowRate.Enabled = false;
                ulong iFlowSize = 0;
                _dataTransceiver.GetFlowRate(ref iFlowSize);
                // Integer division truncates: 1536 bytes shows "1 KB", and anything under 1024
                // shows "0 KB".
                labelStreamSysInfo.Text = string.Format("{0}{1} KB", sFlowRateTitle, (iFlowSize / 1024).ToString());
                this.timerGetFlowRate.Enabled = true;
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// 改变语种事件
        /// </summary>
        private void LacalizationManager_LanguageChangedEventHandler(object sender, EventArgs e)
        {
            ChangeLanguage(LangMng.LangInfo.CurLang);
        }
        #region 线程调度
        private void _dataTransceiver_OnAPIExcuteErr(object sender, EventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            MsgBox.Error(sender.ToString());
        }
        #endregion

        private void ToolBarMng_ModuleSwitching(ModuleSwitchingArg e)
        {
            // Save the outgoing module's layout before applying the new one, otherwise the saved
            // layout would already be the new module's.
            SaveLayout(e.OldModule);
            //更改界面布局
            ApplyLayout(e.NewModule);
        }

        /// <summary>
        /// 最大化 窗体最上层
        /// </summary>
        /// <param name="maximizeCtrl"></param>
        internal void CtrlMaximize(System.Windows.Forms.Control maximizeCtrl)
        {
            // Only one full-screen form exists at a time. A maximize request while one is already
            // open is ignored, and the control stays where it is.
            if (frmTopMost == null)
            {
                frmTopMost = new System.Windows.Forms.Form();
                frmTopMost.WindowState = FormWindowState.Maximized;
                frmTopMost.FormBorderStyle = FormBorderStyle.None;
                frmTopMost.BackColor = Color.Black;
                frmTopMost.TopMost = true;
                // A control has only one parent, so adding it here takes it out of its current
                // container for as long as full screen lasts.
                frmTopMost.Controls.Add(maximizeCtrl);
                maximizeCtrl.Dock = DockStyle.Fill;
                // Showing with this as owner ties the full-screen form to the main window.
                frmTopMost.Show(this);
            }
        }
        /// <summary>
        /// 还原
        /// </summary>
        /// <param name="maximizeCtrl"></param>
        internal void CtrlNormal(System.Windows.Forms.Control maximizeCtrl)
        {
            if (frmTopMost != null)
            {
                frmTopMost.TopMost = false;
                // Detach the hosted control before closing: Close on a form shown modelessly
                // disposes it along with its child controls, and clearing first keeps the control
                // alive. This method does not put the control back under any other parent.
                frmTopMost.Controls.Clear();
                frmTopMost.Close();
                frmTopMost = null;
            }
        }

        /// <summary>
        /// 加载底部tabpage
        /// </summary>
        /// <param name="sTitleKey"></param>
        /// <param name="tabCtrl"></param>
        /// <param name="tabCtrlParent"></param>
        private void AddTabPage(string sTitleKey, System.Windows.Forms.Control tabCtrl, DevComponents.DotNetBar.TabControl tabCtrlParent, bool visible)
        {
            TabControlPanel tabControlPanel = new TabControlPanel();
            TabItem tabItem = new TabItem();
            tabItem.Visible = visible;

            // tabpage 底色
            tabItem.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tabItem.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(87)))), ((int)(((byte)(109)))));
            tabItem.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(87)))), ((int)(((byte)(109)))));
            tabItem.DarkBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(87)))), ((int)(((byte)(109)))));
            tabItem.LightBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(87)))), ((int)(((byte)(109)))));

            tabItem.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(87)))), ((int)(((byte)(109)))));

            tabCtrlParent.Controls.Add(tabControlPanel);
            tabCtrlParent.Tabs.Add(tabItem);

            tabControlPanel.CanvasColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(cnnSplitContainerParnelPTZSize)))));
            tabControlPanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            tabControlPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            tabControlPanel.Location = new System.Drawing.Point(0, 0);
            tabControlPanel.Name = "tabControlPanelPTZ";
            tabControlPanel.Padding = new System.Windows.Forms.Padding(1);
            tabControlPanel.Size = new System.Drawing.Size(930, 443);

            tabControlPanel.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(253)))), ((int)(((byte)(254)))));
            tabControlPanel.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(188)))), ((int)(((byte)(227)))));
            tabControlPanel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            tabControlPanel.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(165)))), ((int)(((byte)(199)))));
            tabControlPanel.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
                | DevComponents.DotNetBar.eBorderSide.Bottom)));

            tabControlPanel.Style.GradientAngle = -90;
            // Panel and item are linked both ways; DotNetBar needs both links to switch pages.
            tabControlPanel.TabItem = tabItem;

            tabItem.AttachedControl = tabControlPanel;
            // The key becomes the tab Name, which is how RemoveButtomPad finds the tab again.
            tabItem.Name = sTitleKey;
            try
            {
                // A missing key throws KeyNotFoundException, and the key itself becomes the title.
                tabItem.Text = _dictStringTable[sTitleKey];
            }
            catch (Exception)
            {
                tabItem.Text = sTitleKey;
            }


            tabCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            tabControlPanel.Controls.Add(tabCtrl);
        }
        /// <summary>
        /// 加载 左下角的 tabControlLeftBottom.  
        /// 云台、GPS List、
        /// PTZ
        /// </summary>
        public void ChangeLeftButtomTabControl(Dictionary<string, System.Windows.Forms.Control> ucs, bool bShowPTZ, int nSelectedTabIndex, Common.ModuleInterface.ModuleType module)
        {
            // BeginInit/SuspendLayout are paired with EndInit/ResumeLayout at the end, so the tab
            // changes lay out once.
            tabControlLeftBottom.BeginInit();
            tabControlLeftBottom.SuspendLayout();

            // Keys are copied to an array and visited last to first.
            string[] dictKeys = new string[ucs.Count];
            ucs.Keys.CopyTo(dictKeys, 0);
            for (int i = dictKeys.Length - 1; i >= 0; --i)
            {
                if (module == Common.ModuleInterface.ModuleType.mtReplay)
                {
                    // Only replay-module controls are attached here. The Contains check stops a
                    // control being added again on each switch into replay.
                    if (dictKeys[i] == "ReplaySetting" && !this.tabPnlRecord.Controls.Contains(ucs[dictKeys[i]]))
                    {
                        this.tabPnlRecord.Controls.Add(ucs[dictKeys[i]]);
                        ucs[dictKeys[i]].Dock = DockStyle.Fill;
                    }
                    else if (dictKeys[i] == "GPSTrackDownloadCtrl" && !this.tabPnlGPS.Controls.Contains(ucs[dictKeys[i]]))
                    {
                        this.tabPnlGPS.Controls.Add(ucs[dictKeys[i]]);
                        ucs[dictKeys[i]].Dock = DockStyle.Fill;
                    }
                    else if (dictKeys[i] == "ImageCtrl" && !this.tabPnlImg.Controls.Contains(ucs[dictKeys[i]]))
                    {
                        this.tabPnlImg.Controls.Add(ucs[dictKeys[i]]);
                        ucs[dictKeys[i]].Dock = DockStyle.Fill;
                    }
                }
            }

            // Out-of-range indexes leave the current selection.
            if (nSelectedTabIndex < this.tabControlLeftBottom.Tabs.Count && nSelectedTabIndex >= 0)
            {
                this.tabControlLeftBottom.SelectedTabIndex = nSelectedTabIndex;
            }
            // Hide all four tabs, then show only those the module uses. Map, about and unknown
            // modules show none.
            tabItemPTZ.Visible = false;
            tabItemImg.Visible = false;
            tabItemGPS.Visible = false;
            tabItemRecord.Visible = false;

            switch (module)
            {
                case Common.ModuleInterface.ModuleType.mtVideo:
                    tabItemPTZ.Visible = true;
                    break;
                case Common.ModuleInterface.ModuleType.mtReplay:
                    // Each replay tab appears only if its function is enabled in config.
                    tabItemImg.Visible = AppConfig.ConfigMng.FunConfig.ModuleReplay.ImageMng;
                    tabItemGPS.Visible = AppConfig.ConfigMng.FunConfig.ModuleReplay.GPSFileMng;
                    tabItemRecord.Visible = AppConfig.ConfigMng.FunConfig.ModuleReplay.RecordMng;

                    break;
                case Common.ModuleInterface.ModuleType.mtMapGis:
                    break;
                case Common.ModuleInterface.ModuleType.mtUnkown:
                    break;
                default:
                    break;
            }
            tabControlLeftBottom.EndInit();
            tabControlLeftBottom.ResumeLayout(false);
            tabControlLeftBottom.Refresh();
        }
        internal void RemoveButtomPad(Dictionary<string, Control> dictPads)
        {
            RemoveButtomPad(dictPads, tabControlBottom);
        }
       internal void RemoveButtomPad(Dictionary<string, Control> dictPads, DevComponents.DotNetBar.TabControl tabControl)
        {
            tabControl.SuspendLayout();
            // Matching tabs are collected first and removed afterwards, because removing from Tabs
            // while enumerating it would break the enumeration. Every tab whose Name equals a key
            // is removed, including duplicates.
            List<TabItem> lstTab = new List<TabItem>();
            foreach (string sKey in dictPads.Keys)
            {
                foreach (TabItem tab in tabControl.Tabs )
                {
                    if (tab.Name == sKey)
                    {
                        lstTab.Add(tab);
                    }
                }
            }
            foreach (TabItem tab in lstTab )
            {
                tabControl.Tabs.Remove(tab);
            }
            tabControl.ResumeLayout();
        }

        public void ChangeButtomTabControl(Dictionary<string, Control> dictBottomTabPage, int nSelectedTabIndex, Common.ModuleInterface.ModuleType module)
        {
            tabControlBottom.SuspendLayout();
            // An empty dictionary leaves the current bottom tabs exactly as they are.
            if (dictBottomTabPage.Count > 0)
            {
                // Copy the controls to an array so they can be removed while looping.
                Control[] controlsArry = new Control[tabControlBottom.Controls.Count];
                tabControlBottom.Controls.CopyTo(controlsArry, 0);
                //删除已存在的tabpage
                //DevComponents.DotNetBar.TabStrip) 不能删除
                foreach (Control disposeControl in controlsArry)
                {
                    // The TabStrip and the three fixed panels stay on every switch. Every other
                    // child is removed, but not disposed.
                    if (disposeControl.GetType()!= typeof(TabStrip) &&
                        disposeControl != tabControlPanelAlarmList &&
                        disposeControl != tabCtrlPnlDevPos &&
                        disposeControl != tabpnlStateMsg)
                    {
                        tabControlBottom.Controls.Remove(disposeControl);
                    }
                 }
                //加载 tabpage
                string[] dictKeys = new string[dictBottomTabPage.Count];
                dictBottomTabPage.Keys.CopyTo(dictKeys, 0);
                for (int i = dictKeys.Length - 1; i >= 0; --i)
                {
                    // In the replay module only these three keys are added, each shown or hidden
                    // by layout config. Any other key is dropped. Other modules add every key as a
                    // visible tab.
                    if (module == Common.ModuleInterface.ModuleType.mtReplay)
                    {
                        if (dictKeys[i] == "VideoFileList")
                        {
                            AddTabPage(dictKeys[i], dictBottomTabPage[dictKeys[i]], tabControlBottom, Common.SysConfig.ConfigMng.FacConfig.FormLayoutCfg.Replay.TabVideoVisible);
                        }
                        else if (dictKeys[i] == "GPSTrackFileList")
                        {
                            AddTabPage(dictKeys[i], dictBottomTabPage[dictKeys[i]], tabControlBottom, Common.SysConfig.ConfigMng.FacConfig.FormLayoutCfg.Replay.TabGpsVisible);
                        }
                        else if (dictKeys[i] == "ImageFileList")
                        {
                            AddTabPage(dictKeys[i], dictBottomTabPage[dictKeys[i]], tabControlBottom, Common.SysConfig.ConfigMng.FacConfig.FormLayoutCfg.Replay.TabImageVisible);
                        }
                    }
                    else
                    {
                        AddTabPage(dictKeys[i], dictBottomTabPage[dictKeys[i]], tabControlBottom, true);
                    }

                }
                if (nSelectedTabIndex < tabControlBottom.Tabs.Count)
                {
                    tabControlBottom.SelectedTabIndex = nSelectedTabIndex;
                }
            }
            tabControlBottom.ResumeLayout();
            tabControlBottom.Refresh();
        }
        internal void SelectLeftBottomTab(int nIndex)
        {
            // Indexes outside the range are ignored, not clamped.
            if (nIndex < tabControlLeftBottom.Controls.Count && nIndex >= 0)
            {
                tabControlLeftBottom.SelectedTabIndex = nIndex;
            }
        }
        #region MainForm UI Function
        /// <summary>
        /// 设置填充控件。用于不同模块切换时替换右侧窗体中的UI
        /// </summary>
        internal void ChangeWorkControl(Control workControl)
        {
            // A null control leaves the current work area. Clear removes the old control without
            // disposing it.
            if (workControl != null)
            {
                this.pnlRightUp.Controls.Clear();
                this.pnlRightUp.Controls.Add(workControl);
            }
        }

        /// <summary>
        /// 添加显示报警管理列表
        /// </summary>
        /// <param name="alarmList"></param>
        private void AddRealAlarmList(Control alarmList)
        {
            // A null list leaves the current alarm panel in place.
            if (alarmList != null)
            {
                this.pnlRightDown.Controls.Clear();
                this.pnlRightDown.Controls.Add(alarmList);
            }
        }
        #endregion
        #region Common

        /// <summary>
        /// 连接断开
        /// </summary>
        internal void ConnectLost()
        {
            // Drops may be reported from a worker thread. BeginInvoke queues the call onto the UI
            // thread and returns without waiting.
            if (this.InvokeRequired)
            {
                MethodInvoker ConnectLostCallback = new MethodInvoker(this.ConnectLost);
                this.BeginInvoke(ConnectLostCallback);
                return;
            }
            try
            {
                // 未登录 就直接return
                if (_appManage.bLogin == false)
                {
                    return;
                }
                // Logout swallows its own exceptions, so the relogin dialog always follows, with
                // bDisconnectedRelogin set.
                this.Logout();
                this.Login(true, false);
            }
            catch (Exception ex)
            {
                MsgBox.Error(ex.Message);
            }
        }

        /// <summary>
        /// 断开连接
        /// </summary>
        private void OnDisconnect()
        {
            // Modules release their resources before the form clears its own shared ones.
            this.NotifyModuleClearResource();
            ClearAllResource();
            _appManage.bLogin = false;
            Common.Data.ConstDefine.HadLogined = false;
            ClearFindResult();
            if (this._gpsDisplayCtrl != null)
            {
                _gpsDisplayCtrl.ClearAllData();
            }
            if (_alarmList != null)
            {
                _alarmList.ClearAlarmList();
            }
            if (_ptzCtrl != null)
            {
                _ptzCtrl.ReleaseResource();
            }
            pictureBoxWaiting.Visible = false;
            this.buttonLogin.Enabled = true;
            ShutdownTalking();
            RemoveAlarm(null);

        }
        /// <summary>
        /// 登出
        /// </summary>
        private void Logout()
        {
            try
            {
                // Identity and online state are reset before anything is notified, so later
                // handlers already see the logged-out state.
                Common.Data.ConstDefine.CurUserType = Common.UserType.Null;
                Common.Data.ConstDefine.Online = false;
                Common.Share.CurUser = new DBUserList(); ;
                if (SelectedDeviceOffline != null)
                {
                    SelectedDeviceOffline(this, null);
                }
                this.OnDisconnect();
                this.ShowStateInfo(LangMng.DictStrTableMsg.ContainsKey("infoHadLogout") ? LangMng.DictStrTableMsg["infoHadLogout"] : "已注销！");
                _userInfo = string.Empty;
                this.ShowUserInfo("");
                if (_ucDevPosMsg != null)
                {
                    _ucDevPosMsg.ReleaseResource();
                }
                // The transceiver disconnects only after the modules, lists and PTZ have released
                // their resources in OnDisconnect.
                _dataTransceiver.Disconnect();
                CommonEvent.UserLogoutTrigger();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 用户登陆
        /// </summary>
        /// <param name="bDisconnectedRelogin"></param>
        /// <param name="firstLogin">是否为系统界面第一次启动登陆时使用</param>
        private void Login(bool bDisconnectedRelogin, bool firstLogin)
        {
            FormLogin frmLogin = new FormLogin();
            frmLogin.FirstLogin = firstLogin;
            if (File.Exists(APPIconFile))
            {
                frmLogin.Icon = new System.Drawing.Icon(APPIconFile);
            }
            frmLogin.bDisconnectedRelogin = bDisconnectedRelogin;
            if (frmLogin.ShowDialog() == DialogResult.OK)
            {
                _appManage.bLogin = true;
                // RunWorkerAsync throws InvalidOperationException if the worker is still busy from
                // an earlier login.
                this._bgWorker.RunWorkerAsync();
                this.pictureBoxWaiting.Visible = true;
                string sInfo = LangMng.DictStrTableMsg.ContainsKey("infoDeviceListLoading") ? LangMng.DictStrTableMsg["infoDeviceListLoading"] : "加载设备列表...";
                this.ShowStateInfo(sInfo);
                this.buttonLogin.Enabled = false;
                _userInfo = string.Format("{0} [{1}] {2}", Common.SysConfig.ConfigMng.FacConfig.loginInfo.CurUser.UserName, Common.SysConfig.ConfigMng.FacConfig.loginInfo.CurUser.IP, DateTime.Now.ToShortTimeString());
                ShowUserInfo(_userInfo);
                ConstDefine.DataTransceiver.SetListenMode(Common.SysConfig.ConfigMng.FunConfig.DevListen.IsListenMode);
                string sUserName = Common.SysConfig.ConfigMng.FacConfig.loginInfo.CurUser.UserName;
                // Single quotes in the user name are doubled so the name stays inside the SQL
                // string literal. A null name concatenates as empty, giving UserName=''.
                _dataTransceiver.OperationDB("select * from UserInfo where UserName='" + (sUserName == null ? null : sUserName.Replace("'", "''")) + "'", (int)DBTableDefine.USER_INFO);
            }
            // Runs whether or not the dialog returned OK.
            this.WindowState = FormWindowState.Maximized;
            this.Location = new Point(0, 0);
        }


        private void InitImageList()
        {
            // Images are added in a fixed order so index and key match: 0-2 offline/online/alarm,
            // 3 channel, 4-6 the 3G set, 7-9 the Wifi set. SetKeyName below relies on that order.
            imageListDevTree.Images.Add("Dev_Offline.png", new Bitmap(Common.CommonHelper.DevNodeIconsHelper.sOffline)); imageListDevTree.Images.Add("Dev_Online.png", new Bitmap(Common.CommonHelper.DevNodeIconsHelper.sOnline));
            imageListDevTree.Images.Add("Dev_Alarm.png", new Bitmap(Common.CommonHelper.DevNodeIconsHelper.sAlarm));
            imageListDevTree.Images.Add("Channel.png", new Bitmap(Common.CommonHelper.DevNodeIconsHelper.sChannel));
            imageListDevTree.Images.SetKeyName(0, "Dev_Offline.png");
            imageListDevTree.Images.SetKeyName(1, "Dev_Online.png");
            imageListDevTree.Images.SetKeyName(2, "Dev_Alarm.png");
            imageListDevTree.Images.SetKeyName(3, "Channel.png");

            // 3G
            imageListDevTree.Images.Add("Dev_Offline_3G.png", new Bitmap(Common.CommonHelper.DevNodeIconsHelper.sOffline_3G));
            imageListDevTree.Images.Add("Dev_Online_3G.png", new Bitmap(Common.CommonHelper.DevNodeIconsHelper.sOnline_3G));
            imageListDevTree.Images.Add("Dev_Alarm_3G.png", new Bitmap(Common.CommonHelper.DevNodeIconsHelper.sAlarm_3G));
            imageListDevTree.Images.SetKeyName(4, "Dev_Offline_3G.png");
            imageListDevTree.Images.SetKeyName(5, "Dev_Online_3G.png");
            imageListDevTree.Images.SetKeyName(6, "Dev_Alarm_3G.png");

            // Wifi
            imageListDevTree.Images.Add("Dev_Offline_Wifi.png", new Bitmap(Common.CommonHelper.DevNodeIconsHelper.sOffline_Wifi));
            imageListDevTree.Images.Add("Dev_Online_Wifi.png", new Bitmap(Common.CommonHelper.DevNodeIconsHelper.sOnline_Wifi));
            imageListDevTree.Images.Add("Dev_Alarm_Wifi.png", new Bitmap(Common.CommonHelper.DevNodeIconsHelper.sAlarm_Wifi));

            imageListDevTree.Images.SetKeyName(7, "Dev_Offline_Wifi.png");
            imageListDevTree.Images.SetKeyName(8, "Dev_Online_Wifi.png");
            imageListDevTree.Images.SetKeyName(9, "Dev_Alarm_Wifi.png");
        }
        /// <summary>
        /// 停止指定 设备视频窗口的实时视频
        /// </summary>
        /// <param name="treeNode"></param>
        private void StopPreview(BaseTreeNode treeNode)
        {
            if (treeNode != null)
            {
                try
                {
                    IPlayableTreeNode playableVideoItem = treeNode as IPlayableTreeNode;
                    if (playableVideoItem != null)
                    {
                        // The exact type check means a subclass of DeviceTreeNode takes the
                        // single-player branch.
                        if (playableVideoItem.GetType() == typeof(DeviceTreeNode))
                        {
                            foreach (TreeViewEx.TreeNodeEx childItem in treeNode.Nodes)
                            {
                                // A direct cast: a child that is not IPlayableTreeNode throws, and
                                // the catch stops the remaining children.
                                IPlayableTreeNode childPlayableVideoItem = (IPlayableTreeNode)childItem;
                                if (childPlayableVideoItem.Player != null)
                                {
                                    //停止播放
                                    childPlayableVideoItem.Player.CloseRealVideo(true);
                                }
                            }
                        }
                        else
                        {
                            if (playableVideoItem.Player != null)
                            {
                                //停止播放
                                playableVideoItem.Player.CloseRealVideo(true);
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    Core.LoggingService.Debug(e.ToString());
                }
            }
        }
        #endregion
        #region 排序
        private void ChangeTreeViewComparer(IComparer comparer)
        {
            // A null comparer leaves the tree order unchanged.
            if (comparer != null)
            {
                // The selection is captured before re-sorting so it can be scrolled back into
                // view.
                BaseTreeNode selectedItem = this.deviceTree.SelectedNode as BaseTreeNode;
                System.Windows.Forms.Cursor currentCursor = System.Windows.Forms.Cursor.Current; // 记住当前的Cursor
                this.deviceTree.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                this.deviceTree.Comparer = comparer;
                if (selectedItem != null)
                {
                    selectedItem.EnsureVisible();
                }
                this.deviceTree.Cursor = currentCursor;
                this.deviceTree.Sort();
            }
        }
        #endregion
    }
}
