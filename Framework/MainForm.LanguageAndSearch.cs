using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using System.Drawing.Imaging;
using Alarm;
using Common;
using Common.ModuleInterface;
using Framework.View;
using DevComponents.DotNetBar.Controls;
using Common.Data;
using Core;
using DeviceMng = DeviceConfigInfo.DeviceMng;
using Common.Localizable;
using TreeViewEx;
using Aga.Controls.Tree;
using Common.View;

namespace Framework
{
    public partial class MainForm : Office2007RibbonForm
    {
        #region 公共变量

        private void ChangeLanguage(string sLanguage)
        {
            if (_dictStringTable != null)
            {
                _dictStringTable.Clear();
                _dictStringTable = null;
            }
            _dictStringTable = LangMng.GetStringResurce(this.Name);
            LangMng.EditControlTxt(this, _dictStringTable);

            // This is called after the string table is reloaded because ShowUserInfo reads
            // "infoListenMode" from it.
            ShowUserInfo(_userInfo);

            if (_dictStringTable.ContainsKey("MainFormText"))
            {
                Text = _dictStringTable["MainFormText"];
            }
            if (_dictStringTable.ContainsKey("MainFormTitle"))
            {
                ribbonControl1.TitleText = _dictStringTable["MainFormTitle"];
            }
            if (_dictStringTable.ContainsKey("MessageBoxTitle"))
            {
                MessageService.DefaultMessageBoxTitle = _dictStringTable["MessageBoxTitle"];
                Common.MsgBox.DefaultTitle = _dictStringTable["MessageBoxTitle"];
            }
            foreach (RibbonTabPage ctrl in ToolBarContainer.Items)
            {
                if (_dictStringTable.ContainsKey(ctrl.Name))
                {
                    ctrl.Text = _dictStringTable[ctrl.Name];
                }
            }


            foreach (DevComponents.DotNetBar.TabItem item in tabControlLeftBottom.Tabs)
            {
                if (_dictStringTable.ContainsKey(item.Name))
                {
                    item.Text = _dictStringTable[item.Name];
                }
            }
            foreach (DevComponents.DotNetBar.TabItem item in tabControlBottom.Tabs)
            {
                if (_dictStringTable.ContainsKey(item.Name))
                {
                    item.Text = _dictStringTable[item.Name];
                }
            }
            if (_dictStringTable.ContainsKey(btniQuickMenu.Name))
            {
                btniQuickMenu.Text = _dictStringTable[btniQuickMenu.Name];
            }
            if (_dictStringTable.ContainsKey(btniEnableAlarm.Name))
            {
                btniEnableAlarm.Text = _dictStringTable[btniEnableAlarm.Name];
            }
            if (_dictStringTable.ContainsKey(btniProcessAllAlarm.Name))
            {
                btniProcessAllAlarm.Text = _dictStringTable[btniProcessAllAlarm.Name];
            }
            if (_dictStringTable.ContainsKey(btniDevTalkListen.Name))
            {
                btniDevTalkListen.Text = _dictStringTable[btniDevTalkListen.Name];
            }
            if (SelectedDevice != null)
            {
                if (SelectedDevice.IsSubScribeGPS)
                {
                    if (_dictStringTable.ContainsKey("SubscribeGPSOff"))
                    {
                        menuItemSubscribeGPS.Text = _dictStringTable["SubscribeGPSOff"];
                    }
                }
                else
                {
                    if (_dictStringTable.ContainsKey("SubscribeGPSOn"))
                    {
                        menuItemSubscribeGPS.Text = _dictStringTable["SubscribeGPSOn"];
                    }
                }

                if (SelectedDevice.IsSubScribeAlarm)
                {
                    if (_dictStringTable.ContainsKey("SubscribeAlarmOff"))
                    {
                        menuItemSubscribeAlarm.Text = _dictStringTable["SubscribeAlarmOff"];
                    }
                }
                else
                {
                    if (_dictStringTable.ContainsKey("SubscribeAlarmOn"))
                    {
                        menuItemSubscribeAlarm.Text = _dictStringTable["SubscribeAlarmOn"];
                    }
                }
            }
            else
            {
                if (_dictStringTable.ContainsKey("SubscribeGPSOn"))
                {
                    menuItemSubscribeGPS.Text = _dictStringTable["SubscribeGPSOn"];
                }
                if (_dictStringTable.ContainsKey("SubscribeAlarmOn"))
                {
                    menuItemSubscribeAlarm.Text = _dictStringTable["SubscribeAlarmOn"];
                }
            }

            if (_dictStringTable.ContainsKey("menuItemRealVideo"))
            {
                menuItemRealVideo.Text = _dictStringTable["menuItemRealVideo"];
            }
            if (_dictStringTable.ContainsKey("menuItemMapPosition"))
            {
                menuItemMapPosition.Text = _dictStringTable["menuItemMapPosition"];
            }

            // Talk text is shown only when both the flag and the device are set. A flag without a
            // device is cleared in the else branch.
            if (bIsTalking && _deviceAudioTalk != null)
            {
                string sMsg = "";
                if (LangMng.DictStrTableMsg.ContainsKey(LangKey.Msg.Talking.ToString()))
                {
                    sMsg = LangMng.DictStrTableMsg[LangKey.Msg.Talking.ToString()];
                }
                else
                {
                    // The fallback carries one placeholder, filled with the device name. A
                    // translated message should keep that placeholder.
                    sMsg = "正在与 {0} 对讲！";
                }
                ShowStateInfo(string.Format(sMsg, _deviceAudioTalk.Name));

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
                bIsTalking = false;
                ShowStateInfo("");

                if (_dictStringTable.ContainsKey("StartTalk"))
                {
                    menuItemAudioTalk.Text = _dictStringTable["StartTalk"];
                }
                else
                {
                    menuItemAudioTalk.Text = "Start Talk";
                }
            }

            if (_dictStringTable.ContainsKey(labelStreamSysInfo.Name))
            {
                labelStreamSysInfo.Text = _dictStringTable[labelStreamSysInfo.Name];
                // sFlowRateTitle follows the label only when a translation exists. Otherwise it
                // keeps its previous value.
                sFlowRateTitle = labelStreamSysInfo.Text;
            }

            if (_dictStringTable.ContainsKey(MenuItemVehicleInfo.Name))
            {
                MenuItemVehicleInfo.Text = _dictStringTable[MenuItemVehicleInfo.Name];
            }

            // Defaults are written only when no translation key exists. When the key exists, the
            // label text is left as it already is.
            if (!_dictStringTable.ContainsKey(labelXFindResult.Name))
            {
                labelXFindResult.Text = "查找结果";
            }
            if (!_dictStringTable.ContainsKey(buttonQuery.Name))
            {
                buttonQuery.Text = "查找";
            }

            if (_dictStringTable.ContainsKey("txtKeyWordWatermarkerTxt"))
            {
                txtKeyWord.WatermarkText = _dictStringTable["txtKeyWordWatermarkerTxt"];
            }
            else
            {
                txtKeyWord.WatermarkText = "请输入镜头编号或名称";
            }

            if (_appManage.bLogin)
            {
                buttonLogin.Text = string.Format("{0} ({1})", _dictStringTable["logout"], Common.SysConfig.ConfigMng.FacConfig.loginInfo.CurUser.UserName);
            }
            else
            {
                buttonLogin.Text = _dictStringTable["login"];
            }

           

            if (_dictStringTable.ContainsKey(btnAbout.Name))
            {
                btnAbout.Text = _dictStringTable[btnAbout.Name];
            }
            btniExe.Text = _dictStringTable.ContainsKey(btniExe.Name) ? _dictStringTable[btniExe.Name] : "程序";
            btniExeute.Text = _dictStringTable.ContainsKey(btniExeute.Name) ? _dictStringTable[btniExeute.Name] : "运行";
            btniExeSetting.Text = _dictStringTable.ContainsKey(btniExeSetting.Name) ? _dictStringTable[btniExeSetting.Name] : "设置...";


            // Tooltips are copied from item texts, so this loop has to stay after every text
            // change above. If it runs earlier, tooltips keep the previous language.
            for (int i = 0; i < ribbonControl1.Items.Count; i++)
            {
                ribbonControl1.Items[i].Tooltip = ribbonControl1.Items[i].Text;
            }

            Refresh();
        }

