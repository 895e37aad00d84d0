using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Common.ModuleInterface;
using Core;
using DevComponents.DotNetBar;
using Communicate;


namespace Common.ModuleInterface
{
    /// <summary>
    /// 模块入口类
    /// </summary>
    public abstract class ModuleEntry : IModule
    {
        #region 字段

        /// <summary>
        /// 当前的模块是否是激活状态
        /// </summary>
        protected bool _bIsActive = false;

        /// <summary>
        /// 保存左下角的Tabcontrol被选中控件的索引
        /// </summary>
        protected int _nSelctedLeftBottomTabIndex = 0;
        /// <summary>
        /// 保存底部TabControl被选中的控件的索引
        /// </summary>
        protected int _nSelctedBottomTabIndex = 0;

        /// <summary>
        /// 模块管理器
        /// </summary>
        protected IModuleMng _moduleMng;

        /// <summary>
        /// 模块类型
        /// </summary>
        protected ModuleType _moduleType;

        /// <summary>
        /// 显示云台
        /// </summary>
        protected bool _bShowPTZ = false;

        /// <summary>
        /// 模块的名称
        /// </summary>
        protected string _sModuleName;

        /// <summary>
        /// 表示当前模块是否需要全屏进入客户区
        /// </summary>
        protected bool _bIsFullClient = false;

        /// <summary>
        /// 显示左下角checkbox选项
        /// </summary>
        protected bool _bShowCheckBox;

        /// <summary>
        /// 数据收发消息对象
        /// </summary>
        protected DataTransceiver _dataTCver;

        /// <summary>
        /// 主窗体
        /// </summary>
        protected Form _frmMain;

        /// <summary>
        /// 是否有界面
        /// </summary>
        public bool HaveInterface;

        /// <summary>
        /// 模块的主窗体
        /// </summary>
        public Form MainFrm
        {
            get
            {
                return this._frmMain;
            }
            set
            {
                this._frmMain = value;
            }
        }


        /// <summary>
        /// 是否显示云台
        /// </summary>
        public bool bShowPTZ
        {
            get
            {
                return this._bShowPTZ;
            }
        }

        /// <summary>
        /// 是否显示左下角checkbox选项
        /// </summary>
        public bool bShowCheckBox
        {
            get
            {
                return _bShowCheckBox;
            }
            set
            {
                _bShowCheckBox = value;
            }
        }

        /// <summary>
        /// DataTransmitter
        /// </summary>
        public DataTransceiver DataTransver
        {
            get
            {
                return this._dataTCver;
            }
        }


        /// <summary>
        /// 引用其他组件或者功能提供的服务
        /// </summary>
        public IModuleMng ModuleManager
        {
            set
            {
                this._moduleMng = value;
            }
            get
            {
                return this._moduleMng;
            }
        }

        /// <summary>
        /// 底部TabControl所选中选项的索引
        /// </summary>
        public int nSelctedBottomTabIndex
        {
            set
            {
                this._nSelctedBottomTabIndex = value;
            }
            get
            {
                return this._nSelctedBottomTabIndex;
            }
        }

        /// <summary>
        /// 左下角TabControl的被选中的索引
        /// </summary>
        public int nSelctedLeftBottomTabIndex
        {
            set
            {
                this._nSelctedLeftBottomTabIndex = value;
            }
            get
            {
                return this._nSelctedLeftBottomTabIndex;
            }
        }

        /// <summary>
        /// 模块是否处于激活状态
        /// </summary>
        public bool bIsActive
        {
            get
            {
                return _bIsActive;
            }
            set
            {
                _bIsActive = value;
            }
        }

        /// <summary>
        /// 是否为窗体弹出显示
        /// </summary>
        protected bool _bIsPopupShow = false;
        public bool bIsPopupShow
        {
            get
            {
                return _bIsPopupShow;
            }
            set
            {
                _bIsPopupShow = value;
            }
        }

