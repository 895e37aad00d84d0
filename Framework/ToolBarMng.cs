using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevComponents.DotNetBar.Rendering;
using DevComponents.DotNetBar;
using Common;
using Common.ModuleInterface;
using Common.Data;
using Common.SysConfig;

namespace Framework
{
    /// <summary>
    /// 管理模块标签页，实现模块（标签页）的切换
    /// </summary>
    public class ToolBarMng
    {
        private RibbonControl _toolBarContainer;
        private Dictionary<ModuleType, RibbonTabItem> _dictTabPages;
        private ModuleMng _moduleMng;
        /// <summary>
        /// Loaded once; tab captions are looked up in it by module name.
        /// </summary>
        private Dictionary<string, string> _dictStringTable;
        /// <summary>
        /// 切换模块前触发的事件，用于模块类型切换前保存数据
        /// </summary>
        public static event ModuleSwichingHandler ModuleSwitching;


        public ToolBarMng(RibbonControl toolBarContainer, ModuleMng moduleMng)
        {
            _moduleMng = moduleMng;
            _toolBarContainer = toolBarContainer;
            _dictTabPages = new Dictionary<ModuleType, RibbonTabItem>();
            _dictStringTable = Common.Localizable.LangMng.GetStringResurce("MainForm");
        }

        /// <summary>
        /// 点击标签页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tabItem_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                //当前模块为活动模块且锁屏时不能切换
                if (!_moduleMng.ActiveModule.bCanSwitched)
                {
                    ShowTabPage(_moduleMng.ActiveModule.ModuleType);
                    return;
                }
                RibbonTabPage rtp = sender as RibbonTabPage;
                if (rtp != null)
                {
                    ModuleType mType = GetModuleType(rtp);
                    //如果是当前模块则返回
                    if (ConstDefine.CurModule == mType)
                    {
                        return;
                    }
                    //切换模块前的操作
                    if (ModuleSwitching != null)
                    {
                        // Handlers run while ConstDefine.CurModule still holds the old module,
                        // matching OldModule.
                        ModuleSwitchingArg msa = new ModuleSwitchingArg();
                        msa.OldModule = ConstDefine.CurModule;
                        msa.NewModule = mType;
                        ModuleSwitching(msa);
                    }
                    ConstDefine.CurModule = mType;
                    _moduleMng.ShowModuleSubCtrls(mType);
                }
            }
            catch (Exception ep)
            {
                // Any failure during the switch is shown to the user instead of propagating. The
                // finally block resets the cursor either way.
                MsgBox.Error(ep.Message);
            }
            finally
            {
                _moduleMng.MainFrm.Cursor = Cursors.Arrow;
            }
        }

        /// <summary>
        /// 获取Tab的模块类型
        /// </summary>
        /// <param name="tabItem"></param>
        /// <returns></returns>
        private ModuleType GetModuleType(RibbonTabItem tabItem)
        {
            // Returns None for a tab that was never registered.
            ModuleType mType = ModuleType.mtUnkown;
            foreach (ModuleType e in _dictTabPages.Keys)
            {
                if (_dictTabPages[e] == tabItem)
                {
                    mType = e;
                    break;
                }
            }
            return mType;
        }

        /// <summary>
        /// 用默认图标创建标签页
        /// </summary>
        public bool CreatePage(ModuleType mt)
        {
            // Types without a case here, such as Alarm, get a tab regardless of configuration.
            switch (mt)
            {
                case ModuleType.mtMapGis:
                    if (!ConfigMng.FacConfig.FormLayoutCfg.Map.Visible)
                        return false;
                    break;
                case ModuleType.mtVideo:
                    if (!ConfigMng.FacConfig.FormLayoutCfg.Video.Visible)
                        return false;
                    break;
                case ModuleType.mtLogManage:
                    if (!ConfigMng.FacConfig.FormLayoutCfg.Log.Visible)
                        return false;
                    break;
                case ModuleType.mtReplay:
                    if (!ConfigMng.FacConfig.FormLayoutCfg.Replay.Visible)
                        return false;
                    break;
                case ModuleType.mtParaSet:
                    if (!ConfigMng.FacConfig.FormLayoutCfg.Setting.Visible)
                        return false;
                    break;
                case ModuleType.mtDevCtrller:
                    if (!ConfigMng.FacConfig.FormLayoutCfg.DevCtrl.Visible)
                        return false;
                    break;
                case ModuleType.mtVideoWall:
                    if (!ConfigMng.FacConfig.FormLayoutCfg.VideoWall.Visible)
                        return false;
                    break;
                case ModuleType.mtBus:
                    if (!ConfigMng.FacConfig.FormLayoutCfg.Bus.Visible)
                        return false;
                    break;
                default:
                    break;
            }

            // A second call for the same type adds no tab, so each type has at most one tab.
            if (_dictTabPages.ContainsKey(mt))
            {
                return false;
            }
            RibbonTabPage tabItem = new RibbonTabPage();
            tabItem.ModuleType = mt;
            tabItem.Name = _moduleMng.GetModule(mt).sModuleName;
            // A name missing from the string table gives the tab an empty caption and tooltip.
            tabItem.Text = _dictStringTable.ContainsKey(tabItem.Name) ? _dictStringTable[tabItem.Name] : "";
            tabItem.Tooltip = tabItem.Text;
            tabItem.MouseDown += new MouseEventHandler(tabItem_MouseDown);
            _dictTabPages.Add(mt, tabItem);
            _toolBarContainer.Items.Add(tabItem);
            return true;
        }

        /// <summary>
        /// 显示模块
        /// </summary>
        /// <param name="mt"></param>
        public void ShowTabPage(ModuleType mt)
        {
            // Types whose tab was hidden by configuration or never created are ignored.
            if (!_dictTabPages.ContainsKey(mt))
            {
                return;
            }
            _toolBarContainer.SelectedRibbonTabItem = _dictTabPages[mt];
        }
    }
}
