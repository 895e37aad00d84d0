using System;
using System.Collections.Generic;
using System.Diagnostics;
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
using Common.View;
using Communicate;
using Core;
using DevComponents.DotNetBar;
using MapXLib;
using TreeViewEx;
using Video;
using Video.View;
using Xunit;
using static Framework.Tests.Ui;

namespace Framework.Tests
{
    /// <summary>
    /// The live video module (001) as the program runs it: the entry's work control (player grid,
    /// tool bar, side map with the MapX engine) in a window beside the device tree, logged in to the
    /// server stand-in (stubs/native), which gives video handles, writes record files and takes
    /// snapshots from the tester data. Commands come as the main window sends them (topic
    /// @MainForm2Module, or MainForm's own methods); the module's requests are answered as
    /// MainForm.ModuleCmdExecute does.
    /// </summary>
    [Collection("Map tests")]
    public class VideoTests : IDisposable
    {
        /// <summary>
        /// Reflection flags that reach the non-public handlers and fields of the controls, such as
        /// OnDragDrop, loopPlayTimer and the tick handlers.
        /// </summary>
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        /// <summary>
        /// Deleted and created again by every test instance, so snapshots, records and
        /// RealPlayList.xml left by an earlier test can't break the Single() checks.
        /// </summary>
        static readonly string Dir = Path.Combine(Program.Tmp, "video_tests");
        /// <summary>
        /// The test assembly's folder; the map data file is looked up under its Resources folder.
        /// </summary>
        static readonly string AppDir = Path.GetDirectoryName(typeof(VideoTests).Assembly.Location);
        readonly Form _form = new Form { Width = 1200, Height = 800 };
        /// <summary>
        /// Closes each message box within about 100 ms, so a box never blocks a test; its text is
        /// kept in _boxes.
        /// </summary>
        readonly System.Windows.Forms.Timer _boxCloser;
        /// <summary>
        /// Each test ends with Assert.Empty on this list, so any message box shown during the test
        /// fails it even though it was closed.
        /// </summary>
        readonly List<string> _boxes = new List<string>();
        /// <summary>
        /// Every command the entry sent to the main window, in arrival order; tests read the latest
        /// one of a given type.
        /// </summary>
        readonly List<CmdEventArgs> _requests = new List<CmdEventArgs>();
        readonly DragDrogTreeView _tree = new DragDrogTreeView { Dock = DockStyle.Left };
        /// <summary>
        /// Bus 1 has 4 channels (IDs 0 to 3) and Bus 2 has 2; the IDs 10001 and 10002 reappear in
        /// the file paths, titles and commands the tests check.
        /// </summary>
        readonly Device _bus1 = Dev("10001", "Bus 1", 4), _bus2 = Dev("10002", "Bus 2", 2);
        readonly DataTransceiver _dt;
        readonly VideoEntry _entry;
        /// <summary>
        /// The borderless window holding the module's control while it is maximized; null at all
        /// other times.
        /// </summary>
        Form _fullScreen;

        public VideoTests()
        {
            ConstDefine.AppPath = AppDir;
            LangMng.LoadLangXml("zh-CN");
            LangMng.LoadDictStrTableMsg("zh-CN");
            // Starting empty makes the folder's only picture, record and play list the ones this
            // test writes.
            if (Directory.Exists(Dir))
                Directory.Delete(Dir, true);
            Directory.CreateDirectory(Dir);
            ConfigMng.FunConfig.Paths.Files = Dir;
            CommonHelper.UserConfigDir = Dir;
            UserConfig.ConfigFile = Path.Combine(Dir, "user.xml");
            ConfigMng.FunConfig.TeltaTro.MapDataFile = Path.Combine(AppDir, "Resources", "map", "mapx", "map.gst");
            // One chained assignment sets all three flags (map, loop play, TeltaTro map type) to
            // true.
            AppConfig.ConfigMng.FunConfig.Map = AppConfig.ConfigMng.FunConfig.CyclePlay = AppConfig.ConfigMng.FunConfig.MapType.TeltaTro = true;
            // Resetting the video settings stops a split count saved by an earlier test from
            // carrying over, since changing the split writes VideoWinCount back to this object.
            ConfigMng.FunConfig.ModuleVideo.SetDefault();
            // Panes stay open until a test closes them; the auto-close step turns this on and off
            // again itself.
            ConfigMng.FunConfig.RealVideoAutoClose = false;
            ConfigMng.FunConfig.ReopenVideoTimeAfterFailded = 0;
            // The offline step depends on this: VideoOnDeviceOffline for 10002 must close both of
            // Bus 2's panes.
            ConfigMng.FunConfig.CloseVideoAfterDeviceOffline = true;
            ConstDefine.CurModule = ModuleType.mtVideo;
            _boxCloser = Ui.Boxes(100, (f, text) =>
            {
                _boxes.Add(text);
                f.Close();
            });

            _dt = new DataTransceiver(5000, false, 0, false, 0, 0, 0);
            int level = -1, handle = 0;
            // Login returns 0 on success; level and handle come back through ref and are not used
            // further.
            Assert.Equal(0, _dt.Login("127.0.0.1", 6000, "admin", "admin", ref level, ref handle));
            // The module reads the connection and the login flag from these statics rather than
            // from its constructor alone.
            ConstDefine.DataTransceiver = _dt;
            ConstDefine.HadLogined = true;

            // The device tree as the main window builds it: the tree manager's events, one root.
            new DeviceTreeManage().BuildTree(_tree, new DeviceManage());
            DeviceGroupTreeNode root = new DeviceGroupTreeNode("Fleet A");
            _tree.Nodes.Clear();
            _tree.Nodes.Add(root);
            foreach (Device dev in new[] { _bus1, _bus2 })
            {
                DeviceTreeNode node = new DeviceTreeNode(dev.Name) { RelevantObj = dev };
                foreach (ChannelInfo ch in dev.ListCH)
                    node.Nodes.Add(ch.Node = new ChannelTreeNode("CH" + (ch.ID + 1)) { RelevantObj = ch });
                // The device node that tests double-click, send or drop to open all of a device's
                // channels at once.
                dev.TreeNodeOnline = node;
                root.Nodes.Add(node);
                // The module looks devices up by ID in this static dictionary, so both buses must
                // be in it before anything is played.
                DeviceManage.DictAllDev[dev.ID] = dev;
            }
            root.ExpandAll();

            // ModuleMng.CreateModuleObj and ShowModuleSubCtrls.
            EventInspector.Register(this);
            // Same order as the main window uses: create, Active, place the work control, show,
            // then Actived.
            _entry = new VideoEntry(_dt);
            _entry.Active();
            _entry.WorkControl.Dock = DockStyle.Fill;
            _form.Controls.Add(_entry.WorkControl);
            _form.Controls.Add(_tree);
            _form.Show();
            _entry.Actived();
            // Lets the shown window lay out and create its handles before the first test step.
            Application.DoEvents();
        }