        private void InitBGWorker()
        {
            // Progress reporting and cancellation are both enabled on the worker.
            _bgWorker = new BackgroundWorker();
            _bgWorker.WorkerReportsProgress = true;
            _bgWorker.WorkerSupportsCancellation = true;
            _bgWorker.DoWork += bgWorker_DoWork;
            _bgWorker.RunWorkerCompleted += bgWorker_RunWorkerCompleted;
        }

        private void InitData()
        {
            //读OEM设备
            if (DeviceMng.LoadDevicList("DeviceListOEM.xml"))
            {
                for (int i = 0; i < DeviceMng.Devs.Devs.Count; i++)
                {
                    // When the OEM list repeats an ID, the first device read is kept and later
                    // ones are skipped. If loading fails, the dictionary is left unchanged.
                    if (!_dictOEMDevs.ContainsKey(DeviceMng.Devs.Devs[i].ID))
                    {
                        _dictOEMDevs.Add(DeviceMng.Devs.Devs[i].ID, DeviceMng.Devs.Devs[i]);
                    }
                }
            }

            _writeDevInfo = new WriteTxtTimeAuto();
        }

        public void ShowUserInfo(string txt)
        {
            // A null or empty text clears the label instead of showing only the mode marker.
            if (txt == null || txt == String.Empty)
            {
                lblUserInfo.Text = "";
                return;
            }

            // The listen-mode marker is appended after a space. When not in listen mode, the
            // result is the text plus a trailing space, e.g. "admin ".
            lblUserInfo.Text = string.Format("{0} {1}",txt, Common.SysConfig.ConfigMng.FunConfig.DevListen.IsListenMode ? 
                (_dictStringTable.ContainsKey("infoListenMode") ? _dictStringTable["infoListenMode"] : "监听模式") 
                :"");
        }

