/*
 * Manages a fixed pool of video panes inside one WinForms control. It lays out the first N
 * positions either as a grid or as one large pane with smaller ones, tracks which pane is selected
 * or maximized, and sends channel playback, stopping, saving and restoring to the right pane. A
 * pane's position is its nIndex, and _AllPlayers[i] is kept as the pane at position i, so
 * SwitchPosition swaps geometry and list slots together. DivWindow is the central relayout path:
 * it hides every pane, sizes the visible ones through the Show helpers and DivScreen,
 * reinitializes all panes, may re-establish a selection, then shows positions 0 to
 * _CurPlayerCount-1. Save records what the visible panes play and then calls StopAll, and Restore
 * later replays those channels into panes that are still idle.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Common;
using Common.Data;
using Common.Localizable;
using Core;
using Size = System.Drawing.Size;
using Common.SysConfig;
using System.Drawing.Drawing2D;
namespace Video.View
{
    /// <summary>
    /// Owns the pane list, the visible pane count, the selected pane and the maximized flag. Most
    /// loops here treat list slot i as position i, so any code that moves panes must keep each slot
    /// and its nIndex paired.
    /// </summary>
    public class PlayerContainer : UserControl
    {
        /// <summary>
        /// All 100 panes are created up front and reused by every layout. The largest layout is
        /// 10x10.
        /// </summary>
        private const int MaxPlayerNum = 100;//真实最大
        /// <summary>
        /// Backing delegate for the public event. plr_MouseDown raises it with the clicked pane as
        /// sender, and EnsureOneSelect raises it with this container as sender. In both cases the
        /// new selection is the second argument.
        /// </summary>
        private SelectPlayerChangedEventHandler _SelectPlayerChangedEventHandler;
        /// <summary>
        /// Backing delegate for OnPlayerRightClick, raised only by plr_OnContextMenuItemClick.
        /// </summary>
        private event EventHandler _OnPlayerRightClick;

        /// <summary>
        /// Periodic title-clearing timer. It is created in the constructor and disposed only in the
        /// finalizer.
        /// </summary>
        private Timer _TimerCleanPlayerTitle;
        private List<Player> _AllPlayers;
        /// <summary>
        /// Number of visible positions. DivWindow has layouts only for 1, 4, 6, 8, 9, 16, 25, 36,
        /// 49, 64, 81 and 100. Any other count gets no new geometry, so the first panes are shown
        /// again with whatever bounds they last had.
        /// </summary>
        private int _CurPlayerCount = 4;
        /// <summary>
        /// May be null until the first selection. EnsureOneSelect falls back to the pane in slot 0
        /// when it is null.
        /// </summary>
        private Player _selectedPlayer;
        /// <summary>
        /// True while one pane fills the control. MaximizePlayer sets it, and DivWindow and the
        /// CurPlayerCount setter clear it. OnSizeChanged and Save branch on it.
        /// </summary>
        private bool _PlayerMaxSize;
        private PlayerLayoutStyle _PlayerLayoutStyle;
        /// <summary>
        /// Pane-to-channel map written by Save and consumed and emptied by Restore. StopAll,
        /// through ClearAllSave, also empties it.
        /// </summary>
        private Dictionary<Player, ChannelTreeNode> _dictPlayer2ChannelNode = new Dictionary<Player, ChannelTreeNode>();
        /// <summary>
        /// Parent that OnPlayerMaximize hides and RePosition re-adds this control to.
        /// </summary>
        private Control _playContainerParent;
        public PlayerContainer()
        {
            InitializeComponent();
            // With these styles the control paints itself during WM_PAINT into an off-screen
            // buffer, and ResizeRedraw repaints the whole control on every resize.
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.UserPaint, true);

            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);//构造子控件不闪烁
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            SetStyle(ControlStyles.ContainerControl, true);
            UpdateStyles();
            // InitializeComponent has already run and set a different background color, so this
            // assignment is the one that takes effect.
            BackColor = Color.SlateGray;
            Dock = DockStyle.Fill;
            // Players must exist before the timer starts, because the tick reads _AllPlayers.
            CreatePlayers();
            // This is refreshed by SetPlayContainerParent once the control has been placed in a
            // parent.
            _playContainerParent = this.Parent;
            //清除状态消息的timer
            _TimerCleanPlayerTitle = new Timer();
            // The interval is in milliseconds, so titles are cleared about once a second.
            _TimerCleanPlayerTitle.Interval = 1000;
            _TimerCleanPlayerTitle.Tick += new System.EventHandler(_TimerCleanPlayerTitle_Tick);
            // Setting Enabled to true already starts a WinForms Timer, so the following Start call
            // has no further effect.
            _TimerCleanPlayerTitle.Enabled = true;
            _TimerCleanPlayerTitle.Start();
        }
        /// <summary>
        /// Runs only when the garbage collector finalizes the control. It is the only place the
        /// title timer is disposed.
        /// </summary>
        ~PlayerContainer()
        {
            _TimerCleanPlayerTitle.Dispose();
        }
        /// <summary>
        /// The timer is disabled during the loop so a slow pass cannot overlap the next tick. Only
        /// visible positions whose pane allows it have their title cleared.
        /// </summary>
        private void _TimerCleanPlayerTitle_Tick(object sender,EventArgs e)
        {
            _TimerCleanPlayerTitle.Enabled = false;
            // Walks list slots 0 to _CurPlayerCount-1, which are the visible positions while slots
            // and nIndex stay paired.
            for (int i = 0; i < _CurPlayerCount; i++)
            {
                if (_AllPlayers[i].CanClearStateMsg)
                {
                    _AllPlayers[i].SetTitle("", Color.White);
                }
            }
            _TimerCleanPlayerTitle.Enabled = true;
        }

        /// <summary>
        /// Designer-style setup. Besides appearance, it wires the Load, DragDrop, DragEnter and
        /// SizeChanged handlers that the rest of the class relies on. It runs before the
        /// constructor's own style and color settings.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // PlayerContainer
            // 
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.BackColor = System.Drawing.Color.FromArgb(79, 87, 109);
            this.DoubleBuffered = true;
            this.Enabled = true;
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "PlayerContainer";
            this.Size = new System.Drawing.Size(501, 330);
            this.Load += new System.EventHandler(this.PlayerContainer_Load);
            this.DragDrop += new DragEventHandler(PlayerContainer_DragDrop);
            this.DragEnter += new DragEventHandler(PlayerContainer_DragEnter);
            this.SizeChanged += new EventHandler(PlayerContainer_SizeChanged);
            this.ResumeLayout(false);
        }
        #region 属性
        /// <summary>
        /// Custom accessors lock on the control instance so concurrent subscribe and unsubscribe
        /// calls do not lose delegate updates. Raising the event reads the field without taking the
        /// lock.
        /// </summary>
        public event SelectPlayerChangedEventHandler SelectPlayerChangedEventHandler
        {
            add
            {
                lock (this)
                {
                    _SelectPlayerChangedEventHandler += value;
                }
            }
            remove
            {
                lock (this)
                {
                    _SelectPlayerChangedEventHandler -= value;
                }
            }
        }
        /// <summary>
        /// Same locking pattern as the selection event. Subscribers receive the pane whose context
        /// menu item was clicked as sender.
        /// </summary>
        public event EventHandler OnPlayerRightClick
        {
            add
            {
                lock (this)
                {
                    _OnPlayerRightClick += value;
                }
            }
            remove
            {
                lock (this)
                {
                    _OnPlayerRightClick -= value;
                }
            }
        }
        /// <summary>
        /// Returns the container's own list object, not a copy. SwitchPosition reorders its slots,
        /// so callers holding it see positions change.
        /// </summary>
        public List<Player> AllPlayers
        {
            get
            {
                return _AllPlayers;
            }
        }

        /// <summary>
        /// Can be null before any pane has been selected.
        /// </summary>
        public Player SelectedPlayer
        {
            get
            {
                return _selectedPlayer;
            }
        }
        /// <summary>
        /// The setter only stores the flag. It does not maximize or restore any pane, so a caller
        /// must relayout separately.
        /// </summary>
        public bool PlayerMaxSize
        {
            get
            {
                return _PlayerMaxSize;
            }
            set
            {
                _PlayerMaxSize = value;
            }
        }
        public PlayerLayoutStyle PlayerLayoutMode
        {
            get
            {
                return _PlayerLayoutStyle;
            }
            set
            {
                // Setting the style relays out the panes immediately and reselects.
                _PlayerLayoutStyle = value;
                DivWindow(true);
            }
        }
        /// <summary>
        /// Write-only. Each pane's AllowDrop is set, but the container's own DragEnter and DragDrop
        /// handlers are wired independently of it.
        /// </summary>
        public bool bEnableDragDrog
        {
            set
            {
                // Applies to all 100 panes, including hidden ones.
                for (int i = 0; i < _AllPlayers.Count; i++)
                {
                    _AllPlayers[i].AllowDrop = value;
                }
            }
        }
        /// <summary>
        /// Changing the count stops or relocates streams that would fall outside the new range,
        /// relays out the panes and re-establishes a selection. For example, going from 9 to 4
        /// keeps only positions 0 to 3 visible.
        /// </summary>
        public int CurPlayerCount
        {
            get
            {
                return _CurPlayerCount;
            }
            set
            {
                // Non-positive values and the current value are ignored.
                if (value > 0)
                {
                    if (_CurPlayerCount == value)
                    {
                        return;
                    }
                    // Shrinking while one pane is maximized asks first, and answering No leaves
                    // the count unchanged.
                    if (_CurPlayerCount > value && _PlayerMaxSize)
                    {
                        // Looks up the localized warning by key in LangMng and falls back to the
                        // built-in text when the key is absent.
                        string msg = LangMng.DictStrTableMsg.ContainsKey("wrnSomeVideoMayClosed") ? LangMng.DictStrTableMsg["wrnSomeVideoMayClosed"] : "此操作会导致一些视屏被关闭，是否继续？";
                        if (MsgBox.YesNo(msg) == DialogResult.No)
                        {
                            return;
                        }
                    }
                    // Must run before _CurPlayerCount is updated, because it and HideAllSelect
                    // walk the old pane count.
                    BeforChangePlayerCount(value);
                    // Takes focus away from every visible pane in the old range before the new
                    // layout picks a selection again.
                    HideAllSelect();
                    _CurPlayerCount = value;
                    // Passing true makes DivWindow call EnsureOneSelect. If the selected pane now
                    // lies beyond the new count, the selection moves to slot 0.
                    DivWindow(true);
                    _PlayerMaxSize = false;
                }
            }
        }
        /// <summary>
        /// 改变分屏数之前的预处理
        /// </summary>
        /// <param name="nNewCount"></param>
        private void BeforChangePlayerCount(int nNewCount)
        {
            //如果减少了窗口的个数，应该构造新的顺序表，将空闲窗口放在活动窗口的前面
            //先停止掉一部分播放
            //再切换空闲窗口
            if (_CurPlayerCount > nNewCount)
            {
                //首先构造空闲窗口列表
                List<Player> plrListFree = new List<Player>();
                // Free candidates come only from the range that stays visible, in position order.
                for (int i = 0; i < nNewCount; i++)
                {
                    if (_AllPlayers[i].CurMode == PlayMode.None)
                    {
                        plrListFree.Add(_AllPlayers[i]);
                    }
                }
                //关闭多余的活动窗口
                List<Player> plrListWorking = new List<Player>();
                // Only panes in RealVideo mode count as working, taken from the old visible range
                // in position order.
                for (int i = 0; i < _CurPlayerCount; i++)
                {
                    if (_AllPlayers[i].CurMode == PlayMode.RealVideo)
                    {
                        plrListWorking.Add(_AllPlayers[i]);
                    }
                }
                // Zero or negative means nothing is stopped.
                int nCloseNum = plrListWorking.Count - nNewCount;
                // Stops entries from the end of the working list, which are the highest positions,
                // until at most nNewCount working panes remain.
                for (int i = 1; i <= nCloseNum; i++)
                {
                    if (plrListWorking[plrListWorking.Count - i].CurMode == PlayMode.LoclaVideo)
                    {
                        plrListWorking[plrListWorking.Count - i].StopPlayFile(false);
                    }
                    else
                    {
                        plrListWorking[plrListWorking.Count - i].StopRealVideo(true);
                    }
                }
                //将空闲窗口与活动窗口交换位置
                int nKeep = plrListWorking.Count - (nCloseNum > 0 ? nCloseNum : 0);
                int nFree = 0;
                for (int i = 0; i < nKeep; i++)
                {
                    // Working panes already inside the new range stay where they are. Only those
                    // at or beyond nNewCount need a new place.
                    if (plrListWorking[i].nIndex >= nNewCount)
                    {
                        if (nFree < plrListFree.Count)
                        {
                            SwitchPosition(plrListFree[nFree++], plrListWorking[i]);
                        }
                        else
                        {
                            plrListWorking[i].StopRealVideo(true);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 当前正在工作的窗口个数
        /// </summary>
        public int PlayerWorkingCount
        {
            // Counts all 100 panes, not only the visible ones.
            get
            {
                // Any mode other than None counts, including local file and TelTimeVideo playback.
                List<Player> plrList = _AllPlayers.FindAll(p => { if (p.CurMode != PlayMode.None) { return true; } else { return false; } });
                return plrList.Count;
            }
        }
        #endregion
        /// <summary>
        /// 选定一个窗口
        /// </summary>
        /// <param name="player"></param>
        internal void SelectPlayer(Player player)
        {
            if (_selectedPlayer != player)
            {
                if (_selectedPlayer != null)
                {
                    _selectedPlayer.LostFocus();
                }
                _selectedPlayer = player;
                EnsureOneSelect();
            }
        }
        /// <summary>
        /// 创建Player数组空间
        /// </summary>
        private void CreatePlayers()
        {
            // Each pane starts hidden, with nIndex equal to its list slot. Layout and swap code
            // keep that equality.
            _AllPlayers = new List<Player>();
            for (int i = 0; i < MaxPlayerNum; i++)
            {
                Player player = new Player();
                player.Visible = false;
                player.Parent = this;
                player.PlayerContainer = this;
                _AllPlayers.Add(player);
                player.nIndex = i;
                // Forwards each pane's context menu clicks to the container's OnPlayerRightClick
                // event.
                player.OnContextMenuItemClick += new EventHandler(plr_OnContextMenuItemClick);
                // Mouse-down with any button on a pane goes through plr_MouseDown and changes the
                // selection.
                player.MouseDown += new MouseEventHandler(plr_MouseDown);
            }
        }
        /// <summary>
        /// Forwards the pane's menu click, with the pane as sender.
        /// </summary>
        void plr_OnContextMenuItemClick(object sender, EventArgs e)
        {
            if (_OnPlayerRightClick != null)
            {
                _OnPlayerRightClick(sender, e);
            }
        }

        #region 将一窗口显示在最大大小
        /// <summary>
        /// 双击窗口的时候会执行
        /// </summary>
        /// <param name="player"></param>
        /// <returns></returns>
        public bool OnPlayerMouseDoubleClick(Player player)
        {
            if (_CurPlayerCount == 6 || _CurPlayerCount == 8)
            {
                if (player.nIndex != 0)
                {
                    Player player0 = GetPlayer(0);
                    if (player0.Visible)
                    {
                        SwitchPosition(player, player0);
                        SelectPlayer(player);
                        player.GetFocus();
                        return false;
                    }
                }
                return true;
            }
            else if (_CurPlayerCount == 1)
            {
                return false;
            }
            return true;
        }
        #endregion
        #region 获取通道的方法
        /// <summary>
        /// 按照位置获取窗口
        /// </summary>
        /// <param name="nPosionIndex"></param>
        /// <returns></returns>
        public Player GetPlayer(int nPosionIndex)
        {
            Player player = null;
            for (int i = 0; i < _AllPlayers.Count; i++)
            {
                if (_AllPlayers[i].nIndex == nPosionIndex)
                {
                    player = _AllPlayers[i];
                    break;
                }
            }
            return player;
        }
        /// <summary>
        /// Converts the int to IntPtr and compares it with each pane's VideoWindowHandle. It
        /// returns the first match, or null.
        /// </summary>
        public Player GetPlayByPlayerHandle(int nPlayerHandle)
        {
            Player player = null;
            for (int i = 0; i < _AllPlayers.Count; i++)
            {
                if (_AllPlayers[i].VideoWindowHandle == (IntPtr)nPlayerHandle)
                {
                    player = _AllPlayers[i];
                    break;
                }
            }
            return player;
        }
        /// <summary>
        /// 按照通道获取窗口
        /// </summary>
        /// <param name="channelNode"></param>
        /// <returns></returns>
        public Player GetPlayer(ChannelTreeNode channelNode)
        {
            Player player = null;
            for (int i = 0; i < _CurPlayerCount; i++)
            {
                Player playerTmp = GetPlayer(i);
                if (playerTmp.CurMode != PlayMode.None)
                {
                    if (playerTmp.PlayingNode == channelNode)
                    {
                        player = playerTmp;
                        break;
                    }
                }
            }
            return player;
        }
        #endregion
        #region 与播放窗口交互的接口
        /// <summary>
        /// 窗口调换位置
        /// </summary>
        /// <param name="player1"></param>
        /// <param name="player2"></param>
        public void SwitchPosition(Player player1, Player player2)
        {
            this.SuspendLayout();
            player1.Visible = false;
            player2.Visible = false;
            Point Pnt = player1.Location;
            Size Sz = player1.Size;
            int Idx = player1.nIndex;
            player1.Location = player2.Location;
            player1.Size = player2.Size;
            player1.nIndex = player2.nIndex;
            player2.Location = Pnt;
            player2.Size = Sz;
            player2.nIndex = Idx;
            _AllPlayers[player1.nIndex] = player1;
            _AllPlayers[player2.nIndex] = player2;
            player1.Visible = true;
            player2.Visible = true;
            player1.UpdatePlayingNodeText();
            player2.UpdatePlayingNodeText();
            this.ResumeLayout();
        }

        /// <summary>
        /// Reads the configuration on every access, so a change takes effect at the next maximize.
        /// </summary>
        private bool StopWhenPlayerBeHided { get { return ConfigMng.FunConfig.StopPreviewWhenPlayerBeHided; } }
        /// <summary>
        /// 窗口设置为最大
        /// </summary>
        /// <param name="player"></param>
        internal void MaximizePlayer(Player player)
        {
            if (StopWhenPlayerBeHided)
            {
                for (int i = 0; i < _CurPlayerCount; i++)
                {
                    Player tmpPlr=GetPlayer(i);
                    if (tmpPlr != player)
                    {
                        tmpPlr.StopRealVideo(true);
                    }
                }
            }

            _PlayerMaxSize = true;
            int nIndex = player.nIndex;
            HideAllPlayer();
            Show1Player(player);
            player.Visible = true;
            player.nIndex = nIndex;
        }
        #endregion

        #region 将窗口设置为某一特定大小
        /// <summary>
        /// 落点事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void plr_MouseDown(object sender, MouseEventArgs e)
        {
            if (sender != _selectedPlayer)
            {
                if (_selectedPlayer != null)
                {
                    _selectedPlayer.LostFocus();
                }
                _selectedPlayer = sender as Player;
                if (_SelectPlayerChangedEventHandler != null)
                {
                    _SelectPlayerChangedEventHandler(sender, _selectedPlayer);
                }
            }
        }
        /// <summary>
        /// 隐藏所有窗口
        /// </summary>
        private void HideAllPlayer()
        {
            foreach (Player p in _AllPlayers)
            {
                p.Visible = false;
            }
        }
        /// <summary>
        /// 恢复为1窗口
        /// </summary>
        private void Show1Player(Player player)
        {
            player.Location = new Point(0, 0);
            player.Size = new Size(this.Width, this.Height);
            player.nIndex = 0;
        }
        /// <summary>
        /// 选择四窗口
        /// </summary>
        private void Show4Player()
        {
            int nCols = 2;
            int nRows = 2;
            if (_PlayerLayoutStyle == PlayerLayoutStyle.Mode_OneLineVert)
            {
                nCols = 4;
                nRows = 1;
            }
            else if (_PlayerLayoutStyle == PlayerLayoutStyle.Mode_OneLineHor)
            {
                nCols = 1;
                nRows = 4;
            }
            DivScreen(nCols, nRows);
        }
        /// <summary>
        /// 选择六窗口
        /// </summary>
        private void Show6Player()
        {
            int nCols = 2;
            int nRows = 2;
            // Grid of thirds: one 2x2-unit pane at top left, positions 1 and 2 down the right
            // column, and positions 3 to 5 along the bottom. Example: at 600x300 the unit is
            // 200x100 and the large pane is 400x200.
            if (_PlayerLayoutStyle == PlayerLayoutStyle.Mode_MultileLine)
            {
                int nUnitWidth = this.Width / 3;
                int nUnitHeight = this.Height / 3;
                int nIndex = 0;
                for (int row = 0; row < 2; row++)
                {
                    for (int col = 0; col < 3; col++)
                    {
                        Player player = GetPlayer(nIndex);
                        if (row == 0)
                        {
                            if (col == 0)
                            {
                                _AllPlayers[nIndex].Location = new Point(0, 0);
                                _AllPlayers[nIndex].Size = new Size(nUnitWidth * 2, nUnitHeight * 2);
                            }
                            else
                            {
                                _AllPlayers[nIndex].Location = new Point(nUnitWidth * 2, nUnitHeight * (col - 1));
                                _AllPlayers[nIndex].Size = new Size(nUnitWidth, nUnitHeight);
                            }
                        }
                        else
                        {
                            _AllPlayers[nIndex].Location = new Point(nUnitWidth * col, nUnitHeight * 2);
                            _AllPlayers[nIndex].Size = new Size(nUnitWidth, nUnitHeight);
                        }
                        _AllPlayers[nIndex].nIndex = nIndex;
                        _AllPlayers[nIndex].ShowBorderColor();
                        nIndex++;
                    }
                }
            }
            else if (_PlayerLayoutStyle == PlayerLayoutStyle.Mode_OneLineVert)
            {
                nCols = 6;
                nRows = 1;
                DivScreen(nCols, nRows);
            }
            else if (_PlayerLayoutStyle == PlayerLayoutStyle.Mode_OneLineHor)
            {
                nCols = 1;
                nRows = 6;
                DivScreen(nCols, nRows);
            }
        }
        /// <summary>
        /// 选择八窗口
        /// </summary>
        private void Show8Player()
        {
            int nCols = 8;
            int nRows = 1;
            // Grid of quarters: one 3x3-unit pane, positions 1 to 3 down the right column, and
            // positions 4 to 7 along the bottom. Example: at 800x400 the large pane is 600x300.
            if (_PlayerLayoutStyle == PlayerLayoutStyle.Mode_MultileLine)
            {
                int nUnitWidth = this.Width / 4;
                int nUnitHeight = this.Height / 4;
                int nIndex = 0;
                for (int row = 0; row < 2; row++)
                {
                    for (int col = 0; col < 4; col++)
                    {
                        if (row == 0)
                        {
                            if (col == 0)
                            {
                                _AllPlayers[nIndex].Location = new Point(0, 0);
                                _AllPlayers[nIndex].Size = new Size(nUnitWidth * 3, nUnitHeight * 3);
                            }
                            else
                            {
                                _AllPlayers[nIndex].Location = new Point(nUnitWidth * 3, nUnitHeight * (col - 1));
                                _AllPlayers[nIndex].Size = new Size(nUnitWidth, nUnitHeight);
                            }
                        }
                        else
                        {
                            _AllPlayers[nIndex].Location = new Point(nUnitWidth * col, nUnitHeight * 3);
                            _AllPlayers[nIndex].Size = new Size(nUnitWidth, nUnitHeight);
                        }
                        _AllPlayers[nIndex].nIndex = nIndex;
                        _AllPlayers[nIndex].ShowBorderColor();
                        nIndex++;
                    }
                }
            }
            else if (_PlayerLayoutStyle == PlayerLayoutStyle.Mode_OneLineVert)
            {
                nCols = 8;
                nRows = 1;
                DivScreen(nCols, nRows);
            }
            else
            {
                nCols = 1;
                nRows = 8;
                DivScreen(nCols, nRows);
            }
        }
        /// <summary>
        /// 选择九窗口
        /// </summary>
        private void Show9Player()
        {
            int nCols = 3;
            int nRows = 3;
            if (_PlayerLayoutStyle == PlayerLayoutStyle.Mode_OneLineVert)
            {
                nCols = 9;
                nRows = 1;
            }
            else if (_PlayerLayoutStyle == PlayerLayoutStyle.Mode_OneLineHor)
            {
                nCols = 1;
                nRows = 9;
            }
            DivScreen(nCols, nRows);
        }
        /// <summary>
        /// 选择十六窗口
        /// </summary>
        private void Show16Player()
        {
            int nCols = 4;
            int nRows = 4;
            if (_PlayerLayoutStyle == PlayerLayoutStyle.Mode_OneLineVert)
            {
                nCols = 16;
                nRows = 1;
            }
            else if (_PlayerLayoutStyle == PlayerLayoutStyle.Mode_OneLineHor)
            {
                nCols = 1;
                nRows = 16; 
            }
            DivScreen(nCols, nRows); 
        }
        /// <summary>
        /// Square i-by-i grid, used for counts 25 to 100.
        /// </summary>
        private void ShowPlaerSquare(int i)
        {
            DivScreen(i, i);
        }
        /// <summary>
        /// The first argument is the row count and the second the column count. Callers pass their
        /// nCols value first, so "4 columns, 1 row" becomes 4 rows of one column. Integer division
        /// leaves the remainder uncovered at the right and bottom: a width of 501 split in 2 gives
        /// panes 250 wide and 1 pixel unused.
        /// </summary>
        private void DivScreen(int nRow,int nCol)
        {
            int nUnitWidth = this.Width / nCol;
            int nUnitHeight = this.Height / nRow;
            int nIndex = 0;
            for (int row = 0; row < nRow; row++)
            {
                for (int col = 0; col < nCol; col++)
                {
                    _AllPlayers[nIndex].Location = new Point(nUnitWidth * col, row * nUnitHeight);
                    _AllPlayers[nIndex].Size = new Size(nUnitWidth, nUnitHeight);
                    _AllPlayers[nIndex].nIndex = nIndex;
                    _AllPlayers[nIndex].ShowBorderColor();
                    nIndex++;
                }
            }
        }
        #endregion
        /// <summary>
        /// Every resize of the container relays out through OnSizeChanged.
        /// </summary>
        void PlayerContainer_SizeChanged(object sender, EventArgs e)
        {
            OnSizeChanged();
        }
        /// <summary>
        /// When maximized, only the selected pane is refitted to the whole control. Show1Player
        /// resets nIndex to 0, so the real position is saved and put back. This requires
        /// _selectedPlayer to be set whenever _PlayerMaxSize is true.
        /// </summary>
        public void OnSizeChanged()
        {
            if (_PlayerMaxSize)
            {
                int nIndex = _selectedPlayer.nIndex;
                Show1Player(_selectedPlayer);
                _selectedPlayer.nIndex = nIndex;
                EnsureOneSelect();
            }
            else
            {
                DivWindow(false);
            }
        }
        /// <summary>
        /// 根据当前窗口数量，布置窗口
        /// </summary>
        public void DivWindow(bool selectPlayerChanged)
        {
            try
            {
                this.SuspendLayout();
                HideAllPlayer();
                switch (_CurPlayerCount)
                {
                    // A single pane always uses slot 0. Show1Player sets its nIndex to 0, which
                    // matches the slot.
                    case 1: Show1Player(_AllPlayers[0]); break;
                    case 4: Show4Player(); break;
                    case 6: Show6Player(); break;
                    case 8: Show8Player(); break;
                    case 9: Show9Player(); break;
                    case 16: Show16Player(); break;
                    case 25: ShowPlaerSquare(5); break;
                    case 36: ShowPlaerSquare(6); break;
                    case 64: ShowPlaerSquare(8); break;
                    case 49: ShowPlaerSquare(7); break;
                    case 81: ShowPlaerSquare(9); break;
                    case 100: ShowPlaerSquare(10); break;
                    default: break;
                }
                // Reinitializes all 100 panes, hidden ones included, after their geometry has
                // changed.
                ReInitPlayer();
                //如果当前焦点设备被隐藏了则更换焦点
                if (selectPlayerChanged)
                {
                    EnsureOneSelect();
                }
                for (int i = 0; i < _CurPlayerCount; i++)
                {
                    // Visibility follows list slots, so this shows the panes the layout code just
                    // positioned at those slots.
                    _AllPlayers[i].Visible = true;
                    _AllPlayers[i].bIsMaximized = false;
                    _AllPlayers[i].Refresh();
                }

                // Clears the maximized state even when callers passed false, so any relayout
                // through this method leaves maximized mode.
                _PlayerMaxSize = false;
            }
            catch (Exception e)
            {
                LoggingService.Info(e.ToString());
            }
            finally
            {
                this.ResumeLayout(false);
            }
        }
        /// <summary>
        /// 确保有且只有一个设备被选中
        /// </summary>
        private void EnsureOneSelect()
        {
            if (_selectedPlayer != null)
            {
                if (_selectedPlayer.nIndex > _CurPlayerCount - 1)
                {
                    _selectedPlayer = _AllPlayers[0];
                }
                _selectedPlayer.GetFocus();
            }
            else
            {
                _AllPlayers[0].GetFocus();
                _selectedPlayer = _AllPlayers[0];
            }
            if (_SelectPlayerChangedEventHandler != null)
            {
                _SelectPlayerChangedEventHandler(this, _selectedPlayer);
            }
        }
        /// <summary>
        /// 布局变化之后重新初始化显示通道的信息
        /// </summary>
        private void ReInitPlayer()
        {
            foreach (Player plr in _AllPlayers)
            {
                plr.ReInit();
            }
        }
        /// <summary>
        /// 拖放相关
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void PlayerContainer_DragEnter(object sender, DragEventArgs e)
        {
            // Only the first data format is inspected. Anything that is not a ChannelInfo is
            // refused.
            if (!this.DesignMode)
            {
                object node = e.Data.GetData(e.Data.GetFormats()[0]);
                ChannelInfo ch =  node as ChannelInfo;
                if (ch != null)
                {
                    e.Effect = DragDropEffects.Move;
                }
                else
                {
                    e.Effect = DragDropEffects.None;
                }
            }
        }

        /// <summary>
        /// The dropped channel plays in the selected pane, not in the pane under the cursor.
        /// </summary>
        void PlayerContainer_DragDrop(object sender, DragEventArgs e)
        {
            if (!this.DesignMode)
            {
                object node = e.Data.GetData(e.Data.GetFormats()[0]);
                // The drop is ignored unless the dragged object is a ChannelTreeNode.
                ChannelTreeNode playNode = node as ChannelTreeNode;
                if (playNode != null)
                {
                    // Requires a selected pane. The node plays there even if that pane is already
                    // busy.
                    _selectedPlayer.PlayCH(playNode);
                }
            }
        }
        #region 播放视频相关
        /// <summary>
        /// 获取空闲的窗口
        /// </summary>
        /// <returns></returns>
        private List<Player> GetFreePlayer()
        {
            List<Player> plrs = new List<Player>();
            foreach(Player plr in _AllPlayers)
            {
                if (plr.nIndex < _CurPlayerCount)
                {
                    if (plr.CurMode == PlayMode.None)
                    {
                        plrs.Add(plr);
                    }
                }
            }
            return plrs;
        }
        #endregion
        /// <summary>
        /// 隐藏所有打开的窗口
        /// </summary>
        private void HideAllSelect()
        {
            for (int i = 0; i < _CurPlayerCount; i++)
            {
                Player tmp = _AllPlayers[i];
                if (tmp.Visible)
                {
                    tmp.LostFocus();
                }
            }
        }
        /// <summary>
        /// 刷新全部，恢复/显示全部/刷新各个窗口
        /// </summary>
        private void RefreshAll()
        {
            if (_PlayerMaxSize)
            {
                DivWindow(true);
                _PlayerMaxSize = false;
            }
        }
        /// <summary>
        /// Looks panes up by position for each visible position and stops their recording whatever
        /// their mode.
        /// </summary>
        private void StopAllRecord()
        {
            for (int i = 0; i < _CurPlayerCount; i++)
            {
                Player tmp = GetPlayer(i);
                tmp.StopRecord();
            }
        }
        /// <summary>
        /// 停止播放
        /// </summary>
        public void StopAll()
        {
            StopAllRecord();
            for (int i = 0; i < _AllPlayers.Count; i++)
            {
                Player tmp = _AllPlayers[i];
                if (tmp.CurMode == PlayMode.RealVideo)
                {
                    tmp.StopRealVideo(true);
                }
            }
            RefreshAll();
            // Clears the saved map. Save therefore assigns its new map only after calling StopAll.
            ClearAllSave();
        }
        /// <summary>
        /// Paired with RePosition, which re-adds this control to the stored parent and shows it
        /// again.
        /// </summary>
        public void OnPlayerMaximize(Player player)
        {
            // Hides every pane except the given one and, if known, hides the stored parent. The
            // container itself stays in place until RePosition.
            HideAllPlayer();
            player.Visible = true;
            if (_playContainerParent != null)
            {
                _playContainerParent.Hide();
            }

        }

        /// <summary>
        /// Removes one pane so Restore will not replay its channel. Absent panes are ignored.
        /// </summary>
        public void RemoveSaveInfo(Player removePlayer)
        {
            if (_dictPlayer2ChannelNode.ContainsKey(removePlayer))
            {
                _dictPlayer2ChannelNode.Remove(removePlayer);
            }
        }
        public void ClearAllSave()
        {
            _dictPlayer2ChannelNode.Clear();
        }
        /// <summary>
        /// 保存播放位置
        /// </summary>
        public void Save()
        {
            Dictionary<Player, ChannelTreeNode> dictPlayer2ChannelNodeTemp = new Dictionary<Player, ChannelTreeNode>();
            if (!_PlayerMaxSize)
            {
                _dictPlayer2ChannelNode.Clear();
                for (int i = 0; i < _CurPlayerCount; i++)
                {
                    Player tmpPlayer = GetPlayer(i);
                    if (tmpPlayer.CurMode != PlayMode.None)
                    {
                        dictPlayer2ChannelNodeTemp.Add(tmpPlayer, tmpPlayer.PlayingNode);
                    }
                }
            }
            // StopAll empties _dictPlayer2ChannelNode, so the captured map must be assigned after
            // this call.
            StopAll();
            _dictPlayer2ChannelNode = dictPlayer2ChannelNodeTemp;
        }
        /// <summary>
        /// 还原播放位置
        /// </summary>
        public void Restore()
        {
            if (_dictPlayer2ChannelNode.Count > 0)
            {
                foreach (Player tmpPlr in _dictPlayer2ChannelNode.Keys)
                {
                    if (tmpPlr.CurMode == PlayMode.None)
                    {
                        if ((_dictPlayer2ChannelNode[tmpPlr].bCanPlay)
                            && _dictPlayer2ChannelNode[tmpPlr].TreeView != null)
                        {
                            tmpPlr.PlayCH(_dictPlayer2ChannelNode[tmpPlr]);
                        }
                    }
                
                }
                _dictPlayer2ChannelNode.Clear();
            }
        }
        /// <summary>
        /// Records the current parent so later maximize and restore steps can hide, show and re-add
        /// to it.
        /// </summary>
        public void SetPlayContainerParent()
        {
            _playContainerParent = this.Parent;
        }
        /// <summary>
        /// Puts this control back into the stored parent, fills it and shows it. It then relays out
        /// without changing the selection.
        /// </summary>
        internal void RePosition()
        {
            _playContainerParent.Controls.Add(this);
            this.Dock = DockStyle.Fill;
            if (_playContainerParent != null)
            {
                 _playContainerParent.Show();
            }
           
            DivWindow(false);
        }

        /// <summary>
        /// Lets pane 0 maximize this container, then relays out without changing the selection.
        /// </summary>
        public void Maximize()
        {
            this.SuspendLayout();
            Player player = GetPlayer(0);
            if (player != null)
            {
                // The pane in slot 0 performs the container maximize, and the panes are then
                // relaid out at the new size.
                player.MaximizeContainer(this);
                DivWindow(false);
            }
            this.ResumeLayout(false);
        }
        /// <summary>
        /// 播放指定的通道
        /// </summary>
        /// <param name="playNode"></param>
        public void Play(ChannelTreeNode playNode)
        {
            try
            {
                for (int i = 0; i < _AllPlayers.Count; i++)
                {
                    if (_AllPlayers[i].PlayingNode.sDeviceID == playNode.sDeviceID
                        && _AllPlayers[i].PlayingNode.nChannelID == playNode.nChannelID)
                    {
                        _AllPlayers[i].PlayCH(playNode);
                        return;
                    }
                }
            }
            catch { }
            Player player = GetPlayer(playNode);
            if (player == null)
            {
                if (_selectedPlayer.CurMode == PlayMode.None)
                {
                    _selectedPlayer.PlayCH(playNode);
                    return;
                }
                //遍历其他窗口，剩下的播放
                List<Player> plrs = GetFreePlayer();
                if (plrs.Count > 0)
                {
                    plrs[0].PlayCH(playNode);
                }
                else
                {
                    _selectedPlayer.PlayCH(playNode);
                }
                return;
            }
            // The channel already plays elsewhere. The selected pane is stopped and the playing
            // pane is swapped into its position, then selected.
            if (_selectedPlayer != player)
            {
                // The selected pane's stream is stopped before the playing pane takes over its
                // position.
                _selectedPlayer.StopRealVideo(true);
                SwitchPosition(_selectedPlayer, player);
                SelectPlayer(player);
            }
        }

        /// <summary>
        /// Fills consecutive positions starting at the given pane's position, stopping at the
        /// visible count or at the end of the list. Example: with 4 panes, starting at position 2
        /// with 5 nodes, only the first 2 nodes are placed. _AllPlayers[j] is treated as position
        /// j.
        /// </summary>
        internal void PlayCHNodes(List<ChannelTreeNode> listChannelNode, Player player)
        {
            for (int i = 0, j = player.nIndex; (j < CurPlayerCount) && (i < listChannelNode.Count); j++, i++)
            {
                Player plr = GetPlayer(listChannelNode[i]);

                if (plr == null)
                {
                    _AllPlayers[j].PlayCH(listChannelNode[i]);
                    continue;
                }

                // The node already plays in another pane. Position j is stopped and that pane is
                // swapped into j rather than opening the stream twice.
                if (_AllPlayers[j].nIndex != plr.nIndex)
                {
                    _AllPlayers[j].StopRealVideo(true);                    
                    SwitchPosition(_AllPlayers[j], plr);
                    SelectPlayer(plr);
                }
            }
        }

        /// <summary>
        /// Starts filling at the selected pane's position, so a pane must already be selected.
        /// </summary>
        public void PlayCHNodes(List<ChannelTreeNode> listChNode)
        {

            PlayCHNodes(listChNode, _selectedPlayer);
        }
        /// <summary>
        /// 停止所有的文件播放
        /// </summary>
        public void StopAllFilePlay()
        {
            for (int i = 0; i < _CurPlayerCount; i++)
            {
                _AllPlayers[i].StopPlayFile(true);
            }
        }
        /// <summary>
        /// 改变标题栏的显示状态
        /// </summary>
        internal void ChangeTitleBarVisible()
        {
            for (int i = 0; i < _AllPlayers.Count; i++)
            {
                _AllPlayers[i].ChangeTitleBarVisible();
            }
        }
        /// <summary>
        /// Only visible positions are checked.
        /// </summary>
        internal bool HavePlayerRecording
        {
            get
            {
                bool bHaveRecord = false;
                for (int i = 0; i < _CurPlayerCount; i++)
                {
                    if (_AllPlayers[i].bIsRecording)
                    {
                        bHaveRecord = true;
                        break;
                    }
                }
                return bHaveRecord;
            }
        }
        /// <summary>
        /// Only the first pane with this play handle is handled. While retries remain, the thread
        /// sleeps one second and the same node is replayed. Once retries reach zero, the pane is
        /// stopped and the message shown.
        /// </summary>
        public void ShowVideoRequstFaildInfo(Int32 playHandle, string msg, System.Drawing.Color clr)
        {
            foreach (var player in _AllPlayers)
            {
                if (player.nPlayHandle == playHandle)
                {
                    if (player.RetryTimes > 0)
                    {
                        player.RetryTimes -= 1;
                        // Blocks the calling thread for one second before replaying. Each call
                        // consumes one retry, so a pane with 3 retries replays up to three times
                        // before it is stopped.
                        System.Threading.Thread.Sleep(1000);
                        player.PlayCH(player.PlayingNode);
                        break;
                    }
                    // Retries are exhausted. The pane is notified, its stream stopped, and the
                    // message shown as its title in the given color.
                    player.AfterRealVideoFailed(msg);
                    player.StopRealVideo(true);
                    player.SetTitle(msg, clr);
                    break;
                }
            }
        }

        /// <summary>
        /// Priority across all 100 panes: local file playback, then real video, then TelTimeVideo,
        /// then None.
        /// </summary>
        public PlayMode CurPlayMode
        {
            get
            {
                //播放本地看是否有本地视屏播放
                List<Player> willPlayList = _AllPlayers.FindAll(p => { if (p.CurMode == PlayMode.LoclaVideo) { return true; } else { return false; } });
                if (willPlayList.Count > 0)
                {
                    return PlayMode.LoclaVideo;
                }
                //再看看有无realvideo播放
                willPlayList = _AllPlayers.FindAll(p => { if (p.CurMode == PlayMode.RealVideo) { return true; } else { return false; } });
                if (willPlayList.Count > 0)
                {
                    return PlayMode.RealVideo;
                }
                willPlayList = _AllPlayers.FindAll(p => { if (p.CurMode == PlayMode.TelTimeVideo) { return true; } else { return false; } });
                if (willPlayList.Count > 0)
                {
                    return PlayMode.TelTimeVideo;
                }
                return PlayMode.None;
            }
        }

        private void PlayerContainer_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Only visible panes with a matching handle show the value. HideVideoFlow clears all 100.
        /// </summary>
        internal void ShowVideoFlow(int videoHandle, int flow)
        {
            for (int i = 0; i < _CurPlayerCount; i++)
            {
                if (_AllPlayers[i].nPlayHandle == videoHandle)
                {
                    // The flow value is shown as plain decimal text.
                    _AllPlayers[i].ShowFlow(flow.ToString());
                }
            }
        }

        /// <summary>
        /// Clears the flow text on every pane, hidden ones included.
        /// </summary>
        public void HideVideoFlow()
        {
            for (int i = 0; i < _AllPlayers.Count; i++)
            {
                _AllPlayers[i].ShowFlow(string.Empty);
            }
        }

        /// <summary>
        /// Acts only when configuration allows it. Recording is stopped before the stream. Each
        /// pane's exception is swallowed so one failure does not skip the remaining panes.
        /// </summary>
        internal void OnDeviceOffline(string p)
        {
            foreach (Player plr in _AllPlayers)
            {
                try
                {
                    if (plr.CurMode == PlayMode.RealVideo
                        && plr.PlayingNode.RelevantObj.Device.ID == p
                        && ConfigMng.FunConfig.CloseVideoAfterDeviceOffline)
                    {    
                        // Recording is stopped before the stream, and false is passed to
                        // StopRealVideo here, unlike most other callers.
                        plr.StopRecord();
                        plr.StopRealVideo(false);
                    }
                }
                catch
                {
                }
            }
        }
    }
}
