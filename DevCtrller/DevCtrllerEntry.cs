/*
 * A module that hosts five tab controls (broadcast, LED, text dispatch, map lines and fences,
 * electronic lock) and turns their CmdFire commands into DataTransceiver calls for the devices
 * checked on the map. Each command first asks the host for the checked devices through Request,
 * then acts per device and writes status lines to its control. LED commands run on a worker thread
 * that drives a serial port on the device and waits on two AutoResetEvents. MainFrmCmdHandler
 * receives the replies, filters them by _curDeviceID, _curStep and the cancel flag, and sets those
 * events. The broadcast state and the LED worker decide whether the module may be left.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using Common;
using System.Windows.Forms;
using Common.ModuleInterface;
using Common.SysConfig;
using Communicate;
using System.Threading;
using DevCtrller.View;
using Common.Data;
using Common.Localizable;
using System.Runtime.InteropServices;

namespace DevCtrller
{
    /// <summary>
    /// Overrides the ModuleEntry members below. Everything else the module does starts either from
    /// a control's CmdFire event or from MainFrmCmdHandler.
    /// </summary>
    public class DevCtrllerEntry : ModuleEntry
    {

        /// <summary>
        /// Phase of the LED worker. MainFrmCmdHandler uses it to route a MemberData error reply to
        /// either the open-port wait or the send-data wait. None means no wait is pending.
        /// </summary>
        enum WorkStep : byte
        {
            OpenCOM,// 下载节目、清除节目、删除节目、亮度数据都需要打开串口
            SendData,//下载节目、清除节目、删除节目、亮度数据都需要发送数据
            None//下载节目、清除节目、删除节目、亮度数据都需要此状态
        }

        /// <summary>
        /// True from a successful StartAudioBroadcast until a successful stop or a confirmed exit.
        /// While it is true, _clientCtrl_CmdFire refuses the broadcast tab and bCanSwitched asks
        /// before leaving.
        /// </summary>
        bool _broadcasting = false;
        /// <summary>
        /// ID string of the devices passed to the last start attempt, kept even if that start
        /// failed. While it is empty, both start and stop return at once.
        /// </summary>
        string _sDeviceIDList = "";
        /// <summary>
        /// Cleared by StartLedThread and set by cmdLedCancelCmd. While it is set, every LED reply
        /// in MainFrmCmdHandler returns before touching the flags or events.
        /// </summary>
        bool _cmdLEDCancel = false;
        bool _cmdTextCancel = false;
        /// <summary>
        /// Both are AutoResetEvent. One Set releases one wait and then resets. MainFrmCmdHandler
        /// sets them, and the LED worker thread waits on them.
        /// </summary>
        private AutoResetEvent _signalOpenCOM = new AutoResetEvent(false);
        private AutoResetEvent _signalSendLedData = new AutoResetEvent(false);
        /// <summary>
        /// The current or most recent LED worker. A finished thread stays here until StartLedThread
        /// replaces it, so a non-null value alone does not mean a run is active.
        /// </summary>
        private Thread _threadLed = null;
        /// <summary>
        /// Written by the reply handler before the matching event is set. The worker reads it only
        /// after its wait returns.
        /// </summary>
        private bool _openCOMSuccess = false;
        /// <summary>
        /// Result of the last data-frame reply. It is true only when LEDCheckAnswer returned
        /// ERROR_SUCCESS, and false after a failed check or after a ComPortException reply during
        /// SendData.
        /// </summary>
        private bool _sendLedDataSuccess = false;
        /// <summary>
        /// Handle of the serial port opened on the current device. It is shared with the cancel
        /// command so that command can close the port.
        /// </summary>
        private int comportHandle = 0;
        /// <summary>
        /// The tab host and its five tab controls are built on the first Active and kept for the
        /// life of the module. Before that they are null.
        /// </summary>
        private ClientCtrl _clientCtrl;
        private BroadcastCtrl _broadcastCtrl;
        private LEDCtrl _ledCtrl;
        private MapLineCtrl _mapLineCtrl;
        private TxtDownloadCtrl _txtDownloadCtrl;
        private UCELock _ucELock;
        /// <summary>
        /// Written by the LED worker and read by MainFrmCmdHandler to choose which event a
        /// ComPortException reply sets. Per device it goes OpenCOM then SendData, and it returns to
        /// None when the run ends or fails.
        /// </summary>
        private WorkStep _curStep = WorkStep.None;
        /// <summary>
        /// Set once the controls exist, so later Active calls skip building them.
        /// </summary>
        private bool _bIsCreateCtrl = false;
        /// <summary>
        /// ID of the device the LED worker is handling. Replies that carry any other ID, such as a
        /// late answer from a device left after a timeout, are ignored.
        /// </summary>
        private string _curDeviceID = string.Empty;

        //各行前缀空格数
        string space = "    ";
        #region 重载基类成员

        /// <summary>
        /// Sets only the module's name, type and display flags. The controls are built later, in
        /// Active.
        /// </summary>
        public DevCtrllerEntry(DataTransceiver dataTCver): base( dataTCver)
            {                       
           _sModuleName = "ModuleDevCtrller";
            _moduleType = ModuleType.mtDevCtrller;
            _bShowCheckBox = true;
            HaveInterface = true;

              
            }

        public override void Active()
        {
            base.Active();
            // The controls and their CmdFire handlers are created only once. Later activations
            // reuse them, so no handler is attached twice.
            if (!_bIsCreateCtrl)
            {
                _clientCtrl = new ClientCtrl();
                // Only the tab host fills the work area. The five tab controls are placed inside
                // it through LoadTabItem below.
                _clientCtrl.Dock = DockStyle.Fill;

                _broadcastCtrl = new BroadcastCtrl();
                _ledCtrl = new LEDCtrl();
                _txtDownloadCtrl = new TxtDownloadCtrl();                
                _mapLineCtrl = new MapLineCtrl();
                _ucELock = new UCELock();

                _broadcastCtrl.CmdFire += new CmdExecute(_broadcastCtrl_CmdFire);
                _ledCtrl.CmdFire += new CmdExecute(_ledCtrl_CmdFire);
                _txtDownloadCtrl.CmdFire += new CmdExecute(_txtDownloadCtrl_CmdFire);
                _mapLineCtrl.CmdFire += new CmdExecute(_mapLineCtrl_CmdFire);
                _clientCtrl.CmdFire += new CmdExecute(_clientCtrl_CmdFire);


                // Each control goes into its own tab slot. Tab switch requests from the host come
                // back through _clientCtrl_CmdFire with the slot constants used there.
                _clientCtrl.LoadTabItem(View.ClientCtrl.TabPageIndex._tabiIndexBroadcast, _broadcastCtrl);
                _clientCtrl.LoadTabItem(View.ClientCtrl.TabPageIndex._tabiIndexLED, _ledCtrl);
                _clientCtrl.LoadTabItem(View.ClientCtrl.TabPageIndex._tabiIndexTxtDownload, _txtDownloadCtrl);
                _clientCtrl.LoadTabItem(View.ClientCtrl.TabPageIndex._tabiIndexMapLine, _mapLineCtrl);
                _clientCtrl.LoadTabItem(View.ClientCtrl.TabPageIndex._tabiIndexELock, _ucELock);
                // Set only after all five controls are loaded, so an exception above leaves it
                // false and the next Active runs this block again.
                _bIsCreateCtrl = true;
                
            }
            
           	


        }
        void _clientCtrl_CmdFire(object sender, ArgCmdInternal arg)
        {
            try
            {
                // Only tab switch requests are handled, and any other command is ignored. Every
                // branch allows the switch except the broadcast branch while _broadcasting is
                // true.
                if (arg.eCmd == cmdInternal.cmdClientTabPageSwitching)
                {
                    // Tag is an int[]: index[0] is tested against the tab constants, and index[1]
                    // is passed on to SwitchTabPage.
                    int[] index = (int[])arg.Tag;
                    // A Tag that is not an int[] with at least two entries throws. The catch below
                    // swallows it, and CanSwitchTabPage is then not set.
                    if (index[0] == (int)View.ClientCtrl.TabPageIndex._tabiIndexBroadcast)
                    {
                        // While broadcasting, this returns without setting CanSwitchTabPage, so
                        // the tab switch is left refused.
                        if (_broadcasting)
                        {
                            return;
                        }
                        else
                        {
                            
                            // CanSwitchTabPage is set first, and then SwitchTabPage is asked to
                            // move to index[1].
                            _clientCtrl.CanSwitchTabPage = true;
                            _clientCtrl.SwitchTabPage(index[1]);
                        }
                    }
                    else if (index[0] == (int)View.ClientCtrl.TabPageIndex._tabiIndexLED)
                    {
                        _clientCtrl.CanSwitchTabPage = true;
                        _clientCtrl.SwitchTabPage(index[1]);
                    }
                    else if (index[0] == (int)View.ClientCtrl.TabPageIndex._tabiIndexTxtDownload)
                    {
                        _clientCtrl.CanSwitchTabPage = true;
                        _clientCtrl.SwitchTabPage(index[1]);
                    }
                    else if (index[0] == (int)View.ClientCtrl.TabPageIndex._tabiIndexMapLine)
                    {
                        _clientCtrl.CanSwitchTabPage = true;
                        _clientCtrl.SwitchTabPage(index[1]);
                    }
                    else if (index[0] == (int)View.ClientCtrl.TabPageIndex._tabiIndexELock)
                    {
                        _clientCtrl.CanSwitchTabPage = true;
                        _clientCtrl.SwitchTabPage(index[1]);
                    }
                }
            }
            catch (System.Exception)
            {
            }

        }

        void _mapLineCtrl_CmdFire(object sender, ArgCmdInternal arg)
        {
            // This handler has no try block, unlike the other CmdFire handlers. An exception here,
            // such as one from a Tag of the wrong type, reaches the code that raised CmdFire.
            string s = string.Empty;
            // Replaced by the host's list after Request. The empty list is never used as the
            // selection.
            List<Device> devs = new List<Device>();
            // This local two-space prefix hides the four-space space field for this method's
            // status lines.
            string space = "  ";
            // cmdSetLine sends the lines in Tag to each checked device. cmdGetLine and
            // cmdGetSideline query all eight slots on each checked device. Any other command does
            // nothing.
            if (arg.eCmd == cmdInternal.cmdSetLine)
            {
                //获取地图透传选中的设备
                CmdEventArgs mapArg = new CmdEventArgs();
                // The checked devices are requested from the host each time, so each command acts
                // on the map selection current at that moment.
                mapArg.cmdType = CmdType.APPLICATION_GET_CHECKED_DEVS;
                // cmdData is read right after Request returns, so the selection must be filled in
                // during the call. Both null and an empty list count as no selection.
                this.Request(mapArg);

                if (mapArg.cmdData != null)
                {
                    devs = (List<Device>)mapArg.cmdData;
                    if (devs.Count < 1)
                    {
                        // Every user text in this class is looked up in a language table by key,
                        // with the built-in text used when the key is missing. An incomplete
                        // language table therefore still yields a message.
                        string warn = LangMng.DictStrTableMsg.ContainsKey("wrnNoSelectDevice") ? LangMng.DictStrTableMsg["wrnNoSelectDevice"] : "未选择设备！";
                        MsgBox.Warning(warn);
                        return;
                    }

                    // Tag is the List<Line> to send. Every line goes to every online device, so 3
                    // online devices and 2 valid lines make 6 requests.
                    List<Line> lines = (List<Line>)arg.Tag;
                    //下发对应设备的线路或围界
                    for (int j = 0; j < devs.Count; j++)
                    {
                        // Offline and Unknown devices are skipped with a status line, and the rest
                        // of the selection still proceeds.
                        if (devs[j].DeviceState == DeviceState.offline || devs[j].DeviceState == DeviceState.none)
                        {
                            _mapLineCtrl.AddStateMsg(devs[j].ID + space + (LangMng.DictStrTableMsg.ContainsKey("wrnDeviceOffLine") ? LangMng.DictStrTableMsg["wrnDeviceOffLine"] : "设备不在线！"));
                            continue;
                        }
                        for (int i = 0; i < lines.Count; i++)
                        {
                            // Devices keep lines at indexes 1 to 8. A line outside that range is
                            // reported per device and not sent, while the other lines still go
                            // out.
                            if (lines[i].IndexOnDev < 1 || lines[i].IndexOnDev > 8)
                            {
                                //"msgIndexErr"	:"线路编号范围必须是1到8之间的整数。"
                                if (lines[i].Type == LineType.Line)
                                {
                                    //"msgLineSetFaild"	:"设置线路{0}失败："
                                    s = string.Format(_mapLineCtrl.DictLangStr.ContainsKey("msgLineSetFaild") ? _mapLineCtrl.DictLangStr["msgLineSetFaild"] : "设置线路{0}失败：", lines[i].FileName) + (_mapLineCtrl.DictLangStr.ContainsKey("msgIndexErr") ? _mapLineCtrl.DictLangStr["msgIndexErr"] : "线路编号范围必须是1到8之间的整数。");
                                }
                                else if (lines[i].Type == LineType.Sideline)
                                {
                                    //"msgSidelineSetFaild"	:"设置围界{0}失败："
                                    s = string.Format(_mapLineCtrl.DictLangStr.ContainsKey("msgSidelineSetFaild") ? _mapLineCtrl.DictLangStr["msgSidelineSetFaild"] : "设置围界{0}失败：", lines[i].FileName) + (_mapLineCtrl.DictLangStr.ContainsKey("msgIndexErr") ? _mapLineCtrl.DictLangStr["msgIndexErr"] : "线路编号范围必须是1到8之间的整数。");
                                }
                                // Each status line is the device ID, then the local two-space
                                // indent, then the message.
                                _mapLineCtrl.AddStateMsg(devs[j].ID + space + s);
                                continue;
                            }

                            // Each element of the new array is assigned in place. This works only
                            // because Communicate.LatLng is a value type; null class elements
                            // would throw here.
                            List<Common.LatLng> vertex = new List<Common.LatLng>(lines[i].Items);
                            Communicate.LatLng[] llVertex = new Communicate.LatLng[vertex.Count];
                            for (int k = 0; k < vertex.Count; k++)
                            {
                                llVertex[k].Lat = vertex[k].Lat;
                                llVertex[k].Lng = vertex[k].Lng;
                            }
                            // When SetLine or SetSideLine returns false, no line is written. Only
                            // a request that went out gets a sending line, and its final result
                            // comes back to MainFrmCmdHandler as a DBConfigChanged message code.
                            if (lines[i].Type == LineType.Line)
                            {
                                //获取对应设备的线路
                                if (_dataTCver.SetLine(devs[j].ID, lines[i].IndexOnDev, lines[i].Enable, lines[i].Radius, lines[i].TriggerMode, llVertex))
                                {
                                    //"正在发送线路{0}..."
                                    s = string.Format(_mapLineCtrl.DictLangStr.ContainsKey("msgLineSending") ? _mapLineCtrl.DictLangStr["msgLineSending"] : "正在发送线路{0}...", lines[i].IndexOnDev);
                                    _mapLineCtrl.AddStateMsg(devs[j].ID + space + s);
                                }
                            }
                            else if (lines[i].Type == LineType.Sideline)
                            {
                                //下发对应设备的围界
                                if (_dataTCver.SetSideLine(devs[j].ID, lines[i].IndexOnDev, lines[i].Enable, lines[i].TriggerMode, llVertex))
                                {
                                    //"正在发送围界{0}..."
                                    s = string.Format(_mapLineCtrl.DictLangStr.ContainsKey("msgSidelineSending") ? _mapLineCtrl.DictLangStr["msgSidelineSending"] : "正在发送围界{0}...", lines[i].IndexOnDev);
                                    // SetSideLine takes no radius, so a fence's Radius value is
                                    // not sent.
                                    _mapLineCtrl.AddStateMsg(devs[j].ID + space + s);
                                }
                            }
                        }
                    }
                }
                else
                {
                    string warn = LangMng.DictStrTableMsg.ContainsKey("wrnNoSelectDevice") ? LangMng.DictStrTableMsg["wrnNoSelectDevice"] : "未选择设备！";
                    MsgBox.Warning(warn);
                    return;
                }
            }
            else if (arg.eCmd == cmdInternal.cmdGetLine)
            {
                //获取地图透传选中的设备
                CmdEventArgs mapArg = new CmdEventArgs();
                mapArg.cmdType = CmdType.APPLICATION_GET_CHECKED_DEVS;
                this.Request(mapArg);
                if (mapArg.cmdData != null)
                {
                    devs = (List<Device>)mapArg.cmdData;
                    if (devs.Count < 1)
                    {
                        string warn = LangMng.DictStrTableMsg.ContainsKey("wrnNoSelectDevice") ? LangMng.DictStrTableMsg["wrnNoSelectDevice"] : "未选择设备！";
                        MsgBox.Warning(warn);
                        return;
                    }

                    //获取对应设备的线路
                    _mapLineCtrl.ClearDevLineList();
                    // The device line list was emptied once just above for all checked devices
                    // together, so the replies from several devices collect in one fresh list.
                    for (int j = 0; j < devs.Count; j++)
                    {
                        if (devs[j].DeviceState == DeviceState.offline || devs[j].DeviceState == DeviceState.none)
                        {
                            _mapLineCtrl.AddStateMsg(devs[j].ID + space + (LangMng.DictStrTableMsg.ContainsKey("wrnDeviceOffLine") ? LangMng.DictStrTableMsg["wrnDeviceOffLine"] : "设备不在线！"));
                            continue;
                        }
                        s = _mapLineCtrl.DictLangStr.ContainsKey("msgGetting") ? _mapLineCtrl.DictLangStr["msgGetting"] : "正在获取...";
                        _mapLineCtrl.AddStateMsg(devs[j].ID + space + s);
                        // Queries every index from 1 to 8 (i < 9). Each answer comes back
                        // separately through SetGetLine.
                        for (int i = 1; i < 9; i++)
                        {
                            // The return value of GetLine is not checked. No status line marks a
                            // query that could not be sent, and only a reply adds a line.
                            _dataTCver.GetLine(devs[j].ID, i);
                        }
                    }
                }
                else
                {
                    string warn = LangMng.DictStrTableMsg.ContainsKey("wrnNoSelectDevice") ? LangMng.DictStrTableMsg["wrnNoSelectDevice"] : "未选择设备！";
                    MsgBox.Warning(warn);
                    return;
                }
            }
            else if (arg.eCmd == cmdInternal.cmdGetSideline)
            {
                //获取地图透传选中的设备
                CmdEventArgs mapArg = new CmdEventArgs();
                mapArg.cmdType = CmdType.APPLICATION_GET_CHECKED_DEVS;
                this.Request(mapArg);
                if (mapArg.cmdData != null)
                {
                    devs = (List<Device>)mapArg.cmdData;
                    if (devs.Count < 1)
                    {
                        string warn = LangMng.DictStrTableMsg.ContainsKey("wrnNoSelectDevice") ? LangMng.DictStrTableMsg["wrnNoSelectDevice"] : "未选择设备！";
                        MsgBox.Warning(warn);
                        return;
                    }

                    //获取对应设备的线路
                    _mapLineCtrl.ClearDevLineList();
                    for (int j = 0; j < devs.Count; j++)
                    {
                        if (devs[j].DeviceState == DeviceState.offline || devs[j].DeviceState == DeviceState.none)
                        {
                            _mapLineCtrl.AddStateMsg(devs[j].ID + space + (LangMng.DictStrTableMsg.ContainsKey("wrnDeviceOffLine") ? LangMng.DictStrTableMsg["wrnDeviceOffLine"] : "设备不在线！"));
                            continue;
                        }
                        s = _mapLineCtrl.DictLangStr.ContainsKey("msgGetting") ? _mapLineCtrl.DictLangStr["msgGetting"] : "正在获取...";
                        _mapLineCtrl.AddStateMsg(devs[j].ID + space + s);
                        for (int i = 1; i < 9; i++)
                        {
                            // Same as the line query, but for the eight fence slots. Replies come
                            // back through the fence get codes in MainFrmCmdHandler.
                            _dataTCver.GetSideLine(devs[j].ID, i);
                        }
                    }
                }
                else
                {
                    string warn = LangMng.DictStrTableMsg.ContainsKey("wrnNoSelectDevice") ? LangMng.DictStrTableMsg["wrnNoSelectDevice"] : "未选择设备！";
                    MsgBox.Warning(warn);
                    return;
                }
            }
        }

        void _txtDownloadCtrl_CmdFire(object sender, ArgCmdInternal arg)
        {
            try
            {
                // Only cmdTxtTxtDownloadGo is handled. A null argument or any other command
                // returns.
                if (arg == null) return;
                if (arg.eCmd == cmdInternal.cmdTxtTxtDownloadGo)
                {
                    // The configuration is read from the control before the device list is
                    // requested. A null configuration ends the command without a message.
                    DownloadConfig cfg = _txtDownloadCtrl.GetDownloadConfig();
                    if (cfg == null) return;

                    CmdEventArgs mapArg = new CmdEventArgs();
                    mapArg.cmdType = CmdType.APPLICATION_GET_CHECKED_DEVS;
                    this.Request(mapArg);
                    // A null answer from the host and an empty list both end in the no-selection
                    // warning.
                    if (mapArg.cmdData != null)
                    {
                        #region 获取地图选择的设备
                        try
                        {
                            // An exception in this block, such as a failing cast of cmdData, is
                            // swallowed, and the devices after the failing one get no request.
                            List<Device> devs = (List<Device>)mapArg.cmdData;
                            if (devs.Count < 1)
                            {
                                string warn = LangMng.DictStrTableMsg.ContainsKey("wrnNoSelectDevice") ? LangMng.DictStrTableMsg["wrnNoSelectDevice"] : "未选择设备！";
                                MsgBox.Warning(warn);
                                return;
                            }
                            // Status lines are cleared only after the selection is known to be
                            // non-empty, so an empty selection keeps the previous results visible.
                            _txtDownloadCtrl.ClearStateMsg();
                            //发送文字调度命令
                            for (int i = 0; i < devs.Count; i++)
                            {
                                string s = string.Empty;
                                // Offline devices get a status line with their ID and are skipped.
                                // The remaining devices still receive the text.
                                if (devs[i].DeviceState == DeviceState.offline || devs[i].DeviceState == DeviceState.none)
                                {
                                    s = _txtDownloadCtrl.DictForLang.ContainsKey("MsgDevOffline") ? _txtDownloadCtrl.DictForLang["MsgDevOffline"] : "{0} 不在线！";
                                    s = string.Format(s, devs[i].ID);
                                    _txtDownloadCtrl.AddStateMsg(s);
                                    continue;
                                }
                                // dwPlayMode is a bit set: bTTS = 1, bScreen = 2, bCHWindow = 4.
                                // For example, TTS plus bScreen gives 1 | 2 = 3, and all three
                                // give 7.
                                int wTTS = cfg.bTTS ? 1 : 0;
                                // wScreen holds the bCHWindow bit and wLED holds the bScreen bit,
                                // matching the bit values given above.
                                int wScreen = cfg.bCHWindow ? 4 : 0;
                                int wLED = cfg.bScreen ? 2 : 0;
                                int dwPlayMode = wTTS | wScreen | wLED;

                                //gb2312编码
                                int wDataLen = System.Text.Encoding.Default.GetByteCount(cfg.Message);

                                // The length passed is a byte count in Encoding.Default, the
                                // system ANSI code page, not the string length. Under a
                                // double-byte code page such as GB2312, "你好" counts 4. A true
                                // return only means the request was sent; the result arrives later
                                // as TextDispatchSendSuccess or TextDispatchSendFailed.
                                if (!_dataTCver.DispatchText(devs[i].ID, dwPlayMode, cfg.PosScreen.X, cfg.PosScreen.Y, cfg.StayTime, cfg.Message, wDataLen))
                                {
                                    // This execute-failed line is written only when the request
                                    // itself was not sent. Delivery results are written later by
                                    // MainFrmCmdHandler.
                                    s = _txtDownloadCtrl.DictForLang.ContainsKey("MsgDeiveTextSendExecuteFaild") ? _txtDownloadCtrl.DictForLang["MsgDeiveTextSendExecuteFaild"] : "{0} 文字调度执行失败！";
                                    s = string.Format(s, devs[i].ID);
                                    _txtDownloadCtrl.AddStateMsg(s);
                                }
                            }
                        }
                        catch (System.Exception)
                        {
                        }
                        #endregion
                    }
                    else
                    {
                        string warn = LangMng.DictStrTableMsg.ContainsKey("wrnNoSelectDevice") ? LangMng.DictStrTableMsg["wrnNoSelectDevice"] : "未选择设备！";
                        MsgBox.Warning(warn);
                        return;
                    }
                }
            }
            catch (System.Exception)
            {
            }
        }
        /// <summary>
        /// LED模块业务处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="arg"></param>
        void _ledCtrl_CmdFire(object sender, ArgCmdInternal arg)
        {
            // Exceptions on this side, such as one from a Tag of the wrong type, are swallowed by
            // the catch at the end. Errors inside the worker are shown by the worker's own catch.
            try
            {
                string s = string.Empty;
                List<Device> devs = new List<Device>();

                #region 亮度Set
                // The four send commands share one flow. Each asks for the checked devices, checks
                // Tag, clears the status list and hands devices and Tag to StartLedThread, which
                // returns at once while the worker does the sending.
                if (arg.eCmd == cmdInternal.cmdLedSetLum)
                {
                    //获取地图透传选中的设备
                    CmdEventArgs mapArg = new CmdEventArgs();
                    mapArg.cmdType = CmdType.APPLICATION_GET_CHECKED_DEVS;
                    this.Request(mapArg);

                    if (mapArg.cmdData != null)
                    {
                        devs = (List<Device>)mapArg.cmdData;
                        if (devs.Count < 1)
                        {
                            string warn = LangMng.DictStrTableMsg.ContainsKey("wrnNoSelectDevice") ? LangMng.DictStrTableMsg["wrnNoSelectDevice"] : "未选择设备！";
                            MsgBox.Warning(warn);
                            return;
                        }
                        // A null Tag is passed on as it is. The worker then throws on datas[0] and
                        // shows the exception text in the status list.
                        LEDData[] lumData = (LEDData[])arg.Tag;
                        // Old status lines are cleared only after a non-empty selection, so a
                        // rejected command keeps the output of the last run.
                        _ledCtrl.ClearStateMsg();
                        StartLedThread(arg.eCmd, devs, lumData);
                    }
                    else
                    {
                        string warn = LangMng.DictStrTableMsg.ContainsKey("wrnNoSelectDevice") ? LangMng.DictStrTableMsg["wrnNoSelectDevice"] : "未选择设备！";
                        MsgBox.Warning(warn);
                        return;
                    }
                }
                #endregion
                #region 下载节目单
                else if (arg.eCmd == cmdInternal.cmdLedDownloadPlaybill)
                {
                    //获取地图透传选中的设备
                    CmdEventArgs mapArg = new CmdEventArgs();
                    mapArg.cmdType = CmdType.APPLICATION_GET_CHECKED_DEVS;
                    this.Request(mapArg);

                    if (mapArg.cmdData != null)
                    {
                        devs = (List<Device>)mapArg.cmdData;
                        if (devs.Count < 1)
                        {
                            string warn = LangMng.DictStrTableMsg.ContainsKey("wrnNoSelectDevice") ? LangMng.DictStrTableMsg["wrnNoSelectDevice"] : "未选择设备！";
                            MsgBox.Warning(warn);
                            return;
                        }
                        // A null Tag ends the command without a message, after the device check.
                        if (arg.Tag == null) return;
                        // For this command Tag holds the port settings and playbill packets at
                        // index 0 and the clear packet at index 1, as SendDataToLed expects.
                        LEDData[] pbData = (LEDData[])arg.Tag;

                        _ledCtrl.ClearStateMsg();

                        StartLedThread(arg.eCmd, devs, pbData);
                    }
                    else
                    {
                        string warn = LangMng.DictStrTableMsg.ContainsKey("wrnNoSelectDevice") ? LangMng.DictStrTableMsg["wrnNoSelectDevice"] : "未选择设备！";
                        MsgBox.Warning(warn);
                        return;
                    }
                }
                #endregion
                #region 清空设备节目表
                else if (arg.eCmd == cmdInternal.cmdLedClearPlaybillOfDev)
                {
                    //获取地图透传选中的设备
                    CmdEventArgs mapArg = new CmdEventArgs();
                    mapArg.cmdType = CmdType.APPLICATION_GET_CHECKED_DEVS;
                    this.Request(mapArg);

                    if (mapArg.cmdData != null)
                    {
                        devs = (List<Device>)mapArg.cmdData;
                        if (devs.Count < 1)
                        {
                            string warn = LangMng.DictStrTableMsg.ContainsKey("wrnNoSelectDevice") ? LangMng.DictStrTableMsg["wrnNoSelectDevice"] : "未选择设备！";
                            MsgBox.Warning(warn);
                            return;
                        }
                        if (arg.Tag == null) return;
                        // The clear request is sent as the packets of element 0, through the same
                        // data loop as the other commands.
                        LEDData[] clearData = (LEDData[])arg.Tag;

                        _ledCtrl.ClearStateMsg();

                        StartLedThread(arg.eCmd, devs, clearData);
                    }
                    else
                    {
                        string warn = LangMng.DictStrTableMsg.ContainsKey("wrnNoSelectDevice") ? LangMng.DictStrTableMsg["wrnNoSelectDevice"] : "未选择设备！";
                        MsgBox.Warning(warn);
                        return;
                    }
                }
                #endregion
                #region 删除设备节目信息
                else if (arg.eCmd == cmdInternal.cmdLedDelDevPlaybillItem)
                {
                    //获取地图透传选中的设备
                    CmdEventArgs mapArg = new CmdEventArgs();
                    mapArg.cmdType = CmdType.APPLICATION_GET_CHECKED_DEVS;
                    this.Request(mapArg);

                    if (mapArg.cmdData != null)
                    {
                        devs = (List<Device>)mapArg.cmdData;
                        if (devs.Count < 1)
                        {
                            string warn = LangMng.DictStrTableMsg.ContainsKey("wrnNoSelectDevice") ? LangMng.DictStrTableMsg["wrnNoSelectDevice"] : "未选择设备！";
                            MsgBox.Warning(warn);
                            return;
                        }
                        if (arg.Tag == null) return;
                        // Each packet in element 0 removes one program, and the worker shows that
                        // packet's nProgramID while sending it.
                        LEDData[] delDevPBData = (LEDData[])arg.Tag;

                        _ledCtrl.ClearStateMsg();

                        StartLedThread(arg.eCmd, devs, delDevPBData);
                    }
                    else
                    {
                        string warn = LangMng.DictStrTableMsg.ContainsKey("wrnNoSelectDevice") ? LangMng.DictStrTableMsg["wrnNoSelectDevice"] : "未选择设备！";
                        MsgBox.Warning(warn);
                        return;
                    }
                }
                #endregion
                #region 取消操作
                else if (arg.eCmd == cmdInternal.cmdLedCancelCmd)
                {
                    // Set before the abort so that replies still in flight are ignored by
                    // MainFrmCmdHandler instead of setting events or writing status lines.
                    _cmdLEDCancel = true;
                    // When no worker was ever started, nothing is aborted, but the cancel line is
                    // still written and the controls are re-enabled.
                    if (_threadLed != null)
                    {
                        // Abort is tried only while the worker runs or waits. Both Thread.Sleep
                        // and WaitOne put it in WaitSleepJoin.
                        if (_threadLed.ThreadState == ThreadState.Running || _threadLed.ThreadState == ThreadState.WaitSleepJoin)
                        {
                            _threadLed.Abort();
                            // Gives the abort 200 ms to take effect before this thread closes the
                            // port through the shared handle.
                            Thread.Sleep(200);
                            //线程已经终止，但没有清理工作，关闭串口。
                            _dataTCver.CloseCOMPort(comportHandle);
                            // This closing line follows the CloseCOMPort call on comportHandle,
                            // which holds the handle of the device the worker was on when it was
                            // aborted.
                            _ledCtrl.AddStateMsg(space + (_ledCtrl.DictForLang.ContainsKey("MsgStateCOMClosing") ? _ledCtrl.DictForLang["MsgStateCOMClosing"] : "正在关闭串口..."));
                            // The send-data event serves here only as a pause of up to
                            // DelayAfterCOMClosed ms. This runs on the thread that raised the
                            // cancel command, which is blocked for that time plus the 200 ms
                            // above.
                            _signalSendLedData.WaitOne(ConfigMng.FunConfig.LEDConfig.DelayAfterCOMClosed, true);
                            _ledCtrl.AddStateMsg(space + (_ledCtrl.DictForLang.ContainsKey("MsgStateCOMClosed") ? _ledCtrl.DictForLang["MsgStateCOMClosed"] : "串口已关闭！"));
                           
                        }
                    }
                    if (_ledCtrl != null)
                    {
                        _ledCtrl.AddStateMsg(_ledCtrl.DictForLang.ContainsKey("MsgLedOperationCancel") ? _ledCtrl.DictForLang["MsgLedOperationCancel"] : "操作已取消！");
                        // Re-enabled whether or not a worker was aborted, so a cancel after a
                        // finished run also leaves the controls usable.
                        _ledCtrl.EnableControl(true);
                    }

                }
                #endregion
                // This is a separate if, outside the else-if chain above. Each command value still
                // matches only one branch.
                if (arg.eCmd == cmdInternal.cmdLedDownloadPlaybillItem)
                {
                    //获取地图透传选中的设备
                    CmdEventArgs mapArg = new CmdEventArgs();
                    mapArg.cmdType = CmdType.APPLICATION_GET_CHECKED_DEVS;
                    this.Request(mapArg);

                    if (mapArg.cmdData != null)
                    {
                        devs = (List<Device>)mapArg.cmdData;
                        if (devs.Count < 1)
                        {
                            string warn = LangMng.DictStrTableMsg.ContainsKey("wrnNoSelectDevice") ? LangMng.DictStrTableMsg["wrnNoSelectDevice"] : "未选择设备！";
                            MsgBox.Warning(warn);
                            return;
                        }
                        if (arg.Tag == null) return;
                        // Uses the same layout as the playbill download at index 0, but the worker
                        // sends no clear packet before the data for this command.
                        LEDData[] pbData = (LEDData[])arg.Tag;

                        _ledCtrl.ClearStateMsg();

                        StartLedThread(arg.eCmd, devs, pbData);
                    }
                    else
                    {
                        string warn = LangMng.DictStrTableMsg.ContainsKey("wrnNoSelectDevice") ? LangMng.DictStrTableMsg["wrnNoSelectDevice"] : "未选择设备！";
                        MsgBox.Warning(warn);
                        return;
                    }
                }
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// 广播模块业务处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="arg"></param>
        void _broadcastCtrl_CmdFire(object sender, ArgCmdInternal arg)
        {
            try
            {
                // A null argument is ignored. Three commands are handled: adding devices, starting
                // a broadcast and stopping it.
                if (arg == null) return;
                //从树形列表老大择添加访问设备
                if (arg.eCmd == cmdInternal.cmdBroAddDevicesFromTree)
                {
                    // Checked devices are added to the control's broadcast list. Starting later
                    // uses that list, not the map selection.
                    CmdEventArgs mapArg = new CmdEventArgs();
                    mapArg.cmdType = CmdType.APPLICATION_GET_CHECKED_DEVS;
                    this.Request(mapArg);

                    if (mapArg.cmdData != null)
                    {
                        try
                        {
                            List<Device> devs = (List<Device>)mapArg.cmdData;
                            if (devs.Count < 1)
                            {
                                string warn = LangMng.DictStrTableMsg.ContainsKey("wrnNoSelectDevice") ? LangMng.DictStrTableMsg["wrnNoSelectDevice"] : "未选择设备！";
                                MsgBox.Warning(warn);
                                return;
                            }
                            //从树形列表查询设备添加
                            _broadcastCtrl.AddDevices(devs);
                        }
                        catch (System.Exception)
                        {
                        }
                    }
                    else
                    {
                        string warn = LangMng.DictStrTableMsg.ContainsKey("wrnNoSelectDevice") ? LangMng.DictStrTableMsg["wrnNoSelectDevice"] : "未选择设备！";
                        MsgBox.Warning(warn);
                        return;
                    }

                }
                //发射广播
                else if (arg.eCmd == cmdInternal.cmdBroBroadcastRun)
                {
                    // The ID string is kept in a field so that Stop and leaving the module target
                    // the same devices that were started, even if the list in the control changes
                    // afterwards.
                    _sDeviceIDList = _broadcastCtrl.GetDevicesStr();
                    // An empty list, for example when no device was added, starts nothing and
                    // leaves _sDeviceIDList empty.
                    if (_sDeviceIDList == "") return;
                    //发射响应的过程是一个启动业务信道的过程，界面的enable操作应当在响应之后做。                    
                    bool ret = _dataTCver.StartAudioBroadcast(_sDeviceIDList);
                    // On failure nothing changes, so _broadcasting stays false and tab switching
                    // stays allowed.
                    if (!ret) return;
                    // The state changes only after the start call returned true.
                    _broadcasting = true;
                    _broadcastCtrl.SetBroadcastState(true);
                }
                //中断广播
                else if (arg.eCmd == cmdInternal.cmdBroBroadcastStop)
                {             
                    //中断发射
                    //中断响应时间是个不确定值,界面的enable操作应当在响应之后做。
                    if (_sDeviceIDList == "") return;
                    // Stop uses the ID string saved at start, so it does nothing when no start was
                    // ever tried.
                    bool ret = _dataTCver.StopAudioBroadcast(_sDeviceIDList);
                    // If the stop request fails, _broadcasting stays true. The broadcast tab stays
                    // locked, and leaving the module still asks for confirmation.
                    if (!ret) return;
                    _broadcasting = false;
                    _broadcastCtrl.SetBroadcastState(false);
                }

            }
            catch (System.Exception)
            {
            }

        }
        /// <summary>
        /// True for any state other than exactly Stopped, so a worker that is unstarted, sleeping
        /// or being aborted still counts as running.
        /// </summary>
        private bool _ledThreadRunning
        {
            get
            {
                // Null until the first LED command starts a worker.
                if (_threadLed == null) return false;
                return _threadLed.ThreadState != ThreadState.Stopped;
            }
            
            
        }

        /// <summary>
        /// Passing true releases one waiting worker. If none is waiting yet, the event stays set
        /// and the next WaitOne returns at once. Passing false clears such a pending set.
        /// </summary>
        private void SetSignalOpenCOM(bool state)
        {
            if (state)
            {
                _signalOpenCOM.Set();
                return;
            }
            else
            {
                _signalOpenCOM.Reset();
            }
        }
        /// <summary>
        /// The same rule holds for the data event. A reply that arrives after its wait timed out
        /// leaves the event set, which is why SendDataToLed resets it before the data step.
        /// </summary>
        private void SetSignalSendLedData(bool state)
        {
            if (state)
            {
                _signalSendLedData.Set();
                return;
            }
            else
            {
                _signalSendLedData.Reset();
            }
        }


        /// <summary>
        /// Starts a worker for one LED command. The cancel flag is cleared first so that replies
        /// are accepted again for the new run. A new thread is created only when none exists or the
        /// current one is not in the Running state. Otherwise the request is dropped without a
        /// message.
        /// </summary>
        private void StartLedThread(cmdInternal cmdType, List<Device> devs, LEDData[] datas)
        {
            //每一次都要新建线程，这是由于 线程终止后无法再恢复之故。
            _cmdLEDCancel = false;
            // The thread is not marked as a background thread, so a running worker keeps the
            // process alive until it ends.
            if (_threadLed == null)
            {
                _threadLed = new Thread(SendDataToLed);
                // The three values travel in one object[] because Thread.Start takes a single
                // object. SendDataToLed unpacks them by position, so the order must stay cmdType,
                // devs, datas.
                _threadLed.Start(new object[] { cmdType, devs, datas });
            }
            else
            {
                if (_threadLed.ThreadState != ThreadState.Running)
                {
                    _threadLed = new Thread(SendDataToLed);
                    _threadLed.Start(new object[] { cmdType, devs, datas });
                }
            }
        }
        /// <summary>
        /// Worker body for every LED command. param is the object[] {cmdType, devs, datas} built in
        /// StartLedThread. datas[0] carries the serial settings and the packets. For
        /// cmdLedDownloadPlaybill, datas[1].DataPackage[0] is the clear packet sent first. Devices
        /// are handled one after another: open port, optional clear, packets, close port.
        /// </summary>
        void SendDataToLed(object param)
        {
            // Any exception, including the ThreadAbortException raised by cancel or logout, ends
            // the whole run through the catch at the end, not just the current device.
            try
            {
                cmdInternal cmdType = (cmdInternal)(((object[])param)[0]);
                List<Device> devs = (List<Device>)(((object[])param)[1]);
                LEDData[] datas = (LEDData[])(((object[])param)[2]);
                // datas must hold at least one element, and two for a playbill download. An empty
                // array throws here, and the catch below shows the message.
                LEDData baseData = datas[0];
                string s = string.Empty;
                int nErrcode = -1;
                //延时，由于数据包发送后设备需要比较长时间的信息交换
                int nDelay = 2 * 1000;
                // The LED control is disabled and written to from this worker thread, not from the
                // UI thread.
                _ledCtrl.EnableControl(false);
                //对设备逐个进行发送
                for (int i = 0; i < devs.Count; i++)
                {
                    // Each device gets a header line with its bare ID. The detail lines below are
                    // indented with the four-space space field.
                    _ledCtrl.AddStateMsg(devs[i].ID);
                    // MainFrmCmdHandler drops any reply whose device ID differs from _curDeviceID,
                    // so this is updated before anything is sent to the device.
                    _curDeviceID = devs[i].ID;
                    // cmdSuccess records that the port opened, and sendSuccess records that the
                    // clear step worked. Both start false for every device.
                    bool sendSuccess = false;
                    bool cmdSuccess = false;
                    //设备不在线
                    if (devs[i].DeviceState == DeviceState.offline || devs[i].DeviceState == DeviceState.none)
                    {
                        // No port is opened for an offline device, so no pause or close follows
                        // for it either.
                        s = _ledCtrl.DictForLang.ContainsKey("MsgDevOffline") ? _ledCtrl.DictForLang["MsgDevOffline"] : "{0} 不在线！";
                        s = string.Format(s, devs[i].ID);
                        _ledCtrl.AddStateMsg(space + s);
                        continue;
                    }
                    #region 打开串口
                    //串口句柄置零
                    comportHandle = 0;
                    // _curStep decides which wait a MemberData error reply wakes. It is set before
                    // the open request goes out so that an early error lands on _signalOpenCOM and
                    // not on the send-data event.
                    _curStep = WorkStep.OpenCOM;
                    // comportHandle was reset to 0 just above, so a failed open leaves 0 and not
                    // the previous device's handle.
                    _ledCtrl.AddStateMsg(space + (_ledCtrl.DictForLang.ContainsKey("MsgCOMPortOpening") ? _ledCtrl.DictForLang["MsgCOMPortOpening"] : "正在打开串口..."));
                    //打开成功并不代表串口真正被打开，仅仅表示向设备发出了打开操作、真正的结果会在_signalOpenCOM排队方式触发后统一分析
                    if (!_dataTCver.OpenCOMPort(devs[i].ID, baseData.COMPort, (int)baseData.StopBit, (int)baseData.ValidateBit, baseData.DataBit, baseData.BaudRate, ref comportHandle))
                    {
                        // A false return means the open request could not be sent. No wait
                        // follows, cmdSuccess stays false, and the data loop below breaks on its
                        // first pass.
                        _ledCtrl.AddStateMsg(space + (_ledCtrl.DictForLang.ContainsKey("MsgCOMPortOpenFaild") ? _ledCtrl.DictForLang["MsgCOMPortOpenFaild"] : "打开串口失败！"));
                        cmdSuccess = false;
                    }
                    else
                    {
                        // The open request is only answered later. MainFrmCmdHandler sets
                        // _openCOMSuccess (true on OpenCOMPort, false on a MemberData error while
                        // _curStep is OpenCOM) and only then sets the event, so the flag is read
                        // only after this wait returns. A timeout leaves cmdSuccess false, and no
                        // packet is sent to this device.
                        if (_signalOpenCOM.WaitOne(ConfigMng.FunConfig.LEDConfig.OpenCOMOvertime, true))
                        {
                            // _openCOMSuccess is true after a ComPortOpenSuccess reply, and false
                            // when a ComPortException reply ended the wait.
                            if (_openCOMSuccess)
                            {
                                _ledCtrl.AddStateMsg(space + (_ledCtrl.DictForLang.ContainsKey("MsgCOMPortOpenSuccess") ? _ledCtrl.DictForLang["MsgCOMPortOpenSuccess"] : "打开串口成功！"));
                                cmdSuccess = true;

                                // Only the MVS protocol gets a start frame before the data,
                                // followed by two fixed 2 s pauses. Other protocol types go
                                // straight to the data step.
                                if (ConfigMng.FunConfig.LEDConfig.LEDProtocol == MVS_LEDProtocol_ProtocolType.LEDProtocal_KDRHL201)
                                {
                                    //协议ID
                                    s_MVS_LEDProtocol_Data mvsData = new s_MVS_LEDProtocol_Data();
                                    mvsData.nActionType = 0x2004;//下载开始传输命令
                                    // The 512-character buffer receives the frame, and nOutSize
                                    // comes back as the frame's length.
                                    StringBuilder sbBuff = new StringBuilder(512);
                                    int nOutSize = Marshal.SizeOf(typeof(s_MVS_LEDProtocol_Data));
                                    nErrcode = _dataTCver.LEDCreateDataPackage(ref mvsData, sbBuff, ref nOutSize);
                                    // ERROR_NEED_NO_RESPONSE skips the start frame and both
                                    // pauses, with no message.
                                    if (nErrcode != (int)Errcode.ERROR_NEED_NO_RESPONSE)
                                    {
                                        if (nErrcode == (int)Errcode.ERROR_SUCCESS)
                                        {
                                            // The send result of the start frame is not checked,
                                            // and the pause follows either way.
                                            _dataTCver.SendDataToCOMPort(comportHandle, sbBuff, nOutSize);
                                            //延时等待
                                            Thread.Sleep(nDelay);
                                            s_MVS_LEDProtocol_Data mvsData2 = new s_MVS_LEDProtocol_Data();
                                            mvsData2.nActionType = 0x2005;//下载停止传输明命令
                                            StringBuilder sbBuff2 = new StringBuilder(512);
                                            int nOutSize2 = Marshal.SizeOf(typeof(s_MVS_LEDProtocol_Data));
                                            // The stop frame is built only after the start frame
                                            // was built. A failure to build it writes no message.
                                            nErrcode = _dataTCver.LEDCreateDataPackage(ref mvsData2, sbBuff2, ref nOutSize2);
                                            if (nErrcode == (int)Errcode.ERROR_SUCCESS)
                                            {
                                                _dataTCver.SendDataToCOMPort(comportHandle, sbBuff2, nOutSize2);
                                            }
                                            //延时等待
                                            Thread.Sleep(nDelay);
                                        }
                                        else
                                        {
                                            // Only a failure to build the start frame is reported.
                                            // The port stays open and the data step still runs.
                                            s = _ledCtrl.DictForLang.ContainsKey("MsgCreateLedDataFaild") ? _ledCtrl.DictForLang["MsgCreateLedDataFaild"] : "{0} 生成协议失败！";
                                            s = string.Format(s, devs[i].ID);
                                            _ledCtrl.AddStateMsg(space + s);
                                        }
                                    }
                                }

                            }
                            else
                            {
                                // A ComPortException reply ended this wait, and MainFrmCmdHandler
                                // has already added its error text.
                                _ledCtrl.AddStateMsg(space + (_ledCtrl.DictForLang.ContainsKey("MsgCOMPortOpenFaild") ? _ledCtrl.DictForLang["MsgCOMPortOpenFaild"] : "打开串口失败！"));
                                cmdSuccess = false;
                            }

                        }
                        else
                        {
                            // The open timeout is OpenCOMOvertime from the LED configuration.
                            _ledCtrl.AddStateMsg(space + (_ledCtrl.DictForLang.ContainsKey("MsgCOMPortOpenOverTime") ? _ledCtrl.DictForLang["MsgCOMPortOpenOverTime"] : "打开串口超时！"));
                            cmdSuccess = false;
                        }
                    }
                    #endregion
                    #region 发送数据
                    // From here on, a ComPortException reply for this device sets the send-data
                    // event instead of the open event.
                    _curStep = WorkStep.SendData;
                    // Answers to the start and stop frames have come during the pauses; each data
                    // frame waits for its own answer.
                    SetSignalSendLedData(false);
                    #region 清空
                    // Only a full playbill download clears the device before the data. For the
                    // other commands sendSuccess stays false, and the break test below does not
                    // check it for them.
                    if (cmdType == cmdInternal.cmdLedDownloadPlaybill)
                    {

                        // When the port is not open the clear is skipped, sendSuccess stays false,
                        // and the data loop ends on its first pass.
                        if (cmdSuccess)
                        {
                            // datas[1] must exist for this command. Otherwise the exception here
                            // ends the run for all remaining devices.
                            LEDData clearData = datas[1];
                            s_MVS_LEDProtocol_Data dataPakege = clearData.DataPackage[0];
                            StringBuilder sbBuff = new StringBuilder(512);
                            int nOutLenght = 0;
                            int nExtraLenght = 0;
                            _dataTCver.LEDGetProtocolLenght(ref nOutLenght, ref nExtraLenght);
                            int nOutSize = Marshal.SizeOf(typeof(s_MVS_LEDProtocol_Data));
                            // nOutSize goes in as the marshalled size of s_MVS_LEDProtocol_Data
                            // and comes back through ref as the length to send. sbBuff receives
                            // the packet bytes.
                            nErrcode = _dataTCver.LEDCreateDataPackage(ref dataPakege, sbBuff, ref nOutSize);

                            if (nErrcode == (int)Errcode.ERROR_SUCCESS)
                            {
                                _ledCtrl.AddStateMsg(space + (_ledCtrl.DictForLang.ContainsKey("MsgStateSendCmdClear") ? _ledCtrl.DictForLang["MsgStateSendCmdClear"] : "正在清空设备节目..."));
                                // A true return only means the frame was written. The answer is
                                // awaited on the send-data event.
                                if (_dataTCver.SendDataToCOMPort(comportHandle, sbBuff, nOutSize))
                                {
                                    // The timeout is SendDataToCOMOvertime ms. The event is set by
                                    // ComPortSendDataBack after LEDCheckAnswer, or by a
                                    // ComPortException reply.
                                    if (_signalSendLedData.WaitOne(ConfigMng.FunConfig.LEDConfig.SendDataToCOMOvertime, true))
                                    {
                                        if (_sendLedDataSuccess)
                                        {
                                            s = _ledCtrl.DictForLang.ContainsKey("MsgStateSuccess") ? _ledCtrl.DictForLang["MsgStateSuccess"] : "成功！";
                                            _ledCtrl.AddStateMsg(space + s);
                                            sendSuccess = true;
                                        }
                                        else
                                        {
                                            s = _ledCtrl.DictForLang.ContainsKey("MsgStateFaild") ? _ledCtrl.DictForLang["MsgStateFaild"] : "失败！";
                                            _ledCtrl.AddStateMsg(space + s);
                                            sendSuccess = false;
                                        }
                                    }
                                    else
                                    {
                                        s = _ledCtrl.DictForLang.ContainsKey("MsgStateOvertime") ? _ledCtrl.DictForLang["MsgStateOvertime"] : "超时！";
                                        _ledCtrl.AddStateMsg(space + s);
                                        sendSuccess = false;
                                    }
                                }
                                else
                                {
                                    s = _ledCtrl.DictForLang.ContainsKey("MsgStateFaild") ? _ledCtrl.DictForLang["MsgStateFaild"] : "失败！";
                                    _ledCtrl.AddStateMsg(space + s);
                                    sendSuccess = false;
                                }
                            }
                            else if (nErrcode == (int)Errcode.ERROR_NEED_NO_RESPONSE)
                            {
                                // The protocol expects no answer for this packet, so nothing is
                                // sent and the download goes on as if the clear had succeeded.
                                sendSuccess = true;
                            }
                            else
                            {
                                s = _ledCtrl.DictForLang.ContainsKey("MsgCreateLedDataFaild") ? _ledCtrl.DictForLang["MsgCreateLedDataFaild"] : "{0} 生成协议失败！";
                                s = string.Format(s, devs[i].ID);
                                _ledCtrl.AddStateMsg(space + s);
                                sendSuccess = false;
                            }
                        }
                    }
                    #endregion
                    //发送给经过Txt文件处理过的数据，(发送数据以节目为单位进行,基于协议，节目数据可以连续发出)
                    for (int k = baseData.DataPackage.Count - 1; k >= 0; k--)
                    {

                        //延时等待
                        Thread.Sleep(nDelay);

                        //当发送清空节目列表命令时，清空命令执行失败，后续的数据包就不再发送。
                        if ((cmdType == cmdInternal.cmdLedDownloadPlaybill && !sendSuccess) || !cmdSuccess)
                        {
                            break;
                        }
                        //协议ID
                        s_MVS_LEDProtocol_Data sdData = baseData.DataPackage[k];
                        StringBuilder sbBuffEx = new StringBuilder(512);
                        int nOutLenghtEx = 0;

                        int nExtraLenghtEx = 0;
                        _dataTCver.LEDGetProtocolLenght(ref nOutLenghtEx, ref nExtraLenghtEx);
                        // nOutSizeEx starts as the marshalled size and comes back as the frame
                        // length, as in the clear step.
                        int nOutSizeEx = Marshal.SizeOf(typeof(s_MVS_LEDProtocol_Data));
                        if (_dataTCver.LEDCreateDataPackage(ref sdData, sbBuffEx, ref nOutSizeEx) != (int)Errcode.ERROR_SUCCESS)
                        {
                            s = _ledCtrl.DictForLang.ContainsKey("MsgCreateLedDataFaild") ? _ledCtrl.DictForLang["MsgCreateLedDataFaild"] : "生成协议包失败！";
                            _ledCtrl.AddStateMsg(s);
                            // A packet that fails to build is skipped and the loop moves on to the
                            // next one. A send failure, a rejected answer or a timeout instead
                            // breaks off the remaining packets for this device.
                            continue;
                        }
                        #region 状态显示
                        // The status text depends on the command. A command not listed here sends
                        // without a progress line.
                        if (cmdType == cmdInternal.cmdLedDownloadPlaybill || cmdType == cmdInternal.cmdLedDownloadPlaybillItem)
                        {
                            s = _ledCtrl.DictForLang.ContainsKey("MsgStatePlaybillSending") ? _ledCtrl.DictForLang["MsgStatePlaybillSending"] : "正在发送节目{0}...";
                            // When the control has no timed program, program numbers are shown one
                            // lower. For example, nProgramID 3 is reported as 2.
                            _ledCtrl.AddStateMsg(space + string.Format(s, _ledCtrl.HaveTimeProgram ? baseData.DataPackage[k].nProgramID : baseData.DataPackage[k].nProgramID - 1));
                        }
                        if (cmdType == cmdInternal.cmdLedSetLum)
                        {
                            s = _ledCtrl.DictForLang.ContainsKey("MsgStateLumDataSending") ? _ledCtrl.DictForLang["MsgStateLumDataSending"] : "正在发送亮度数据...";
                            _ledCtrl.AddStateMsg(space + s);
                        }
                        if (cmdType == cmdInternal.cmdLedClearPlaybillOfDev)
                        {

                            s = _ledCtrl.DictForLang.ContainsKey("MsgStateClearCmdSending") ? _ledCtrl.DictForLang["MsgStateClearCmdSending"] : "正在清空设备节目...";
                            _ledCtrl.AddStateMsg(space + s);
                        }
                        if (cmdType == cmdInternal.cmdLedDelDevPlaybillItem)
                        {
                            s = _ledCtrl.DictForLang.ContainsKey("MsgStatePlaybillRemoving") ? _ledCtrl.DictForLang["MsgStatePlaybillRemoving"] : "正在删除节目{0}...";
                            // Removal shows nProgramID unchanged, while the download line above
                            // may show it one lower.
                            _ledCtrl.AddStateMsg(space + string.Format(s, baseData.DataPackage[k].nProgramID));
                        }
                        #endregion
                        // A frame that cannot be written, a rejected answer or a timeout each end
                        // the loop for this device, and its later packets stay unsent. The close
                        // step below still runs.
                        if (_dataTCver.SendDataToCOMPort(comportHandle, sbBuffEx, nOutSizeEx))
                        {
                            if (_signalSendLedData.WaitOne(ConfigMng.FunConfig.LEDConfig.SendDataToCOMOvertime, true))
                            {
                                if (!_sendLedDataSuccess)
                                {
                                    s = _ledCtrl.DictForLang.ContainsKey("MsgStateFaild") ? _ledCtrl.DictForLang["MsgStateFaild"] : "失败！";
                                    _ledCtrl.AddStateMsg(space + s);
                                    break;
                                }
                                else
                                {
                                    //发送成功后工作线程进入睡眠，确保每次只发一帧文字数据
                                    _signalSendLedData.WaitOne(ConfigMng.FunConfig.LEDConfig.SpaceBetweenCMD, true);
                                    // The success line is written after the SpaceBetweenCMD pause
                                    // above. A stray reply can cut that pause short and is
                                    // consumed by it.
                                    s = _ledCtrl.DictForLang.ContainsKey("MsgStateSuccess") ? _ledCtrl.DictForLang["MsgStateSuccess"] : "成功！";
                                    _ledCtrl.AddStateMsg(space + s);
                                }
                            }
                            else
                            {
                                s = _ledCtrl.DictForLang.ContainsKey("MsgStateOvertime") ? _ledCtrl.DictForLang["MsgStateOvertime"] : "超时！";
                                _ledCtrl.AddStateMsg(space + s);
                                break;
                            }
                        }
                        else
                        {
                            s = _ledCtrl.DictForLang.ContainsKey("MsgStateFaild") ? _ledCtrl.DictForLang["MsgStateFaild"] : "失败！";
                            _ledCtrl.AddStateMsg(space + s);
                            break;
                        }
                    }
                    #endregion

                    #region 结束
                    //所有数据已发送完毕，延时等待
                    Thread.Sleep(nDelay);
                    //关闭串口
                    switch (ConfigMng.FunConfig.LEDConfig.LEDProtocol)
                    {
                        // Only the three listed protocol types close the port and pause for
                        // DelayAfterCOMClosed. LEDProtocal_None and any other value skip the
                        // close. The 2 s pause before this switch runs for every device that
                        // passed the offline check.
                        case MVS_LEDProtocol_ProtocolType.LEDProtocal_None:
                            break;
                        case MVS_LEDProtocol_ProtocolType.LEDProtocal_KDRHL201:
                            _dataTCver.CloseCOMPort(comportHandle);
                            _ledCtrl.AddStateMsg(space + (_ledCtrl.DictForLang.ContainsKey("MsgStateCOMClosing") ? _ledCtrl.DictForLang["MsgStateCOMClosing"] : "正在关闭串口..."));
                            // The send-data event is reused here as a delay of DelayAfterCOMClosed
                            // ms after closing. A late reply cuts the delay short.
                            _signalSendLedData.WaitOne(ConfigMng.FunConfig.LEDConfig.DelayAfterCOMClosed, true);
                            _ledCtrl.AddStateMsg(space + (_ledCtrl.DictForLang.ContainsKey("MsgStateCOMClosed") ? _ledCtrl.DictForLang["MsgStateCOMClosed"] : "串口已关闭！"));
                            break;
                        case MVS_LEDProtocol_ProtocolType.LEDProtocal_KDRCP5200:
                            _dataTCver.CloseCOMPort(comportHandle);
                            _ledCtrl.AddStateMsg(space + (_ledCtrl.DictForLang.ContainsKey("MsgStateCOMClosing") ? _ledCtrl.DictForLang["MsgStateCOMClosing"] : "正在关闭串口..."));
                            _signalSendLedData.WaitOne(ConfigMng.FunConfig.LEDConfig.DelayAfterCOMClosed, true);
                            _ledCtrl.AddStateMsg(space + (_ledCtrl.DictForLang.ContainsKey("MsgStateCOMClosed") ? _ledCtrl.DictForLang["MsgStateCOMClosed"] : "串口已关闭！"));
                            break;
                        case MVS_LEDProtocol_ProtocolType.LEDProtocal_SYHH:
                            _dataTCver.CloseCOMPort(comportHandle);
                            _ledCtrl.AddStateMsg(space + (_ledCtrl.DictForLang.ContainsKey("MsgStateCOMClosing") ? _ledCtrl.DictForLang["MsgStateCOMClosing"] : "正在关闭串口..."));
                            _signalSendLedData.WaitOne(ConfigMng.FunConfig.LEDConfig.DelayAfterCOMClosed, true);
                            _ledCtrl.AddStateMsg(space + (_ledCtrl.DictForLang.ContainsKey("MsgStateCOMClosed") ? _ledCtrl.DictForLang["MsgStateCOMClosed"] : "串口已关闭！"));
                            break;
                        default:
                            break;
                    }
                    #endregion
                }

                // Written after the last device even when every device was offline or failed.
                _ledCtrl.AddStateMsg(_ledCtrl.DictForLang.ContainsKey("MsgOperationCompleted") ? _ledCtrl.DictForLang["MsgOperationCompleted"] : "操作已完成！");
                _ledCtrl.EnableControl(true);
                // Reset so that error replies arriving after the run reach no wait.
                _curStep = WorkStep.None;
            }
            catch (System.Exception ex)
            {
                // This catch also receives the ThreadAbortException from cancel or logout. An
                // aborted run therefore shows its message and re-enables the controls before the
                // runtime rethrows the abort at the end of this block.
                _ledCtrl.AddStateMsg(ex.Message);
                _curStep = WorkStep.None;
                _ledCtrl.EnableControl(true);
            }

        }


         
        /// <summary>
       /// 本模块激活业务信道
        /// 检测触发系统事件
        /// </summary>
        public override void Actived()
        {
            base.Actived();
        }

        /// <summary>
        /// 本模块切出操作
        /// </summary>
        /// <returns>切出成功返回true，取消切出返回false</returns>
        public override bool bCanSwitched
        {
            get
            {
                // Leaving while broadcasting asks first. A Yes stops the broadcast and clears the
                // state whatever StopAudioBroadcast returns.
                if (_broadcasting)
                {

                    // Answering No keeps both the module and the broadcast running.
                    if (MsgBox.YesNo(LangMng.DictStrTableMsg[Common.Localizable.LangKey.Msg.msgQuitBroAudio.ToString()]) == System.Windows.Forms.DialogResult.No)
                    {
                        return false;
                    }

                    // The result of the stop call is ignored here, and the state is cleared
                    // anyway.
                    if (_sDeviceIDList != "")
                    {
                        _dataTCver.StopAudioBroadcast(_sDeviceIDList);
                    }
                    _broadcasting = false;
                    _broadcastCtrl.SetBroadcastState(false);
                    return true;
                }
                else if (_ledThreadRunning)
                {
                    // The broadcast check comes first, so when both are active only the broadcast
                    // question is asked, and a Yes leaves the module even while the LED worker
                    // runs.
                    MsgBox.Warning(_ledCtrl.DictForLang.ContainsKey("MsgLedThreadRunning") ? _ledCtrl.DictForLang["MsgLedThreadRunning"] : "LED数据发送工作正在进行！");
                    return false;
                }

                return true;
            }
        }        

        /// <summary>
        /// 此业务无需外部显示云台控制工具
        /// </summary>
        public override bool bShowPTZControl
        {
            get { return false; }
        }

        /// <summary>
        /// 本业务停止操作
        /// </summary>
        /// <returns>停止成功返回true，取消停止返回false</returns>
        public override bool DisActive()
        {
            return base.DisActive();
        }

        /// <summary>
        /// 自动处理由MainFrm截获的命令消息
        /// </summary>
        /// <param name="cmd"></param>
        public override void MainFrmCmdHandler(CmdEventArgs cmd)
        {
            // Each cmdType is handled in its own branch, and unknown types fall through with no
            // effect. Replies for LED, text dispatch, lines and locks all arrive here.
            try
            {
                #region 网络连接状态
                //连接断开男处理
                if (cmd.cmdType == CmdType.LogoutSuccess)
                {
                    // On a lost connection, the broadcast control is released and a running LED
                    // worker is aborted. The worker's catch block also re-enables the controls.
                    if (_broadcastCtrl != null) _broadcastCtrl.Release();
                    if (_threadLed != null)
                    {
                        // Only a worker that is running or waiting is aborted, and its catch block
                        // writes the abort message.
                        if (_threadLed.ThreadState == ThreadState.Running || _threadLed.ThreadState == ThreadState.WaitSleepJoin)
                        {
                            _threadLed.Abort();
                        }
                    }
                    if (_ledCtrl != null)
                    {
                        _ledCtrl.AddStateMsg(LangMng.DictStrTableMsg["wrnConnectionShutdown"]);
                        _ledCtrl.EnableControl(true);
                    }
                }
                #endregion
                #region 通讯数据
                else if (cmd.cmdType == CmdType.ComPortException)
                {
                    string s = string.Empty;
                    // Here MemberData is treated as an error reply for the step the LED worker is
                    // in. It records the failure, wakes the matching wait and shows the error text
                    // parsed from cmdDataEx. When _curStep is None it is ignored.
                    switch (_curStep)
                    {
                        #region 打开串口
                        case WorkStep.OpenCOM:
                            if (_cmdLEDCancel) return;
                            // Error replies carry the device ID in cmdData. A reply for another
                            // device does not touch the worker's wait.
                            if (cmd.cmdData.ToString() != _curDeviceID) return;
                            // The flag is written before the event is set because the worker reads
                            // it as soon as it wakes.
                            _openCOMSuccess = false;
                            SetSignalOpenCOM(true);
                            // cmdDataEx holds the error code, which CommonHelper.ParseErrcode
                            // turns into text.
                            s = CommonHelper.ParseErrcode((int)cmd.cmdDataEx);
                            _ledCtrl.AddStateMsg(space + s);
                            break;
                        #endregion
                        #region 发送数据
                        case WorkStep.SendData:
                            if (_cmdLEDCancel) return;
                            if (cmd.cmdData.ToString() != _curDeviceID) return;
                            _sendLedDataSuccess = false;
                            SetSignalSendLedData(true);
                            s = CommonHelper.ParseErrcode((int)cmd.cmdDataEx);
                            _ledCtrl.AddStateMsg(space + s);
                            break;
                        #endregion
                        default:
                            break;
                    }
                }
                else if (cmd.cmdType == CmdType.ComPortSendDataBack)
                {
                    if (_cmdLEDCancel) return;
                    if (cmd.cmdDataReserve.ToString() != _curDeviceID) return;
                    // For LED answers, the device ID comes in cmdDataReserve, the raw bytes in
                    // cmdData and their length in cmdDataEx.
                    int dataLen = (int)cmd.cmdDataEx;
                    byte[] data = (byte[])cmd.cmdData;
                    // A valid answer and an invalid one both wake the worker. A bad answer
                    // therefore fails the packet at once instead of running into
                    // SendDataToCOMOvertime.
                    int nErrcode = _dataTCver.LEDCheckAnswer(IntPtr.Zero,0,data, dataLen);
                    // ERROR_SUCCESS from LEDCheckAnswer marks the frame as accepted. Any other
                    // code counts as a rejected answer.
                    if (nErrcode == (int)Errcode.ERROR_SUCCESS)
                    {
                        _sendLedDataSuccess = true;
                        SetSignalSendLedData(true);
                    }
                    else
                    {
                        // The validation failure line is written here. The worker then adds its
                        // own failure line and stops sending to this device.
                        string s = _ledCtrl.DictForLang.ContainsKey("MsgStateValidateFaild") ? _ledCtrl.DictForLang["MsgStateValidateFaild"] : "数据校验失败！";
                        _ledCtrl.AddStateMsg(space + s);
                        _sendLedDataSuccess = false;
                        SetSignalSendLedData(true);
                    }
                }
                else if (cmd.cmdType == CmdType.ComPortOpenSuccess)
                {
                    if (_cmdLEDCancel) return;
                    // The open success reply carries the device ID in cmdData, unlike the data
                    // answer, which carries it in cmdDataReserve.
                    if (cmd.cmdData.ToString() != _curDeviceID) return;
                    // The success flag is set before the event, as on the MemberData failure path.
                    _openCOMSuccess = true;
                    SetSignalOpenCOM(true);
                }
                #endregion
                #region 文字调度
                else if (cmd.cmdType == CmdType.SendTextFailed)
                {
                    string s = string.Empty;
                    // Text dispatch results are shown for any device ID. No cancel flag or device
                    // filter applies to them.
                    s = _txtDownloadCtrl.DictForLang.ContainsKey("MsgDeiveTextSendFail") ? _txtDownloadCtrl.DictForLang["MsgDeiveTextSendFail"] : "{0} 文字调度失败！";
                    s = string.Format(s, cmd.cmdData.ToString());
                    if (_txtDownloadCtrl != null)
                    {
                        _txtDownloadCtrl.AddStateMsg(s);
                    }
                }
                else if (cmd.cmdType == CmdType.SendTextSuccess)
                {
                    string s = string.Empty;
                    s = _txtDownloadCtrl.DictForLang.ContainsKey("MsgDeiveTextSendSuccess") ? _txtDownloadCtrl.DictForLang["MsgDeiveTextSendSuccess"] : "{0} 文字调度成功！";
                    s = string.Format(s, cmd.cmdData.ToString());
                    if (_txtDownloadCtrl != null)
                    {
                        _txtDownloadCtrl.AddStateMsg(s);
                    }
                }
                #endregion
                #region 设置线路和围界
                else if (cmd.cmdType == CmdType.DBConfigChanged)
                {
                    // modeData is {device ID, message code, payload}. Failure codes carry
                    // object[]{index, error code}. The get-success codes carry object[]{LineInfo,
                    // ArrayList of Communicate.LatLng}. The set-success codes carry the index as a
                    // plain int. Codes 53 to 56 only print a generic message and ignore the
                    // payload.
                    object[] modeData = (object[])cmd.cmdData;
                    string sDevID = modeData[0].ToString();
                    // The message codes are compared as plain numbers, and a code not matched
                    // below is ignored.
                    int msgCode = (int)modeData[1];
                    string sSpace = "  ";
                    int nErrcode;
                    //获取线路失败
                    if (msgCode == 47)
                    {
                        object[] dataX = (object[])modeData[2];
                        // Failure codes put the slot index first and the error code second in the
                        // payload.
                        nErrcode = (int)dataX[1];
                        int nIndex = (int)dataX[0];
                        string st = sDevID + sSpace + string.Format(_mapLineCtrl.DictLangStr.ContainsKey("msgLineGetFaild") ? _mapLineCtrl.DictLangStr["msgLineGetFaild"] : "获取线路{0}失败：", nIndex) + CommonHelper.ParseErrcode(nErrcode);
                        _mapLineCtrl.AddStateMsg(st);
                    }
                    //获取线路成功
                    else if (msgCode == 43)
                    {
                        object[] dataX = (object[])modeData[2];
                        Common.Data.LineInfo lineInfo = (LineInfo)dataX[0];
                        ArrayList lineVertex = (ArrayList)dataX[1];
                        string st = sDevID + sSpace + string.Format(_mapLineCtrl.DictLangStr.ContainsKey("msgLineGetDone") ? _mapLineCtrl.DictLangStr["msgLineGetDone"] : "获取线路{0}成功！", lineInfo.nIndex);
                        _mapLineCtrl.AddStateMsg(st);
                        List<Line> lines = new List<Line>();
                        Line line = new Line();
                        // Any nonzero nValid counts as enabled.
                        line.Enable = lineInfo.nValid == 0 ? false : true;
                        // The slot index becomes FileName, FullName and ID, so a line read from
                        // slot 3 is named "3".
                        line.FileName = lineInfo.nIndex.ToString();
                        line.FullName = line.FileName;
                        // Radius and TriggerMode are copied straight from the device record.
                        line.Radius = lineInfo.nRadius;
                        line.Type = LineType.Line;
                        line.ID = lineInfo.nIndex.ToString();
                        line.TriggerMode = lineInfo.nWorkMode;
                        List<Common.LatLng> vertex = new List<Common.LatLng>();
                        // Each vertex is copied from the communication type into the map type. An
                        // element of another type throws, and the catch at the end shows the
                        // exception.
                        for (int i = 0; i < lineVertex.Count; i++)
                        {
                            Common.LatLng p = new Common.LatLng();
                            p.Lat = ((Communicate.LatLng)lineVertex[i]).Lat;
                            p.Lng = ((Communicate.LatLng)lineVertex[i]).Lng;
                            vertex.Add(p);
                        }
                        line.Items = vertex;
                        lines.Add(line);
                        // Each reply adds a single line. A get of all eight indexes therefore
                        // arrives as up to eight separate calls, appended to the list cleared
                        // before the request.
                        _mapLineCtrl.AddDevLineToList(sDevID, lines);
                    }
                    //设置线路失败
                    else if (msgCode == 46)
                    {
                        object[] dataX = (object[])modeData[2];
                        nErrcode = (int)dataX[1];
                        int nIndex = (int)dataX[0];
                        string st = sDevID + sSpace + string.Format(_mapLineCtrl.DictLangStr.ContainsKey("msgLineSetFaild") ? _mapLineCtrl.DictLangStr["msgLineSetFaild"] : "设置线路{0}失败：", nIndex) + CommonHelper.ParseErrcode(nErrcode);
                        _mapLineCtrl.AddStateMsg(st);
                    }
                    //设置线路成功
                    else if (msgCode == 42)
                    {
                        int nIndex = (int)modeData[2];
                        string st = sDevID + sSpace + string.Format(_mapLineCtrl.DictLangStr.ContainsKey("msgLineSetDone") ? _mapLineCtrl.DictLangStr["msgLineSetDone"] : "设置线路{0}成功！", nIndex);
                        _mapLineCtrl.AddStateMsg(st);
                    }
                    // 获取路围界失败
                    else if (msgCode == 45)
                    {
                        object[] dataX = (object[])modeData[2];
                        nErrcode = (int)dataX[1];
                        int nIndex = (int)dataX[0];
                        string st = sDevID + sSpace + string.Format(_mapLineCtrl.DictLangStr.ContainsKey("msgSidelineGetFaild") ? _mapLineCtrl.DictLangStr["msgSidelineGetFaild"] : "获取围界{0}失败：", nIndex) + CommonHelper.ParseErrcode(nErrcode);
                        _mapLineCtrl.AddStateMsg(st);
                    }
                    // 获取路围界成功
                    else if (msgCode == 41)
                    {
                        object[] dataX = (object[])modeData[2];
                        Common.Data.LineInfo lineInfo = (LineInfo)dataX[0];
                        ArrayList lineVertex = (ArrayList)dataX[1];
                        string st = sDevID + sSpace + string.Format(_mapLineCtrl.DictLangStr.ContainsKey("msgSidelineGetDone") ? _mapLineCtrl.DictLangStr["msgSidelineGetDone"] : "获取围界{0}成功！", lineInfo.nIndex);
                        _mapLineCtrl.AddStateMsg(st);
                        List<Line> lines = new List<Line>();
                        Line line = new Line();
                        line.Enable = lineInfo.nValid == 0 ? false : true;
                        line.FileName = lineInfo.nIndex.ToString();
                        line.FullName = line.FileName;
                        line.Radius = lineInfo.nRadius;
                        // Same conversion as for lines, except that the type is Sideline.
                        line.Type = LineType.Sideline;
                        line.ID = lineInfo.nIndex.ToString();
                        line.TriggerMode = lineInfo.nWorkMode;
                        List<Common.LatLng> vertex = new List<Common.LatLng>();
                        for (int i = 0; i < lineVertex.Count; i++)
                        {
                            Common.LatLng p = new Common.LatLng();
                            p.Lat = ((Communicate.LatLng)lineVertex[i]).Lat;
                            p.Lng = ((Communicate.LatLng)lineVertex[i]).Lng;
                            vertex.Add(p);
                        }
                        line.Items = vertex;
                        lines.Add(line);
                        _mapLineCtrl.AddDevLineToList(sDevID, lines);
                    }
                    //设置围界失败
                    else if (msgCode == 44)
                    {
                        object[] dataX = (object[])modeData[2];
                        nErrcode = (int)dataX[1];
                        int nIndex = (int)dataX[0];
                        string st = sDevID + sSpace + string.Format(_mapLineCtrl.DictLangStr.ContainsKey("msgSidelineSetFaild") ? _mapLineCtrl.DictLangStr["msgSidelineSetFaild"] : "设置围界{0}失败：", nIndex) + CommonHelper.ParseErrcode(nErrcode);
                        _mapLineCtrl.AddStateMsg(st);
                    }
                    //设置围界成功
                    else if (msgCode == 40)
                    {
                        int nIndex = (int)modeData[2];
                        string st = sDevID + sSpace + string.Format(_mapLineCtrl.DictLangStr.ContainsKey("msgSidelineSetDone") ? _mapLineCtrl.DictLangStr["msgSidelineSetDone"] : "设置围界{0}成功！", nIndex);
                        _mapLineCtrl.AddStateMsg(st);
                    }
                    else if (msgCode == 56)
                    {
                        // Codes 53 to 56 use the general language table, not the map line
                        // control's own table.
                        string st = sDevID + sSpace + (LangMng.DictStrTableMsg.ContainsKey("infoGetFaild") ? LangMng.DictStrTableMsg["infoGetFaild"] : "获取失败！");
                        _mapLineCtrl.AddStateMsg(st);
                    }
                    else if (msgCode == 55)
                    {
                        string st = sDevID + sSpace + (LangMng.DictStrTableMsg.ContainsKey("infoGetSuccess") ? LangMng.DictStrTableMsg["infoGetSuccess"] : "获取成功！");
                        _mapLineCtrl.AddStateMsg(st);
                    }
                    else if (msgCode == 54)
                    {
                        string st = sDevID + sSpace + (LangMng.DictStrTableMsg.ContainsKey("infoSetFaild") ? LangMng.DictStrTableMsg["infoSetFaild"] : "设置失败！");
                        _mapLineCtrl.AddStateMsg(st);
                    }
                    else if (msgCode == 53)
                    {
                        string st = sDevID + sSpace + (LangMng.DictStrTableMsg.ContainsKey("infoSetSuccess") ? LangMng.DictStrTableMsg["infoSetSuccess"] : "设置成功！");
                        _mapLineCtrl.AddStateMsg(st);
                    }
                }
                #endregion
                #region 电子锁
                else if (cmd.cmdType == CmdType.ELockData)
                {
                    ELockData data = (ELockData)cmd.cmdData;
                    if (_ucELock != null)
                    {
                        string s = "\n命令类型：{0}\n绝对时间：{1}\n相对时间：{2}\n运单号：{3}\n锁ID：{4}\n"
                                + "锁状态：{5}\n固件版本：{6}\n线路号：{7}\n操作源：{8}\n操作密码：{9}\n记录类型：{10}\n电压：{11}\n*************************************";
                        s = string.Format(s, data.CmdType, data.AbsTime, data.RelTime, data.BillNum, data.ELockID,
                                    data.ELockState.State1.ToString() + ":" + data.ELockState.State2.ToString(),
                                    data.HardwareVer, data.LineNum, data.Operater, data.Password, data.RecordType, data.Vol);
                        // The lock control receives the whole ELockData record.
                        _ucELock.ShowData(data);
                    }
                }
                else if (cmd.cmdType == CmdType.ELockAlarm)
                {
                    ELockAlarmData alarmData = (ELockAlarmData)cmd.cmdData;
                    ELockAlarmDataEx addAlarmData = (ELockAlarmDataEx)cmd.cmdDataEx;
                    if (_ucELock != null)
                    {
                        string s2 = "\n告警附加数据----------\n绝对时间：{0}\n相对时间：{1}\n运单号：{2}\n锁ID：{3}\n"
                            + "锁状态：{4}\n固件版本：{5}\n线路号：{6}\n操作源：{7}\n操作密码：{8}\n记录类型：{9}\n电压：{10}\n********************************************";

                        s2 = string.Format(s2, addAlarmData.AbsTime, addAlarmData.RelTime, addAlarmData.BillNum, addAlarmData.ELockID,
                                        addAlarmData.ELockState.State1.ToString() + ":" + addAlarmData.ELockState.State2.ToString(), 
                                        addAlarmData.HardwareVer, addAlarmData.LineNum, addAlarmData.Operater, addAlarmData.Password,
                              addAlarmData.RecordType, addAlarmData.Vol);
                        string s1 = "**************电子锁发生告警**********************\n告警时间：{0}\n告警类型：{1}\n附加数据：{2}\n附加数据长度："
                              + "{3}\n方向：{4}\n是否有效：{5}\n纬度：{6}\n经度：{7}";

                        // AlarmType is shown in hexadecimal, so 26 appears as 1A.
                        s1 = string.Format(s1, alarmData.AlarmTime, alarmData.AlarmType.ToString("X"), alarmData.AlarmTypeEx,
                                        alarmData.ExDataLength, alarmData.Direction, alarmData.IsValided, alarmData.lat, alarmData.lng);
                        // The additional block is filled only when AlarmTypeEx is 1.
                        _ucELock.AddStateMsg(alarmData.AlarmTypeEx == 1 ? s1 + s2 : s1);

                    }
                }
                else if (cmd.cmdType == CmdType.ELockDataFailded)
                {
                    // cmdData is the failure reason code, which is passed on unchanged.
                    int reasons = (int)cmd.cmdData;
                    if (_ucELock != null)
                    {
                        _ucELock.OnOperateLockFailded(reasons);
                    }
                }
                else if (cmd.cmdType == CmdType.SYNC_CMD_DEV_CHECKED_CHANGED)
                {
                    if (_ucELock != null)
                    {
                        // Only a check selects a device. Unchecking leaves the lock control on the
                        // device it already had.
                        bool isCheck = (bool)cmd.cmdDataEx;
                        if (isCheck)
                        {
                            // cmdData is the Device whose check box changed, and only its ID goes
                            // to the lock control.
                            _ucELock.SetDevice(((Device)cmd.cmdData).ID);
                        }
                    }

                }
                #endregion
            }
            catch (System.Exception ex)
            {
                // Exceptions here are shown to the user, unlike in the CmdFire handlers, which
                // swallow them.
                MsgBox.Exp(ex, true);
            }
        }

        /// <summary>
        /// 对树状连表中设备节点的连接、断开连接作出相应
        /// </summary>
        protected override void OnTreeViewEventReceive(CmdEventArgs arg)
        {
            base.OnTreeViewEventReceive(arg);
        }

        /// <summary>
        /// 退出当前模块
        /// </summary>
        /// <returns>退出成功返回true，退出失败返回false</returns>
        public override bool Quit()
        {
            if (_mapLineCtrl != null)
            {
                // The map line control is shut down before the base class quits.
                _mapLineCtrl.Exit();
            }
            return base.Quit();
        }

        #endregion


        public override Control WorkControl
        {
            // The tab host is what the module shows. It is null until the first Active.
            get { return _clientCtrl; }
        }

       



    }
}