        public void Dispose()
        {
            // The box closer goes first, so no tick runs against a module that is quitting.
            _boxCloser.Dispose();
            _entry.Quit();
            EventInspector.Unregister(this);
            // ToList takes a copy, because closing forms changes Application.OpenForms while it is
            // being enumerated.
            foreach (Form f in Application.OpenForms.OfType<Form>().Where(f => f is FrmLoopPlay || f == _fullScreen).ToList())
                f.Close();
            _form.Dispose();
            // Undoes the static device registrations made by the constructor and by the module.
            DeviceManage.DictAllDev.Remove("10002");
            DeviceManage.DictOnlineDevs.Remove("10001");
            _dt.Disconnect();
            DataTransceiver.Release();
        }

        /// <summary>
        /// Answers the module's requests as MainForm.ModuleCmdExecute does; full screen moves the
        /// control into a borderless window (CtrlMaximize) and back out (CtrlNormal).
        /// </summary>
        [EventSubscription("Topic:@Module2MainForm")]
        void ModuleCmdExecute(object sender, EventArgs e)
        {
            CmdEventArgs cmd = e as CmdEventArgs;
            // Only this test's entry counts; commands from any other sender, or of any other
            // argument type, are ignored.
            if (sender != _entry || cmd == null)
                return;
            _requests.Add(cmd);
            // cmdData is the control to maximize; adding it to the new window moves it out of its
            // parent, and a second maximize while full screen does nothing.
            if (cmd.cmdType == CmdType.WORKSPACE_MAXIMIZE && _fullScreen == null)
            {
                _fullScreen = new Form { FormBorderStyle = FormBorderStyle.None, WindowState = FormWindowState.Maximized };
                _fullScreen.Controls.Add((Control)cmd.cmdData);
                _fullScreen.Show();
            }
            else if (cmd.cmdType == CmdType.WORKSPACE_RESTORE && _fullScreen != null)
            {
                // Clearing first takes the control out of the window, so closing the window
                // doesn't dispose it along with the form.
                _fullScreen.Controls.Clear();
                _fullScreen.Close();
                _fullScreen = null;
            }
        }

        static Device Dev(string id, string name, int channels)
        {
            // Every test device starts online, in group "Fleet A", at longitude 113.95, latitude
            // 22.54, heading 90; the map test expects its marker at 113.95.
            Device dev = new Device { ID = id, Name = name, DeviceState = DeviceState.online_normal };
            dev.GrpPath.Add("Fleet A");
            dev.GPSInfo.Lng = "113.95";
            dev.GPSInfo.Lat = "22.54";
            dev.GPSInfo.Direction = "90";
            dev.GPSInfo.EffectLng = dev.GPSInfo.EffectLat = true;
            // Channel IDs run 0 to channels-1, matching the zero-based index Ch() takes.
            for (int i = 0; i < channels; i++)
                dev.ListCH.Add(new ChannelInfo { ID = i, Device = dev });
            return dev;
        }

        static ChannelTreeNode Ch(Device dev, int ch)
        {
            // Works only after the constructor has stored each channel's tree node in ch.Node.
            return (ChannelTreeNode)dev.ListCH[ch].Node;
        }

        ClientCtrl Client { get { return (ClientCtrl)_entry.WorkControl; } }
        PlayerContainer Grid { get { return Client.plrContainer; } }
        /// <summary>
        /// Zero-based: Pane(0) is the pane whose title starts "1.".
        /// </summary>
        Player Pane(int i) { return Grid.GetPlayer(i); }

