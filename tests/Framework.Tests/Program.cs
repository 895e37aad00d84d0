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
using Common.ModuleInterface;
using Common.SysConfig;
using Communicate;
using TreeViewEx;
using Xunit;

namespace Framework.Tests
{
    // The program in this process as Startup.Main joins it (transceiver, main window, controller)
    // and as its window starts itself: the modules and their tabs, the login dialog logging in
    // with the start arguments' user on the server stand-in, the device tree from the server.
    sealed class Program : IDisposable
    {
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
        // A folder of this run's own for the tests' files.
        public static readonly string Tmp = Path.Combine(Path.GetTempPath(), "framework-tests-" + Process.GetCurrentProcess().Id);
        public readonly DataTransceiver Dt;

        static Program()
        {
            Directory.CreateDirectory(Tmp);
            AppDomain.CurrentDomain.ProcessExit += (s, e) => Directory.Delete(Tmp, true);
        }

        public readonly MainForm Main;
        public readonly ApplicatioController App;

        public Program()
        {
            ConstDefine.AppPath = Application.StartupPath;
            Common.Localizable.LangMng.LoadLangXml(Common.Localizable.LangMng.LangInfo.CurLang);
            Common.Localizable.LangMng.LoadDictStrTableMsg(Common.Localizable.LangMng.LangInfo.CurLang);
            ConstDefine.HadLogined = false;
            ConstDefine.StartArgs.StartUser = new LoginInfoItem { UserName = "admin", Password = "admin", IP = "127.0.0.1", Port = "6000" };
            DataTransceiver.SetProtocal(ConfigMng.FunConfig.ProtocalType);
            CommunicationConfig c = ConfigMng.FunConfig.CommuniConfig;
            Dt = new DataTransceiver(ConfigMng.FunConfig.RequestTimeout, c.bReceivedTimeoutControl, c.dwReceivedTimeOutMilliSecond, c.bSendHeartBeat, c.dwHeartBeatInterval, c.nRecvBufLen, c.nSendBufLen);
            ConstDefine.DataTransceiver = Dt;
            Main = new MainForm();
            Main.GetType().GetMethod("ApplyLayout", Any).Invoke(Main, new object[] { ConstDefine.StartModule });
            App = new ApplicatioController(Main, Dt);
            typeof(MainForm).GetProperty("AppManage", Any).SetValue(Main, App);
            typeof(MainForm).GetProperty("DataTranscever", Any).SetValue(Main, Dt);
            // The device lists are static: empty, as in a program that has just started.
            App.DeviceMng.ClearDevices();
            ConstDefine.CheckedDevices.Clear();
            // A message box during the start would wait for a click: it is closed, with the login
            // dialog behind it, and the start fails.
            List<string> boxes = new List<string>();
            using (System.Windows.Forms.Timer t = new System.Windows.Forms.Timer { Interval = 100 })
            {
                t.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f is Common.MessageBoxes.FrmBox || boxes.Count > 0 && f is Framework.View.FormLogin).ToList())
                    {
                        boxes.Add(string.Join(" ", f.Controls.Find("rtxbMsg", true).Select(m => m.Text)));
                        f.Close();
                    }
                };
                t.Start();
                Main.Show();
                // Started: the modules, the device tree, the user's record read from the server's
                // database (its group limits the log queries).
                Until(() => Modules?.ActiveModule != null && DeviceManage.DictAllDev.Count == 3 && Tree.Nodes.Count > 0 && Share.CurUser.UserName == "admin" || boxes.Count > 0, "the program's start");
            }
            Assert.Empty(boxes);
        }

        public ModuleMng Modules => (ModuleMng)typeof(MainForm).GetField("_moduleMng", Any).GetValue(Main);
        public TreeViewExtent Tree => (TreeViewExtent)typeof(MainForm).GetField("deviceTree", Any).GetValue(Main);

        // The module's ribbon tab clicked.
        public T Open<T>(ModuleType type) where T : ModuleEntry
        {
            DevComponents.DotNetBar.BaseItem tab = Main.ToolBarContainer.Items.Cast<DevComponents.DotNetBar.BaseItem>().Single(t => t.Name == Modules.DictModule[type].sModuleName);
            Modules.TabControl.GetType().GetMethod("tabItem_MouseDown", Any).Invoke(Modules.TabControl, new object[] { tab, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) });
            Assert.Equal(type, Modules.ActiveModule.ModuleType);
            return (T)Modules.ActiveModule;
        }

        public static void Until(Func<bool> done, string what, int ms = 15000)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (!done())
            {
                Assert.True(sw.ElapsedMilliseconds < ms, "timed out waiting for " + what);
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        public void Dispose()
        {
            Main.GetType().GetMethod("Logout", Any).Invoke(Main, null);
            Modules.Quit();
            foreach (object o in Modules.DictModule.Values.Concat(new object[] { Main, App.DeviceMng, App.DeviceTreeMng }))
                Core.EventInspector.Unregister(o);
            // The static events' handlers of the window's controls and of the device lists.
            foreach (Type t in new[] { typeof(CommonEvent), typeof(Common.Localizable.LangMng), typeof(ToolBarMng), typeof(MainForm).Assembly.GetType("Framework.PTZController"), typeof(Common.View.GoogleMap) })
            {
                foreach (FieldInfo fi in t.GetFields(BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public))
                {
                    foreach (Delegate h in (fi.GetValue(null) as Delegate)?.GetInvocationList() ?? new Delegate[0])
                    {
                        Control c = h.Target as Control;
                        if (c != null ? c.FindForm() == Main || c == Main : h.Target == App.DeviceMng || h.Target == App.DeviceTreeMng)
                            fi.SetValue(null, Delegate.Remove((Delegate)fi.GetValue(null), h));
                    }
                }
            }
            Main.Dispose();
            // The controls of the modules shown before (out of the window now).
            foreach (ModuleEntry m in Modules.DictModule.Values.Where(m => m.WorkControl != null))
            {
                foreach (Control c in m.LeftBottomTabControls.Values.Concat(m.BottomTabControls.Values).Concat(new[] { m.WorkControl }))
                    c?.Dispose();
            }
            Dt.Disconnect();
            DataTransceiver.Release();
            ConstDefine.CheckedDevices.Clear();
        }
    }
}
