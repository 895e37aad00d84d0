using System;
using System.Collections.Generic;
using Common;
using EMap;
using MapType = EMap.MapType;
using DevComponents.DotNetBar;
using System.Windows.Forms;
using Common.SysConfig;
using Video.View;
using System.Drawing;
using Common.View;
using Common.Localizable;
using System.IO;
using Common.Data;
using System.Threading;
using GpsTrackAnalyser;


namespace Map.View
{
    public class ClientCtrl : UserControl
    {
        #region
        CmdExecute _cmdFire;
        internal event CmdExecute eCmdFire
        {
            // Lock-free subscribe: read the current delegate, build the combined list, and swap it
            // in only if no other thread replaced the field meanwhile; otherwise retry with the
            // newer value. Delegates are immutable, so a lost race only wastes one Combine.
            add
            {
                CmdExecute current = _cmdFire;
                CmdExecute previous;
                do
                {
                    previous = current;
                    CmdExecute combined = (CmdExecute)Delegate.Combine(previous, value);
                    current = Interlocked.CompareExchange(ref _cmdFire, combined, previous);
                } while (current != previous);
            }
            // Unsubscribe uses the same compare-and-swap retry. Removing a handler that was never
            // added leaves the list unchanged, and the loop ends on the first pass.
            remove
            {
                CmdExecute current = _cmdFire;
                CmdExecute previous;
                do
                {
                    previous = current;
                    CmdExecute reduced = (CmdExecute)Delegate.Remove(previous, value);
                    current = Interlocked.CompareExchange(ref _cmdFire, reduced, previous);
                } while (current != previous);
            }
        }
        #endregion


        #region 声明
        private System.ComponentModel.IContainer components;
        private MapEntry _mapEntry;
        private ToolBar _toolBar;
        private UCEMap ucMap;
        private SplitContainer splitContainerMap;
        public PlayerContainer playerContainer1;
        private bool _bIsAlarmTacticExe = false;
        Common.View.FormFloat _FormFloat;
        int _pnlWidthBeforeFloat = 0;
        bool _mapShowed = true;
        System.Drawing.Point lcnold;
        PlayerLayoutStyle _PlayerContainerLastMode;
        bool _bMapFloat = false;
        BalloonTip balloonTip1;
        Panel pnlMap;
        ExpandableSplitter exSplitter;
        Panel pnlVideo;
        #endregion

        public bool bIsAlarmTacticExe
        {
            get { return _bIsAlarmTacticExe; }
            set { _bIsAlarmTacticExe = value; }
        }


        #region 构造析构
        private ClientCtrl()
        {
            InitializeComponent();
        }

