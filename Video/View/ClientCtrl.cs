/*
 * The control builds a horizontal split: the player grid and a map panel sit on top, and the
 * toolbar sits below. On construction it loads the map using the type, zoom and centre stored in
 * ConfigMng.FunConfig.ModuleVideo and wires the toolbar's events. Exit writes those same settings
 * back from the live map, so each map session starts where the previous one stopped. The toolbar's
 * capture and record events become runtime-info commands that are sent to the VideoEntry passed to
 * the constructor. Most other members forward to ucMap or playerContainer1. The map forwarders
 * rely on the constructor having already run LoadMap.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Common;
using Common.Data;
using Common.Localizable;
using Common.SysConfig;
using DevComponents.DotNetBar;
using EMap;
using GpsTrackAnalyser;
using ConfigMng = Common.SysConfig.ConfigMng;
using MapType = EMap.MapType;

#endregion

namespace Video.View
{
    /// <summary>
    /// Hosts the player grid, its toolbar and, when the map feature is on, a map panel on the right
    /// that the splitter can collapse.
    /// </summary>
    public class ClientCtrl : UserControl
    {

        #region private vars

        private IContainer components;
        private ToolBar toolBar;
        private PlayerContainer playerContainer1;
        private TableLayoutPanel tableLayoutPanel1;
        private SplitContainer splitContainer;
        private Panel pnlMap;
        private Panel pnlVideo;
        private ExpandableSplitter exSplitter;
        /// <summary>
        /// Set once in the constructor. It receives the runtime-info commands built after a picture
        /// capture or a recording start.
        /// </summary>
        private VideoEntry _videoEntry;
        /// <summary>
        /// Created by LoadMap, which the constructor always calls, so the map forwarders below
        /// never see it unset once the control exists.
        /// </summary>
        private UCEMap ucMap;
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region ctor

        /// <summary>
        /// The widths add up across the top panel: pnlMap takes 200, exSplitter takes 4 and
        /// pnlVideo fills the remaining 781 - 200 - 4 = 577. Vertically, SplitterDistance 458 plus
        /// SplitterWidth 2 leaves 490 - 460 = 30 for the toolbar panel. Because Panel2 is fixed and
        /// the splitter cannot move, that height stays the same when the control is resized.
        /// tableLayoutPanel1 is added but never shown.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.pnlVideo = new System.Windows.Forms.Panel();
            this.playerContainer1 = new Video.View.PlayerContainer();
            this.exSplitter = new DevComponents.DotNetBar.ExpandableSplitter();
            this.pnlMap = new System.Windows.Forms.Panel();
            this.toolBar = new Video.View.ToolBar();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.pnlVideo.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Location = new System.Drawing.Point(190, 507);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(781, 280);
            this.tableLayoutPanel1.TabIndex = 2;
            this.tableLayoutPanel1.Visible = false;
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.splitContainer.IsSplitterFixed = true;
            this.splitContainer.Location = new System.Drawing.Point(0, 0);
            this.splitContainer.Margin = new System.Windows.Forms.Padding(0);
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.pnlVideo);
            this.splitContainer.Panel1.Controls.Add(this.exSplitter);
            this.splitContainer.Panel1.Controls.Add(this.pnlMap);
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.toolBar);
            this.splitContainer.Panel2.Margin = new System.Windows.Forms.Padding(3);
            this.splitContainer.Panel2MinSize = 30;
            this.splitContainer.Size = new System.Drawing.Size(781, 490);
            this.splitContainer.SplitterDistance = 458;
            this.splitContainer.SplitterWidth = 2;
            this.splitContainer.TabIndex = 3;
            // 
            // pnlVideo
            // 
            this.pnlVideo.Controls.Add(this.playerContainer1);
            this.pnlVideo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlVideo.Location = new System.Drawing.Point(0, 0);
            this.pnlVideo.Name = "pnlVideo";
            this.pnlVideo.Size = new System.Drawing.Size(577, 458);
            this.pnlVideo.TabIndex = 4;
            this.pnlVideo.SizeChanged += new System.EventHandler(this.pnlVideo_SizeChanged);
            // 
            // playerContainer1
            // 
            this.playerContainer1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(87)))), ((int)(((byte)(109)))));
            this.playerContainer1.CurPlayerCount = 4;
            this.playerContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.playerContainer1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.playerContainer1.Location = new System.Drawing.Point(0, 0);
            this.playerContainer1.Margin = new System.Windows.Forms.Padding(0);
            this.playerContainer1.Name = "playerContainer1";
            this.playerContainer1.PlayerLayoutMode = Video.View.PlayerLayoutStyle.Mode_MultileLine;
            this.playerContainer1.PlayerMaxSize = false;
            this.playerContainer1.Size = new System.Drawing.Size(577, 458);
            this.playerContainer1.TabIndex = 1;
            // 
            // exSplitter
            // 
            this.exSplitter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(132)))), ((int)(((byte)(130)))), ((int)(((byte)(132)))));
            this.exSplitter.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.exSplitter.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.exSplitter.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.exSplitter.Dock = System.Windows.Forms.DockStyle.Right;
            this.exSplitter.ExpandableControl = this.pnlMap;
            this.exSplitter.ExpandFillColor = System.Drawing.Color.Gray;
            this.exSplitter.ExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.exSplitter.ExpandLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.exSplitter.ExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.exSplitter.GripDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(87)))), ((int)(((byte)(109)))));
            this.exSplitter.GripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.exSplitter.GripLightColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(87)))), ((int)(((byte)(109)))));
            this.exSplitter.GripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.exSplitter.HotBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(151)))), ((int)(((byte)(61)))));
            this.exSplitter.HotBackColor2 = System.Drawing.Color.Blue;
            this.exSplitter.HotBackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.exSplitter.HotBackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemHotBackground;
            this.exSplitter.HotExpandFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
            this.exSplitter.HotExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarPopupBackground;
            this.exSplitter.HotExpandLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.exSplitter.HotExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.exSplitter.HotGripDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
            this.exSplitter.HotGripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarPopupBackground;
            this.exSplitter.HotGripLightColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.exSplitter.HotGripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.exSplitter.Location = new System.Drawing.Point(577, 0);
            this.exSplitter.Name = "exSplitter";
            this.exSplitter.Size = new System.Drawing.Size(4, 458);
            this.exSplitter.Style = DevComponents.DotNetBar.eSplitterStyle.Mozilla;
            this.exSplitter.TabIndex = 3;
            this.exSplitter.TabStop = false;
            // 
            // pnlMap
            // 
            this.pnlMap.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlMap.Location = new System.Drawing.Point(581, 0);
            this.pnlMap.Name = "pnlMap";
            this.pnlMap.Size = new System.Drawing.Size(200, 458);
            this.pnlMap.TabIndex = 4;
            // 
            // toolBar
            // 
            this.toolBar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(66)))), ((int)(((byte)(102)))));
            this.toolBar.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.toolBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolBar.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolBar.Location = new System.Drawing.Point(0, 0);
            this.toolBar.Margin = new System.Windows.Forms.Padding(0);
            this.toolBar.Name = "toolBar";
            this.toolBar.Size = new System.Drawing.Size(781, 30);
            this.toolBar.TabIndex = 0;
            // 
            // ClientCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(87)))), ((int)(((byte)(109)))));
            this.Controls.Add(this.splitContainer);
            this.Controls.Add(this.tableLayoutPanel1);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "ClientCtrl";
            this.Size = new System.Drawing.Size(781, 490);
            this.Load += new System.EventHandler(this.ClientCtrl_Load);
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.ResumeLayout(false);
            this.pnlVideo.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// 构造函数 
        /// </summary>
        public ClientCtrl(VideoEntry videoEntry)
        {
            // LoadMap fills pnlMap, so it has to run after InitializeComponent has created the
            // panel.
            InitializeComponent();
            LoadMap();
            toolBar.Name = "ToolBar";   //这里必须要给一个值 
            this.Size = new Size(1, 1); //给一个很小的值,让右键菜单能够正常显示 
            playerContainer1.SetPlayContainerParent();
            // Gives the toolbar the grid its buttons act on.
            toolBar.plrContainer = playerContainer1;
            // Replaces the designer's count of 4 with the configured window count before the grid
            // is divided in ClientCtrl_Load.
            playerContainer1.CurPlayerCount = (int)ConfigMng.FunConfig.ModuleVideo.VideoWinCount;

            _videoEntry = videoEntry;
            // These handlers are attached after _videoEntry is set, because the capture and record
            // handlers use it.
            toolBar.MaximizePlayerContainer += toolBar1_MaximizePlayerContainer;
            toolBar.AfterStartRecord += toolBar1_AfterStartRecord;
            toolBar.AfterCapturePic += toolBar1_AfterCapturePic;
            // The toggle only opens the map while the splitter is visible. For example, a visible
            // and expanded splitter collapses, and a visible and collapsed one expands. When the
            // map feature is off, the splitter is hidden and the click always sets Expanded to
            // false.
            toolBar.OnGpsMapHideBtnClick += (s, e) => exSplitter.Expanded = exSplitter.Visible && !exSplitter.Expanded;

            // The map control is still created by LoadMap; with the map feature off it is only
            // hidden along with its splitter.
            if (!AppConfig.ConfigMng.FunConfig.Map)
            {
                exSplitter.Expanded = false;
                exSplitter.Visible = false;
                pnlMap.Visible = false;
            }
        }

        /// <summary>
        /// 加载地图
        /// </summary>
        private void LoadMap()
        {
            // Clearing first keeps a single map control in the panel when the map is loaded again.
            pnlMap.Controls.Clear();
            // The handlers are attached before ucMap.LoadMap is called at the end of this method,
            // so they are in place for any events the map raises from then on.
            ucMap = new UCEMap();
            ucMap.OnMapLoaded += ucMap_OnMapLoaded;
            ucMap.MapOpenVideo += ucMap_MapOpenVideo;
            ucMap.MarkerClick += ucMap_MarkerClick;
            ucMap.Dock = System.Windows.Forms.DockStyle.Fill;
            pnlMap.Controls.Add(ucMap);

            // Enum.Parse is case-sensitive and throws when the stored MapType is not a MapType
            // name. Exit writes MapType.ToString(), so a value saved there always parses back.
            MapType mapType = ((MapType)Enum.Parse(typeof(MapType), ConfigMng.FunConfig.ModuleVideo.MapType));
            // Zoom 1 is used for MapType.None and for any type without its own zoom field.
            int zoom = 1;
            // TeltaTro and ESRI share one stored zoom. For example, ESRI with ZoomTeltaTro set to
            // 12 loads at zoom 12, and so does TeltaTro.
            switch (mapType)
            {
                case MapType.Google:
                    zoom = ConfigMng.FunConfig.ModuleVideo.ZoomGMap;
                    break;
                case MapType.BaiDu:
                    zoom = ConfigMng.FunConfig.ModuleVideo.ZoomBDMap;
                    break;
                case MapType.TeltaTro:
                case MapType.ESRI:
                    zoom = ConfigMng.FunConfig.ModuleVideo.ZoomTeltaTro;
                    break;
                case MapType.Current:
                default:
                    break;
            }
            // Zoom and centre are applied again in ucMap_OnMapLoaded. This switch, the one there
            // and the one in Exit must map each map type to the same config field.
            ucMap.LoadMap(mapType, ConfigMng.FunConfig.ModuleVideo.Lng, ConfigMng.FunConfig.ModuleVideo.Lat, zoom);
        }

        /// <summary>
        /// Marker clicks from the map are received and ignored.
        /// </summary>
        private void ucMap_MarkerClick(string markerID, string markerType, string lng, string lat)
        {
        }

        private void ucMap_MapOpenVideo(string devID, string chID)
        {
            // DictAllDev throws KeyNotFoundException when devID is unknown, and int.Parse throws
            // FormatException when chID is not a number. The map must therefore send only IDs of
            // loaded devices and numeric channels. Every online channel node with that number is
            // played, not just the first.
            Device dev = DeviceManage.DictAllDev[devID];

            // foreach casts each online node to ChannelTreeNode, so a node of another type throws
            // InvalidCastException. chID is parsed again for every node.
            foreach (ChannelTreeNode n in dev.TreeNodeOnline.Nodes)
            {
                if (n.nChannelID == int.Parse(chID))
                {
                    playerContainer1.Play(n);
                }
            }
        }

        /// <summary>
        /// Zoom and centre are read from config again here, not taken from the values passed to
        /// ucMap.LoadMap, so any config change between those two points takes effect.
        /// </summary>
        void ucMap_OnMapLoaded(object sender, EventArgs e)
        {
            MapType mapType = ((MapType)Enum.Parse(typeof(MapType), ConfigMng.FunConfig.ModuleVideo.MapType));
            int zoom = 1;
            switch (mapType)
            {
                case MapType.Google:
                    zoom = ConfigMng.FunConfig.ModuleVideo.ZoomGMap;
                    break;
                case MapType.BaiDu:
                    zoom = ConfigMng.FunConfig.ModuleVideo.ZoomBDMap;
                    break;
                case MapType.TeltaTro:
                case MapType.ESRI:
                    zoom = ConfigMng.FunConfig.ModuleVideo.ZoomTeltaTro;
                    break;
                case MapType.Current:
                default:
                    break;
            }
            ucMap.MapSetZoom(zoom);
            ucMap.MapSetCenter(ConfigMng.FunConfig.ModuleVideo.Lng, ConfigMng.FunConfig.ModuleVideo.Lat);

            // User markers are shown only once the map reports that it has loaded.
            ucMap.ShowAllUserMarkers();
        }

        /// <summary>
        /// Builds an APPLICATION_ADD_RUNTIME_INFO command whose text is the localized success tip
        /// followed by the file name. For example, a tip "X " and the file "p.jpg" give "X p.jpg".
        /// </summary>
        void toolBar1_AfterCapturePic(object sender, EventArgs e)
        {
            // The toolbar passes the picture file name as sender; a null or empty name reports
            // nothing.
            string picName = (string)sender;
            if (!string.IsNullOrEmpty(picName))
            {
                CmdEventArgs cmd = new CmdEventArgs();
                cmd.cmdType = CmdType.APPLICATION_ADD_RUNTIME_INFO;
                // Without the localized prefix the tip is the bare file name.
                if (LangMng.DictStrTableMsg.ContainsKey("infoCaptureSuccessTip"))
                {
                    cmd.cmdData = LangMng.DictStrTableMsg["infoCaptureSuccessTip"] + picName;
                }
                else
                {
                    cmd.cmdData = picName;
                }
                // The command is only handed to the video entry; this handler does not look at
                // what happens to it next.
                _videoEntry.Request(cmd);
            }
        }

        /// <summary>
        /// Same pattern as the capture handler, but it uses the "infoRecordSuccessTip" key.
        /// </summary>
        void toolBar1_AfterStartRecord(object sender, EventArgs e)
        {
            // The toolbar passes the recording file name as sender; a null or empty name reports
            // nothing.
            string recName = (string)sender;
            if (!string.IsNullOrEmpty(recName))
            {
                CmdEventArgs cmd = new CmdEventArgs();
                cmd.cmdType = CmdType.APPLICATION_ADD_RUNTIME_INFO;
                // Without the localized prefix the tip is the bare file name.
                if (LangMng.DictStrTableMsg.ContainsKey("infoRecordSuccessTip"))
                {
                    cmd.cmdData = LangMng.DictStrTableMsg["infoRecordSuccessTip"] + recName;
                }
                else
                {  
                    cmd.cmdData = recName;
                }
                _videoEntry.Request(cmd);
            }
        }

        void toolBar1_MaximizePlayerContainer(object sender, EventArgs e)
        {
            playerContainer1.Maximize();
        }

        /// <summary>
        /// 获取视频播放容器 
        /// </summary>
        public PlayerContainer plrContainer { get { return playerContainer1; } }

        /// <summary>
        /// 获取视频播放容器的工具条 
        /// </summary>
        public ToolBar ToolBar { get { return toolBar; } }

        /// <summary>
        /// 设置录制按钮的状态 
        /// </summary>
        /// <param name="bStart">是否正在录制</param> 
        internal void SetRecordBtnState(bool bStart)
        {
            // The state is kept only by the toolbar; this control just forwards it.
            toolBar.SetRecordBtnState(bStart);
        }

        internal void SetSoundBtnState(bool bOpen)
        {
            toolBar.SetSoundBtnState(bOpen);
        }
        #endregion

        #region event response

        /// <summary>
        /// Runs after the constructor has replaced CurPlayerCount with the configured window count,
        /// so the grid is divided into that many windows.
        /// </summary>
        private void ClientCtrl_Load(object sender, EventArgs e)
        {
            playerContainer1.DivWindow(true);
        }

        /// <summary>
        /// Passes the failure text and colour to the grid, which shows them for the player
        /// identified by playHandle.
        /// </summary>
        internal void VideoRequstFaildHandle(int playHandle, string msg, Color clr)
        {
            playerContainer1.ShowVideoRequstFaildInfo(playHandle, msg, clr);
        }

        /// <summary>
        /// The map device methods below forward straight to ucMap with their arguments unchanged.
        /// </summary>
        public void RemoveDevFromMap(string devID)
        {
            ucMap.DevRemove(devID);
        }

        public void AddDevToMap(Device dev)
        {
            ucMap.DevAdd(dev);
        }

        internal void ClearVehicleFromMap()
        {
            ucMap.DevClear();
        }

        internal bool InMapDevList(string devID)
        {
            return ucMap.DevContain(devID);
        }

        private void GpsMap_OnMarkerClicked(object sender, EventArgs e)
        {
            if (e != null)
            {
                CmdEventArgs ea = new CmdEventArgs();
                ea.cmdData = e;
                ea.cmdType = CmdType.MAP_SHOW_REPLAY_TOOLTIP;
                Control c = sender as Control;
                ea.cmdDataEx = Control.MousePosition;
                ea.cmdDataReserve = c;
            }
        }

        /// <summary>
        /// Returns the map control's text for the position given as longitude and latitude strings.
        /// </summary>
        internal string GetPlacesInfo(string devID, string lng, string lat)
        {
            return ucMap.GetPositionInfo(devID, lng, lat);
        }

        /// <summary>
        /// Wired in InitializeComponent. Collapsing or expanding the map resizes pnlVideo, and this
        /// handler then makes the grid lay out its players again.
        /// </summary>
        private void pnlVideo_SizeChanged(object sender, EventArgs e)
        {
            playerContainer1.OnSizeChanged();
        }


        /// <summary>
        /// The two line methods differ only in calling LineShow or SideLineShow. Each passes the
        /// caller's originalGPSData through and always passes false as the last argument.
        /// </summary>
        internal void ShowLineOnMap(string lineID, string lineName, List<GPSInfo> latlng, bool originalGPSData)
        {
            ucMap.LineShow(lineID, lineName, latlng, originalGPSData, false);
            return;
        }

        internal void ShowSidelineOnMap(string lineID, string lineName, List<GPSInfo> latlng, bool originalGPSData)
        {
            ucMap.SideLineShow(lineID, lineName, latlng, originalGPSData, false);
            return;
        }

        /// <summary>
        /// GPS轨迹数据分析
        /// </summary>
        /// <param name="fileName"></param>
        internal void GPSTrackAnalyse(string fileName)
        {
            // Reads a track file with GpsTrack, converts each node that has a valid position to a
            // GPSInfo, and draws the result as one line that is marked as original GPS data.
            List<GPSInfo> Latlngs = new List<GPSInfo>();
            GpsTrack gpsTrack = new GpsTrack();
            if (gpsTrack.Init(fileName))
            {
                GPSInfo g = null;
                for (int i = 0; i < gpsTrack.Nodes.Count; i++)
                {
                    // Nodes without a valid position are dropped, and ID keeps the node's index in
                    // the track, so IDs can have gaps. With nodes 0 and 2 valid and node 1 not,
                    // the IDs are "0" and "2".
                    if (gpsTrack.Nodes[i].LatLngValid)
                    {
                        // Every point gets CarWinker 0 and is labelled km/h. The remaining fields
                        // are copied from the node's status, base and extended info.
                        g = new GPSInfo();
                        g.AccStatus = (int)gpsTrack.Nodes[i].Node.Status.KeyValid;
                        g.Brake = (int)gpsTrack.Nodes[i].Node.Status.BrakeValid;
                        g.CarWinker = 0;
                        g.Direction = gpsTrack.Nodes[i].Node.BaseInfo.Direction.ToString();
                        g.Lat = gpsTrack.Nodes[i].Node.BaseInfo.Lat.ToString();
                        g.Lng = gpsTrack.Nodes[i].Node.BaseInfo.Lng.ToString();
                        g.SatelliteNum = (int)gpsTrack.Nodes[i].Node.ExternInfo.PlanetNum;
                        g.Speed = (int)gpsTrack.Nodes[i].Node.BaseInfo.Speed;
                        g.SpeedUnit = VelUnit.KMH;
                        g.Temperature = gpsTrack.Nodes[i].Node.ExternInfo.Temperature;
                        g.Time = gpsTrack.Nodes[i].Node.Time;
                        g.ID = i.ToString();
                        Latlngs.Add(g);
                    }
                }
            } 

            // An Init failure and a file with no valid positions both leave the list empty and end
            // here.
            if (Latlngs == null || Latlngs.Count < 1)
            {
                // If the localized message is missing, the built-in text is shown instead, and no
                // line is drawn.
                MsgBox.Error(LangMng.DictStrTableMsg.ContainsKey("errorLineFileLoadFaild") ? LangMng.DictStrTableMsg["errorLineFileLoadFaild"] : "加载线路（围界）失败！不是完整的线路（围界）或文件已损坏。");
                return;
            } 

            // The full path is the line ID, so loading the same file again reuses that ID; the
            // file name alone is the display name.
            ucMap.LineShow(fileName, Path.GetFileName(fileName), Latlngs, true, false);
        }

        /// <summary>
        /// Turns flashing on or off for the device's marker on the map.
        /// </summary>
        internal void Flash(string devID, bool bFlash)
        {
            ucMap.DevFlash(devID, bFlash);
        }

        /// <summary>
        /// The values are written into ConfigMng.FunConfig.ModuleVideo, which LoadMap and
        /// ucMap_OnMapLoaded read the next time the control is constructed. Calling Exit before
        /// that point is what carries the map state over.
        /// </summary>
        internal void Exit()
        {
            // 保存地图类型和默认地图显示级别

            ConfigMng.FunConfig.ModuleVideo.MapType = ucMap.MapType.ToString();
            // Only the zoom of the map type in use is written; the saved zooms of the other types
            // keep their earlier values.
            switch (ucMap.MapType)
            {
                case MapType.Google:
                    ConfigMng.FunConfig.ModuleVideo.ZoomGMap = ucMap.MapGetZoom();
                    break;
                case MapType.BaiDu:
                    ConfigMng.FunConfig.ModuleVideo.ZoomBDMap = ucMap.MapGetZoom();
                    break;
                case MapType.TeltaTro:
                case MapType.ESRI:
                    ConfigMng.FunConfig.ModuleVideo.ZoomTeltaTro = ucMap.MapGetZoom();
                    break;
                case MapType.Current:
                default:
                    break;
            }
            // The centre is saved for every map type, including None.
            double lng = 0, lat = 0;
            // MapGetCenter fills both values through ref. They start at 0, 0 before the call.
            ucMap.MapGetCenter(ref lng, ref lat);
            ConfigMng.FunConfig.ModuleVideo.Lng = lng;
            ConfigMng.FunConfig.ModuleVideo.Lat = lat;
        }

        #endregion
    }
}
