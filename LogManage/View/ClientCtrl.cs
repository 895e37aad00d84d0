using System.Windows.Forms;
using Common.SysConfig;
using Common.View;

namespace LogManage.View
{
    /// <summary>
    /// Work control of the log module: one tab per query control. While bCanChangeTab is false (a
    /// query is running) the selected tab cannot change. The log layout settings hide tabs.
    /// </summary>
    public class ClientCtrl : VMS_Ctrl
    {
        /// <summary>
        /// Tab names (language keys of this control) and texts used when the language has none, by
        /// tab index: log, monthly, flow, vehicle, odometer, driving, school bus.
        /// </summary>
        private static readonly string[] TabNames = { "tabLog", "tabMonthlyLog", "tabFlow", "tabVehicleInfo", "tabOdometer", "tabDriving", "tabSchoolBus" };
        private static readonly string[] TabTexts = { "日志查询", "月统计", "流量查询", "车辆信息", "里程统计", "驾培记录", "校车事件" };

        private readonly TabControl _tabs = new TabControl();
        private readonly TabPage[] _pages = new TabPage[TabNames.Length];

        public bool bCanChangeTab = true;

        /// <summary>
        /// The entry that owns the tabs creates this control; the tabs talk to the entry directly.
        /// </summary>
        public ClientCtrl(LogManageEntry entry)
        {
            Name = typeof(ClientCtrl).Name;
            _tabs.Dock = DockStyle.Fill;
            _tabs.Selecting += delegate(object sender, TabControlCancelEventArgs e) { e.Cancel = !bCanChangeTab; };
            Controls.Add(_tabs);
            Lang_Changing(null, null);
        }

        /// <summary>
        /// Puts ctrl on tab index (0 to 6), in index order, unless the layout hides that tab.
        /// </summary>
        public void LoadTabItem(int index, Control ctrl)
        {
            ModelLayoutLog layout = ConfigMng.FacConfig.FormLayoutCfg.Log;
            if (layout != null && !new bool[] { layout.TabLogVisible, layout.TabMonthLogVisible, layout.TabFlowVisible,
                layout.TabVehicleInfoVisible, layout.TabOdometerVisible, layout.TabDrivingVisible, true }[index])
            {
                return;
            }
            TabPage page = new TabPage();
            page.Name = TabNames[index];
            page.Text = DictStrForLang.ContainsKey(page.Name) ? DictStrForLang[page.Name] : TabTexts[index];
            ctrl.Dock = DockStyle.Fill;
            page.Controls.Add(ctrl);
            _pages[index] = page;
            int pos = 0;
            for (int i = 0; i < index; i++)
            {
                if (_pages[i] != null)
                {
                    pos++;
                }
            }
            _tabs.TabPages.Insert(pos, page);
        }
    }
}