        private void ShowStateInfo(string sInfo)
        {
            labelOpInfo.Text = sInfo;
        }

        private void ShowStateMsg(string msg)
        {
            if (_ucStateMsg != null)
            {
                _ucStateMsg.AddMsg(msg);
            }
        }

        private void ClearStateMsg()
        {
            if (_ucStateMsg != null)
            {
                _ucStateMsg.ClearMsg();
            }
        }

        public void BroadcastOrder(CmdEventArgs cmd)
        {
            // Published to the modules (topic @MainForm2Module); with no module registered the
            // command is dropped.
            if (AppOrderSended != null)
            {
                AppOrderSended.Invoke(this, cmd);
            }
        }

        private void frmBallTip_FormClosed(object sender, FormClosedEventArgs e)
        {
            _frmBallTip = null;
        }

        private void RemoveMapToolTip()
        {
            // Clearing the field here, as well as in frmBallTip_FormClosed, lets the next
            // ShowMapTooltip create a new tip.
            if (_frmBallTip != null)
            {
                _frmBallTip.Close();
                _frmBallTip = null;
            }
        }

        private void ShowMapTooltip(string sDeviceID, Point ptPos, Control ctrl, string info)
        {
            // Only one balloon tip exists at a time. While _frmBallTip is set, further requests
            // are ignored until the tip closes and frmBallTip_FormClosed clears the field.
            if (_frmBallTip != null)
            {
                return;
            }
            if (!string.IsNullOrEmpty(sDeviceID))
            {
                Device dev = _appManage.DeviceMng.GetDevice(sDeviceID);
                if (dev != null)
                {
                    bool bShowWaiting = false;
                    // Vehicle info is fetched at most until bHaveUpdate is set, not on every
                    // hover.
                    if (!dev.DBVehicleInfo.bHaveUpdate)
                    {
                        dev.UpdateVehicleInfo();
                    }
                    _frmBallTip = new FromBalloonTip();
                    _frmBallTip.PosInfo = info;
                    _frmBallTip.Dev = dev;
                    _frmBallTip.FormClosed += frmBallTip_FormClosed;
                    _frmBallTip.OnStartPlayRealVideo += frmBallTip_OnStartPlayRealVideo;
                    if (!_frmBallTip.Visible)
                    {
                        // Lng and Lat must be numeric strings in the current culture's format,
                        // otherwise float.Parse throws here.
                        _frmBallTip.fLongitude = float.Parse(dev.GPSInfo.Lng);
                        _frmBallTip.fLatitude = float.Parse(dev.GPSInfo.Lat);

                        // An online device lists its online node's channels with channels enabled.
                        // Otherwise the channels of the first group node are listed with
                        // ChannelEnable(false). TreeNodeGroup must then hold at least one node.
                        if (dev.TreeNodeOnline != null)
                        {
                            List<ChannelTreeNode> lstC = new List<ChannelTreeNode>();
                            // Each child is cast to ChannelTreeNode by the foreach. A child of any
                            // other type throws InvalidCastException.
                            foreach (ChannelTreeNode item in dev.TreeNodeOnline.Nodes)
                            {
                                lstC.Add(item);
                            }
                            _frmBallTip.ChannelEnable(true);
                            _frmBallTip.SetLinkText(lstC);
                        }
                        else
                        {
                            List<ChannelTreeNode> lstC = new List<ChannelTreeNode>();
                            foreach (ChannelTreeNode item in dev.TreeNodeGroup[0].Nodes)
                            {
                                lstC.Add(item);
                            }
                            _frmBallTip.ChannelEnable(false);
                            _frmBallTip.SetLinkText(lstC);
                        }
                        _frmBallTip.Location = ptPos;
                        _frmBallTip.TipPosition = DevComponents.DotNetBar.eTipPosition.Left;
                        _frmBallTip.Show(false);
                        if (bShowWaiting)
                        {
                            _frmBallTip.ShowWaitingPic(bShowWaiting);
                        }
                    }
                }
            }
        }

