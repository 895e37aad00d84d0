using System;
using System.Windows.Forms;
using Common.SysConfig;
using Common.View;

namespace DevCtrller.View
{
    /// <summary>
    /// Work control of the device-control module: one tab per job, shown as the layout settings
    /// (FormLayoutCfg.DevCtrl) allow. A tab change is first asked of the entry through CmdFire
    /// (cmdClientTabPageSwitching, Tag = int[]{current, target}); it happens only if the entry
    /// sets CanSwitchTabPage and calls SwitchTabPage(target) meanwhile.
    /// </summary>
    public class ClientCtrl : VMS_Ctrl
    {
        public enum TabPageIndex
        {
            _tabiIndexBroadcast,
            _tabiIndexLED,
            _tabiIndexTxtDownload,
            _tabiIndexMapLine,
            _tabiIndexELock
        }

        /// <summary>
        /// Tab names (language keys of this control) and the texts used when the language has
        /// none, by TabPageIndex.
        /// </summary>
        private static readonly string[] TabNames = { "tabBroadcast", "tabLED", "tabTxtDownload", "tabMapLine", "tabELock" };
        private static readonly string[] TabTexts = { "语音广播", "LED屏", "文字调度", "线路围界", "电子锁" };

        internal event CmdExecute CmdFire;

        public bool CanSwitchTabPage;

        private readonly TabControl _tabs = new TabControl();
        private readonly TabPage[] _pages = new TabPage[TabNames.Length];
        private bool _asking;
        private int _granted = -1;
        /// <summary>The tab being left, as Deselecting reports it before Selecting.</summary>
        private TabPage _leaving;

        public ClientCtrl()
        {
            Name = "DevCtrllerClientCtrl";
            _tabs.Dock = DockStyle.Fill;
            _tabs.Deselecting += delegate(object sender, TabControlCancelEventArgs e) { _leaving = e.TabPage; };
            _tabs.Selecting += new TabControlCancelEventHandler(_tabs_Selecting);
            Controls.Add(_tabs);
            Lang_Changing(null, null);
        }

        /// <summary>
        /// Puts ctrl on its tab, in TabPageIndex order, unless the layout hides that tab.
        /// </summary>
        internal void LoadTabItem(TabPageIndex index, Control ctrl)
        {
            ModelLayoutDevCtrl layout = ConfigMng.FacConfig.FormLayoutCfg.DevCtrl;
            if (layout != null && !new bool[] { layout.TabBrocastVisible, layout.TabLEDVisible, layout.TabTxtVisible,
                layout.TabMapLineVisible, layout.TabELockVisible }[(int)index])
            {
                return;
            }
            TabPage page = new TabPage();
            page.Name = TabNames[(int)index];
            page.Text = DictStrForLang.ContainsKey(page.Name) ? DictStrForLang[page.Name] : TabTexts[(int)index];
            ctrl.Dock = DockStyle.Fill;
            page.Controls.Add(ctrl);
            _pages[(int)index] = page;
            int pos = 0;
            for (int i = 0; i < (int)index; i++)
            {
                if (_pages[i] != null)
                {
                    pos++;
                }
            }
            _tabs.TabPages.Insert(pos, page);
        }

        /// <summary>
        /// Shows the tab of TabPageIndex index, if CanSwitchTabPage allows it (which this resets).
        /// </summary>
        public void SwitchTabPage(int index)
        {
            if (!CanSwitchTabPage || index < 0 || index >= _pages.Length || _pages[index] == null)
            {
                return;
            }
            CanSwitchTabPage = false;
            if (_asking)
            {
                _granted = index;
                return;
            }
            _asking = true;
            _granted = index;
            _tabs.SelectedTab = _pages[index];
            _asking = false;
        }

        private void _tabs_Selecting(object sender, TabControlCancelEventArgs e)
        {
            int cur = Array.IndexOf(_pages, _leaving);
            int target = Array.IndexOf(_pages, e.TabPage);
            if (cur < 0 || target < 0 || target == cur || CmdFire == null)
            {
                return;
            }
            if (_asking)
            {
                e.Cancel = _granted != target;
                return;
            }
            _granted = -1;
            _asking = true;
            try
            {
                CmdFire(this, new ArgCmdInternal() { eCmd = cmdInternal.cmdClientTabPageSwitching, Tag = new int[] { cur, target } });
            }
            finally
            {
                _asking = false;
            }
            e.Cancel = _granted != target;
        }
    }
}
