using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Common;
using Common.Data;
using Common.Localizable;
using Common.ModuleInterface;
using Common.SysConfig;
using Common.View;
using Communicate;
using Core;
using Framework.View;
using GpsTrackAnalyser;
using Replay;
using RePlay.View;
using Video.View;
using Xunit;

namespace Framework.Tests
{
    /// <summary>
    /// The replay module (017) in the program as it starts itself (Program), its tab chosen,
    /// logged in to the server stand-in, whose replies reach the module
    /// through the main window's own routing (ApplicatioController, MainForm, ModuleMng); the
    /// main window answers its requests from its device tree (Bus 1 = 10001, channel 1 selected).
    /// The stand-in's files are those of stubs/data/feeds.sql (stub_files).
    /// </summary>
    [Collection("Map tests")]
    public class ReplayTests : IDisposable
    {
        /// <summary>
        /// Reflection flags that reach private and static members, used for the fields and methods
        /// of the window and panels.
        /// </summary>
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
        static readonly string Bin = Path.GetDirectoryName(typeof(ReplayTests).Assembly.Location);
        static readonly string Tmp = Path.Combine(Program.Tmp, "replay");
        static readonly string Files = Path.Combine(Tmp, "Files");
        /// <summary>
        /// The config file paths and the log variable in effect before the test, restored in
        /// Dispose so later tests see them unchanged.
        /// </summary>
        readonly string[] _oldCfg = { ConfigMng.FunConfigFile, ConfigMng.FacConfigFile };
        readonly string _oldLog = Environment.GetEnvironmentVariable("MVS_STUB_LOG");
        /// <summary>
        /// A timer on the window's thread, so it only fires while the loop is pumped (Pump,
        /// DoEvents or the form's own loop).
        /// </summary>
        readonly System.Windows.Forms.Timer _boxes = new System.Windows.Forms.Timer { Interval = 100 };
        /// <summary>
        /// Texts of every modal box answered during the test; a test that expects a box must clear
        /// this list, or Dispose fails.
        /// </summary>
        readonly List<string> _boxTexts = new List<string>();
        readonly Program _program;
        readonly Device _bus;
        readonly DataTransceiver _dt;
        readonly MainForm _main;
        readonly GPSDisplayCtrl _gpsPanel;
        readonly ChannelTreeNode _channel;
        readonly ReplayEntry _entry;

        /// <summary>
        /// Configures language, folders and the map before Program starts, because the program
        /// reads them while it starts.
        /// </summary>
        public ReplayTests()
        {
            // Program's constructor sets AppPath and loads the language again from its own values.
            ConstDefine.AppPath = Bin;
            LangMng.LoadLangXml("zh-CN");
            LangMng.LoadDictStrTableMsg("zh-CN");
            // The replay folder is shared by every test of the run, so it is emptied first to keep
            // one test's files out of another's searches.
            if (Directory.Exists(Tmp))
                Directory.Delete(Tmp, true);
            Directory.CreateDirectory(Files);
            // Calls reads this file back; pointing it at the test's folder gives each test a log
            // of its own.
            Environment.SetEnvironmentVariable("MVS_STUB_LOG", Path.Combine(Tmp, "server.log"));
            ConfigMng.FunConfigFile = Path.Combine(Tmp, "SystemConfig.xml");
            ConfigMng.FacConfigFile = Path.Combine(Tmp, "FactoryConfig.xml");
            // Reload reads the test's own files, so the changes that follow stay in memory and the
            // real settings files are never written.
            ConfigMng.Reload();
            ConfigMng.FunConfig.Paths.Files = Files;
            // The MapX engine on the shipped map file, as the tester sets it on the settings page.
            ConfigMng.FunConfig.TeltaTro.MapDataFile = Path.Combine(Bin, "Resources", "map", "mapx", "map.gst");
            ConfigMng.FunConfig.ModuleReplay.MapType = EMap.MapType.TeltaTro.ToString();
            ConfigMng.FunConfig.ModuleReplay.Lng = 113.95;
            ConfigMng.FunConfig.ModuleReplay.Lat = 22.54;
            ConfigMng.FunConfig.ModuleReplay.ZoomTeltaTro = 200;
            // Turns on the features the replay module's panels and map depend on.
            AppConfig.ConfigMng.FunConfig.GPS = AppConfig.ConfigMng.FunConfig.RecordPlay = AppConfig.ConfigMng.FunConfig.Map = true;
            AppConfig.ConfigMng.FunConfig.MapType.TeltaTro = true;
            // No channel is left selected from a previous test; the remote replay test selects one
            // itself.
            ConstDefine.CurSelectedCH = null;

            // The program started and logged in; its replay tab chosen, Bus 1 selected in its tree.
            _program = new Program();
            _dt = _program.Dt;
            _main = _program.Main;
            // Open clicks the module's ribbon tab and asserts that it became the active module.
            _entry = _program.Open<ReplayEntry>(ModuleType.mtReplay);
            _bus = DeviceManage.DictAllDev["10001"];
            // The bus's first child node in the online tree is its first channel.
            _channel = (ChannelTreeNode)_bus.TreeNodeOnline.Nodes[0];
            // The bus node, not its channel, is selected, so remote replay first fails with a box
            // (see the time replay test).
            _program.Tree.SelectedNode = _bus.TreeNodeOnline;
            _gpsPanel = Field<GPSDisplayCtrl>(_main, "_gpsDisplayCtrl");
            Application.DoEvents();
            // A message box would wait for a click: it is answered and its text kept.
            _boxes.Tick += (s, e) =>
            {
                // Only modal forms are answered; setting DialogResult closes a modal dialog and
                // returns OK to the code that showed it.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    Control text = f.Controls.Find("rtxbMsg", true).FirstOrDefault();
                    // A box without a message field is recorded by its type name, so it still
                    // counts as an unexpected box.
                    _boxTexts.Add(text != null ? text.Text : f.GetType().Name);
                    f.DialogResult = DialogResult.OK;
                }
            };
            _boxes.Start();
        }