        private void frmBallTip_OnStartPlayRealVideo(object sender, EventArgs e)
        {
            // Channel play requests from the tip are dropped while an alarm tactic is executing.
            // The sender must be the ChannelTreeNode to play.
            if (!_bIsAlarmTaticExe)
            {
                ChannelTreeNode cNode = sender as ChannelTreeNode;
                if (cNode != null)
                {
                    CmdEventArgs cmd = new CmdEventArgs();
                    cmd.cmdType = CmdType.CMD_TreeNode_DBClick;
                    cmd.cmdData = cNode;
                    BroadcastOrder(cmd);
                }
            }
        }

        /// <summary>
        /// 窗体变化时调整用户工作区的大小
        /// </summary>
        internal Size CaculWorkSpaceSize()
        {
            return pnlRightUp.Size;
        }
        #endregion 公共变量

        #region  UI

        /// <summary>
        /// 加载皮肤
        /// </summary>
        private void LoadSkin()
        {
            _gpsDisplayCtrl = new GPSDisplayCtrl();
            _gpsDisplayCtrl.Dock = DockStyle.Fill;
            // The panel is sized to the control's own height before the control is docked to fill
            // it, so the fill does not stretch the control.
            pnlGPSInfo.Height = _gpsDisplayCtrl.Height;
            pnlGPSInfo.Controls.Add(_gpsDisplayCtrl);

            _alarmList = new AlarmList();
            _alarmList.Dock = DockStyle.Fill;
            panelAlarm.Controls.Add(_alarmList);

            _ucDevPosMsg = new UCDevDetail();
            _ucDevPosMsg.Name = "UCDevDetail";
            _ucDevPosMsg.Dock = DockStyle.Fill;
            _ucDevPosMsg.ShowDevOnMap += _ucDevPosMsg_ShowDevOnMap;
            pnlDevPos.Controls.Add(_ucDevPosMsg);

            _ucStateMsg = new UCStateMsg();
            _ucStateMsg.Name = "UCStateMsg";
            _ucStateMsg.Dock = DockStyle.Fill;
            pnlStateMsg.Controls.Add(_ucStateMsg);

            _ptzCtrl = new PTZCtrl();
            // The left-bottom panel is made 30 taller than the PTZ control.
            pnlLeftDown.Height = _ptzCtrl.Height + 30;
            tabPnlPTZ.Controls.Add(_ptzCtrl);
            _ptzCtrl.Dock = DockStyle.Fill;
            tabControlLeftBottom.Refresh();

            // Process-all-alarm starts disabled.
            btniProcessAllAlarm.Enabled = false;
        }

        private void _ucDevPosMsg_ShowDevOnMap(object sender, EventArgs e)
        {
            // The sender's ToString() is taken as the device ID. IDs not in DictAllDev are
            // ignored.
            string sDevID = sender.ToString();
            if (!DeviceManage.DictAllDev.ContainsKey(sDevID))
            {
                return;
            }

            CmdEventArgs cmd = new CmdEventArgs();
            cmd.cmdType = CmdType.MapCenterDevPos;
            cmd.cmdData = DeviceManage.DictAllDev[sDevID];
            cmd.cmdDataEx = true;
            BroadcastOrder(cmd);
        }
        #endregion UI

