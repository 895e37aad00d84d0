/*
 * Runs the log module's tabs in a real form with no server. Each test picks a tab and presses its
 * query, then delivers the server's answer by writing a result XML file and handing it, parsed or
 * as a path, to the entry's MainFrmCmdHandler. The module asks for the tree's device through
 * EventInspector, and the MainWindow subscriber answers with its Selected field. The constructor
 * points the Files folder at a fresh Dir and builds the entry on an uninitialized DataTransceiver;
 * Dispose undoes this and fails the test if any message box appeared.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Windows.Forms;
using Common;
using Common.Data;
using Common.Localizable;
using Common.SysConfig;
using Common.View;
using Core;
using DevComponents.Editors;
using GpsTrackAnalyser;
using LogManage;
using LogManage.View;
using Xunit;
using static Framework.Tests.Ui;

namespace Framework.Tests
{
    /// <summary>
    /// The log module as the main window runs it: the entry's work control in a window, a tab
    /// chosen, its query pressed (the module asks the main window for the tree's device); the
    /// server's answer is the result file the stand-in server writes, read as the main window
    /// reads it (MainForm.DBQueryResult2) and handed to the entry.
    /// </summary>
    public class LogManageTests : IDisposable
    {
        /// <summary>
        /// Result files, track files and photos all live here; the folder is recreated for each
        /// test.
        /// </summary>
        static readonly string Dir = Path.Combine(Program.Tmp, "logmanage_tests");

        /// <summary>
        /// Answers the module's device request as MainForm.ModuleCmdExecute does.
        /// </summary>
        public class MainWindow
        {
            /// <summary>
            /// The device returned to the module; null acts as "no device selected in the tree".
            /// </summary>
            public Device Selected;

            /// <summary>
            /// Subscribed with ThreadOption.Publisher, so the handler runs on the publisher's
            /// thread and the answer is already in cmd.cmdData when the module reads it.
            /// </summary>
            [EventSubscription("Topic:@Module2MainForm", ThreadOption.Publisher)]
            public void ModuleCmdExecute(object sender, EventArgs e)
            {
                CmdEventArgs cmd = e as CmdEventArgs;
                if (cmd != null && cmd.cmdType == CmdType.APPLICATION_GET_SELECTED_DEVICE)
                {
                    // The answer is written into the same args object the module published; other
                    // command types are left untouched.
                    cmd.cmdData = Selected;
                }
            }
        }

        readonly MainWindow _main = new MainWindow();
        readonly LogManageEntry _entry;
        readonly Form _form = new Form();
        readonly Device _dev = new Device { ID = "10001", Name = "Bus 1" };
        // A message box would wait for a click: it is closed and the test fails with its text.
        readonly System.Windows.Forms.Timer _boxCloser;
        /// <summary>
        /// Text of the last message box closed; Dispose asserts that it is still null.
        /// </summary>
        string _box;
        /// <summary>
        /// The Files path before the test, restored in Dispose.
        /// </summary>
        readonly string _files = ConfigMng.FunConfig.Paths.Files;

        /// <summary>
        /// Runs once for the class, so the language tables are loaded before any test builds
        /// localized text.
        /// </summary>
        static LogManageTests()
        {
            ConstDefine.AppPath = Path.GetDirectoryName(typeof(LogManageTests).Assembly.Location);
            LangMng.LoadLangXml("zh-CN");
            LangMng.LoadDictStrTableMsg("zh-CN");
        }

        public LogManageTests()
        {
            // Leftovers from an earlier run are removed, so result files and photos come only from
            // this test.
            if (Directory.Exists(Dir))
            {
                Directory.Delete(Dir, true);
            }
            Directory.CreateDirectory(Dir);
            ConfigMng.FunConfig.Paths.Files = Dir;
            // The module may read these static selections directly, so they are reset to the test
            // device and to no group.
            ConstDefine.CurSelectedDevGroup = null;
            ConstDefine.CurSelectedDevice = _dev;
            // No server link in the tests: an instance that never logged in.
            ConstDefine.DataTransceiver = (Communicate.DataTransceiver)FormatterServices.GetUninitializedObject(typeof(Communicate.DataTransceiver));
            // Registered before the entry exists, so the first device request already has an
            // answer.
            EventInspector.Register(_main);
            _entry = new LogManageEntry(ConstDefine.DataTransceiver);
            // Activated before its WorkControl is placed in the form.
            _entry.Active();
            _form.Size = new Size(1100, 700);
            _form.Controls.Add(_entry.WorkControl);
            // Showing the form creates handles for the controls, so tab selection and grid updates
            // behave as on screen.
            _form.Show();
            // Polls every 200 ms; a box is recorded and closed, and Dispose then fails the test
            // with its text.
            _boxCloser = Ui.Boxes(200, (f, text) =>
            {
                _box = text;
                f.Close();
            });
        }

        public void Dispose()
        {
            // The subscriber is unregistered first, so it cannot answer a request in a later test;
            // the assertion on _box comes last, after everything is restored.
            EventInspector.Unregister(_main);
            _entry.Quit();
            _form.Dispose();
            _boxCloser.Dispose();
            ConfigMng.FunConfig.Paths.Files = _files;
            ConstDefine.CurSelectedDevice = null;
            Assert.Null(_box);
        }

        TabControl Tabs { get { return (TabControl)_entry.WorkControl.Controls[0]; } }

        /// <summary>
        /// Selects tab index as the user does and returns its query control.
        /// </summary>
        T Tab<T>(int index) where T : Control
        {
            // Tabs can refuse the change while bCanChangeTab is false, as the odometer test shows.
            Tabs.SelectedIndex = index;
            Application.DoEvents();
            // The cast throws InvalidCastException if the page's first control is not of type T.
            return (T)Tabs.TabPages[index].Controls[0];
        }

        static DataTable Page(Control tab)
        {
            // The table of the pager's current page; it is null before any data arrives, which is
            // why the odometer wait checks for null.
            return Find<DGVPagesDivController>(tab, "dgvPagesDivController").dtCurTable;
        }

        static string Msg(LangKey.Msg key)
        {
            // Looks up the message by the enum name, so the assertions follow the loaded language.
            return LangMng.DictStrTableMsg[key.ToString()];
        }

        /// <summary>
        /// Writes the stand-in's result file (one Row element per row, attributes = columns).
        /// </summary>
        static string ResultFile(params string[] rows)
        {
            // The "N" format gives 32 hex digits without hyphens, so every call makes a new file.
            // For two rows the content is <Result row="2"><Row .../><Row .../></Result>, with the
            // attributes written exactly as passed.
            string file = Path.Combine(Dir, "DBResult_" + Guid.NewGuid().ToString("N") + ".xml");
            File.WriteAllText(file, string.Format("<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<Result row=\"{0}\">{1}</Result>\n",
                rows.Length, string.Concat(rows.Select(r => "<Row " + r + "/>"))));
            return file;
        }

        /// <summary>
        /// The server's answer to a query, delivered as the main window delivers it.
        /// </summary>
        void Reply(DBQueryType type, params string[] rows)
        {
            CmdEventArgs cmd = new CmdEventArgs();
            cmd.cmdType = CmdType.RESPONSE_DBQUERY;
            // ParseDBResult reads the file for the given query type, as the main window does
            // before passing the data on.
            cmd.cmdData = CommonHelper.ParseDBResult(ResultFile(rows), type);
            // cmdDataEx carries the query type, which the entry uses to route the answer to the
            // right tab.
            cmd.cmdDataEx = type;
            _entry.MainFrmCmdHandler(cmd);
        }

        /// <summary>
        /// The server found no rows (NT_DB_QUERY_None_Record, MainForm.DBQueryNoRecord).
        /// </summary>
        void NoRecord(DBQueryType type)
        {
            CmdEventArgs cmd = new CmdEventArgs();
            cmd.cmdType = CmdType.DBQueryNoRecordResult;
            cmd.cmdDataEx = type;
            _entry.MainFrmCmdHandler(cmd);
        }

        static void Select(ComboBox combo, object tag)
        {
            // The item is matched with Equals on its Tag, so a boxed enum value compares by value;
            // Single throws unless exactly one item matches.
            combo.SelectedItem = combo.Items.Cast<ComboItem>().Single(i => tag.Equals(i.Tag));
        }

        [Fact]
        public void DeviceLogsOfAnEventArePagedAndExportToASpreadsheet()
        {
            LogQueryCtrl tab = Tab<LogQueryCtrl>(0);
            Select(Find<ComboBox>(tab, "cbLogType"), Log_MainType.LogType_Device);
            Select(Find<ComboBox>(tab, "cbAlarmType"), AlarmType.AlarmType_Device_Link);

            // Device logs need the tree's device: the module asks the main window for it.
            _main.Selected = null;
            Find<Button>(tab, "btnQuery").PerformClick();
            Assert.Equal(Msg(LangKey.Msg.NoDevice), Find<Label>(tab, "lblMsg").Text);
            _main.Selected = _dev;
            Find<Button>(tab, "btnQuery").PerformClick();
            Assert.Equal("", Find<Label>(tab, "lblMsg").Text);

            // 25 rows numbered 0 to 24; Reserved1 alternates between 1 for even rows and 2 for odd
            // rows.
            Reply(DBQueryType.Log, Enumerable.Range(0, 25).Select(i => string.Format(
                "DeviceName=\"Bus 1\" GUID=\"10001\" MainType=\"2\" SubType=\"4096\" StartTime=\"2024-05-06 08:{0:00}:00\" StopTime=\"2024-05-06 08:{0:00}:00\" " +
                "Description=\"on {0}\" PlateNum=\"B-10001\" Line=\"3\" Driver=\"D01\" Reserved1=\"{1}\"", i, i % 2 == 0 ? 1 : 2)).ToArray());
            DataTable page = Page(tab);
            // Only the first page of 20 rows is shown, so row 19 holds "on 19".
            Assert.Equal(20, page.Rows.Count);
            Assert.Equal("on 19", page.Rows[19][3]);
            Assert.Equal("B-10001", page.Rows[0][6]);
            // Reserved1 is shown in column 9: 1 becomes "3G" and 2 becomes "Wifi".
            Assert.Equal("3G", page.Rows[0][9]);
            Assert.Equal("Wifi", page.Rows[1][9]);

            string file = Path.Combine(Dir, "logs.xlsx");
            // DataTableToExcel returns null on success, and the file holds only the current page.
            Assert.Null(new Excel().DataTableToExcel(page, false, file));
            // An xlsx file is a zip archive whose cell texts are stored in xl/sharedStrings.xml,
            // so "on 20" from the second page must be absent.
            using (ZipArchive zip = ZipFile.OpenRead(file))
            using (StreamReader reader = new StreamReader(zip.GetEntry("xl/sharedStrings.xml").Open()))
            {
                string text = reader.ReadToEnd();
                Assert.Contains("on 19", text);
                Assert.DoesNotContain("on 20", text);
            }

            // Operator logs need no device; an empty answer clears the list and says so.
            Select(Find<ComboBox>(tab, "cbLogType"), Log_MainType.LogType_Client);
            _main.Selected = null;
            Find<Button>(tab, "btnQuery").PerformClick();
            Assert.Equal("", Find<Label>(tab, "lblMsg").Text);
            NoRecord(DBQueryType.Log);
            Assert.Equal(Msg(LangKey.Msg.SearchNoRecord), Find<Label>(tab, "lblMsg").Text);
            DGVPagesDivController pager = Find<DGVPagesDivController>(tab, "dgvPagesDivController");
            // The total-records label is a private field of the pager; its text is the localized
            // caption followed by the count, here "0".
            object count = typeof(DGVPagesDivController).GetField("lbliTotalRecord", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(pager);
            Assert.Equal(LangMng.GetStringResurce(pager.Name)["lbliTotalRecord"] + "0", ((DevComponents.DotNetBar.BaseItem)count).Text);
            // A reply with zero rows leaves the page empty.
            Reply(DBQueryType.Log);
            Assert.Equal(0, Page(tab).Rows.Count);
            // An operator log after the device logs: the grid's headers follow the renamed table.
            Reply(DBQueryType.Log, "StartTime=\"2024-05-06 08:00:00\" StopTime=\"2024-05-06 08:00:00\" Description=\"login\" UserName=\"admin\"");
            Assert.Equal(Page(tab).Columns[9].ColumnName, Find<DataGridView>(tab, "vmsDGV").Columns[9].HeaderText);
        }

        [Fact]
        public void MonthlyStatisticsShowEachDaysFirstAndLastOnOffPerDevice()
        {
            MonthlyLog tab = Tab<MonthlyLog>(1);
            // The query fills the grid with one row per device before any answer arrives, here
            // only 10001.
            Find<Button>(tab, "btnQuery").PerformClick();
            DataGridView grid = tab.Controls.OfType<DataGridView>().Single();
            Assert.Equal(new[] { "10001" }, grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[0].Value));

            // Subtype 4096 is shown with ↑ and 8192 with ↓. In these rows the day of the month
            // picks the column: day 6 goes to cell 6, day 7 to cell 7, and day 8, which has no
            // record, stays empty.
            Reply(DBQueryType.MonthlyLog,
                "guid=\"10001\" subtype=\"4096\" description=\"on\" starttime=\"2024-05-06 07:55:00\"",
                "guid=\"10001\" subtype=\"8192\" description=\"off\" starttime=\"2024-05-06 18:10:00\"",
                "guid=\"10001\" subtype=\"4096\" description=\"on\" starttime=\"2024-05-07 08:05:00\"");
            Assert.Equal("07:55:00 ↑ / 18:10:00 ↓", grid.Rows[0].Cells[6].Value);
            Assert.Equal("08:05:00 ↑", grid.Rows[0].Cells[7].Value);
            Assert.Equal("", grid.Rows[0].Cells[8].Value);

            NoRecord(DBQueryType.MonthlyLog);
            Assert.Equal(Msg(LangKey.Msg.SearchNoRecord), Find<Label>(tab, "lblMsg").Text);
        }

        [Fact]
        public void FlowRecordsAreListedWithTheirTotal()
        {
            FlowQueryCtrl tab = Tab<FlowQueryCtrl>(2);
            Reply(DBQueryType.Flow,
                "StartTime=\"2024-05-06 08:00:00\" StopTime=\"2024-05-06 12:00:00\" MainType=\"1\" SubType=\"2\" Reserved1=\"20480\" Description=\"video flow\"",
                "StartTime=\"2024-05-06 13:00:00\" StopTime=\"2024-05-06 14:00:00\" MainType=\"1\" SubType=\"2\" Reserved1=\"1024\" Description=\"gps\"");
            // Reserved1 appears in column 3 of the page.
            Assert.Equal(new[] { "20480", "1024" }, Page(tab).Rows.Cast<DataRow>().Select(r => (string)r[3]));
            // The total is the sum of Reserved1, 20480 + 1024 = 21504, with the unit KB appended.
            Assert.Equal("21504 KB", Find<Label>(tab, "lblTotalFlowValue").Text);

            NoRecord(DBQueryType.Flow);
            Assert.Equal(Msg(LangKey.Msg.SearchNoRecord), Find<Label>(tab, "lblMsg").Text);
        }

        [Fact]
        public void VehicleInformationOfTheSelectedDeviceIsShown()
        {
            TabVehicleInfoCtrl tab = Tab<TabVehicleInfoCtrl>(3);
            Label msg = Find<Label>(tab, "lblMsg");
            _main.Selected = null;
            Find<Button>(tab, "btnQuery").PerformClick();
            // As with device logs, the query stops early without a device.
            Assert.Equal(Msg(LangKey.Msg.NoDevice), msg.Text);
            _main.Selected = _dev;
            Find<Button>(tab, "btnQuery").PerformClick();
            Assert.Equal("", msg.Text);

            Reply(DBQueryType.Vehicle, "DeviceName=\"Bus 1\" GUID=\"10001\" VehicleID=\"V1\" PlateNum=\"B-10001\" Model=\"bus\" Network=\"3G\" " +
                "Company=\"City Transit\" Team=\"Team 1\" Line=\"3\" Driver=\"D01\" Sex=\"0\" StaffNum=\"S001\" Telphone=\"555-0101\"");
            // The text boxes, in control order, follow the attributes of the reply.
            Assert.Equal(new[] { "10001", "Bus 1", "V1", "B-10001", "bus", "3G", "City Transit", "Team 1", "3", "D01", "0", "S001", "555-0101" },
                tab.Controls[0].Controls.OfType<TextBox>().Select(t => t.Text));
            Assert.Equal("车辆编号", Find<Label>(tab, "lblVehicleID").Text);

            // An empty reply shows SearchNoRecord and clears every text box.
            Reply(DBQueryType.Vehicle);
            Assert.Equal(Msg(LangKey.Msg.SearchNoRecord), msg.Text);
            Assert.All(tab.Controls[0].Controls.OfType<TextBox>(), t => Assert.Equal("", t.Text));
        }

        static byte[] Bytes<T>(T value)
        {
            // Same marshalling copy as in GpsTrackTests: the bytes follow the struct's marshalled
            // layout.
            byte[] buf = new byte[Marshal.SizeOf(typeof(T))];
            IntPtr p = Marshal.AllocHGlobal(buf.Length);
            Marshal.StructureToPtr(value, p, false);
            Marshal.Copy(p, buf, 0, buf.Length);
            Marshal.FreeHGlobal(p);
            return buf;
        }

        [Fact]
        public void OdometerCountsATrackFileOrShowsTheServersMileage()
        {
            OdometerCtrl tab = Tab<OdometerCtrl>(4);
            // A downloaded track of today, 08:00:00 to 08:00:04, 0.0001 degree (about 11 m) a step.
            string day = DateTime.Today.ToString("yyyyMMdd");
            // The module looks for tracks in a folder per device under sGPSTrackPath, in files
            // named device_day_start_stop.gpx.
            string folder = CommonHelper.sGPSTrackPath + "\\" + _dev.ID;
            Directory.CreateDirectory(folder);
            using (FileStream fs = File.Create(folder + "\\" + _dev.ID + "_" + day + "_080000_080004.gpx"))
            {
                GPSTrackInfo info = new GPSTrackInfo { DevID = _dev.ID, PlateNo = "B-10001", Company = "", Driver = "", LineNo = "", Flag = "", Reserved = "" };
                fs.Write(Bytes(info), 0, Marshal.SizeOf(typeof(GPSTrackInfo)));
                for (int i = 0; i < 5; i++)
                {
                    GPSNode n = new GPSNode();
                    n.BaseInfo.Valid = 1;
                    n.BaseInfo.Lat = 30.0 + i * 0.0001;
                    n.BaseInfo.Lng = 120.0;
                    n.BaseInfo.Speed = 30;
                    n.Time = DateTime.Today.AddHours(8).AddSeconds(i).ToString("yyyy-MM-dd HH:mm:ss");
                    fs.Write(Bytes(n), 0, Marshal.SizeOf(typeof(GPSNode)));
                }
            }
            // Local files are the default source.
            Assert.True(Find<CheckBox>(tab, "chkbDataFromLocalFile").Checked);
            Button start = Find<Button>(tab, "btnStart");
            start.PerformClick();
            DateTime until = DateTime.Now.AddSeconds(20);
            // Busy-waits for up to 20 seconds until Start is enabled again and the page has rows.
            while ((!start.Enabled || Page(tab) == null || Page(tab).Rows.Count == 0) && DateTime.Now < until)
            {
                Application.DoEvents();
            }
            DataTable page = Page(tab);
            // One row every Interval (600) nodes, and the last node.
            Assert.Equal(2, page.Rows.Count);
            Assert.Equal(_dev.ID, page.Rows[0][1]);
            Assert.Equal(0.0, double.Parse((string)page.Rows[0][3]));
            // Four steps of about 11.1 m each give about 44.4 m, inside 40 to 50.
            Assert.InRange(double.Parse((string)page.Rows[1][3]), 40.0, 50.0);
            // From 08:00:02 the records start at the node of that second.
            Find<DevComponents.Editors.DateTimeAdv.DateTimeInput>(tab, "dateTimeInputStartTime").Value = DateTime.Today.AddHours(8).AddSeconds(2);
            start.PerformClick();
            until = DateTime.Now.AddSeconds(20);
            while ((!start.Enabled || Page(tab).Rows.Count == 0 || !((string)Page(tab).Rows[0][2]).EndsWith("08:00:02")) && DateTime.Now < until)
            {
                Application.DoEvents();
            }
            // Starting at node 2 leaves two steps, about 22.2 m, inside 20 to 25.
            Assert.InRange(double.Parse((string)Page(tab).Rows[0][3]), 20.0, 25.0);

            // From the server: Distance in km, shown in metres; while it runs the tabs stay put,
            // and Cancel frees them.
            Find<CheckBox>(tab, "chkbDataFromLocalFile").Checked = false;
            Find<CheckBox>(tab, "chkbDataFromServer").Checked = true;
            start.PerformClick();
            until = DateTime.Now.AddSeconds(20);
            while ((!start.Enabled || Page(tab).Rows.Count > 0) && DateTime.Now < until)
            {
                Application.DoEvents();
            }
            // With no server the query is refused and the page stays empty.
            Assert.Equal(0, Page(tab).Rows.Count);
            // (No server in the tests: the query is refused. Accepted, it locks the tabs.)
            ClientCtrl client = (ClientCtrl)_entry.WorkControl;
            // Setting bCanChangeTab to false stands for an accepted server query, so the attempt
            // to leave tab 4 is refused.
            client.bCanChangeTab = false;
            Tabs.SelectedIndex = 0;
            Assert.Equal(4, Tabs.SelectedIndex);
            Reply(DBQueryType.Odometer, "DeviceName=\"Bus 1\" GUID=\"10001\" Distance=\"120.5\" Time=\"2024-05-06 23:59:59\"");
            Application.DoEvents();
            // Distance 120.5 km is shown as 120500.0 metres.
            Assert.Equal("120500.0", Page(tab).Rows[0][3]);
            // Locked again, so the check below shows that Cancel itself unlocks the tabs.
            client.bCanChangeTab = false;
            Find<Button>(tab, "btnCancel").PerformClick();
            Tabs.SelectedIndex = 0;
            Assert.Equal(0, Tabs.SelectedIndex);
        }

        static void SavePicture(string file, Color color)
        {
            // A 20 by 20 PNG filled with one colour, so the pixel at (10, 10) identifies which
            // file a cell shows.
            using (Bitmap bmp = new Bitmap(20, 20))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.Clear(color);
                }
                bmp.Save(file, ImageFormat.Png);
            }
        }

        [Fact]
        public void DrivingRecordsShowMileageAndTheDownloadedPhoto()
        {
            UCDriving tab = Tab<UCDriving>(5);
            // The photo of the first record was fetched before; the second one is fetched now.
            Directory.CreateDirectory(Path.Combine(Dir, "temp"));
            // The reply's CaptureFile "capture\a.png" is found as temp\capture_a.png under the
            // Files folder.
            SavePicture(Path.Combine(Dir, "temp", "capture_a.png"), Color.Red);
            SavePicture(Path.Combine(Dir, "temp", "capture_b.png"), Color.Red);
            Reply(DBQueryType.Driving,
                "Student=\"Student One\" TrainingSubject=\"1\" PlateNum=\"B-10001\" EventType=\"1\" CurrentTime=\"2024-05-06 09:00:00\" TimeLength=\"45\" " +
                "Teacher=\"Teacher One\" Mileage=\"12.5\" CaptureFile=\"capture\\a.png\"",
                "Student=\"Student One\" TrainingSubject=\"1\" PlateNum=\"B-10001\" EventType=\"2\" CurrentTime=\"2024-05-06 10:00:00\" TimeLength=\"30\" " +
                "Teacher=\"Teacher One\" Mileage=\"8.5\" CaptureFile=\"capture\\b.png\"");
            DataGridView grid = Find<DataGridView>(tab, "vmsDGV");
            Assert.Equal(2, grid.Rows.Count);
            // TrainingSubject and EventType are shown as localized texts, not as their numbers.
            Assert.Equal("科目二", grid.Rows[0].Cells[2].Value);
            Assert.Equal("上车", grid.Rows[0].Cells[6].Value);
            // Mileage appears in column 8 exactly as sent.
            Assert.Equal(new[] { "12.5", "8.5" }, grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[8].Value));

            // The download of the second photo (task 7) finishes: the main window tells the module.
            SavePicture(Path.Combine(Dir, "temp", "capture_b.png"), Color.Blue);
            // Cell 12 holds the row's download task number; 7 matches the cmdData sent below.
            grid.Rows[1].Cells[12].Value = "7";
            CmdEventArgs done = new CmdEventArgs();
            done.cmdType = CmdType.ImageDownLoadSuccess;
            done.cmdData = 7;
            _entry.MainFrmCmdHandler(done);
            // Only the row whose task is 7 reloads its photo; row 0 keeps its red image.
            Assert.Equal(Color.Blue.ToArgb(), ((Bitmap)grid.Rows[1].Cells[9].Value).GetPixel(10, 10).ToArgb());
            Assert.Equal(Color.Red.ToArgb(), ((Bitmap)grid.Rows[0].Cells[9].Value).GetPixel(10, 10).ToArgb());
            // A summary row gives its summed mileage under the summary query's name.
            Reply(DBQueryType.Driving, "Student=\"Student One\" TrainingSubject=\"1\" TimeLength=\"75\" MileageSum=\"21\"");
            Assert.Equal("21", grid.Rows[grid.Rows.Count - 1].Cells[8].Value);
        }

        [Fact]
        public void SchoolBusEventsAreReadFromTheResultFile()
        {
            UCSchoolBus tab = Tab<UCSchoolBus>(6);
            // Disabled as it would be after a query; the answer must enable it again.
            Find<Button>(tab, "btnQuery").Enabled = false;
            Directory.CreateDirectory(Path.Combine(Dir, "temp"));
            SavePicture(Path.Combine(Dir, "temp", "bus_1.png"), Color.Green);
            string file = ResultFile(
                "PersonID=\"1\" Name=\"Student One\" Sex=\"0\" ClassName=\"Class 1\" DateOfBirth=\"2012-03-01\" IdentityID=\"ID-S1\" EventType=\"1\" " +
                "CurrentPresonNum=\"12\" CurrentTime=\"2024-05-06 07:40:00\" PlateNum=\"B-10002\" CaptureFile=\"bus\\1.png\"",
                "PersonID=\"2\" Name=\"Student Two\" Sex=\"1\" ClassName=\"Class 2\" DateOfBirth=\"2012-05-01\" IdentityID=\"ID-S2\" EventType=\"2\" " +
                "CurrentPresonNum=\"11\" CurrentTime=\"2024-05-06 16:40:00\" PlateNum=\"B-10002\" CaptureFile=\"bus\\1.png\"");
            // School-bus answers reach the module as the result file itself (MainForm.DBQueryResult2).
            CmdEventArgs cmd = new CmdEventArgs();
            cmd.cmdType = CmdType.RESPONSE_DBQUERY;
            cmd.cmdData = file;
            cmd.cmdDataEx = DBQueryType.SchoolBus;
            _entry.MainFrmCmdHandler(cmd);
            DataGridView grid = Find<DataGridView>(tab, "vmsDGV");
            Assert.Equal(new[] { "Student One", "Student Two" }, grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[2].Value));
            // Sex 0 is shown as a localized text.
            Assert.Equal("男", grid.Rows[0].Cells[3].Value);
            // CurrentPresonNum is stored as an int, not a string.
            Assert.Equal(12, grid.Rows[0].Cells[8].Value);
            // Both rows point at the same photo, bus\1.png, which is found as temp\bus_1.png.
            Assert.Equal(Color.Green.ToArgb(), ((Bitmap)grid.Rows[1].Cells[11].Value).GetPixel(10, 10).ToArgb());
            // The module deletes the result file once it has read it.
            Assert.False(File.Exists(file));
            Assert.True(Find<Button>(tab, "btnQuery").Enabled);
            Assert.True(((ClientCtrl)_entry.WorkControl).bCanChangeTab);
        }
    }
}