        public void Dispose()
        {
            // A worker of the module may still wait for the window's thread.
            Pump(() => false, 300);
            _boxes.Dispose();
            _program.Dispose();
            // Restored in reverse of the constructor: variable, config paths, then a reload so the
            // next test starts from the old settings.
            Environment.SetEnvironmentVariable("MVS_STUB_LOG", _oldLog);
            ConfigMng.FunConfigFile = _oldCfg[0];
            ConfigMng.FacConfigFile = _oldCfg[1];
            ConfigMng.Reload();
            ConstDefine.CurSelectedDevice = null;
            DeviceManage.DictVirtualDevs.Clear();
            // Asserted last so the cleanup above still runs when a test leaves a box behind.
            Assert.Empty(_boxTexts);
        }

        /// <summary>
        /// Unlike Program.Until this never fails on a timeout: it just returns, and the caller's
        /// own assertion reports what was missing.
        /// </summary>
        static void Pump(Func<bool> done, int ms)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            // One more pass after the loop, so messages posted by the step that made the condition
            // true are handled too.
            Application.DoEvents();
        }

        /// <summary>
        /// Find searches all descendants; First throws when no control has the name, which fails
        /// the test with that exception.
        /// </summary>
        static T C<T>(Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true).First();
        }

        /// <summary>
        /// Reads a private field by name; a missing name makes GetField return null and the call
        /// throws.
        /// </summary>
        static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, Any).GetValue(o);
        }

        // The module's panel, its tab in the main window chosen.
        T Panel<T>(string name) where T : Control
        {
            // The left-bottom tabs are tried first, then the bottom ones; a name in neither throws
            // KeyNotFoundException.
            T panel = (T)(_entry.LeftBottomTabControls.ContainsKey(name) ? _entry.LeftBottomTabControls[name] : _entry.BottomTabControls[name]);
            // Walks up from the panel and selects, in each enclosing tab control, the tab whose
            // attached control holds it, so the panel ends up shown.
            for (Control c = panel; c.Parent != null; c = c.Parent)
            {
                DevComponents.DotNetBar.TabControl tabs = c.Parent as DevComponents.DotNetBar.TabControl;
                if (tabs != null)
                    tabs.SelectedTabIndex = tabs.Tabs.IndexOf(tabs.Tabs.First(t => t.AttachedControl == c));
            }
            Application.DoEvents();
            return panel;
        }

        /// <summary>
        /// The module's work area, holding the players, the record tool bar and the map.
        /// </summary>
        RePlay.View.ClientCtrl Client { get { return (RePlay.View.ClientCtrl)_entry.WorkControl; } }

        static DataTable Rows(Control list)
        {
            // Every list panel keeps its rows in a DataTable bound to a grid named dgv; tests read
            // and tick rows there, not in the grid.
            return (DataTable)C<DataGridView>(list, "dgv").DataSource;
        }

        static string[] Calls()
        {
            string log = Environment.GetEnvironmentVariable("MVS_STUB_LOG");
            return File.Exists(log) ? File.ReadAllLines(log) : new string[0];
        }

        /// <summary>
        /// Picks the source (its index in the panel's combo) and the day and times of the range.
        /// </summary>
        static void Range(Control panel, int source, string day, string from, string to)
        {
            // The settings panel names its source combo differently from the other search panels.
            C<ComboBox>(panel, panel is ReplaySetting ? "cbRecordSourceType" : "cbSearchType").SelectedIndex = source;
            // Start and end share one day; the two time pickers set the hours, for example from
            // and to giving a whole day with 00:00:00 and 23:59:59.
            C<DateTimePicker>(panel, "dateInputStart").Value = C<DateTimePicker>(panel, "dateInputEnd").Value = DateTime.Parse(day);
            C<DateTimePicker>(panel, "dateTimeInputStartTime").Value = DateTime.Parse(day + " " + from);
            C<DateTimePicker>(panel, "dateTimeInputEndTime").Value = DateTime.Parse(day + " " + to);
        }

        static void Click(Control panel, string button)
        {
            C<Button>(panel, button).PerformClick();
        }

        static string Msg(LangKey.Msg key)
        {
            // Texts are looked up by the key's name in the loaded string table, so comparisons
            // follow the language loaded for the test.
            return LangMng.DictStrTableMsg[key.ToString()];
        }

        object CallMain(string method, params object[] args)
        {
            // Invokes a private handler of the main window, as a reply from the server would.
            return typeof(MainForm).GetMethod(method, Any).Invoke(_main, args);
        }

        /// <summary>
        /// A local record file with what the player stand-in reads beside it: its length, a GPS
        /// fix per second moving east from 113.9512, 22.5431, and the picture a capture saves.
        /// </summary>
        static string RecordFile(string dir, string name, int seconds)
        {
            // The record itself is 1024 zero bytes; only the files beside it carry content.
            Directory.CreateDirectory(dir);
            string file = Path.Combine(dir, name);
            File.WriteAllBytes(file, new byte[1024]);
            File.WriteAllText(file + ".meta", "duration=" + seconds + "\nDevID=10001\n");
            // One line per second, tab-separated; longitude grows by 0.0001 each second, so second
            // 3 gives 113.9515.
            File.WriteAllLines(file + ".gps.tsv", Enumerable.Range(0, seconds).Select(i => string.Format(
                "{0}\t{1:F4}\t22.5431\t30\t90\t2024-05-06 08:00:{0:00}", i, 113.9512 + i * 0.0001)));
            using (Bitmap b = new Bitmap(8, 8))
                b.Save(file + ".jpg", System.Drawing.Imaging.ImageFormat.Jpeg);
            return file;
        }

        [Fact]
        public void RecordsAreFoundOnTheDeviceTheServerAndWifiAndASearchIsCancelled()
        {
            ReplaySetting set = Panel<ReplaySetting>("ReplaySetting");
            Control list = Panel<Control>("VideoFileList");
            // The same search runs for the source indices 0, 1 and 2, each expected to return one
            // record.
            foreach (int source in new[] { 0, 1, 2 })
            {
                Range(set, source, "2024-05-06", "00:00:00", "23:59:59");
                Click(set, "btnSearch");
                // The search button stays disabled until the search ends, which the wait below
                // relies on.
                Assert.False(C<Button>(set, "btnSearch").Enabled);
                Pump(() => Rows(list).Rows.Count > 0 && C<Button>(set, "btnSearch").Enabled, 5000);
                // Column 15 holds the RecordInfo behind the row; Single fails if a source returned
                // more than one row.
                RecordInfo found = (RecordInfo)Rows(list).Rows.Cast<DataRow>().Single()[15];
                Assert.Equal("10001_CH1_20240506_080000.asf", found.sName);
                Assert.Equal("2024-05-06 08:00:00", found.sStartTime);
                Assert.Equal(1, found.nChannel);
                Assert.Equal(110, found.nSize);
                Assert.Equal("Bus 1", found.sDeviceName);
            }
            // The device searches its four channels for the chosen type; WiFi records go their
            // own way.
            Assert.Contains("find record 10001 2024-05-06 00:00:00 2024-05-06 23:59:59 ch=1|2|3|4 type=1", Calls());
            Assert.Contains("find wifi 10001 2024-05-06 00:00:00 2024-05-06 23:59:59 ch=1|2|3|4 type=1", Calls());

            // A cancelled search frees the panel at once.
            Range(set, 0, "2024-05-06", "00:00:00", "23:59:59");
            Click(set, "btnSearch");
            Assert.False(C<Button>(set, "btnSearch").Enabled);
            Click(set, "btnCancel");
            Assert.True(C<Button>(set, "btnSearch").Enabled);
        }

        [Fact]
        public void TickedRecordsDownloadAsAQueueWithProgressAndRateAndResumeAfterACancel()
        {
            ReplaySetting set = Panel<ReplaySetting>("ReplaySetting");
            Control list = Panel<Control>("VideoFileList");
            Range(set, 0, "2024-05-06", "00:00:00", "23:59:59");
            Click(set, "btnSearch");
            Pump(() => Rows(list).Rows.Count > 0, 5000);
            // Column 1 is the tick box of the row.
            Rows(list).Rows[0][1] = true;
            Click(set, "btnDownload");
            // Column 9 is the row's status text.
            Pump(() => Msg(LangKey.Msg.infoDownloadFinished).Equals(Rows(list).Rows[0][9]), 5000);
            // The local name is built from device and channel folders and the record's start and
            // end times.
            string local = Path.Combine(Files, "MVS_Record", "Device", "10001", "1", "10001_01_20240506_080000_080040.asf");
            Assert.Equal(110, new FileInfo(local).Length);
            Assert.Equal("100%", Rows(list).Rows[0][8]);

            // The device lists a longer file: its progress and rate show while it comes in.
            NV_Client_Business_RecordFileInfo big = new NV_Client_Business_RecordFileInfo
            {
                szFileName = "10001_CH1_20240506_080000.asf", szStartTime = "2024-05-06 08:00:00", szStopTime = "2024-05-06 08:00:40",
                FileSize = 2048000, ChannelIndex = 1, RecordType = 1
            };
            // A second find reply adds a 2048000-byte record as a new row after the first.
            CallMain("OnRecordFileFindRespone", (object)new[] { big });
            // Only the new row stays ticked, so the download below fetches the big record alone.
            Rows(list).Rows[0][1] = false;
            DataRow row = Rows(list).Rows[1];
            row[1] = true;
            Click(set, "btnDownload");
            Assert.Equal(Msg(LangKey.Msg.infoDownloading), row[9]);
            // Progress reports are matched to the row by this task id.
            int task = ((RecordInfo)row[15]).nTaskID;
            // The list takes a sample at most every half second: a report is repeated until shown
            // (the window's queue, where the stand-in's own replies wait, is not run meanwhile).
            foreach (int size in new[] { 512000, 1024000 })
            {
                // For 512000 bytes this is 512000 * 100 / 2048000 = 25%, for 1024000 it is 50%.
                string shown = size * 100 / 2048000 + "%";
                for (DateTime end = DateTime.Now.AddSeconds(10); !shown.Equals(row[8]) && DateTime.Now < end; Thread.Sleep(20))
                    CallMain("RecordFileDownloadPrgReport", task, size);
                Assert.Equal(shown, row[8]);
            }
            // Column 11 shows the download rate.
            Assert.Contains("KB/S", (string)row[11]);

            // A cancel leaves the part; the next download goes on from there and finishes.
            Click(set, "btnCancel");
            Assert.Equal(Msg(LangKey.Msg.infoDownCancelled), row[9]);
            // The cancelled row keeps the last reported byte count, from which the next download
            // resumes.
            Assert.Equal(1024000, ((RecordInfo)row[15]).nProgress);
            Click(set, "btnDownload");
            Pump(() => Msg(LangKey.Msg.infoDownloadFinished).Equals(row[9]) && C<Button>(set, "btnSearch").Enabled, 5000);
            Assert.Equal("100%", row[8]);
            // Three requests for this file: the first download, the cancelled one and the resumed
            // one.
            Assert.Equal(3, Calls().Count(c => c.StartsWith("download record 10001 10001_CH1_20240506_080000.asf")));
        }

        [Fact]
        public void LocalRecordsPlaySideBySideOrInSequenceWithTheirGpsOnTheMap()
        {
            ReplaySetting set = Panel<ReplaySetting>("ReplaySetting");
            Control list = Panel<Control>("VideoFileList");
            string dir = Path.Combine(Tmp, "local");
            // Two 8-second records on channels 1 and 2 of the bus, in the device and channel
            // folder layout the local search reads.
            RecordFile(Path.Combine(dir, "10001", "1"), "10001_01_20240506_080000_080008.asf", 8);
            RecordFile(Path.Combine(dir, "10001", "2"), "10001_02_20240506_080000_080008.asf", 8);
            // Index 3 is the local source, which searches the folder typed below.
            C<ComboBox>(set, "cbRecordSourceType").SelectedIndex = 3;
            C<TextBox>(set, "txbSavePath").Text = dir;
            Click(set, "btnSearch");
            Pump(() => Rows(list).Rows.Count == 2 && C<Button>(set, "btnSearch").Enabled, 5000);
            RecordInfo first = (RecordInfo)Rows(list).Rows[0][15];
            Assert.Equal("10001", first.sDeviceID);
            Assert.Equal("2024-05-06 08:00:00", first.sStartTime);

            // Several windows: file i in window i; the selected one shows its GPS on the map and in
            // the GPS panel, pauses, changes speed, seeks, sounds and captures.
            Control bar = Client.ToolBarRecord;
            Player[] players = Client.PlayerContainer.AllPlayers.Take(2).ToArray();
            // Both rows ticked; with two windows each file goes to its own player.
            Rows(list).Rows[0][1] = Rows(list).Rows[1][1] = true;
            Click(bar, "buttonStartPlay");
            Assert.All(players, p => Assert.Equal(PlayMode.LoclaVideo, p.CurMode));
            // The selected player's GPS appears as a virtual device whose key starts with
            // videoGps.
            Pump(() => Client.Map.DevsOnMap.Any(d => d.StartsWith("videoGps")), 5000);
            // Only the selected window's marker is on the map; its first fix is second 0 of the
            // track.
            Assert.Equal("113.9512", DeviceManage.DictVirtualDevs[Client.Map.DevsOnMap.Single()].GPSInfo.Lng);
            Assert.Equal("113.9512", C<ListView>(_gpsPanel, "listViewInfo").Items[2].SubItems[1].Text);
            Click(bar, "buttonXPause");
            Assert.True(players[0].bIsFilePlayPause);
            Click(bar, "buttonStartPlay");
            Assert.False(players[0].bIsFilePlayPause);
            Click(bar, "buttonFast");
            // The fast button raises the player's rate by one; normal speed sets it back to 0.
            Assert.Equal(1, Field<int>(players[0], "_nPlayRate"));
            Click(bar, "btnNormalSpeed");
            Assert.Equal(0, Field<int>(players[0], "_nPlayRate"));
            C<CheckBox>(bar, "checkBoxSound").Checked = false;
            Assert.False(players[0].bIsFileSoundOpen);
            Click(bar, "btnCapture");
            // A capture saves exactly one picture into the snapshot folder under the configured
            // files folder.
            Assert.Single(Directory.GetFiles(Path.Combine(Files, "MVS_PictureSnap"), "*.jpg"));
            // Paused, the bar follows the player without seeking it; a click on it seeks.
            Common.View.ProgressBar seek = C<Common.View.ProgressBar>(bar, "progressBarPlay");
            // The bar's maximum is the file's 8 seconds from its meta file; a value above 0 shows
            // playback has moved.
            Pump(() => seek.Maximum == 8 && seek.Value > 0, 10000);
            Click(bar, "buttonXPause");
            // While paused the bar follows the player's time, and moving it does not seek.
            Pump(() => seek.Value == players[0].nPlayTime, 10000);
            Assert.InRange(players[0].nPlayTime, 1, 7);
            Assert.Equal(players[0].nPlayTime, seek.Value);
            // The bar has room of its own, whatever the fonts; the click lands in the middle of second 6.
            Assert.True(seek.Width >= seek.Maximum && !bar.Controls.Cast<Control>().Any(c => c != seek && c.Visible && c.Bounds.IntersectsWith(seek.Bounds)));
            // With 8 seconds the point is 13/16 of the width, for a 160-pixel bar 130, the middle
            // of the seventh second slot (time 6).
            int atSix = (2 * 6 + 1) * seek.Width / (2 * seek.Maximum);
            // OnMouseDown is raised directly, as a real click would, since the bar has no button
            // to perform.
            typeof(Control).GetMethod("OnMouseDown", Any).Invoke(seek, new object[] { new MouseEventArgs(MouseButtons.Left, 1, atSix, 2, 0) });
            Pump(() => players[0].nPlayTime == 6, 10000);
            Assert.Equal(6, players[0].nPlayTime);
            Click(bar, "buttonStartPlay");
            // Both windows end, the selected one and the other; the marker goes.
            Pump(() => players.All(p => p.CurMode != PlayMode.LoclaVideo), 10000);
            Assert.All(players, p => Assert.NotEqual(PlayMode.LoclaVideo, p.CurMode));
            Assert.Empty(Client.Map.DevsOnMap);
            // Ending playback removes the virtual GPS device along with its marker.
            Assert.Empty(DeviceManage.DictVirtualDevs);

            // One window: the ticked files one after another.
            C<ComboBox>(bar, "cbVideoWindowNum").Text = "1";
            Assert.Equal(1, Client.PlayerContainer.CurPlayerCount);
            Click(bar, "buttonStartPlay");
            string[] files = Rows(list).Rows.Cast<DataRow>().Select(r => ((RecordInfo)r[15]).sLocalName).ToArray();
            // The file not currently loaded in player 0 must follow it once the first one ends.
            string second = files.Single(f => f != Field<string>(players[0], "_sFileName"));
            Pump(() => second == Field<string>(players[0], "_sFileName"), 12000);
            Assert.Equal(second, Field<string>(players[0], "_sFileName"));
            Click(bar, "buttonStop");
            Assert.NotEqual(PlayMode.LoclaVideo, players[0].CurMode);
            SearchAGoneFolder(set);
        }

        [Fact]
        public void AChannelIsReplayedByTimeWithItsGpsAndARangeIsDownloaded()
        {
            ReplaySetting set = Panel<ReplaySetting>("ReplaySetting");
            Control list = Panel<Control>("VideoFileList");
            Common.View.ProgressBar bar = C<Common.View.ProgressBar>(Client.ToolBarRecord, "progressBarPlay");
            // Remote replay needs the tree's channel.
            Range(set, 4, "2024-05-06", "08:00:00", "08:00:30");
            Click(set, "btnDownload");
            // With only the bus selected the replay refuses with a box, which the timer answered
            // and recorded.
            Assert.NotEmpty(_boxTexts);
            _boxTexts.Clear();
            _program.Tree.SelectedNode = _channel;
            Click(set, "btnDownload");
            Assert.True(set.TelVideoPlaying);
            Assert.Contains("time replay 10001 1 2024-05-06 08:00:00 2024-05-06 08:00:30 ", Calls());
            Pump(() => bar.Value >= 2 && Client.Map.DevsOnMap.Contains("telReplay10001"), 5000);
            // The bar spans the chosen 30 seconds.
            Assert.Equal(30, bar.Maximum);
            Assert.Equal("113.9512", DeviceManage.DictVirtualDevs["telReplay10001"].GPSInfo.Lng);
            // Stopping ends the replay and takes its marker away.
            Click(set, "btnDownload");
            Assert.False(set.TelVideoPlaying);
            Assert.DoesNotContain("telReplay10001", Client.Map.DevsOnMap);
            Assert.Empty(DeviceManage.DictVirtualDevs);

            // A time range of the channel is downloaded into one file.
            Range(set, 5, "2024-05-06", "08:00:00", "08:00:40");
            Click(set, "btnDownload");
            Assert.Equal(Msg(LangKey.Msg.infoDownloading), Rows(list).Rows[0][9]);
            Pump(() => Msg(LangKey.Msg.MsgDwonLoadFinish).Equals(Rows(list).Rows[0][9]), 5000);
            Assert.Equal(Msg(LangKey.Msg.MsgDwonLoadFinish), Rows(list).Rows[0][9]);
            // The file lands under device and channel folders, named by the range's start and end.
            Assert.Equal(110, new FileInfo(Path.Combine(Files, "MVS_TimeVideo", "10001", "CH_1", "TimeVideo_20240506080000 20240506080040.asf")).Length);
        }

        static string StubData
        {
            get { return Environment.GetEnvironmentVariable("MVS_STUB_DATA") ?? Path.GetFullPath(Path.Combine(Bin, "../../../../../stubs/data")); }
        }

        /// <summary>
        /// A local search in a folder gone before the walk: the search ends with its error, and the
        /// panel's search button is usable again.
        /// </summary>
        void SearchAGoneFolder(Control panel)
        {
            // The folder exists when the path is typed and is deleted right after the click, so
            // the search finds it missing.
            string gone = Directory.CreateDirectory(Path.Combine(Tmp, "gone")).FullName;
            C<TextBox>(panel, "txbSavePath").Text = gone;
            Click(panel, "btnSearch");
            Directory.Delete(gone);
            Pump(() => _boxTexts.Count == 1 && C<Button>(panel, "btnSearch").Enabled, 5000);
            // Exactly one box, and its text names the missing folder.
            Assert.Contains(gone, Assert.Single(_boxTexts));
            Assert.True(C<Button>(panel, "btnSearch").Enabled);
            _boxTexts.Clear();
        }

        /// <summary>
        /// Lists the GPS track files of a folder and picks the first row, as a click does.
        /// </summary>
        GPSTrackFileList LocalTracks(string dir)
        {
            GPSTrackDownloadCtrl gps = Panel<GPSTrackDownloadCtrl>("GPSTrackDownloadCtrl");
            GPSTrackFileList list = Panel<GPSTrackFileList>("GPSTrackFileList");
            // Index 1 is the local track search over the folder typed below.
            C<ComboBox>(gps, "cbSearchType").SelectedIndex = 1;
            C<TextBox>(gps, "txbSavePath").Text = dir;
            Click(gps, "btnSearch");
            Pump(() => C<Button>(gps, "btnSearch").Enabled, 5000);
            if (Rows(list).Rows.Count > 0)
            {
                C<DataGridView>(list, "dgv").Rows[0].Selected = true;
                // The list keeps its current row in a private field, set here as the grid's click
                // handler would.
                typeof(GPSTrackFileList).GetField("_nCurSelectRowIndex", Any).SetValue(list, 0);
            }
            return list;
        }

        [Fact]
        public void GpsTrackFilesAreFoundAndDownloadedFromTheServerAndListedLocally()
        {
            GPSTrackDownloadCtrl gps = Panel<GPSTrackDownloadCtrl>("GPSTrackDownloadCtrl");
            GPSTrackFileList list = Panel<GPSTrackFileList>("GPSTrackFileList");
            Range(gps, 0, "2024-05-06", "00:00:00", "23:59:59");
            Click(gps, "btnSearch");
            Pump(() => Rows(list).Rows.Count == 2 && C<Button>(gps, "btnSearch").Enabled, 5000);
            // Two tracks are expected; the one starting at nine is picked by its start time.
            GPSFileInfo track = Rows(list).Rows.Cast<DataRow>().Select(r => (GPSFileInfo)r[12]).Single(t => t.sStartTime == "2024-05-06 09:00:00");
            Assert.Equal(6856, track.nSize);
            Assert.Equal("10001", track.sDeviceID);
            // The row is found by reference to the same GPSFileInfo object and ticked.
            Rows(list).Rows.Cast<DataRow>().Single(r => r[12] == track)[1] = true;
            Click(gps, "btnDownload");
            Pump(() => C<Button>(gps, "btnSearch").Enabled, 5000);
            string local = Path.Combine(Files, "MVS_GPSTrack", "10001", "10001_20240506_090000_090100.gpx");
            Assert.Equal(File.ReadAllBytes(Path.Combine(StubData, "files", "10001_20240506_090000.gpx")), File.ReadAllBytes(local));
            Assert.Contains("find gpstrack 10001 2024-05-06 00:00:00 2024-05-06 23:59:59 ch= type=0", Calls());

            // The downloaded track is found among the local files, its name read for device and times.
            LocalTracks(Path.Combine(Files, "MVS_GPSTrack"));
            GPSFileInfo found = (GPSFileInfo)Rows(list).Rows.Cast<DataRow>().Single()[12];
            Assert.Equal(local, found.sLocalName);
            Assert.Equal("10001", found.sDeviceID);
            Assert.Equal("2024-05-06 09:00:00", found.sStartTime);
            Assert.Equal("2024-05-06 09:01:00", found.sEndTime);
            SearchAGoneFolder(gps);
        }

        [Fact]
        public void ATrackShowsOnTheMapWithItsMileageAndPlaysBack()
        {
            // A track file cut off inside its last record: the part is no sample.
            string dir = Path.Combine(Tmp, "tracks");
            Directory.CreateDirectory(dir);
            string file = Path.Combine(dir, "10001_20240506_090000_090100.gpx");
            File.WriteAllBytes(file, File.ReadAllBytes(Path.Combine(StubData, "files", "10001_20240506_090000.gpx")).Concat(new byte[50]).ToArray());
            GPSTrackFileList list = LocalTracks(dir);
            ((ToolStripMenuItem)typeof(GPSTrackFileList).GetField("tsMenuiShowOnMap", Any).GetValue(list)).PerformClick();

            UCGpsTrackAnalyse analysis = C<UCGpsTrackAnalyse>(Client, "UCGpsTrackAnalyse");
            // 61 points: the truncated tail adds none.
            Assert.Equal(61, analysis.GpsTrack.Nodes.Count);
            // The mileage label ends with the track's length, 0.60 kilometres.
            Assert.EndsWith("：0.60千米", C<Control>(analysis, "lblMileage").Text);
            ListView rows = C<ListView>(analysis, "lvGPSTrackDetail");
            // The detail list has two rows, the first and last point's times.
            Assert.Equal(new[] { "2024-05-06 09:00:00", "2024-05-06 09:01:00" }, rows.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text));
            Assert.Equal("0.60", rows.Items[1].SubItems[3].Text);
            // The track's line is on the map.
            Assert.Contains(file, Field<Dictionary<string, List<GPSInfo>>>(Client.Map, "linesOnMap").Keys);
            // The map keeps each line under its file path with one GPSInfo per point.
            Assert.Equal(61, Field<Dictionary<string, List<GPSInfo>>>(Client.Map, "linesOnMap")[file].Count);

            Click(analysis, "btnPlay");
            Assert.Equal(PlayState.Playing, analysis.PlayState);
            Pump(() => analysis.PlayState == PlayState.Stoped, 5000);
            // Playback stops by itself on the last of the 61 nodes, index 60.
            Assert.Same(analysis.GpsTrack.Nodes[60], analysis.CurPlayingNode);
        }

        [Fact]
        public void ATrackIsExportedToASpreadsheetWithTheChosenFields()
        {
            string file = Path.Combine(StubData, "files", "10001_20240506_090000.gpx");
            string xlsx = Path.Combine(Tmp, "track.xlsx");
            // The export form works on its own, given only the track file.
            using (FormGPXExport form = new FormGPXExport { FileName = file })
            {
                form.Show();
                Application.DoEvents();
                C<CheckBox>(form, "chkTemp").Checked = C<CheckBox>(form, "chkKeySignal").Checked = false;
                string[] chosen = { "chkTime", "chkLng", "chkLat", "chkDirection", "chkPlanet", "chkTurn", "chkElevation", "chkSpeed", "chkBrake" };
                string[] heads = chosen.Select(n => C<CheckBox>(form, n).Text).ToArray();
                // What the export button does once the file is chosen.
                typeof(FormGPXExport).GetField("_exportFileName", Any).SetValue(form, xlsx);
                typeof(FormGPXExport).GetMethod("ExportToExcel", Any).Invoke(form, null);
                // The export button is disabled while exporting, so its return marks the end.
                Pump(() => C<Button>(form, "btnExport").Enabled, 2000);
                // An xlsx file is a zip archive; texts sit in the shared strings and cells in the
                // sheet.
                using (System.IO.Compression.ZipArchive zip = System.IO.Compression.ZipFile.OpenRead(xlsx))
                {
                    string strings = new StreamReader(zip.GetEntry("xl/sharedStrings.xml").Open()).ReadToEnd();
                    string sheet = new StreamReader(zip.GetEntry("xl/worksheets/sheet1.xml").Open()).ReadToEnd();
                    Assert.All(heads, h => Assert.Contains(">" + h + "<", strings));
                    // An unticked field's header must not be written.
                    Assert.DoesNotContain(">" + C<CheckBox>(form, "chkTemp").Text + "<", strings);
                    Assert.Contains(">2024-05-06 09:01:00<", strings);
                    Assert.Contains(">113.9568<", strings);
                    // A header row and a row per point.
                    Assert.Equal(62, sheet.Split(new[] { "<row " }, StringSplitOptions.None).Length - 1);
                    // Each row has one cell per chosen field: 62 times 9 is 558 cells.
                    Assert.Equal(62 * heads.Length, sheet.Split(new[] { "<c " }, StringSplitOptions.None).Length - 1);
                }
            }
        }

        [Fact]
        public void ImagesAreFoundAndDownloadedFromTheDeviceAndTheServerAndListedLocally()
        {
            ImageCtrl img = Panel<ImageCtrl>("ImageCtrl");
            Control list = Panel<Control>("ImageFileList");
            // Indices 0 and 1 each return one image, expected on channel 1 and 2 respectively.
            foreach (int source in new[] { 0, 1 })
            {
                Range(img, source, "2024-05-06", "00:00:00", "23:59:59");
                Click(img, "btnSearch");
                Pump(() => Rows(list).Rows.Count == 1 && C<Button>(img, "btnSearch").Enabled, 5000);
                ImageFileInfo image = (ImageFileInfo)Rows(list).Rows[0][10];
                Assert.Equal("10001", image.DeviceID);
                Assert.Equal(source + 1, image.CHIndex);
                Rows(list).Rows[0][1] = true;
                Click(img, "btnDownload");
                // Column 7 is the image row's status text.
                Pump(() => Msg(LangKey.Msg.已完成).Equals(Rows(list).Rows[0][7]) && C<Button>(img, "btnSearch").Enabled, 5000);
                Assert.Equal(Msg(LangKey.Msg.已完成), Rows(list).Rows[0][7]);
            }
            string pictures = Path.Combine(Files, "MVS_PictureDownload");
            Assert.Equal(File.ReadAllBytes(Path.Combine(StubData, "files", "10001_CH1_20240506_080005.jpg")),
                File.ReadAllBytes(Path.Combine(pictures, "10001", "1", "10001_1_20240506_080005.jpg")));
            Assert.Equal(File.ReadAllBytes(Path.Combine(StubData, "files", "train1.jpg")),
                File.ReadAllBytes(Path.Combine(pictures, "10001", "2", "10001_2_20240506_080010.jpg")));

            // After a GPS track search, the local images are still found in every folder below.
            GPSTrackDownloadCtrl gps = Panel<GPSTrackDownloadCtrl>("GPSTrackDownloadCtrl");
            Range(gps, 0, "2024-05-06", "00:00:00", "23:59:59");
            Click(gps, "btnSearch");
            Pump(() => C<Button>(gps, "btnSearch").Enabled, 5000);
            // The panel is fetched again so its tab is chosen after the track panel's.
            img = Panel<ImageCtrl>("ImageCtrl");
            // Index 2 is the local image search over the folder typed below.
            C<ComboBox>(img, "cbSearchType").SelectedIndex = 2;
            C<TextBox>(img, "txbSearchPath").Text = pictures;
            Click(img, "btnSearch");
            Pump(() => Rows(list).Rows.Count == 2 && C<Button>(img, "btnSearch").Enabled, 5000);
            // Both channel folders are walked, so one image each is found.
            Assert.Equal(new[] { 1, 2 }, Rows(list).Rows.Cast<DataRow>().Select(r => ((ImageFileInfo)r[10]).CHIndex).OrderBy(c => c));
        }

        [Fact]
        public void TheSettingsPanelSwitchesTheSourceAndSavesTheFolders()
        {
            ReplaySetting set = Panel<ReplaySetting>("ReplaySetting");
            ComboBox source = C<ComboBox>(set, "cbRecordSourceType");
            // The local source turns off the dates and download, and turns on the folder box.
            source.SelectedIndex = 3;
            Assert.False(C<Control>(set, "dateInputStart").Enabled);
            Assert.False(C<Control>(set, "btnDownload").Enabled);
            Assert.True(C<Control>(set, "txbSavePath").Enabled);
            // Time replay hides search, ties the end day to the start day and shows the I-frame
            // option.
            source.SelectedIndex = 4;
            Assert.False(C<Control>(set, "btnSearch").Visible);
            Assert.False(C<Control>(set, "dateInputEnd").Enabled);
            Assert.True(C<Control>(set, "checkBoxIFrame").Visible);
            Assert.Equal(C<DateTimePicker>(set, "dateInputStart").Value, C<DateTimePicker>(set, "dateInputEnd").Value);
            string play = C<Control>(set, "btnDownload").Text;
            // The range download keeps the button but gives it another text than play.
            source.SelectedIndex = 5;
            Assert.NotEqual(play, C<Control>(set, "btnDownload").Text);
            source.SelectedIndex = 0;
            Assert.True(C<Control>(set, "btnSearch").Visible);
            Assert.True(C<Control>(set, "dateInputStart").Enabled);
            Assert.False(C<Control>(set, "txbSavePath").Enabled);

            // The folders searched are kept in the settings file.
            string records = Directory.CreateDirectory(Path.Combine(Tmp, "records")).FullName;
            string tracks = Directory.CreateDirectory(Path.Combine(Tmp, "tracks")).FullName;
            string images = Directory.CreateDirectory(Path.Combine(Tmp, "images")).FullName;
            // Each local search below stores its folder in the settings: records, tracks and
            // images.
            source.SelectedIndex = 3;
            C<TextBox>(set, "txbSavePath").Text = records;
            Click(set, "btnSearch");
            LocalTracks(tracks);
            ImageCtrl img = Panel<ImageCtrl>("ImageCtrl");
            C<ComboBox>(img, "cbSearchType").SelectedIndex = 2;
            C<TextBox>(img, "txbSearchPath").Text = images;
            Click(img, "btnSearch");
            Pump(() => C<Button>(set, "btnSearch").Enabled && C<Button>(img, "btnSearch").Enabled, 5000);
            // Reloading reads the settings file, so these asserts prove the folders were written
            // to disk, not just kept in memory.
            ConfigMng.Reload();
            Assert.Equal(records, ConfigMng.FunConfig.Paths.RecordLocalSearch);
            Assert.Equal(tracks, ConfigMng.FunConfig.Paths.GPSFileLocalSearch);
            Assert.Equal(images, ConfigMng.FunConfig.Paths.ImageLocalSearch);
        }
    }
}