        #region 设备树

        private void ClearAllResource()
        {
            // The tree nodes are removed before the application manager releases its resources.
            deviceTree.Nodes.Clear();
            _appManage.ClearAllResource();

            CloseTimeRecordReplay(_nVideoLogin);
        }
        private void NotifyModuleClearResource()
        {
            // One CmdEventArgs instance is sent to all six modules in turn, so a module that
            // changes it affects the modules after it. Setting, VideoWall, Bus and AudioTalk are
            // not sent this command.
            CmdEventArgs cmd = new CmdEventArgs();
            // The live video keeps its open channels for the next login first.
            cmd.cmdType = CmdType.SavePlayDevChns;
            _moduleMng.SendCmd2Module(ModuleType.mtVideo, cmd);
            cmd.cmdType = CmdType.LogoutSuccess;
            _moduleMng.SendCmd2Module(ModuleType.mtVideo, cmd);
            _moduleMng.SendCmd2Module(ModuleType.mtMapGis, cmd);
            _moduleMng.SendCmd2Module(ModuleType.mtReplay, cmd);
            _moduleMng.SendCmd2Module(ModuleType.mtLogManage, cmd);
            _moduleMng.SendCmd2Module(ModuleType.mtDevCtrller, cmd);
            _moduleMng.SendCmd2Module(ModuleType.mtAlarmMng, cmd);
        }

        private void buttonQuery_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty tree or a blank trimmed key makes the click a no-op.
                if (deviceTree.Nodes.Count <= 0)
                {
                    return;
                }
                string key = txtKeyWord.Text.Trim();
                if (key == null || string.Empty == key)
                {
                    return;
                }

