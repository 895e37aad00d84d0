using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Alarm;
using Common;
using Common.Data;
using Common.Localizable;
using Common.ModuleInterface;
using Common.SysConfig;
using Communicate;
using Framework.View;
using TreeViewEx;
using Xunit;
using AlarmType = Common.Data.AlarmType;
using DNB = DevComponents.DotNetBar;

namespace Framework.Tests
{
    // The main window's jobs through the program as it starts (Program, or Startup.Main itself), against the
    // server stand-in (stubs/native, data in $MVS_STUB_DATA); what the program sends to the server
    // is read from the stand-in's call log ($MVS_STUB_LOG). Private handlers are called by name.
    [Collection("Map tests")]
    public class StartTests : IDisposable
    {
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
        static readonly string Bin = Path.GetDirectoryName(typeof(StartTests).Assembly.Location);
        readonly string _tmp = Path.Combine(Program.Tmp, "starttests"), _log;
        readonly string _oldLog = Environment.GetEnvironmentVariable("MVS_STUB_LOG");
        readonly string[] _oldCfg = { ConfigMng.FunConfigFile, ConfigMng.FacConfigFile };
        readonly DataTransceiver _oldDt = ConstDefine.DataTransceiver;
        readonly UserType _oldUser = ConstDefine.CurUserType;
        readonly ModuleType _oldModule = ConstDefine.CurModule;
        static readonly FieldInfo UserCfg = typeof(UserConfig).GetField("_config", Any), AlarmCfg = typeof(AlarmConfig).GetField("_config", Any);
        readonly object _oldUserCfg = UserCfg.GetValue(null);
        readonly string _oldUserFile = UserConfig.ConfigFile;
        readonly List<string> _modals = new List<string>();
        readonly List<Form> _forms = new List<Form>();
        readonly System.Windows.Forms.Timer _guard = new System.Windows.Forms.Timer { Interval = 100 };
        readonly HashSet<Type> _dialogs = new HashSet<Type>();
        Program _program;
        DataTransceiver _dt;
        MainForm _main;
        ApplicatioController _app;

