/*
 * Drives the bus entry through the same command handler the main window uses. Start registers one
 * device, gives the entry a transceiver that has never connected, and feeds it base data tables.
 * Each table passes through BaseData, Xml and Send into MainFrmCmdHandler. Tab, Named, Report and
 * Where then switch views, find controls, send station reports and read where the vehicle shows.
 * One test starts the whole Program instead, and swaps config files and the log variable that a
 * finally block puts back. All tests share process-wide state: ConstDefine,
 * DeviceManage.DictAllDev, the language tables and the config.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Windows.Forms;
using Bus;
using Common;
using Common.Data;
using Common.Localizable;
using Common.ModuleInterface;
using Common.SysConfig;
using Communicate;
using DevComponents.DotNetBar;
using Xunit;
using static Framework.Tests.Ui;

namespace Framework.Tests
{
    // The bus module (012) as the main window drives it: Bus.BusEntry gets the server's bus data
    // as the commands of MainForm.Bus.cs (base data, station reports, SMS reports, query answers).
    public class BusTests
    {
        const string Plate = "B-42";

        // The entry with its work control in a window, after the server sent the base data: line 3
        // with stations S0..S3 (up run S0-S1, down run S2-S3), driver D01, dispatcher W1, SMS 7.
        // The vehicle is device 00042 (numeric ID 42 in the bus structs).
        static BusEntry Start(Form form)
        {
            // The language tables load only after AppPath points at the test assembly's folder;
            // all three settings are process-wide, so every call to Start sets them again in the
            // same order.
            ConstDefine.AppPath = Path.GetDirectoryName(typeof(BusTests).Assembly.Location);
            LangMng.LoadLangXml("zh-CN");
            LangMng.LoadDictStrTableMsg("zh-CN");
            // Not logged in: the bus requests the views send return at once.
            DataTransceiver dt = (DataTransceiver)FormatterServices.GetUninitializedObject(typeof(DataTransceiver));
            ConstDefine.DataTransceiver = dt;
            Device dev = new Device();
            dev.ID = "00042";
            dev.Name = "Bus 42";
            dev.DBVehicleInfo.PlateNum = Plate;
            // DictAllDev is shared by the whole process, so the device stays registered after the
            // test; the plate set above is the text Where searches the board for.
            DeviceManage.DictAllDev[dev.ID] = dev;

            BusEntry entry = new BusEntry(dt);
            BaseData(entry, Bus_DBQueryType.Driver, "<Row ID='D01' Name='Li Ming' Sex='0' Tel='555-01' DrivingAge='8' License='L-1'/>");
            BaseData(entry, Bus_DBQueryType.Worker, "<Row ID='W1' Name='Wang' Sex='1' IDCard='ID-1' Addr='Road 1' Tel='555-02' WorkNum='7'/>");
            BaseData(entry, Bus_DBQueryType.SMS, "<Row ID='7' Type='1' Text='Running late'/>");
            BaseData(entry, Bus_DBQueryType.Station, "<Row ID='2' Name='S2' LineID='3'/><Row ID='0' Name='S0' LineID='3'/>"
                + "<Row ID='1' Name='S1' LineID='3'/><Row ID='3' Name='S3' LineID='3'/><Row ID='0' Name='X0' LineID='9'/>");
            BaseData(entry, Bus_DBQueryType.Line, "<Row ID='3' Name='Line 3' LastUpRunStationIndex='1' Mileage='12' UpRunTime='30' DownRunTime='32'/>");
            // Showing the form and pumping messages once lets the controls create their handles
            // and finish load-time work before the tests look them up.
            form.Size = new System.Drawing.Size(1000, 700);
            form.Controls.Add(entry.WorkControl);
            form.Show();
            Application.DoEvents();
            return entry;
        }

        /// <summary>
        /// Each query type writes to its own file, so sending the same type again (the query test
        /// does this for drivers and lines) overwrites the earlier file before the entry reads the
        /// new one.
        /// </summary>
        static void BaseData(BusEntry entry, Bus_DBQueryType type, string rows)
        {
            Send(entry, CmdType.BusDBData, new Bus_TranDbQueryAnswer { nQueryType = (int)type, xmlFileName = Xml(type.ToString(), rows) });
        }

        /// <summary>
        /// The rows are wrapped in a Result root under Program.Tmp; the file name depends only on
        /// name, so two calls with the same name share one file.
        /// </summary>
        static string Xml(string name, string rows)
        {
            string file = Path.Combine(Program.Tmp, "bustests_" + name + ".xml");
            File.WriteAllText(file, "<?xml version=\"1.0\" encoding=\"utf-8\"?><Result>" + rows + "</Result>");
            return file;
        }

        /// <summary>
        /// The command reaches the entry synchronously on the test thread, so its effects can be
        /// asserted on the very next line.
        /// </summary>
        static void Send(BusEntry entry, CmdType type, object data)
        {
            entry.MainFrmCmdHandler(new CmdEventArgs { cmdType = type, cmdData = data });
        }

        /// <summary>
        /// This assumes the work control is a TabControl: in these tests index 1 holds the command
        /// view and index 2 the query view. DoEvents lets the handlers of the switch run.
        /// </summary>
        static void Tab(BusEntry entry, int index)
        {
            ((System.Windows.Forms.TabControl)entry.WorkControl).SelectedIndex = index;
            Application.DoEvents();
        }

        /// <summary>
        /// Searches all descendants and takes the first control with that name; a missing name
        /// fails with an index exception rather than giving null.
        /// </summary>
        static T Named<T>(Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true)[0];
        }

        static void Report(BusEntry entry, int station, bool arrive)
        {
            Send(entry, CmdType.BusStationReport, new Bus_ReportStation { nDeviceID = 42, nLineID = 3, nLineStationIndex = station, nInOutFlag = arrive ? 0 : 1 });
        }

        // Where the vehicle shows on the board: the stations holding it and the plate lists naming it.
        static string Where(Control board)
        {
            // Stations are listed first, then titles: a title with a HeadBtn counts as road, any
            // other as list. For example, arriving at S1 gives "S1,list", leaving S0 gives "road"
            // alone, and being nowhere gives the empty string.
            List<string> at = new List<string>();
            foreach (UCBusStation s in All<UCBusStation>(board))
                if (s.Vehicles.Contains(Plate))
                    at.Add(s.StationName);
            foreach (UCBusTitle t in All<UCBusTitle>(board))
                if (t.Text == Plate)
                    at.Add(t.HeadBtn != null ? "road" : "list");
            return string.Join(",", at.ToArray());
        }

        [Fact]
        public void LineBoardShowsTheLineAndMovesTheVehicleByStationReports()
        {
            using (Form form = new Form())
            {
                BusEntry entry = Start(form);
                ButtonX lines = Named<ButtonX>(entry.WorkControl, "btnLineShow");
                Assert.Single(lines.SubItems);
                Assert.Equal("Line 3", lines.SubItems[0].Text);
                ((CheckBoxItem)lines.SubItems[0]).Checked = true;
                Control board = lines.Parent;
                List<string> names = new List<string>();
                foreach (UCBusStation s in All<UCBusStation>(board))
                    names.Add(s.StationName);
                Assert.Equal(new[] { "S0", "S1", "S2", "S3" }, names.ToArray());

                // Arriving at index 1 or 2 puts the vehicle on that station and in a list title;
                // leaving index 0 keeps it only on a road title, between stations.
                Report(entry, 1, true);
                Assert.Equal("S1,list", Where(board));
                Report(entry, 2, true);
                Assert.Equal("S2,list", Where(board));
                Report(entry, 0, false);
                Assert.Equal("road", Where(board));

                // Once the device goes offline, the vehicle is gone from every station and title.
                CommonEvent.DeviceOfflineTrigger("00042");
                Assert.Equal("", Where(board));
            }
        }

        // In the started program: Bus 1 selected in the tree, its vehicle info come from the server
        // stand-in, a dispatch command sent from the view goes out with the device list's line 3
        // and driver D01; selecting the device again asks for no more vehicle info.
        [Fact]
        public void DispatchCommandGoesOutForTheVehicleSelectedInTheTree()
        {
            // The server side appends its calls to the file named by MVS_STUB_LOG, and sent reads
            // that file back, giving empty text before the first write. The old variable, config
            // paths and module flag are saved here for the finally block.
            string tmp = Directory.CreateDirectory(Path.Combine(Program.Tmp, "bus")).FullName, log = Path.Combine(tmp, "server.log");
            string oldLog = Environment.GetEnvironmentVariable("MVS_STUB_LOG");
            string[] oldCfg = { ConfigMng.FunConfigFile, ConfigMng.FacConfigFile };
            bool hadPage = AppConfig.ConfigMng.FunConfig.ModulePage.Bus;
            AppConfig.ConfigMng.FunConfig.ModulePage.Bus = true;
            Environment.SetEnvironmentVariable("MVS_STUB_LOG", log);
            ConfigMng.FunConfigFile = Path.Combine(tmp, "SystemConfig.xml");
            ConfigMng.FacConfigFile = Path.Combine(tmp, "FactoryConfig.xml");
            // Reload runs after both config paths point into the temporary folder, so the program
            // below starts with the settings kept there.
            ConfigMng.Reload();
            List<string> boxes = new List<string>();
            Func<string> sent = () => File.Exists(log) ? File.ReadAllText(log) : "";
            try
            {
                // The timer hands each window it finds, with its text, to the lambda. The lambda
                // records the text and closes the window, so no dialog blocks the test.
                using (Program program = new Program())
                using (Timer closer = Boxes(100, (f, text) => { boxes.Add(text); f.Close(); }))
                {
                    // Until polls its condition, and its text names what is being waited for; the
                    // module opens only after the lines, SMS and workers are loaded.
                    Program.Until(() => VehicleMng.Core.DictLine.ContainsKey("3") && VehicleMng.Core.DictSMS.Count > 0 && VehicleMng.Core.ListWorker.Count > 0, "the bus base data");
                    BusEntry entry = program.Open<BusEntry>(ModuleType.mtBus);
                    Tab(entry, 1);
                    Device bus = DeviceManage.DictAllDev["10001"];
                    program.Tree.SelectedNode = bus.TreeNodeOnline;
                    // bHaveUpdate marks that the vehicle info has arrived. The next two selections
                    // move away from device 10001 and back, and the query count asserted at the
                    // end shows they ask for nothing more.
                    Program.Until(() => bus.DBVehicleInfo.bHaveUpdate, "the vehicle info");
                    program.Tree.SelectedNode = DeviceManage.DictAllDev["10002"].TreeNodeOnline;
                    program.Tree.SelectedNode = bus.TreeNodeOnline;
                    Control cmd = entry.WorkControl;
                    Assert.Equal(new[] { "Bus 1", "Li Ming", "Line 3" }, new[] { "txbDevID", "txbDriver", "txbLine" }.Select(n => Named<Control>(cmd, n).Text));

                    // The chained assignment checks both boxes.
                    Named<CheckBox>(cmd, "chkbVoiceType1").Checked = Named<CheckBox>(cmd, "chkbPos1").Checked = true;
                    Named<Control>(cmd, "txbText").Text = "Go";
                    Named<ButtonX>(cmd, "btnSend").PerformClick();
                    Program.Until(() => boxes.Count > 0, "the command's result");
                    // Exactly one message box appears, and it holds the success text from the
                    // UCBusCmd string table.
                    Assert.Equal(new[] { LangMng.GetStringResurce("UCBusCmd")["msgCmdSuccess"] }, boxes);
                    Assert.Contains("NV_Client_SendTranCommand 10001 line=3 driver=D01 Go", sent());
                    // Counts the log lines that query VehicleInfo for device 10001: there is one,
                    // from the first selection only.
                    Assert.Single(sent().Split('\n').Where(l => l.Contains("FROM VehicleInfo") && l.Contains("'10001'")));
                }
            }
            finally
            {
                // This runs even when an assertion fails, so later tests get the old log path and
                // config. The config is reloaded after its paths are put back, and the device the
                // tree selection set is cleared.
                Environment.SetEnvironmentVariable("MVS_STUB_LOG", oldLog);
                ConfigMng.FunConfigFile = oldCfg[0];
                ConfigMng.FacConfigFile = oldCfg[1];
                ConfigMng.Reload();
                AppConfig.ConfigMng.FunConfig.ModulePage.Bus = hadPage;
                ConstDefine.CurSelectedDevice = null;
            }
        }

        [Fact]
        public void QueriesShowTheBaseDataAndTheServersAnswers()
        {
            using (Form form = new Form())
            {
                BusEntry entry = Start(form);
                Tab(entry, 2);
                ComboBox types = Named<ComboBox>(entry.WorkControl, "cbLogType");
                DataGridView grid = Named<DataGridView>(entry.WorkControl, "dgv");
                // The query view opens on the driver table, with the name in column 1.
                Assert.Equal("Li Ming", grid.Rows[0].Cells[1].Value);

                // Base data that arrives later replaces the table.
                BaseData(entry, Bus_DBQueryType.Driver, "<Row ID='D01' Name='Li Ming' Sex='0'/><Row ID='D02' Name='Zhao' Sex='1'/>");
                // Two rows after the second driver file, not three: the old table is replaced, not
                // added to.
                Assert.Equal(2, grid.Rows.Count);
                Assert.Equal("Zhao", grid.Rows[1].Cells[1].Value);
                BaseData(entry, Bus_DBQueryType.Line, "<Row ID='3' Name='Line 3 east' LastUpRunStationIndex='1'/>");
                types.SelectedIndex = 1;
                Assert.Equal("Line 3 east", grid.Rows[0].Cells[1].Value);
                Assert.Equal("4", grid.Rows[0].Cells[2].Value.ToString());

                // Index 4 is the station report query. Its rows come from the server's answer
                // rather than from base data; the two rows fill the grid with the start station in
                // column 5, and export is enabled once rows are shown.
                types.SelectedIndex = 4;
                Assert.Equal(Bus_DBQueryType.StationReport, ((BusQueryCbi)types.SelectedItem).QueryType);
                Send(entry, CmdType.BusDBData, new Bus_TranDbQueryAnswer { nQueryType = (int)Bus_DBQueryType.StationReport, xmlFileName = Xml("report",
                    "<Row LineName='Line 3' ScheduleID='5' PlateNum='B-42' DriverName='Li Ming' StartStation='S1' StartTime='2024-05-06 08:00:00'/>"
                    + "<Row LineName='Line 3' ScheduleID='5' PlateNum='B-42' DriverName='Li Ming' StartStation='S2' StartTime='2024-05-06 08:05:00'/>") });
                Assert.Equal(2, grid.Rows.Count);
                Assert.Equal("S2", grid.Rows[1].Cells[5].Value);
                Assert.True(Named<Control>(entry.WorkControl, "btnExport").Enabled);
            }
        }

        [Fact]
        public void SmsReportsAreListedAtTheBottomAndCleared()
        {
            using (Form form = new Form())
            {
                BusEntry entry = Start(form);
                // The SMS list lives in a bottom tab, looked up by its control name outside the
                // work control.
                Control sms = entry.BottomTabControls["UCBusSMSReport"];
                Send(entry, CmdType.BusSMSReport, new Bus_TranMsg { nDeviceID = 42, nLineID = 3, szDriverID = "D01", szReportTime = "2024-05-06 08:00:00",
                    nMsgType = 1, nMsgCode = 7, szCommandText = "Running late" });
                ListView list = Named<ListView>(sms, "lvSMSList");
                ListViewItem item = Assert.Single(list.Items.Cast<ListViewItem>());
                // The plate, line name and driver name come from the device and the base data set
                // up by Start; the message itself carries only the IDs 42, 3 and D01.
                Assert.Equal(new[] { "2024-05-06 08:00:00", Plate, "Line 3", "Li Ming", "42", "1", "7", "0", "Running late" },
                    item.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray());
                // The first item of the list's context menu clears the list.
                list.ContextMenuStrip.Items[0].PerformClick();
                Assert.Empty(list.Items);
            }
        }
    }
}
