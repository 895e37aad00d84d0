/*
 * A WinForms pane that shows one video stream inside a grid run by a PlayerContainer. It can show
 * live channel video through ConstDefine.DataTransceiver, a recorded file through
 * RecordFileDecoder, or a loop play that rotates a play list between two stacked labels. Channels
 * arrive by drag and drop or through PlayCH. The context menu, the keys and double-clicks drive
 * stop, record, snapshot, stretch and maximize, and most results go to the host as CmdEventArgs
 * through OnContextMenuItemClick. _CurMode is the state that most actions test first, and
 * _nPlayHandle holds the live or file stream in use. The title bar joins the pane number, a kbps
 * figure and a text, and a timestamped play log can be shown over the video.
 */
using System;
using Core;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.ComponentModel;
using Common.View;
using Common;
using Common.SDKWrapper;
using Common.Data;
using Common.SysConfig;
using Common.Localizable;
using Common.ModuleInterface;
using Communicate;
using DevComponents.DotNetBar;
using System.Diagnostics;
using System.IO;
using System.Collections.Generic;
using SysConfig = Common.SysConfig;
namespace Video.View
{
    public class Player : Common.View.VMS_Ctrl, IVideoPlayer
    {
        /// <summary>
        /// Interval argument for the drop debounce in Player_DragDrop.
        /// </summary>
        private const int cnnPlayInternal = 1;
        /// <summary>
        /// Set by GetFocus and cleared by LostFocus; while true, the selection colour wins over the
        /// recording colour in StartRecord, StopRecord and ReInit.
        /// </summary>
        private bool _bIsSelected;
        private bool _bIsTurn;
        /// <summary>
        /// Time of the last drop that IsInnerSpTime let through; drops within one second of it are
        /// ignored.
        /// </summary>
        private DateTime _lastPlayTime;
        /// <summary>
        /// Static, so every Player shares it: full screen is a state of the whole container, and
        /// any pane's menu or Escape key can leave it.
        /// </summary>
        private static bool _bIsFullScreen;
        /// <summary>
        /// Static like _bIsFullScreen; read by ChangeTitleBarVisible, by the menu text and by the
        /// layout in Player_SizeChanged.
        /// </summary>
        private static bool _bIsTitleBarHide;
        /// <summary>
        /// Zero-based position in the container; shown one-based at the start of the title and
        /// appended to the playing tree node's text.
        /// </summary>
        private int _nIndex;
        private bool _bIsSoundOpen;
        private PlayerContainer _playerContainer;
        /// <summary>
        /// Handle of the active stream, from DataTransceiver for live video or from
        /// RecordFileDecoder for file play, depending on _CurMode; 0 when nothing is open. Loop
        /// play keeps its handles in loopPlayHandleA and loopPlayHandleB instead.
        /// </summary>
        private int _nPlayHandle;
        private bool _bIsCloseByUser;
        private bool _bIsRecording;
        /// <summary>
        /// Tree node of the live channel. While it plays, its Text carries a ':n' pane suffix and
        /// its Player points back at this pane.
        /// </summary>
        private ChannelTreeNode _playingNode;
        private bool _bIsAlarmPlay;
        private bool _isMaximized;
        /// <summary>
        /// Seconds left on the title clear countdown; CanClearStateMsg needs it at zero.
        /// </summary>
        private int _secondCount;
        private System.Windows.Forms.Timer _Timer;
        /// <summary>
        /// Loaded from ReopenVideoTimeAfterFailded in the constructor and reloaded by every
        /// StopPlayRealVideo; this class only stores it and hands it out through RetryTimes.
        /// </summary>
        private int _reTryTimes;
        private BackgroundWorker _bgWorker;
        private int _nTotalTime;
        private int _nPlayTime;
        /// <summary>
        /// File play speed step from -4 to 4, used as a key of _dictRateValue2Desc; 0 is normal
        /// speed, negative steps play backward.
        /// </summary>
        private int _nPlayRate;
        private string _sFileName;
        private bool _bIsFileSoundOpen;
        private bool _bIsFilePlayPause;
        private System.Windows.Forms.Timer _timerAutoCloseVideo;
        private int _AutoCloseVideoCount;
        /// <summary>
        /// Which of lblPlayerA and lblPlayerB is visible; only SwithPlayer sets it.
        /// </summary>
        private Label curPlayer;
        /// <summary>
        /// _curTitle, _curFlowInfo and _curFlow are the parts that UpdateFlowInfoOnTitle joins.
        /// _curFlow keeps the raw figure so Lang_Changing can rebuild the prefix.
        /// </summary>
        private string _curTitle = string.Empty;
        private string _curFlowInfo = string.Empty;
        private string _curFlow = "0";
        /// <summary>
        /// Most code sets this through CurMode so the title clear timer follows the mode; the loop
        /// play code writes the field directly.
        /// </summary>
        private PlayMode _CurMode = PlayMode.None;
        /// <summary>
        /// Stretch setting kept across streams: PlayCH and PlayFile apply it to each new stream,
        /// SetVideoMode flips it, and the menu check mirrors it.
        /// </summary>
        private bool _bStretch = true;

        #region 构造函数
        /// <summary>
        /// Subscribes to login and logout so the loop play item follows the session, and registers
        /// with EventInspector; Dispose undoes both. It then fills the speed table, writes the
        /// first title and shows lblPlayerA over lblPlayerB.
        /// </summary>
        public Player()
        {
            InitializeComponent();

            CommonEvent.UserLogout += new EventHandler(CommonEvent_UserLogout);
            CommonEvent.UserLogin += new EventHandler(CommonEvent_UserLogin);

            EventInspector.Register(this);

            #region 初始化码率转换
            // Keys are _nPlayRate steps and values are the multiplier shown in the title: steps 3
            // and -3 both read as 8, and 0 reads as 1. SetTitleForPlayFile adds the direction
            // arrow.
            _dictRateValue2Desc.Add(-1, "2");
            _dictRateValue2Desc.Add(-2, "4");
            _dictRateValue2Desc.Add(-3, "8");
            _dictRateValue2Desc.Add(-4, "16");
            _dictRateValue2Desc.Add(0, "1");
            _dictRateValue2Desc.Add(1, "2");
            _dictRateValue2Desc.Add(2, "4");
            _dictRateValue2Desc.Add(3, "8");
            _dictRateValue2Desc.Add(4, "16");
            #endregion

            // nIndex is still 0 and no title is set yet, so this writes '1. [ 0kbps ] '.
            ShowFlow("0");

            btnShowPlayLog.Tooltip = "显示播放日志";

            _reTryTimes = SysConfig.ConfigMng.FunConfig.ReopenVideoTimeAfterFailded;
            // Both labels sit at the same bounds, so only one may be visible; A is the surface for
            // live and file playback.
            SwithPlayer(lblPlayerA);
        }



        /// <summary>
        /// contextMenuPlayer_Opening sets Enabled again each time the menu opens, so the state set
        /// here lasts until the next opening.
        /// </summary>
        private void CommonEvent_UserLogin(object sender, EventArgs e)
        {
            menuiLoopPlay.Enabled = true;
        }

        private void CommonEvent_UserLogout(object sender, EventArgs e)
        {
            menuiLoopPlay.Enabled = false;
        }

        //1关闭事件2录像事件
        public event EventHandler OnContextMenuItemClick;

        #endregion
        #region ctor_player
        public int nIndex
        {
            set
            {
                _nIndex = value;
                // An idle pane that is not recording gets its title text cleared, which redraws
                // the new number at once. In other states the number changes on the next title
                // update.
                if (_CurMode == PlayMode.None && !_bIsRecording)
                {
                    SetTitle(string.Format(""), Color.White);
                }
            }
            get { return _nIndex; }
        }
        public PlayMode CurMode
        {
            set
            {
                // Entering None starts the title clear countdown so a closing message stays up for
                // a while; any other mode stops it.
                if (value == PlayMode.None)
                {
                    StartTitleClearTimer();
                }
                else
                {
                    StopTitleClearTimer();
                }
                _CurMode = value;
            }
            get { return _CurMode; }
        }

        public bool bIsSoundOpen
        {
            set { _bIsSoundOpen = value; }
            get { return _bIsSoundOpen; }
        }

        public int nChannelID
        {
            get
            {
                int id = -1;
                // -1 unless a node is held and the mode is not None.
                if (_playingNode != null && _CurMode != PlayMode.None)
                {
                    id = _playingNode.RelevantObj.ID;
                }
                return id;
            }
        }
        public PlayerContainer PlayerContainer
        {
            // Must be set before any menu, drag or focus action, because those handlers call the
            // container without checking it first.
            set { _playerContainer = value; }
        }
        //实时视频播放句柄
        public int nPlayHandle
        {
            get { return _nPlayHandle; }
        }

        //用户关闭标识，如果为true则不会自动打开视频
        public bool bIsCloseByUser
        {
            set { _bIsCloseByUser = value; }
            get { return _bIsCloseByUser; }
        }
        //录像标识
        public bool bIsRecording
        {
            set { _bIsRecording = value; }
            get { return _bIsRecording; }
        }

        public IntPtr VideoWindowHandle
        {
            get
            {
                // Always lblPlayerA, the label that live and file playback draw into; loop play
                // also draws into lblPlayerB.
                return lblPlayerA.Handle;
            }
        }

        public ChannelTreeNode PlayingNode
        {
            get { return _playingNode; }
            set { _playingNode = value; }
        }



        /// <summary>
        /// 警情指示视频，如果为true，则只能通过SetPlayInfo方法关闭视频
        /// </summary>
        public bool bIsAlarmPlay
        {
            get
            {
                return _bIsAlarmPlay;
            }
            set
            {
                // While this is set, the drop handler ignores drops onto a playing pane and the
                // Stop and Close All items are disabled; StopPlayRealVideo clears it.
                _bIsAlarmPlay = value;

            }
        }

        public bool bIsMaximized
        {
            get { return _isMaximized; }
            set
            {
                _isMaximized = value;
            }
        }

        /// <summary>
        /// 指示播放器是否可清空文本提示
        /// </summary>
        public bool CanClearStateMsg
        {
            get
            {
                // Stays false until the countdown from StartTitleClearTimer runs out;
                // StopTitleClearTimer zeroes the count at once.
                return _secondCount == 0 && _CurMode == PlayMode.None;
            }

        }

        public int RetryTimes
        {
            get { return _reTryTimes; }
            set { _reTryTimes = value; }
        }
        #endregion

