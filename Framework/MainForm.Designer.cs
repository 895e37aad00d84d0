using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace Framework
{
    public partial class MainForm : Office2007RibbonForm
    {
        private const int cnnSplitContainerParnelPTZSize = 255;
        private const string cnsAlarmActionTipInfoKey = "alarmActionTipInfo";
        private const string APPIconFile = "AppIcon.ico";

        private IContainer components;
        private RibbonControl ribbonControl1;
        private RibbonPanel ribbonPanel1;
        private RibbonTabItem ribbonTabItemVideo;
        private RibbonTabItem ribbonTabItemGis;
        private Office2007StartButton office2007StartButton;
        private ButtonItem buttonItem14;
        private RibbonTabItemGroup ribbonTabItemGroup1;
        private Panel PnlDeviceSearch;
        private LabelX labelXFindResult;
        private RadioButton radioButtonNotClear;
        private TextBoxX txtKeyWord;
        private RadioButton radioButtonClear;
        private ButtonX buttonQuery;
        private DevComponents.DotNetBar.TabControl tabControlLeftBottom;
        private TabControlPanel tabPnlPTZ;
        private TabItem tabItemPTZ;
        private Common.View.DragDrogTreeView deviceTree;
        private Bar statusBar;
        private LabelItem labelOpInfo;
        private LabelItem labeAudioTalknfo;
        private LabelItem labelStreamSysInfo;
        private Panel pnlWork;
        private ContextMenuStrip contextMenuResourceTree;
        private ToolStripMenuItem menuItemRealVideo;
        private ToolStripMenuItem menuItemSubscribeGPS;
        private ButtonItem buttonLogin;
        private PictureBox pictureBoxWaiting;
        private DevComponents.DotNetBar.TabControl tabControlBottom;
        private TabControlPanel tabControlPanelAlarmList;
        private TabItem tabItemAlarmList;
        private ToolStripMenuItem menuItemMapPosition;
        private ToolStripMenuItem menuItemSubscribeAlarm;
        private ToolStripMenuItem menuItemAudioTalk;
        private ToolStripMenuItem menuItemCutGas;
        private Timer timerGetFlowRate;
        private ToolStripMenuItem MenuItemVehicleInfo;
        private ImageList imageListDevTree;
        private ToolStripMenuItem menuItemStopPreview;
        private LabelItem lblUserInfo;
        private ButtonItem btnAbout;
        private ButtonItem btniQuickMenu;
        private ToolStripMenuItem menuItemDevSnap;
        private ToolStripMenuItem menuItemStartDevNormalRecord;
        private ToolStripMenuItem menuItemStartDevAlarmRecord;
        private Panel pnlRight;
        private Panel pnlLeft;
        private Panel pnlRightUp;
        private Panel pnlRightDown;
        private ExpandableSplitter exSplitterLeft;
        private ExpandableSplitter exSplitterFileList;
        private Panel pnlLeftDown;
        private Panel pnlLeftUp;
        private ExpandableSplitter exSplitterPTZ;
        private ExpandableSplitter exSplitterGPSPnl;
        private Panel pnlGPSInfo;
        private Panel pnlDevTree;
        private Panel panelAlarm;
        private ButtonItem btniEnableAlarm;
        private ButtonItem btniProcessAllAlarm;
        private ToolStripMenuItem tsMenuiLockPTZ;
        private ButtonItem btniExe;
        private ButtonItem btniExeute;
        private ButtonItem btniExeSetting;
        private ToolStripMenuItem menuItemListen1;
        private ToolStripMenuItem menuItemListen2;
        private TabControlPanel tabCtrlPnlDevPos;
        private Panel pnlDevPos;
        private TabItem tabItemDevPos;
        private ToolStripMenuItem menuItemFlowSetting;
        private ToolStripMenuItem menuItemListen3;
        private ToolStripMenuItem menuItemListen4;
        private ToolStripMenuItem menuItemModifyDevInfo;
        private ToolStripMenuItem menuItemModifyDevNet;
        private ToolStripMenuItem menuItemListen;
        private ToolStripMenuItem menuItemRestartDev;
        private ButtonItem btniDevTalkListen;
        private ToolStripMenuItem devGrpMenuiCharSort;
        private ToolStripMenuItem devGrpMenuiStateSort;
        private ToolStripMenuItem devGrpMenuiSpeedSort;
        private TabControlPanel tabpnlStateMsg;
        private Panel pnlStateMsg;
        private TabItem tabItemStateMsg;
        private ToolStripMenuItem menuItemDevOffline;
        private TabControlPanel tabPnlImg;
        private TabItem tabItemImg;
        private TabControlPanel tabPnlGPS;
        private TabItem tabItemGPS;
        private TabControlPanel tabPnlRecord;
        private TabItem tabItemRecord;

        private Point lastLocation;
        private Dictionary<long, string> _dictDevSnapTask;
        private Common.WriteTxtTimeAuto _writeDevInfo;
        private Dictionary<string, string> _dictStringTable;
        private BackgroundWorker _bgWorker;
        private ApplicatioController _appManage;
        private Communicate.DataTransceiver _dataTransceiver;
        private Alarm.UCDevDetail _ucDevPosMsg;
        private Framework.View.UCStateMsg _ucStateMsg;
        private Alarm.AlarmList _alarmList;
        private Framework.View.PTZCtrl _ptzCtrl;
        private int _nVideoLogin;
        private ModuleMng _moduleMng;
        private Form frmTopMost;
        private Framework.View.GPSDisplayCtrl _gpsDisplayCtrl;
        private Common.Device _lastSelDevice;
        private bool _bIsMenuItemVehicleInfo;
        private Common.SysConfig.FunConfig _Config;
        private Common.SysConfig.FacConfig _facCfg;
        private Common.Device _deviceAudioTalk;
        private bool bIsTalking;
        private Framework.View.FrmDevTalkRequest _frmDevTalkRequest;
        private Framework.View.FormVehicleInfo fvi;
        private Common.View.FromBalloonTip _frmBallTip;
        private string _sFindKey;
        private int _nFindResultIndex;
        private Common.KeyWordType _keyWordType;
        private bool _isKeyWordTypeChanged;
        private Common.MediaPlayer _soundPlayer;
        private bool _bIsAlarmTaticExe;
        private bool _bPlayAlarmSound;
        private Common.Device _PlaySoundDev;
        private Timer _timerForRemoveAlarm;
        private bool _alarmRemoving;

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.ribbonControl1 = new RibbonControl();
            this.ribbonPanel1 = new RibbonPanel();
            this.ribbonTabItemVideo = new RibbonTabItem();
            this.ribbonTabItemGis = new RibbonTabItem();
            this.ribbonTabItemGroup1 = new RibbonTabItemGroup();
            this.office2007StartButton = new Office2007StartButton();
            this.buttonItem14 = new ButtonItem();
            this.buttonLogin = new ButtonItem();
            this.btniExe = new ButtonItem();
            this.btniExeute = new ButtonItem();
            this.btniExeSetting = new ButtonItem();
            this.btnAbout = new ButtonItem();
            this.btniQuickMenu = new ButtonItem();
            this.btniEnableAlarm = new ButtonItem();
            this.btniProcessAllAlarm = new ButtonItem();
            this.btniDevTalkListen = new ButtonItem();
            this.pnlWork = new Panel();
            this.pnlLeft = new Panel();
            this.PnlDeviceSearch = new Panel();
            this.txtKeyWord = new TextBoxX();
            this.buttonQuery = new ButtonX();
            this.radioButtonClear = new RadioButton();
            this.radioButtonNotClear = new RadioButton();
            this.labelXFindResult = new LabelX();
            this.pnlLeftUp = new Panel();
            this.pnlDevTree = new Panel();
            this.deviceTree = new Common.View.DragDrogTreeView();
            this.imageListDevTree = new ImageList(this.components);
            this.contextMenuResourceTree = new ContextMenuStrip(this.components);
            this.menuItemRealVideo = new ToolStripMenuItem();
            this.menuItemStopPreview = new ToolStripMenuItem();
            this.menuItemSubscribeGPS = new ToolStripMenuItem();
            this.menuItemSubscribeAlarm = new ToolStripMenuItem();
            this.menuItemAudioTalk = new ToolStripMenuItem();
            this.menuItemListen = new ToolStripMenuItem();
            this.menuItemListen1 = new ToolStripMenuItem();
            this.menuItemListen2 = new ToolStripMenuItem();
            this.menuItemListen3 = new ToolStripMenuItem();
            this.menuItemListen4 = new ToolStripMenuItem();
            this.MenuItemVehicleInfo = new ToolStripMenuItem();
            this.menuItemDevSnap = new ToolStripMenuItem();
            this.menuItemStartDevNormalRecord = new ToolStripMenuItem();
            this.menuItemStartDevAlarmRecord = new ToolStripMenuItem();
            this.tsMenuiLockPTZ = new ToolStripMenuItem();
            this.menuItemFlowSetting = new ToolStripMenuItem();
            this.menuItemModifyDevInfo = new ToolStripMenuItem();
            this.menuItemModifyDevNet = new ToolStripMenuItem();
            this.menuItemRestartDev = new ToolStripMenuItem();
            this.menuItemDevOffline = new ToolStripMenuItem();
            this.menuItemCutGas = new ToolStripMenuItem();
            this.menuItemMapPosition = new ToolStripMenuItem();
            this.devGrpMenuiCharSort = new ToolStripMenuItem();
            this.devGrpMenuiStateSort = new ToolStripMenuItem();
            this.devGrpMenuiSpeedSort = new ToolStripMenuItem();
            this.exSplitterGPSPnl = new ExpandableSplitter();
            this.pnlGPSInfo = new Panel();
            this.exSplitterPTZ = new ExpandableSplitter();
            this.pnlLeftDown = new Panel();
            this.tabControlLeftBottom = new DevComponents.DotNetBar.TabControl();
            this.tabPnlPTZ = new TabControlPanel();
            this.tabItemPTZ = new TabItem(this.components);
            this.tabPnlImg = new TabControlPanel();
            this.tabItemImg = new TabItem(this.components);
            this.tabPnlGPS = new TabControlPanel();
            this.tabItemGPS = new TabItem(this.components);
            this.tabPnlRecord = new TabControlPanel();
            this.tabItemRecord = new TabItem(this.components);
            this.exSplitterLeft = new ExpandableSplitter();
            this.pnlRight = new Panel();
            this.pnlRightUp = new Panel();
            this.exSplitterFileList = new ExpandableSplitter();
            this.pnlRightDown = new Panel();
            this.tabControlBottom = new DevComponents.DotNetBar.TabControl();
            this.tabControlPanelAlarmList = new TabControlPanel();
            this.panelAlarm = new Panel();
            this.tabItemAlarmList = new TabItem(this.components);
            this.tabCtrlPnlDevPos = new TabControlPanel();
            this.pnlDevPos = new Panel();
            this.tabItemDevPos = new TabItem(this.components);
            this.tabpnlStateMsg = new TabControlPanel();
            this.pnlStateMsg = new Panel();
            this.tabItemStateMsg = new TabItem(this.components);
            this.statusBar = new Bar();
            this.labelOpInfo = new LabelItem();
            this.labeAudioTalknfo = new LabelItem();
            this.labelStreamSysInfo = new LabelItem();
            this.lblUserInfo = new LabelItem();
            this.pictureBoxWaiting = new PictureBox();
            this.timerGetFlowRate = new Timer(this.components);
            ((ISupportInitialize)(this.tabControlLeftBottom)).BeginInit();
            ((ISupportInitialize)(this.tabControlBottom)).BeginInit();
            ((ISupportInitialize)(this.statusBar)).BeginInit();
            this.SuspendLayout();
            // 
            // office2007StartButton: 开始菜单
            // 
            this.office2007StartButton.Name = "office2007StartButton";
            this.office2007StartButton.Text = "开始";
            this.office2007StartButton.SubItems.AddRange(new BaseItem[] {
            this.buttonLogin,
            this.btniExe,
            this.btnAbout});
            this.office2007StartButton.PopupShowing += new System.EventHandler(this.office2007StartButton1_PopupShowing);
            this.buttonLogin.Name = "buttonLogin";
            this.buttonLogin.Text = "登录";
            this.buttonLogin.Click += new System.EventHandler(this.buttonLogin_Click);
            this.btniExe.Name = "btniExe";
            this.btniExe.Text = "合作程序";
            this.btniExe.SubItems.AddRange(new BaseItem[] {
            this.btniExeute,
            this.btniExeSetting});
            this.btniExeute.Name = "btniExeute";
            this.btniExeute.Text = "运行";
            this.btniExeute.Click += new System.EventHandler(this.btniExeute_Click);
            this.btniExeSetting.Name = "btniExeSetting";
            this.btniExeSetting.Text = "设置";
            this.btniExeSetting.Click += new System.EventHandler(this.btniExeSetting_Click);
            this.btnAbout.Name = "btnAbout";
            this.btnAbout.Text = "关于";
            this.btnAbout.Click += new System.EventHandler(this.btnAbout_Click);
            // 
            // btniQuickMenu: 快捷菜单
            // 
            this.btniQuickMenu.Name = "btniQuickMenu";
            this.btniQuickMenu.Text = "快捷菜单";
            this.btniQuickMenu.SubItems.AddRange(new BaseItem[] {
            this.btniEnableAlarm,
            this.btniProcessAllAlarm,
            this.btniDevTalkListen});
            this.btniQuickMenu.ExpandChange += new System.EventHandler(this.btniCancelAlarm_ExpandChange);
            this.btniEnableAlarm.Name = "btniEnableAlarm";
            this.btniEnableAlarm.Text = "启用报警联动";
            this.btniEnableAlarm.Click += new System.EventHandler(this.btniEnableAlarm_Click);
            this.btniEnableAlarm.CheckedChanged += new System.EventHandler(this.btniEnableAlarm_CheckedChanged);
            this.btniProcessAllAlarm.Name = "btniProcessAllAlarm";
            this.btniProcessAllAlarm.Text = "处理所有报警";
            this.btniProcessAllAlarm.Click += new System.EventHandler(this.btniCancelAlarm_Click);
            this.btniDevTalkListen.Name = "btniDevTalkListen";
            this.btniDevTalkListen.Text = "监听设备对讲请求";
            this.btniDevTalkListen.Click += new System.EventHandler(this.btniDevTalkListen_Click);
            this.btniDevTalkListen.CheckedChanged += new System.EventHandler(this.btniDevTalkListen_CheckedChanged);
            // 
            // ribbonControl1
            // 
            this.ribbonControl1.Dock = DockStyle.Top;
            this.ribbonControl1.Name = "ribbonControl1";
            this.ribbonControl1.Size = new Size(1280, 30);
            this.ribbonControl1.QuickToolbarItems.AddRange(new BaseItem[] {
            this.office2007StartButton,
            this.btniQuickMenu});
            this.ribbonTabItemVideo.Name = "ribbonTabItemVideo";
            this.ribbonTabItemGis.Name = "ribbonTabItemGis";
            this.ribbonPanel1.Name = "ribbonPanel1";
            // 
            // PnlDeviceSearch: 设备查找
            // 
            this.PnlDeviceSearch.Controls.Add(this.labelXFindResult);
            this.PnlDeviceSearch.Controls.Add(this.radioButtonNotClear);
            this.PnlDeviceSearch.Controls.Add(this.radioButtonClear);
            this.PnlDeviceSearch.Controls.Add(this.buttonQuery);
            this.PnlDeviceSearch.Controls.Add(this.txtKeyWord);
            this.PnlDeviceSearch.Dock = DockStyle.Top;
            this.PnlDeviceSearch.Name = "PnlDeviceSearch";
            this.PnlDeviceSearch.Size = new Size(240, 54);
            this.txtKeyWord.Location = new Point(4, 4);
            this.txtKeyWord.Name = "txtKeyWord";
            this.txtKeyWord.Size = new Size(150, 21);
            this.txtKeyWord.WatermarkText = "设备ID/名称";
            this.txtKeyWord.Click += new System.EventHandler(this.txtKeyWord_Click);
            this.txtKeyWord.KeyDown += new KeyEventHandler(this.txtKeyWord_KeyDown);
            this.buttonQuery.Location = new Point(158, 3);
            this.buttonQuery.Name = "buttonQuery";
            this.buttonQuery.Size = new Size(50, 23);
            this.buttonQuery.Text = "查找";
            this.buttonQuery.Click += new System.EventHandler(this.buttonQuery_Click);
            this.labelXFindResult.Location = new Point(210, 4);
            this.labelXFindResult.Name = "labelXFindResult";
            this.labelXFindResult.AutoSize = true;
            this.radioButtonClear.Checked = true;
            this.radioButtonClear.Location = new Point(4, 30);
            this.radioButtonClear.Name = "radioButtonClear";
            this.radioButtonClear.Size = new Size(100, 20);
            this.radioButtonClear.Text = "清除选择";
            this.radioButtonNotClear.Location = new Point(108, 30);
            this.radioButtonNotClear.Name = "radioButtonNotClear";
            this.radioButtonNotClear.Size = new Size(100, 20);
            this.radioButtonNotClear.Text = "保留选择";
            // 
            // deviceTree: 设备树及其右键菜单
            // 
            this.imageListDevTree.ColorDepth = ColorDepth.Depth32Bit;
            this.imageListDevTree.ImageSize = new Size(16, 16);
            this.contextMenuResourceTree.Items.AddRange(new ToolStripItem[] {
            this.menuItemRealVideo,
            this.menuItemStopPreview,
            this.menuItemSubscribeGPS,
            this.menuItemSubscribeAlarm,
            this.menuItemAudioTalk,
            this.menuItemListen,
            this.MenuItemVehicleInfo,
            this.menuItemDevSnap,
            this.menuItemStartDevNormalRecord,
            this.menuItemStartDevAlarmRecord,
            this.tsMenuiLockPTZ,
            this.menuItemFlowSetting,
            this.menuItemModifyDevInfo,
            this.menuItemModifyDevNet,
            this.menuItemRestartDev,
            this.menuItemDevOffline,
            this.menuItemCutGas,
            this.menuItemMapPosition,
            this.devGrpMenuiCharSort,
            this.devGrpMenuiStateSort,
            this.devGrpMenuiSpeedSort});
            this.contextMenuResourceTree.Name = "contextMenuResourceTree";
            this.menuItemListen.DropDownItems.AddRange(new ToolStripItem[] {
            this.menuItemListen1,
            this.menuItemListen2,
            this.menuItemListen3,
            this.menuItemListen4});
            SetMenuItem(this.menuItemRealVideo, "menuItemRealVideo", "实时视频", this.menuItemRealVideo_Click);
            SetMenuItem(this.menuItemStopPreview, "menuItemStopPreview", "停止预览", this.menuItemStopPreview_Click);
            SetMenuItem(this.menuItemSubscribeGPS, "menuItemSubscribeGPS", "订阅GPS", this.menuItemSubscribeGPS_Click);
            SetMenuItem(this.menuItemSubscribeAlarm, "menuItemSubscribeAlarm", "订阅报警", this.menuItemSubscribeAlarm_Click);
            SetMenuItem(this.menuItemAudioTalk, "menuItemAudioTalk", "语音对讲", this.menuItemAudioTalk_Click);
            SetMenuItem(this.menuItemListen, "menuItemListen", "监听", null);
            SetMenuItem(this.menuItemListen1, "menuItemListen1", "通道1", this.menuItemListen1_Click);
            SetMenuItem(this.menuItemListen2, "menuItemListen2", "通道2", this.menuItemListen2_Click);
            SetMenuItem(this.menuItemListen3, "menuItemListen3", "通道3", this.menuItemListen3_Click);
            SetMenuItem(this.menuItemListen4, "menuItemListen4", "通道4", this.menuItemListen4_Click);
            SetMenuItem(this.MenuItemVehicleInfo, "MenuItemVehicleInfo", "车辆信息", this.MenuItemVehicleInfo_Click);
            SetMenuItem(this.menuItemDevSnap, "menuItemDevSnap", "设备抓拍", this.menuItemDevSnap_Click);
            SetMenuItem(this.menuItemStartDevNormalRecord, "menuItemStartDevNormalRecord", "设备常规录像", this.menuItemStartDevNormalRecord_Click);
            SetMenuItem(this.menuItemStartDevAlarmRecord, "menuItemStartDevAlarmRecord", "设备报警录像", this.menuItemStartDevAlarmRecord_Click);
            SetMenuItem(this.tsMenuiLockPTZ, "tsMenuiLockPTZ", "云台锁定", this.tsMenuiLockPTZ_Click);
            SetMenuItem(this.menuItemFlowSetting, "menuItemFlowSetting", "子码流设置", this.menuItemFlowSetting_Click);
            SetMenuItem(this.menuItemModifyDevInfo, "menuItemModifyDevInfo", "修改设备信息", this.menuItemModifyDevID_Click);
            SetMenuItem(this.menuItemModifyDevNet, "menuItemModifyDevNet", "设备网络设置", this.menuItemModifyServerNet_Click);
            SetMenuItem(this.menuItemRestartDev, "menuItemRestartDev", "重启设备", this.menuItemRestartDev_Click);
            SetMenuItem(this.menuItemDevOffline, "menuItemDevOffline", "强制下线", this.menuItemDevOffline_Click);
            SetMenuItem(this.menuItemCutGas, "menuItemCutGas", "断油/恢复", this.menuItemCutGas_Click);
            SetMenuItem(this.menuItemMapPosition, "menuItemMapPosition", "地图定位", this.menuItemMapPosition_Click);
            SetMenuItem(this.devGrpMenuiCharSort, "devGrpMenuiCharSort", "按名称排序", this.devGrpMenuiCharSort_Click);
            SetMenuItem(this.devGrpMenuiStateSort, "devGrpMenuiStateSort", "按状态排序", this.devGrpMenuiStateSort_Click);
            SetMenuItem(this.devGrpMenuiSpeedSort, "devGrpMenuiSpeedSort", "按速度排序", this.devGrpMenuiSpeedSort_Click);
            this.deviceTree.BackColor = Framework.MVSColor.Normal;
            this.deviceTree.ForeColor = Color.White;
            this.deviceTree.CheckBoxes = true;
            this.deviceTree.ContextMenuStrip = this.contextMenuResourceTree;
            this.deviceTree.Dock = DockStyle.Fill;
            this.deviceTree.HideSelection = false;
            this.deviceTree.ImageList = this.imageListDevTree;
            this.deviceTree.Name = "deviceTree";
            this.deviceTree.AfterSelect += this.treeViewrResource_AfterSelect;
            this.deviceTree.NodeMouseClick += this.deviceTree_NodeMouseClick;
            this.deviceTree.AfterCheck += this.deviceTree_AfterCheck;
            this.deviceTree.KeyDown += new KeyEventHandler(this.tvChannelList_KeyDown);
            this.pnlDevTree.Controls.Add(this.deviceTree);
            this.pnlDevTree.Dock = DockStyle.Fill;
            this.pnlDevTree.Name = "pnlDevTree";
            // 
            // pnlGPSInfo: GPS信息, 其上为分隔条
            // 
            this.pnlGPSInfo.Dock = DockStyle.Bottom;
            this.pnlGPSInfo.Name = "pnlGPSInfo";
            this.pnlGPSInfo.Size = new Size(240, 170);
            this.exSplitterGPSPnl.Dock = DockStyle.Bottom;
            this.exSplitterGPSPnl.ExpandableControl = this.pnlGPSInfo;
            this.exSplitterGPSPnl.Name = "exSplitterGPSPnl";
            this.exSplitterGPSPnl.Size = new Size(240, 5);
            this.pnlLeftUp.Controls.Add(this.pnlDevTree);
            this.pnlLeftUp.Controls.Add(this.exSplitterGPSPnl);
            this.pnlLeftUp.Controls.Add(this.pnlGPSInfo);
            this.pnlLeftUp.Dock = DockStyle.Fill;
            this.pnlLeftUp.Name = "pnlLeftUp";
            // 
            // tabControlLeftBottom: 云台, 图片, GPS, 录像 (此顺序)
            // 
            AddTab(this.tabControlLeftBottom, this.tabPnlPTZ, this.tabItemPTZ, "tabItemPTZ", "云台");
            AddTab(this.tabControlLeftBottom, this.tabPnlImg, this.tabItemImg, "tabItemImg", "图片");
            AddTab(this.tabControlLeftBottom, this.tabPnlGPS, this.tabItemGPS, "tabItemGPS", "GPS");
            AddTab(this.tabControlLeftBottom, this.tabPnlRecord, this.tabItemRecord, "tabItemRecord", "录像");
            this.tabControlLeftBottom.Dock = DockStyle.Fill;
            this.tabControlLeftBottom.Name = "tabControlLeftBottom";
            this.tabControlLeftBottom.SelectedTabChanged += new TabStripTabChangedEventHandler(this.tabControlLeftBottom_SelectedTabChanged);
            this.pnlLeftDown.Controls.Add(this.tabControlLeftBottom);
            this.pnlLeftDown.Dock = DockStyle.Bottom;
            this.pnlLeftDown.Name = "pnlLeftDown";
            this.pnlLeftDown.Size = new Size(240, cnnSplitContainerParnelPTZSize);
            this.exSplitterPTZ.Dock = DockStyle.Bottom;
            this.exSplitterPTZ.ExpandableControl = this.pnlLeftDown;
            this.exSplitterPTZ.Name = "exSplitterPTZ";
            this.exSplitterPTZ.Size = new Size(240, 5);
            this.pnlLeft.Controls.Add(this.pnlLeftUp);
            this.pnlLeft.Controls.Add(this.exSplitterPTZ);
            this.pnlLeft.Controls.Add(this.pnlLeftDown);
            this.pnlLeft.Controls.Add(this.PnlDeviceSearch);
            this.pnlLeft.Dock = DockStyle.Left;
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Size = new Size(240, 700);
            this.exSplitterLeft.Dock = DockStyle.Left;
            this.exSplitterLeft.ExpandableControl = this.pnlLeft;
            this.exSplitterLeft.Name = "exSplitterLeft";
            this.exSplitterLeft.Size = new Size(5, 700);
            // 
            // tabControlBottom: 报警列表, 设备位置, 状态信息 (模块的标签页在其后)
            // 
            this.panelAlarm.Dock = DockStyle.Fill;
            this.panelAlarm.Name = "panelAlarm";
            this.pnlDevPos.Dock = DockStyle.Fill;
            this.pnlDevPos.Name = "pnlDevPos";
            this.pnlStateMsg.Dock = DockStyle.Fill;
            this.pnlStateMsg.Name = "pnlStateMsg";
            this.tabControlPanelAlarmList.Controls.Add(this.panelAlarm);
            this.tabCtrlPnlDevPos.Controls.Add(this.pnlDevPos);
            this.tabpnlStateMsg.Controls.Add(this.pnlStateMsg);
            AddTab(this.tabControlBottom, this.tabControlPanelAlarmList, this.tabItemAlarmList, "tabItemAlarmList", "报警列表");
            AddTab(this.tabControlBottom, this.tabCtrlPnlDevPos, this.tabItemDevPos, "tabItemDevPos", "设备详情");
            AddTab(this.tabControlBottom, this.tabpnlStateMsg, this.tabItemStateMsg, "tabItemStateMsg", "状态信息");
            this.tabControlBottom.Dock = DockStyle.Fill;
            this.tabControlBottom.Name = "tabControlBottom";
            this.tabControlBottom.SelectedTabChanged += new TabStripTabChangedEventHandler(this.tabControlBottom_SelectedTabChanged);
            this.pnlRightDown.Controls.Add(this.tabControlBottom);
            this.pnlRightDown.Dock = DockStyle.Bottom;
            this.pnlRightDown.Name = "pnlRightDown";
            this.pnlRightDown.Size = new Size(1035, 200);
            this.exSplitterFileList.Dock = DockStyle.Bottom;
            this.exSplitterFileList.ExpandableControl = this.pnlRightDown;
            this.exSplitterFileList.Name = "exSplitterFileList";
            this.exSplitterFileList.Size = new Size(1035, 5);
            this.pnlRightUp.Dock = DockStyle.Fill;
            this.pnlRightUp.Name = "pnlRightUp";
            this.pnlRightUp.SizeChanged += new System.EventHandler(this.splitContainerClient_Panel2_SizeChanged);
            this.pnlRight.Controls.Add(this.pnlRightUp);
            this.pnlRight.Controls.Add(this.exSplitterFileList);
            this.pnlRight.Controls.Add(this.pnlRightDown);
            this.pnlRight.Dock = DockStyle.Fill;
            this.pnlRight.Name = "pnlRight";
            this.pnlWork.Controls.Add(this.pnlRight);
            this.pnlWork.Controls.Add(this.exSplitterLeft);
            this.pnlWork.Controls.Add(this.pnlLeft);
            this.pnlWork.Dock = DockStyle.Fill;
            this.pnlWork.Name = "pnlWork";
            // 
            // statusBar: 操作信息, 对讲信息, 码流, 用户
            // 
            this.labelOpInfo.Name = "labelOpInfo";
            this.labelOpInfo.Width = 400;
            this.labeAudioTalknfo.Name = "labeAudioTalknfo";
            this.labeAudioTalknfo.Width = 200;
            this.labelStreamSysInfo.Name = "labelStreamSysInfo";
            this.labelStreamSysInfo.Width = 200;
            this.lblUserInfo.Name = "lblUserInfo";
            this.statusBar.Items.AddRange(new BaseItem[] {
            this.labelOpInfo,
            this.labeAudioTalknfo,
            this.labelStreamSysInfo,
            this.lblUserInfo});
            this.statusBar.Dock = DockStyle.Bottom;
            this.statusBar.Name = "statusBar";
            this.statusBar.Size = new Size(1280, 25);
            // 
            // pictureBoxWaiting: 加载设备列表时显示
            // 
            this.pictureBoxWaiting.Anchor = AnchorStyles.None;
            this.pictureBoxWaiting.ImageLocation = System.IO.Path.Combine(Application.StartupPath, System.IO.Path.Combine("Resources", System.IO.Path.Combine("Images", "running.gif")));
            this.pictureBoxWaiting.Location = new Point(608, 368);
            this.pictureBoxWaiting.Name = "pictureBoxWaiting";
            this.pictureBoxWaiting.Size = new Size(64, 64);
            this.pictureBoxWaiting.SizeMode = PictureBoxSizeMode.CenterImage;
            this.pictureBoxWaiting.Visible = false;
            // 
            // timerGetFlowRate
            // 
            this.timerGetFlowRate.Interval = 1000;
            this.timerGetFlowRate.Tick += new System.EventHandler(this.timerGetFlowRate_Tick);
            // 
            // MainForm
            // 
            this.ClientSize = new Size(1280, 800);
            this.Controls.Add(this.pictureBoxWaiting);
            this.Controls.Add(this.pnlWork);
            this.Controls.Add(this.statusBar);
            this.Controls.Add(this.ribbonControl1);
            this.Name = "MainForm";
            this.Text = "车辆监控客户端";
            this.WindowState = FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.Shown += new System.EventHandler(this.MainForm_Shown);
            this.FormClosing += new FormClosingEventHandler(this.MainForm_FormClosing);
            this.SizeChanged += new System.EventHandler(this.MainForm_SizeChanged);
            ((ISupportInitialize)(this.tabControlLeftBottom)).EndInit();
            ((ISupportInitialize)(this.tabControlBottom)).EndInit();
            ((ISupportInitialize)(this.statusBar)).EndInit();
            this.pictureBoxWaiting.BringToFront();
            this.ResumeLayout(false);
        }

        private static void SetMenuItem(ToolStripMenuItem item, string name, string text, System.EventHandler click)
        {
            item.Name = name;
            item.Text = text;
            if (click != null)
            {
                item.Click += click;
            }
        }

        private static void AddTab(DevComponents.DotNetBar.TabControl tabControl, TabControlPanel panel, TabItem item, string name, string text)
        {
            panel.Dock = DockStyle.Fill;
            panel.Name = name.Replace("tabItem", "tabPnl");
            panel.TabItem = item;
            item.AttachedControl = panel;
            item.Name = name;
            item.Text = text;
            tabControl.Controls.Add(panel);
            tabControl.Tabs.Add(item);
        }


        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