        static string Title(Player p)
        {
            // The title reads, for example, "1. [ 0kbps ] Bus 1:CH1": pane number, stream rate,
            // then device and channel.
            return Find<Control>(p, "lblTitle").Text;
        }

        static object Call(object target, string method, params object[] args)
        {
            // Finds the method by name alone, so it must be unique on the type; the tests use it
            // for private handlers such as timer ticks and button clicks.
            return target.GetType().GetMethod(method, Any).Invoke(target, args);
        }

        void Send(CmdType type, object data, object dataEx = null)
        {
            // Sent exactly as the main window sends commands; DoEvents then runs work the module
            // posted, so the asserts see its result.
            _entry.MainFormCmdExecute(this, new CmdEventArgs { cmdType = type, cmdData = data, cmdDataEx = dataEx });
            Application.DoEvents();
        }

        void DoubleClick(TreeNode node)
        {
            // Raises the tree's NodeMouseDoubleClick with a left double click, which reaches the
            // handlers BuildTree attached.
            typeof(TreeView).GetMethod("OnNodeMouseDoubleClick", Any).Invoke(_tree, new object[] { new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 2, 0, 0) });
        }

        static DragDropEffects Drop(Control target, TreeNodeEx node)
        {
            // The drag data carries the tree node the same way a drag from the device tree does.
            DataObject data = new DataObject(new DragDropData { treeNode = node });
            // DragEnter starts with Effect None; the target's handler sets Move if it accepts the
            // node, and that value is returned after the drop.
            DragEventArgs enter = new DragEventArgs(data, 0, 0, 0, DragDropEffects.Move, DragDropEffects.None);
            typeof(Control).GetMethod("OnDragEnter", Any).Invoke(target, new object[] { enter });
            typeof(Control).GetMethod("OnDragDrop", Any).Invoke(target, new object[] { new DragEventArgs(data, 0, 0, 0, DragDropEffects.Move, DragDropEffects.Move) });
            return enter.Effect;
        }

        /// <summary>
        /// The pane's menu as a right click opens it.
        /// </summary>
        static ToolStripItemCollection Open(Player p)
        {
            // Raising Opening lets the menu's handler show, hide and check its items as a right
            // click would, without displaying the menu.
            typeof(ToolStripDropDown).GetMethod("OnOpening", Any).Invoke(p.ContextMenuStrip, new object[] { new System.ComponentModel.CancelEventArgs() });
            return p.ContextMenuStrip.Items;
        }

        static ToolStripMenuItem Menu(Player p, string item)
        {
            // Throws if no item has that name; the item is returned so callers can read its state
            // or its sub-menu.
            ToolStripMenuItem mi = (ToolStripMenuItem)Open(p)[item];
            mi.PerformClick();
            return mi;
        }

        void Press(string button)
        {
            // Find throws unless exactly one button of that name exists in the work control.
            Find<Button>(Client, button).PerformClick();
            Application.DoEvents();
        }

        void PressItem(string button, string item)
        {
            // The tool bar buttons are DotNetBar ButtonX controls; their drop-down entries are
            // ButtonItems, clicked through BaseItem.OnClick.
            ButtonItem bi = Find<ButtonX>(Client, button).SubItems.Cast<ButtonItem>().Single(i => i.Name == item);
            typeof(BaseItem).GetMethod("OnClick", Any).Invoke(bi, new object[] { EventArgs.Empty });
            Application.DoEvents();
        }

        /// <summary>
        /// Runs the modal window opened by click: each step handles it (fills it and presses OK).
        /// </summary>
        static void Dialog<T>(Action click, params Action<T>[] steps) where T : Form
        {
            Queue<Action<T>> queue = new Queue<Action<T>>(steps);
            using (System.Windows.Forms.Timer t = new System.Windows.Forms.Timer { Interval = 150 })
            {
                t.Tick += (s, e) =>
                {
                    T dlg = Application.OpenForms.OfType<T>().FirstOrDefault();
                    if (dlg == null)
                        return;
                    if (queue.Count == 0)
                        dlg.Close();
                    else
                        queue.Dequeue()(dlg);
                };
                t.Start();
                click();
            }
            // Fails when click never opened the window, since the steps would still be queued.
            Assert.Empty(queue);
        }