                if (bIsNeedReQuery())
                {
                    _sFindKey = key;
                    _nFindResultIndex = 0;
                    _listFindResult.Clear();
                    // The mutex is held while _findWrapper is searched and its results are copied
                    // out.
                    _mutexFind.WaitOne();
                    if (_findType == FindType.Contains)
                    {
                        // Only the first root node and its descendants are searched. Roots after
                        // index 0 are never looked at.
                        _findWrapper.ContainFind(deviceTree.Nodes[0] as TreeNodeEx, key, _keyWordType);
                    }
                    else //精确查找
                    {
                        _findWrapper.EqualFind(deviceTree.Nodes[0] as TreeNodeEx, key, _keyWordType);
                    }
                    // The results are copied into this form's own list, so a later search by
                    // _findWrapper does not change the hits being stepped through.
                    _listFindResult.AddRange(_findWrapper.listFindResult.ToArray());

                    _mutexFind.ReleaseMutex();
                }
                if (_listFindResult.Count == 0)
                {
                    labelXFindResult.Text = LangMng.DictStrTableMsg["wrnNoRecord"];
                }
                else if (_nFindResultIndex < _listFindResult.Count)
                {
                    deviceTree.SelectedNode = _listFindResult[_nFindResultIndex++];
                    deviceTree.SelectedNode.EnsureVisible();
                    // The label is the translated prefix followed by position and count, e.g. 2 of
                    // 5 gives the prefix plus "2/5". _nFindResultIndex has already been advanced,
                    // so it is the one-based position here.
                    labelXFindResult.Text = (_dictStringTable.ContainsKey("labelXFindResult") ? _dictStringTable["labelXFindResult"] : "查找结果") +string.Format("{0}/{1}", _nFindResultIndex, _listFindResult.Count);
                    deviceTree.Focus();
                }
                else
                {
                    labelXFindResult.Text = LangMng.DictStrTableMsg["infoFindFinished"];
                    _nFindResultIndex = 0;
                }
            }
            catch (Exception ex)
            {
                // Any failure during search is logged and shown to the user, and the click ends
                // there.
                LoggingService.Error(ex.ToString(), ex);
                MsgBox.Error(ex.Message);
            }
        }

        private void ClearFindResult()
        {
            // An empty _sFindKey never equals a non-empty trimmed key, so the next query is forced
            // to search again.
            _sFindKey = string.Empty;
            _nFindResultIndex = 0;
            _listFindResult.Clear();
            labelXFindResult.Text = "";
        }

        #endregion 设备树

        private void txtKeyWord_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                buttonQuery_Click(sender, e);
            }
        }

        private void tvChannelList_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the tree also advances to the next search hit.
            if (e.KeyCode == Keys.Enter)
            {
                buttonQuery_Click(sender, e);
            }
        }

        private bool bIsNeedReQuery()
        {
            bool bNeed = false;
            // The comparison uses the trimmed text, so added spaces alone do not trigger a new
            // search.
            if (_sFindKey != txtKeyWord.Text.Trim())
            {
                bNeed = true;
            }
            if (_isKeyWordTypeChanged)
            {
                bNeed = true;
            }

            return bNeed;
        }

        private void ChangePlayerTitle(DeviceTreeNode devNode)
        {
            // A null node is ignored, and only channels that currently have a player get the new
            // title and colour.
            if (devNode != null)
            {
                foreach (ChannelTreeNode item in devNode.Nodes)
                {
                    if (item.Player != null)
                    {
                        item.Player.ChangePlayTitle(devNode.ForeColor, _appManage.DeviceTreeMng.GetDeviceNodeTxt(devNode.RelevantObj));
                    }
                }
            }
        }

        internal void ShowTreeViewCheckBox(bool bShow)
        {
            deviceTree.CheckBoxes = bShow;
        }

        private void ShutdownTalking()
        {
            // Nothing happens when no talk is running.
            if (bIsTalking)
            {
                if (_deviceAudioTalk == null)
                {
                    return;
                }
                // The device ID is used before _deviceAudioTalk is cleared. Keep this call ahead
                // of the reset below.
                _dataTransceiver.StartAudioTalk(_deviceAudioTalk.ID, false);
                labeAudioTalknfo.Text = "";
                bIsTalking = false;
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
        #region 布局

        /// <summary>
        /// Records the splitters and panel sizes as they stand at the call under the given module's
        /// entry, so it must run before the panels are rearranged for another module.
        /// </summary>
        internal void SaveLayout(ModuleType moduleType)
        {
            switch (moduleType)
            {
                case ModuleType.mtMapGis:
                    _facCfg.FormLayoutCfg.Map.ShowLeftPnl = exSplitterLeft.Expanded;
                    _facCfg.FormLayoutCfg.Map.ShowBottom = exSplitterFileList.Expanded;
                    _facCfg.FormLayoutCfg.Map.ShowCtrlPnl = exSplitterPTZ.Expanded;
                    _facCfg.FormLayoutCfg.Map.ShowGpsPnl = exSplitterGPSPnl.Expanded;
                    _facCfg.FormLayoutCfg.Map.WidthLeftPnl = pnlLeft.Width;
                    _facCfg.FormLayoutCfg.Map.HeightBottomPnl = pnlRightDown.Height;
                    break;
                case ModuleType.mtVideo:
                    _facCfg.FormLayoutCfg.Video.ShowLeftPnl = exSplitterLeft.Expanded;
                    _facCfg.FormLayoutCfg.Video.ShowBottom = exSplitterFileList.Expanded;
                    _facCfg.FormLayoutCfg.Video.ShowCtrlPnl = exSplitterPTZ.Expanded;
                    _facCfg.FormLayoutCfg.Video.ShowGpsPnl = exSplitterGPSPnl.Expanded;
                    _facCfg.FormLayoutCfg.Video.WidthLeftPnl = pnlLeft.Width;
                    _facCfg.FormLayoutCfg.Video.HeightBottomPnl = pnlRightDown.Height;
                    break;
                case ModuleType.mtLogManage:
                    _facCfg.FormLayoutCfg.Log.ShowLeftPnl = exSplitterLeft.Expanded;
                    _facCfg.FormLayoutCfg.Log.ShowBottom = exSplitterFileList.Expanded;
                    _facCfg.FormLayoutCfg.Log.ShowCtrlPnl = exSplitterPTZ.Expanded;
                    _facCfg.FormLayoutCfg.Log.ShowGpsPnl = exSplitterGPSPnl.Expanded;
                    _facCfg.FormLayoutCfg.Log.WidthLeftPnl = pnlLeft.Width;
                    _facCfg.FormLayoutCfg.Log.HeightBottomPnl = pnlRightDown.Height;
                    break;
                case ModuleType.mtReplay:
                    _facCfg.FormLayoutCfg.Replay.ShowLeftPnl = exSplitterLeft.Expanded;
                    _facCfg.FormLayoutCfg.Replay.ShowBottom = exSplitterFileList.Expanded;
                    _facCfg.FormLayoutCfg.Replay.ShowCtrlPnl = exSplitterPTZ.Expanded;
                    _facCfg.FormLayoutCfg.Replay.ShowGpsPnl = exSplitterGPSPnl.Expanded;
                    _facCfg.FormLayoutCfg.Replay.WidthLeftPnl = pnlLeft.Width;
                    _facCfg.FormLayoutCfg.Replay.HeightBottomPnl = pnlRightDown.Height;
                    break;

                case ModuleType.mtParaSet:
                    _facCfg.FormLayoutCfg.Setting.ShowLeftPnl = exSplitterLeft.Expanded;
                    _facCfg.FormLayoutCfg.Setting.ShowBottom = exSplitterFileList.Expanded;
                    _facCfg.FormLayoutCfg.Setting.ShowCtrlPnl = exSplitterPTZ.Expanded;
                    _facCfg.FormLayoutCfg.Setting.ShowGpsPnl = exSplitterGPSPnl.Expanded;
                    _facCfg.FormLayoutCfg.Setting.WidthLeftPnl = pnlLeft.Width;
                    _facCfg.FormLayoutCfg.Setting.HeightBottomPnl = pnlRightDown.Height;
                    break;
                case ModuleType.mtDevCtrller:
                    _facCfg.FormLayoutCfg.DevCtrl.ShowLeftPnl = exSplitterLeft.Expanded;
                    _facCfg.FormLayoutCfg.DevCtrl.ShowBottom = exSplitterFileList.Expanded;
                    _facCfg.FormLayoutCfg.DevCtrl.ShowCtrlPnl = exSplitterPTZ.Expanded;
                    _facCfg.FormLayoutCfg.DevCtrl.ShowGpsPnl = exSplitterGPSPnl.Expanded;
                    _facCfg.FormLayoutCfg.DevCtrl.WidthLeftPnl = pnlLeft.Width;
                    _facCfg.FormLayoutCfg.DevCtrl.HeightBottomPnl = pnlRightDown.Height;
                    break;

                case ModuleType.mtVideoWall:
                    _facCfg.FormLayoutCfg.VideoWall.ShowLeftPnl = exSplitterLeft.Expanded;
                    _facCfg.FormLayoutCfg.VideoWall.ShowBottom = exSplitterFileList.Expanded;
                    _facCfg.FormLayoutCfg.VideoWall.ShowCtrlPnl = exSplitterPTZ.Expanded;
                    _facCfg.FormLayoutCfg.VideoWall.ShowGpsPnl = exSplitterGPSPnl.Expanded;
                    _facCfg.FormLayoutCfg.VideoWall.WidthLeftPnl = pnlLeft.Width;
                    _facCfg.FormLayoutCfg.VideoWall.HeightBottomPnl = pnlRightDown.Height;
                    break;

                case ModuleType.mtBus:
                    _facCfg.FormLayoutCfg.Bus.ShowLeftPnl = exSplitterLeft.Expanded;
                    _facCfg.FormLayoutCfg.Bus.ShowBottom = exSplitterFileList.Expanded;
                    _facCfg.FormLayoutCfg.Bus.ShowCtrlPnl = exSplitterPTZ.Expanded;
                    _facCfg.FormLayoutCfg.Bus.ShowGpsPnl = exSplitterGPSPnl.Expanded;
                    _facCfg.FormLayoutCfg.Bus.WidthLeftPnl = pnlLeft.Width;
                    _facCfg.FormLayoutCfg.Bus.HeightBottomPnl = pnlRightDown.Height;
                    break;
                // AudioTalk and unlisted modules have no entry of their own. The shared sizes
                // below are still written and the configuration is still saved.
                case ModuleType.mtUnkown:
                    break;
                default:
                    break;
            }

            // The shared left width and bottom height are always overwritten, whichever module is
            // given.
            _facCfg.FormLayoutCfg.PnlLeftWith = pnlLeft.Width;
            _facCfg.FormLayoutCfg.PnlRightBottomHeight = pnlRightDown.Height;

            Common.SysConfig.ConfigMng.SaveFacConfig();
        }

        #endregion 布局
    }
}
