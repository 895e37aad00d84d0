/*
 * Drives the device-control module inside the running program: each test selects a tab, sets its
 * fields, clicks its buttons, and then checks the controls and the server calls, which are read
 * back one per line from the file named by MVS_STUB_LOG. The constructor points the config,
 * playbill and call-log files into a temp folder and sets the map options before it builds the
 * Program, so the program reads these settings. Dispose restores the variable and the config paths
 * and removes the lines, markers and data folders the run added. Replies arrive through the
 * message loop, so Pump runs it until a condition holds, and a timer records every message box and
 * answers it Yes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using AxMapXLib;
using Common;
using Common.Data;
using Common.Localizable;
using Common.ModuleInterface;
using Common.SysConfig;
using Communicate;
using Core;
using DevCtrller;
using MapXLib;
using Xunit;
using static Framework.Tests.Ui;

namespace Framework.Tests
{
    /// <summary>
    /// The device-control module (010) in the program as it starts itself (Program), its tab
    /// chosen, logged in to the server stand-in, whose replies reach the module
    /// through the main window's own routing (ApplicatioController, MainForm, ModuleMng) and whose
    /// calls are read back from its call log. Devices 10001 and 10002 are online and checked in
    /// the tree, 10003 is offline.
    /// </summary>
    public class DevCtrllerTests : IDisposable
    {
        /// <summary>
        /// Reflection flags that also reach private and protected members, used to read fields that
        /// are not exposed and to call protected event raisers such as OnMouseDown.
        /// </summary>
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
        /// <summary>
        /// Every file the tests write goes under this folder, so a run leaves the real
        /// configuration and playbill untouched.
        /// </summary>
        static readonly string Tmp = Path.Combine(Program.Tmp, "devctrller");
        static readonly string Log = Path.Combine(Tmp, "server.log");
        /// <summary>
        /// Saved before the constructor overwrites it; passing it back in Dispose restores the old
        /// value, or removes the variable if it was unset (null).
        /// </summary>
        readonly string _oldLog = Environment.GetEnvironmentVariable("MVS_STUB_LOG");
        /// <summary>
        /// Both config paths as they were before the constructor redirects them; Dispose puts them
        /// back and reloads.
        /// </summary>
        readonly string[] _oldCfg = { ConfigMng.FunConfigFile, ConfigMng.FacConfigFile };
        /// <summary>
        /// Polling timer from Ui.Boxes; Dispose disposes it first, before the program is shut down.
        /// </summary>
        readonly System.Windows.Forms.Timer _boxes;
        // Texts of the message boxes shown; the download confirmation is answered with Yes.
        readonly List<string> _boxTexts = new List<string>();
        readonly Program _program;
        readonly MainForm _main;
        readonly DevCtrllerEntry _entry;
        // The line and marker folders below the program folder (CommonHelper.sLineDataPath and
        // sMarkerDataPath); removed again if the test made them.
        readonly string[] _dataDirs = { Path.Combine(Application.StartupPath, "LineFiles"), Path.Combine(Application.StartupPath, "MarkerFiles") };
        /// <summary>
        /// Records which of _dataDirs existed before the program started, so Dispose deletes only
        /// the folders this run created.
        /// </summary>
        readonly bool[] _hadDataDirs;

        public DevCtrllerTests()
        {
            // Resources, the map file and the language tables are located next to the test
            // assembly.
            string dir = Path.GetDirectoryName(typeof(DevCtrllerTests).Assembly.Location);
            ConstDefine.AppPath = dir;
            // The language tables are loaded before anything builds localized text, because the
            // texts asserted in the tests come from them.
            LangMng.LoadLangXml("zh-CN");
            LangMng.LoadDictStrTableMsg("zh-CN");
            Directory.CreateDirectory(Tmp);
            // Starting with no log means Calls returns only this test's calls; File.Delete does
            // not throw when the file is absent.
            File.Delete(Log);
            // Set before the Program is built, so the calls made during this test are written to
            // Log.
            Environment.SetEnvironmentVariable("MVS_STUB_LOG", Log);
            ConfigMng.FunConfigFile = Path.Combine(Tmp, "SystemConfig.xml");
            ConfigMng.FacConfigFile = Path.Combine(Tmp, "FactoryConfig.xml");
            // Reload makes ConfigMng read the redirected files in place of the ones it had already
            // loaded.
            ConfigMng.Reload();
            PlaybillManager.PlaybillFile = Path.Combine(Tmp, "Playbill.xml");
            // The playbill is emptied both on disk and in the static in-memory list, which would
            // otherwise keep items from an earlier test.
            File.Delete(PlaybillManager.PlaybillFile);
            PlaybillManager.Playbill.Items.Clear();
            // Setting both LED timings to 100 shortens the waits between serial commands during
            // the download test.
            ConfigMng.FunConfig.LEDConfig.SpaceBetweenCMD = ConfigMng.FunConfig.LEDConfig.DelayAfterCOMClosed = 100;
            // The MapX engine on the shipped map file, as the tester sets it on the settings page.
            ConfigMng.FunConfig.TeltaTro.MapDataFile = Path.Combine(dir, "Resources", "map", "mapx", "map.gst");
            ConfigMng.FunConfig.ModuleDevCtrl.MapType = EMap.MapType.TeltaTro.ToString();
            // The map centre 113.9, 22.5 is one corner of the fence drawn later (113.90 to 113.91,
            // 22.50 to 22.51), so the clicked points stay close to the centre of the view.
            ConfigMng.FunConfig.ModuleDevCtrl.Lng = 113.9;
            ConfigMng.FunConfig.ModuleDevCtrl.Lat = 22.5;
            ConfigMng.FunConfig.ModuleDevCtrl.ZoomTeltaTro = 200;
            AppConfig.ConfigMng.FunConfig.MapType.TeltaTro = true;
            // Recorded before the program starts, because the program can create these folders.
            _hadDataDirs = _dataDirs.Select(Directory.Exists).ToArray();

            // The program started and logged in, its device-control tab chosen, Bus 1 and Bus 2
            // checked in its tree.
            _program = new Program();
            _main = _program.Main;
            // Open selects the module's tab and returns its entry, whose WorkControl holds the tab
            // strip that Tabs reads.
            _entry = _program.Open<DevCtrllerEntry>(ModuleType.mtDevCtrller);
            // Only 10001 and 10002 are checked here; 10003 stays unchecked until a test checks it.
            Check("10001", true);
            Check("10002", true);
            Application.DoEvents();
            // Started last and polling every 100 ms; each box it finds is recorded and closed with
            // Yes, and this is what confirms the LED download prompt.
            _boxes = Ui.Boxes(100, (f, text) =>
            {
                _boxTexts.Add(text);
                f.DialogResult = DialogResult.Yes;
            });
        }

        public void Dispose()
        {
            // The box timer stops before the program is disposed; then the environment variable
            // and config paths are put back and ConfigMng reloads them.
            _boxes.Dispose();
            _program.Dispose();
            Environment.SetEnvironmentVariable("MVS_STUB_LOG", _oldLog);
            ConfigMng.FunConfigFile = _oldCfg[0];
            ConfigMng.FacConfigFile = _oldCfg[1];
            ConfigMng.Reload();
            // Lines and markers made by these tests carry "devctrller" in their file names, so
            // only those are dropped from LineManager's static lists.
            LineManager.LineItems.RemoveAll(l => l.FileName.Contains("devctrller"));
            LineManager.MarkerListItems.RemoveAll(l => l.FileName.Contains("devctrller"));
            for (int i = 0; i < _dataDirs.Length; i++)
            {
                // A folder is deleted only if it was absent before the test and exists now.
                if (!_hadDataDirs[i] && Directory.Exists(_dataDirs[i]))
                    Directory.Delete(_dataDirs[i], true);
            }
        }

        // The device checked or unchecked in the main window's tree.
        void Check(string id, bool on)
        {
            // Checks or unchecks the device's first tree node; the tree's check handling runs from
            // this setter, and DoEvents lets the resulting messages reach the module before the
            // caller inspects it.
            DeviceManage.DictAllDev[id].TreeNodeGroup[0].Checked = on;
            Application.DoEvents();
        }

        /// <summary>
        /// Reads a field by name, private ones included, for items such as context-menu entries
        /// that are not in any Controls collection; with an unknown name GetField returns null and
        /// GetValue throws NullReferenceException.
        /// </summary>
        static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, Any).GetValue(o);
        }

        /// <summary>
        /// Runs the message loop every 20 ms until done returns true or ms milliseconds have
        /// passed. It never fails on its own; the assertion after it does. A last DoEvents handles
        /// messages posted during the final sleep. With ms = 5000 it loops at most about 250 times.
        /// </summary>
        static void Pump(Func<bool> done, int ms)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Application.DoEvents();
        }

        /// <summary>
        /// Reads the whole log on each call; a missing file gives an empty array, so an assertion
        /// fails instead of the read throwing. Each line holds a call name followed by its
        /// space-separated arguments.
        /// </summary>
        static string[] Calls()
        {
            return File.Exists(Log) ? File.ReadAllLines(Log) : new string[0];
        }

        /// <summary>
        /// The first control of the module's work control is its tab strip.
        /// </summary>
        TabControl Tabs { get { return (TabControl)_entry.WorkControl.Controls[0]; } }

        /// <summary>
        /// The page is chosen through SelectedTab, as a click would choose it, and DoEvents lets
        /// its selection handling run before the page's first child, its content control, is
        /// returned.
        /// </summary>
        Control Tab(string name)
        {
            Tabs.SelectedTab = Tabs.TabPages[name];
            Application.DoEvents();
            return Tabs.TabPages[name].Controls[0];
        }

        [Fact]
        public void BroadcastGoesToTheCheckedDevicesAndHoldsTheTabUntilStopped()
        {
            Control bro = Tab("tabBroadcast");
            // Add devices copies the devices checked in the tree into the list, in the order
            // asserted below.
            Find<Button>(bro, "btnAddDevices").PerformClick();
            Assert.Equal(new[] { "10001", "10002" }, Find<ListView>(bro, "lvDevices").Items.Cast<ListViewItem>().Select(i => i.Text));
            Find<Button>(bro, "btnStart").PerformClick();
            // The broadcast call names all listed devices, joined by '|'.
            Assert.Contains("NV_Client_StartAudioBroadcast 10001|10002", Calls());

            // While a broadcast runs, choosing another tab is refused and the broadcast tab stays
            // selected.
            Tabs.SelectedTab = Tabs.TabPages["tabLED"];
            Assert.Equal("tabBroadcast", Tabs.SelectedTab.Name);
            Find<Button>(bro, "btnStop").PerformClick();
            Assert.Contains("NV_Client_StopAudioBroadcast 10001|10002", Calls());
            // After Stop, the same selection goes through.
            Tabs.SelectedTab = Tabs.TabPages["tabLED"];
            Assert.Equal("tabLED", Tabs.SelectedTab.Name);
            Assert.Empty(_boxTexts);
        }

        [Fact]
        public void PlaybillOfTwoProgramsGoesToTheScreenThroughTheSerialPort()
        {
            // Unchecking 10002 leaves 10001 as the only target, which is why the port below is
            // opened on 10001.
            Check("10002", false);
            Control led = Tab("tabLED");
            ComboBox protocol = Find<ComboBox>(led, "cbProtocalType");
            // The protocol item is picked by its Tag; Single throws unless exactly one item
            // carries that Tag.
            protocol.SelectedItem = protocol.Items.Cast<DevComponents.Editors.ComboItem>().Single(i => (MVS_LEDProtocol_ProtocolType)i.Tag == MVS_LEDProtocol_ProtocolType.LEDProtocal_KDRHL201);
            // A text program, then the time program, which goes first.
            Find<Button>(led, "btnCreatePlaybillItem").PerformClick();
            Find<TextBox>(led, "txbMsg").Text = "Welcome";
            Find<Button>(led, "btnEditFinished").PerformClick();
            Find<Button>(led, "btnCreatePlaybillItem").PerformClick();
            Find<CheckBox>(led, "chkbNormalPlaybillItem").Checked = false;
            Find<CheckBox>(led, "chkbTimePlaybillItem").Checked = true;
            Find<Button>(led, "btnEditFinished").PerformClick();
            // The playbill file is rewritten each time an item is finished, so reading it here
            // shows the stored order: the time item is first although it was created second.
            Playbill kept = ObjectXMLSerializer<Playbill>.Load(PlaybillManager.PlaybillFile);
            Assert.Equal(new[] { "Time", "Normal" }, kept.Items.Select(i => i.Type.ToString()));

            Find<Button>(led, "btnDownload").PerformClick();
            RichTextBox state = Find<RichTextBox>(led, "rhbState");
            // The download is given up to 60 seconds to write its final state line.
            Pump(() => state.Text.Contains("操作已完成！"), 60000);
            // Carriage returns are stripped so that the expected text can use "\n" alone.
            string progress = state.Text.Replace("\r", "");
            // Exactly one box appeared, the download confirmation, and _boxes answered it Yes.
            Assert.Equal(new[] { "下载前会清空设备上的所有节目，确定要下载吗？" }, _boxTexts);
            Assert.Contains("正在发送节目1...\n    成功！\n    正在发送节目0...\n    成功！", progress);
            // Port opened on the device, start and stop of the transfer, the clear, then the
            // programs last to first: text (hex of "Welcome") as program 1, the time as program 0.
            string[] frames = Calls().Where(c => c.StartsWith("NV_Client_SendData2CommonPort_Transparent")).Select(c => c.Split(' ')[2].Split('*')[0]).ToArray();
            Assert.Contains("NV_Client_OpenCommonPort_Transparent 10001 1 9600", Calls());
            Assert.Equal(new[] { "$LED,1,0,0,2004,0,0,0,", "$LED,1,0,0,2005,0,0,0,", "$LED,1,2,0,1003,0,0,0,",
                "$LED,1,2,1,1001,6,5,3,57656C636F6D65", "$LED,1,2,0,1002,6,5,3," }, frames);
            // After the list is cleared, a new program is selected without a click on its row;
            // moving it down leaves it where it is.
            Field<ToolStripMenuItem>(led, "tsMenuiClear").PerformClick();
            Find<Button>(led, "btnCreatePlaybillItem").PerformClick();
            Find<TextBox>(led, "txbMsg").Text = "Again";
            Find<Button>(led, "btnEditFinished").PerformClick();
            // The row is selected in code, which covers the case where no click has set the
            // current item.
            Find<DataGridView>(led, "dgvPlaybill").Rows[0].Selected = true;
            Find<Button>(led, "btnMoveDown").PerformClick();
            // With a single item, moving it down still leaves one Normal item in the saved file.
            Assert.Equal("Normal", Assert.Single(ObjectXMLSerializer<Playbill>.Load(PlaybillManager.PlaybillFile).Items).Type.ToString());
        }

        [Fact]
        public void TextIsDispatchedToTheOnlineDevicesWithTheResult()
        {
            // 10003 is offline, so checking it adds a target that must be reported instead of sent
            // to.
            Check("10003", true);
            Control txt = Tab("tabTxtDownload");
            Find<TextBox>(txt, "txbMsg").Text = "Next stop: Harbour";
            Find<Button>(txt, "btnExecute").PerformClick();
            RichTextBox state = Find<RichTextBox>(txt, "rtxbMsg");
            // Waits until the last device's result has been written.
            Pump(() => state.Text.Contains("10002 文字调度成功！"), 5000);
            Assert.Contains("NV_Client_DispatchText 10001 2 Next stop: Harbour", Calls());
            // The offline device's line comes first, followed by the results for 10001 and then
            // 10002.
            Assert.Equal(new[] { "10003 不在线！", "10001 文字调度成功！", "10002 文字调度成功！" }, state.Lines);
        }

        [Fact]
        public void FenceDrawnOnTheMapIsSentAndReadBack()
        {
            // Only 10001 stays checked, so the fence is set on and read from that device alone.
            Check("10002", false);
            Control lines = Tab("tabMapLine");
            UCEMap map = Find<UCEMap>(lines);
            // Clicks need a loaded map, so the test waits up to 5 seconds for MapLoaded.
            Pump(() => map.MapLoaded, 5000);
            Find<CheckBox>(lines, "chkbLine").Checked = false;
            // The fence option replaces the line option before drawing starts.
            Find<CheckBox>(lines, "chkbLange").Checked = true;
            // The ticks make the name unique, so the same-name refusal never triggers, and
            // "devctrller" lets Dispose drop the line from LineManager.
            Find<TextBox>(lines, "txbLineFileName").Text = "devctrller" + DateTime.Now.Ticks;
            Find<Button>(lines, "btnStart").PerformClick();
            AxMap ax = Find<AxMap>(map);
            // The four corners of a square 0.01 degree on a side, each given as longitude then
            // latitude.
            foreach (double[] p in new[] { new[] { 113.90, 22.50 }, new[] { 113.91, 22.50 }, new[] { 113.91, 22.51 }, new[] { 113.90, 22.51 } })
            {
                double lng = p[0], lat = p[1];
                float x = 0, y = 0;
                // miMapToScreen turns the map coordinates into a pixel position inside the AxMap
                // control, where the click must land.
                ax.ConvertCoord(ref x, ref y, ref lng, ref lat, (short)ConversionConstants.miMapToScreen);
                // OnMouseDown is protected, so it is invoked through reflection with a left-button
                // press at that pixel, as a click on the map would raise it.
                typeof(Control).GetMethod("OnMouseDown", Any).Invoke(ax, new object[] { new MouseEventArgs(MouseButtons.Left, 1, (int)x, (int)y, 0) });
            }
            Find<Button>(lines, "btnSave").PerformClick();
            // The save ends the drawing.
            Assert.Equal(CursorConstants.miPanCursor, ax.MousePointer);
            DataGridView local = Find<DataGridView>(lines, "dgvLocalLineList");
            // The newly saved line is the last row of the local list, and its Tag is the Line
            // itself.
            Line saved = (Line)local.Rows[local.Rows.Count - 1].Tag;
            Assert.Equal(LineType.Sideline, saved.Type);
            // Reloading the saved file gives back the four clicked points.
            Assert.Equal(4, ObjectXMLSerializer<Line>.Load(saved.FullName).Items.Count);

            RichTextBox state = Find<RichTextBox>(lines, "rhbState");
            // Set all sends to every checked device; "n=4" in the logged call is the point count.
            Find<Button>(lines, "btnSetAll").PerformClick();
            Pump(() => state.Text.Contains("设置围界1成功！"), 5000);
            Assert.Contains("NV_Client_SetFence 10001 1 n=4", Calls());
            // The local file is removed once the fence is sent; the read-back below is compared
            // with the saved line held in memory.
            File.Delete(saved.FullName);
            // Index 1 of the inner tab control is the page that lists the device's fences.
            Field<DevComponents.DotNetBar.TabControl>(lines, "tabCtrlLine").SelectedTabIndex = 1;
            Find<Button>(lines, "btnGetDevSideline").PerformClick();
            // The test waits for the fence-8 failure line and treats the read-back as finished
            // once it appears.
            Pump(() => state.Text.Contains("获取围界8失败"), 5000);
            Assert.Contains("10001  获取围界1成功！", state.Text);
            DataGridViewRow got = Find<DataGridView>(lines, "dgvDevLineList").Rows.Cast<DataGridViewRow>().Single();
            // Exactly one row comes back: fence 1 of 10001 with 4 points, all as strings.
            Assert.Equal(new object[] { "1", "10001", "4" }, new[] { got.Cells["colDevLineIndex"].Value, got.Cells["colDevID"].Value, got.Cells["colDevLinePointCount"].Value });
            // Longitudes are compared to six decimals, which allows for rounding in the round trip
            // through the device.
            Assert.Equal(saved.Items.Select(p => Math.Round(p.Lng, 6)), ((Line)got.Tag).Items.Select(p => Math.Round(p.Lng, 6)));
            Assert.Empty(_boxTexts);
        }

        [Fact]
        public void UserMarkersAreMovedDeletedAndKept()
        {
            // The file name contains "devctrller" so that Dispose clears the list from
            // LineManager; SaveMarkers writes it before the tab opens, so the marker grid lists
            // it.
            MapMarkerList list = new MapMarkerList { ID = "m1", FileName = "Markers_devctrller.xml", Enable = true };
            list.Items.Add(new MapMarker { ID = "a", Lng = 113.90, Lat = 22.50, Text = "Depot" });
            list.Items.Add(new MapMarker { ID = "b", Lng = 113.91, Lat = 22.51, Text = "Gate" });
            LineManager.MarkerListItems.Add(list);
            LineManager.SaveMarkers();
            Control lines = Tab("tabMapLine");
            UCEMap map = Find<UCEMap>(lines);
            Pump(() => map.MapLoaded, 5000);
            DataGridView grid = Find<DataGridView>(lines, "dgvMarker");
            // The list's row is found by reference through its Tag.
            int row = grid.Rows.Cast<DataGridViewRow>().Single(r => r.Tag == list).Index;
            // A right-button press on the row is raised through the protected OnCellMouseDown;
            // this selects the row that the context menu acts on.
            typeof(DataGridView).GetMethod("OnCellMouseDown", Any).Invoke(grid, new object[] { new DataGridViewCellMouseEventArgs(0, row, 1, 1, new MouseEventArgs(MouseButtons.Right, 1, 1, 1, 0)) });

            // Edit puts the list's markers on the map, so the map events below apply to them.
            Field<ToolStripMenuItem>(lines, "tsmenuiMarkerEdit").PerformClick();
            // The map reports a marker dragged and one removed, as the web maps' pages do.
            typeof(UCEMap).GetMethod("map_MarkerDragEnd", Any).Invoke(map, new object[] { "a", "UserMarker", "113.95", "22.55" });
            typeof(UCEMap).GetMethod("map_MarkerRemoved", Any).Invoke(map, new object[] { "b", "UserMarker", "113.91", "22.51" });
            // Its text is edited in the dialog; the marker on the map shows the new text.
            using (System.Windows.Forms.Timer dialog = new System.Windows.Forms.Timer { Interval = 100 })
            {
                // The text dialog is modal and blocks the call below, so this timer, ticking
                // inside the dialog's message loop, fills it in and confirms it.
                dialog.Tick += (s, e) => Application.OpenForms.OfType<DevCtrller.View.FormMarkerText>().ToList().ForEach(f =>
                {
                    Find<TextBox>(f, "txbMarkerText").Text = "Main depot";
                    Find<Button>(f, "btnOK").PerformClick();
                });
                dialog.Start();
                // The user event "markerEditText" for marker "a" is what opens the dialog.
                typeof(UCEMap).GetMethod("map_MapUserDefineEvent", Any).Invoke(map, new object[] { "markerEditText", "a", "Depot" });
            }
            // MarkerFeature is private; the returned feature's KeyValue is the label drawn on the
            // map.
            Assert.Equal("Main depot", ((Feature)typeof(EMap.UCTeltaTro).GetMethod("MarkerFeature", Any).Invoke(Find<EMap.UCTeltaTro>(map), new object[] { "a" })).KeyValue);
            Find<Button>(lines, "btnSave").PerformClick();
            MapMarkerList kept = ObjectXMLSerializer<MapMarkerList>.Load(list.FullName);
            // Only "a" is kept, at its dragged position; "b" was removed.
            Assert.Equal(new[] { "a:113.95:22.55" }, kept.Items.Select(m => m.ID + ":" + m.Lng + ":" + m.Lat));
            // The marker-count column now shows 1.
            Assert.Equal(1, grid.Rows[row].Cells["colMarkerNum"].Value);

            // The enable entry toggles Enable and writes the file at once, so the reload reads
            // false.
            Field<ToolStripMenuItem>(lines, "tsmenuiMarkerEnable").PerformClick();
            Assert.False(ObjectXMLSerializer<MapMarkerList>.Load(list.FullName).Enable);
            // New markers under the name of a kept list are refused.
            Find<CheckBox>(lines, "chkbLine").Checked = false;
            Find<CheckBox>(lines, "chkbMarker").Checked = true;
            Find<Button>(lines, "btnStart").PerformClick();
            Find<TextBox>(lines, "txbLineFileName").Text = "devctrller";
            Find<Button>(lines, "btnSave").PerformClick();
            Assert.Equal(new[] { "同名文件已存在，请重命名。" }, _boxTexts);
            File.Delete(list.FullName);
        }

        [Fact]
        public void ElockLockAndUnlockRepliesAreListed()
        {
            Control lck = Tab("tabELock");
            // Checking a device in the tree makes it the lock's device.
            Check("10001", false);
            Check("10001", true);
            Assert.Equal("10001", Find<TextBox>(lck, "txbDevID").Text);
            Find<TextBox>(lck, "txbPwd").Text = "123456";
            Find<TextBox>(lck, "txbLockID").Text = "EL0001";
            Find<TextBox>(lck, "txbLine").Text = "0003";
            Find<TextBox>(lck, "txbBillNum").Text = "2024050601";
            ListView rows = Find<ListView>(lck, "lvLockInfo");
            Find<Button>(lck, "btnLock").PerformClick();
            // Each reply adds one row; the test waits for the first row before sending the unlock.
            Pump(() => rows.Items.Count == 1, 5000);
            Find<Button>(lck, "btnUnlock").PerformClick();
            Pump(() => rows.Items.Count == 2, 5000);
            // The second argument is 1 for the lock click and 2 for the unlock click.
            Assert.Contains("NV_Client_ElectronicLockCmdRequire 10001 1 EL0001", Calls());
            Assert.Contains("NV_Client_ElectronicLockCmdRequire 10001 2 EL0001", Calls());
            // The unlock row lists the device, the lock ID and the result text.
            Assert.Equal(new[] { "10001", "EL0001", "解封:无效" }, rows.Items[1].SubItems.Cast<ListViewItem.ListViewSubItem>().Take(3).Select(s => s.Text));

            // An unknown lock: the server's error; a lock alarm: its text.
            RichTextBox msgs = Find<RichTextBox>(lck, "rtxbMsg");
            Find<TextBox>(lck, "txbLockID").Text = "EL0009";
            Find<Button>(lck, "btnGetState").PerformClick();
            Pump(() => msgs.Text.Contains("操作失败！"), 5000);
            // The alarm is handed straight to MainFrmCmdHandler, as the main window passes it on;
            // AlarmType 0x35 (53 in decimal) appears as "35", that is, as its hexadecimal digits.
            _entry.MainFrmCmdHandler(new CmdEventArgs { cmdType = CmdType.ELockAlarm, cmdData = new ELockAlarmData { AlarmTime = "2024-05-06 08:00:00", AlarmType = 0x35 }, cmdDataEx = new ELockAlarmDataEx() });
            Pump(() => msgs.Text.Contains("电子锁发生告警"), 2000);
            Assert.Contains("告警类型：35", msgs.Text);
            Assert.Empty(_boxTexts);
        }
    }
}
