/*
 * Exercises the ParamSet settings module through its own controls. The static constructor prepares
 * shared state once: the app path, zh-CN language tables, the temp folder, an admin user and a
 * DataTransceiver built without a constructor. Each test calls FreshConfig so ConfigMng starts
 * from deleted files, and opens a tab with OpenPage. It then sets named controls and presses Save
 * through Save, which fails on any message box. Restart then reloads the settings from disk, and
 * the test checks ConfigMng, AlarmConfig, user settings or a newly opened page. Forms opened by a
 * test are disposed with the test instance.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using System.Xml.Serialization;
using Common;
using Common.Data;
using Common.Localizable;
using Common.SysConfig;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;
using ParamSet;
using Xunit;
using static Framework.Tests.Ui;

// The tests share the program's static settings (ConfigMng, LangMng, AlarmConfig), so they run
// one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Framework.Tests
{
    /// <summary>
    /// The settings module as the main window shows it: the entry's work control in a window,
    /// a page chosen, values changed, Save pressed; then the settings are read again as after a
    /// restart.
    /// </summary>
    public class ParamSetTests : IDisposable
    {
        static readonly string Dir = Path.Combine(Program.Tmp, "paramset_tests");

        /// <summary>
        /// Runs once before the first test uses the class.
        /// </summary>
        static ParamSetTests()
        {
            ConstDefine.AppPath = Path.GetDirectoryName(typeof(ParamSetTests).Assembly.Location);
            LangMng.LoadLangXml("zh-CN");
            LangMng.LoadDictStrTableMsg("zh-CN");
            // A run that stopped half-way may have left the other language saved.
            if (LangMng.LangInfo.CurLang != "zh-CN")
                LangMng.ModifyCurLang("zh-CN");
            Directory.CreateDirectory(Dir);
            // No server link in the tests: an instance that never logged in.
            ConstDefine.DataTransceiver = (Communicate.DataTransceiver)FormatterServices.GetUninitializedObject(typeof(Communicate.DataTransceiver));
            ConstDefine.CurUserType = UserType.Admin;
        }

        /// <summary>
        /// Reloads ConfigMng and clears AlarmConfig's private static _config, so the next read does
        /// not return the object cached before.
        /// </summary>
        static void Restart()
        {
            ConfigMng.Reload();
            typeof(AlarmConfig).GetField("_config", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        }

        /// <summary>
        /// Points both config files into the temp folder and deletes them. File.Delete ignores
        /// missing files, so the reload starts from defaults.
        /// </summary>
        static void FreshConfig()
        {
            ConfigMng.FunConfigFile = Path.Combine(Dir, "SystemConfig.xml");
            ConfigMng.FacConfigFile = Path.Combine(Dir, "FactoryConfig.xml");
            File.Delete(ConfigMng.FunConfigFile);
            File.Delete(ConfigMng.FacConfigFile);
            Restart();
        }

        /// <summary>
        /// Holds every form OpenPage shows. xUnit makes a new instance per test and calls Dispose
        /// after it.
        /// </summary>
        readonly List<Form> _forms = new List<Form>();

        public void Dispose()
        {
            _forms.ForEach(f => f.Dispose());
        }

        /// <summary>
        /// Creates the module as ModuleMng does, shows its work control and opens one tab.
        /// </summary>
        Control OpenPage(string tab)
        {
            // Each call builds a new module and form, so a page opened after Restart shows values
            // read back from the settings.
            ParamSetEntry entry = new ParamSetEntry(ConstDefine.DataTransceiver);
            entry.Active();
            Form form = new Form();
            _forms.Add(form);
            form.Controls.Add(entry.WorkControl);
            form.Show();
            // The work control's first child is the TabControl; the tab is chosen by name, and
            // DoEvents lets selection handlers run before the page is returned.
            TabControl tabs = (TabControl)entry.WorkControl.Controls[0];
            tabs.SelectedTab = tabs.TabPages[tab];
            Application.DoEvents();
            return tabs.TabPages[tab];
        }

        static void Save(Control page, string button)
        {
            // Save is enabled only after a change; the assertion after the click shows that saving
            // disables it again.
            Button save = Find<Button>(page, button);
            Assert.True(save.Enabled);
            // A message box would wait for a click: close it and fail with its text instead.
            string box = null;
            // While a box is modal, PerformClick does not return but messages keep flowing. The
            // 200 ms timer therefore fires, records the rtxbMsg text of each FrmBox and closes it.
            using (Timer timer = new Timer { Interval = 200 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.OfType<Common.MessageBoxes.FrmBox>().ToList())
                    {
                        box = f.Controls.Find("rtxbMsg", true).Single().Text;
                        f.Close();
                    }
                };
                timer.Start();
                save.PerformClick();
            }
            Assert.Null(box);
            Assert.False(save.Enabled);
        }

        [Fact]
        public void NormalSettingsSwitchLanguageAndKeepFolderAndDeviceNotices()
        {
            FreshConfig();
            Control page = OpenPage("tabNormal");
            ComboBoxEx lang = Find<ComboBoxEx>(page, "comboBoxLanguageList");
            Assert.Equal("zh-CN", LangMng.GetLangFromDesc((string)lang.SelectedItem));
            // Selects the entry whose description maps to "en".
            lang.SelectedItem = lang.Items.Cast<string>().Single(s => LangMng.GetLangFromDesc(s) == "en");
            Find<TextBox>(page, "txbSavePath").Text = Dir;
            Find<CheckBoxX>(page, "chkbDevTalkListen").Checked = true;
            Find<CheckBoxX>(page, "chkbDevStateNotify").Checked = false;
            try
            {
                Save(page, "btnSaveNormalCfg");

                // The language tables and the open pages switch at once.
                Assert.Equal("Image", Find<ComboBoxEx>(OpenPage("tabTeltaTro"), "cbMarkerType").Items.Cast<ComboItem>().First().Text);
                LangConfig saved;
                using (FileStream fs = File.OpenRead(Path.Combine(ConstDefine.AppPath, "Resources", "Localizable", "LanguageInfo.xml")))
                {
                    saved = (LangConfig)new XmlSerializer(typeof(LangConfig)).Deserialize(fs);
                }
                Assert.Equal("en", saved.CurLang);
            }
            finally
            {
                // Restores Chinese even when an assertion fails, so later tests see the zh-CN
                // tables.
                LangMng.ModifyCurLang("zh-CN");
            }

            Restart();
            Assert.Equal(Dir, ConfigMng.FunConfig.Paths.Files);
            Assert.True(ConfigMng.FunConfig.DevListen.IsListenMode);
            Assert.False(ConfigMng.FunConfig.DevOnOffNotify);
            Assert.True(Find<CheckBoxX>(OpenPage("tabNormal"), "chkbDevTalkListen").Checked);
        }

        [Fact]
        public void AlarmActionsAreSavedPerTypeWithTheGlobalSwitchAndSound()
        {
            FreshConfig();
            // Deleting the alarm file lets the grid show defaults.
            string file = Path.Combine(Application.StartupPath, "AlarmAction_config.xml");
            File.Delete(file);
            Control page = OpenPage("tabAlarmAction");
            DataGridView grid = Find<DataGridView>(page, "vmsDGV");
            // The grid has one row per AlarmType value less one.
            Assert.Equal(Enum.GetValues(typeof(AlarmType)).Length - 1, grid.Rows.Count);
            DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().Single(r => ((AlarmCfgItem)r.Tag).AlarmType == AlarmType.AlarmType_SpeedOut);
            row.Cells["colPlaySound"].Value = true;
            row.Cells["colOpenVideo"].Value = true;
            // Ticking channels 1 and 3 stores VideoCHEnable 5: bit 0 (1) plus bit 2 (4).
            row.Cells["ColCH1"].Value = true;
            row.Cells["ColCH3"].Value = true;
            row.Cells["ColBrowseSoundFile"].Value = "/tmp/speed.wav";
            Find<CheckBoxX>(page, "chkbAlarmEnable").Checked = true;
            Save(page, "btnSaveAlarmActionCfg");

            Restart();
            AlarmCfgItem item = AlarmConfig.Cfg.GetCfgByAlarmType(AlarmType.AlarmType_SpeedOut);
            Assert.True(item.bOpenSound && item.bOpenVideo && !item.bTTS);
            Assert.Equal(5, item.VideoCHEnable);
            Assert.Equal("/tmp/speed.wav", item.SoundFile);
            Assert.True(AlarmConfig.Config.Enable);
            row = Find<DataGridView>(OpenPage("tabAlarmAction"), "vmsDGV").Rows.Cast<DataGridViewRow>().Single(r => ((AlarmCfgItem)r.Tag).AlarmType == AlarmType.AlarmType_SpeedOut);
            Assert.Equal(true, row.Cells["ColCH3"].Value);
            Assert.Equal(false, row.Cells["ColCH2"].Value);
            // A file that does not load is shown as an error and left as it is.
            File.WriteAllText(file, "<AlarmCfgRoot>");
            Restart();
            string error = null;
            using (Ui.Boxes(100, (f, text) => { error = text; f.Close(); }))
                Assert.False(AlarmConfig.Cfg.GetCfgByAlarmType(AlarmType.AlarmType_SpeedOut).bOpenSound);
            Assert.NotNull(error);
            Assert.Equal("<AlarmCfgRoot>", File.ReadAllText(file));
            File.Delete(file);
            Restart();
        }

        [Fact]
        public void MapPopupAndTitleItemsAreLoadedAndSaved()
        {
            FreshConfig();
            Control page = OpenPage("tabMap");
            // The default popup item is shown ticked on first show.
            Assert.True(Find<CheckBoxX>(page, "chkbDevName").Checked);
            Find<CheckBoxX>(page, "chkbDevName").Checked = false;
            Find<CheckBoxX>(page, "chkbDevID").Checked = true;
            Find<CheckBoxX>(page, "chkbSpeed").Checked = true;
            Save(page, "btnSave");
            // The second save works because changing the title items enables the button again.
            Find<CheckBoxX>(page, "rchkbDevTitleItem").Checked = true;
            Find<CheckBoxX>(page, "chkbPos").Checked = true;
            Save(page, "btnSave");

            Restart();
            // Popup items are saved in order and joined with "|" using the LangKey strings.
            Assert.Equal(LangKey.VehicleInfo.lblDeviceID + "|" + LangKey.GpsInfo.Speed, ConfigMng.FunConfig.VehicleInfoOnMap);
            Assert.Contains("position", ConfigMng.FunConfig.MapDevTitleItems.Split('|'));
            page = OpenPage("tabMap");
            Assert.True(Find<CheckBoxX>(page, "chkbDevID").Checked);
            Assert.False(Find<CheckBoxX>(page, "chkbDevName").Checked);
        }

        [Fact]
        public void GoogleBaiduAndMapXSettingsAreSaved()
        {
            FreshConfig();
            string gst = Path.Combine(Dir, "city.gst");
            File.WriteAllText(gst, "");
            Control page = OpenPage("tabGMap");
            Find<colorPick.ColorCombobox>(page, "clrcbTrackColor").SelectColorName = "Red";
            Find<IntegerInput>(page, "iInputCarSzieX").Value = 40;
            Find<CheckBoxX>(page, "chkbLatlngRedressEnable").Checked = !ConfigMng.FunConfig.GMap.LatLngRedress;
            Save(page, "btnSave");
            page = OpenPage("tabBDMap");
            Find<IntegerInput>(page, "iInputTrackWidth").Value = 7;
            Find<colorPick.ColorCombobox>(page, "cbClrTrackColor").SelectColorName = "Blue";
            Save(page, "btnSave");
            page = OpenPage("tabTeltaTro");
            Find<TextBox>(page, "txbTeltaTroPath").Text = gst;
            Find<IntegerInput>(page, "iInputTrackWidthMapx").Value = 3;
            Save(page, "btnSave");
            // After FreshConfig the checkbox started at the default, so the saved value is the
            // default negated.
            bool redress = !new FunConfig().GMap.LatLngRedress;

            Restart();
            Assert.Equal("Red", ConfigMng.FunConfig.GMap.DevTrackColor);
            Assert.Equal(40, ConfigMng.FunConfig.GMap.DevSizeX);
            Assert.Equal(redress, ConfigMng.FunConfig.GMap.LatLngRedress);
            Assert.Equal(7, ConfigMng.FunConfig.BDMap.DevTrackWidth);
            Assert.Equal("Blue", ConfigMng.FunConfig.BDMap.DevTrackColor);
            Assert.Equal(gst, ConfigMng.FunConfig.TeltaTro.MapDataFile);
            Assert.Equal(3, ConfigMng.FunConfig.TeltaTro.LineWidth);
            Assert.Equal(gst, Find<TextBox>(OpenPage("tabTeltaTro"), "txbTeltaTroPath").Text);
        }

        [Fact]
        public void DeviceTreeSettingsAreSavedToTheFactoryConfig()
        {
            FreshConfig();
            Control page = OpenPage("tabDevTree");
            bool online = !ConfigMng.FacConfig.devTreeCfg.ShowDevGrpOnline;
            Find<CheckBoxX>(page, "chkbRNOnlineDev").Checked = online;
            Find<CheckBoxX>(page, "chkbNodeInfoDevSpeed").Checked = true;
            Find<colorPick.ColorCombobox>(page, "clrcbOffline").SelectColorName = "Gray";
            Find<IntegerInput>(page, "iInputNodeTxtUpdateInterval").Value = 9;
            Save(page, "btnSave");

            Restart();
            Assert.Equal(online, ConfigMng.FacConfig.devTreeCfg.ShowDevGrpOnline);
            Assert.True(ConfigMng.FacConfig.devTreeCfg.NodeTextIncludeDevSpeed);
            Assert.Equal("Gray", ConfigMng.FacConfig.devTreeCfg.ColorDevOffline);
            // A colour not touched on the page keeps its default after the save.
            Assert.Equal("GradientActiveCaption", ConfigMng.FacConfig.devTreeCfg.ColorDevLowspeedGS);
            Assert.Equal(9, ConfigMng.FacConfig.devTreeCfg.DevcieTreeRefreshInternal);
        }

        [Fact]
        public void GpsExportAndSpeedUnitAreSaved()
        {
            FreshConfig();
            Control page = OpenPage("tabGPS");
            Find<CheckBoxX>(page, "chkbGpsInfoExportEnable").Checked = true;
            Find<CheckBoxX>(page, "chkbWriteGpsInfoByDev").Checked = true;
            Find<TextBox>(page, "txbGPSInfoStorePathDev").Text = Dir;
            Find<IntegerInput>(page, "iInputGPSWriteInterval").Value = 30;
            Find<CheckBoxX>(page, "chkbVelUnitMH").Checked = true;
            Save(page, "btnSave");

            Restart();
            GPSExport export = ConfigMng.FunConfig.GPSInfoExport;
            Assert.True(export.ExportEnable);
            Assert.Equal(GPSExportMode.Device, export.Mode);
            Assert.Equal(Dir, export.StorePathDev);
            Assert.Equal(30, export.Interval);
            Assert.Equal(VelUnit.MH, ConfigMng.FunConfig.SpeedUnit);
            Assert.True(Find<CheckBoxX>(OpenPage("tabGPS"), "chkbVelUnitMH").Checked);
        }

        [Fact]
        public void VideoItemsAreSavedIncludingOfflinePlayInUserSettings()
        {
            FreshConfig();
            // OfflineVideoPlay lives in Settings1 user settings, not FunConfig. It is reset to
            // false before and after the test, and Reload reads back what Save wrote.
            Settings1.Default.OfflineVideoPlay = false;
            Settings1.Default.Save();
            Control page = OpenPage("tabVideo");
            Find<CheckBoxX>(page, "chkbKeepLastFrame").Checked = true;
            Find<CheckBoxX>(page, "chkbRealVideoAutoClose").Checked = true;
            Find<IntegerInput>(page, "iInputVideoAutoClose").Value = 120;
            Find<CheckBoxX>(page, "chkbOfflineVideo").Checked = true;
            Find<IntegerInput>(page, "iInputDevVideoRetryTimes").Value = 4;
            Save(page, "btnSave");

            Restart();
            Settings1.Default.Reload();
            Assert.True(Settings1.Default.OfflineVideoPlay);
            Assert.True(ConfigMng.FunConfig.KeepLastFrame);
            Assert.True(ConfigMng.FunConfig.ResumeVideoDevOnline);
            Assert.True(ConfigMng.FunConfig.RealVideoAutoClose);
            Assert.Equal(120, ConfigMng.FunConfig.RealVideoTimeUp);
            Assert.Equal(4, ConfigMng.FunConfig.ReopenVideoTimeAfterFailded);
            Settings1.Default.OfflineVideoPlay = false;
            Settings1.Default.Save();
        }
    }
}