        /// <summary>
        /// 是否是全屏显示
        /// </summary>
        public virtual bool bIsFullClient
        {
            get
            {
                return _bIsFullClient;
            }
        }

        /// <summary>
        /// 模块类型
        /// </summary>
        public ModuleType ModuleType
        {
            get
            {
                return _moduleType;
            }
        }

        /// <summary>
        /// 模块的名称
        /// </summary>
        public string sModuleName
        {
            get
            {
                return _sModuleName;
            }
            set
            {
                _sModuleName = value;
            }
        }

        /// <summary>
        /// 当前模块中，所有的播放通道所在的dvrip
        /// </summary>
        public virtual string sSelectedDvrIP
        {
            get
            {
                // By default the module reports no DVR as an empty string, not null.
                return String.Empty;
            }
        }

        /// <summary>
        /// 作为一个功能模块，有一个当前播放的通道，同一时刻只能在这个模块中播放一路视频流
        /// </summary>
        public virtual int nPlayingChannelID
        {
            get
            {
                // The base has no channel to report, so reading this property on a subclass that
                // does not override it throws.
                throw new Exception("子类必须实现该属性");
            }
        }

        /// <summary>
        /// 播放的视频类型
        /// </summary>
        public virtual int nSelPlayingChannelType
        {
            get
            {
                // -1 is the default when a subclass does not report a channel type.
                return -1;
            }
        }

        /// <summary>
        /// 是否通道切换过（接收到主窗体的通道切换命令后，再激活当前与 主窗体 通讯实体之间的工作模块）
        /// </summary>
        public virtual bool bCanSwitched
        {
            get
            {
                // By default the module may always be switched. Subclasses override this to
                // refuse.
                return true;
            }
        }
        #endregion

        #region 函数

        /// <summary>
        /// 初始化 <see cref="Common.ModuleInterface.ModuleEntry"/> 类的新实例
        /// </summary>
        /// <param name="dataTCver"></param>
        protected ModuleEntry(DataTransceiver dataTCver)
        {
            _dataTCver = dataTCver;
            // Registering here connects the [EventPublication] and [EventSubscription] members
            // below to their topics. Quit is the only place in this class that undoes the
            // registration, so overrides of Quit should still call the base.
            EventInspector.Register(this);
        }

        /// <summary>
        /// SizeChanged Event
        /// </summary>
        /// <param name="size"></param>
        public virtual void OnSizeChanged(System.Drawing.Size size)
        {

        }

        /// <summary>
        /// 激活当前模块
        /// </summary>
        public virtual void Active()
        {
            // This only sets the flag. Actived is the separate hook for work done after
            // activation.
            _bIsActive = true;
        }

        /// <summary>
        /// 模块激活之后调用
        /// </summary>
        public virtual void Actived()
        {
        }

        /// <summary>
        /// 使当前模块处于非激活状态
        /// </summary>
        /// <returns></returns>
        public virtual bool DisActive()
        {
            // The base always reports that deactivation succeeded.
            _bIsActive = false;
            return true;
        }

        /// <summary>
        /// 激活，然后显示
        /// </summary>
        public virtual void PopupModueView()
        {
        }

        /// <summary>
        /// onload事件
        /// </summary>
        protected virtual void OnLoad()
        {
        }

        /// <summary>
        /// 工具栏控件
        /// </summary>
        public virtual Control ToolBar
        {
            get
            {
                // Every concrete module must supply a toolbar. Reading this on a subclass without
                // an override throws instead of returning null.
                throw new Exception("子模块必须重载此属性");
            }
        }

        /// <summary>
        /// 获取左下角通道选择列表
        /// </summary>
        public virtual Dictionary<string, Control> LeftBottomTabControls
        {
            get
            {
                // A new empty dictionary is built on every read. This means no left-bottom tabs by
                // default, and changes a caller makes to it are not kept.
                Dictionary<string, Control> controls = new Dictionary<string, Control>();
                return controls;
            }
        }