        #region 重载区
        protected override void Lang_Changing(object sender, EventArgs arg)
        {
            // Applies localized text: menu items by their Name, the title bar item by the shared
            // hide flag, the log button tooltip by the log's visibility, and the kbps prefix from
            // _curFlow. Player_Load calls this once with null arguments.
            base.Lang_Changing(sender, arg);


            for (int i = 0; i < contextMenuPlayer.Items.Count; i++)
            {
                // The exact type test skips separators; only items whose Name is a key in
                // DictStrForLang change.
                if (contextMenuPlayer.Items[i].GetType() == typeof(ToolStripMenuItem)
                   && DictStrForLang.ContainsKey(contextMenuPlayer.Items[i].Name))
                {
                    contextMenuPlayer.Items[i].Text = DictStrForLang[contextMenuPlayer.Items[i].Name];
                }
            }

            #region 菜单触发子菜单

            if (_bIsTitleBarHide)
            {
                if (DictStrForLang.ContainsKey("ShowTitleBar"))
                    menuItemHideTitleBar.Text = DictStrForLang["ShowTitleBar"];
            }
            else
            {
                if (DictStrForLang.ContainsKey("HideTitleBar"))
                    menuItemHideTitleBar.Text = DictStrForLang["HideTitleBar"];
            }
            #endregion

            if (rtxbPlayLog.Visible)
            {
                btnShowPlayLog.Tooltip = DictStrForLang["HidePlayLog"];
            }
            else
            {
                btnShowPlayLog.Tooltip = DictStrForLang["ShowPlayLog"];
            }

            // Rebuilt from the raw figure in the same way as ShowFlow: '512' gives '[ 512kbps ] ',
            // and an empty figure gives no prefix.
            _curFlowInfo = _curFlow == string.Empty ? string.Empty : string.Format("[ {0}kbps ] ", _curFlow);
            UpdateFlowInfoOnTitle();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Undoes the constructor's registrations before the owned parts are disposed.
                EventInspector.Unregister(this);
                // Removing a handler with a new delegate works because delegates compare equal by
                // target and method.
                CommonEvent.UserLogout -= new EventHandler(CommonEvent_UserLogout);
                CommonEvent.UserLogin -= new EventHandler(CommonEvent_UserLogin);
                // The menu and tool tip belong to components; the timers are made on first use.
                if (components != null)
                {
                    components.Dispose();
                }
                if (_Timer != null)
                {
                    _Timer.Dispose();
                }
                if (_timerAutoCloseVideo != null)
                {
                    _timerAutoCloseVideo.Dispose();
                }
                if (loopPlayTimer != null)
                {
                    loopPlayTimer.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region 私有方法及消息处理

        private void SetStatusBarTip(string sTip)
        {
            // Sends the text to the host as APPLICATION_ADD_RUNTIME_INFO; nothing happens when no
            // handler is attached.
            CmdEventArgs arg = new CmdEventArgs();
            arg.cmdType = CmdType.APPLICATION_ADD_RUNTIME_INFO;
            arg.cmdData = sTip;
            MenuItemClick(arg);
        }

        private void Player_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                GetFocus();
                // Selecting the playing node in its tree moves focus to the tree, so Focus is
                // called again to keep Escape and Ctrl+X on this pane.
                if (_CurMode == PlayMode.RealVideo && _playingNode != null && _playingNode.TreeView != null)
                {
                    _playingNode.TreeView.SelectedNode = _playingNode;
                    _playingNode.TreeView.Select();
                    this.Focus();
                }

            }
            catch (Exception Error)
            {
                MsgBox.Error(Error.Message);
            }
        }
        #endregion

        #region 组件初始化函数