        public ClientCtrl(MapEntry mapEntry)
        {
            InitializeComponent();

            _toolBar.Name = "ToolBar";

            playerContainer1.SetPlayContainerParent();
            // This runs inside the constructor, so the one-third split uses the designer size: 661
            // x 450 gives 220 wide or 150 high.
            this.LayoutMap();

            _mapEntry = mapEntry;
            _toolBar.ClientCtrl = this;

            // Without real video, both the video panel and the toolbar panel (Panel2) are hidden,
            // which leaves only the map.
            if (!AppConfig.ConfigMng.FunConfig.RealVideo)
            {
                exSplitter.Expanded = false;
                pnlVideo.Visible = false;
                this.splitContainerMap.Panel2Collapsed = true;
            }

            // The map is built here, not on Load, so the entry's commands find it before the page
            // is first shown.
            LoadMap();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion


        #region 地图
        private void LoadMap()
        {
            // Removes any map control left from an earlier load before a new one is added.
            pnlMap.Controls.Clear();
            ucMap = new UCEMap();
            ucMap.OnMapLoaded += new EventHandler(ucMap_OnMapLoaded);
            ucMap.MapOpenVideo += new DVoidSS(ucMap_MapOpenVideo);
            ucMap.MarkerClick += new MarkerClickEventHandle(ucMap_MarkerClick);
            ucMap.Dock = DockStyle.Fill;
            pnlMap.Controls.Add(ucMap);
            int iZoom = 1;
            // Enum.Parse throws if the stored map type is not a MapType name. Each map type keeps
            // its own saved zoom, and a type not listed here starts at zoom 1. ESRI, the default,
            // is the MapX map (UCEMap.LoadMap).
            switch ((MapType)Enum.Parse(typeof(MapType), ConfigMng.FunConfig.ModuleMap.MapType))
            {
                case MapType.Google:
                    iZoom = ConfigMng.FunConfig.ModuleMap.ZoomGMap;
                    break;
                case MapType.BaiDu:
                    iZoom = ConfigMng.FunConfig.ModuleMap.ZoomBDMap;
                    break;
                case MapType.ESRI:
                case MapType.TeltaTro:
                    iZoom = ConfigMng.FunConfig.ModuleMap.ZoomTeltaTro;
                    break;
            }
            ucMap.LoadMap((MapType)Enum.Parse(typeof(MapType), ConfigMng.FunConfig.ModuleMap.MapType),
                ConfigMng.FunConfig.ModuleMap.Lng, ConfigMng.FunConfig.ModuleMap.Lat, iZoom);
        }
        #region 地图标记事件
        void ucMap_MarkerClick(string markerID, string markerType, string lng, string lat)
        {
            // A vehicle's marker asks the main window for its tip, whose channel links play.
            if (markerType == MapMarkerType.Device.ToString())
            {
                MarkerClickEventArg arg = new MarkerClickEventArg();
                arg.sTrackID = markerID;
                arg.InfoStr = ucMap.GetPositionInfo(markerID, lng, lat);
                RealGPSTrackController_OnMarkerClicked(ucMap, arg);
            }
        }
        #endregion

        void ucMap_MapOpenVideo(string devID,string chID)
        {
            // The indexer throws if devID is not a known device, and int.Parse throws if chID is
            // not numeric. Every online channel node with a matching number is played.
            Device dev = DeviceManage.DictAllDev[devID];
            
            foreach (Aga.Controls.Tree.Node n in dev.TreeNodeOnline.Nodes)
            {
                ChannelTreeNode ctn = (ChannelTreeNode)n;
                if (ctn.nChannelID == int.Parse(chID))
                {
                    playerContainer1.Play(ctn);
                }
            }
        }
        void ucMap_OnMapLoaded(object sender, EventArgs e)
        {
            // Zoom and centre are applied again once the map reports it has loaded. The zoom is
            // chosen per map type the same way as in LoadMap.
            int iZoom = 1;
            switch ((MapType)Enum.Parse(typeof(MapType), ConfigMng.FunConfig.ModuleMap.MapType))
            {
                case MapType.Google:
                    iZoom = ConfigMng.FunConfig.ModuleMap.ZoomGMap;
                    break;
                case MapType.BaiDu:
                    iZoom = ConfigMng.FunConfig.ModuleMap.ZoomBDMap;
                    break;
                case MapType.ESRI:
                case MapType.TeltaTro:
                    iZoom = ConfigMng.FunConfig.ModuleMap.ZoomTeltaTro;
                    break;
            }
            ucMap.MapSetZoom(iZoom);
            ucMap.MapSetCenter(ConfigMng.FunConfig.ModuleMap.Lng, ConfigMng.FunConfig.ModuleMap.Lat);

            ucMap.ShowAllUserMarkers();
        }

        internal ToolBar ToolBar
        {
            get { return _toolBar; }
        }
        #endregion


        #region _toolBar轨迹事件
        /// <summary>
        /// Ignored when e is null. The mouse position is read when the handler runs, and
        /// cmdDataReserve is null when sender is not a Control.
        /// </summary>
        void RealGPSTrackController_OnMarkerClicked(object sender, EventArgs e)
        {
            if (e != null)
            {
                CmdEventArgs arg = new CmdEventArgs();
                arg.cmdData = e;
                arg.cmdType = CmdType.MAP_SHOW_REPLAY_TOOLTIP;

                Control ctrl = sender as Control;
                
                arg.cmdDataEx = Control.MousePosition;

                arg.cmdDataReserve = ctrl;

                _mapEntry.Request(arg);
            }
        }
        #endregion


        #region 界面布局
        /// <summary>
        /// Does nothing when real video is off. Only "R" and "B" are handled; any other value keeps
        /// the current docking. The video panel gets a third of the control, so a width of 661
        /// gives 220.
        /// </summary>
        internal void LayoutMap()
        {
            if (!AppConfig.ConfigMng.FunConfig.RealVideo)
            {
                return;
            }

            switch (ConfigMng.FacConfig.FormLayoutCfg.Map.VideoWinLayout)
            {
                case "R":
                    pnlVideo.Dock = DockStyle.Right;
                    pnlVideo.Width = this.Width / 3;
                    exSplitter.Dock = DockStyle.Right;
                    playerContainer1.PlayerLayoutMode = PlayerLayoutStyle.Mode_OneLineVert;
                    break;
                case "B":
                     pnlVideo.Dock = DockStyle.Bottom;
                     pnlVideo.Height = this.Height / 3;
                     exSplitter.Dock = DockStyle.Bottom;
                     playerContainer1.PlayerLayoutMode = PlayerLayoutStyle.Mode_OneLineHor;
                     break;
                default:
                    break;
            }
        }
        #endregion


        #region 播放视频
        internal void Play(ChannelTreeNode channelTreeNode)
        {
            playerContainer1.Play(channelTreeNode);
        }
        #endregion


        #region 大小变化
        private void ClientCtrl_SizeChanged(object sender, EventArgs e)
        {
            playerContainer1.OnSizeChanged();
        }
        #endregion
        #region 隐藏播放器
        /// <summary>
        /// The player layout is recomputed after the splitter changes, because the space left for
        /// the players has changed.
        /// </summary>
        internal void HidePlayerContainer(bool bHide)
        {
            exSplitter.Expanded = !bHide;
            playerContainer1.OnSizeChanged();
        }
        #endregion


        #region 地图浮动
        internal void MapFloat()
        {
            try
            {
                // Floating twice would wrap the same map control in a second form. ucMap stays
                // null until the Load event has run LoadMap.
                if (_bMapFloat == true) return;
                if (ucMap == null) return;
                _FormFloat = new Common.View.FormFloat(ucMap);
                _FormFloat.EndFloating += new EventHandler(ff_EndFloating);
                _FormFloat.LocationChanged += new EventHandler(_FormFloat_LocationChanged);
                _bMapFloat = true;
                // Splitter state, map width and player layout are saved before they change;
                // ff_EndFloating puts back exactly these three values.
                _mapShowed = exSplitter.Expanded;
                _pnlWidthBeforeFloat = pnlMap.Width;
                // The map control now sits in the floating form, so the map panel shrinks to one
                // pixel and the expanded video panel takes the space.
                pnlMap.Width = 1;
                exSplitter.Expanded = true;
                _PlayerContainerLastMode = playerContainer1.PlayerLayoutMode;
                playerContainer1.PlayerLayoutMode = PlayerLayoutStyle.Mode_MultileLine;
                playerContainer1.DivWindow(false);
                _FormFloat.Show(this);
                // Baseline for the offsets sent by _FormFloat_LocationChanged. It is taken after
                // Show, so it is the position the window opened at.
                lcnold = _FormFloat.Location;
                {
                    ArgCmdInternal arg = new ArgCmdInternal(); arg.eCmd = cmdInternal.cmdMapFloat; arg.cmdData = ucMap;
                    if (_cmdFire != null) _cmdFire(this, arg);
                }
            }
            catch (Exception ec)
            {
                // Clears the flag so a failed attempt does not block the next one; the exception
                // still reaches the caller.
                _bMapFloat = false;
                throw ec;
            }
        }

        void _FormFloat_LocationChanged(object sender, EventArgs e)
        {
            // Reports the move as an offset from the last known position, not as an absolute
            // location. A move from (100,50) to (130,40) sends (30,-10).
            ArgCmdInternal arg = new ArgCmdInternal(); arg.eCmd = cmdInternal.cmdMapFloatMove; arg.cmdData = new Point(_FormFloat.Location.X - lcnold.X, _FormFloat.Location.Y - lcnold.Y);
            if (_cmdFire != null) _cmdFire(this, arg);
            // The baseline is updated after firing, so each event carries only the step since the
            // previous one.
            lcnold = _FormFloat.Location;
        }
        void ff_EndFloating(object sender, EventArgs e)
        {
            _bMapFloat = false;
            exSplitter.Expanded = _mapShowed;
            pnlMap.Width = _pnlWidthBeforeFloat;
            playerContainer1.PlayerLayoutMode = _PlayerContainerLastMode;
            _FormFloat = null;
            {
                ArgCmdInternal arg = new ArgCmdInternal(); arg.eCmd = cmdInternal.cmdMapFloatEnd; arg.cmdData = ucMap;
                if (_cmdFire != null) _cmdFire(this, arg);
            }
        }
        public bool bMapFloat
        {
            get
            {
                return _bMapFloat;
            }
        }
        #endregion

        private void splitContainerMap_SplitterMoved(object sender, SplitterEventArgs e)
        {
            playerContainer1.OnSizeChanged();
        }

        #region 播放分组视频
        internal void PlayGroupFrom(List<ChannelTreeNode> listChNode)
        {
            playerContainer1.PlayCHNodes(listChNode);
        }
        #endregion


        #region 从地图移除设备
        internal void RemoveDeviceFromMap(Device dev)
        {
            ucMap.DevRemove(dev.ID);
        }
        #endregion
        #region 关闭所有视频
        internal void CloseAllVideo()
        {
            playerContainer1.StopAll();
        }
        #endregion
        #region 关闭所有视频 清空地图资源
        internal void ClearAllResource()
        {
            CloseAllVideo();
            ucMap.DevClear();
        }
        #endregion


        private void toolBar1_Load(object sender, EventArgs e)
        {

        }


        #region 地图对象（图标）闪烁
        /// <summary>
        /// Looked up by dev.ID, the key of the device's marker. A null device is ignored.
        /// </summary>
        internal void Flash(Device dev, Boolean bFlash)
        {
            if (dev != null)
            {
                ucMap.DevFlash(dev.ID, bFlash);
            }
        }        
        #endregion
        #region 启用地图设备
        internal void AddNewDevice(Device dev)
        {
            ucMap.DevAdd(dev);
        }        
        #endregion
        internal void DisActive()
        {
        }
        internal void Actived()
        {
        }
        #region 保存所有视频 (用于保存界面)
        internal void Save()
        {
            playerContainer1.Save();
        }
        #endregion        
        #region 恢复播放器到上次的状态
        internal void Restore()
        {
            playerContainer1.Restore();
        }
        #endregion        
        #region 将设备图标 移动至地图中央
        internal void CenterCar(Device dev)
        {
            ucMap.DevFocus(dev.ID);
        }
        #endregion
        #region 是否启用播放器控件
        internal void EnablePlayerContainer(bool bEnable)
        {
            playerContainer1.Enabled = bEnable;
        }
        #endregion

        #region 实时视频连接失败处理
        internal void VideoRequstFaildHandle(int playHandle,string msg, Color clr)
        {
            playerContainer1.ShowVideoRequstFaildInfo(playHandle,msg,clr);
        }
        #endregion

        private void playerContainer1_SizeChanged(object sender, EventArgs e)
        {
            playerContainer1.OnSizeChanged();
        }

        internal void ShowLineOnMap(string lineID, string lineName,List<GPSInfo> gpsNodes,bool originalGPSData)
        {
            ucMap.LineShow(lineID, lineName, gpsNodes, originalGPSData, false);
        }
        internal void ShowSidelineOnMap(string lineID, string lineName, List<GPSInfo> latlng, bool originalGPSData)
        {
            ucMap.SideLineShow(lineID, lineName, latlng, originalGPSData, false);
        }

        internal void GPSTrackAnalyse(string fileName)
        {           

            // Only nodes with valid coordinates are kept. Each point's ID is its index in the
            // track, so skipped nodes leave gaps in the numbering. Speed is truncated to an
            // integer in km/h.
            List<GPSInfo> lineGPSData = null;
            lineGPSData = new List<GPSInfo>();
            Common.GPSInfo info = null;
            GpsTrack track = new GpsTrack();
            if (track.Init(fileName))
            {
                for (int i = 0; i < track.Nodes.Count; i++)
                {
                    if (track.Nodes[i].LatLngValid)
                    {
                        info = new GPSInfo();
                        info.AccStatus = (int)track.Nodes[i].Node.Status.KeyValid;
                        info.Brake = (int)track.Nodes[i].Node.Status.BrakeValid;
                        info.CarWinker = 0;
                        info.Direction = track.Nodes[i].Node.BaseInfo.Direction.ToString();
                        info.Lat = track.Nodes[i].Node.BaseInfo.Lat.ToString();
                        info.Lng = track.Nodes[i].Node.BaseInfo.Lng.ToString();
                        info.SatelliteNum = (int)track.Nodes[i].Node.ExternInfo.PlanetNum;
                        info.Speed = (int)track.Nodes[i].Node.BaseInfo.Speed;
                        info.SpeedUnit = VelUnit.KMH;
                        info.Temperature = (double)track.Nodes[i].Node.ExternInfo.Temperature;
                        info.Time = track.Nodes[i].Node.Time;
                        info.ID = i.ToString();
                        lineGPSData.Add(info);
                    }
                }
            }

            // This check covers both a file that Init rejects and a track with no valid node. In
            // either case nothing is drawn.
            if (lineGPSData == null || lineGPSData.Count < 1)
            {
                // Falls back to the built-in text when the current language has no entry for the
                // key.
                MsgBox.Error(LangMng.DictStrTableMsg.ContainsKey("errorLineFileLoadFaild") ? LangMng.DictStrTableMsg["errorLineFileLoadFaild"] : "加载线路（围界）失败！不是完整的线路（围界）或文件已损坏。");
                return;
            }

            // The full file path is the line ID, so loading the same file again uses the same ID.
            ucMap.LineShow(fileName, Path.GetFileName(fileName), lineGPSData, true, false);
        }

        internal void Exit()
        {
            // Only the zoom of the current map type is written; the saved zooms of the other types
            // stay as they were.
            ConfigMng.FunConfig.ModuleMap.MapType = ucMap.MapType.ToString();
            switch (ucMap.MapType)
            {
                case MapType.Google:
                    ConfigMng.FunConfig.ModuleMap.ZoomGMap = ucMap.MapGetZoom();
                    break;
                case MapType.BaiDu:
                    ConfigMng.FunConfig.ModuleMap.ZoomBDMap = ucMap.MapGetZoom();
                    break;
                case MapType.TeltaTro:
                    ConfigMng.FunConfig.ModuleMap.ZoomTeltaTro = ucMap.MapGetZoom();
                    break;
            }
            double lng = 0, lat = 0;
            ucMap.MapGetCenter(ref lng, ref lat);
            ConfigMng.FunConfig.ModuleMap.Lng = lng;
            ConfigMng.FunConfig.ModuleMap.Lat = lat;
        }

        private void InitializeComponent()
        {
            this.splitContainerMap = new System.Windows.Forms.SplitContainer();
            this.pnlMap = new System.Windows.Forms.Panel();
            this.exSplitter = new DevComponents.DotNetBar.ExpandableSplitter();
            this.pnlVideo = new System.Windows.Forms.Panel();
            this.playerContainer1 = new Video.View.PlayerContainer();
            this._toolBar = new Map.View.ToolBar();
            this.balloonTip1 = new DevComponents.DotNetBar.BalloonTip();
            this.splitContainerMap.Panel1.SuspendLayout();
            this.splitContainerMap.Panel2.SuspendLayout();
            this.splitContainerMap.SuspendLayout();
            this.pnlVideo.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainerMap
            // 
            this.splitContainerMap.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerMap.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainerMap.IsSplitterFixed = true;
            this.splitContainerMap.Location = new System.Drawing.Point(0, 0);
            this.splitContainerMap.Name = "splitContainerMap";
            this.splitContainerMap.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerMap.Panel1
            // 
            this.splitContainerMap.Panel1.Controls.Add(this.pnlMap);
            this.splitContainerMap.Panel1.Controls.Add(this.exSplitter);
            this.splitContainerMap.Panel1.Controls.Add(this.pnlVideo);
            // 
            // splitContainerMap.Panel2
            // 
            this.splitContainerMap.Panel2.Controls.Add(this._toolBar);
            this.splitContainerMap.Panel2MinSize = 30;
            this.splitContainerMap.Size = new System.Drawing.Size(661, 450);
            this.splitContainerMap.SplitterDistance = 418;
            this.splitContainerMap.SplitterWidth = 2;
            this.splitContainerMap.TabIndex = 2;
            this.splitContainerMap.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitContainerMap_SplitterMoved);
            // 
            // pnlMap
            // 
            this.pnlMap.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMap.Location = new System.Drawing.Point(0, 0);
            this.pnlMap.Name = "pnlMap";
            this.pnlMap.Size = new System.Drawing.Size(375, 418);
            this.pnlMap.TabIndex = 0;
            // 
            // exSplitter
            // 
            this.exSplitter.BackColor = System.Drawing.Color.FromArgb(132, 130, 132);
            this.exSplitter.BackColor2 = System.Drawing.Color.FromArgb(64, 64, 64);
            this.exSplitter.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.Custom;
            this.exSplitter.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.Custom;
            this.exSplitter.Dock = System.Windows.Forms.DockStyle.Right;
            this.exSplitter.ExpandableControl = this.pnlVideo;
            this.exSplitter.ExpandFillColor = System.Drawing.Color.Gray;
            this.exSplitter.ExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.Custom;
            this.exSplitter.ExpandLineColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.exSplitter.ExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.Custom;
            this.exSplitter.GripDarkColor = System.Drawing.Color.FromArgb(79, 87, 109);
            this.exSplitter.GripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.Custom;
            this.exSplitter.GripLightColor = System.Drawing.Color.FromArgb(79, 87, 109);
            this.exSplitter.GripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.Custom;
            this.exSplitter.HotBackColor = System.Drawing.Color.FromArgb(252, 151, 61);
            this.exSplitter.HotBackColor2 = System.Drawing.Color.Blue;
            this.exSplitter.HotBackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.Custom;
            this.exSplitter.HotBackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground;
            this.exSplitter.HotExpandFillColor = System.Drawing.Color.FromArgb(101, 147, 207);
            this.exSplitter.HotExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.exSplitter.HotExpandLineColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.exSplitter.HotExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemCheckedBorder;
            this.exSplitter.HotGripDarkColor = System.Drawing.Color.FromArgb(101, 147, 207);
            this.exSplitter.HotGripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.exSplitter.HotGripLightColor = System.Drawing.Color.FromArgb(227, 239, 255);
            this.exSplitter.HotGripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.exSplitter.Location = new System.Drawing.Point(375, 0);
            this.exSplitter.Name = "exSplitter";
            this.exSplitter.Size = new System.Drawing.Size(4, 418);
            this.exSplitter.Style = DevComponents.DotNetBar.eSplitterStyle.Office2003;
            this.exSplitter.TabIndex = 1;
            this.exSplitter.TabStop = false;
            // 
            // pnlVideo
            // 
            this.pnlVideo.Controls.Add(this.playerContainer1);
            this.pnlVideo.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlVideo.Location = new System.Drawing.Point(379, 0);
            this.pnlVideo.Name = "pnlVideo";
            this.pnlVideo.Size = new System.Drawing.Size(282, 418);
            this.pnlVideo.TabIndex = 0;
            // 
            // playerContainer1
            // 
            this.playerContainer1.BackColor = System.Drawing.Color.SlateGray;
            this.playerContainer1.CurPlayerCount = 4;
            this.playerContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.playerContainer1.Location = new System.Drawing.Point(0, 0);
            this.playerContainer1.Name = "playerContainer1";
            this.playerContainer1.PlayerLayoutMode = Video.View.PlayerLayoutStyle.Mode_OneLineVert;
            this.playerContainer1.PlayerMaxSize = false;
            this.playerContainer1.Size = new System.Drawing.Size(282, 418);
            this.playerContainer1.TabIndex = 0;
            this.playerContainer1.SizeChanged += new System.EventHandler(this.playerContainer1_SizeChanged);
            // 
            // _toolBar
            // 
            this._toolBar.BackColor = System.Drawing.Color.FromArgb(79, 87, 109);
            this._toolBar.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._toolBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._toolBar.Location = new System.Drawing.Point(0, 1);
            this._toolBar.Margin = new System.Windows.Forms.Padding(0);
            this._toolBar.Name = "_toolBar";
            this._toolBar.Size = new System.Drawing.Size(661, 29);
            this._toolBar.TabIndex = 1;
            // 
            // ClientCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(79, 87, 109);
            this.Controls.Add(this.splitContainerMap);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "ClientCtrl";
            this.Size = new System.Drawing.Size(661, 450);
            this.SizeChanged += new System.EventHandler(this.ClientCtrl_SizeChanged);
            this.splitContainerMap.Panel1.ResumeLayout(false);
            this.splitContainerMap.Panel2.ResumeLayout(false);
            this.splitContainerMap.ResumeLayout(false);
            this.pnlVideo.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
