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
        private System.EventHandler f;
        private System.EventHandler g;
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
