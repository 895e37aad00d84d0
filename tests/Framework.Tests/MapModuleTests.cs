/*
 * Runs the map module the way the main window does. The constructor writes the map, layout and
 * video settings and logs into the server on port 6000. It registers a MainWindow with
 * EventInspector, activates the MapEntry and shows its work control next to a device tree. Each
 * test builds vehicles with Car and sends commands through Send. It then checks the markers on the
 * GPS layer, the players showing live video, or the requests the module published. Dispose
 * reverses the setup, drops the device IDs the tests reuse, and fails the test if any message box
 * appeared.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using AxMapXLib;
using Common;
using Common.Data;
using Common.Localizable;
using Common.SysConfig;
using Common.View;
using Communicate;
using Core;
using Map;
using Map.View;
using MapXLib;
using Point = System.Drawing.Point;
using PlayMode = Video.View.PlayMode;
using PlayerLayoutStyle = Video.View.PlayerLayoutStyle;
using Xunit;
using static Framework.Tests.Ui;

namespace Framework.Tests
{
    /// <summary>
    /// The map module as the main window runs it: the entry active, its work control in a window,
    /// the main window's commands published to it and its requests recorded; the map is the MapX
    /// engine on the shipped map file, the video goes through the server stand-in.
    /// </summary>
    [Collection("Map tests")]
    public class MapModuleTests : IDisposable
    {
        /// <summary>
        /// Order is raised without a null check, so Send throws NullReferenceException unless
        /// something subscribed to the MainForm-to-module topic. The constructor registers this
        /// object before creating the entry so that a subscription can exist.
        /// </summary>
        public class MainWindow
        {
            /// <summary>
            /// Every command the module published to the main window, in arrival order. Tests read
            /// the single request of one type or the last one after an action.
            /// </summary>
            public readonly List<CmdEventArgs> Requests = new List<CmdEventArgs>();

            [EventPublication("Topic:@MainForm2Module")]
            public event EventHandler Order;

            public void Send(CmdEventArgs cmd)
            {
                Order(this, cmd);
            }

            /// <summary>
            /// Tests assert on Requests right after the triggering call. That depends on this
            /// subscription running inside the publishing call rather than later on another thread.
            /// </summary>
            [EventSubscription("Topic:@Module2MainForm", ThreadOption.Publisher)]
            public void ModuleCmdExecute(object sender, EventArgs e)
            {
                // The cast assumes the module publishes CmdEventArgs on this topic. Any other
                // EventArgs would throw here.
                Requests.Add((CmdEventArgs)e);
            }
        }

        readonly DataTransceiver _server;
        readonly MainWindow _main = new MainWindow();
        readonly MapEntry _entry;
        readonly Form _form = new Form();
        readonly TreeView _tree = new TreeView();
        /// <summary>
        /// Created by Ui.Boxes with 200 and the closing callback below. Dispose disposes it after
        /// the form.
        /// </summary>
        readonly System.Windows.Forms.Timer _boxCloser;
        /// <summary>
        /// Text of the last message box the timer closed. It stays null while no box has appeared,
        /// and Dispose asserts that.
        /// </summary>
        string _box;

        public MapModuleTests()
        {
            // The program folder is the test assembly's folder. The language tables loaded next
            // and the shipped map file are found below it.
            string dir = Path.GetDirectoryName(typeof(MapModuleTests).Assembly.Location);
            ConstDefine.AppPath = dir;
            LangMng.LoadLangXml("zh-CN");
            LangMng.LoadDictStrTableMsg("zh-CN");
            // The tester's choice on the settings page: the MapX engine on the shipped map file.
            ConfigMng.FunConfig.TeltaTro.MapDataFile = Path.Combine(dir, "Resources", "map", "mapx", "map.gst");
            ConfigMng.FunConfig.ModuleMap.MapType = EMap.MapType.ESRI.ToString();
            // The starting view is 113.9, 22.5 at zoom 5000. Car places vehicles at or near this
            // point, so their markers start on screen.
            ConfigMng.FunConfig.ModuleMap.Lng = 113.9;
            ConfigMng.FunConfig.ModuleMap.Lat = 22.5;
            ConfigMng.FunConfig.ModuleMap.ZoomTeltaTro = 5000;
            // "R" docks the video panel to the right. TheVideoPanelMovesBelowOrBesideTheMap starts
            // from this value and toggles it to "B" and back.
            ConfigMng.FacConfig.FormLayoutCfg.Map.VideoWinLayout = "R";
            AppConfig.ConfigMng.FunConfig.GPS = AppConfig.ConfigMng.FunConfig.RealVideo = true;
            AppConfig.ConfigMng.FunConfig.MapType.TeltaTro = true;
            DataTransceiver.SetProtocal(0);
            _server = new DataTransceiver(5000, false, 0, false, 0, 0, 0);
            // level and handle are outputs of Login that the tests never read.
            int level = 0, handle = 0;
            // A non-zero result fails the constructor, so every test fails before the module
            // exists.
            Assert.Equal(0, _server.Login("127.0.0.1", 6000, "admin", "admin", ref level, ref handle));
            ConstDefine.DataTransceiver = _server;
            // CheckedDevices is static. The alarm test adds to it, so it is emptied before each
            // test.
            ConstDefine.CheckedDevices.Clear();

            EventInspector.Register(_main);
            _entry = new MapEntry(_server);
            // Active runs before the work control is placed in the form, and Actived runs after
            // the form is shown. LeavingThePageKeepsItsVideoAndQuitSavesTheView repeats the same
            // pair after DisActive.
            _entry.Active();
            _form.Size = new Size(1000, 700);
            _tree.Dock = DockStyle.Left;
            _form.Controls.Add(_entry.WorkControl);
            _form.Controls.Add(_tree);
            _form.Show();
            _entry.Actived();
            // Any message box raised during a test is closed automatically and its text kept in
            // _box, so a modal box cannot block the test.
            _boxCloser = Ui.Boxes(200, (f, text) =>
            {
                _box = text;
                f.Close();
            });
        }

        public void Dispose()
        {
            EventInspector.Unregister(_main);
            // Quit writes the map type and centre back into ConfigMng, as the last test shows. The
            // constructor sets them again for the next test.
            _entry.Quit();
            _form.Dispose();
            _boxCloser.Dispose();
            _server.Disconnect();
            DataTransceiver.Release();
            // DictAllDev is static, so the numeric IDs the tests use are removed here. Other IDs
            // stay, and Car's indexer assignment replaces an entry with the same ID next time.
            DeviceManage.DictAllDev.Remove("10001");
            DeviceManage.DictAllDev.Remove("10002");
            // Runs after all cleanup, so a test that opened a message box fails with the box's
            // text without leaking the form or connection.
            Assert.Null(_box);
        }

        ClientCtrl Client { get { return (ClientCtrl)_entry.WorkControl; } }

        UCEMap MapCtrl { get { return Find<UCEMap>(Client); } }

        T Named<T>(string name) where T : Control
        {
            // Single throws if the name is missing or occurs more than once, so a renamed or
            // duplicated control fails the test at once.
            return (T)Client.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// A vehicle online in the tree, with its channel nodes.
        /// </summary>
        Device Car(string id, double lng, double lat, int channels)
        {
            Device d = new Device { ID = id, Name = "car " + id };
            d.DeviceState = DeviceState.online_normal;
            d.GrpPath.Add("group");
            d.GPSInfo.Lng = lng.ToString();
            d.GPSInfo.Lat = lat.ToString();
            d.GPSInfo.Direction = "90";
            d.GPSInfo.EffectLng = d.GPSInfo.EffectLat = true;
            // RelevantObj links the tree node back to its device, the same way each channel node
            // is linked to its ChannelInfo.
            d.TreeNodeOnline = new DeviceTreeNode(d.Name) { RelevantObj = d };
            // Channel IDs are 0-based and labels are 1-based. With channels = 2 this adds CH1 for
            // ID 0 and CH2 for ID 1.
            for (int i = 0; i < channels; i++)
            {
                ChannelInfo ch = new ChannelInfo { ID = i, Device = d };
                d.ListCH.Add(ch);
                d.TreeNodeOnline.Nodes.Add(new ChannelTreeNode("CH" + (i + 1)) { RelevantObj = ch });
            }
            _tree.Nodes.Add(d.TreeNodeOnline);
            // The module can then look the device up by ID, as the info-window test does with
            // "10002".
            DeviceManage.DictAllDev[id] = d;
            return d;
        }

        void Send(CmdType type, object data, object dataEx = null)
        {
            _main.Send(new CmdEventArgs { cmdType = type, cmdData = data, cmdDataEx = dataEx });
        }

        Feature Marker(string label)
        {
            // MapX collections are indexed from 1. A marker is matched by its symbol type and by
            // KeyValue, which holds the device name, so Marker("car T1") finds device T1. Null
            // means no such marker.
            Features all = Find<AxMap>(MapCtrl).Layers.Item("MVS_GPSDataLayer").AllFeatures();
            for (int i = 1; i <= all.Count; i++)
            {
                if (all.Item(i).Type == (short)FeatureTypeConstants.miFeatureTypeSymbol && all.Item(i).KeyValue == label)
                    return all.Item(i);
            }
            return null;
        }

        List<ChannelTreeNode> Playing()
        {
            // Players are listed in container order, and a node playing in two players appears
            // twice. That is why one test counts Distinct nodes.
            return Client.playerContainer1.AllPlayers.Where(p => p.CurMode == PlayMode.RealVideo).Select(p => p.PlayingNode).ToList();
        }


        [Fact]
        public void CheckedVehiclesAreShownAndFollowTheirGps()
        {
            Assert.Equal(EMap.MapType.TeltaTro, MapCtrl.MapType);
            Device car = Car("T1", 113.90, 22.50, 1);
            // The extra argument false goes in cmdDataEx.
            Send(CmdType.Cmd_AddDeviceToMap, car, false);
            Feature marker = Marker("car T1");
            Assert.Equal(113.90, marker.CenterX, 6);

            car.GPSInfo.Lng = "113.91";
            car.GPSInfo.Lat = "22.51";
            // The GPS change is picked up later, not when the strings are set, so the test waits
            // for the marker before checking both coordinates.
            Program.Until(() => Math.Abs(marker.CenterX - 113.91) < 1e-6, "the marker at the new position");
            Assert.Equal(113.91, marker.CenterX, 6);
            Assert.Equal(22.51, marker.CenterY, 6);

            Send(CmdType.Cmd_RemoveDeviceFromMap, car);
            Assert.Null(Marker("car T1"));
            Assert.Empty(MapCtrl.DevsOnMap);
        }

        [Fact]
        public void AnAlarmFlashesItsVehicleAndLocksThePlayersUntilCleared()
        {
            Device alarmed = Car("T2", 113.90, 22.50, 1);
            Device checkedCar = Car("T3", 113.92, 22.50, 1);
            // The checked vehicle is already on the map before its alarm, but the alarmed one is
            // not. The alarm alone brings T2 onto the map.
            ConstDefine.CheckedDevices.Add(checkedCar);
            Send(CmdType.Cmd_AddDeviceToMap, checkedCar, false);
            Send(CmdType.AlarmWink, alarmed);
            Send(CmdType.AlarmWink, checkedCar);
            Program.Until(() => Marker("car T2")?.Style.SymbolBitmapName == "AlarmCar.BMP", "the flashing");
            Assert.Equal("AlarmCar.BMP", Marker("car T2").Style.SymbolBitmapName);
            // The players stay disabled for as long as any alarm is active.
            Assert.False(Client.playerContainer1.Enabled);

            // One cleared: the vehicle the alarm brought leaves the map, the lock stays.
            Send(CmdType.StopDevMapWink, alarmed);
            Assert.Null(Marker("car T2"));
            Assert.False(Client.playerContainer1.Enabled);

            // All cleared: the checked vehicle stays, without flashing.
            Send(CmdType.StopMapWink, new Dictionary<string, Device> { { checkedCar.ID, checkedCar } });
            Assert.Equal("Normal.BMP", Marker("car T3").Style.SymbolBitmapName);
            Assert.True(Client.playerContainer1.Enabled);
            Assert.False(Client.bIsAlarmTacticExe);
        }

        [Fact]
        public void LogoutClearsTheVehiclesAndClosesTheVideo()
        {
            Device car = Car("10001", 113.90, 22.50, 1);
            Send(CmdType.Cmd_AddDeviceToMap, car, false);
            // A double-click on a channel node starts that channel's live video.
            Send(CmdType.CMD_TreeNode_DBClick, car.TreeNodeOnline.Nodes[0]);
            Assert.Single(Playing());

            Send(CmdType.LogoutSuccess, null);
            Assert.Empty(Playing());
            Assert.Empty(MapCtrl.DevsOnMap);
            Assert.Null(Marker("car 10001"));
        }

        [Fact]
        public void ChannelsPlayFromTheTreeTheMarkerTipAndTheInfoWindow()
        {
            Device car = Car("10002", 113.90, 22.50, 2);
            Send(CmdType.CMD_TreeNode_DBClick, car.TreeNodeOnline.Nodes[1]);
            Assert.Equal(new[] { car.TreeNodeOnline.Nodes[1] }, Playing());
            // A double-click on the device node plays all its channels, giving two distinct nodes
            // for two channels.
            Send(CmdType.CMD_TreeNode_DBClick, car.TreeNodeOnline);
            Assert.Equal(2, Playing().Distinct().Count());
            // Stops both players so the info-window check below sees only the channel it opens.
            Client.playerContainer1.StopAll();

            // A click on the vehicle asks the main window for its tip (whose links send
            // CMD_TreeNode_DBClick), placed at the mouse.
            Send(CmdType.MapCenterDevPos, car, true);
            AxMap ax = Find<AxMap>(MapCtrl);
            double lng = 113.90, lat = 22.50;
            float x = 0, y = 0;
            ax.ConvertCoord(ref x, ref y, ref lng, ref lat, (short)ConversionConstants.miMapToScreen);
            // OnMouseDown is protected, so it is invoked through reflection with the pixel point
            // converted from the vehicle's map coordinates.
            typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(ax, new object[] { new MouseEventArgs(MouseButtons.Left, 1, (int)x, (int)y, 0) });
            // ToList copies OpenForms first, because closing a form while enumerating the live
            // collection would throw.
            foreach (EMap.FrmInfoWin info in Application.OpenForms.OfType<EMap.FrmInfoWin>().ToList())
                info.Close();
            CmdEventArgs tip = _main.Requests.Single(r => r.cmdType == CmdType.MAP_SHOW_REPLAY_TOOLTIP);
            Assert.Equal("10002", ((MarkerClickEventArg)tip.cmdData).sTrackID);
            Assert.IsType<Point>(tip.cmdDataEx);
            Assert.Same(MapCtrl, tip.cmdDataReserve);

            // A channel button of the web maps' info window (device, 0-based channel).
            typeof(UCEMap).GetMethod("map_MapUserDefineEvent", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(MapCtrl, new object[] { "OpenVideo", "10002", "0" });
            Assert.Equal(new[] { car.TreeNodeOnline.Nodes[0] }, Playing());
        }

        [Fact]
        public void TheVideoPanelMovesBelowOrBesideTheMap()
        {
            Panel video = Named<Panel>("pnlVideo");
            Assert.Equal(DockStyle.Right, video.Dock);
            Assert.Equal(PlayerLayoutStyle.Mode_OneLineVert, Client.playerContainer1.PlayerLayoutMode);

            Button position = Named<Button>("btnVideoWinPosition");
            position.PerformClick();
            Assert.Equal("B", ConfigMng.FacConfig.FormLayoutCfg.Map.VideoWinLayout);
            Assert.Equal(DockStyle.Bottom, video.Dock);
            // The panel takes a third of the client height: with a client 690 pixels high it is
            // 230 pixels tall.
            Assert.Equal(Client.Height / 3, video.Height);
            // The map keeps the rest above the splitter.
            Assert.InRange(MapCtrl.Parent.Height, Client.Height / 2, Client.Height);
            Assert.Equal(PlayerLayoutStyle.Mode_OneLineHor, Client.playerContainer1.PlayerLayoutMode);
            Assert.Equal("横", position.Text);

            position.PerformClick();
            Assert.Equal("R", ConfigMng.FacConfig.FormLayoutCfg.Map.VideoWinLayout);
            Assert.Equal(DockStyle.Right, video.Dock);
            Assert.Equal("竖", position.Text);
        }

        [Fact]
        public void TheMapFloatsInItsOwnWindowAndComesBack()
        {
            UCEMap map = MapCtrl;
            Control pnlMap = map.Parent;
            int width = pnlMap.Width;
            Named<Button>("btnMapFloat").PerformClick();
            FormFloat floating = Assert.IsType<FormFloat>(map.FindForm());
            Assert.True(Client.bMapFloat);
            Assert.Equal(PlayerLayoutStyle.Mode_MultileLine, Client.playerContainer1.PlayerLayoutMode);
            // Floating the map asks the main window to remove its tip over the map.
            Assert.Equal(CmdType.APP_REMOVE_MAP_TOOLTIP, _main.Requests.Last().cmdType);

            // The main window's tip over the map moves with it.
            floating.Location = new Point(floating.Location.X + 30, floating.Location.Y - 10);
            CmdEventArgs move = _main.Requests.Last();
            Assert.Equal(CmdType.APP_SET_MAPTOOLTIP_LOCATION, move.cmdType);
            Assert.Equal(new Point(30, -10), move.cmdData);

            floating.Close();
            Assert.Same(pnlMap, map.Parent);
            Assert.False(Client.bMapFloat);
            // The map returns to its original panel with the panel's original width.
            Assert.Equal(width, pnlMap.Width);
            Assert.Equal(PlayerLayoutStyle.Mode_OneLineVert, Client.playerContainer1.PlayerLayoutMode);
            Assert.Equal(CmdType.APP_REMOVE_MAP_TOOLTIP, _main.Requests.Last().cmdType);
        }

        [Fact]
        public void LeavingThePageKeepsItsVideoAndQuitSavesTheView()
        {
            Device car = Car("10001", 113.90, 22.50, 1);
            Send(CmdType.CMD_TreeNode_DBClick, car.TreeNodeOnline.Nodes[0]);
            // Leaving the page stops the players, and coming back plays the same channel again.
            _entry.DisActive();
            Assert.Empty(Playing());
            _entry.Active();
            _entry.Actived();
            Assert.Equal(new[] { car.TreeNodeOnline.Nodes[0] }, Playing());

            MapCtrl.MapSetCenter(114.0, 22.6);
            _entry.Quit();
            Assert.Equal("TeltaTro", ConfigMng.FunConfig.ModuleMap.MapType);
            Assert.Equal(114.0, ConfigMng.FunConfig.ModuleMap.Lng, 6);
            Assert.Equal(22.6, ConfigMng.FunConfig.ModuleMap.Lat, 6);
        }
    }
}
