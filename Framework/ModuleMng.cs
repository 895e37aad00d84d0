using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Common;
using Common.ModuleInterface;
using Common.Data;
using Video;

namespace Framework
{
    /// <summary>
    /// 管理模块对象接口
    /// </summary>
    public class ModuleMng : IModuleMng
    {
        private Dictionary<ModuleType, ModuleEntry> _dictModule;
        private ModuleEntry _activeModule;
        private MainForm _mainFrm;
        private ToolBarMng _toolBarMng;

        public Dictionary<ModuleType, ModuleEntry> DictModule
        {
            get { return _dictModule; }
        }

        public ToolBarMng TabControl
        {
            get { return _toolBarMng; }
        }
        /// <summary>
        /// 像模块发送命令消息
        /// </summary>
        /// <param name="cmd"></param>
        public void SendCmd2Module(CmdEventArgs cmd)
        {
            // Goes through the main form to every module, unlike the overload below, which reaches
            // one module.
            _mainFrm.BroadcastOrder(cmd);
        }
        /// <summary>
        /// 当前活动的模块
        /// </summary>
        public ModuleEntry ActiveModule
        {
            get
            {
                return _activeModule;
            }
        }

        /// <summary>
        /// 当大小变化时
        /// </summary>
        /// <param name="size"></param>
        public void OnSizeChanged(Size size)
        {
            // Size changes before any module is activated are dropped; the next module to activate
            // gets its size at the end of ShowModuleSubCtrls.
            if (_activeModule != null)
            {
                _activeModule.OnSizeChanged(size);
            }
        }

        public ModuleEntry GetModule(ModuleType mt)
        {
            if (ContainsModule(mt))
            {
                return _dictModule[mt];
            }
            return null;
        }

        private bool ContainsModule(ModuleType mt)
        {
            bool bFind = false;
            bFind = _dictModule.ContainsKey(mt);
            return bFind;
        }

        public MainForm MainFrm
        {
            get { return _mainFrm; }
        }

        public ModuleMng(MainForm mainFrm)
        {
            _mainFrm = mainFrm;
            _dictModule = new Dictionary<ModuleType, ModuleEntry>();
            // The tool bar manager gets this instance back, so its tabs can look up modules and
            // switch them through ShowModuleSubCtrls.
            _toolBarMng = new ToolBarMng(_mainFrm.ToolBarContainer, this);
        }

        public void Quit()
        {
            // Every created module is told to quit, including modules that were never activated.
            foreach (ModuleEntry me in _dictModule.Values)
            {
                me.Quit();
            }
        }

        public void CreateModuleObj(ModuleType mt)
        {
            // Modules build their controls, so they are made on the window's thread.
            if (_mainFrm.InvokeRequired)
            {
                _mainFrm.Invoke(new System.Action<ModuleType>(CreateModuleObj), mt);
                return;
            }
            ModuleEntry module = null;
            // Types not listed here leave the dictionary unchanged, so a caller that indexes
            // _dictModule afterwards must pass a listed type.
            if (ModuleType.mtVideo == mt)
            {
                module = new VideoEntry(_mainFrm.DataTranscever);
            }
            else if (ModuleType.mtMapGis == mt)
            {
                module = new Map.MapEntry(_mainFrm.DataTranscever);
            }
            else if (ModuleType.mtParaSet == mt)
            {
                module = new ParamSet.ParamSetEntry(_mainFrm.DataTranscever);
            }
            else if (ModuleType.mtReplay == mt)
            {
                module = new Replay.ReplayEntry(_mainFrm.DataTranscever);
            }
            else if (ModuleType.mtLogManage == mt)
            {
                module = new LogManage.LogManageEntry(_mainFrm.DataTranscever);
            }
            else if (ModuleType.mtDevCtrller == mt)
            {
                module = new DevCtrller.DevCtrllerEntry(_mainFrm.DataTranscever);
            }
            else if (ModuleType.mtAlarmMng == mt)
            {
                module = new Alarm.AlarmEntry(_mainFrm.DataTranscever);
            }
            else if (ModuleType.mtVideoWall == mt)
            {
                module = new VideoWall.VideoWallEntry(_mainFrm.DataTranscever);
            }
            else if (ModuleType.mtBus == mt)
            {
                module = new Bus.BusEntry(_mainFrm.DataTranscever);
            }

            if (module != null)
            {
                // The manager and main form are set before the module becomes reachable through
                // the dictionary.
                module.ModuleManager = this;
                module.MainFrm = _mainFrm;
                // Add throws on a duplicate key, so each type may be created only once;
                // ShowModuleSubCtrls checks ContainsModule before calling this.
                _dictModule.Add(mt, module);
            }
        }

