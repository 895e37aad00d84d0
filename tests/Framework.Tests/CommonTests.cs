/*
 * Exercises the shared Common library through its static state: the static constructor sets the
 * application path and loads the zh-CN language tables once, before any test runs. A helper fills
 * the device registry with two nested groups and three devices and builds a device tree from it,
 * which the tree, checking and search tests read. The other tests rewrite settings files in a
 * temporary folder, read the language tables, and page 45 rows to export one page as a
 * spreadsheet. Registry, checked devices and event registration outlive a test, so the checking
 * test undoes its changes in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.IO.Compression;
using Common;
using Common.Data;
using Common.Localizable;
using Common.SysConfig;
using Common.View;
using TreeViewEx;
using Xunit;

namespace Framework.Tests
{
    public class CommonTests
    {
        static CommonTests()
        {
            // AppPath is set before the two loads, so they run with the test assembly's folder as
            // the application path.
            ConstDefine.AppPath = Path.GetDirectoryName(typeof(CommonTests).Assembly.Location);
            LangMng.LoadLangXml("zh-CN");
            LangMng.LoadDictStrTableMsg("zh-CN");
        }

        /// <summary>
        /// The device sits in exactly one group via listParentID; its channels get IDs 0 to
        /// channels-1, and each one points back at the device.
        /// </summary>
        static Device NewDevice(string id, string name, int group, DeviceState state, int channels)
        {
            Device dev = new Device { ID = id, Name = name, DeviceState = state };
            dev.listParentID.Add(group);
            for (int i = 0; i < channels; i++)
            {
                dev.ListCH.Add(new ChannelInfo { ID = i, Device = dev });
            }
            return dev;
        }

        static TreeViewExtent BuildTree(DeviceTreeManage treeMng = null)
        {
            DeviceManage mng = new DeviceManage();
            // The registry is shared across instances, so it is emptied first; otherwise devices
            // left by an earlier test would change the counts asserted below.
            mng.ClearDevices();
            mng.AddDeviceGroup(new DeviceGroup { ID = 1, ParentID = 0, Name = "总公司" });
            mng.AddDeviceGroup(new DeviceGroup { ID = 2, ParentID = 1, Name = "一车队" });
            mng.AddDevice(NewDevice("00001", "粤A1001", 2, DeviceState.online_normal, 2));
            mng.AddDevice(NewDevice("00002", "粤A1002", 2, DeviceState.offline, 1));
            mng.AddDevice(NewDevice("00003", "粤A1003", 1, DeviceState.online_normal, 4));
            mng.BuildRelation();
            TreeViewExtent tree = new TreeViewExtent();
            (treeMng ?? new DeviceTreeManage()).BuildTree(tree, mng);
            return tree;
        }

        [Fact]
        public void DeviceListBuildsGroupsDevicesChannelsAndCounts()
        {
            TreeViewExtent tree = BuildTree();

            TreeNodeEx all = (TreeNodeEx)tree.Nodes[0];
            // Three devices are in the tree and two of them are online_normal, hence the leading 3
            // and 2 in the bracket.
            Assert.StartsWith(LangMng.GetStringResurce("DeviceTree")["NodeTxtAll"] + "[3/2/1]", all.Text);
            DeviceGroupTreeNode company = (DeviceGroupTreeNode)all.Nodes[0];
            Assert.StartsWith("总公司 [3/2/1]", company.Text);
            DeviceGroupTreeNode fleet = (DeviceGroupTreeNode)company.Nodes[0];
            Assert.Equal("一车队", fleet.Text);
            Assert.Equal(2, fleet.Nodes.Count);
            DeviceTreeNode dev1 = (DeviceTreeNode)fleet.Nodes[0];
            Assert.Equal("00001", dev1.RelevantObj.ID);
            Assert.Equal(2, dev1.Nodes.Count);
            Assert.IsType<ChannelTreeNode>(dev1.Nodes[0]);
            Assert.Equal("00003", ((DeviceTreeNode)company.Nodes[1]).RelevantObj.ID);

            TreeNodeEx online = (TreeNodeEx)tree.Nodes[1];
            // The second top node is expected to list only the two online devices.
            Assert.Equal(2, online.Nodes.Count);

            // A device listed in a group and in its subgroup counts once.
            DeviceManage mng = new DeviceManage();
            Device both = NewDevice("00004", "粤A1004", 1, DeviceState.online_normal, 0);
            both.listParentID.Add(2);
            mng.AddDevice(both);
            int total = 0, onlineCount = 0, alarm = 0;
            // The registry still holds the three devices from BuildTree, two of them online, plus
            // this online one listed in both groups: 3+1 = 4 total and 2+1 = 3 online, not 5 and
            // 4.
            mng.GetDevGrpInfo(1, ref total, ref onlineCount, ref alarm);
            Assert.Equal(new[] { 4, 3 }, new[] { total, onlineCount });
        }

        [Fact]
        public void ADeviceCheckedInTheLowSpeedListStaysCheckedBackAtNormalSpeed()
        {
            DeviceTreeManage treeMng = new DeviceTreeManage();
            BuildTree(treeMng);
            Device car = DeviceManage.DictAllDev["00001"];
            // Its last offline position and vehicle details are known, so checking it asks no server.
            car.OfflineInfo.szOffLineTime = "";
            car.DBVehicleInfo.bHaveUpdate = true;
            try
            {
                // The device drops to low speed and then returns to normal speed, and it is
                // checked while it appears in the low-speed list.
                foreach (DeviceState state in new[] { DeviceState.online_lowspeed, DeviceState.state_speedNormal })
                {
                    // The handler is called directly with a null sender, as the registry's
                    // state-change event would call it.
                    treeMng.DeviceManage_DeviceStateChanged(null, new CmdEventArgs { cmdData = car, cmdDataEx = state });
                    if (state == DeviceState.online_lowspeed)
                        car.TreeNodeLowSpeed.Checked = true;
                }
                // Back at normal speed the low-speed node is gone, and the check has carried over
                // to the online node.
                Assert.Null(car.TreeNodeLowSpeed);
                Assert.True(car.TreeNodeOnline.Checked);
            }
            finally
            {
                // Neither this tree nor its checked device may reach the program of later tests.
                Core.EventInspector.Unregister(treeMng);
                ConstDefine.CheckedDevices.Remove(car);
            }
        }

        [Fact]
        public void SearchFindsDevicesByNameOrId()
        {
            TreeViewExtent tree = BuildTree();
            TreeNodeFindWrapper finder = new TreeNodeFindWrapper();

            // Text_ID with ContainFind matches on part of the text, so "A1002" hits only the
            // device 00002 named 粤A1002.
            finder.ContainFind((TreeNodeEx)tree.Nodes[0], "A1002", KeyWordType.Text_ID);
            DeviceTreeNode hit = Assert.IsType<DeviceTreeNode>(Assert.Single(finder.listFindResult));
            Assert.Equal("00002", hit.RelevantObj.ID);

            finder.EqualFind((TreeNodeEx)tree.Nodes[0], "00003", KeyWordType.Object_ID);
            Assert.Equal(2, finder.listFindResult.Count);
            // EqualFind needs the whole ID: the full "00003" finds two nodes, while the prefix
            // "0000" finds none.
            finder.EqualFind((TreeNodeEx)tree.Nodes[0], "0000", KeyWordType.Object_ID);
            Assert.Empty(finder.listFindResult);
        }

        [Fact]
        public void SettingsRoundTripAndFallBackToDefaults()
        {
            string dir = Path.Combine(Program.Tmp, "cfgtest");
            Directory.CreateDirectory(dir);
            ConfigMng.FunConfigFile = Path.Combine(dir, "SystemConfig.xml");
            ConfigMng.FacConfigFile = Path.Combine(dir, "FactoryConfig.xml");
            // The function settings file is missing and the factory file is broken XML, so Reload
            // must fall back to the defaults asserted next for both.
            File.Delete(ConfigMng.FunConfigFile);
            File.WriteAllText(ConfigMng.FacConfigFile, "<SystemConfig><broken");
            ConfigMng.Reload();

            Assert.Equal(60000, ConfigMng.FunConfig.RequestTimeout);
            Assert.Equal(79, ConfigMng.FacConfig.AppBCR);
            ConfigMng.FunConfig.RequestTimeout = 1234;
            ConfigMng.FacConfig.AppBCR = 12;
            // SaveAll writes both files, so the second Reload reads back the changed values.
            ConfigMng.SaveAll();
            ConfigMng.Reload();
            Assert.Equal(1234, ConfigMng.FunConfig.RequestTimeout);
            Assert.Equal(12, ConfigMng.FacConfig.AppBCR);
            Directory.Delete(dir, true);
        }

        [Fact]
        public void LanguageTablesAreReadInTheCurrentLanguage()
        {
            Assert.Equal("zh-CN", LangMng.LangInfo.CurLang);
            Assert.Equal("登录", LangMng.GetStringResurce("MainForm")["login"]);
            Assert.Contains(LangKey.Msg.msgLoadDevListFailed.ToString(), LangMng.DictStrTableMsg.Keys);
            // The language code is taken from the square brackets of the description.
            Assert.Equal("en", LangMng.GetLangFromDesc("English [en]"));
        }

        [Fact]
        public void APageOfRowsExportsToASpreadsheetFile()
        {
            DataTable table = new DataTable();
            table.Columns.Add("ID");
            table.Columns.Add("Name");
            List<DataRow> rows = new List<DataRow>();
            // 45 rows give three pages of at most 20; only the first page is loaded into
            // dtCurTable.
            for (int i = 0; i < 45; i++)
            {
                DataRow r = table.NewRow();
                r[0] = i.ToString("000");
                r[1] = "车" + i;
                rows.Add(r);
            }
            DGVPagesDivController pager = new DGVPagesDivController();
            pager.InitController(new System.Windows.Forms.DataGridView(), table);
            pager.LoadData(rows);
            Assert.Equal(20, pager.dtCurTable.Rows.Count);
            // The first page holds rows 0 to 19, so its last row has ID "019".
            Assert.Equal("019", pager.dtCurTable.Rows[19][0]);

            string file = Path.Combine(Program.Tmp, "export-test.xlsx");
            File.Delete(file);
            // A null return means the export succeeded.
            Assert.Null(new Excel().DataTableToExcel(pager.dtCurTable, false, file));
            // An .xlsx file is a zip archive; its cell strings live in xl/sharedStrings.xml.
            using (ZipArchive zip = ZipFile.OpenRead(file))
            using (StreamReader reader = new StreamReader(zip.GetEntry("xl/sharedStrings.xml").Open()))
            {
                string text = reader.ReadToEnd();
                Assert.Contains("019", text);
                Assert.Contains("车19", text);
                // "车19" is there and "车20" is missing, so only the current page was exported, not
                // all 45 rows.
                Assert.DoesNotContain("车20", text);
            }
            File.Delete(file);
        }
    }
}
