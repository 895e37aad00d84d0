/*
 * Hosts the replay view: a multi-window video player with its toolbar, and, behind an expandable
 * splitter, a map next to a GPS track list. The toolbar drives the selected player through events
 * for progress queries, play-control commands and screen division. GPSTrackAnalyse feeds the map a
 * track line plus a car marker, which then follows playback or a node selected while paused. The
 * map type, zoom and centre are read from the replay settings when the map is built and again when
 * it reports loaded; Exit writes them back. _trackMarkerID ties the loaded track to later marker
 * moves, image changes and clicks.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Common;
using Common.Localizable;
using AppConfig;
using EMap;
using MapType = EMap.MapType;
using GpsTrackAnalyser;
using Video.View;

namespace RePlay.View
{
    /// <summary>
    /// Docked layout inside pnl: pnlMapMain on the right, splitter1 to its left, and pnlVideo
    /// filling the rest. Inside pnlMap, the track list docks right behind its own splitter and the
    /// map canvas fills the remainder.
    /// </summary>
    public class ClientCtrl : Common.View.VMS_Ctrl
    {
        #region 组件设计器生成的代码

        private System.ComponentModel.IContainer components = null;
        private PlayerContainer playerContainer1;
        private ToolBar toolBar;
        private System.Windows.Forms.Panel pnlMap;
        private PanelEx pnlMapMain;
        private System.Windows.Forms.Panel pnlVideo;
        private System.Windows.Forms.Panel pnl;
        private ExpandableSplitter splitter1;
        private System.Windows.Forms.Panel pnlGPSTrack;
        private System.Windows.Forms.Panel pnlMapCanvas;
        private ExpandableSplitter expandableSplitterMapGPS;
        private UCGpsTrackAnalyse ucGpsTrackAnalyse1;
        private UCEMap ucMap;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the panel tree with layout suspended, then resumes without forcing a layout pass.
        /// ucMap is not created here; LoadMap adds it to pnlMapCanvas afterwards.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlVideo = new System.Windows.Forms.Panel();
            this.toolBar = new ToolBar();
            this.playerContainer1 = new PlayerContainer();
            this.pnlMapMain = new PanelEx();
            this.pnlMap = new System.Windows.Forms.Panel();
            this.pnlGPSTrack = new System.Windows.Forms.Panel();
            this.pnl = new System.Windows.Forms.Panel();
            this.splitter1 = new ExpandableSplitter();
            this.pnlMapCanvas = new System.Windows.Forms.Panel();
            this.ucGpsTrackAnalyse1 = new UCGpsTrackAnalyse();
            this.expandableSplitterMapGPS = new ExpandableSplitter();
            this.pnlVideo.SuspendLayout();
            this.pnlMapMain.SuspendLayout();
            this.pnlMap.SuspendLayout();
            this.pnlGPSTrack.SuspendLayout();
            this.pnl.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlVideo
            // 
            this.pnlVideo.Controls.Add(this.toolBar);
            this.pnlVideo.Controls.Add(this.playerContainer1);
            this.pnlVideo.Dock = DockStyle.Fill;
            this.pnlVideo.Location = new Point(0, 0);
            this.pnlVideo.Name = "pnlVideo";
            this.pnlVideo.Size = new Size(670, 543);
            this.pnlVideo.TabIndex = 4;
            // 
            // toolBar
            // 
            this.toolBar.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.toolBar.BackColor = Color.FromArgb(79, 87, 109);
            this.toolBar.bIsLocalRecordPlay = false;
            this.toolBar.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.toolBar.Location = new Point(0, 500);
            this.toolBar.Margin = new Padding(0);
            this.toolBar.Name = "toolBar";
            this.toolBar.Size = new Size(667, 42);
            this.toolBar.TabIndex = 4;
            // 
            // playerContainer1
            // 
            this.playerContainer1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.playerContainer1.BackColor = Color.Black;
            this.playerContainer1.CurPlayerCount = 4;
            this.playerContainer1.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.playerContainer1.Location = new Point(0, 1);
            this.playerContainer1.Name = "playerContainer1";
            this.playerContainer1.PlayerLayoutMode = PlayerLayoutStyle.Mode_MultileLine;
            this.playerContainer1.PlayerMaxSize = false;
            this.playerContainer1.Size = new Size(670, 498);
            this.playerContainer1.TabIndex = 0;
            this.playerContainer1.SizeChanged += new EventHandler(this.playerContainer1_SizeChanged);
            // 
            // pnlMapMain
            // 
            this.pnlMapMain.CanvasColor = SystemColors.Control;
            this.pnlMapMain.ColorSchemeStyle = eDotNetBarStyle.StyleManagerControlled;
            this.pnlMapMain.Controls.Add(this.pnlMap);
            this.pnlMapMain.Dock = DockStyle.Right;
            this.pnlMapMain.Location = new Point(674, 0);
            this.pnlMapMain.Name = "pnlMapMain";
            this.pnlMapMain.Size = new Size(354, 543);
            this.pnlMapMain.Style.Alignment = StringAlignment.Center;
            this.pnlMapMain.Style.BackColor1.Color = Color.FromArgb(79, 87, 109);
            this.pnlMapMain.Style.BackColor2.Color = Color.FromArgb(79, 87, 109);
            this.pnlMapMain.Style.Border = eBorderType.SingleLine;
            this.pnlMapMain.Style.BorderColor.ColorSchemePart = eColorSchemePart.PanelBorder;
            this.pnlMapMain.Style.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
            this.pnlMapMain.Style.GradientAngle = 90;
            this.pnlMapMain.TabIndex = 2;
            // 
            // pnlMap
            // 
            this.pnlMap.BackColor = Color.FromArgb(79, 87, 109);
            this.pnlMap.Controls.Add(this.pnlMapCanvas);
            this.pnlMap.Controls.Add(this.expandableSplitterMapGPS);
            this.pnlMap.Controls.Add(this.pnlGPSTrack);
            this.pnlMap.Dock = DockStyle.Fill;
            this.pnlMap.Location = new Point(0, 0);
            this.pnlMap.Name = "pnlMap";
            this.pnlMap.Size = new Size(354, 543);
            this.pnlMap.TabIndex = 1;
            // 
            // pnlGPSTrack
            // 
            this.pnlGPSTrack.Controls.Add(this.ucGpsTrackAnalyse1);
            this.pnlGPSTrack.Dock = DockStyle.Right;
            this.pnlGPSTrack.Location = new Point(200, 0);
            this.pnlGPSTrack.Name = "pnlGPSTrack";
            this.pnlGPSTrack.Size = new Size(154, 543);
            this.pnlGPSTrack.TabIndex = 0;
            // 
            // pnl
            // 
            this.pnl.Controls.Add(this.pnlVideo);
            this.pnl.Controls.Add(this.splitter1);
            this.pnl.Controls.Add(this.pnlMapMain);
            this.pnl.Dock = DockStyle.Fill;
            this.pnl.Location = new Point(0, 0);
            this.pnl.Name = "pnl";
            this.pnl.Size = new Size(1028, 543);
            this.pnl.TabIndex = 4;
            // 
            // splitter1
            // 
            this.splitter1.BackColor = Color.FromArgb(227, 239, 255);
            this.splitter1.BackColor2 = Color.FromArgb(101, 147, 207);
            this.splitter1.BackColor2SchemePart = eColorSchemePart.PanelBorder;
            this.splitter1.BackColorSchemePart = eColorSchemePart.PanelBackground;
            this.splitter1.Dock = DockStyle.Right;
            this.splitter1.ExpandableControl = this.pnlMapMain;
            this.splitter1.ExpandFillColor = Color.FromArgb(101, 147, 207);
            this.splitter1.ExpandFillColorSchemePart = eColorSchemePart.PanelBorder;
            this.splitter1.ExpandLineColor = Color.FromArgb(0, 0, 0);
            this.splitter1.ExpandLineColorSchemePart = eColorSchemePart.ItemText;
            this.splitter1.GripDarkColor = Color.FromArgb(0, 0, 0);
            this.splitter1.GripDarkColorSchemePart = eColorSchemePart.ItemText;
            this.splitter1.GripLightColor = Color.FromArgb(227, 239, 255);
            this.splitter1.GripLightColorSchemePart = eColorSchemePart.BarBackground;
            this.splitter1.HotBackColor = Color.FromArgb(252, 151, 61);
            this.splitter1.HotBackColor2 = Color.FromArgb(255, 184, 94);
            this.splitter1.HotBackColor2SchemePart = eColorSchemePart.ItemPressedBackground2;
            this.splitter1.HotBackColorSchemePart = eColorSchemePart.ItemPressedBackground;
            this.splitter1.HotExpandFillColor = Color.FromArgb(101, 147, 207);
            this.splitter1.HotExpandFillColorSchemePart = eColorSchemePart.PanelBorder;
            this.splitter1.HotExpandLineColor = Color.FromArgb(0, 0, 0);
            this.splitter1.HotExpandLineColorSchemePart = eColorSchemePart.ItemText;
            this.splitter1.HotGripDarkColor = Color.FromArgb(101, 147, 207);
            this.splitter1.HotGripDarkColorSchemePart = eColorSchemePart.PanelBorder;
            this.splitter1.HotGripLightColor = Color.FromArgb(227, 239, 255);
            this.splitter1.HotGripLightColorSchemePart = eColorSchemePart.BarBackground;
            this.splitter1.Location = new Point(670, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new Size(4, 543);
            this.splitter1.Style = eSplitterStyle.Office2007;
            this.splitter1.TabIndex = 5;
            this.splitter1.TabStop = false;
            // 
            // pnlMapCanvas
            // 
            this.pnlMapCanvas.Dock = DockStyle.Fill;
            this.pnlMapCanvas.Location = new Point(0, 0);
            this.pnlMapCanvas.Name = "pnlMapCanvas";
            this.pnlMapCanvas.Size = new Size(196, 543);
            this.pnlMapCanvas.TabIndex = 0;
            // 
            // ucGpsTrackAnalyse1
            // 
            this.ucGpsTrackAnalyse1.BackColor = Color.FromArgb(79, 87, 109);
            this.ucGpsTrackAnalyse1.Dock = DockStyle.Fill;
            this.ucGpsTrackAnalyse1.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ucGpsTrackAnalyse1.Location = new Point(0, 0);
            this.ucGpsTrackAnalyse1.Margin = new Padding(3, 4, 3, 4);
            this.ucGpsTrackAnalyse1.Name = "ucGpsTrackAnalyse1";
            this.ucGpsTrackAnalyse1.PlaySpeed = 1;
            this.ucGpsTrackAnalyse1.Size = new Size(154, 543);
            this.ucGpsTrackAnalyse1.TabIndex = 0;
            // 
            // expandableSplitterMapGPS
            // 
            this.expandableSplitterMapGPS.BackColor = Color.FromArgb(227, 239, 255);
            this.expandableSplitterMapGPS.BackColor2 = Color.FromArgb(101, 147, 207);
            this.expandableSplitterMapGPS.BackColor2SchemePart = eColorSchemePart.PanelBorder;
            this.expandableSplitterMapGPS.BackColorSchemePart = eColorSchemePart.PanelBackground;
            this.expandableSplitterMapGPS.Dock = DockStyle.Right;
            this.expandableSplitterMapGPS.ExpandableControl = this.pnlGPSTrack;
            this.expandableSplitterMapGPS.ExpandFillColor = Color.FromArgb(101, 147, 207);
            this.expandableSplitterMapGPS.ExpandFillColorSchemePart = eColorSchemePart.PanelBorder;
            this.expandableSplitterMapGPS.ExpandLineColor = Color.FromArgb(0, 0, 0);
            this.expandableSplitterMapGPS.ExpandLineColorSchemePart = eColorSchemePart.ItemText;
            this.expandableSplitterMapGPS.GripDarkColor = Color.FromArgb(0, 0, 0);
            this.expandableSplitterMapGPS.GripDarkColorSchemePart = eColorSchemePart.ItemText;
            this.expandableSplitterMapGPS.GripLightColor = Color.FromArgb(227, 239, 255);
            this.expandableSplitterMapGPS.GripLightColorSchemePart = eColorSchemePart.BarBackground;
            this.expandableSplitterMapGPS.HotBackColor = Color.FromArgb(252, 151, 61);
            this.expandableSplitterMapGPS.HotBackColor2 = Color.FromArgb(255, 184, 94);
            this.expandableSplitterMapGPS.HotBackColor2SchemePart = eColorSchemePart.ItemPressedBackground2;
            this.expandableSplitterMapGPS.HotBackColorSchemePart = eColorSchemePart.ItemPressedBackground;
            this.expandableSplitterMapGPS.HotExpandFillColor = Color.FromArgb(101, 147, 207);
            this.expandableSplitterMapGPS.HotExpandFillColorSchemePart = eColorSchemePart.PanelBorder;
            this.expandableSplitterMapGPS.HotExpandLineColor = Color.FromArgb(0, 0, 0);
            this.expandableSplitterMapGPS.HotExpandLineColorSchemePart = eColorSchemePart.ItemText;
            this.expandableSplitterMapGPS.HotGripDarkColor = Color.FromArgb(101, 147, 207);
            this.expandableSplitterMapGPS.HotGripDarkColorSchemePart = eColorSchemePart.PanelBorder;
            this.expandableSplitterMapGPS.HotGripLightColor = Color.FromArgb(227, 239, 255);
            this.expandableSplitterMapGPS.HotGripLightColorSchemePart = eColorSchemePart.BarBackground;
            this.expandableSplitterMapGPS.Location = new Point(196, 0);
            this.expandableSplitterMapGPS.Name = "expandableSplitterMapGPS";
            this.expandableSplitterMapGPS.Size = new Size(4, 543);
            this.expandableSplitterMapGPS.Style = eSplitterStyle.Office2007;
            this.expandableSplitterMapGPS.TabIndex = 6;
            this.expandableSplitterMapGPS.TabStop = false;
            // 
            // ClientCtrl
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = Color.FromArgb(79, 87, 109);
            this.Controls.Add(this.pnl);
            this.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.Name = "ClientCtrl";
            this.Size = new Size(1028, 543);
            this.Load += new EventHandler(this.ClientCtrl_Load);
            this.pnlVideo.ResumeLayout(false);
            this.pnlMapMain.ResumeLayout(false);
            this.pnlMap.ResumeLayout(false);
            this.pnlGPSTrack.ResumeLayout(false);
            this.pnl.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// GPS info-window labels looked up by the keys Speed, Time and SatelliteNum. Each language
        /// change replaces the whole table.
        /// </summary>
        private Dictionary<String, String> _dictGPSInfoStr = new Dictionary<string, string> ();
        /// <summary>
        /// Map ID shared by the loaded track's line and its car marker. It stays empty until
        /// GPSTrackAnalyse finds at least one valid node.
        /// </summary>
        private String _trackMarkerID = "";
        /// <summary>
        /// InitializeComponent must run before LoadMap, which adds the map into pnlMapCanvas.
        /// </summary>
        public ClientCtrl(global::Replay.ReplayEntry replayEntry)
        {
            _replayEntry = replayEntry;
            InitializeComponent();
            LoadMap();
            this.toolBar.Name = "ToolBar";
            this.toolBar.ClientCtrl = this;
            // Toolbar and analyser events are hooked only after LoadMap, so ucMap exists before
            // any handler that calls it can run.
            this.toolBar.OnScreenDiv += new EventHandler(toolBar1_OnScreenDiv);
            this.playerContainer1.bEnableDragDrog = false;
            this.playerContainer1.SetPlayContainerParent();
            this.toolBar.GetCurrentPlayerPrg += new RePlay.View.ToolBar.GetCurrentPlayerProgress(ToolBar_GetCurrentPlayerPrg);
            this.toolBar.FilePlayCtrlEventHandle += new RePlay.View.ToolBar.FilePlayControl(ToolBar_FilePlayCtrlEventHandle);
            this.playerContainer1.HideVideoFlow();
            this.ucGpsTrackAnalyse1.Name = "UCGpsTrackAnalyse";
            this.ucGpsTrackAnalyse1.SelectedNodeChanged += new EventHandler(ucGpsTrackAnalyse1_SelectedNodeChanged);
            this.ucGpsTrackAnalyse1.GpsTrackPlaying += new DTrackPlaying(ucGpsTrackAnalyse1_GpsTrackPlaying);
            this.ucGpsTrackAnalyse1.PlayEnd += new EventHandler(ucGpsTrackAnalyse1_PlayEnd);

            // Overrides the designer's count of 4 with the configured window count.
            playerContainer1.CurPlayerCount = Common.SysConfig.ConfigMng.FunConfig.ModuleReplay.VideoWinCount;

            // With the map off, the map panel is hidden. With the map on but record play off, the
            // video panel is hidden and the map fills the control. If both are off, only the first
            // branch applies.
            if (ConfigMng.FunConfig.Map == false)
            {
                this.expandableSplitterMapGPS.Expanded = false;
                this.pnlMapMain.Visible = false;
            }
            else
                if (ConfigMng.FunConfig.RecordPlay == false)
                {
                    pnlVideo.Visible = false;
                    this.expandableSplitterMapGPS.Expanded = true;
                    this.expandableSplitterMapGPS.Visible = false;
                    pnlMapMain.Dock = DockStyle.Fill;
                }
        }
        void ucGpsTrackAnalyse1_PlayEnd(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Called by the analyser for each node during playback. Each call moves the car marker to
        /// curNode's coordinates and turns it to the node's heading.
        /// </summary>
        void ucGpsTrackAnalyse1_GpsTrackPlaying(GpsTrack gt, GpsTrackAnalyser.GPSNodeEX curNode, int curNodeIndex)
        {
            // Same move, centre and image steps as in ucGpsTrackAnalyse1_SelectedNodeChanged; keep
            // both in step. _trackMarkerID stays "" until a track has been loaded.
            ucMap.NormalMarkerMove(_trackMarkerID, curNode.Node.BaseInfo.Lng.ToString(), curNode.Node.BaseInfo.Lat.ToString(), (int)curNode.Node.BaseInfo.Direction, true);
            ucMap.MapMove(curNode.Node.BaseInfo.Lng.ToString(), curNode.Node.BaseInfo.Lat.ToString());
            ucMap.NormalMarkerSetImage(_trackMarkerID, GetTrackReplayCarImg(curNode.Node.BaseInfo.Direction));
        }
        /// <summary>
        /// 跟踪回放节点选择变化
        /// </summary>
        /// <param name="sender">事件发生器</param>
        /// <param name="e">事件参数</param>
        private void ucGpsTrackAnalyse1_SelectedNodeChanged(object sender, EventArgs e)
        {
            GPSNodeEX node = (GpsTrackAnalyser.GPSNodeEX)sender;
            // While playing, GpsTrackPlaying already moves the marker on every node, so selecting
            // a node only repositions it when paused. The node arrives as sender; any other sender
            // type throws InvalidCastException.
            if (this.ucGpsTrackAnalyse1.PlayState == PlayState.Pause)
            {
                ucMap.NormalMarkerMove(_trackMarkerID, node.Node.BaseInfo.Lng.ToString(), node.Node.BaseInfo.Lat.ToString(), (int)node.Node.BaseInfo.Direction, true);
                ucMap.MapMove(node.Node.BaseInfo.Lng.ToString(), node.Node.BaseInfo.Lat.ToString());
                ucMap.NormalMarkerSetImage(_trackMarkerID, GetTrackReplayCarImg(node.Node.BaseInfo.Direction));
            }
        }

        private global::Replay.ReplayEntry _replayEntry;

        public PlayerContainer PlayerContainer
        {
            get { return this.playerContainer1; }
        }

        /// <summary>
        /// The same player that the toolbar commands and progress queries act on.
        /// </summary>
        public Player LastSelectedPlayer
        {
            get { return playerContainer1.SelectedPlayer; }
        }

        public ToolBar ToolBarRecord
        {
            get { return toolBar; }
        }

        public UCEMap Map
        {
            get { return ucMap; }
        }

        #region 地图
        
        /// <summary>
        /// Replaces any map in the canvas with a new UCEMap and hooks its load and click events
        /// before adding it. It then starts loading at the saved centre, using the zoom stored for
        /// the saved map type. ucMap_OnMapLoaded applies the zoom and centre again once loading is
        /// done.
        /// </summary>
        private void LoadMap()
        {
            pnlMapCanvas.Controls.Clear();
            this.ucMap = new UCEMap();
            this.ucMap.OnMapLoaded +=new EventHandler(ucMap_OnMapLoaded);
            this.ucMap.MarkerClick += new EMap.MarkerClickEventHandle(ucMap_MarkerClick);
            this.ucMap.Dock = DockStyle.Fill;
            this.pnlMapCanvas.Controls.Add(ucMap);
            // Enum.Parse throws ArgumentException if the saved map type is not a MapType name. Map
            // types other than the three listed keep zoom 1.
            MapType mapType = (MapType)Enum.Parse(typeof(MapType), Common.SysConfig.ConfigMng.FunConfig.ModuleReplay.MapType);
            int zoom = 1;
            // For example, a saved type of Google with ZoomGMap 12 loads at zoom 12. ESRI shares
            // the TeltaTro zoom setting.
            switch (mapType)
            {
                case MapType.Google:
                    zoom = Common.SysConfig.ConfigMng.FunConfig.ModuleReplay.ZoomGMap;
                    break;
                case MapType.BaiDu:
                    zoom = Common.SysConfig.ConfigMng.FunConfig.ModuleReplay.ZoomBDMap;
                    break;
                case MapType.ESRI:
                case MapType.TeltaTro:
                    zoom = Common.SysConfig.ConfigMng.FunConfig.ModuleReplay.ZoomTeltaTro;
                    break;
            }
            // The saved type is parsed a second time from the same string, so it agrees with
            // mapType.
            ucMap.LoadMap((MapType)Enum.Parse(typeof(MapType), Common.SysConfig.ConfigMng.FunConfig.ModuleReplay.MapType),
                Common.SysConfig.ConfigMng.FunConfig.ModuleReplay.Lng,
                Common.SysConfig.ConfigMng.FunConfig.ModuleReplay.Lat,
                zoom);
        }

        void ucMap_MarkerClick(string markerID, string markerType, string lng, string lat)
        {
            // Marker types are compared by name. Only the track car opens an info window, and only
            // when a node is currently playing.
            if (markerType ==( MapMarkerType.GPSTrackCar).ToString())
            {
                // The window shows the playing node's speed, time and satellite count. It is
                // placed at that node's position and attached to the marker named by
                // _trackMarkerID.
                if (ucGpsTrackAnalyse1.CurPlayingNode != null)
                    ucMap.ShowInfoWindow(_trackMarkerID, 
                        CreateGpsTrackNodeInfo(ucGpsTrackAnalyse1.CurPlayingNode),
                        ucGpsTrackAnalyse1.CurPlayingNode.Node.BaseInfo.Lng.ToString(),
                        ucGpsTrackAnalyse1.CurPlayingNode.Node.BaseInfo.Lat.ToString(), 
                        true);
            }
            else if (markerType == MapMarkerType.LineNode.ToString())
            {

            }
            else if (markerType == MapMarkerType.SidelineStartMarker.ToString())
            {

            }
        }

        void ucMap_OnMapLoaded(object sender, EventArgs e)
        {
            // Repeats the zoom choice from LoadMap and applies it with the saved centre once the
            // map reports it has loaded. Keep this switch, the one in LoadMap and the one in Exit
            // in step.
            MapType mapType = (MapType)Enum.Parse(typeof(MapType), Common.SysConfig.ConfigMng.FunConfig.ModuleReplay.MapType);
            int zoom = 1;
            switch (mapType)
            {
                case MapType.Google:
                    zoom = Common.SysConfig.ConfigMng.FunConfig.ModuleReplay.ZoomGMap;
                    break;
                case MapType.BaiDu:
                    zoom = Common.SysConfig.ConfigMng.FunConfig.ModuleReplay.ZoomBDMap;
                    break;
                case MapType.ESRI:
                case MapType.TeltaTro:
                    zoom = Common.SysConfig.ConfigMng.FunConfig.ModuleReplay.ZoomTeltaTro;
                    break;
            }
            ucMap.MapSetZoom(zoom);
            ucMap.MapSetCenter(Common.SysConfig.ConfigMng.FunConfig.ModuleReplay.Lng, Common.SysConfig.ConfigMng.FunConfig.ModuleReplay.Lat);
            ucMap.ShowAllUserMarkers();
        }

        private string CreateGpsTrackNodeInfo(GPSNodeEX node)
        {
            // Fallback labels are used when the language table lacks a key. The table stays empty
            // until Lang_Changing runs, which Load triggers.
            string speedStr = _dictGPSInfoStr.ContainsKey("Speed") ? _dictGPSInfoStr["Speed"] : "速度";
            string timeStr = _dictGPSInfoStr.ContainsKey("Time") ? _dictGPSInfoStr["Time"] : "时间";
            string satelliteNumStr = _dictGPSInfoStr.ContainsKey("SatelliteNum") ? _dictGPSInfoStr["SatelliteNum"] : "卫星数";

            // For example, speed 60 gives the line "Speed：60", with a full-width colon.
            return string.Format("{0}：{1}\n{2}：{3}\n{4}：{5}", speedStr, node.Node.BaseInfo.Speed,
                timeStr, node.Node.Time,
                satelliteNumStr, node.Node.ExternInfo.PlanetNum);
        }

        /// <summary>
        /// Builds the car image path from the heading's sector index. For example, a heading of 90
        /// gives carImg6.gif.
        /// </summary>
        private string GetTrackReplayCarImg(double direction)
        {
            // Expects carImg0.gif to carImg7.gif under Resources\Images\devIcon_replay in the
            // startup folder.
            return System.IO.Path.Combine(Application.StartupPath, System.IO.Path.Combine("Resources", System.IO.Path.Combine("Images",
                System.IO.Path.Combine("devIcon_replay", string.Format("carImg{0}.gif", ParseDirectionIndex((double)direction))))));
        }

        /// <summary>
        /// Maps a heading in degrees to one of eight car images, one per 45° sector. The index
        /// counts down as the heading turns clockwise: 0–21.99 and 337 up are 0, 22–66.99 is 7, and
        /// so on. For example, 90 gives 6 and 200 gives 4. Negative headings fall under "&lt; 22"
        /// and headings of 360 or more under "&gt;= 337", so both give 0.
        /// </summary>
        private int ParseDirectionIndex(double nDirection)
        {
            // The boundaries are inclusive at the low end: exactly 22 gives 7, and 21.9 gives 0.
            if (nDirection >= 337 || nDirection < 22)
            {
                nDirection = 0;
            }
            else if (nDirection >= 22 && nDirection < 67)
            {
                nDirection = 7;
            }
            else if (nDirection >= 67 && nDirection < 112)
            {
                nDirection = 6;
            }
            else if (nDirection >= 112 && nDirection < 157)
            {
                nDirection = 5;
            }
            else if (nDirection >= 157 && nDirection < 202)
            {
                nDirection = 4;
            }
            else if (nDirection >= 202 && nDirection < 247)
            {
                nDirection = 3;
            }
            else if (nDirection >= 247 && nDirection < 292)
            {
                nDirection = 2;
            }
            else if (nDirection >= 292 && nDirection < 337)
            {
                nDirection = 1;
            }

            // Each matched branch stores a whole number from 0 to 7, so the cast drops nothing.
            return (int)nDirection;
        }
        #endregion

        /// <summary>
        /// Forwards toolbar commands to the selected player; any other command does nothing. Only
        /// Cmd_AdustPrg uses nCmdData, passing it as the new progress.
        /// </summary>
        private void ToolBar_FilePlayCtrlEventHandle(eFilePlayCtrlCmd cmd, int nCmdData)
        {
            if (cmd == eFilePlayCtrlCmd.Cmd_AdustPrg)
            {
                // PlayerContainer returns playerContainer1, so this reaches the same selected
                // player as the other branches.
                PlayerContainer.SelectedPlayer.AdjustProgress(nCmdData);
            }
            else if (cmd == eFilePlayCtrlCmd.Cmd_Stop)
            {
                playerContainer1.SelectedPlayer.StopPlayFile(true);
            }
            else if (cmd == eFilePlayCtrlCmd.Cmd_FastForward)
            {
                playerContainer1.SelectedPlayer.FastForward();
            }
            else if (cmd == eFilePlayCtrlCmd.Cmd_FastBack)
            {
                playerContainer1.SelectedPlayer.FastBack();
            }
            else if (cmd == eFilePlayCtrlCmd.Cmd_NormalSpeed)
            {
                playerContainer1.SelectedPlayer.NormalSpeed();
            }
        }

        /// <summary>
        /// Fills the toolbar's ref arguments with the selected player's total and played time,
        /// which the toolbar reads after the call returns.
        /// </summary>
        private void ToolBar_GetCurrentPlayerPrg(ref int nTotalSize, ref int nPlaySize)
        {
            Video.View.Player curPlayer = this.PlayerContainer.SelectedPlayer;

            nTotalSize = curPlayer.nTotalTime;
            nPlaySize = curPlayer.nPlayTime;
        }

        private void toolBar1_OnScreenDiv(object sender, EventArgs e)
        {
            // The toolbar passes the screen count as a boxed int in sender; any other type throws.
            // The grid is only reset when the count changes.
            int nScreenCnt = (int)sender;
            if (playerContainer1 == null)
            {
                return;
            }
            if (nScreenCnt != playerContainer1.CurPlayerCount)
            {
                playerContainer1.CurPlayerCount = nScreenCnt;
            }
        }

        /// <summary>
        /// Called when a player stops. The toolbar is reset only when that player is the selected
        /// one, so a stop in another window leaves the toolbar state unchanged.
        /// </summary>
        internal void OnPlayStop(Player plr)
        {
            if (plr == playerContainer1.SelectedPlayer)
            {
                this.toolBar.OnCurrentPlayStop();
            }
        }

        internal void FullScrPlayContainer()
        {
            this.playerContainer1.Maximize();
        }

        /// <summary>
        /// Plays the record on the selected player only. A null record returns false without
        /// touching the player or the toolbar.
        /// </summary>
        internal bool PlayRecordFile(Replay.RecordInfo recordFile)
        {
            if (recordFile != null)
            {
                // A return of 0 from PlayFile is treated as failure. The error goes into the
                // player's title in red, and the toolbar is not told playback started.
                if (playerContainer1.SelectedPlayer.PlayFile(recordFile.sLocalName) == 0)
                {
                    string fileName = System.IO.Path.GetFileName(recordFile.sLocalName);
                    // The errorPlayErr template receives only the bare file name, with the folders
                    // removed, as its first argument.
                    string errorStr =  string.Format(LangMng.DictStrTableMsg["errorPlayErr"], fileName);

                    playerContainer1.SelectedPlayer.SetTitle(errorStr, Color.Red);
                    return false;
                }
                else
                {
                    this.toolBar.OnPlayStart();
                    return true;
                }
            }

            return false;
        }

        internal void SnatchPicture()
        {
            // Snapshots are only taken in Record mode.
            if (playerContainer1.SelectedPlayer.CurMode != PlayMode.LoclaVideo)
                return;

            playerContainer1.SelectedPlayer.SnatchPictureReplay();
        }

        internal void ClearAllResource()
        {
            // Stops file playback in every window, not only in the selected one.
            playerContainer1.StopAllFilePlay();
        }

        internal void HidePanel(bool bHideMap, bool bHideVedio)
        {
            // A request to hide both panels is ignored, leaving the layout as it was.
            if (bHideMap && bHideVedio)
                return;

            // Layout is suspended so the splitter changes apply in a single pass; the player grid
            // is then refitted to its new size.
            this.SuspendLayout();
            // splitter1 controls pnlMapMain, so collapsing it hides the map panel.
            this.splitter1.Expanded = !bHideMap;
            // Hiding the video moves the splitter to x = 100. Showing both panels puts it at
            // two-thirds of the width, for example 685 for a 1028-wide control (2056 / 3,
            // truncated). With only the map hidden, the location is left as it was.
            if (bHideVedio)
                this.splitter1.Location = new Point(100, 0);
            else
            {
                if (bHideMap == false)
                    this.splitter1.Location = new Point(this.Width * 2 / 3, 0);
            }
            this.playerContainer1.OnSizeChanged();
            this.ResumeLayout();
        }

        internal void UpdateTelReplayProcess(int maxValue, int value)
        {
            this.toolBar.UpdateTelReplayProcess(maxValue, value);
        }

        internal void TimeVideoPlayFinished()
        {
            // A maximum of 1 with a value of 0 shows an empty progress bar.
            this.toolBar.UpdateTelReplayProcess(1, 0);
            // Along with the cleared progress bar, sound control is switched off on the toolbar.
            this.toolBar.EnableSoundCtrl(false);
        }

        /// <summary>
        /// Refits the player grid whenever the container is resized, including by splitter moves
        /// and by HidePanel.
        /// </summary>
        private void playerContainer1_SizeChanged(object sender, EventArgs e)
        {
            playerContainer1.OnSizeChanged();
        }

        internal void ShowLineOnMap(String lineID, String lineName, List<GPSInfo> nodes, bool originalGPSData, bool showPointIcon)
        {
            this.ucMap.LineShow(lineID, lineName, nodes, originalGPSData, showPointIcon);
        }

        /// <summary>
        /// Loads a track file into the analyser, copies its nodes that have valid positions into
        /// map points, draws them as one line and places the car marker on the first point. The
        /// analyser's GpsTrack is read right after GPSTrackAnalyse returns, so it must already hold
        /// this file's track at that point.
        /// </summary>
        internal void GPSTrackAnalyse(String fileName)
        {
            this.ucGpsTrackAnalyse1.GPSTrackAnalyse(fileName);

            //显示到地图
            List<GPSInfo> latlng = new List<GPSInfo>();
            GPSInfo info = null;
                        
            GpsTrack track = this.ucGpsTrackAnalyse1.GpsTrack;

            // Only nodes with a valid position reach the map. ID keeps the index in the full
            // track, so IDs skip numbers where nodes were dropped.
            for (int i = 0; i < track.Nodes.Count; i++)
            {
                if (track.Nodes[i].LatLngValid)
                {
                    info = new GPSInfo();
                    // Key and brake states are stored as ints in the map point.
                    info.AccStatus = (int)track.Nodes[i].Node.Status.KeyValid;
                    info.Brake = (int)track.Nodes[i].Node.Status.BrakeValid;

                    // The turn signal is always reported as 0.
                    info.CarWinker = 0;
                    // Direction, Lat and Lng go to the map as strings. Direction is parsed back
                    // with double.Parse for the first car image, and both steps use the current
                    // culture.
                    info.Direction = track.Nodes[i].Node.BaseInfo.Direction.ToString();
                    info.Lat = track.Nodes[i].Node.BaseInfo.Lat.ToString();
                    info.Lng = track.Nodes[i].Node.BaseInfo.Lng.ToString();
                    info.SatelliteNum = (int)track.Nodes[i].Node.ExternInfo.PlanetNum;
                    // Speed is cast to int and marked as km/h.
                    info.Speed = (int)track.Nodes[i].Node.BaseInfo.Speed;
                    info.SpeedUnit = VelUnit.KMH;
                    info.Temperature = (double)(track.Nodes[i].Node.ExternInfo.Temperature);
                    info.Time = track.Nodes[i].Node.Time;
                    info.ID = i.ToString();

                    latlng.Add(info);
                }
            }

            // The list is never null here. If no node had a valid position, an error is shown and
            // _trackMarkerID keeps the previous track's ID.
            if(latlng == null || latlng.Count < 1)
            {
                MsgBox.Error(LangMng.DictStrTableMsg.ContainsKey("errorLineFileLoadFaild")? LangMng.DictStrTableMsg["errorLineFileLoadFaild"] :
                        "加载线路（围界）失败！不是完整的线路（围界）或文件已损坏。");
                return;
            }
            // The file name serves as both the line ID and the car marker ID, so later marker
            // calls find this marker through _trackMarkerID.
            _trackMarkerID = fileName;
            // The line's display name is the file name without folders. Backslashes are first
            // turned into the platform separator so that GetFileName also splits Windows-style
            // paths.
            ucMap.LineShow(fileName, System.IO.Path.GetFileName(fileName.Replace('\\', System.IO.Path.DirectorySeparatorChar)), latlng, true, false);

            // The car starts at the first valid node, turned to that node's heading.
            ucMap.NormalMarkerAdd(_trackMarkerID, MapMarkerType.GPSTrackCar,
                latlng[0].Lng, latlng[0].Lat, 40, 40, true,
                GetTrackReplayCarImg(double.Parse(latlng[0].Direction)), false,
                "", fileName, true, false, true);
        }

        internal void ShowSidelineOnMap(String sidelineID, String sidelineName, List<GPSInfo> latlng, bool originalGPSData)
        {
            this.ucMap.SideLineShow(sidelineID, sidelineName, latlng, originalGPSData, false);
        }

        /// <summary>
        /// Runs the base language handling, then reloads the GPS label table.
        /// CreateGpsTrackNodeInfo reads that table each time an info window opens.
        /// </summary>
        protected override void Lang_Changing(object sender, EventArgs arg)
        {
            base.Lang_Changing(sender, arg);

            _dictGPSInfoStr = LangMng.GetStringResurce("GPSInfoItems");
        }

        private void ClientCtrl_Load(object sender, EventArgs e)
        {
            // Fills the GPS label table for the first time; later language changes refill it.
            this.Lang_Changing(null, null);
        }

        internal void Exit()
        {
            // The type is stored as its enum name, which LoadMap and ucMap_OnMapLoaded parse back
            // with Enum.Parse.
            Common.SysConfig.ConfigMng.FunConfig.ModuleReplay.MapType = ucMap.MapType.ToString();
            // Only the zoom of the map type now shown is saved; the other types keep their stored
            // zoom.
            switch (ucMap.MapType)
            {
                case MapType.Google:
                    Common.SysConfig.ConfigMng.FunConfig.ModuleReplay.ZoomGMap = ucMap.MapGetZoom();
                    break;
                case MapType.BaiDu:
                    Common.SysConfig.ConfigMng.FunConfig.ModuleReplay.ZoomBDMap = ucMap.MapGetZoom();
                    break;
                case MapType.ESRI:
                case MapType.TeltaTro:
                    Common.SysConfig.ConfigMng.FunConfig.ModuleReplay.ZoomTeltaTro = ucMap.MapGetZoom();
                    break;
            }
            // Both start at 0; MapGetCenter fills them through ref before they are saved as the
            // next start centre.
            double lng = 0;
            double lat = 0;
            ucMap.MapGetCenter(ref lng, ref lat);
            Common.SysConfig.ConfigMng.FunConfig.ModuleReplay.Lng = lng;
            Common.SysConfig.ConfigMng.FunConfig.ModuleReplay.Lat = lat;
        }
    }
}
