/*
 * Builds a tab control that fills the settings work control, adds one settings page for each
 * enabled feature, and reports tab switches to listeners of CmdFire. The constructor reads the
 * feature switches and the factory layout only once, so the set of pages is fixed for the life of
 * the control. Each page is keyed by its TabPage Name. That same Name is sent as the Tag of the
 * command raised when the user selects another tab.
 */
using System;
using System.Windows.Forms;
using Common.SysConfig;
using Common.View;

namespace ParamSet.View
{
    /// <summary>
    /// Work control of the settings module: one tab per settings page, each shown only when the
    /// feature switches (Function.dll) and the factory layout (FormLayoutCfg.Setting) allow it.
    /// Tab titles come from the language unit of this control's Name, keyed by the page's Name.
    /// </summary>
    public class ClientCtrl : VMS_Ctrl
    {
        /// <summary>
        /// Raised on each tab change with the selected page's Name as Tag. When nothing has
        /// subscribed, tab changes are not reported.
        /// </summary>
        internal event CmdExecute CmdFire;

        private TabControl _tabs;

        public ClientCtrl(ParamSetEntry entry)
        {
            Name = "ParamSetClientCtrl";
            _tabs = new TabControl();
            _tabs.Name = "tabParamSet";
            _tabs.Dock = DockStyle.Fill;
            _tabs.SelectedIndexChanged += new EventHandler(_tabs_SelectedIndexChanged);
            Controls.Add(_tabs);

            AppConfig.Function fun = AppConfig.ConfigMng.FunConfig;
            ModelLayoutSetting layout = ConfigMng.FacConfig.FormLayoutCfg.Setting;
            // The video and GPS pages are nested under the normal-settings check, so they never
            // appear while the normal page is hidden, even if their own switches are on.
            if (fun.ModuleConfig.Normal && layout.TabNormalVisible)
            {
                AddPage("tabNormal", "常规设置", new NormalCfgCtrl());
                if (fun.RealVideo)
                    AddPage("tabVideo", "视频设置", new UCItemVideo());
                if (fun.GPS)
                    AddPage("tabGPS", "GPS设置", new UCItemGPS());
            }
            // The device list page depends only on its module switch and ignores the factory
            // layout.
            if (fun.ModuleConfig.DevTree)
                AddPage("tabDevTree", "设备列表", new UCCfgDevTree());
            if (fun.ModuleConfig.Alarm && layout.TabAlarmActionVisible && fun.Alarm)
                AddPage("tabAlarmAction", "报警动作", new AlarmActionCfgCtrl());
            // The map-type pages are nested under the map check, and each has its own switch, so
            // several map-type pages can be shown side by side.
            if (fun.ModuleConfig.Map && layout.TabMapVisible && fun.Map)
            {
                AddPage("tabMap", "地图显示项", new MapCfgCtrl());
                if (fun.MapType.Google)
                    AddPage("tabGMap", "Google地图", new UCCfgGMap());
                if (fun.MapType.Baidu)
                    AddPage("tabBDMap", "百度地图", new UCCfgBDMap());
                if (fun.MapType.TeltaTro)
                    AddPage("tabTeltaTro", "TeltaTro地图", new UCCfgTeltaTro());
            }
            // Called after every AddPage call, so the language step sees all tabs that were added.
            Lang_Changing(null, null);
        }

        /// <summary>
        /// name becomes the TabPage Name that is later sent as Tag, and text is the initial
        /// caption. The page copies this control's BackColor at the time of the call, so a later
        /// colour change does not reach existing pages.
        /// </summary>
        private void AddPage(string name, string text, Control page)
        {
            TabPage tp = new TabPage(text);
            tp.Name = name;
            tp.BackColor = BackColor;
            page.Dock = DockStyle.Fill;
            tp.Controls.Add(page);
            _tabs.TabPages.Add(tp);
        }

        private void _tabs_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedTab is null when no page exists, for example when every switch is off.
            if (CmdFire != null && _tabs.SelectedTab != null)
            {
                ArgCmdInternal arg = new ArgCmdInternal();
                arg.eCmd = cmdInternal.cmdClientTabiChanging;
                arg.Tag = _tabs.SelectedTab.Name;
                CmdFire(this, arg);
            }
        }
    }
}
