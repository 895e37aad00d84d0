using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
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
    /// The device-control module (010) as the main window runs it: the entry active with its work
    /// control in a window, logged in to the server stand-in, whose replies reach the module
    /// through the main window's own routing (ApplicatioController, MainForm, ModuleMng) and whose
    /// calls are read back from its call log. Devices 10001 and 10002 are online and checked in
    /// the tree, 10003 is offline.
    /// </summary>
    public class DevCtrllerTests : IDisposable
    {
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
        static readonly string Tmp = Path.Combine(Path.GetTempPath(), "devctrller_tests");
        static readonly string Log = Path.Combine(Tmp, "server.log");
        readonly string _oldLog = Environment.GetEnvironmentVariable("MVS_STUB_LOG");
        readonly Form _form = new Form { Width = 1200, Height = 800 };
        readonly System.Windows.Forms.Timer _boxes = new System.Windows.Forms.Timer { Interval = 100 };
        // Texts of the message boxes shown; the download confirmation is answered with Yes.
        readonly List<string> _boxTexts = new List<string>();
        readonly Dictionary<ModuleType, ModuleEntry> _modules = new Dictionary<ModuleType, ModuleEntry>();
        readonly DataTransceiver _dt;
        readonly MainForm _main;
        readonly DevCtrllerEntry _entry;
        // The line and marker folders below the program folder (CommonHelper.sLineDataPath and
        // sMarkerDataPath); removed again if the test made them.
        readonly string[] _dataDirs = { Path.Combine(Application.StartupPath, "LineFiles"), Path.Combine(Application.StartupPath, "MarkerFiles") };
        readonly bool[] _hadDataDirs;

        public DevCtrllerTests()
        {
            string dir = Path.GetDirectoryName(typeof(DevCtrllerTests).Assembly.Location);
            ConstDefine.AppPath = dir;
            LangMng.LoadLangXml("zh-CN");
            LangMng.LoadDictStrTableMsg("zh-CN");
            Directory.CreateDirectory(Tmp);
            File.Delete(Log);
            Environment.SetEnvironmentVariable("MVS_STUB_LOG", Log);
            PlaybillManager.PlaybillFile = Path.Combine(Tmp, "Playbill.xml");
            File.Delete(PlaybillManager.PlaybillFile);
            PlaybillManager.Playbill.Items.Clear();
            ConfigMng.FunConfig.LEDConfig.SpaceBetweenCMD = ConfigMng.FunConfig.LEDConfig.DelayAfterCOMClosed = 100;
            // The MapX engine on the shipped map file, as the tester sets it on the settings page.
            ConfigMng.FunConfig.TeltaTro.MapDataFile = Path.Combine(dir, "Resources", "map", "mapx", "map.gst");
            ConfigMng.FunConfig.ModuleDevCtrl.MapType = EMap.MapType.TeltaTro.ToString();
            ConfigMng.FunConfig.ModuleDevCtrl.Lng = 113.9;
            ConfigMng.FunConfig.ModuleDevCtrl.Lat = 22.5;
            ConfigMng.FunConfig.ModuleDevCtrl.ZoomTeltaTro = 200;
            AppConfig.ConfigMng.FunConfig.MapType.TeltaTro = true;
            _hadDataDirs = _dataDirs.Select(Directory.Exists).ToArray();

            DeviceManage.DictAllDev["10001"] = new Device { ID = "10001", Name = "Bus 1", DeviceState = DeviceState.online_normal };
            DeviceManage.DictAllDev["10002"] = new Device { ID = "10002", Name = "Bus 2", DeviceState = DeviceState.online_normal };
            DeviceManage.DictAllDev["10003"] = new Device { ID = "10003", Name = "Truck 3", DeviceState = DeviceState.offline };
            ConstDefine.CheckedDevices.Clear();
            ConstDefine.CheckedDevices.Add(DeviceManage.DictAllDev["10001"]);
            ConstDefine.CheckedDevices.Add(DeviceManage.DictAllDev["10002"]);

            DataTransceiver.SetProtocal(0);
            _dt = new DataTransceiver(5000, false, 0, false, 0, 0, 0);
            int level = 0, handle = 0;
            Assert.Equal(0, _dt.Login("127.0.0.1", 6000, "admin", "admin", ref level, ref handle));
            ConstDefine.DataTransceiver = _dt;

            // The main window: its module manager holds the entry, its controller routes the
            // server's replies to this module, and it answers the module's requests.
            _main = (MainForm)FormatterServices.GetUninitializedObject(typeof(MainForm));
            GC.SuppressFinalize(_main);
            ModuleMng modules = (ModuleMng)FormatterServices.GetUninitializedObject(typeof(ModuleMng));
            typeof(ModuleMng).GetField("_dictModule", Any).SetValue(modules, _modules);
            ApplicatioController app = (ApplicatioController)FormatterServices.GetUninitializedObject(typeof(ApplicatioController));
            typeof(ApplicatioController).GetField("_frmMain", Any).SetValue(app, _main);
            typeof(ApplicatioController).GetField("_dataTransceiver", Any).SetValue(app, _dt);
            object tree = FormatterServices.GetUninitializedObject(typeof(DeviceTreeManage));
            GC.SuppressFinalize(tree);
            typeof(ApplicatioController).GetField("_deviceTreeMng", Any).SetValue(app, tree);
            typeof(MainForm).GetField("_moduleMng", Any).SetValue(_main, modules);
            typeof(MainForm).GetField("_appManage", Any).SetValue(_main, app);
            MethodInfo route = typeof(ApplicatioController).GetMethod("DataTransceiver_OnRequestDataReceive", Any);
            // Serial port, text dispatch, lines and fences, e-lock: the replies of this module.
            int[] ops = { 31, 32, 33, 34, 35, 40, 41, 42, 43, 44, 45, 46, 47, 53, 54, 55, 56, 68 };
            _dt.OnRequestDataReceive += (h, dev, ch, op, buf, len, r1, r2, u1, u2) =>
            {
                if (ops.Contains(op))
                    route.Invoke(app, new object[] { h, dev, ch, op, buf, len, r1, r2, u1, u2 });
            };
            EventInspector.Register(_main);

            _entry = new DevCtrllerEntry(_dt);
            _modules[ModuleType.mtDevCtrller] = _entry;
            _entry.Active();
            _form.Controls.Add(_entry.WorkControl);
            _form.Show();
            _entry.Actived();
            Application.DoEvents();
            _boxes.Tick += (s, e) =>
            {
                foreach (Common.MessageBoxes.FrmBox f in Application.OpenForms.OfType<Common.MessageBoxes.FrmBox>().ToList())
                {
                    _boxTexts.Add(Find<Control>(f, "rtxbMsg").Text);
                    f.DialogResult = DialogResult.Yes;
                }
            };
            _boxes.Start();
        }

        public void Dispose()
        {
            _boxes.Dispose();
            _entry.Quit();
            EventInspector.Unregister(_main);
            _form.Dispose();
            _dt.Disconnect();
            DataTransceiver.Release();
            Environment.SetEnvironmentVariable("MVS_STUB_LOG", _oldLog);
            ConstDefine.CheckedDevices.Clear();
            foreach (string id in new[] { "10001", "10002", "10003" })
                DeviceManage.DictAllDev.Remove(id);
            LineManager.LineItems.RemoveAll(l => l.FileName.Contains("devctrller"));
            LineManager.MarkerListItems.RemoveAll(l => l.FileName.Contains("devctrller"));
            for (int i = 0; i < _dataDirs.Length; i++)
            {
                if (!_hadDataDirs[i] && Directory.Exists(_dataDirs[i]))
                    Directory.Delete(_dataDirs[i], true);
            }
        }

        static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, Any).GetValue(o);
        }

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

        static string[] Calls()
        {
            return File.Exists(Log) ? File.ReadAllLines(Log) : new string[0];
        }

        TabControl Tabs { get { return (TabControl)_entry.WorkControl.Controls[0]; } }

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
            Find<Button>(bro, "btnAddDevices").PerformClick();
            Assert.Equal(new[] { "10001", "10002" }, Find<ListView>(bro, "lvDevices").Items.Cast<ListViewItem>().Select(i => i.Text));
            Find<Button>(bro, "btnStart").PerformClick();
            Assert.Contains("NV_Client_StartAudioBroadcast 10001|10002", Calls());

            Tabs.SelectedTab = Tabs.TabPages["tabLED"];
            Assert.Equal("tabBroadcast", Tabs.SelectedTab.Name);
            Find<Button>(bro, "btnStop").PerformClick();
            Assert.Contains("NV_Client_StopAudioBroadcast 10001|10002", Calls());
            Tabs.SelectedTab = Tabs.TabPages["tabLED"];
            Assert.Equal("tabLED", Tabs.SelectedTab.Name);
            Assert.Empty(_boxTexts);
        }

        [Fact]
        public void PlaybillOfTwoProgramsGoesToTheScreenThroughTheSerialPort()
        {
            ConstDefine.CheckedDevices.RemoveAt(1);
            Control led = Tab("tabLED");
            ComboBox protocol = Find<ComboBox>(led, "cbProtocalType");
            protocol.SelectedItem = protocol.Items.Cast<DevComponents.Editors.ComboItem>().Single(i => (MVS_LEDProtocol_ProtocolType)i.Tag == MVS_LEDProtocol_ProtocolType.LEDProtocal_KDRHL201);
            // A text program, then the time program, which goes first.
            Find<Button>(led, "btnCreatePlaybillItem").PerformClick();
            Find<TextBox>(led, "txbMsg").Text = "Welcome";
            Find<Button>(led, "btnEditFinished").PerformClick();
            Find<Button>(led, "btnCreatePlaybillItem").PerformClick();
            Find<CheckBox>(led, "chkbNormalPlaybillItem").Checked = false;
            Find<CheckBox>(led, "chkbTimePlaybillItem").Checked = true;
            Find<Button>(led, "btnEditFinished").PerformClick();
            Playbill kept = ObjectXMLSerializer<Playbill>.Load(PlaybillManager.PlaybillFile);
            Assert.Equal(new[] { "Time", "Normal" }, kept.Items.Select(i => i.Type.ToString()));

            Find<Button>(led, "btnDownload").PerformClick();
            RichTextBox state = Find<RichTextBox>(led, "rhbState");
            Pump(() => state.Text.Contains("操作已完成！"), 60000);
            string progress = state.Text.Replace("\r", "");
            Assert.Equal(new[] { "下载前会清空设备上的所有节目，确定要下载吗？" }, _boxTexts);
            Assert.Contains("正在发送节目1...\n    成功！\n    正在发送节目0...\n    成功！", progress);
            // Port opened on the device, start and stop of the transfer, the clear, then the
            // programs last to first: text (hex of "Welcome") as program 1, the time as program 0.
            string[] frames = Calls().Where(c => c.StartsWith("NV_Client_SendData2CommonPort_Transparent")).Select(c => c.Split(' ')[2].Split('*')[0]).ToArray();
            Assert.Contains("NV_Client_OpenCommonPort_Transparent 10001 1 9600", Calls());
            Assert.Equal(new[] { "$LED,1,0,0,2004,0,0,0,", "$LED,1,0,0,2005,0,0,0,", "$LED,1,2,0,1003,0,0,0,",
                "$LED,1,2,1,1001,6,5,3,57656C636F6D65", "$LED,1,2,0,1002,6,5,3," }, frames);
        }

        [Fact]
        public void TextIsDispatchedToTheOnlineDevicesWithTheResult()
        {
            ConstDefine.CheckedDevices.Add(DeviceManage.DictAllDev["10003"]);
            Control txt = Tab("tabTxtDownload");
            Find<TextBox>(txt, "txbMsg").Text = "Next stop: Harbour";
            Find<Button>(txt, "btnExecute").PerformClick();
            RichTextBox state = Find<RichTextBox>(txt, "rtxbMsg");
            Pump(() => state.Text.Contains("10002 文字调度成功！"), 5000);
            Assert.Contains("NV_Client_DispatchText 10001 2 Next stop: Harbour", Calls());
            Assert.Equal(new[] { "10003 不在线！", "10001 文字调度成功！", "10002 文字调度成功！" }, state.Lines);
        }

        [Fact]
        public void FenceDrawnOnTheMapIsSentAndReadBack()
        {
            ConstDefine.CheckedDevices.RemoveAt(1);
            Control lines = Tab("tabMapLine");
            UCEMap map = Find<UCEMap>(lines);
            Pump(() => map.MapLoaded, 5000);
            Find<CheckBox>(lines, "chkbLine").Checked = false;
            Find<CheckBox>(lines, "chkbLange").Checked = true;
            Find<TextBox>(lines, "txbLineFileName").Text = "devctrller" + DateTime.Now.Ticks;
            Find<Button>(lines, "btnStart").PerformClick();
            AxMap ax = Find<AxMap>(map);
            foreach (double[] p in new[] { new[] { 113.90, 22.50 }, new[] { 113.91, 22.50 }, new[] { 113.91, 22.51 }, new[] { 113.90, 22.51 } })
            {
                double lng = p[0], lat = p[1];
                float x = 0, y = 0;
                ax.ConvertCoord(ref x, ref y, ref lng, ref lat, (short)ConversionConstants.miMapToScreen);
                typeof(Control).GetMethod("OnMouseDown", Any).Invoke(ax, new object[] { new MouseEventArgs(MouseButtons.Left, 1, (int)x, (int)y, 0) });
            }
            Find<Button>(lines, "btnSave").PerformClick();
            // The save ends the drawing.
            Assert.Equal(CursorConstants.miPanCursor, ax.MousePointer);
            DataGridView local = Find<DataGridView>(lines, "dgvLocalLineList");
            Line saved = (Line)local.Rows[local.Rows.Count - 1].Tag;
            Assert.Equal(LineType.Sideline, saved.Type);
            Assert.Equal(4, ObjectXMLSerializer<Line>.Load(saved.FullName).Items.Count);

            RichTextBox state = Find<RichTextBox>(lines, "rhbState");
            Find<Button>(lines, "btnSetAll").PerformClick();
            Pump(() => state.Text.Contains("设置围界1成功！"), 5000);
            Assert.Contains("NV_Client_SetFence 10001 1 n=4", Calls());
            File.Delete(saved.FullName);
            Field<DevComponents.DotNetBar.TabControl>(lines, "tabCtrlLine").SelectedTabIndex = 1;
            Find<Button>(lines, "btnGetDevSideline").PerformClick();
            Pump(() => state.Text.Contains("获取围界8失败"), 5000);
            Assert.Contains("10001  获取围界1成功！", state.Text);
            DataGridViewRow got = Find<DataGridView>(lines, "dgvDevLineList").Rows.Cast<DataGridViewRow>().Single();
            Assert.Equal(new object[] { "1", "10001", "4" }, new[] { got.Cells["colDevLineIndex"].Value, got.Cells["colDevID"].Value, got.Cells["colDevLinePointCount"].Value });
            Assert.Equal(saved.Items.Select(p => Math.Round(p.Lng, 6)), ((Line)got.Tag).Items.Select(p => Math.Round(p.Lng, 6)));
            Assert.Empty(_boxTexts);
        }

        [Fact]
        public void UserMarkersAreMovedDeletedAndKept()
        {
            MapMarkerList list = new MapMarkerList { ID = "m1", FileName = "Markers_devctrller.xml", Enable = true };
            list.Items.Add(new MapMarker { ID = "a", Lng = 113.90, Lat = 22.50, Text = "Depot" });
            list.Items.Add(new MapMarker { ID = "b", Lng = 113.91, Lat = 22.51, Text = "Gate" });
            LineManager.MarkerListItems.Add(list);
            LineManager.SaveMarkers();
            Control lines = Tab("tabMapLine");
            UCEMap map = Find<UCEMap>(lines);
            Pump(() => map.MapLoaded, 5000);
            DataGridView grid = Find<DataGridView>(lines, "dgvMarker");
            int row = grid.Rows.Cast<DataGridViewRow>().Single(r => r.Tag == list).Index;
            typeof(DataGridView).GetMethod("OnCellMouseDown", Any).Invoke(grid, new object[] { new DataGridViewCellMouseEventArgs(0, row, 1, 1, new MouseEventArgs(MouseButtons.Right, 1, 1, 1, 0)) });

            Field<ToolStripMenuItem>(lines, "tsmenuiMarkerEdit").PerformClick();
            // The map reports a marker dragged and one removed, as the web maps' pages do.
            typeof(UCEMap).GetMethod("map_MarkerDragEnd", Any).Invoke(map, new object[] { "a", "UserMarker", "113.95", "22.55" });
            typeof(UCEMap).GetMethod("map_MarkerRemoved", Any).Invoke(map, new object[] { "b", "UserMarker", "113.91", "22.51" });
            // Its text is edited in the dialog; the marker on the map shows the new text.
            using (System.Windows.Forms.Timer dialog = new System.Windows.Forms.Timer { Interval = 100 })
            {
                dialog.Tick += (s, e) => Application.OpenForms.OfType<DevCtrller.View.FormMarkerText>().ToList().ForEach(f =>
                {
                    Find<TextBox>(f, "txbMarkerText").Text = "Main depot";
                    Find<Button>(f, "btnOK").PerformClick();
                });
                dialog.Start();
                typeof(UCEMap).GetMethod("map_MapUserDefineEvent", Any).Invoke(map, new object[] { "markerEditText", "a", "Depot" });
            }
            Assert.Equal("Main depot", ((Feature)typeof(EMap.UCTeltaTro).GetMethod("MarkerFeature", Any).Invoke(Find<EMap.UCTeltaTro>(map), new object[] { "a" })).KeyValue);
            Find<Button>(lines, "btnSave").PerformClick();
            MapMarkerList kept = ObjectXMLSerializer<MapMarkerList>.Load(list.FullName);
            Assert.Equal(new[] { "a:113.95:22.55" }, kept.Items.Select(m => m.ID + ":" + m.Lng + ":" + m.Lat));
            Assert.Equal(1, grid.Rows[row].Cells["colMarkerNum"].Value);

            Field<ToolStripMenuItem>(lines, "tsmenuiMarkerEnable").PerformClick();
            Assert.False(ObjectXMLSerializer<MapMarkerList>.Load(list.FullName).Enable);
            File.Delete(list.FullName);
            Assert.Empty(_boxTexts);
        }

        [Fact]
        public void ElockLockAndUnlockRepliesAreListed()
        {
            Control lck = Tab("tabELock");
            // Checking a device in the tree makes it the lock's device.
            _main.BroadcastOrder(new CmdEventArgs { cmdType = CmdType.SYNC_CMD_DEV_CHECKED_CHANGED, cmdData = DeviceManage.DictAllDev["10001"], cmdDataEx = true });
            Assert.Equal("10001", Find<TextBox>(lck, "txbDevID").Text);
            Find<TextBox>(lck, "txbPwd").Text = "123456";
            Find<TextBox>(lck, "txbLockID").Text = "EL0001";
            Find<TextBox>(lck, "txbLine").Text = "0003";
            Find<TextBox>(lck, "txbBillNum").Text = "2024050601";
            ListView rows = Find<ListView>(lck, "lvLockInfo");
            Find<Button>(lck, "btnLock").PerformClick();
            Pump(() => rows.Items.Count == 1, 5000);
            Find<Button>(lck, "btnUnlock").PerformClick();
            Pump(() => rows.Items.Count == 2, 5000);
            Assert.Contains("NV_Client_ElectronicLockCmdRequire 10001 1 EL0001", Calls());
            Assert.Contains("NV_Client_ElectronicLockCmdRequire 10001 2 EL0001", Calls());
            Assert.Equal(new[] { "10001", "EL0001", "解封:无效" }, rows.Items[1].SubItems.Cast<ListViewItem.ListViewSubItem>().Take(3).Select(s => s.Text));

            // An unknown lock: the server's error; a lock alarm: its text.
            RichTextBox msgs = Find<RichTextBox>(lck, "rtxbMsg");
            Find<TextBox>(lck, "txbLockID").Text = "EL0009";
            Find<Button>(lck, "btnGetState").PerformClick();
            Pump(() => msgs.Text.Contains("操作失败！"), 5000);
            _entry.MainFrmCmdHandler(new CmdEventArgs { cmdType = CmdType.ELockAlarm, cmdData = new ELockAlarmData { AlarmTime = "2024-05-06 08:00:00", AlarmType = 0x35 }, cmdDataEx = new ELockAlarmDataEx() });
            Pump(() => msgs.Text.Contains("电子锁发生告警"), 2000);
            Assert.Contains("告警类型：35", msgs.Text);
            Assert.Empty(_boxTexts);
        }
    }
}