        #region 窗体初始化
        /// <summary>
        /// Designer setup: the context menu, the two stacked video labels, the title bar, the
        /// countdown label, the log button and the log overlay. It also wires the menu, drag, key,
        /// mouse, load and resize handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.contextMenuPlayer = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuItemStop = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemCloseAll = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.menuItemMaximize = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemNormal = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.menuItemCapturePic = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemRecord = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemHideTitleBar = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemStretchView = new System.Windows.Forms.ToolStripMenuItem();
            this.menuiLoopPlay = new System.Windows.Forms.ToolStripMenuItem();
            this.lblPlayerA = new System.Windows.Forms.Label();
            this.lblTitle = new DevComponents.DotNetBar.LabelX();
            this.toolTipTitle = new System.Windows.Forms.ToolTip(this.components);
            this.lblCountInfo = new System.Windows.Forms.Label();
            this.btnShowPlayLog = new DevComponents.DotNetBar.ButtonX();
            this.rtxbPlayLog = new System.Windows.Forms.RichTextBox();
            this.lblPlayerB = new System.Windows.Forms.Label();
            this.contextMenuPlayer.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuPlayer
            // 
            this.contextMenuPlayer.Font = new System.Drawing.Font("Arial", 9F);
            this.contextMenuPlayer.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemStop,
            this.menuItemCloseAll,
            this.toolStripSeparator6,
            this.menuItemMaximize,
            this.menuItemNormal,
            this.toolStripSeparator2,
            this.menuItemCapturePic,
            this.menuItemRecord,
            this.menuItemHideTitleBar,
            this.menuItemStretchView,
            this.menuiLoopPlay});
            this.contextMenuPlayer.Name = "contextMenuPlayer";
            this.contextMenuPlayer.Size = new System.Drawing.Size(153, 236);
            this.contextMenuPlayer.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuPlayer_Opening);
            // 
            // menuItemStop
            // 
            this.menuItemStop.Name = "menuItemStop";
            this.menuItemStop.Size = new System.Drawing.Size(152, 22);
            this.menuItemStop.Text = "关闭视频(&C)";
            this.menuItemStop.Click += new System.EventHandler(this.menuItemStop_Click);
            // 
            // menuItemCloseAll
            // 
            this.menuItemCloseAll.Name = "menuItemCloseAll";
            this.menuItemCloseAll.Size = new System.Drawing.Size(152, 22);
            this.menuItemCloseAll.Text = "关闭所有(&A)";
            this.menuItemCloseAll.Click += new System.EventHandler(this.menuItemCloseAll_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(149, 6);
            // 
            // menuItemMaximize
            // 
            this.menuItemMaximize.Name = "menuItemMaximize";
            this.menuItemMaximize.Size = new System.Drawing.Size(152, 22);
            this.menuItemMaximize.Text = "全屏显示(&F)";
            this.menuItemMaximize.Click += new System.EventHandler(this.menuItemMaximize_Click);
            // 
            // menuItemNormal
            // 
            this.menuItemNormal.Name = "menuItemNormal";
            this.menuItemNormal.Size = new System.Drawing.Size(152, 22);
            this.menuItemNormal.Text = "正常显示(&N)";
            this.menuItemNormal.Click += new System.EventHandler(this.menuItemNormal_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(149, 6);
            // 
            // menuItemCapturePic
            // 
            this.menuItemCapturePic.Name = "menuItemCapturePic";
            this.menuItemCapturePic.Size = new System.Drawing.Size(152, 22);
            this.menuItemCapturePic.Text = "手动抓拍(&P)";
            this.menuItemCapturePic.Click += new System.EventHandler(this.menuItemCapturePic_Click);
            // 
            // menuItemRecord
            // 
            this.menuItemRecord.Name = "menuItemRecord";
            this.menuItemRecord.Size = new System.Drawing.Size(152, 22);
            this.menuItemRecord.Text = "开始录像(&R)";
            this.menuItemRecord.Click += new System.EventHandler(this.menuItemRecord_Click);
            // 
            // menuItemHideTitleBar
            // 
            this.menuItemHideTitleBar.Name = "menuItemHideTitleBar";
            this.menuItemHideTitleBar.Size = new System.Drawing.Size(152, 22);
            this.menuItemHideTitleBar.Text = "隐藏标题栏(&H)";
            this.menuItemHideTitleBar.Click += new System.EventHandler(this.HideToolBarMenuItem_Click);
            // 
            // menuItemStretchView
            // 
            this.menuItemStretchView.CheckOnClick = true;
            this.menuItemStretchView.Name = "menuItemStretchView";
            this.menuItemStretchView.Size = new System.Drawing.Size(152, 22);
            this.menuItemStretchView.Text = "画面拉伸(&S)";
            this.menuItemStretchView.Click += new System.EventHandler(this.menuItemStretchView_Click);
            // 
            // menuiLoopPlay
            // 
            this.menuiLoopPlay.Name = "menuiLoopPlay";
            this.menuiLoopPlay.Size = new System.Drawing.Size(152, 22);
            this.menuiLoopPlay.Text = "开始轮巡";
            this.menuiLoopPlay.Click += new System.EventHandler(this.menuiLoopPlay_Click);
            // 
            // lblPlayerA
            // 
            this.lblPlayerA.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPlayerA.BackColor = System.Drawing.Color.Black;
            this.lblPlayerA.Enabled = false;
            this.lblPlayerA.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPlayerA.ForeColor = System.Drawing.Color.Red;
            this.lblPlayerA.Location = new System.Drawing.Point(2, 2);
            this.lblPlayerA.Name = "lblPlayerA";
            this.lblPlayerA.Size = new System.Drawing.Size(366, 355);
            this.lblPlayerA.TabIndex = 3;
            // 
            // lblTitle
            // 
            // 
            // 
            // 
            this.lblTitle.BackgroundStyle.Class = "";
            this.lblTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(87)))), ((int)(((byte)(109)))));
            this.lblTitle.Size = new System.Drawing.Size(366, 16);
            this.lblTitle.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTitle.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lblTitle.Location = new System.Drawing.Point(2, 357);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.TabIndex = 4;
            this.lblTitle.TextLineAlignment = System.Drawing.StringAlignment.Near;
            // 
            // lblCountInfo
            // 
            this.lblCountInfo.AutoSize = true;
            this.lblCountInfo.BackColor = System.Drawing.Color.Black;
            this.lblCountInfo.ForeColor = System.Drawing.Color.Red;
            this.lblCountInfo.Location = new System.Drawing.Point(10, 10);
            this.lblCountInfo.Name = "lblCountInfo";
            this.lblCountInfo.Size = new System.Drawing.Size(35, 12);
            this.lblCountInfo.TabIndex = 5;
            this.lblCountInfo.Text = "20/60";
            this.lblCountInfo.Visible = false;
            // 
            // btnShowPlayLog
            // 
            this.btnShowPlayLog.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnShowPlayLog.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnShowPlayLog.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(87)))), ((int)(((byte)(109)))));
            this.btnShowPlayLog.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.btnShowPlayLog.FocusCuesEnabled = false;
            this.btnShowPlayLog.Image = global::Video.Properties.Resources.info;
            this.btnShowPlayLog.ImageFixedSize = new System.Drawing.Size(14, 14);
            this.btnShowPlayLog.ImagePosition = DevComponents.DotNetBar.eImagePosition.Right;
            this.btnShowPlayLog.Location = new System.Drawing.Point(347, 358);
            this.btnShowPlayLog.Name = "btnShowPlayLog";
            this.btnShowPlayLog.Size = new System.Drawing.Size(20, 15);
            this.btnShowPlayLog.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnShowPlayLog.TabIndex = 6;
            this.btnShowPlayLog.TabStop = false;
            this.btnShowPlayLog.Click += new System.EventHandler(this.btnShowPlayLog_Click);
            // 
            // rtxbPlayLog
            // 
            this.rtxbPlayLog.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rtxbPlayLog.BackColor = System.Drawing.Color.White;
            this.rtxbPlayLog.ForeColor = System.Drawing.Color.Black;
            this.rtxbPlayLog.Location = new System.Drawing.Point(4, 3);
            this.rtxbPlayLog.Name = "rtxbPlayLog";
            this.rtxbPlayLog.ReadOnly = true;
            this.rtxbPlayLog.Size = new System.Drawing.Size(364, 354);
            this.rtxbPlayLog.TabIndex = 7;
            this.rtxbPlayLog.Text = "";
            this.rtxbPlayLog.Visible = false;
            this.rtxbPlayLog.WordWrap = false;
            // 
            // lblPlayerB
            // 
            this.lblPlayerB.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPlayerB.BackColor = System.Drawing.Color.Black;
            this.lblPlayerB.Enabled = false;
            this.lblPlayerB.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPlayerB.ForeColor = System.Drawing.Color.Red;
            this.lblPlayerB.Location = new System.Drawing.Point(2, 2);
            this.lblPlayerB.Name = "lblPlayerB";
            this.lblPlayerB.Size = new System.Drawing.Size(366, 355);
            this.lblPlayerB.TabIndex = 8;
            // 
            // Player
            // 
            this.AllowDrop = true;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(87)))), ((int)(((byte)(109)))));
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ContextMenuStrip = this.contextMenuPlayer;
            this.Controls.Add(this.btnShowPlayLog);
            this.Controls.Add(this.rtxbPlayLog);
            this.Controls.Add(this.lblCountInfo);
            this.Controls.Add(this.lblPlayerA);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lblPlayerB);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "Player";
            this.Size = new System.Drawing.Size(372, 377);
            this.Load += new System.EventHandler(this.Player_Load);
            this.SizeChanged += new System.EventHandler(this.Player_SizeChanged);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.Player_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.Player_DragEnter);
            this.DragOver += new System.Windows.Forms.DragEventHandler(this.Player_DragOver);
            this.DragLeave += new System.EventHandler(this.Player_DragLeave);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Player_KeyDown);
            this.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.Player_MouseDoubleClick);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Player_MouseDown);
            this.contextMenuPlayer.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        private ContextMenuStrip contextMenuPlayer;
        private System.ComponentModel.IContainer components;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripMenuItem menuItemStop;
        private ToolStripMenuItem menuItemCloseAll;
        private ToolStripMenuItem menuItemRecord;
        private ToolStripMenuItem menuItemMaximize;
        private ToolStripMenuItem menuItemNormal;
        private ToolStripMenuItem menuItemHideTitleBar;
        private ToolStripMenuItem menuItemCapturePic;
        private Label lblPlayerA;
        private ToolTip toolTipTitle;
        private ToolStripMenuItem menuItemStretchView;
        private LabelX lblTitle;
        /// <summary>
        /// Shows the auto close countdown as 'left/total'; its design text is only a sample.
        /// </summary>
        private Label lblCountInfo;
        private ButtonX btnShowPlayLog;
        /// <summary>
        /// Read-only log that covers the video area when shown.
        /// </summary>
        private RichTextBox rtxbPlayLog;
        private ToolStripMenuItem menuiLoopPlay;
        private Label lblPlayerB;

        #endregion

        //播放速度参数转换成文字描述
        private Dictionary<int, string> _dictRateValue2Desc = new Dictionary<int, string>();

        #region 和播放内核相关操作

        /// <summary>
        /// Tears down live play in a fixed order. Recording stops first while the handle is still
        /// valid, then the stream closes. The ':n' suffix is removed while CurMode is still
        /// RealVideo, because RemovePlayingNodeWindowInfo does nothing in None. Only then does the
        /// mode drop to None, which starts the title countdown. Only a manual stop clears
        /// RelevantObj.Playing. _playingNode must not be null.
        /// </summary>
        private bool StopPlayRealVideo(bool manual)
        {
            // The reopen count returns to its configured value at every stop.
            _reTryTimes = SysConfig.ConfigMng.FunConfig.ReopenVideoTimeAfterFailded;

            StopRecord();
            if (_nPlayHandle > 0)
            {
                ConstDefine.DataTransceiver.StopRealPlay(_nPlayHandle);
                _nPlayHandle = 0;
            }
            RemovePlayingNodeWindowInfo();
            CurMode = PlayMode.None;
            _bIsSoundOpen = false;
            _bIsAlarmPlay = false;
            _playingNode.Player = null;
            if (manual)
            {
                _playingNode.RelevantObj.Playing = false;
            }
            SetTitle(string.Format(""), Color.White);
            AddPlayLog(string.Format(
                DictStrForLang.ContainsKey("infoStopRealVideo") ? DictStrForLang["infoStopRealVideo"] : "停止视频预览：设备{0}通道{1}",
                                     _playingNode.sDeviceID, _playingNode.RelevantObj.ID + 1));
            // Resets the bitrate figure, so the title reads 'n. [ 0kbps ] '.
            ShowFlow("0");
            return true;
        }

        private void RemovePlayingNodeWindowInfo()
        {
            // Cuts the node text at its last ':', so 'Gate:3' becomes 'Gate'. A colon at index 0,
            // or no colon, leaves the text as it is. Works only while the mode is not None.
            if (_playingNode != null && _CurMode != PlayMode.None)
            {
                int idx = _playingNode.Text.LastIndexOf(':');
                if (idx > 0)
                {
                    _playingNode.Text = _playingNode.Text.Substring(0, idx);
                }
            }
        }

        private void Player_DragEnter(object sender, DragEventArgs e)
        {
            // Accepts a drag only outside loop play, and only for a playable channel or device
            // node carried as DragDropData. Accepting makes this pane the selected, highlighted
            // drop target.
            if (DesignMode) return;

            if (_CurMode == PlayMode.RealLoopPlay)
            {
                e.Effect = DragDropEffects.None;
                return;
            }
            // Only the first data format is read, so data that lists another type first is
            // refused.
            DragDropData dragDrog = e.Data.GetData(e.Data.GetFormats()[0]) as DragDropData;
            if (dragDrog != null && dragDrog.treeNode != null && ((IPlayableTreeNode)dragDrog.treeNode).bCanPlay)
            {
                if (dragDrog.treeNode.GetType() == typeof(ChannelTreeNode) || dragDrog.treeNode.GetType() == typeof(DeviceTreeNode))
                {
                    e.Effect = DragDropEffects.Move;
                    _playerContainer.SelectPlayer(this);
                    SetSelectColor();
                }
            }
            else
                e.Effect = DragDropEffects.None;
        }

        //interval间隔 s
        private bool IsInnerSpTime(int nSecond)
        {
            // True when the last accepted drop was less than one second ago. Otherwise now becomes
            // the new start and the result is false, so a rejected drop does not move the start
            // time.
            TimeSpan timeSp = DateTime.Now - _lastPlayTime;
            if (timeSp.Days == 0 && timeSp.Hours == 0 && timeSp.Minutes == 0 && timeSp.Seconds < 1)
            {
                return true;
            }
            _lastPlayTime = DateTime.Now;
            return false;
        }

        private void Player_DragDrop(object sender, DragEventArgs e)
        {
            // The checks run in order: debounce first, then the alarm guard, then the data.
            if (IsInnerSpTime(cnnPlayInternal))
            {
                return;
            }
            // An alarm video keeps its pane; drops onto it are ignored while it plays.
            if (_bIsAlarmPlay && _CurMode != PlayMode.None)
            {
                return;
            }
            if (DesignMode) return;
            DragDropData dragDrog = e.Data.GetData(e.Data.GetFormats()[0]) as DragDropData;
            if (dragDrog != null)
            {
                // A channel plays here through PlayCH unless the container already has a pane
                // showing it, in which case the container's Play takes it. A device drop hands all
                // of its child nodes, together with this pane, to PlayCHNodes.
                if (dragDrog.treeNode.GetType() == typeof(ChannelTreeNode))
                {
                    ChannelTreeNode channelNode = dragDrog.treeNode as ChannelTreeNode;
                    Player pr = _playerContainer.GetPlayer(channelNode);
                    if (pr == null)
                    {
                        try
                        {
                            PlayCH(channelNode);
                        }
                        catch (Exception Error)
                        {
                            MsgBox.Error(Error.Message);
                        }
                    }
                    else
                    {
                        _playerContainer.Play(channelNode);
                    }
                }
                else///设备拖
                {
                    DeviceTreeNode deviceNode = dragDrog.treeNode as DeviceTreeNode;
                    if (deviceNode != null)
                    {
                        List<ChannelTreeNode> playNodes = new List<ChannelTreeNode>();
                        foreach (ChannelTreeNode ctn in deviceNode.Nodes)
                        {
                            playNodes.Add(ctn);
                        }
                        _playerContainer.PlayCHNodes(playNodes, this);
                    }
                }
                // Clears the drag image over this window, as Player_DragLeave does.
                DragHelper.ImageList_DragLeave(this.Handle);
            }
        }

        private void Player_DragOver(object sender, DragEventArgs e)
        {
        }

        private void Player_DragLeave(object sender, EventArgs e)
        {
            DragHelper.ImageList_DragLeave(this.Handle);
        }

        private void Player_SizeChanged(object sender, EventArgs e)
        {
            // The parts are placed from the client size, with the designer's margins: anchoring
            // loses them under Mono once the pane was smaller than they are (the grid starts at
            // 1x1 before the window lays it out).
            int w = Math.Max(0, ClientSize.Width - 4), titleTop = Math.Max(2, ClientSize.Height - lblTitle.Height - 2);
            // The video height ends above the title, or takes over the title's space when the bar
            // is hidden. Example: ClientSize 370x375 with a 16-pixel title gives w 366, titleTop
            // 357 and a video height of 355, which are the designer values; with the title hidden
            // the height is 371.
            int h = Math.Max(0, (_bIsTitleBarHide ? titleTop + lblTitle.Height : titleTop) - 2);
            lblTitle.SetBounds(2, titleTop, w, lblTitle.Height);
            lblPlayerA.SetBounds(2, 2, w, h);
            lblPlayerB.SetBounds(2, 2, w, h);
            rtxbPlayLog.SetBounds(4, 3, Math.Max(0, w - 2), Math.Max(0, titleTop - 3));
            btnShowPlayLog.Location = new Point(Math.Max(0, w - 19), titleTop + 1);
        }

        //其他视频窗口是否正在工作
        private bool NoOtherPlayerWorking()
        {
            // True only when every pane in the container's AllPlayers is in None. Used to decide
            // whether to leave full screen after a stop.
            bool isNotWorking = true;
            foreach (Player pl in _playerContainer.AllPlayers)
            {
                if (pl.CurMode != PlayMode.None)
                {
                    isNotWorking = false;
                    break;
                }
            }
            return isNotWorking;
        }

        private void SetMenuItemStateOnPlay()
        {
            // Alarm video disables both close items. File play cannot be recorded but live play
            // can. Snapshot and stretch are enabled here, and the stretch check is reset from
            // _bStretch because CheckOnClick may have flipped it.
            if (!_bIsAlarmPlay)
            {
                menuItemStop.Enabled = true;
                menuItemCloseAll.Enabled = true;
            }
            else
            {
                menuItemStop.Enabled = false;
                menuItemCloseAll.Enabled = false;
            }
            if (_CurMode == PlayMode.LoclaVideo)
            {
                menuItemRecord.Enabled = false;
                menuItemCapturePic.Enabled = true;
            }
            else
            {
                menuItemRecord.Enabled = true;
                menuItemCapturePic.Enabled = true;
            }

            menuItemStretchView.Enabled = true;
            menuItemStretchView.Checked = _bStretch;
        }

        private void SetMenuItemStateOnNoPlayVideo()
        {
            // With no stream, every action is off; the stretch check still shows the setting the
            // next stream will get.
            menuItemStop.Enabled = false;
            menuItemCloseAll.Enabled = false;
            menuItemRecord.Enabled = false;
            menuItemCapturePic.Enabled = false;
            menuItemStretchView.Enabled = false;
            menuItemStretchView.Checked = _bStretch;
        }
        #endregion

        private void MenuItemClick(EventArgs arg)
        {
            // Raises the event with this pane as sender; a command with no subscriber is dropped
            // without notice.
            if (OnContextMenuItemClick != null)
            {
                OnContextMenuItemClick(this, arg);
            }
        }
        private void contextMenuPlayer_Opening(object sender, CancelEventArgs e)
        {
            // Item states are worked out again at every opening, because the play state may have
            // changed since the last one.
            if (_CurMode == PlayMode.LoclaVideo || _CurMode == PlayMode.RealVideo)
            {
                SetMenuItemStateOnPlay();
            }
            else
            {
                SetMenuItemStateOnNoPlayVideo();
            }

            #region 菜单触发子菜单

            if (_bIsTitleBarHide)
            {
                if (DictStrForLang.ContainsKey("ShowTitleBar"))
                    menuItemHideTitleBar.Text = DictStrForLang["ShowTitleBar"];
            }
            else
            {
                if (DictStrForLang.ContainsKey("HideTitleBar"))
                    menuItemHideTitleBar.Text = DictStrForLang["HideTitleBar"];
            }


            if (_bIsRecording)
            {
                if (DictStrForLang.ContainsKey("StopRecord"))
                    menuItemRecord.Text = DictStrForLang["StopRecord"];
            }
            else
            {
                if (DictStrForLang.ContainsKey("StartRecord"))
                    menuItemRecord.Text = DictStrForLang["StartRecord"];
            }

            // Only one of Maximize and Normal is enabled, chosen by the shared full screen flag.
            if (_bIsFullScreen)
            {
                menuItemMaximize.Enabled = false;
                menuItemNormal.Enabled = true;
            }
            else
            {
                menuItemMaximize.Enabled = true;
                menuItemNormal.Enabled = false;
            }
            #endregion

            // Loop play appears only in the video module with CyclePlay on. While looping, the
            // item only stops the loop, and Stop and Close All are disabled. When idle, its
            // submenu lists PlayListMng's lists numbered from 1. In any other mode it is disabled.
            if (ConstDefine.CurModule == ModuleType.mtVideo && AppConfig.ConfigMng.FunConfig.CyclePlay)
            {
                menuiLoopPlay.Visible = true;
                if (_CurMode == PlayMode.RealLoopPlay)
                {
                    menuiLoopPlay.Enabled = true;
                    menuiLoopPlay.DropDownItems.Clear();
                    menuiLoopPlay.Text = DictStrForLang.ContainsKey("menuiLoopPlayStop") ? DictStrForLang["menuiLoopPlayStop"] : "停止轮巡";
                    menuItemStop.Enabled = false;
                    menuItemCloseAll.Enabled = false;
                    return;
                }
                if (_CurMode == PlayMode.None)
                {
                    menuiLoopPlay.Enabled = true;
                    menuiLoopPlay.Text = DictStrForLang.ContainsKey("menuiLoopPlayStart") ? DictStrForLang["menuiLoopPlayStart"] : "开始轮巡";
                    menuiLoopPlay.DropDownItems.Clear();
                    // The entries are rebuilt at each opening so they match PlayListMng; the Clear
                    // above drops the old entries and their handlers. Each entry's Tag carries its
                    // list for tsi_Click.
                    if (PlayListMng.PlayList != null)
                    {
                        for (int i = 0; i < PlayListMng.PlayList.Items.Count; i++)
                        {
                            ToolStripMenuItem tsi = new ToolStripMenuItem((i + 1).ToString() + "." + PlayListMng.PlayList.Items[i].ListName);
                            tsi.Tag = PlayListMng.PlayList.Items[i];
                            tsi.Click += new EventHandler(tsi_Click);
                            menuiLoopPlay.DropDownItems.Add(tsi);
                        }
                    }
                    return;
                }
                menuiLoopPlay.Enabled = false;
                return;
            }
            menuiLoopPlay.Visible = false;
        }

        private void menuItemStop_Click(object sender, EventArgs e)
        {
            try
            {
                // Live video: the countdown stops, the stream stops with manual set, the pane is
                // marked closed by the user so it is not reopened automatically, and the node is
                // forgotten. File play stops through StopPlayFile(true).
                if (_CurMode == PlayMode.RealVideo)
                {
                    StopAutoCloseVideoTimer();
                    StopRealVideo(true);
                    _bIsCloseByUser = true;
                    _playingNode = null;
                }
                else if (_CurMode == PlayMode.LoclaVideo)
                {
                    StopPlayFile(true);
                }
                // After the stop, a maximized pane is restored, and full screen is left only when
                // no pane is still playing.
                if (_isMaximized)
                {
                    NormalPlayer();
                }
                if (_bIsFullScreen && NoOtherPlayerWorking())
                {
                    NormalContainer(_playerContainer);
                }
            }
            catch (Exception Error)
            {
                MsgBox.Error(Error.Message);
                LoggingService.Info(Error.ToString());
            }
        }

        private void menuItemCloseAll_Click(object sender, EventArgs e)
        {
            try
            {
                // Layout is restored before anything stops. Then the container's StopAll or
                // StopAllFilePlay runs, chosen by this pane's mode, and for live video every pane
                // is marked closed by the user.
                if (_isMaximized)
                {
                    NormalPlayer();
                }
                if (_bIsFullScreen)
                {
                    NormalContainer(_playerContainer);
                }
                if (_CurMode == PlayMode.RealVideo)
                {
                    StopAutoCloseVideoTimer();
                    _playerContainer.StopAll();
                    foreach (Player pr in _playerContainer.AllPlayers)
                    {
                        pr.bIsCloseByUser = true;
                    }
                }
                else if (_CurMode == PlayMode.LoclaVideo)
                {
                    _playerContainer.StopAllFilePlay();
                }
            }
            catch (Exception Error)
            {
                MsgBox.Error(Error.Message);
                LoggingService.Info(Error.ToString());
            }
            finally
            {
                this.Cursor = Cursors.Arrow;
            }
        }

        private void menuItemRecord_Click(object sender, EventArgs e)
        {
            try
            {
                if (!_bIsRecording)
                {
                    StartRecord();
                }
                else
                {
                    StopRecord();
                }
            }
            catch (Exception Error)
            {
                MsgBox.Error(Error.Message);
                LoggingService.Info(Error.ToString());
            }
        }

        private void menuItemMaximize_Click(object sender, EventArgs e)
        {
            try
            {
                // Full screen of the whole container; DivWindow(false) is called after the
                // workspace has been maximized.
                if (!_bIsFullScreen)
                {
                    MaximizeContainer(_playerContainer);
                    _playerContainer.DivWindow(false);
                }
            }
            catch (Exception Error)
            {
                MsgBox.Error(Error.Message);
                LoggingService.Info(Error.ToString());
            }
        }

        private void menuItemNormal_Click(object sender, EventArgs e)
        {
            try
            {
                if (_bIsFullScreen)
                {
                    NormalContainer(_playerContainer);
                }
            }
            catch (Exception Error)
            {
                MsgBox.Error(Error.Message);
                LoggingService.Info(Error.ToString());
            }
        }

        private void menuItemCapturePic_Click(object sender, EventArgs e)
        {
            try
            {
                // Live video is captured by SnapLocal and file play by SnatchPictureReplay.
                // Failures, including SnapLocal's rethrown messages, only reach the debug log.
                if (_CurMode == PlayMode.RealVideo)
                {
                    SnapLocal();
                }
                else if (_CurMode == PlayMode.LoclaVideo)
                {
                    SnatchPictureReplay();
                }
            }
            catch (Exception Error)
            {
                LoggingService.Debug(Error.ToString());
            }
        }

        private void menuItemStretchView_Click(object sender, EventArgs e)
        {
            // Stretch only applies to an open stream; in None the click changes nothing, and the
            // next opening resets the check from _bStretch.
            if (_CurMode == PlayMode.RealVideo ||
                _CurMode == PlayMode.RealLoopPlay ||
                _CurMode == PlayMode.LoclaVideo)
            {
                SetVideoMode();
            }
        }
        private void HideToolBarMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The shared hide flag flips only after the container call returns, so anything
                // that call reaches still sees the state before the change.
                _playerContainer.ChangeTitleBarVisible();
                _bIsTitleBarHide = !_bIsTitleBarHide;
            }
            catch (Exception Error)
            {
                MsgBox.Error(Error.Message);
            }
        }

        private void MaximizePlayer()
        {
            // Maximizes this pane inside the grid, which is separate from container full screen;
            // the flag stops repeated calls. NormalPlayer undoes it through DivWindow(false).
            if (!_isMaximized)
            {
                _playerContainer.MaximizePlayer(this);
                _isMaximized = true;
            }
        }

        private void NormalPlayer()
        {
            if (_isMaximized)
            {
                _playerContainer.DivWindow(false);
                _isMaximized = false;
            }
        }

        private void NormalContainer(Control ctrl)
        {
            // The host is asked to restore only when full screen was on, but the flag is cleared
            // and the grid repositioned in every case.
            if (_bIsFullScreen)
            {
                if (OnContextMenuItemClick != null)
                {
                    CmdEventArgs arg = new CmdEventArgs();
                    arg.cmdData = ctrl;
                    arg.cmdType = CmdType.WORKSPACE_RESTORE;
                    OnContextMenuItemClick(this, arg);
                }
            }
            _bIsFullScreen = false;
            _playerContainer.RePosition();
        }
        private void Player_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                // The container decides through OnPlayerMouseDoubleClick whether a double-click
                // toggles this pane's maximize; the pane takes focus either way.
                if (_playerContainer.OnPlayerMouseDoubleClick(this))
                {
                    lblTitle.Text.ToCharArray();
                    if (!_isMaximized)
                    {
                        MaximizePlayer();
                    }
                    else
                    {
                        NormalPlayer();
                    }
                }
                GetFocus();
            }
            catch (Exception Error)
            {
                LoggingService.Debug(Error.ToString());
            }
        }

        private void Player_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Escape leaves container full screen and Ctrl+X takes a local snapshot.
                // Exceptions are swallowed, so a failed snapshot shows no dialog here.
                if (e.KeyCode == Keys.Escape)
                {
                    if (_bIsFullScreen)
                    {
                        NormalContainer(_playerContainer);
                    }
                }
                else if (e.KeyCode == Keys.X && e.Modifiers == Keys.Control)
                {
                    SnapLocal();
                }
            }
            catch (Exception)
            {
            }
        }

        private void Player_Load(object sender, EventArgs e)
        {
            // Applies localized text once the control is loaded.
            Lang_Changing(null, null);
        }

        #region 定时清理显示信息
        private void StartTitleClearTimer()
        {

            // Counts PlayerClearStateMsgInterval seconds on a one-second UI timer created on first
            // use. For example, 5 gives five ticks before CanClearStateMsg can turn true. Starting
            // again reloads the count.
            _secondCount = SysConfig.ConfigMng.FunConfig.PlayerClearStateMsgInterval;
            if (_Timer == null)
            {
                _Timer = new System.Windows.Forms.Timer();
                _Timer.Tick += new EventHandler(_Timer_Tick);
                _Timer.Interval = 1000;
            }
            _Timer.Enabled = true;
            _Timer.Start();
        }
        private void StopTitleClearTimer()
        {
            // The count is zeroed whether or not a timer exists, so afterwards CanClearStateMsg
            // depends only on the mode.
            _secondCount = 0;
            if (_Timer != null)
            {
                _Timer.Enabled = false;
                _secondCount = 0;
            }
        }
        private void _Timer_Tick(object sender, EventArgs e)
        {
            // A count of 0 or less stops the timer on the first tick.
            _secondCount--;
            if (_secondCount <= 0)
            {
                StopTitleClearTimer();
            }
        }
        #endregion

        private void UpdateFlowInfoOnTitle()
        {
            // Moves to the UI thread with BeginInvoke, so a caller on a worker thread returns
            // before the label changes.
            if (InvokeRequired)
            {
                MethodInvoker mi = new MethodInvoker(UpdateFlowInfoOnTitle);
                BeginInvoke(mi);
                return;
            }

            // Example: pane index 0, flow '0' and title 'Gate:CH1' give '1. [ 0kbps ] Gate:CH1'.
            lblTitle.Text = string.Format("{0}. {1}{2}", _nIndex + 1, _curFlowInfo, _curTitle);
        }

        public void ShowFlow(string flow)
        {
            // Can be called from any thread; the raw figure is stored for Lang_Changing.
            if (InvokeRequired)
            {
                DVoidStr d = new DVoidStr(ShowFlow);
                BeginInvoke(d, flow);
            }
            else
            {
                _curFlow = flow;
                _curFlowInfo = flow == string.Empty ? string.Empty : string.Format("[ {0}kbps ] ", flow);
                UpdateFlowInfoOnTitle();
            }
        }

        #region 标题焦点设置
        internal void ShowBorderColor()
        {
            // BackColor shows through the two-pixel margin that Player_SizeChanged leaves around
            // the video, so these colours form the pane's frame.
            BackColor = _clrBorderDefault;
        }
        internal void SetSelectColor()
        {
            BackColor = _clrSelected;
        }
        internal void SetRecordColor()
        {
            BackColor = _clrRecord;
        }

        public void GetFocus()
        {
            SetSelectColor();
            _bIsSelected = true;
            Focus();
        }

        public void LostFocus()
        {
            // Once the pane loses selection, the recording colour outranks the default frame.
            if (_bIsRecording)
            {
                SetRecordColor();
            }
            else
            {
                ShowBorderColor();
            }
            _bIsSelected = false;
        }

        internal void ReInit()
        {
            // Reapplies the frame after something reset BackColor. Selection wins over recording,
            // and a pane that is neither keeps its current colour.
            if (_bIsSelected)
            {
                SetSelectColor();
                return;
            }
            if (_bIsRecording)
            {
                SetRecordColor();
            }
        }
        private Color _clrBorderDefault = Color.DarkGray;
        private Color _clrSelected = Color.LawnGreen;
        private Color _clrRecord = Color.Blue;
        #endregion ---------------------------------

        #region 播放文件

        public int nTotalTime
        {
            // Stored for callers; this class only clears it, in StopPlayFile.
            set { _nTotalTime = value; }
            get { return _nTotalTime; }
        }

        public int nPlayTime
        {
            set { _nPlayTime = value; }
            get { return _nPlayTime; }
        }

        private void SetTitleForPlayFile()
        {
            // The title is the speed plus the part of the name after the last backslash. For
            // example, rate 2 and 'rec\a.asf' give '[=>X4] a.asf', and rate 0 gives '[X1] a.asf'.
            // A name with no backslash after position 0 leaves the title unchanged.
            int idx = _sFileName.LastIndexOf('\\');
            if (idx > 0)
            {
                string sTempName = _sFileName.Substring(idx + 1, _sFileName.Length - idx - 1);
                string sRate = string.Empty;
                if (_nPlayRate < 0)
                {
                    sRate = "<=";
                }
                else if (_nPlayRate > 0)
                {
                    sRate = "=>";
                }
                string title = string.Format("[{0}X{1}] {2}", sRate, _dictRateValue2Desc[_nPlayRate], sTempName);
                SetTitle(title, Color.WhiteSmoke);
                toolTipTitle.SetToolTip(lblTitle, title);
            }
        }

        public void FastForward()
        {
            // From any reverse step the rate jumps straight to 1; otherwise it steps up to a cap
            // of 4, so 0 goes to 1, 2, 3, 4 and then stays at 4. The title changes before the
            // decoder call.
            if (_CurMode == PlayMode.LoclaVideo)
            {
                if (_nPlayRate < 0)
                {
                    _nPlayRate = 1;
                }
                else
                {
                    if (_nPlayRate < 4)
                    {
                        _nPlayRate++;
                    }
                    else
                    {
                        _nPlayRate = 4;
                    }
                }
                SetTitleForPlayFile();
                RecordFileDecoder.PlayRateControl(_nPlayHandle, _nPlayRate, false);
            }
        }

        public void NormalSpeed()
        {
            // Ignored outside file play; step 0 shows as '[X1]'.
            if (_CurMode != PlayMode.LoclaVideo) return;
            _nPlayRate = 0;
            SetTitleForPlayFile();
            RecordFileDecoder.PlayRateControl(_nPlayHandle, _nPlayRate, false);
        }

        public void FastBack()
        {
            // Mirrors FastForward: from 0 or any forward step the rate jumps to -1, then steps
            // down to a floor of -4.
            if (_CurMode == PlayMode.LoclaVideo)
            {
                if (_nPlayRate >= 0)
                {
                    _nPlayRate = -1;
                }
                else
                {
                    if (_nPlayRate > -4)
                    {
                        _nPlayRate--;
                    }
                    else
                    {
                        _nPlayRate = -4;
                    }
                }
                SetTitleForPlayFile();
                RecordFileDecoder.PlayRateControl(_nPlayHandle, _nPlayRate, false);
            }
        }

        public void AdjustProgress(int nPrg)
        {
            // nPrg goes to the decoder unchanged; nothing happens outside file play.
            if (_CurMode == PlayMode.LoclaVideo)
            {
                RecordFileDecoder.SetPlayPosition(_nPlayHandle, nPrg);
            }
        }

        public int PlayFile(string sFileName)
        {
            int nRet = 0;

            // A paused file play is resumed and 0 returned, without looking at sFileName.
            if (_bIsFilePlayPause && _CurMode == PlayMode.LoclaVideo)
            {
                PauseFilePlay(false);
                return nRet;
            }

            // Otherwise the current file stops and decoder support is checked. An unsupported
            // system throws the localized message, or a fixed one when the key is missing. The new
            // file opens into lblPlayerA, and the result is its handle, or 0 on failure.
            if (_CurMode == PlayMode.LoclaVideo)
            {
                StopPlayFile(true);
            }

            if (!Common.SDKWrapper.RecordFileDecoder.IsSystemSupport)
            {
                if (LangMng.DictStrTableMsg.ContainsKey("infoSystemNotSupportDecode"))
                    throw new Exception(LangMng.DictStrTableMsg["infoSystemNotSupportDecode"]);

                throw new Exception("计算机显卡不支持DirectDraw！");
            }

            _nPlayHandle = RecordFileDecoder.StartFilePlay(sFileName, lblPlayerA.Handle, (int)(lblPlayerA.Handle));

            if (_nPlayHandle != 0)
            {
                CurMode = PlayMode.LoclaVideo;
                _sFileName = sFileName;
                SetTitleForPlayFile();
                AddPlayLog(string.Format(
                    DictStrForLang.ContainsKey("infoPlayFile") ? DictStrForLang["infoPlayFile"] : "播放文件{0}",
                                         sFileName));
                // Applies the stored stretch setting to the new stream.
                RecordFileDecoder.SetPlayerMode(_nPlayHandle, _bStretch);
            }
            else
            {
                // On failure only the countdown and the log change; the caller learns of it from
                // the returned 0.
                StartTitleClearTimer();
                string err = string.Format(LangMng.DictStrTableMsg["errorPlayErr"], sFileName);
                AddPlayLog(err);
            }
            return _nPlayHandle;
        }

        public void StopPlayFile(bool manual)
        {
            if (_CurMode == PlayMode.LoclaVideo)
            {
                // The file name is saved for the log before the state is cleared.
                string stoppedFileName = _sFileName;
                RecordFileDecoder.StopFilePlay(_nPlayHandle);
                CurMode = PlayMode.None;
                _nPlayTime = 0;
                _nTotalTime = 0;
                _sFileName = string.Empty;
                _bIsFilePlayPause = false;
                _nPlayRate = 0;
                _bIsFileSoundOpen = false;
                SetTitle(string.Format(""), Color.White);
                AddPlayLog(string.Format(
                    DictStrForLang.ContainsKey("infoStopPlayFile") ? DictStrForLang["infoStopPlayFile"] : "停止播放文件{0}",
                                         stoppedFileName));
                // CMD_Play_Stop carries this pane and the manual flag. The handle is zeroed only
                // after this event, so handlers still read the old nPlayHandle.
                if (OnContextMenuItemClick != null)
                {
                    CmdEventArgs arg = new CmdEventArgs();
                    arg.cmdType = CmdType.CMD_Play_Stop;
                    arg.cmdData = this;
                    arg.cmdDataEx = manual;
                    OnContextMenuItemClick(this, arg);
                }
                _nPlayHandle = 0;
            }
        }

        public bool bIsFileSoundOpen
        {
            get { return _bIsFileSoundOpen; }
            set { _bIsFileSoundOpen = value; }
        }

        public void LocalVideoSoundControl(bool bOpen)
        {
            if (_CurMode == PlayMode.LoclaVideo)
            {
                // The decoder receives the negation of bOpen.
                RecordFileDecoder.SoundControl(_nPlayHandle, !bOpen);
                _bIsFileSoundOpen = bOpen;
            }
        }

        public bool bIsFilePlayPause
        {
            get { return _bIsFilePlayPause; }
        }

        public void PauseFilePlay(bool bPause)
        {
            // Ignored outside file play; the flag is what PlayFile checks to resume instead of
            // reopening.
            if (_CurMode == PlayMode.LoclaVideo)
            {
                RecordFileDecoder.PauseFilePlay(_nPlayHandle, bPause);
                _bIsFilePlayPause = bPause;
            }
        }

        public void SnatchPictureReplay()
        {
            // Writes a JPEG at quality 80 into the picture folder under
            // CommonHelper.sPicFileNameJPG, and reports the path only when the decoder says the
            // capture worked.
            if (_nPlayHandle == 0 || _CurMode != PlayMode.LoclaVideo) return;
            string sCaptureFilePathName = string.Format("{0}\\{1}", CommonHelper.sPicturePath, CommonHelper.sPicFileNameJPG);
            if (RecordFileDecoder.CaptureImage(_nPlayHandle, sCaptureFilePathName, 80, false))
            {
                SetStatusBarTip(sCaptureFilePathName);
            }
        }
        #endregion

        public void SetVideoMode()   //设置图像按比例缩放
        {
            // _bStretch flips only in a mode that has a stream, and the value goes through the API
            // that owns that stream: DataTransceiver for live video, and RecordFileDecoder for
            // file play and for the current loop item's handle. Loop play needs a positive handle
            // on the current item. Exceptions are swallowed.
            try
            {
                if (_CurMode == PlayMode.RealVideo)
                {
                    _bStretch = !_bStretch;
                    ConstDefine.DataTransceiver.SetPlayerStretch(_nPlayHandle, _bStretch);
                }
                else if (_CurMode == PlayMode.LoclaVideo)
                {
                    _bStretch = !_bStretch;
                    RecordFileDecoder.SetPlayerMode(_nPlayHandle, _bStretch);
                }
                else if (_CurMode == PlayMode.RealLoopPlay && loopPlayList.Items[loopPlayList.CurItemIndex].PlayHandle > 0)
                {
                    _bStretch = !_bStretch;
                    RecordFileDecoder.SetPlayerMode(loopPlayList.Items[loopPlayList.CurItemIndex].PlayHandle, _bStretch);
                }

            }
            catch (Exception)
            {
            }
        }


        //更新播放节点的文本，将 : 编号  附在后面
        internal void UpdatePlayingNodeText()
        {
            if (_CurMode == PlayMode.RealVideo && _playingNode != null)
            {
                // Any old suffix is stripped first so repeated calls do not stack, then the
                // one-based pane number is added: index 2 turns 'Gate' or 'Gate:1' into 'Gate:3'.
                RemovePlayingNodeWindowInfo();
                string add = string.Empty;
                add = (_nIndex + 1).ToString();
                _playingNode.Text = string.Format("{0}:{1}", _playingNode.Text, add);//动态通道
            }
        }
        public void SetTitle(string sText, Color txtClr)
        {
            // null becomes empty. The tooltip repeats the whole label text so a title that is cut
            // off can still be read.
            _curTitle = sText == null ? string.Empty : sText;
            UpdateFlowInfoOnTitle();

            lblTitle.ForeColor = txtClr;

            toolTipTitle.SetToolTip(lblTitle, lblTitle.Text);
        }

        internal void PlayCH(ChannelTreeNode playNode)
        {
            this.Focus();
            try
            {
                // Asking again for the channel already playing here does nothing. Otherwise a
                // current live stream stops, and the channel is requested with a one-based channel
                // number. On success the decoder parameters, node links, mode, title, stretch and
                // node suffix are set in that order.
                if (playNode != _playingNode || _CurMode != PlayMode.RealVideo)
                {
                    if (_CurMode == PlayMode.RealVideo)
                    {
                        StopPlayRealVideo(true);
                    }

                    ChannelInfo ch = playNode.RelevantObj;
                    _playingNode = playNode;

                    // A ret above 0 is a handle; any other value is an error code for
                    // CommonHelper.ParseErrcode.
                    int ret = ConstDefine.DataTransceiver.StartRealPlay(_playingNode.sDeviceID, ch.ID + 1, lblPlayerA.Handle);
                    if (ret > 0)
                    {
                        // Auto close needs both settings, and StartAutoCloseVideoTimer still skips
                        // values under 10.
                        if (SysConfig.ConfigMng.FunConfig.RealVideoTimeUp > 0
                            && SysConfig.ConfigMng.FunConfig.RealVideoAutoClose)
                        {
                            StartAutoCloseVideoTimer();
                        }

                        s_VMS_DecoderParameter sdp = new s_VMS_DecoderParameter();
                        sdp.bIsKeepLastFrame = (byte)(ConfigMng.FunConfig.KeepLastFrame ? 1 : 0);
                        sdp.RealAVCacheSecond = ConfigMng.FunConfig.DelayBeforeRealVideo;
                        sdp.RemotePlayBackCacheSecond = ConfigMng.FunConfig.DelayBeforeTelReplay;

                        // Setting the parameters is best effort; a failure here does not stop the
                        // stream.
                        try
                        {
                            ConstDefine.DataTransceiver.RealVideoParamSet(ret, sdp);
                        }
                        catch (Exception)
                        {
                        }

                        _playingNode = playNode;
                        _playingNode.Player = this;
                        _playingNode.RelevantObj.Playing = true;
                        _nPlayHandle = ret;
                        CurMode = PlayMode.RealVideo;
                        // Title and log need a parent device node; a root node plays without them.
                        if (_playingNode.Parent != null)
                        {
                            SetTitle(string.Format("{0}:{1}", _playingNode.Parent.Text, _playingNode.Text), _playingNode.Parent.ForeColor);
                            AddPlayLog(string.Format(
                                DictStrForLang.ContainsKey("infoPlayRealVideo") ? DictStrForLang["infoPlayRealVideo"] : "播放实时视频：设备{0}通道{1}",
                                                     _playingNode.sDeviceID, _playingNode.RelevantObj.ID + 1));
                        }

                        // The 100 ms sleep blocks the UI thread before the stretch setting is
                        // sent.
                        Thread.Sleep(100);
                        ConstDefine.DataTransceiver.SetPlayerStretch(_nPlayHandle, _bStretch);

                        UpdatePlayingNodeText();
                    }
                    else
                    {
                        // Failure shows the parsed error in red and starts the countdown so the
                        // message can be cleared later.
                        string vReq = CommonHelper.ParseErrcode(ret);
                        string err = string.Format(LangMng.DictStrTableMsg.ContainsKey("errorVedioRequestErr") ? LangMng.DictStrTableMsg["errorVedioRequestErr"] : "视频请求失败：{0}", vReq);
                        SetTitle(err, Color.Red);
                        AddPlayLog(string.Format(
                            DictStrForLang.ContainsKey("infoPlayRealVideoFaild") ? DictStrForLang["infoPlayRealVideoFaild"] : "实时视频请求失败：设备{0}通道{1}（{2}）",
                                                 _playingNode.sDeviceID, _playingNode.RelevantObj.ID + 1, vReq));
                        StartTitleClearTimer();
                    }
                    // Reset on success and on failure, so a pane the user closed takes part in
                    // automatic opening again.
                    _bIsCloseByUser = false;
                }
            }
            catch (Exception Error)
            {
                // Exceptions go to the title and the log instead of a dialog.
                SetTitle(Error.Message, Color.Red);
                AddPlayLog(Error.Message);
            }
        }

        internal string SnapLocal()  //普通抓拍
        {
            string fileName = string.Empty;
            if (_CurMode == PlayMode.RealVideo)
            {
                string sPicPath = CommonHelper.sPicturePath;
                fileName = string.Format("{0}\\{1}", sPicPath, _playingNode.sDeviceID);
                if (!Directory.Exists(fileName))
                {
                    try
                    {
                        Directory.CreateDirectory(fileName);
                    }
                    catch (Exception)
                    {
                        throw new Exception(string.Format(LangMng.DictStrTableMsg["errorCreateFolderFail"], fileName));
                    }
                }

                int nCHNO = _playingNode.RelevantObj.ID;
                string sImgFileName = string.Format("{0}\\{1}_{2}", fileName, nCHNO + 1, CommonHelper.sPicFileNameJPG);
                try
                {
                    ConstDefine.DataTransceiver.CapturePicture(sImgFileName, _nPlayHandle);
                }
                catch (Exception)
                {
                    throw new Exception(string.Format(LangMng.DictStrTableMsg["errorSnapFail"]));
                }
                SetStatusBarTip(sImgFileName);

                return sImgFileName;
            }
            else
            {
                return string.Empty;
            }
        }

        internal string SnapDevice(ref long snapTaskID)//设备抓拍
        {
            // Asks the device itself to capture at the configured quality and resolution; the call
            // fills snapTaskID. A false result shows an error and returns empty, while an
            // exception is only logged and the path is still returned.
            if (_CurMode == PlayMode.RealVideo)
            {
                string fileName = string.Empty;
                string sPicPath = CommonHelper.sPicturePath;
                fileName = string.Format("{0}\\{1}", sPicPath, _playingNode.sDeviceID);
                if (!Directory.Exists(fileName))
                {
                    try
                    {
                        Directory.CreateDirectory(fileName);
                    }
                    catch (Exception)
                    {
                        throw new Exception(string.Format(LangMng.DictStrTableMsg["errorCreateFolderFail"], fileName));
                    }
                }

                int nCHNO = _playingNode.RelevantObj.ID;
                string sImgFileName = string.Format("{0}\\{1}_{2}", fileName, nCHNO + 1, CommonHelper.sPicFileNameJPG);
                try
                {
                    if (
                        !ConstDefine.DataTransceiver.ImageRemoteCapture(_playingNode.sDeviceID,
                                                                        _playingNode.RelevantObj.ID + 1,
                                                                        sImgFileName,
                                                                        ConfigMng.FunConfig.DeviceSnapQuality,
                                                                        ConfigMng.FunConfig.DeviceSnapResolution, ref snapTaskID))
                    {
                        MsgBox.Error(DictStrForLang.ContainsKey("errorSnapFail") ? DictStrForLang["errorSnapFail"] : "执行设备抓图失败！");
                        return string.Empty;
                    }
                }
                catch (System.Exception)
                {
                    LoggingService.Info("调用DataLogin.ImageRemoteCapture执行抓图出错！");
                }
                return sImgFileName;
            }
            else
            {
                return string.Empty;
            }
        }

        private string CreateRecordFileName(Device devInfo, int CHIndex)
        {
            // The stamp joins year, month and day, then hour, minute and second, with no zero
            // padding, so single-digit parts give names of varying length. The result is '<record
            // path>\<device id>\<device id>_CH<n>_<stamp>.asf', and the device folder is created
            // when missing.
            string dateTime = string.Format("{0}{1}{2}_{3}{4}{5}",
                                            DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day,
                                            DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second);
            string fileName = string.Format("{0}\\{1}", CommonHelper.sVideoRecordPath, devInfo.ID);
            if (!Directory.Exists(fileName))
            {
                Directory.CreateDirectory(fileName);
            }
            return string.Format(@"{0}\{1}_CH{2}_{3}.asf", fileName, devInfo.ID, CHIndex, dateTime);
        }

        internal string StartRecord()
        {
            // Live video only. Success sets the flag, shows the record colour unless the pane is
            // selected, raises CMD_Record_Start and puts the file path in the status bar. Returns
            // the path, or empty when not live or when DataTransceiver refuses.
            if (_CurMode == PlayMode.RealVideo)
            {
                // The channel number is passed one-based, so it matches the CH part of the file
                // name.
                string sFileName = CreateRecordFileName(_playingNode.RelevantObj.Device, _playingNode.RelevantObj.ID + 1);
                if (ConstDefine.DataTransceiver.StartRecord(sFileName, _nPlayHandle))
                {
                    bIsRecording = true;
                    if (!_bIsSelected)
                    {
                        SetRecordColor();
                    }

                    CmdEventArgs arg = new CmdEventArgs();
                    arg.cmdType = CmdType.CMD_Record_Start;
                    MenuItemClick(arg);

                    SetStatusBarTip(sFileName);
                    return sFileName;
                }
                else
                {
                    return string.Empty;
                }
            }
            else
            {
                return string.Empty;
            }
        }

        internal bool StopRecord()
        {
            // Returns false when nothing is recording, so StopPlayRealVideo can call it every
            // time.
            if (_bIsRecording)
            {
                ConstDefine.DataTransceiver.StopRecord(_nPlayHandle);
                bIsRecording = false;
                if (!_bIsSelected)
                {
                    ShowBorderColor();
                }

                CmdEventArgs arg = new CmdEventArgs();
                arg.cmdType = CmdType.CMD_Record_Stop;
                MenuItemClick(arg);
                return true;
            }
            return false;
        }

        public void StopRealVideo(bool manual)
        {
            // Nothing happens unless live video is playing with a node. CMD_Play_Stop carries the
            // channel's Device as data, while a file stop sends the pane; the teardown then runs
            // in StopPlayRealVideo.
            if (_CurMode == PlayMode.RealVideo && _playingNode != null)
            {
                StopAutoCloseVideoTimer();
                if (OnContextMenuItemClick != null)
                {
                    CmdEventArgs arg = new CmdEventArgs();
                    arg.cmdType = CmdType.CMD_Play_Stop;
                    arg.cmdData = _playingNode.RelevantObj.Device;
                    MenuItemClick(arg);
                }
                StopPlayRealVideo(manual);
            }
        }

        public void MaximizeContainer(Control ctrl)
        {
            // Asks the host to maximize the workspace that holds ctrl, tells the container, then
            // sets the shared full screen flag.
            if (OnContextMenuItemClick != null)
            {
                CmdEventArgs arg = new CmdEventArgs();
                arg.cmdData = ctrl;
                arg.cmdType = CmdType.WORKSPACE_MAXIMIZE;
                OnContextMenuItemClick(this, arg);
            }
            _playerContainer.OnPlayerMaximize(this);
            _bIsFullScreen = true;
        }

        internal void ChangeTitleBarVisible()
        {
            // Reads the shared flag as the state before the toggle. If the bar was hidden, the
            // title comes back and lblPlayerA gives up its height; otherwise the title hides and
            // lblPlayerA takes the space. Player_SizeChanged later recomputes both labels from the
            // flag.
            if (_bIsTitleBarHide)
            {
                lblTitle.Visible = true;
                lblPlayerA.Height = lblPlayerA.Height - lblTitle.Height;
            }
            else
            {
                lblTitle.Visible = false;
                lblPlayerA.Height = lblPlayerA.Height + lblTitle.Height;
            }
        }

        internal void OnPlayStart()
        {
            // Only blocks the calling thread for 60 ms.
            Thread.Sleep(60);
        }

        #region 接口

        public void Select()
        {
            _playerContainer.SelectPlayer(this);
        }
        public void CloseRealVideo(bool manual)
        {
            StopRealVideo(manual);
        }
        public void ChangePlayTitle(Color clr, string sTitle)
        {
            // Prefixes the node text, so 'Alarm' with node 'CH1' gives 'Alarm:CH1'; ignored
            // outside live video.
            if (_CurMode == PlayMode.RealVideo)
            {
                SetTitle(sTitle + ":" + _playingNode.Text, clr);
            }
        }

        public void CloseSound()
        {
            // Live or tele video only. The flag keeps the SDK call from repeating when sound is
            // already closed.
            if (_CurMode == PlayMode.RealVideo || _CurMode == PlayMode.TelTimeVideo)
            {
                if (_bIsSoundOpen)
                {
                    ConstDefine.DataTransceiver.CloseSound(_nPlayHandle);
                    _bIsSoundOpen = false;
                }
            }
        }

        public void OpenSound()
        {
            // Same guard as CloseSound; the call is made only when sound is closed.
            if (_CurMode == PlayMode.RealVideo || _CurMode == PlayMode.TelTimeVideo)
            {
                if (!_bIsSoundOpen)
                {
                    ConstDefine.DataTransceiver.OpenSound(_nPlayHandle);
                    _bIsSoundOpen = true;
                }
            }
        }
        #endregion

        #region 实时视频自动关闭计时
        private void StartAutoCloseVideoTimer()
        {
            if (_timerAutoCloseVideo == null)
            {
                _timerAutoCloseVideo = new System.Windows.Forms.Timer();
                _timerAutoCloseVideo.Tick += new EventHandler(_timerAutoCloseVideo_Tick);
                _timerAutoCloseVideo.Interval = 1000;  //1秒
            }
            // Loads RealVideoTimeUp seconds, and only 10 or more starts the countdown. For
            // example, 60 shows '60/60' and runs, while 5 hides the label and the video never
            // closes on its own.
            _AutoCloseVideoCount = SysConfig.ConfigMng.FunConfig.RealVideoTimeUp;
            if (_AutoCloseVideoCount >= 10)
            {
                lblCountInfo.Text = string.Format("{0}/{0}", _AutoCloseVideoCount);
                lblCountInfo.Visible = true;
            }
            else
            {
                lblCountInfo.Visible = false;
                return;
            }
            _timerAutoCloseVideo.Enabled = true;
            _timerAutoCloseVideo.Start();
        }

        private void _timerAutoCloseVideo_Tick(object sender, EventArgs e)
        {
            // The timer is off while the tick runs and is turned back on only while time is left.
            _timerAutoCloseVideo.Enabled = false;
            _AutoCloseVideoCount--;
            // Each tick shows the time left against the total, for example '59/60' after the first
            // tick.
            lblCountInfo.Text = string.Format("{0}/{1}", _AutoCloseVideoCount, SysConfig.ConfigMng.FunConfig.RealVideoTimeUp);
            if (_AutoCloseVideoCount <= 0)
            {
                StopAutoCloseVideoTimer();
                // At zero the pane closes as if the user chose Stop, so it is also marked closed
                // by the user.
                menuItemStop_Click(null, null);
            }
            else
            {
                _timerAutoCloseVideo.Enabled = true;
            }
        }

        private void StopAutoCloseVideoTimer()
        {
            // Does nothing before the timer exists; otherwise it also hides the countdown label.
            if (_timerAutoCloseVideo != null)
            {
                _timerAutoCloseVideo.Stop();
                _timerAutoCloseVideo.Enabled = false;
                lblCountInfo.Visible = false;
            }
        }
        #endregion

        #region 插入时间的播放日志

        private void btnShowPlayLog_Click(object sender, EventArgs e)
        {
            // The log covers the video while shown; the tooltip offers the opposite action.
            rtxbPlayLog.Visible = !rtxbPlayLog.Visible;
            if (rtxbPlayLog.Visible)
            {
                btnShowPlayLog.Tooltip = DictStrForLang["HidePlayLog"];
            }
            else
            {
                btnShowPlayLog.Tooltip = DictStrForLang["ShowPlayLog"];
            }
        }

        public void AddPlayLog(string s)
        {
            // Each entry starts with DateTime.Now in the current culture's default format.
            rtxbPlayLog.AppendText(DateTime.Now.ToString() + " " + s + "\n");

        }
        public void AddPlayLogWithoutTime(string s)
        {
            rtxbPlayLog.AppendText(s + "\n");
        }

        public void AfterRealVideoFailed(string msg)
        {
            try
            {
                // Any exception, such as no node being held, is swallowed.
                AddPlayLog(string.Format(
                   DictStrForLang.ContainsKey("infoPlayRealVideoFaild") ? DictStrForLang["infoPlayRealVideoFaild"] : "实时视频请求失败：设备{0}通道{1}（{2}）",
                                        _playingNode.sDeviceID, _playingNode.RelevantObj.ID + 1, msg));
            }
            catch
            {
            }
        }

        #endregion

        #region 双控件轮巡

        private void SwithPlayer(Label lblPlayerTop)
        {
            // Shows one of the two stacked labels and records it in curPlayer. A stream open on
            // the label that becomes hidden is not stopped here.
            if (lblPlayerTop== lblPlayerA)
            {
                lblPlayerA.Visible = true;
                lblPlayerB.Visible = false;
            }
            else if (lblPlayerTop == lblPlayerB)
            {
                lblPlayerB.Visible = true;
                lblPlayerA.Visible = false;
            }
            curPlayer = lblPlayerTop;
        }

        /// <summary>
        /// Play list in use; its CurItemIndex is the item on screen, -1 before the first.
        /// </summary>
        private CPlayList loopPlayList;

        public CPlayList LoopPlayList
        {
            get { return loopPlayList; }
            set { loopPlayList = value; }
        }

        //轮巡
        private void tsi_Click(object sender, EventArgs e)
        {
            // The Tag holds the play list set by contextMenuPlayer_Opening.
            ToolStripMenuItem tsi = (ToolStripMenuItem)sender;
            loopPlayList = (CPlayList)tsi.Tag;
            StartLoopPlay();
            SetTitle(" " + (DictStrForLang.ContainsKey("infoLoopPlaying") ? DictStrForLang["infoLoopPlaying"] : "轮巡中..."), Color.White);
        }

        /// <summary>
        /// Seconds left in the current item's turn, counted down by loopPlayTimer_Tick and reset to
        /// the list's Interval at each swap.
        /// </summary>
        int timeCount;

        public void StartLoopPlay()
        {
            // Returns at once for a missing or empty list. Otherwise it stops any earlier loop,
            // takes the pre-open lead time from the list and sets the mode without the CurMode
            // setter. It then starts a one-second timer whose first tick opens the first online
            // item on lblPlayerA.
            if (loopPlayList == null || loopPlayList.Items.Count < 1)
                return;
            StopLoopPlay();
            prevViewTime = loopPlayList.PrevViewTime;
            _CurMode = PlayMode.RealLoopPlay;
            if (loopPlayTimer == null)
            {
                loopPlayTimer = new System.Windows.Forms.Timer();
                loopPlayTimer.Interval = 1000;
                loopPlayTimer.Tick += new EventHandler(loopPlayTimer_Tick);
                _mutexForLoopPlay = new Mutex();
            }
            loopPlayList.CurItemIndex = -1;
            timeCount = loopPlayList.Interval;
            SwithPlayer(lblPlayerA);
            string tempPlayList = string.Empty;
            for (int i = 0; i < loopPlayList.Items.Count; i++)
            {
                tempPlayList += string.Format("\n{0}. {1} - CH{2}", i + 1, loopPlayList.Items[i].DevID, loopPlayList.Items[i].CHIndex + 1);
            }
            AddPlayLog((DictStrForLang.ContainsKey("infoLoopPlaying") ? DictStrForLang["infoLoopPlaying"] : "轮巡中...") + tempPlayList);
            loopPlayTimer.Enabled = true;
            loopPlayTimer.Start();
        }

        public void StopLoopPlay()
        {
            // loopPlayTimer_Tick may call this while it holds the mutex. A Mutex can be taken
            // again by the thread that owns it, and the WaitOne and ReleaseMutex here balance.
            // Outside loop mode this only stops the timer and shows lblPlayerA.
            _mutexForLoopPlay.WaitOne();
            if (loopPlayTimer != null)
            {
                loopPlayTimer.Stop();
                loopPlayTimer.Enabled = false;
            }

            if (_CurMode == PlayMode.RealLoopPlay)
            {
                // The fields are zeroed with their streams, as at a swap, so the next loop does
                // not take a stopped stream for a pre-opened one.
                if (loopPlayHandleA != 0)
                {
                    ConstDefine.DataTransceiver.StopRealPlay(loopPlayHandleA);
                    loopPlayHandleA = 0;
                }
                if (loopPlayHandleB != 0)
                {
                    ConstDefine.DataTransceiver.StopRealPlay(loopPlayHandleB);
                    loopPlayHandleB = 0;
                }
                _CurMode = PlayMode.None;
                loopPlayList.CurItemIndex = -1;
                SetTitle(string.Format(""), Color.White);
            }

            SwithPlayer(lblPlayerA);
            _mutexForLoopPlay.ReleaseMutex();
        }

        /// <summary>
        /// loopPlayHandleA and loopPlayHandleB hold the loop streams drawn into lblPlayerA and
        /// lblPlayerB; 0 means that label has no stream.
        /// </summary>
        private int loopPlayHandleA = 0;
        private int loopPlayHandleB = 0;

        /// <summary>
        /// Lead in seconds: the next item opens on the hidden label when timeCount counts down to
        /// this value. StartLoopPlay replaces it from the list.
        /// </summary>
        private int prevViewTime = 5;

        /// <summary>
        /// Set from timeCount == 0 at the top of every tick, so only the zero tick swaps labels.
        /// </summary>
        private bool needSwitchPlayer = false;

        private System.Windows.Forms.Timer loopPlayTimer;

        /// <summary>
        /// Title of the pre-opened item, shown when the swap happens.
        /// </summary>
        private string loopPlayTitle = "";

        /// <summary>
        /// Guards the loop state shared by the tick and StopLoopPlay.
        /// </summary>
        Mutex _mutexForLoopPlay = new Mutex();

        private void loopPlayTimer_Tick(object sender, EventArgs e)
        {
            // Runs once a second. The tick at Interval, the first after a start, opens the first
            // online item on the shown label. Later ticks count down, and the one that brings
            // timeCount to prevViewTime pre-opens the next online item on the hidden label. The
            // tick at 0 swaps labels and stops the old stream. Example: Interval 10 and
            // prevViewTime 5 open at 10, pre-open on the tick from 6 to 5, swap six ticks later at
            // 0, and resume from 9.
            _mutexForLoopPlay.WaitOne();
            // Turned off while the tick works and back on at the end, except on the path where the
            // loop stops.
            loopPlayTimer.Enabled = false;
            MsgBox.PrintMsg(timeCount);
            if (timeCount == 0)
                needSwitchPlayer = true;
            else
                needSwitchPlayer = false;
            // Interval and 0 are the two boundary ticks, handled in the else branch; every other
            // tick only counts down and may pre-open.
            if (timeCount != loopPlayList.Interval && timeCount != 0)
            {
                timeCount--;
                // The boundary ticks already count down to Interval-1, so this matches only when
                // prevViewTime lies between 0 and Interval-2. Any other value never pre-opens, and
                // the view keeps its current stream.
                if (timeCount == prevViewTime)
                {
                    MsgBox.PrintMsg("进入预打开工作..." + (curPlayer == lblPlayerA ? "lblPlayerB" : "lblPlayerA"));
                    // The target is the hidden label, so the pre-opened stream draws out of sight
                    // until the swap.
                    IntPtr lblTarget = (curPlayer == lblPlayerA) ? lblPlayerB.Handle : lblPlayerA.Handle;
                    int currentIndex = loopPlayList.CurItemIndex;
                    MsgBox.PrintMsg("正在播放的是 " + currentIndex.ToString() + " 号曲目");
                    // At the last item the index wraps to -1 so the first item comes next.
                    if (loopPlayList.CurItemIndex == loopPlayList.Items.Count - 1)
                    {
                        MsgBox.PrintMsg("当前播放最后一个曲目  预打开 0 号曲目");
                        loopPlayList.CurItemIndex = -1;
                    }

                    // Skips items whose device is unknown to DeviceManage.DictAllDev or offline.
                    // CurItemIndex moves forward with the same reset to -1 at the last item.
                    while (!DeviceManage.DictAllDev.ContainsKey(loopPlayList.Items[loopPlayList.NextItemIndex].DevID)
                            || DeviceManage.DictAllDev[loopPlayList.Items[loopPlayList.NextItemIndex].DevID].DeviceState == DeviceState.offline)//链接失败
                    {
                        MsgBox.PrintMsg(loopPlayList.NextItemIndex.ToString() + " 号曲目无效");
                        loopPlayList.CurItemIndex++;
                        if (loopPlayList.CurItemIndex == loopPlayList.Items.Count - 1)
                        {
                            loopPlayList.CurItemIndex = -1;
                        }
                        MsgBox.PrintMsg("检测" + loopPlayList.NextItemIndex.ToString() + " 号曲目");
                        // Coming back to the index that was playing means every other item was
                        // skipped. Loop play stops if that item's device is now unusable too, or
                        // if nothing was playing (-1); otherwise the timer resumes with nothing
                        // pre-opened this round.
                        if (loopPlayList.CurItemIndex == currentIndex)
                        {
                            MsgBox.PrintMsg("找了一圈回到当前播放的曲目上");
                            if (currentIndex == -1 || !DeviceManage.DictAllDev.ContainsKey(loopPlayList.Items[currentIndex].DevID)
                                    || DeviceManage.DictAllDev[loopPlayList.Items[currentIndex].DevID].DeviceState == DeviceState.offline)//链接失败
                            {
                                MsgBox.PrintMsg("当前播放的曲目变为无效  停止轮巡");
                                // The timer stays off after this, because StopLoopPlay stops it
                                // and this path returns before the re-enable at the end.
                                StopLoopPlay();
                            }
                            else
                            { 
                                loopPlayTimer.Enabled = true;
                            }
                            // Both exits of the search release this tick's hold on the mutex
                            // before returning.
                            _mutexForLoopPlay.ReleaseMutex();
                            MsgBox.PrintMsg("找了一圈回到当前播放的曲目上 直接返回");
                            return;
                        }
                    }
                    // Opens the item the search stopped on, and on success stores its handle in
                    // the field of the hidden label. The index advances even when StartRealPlay
                    // fails. The hidden field then stays 0, so the zero tick keeps the current
                    // view and the next round tries the item after.
                    if (loopPlayList.NextItemIndex != -1)
                    {
                        int ret = ConstDefine.DataTransceiver.StartRealPlay(loopPlayList.Items[loopPlayList.NextItemIndex].DevID,
                                                                            loopPlayList.Items[loopPlayList.NextItemIndex].CHIndex + 1,
                                                                            lblTarget);
                        if (ret > 0)
                        {
                            loopPlayList.Items[loopPlayList.NextItemIndex].PlayHandle = ret;
                            if (curPlayer == lblPlayerA)
                            {
                                loopPlayHandleB = ret;
                            }
                            else
                            {
                                loopPlayHandleA = ret;
                            }
                            loopPlayTitle = string.Format(
                                " {0}（{1}-CH{2}）",
                                DictStrForLang.ContainsKey("infoLoopPlaying") ? DictStrForLang["infoLoopPlaying"] : "轮巡中...",
                                loopPlayList.Items[loopPlayList.NextItemIndex].DevID,
                                loopPlayList.Items[loopPlayList.NextItemIndex].CHIndex + 1);
                        }
                        MsgBox.PrintMsg("预打开 " + loopPlayList.NextItemIndex.ToString() + "号曲目成功");
                        needSwitchPlayer = true;
                        loopPlayList.CurItemIndex++;
                    }
                }
            }
            else
            {
                if (needSwitchPlayer && (curPlayer == lblPlayerA ? loopPlayHandleB : loopPlayHandleA) == 0)
                {
                    // Nothing was opened on the hidden label (no pre-open this round, or it
                    // failed): the current view stays for another round.
                    timeCount = loopPlayList.Interval;
                }
                else if (needSwitchPlayer)
                {
                    // Swap: the hidden label comes forward, and the stream on the label going out
                    // of sight is stopped and its field zeroed, so each field matches its label.
                    timeCount = loopPlayList.Interval;
                    if (curPlayer == lblPlayerA)
                    {
                        SwithPlayer(lblPlayerB);
                        MsgBox.PrintMsg("切换视频画面 lblPlayerB");
                        if (loopPlayHandleA != 0)
                        {
                            ConstDefine.DataTransceiver.StopRealPlay(loopPlayHandleA);
                            loopPlayHandleA = 0;
                        }
                    }
                    else
                    {
                        SwithPlayer(lblPlayerA);
                        MsgBox.PrintMsg("切换视频画面 lblPlayerA");
                        if (loopPlayHandleB != 0)
                        {
                            ConstDefine.DataTransceiver.StopRealPlay(loopPlayHandleB);
                            loopPlayHandleB = 0;
                        }

                    }
                    SetTitle(loopPlayTitle, Color.White);
                }
                else
                {
                    // Only the first tick after a start sees timeCount equal to Interval, because
                    // every other path resets it and counts down in the same tick. It opens the
                    // first item whose device is known and not offline on the shown label, which
                    // StartLoopPlay made lblPlayerA. The index moves to that item even if the
                    // request fails; with no usable item nothing opens.
                    if (timeCount == loopPlayList.Interval)
                    {
                        for (int i = 0; i < loopPlayList.Items.Count; i++)
                        {
                            if (DeviceManage.DictAllDev.ContainsKey(loopPlayList.Items[i].DevID)
                              && DeviceManage.DictAllDev[loopPlayList.Items[i].DevID].DeviceState != DeviceState.offline)//链接失败
                            {
                                int ret = ConstDefine.DataTransceiver.StartRealPlay(loopPlayList.Items[i].DevID,
                                                                                    loopPlayList.Items[i].CHIndex + 1,
                                                                                    curPlayer.Handle);
                                if (ret > 0)
                                {
                                    loopPlayList.Items[i].PlayHandle = ret;
                                    loopPlayHandleA = ret;
                                    SetTitle(string.Format(
                                        " {0}（{1}-CH{2}）",
                                        DictStrForLang.ContainsKey("infoLoopPlaying") ? DictStrForLang["infoLoopPlaying"] : "轮巡中...",
                                        loopPlayList.Items[i].DevID,
                                        loopPlayList.Items[i].CHIndex + 1), Color.White);
                                }
                                loopPlayList.CurItemIndex = i;
                                break;
                            }
                        }

                    }
                }
                // Runs on every boundary tick, so the count right after a reset is Interval-1.
                timeCount--;
            }
            loopPlayTimer.Enabled = true;
            _mutexForLoopPlay.ReleaseMutex();
        }

        private void menuiLoopPlay_Click(object sender, EventArgs e)
        {
            // Only stops a running loop; starting goes through the submenu entries handled by
            // tsi_Click.
            if (_CurMode == PlayMode.RealLoopPlay)
            {
                StopLoopPlay();
            }
        }
        #endregion

    }
}