        /// <summary>
        /// 创建模块的标签页
        /// </summary>
        /// <param name="mt"></param>
        public void CreateModuleTabPage(ModuleType mt)
        {
            // CreatePage reads the module's name through GetModule, so CreateModuleObj must have
            // run for this type first.
            _toolBarMng.CreatePage(mt);
        }

        /// <summary>
        /// 当需要切换激活模块的时候
        /// </summary>
        /// <param name="mt"></param>
        public void ShowModuleSubCtrls(ModuleType mt)
        {
            if (!ContainsModule(mt))
            {//如果没有该模块对象则，创建模块对象：比如回放
                // Modules such as replay are created on first switch rather than at start-up.
                CreateModuleObj(mt);
            }
            //如果模块没界面则，直接返回，不往下执行。
            if (!_dictModule[mt].HaveInterface)
            {
                // Modules without an interface return before the active module is touched, so the
                // current module stays active.
                return;
            }
            //判断该模块是不是用弹出方式运行
            if (_dictModule[mt].bIsPopupShow)
            {
                // A popup module never becomes the active module. The previous active module's tab
                // is selected again, which requires a module to be active already.
                _dictModule[mt].PopupModueView();
                _toolBarMng.ShowTabPage(_activeModule.ModuleType);
                return;
            }
            if (_activeModule != null)
            {//如果有活动模块则，先隐藏活动模块
                if (mt != _activeModule.ModuleType)
                {
                    // The outgoing module is taken down in this order: its bottom pad removed, the
                    // form told it is deactivating, DisActive, then the form told it is
                    // deactivated.
                    _mainFrm.RemoveButtomPad(_activeModule.BottomTabControls);
                    _mainFrm.OnModuleDisActiving(_activeModule.ModuleType);
                    _activeModule.DisActive();
                    _mainFrm.OnModuleDisActived(_activeModule.ModuleType);
                }
                else
                {
                    // Choosing the module that is already active does nothing.
                    return;
                }
            }
            _activeModule = _dictModule[mt];
            // Active runs before the module's controls are read below, and Actived runs last,
            // after the main form has been told.
            _activeModule.Active();
            Dictionary<string, Control> leftBottomTabControls = _activeModule.LeftBottomTabControls;
            _toolBarMng.ShowTabPage(_activeModule.ModuleType);
            _mainFrm.ChangeWorkControl(_activeModule.WorkControl);
            _mainFrm.ChangeLeftButtomTabControl(leftBottomTabControls, _activeModule.bShowPTZ, _activeModule.nSelctedLeftBottomTabIndex, mt);
            _mainFrm.ChangeButtomTabControl(_activeModule.BottomTabControls, _activeModule.nSelctedBottomTabIndex, mt);
            _mainFrm.ShowTreeViewCheckBox(_activeModule.bShowCheckBox);
            // The work space size is computed only after the work and tab controls have been
            // changed.
            _activeModule.OnSizeChanged(_mainFrm.CaculWorkSpaceSize());
            _mainFrm.OnModuleActived(_activeModule.ModuleType);
            _activeModule.Actived();
        }

        /// <summary>
        /// 向指定模块发送命令
        /// </summary>
        /// <param name="mt"></param>
        /// <param name="cmd"></param>
        public void SendCmd2Module(ModuleType mt, CmdEventArgs cmd)
        {
            if (_dictModule.ContainsKey(mt))
            {
                _dictModule[mt].MainFrmCmdHandler(cmd);
            }
        }
    }
}