        /// <summary>
        /// Pumps messages every 10 ms until done holds, and fails after 15 s with the thing waited
        /// for in the message.
        /// </summary>
        static void Until(Func<bool> done, string what)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (!done())
            {
                Assert.True(sw.ElapsedMilliseconds < 15000, "timed out waiting for " + what);
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        [Fact]
        public void ChannelsAndDevicesOpenInTheGridAndCloseByMenuTimerOfflineAndFailure()
        {
            // Tree double-click: the first free pane.
            DoubleClick(Ch(_bus1, 0));
            // The double-click opens a real-time stream in the first free pane and gets a positive
            // play handle.
            Assert.Equal(PlayMode.RealVideo, Pane(0).CurMode);
            Assert.True(Pane(0).nPlayHandle > 0);
            // (A change of the device's state since may have written the pane's number after it.)
            Assert.StartsWith("1. [ 0kbps ] Bus 1:CH1", Title(Pane(0)));
            // A playing channel's node shows its pane number after the channel name: "CH1:1" means
            // channel 1 in pane 1.
            Assert.Equal("CH1:1", Ch(_bus1, 0).Text);
            Assert.Same(Pane(0), Ch(_bus1, 0).Player);

            // A channel dragged onto pane 4, a whole device from the tree menu from pane 2 on.
            Assert.Equal(DragDropEffects.Move, Drop(Pane(3), Ch(_bus1, 1)));
            Assert.Same(Ch(_bus1, 1), Pane(3).PlayingNode);
            // Selecting pane 2 first makes the device open from there: Bus 2's two channels fill
            // panes 2 and 3, and pane 4 is already busy.
            Pane(1).Select();
            Send(CmdType.CMD_TreeNode_DBClick, _bus2.TreeNodeOnline);
            // Each pane read as device ID and zero-based channel, in pane order.
            Assert.Equal(new[] { "10001-0", "10002-0", "10002-1", "10001-1" }, Grid.AllPlayers.Take(4).Select(p => p.PlayingNode.sDeviceID + "-" + p.nChannelID));
            // Four positive handles, all different: every pane has its own stream.
            Assert.Equal(4, Grid.AllPlayers.Take(4).Select(p => p.nPlayHandle).Distinct().Count(h => h > 0));

            // Closed from its menu; the device going offline closes its panes.
            Menu(Pane(3), "menuItemStop");
            Assert.Equal(PlayMode.None, Pane(3).CurMode);
            // A stopped channel's node loses its pane number again.
            Assert.Equal("CH2", Ch(_bus1, 1).Text);
            Send(CmdType.VideoOnDeviceOffline, "10002");
            // Only Bus 2 went offline, so pane 1 (Bus 1 channel 1) keeps playing while panes 2 and
            // 3 close.
            Assert.Equal(new[] { PlayMode.RealVideo, PlayMode.None, PlayMode.None, PlayMode.None }, Grid.AllPlayers.Take(4).Select(p => p.CurMode).ToArray());

            // The server refuses the stream: the pane closes and shows the message in red.
            Send(CmdType.VideoRequstFaild, "视频请求失败！错误码：0x84000002", Pane(0).nPlayHandle);
            Assert.Equal(PlayMode.None, Pane(0).CurMode);
            Assert.Equal("1. [ 0kbps ] 视频请求失败！错误码：0x84000002", Title(Pane(0)));
            Assert.Equal(System.Drawing.Color.Red, Find<Control>(Pane(0), "lblTitle").ForeColor);

            // Auto-close after the configured time, counted down on the pane.
            ConfigMng.FunConfig.RealVideoAutoClose = true;
            // Ten seconds: one tick leaves "9/10", and nine more reach zero and close the pane as
            // if the user had.
            ConfigMng.FunConfig.RealVideoTimeUp = 10;
            DoubleClick(Ch(_bus1, 2));
            // The channel's node records the pane it plays in; that pane is the one timed.
            Player timed = Ch(_bus1, 2).Player as Player;
            Call(timed, "_timerAutoCloseVideo_Tick", null, EventArgs.Empty);
            Assert.Equal("9/10", Find<Label>(timed, "lblCountInfo").Text);
            for (int i = 0; i < 9; i++)
                Call(timed, "_timerAutoCloseVideo_Tick", null, EventArgs.Empty);
            Assert.Equal(PlayMode.None, timed.CurMode);
            Assert.True(timed.bIsCloseByUser);

            // A whole device dragged onto pane 1 fills the panes from there; close all.
            ConfigMng.FunConfig.RealVideoAutoClose = false;
            Assert.Equal(DragDropEffects.Move, Drop(Pane(0), _bus1.TreeNodeOnline));
            // The drop on pane 1 puts channels 1 to 4 in panes 1 to 4, as their node texts show.
            Assert.Equal(new[] { "CH1:1", "CH2:2", "CH3:3", "CH4:4" }, _bus1.ListCH.Select(c => c.Node.Text));
            Menu(Pane(3), "menuItemCloseAll");
            Assert.Equal(0, Grid.PlayerWorkingCount);
            Assert.Empty(_boxes);
        }

        [Fact]
        public void SplitLayoutsFullScreenStretchAndTheSelectedPaneFollowsTheTree()
        {
            DoubleClick(Ch(_bus1, 0));
            DoubleClick(Ch(_bus1, 1));
            ComboBox split = Find<ComboBox>(Client, "cbVideoWindowNum");

            // 6 panes: one big pane and five; a double-click brings a pane into the big one.
            split.Text = "6";
            // The new count is applied to the grid and saved in the video settings at once.
            Assert.Equal(6, Grid.CurPlayerCount);
            Assert.Equal(6, ConfigMng.FunConfig.ModuleVideo.VideoWinCount);
            Assert.Equal(6, Grid.AllPlayers.Count(p => p.Visible));
            // In the 6-pane layout the big pane is about twice as wide as a small one, within 2
            // pixels of rounding.
            Assert.InRange(Pane(0).Width, Pane(1).Width * 2 - 2, Pane(1).Width * 2 + 2);
            Player second = Pane(1);
            // Double-clicking pane 2 swaps it into the big pane, and its channel's node now shows
            // pane number 1.
            typeof(Control).GetMethod("OnMouseDoubleClick", Any).Invoke(second, new object[] { new MouseEventArgs(MouseButtons.Left, 2, 5, 5, 0) });
            Assert.Same(second, Pane(0));
            Assert.Equal("CH2:1", Ch(_bus1, 1).Text);
            split.Text = "9";
            Assert.Equal(9, Grid.AllPlayers.Count(p => p.Visible));
            // In the 9-pane layout all visible panes share a single size.
            Assert.Single(Grid.AllPlayers.Where(p => p.Visible).Select(p => p.Size).Distinct());
            // Back to 4 panes with panes 5 and 6 playing too: all four play in the four panes.
            Drop(Pane(4), Ch(_bus2, 0));
            Drop(Pane(5), Ch(_bus2, 1));
            split.Text = "4";
            Assert.Equal(4, Grid.AllPlayers.Count(p => p.CurMode == PlayMode.RealVideo && p.Visible));
            // Going back to 4 gathers all four streams into the four visible panes, and no hidden
            // pane keeps one.
            Assert.Equal(4, Grid.AllPlayers.Count(p => p.CurMode != PlayMode.None));

            // Full screen through the main window, back with Esc.
            Control parent = Grid.Parent;
            Press("btnFullScreen");
            Assert.Equal(CmdType.WORKSPACE_MAXIMIZE, _requests.Last().cmdType);
            Assert.Same(_fullScreen, Grid.Parent);
            // Escape on a pane asks the main window to restore, which takes the grid out of the
            // full-screen window.
            typeof(Control).GetMethod("OnKeyDown", Any).Invoke(Pane(0), new object[] { new KeyEventArgs(Keys.Escape) });
            Assert.Equal(CmdType.WORKSPACE_RESTORE, _requests.Last().cmdType);
            Assert.Same(parent, Grid.Parent);
            Assert.True(parent.Visible);

            // Stretch toggles on the selected pane.
            Pane(0).Select();
            Press("btnStretchPlayer");
            // One press of the tool bar button leaves the selected pane's stretch menu item
            // unchecked.
            Assert.False(((ToolStripMenuItem)Open(Pane(0))["menuItemStretchView"]).Checked);

            // A click on a pane selects its channel in the tree (the PTZ panel works on it) and
            // tells the main window.
            Player first = (Player)Ch(_bus1, 0).Player;
            typeof(Control).GetMethod("OnMouseDown", Any).Invoke(first, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) });
            Assert.Same(Ch(_bus1, 0), _tree.SelectedNode);
            // The selection change is sent to the main window with the pane itself as the data.
            Assert.Same(first, _requests.Last(r => r.cmdType == CmdType.PLAYER_SELECTED_CHANGED).cmdData);
            Assert.Empty(_boxes);
        }

        [Fact]
        public void CaptureRecordSoundFlowAndPlayLogOfTheSelectedPane()
        {
            DoubleClick(Ch(_bus1, 0));
            Player p = Pane(0);

            // Local snapshot: the stand-in writes the device's picture to the picture folder.
            PressItem("btnSnap", "btniSnapLocal");
            // The local snapshot of channel 1 goes to the device's folder under the picture
            // folder, named from 1_; exactly one must exist.
            string picture = Directory.GetFiles(Path.Combine(Dir, "MVS_PictureSnap", "10001"), "1_*.jpg").Single();
            // The folder of expected pictures comes from MVS_STUB_DATA, or from the relative path
            // when that variable is unset.
            string data = Environment.GetEnvironmentVariable("MVS_STUB_DATA") ?? "stubs/data";
            Assert.Equal(File.ReadAllBytes(Path.Combine(data, "files", "10001_CH1_20240506_080005.jpg")), File.ReadAllBytes(picture));
            // The runtime message the module sends after the snapshot ends with the picture's file
            // name.
            Assert.EndsWith(Path.GetFileName(picture), (string)_requests.Last(r => r.cmdType == CmdType.APPLICATION_ADD_RUNTIME_INFO).cmdData);
            // On the device: the picture arrives later.
            PressItem("btnSnap", "btniSnapDev");
            // The device's snapshot arrives later, so the folder is polled until a second picture
            // is there.
            Until(() => Directory.GetFiles(Path.Combine(Dir, "MVS_PictureSnap", "10001"), "1_*.jpg").Length == 2, "the device's picture");

            // Local record.
            Press("btnRecord");
            Assert.True(p.bIsRecording);
            Assert.Equal("停止录像", Find<Button>(Client, "btnRecord").Text);
            // The record file is created as soon as recording starts, named from the device ID and
            // channel.
            string record = Directory.GetFiles(Path.Combine(Dir, "MVS_LocalRecord", "10001"), "10001_CH1_*.asf").Single();
            Press("btnRecord");
            Assert.False(p.bIsRecording);
            Assert.Equal("开始录像", Find<Button>(Client, "btnRecord").Text);
            Assert.True(File.Exists(record));

            // Sound on and off.
            Press("btnOpenSound");
            Assert.True(p.bIsSoundOpen);
            Assert.Equal("关闭声音", Find<Button>(Client, "btnOpenSound").Text);
            Press("btnOpenSound");
            Assert.False(p.bIsSoundOpen);

            // The stream's flow as the main window reports it; the play log.
            Send(CmdType.VideoOnFluxCount, p.nPlayHandle, 512);
            Assert.StartsWith("1. [ 512kbps ] Bus 1:CH1", Title(p));
            Find<Button>(p, "btnShowPlayLog").PerformClick();
            Assert.True(Find<RichTextBox>(p, "rtxbPlayLog").Visible);
            Assert.Contains("播放实时视频：设备10001通道1", Find<RichTextBox>(p, "rtxbPlayLog").Text);
            Assert.Empty(_boxes);
        }

        [Fact]
        public void LoopListsAreEditedSavedAndEachViewIsShownForTheListsTime()
        {
            // Loaded from the emptied test folder, so the new list below becomes the first and
            // only one.
            PlayListMng.LoadPlayList();
            Press("btnLoopPlay");
            FrmLoopPlay loop = Application.OpenForms.OfType<FrmLoopPlay>().Single();
            ListView lists = Find<ListView>(loop, "lvPlayList"), items = Find<ListView>(loop, "lvListContent");
            ContextMenuStrip listMenu = lists.ContextMenuStrip;

            // A new list of 12 s per view, with channel 1 of Bus 2 dragged in.
            Dialog<FrmPlayListEdit>(() => listMenu.Items["menuiNewList"].PerformClick(), dlg =>
            {
                Find<TextBox>(dlg, "txtListName").Text = "Gate";
                Find<NumericUpDown>(dlg, "numInterval").Value = 12;
                Find<Button>(dlg, "btnOK").PerformClick();
            });
            // Items dropped into the content list go to the selected list.
            lists.Items[0].Selected = true;
            Drop(items, Ch(_bus2, 0));
            // Renamed, with presets: channel 2 then gets its presets in the item window.
            Dialog<FrmPlayListEdit>(() => listMenu.Items["menuiPlayListSetting"].PerformClick(), dlg =>
            {
                Find<TextBox>(dlg, "txtListName").Text = "Gate B";
                // Turning view positions on makes each later drop open the item window, where the
                // presets are entered.
                Find<CheckBox>(dlg, "chkViewPosEnable").Checked = true;
                Find<Button>(dlg, "btnOK").PerformClick();
            });
            Dialog<FrmPlayListItemEdit>(() => Drop(items, Ch(_bus2, 1)), dlg =>
            {
                Find<TextBox>(dlg, "txtViewPos").Text = "1 3";
                Find<Button>(dlg, "btnOK").PerformClick();
            });
            // Row columns: number, name, seconds per view, and the view-position setting's text.
            Assert.Equal(new[] { "1", "Gate B", "12", "启用" }, lists.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text));
            // The second item: row 2, Bus 2, 10002, channel 2, then the presets " 1 3" with a
            // leading space.
            Assert.Equal(new[] { "2", "Bus 2", "10002", "2", " 1 3" }, items.Items[1].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text));
            // Every edit is written at once to RealPlayList.xml in the test folder; one list with
            // both items is expected there.
            CPlayList saved = ObjectXMLSerializer<AllPlayList>.Load(Path.Combine(Dir, "RealPlayList.xml")).Items.Single();
            Assert.Equal(new object[] { "Gate B", 12, true, 2 }, new object[] { saved.ListName, saved.Interval, saved.ViewPosEnable, saved.Items.Count });
            Assert.Equal(new[] { 1, 3 }, saved.Items[1].ViewPos);
            loop.Close();

            // Run from the pane's menu; the timer's seconds are ticked here.
            ToolStripMenuItem start = Menu(Pane(3), "menuiLoopPlay");
            // The pane menu's loop entry is shown because loop play is enabled in the constructor;
            // its sub-items are numbered list names.
            Assert.True(start.Available);
            start.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "1.Gate B").PerformClick();
            Player p = Pane(3);
            Assert.Equal(PlayMode.RealLoopPlay, p.CurMode);
            // Each call stands for one second of the loop timer.
            Action tick = () => Call(p, "loopPlayTimer_Tick", null, EventArgs.Empty);
            // The first second shows the first view, Bus 2 channel 1.
            tick();
            Assert.EndsWith("轮巡中...（10002-CH1）", Title(p));
            for (int i = 2; i <= 8; i++)
                tick();
            // Through second 8 the next view has no stream yet.
            Assert.Equal(0, p.LoopPlayList.Items[1].PlayHandle);
            // The next view is opened the list's preview time (3 s) before it shows, after 12 s.
            tick();
            Assert.True(p.LoopPlayList.Items[1].PlayHandle > 0);
            for (int i = 10; i <= 12; i++)
                tick();
            // Until second 12 the first view still shows, and second 13 switches to channel 2.
            Assert.EndsWith("（10002-CH1）", Title(p));
            tick();
            Assert.EndsWith("轮巡中...（10002-CH2）", Title(p));
            // With a preview time as long as the view nothing is opened ahead: the view and its
            // stream stay.
            p.LoopPlayList.PrevViewTime = 12;
            p.StartLoopPlay();
            for (int i = 1; i <= 13; i++)
                tick();
            Assert.EndsWith("（10002-CH1）", Title(p));
            Assert.NotEqual(0, (int)typeof(Player).GetField("loopPlayHandleA", Any).GetValue(p));
            // A list with no usable device stops at its preview time.
            p.LoopPlayList = new CPlayList { ListName = "None", Items = { new PlayListItem { DevID = "99999" } } };
            p.StartLoopPlay();
            // At most 10 ticks; the loop must leave RealLoopPlay within them.
            for (int i = 0; i < 10 && p.CurMode == PlayMode.RealLoopPlay; i++)
                tick();
            Assert.Equal(PlayMode.None, p.CurMode);

            // Clicking the loop entry again stops looping, leaving the title with just the pane
            // number and rate.
            Menu(p, "menuiLoopPlay");
            Assert.Equal(PlayMode.None, p.CurMode);
            Assert.Equal("4. [ 0kbps ] ", Title(p));
            // A disposed pane stops its loop timer.
            Player gone = new Player { LoopPlayList = p.LoopPlayList };
            gone.StartLoopPlay();
            gone.Dispose();
            Assert.False(((System.Windows.Forms.Timer)typeof(Player).GetField("loopPlayTimer", Any).GetValue(gone)).Enabled);
            // A deleted list takes no more channels.
            Press("btnLoopPlay");
            loop = Application.OpenForms.OfType<FrmLoopPlay>().Single();
            lists = Find<ListView>(loop, "lvPlayList");
            lists.Items[0].Selected = true;
            lists.ContextMenuStrip.Items["menuiDelList"].PerformClick();
            // Done by hand rather than through Drop, so only DragEnter runs and the refusal is
            // read from Effect.
            DragEventArgs enter = new DragEventArgs(new DataObject(new DragDropData { treeNode = Ch(_bus2, 0) }), 0, 0, 0, DragDropEffects.Move, DragDropEffects.None);
            typeof(Control).GetMethod("OnDragEnter", Any).Invoke(Find<ListView>(loop, "lvListContent"), new object[] { enter });
            Assert.Equal(DragDropEffects.None, enter.Effect);
            loop.Close();
            Assert.Empty(_boxes);
        }

        [Fact]
        public void SideMapLocatesFlashesHidesAndShowsAndLoadsALine()
        {
            // Exactly one map control sits in the work control, and one map engine control inside
            // it.
            UCEMap map = All<UCEMap>(Client).Single();
            AxMap ax = All<AxMap>(map).Single();
            Assert.Equal(EMap.MapType.TeltaTro, map.MapType);
            Func<Feature> marker = () =>
            {
                Features all = ax.Layers.Item("MVS_GPSDataLayer").AllFeatures();
                // The engine's collections are 1-based, hence the range from 1; the marker is the
                // feature keyed by the device name.
                return Enumerable.Range(1, all.Count).Select(i => all.Item(i)).FirstOrDefault(f => f.KeyValue == "Bus 1");
            };

            // Located from the position list; flashing on an alarm that asks for it.
            Send(CmdType.MapCenterDevPos, _bus1, true);
            Assert.True(map.DevContain("10001"));
            Assert.Equal(113.95, marker().CenterX, 6);
            // The alarm's action asks for a map flash, so the marker's symbol changes; it is
            // polled because the flash runs on its own timing.
            Send(CmdType.AlarmWink, _bus1, new AlarmInfo { Device = _bus1, AlarmAction = new AlarmCfgItem { bMapWink = true } });
            Until(() => marker().Style.SymbolBitmapName == "AlarmCar.BMP", "the flash");
            // The alarm of this device cleared: no flash, off the map; all alarms cleared: map empty.
            Send(CmdType.StopDevMapWink, _bus1);
            Assert.False(map.DevContain("10001"));
            Assert.Null(marker());
            Send(CmdType.MapCenterDevPos, _bus1, true);
            Send(CmdType.StopMapWink, null);
            Assert.False(map.DevContain("10001"));

            // Hide and show.
            Control pnlMap = All<ExpandableSplitter>(Client).Single().ExpandableControl;
            Press("btnHideGpsMap");
            Assert.False(pnlMap.Visible);
            Press("btnHideGpsMap");
            Assert.True(pnlMap.Visible);

            // A line file chosen in the file window.
            string file = Path.Combine(Dir, "line.xml");
            Line line = new Line { Type = LineType.Line, OriginalGPSData = true };
            // Two points 0.01 degrees apart in longitude and latitude make a line with one
            // segment.
            line.Items = new List<Common.LatLng> { new Common.LatLng { Lng = 113.95, Lat = 22.54 }, new Common.LatLng { Lng = 113.96, Lat = 22.55 } };
            ObjectXMLSerializer<Line>.Save(line, file);
            // Like Dialog, but the file window is matched by its class name; the timer stops at
            // the first find, types the path into the editable combo box and presses Open.
            Action<Action> choose = press =>
            {
                using (System.Windows.Forms.Timer t = new System.Windows.Forms.Timer { Interval = 150 })
                {
                    t.Tick += (s, e) =>
                    {
                        Form dlg = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "DialogForm");
                        if (dlg == null)
                            return;
                        t.Stop();
                        All<ComboBox>(dlg).Single(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
                        All<Button>(dlg).Single(b => b.Text == "Open").PerformClick();
                    };
                    t.Start();
                    press();
                }
            };
            choose(() => Press("btnLoadLine"));
            // Counts the line features on the GPS layer, again over 1-based indexes.
            Func<int> lines = () =>
            {
                Features all = ax.Layers.Item("MVS_GPSDataLayer").AllFeatures();
                return Enumerable.Range(1, all.Count).Count(i => all.Item(i).Type == (short)FeatureTypeConstants.miFeatureTypeLine);
            };
            Assert.True(lines() > 0);
            // The map's own button: the same file twice is drawn once, and clearing takes it off.
            map.LineClear();
            Assert.Equal(0, lines());
            // A second file name is used, so the map's own add-line button loads a file it has not
            // drawn before.
            file = Path.Combine(Dir, "line2.xml");
            ObjectXMLSerializer<Line>.Save(line, file);
            choose(() => Call(map, "btniAddLine_Click", null, EventArgs.Empty));
            int once = lines();
            choose(() => Call(map, "btniAddLine_Click", null, EventArgs.Empty));
            // Loading the same file a second time adds no more lines.
            Assert.Equal(once, lines());
            map.LineClear();
            Assert.Equal(0, lines());
            Assert.Empty(_boxes);
        }
    }

    /// <summary>
    /// The live video across a logout and the next login, in the program as it joins itself.
    /// </summary>
    [Collection("Map tests")]
    public class VideoLoginTests : IDisposable
    {
        static readonly string Dir = Path.Combine(Program.Tmp, "video_login");
        /// <summary>
        /// The config file paths in use before the test, put back by Dispose.
        /// </summary>
        readonly string[] _oldCfg = { ConfigMng.FunConfigFile, ConfigMng.FacConfigFile };
        readonly Program _program;

        public VideoLoginTests()
        {
            Directory.CreateDirectory(Dir);
            // The settings are read from files in the test folder and reloaded before the program
            // is built.
            ConfigMng.FunConfigFile = Path.Combine(Dir, "SystemConfig.xml");
            ConfigMng.FacConfigFile = Path.Combine(Dir, "FactoryConfig.xml");
            ConfigMng.Reload();
            CommonHelper.UserConfigDir = Dir;
            _program = new Program();
        }

        public void Dispose()
        {
            _program.Dispose();
            ConfigMng.FunConfigFile = _oldCfg[0];
            ConfigMng.FacConfigFile = _oldCfg[1];
            ConfigMng.Reload();
        }

        [Fact]
        public void OpenChannelsAreKeptAtLogoutAndOpenedAgainAtTheNextLogin()
        {
            // The program opens the video module as its main window does; the test reads its grid
            // of panes.
            PlayerContainer grid = ((ClientCtrl)_program.Open<VideoEntry>(ModuleType.mtVideo).WorkControl).plrContainer;
            // With this on, a logout keeps the open channels in the user config.
            UserConfig.Config.LastLiveVideo.Enable = true;
            // The device's node in its group, whose child nodes are its channels.
            TreeNode bus = DeviceManage.DictAllDev["10001"].TreeNodeGroup[0];
            foreach (int ch in new[] { 0, 1 })
                typeof(TreeView).GetMethod("OnNodeMouseDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(_program.Tree, new object[] { new TreeNodeMouseClickEventArgs(bus.Nodes[ch], MouseButtons.Left, 2, 0, 0) });
            Program.Until(() => grid.PlayerWorkingCount == 2, "the channels");
            // Each pane as device ID and the playing node's index, for example "10001:0".
            Func<string[]> panes = () => new[] { 0, 1 }.Select(i => grid.GetPlayer(i).PlayingNode).Select(n => ((ChannelInfo)n.RelevantObj).Device.ID + ":" + n.Index).ToArray();
            Assert.Equal(new[] { "10001:0", "10001:1" }, panes());

            // The start menu's login button logs out: the video keeps its channels.
            MethodInfo button = typeof(MainForm).GetMethod("buttonLogin_Click", BindingFlags.Instance | BindingFlags.NonPublic);
            button.Invoke(_program.Main, new object[] { null, EventArgs.Empty });
            Assert.Equal(0, grid.PlayerWorkingCount);
            LiveVideoItem kept = UserConfig.LoadConfig(UserConfig.ConfigFile).LastLiveVideo.Items.Single();
            // Channels 0 and 1 of device 10001 are kept as one item with the string "12".
            Assert.Equal(new[] { "10001", "12" }, new[] { kept.DevID, kept.CHs });

            // It logs in again through the login dialog; the device list comes, the main window
            // opens the kept channels again, in their panes.
            using (System.Windows.Forms.Timer t = new System.Windows.Forms.Timer { Interval = 100 })
            {
                t.Tick += (s, e) =>
                {
                    Form login = Application.OpenForms.OfType<Framework.View.FormLogin>().FirstOrDefault();
                    if (login == null || !Find<Control>(login, "buttonLogin").Enabled)
                        return;
                    foreach (string[] f in new[] { new[] { "cbAddress", "127.0.0.1" }, new[] { "textBoxServerPort", "6000" }, new[] { "textBoxUserName", "admin" }, new[] { "textBoxPassword", "admin" } })
                        Find<Control>(login, f[0]).Text = f[1];
                    Find<Button>(login, "buttonLogin").PerformClick();
                };
                t.Start();
                button.Invoke(_program.Main, new object[] { null, EventArgs.Empty });
            }
            // After the new login the device list arrives and the kept channels open again, in the
            // same panes as before.
            Program.Until(() => grid.PlayerWorkingCount == 2, "the channels opened again");
            Assert.Equal(new[] { "10001:0", "10001:1" }, panes());
        }
    }
}