        /// <summary>
        /// 底部TabControl控件集合，包括Tabitem的text,以及相应的放置的控件
        /// </summary>
        public virtual Dictionary<string, Control> BottomTabControls
        {
            get
            {
                // A new empty dictionary is built on every read, so by default the bottom
                // TabControl gets no items.
                Dictionary<string, Control> controls = new Dictionary<string, Control>();

                return controls;
            }
        }

        /// <summary>
        /// 是否显示云台控制器
        /// </summary>
        public virtual bool bShowPTZControl
        {
            get
            {
                // The PTZ controller is shown unless a subclass overrides this.
                return true;
            }
        }

        /// <summary>
        /// 模块在mainform中显示的控件
        /// </summary>
        public virtual Control WorkControl
        {
            get
            {
                // As with ToolBar, the main form cannot place a module whose subclass leaves this
                // property unimplemented.
                throw new Exception("子模块必须重载此属性");
            }
        }
        
        /// <summary>
        /// 模块向主窗体发送请求后弹出的事件
        /// </summary>
        [EventPublication("Topic:@Module2MainForm")]
        public event EventHandler ModuleRequestEvent;

        /// <summary>
        /// 模块向主窗体发送请求
        /// </summary>
        /// <param name="e">请求参数（在CmdEventArgs中定义了一些标准的请求参数, 其他未定均为扩展请求参数）</param>
        public void Request(EventArgs e)
        {
            // With no subscriber on the topic, the request is discarded silently and the caller is
            // not told.
            if (ModuleRequestEvent != null)
            {
                ModuleRequestEvent(this, e);
            }
        }

        /// <summary>
        /// 主窗体命令执行
        /// </summary>
        [EventSubscription("Topic:@MainForm2Module")]
        public void MainFormCmdExecute(Object sender, EventArgs e)
        {
            // Commands from the main window reach MainFrmCmdHandler only while this module is
            // active, so handlers in subclasses never run for inactive modules. An override of
            // Active that skips the base leaves the flag false and every command is dropped.
            if (_bIsActive)
            {
                // Arguments that are not CmdEventArgs, including null, are ignored without any
                // error.
                CmdEventArgs arguments = e as CmdEventArgs;
                if (arguments != null)
                {
                    MainFrmCmdHandler(arguments);
                }
            }
        }
        public virtual void MainFrmCmdHandler(CmdEventArgs cmd)
        {

        }

        /// <summary>
        /// 主窗体通道树命令接收响应
        /// </summary>
        [EventSubscription("Topic:@TreeViewEvent")]
        public void ChannelTreeView_EventHandler(object sender, EventArgs e)
        {
            if (_bIsActive)
            {
                // The channel tree filter works the same way: the module must be active and the
                // arguments must be CmdEventArgs, otherwise the event is dropped.
                CmdEventArgs arguments = e as CmdEventArgs;
                if (arguments != null)
                {
                    OnTreeViewEventReceive(arguments);
                }
            }
        }

        /// <summary>
        /// 树事件触发时的事件响应函数
        /// </summary>
        /// <param name="arg"></param>
        protected virtual void OnTreeViewEventReceive(CmdEventArgs arg)
        {

        }
        /// <summary>
        /// 模块提供的客户控件
        /// </summary>
        public virtual Control ClientCtrl
        {
            get
            {
                // Throws unless a subclass overrides it, the same as WorkControl.
                throw new Exception("子类必须实现此属性");
            }
        }

        /// <summary>
        /// 结束模块
        /// </summary>
        public virtual bool Quit()
        {
            // Unregister comes before the base returns true, so a module that has quit no longer
            // takes part in the topic events registered in the constructor.
            EventInspector.Unregister(this);
            return true;
        }

        /// <summary>
        /// 设置云台控制器的状态
        /// </summary>
        /// <param name="bIsLock"></param>
        public virtual void SetPTZState(bool bIsLock)
        {
        }
        #endregion
    }
}
