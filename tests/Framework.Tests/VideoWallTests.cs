/*
 * Drives the video wall module through its own controls in xUnit facts. Each fact first calls
 * Start, which writes the wall settings and opens the module in a new Program. It then finds
 * controls by name and pumps the message loop with Application.DoEvents so that handlers run on
 * the test thread. Message boxes are recorded and closed by a timer, edit dialogs are driven step
 * by step by Dialog, and asynchronous results are awaited with Until. Server calls are checked in
 * the log file named by MVS_STUB_LOG. Dispose restores the page flag and the variable and deletes
 * the settings file, so each fact starts from its own settings.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Common;
using Common.Data;
using Common.Localizable;
using Common.ModuleInterface;
using Common.SysConfig;
using Common.View;
using Communicate;
using VideoWall;
using Xunit;
using WallConfig = Common.SysConfig.VideoWall;
using static Framework.Tests.Ui;

namespace Framework.Tests
{
    /// <summary>
    /// The video wall module (009) in the program as it starts itself (Program), its tab chosen,
    /// the wall settings in User\Config\videoWall.xml below the start folder, the decoders
    /// reached through the decoder stand-ins (stubs/native; stubs/data/decoders.txt lists the
    /// decoders that answer) and live video from the server stand-in (stubs/data/video).
    /// </summary>
    public class VideoWallTests : IDisposable
    {
        /// <summary>
        /// Includes non-public members so that reflection can find the protected OnDragDrop that
        /// Drop invokes.
        /// </summary>
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        readonly string _log = Path.Combine(Program.Tmp, "videowall_server.log");
        /// <summary>
        /// Captured at construction so Dispose can restore it; a null value makes the restore
        /// remove the variable again.
        /// </summary>
        readonly string _oldLog = Environment.GetEnvironmentVariable("MVS_STUB_LOG");
        readonly bool _hadPage = AppConfig.ConfigMng.FunConfig.ModulePage.VideoWall;
        // Message boxes are closed at once and their texts kept.
        readonly System.Windows.Forms.Timer _boxCloser;
        /// <summary>
        /// Box texts in the order they appeared. The facts compare the whole list, so an unexpected
        /// box makes them fail.
        /// </summary>
        readonly List<string> _boxes = new List<string>();
        Program _program;
        VideoWallEntry _entry;

        public VideoWallTests()
        {
            ConstDefine.AppPath = Path.GetDirectoryName(typeof(VideoWallTests).Assembly.Location);
            // The zh-CN tables are loaded because the facts compare shown texts against strings in
            // that language.
            LangMng.LoadLangXml("zh-CN");
            LangMng.LoadDictStrTableMsg("zh-CN");
            // Clears any earlier log so the Contains checks only see calls made by this fact.
            File.Delete(_log);
            Environment.SetEnvironmentVariable("MVS_STUB_LOG", _log);
            // Every message box is recorded and closed, so a modal box never blocks a fact.
            _boxCloser = Ui.Boxes(100, (f, text) =>
            {
                _boxes.Add(text);
                f.Close();
            });
        }

        public void Dispose()
        {
            _boxCloser.Dispose();
            // Null-conditional because a fact can fail before Start creates the program.
            _program?.Dispose();
            AppConfig.ConfigMng.FunConfig.ModulePage.VideoWall = _hadPage;
            Environment.SetEnvironmentVariable("MVS_STUB_LOG", _oldLog);
            File.Delete(WallConfig.ConfigFile);
        }

        /// <summary>
        /// Writes the wall settings (decoders as "ID IP channels"), starts the program with the
        /// wall's page on and chooses the wall's tab.
        /// </summary>
        void Start(int columns, params string[] decoders)
        {
            VideoWallRoot root = new VideoWallRoot { UIColumnsCount = columns };
            foreach (string[] d in decoders.Select(d => d.Split(' ')))
                root.VideoDecoder.Items.Add(new VideoDCoderXml { GUID = d[0], Name = "Wall " + d[0], IP = d[1], CHCount = int.Parse(d[2]), ServerIP = "127.0.0.1", User = "888888", Pwd = "888888" });
            ObjectXMLSerializer<VideoWallRoot>.Save(root, WallConfig.ConfigFile);
            // The settings are loaded from the file just saved, so the file and the loaded
            // settings agree before the program starts.
            WallConfig.LoadConfig(WallConfig.ConfigFile);
            AppConfig.ConfigMng.FunConfig.ModulePage.VideoWall = true;
            _program = new Program();
            _entry = _program.Open<VideoWallEntry>(ModuleType.mtVideoWall);
            // Lets pending load and layout messages run before the facts read any control.
            Application.DoEvents();
        }

        /// <summary>
        /// These properties look the controls up on every use, so they always reflect lists and
        /// cells that have been rebuilt.
        /// </summary>
        Control Work { get { return _entry.WorkControl; } }
        ListView Decoders { get { return Find<ListView>(Work, "lvDecoder"); } }
        List<UCCell> Cells { get { return All<UCCell>(Work); } }
        /// <summary>
        /// Joins the lines with \n so Contains can match one whole message line.
        /// </summary>
        string Messages { get { return string.Join("\n", Find<ListBox>(Work, "lbMessages").Items.Cast<string>()); } }

        static string State(UCCell cell)
        {
            return Find<Label>(cell, "lblState").Text;
        }

        /// <summary>
        /// Polls done for up to 15 s, pumping messages and sleeping 10 ms between checks. On
        /// timeout the assertion names what was awaited.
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

        /// <summary>
        /// Drops channel 1 of device 10001 from the tree onto the cell.
        /// </summary>
        static void Drop(UCCell cell)
        {
            // Takes the first node of device 10001's first group. The device list must already
            // hold that device, and the cast throws if the node is not a ChannelTreeNode.
            DataObject data = new DataObject(new DragDropData { treeNode = (ChannelTreeNode)DeviceManage.DictAllDev["10001"].TreeNodeGroup[0].Nodes[0] });
            // Calls the protected OnDragDrop directly, so the cell's drop handling runs without a
            // real mouse drag.
            typeof(Control).GetMethod("OnDragDrop", Any).Invoke(cell, new object[] { new DragEventArgs(data, 0, 0, 0, DragDropEffects.Move, DragDropEffects.Move) });
        }

        /// <summary>
        /// Runs the edit dialog opened by click: each step fills it and presses a button.
        /// </summary>
        static void Dialog(Action click, params Action<FrmDecoderEdit>[] steps)
        {
            // One step is applied per tick, in the order given.
            Queue<Action<FrmDecoderEdit>> queue = new Queue<Action<FrmDecoderEdit>>(steps);
            using (System.Windows.Forms.Timer t = new System.Windows.Forms.Timer { Interval = 150 })
            {
                // A tick does nothing while no dialog is open or a message box is showing, which
                // leaves the box to the box closer. Once the queue is empty, a dialog still open
                // is cancelled so that click can return.
                t.Tick += (s, e) =>
                {
                    FrmDecoderEdit dlg = Application.OpenForms.OfType<FrmDecoderEdit>().FirstOrDefault();
                    if (dlg == null || Application.OpenForms.OfType<Common.MessageBoxes.FrmBox>().Any())
                        return;
                    if (queue.Count == 0)
                        dlg.DialogResult = DialogResult.Cancel;
                    else
                        queue.Dequeue()(dlg);
                };
                t.Start();
                // click shows the modal dialog, and the timer keeps ticking inside its message
                // loop.
                click();
            }
            // A step left in the queue means the dialog closed before every step ran.
            Assert.Empty(queue);
        }

        static Action<FrmDecoderEdit> Fill(string id, string name, string ip, int channels)
        {
            return dlg =>
            {
                Find<Control>(dlg, "txbID").Text = id;
                Find<Control>(dlg, "txbDecName").Text = name;
                // A null ip and a zero channel count leave those fields as the dialog shows them,
                // which the modify step relies on.
                if (ip != null)
                    Find<Control>(dlg, "txbDecIP").Text = ip;
                if (channels > 0)
                    Find<DevComponents.Editors.IntegerInput>(dlg, "iInputDecCHS").Value = channels;
                Find<Control>(dlg, "cbLocIP").Text = "127.0.0.1";
                Find<Button>(dlg, "btnOK").PerformClick();
            };
        }

        static void Select(ListView list, int row)
        {
            list.Items[row].Selected = true;
            // Pumping messages lets the selection handlers run before the fact goes on.
            Application.DoEvents();
        }

        [Fact]
        public void DecodersLoadFromTheSettingsAreAddedModifiedDeletedAndTested()
        {
            Start(4, "D1 127.0.0.60 2");
            // Compares the first six columns of the row. Only the last five come from the
            // settings: GUID, name, IP, the column showing 2000, and the channel count.
            Assert.Equal(new[] { "1", "D1", "Wall D1", "127.0.0.60", "2000", "2" }, Decoders.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Take(6).Select(i => i.Text));
            Assert.Equal(2, Cells.Count);

            // Add: the address of D1 is refused, then D2 with 3 channels is taken.
            Dialog(() => Find<Button>(Work, "btnAddDec").PerformClick(),
                Fill("D2", "Wall D2", "127.0.0.60", 3), Fill("D2", "Wall D2", "127.0.0.99", 3));
            // The first Fill reuses D1's address, so it is refused with a single box and the
            // dialog stays open for the second Fill. D2 then adds 3 cells to D1's 2, giving 5.
            Assert.Equal(new[] { "该IP已被其它解码器使用！" }, _boxes);
            Assert.Equal(2, Decoders.Items.Count);
            Assert.Equal(5, Cells.Count);
            // Reloading the file proves that the added decoder was saved, not only shown.
            VideoDCoderXml d2 = WallConfig.LoadConfig(WallConfig.ConfigFile).VideoDecoder.Items[1];
            Assert.Equal(new object[] { "D2", "127.0.0.99", 3, "127.0.0.1" }, new object[] { d2.GUID, d2.IP, d2.CHCount, d2.ServerIP });

            // Modify: the dialog shows the saved local address; the new name reaches list, cells, file.
            Select(Decoders, 1);
            string shownLocalIP = null;
            // Passing null and 0 keeps D2's IP and channel count while renaming it.
            Dialog(() => Find<Button>(Work, "btnModifyDec").PerformClick(), dlg =>
            {
                shownLocalIP = Find<Control>(dlg, "cbLocIP").Text;
                Fill("D2", "Wall B", null, 0)(dlg);
            });
            Assert.Equal("127.0.0.1", shownLocalIP);
            Assert.Equal("Wall B", Decoders.Items[1].SubItems[2].Text);
            Assert.Equal(3, Cells.Count(c => Find<Label>(c, "lblDec").Text == "Wall B"));
            Assert.Equal("Wall B", WallConfig.LoadConfig(WallConfig.ConfigFile).VideoDecoder.Items[1].Name);

            // Connection test from the list's menu: D1 answers, 127.0.0.99 does not.
            Select(Decoders, 0);
            // The first menu item runs the connection test. Its result is written to column 6 of
            // the selected row.
            Decoders.ContextMenuStrip.Items[0].PerformClick();
            Select(Decoders, 1);
            Decoders.ContextMenuStrip.Items[0].PerformClick();
            Assert.Equal(new[] { "连接成功！", "连接失败！" }, Decoders.Items.Cast<ListViewItem>().Select(i => i.SubItems[6].Text));

            // Delete D2: its row, cells and settings entry go.
            Find<Button>(Work, "btnDelDec").PerformClick();
            Assert.Single(Decoders.Items);
            Assert.Equal(2, Cells.Count);
            Assert.Equal(new[] { "D1" }, WallConfig.LoadConfig(WallConfig.ConfigFile).VideoDecoder.Items.Select(d => d.GUID));
            // No further box appeared during the test or the delete.
            Assert.Single(_boxes);
        }

        [Fact]
        public void WallHasACellPerDecoderChannelInTheChosenColumnsAndHighlightsTheSelectedDecoder()
        {
            // 2 + 4 channels give 6 cells. With 5 columns, cells 0 to 4 fill the first row and
            // cell 5 starts the second row at x 0.
            Start(5, "D1 127.0.0.60 2", "D2 127.0.0.61 4");
            List<UCCell> cells = Cells;
            Assert.Equal(6, cells.Count);
            Panel pnl = Find<Panel>(Work, "pnl");
            ComboBox columns = Find<ComboBox>(Work, "cbColCount");
            Assert.Equal(5, columns.SelectedItem);
            Assert.Equal(pnl.Width / 5, cells[0].Width);
            Assert.Equal(new System.Drawing.Point(0, cells[0].Height), cells[5].Location);

            // With 4 columns, cell 4 is the one that wraps, and widths use integer division of the
            // panel width.
            columns.SelectedItem = 4;
            Assert.Equal(pnl.Width / 4, cells[0].Width);
            Assert.Equal(new System.Drawing.Point(0, cells[0].Height), cells[4].Location);

            Select(Decoders, 1);
            // Selecting D2 colours its four cells LimeGreen, while D1's two cells stay Black.
            Assert.Equal(new[] { "Black", "Black", "LimeGreen", "LimeGreen", "LimeGreen", "LimeGreen" }, cells.Select(c => c.BackColor.Name));

            // After the window is resized, cell width still follows the panel width divided by 4.
            _program.Main.Width += 200;
            Application.DoEvents();
            Assert.Equal(pnl.Width / 4, cells[0].Width);
        }

        [Fact]
        public void ChannelDroppedOnACellGoesOnTheWallAndStops()
        {
            Start(4, "D1 127.0.0.60 2");
            UCCell cell = Cells[1];
            Drop(cell);
            Until(() => State(cell) == "上墙成功！", "the cell on the wall");
            Assert.Equal(WallCellState.Running, cell.State);
            // The decoder's state column counts its running cells out of its channels: here 1 of
            // 2.
            Until(() => Decoders.Items[0].SubItems[6].Text == "上墙 1/2", "the decoder's state");
            Assert.Contains("10001-CH1 上墙成功！ 127.0.0.60", Messages);
            // The log must show device 10001 channel 1 opened and forwarding to D1 started.
            Assert.Contains("NV_Client_OpenVideo 10001 1\n", File.ReadAllText(_log));
            Assert.Contains("DECTRANS_Open D1 -> ", File.ReadAllText(_log));
            Until(() => Find<Label>(cell, "lblFrameSize").Text == "8", "frames");

            // The first item of the cell's menu stops the cell.
            Find<Panel>(cell, "pnlCell").ContextMenuStrip.Items[0].PerformClick();
            Application.DoEvents();
            Assert.Equal(WallCellState.Stoped, cell.State);
            Assert.Equal("未启动", State(cell));
            Assert.Equal("上墙 0/2", Decoders.Items[0].SubItems[6].Text);
            string log = File.ReadAllText(_log);
            Assert.Contains("NV_Client_CloseVideo ", log);
            // Exactly one close line for D1 must exist, and its count after '=' must be positive,
            // so video reached the decoder before the stop.
            int frames = int.Parse(log.Split('\n').Single(l => l.StartsWith("DECTRANS_Close ") && l.Contains(" D1 frames=")).Split('=')[1]);
            Assert.True(frames > 0);
        }

        [Fact]
        public void DeviceEventsLogoutAndFailuresShowOnTheCellsAndSettingsAreSavedOnQuit()
        {
            // D9 is given an address that does not answer, so its only cell fails. D9 has one
            // channel, so Cells[1] is D1's channel.
            Start(4, "D9 127.0.0.99 1", "D1 127.0.0.60 1");
            UCCell failing = Cells[0], cell = Cells[1];
            Drop(failing);
            Until(() => State(failing) == "连接解码器失败！", "the failure");
            Assert.Equal(WallCellState.Stoped, failing.State);
            Assert.Contains("Wall D9 连接解码器失败！", Messages);

            Drop(cell);
            Until(() => State(cell) == "上墙成功！", "the cell on the wall");
            // The device event is checked without waiting, so its handlers update the cell
            // synchronously.
            CommonEvent.DeviceOfflineTrigger("10001");
            Assert.Equal("设备不在线10001", State(cell));
            Assert.Contains("设备下线10001", Messages);
            CommonEvent.DeviceOnlineTrigger("10001");
            Assert.Equal("设备上线10001", State(cell));
            // Logging out stops the running cell once the pending messages have been pumped.
            CommonEvent.UserLogoutTrigger();
            Application.DoEvents();
            Assert.Equal(WallCellState.Stoped, cell.State);
            Assert.Equal("与服务器连接已断开！", Find<Label>(cell, "lblFrameSize").Text);

            // Changing the column count does not save it; the file keeps 4 until Quit writes 6.
            Find<ComboBox>(Work, "cbColCount").SelectedItem = 6;
            Assert.Contains("<UIColumnsCount>4</UIColumnsCount>", File.ReadAllText(WallConfig.ConfigFile));
            _program.Modules.Quit();
            Assert.Contains("<UIColumnsCount>6</UIColumnsCount>", File.ReadAllText(WallConfig.ConfigFile));
        }
    }
}