        public StartTests()
        {
            if (Environment.GetEnvironmentVariable("MVS_STUB_DATA") == null)
                Environment.SetEnvironmentVariable("MVS_STUB_DATA", Path.GetFullPath(Path.Combine(Bin, "../../../../../stubs/data")));
            ConstDefine.AppPath = Bin;
            if (LangMng.DictStrTableMsg.Count == 0)
            {
                LangMng.LoadLangXml(LangMng.LangInfo.CurLang);
                LangMng.LoadDictStrTableMsg(LangMng.LangInfo.CurLang);
            }
            if (Directory.Exists(_tmp))
                Directory.Delete(_tmp, true);
            Directory.CreateDirectory(_tmp);
            ConfigMng.FunConfigFile = Path.Combine(_tmp, "SystemConfig.xml");
            ConfigMng.FacConfigFile = Path.Combine(_tmp, "FactoryConfig.xml");
            ConfigMng.Reload();
            ConfigMng.FunConfig.Paths.Files = Directory.CreateDirectory(Path.Combine(_tmp, "Files")).FullName;
            // The map module's map: the shipped MapX map (its default path is below the runner's
            // folder here).
            ConfigMng.FunConfig.TeltaTro.MapDataFile = Path.Combine(Bin, "Resources", "map", "mapx", "map.gst");
            ConfigMng.FunConfig.ModuleMap.MapType = EMap.MapType.ESRI.ToString();
            // A user without settings of his own yet (they are static).
            UserCfg.SetValue(null, null);
            UserConfig.ConfigFile = Path.Combine(_tmp, "normal.xml");
            _log = Path.Combine(_tmp, "server.log");
            Environment.SetEnvironmentVariable("MVS_STUB_LOG", _log);
            // A modal box would hang the run: it is closed at once, and the test fails.
            _guard.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && !_dialogs.Contains(f.GetType())).ToList())
                {
                    _modals.Add(f.GetType().Name + ": " + string.Join(" ", Texts(f)));
                    f.DialogResult = DialogResult.Cancel;
                }
            };
            _guard.Start();
        }

        public void Dispose()
        {
            foreach (Type t in new[] { typeof(CommonEvent), typeof(LangMng) })
                Unhook(t);
            _forms.ForEach(f => f.Dispose());
            _program?.Dispose();
            Environment.SetEnvironmentVariable("MVS_STUB_LOG", _oldLog);
            ConfigMng.FunConfigFile = _oldCfg[0];
            ConfigMng.FacConfigFile = _oldCfg[1];
            ConfigMng.Reload();
            ConstDefine.DataTransceiver = _oldDt;
            ConstDefine.CurUserType = _oldUser;
            ConstDefine.CurModule = _oldModule;
            UserCfg.SetValue(null, _oldUserCfg);
            UserConfig.ConfigFile = _oldUserFile;
            Directory.Delete(_tmp, true);
            _guard.Stop();
            Assert.Empty(_modals);
        }

        static object Call(object o, string name, params object[] args)
        {
            try { return o.GetType().GetMethod(name, Any).Invoke(o, args); }
            catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); throw; }
        }

        static T F<T>(object o, string name) => (T)o.GetType().GetField(name, Any).GetValue(o);
        static Control C(object o, string name) => F<Control>(o, name);
        static IEnumerable<string> Texts(Control c) => new[] { c.Text }.Concat(c.Controls.Cast<Control>().SelectMany(Texts));

        // Removes the static event handlers of the forms the test keeps.
        void Unhook(Type t)
        {
            foreach (FieldInfo fi in t.GetFields(BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public))
            {
                foreach (Delegate h in (fi.GetValue(null) as Delegate)?.GetInvocationList() ?? new Delegate[0])
                {
                    Control c = h.Target as Control;
                    if (c != null && _forms.Contains(c.FindForm() ?? c as Form))
                        fi.SetValue(null, Delegate.Remove((Delegate)fi.GetValue(null), h));
                }
            }
        }

        string Log => File.Exists(_log) ? File.ReadAllText(_log) : "";
        string LastSent => Log.TrimEnd('\n').Split('\n').Last();
        // Waits until the program has sent this call to the server.
        void Sent(string line) => Program.Until(() => Log.Contains(line), line);

        // Runs inside the dialog T that the program opens (modally) in open, then closes it.
        void InDialog<T>(Action open, Action<T> inside) where T : Form
        {
            Exception failed = null;
            bool ran = false;
            using (System.Windows.Forms.Timer t = new System.Windows.Forms.Timer { Interval = 50 })
            {
                t.Tick += (s, e) =>
                {
                    T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                    if (dialog == null || ran)
                        return;
                    ran = true;
                    try { inside(dialog); }
                    catch (Exception x) { failed = x; }
                    if (!dialog.IsDisposed && dialog.DialogResult == DialogResult.None)
                        dialog.Close();
                };
                _dialogs.Add(typeof(T));
                t.Start();
                open();
                _dialogs.Remove(typeof(T));
            }
            if (failed != null)
                ExceptionDispatchInfo.Capture(failed).Throw();
            Assert.True(ran, "no " + typeof(T).Name);
        }

        T Show<T>(T form) where T : Form
        {
            _forms.Add(form);
            form.Show();
            return form;
        }

        TreeViewExtent Tree => F<TreeViewExtent>(_main, "deviceTree");
        TreeNodeEx Node(string text) => All(Tree.Nodes[0]).First(n => n.Text.StartsWith(text));
        static IEnumerable<TreeNodeEx> All(TreeNode n) => new[] { (TreeNodeEx)n }.Concat(n.Nodes.Cast<TreeNode>().SelectMany(All));

        // The program started (Program), logged in as admin with its device tree; the controller
        // has subscribed every device to GPS and alarms.
        void Start()
        {
            // The login dialog of the start is Program's to watch.
            _dialogs.Add(typeof(FormLogin));
            _program = new Program();
            _dialogs.Remove(typeof(FormLogin));
            _main = _program.Main;
            _app = _program.App;
            _dt = _program.Dt;
            Sent("NV_Client_SubscribeBFrame 10003 1");
            Sent("NV_Client_SubscribeAFrame 10003 1");
        }

        // Logs in through the login dialog that the program shows, once its login button is enabled.
        void LogIn(FormLogin login, string user, string password)
        {
            Program.Until(() => C(login, "buttonLogin").Enabled, "the login button");
            C(login, "cbAddress").Text = "127.0.0.1";
            C(login, "textBoxServerPort").Text = "6000";
            C(login, "textBoxUserName").Text = user;
            C(login, "textBoxPassword").Text = password;
            F<Button>(login, "buttonLogin").PerformClick();
        }

        // The main window's login button, with the program's login dialog logging in as user.
        void LogInAs(string user, string password)
        {
            InDialog<FormLogin>(() => Call(_main, "buttonLogin_Click", null, EventArgs.Empty), login =>
            {
                LogIn(login, user, password);
                Program.Until(() => login.DialogResult == DialogResult.OK, "the login");
            });
            Program.Until(() => Share.CurUser.UserName == user, "the user's record");
        }

        // What the server sends, through the controller's callback.
        void Server(string device, EConstant op, int reserved1, object data)
        {
            int size = data == null ? 0 : Marshal.SizeOf(data);
            IntPtr buffer = Marshal.AllocHGlobal(Math.Max(size, 1));
            if (data != null)
                Marshal.StructureToPtr(data, buffer, false);
            Call(_app, "DataTransceiver_OnRequestDataReceive", 0, device, 1, (int)op, buffer, size, reserved1, 0, 0, 0);
            Marshal.FreeHGlobal(buffer);
        }

        [Fact]
        public void J1_TheProgramStartsWithItsArgumentsAndSettingsAndLogsIn()
        {
            // The program itself (Startup.Main), run from a copy of the test folder, since it
            // writes its settings beside itself. The feature file turns GPS off.
            string app = Path.Combine(_tmp, "app"), log = Path.Combine(_tmp, "app.log");
            foreach (string file in Directory.GetFiles(Bin, "*", SearchOption.AllDirectories))
            {
                string copy = Path.Combine(app, file.Substring(Bin.Length + 1));
                Directory.CreateDirectory(Path.GetDirectoryName(copy));
                File.Copy(file, copy);
            }
            ObjectXMLSerializer<AppConfig.Function>.Save(new AppConfig.Function { GPS = false }, Path.Combine(app, "Function.dll"));
            ProcessStartInfo start = new ProcessStartInfo("mono", "Framework.exe UserName=operator Password=op123 Server=127.0.0.1 Port=6000 RealVideoTimeUp=30 RealVideoAutoClose=true")
                { WorkingDirectory = app, UseShellExecute = false };
            start.EnvironmentVariables["MVS_STUB_LOG"] = log;
            using (Process program = Process.Start(start))
            {
                try
                {
                    // The window opens and logs in with the arguments; the device list comes;
                    // every device is subscribed to alarms, none to GPS.
                    Func<string> sent = () => File.Exists(log) ? File.ReadAllText(log) : "";
                    Program.Until(() => sent().Contains("NV_Client_SubscribeAFrame 10003 1"), "the program's login", 60000);
                    Assert.Contains("NV_Client_Login 127.0.0.1:6000 operator\n", sent());
                    Assert.Contains("select * from UserInfo where UserName='operator'", sent());
                    Assert.DoesNotContain("NV_Client_SubscribeBFrame", sent());
                    // A user (not an administrator) gets the real-video time-out of the arguments.
                    FunConfig saved = ObjectXMLSerializer<FunConfig>.Load(Path.Combine(app, "SystemConfig.xml"));
                    Assert.Equal(30, saved.RealVideoTimeUp);
                    Assert.True(saved.RealVideoAutoClose);
                }
                finally
                {
                    if (!program.HasExited)
                        program.Kill();
                    program.WaitForExit(10000);
                }
            }
        }

        [Fact]
        public void J2_LoginRefusedAcceptedHistoryLogoutRelogin()
        {
            // Server history: one entry per server; choosing one fills its user, port, password.
            ConfigMng.FacConfig.loginInfo.Users.Add(new LoginInfoItem { IP = "10.0.0.9", Port = "7000", UserName = "operator", Password = "op123", KeepPassword = true });
            ConfigMng.FacConfig.loginInfo.Users.Add(new LoginInfoItem { IP = "10.0.0.9", Port = "7001", UserName = "other" });
            Start();
            // The main window's login button logs out, then opens the login dialog.
            Call(_main, "buttonLogin_Click", null, EventArgs.Empty);
            InDialog<FormLogin>(() => Call(_main, "buttonLogin_Click", null, EventArgs.Empty), login =>
            {
                ComboBox server = F<ComboBox>(login, "cbAddress");
                Assert.Equal(new[] { "10.0.0.9", "127.0.0.1" }, server.Items.Cast<object>().Select(i => i.ToString()));
                server.SelectedIndex = 0;
                Assert.Equal(new[] { "operator", "7000", "op123" }, new[] { "textBoxUserName", "textBoxServerPort", "textBoxPassword" }.Select(n => C(login, n).Text));
                // A wrong password is refused with the server's message in a box; the right one
                // logs in.
                string refused = null;
                InDialog<Common.MessageBoxes.FrmBox>(() =>
                {
                    LogIn(login, "admin", "wrong");
                    Program.Until(() => refused != null, "the refusal");
                }, box => refused = C(box, "rtxbMsg").Text);
                Assert.Equal(LangMng.DictStrTableMsg["errorLoginFailed"] + ":" + CommonHelper.ParseErrcode(2), refused);
                Assert.Equal(UserType.Null, ConstDefine.CurUserType);
                LogIn(login, "admin", "admin");
                Program.Until(() => login.DialogResult == DialogResult.OK, "the login");
            });
            Assert.Equal(UserType.Admin, ConstDefine.CurUserType);
            Assert.True(ConstDefine.Online);
            // A kept password is not written as typed, and it reads back.
            Assert.DoesNotContain("op123", File.ReadAllText(ConfigMng.FacConfigFile));
            Assert.Contains(ObjectXMLSerializer<FacConfig>.Load(ConfigMng.FacConfigFile).loginInfo.Users, u => u.Password == "op123");
            // Admin's settings (his last videos) are not those of the next user, who has none yet.
            Call(_main, "buttonLogin_Click", null, EventArgs.Empty);
            // A login cancelled before the server's answer is undone when the answer comes.
            Func<int> logouts = () => Log.Split('\n').Count(l => l.StartsWith("NV_Client_LogOut "));
            int before = logouts();
            InDialog<FormLogin>(() => Call(_main, "buttonLogin_Click", null, EventArgs.Empty), login =>
            {
                LogIn(login, "admin", "admin");
                F<Button>(login, "buttonCancel").PerformClick();
            });
            Program.Until(() => logouts() == before + 1, "the undone login");
            Assert.False(ConstDefine.HadLogined || ConstDefine.Online);
            Assert.Equal(UserType.Null, ConstDefine.CurUserType);
            UserConfig.Config.LastLiveVideo.Items.Add(new LiveVideoItem { DevID = "10001" });
            File.Delete(Path.Combine(Directory.CreateDirectory(Path.Combine(Bin, "User", "Config", "127.0.0.1-6000@operator")).FullName, "normal.xml"));
            LogInAs("operator", "op123");
            Assert.Equal(UserType.Normal, ConstDefine.CurUserType);
            Assert.Empty(UserConfig.Config.LastLiveVideo.Items);
            // After a lost connection the program logs out and its login dialog counts 5 s down
            // before it logs in again.
            before = logouts();
            InDialog<FormLogin>(() => Call(_app, "DataTransceiver_OnEventNotify", 0, (int)ENotifyType.NT_ConnectLost, 0, 0, 0, 0, 0), relogin =>
            {
                Assert.Equal(before + 1, logouts());
                Assert.False(ConstDefine.Online);
                Assert.EndsWith(LangMng.DictStrTableMsg["wrnConnectionShutdown"], relogin.Text);
                Control button = C(relogin, "buttonLogin");
                Program.Until(() => !button.Enabled, "the count down");
                string text = button.Text.Substring(0, button.Text.LastIndexOf('('));
                List<string> expected = new[] { 5, 4, 3, 2, 1 }.Select(n => text + "(" + n + ")").Concat(new[] { text }).ToList(), seen = new List<string>();
                Program.Until(() =>
                {
                    if (seen.LastOrDefault() != button.Text)
                        seen.Add(button.Text);
                    Assert.Equal(button.Text != text, !button.Enabled);
                    return button.Enabled;
                }, "the end of the count down");
                // Each second counted, in order (a loaded machine may show some too briefly to see).
                Assert.Equal(seen, expected.Where(seen.Contains));
                Assert.Equal(text, seen.Last());
                LogIn(relogin, "operator", "op123");
                Program.Until(() => relogin.DialogResult == DialogResult.OK, "the login");
            });
            Assert.True(_app.bLogin && ConstDefine.Online);
            // Log out.
            Call(_main, "buttonLogin_Click", null, EventArgs.Empty);
            Assert.Equal(before + 2, logouts());
            Assert.False(_app.bLogin || ConstDefine.Online);
            Assert.Equal(UserType.Null, ConstDefine.CurUserType);
        }

        [Fact]
        public void J3_DeviceTreeFromTheServerSelectSearchSortCheck()
        {
            Start();
            TreeNodeEx group = Node("Fleet A");
            Assert.Equal(new[] { "10001", "10002", "10003" }, group.Nodes.Cast<DeviceTreeNode>().Select(n => n.RelevantObj.ID));
            Assert.Equal(4, Node("Bus 1").Nodes.Count);
            Assert.Equal(" / Fleet A", Assert.Single(DeviceManage.DictAllDev["10001"].GrpPath));
            // Selecting a device: the current device, its last offline position from the server,
            // the GPS panel.
            Tree.SelectedNode = Node("Truck 3");
            Program.Until(() => DeviceManage.DictAllDev["10003"].OfflineInfo.szOffLineTime == "2024-05-05 19:30:00", "the offline position");
            Assert.Equal("10003", ConstDefine.CurSelectedDevice.ID);
            ListView gps = F<ListView>(F<GPSDisplayCtrl>(_main, "_gpsDisplayCtrl"), "listViewInfo");
            Assert.Equal(new[] { "10003", "113.9350", "22.5320" }, new[] { 0, 2, 3 }.Select(i => gps.Items[i].SubItems[1].Text));
            // Search steps through the hits with a counter, then says it is done.
            string found = LangMng.GetStringResurce("MainForm")["labelXFindResult"];
            Action<string, string, string> query = (key, counter, selected) =>
            {
                C(_main, "txtKeyWord").Text = key;
                Call(_main, "buttonQuery_Click", null, EventArgs.Empty);
                Assert.StartsWith(counter, C(_main, "labelXFindResult").Text);
                Assert.True(C(_main, "labelXFindResult").Width >= C(_main, "labelXFindResult").PreferredSize.Width);
                Assert.StartsWith(selected, Tree.SelectedNode.Text);
            };
            query("Bus", found + "1/", "Bus 1");
            query("Bus", found + "2/", "Bus 2");
            query("Truck", found + "1/1", "Truck 3");
            query("Truck", LangMng.DictStrTableMsg["infoFindFinished"], "Truck 3");
            // Group sort by name, each click the other way round.
            Tree.SelectedNode = group;
            Func<string> order = () => string.Join(",", group.Nodes.Cast<DeviceTreeNode>().Select(n => n.RelevantObj.ID));
            Call(_main, "devGrpMenuiCharSort_Click", null, EventArgs.Empty);
            Assert.Equal("10001,10002,10003", order());
            Call(_main, "devGrpMenuiCharSort_Click", null, EventArgs.Empty);
            Assert.Equal("10003,10002,10001", order());
            // A checked device is one of the main window's checked devices.
            Node("Bus 2").Checked = true;
            Assert.Equal("10002", Assert.Single(_main.AllCheckedDevs).ID);
        }

        [Fact]
        public void J4_RibbonTabsSwitchModulesAndKeepEachLayout()
        {
            Start();
            // One ribbon tab per module, named from the string table; the first module is shown.
            ModuleMng modules = F<ModuleMng>(_main, "_moduleMng");
            DNB.RibbonControl ribbon = _main.ToolBarContainer;
            Dictionary<string, DNB.BaseItem> tabs = ribbon.Items.Cast<DNB.BaseItem>().ToDictionary(t => t.Name);
            Assert.Equal(modules.DictModule.Values.Select(m => m.sModuleName), tabs.Keys);
            Assert.Equal(LangMng.GetStringResurce("MainForm")["ModuleParamSet"], tabs["ModuleParamSet"].Text);
            ModuleEntry home = modules.DictModule.Values.First(), settings = modules.DictModule[ModuleType.mtParaSet];
            Assert.Same(home, modules.ActiveModule);
            // Each module has its own layout (here: the GPS panel), saved when the user leaves the
            // module and applied when the user comes back; the tree's width is shared.
            Panel left = F<Panel>(_main, "pnlLeft");
            DNB.ExpandableSplitter gpsPanel = F<DNB.ExpandableSplitter>(_main, "exSplitterGPSPnl");
            Action<ModuleEntry, bool> click = (module, gps) =>
            {
                DNB.BaseItem tab = tabs[module.sModuleName];
                Call(modules.TabControl, "tabItem_MouseDown", tab, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                Assert.Same(module, modules.ActiveModule);
                Assert.Equal(module.ModuleType, ConstDefine.CurModule);
                Assert.Same(tab, ribbon.SelectedRibbonTabItem);
                Assert.Same(module.WorkControl, Assert.Single(F<Panel>(_main, "pnlRightUp").Controls.Cast<Control>()));
                Assert.Equal(gps, gpsPanel.Expanded);
            };
            gpsPanel.Expanded = true;
            left.Width = 250;
            click(settings, false);
            Assert.Equal(250, left.Width);
            gpsPanel.Expanded = true;
            click(home, true);
            gpsPanel.Expanded = false;
            click(settings, true);
            click(home, false);
            ConfigMng.Reload();
            Assert.True(ConfigMng.FacConfig.FormLayoutCfg.Setting.ShowGpsPnl);
            Assert.Equal(250, ConfigMng.FacConfig.FormLayoutCfg.PnlLeftWith);
        }

        [Fact]
        public void J5_DeviceAndChannelMenuSendTheCommands()
        {
            Start();
            Device bus = DeviceManage.DictAllDev["10001"];
            ContextMenuStrip items = F<ContextMenuStrip>(_main, "contextMenuResourceTree");
            Func<TreeNodeEx, IEnumerable<string>> offered = node =>
            {
                Tree.SelectedNode = node;
                CancelEventArgs opening = new CancelEventArgs();
                Call(_main, "contextMenuResourceTree_Opening", items, opening);
                Assert.False(opening.Cancel);
                Assert.DoesNotContain(items.Items.Cast<ToolStripItem>(), i => i.Available && i.Text == i.Name);
                return items.Items.Cast<ToolStripItem>().Where(i => i.Available && i.Enabled).Select(i => i.Name).ToList();
            };
            Assert.Equal(new[] { "menuItemRealVideo", "menuItemSubscribeGPS", "menuItemSubscribeAlarm", "menuItemAudioTalk", "menuItemListen", "MenuItemVehicleInfo", "menuItemDevSnap",
                "menuItemStartDevNormalRecord", "menuItemStartDevAlarmRecord", "menuItemModifyDevInfo", "menuItemModifyDevNet", "menuItemRestartDev", "menuItemDevOffline", "menuItemCutGas" }, offered(Node("Bus 1")));
            // The device's commands to the server; real video through the video module.
            Action<string, string> menu = (handler, sent) =>
            {
                Call(_main, handler, null, EventArgs.Empty);
                Sent(sent);
            };
            menu("menuItemRealVideo_Click", "NV_Client_OpenVideo 10001 4");
            // Ending the GPS subscription zeroes the speed; the position stays valid and the
            // heading stays.
            bus.GPSInfo = new GPSInfo { Lat = "22.5", Lng = "113.9", Direction = "90", Speed = 40, EffectLat = true, EffectLng = true };
            menu("menuItemSubscribeGPS_Click", "NV_Client_SubscribeBFrame 10001 0");
            Assert.Equal(new object[] { 0, true, "90" }, new object[] { bus.GPSInfo.Speed, bus.GPSInfo.IsLngLatValid, bus.GPSInfo.Direction });
            menu("menuItemSubscribeAlarm_Click", "NV_Client_SubscribeAFrame 10001 0");
            Assert.False(bus.IsSubScribeGPS || bus.IsSubScribeAlarm);
            menu("menuItemAudioTalk_Click", "NV_Client_AudioTalk 10001 1 1");
            Assert.Contains("Bus 1", F<DNB.LabelItem>(_main, "labeAudioTalknfo").Text);
            menu("menuItemAudioTalk_Click", "NV_Client_AudioTalk 10001 1 0");
            // Talk with a device that is not logged in is refused: nothing is sent.
            DeviceState state = bus.DeviceState;
            bus.DeviceState = DeviceState.none;
            Call(_main, "menuItemAudioTalk_Click", null, EventArgs.Empty);
            Assert.Equal("NV_Client_AudioTalk 10001 1 0", LastSent);
            bus.DeviceState = state;
            menu("menuItemListen2_Click", "NV_Client_AudioListen 10001 2 1");
            Assert.Equal(new[] { 2 }, bus.ListenCH);
            menu("menuItemStartDevNormalRecord_Click", "NV_Client_StartDeviceRecord 10001 15 1");
            menu("menuItemStartDevAlarmRecord_Click", "NV_Client_StartDeviceRecord 10001 15 2");
            Assert.True(bus.ListCH.All(ch => ch.RecordingNormal && ch.RecordingAlarm));
            menu("menuItemStartDevNormalRecord_Click", "NV_Client_StopDeviceRecord 10001 15 1");
            Assert.False(bus.RecordingNormal);
            // The selected device's vehicle info, from the server.
            Program.Until(() => bus.DBVehicleInfo.bHaveUpdate, "the vehicle info");
            Assert.Equal("City Transit", bus.DBVehicleInfo.sCompany);
            menu("menuItemRestartDev_Click", "NV_Client_RestartDevice 10001");
            menu("menuItemDevOffline_Click", "NV_Client_SetOffline 10001 2");
            menu("menuItemDevSnap_Click", "NV_Client_RemoteCaptureImage 10001 4 " + ConfigMng.FunConfig.Paths.Files);
            // A playing channel: its menu, its PTZ lock, the end of its video.
            Assert.Equal(new[] { "menuItemStopPreview", "menuItemDevSnap", "tsMenuiLockPTZ", "menuItemFlowSetting" }, offered((TreeNodeEx)Node("Bus 1").Nodes[1]));
            menu("tsMenuiLockPTZ_Click", "NV_Client_PTZManualLock 10001 2 1");
            Assert.True(ConstDefine.CurSelectedCH.PanheadLocked);
            menu("menuItemStopPreview_Click", "NV_Client_CloseVideo ");
            Assert.Equal(new[] { "menuItemRealVideo", "menuItemDevSnap", "tsMenuiLockPTZ", "menuItemFlowSetting" }, offered((TreeNodeEx)Node("Bus 1").Nodes[1]));
            // The gas dialog of the selected device closes when the device goes offline.
            Tree.SelectedNode = Node("Bus 1");
            InDialog<FormCutGas>(() => Call(_main, "menuItemCutGas_Click", null, EventArgs.Empty), gas =>
            {
                Server("10001", EConstant.OT_DEVICE_CONNECT_OFF, 0, null);
                Program.Until(() => !gas.Visible, "the closed gas dialog");
            });
        }

        [Fact]
        public void J6_PTZPanelMovesZoomsScansPresetsAndLocks()
        {
            Start();
            Tree.SelectedNode = (TreeNodeEx)Node("Bus 1").Nodes[1];
            PTZCtrl ptz = F<PTZCtrl>(_main, "_ptzCtrl");
            Action<string, ANV_CLIENT_PTZ_COMMAND> press = (button, command) =>
            {
                Call(ptz, button, null, null);
                Assert.Equal("NV_Client_PTZControl 10001 2 " + (int)command, LastSent);
            };
            press("btnUp_MouseDown", ANV_CLIENT_PTZ_COMMAND.PTZ_COMMAND_TILT_UP);
            press("btn_MouseUp", ANV_CLIENT_PTZ_COMMAND.PTZ_COMMAND_STOP);
            press("btnLeftDown_MouseDown", ANV_CLIENT_PTZ_COMMAND.PTZ_COMMAND_LEFT_DOWN);
            press("btnZoomIn_MouseDown", ANV_CLIENT_PTZ_COMMAND.PTZ_COMMAND_ZOOM_IN);
            press("btnFocusOut_MouseDown", ANV_CLIENT_PTZ_COMMAND.PTZ_COMMAND_FOCUS_NEAR);
            press("btnIRISIn_MouseDown", ANV_CLIENT_PTZ_COMMAND.PTZ_COMMAND_IRIS_OPEN);
            press("btn_MouseUp", ANV_CLIENT_PTZ_COMMAND.PTZ_COMMAND_STOP);
            // Auto scan on and off; the button's tip follows. Presets.
            DNB.ButtonX auto = F<DNB.ButtonX>(ptz, "btnAuto");
            Dictionary<string, string> text = LangMng.GetStringResurce("ptzCtrl");
            press("btnAuto_Click", ANV_CLIENT_PTZ_COMMAND.PTZ_COMMAND_RUN_CRUISE);
            Assert.Equal(text["toolTipbtnAutoStop"], auto.Tooltip);
            press("btnAuto_Click", ANV_CLIENT_PTZ_COMMAND.PTZ_COMMAND_STOP);
            Assert.Equal(text["toolTipbtnAutoStart"], auto.Tooltip);
            press("btnSetViewPos_Click", ANV_CLIENT_PTZ_COMMAND.SetPreset);
            press("btnMoveToViewPos_Click", ANV_CLIENT_PTZ_COMMAND.GoPreset);
            press("btnClearViewPos_Click", ANV_CLIENT_PTZ_COMMAND.ClearPreset);
            // A lock of 1 minute, counted down by the panel's timer, then released.
            F<IntInputCtrl>(ptz, "iInputHour").Value = 0;
            F<IntInputCtrl>(ptz, "iInputMinute").Value = 1;
            Call(ptz, "btnLock_Click", null, EventArgs.Empty);
            Assert.Equal("NV_Client_PTZManualLock 10001 2 1", LastSent);
            ChannelInfo ch = ConstDefine.CurSelectedCH;
            Assert.True(ch.PanheadLocked);
            Assert.Equal(60, ch.PanheadLockSecond);
            Assert.Equal(text["MsgLockTime"] + "0" + text["lblHour"] + "1" + text["lblMinute"], C(ptz, "lblMsg").Text);
            Assert.False(C(ptz, "iInputMinute").Enabled);
            ch.PanheadLockSecond = 2;
            Call(ptz, "_timerForLock_Tick", null, EventArgs.Empty);
            Assert.True(ch.PanheadLocked);
            // A second locked channel: both locks end on the same tick.
            Tree.SelectedNode = (TreeNodeEx)Node("Bus 1").Nodes[0];
            Call(ptz, "btnLock_Click", null, EventArgs.Empty);
            ConstDefine.CurSelectedCH.PanheadLockSecond = 1;
            Call(ptz, "_timerForLock_Tick", null, EventArgs.Empty);
            Assert.EndsWith("NV_Client_PTZManualLock 10001 2 0\nNV_Client_PTZManualLock 10001 1 0", Log.TrimEnd('\n'));
            Assert.False(ch.PanheadLocked || ConstDefine.CurSelectedCH.PanheadLocked);
        }

        [Fact]
        public void J7_DeviceTalkRequestAcceptedStoppedRejected()
        {
            Start();
            // Not in listen mode, the controller refuses the request itself.
            Assert.False(ConfigMng.FunConfig.DevListen.IsListenMode);
            Server("10001", EConstant.OT_DEVSTARTTALK, 7, null);
            Assert.Equal("NV_Client_AnswerDeviceReuireTalk 7 0", LastSent);
            // In listen mode the main window asks in the request dialog: accept, the device stops
            // asking, stop.
            Call(_main, "btniDevTalkListen_Click", null, EventArgs.Empty);
            Dictionary<string, string> text = LangMng.GetStringResurce("FrmDevTalkRequest");
            FrmDevTalkRequest request = null;
            InDialog<FrmDevTalkRequest>(() => Server("10001", EConstant.OT_DEVSTARTTALK, 8, null), dialog =>
            {
                request = dialog;
                Control message = C(dialog, "lblMsg");
                Assert.Equal(string.Format(text["msgRequesting"], "10001"), message.Text);
                Assert.True(ConfigMng.FunConfig.DevListen.IsWorking);
                Call(dialog, "btnStartTalk_Click", null, EventArgs.Empty);
                Assert.EndsWith("NV_Client_AnswerDeviceReuireTalk 8 1\nNV_Client_AudioTalk 10001 1 1", Log.TrimEnd('\n'));
                Assert.True(dialog.Talking);
                Assert.Equal(string.Format(text["msgTalking"], "10001"), message.Text);
                Server("10001", EConstant.OT_DEVSTOPTALK, 0, null);
                Assert.Equal(string.Format(text["msgRequestingStop"], "10001"), message.Text);
                Call(dialog, "btnStopTalk_Click", null, EventArgs.Empty);
            });
            Assert.Equal("NV_Client_AudioTalk 10001 1 0", LastSent);
            Assert.False(request.Visible);
            Assert.False(ConfigMng.FunConfig.DevListen.IsWorking);
            // A second request, rejected.
            InDialog<FrmDevTalkRequest>(() => Server("10002", EConstant.OT_DEVSTARTTALK, 9, null), dialog => Call(dialog, "btnReject_Click", null, EventArgs.Empty));
            Assert.Equal("NV_Client_AnswerDeviceReuireTalk 9 0", LastSent);
        }

        [Fact]
        public void J8_GpsPanelExportStateMessagesStatusBar()
        {
            // GPS reports are exported to a file of the day, in batches every 10 s at least.
            GPSExport export = ConfigMng.FunConfig.GPSInfoExport;
            export.ExportEnable = true;
            export.Mode = GPSExportMode.Time;
            export.StorePathTime = Directory.CreateDirectory(Path.Combine(_tmp, "gps")).FullName;
            Start();
            Tree.SelectedNode = Node("Bus 1");
            WriteTxtTimeAuto writer = F<WriteTxtTimeAuto>(_main, "_writeDevInfo");
            writer.GetType().GetField("_lastTime", Any).SetValue(writer, DateTime.Now.AddMinutes(-1));
            // The stand-in reports Bus 1's positions, the first one included: the selected
            // device's GPS panel follows; the export is written.
            ListView panel = F<ListView>(F<GPSDisplayCtrl>(_main, "_gpsDisplayCtrl"), "listViewInfo");
            Program.Until(() => panel.Items[8].SubItems[1].Text == "2024-05-06 08:00:10", "the GPS panel");
            Assert.Equal(new[] { "10001", "113.953", "22.5432" }, new[] { 0, 2, 3 }.Select(i => panel.Items[i].SubItems[1].Text));
            Func<string> exported = () => string.Concat(Directory.GetFiles(export.StorePathTime, "GPS*.txt", SearchOption.AllDirectories).Select(File.ReadAllText));
            Program.Until(() => exported().Length > 0, "the GPS export");
            Assert.StartsWith("10001,2024-05-06 08:00:00,113.9512,22.5431,32,", exported());
            // State messages, newest first.
            CommonEvent.ShowStateMsgTrigger("first");
            CommonEvent.ShowStateMsgTrigger("second");
            string[] lines = F<RichTextBox>(F<UCStateMsg>(_main, "_ucStateMsg"), "rtxbMsg").Lines;
            Assert.EndsWith("  second", lines[0]);
            Assert.EndsWith("  first", lines[1]);
            // Status bar: the stream flow counted by the server, the user and the listen mode.
            string title = LangMng.GetStringResurce("MainForm")["labelStreamSysInfo"];
            ulong before = 0, after = 0;
            _dt.GetFlowRate(ref before);
            Call(_main, "timerGetFlowRate_Tick", null, EventArgs.Empty);
            _dt.GetFlowRate(ref after);
            string flow = F<DNB.LabelItem>(_main, "labelStreamSysInfo").Text;
            Assert.True(flow == title + before / 1024 + " KB" || flow == title + after / 1024 + " KB", flow);
            DNB.LabelItem user = F<DNB.LabelItem>(_main, "lblUserInfo");
            _main.ShowUserInfo("admin");
            Assert.Equal("admin ", user.Text);
            Call(_main, "btniDevTalkListen_Click", null, EventArgs.Empty);
            Assert.Equal("NV_Client_ListenDeviceTalk 1", LastSent);
            Assert.True(ConfigMng.FunConfig.DevListen.IsListenMode);
            _main.ShowUserInfo("admin");
            Assert.Equal("admin " + LangMng.GetStringResurce("MainForm")["infoListenMode"], user.Text);
        }

        [Fact]
        public void J9_AlarmListMessageFilterOnOfflineRecordFilterDeviceTable()
        {
            Start();
            ListView rows = F<ListView>(F<AlarmList>(_main, "_alarmList"), "lvAlarm");
            // The alarm message filter, from the list's menu: overspeed alarms are kept in the
            // device's alarm log.
            InDialog<FrmAlarmMsgFilter>(() => Call(F<AlarmList>(_main, "_alarmList"), "menuiMsgFilter_Click", null, EventArgs.Empty), filter =>
            {
                C(filter, "pnl").Controls.OfType<DNB.Controls.CheckBoxX>().First(c => (AlarmType)c.Tag == AlarmType.AlarmType_SpeedOut).Checked = true;
                Call(filter, "btnOK_Click", null, EventArgs.Empty);
            });
            Assert.Contains("1", ConfigMng.FunConfig.AlarmTypeShow.Split('|'));
            // An alarm, a device coming online, one going offline, as the server reports them:
            // the alarm list, newest first; the tree's online devices. The overspeed alarm's
            // linkage (map flash) in the alarm settings file holds the tree until all alarms are
            // processed.
            string file = Path.Combine(Application.StartupPath, "AlarmAction_config.xml");
            AlarmCfgItem speed = new AlarmCfgItem { AlarmType = AlarmType.AlarmType_SpeedOut, bEnable = true, bMapWink = true };
            ObjectXMLSerializer<AlarmCfgRoot>.Save(new AlarmCfgRoot { Enable = true, Items = new List<AlarmCfgItem> { speed } }, file);
            AlarmCfg.SetValue(null, null);
            try
            {
                Server("10001", EConstant.OT_ALARM, 0, new AlarmDataSer { szDeviceID = "10001", nChannel = 1, nAlarmType = (int)AlarmType.AlarmType_SpeedOut, szTime = "" });
            }
            finally
            {
                File.Delete(file);
                AlarmCfg.SetValue(null, null);
            }
            DNB.ButtonItem processAll = F<DNB.ButtonItem>(_main, "btniProcessAllAlarm");
            Assert.False(Tree.Enabled);
            Assert.True(processAll.Enabled);
            Call(_main, "btniCancelAlarm_Click", null, EventArgs.Empty);
            Assert.True(Tree.Enabled);
            Assert.False(processAll.Enabled);
            Server("10003", EConstant.OT_DEVICE_CONNECT_ON, 1, null);
            Server("10002", EConstant.OT_DEVICE_CONNECT_OFF, 0, null);
            Program.Until(() => rows.Items.Count == 3, "the offline alarm");
            Assert.Equal(new[] { "10002", "10003", "10001" }, rows.Items.Cast<ListViewItem>().Select(r => r.SubItems[1].Text));
            Assert.Equal(new[] { (int)AlarmType.AlarmType_Device_offLink, (int)AlarmType.AlarmType_Device_Link, (int)AlarmType.AlarmType_SpeedOut },
                rows.Items.Cast<ListViewItem>().Select(r => (int)((AlarmInfo)r.Tag).eAlarmType));
            Assert.Equal("Bus 1", rows.Items[2].SubItems[2].Text);

            Assert.Equal(AlarmType.AlarmType_SpeedOut, Assert.Single(DeviceManage.DictAllDev["10001"].GetAlarmLog(10)).eAlarmType);
            Assert.Equal(new[] { "10001", "10003" }, Tree.Nodes[1].Nodes.Cast<DeviceTreeNode>().Select(n => n.RelevantObj.ID));
            // The alarm record filter, opened from the list's menu: one device's alarms, then all.
            Call(F<AlarmList>(_main, "_alarmList"), "menuiQuery_Click", null, EventArgs.Empty);
            FormQuery query = F<FormQuery>(F<AlarmList>(_main, "_alarmList"), "_frmQuery");
            _forms.Add(query);
            F<DNB.Controls.CheckBoxX>(query, "chkbDevID").Checked = true;
            C(query, "txbDevID").Text = "10003";
            Call(query, "btnQuery_Click", null, EventArgs.Empty);
            Assert.Equal("10003", Assert.Single(rows.Items.Cast<ListViewItem>()).SubItems[1].Text);
            query.Close();
            Assert.Equal(3, rows.Items.Count);
            // The device detail table lists the server's devices.
            DataTable table = F<DataTable>(F<UCDevDetail>(_main, "_ucDevPosMsg"), "dtAllRecord");
            Assert.Equal(new object[] { "10001", "10002", "10003" }, table.Rows.Cast<DataRow>().Select(r => r[1]));
            // Shown, in words: the headers, the group, the state.
            DNB.TabControl bottom = F<DNB.TabControl>(_main, "tabControlBottom");
            bottom.SelectedTabIndex = bottom.Tabs.IndexOf(F<DNB.TabItem>(_main, "tabItemDevPos"));
            Application.DoEvents();
            Assert.DoesNotContain(F<DataGridView>(F<UCDevDetail>(_main, "_ucDevPosMsg"), "dgv").Columns.Cast<DataGridViewColumn>(), c => c.HeaderText == c.Name);
            Assert.Equal(new object[] { " / Fleet A; ", LangMng.GetStringResurce("DeviceState")["online_normal"] }, new[] { "ColDevPath", "ColDevState" }.Select(c => table.Rows[0][c]));
            // With updating on, a second device list keeps the running update thread.
            UCDevDetail detail = F<UCDevDetail>(_main, "_ucDevPosMsg");
            ConfigMng.FunConfig.UpdateDevDetail = true;
            try
            {
                detail.InitDT();
                detail.InitDT();
            }
            finally
            {
                detail.StopUpdate();
                ConfigMng.FunConfig.UpdateDevDetail = false;
            }
        }

        [Fact]
        public void J10_PartnerProgramSettingsRunAndAbout()
        {
            Start();
            // The partner program's settings, from the start menu, saved.
            string ran = Path.Combine(_tmp, "partner.txt");
            Action settings = () => Call(_main, "btniExeSetting_Click", null, EventArgs.Empty);
            InDialog<FormPartnerExeSetting>(settings, setting =>
            {
                C(setting, "txbFileName").Text = "/bin/sh";
                C(setting, "txbArgs").Text = "-c \"echo ran > " + ran + "\"";
                F<CheckBox>(setting, "chkbHidePartnerExe").Checked = false;
                Call(setting, "btnOK_Click", null, EventArgs.Empty);
                Assert.Equal(DialogResult.OK, setting.DialogResult);
            });
            ConfigMng.Reload();
            Assert.Equal("/bin/sh", ConfigMng.FacConfig.exeConfig.FileName);
            // The start menu offers it; choosing it runs the program.
            Call(_main, "office2007StartButton1_PopupShowing", null, EventArgs.Empty);
            Assert.True(F<DNB.ButtonItem>(_main, "btniExe").Visible);
            Assert.Equal(LangMng.GetStringResurce("MainForm")["logout"] + " (admin)", F<DNB.ButtonItem>(_main, "buttonLogin").Text);
            Call(_main, "btniExeute_Click", null, EventArgs.Empty);
            Program.Until(() => File.Exists(ran) && File.ReadAllText(ran) == "ran\n", "the partner program");
            // The settings show the saved program; hiding it removes it from the start menu.
            InDialog<FormPartnerExeSetting>(settings, again =>
            {
                Assert.Equal("/bin/sh", C(again, "txbFileName").Text);
                F<CheckBox>(again, "chkbHidePartnerExe").Checked = true;
                Call(again, "btnOK_Click", null, EventArgs.Empty);
            });
            Call(_main, "office2007StartButton1_PopupShowing", null, EventArgs.Empty);
            Assert.False(F<DNB.ButtonItem>(_main, "btniExe").Visible);
            // About: the program's name and version.
            InDialog<FormAbout>(() => Call(_main, "btnAbout_Click", null, EventArgs.Empty), about =>
            {
                Assert.Equal(typeof(MainForm).Assembly.GetName().Version.ToString(), C(about, "lblVersionNum").Text);
                Assert.NotEmpty(C(about, "lblProductName").Text);
            });
        }
    }
}
