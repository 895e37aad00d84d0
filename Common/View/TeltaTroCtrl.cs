namespace Common.View {
	using Common.Data;
	using Common.Localizable;
	using Common.SysConfig;
	using Communicate;
	using GMapPosRedress;
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Diagnostics;
	using System.Drawing;
	using System.IO;
	using System.Windows.Forms;

	public class TeltaTroCtrl : VMS_Ctrl, IGpsMap {
		private const string cnsGPSLayerName = "MVS_GPSDataLayer";
		private const string cnsNormalCarPicName = "Normal.BMP";
		private const string cnsAlarmCarPicName = "AlarmCar.BMP";
		private const string cnsOfflineCarPicName = "CAR1-32.BMP";
		/// <summary>
		/// Low-speed shares the alarm bitmap. Flash compares bitmap names, so it treats the two
		/// states alike.
		/// </summary>
		private const string cnsLowspeedCarPicName = "AlarmCar.BMP";

		/// <summary>
		/// DrawLine builds an open route. DrawLange builds an area that a double-click closes back
		/// to its first point.
		/// </summary>
		private enum Operations : byte {
			DrawLine,
			DrawLange,
			None
		}

		#region 控件变量声明

		private IContainer components;
		private SplitContainer splitContainerMap;
		private DevComponents.DotNetBar.ButtonX btnMove;
		private DevComponents.DotNetBar.ButtonX btnZoomOut;
		private DevComponents.DotNetBar.ButtonX btnZoomIn;
		private AxMapXLib.AxMap axMap1;
		private Timer timerFlash;
		private DevComponents.DotNetBar.Controls.Slider sliderZoom;
		private ContextMenuStrip cMenu;
		private ToolStripMenuItem menuiSetHostCar;
		private ToolStripMenuItem menuiCancelHostCar;
		private ToolStripMenuItem menuiZoomIn;
		private DevComponents.DotNetBar.ButtonX btnSelect;
		#endregion

		#region 组件设计器生成的代码

		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TeltaTroCtrl));
			this.splitContainerMap = new System.Windows.Forms.SplitContainer();
			this.axMap1 = new AxMapXLib.AxMap();
			this.btnSelect = new DevComponents.DotNetBar.ButtonX();
			this.sliderZoom = new DevComponents.DotNetBar.Controls.Slider();
			this.btnMove = new DevComponents.DotNetBar.ButtonX();
			this.btnZoomOut = new DevComponents.DotNetBar.ButtonX();
			this.btnZoomIn = new DevComponents.DotNetBar.ButtonX();
			this.cMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.menuiSetHostCar = new System.Windows.Forms.ToolStripMenuItem();
			this.menuiCancelHostCar = new System.Windows.Forms.ToolStripMenuItem();
			this.menuiZoomIn = new System.Windows.Forms.ToolStripMenuItem();
			this.timerFlash = new System.Windows.Forms.Timer(this.components);
			this.splitContainerMap.Panel1.SuspendLayout();
			this.splitContainerMap.Panel2.SuspendLayout();
			this.splitContainerMap.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.axMap1)).BeginInit();
			this.cMenu.SuspendLayout();
			this.SuspendLayout();
			// 
			// splitContainerMap
			// 
			this.splitContainerMap.BackColor = System.Drawing.Color.Transparent;
			this.splitContainerMap.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainerMap.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
			this.splitContainerMap.IsSplitterFixed = true;
			this.splitContainerMap.Location = new System.Drawing.Point(0, 0);
			this.splitContainerMap.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.splitContainerMap.Name = "splitContainerMap";
			this.splitContainerMap.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splitContainerMap.Panel1
			// 
			this.splitContainerMap.Panel1.Controls.Add(this.axMap1);
			// 
			// splitContainerMap.Panel2
			// 
			this.splitContainerMap.Panel2.BackColor = System.Drawing.Color.FromArgb(79, 87, 109);
			this.splitContainerMap.Panel2.Controls.Add(this.btnSelect);
			this.splitContainerMap.Panel2.Controls.Add(this.sliderZoom);
			this.splitContainerMap.Panel2.Controls.Add(this.btnMove);
			this.splitContainerMap.Panel2.Controls.Add(this.btnZoomOut);
			this.splitContainerMap.Panel2.Controls.Add(this.btnZoomIn);
			this.splitContainerMap.Size = new System.Drawing.Size(561, 396);
			this.splitContainerMap.SplitterDistance = 370;
			this.splitContainerMap.SplitterWidth = 1;
			this.splitContainerMap.TabIndex = 1;
			// 
			// axMap1
			// 
			this.axMap1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.axMap1.Enabled = true;
			this.axMap1.Location = new System.Drawing.Point(0, 0);
			this.axMap1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.axMap1.Name = "axMap1";
			this.axMap1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axMap1.OcxState")));
			this.axMap1.Size = new System.Drawing.Size(561, 370);
			this.axMap1.TabIndex = 1;
			this.axMap1.DblClick += new System.EventHandler(this.axMap1_DblClick);
			this.axMap1.MouseMoveEvent += new AxMapXLib.CMapXEvents_MouseMoveEventHandler(this.axMap1_MouseMoveEvent);
			this.axMap1.MouseDownEvent += new AxMapXLib.CMapXEvents_MouseDownEventHandler(this.axMap1_MouseDownEvent);
			// 
			// btnSelect
			// 
			this.btnSelect.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnSelect.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
			this.btnSelect.FocusCuesEnabled = false;
			this.btnSelect.ImageFixedSize = new System.Drawing.Size(22, 22);
			this.btnSelect.Location = new System.Drawing.Point(81, 1);
			this.btnSelect.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.btnSelect.Name = "btnSelect";
			this.btnSelect.Size = new System.Drawing.Size(22, 22);
			this.btnSelect.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.btnSelect.TabIndex = 2;
			this.btnSelect.Text = " ";
			this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
			// 
			// sliderZoom
			// 
			this.sliderZoom.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
				| System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.sliderZoom.BackgroundStyle.Class = "";
			this.sliderZoom.FocusCuesEnabled = false;
			this.sliderZoom.LabelWidth = 45;
			this.sliderZoom.Location = new System.Drawing.Point(108, 1);
			this.sliderZoom.Maximum = 24999;
			this.sliderZoom.Name = "sliderZoom";
			this.sliderZoom.Size = new System.Drawing.Size(450, 0);
			this.sliderZoom.Step = 50;
			this.sliderZoom.Style = DevComponents.DotNetBar.eDotNetBarStyle.Windows7;
			this.sliderZoom.TabIndex = 1;
			this.sliderZoom.Text = "10000";
			this.sliderZoom.TextColor = System.Drawing.Color.White;
			this.sliderZoom.Value = 1;
			this.sliderZoom.Visible = false;
			this.sliderZoom.ValueChanged += new System.EventHandler(this.sliderZoom_ValueChanged);
			// 
			// btnMove
			// 
			this.btnMove.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnMove.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
			this.btnMove.FocusCuesEnabled = false;
			this.btnMove.ImageFixedSize = new System.Drawing.Size(22, 22);
			this.btnMove.Location = new System.Drawing.Point(55, 1);
			this.btnMove.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.btnMove.Name = "btnMove";
			this.btnMove.Size = new System.Drawing.Size(22, 22);
			this.btnMove.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.btnMove.TabIndex = 0;
			this.btnMove.Text = " ";
			this.btnMove.Click += new System.EventHandler(this.btnMove_Click);
			// 
			// btnZoomOut
			// 
			this.btnZoomOut.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnZoomOut.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
			this.btnZoomOut.FocusCuesEnabled = false;
			this.btnZoomOut.ImageFixedSize = new System.Drawing.Size(22, 22);
			this.btnZoomOut.Location = new System.Drawing.Point(29, 1);
			this.btnZoomOut.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.btnZoomOut.Name = "btnZoomOut";
			this.btnZoomOut.Size = new System.Drawing.Size(22, 22);
			this.btnZoomOut.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.btnZoomOut.TabIndex = 0;
			this.btnZoomOut.Text = " ";
			this.btnZoomOut.Click += new System.EventHandler(this.btnZoomOut_Click);
			// 
			// btnZoomIn
			// 
			this.btnZoomIn.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnZoomIn.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
			this.btnZoomIn.FocusCuesEnabled = false;
			this.btnZoomIn.ImageFixedSize = new System.Drawing.Size(22, 22);
			this.btnZoomIn.Location = new System.Drawing.Point(3, 1);
			this.btnZoomIn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.btnZoomIn.Name = "btnZoomIn";
			this.btnZoomIn.Size = new System.Drawing.Size(22, 22);
			this.btnZoomIn.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.btnZoomIn.TabIndex = 0;
			this.btnZoomIn.Text = " ";
			this.btnZoomIn.Click += new System.EventHandler(this.btnZoomIn_Click);
			// 
			// cMenu
			// 
			this.cMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.menuiSetHostCar,
				this.menuiCancelHostCar,
				this.menuiZoomIn});
			this.cMenu.Name = "cMenu";
			this.cMenu.Size = new System.Drawing.Size(153, 92);
			this.cMenu.Opening += new System.ComponentModel.CancelEventHandler(this.cMenu_Opening);
			// 
			// menuiSetHostCar
			// 
			this.menuiSetHostCar.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.menuiSetHostCar.Name = "menuiSetHostCar";
			this.menuiSetHostCar.Size = new System.Drawing.Size(152, 22);
			this.menuiSetHostCar.Text = "设为主车辆";
			this.menuiSetHostCar.Click += new System.EventHandler(this.menuiSetHostCar_Click);
			// 
			// menuiCancelHostCar
			// 
			this.menuiCancelHostCar.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.menuiCancelHostCar.Name = "menuiCancelHostCar";
			this.menuiCancelHostCar.Size = new System.Drawing.Size(152, 22);
			this.menuiCancelHostCar.Text = "取消主车辆";
			this.menuiCancelHostCar.Click += new System.EventHandler(this.menuiCancelHostCar_Click);
			// 
			// menuiZoomIn
			// 
			this.menuiZoomIn.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.menuiZoomIn.Name = "menuiZoomIn";
			this.menuiZoomIn.Size = new System.Drawing.Size(152, 22);
			this.menuiZoomIn.Text = "放大";
			this.menuiZoomIn.Click += new System.EventHandler(this.menuiZoomIn_Click);
			// 
			// timerFlash
			// 
			this.timerFlash.Interval = 1000;
			this.timerFlash.Tick += new System.EventHandler(this.timerFlash_Tick);
			// 
			// TeltaTroCtrl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Transparent;
			this.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.Controls.Add(this.splitContainerMap);
			this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.Name = "TeltaTroCtrl";
			this.Size = new System.Drawing.Size(561, 396);
			this.Load += new System.EventHandler(this.TeltaTroCtrl_Load);
			this.splitContainerMap.Panel1.ResumeLayout(false);
			this.splitContainerMap.Panel2.ResumeLayout(false);
			this.splitContainerMap.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.axMap1)).EndInit();
			this.cMenu.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		#region 类内变量声明

		private MapXLib.Layer _gpsLayer;
		private MapXCfg _mapCfg;
		private Dictionary<string/*设备ID trackid*/, MapXVehicle> _dictDevsOnMap;

		private bool _bIsInit;
		private double _dbCenterX;
		private double _dbCenterY;
		private double _dbZoomLevel;
		private bool _RectifyChanged;
		private LinesOnMap _linesOnMap;
		//地图某点闪烁
		private List<string> _listFlashVehicle = new List<string>();
		private string _devIDClicked = string.Empty;//右键菜单点击时使用

		private string _hostDevID = string.Empty;//主车辆

		/// <summary>
		/// Routes and areas drawn or shown, keyed by ID. In each list the first point holds the
		/// start pin's feature ID, and each later point holds the segment from its predecessor.
		/// </summary>
		private Dictionary<string, List<MapXTrackPoint>> _lineLange = new Dictionary<string, List<MapXTrackPoint>>();
		private string _curLineID = string.Empty;
		private string _curLangeID = string.Empty;
		private Operations _curOperation = Operations.None;
		private EventHandler OnLineSaveEvent;

		private EventHandler OnSidelineSaveEvent;

		public event EventHandler OnLineSave {
			add {
				// Subscribes without a lock. If another thread changed the field between the read
				// and CompareExchange, the loop tries again with the new value.
				EventHandler preHandler = OnLineSaveEvent, curHandler;
				do {
					curHandler = preHandler;
					EventHandler newHandler = (EventHandler)Delegate.Combine(curHandler, value);
					preHandler = System.Threading.Interlocked.CompareExchange(ref OnLineSaveEvent, newHandler, curHandler);
				}
				while (preHandler != curHandler);
			}
			remove {
				EventHandler preHandler = OnLineSaveEvent, curHandler;
				do {
					curHandler = preHandler;
					EventHandler newHandler = (EventHandler)Delegate.Remove(curHandler, value);
					preHandler = System.Threading.Interlocked.CompareExchange(ref OnLineSaveEvent, newHandler, curHandler);
				}
				while (preHandler != curHandler);
			}
		}
		public event EventHandler OnSidelineSave {
			add {
				EventHandler preHandler = OnSidelineSaveEvent, curHandler;
				do {
					curHandler = preHandler;
					EventHandler newHandler = (EventHandler)Delegate.Combine(curHandler, value);
					preHandler = System.Threading.Interlocked.CompareExchange(ref OnSidelineSaveEvent, newHandler, curHandler);
				}
				while (preHandler != curHandler);
			}
			remove {
				EventHandler preHandler = OnSidelineSaveEvent, curHandler;
				do {
					curHandler = preHandler;
					EventHandler newHandler = (EventHandler)Delegate.Remove(curHandler, value);
					preHandler = System.Threading.Interlocked.CompareExchange(ref OnSidelineSaveEvent, newHandler, curHandler);
				}
				while (preHandler != curHandler);
			}
		}
		private EMap.MarkerClickEventHandle OnNormalMarkerClickEvent;

		public event EMap.MarkerClickEventHandle OnNormalMarkerClick {
			add {
				EMap.MarkerClickEventHandle preHandler = OnNormalMarkerClickEvent, curHandler;
				do {
					curHandler = preHandler;
					EMap.MarkerClickEventHandle newHandler = (EMap.MarkerClickEventHandle)Delegate.Combine(curHandler, value);
					preHandler = System.Threading.Interlocked.CompareExchange(ref OnNormalMarkerClickEvent, newHandler, curHandler);
				}
				while (preHandler != curHandler);
			}
			remove {
				EMap.MarkerClickEventHandle preHandler = OnNormalMarkerClickEvent, curHandler;
				do {
					curHandler = preHandler;
					EMap.MarkerClickEventHandle newHandler = (EMap.MarkerClickEventHandle)Delegate.Remove(curHandler, value);
					preHandler = System.Threading.Interlocked.CompareExchange(ref OnNormalMarkerClickEvent, newHandler, curHandler);
				}
				while (preHandler != curHandler);
			}
		}



		/// <summary>
		/// 判断线路是否发生改变（而不是界面显示状态有改变）
		/// </summary>
		public bool RectifyChanged {
			get { return _RectifyChanged; }
		}

		public bool bIsInit {
			get { return _bIsInit; }
			set { _bIsInit = value; }

		}
		#endregion

		public TeltaTroCtrl() {
			InitializeComponent();

			_linesOnMap = new LinesOnMap();

			axMap1.ToolUsed += new AxMapXLib.CMapXEvents_ToolUsedEventHandler(axMap1_ToolUsed);

			_dictDevsOnMap = new Dictionary<string, MapXVehicle>();

			//设置MapX的默认坐标系统
			axMap1.MapUnit = MapXLib.MapUnitConstants.miUnitMeter;
			//按钮显示图标
			LoadButtonIcon();
			// The control starts with the pan tool selected.
			btnMove_Click(null, null);
		}

		private void LoadButtonIcon() {
			try {
				// Paths are relative to the current directory. The first missing image stops
				// loading, so the buttons after it get no icon.
				btnMove.Image = Image.FromFile("Resources\\Images\\pan_1.gif");
				btnZoomIn.Image = Image.FromFile("Resources\\Images\\zoomin_1.gif");
				btnZoomOut.Image = Image.FromFile("Resources\\Images\\zoomout_1.gif");
				btnSelect.Image = Image.FromFile("Resources\\Images\\select_rect_1.gif");
			}
			catch (Exception) { }
		}
		public string HostDevID {
			get {
				return _hostDevID;
			}
		}
		//设置地图模式MAP_MODE
		private eMapMode _mapMode;
		public eMapMode MapMode {
			get { return _mapMode; }
			set { _mapMode = value; }
		}
		#region MapX操作及事件响应



		/// <summary>
		/// The host ring's radius depends on the screen scale, so after a zoom the ring is rebuilt
		/// at the vehicle's last GPS position. CancelHostCar clears _hostDevID, so the ID is saved
		/// first and put back afterwards.
		/// </summary>
		private void axMap1_ToolUsed(object sender, AxMapXLib.CMapXEvents_ToolUsedEvent e) {
			if (e.toolNum == (int)MapXLib.ToolConstants.miZoomInTool ||
				e.toolNum == (int)MapXLib.ToolConstants.miZoomOutTool) {
				if (!(_hostDevID == string.Empty) && hostCarMarker != null)
					try {
						string id = _hostDevID;
						double x1 = double.Parse(DeviceManage.DictAllDev[id].GPSInfo.Lng);
						double y1 = double.Parse(DeviceManage.DictAllDev[id].GPSInfo.Lat);
						CancelHostCar();
						SetHostCar(x1, y1, false);
						_hostDevID = id;
					} catch {
					}
			}
		}


		//由地图要素ID获取其对象
		private MapXVehicle GetVehicle(int nFeatureID) {
			// The first match wins; null when no vehicle has this feature ID.
			MapXVehicle v = null;
			foreach (MapXVehicle vv in _dictDevsOnMap.Values) {
				if (vv.nFeatureID == nFeatureID) {
					v = vv;
					break;
				}
			}
			return v;
		}

		//设置地图窗口的显示坐标
		private void SetZoomInfo(double dbCX, double dbCY, double dbZoom) {
			// A zoom of zero or below leaves both the map and the stored view unchanged.
			if (dbZoom <= 0) return;
			_dbCenterX = dbCX;
			_dbCenterY = dbCY;
			_dbZoomLevel = dbZoom;
			axMap1.CenterX = dbCX;
			axMap1.CenterY = dbCY;
			axMap1.Zoom = dbZoom;
		}
		#endregion

		#region 管理地图图元对象

		protected override void Lang_Changing(object sender, EventArgs arg) {
			base.Lang_Changing(sender, arg);
			for (int i = 0; i < cMenu.Items.Count; i++) {
				// Menu items whose Name is in DictStrForLang get the translated text; the others
				// keep their designer text.
				if (DictStrForLang.ContainsKey(cMenu.Items[i].Name)) {
					cMenu.Items[i].Text = DictStrForLang[cMenu.Items[i].Name];
				}
			}

		}

		//创建定位数据图层
		private void CreateGPSLayer() {
			try {
				MapXLib.CoordSys cs = new MapXLib.CoordSysClass();
				// CreateLayer uses the map's NumericCoordSys, so a geoset must be loaded first.
				// _mapCfg must already be set through SetWorkParam, since the label settings below
				// read it.
				_gpsLayer = axMap1.Layers.CreateLayer(cnsGPSLayerName, "", -1, 128, axMap1.NumericCoordSys);
			}
			catch (System.Exception ex) {
				throw ex;
			}

			_gpsLayer.ZoomLayer = false;
			_gpsLayer.Editable = false;
			_gpsLayer.AutoLabel = true;

			//设置GPS图层的标签属性
			MapXLib.LabelProperties lp = _gpsLayer.LabelProperties;
			_gpsLayer.DrawLabelsAfter = false;
			lp.Overlap = true;
			lp.Position = (short)MapXLib.PositionConstants.miPositionBC;
			lp.Offset = (short)_mapCfg.LabelOffset;
			MapXLib.CMapXStyle t = lp.Style;
			stdole.IFontDisp textFont = (stdole.IFontDisp)t.TextFont;
			t.TextFontColor = (uint)System.Drawing.ColorTranslator.ToOle(Color.FromName(_mapCfg.LabelColor));
			if (!string.IsNullOrEmpty(_mapCfg.LabelFontName))
				textFont.Name = _mapCfg.LabelFontName;
			int nSize = _mapCfg.LabelFontSize;
			if (nSize > 0)
				textFont.Size = nSize;

			//此处的设置以更改图层的显示顺序
			axMap1.Layers.AnimationLayer = _gpsLayer;
		}

		//从地图上删除设备
		private void DeleteVehicleMapX(string sVehicleID) {
			if ((_gpsLayer == null) || string.IsNullOrEmpty(sVehicleID)) {
				return;
			}
			// Track segments are deleted before the symbol, and the entry leaves _dictDevsOnMap
			// last.
			MapXVehicle v = FindVehicleByTrackID(sVehicleID);
			if (v != null) {
				int nFeatureID = v.nFeatureID;
				ClearVehicleTrack(v);
				if (nFeatureID > 0) {
					_gpsLayer.DeleteFeature(nFeatureID);
				}
				_dictDevsOnMap.Remove(sVehicleID);
			}
		}

		private void ClearVehicleTrack(MapXVehicle pVehicle) {
			if ((_gpsLayer != null) && (pVehicle != null)) {
				// The points are copied first because matching entries are removed from
				// pVehicle.Points inside the loop. Afterwards only the last point stays, with no
				// segment, as the start of the next track line.
				List<MapXTrackPoint> vpoints = new List<MapXTrackPoint>();
				for (int i = 0; i < pVehicle.Points.Count; i++) {
					vpoints.Add(pVehicle.Points[i]);
				}
				_gpsLayer.BeginAccess(MapXLib.LayerBeginAccessConstants.miAccessReadWrite);
				for (int i = 0; i < vpoints.Count; i++) {
					MapXTrackPoint vp = vpoints[i];
					if (vp.FeatureID != 0) {
						try {
							_gpsLayer.DeleteFeature(vp.FeatureID);
							pVehicle.Points.Remove(vpoints[i]);
						} catch (Exception) { }
					}
				}
				_gpsLayer.EndAccess(MapXLib.LayerEndAccessConstants.miSaveChanges);
				if (vpoints.Count > 0) {
					MapXTrackPoint lastPt = vpoints[vpoints.Count - 1];
					lastPt.FeatureID = 0;
					for (int i = pVehicle.Points.Count - 1; i >= 0; i--) {
						pVehicle.Points.Remove(pVehicle.Points[i]);
					}
					pVehicle.Points.Add(lastPt);
				}
			}
		}

		/// <summary>
		/// Creates the vehicle symbol inside a BeginAccess/EndAccess pair and returns its feature
		/// ID. That ID becomes nFeatureID and is how clicks are matched back to devices. Unknown
		/// states get the offline look. sLabel is stored as KeyValue, which the auto-labelled layer
		/// shows.
		/// </summary>
		private int CreateCarOnMap(double dbLongitude, double dbLatitude, short shAngle, string sLabel, int nVehicleType, int nState) {
			_gpsLayer.BeginAccess(MapXLib.LayerBeginAccessConstants.miAccessReadWrite);
			MapXLib.CMapXStyle ms = new MapXLib.StyleClass();
			if (this._mapCfg.MarkerType == TeltaTroMarkerType.Font) {
				ms.SymbolType = (short)MapXLib.SymbolTypeConstants.miSymbolTypeTrueTypeFont;
			}
			else {
				ms.SymbolType = (short)MapXLib.SymbolTypeConstants.miSymbolTypeBitmap;
			}
			if (nState == (int)MapVehicleState.Online_Alarm) {
				ms.SymbolBitmapName = cnsAlarmCarPicName;
				ms.SymbolFontColor = (uint)System.Drawing.ColorTranslator.ToOle(Color.FromName(_mapCfg.ColorAlarm));
			}
			else if (nState == (int)MapVehicleState.Offline) {
				ms.SymbolBitmapName = cnsOfflineCarPicName;
				ms.SymbolFontColor = (uint)System.Drawing.ColorTranslator.ToOle(Color.FromName(_mapCfg.ColorOffLine));
			}
			else if (nState == (int)MapVehicleState.Online_Normal) {
				ms.SymbolBitmapName = cnsNormalCarPicName;
				ms.SymbolFontColor = (uint)System.Drawing.ColorTranslator.ToOle(Color.FromName(_mapCfg.ColorOnLine));
			}
			else if (nState == (int)MapVehicleState.Online_Lowspeed) {
				ms.SymbolBitmapName = cnsLowspeedCarPicName;
				ms.SymbolFontColor = (uint)System.Drawing.ColorTranslator.ToOle(Color.FromName(_mapCfg.ColorLowspeed));
			}
			else {
				ms.SymbolBitmapName = cnsOfflineCarPicName;
				ms.SymbolFontColor = (uint)System.Drawing.ColorTranslator.ToOle(Color.FromName(_mapCfg.ColorOffLine));
			}
			ms.SymbolBitmapSize = 24;
			ms.SymbolBitmapTransparent = true;
			// Turns the compass heading into a symbol rotation folded into -90..90. 270 gives 180,
			// then 0. 200 gives 110, then -70. 0 gives -90, which is kept as it is. A heading and
			// its opposite fold to the same rotation.
			short ang = (short)(shAngle - 90);
			if (ang > 90) {
				ang -= 180;
			}
			else if (ang < -90) {
				ang = (short)(180 + ang);
			}
			ms.SymbolFontRotation = ang;
			stdole.IFontDisp myF = (stdole.IFontDisp)ms.SymbolFont;
			// If the configured font cannot be set, the symbol falls back to bitmap type.
			try {
				myF.Name = _mapCfg.DevSymbolFontName;
			} catch (Exception) {
				ms.SymbolType = (short)MapXLib.SymbolTypeConstants.miSymbolTypeBitmap;
			}
			ms.SymbolCharacter = (short)_mapCfg.DevSymbolFontNum;
			myF.Size = (decimal)_mapCfg.DevSymbolFontSize;
			myF.Bold = true;
			MapXLib.CMapXLabelProperties lp = _gpsLayer.LabelProperties;
			lp.Offset = (short)_mapCfg.LabelOffset;
			MapXLib.CMapXPoint cen = new MapXLib.PointClass();
			cen.Set(dbLongitude, dbLatitude);
			MapXLib.Feature symbolF2 = axMap1.FeatureFactory.CreateSymbol(cen, ms);
			symbolF2.KeyValue = sLabel;
			MapXLib.Feature fc1 = _gpsLayer.AddFeature(symbolF2, new MapXLib.RowValuesClass());
			fc1.Update(fc1, new MapXLib.RowValuesClass());
			_gpsLayer.EndAccess(MapXLib.LayerEndAccessConstants.miSaveChanges);
			return fc1.FeatureID;
		}

		//通用地图标记，仅用于检查站标志等，颜色统一设为100%在线颜色
		private int CreateMarker(string imageFile, double lng, double lat, string txt) {
			_gpsLayer.BeginAccess(MapXLib.LayerBeginAccessConstants.miAccessReadWrite);
			MapXLib.CMapXStyle ms = new MapXLib.StyleClass();
			ms.SymbolType = (short)MapXLib.SymbolTypeConstants.miSymbolTypeBitmap;
			ms.SymbolBitmapName = imageFile;
			ms.SymbolFontColor = (uint)System.Drawing.ColorTranslator.ToOle(Color.FromName(_mapCfg.ColorOnLine));
			ms.SymbolBitmapSize = 24;
			ms.SymbolBitmapTransparent = true;

			MapXLib.CMapXLabelProperties lp = _gpsLayer.LabelProperties;
			lp.Offset = (short)_mapCfg.LabelOffset;
			MapXLib.CMapXPoint cen = new MapXLib.PointClass();
			cen.Set(lng, lat);
			MapXLib.Feature symbolF2 = axMap1.FeatureFactory.CreateSymbol(cen, ms);
			symbolF2.KeyValue = txt;
			MapXLib.Feature fc1 = _gpsLayer.AddFeature(symbolF2, new MapXLib.RowValuesClass());
			fc1.Update(fc1, new MapXLib.RowValuesClass());
			_gpsLayer.EndAccess(MapXLib.LayerEndAccessConstants.miSaveChanges);
			return fc1.FeatureID;
		}

		//添加一个轨迹点
		private bool AddTrackPoint(MapXVehicle pVehicle, double lng, double lat) {
			if (pVehicle == null) {
				return false;
			}
			// Zero turns track lines off. True is still returned so that MoveDevice goes on to
			// move the symbol.
			if (_mapCfg.MaxLinePoints == 0) {
				return true;
			}

			MapXTrackPoint newPoint = new MapXTrackPoint();
			newPoint.Lat = lat;
			newPoint.Lng = lng;

			// MaxLinePoints = -1 means no limit. Otherwise the list can reach MaxLinePoints + 1
			// points before trimming starts. From then on each call drops the oldest point and its
			// segment and adds one, so with 100 the list stays at 101 points and 100 segments.
			if (pVehicle.Points.Count > _mapCfg.MaxLinePoints && _mapCfg.MaxLinePoints != -1) {
				MapXTrackPoint vp = pVehicle.Points[0];
				if (vp.FeatureID != 0) {
					try {
						_gpsLayer.DeleteFeature(vp.FeatureID);
					} catch {
					}
				}
				pVehicle.Points.Remove(vp);
			}

			// Each point after the first owns the segment from its predecessor, stored in
			// FeatureID. A point is added only when one already exists; AddDevice supplies the
			// first.
			if (pVehicle.Points.Count > 0) {
				MapXTrackPoint last = pVehicle.Points[pVehicle.Points.Count - 1];
				newPoint.FeatureID = DrawLine(last.Lng, last.Lat, lng, lat);
				pVehicle.Points.Add(newPoint);
			}

			return true;
		}

		private int DrawLine(double startLng, double startLat, double endLng, double endLat) {
			if (_gpsLayer == null) {
				return 0;
			}
			MapXLib.CMapXPoints pts = new MapXLib.PointsClass();
			pts.AddXY(startLng, startLat, MapXLib.PositionConstants.miPositionBC);
			pts.AddXY(endLng, endLat, MapXLib.PositionConstants.miPositionBC);
			MapXLib.CMapXStyle s1 = _gpsLayer.Style;
			s1.LineColor = (uint)System.Drawing.ColorTranslator.ToOle(Color.FromName(_mapCfg.LineColor));
			s1.LineWidthUnit = MapXLib.StyleUnitConstants.miStyleUnitPixel;
			try {
				// If the configured width cannot be set, 4 pixels is used.
				s1.LineWidth = (short)_mapCfg.LineWidth;
			} catch (Exception) {
				s1.LineWidth = 4;
			}
			MapXLib.CMapXFeature feat1 = axMap1.FeatureFactory.CreateLine(pts, s1);
			MapXLib.CMapXFeature fp = _gpsLayer.AddFeature(feat1, new MapXLib.RowValuesClass());
			fp.Update(fp, new MapXLib.RowValuesClass());
			int featureId = fp.FeatureID;
			return featureId;
		}

		#endregion
		private MapXVehicle FindVehicleByFeatureID(int nFeatureID) {
			foreach (MapXVehicle pVehicle in _dictDevsOnMap.Values) {
				if (pVehicle.nFeatureID == nFeatureID) {
					return pVehicle;
				}
			}
			return null;
		}

		private MapXVehicle FindVehicleByTrackID(string sTrackID) {
			if (_dictDevsOnMap.ContainsKey(sTrackID)) {
				return _dictDevsOnMap[sTrackID];
			}
			return null;
		}

		public void SetWorkParam(Common.SysConfig.MapXCfg mapXWorkParameter) {
			_mapCfg = mapXWorkParameter;
		}

		private void buttonXTool_Click(object sender, EventArgs e) {
			try {
				axMap1.CurrentTool = (MapXLib.ToolConstants)((DevComponents.DotNetBar.ButtonX)sender).Tag;
			}
			catch (System.Exception) {
			}
		}

		private void timerFlash_Tick(object sender, EventArgs e) {
			try {
				//需要监视闪烁状态的设备ID号

				foreach (string deviceID in _listFlashVehicle) {
					//如果要监视的设备存在于系统中
					//由于基站等非TS的地图标志未被记录到 _listFlashVehicle 中，因此此处只对设备进行闪动
					if (_dictDevsOnMap.ContainsKey(deviceID)) {
						// Each tick swaps a listed vehicle between its normal and alarm looks, so
						// at the 1000 ms interval a full blink takes two seconds. IDs no longer on
						// the map are skipped.
						Flash(_dictDevsOnMap[deviceID].nFeatureID, true, Color.FromName(_mapCfg.LabelColor));
					}
				}
			}
			catch (System.Exception) {
			}
		}

		/// <summary>
		/// Compares against the control's current bounds; a point lying on an edge counts as
		/// inside.
		/// </summary>
		private bool IsOutOfView(double dbLongitude, double dbLatitude) {
			MapXLib.Rectangle r = axMap1.CtlBounds;
			if ((dbLongitude < r.XMin) || (dbLongitude > r.XMax)
				|| (dbLatitude < r.YMin) || (dbLatitude > r.YMax)) {
				return true;
			} else {
				return false;
			}
		}

		private void Flash(int nFeatureID, bool bFlash, System.Drawing.Color nNormalColor) {
			if (_gpsLayer == null) {
				return;
			}
			MapXLib.CMapXFeature v = _gpsLayer.GetFeatureByID(nFeatureID);
			if (v == null) {
				return;
			}
			MapXLib.CMapXStyle s = v.Style;
			if (bFlash) {
				double c = s.SymbolFontColor;
				// The current bitmap name decides the next look. Colours come from
				// ConfigMng.FunConfig.TeltaTro, not from _mapCfg.
				if (s.SymbolBitmapName == cnsNormalCarPicName) {
					s.SymbolFontColor = (uint)System.Drawing.ColorTranslator.ToOle(Color.FromName(ConfigMng.FunConfig.TeltaTro.ColorAlarm));
					s.SymbolBitmapName = cnsAlarmCarPicName;
				}
				else {
					s.SymbolFontColor = (uint)System.Drawing.ColorTranslator.ToOle(Color.FromName(ConfigMng.FunConfig.TeltaTro.ColorOnLine));
					s.SymbolBitmapName = cnsNormalCarPicName;
				}
			}
			else {
				s.SymbolFontColor = (uint)System.Drawing.ColorTranslator.ToOle(Color.FromName(ConfigMng.FunConfig.TeltaTro.ColorOnLine));
				s.SymbolBitmapName = cnsNormalCarPicName;
			}
			v.Style = (MapXLib.Style)s;
			v.Update(v, new MapXLib.RowValuesClass());
		}

		#region 对外接口
		private EventHandler OnClickStartMarkerOfLineEvent;
		public event EventHandler OnClickStartMarkerOfLine {
			add {
				OnClickStartMarkerOfLineEvent = (EventHandler)Delegate.Combine(OnClickStartMarkerOfLineEvent, value);
			}
			remove {
				OnClickStartMarkerOfLineEvent = (EventHandler)Delegate.Remove(OnClickStartMarkerOfLineEvent, value);
			}
		}

		private void RestoreView() {
			try {
				double cenX, cenY, zoom;
				cenX = ConfigMng.FunConfig.TeltaTro.CenterLng;
				cenY = ConfigMng.FunConfig.TeltaTro.CenterLat;
				zoom = ConfigMng.FunConfig.TeltaTro.Zoom;
				SetZoomInfo(cenX, cenY, zoom);
			} catch {
			}
		}

		//功能：清除地图上的所有定位标志与轨迹线
		public bool ClearCarAndTracklineOnMap() {
			// Only the host ring is removed here; vehicle symbols and tracks stay on the map.
			CancelHostCar();
			return true;
		}

		private EventHandler OnMapLoadFinishedEvent;
		//地图装载成功时激发的事件
		public event EventHandler OnMapLoadFinished {
			add {
				OnMapLoadFinishedEvent = (EventHandler)Delegate.Combine(OnMapLoadFinishedEvent, value);
			}
			remove {
				OnMapLoadFinishedEvent = (EventHandler)Delegate.Remove(OnMapLoadFinishedEvent, value);
			}
		}

		private EventHandler OnMapTypeChangedEvent;
		//设备类型修改时激发的事件，将图标替换为新类型的图标
		public event EventHandler OnMapTypeChanged {
			add {
				OnMapTypeChangedEvent = (EventHandler)Delegate.Combine(OnMapTypeChangedEvent, value);
			}
			remove {
				OnMapTypeChangedEvent = (EventHandler)Delegate.Remove(OnMapTypeChangedEvent, value);
			}
		}

		private EventHandler OnMarkerClickedEvent;

		public event EventHandler OnMarkerClicked {
			add {
				OnMarkerClickedEvent = (EventHandler)Delegate.Combine(OnMarkerClickedEvent, value);
			}
			remove {
				OnMarkerClickedEvent = (EventHandler)Delegate.Remove(OnMarkerClickedEvent, value);
			}
		}

		private EventHandler OnDevMarkerRemovedEvent;

		public event EventHandler OnDevMarkerRemoved {
			add {
				OnDevMarkerRemovedEvent = (EventHandler)Delegate.Combine(OnDevMarkerRemovedEvent, value);
			}
			remove {
				OnDevMarkerRemovedEvent = (EventHandler)Delegate.Remove(OnDevMarkerRemovedEvent, value);
			}
		}

		public Control GpsMapInstance {
			get { return this; }
		}

		public bool IsInitFinished {
			get {
				return this._bIsInit;
			}
		}

		public void AddDevice(string sVehicleID, string lng, string lat, MapVehicleType nVehicleType, string sVehicleName, string sVehicleTip,
			 MapVehicleState nVehicleState) {
			short shAngle = 0;
			if (_gpsLayer == null) {
				return;
			}
			// A duplicate ID is ignored and the first registration stays.
			MapXVehicle v = FindVehicleByTrackID(sVehicleID);
			if (v != null) {
				return;
			}
			v = new MapXVehicle();
			v.bFlash = false;
			v.sDeviceID = sVehicleID;
			v.nAngel = shAngle;
			v.nVehicleType = (byte)nVehicleType;
			v.nState = (byte)nVehicleState;
			v.sLabel = sVehicleName;
			_dictDevsOnMap.Add(sVehicleID, v);
			MapXTrackPoint tp = new MapXTrackPoint();
			// The entry is already in _dictDevsOnMap when parsing runs. If parsing throws,
			// nFeatureID stays 0, which MoveDevice treats as "no symbol yet".
			tp.Lat = double.Parse(lat);
			tp.Lng = double.Parse(lng);
			v.nFeatureID = CreateCarOnMap(tp.Lng, tp.Lat, v.nAngel, v.sLabel, v.nVehicleType, v.nState);
			v.Points.Add(tp);
		}

		public void DeleteDevice(string sVehicleID) {
			// The host ring is removed first so it does not outlive its vehicle.
			if (sVehicleID == _hostDevID) {
				CancelHostCar();
			}
			DeleteVehicleMapX(sVehicleID);
		}
		/// <summary>
		/// 移动设备图标到新坐标上，同时记录移动轨迹点
		/// </summary>
		/// <param name="sVehicleID">设备ID号：TrackID</param>
		/// <param name="sLongitude">新坐标数据：经度</param>
		/// <param name="sLatitude">新坐标数据：纬度</param>
		/// <param name="nDirection">设备罗盘指向数据</param>
		public void MoveDevice(string sVehicleID, string sLongitude, string sLatitude, int nDirection, string title, MapVehicleType nVehicleType, MapVehicleState nVehicleState, bool moveMap) {
			if (_dictDevsOnMap.ContainsKey(sVehicleID)) {
				MapXVehicle v = _dictDevsOnMap[sVehicleID];
				v.nAngel = (short)nDirection;
				double lat = double.Parse(sLatitude);
				double lng = double.Parse(sLongitude);
				MapXVehicle pVehicle = FindVehicleByTrackID(sVehicleID);
				if (pVehicle == null) {
					return;
				}

				// nFeatureID 0 means no symbol exists yet. The first move creates it and stores
				// the first track point.
				if (pVehicle.nFeatureID == 0) {
					MapXTrackPoint tFirstPt = new MapXTrackPoint();
					tFirstPt.Lat = lat; tFirstPt.Lng = lng;
					pVehicle.nFeatureID = CreateCarOnMap(lng, lat, pVehicle.nAngel, pVehicle.sLabel, pVehicle.nVehicleType, pVehicle.nState);
					pVehicle.Points.Add(tFirstPt);

				}
				else {
					if (pVehicle.Points.Count > 0) {
						MapXTrackPoint last = pVehicle.Points[pVehicle.Points.Count - 1];
						// An unchanged position returns here, so the track, the colour and the
						// host ring are not updated.
						if ((last.Lat == lat) && (last.Lng == lng)) {
							return;
						}
					}
					bool b = false;
					b = AddTrackPoint(pVehicle, lng, lat);
					if (b) {
						if ((_gpsLayer == null) || (pVehicle.nFeatureID <= 0)) {
							return;
						}
						MapXLib.CMapXFeature fe = _gpsLayer.GetFeatureByID(pVehicle.nFeatureID);
						if (fe == null) {
							return;
						}
						MapXLib.Point point = new MapXLib.PointClass();
						point.Set(lng, lat);
						_gpsLayer.BeginAccess(MapXLib.LayerBeginAccessConstants.miAccessReadWrite);
						MapXLib.CMapXStyle s1 = fe.Style;
						// Same folding as in CreateCarOnMap; keep the two in step.
						short ang = (short)(v.nAngel - 90);
						if (ang > 90) {
							ang -= 180;
						}
						else if (ang < -90) {
							ang = (short)(180 + ang);
						}
						s1.SymbolFontRotation = ang;
						switch ((MapVehicleState)nVehicleState) {

							case MapVehicleState.Online_Normal:
								s1.SymbolFontColor = (uint)System.Drawing.ColorTranslator.ToOle(Color.FromName(_mapCfg.ColorOnLine));
								break;

							case MapVehicleState.Online_Alarm:
								s1.SymbolFontColor = (uint)System.Drawing.ColorTranslator.ToOle(Color.FromName(_mapCfg.ColorAlarm));
								break;
							case MapVehicleState.Offline:
								s1.SymbolFontColor = (uint)System.Drawing.ColorTranslator.ToOle(Color.FromName(_mapCfg.ColorOffLine));
								break;

							case MapVehicleState.Online_Lowspeed:
								s1.SymbolFontColor = (uint)System.Drawing.ColorTranslator.ToOle(Color.FromName(_mapCfg.ColorLowspeed));
								break;
							// Null leaves the colour as it is; unknown values get the offline
							// colour.
							case MapVehicleState.Null:
								break;
							default:
								s1.SymbolFontColor = (uint)System.Drawing.ColorTranslator.ToOle(Color.FromName(_mapCfg.ColorOffLine));
								break;
						}
						MapXLib.RowValuesClass rowValue = new MapXLib.RowValuesClass();
						fe.Point = point;
						fe.Update(fe, rowValue);
						//更改右键菜单“设为主车辆项”
						if (sVehicleID == this._hostDevID) {
							// CancelHostCar clears _hostDevID, so the ID is put back before
							// SetHostCar redraws the ring at the new position.
							CancelHostCar();
							this._hostDevID = sVehicleID;
							SetHostCar(double.Parse(sLongitude), double.Parse(sLatitude), false);
						}
						_gpsLayer.EndAccess(MapXLib.LayerEndAccessConstants.miSaveChanges);
					}
				}
			}
			else {
				// A vehicle must be added with AddDevice before it can be moved.
				throw new VehicleNotExistException();
			}
			//当车辆移尽窗口时，窗口自动移动
			if (moveMap == true) {
				// Recentres only when the new position has left the visible area. Early returns
				// above skip this step, so an unchanged position never pans the map.
				if (IsOutOfView(double.Parse(sLongitude), double.Parse(sLatitude))) {
					axMap1.CenterX = double.Parse(sLongitude);
					axMap1.CenterY = double.Parse(sLatitude);
				}
			}
		}
		/// <summary>
		/// 居中显示指定设备
		/// </summary>
		/// <param name="sVehicleID">设备ID号</param>
		public void CenterDeviceOnMap(string sVehicleID) {
			// Unknown IDs and vehicles with no symbol are ignored.
			if (_dictDevsOnMap.ContainsKey(sVehicleID)) {
				MapXVehicle v = _dictDevsOnMap[sVehicleID];
				if (v.nFeatureID > 0) {
					MapXLib.Feature pFeature = _gpsLayer.GetFeatureByID(v.nFeatureID);
					double cenX = pFeature.CenterX;
					double cenY = pFeature.CenterY;
					axMap1.CenterX = cenX;
					axMap1.CenterY = cenY;
				}
			}
		}

		public void ClearTrackLine(string sVehicleID) {
			if (_dictDevsOnMap.ContainsKey(sVehicleID)) {
				ClearVehicleTrack(_dictDevsOnMap[sVehicleID]);
			}
		}
		/// <summary>
		/// 令指定设备以设定颜色闪烁显示
		/// </summary>
		/// <param name="sVehicleID">需要操作的设备ID号</param>
		/// <param name="bFlash">true：令设备闪烁；false：停止设备闪烁</param>
		public void Flash(string sVehicleID, MapVehicleType nVehicleType, string direction, bool bFlash) {
			if (bFlash) {
				//判断需要闪烁的的设备是否被记录
				if (_listFlashVehicle.Contains(sVehicleID) == false) {
					_listFlashVehicle.Add(sVehicleID);
					// The timer starts with the first flashing vehicle.
					if (timerFlash.Enabled == false) {
						timerFlash.Enabled = true;
					}
				}
			}
			else {
				//如果已经被记录
				if (_listFlashVehicle.Contains(sVehicleID)) {
					//从需要闪烁的队列中删除该设备
					_listFlashVehicle.Remove(sVehicleID);
					if (_dictDevsOnMap.ContainsKey(sVehicleID)) {
						// Stopping a flash puts back the normal online look.
						Flash(_dictDevsOnMap[sVehicleID].nFeatureID, false, Color.FromName(_mapCfg.LabelColor));
					}
				}
			}
		}

		public void SetPointCountOfTrackLine() {

		}

		public void RefresMap() {
		}

		public void RemoveFirstPoint(string sTrackID) {
		}

		public void ShowMap(string sFileName) {
			if (File.Exists(sFileName)) {
				// The geoset is loaded before CreateGPSLayer, which needs the map's coordinate
				// system. bIsInit is set before the saved view is restored.
				axMap1.Geoset = sFileName;
				try {
					CreateGPSLayer();
					bIsInit = true;
					RestoreView();
				}
				catch (System.Exception ex) {
					throw ex;
				}
			}
			else {
				string msg = new System.IO.FileNotFoundException().Message;
				// The path is added to the end of the default message.
				throw new System.IO.FileNotFoundException(msg + sFileName);
			}
		}

		public void VehicleStateModify(string sVehicleID, MapVehicleState state) {

		}

		public void StartDrawLine(string id) {
			_curOperation = Operations.DrawLine;
			_curLineID = id;
			axMap1.MousePointer = MapXLib.CursorConstants.miCrossCursor;
		}
		public void StartDrawLange(string id) {
			_curOperation = Operations.DrawLange;
			_curLangeID = id;
			axMap1.MousePointer = MapXLib.CursorConstants.miCrossCursor;
		}

		public void StartDrawMarker() {

		}

		public void AddUserMarker(string id, string lng, string lat, string txt, string iconFile, int sizeX, int sizeY, bool canMove, bool haveIcon) {
		}
		public void ClearUserMarkers() {

		}
		public void ShowUserMarker(string id, string lng, string lat, string txt, string iconFile, int sizeX, int sizeY, bool haveIcon) {

		}
		/// <summary>
		/// 改变制定标记的标记内容
		/// </summary>
		/// <param name="id">标记ID</param>
		/// <param name="txt">标记新内容</param>
		public void UserMarkerSetTxt(string id, string txt) {
		}
		/// <summary>
		/// 绘制线路完成后的保存方法
		/// </summary>
		public void SaveLine() {
			if (OnLineSaveEvent != null && _lineLange.ContainsKey(_curLineID)) {
				// The handler gets the point list as sender while its features are still on the
				// map. RemoveLine then erases the features and the dictionary entry.
				OnLineSaveEvent(_lineLange[_curLineID], null);
				RemoveLine(this._curLineID);
			}
			//取消绘图状态
			axMap1_DblClick(null, null);
		}
		public void SaveLange() {
			if (OnSidelineSaveEvent != null && _lineLange.ContainsKey(_curLangeID)) {
				OnSidelineSaveEvent(_lineLange[_curLangeID], null);
				RemoveSideline(this._curLangeID);
			}
			//取消绘图状态
			axMap1_DblClick(null, null);
		}

		/// <summary>
		/// 清理所有绘制的线路信息
		/// </summary>
		public void ClearLineLange() {
			_curOperation = Operations.None;
			string[] l = new string[_lineLange.Count];
			this._lineLange.Keys.CopyTo(l, 0);
			for (int i = 0; i < l.Length; i++) {
				for (int j = 0; j < this._lineLange[l[i]].Count; j++) {
					RemoveFeature(this._lineLange[l[i]][j].FeatureID);
				}
			}
			this._lineLange.Clear();
			//删除虚拟线
			RemoveFeature(this._tempIDPNPN);
			// Preview lines are not stored in _lineLange, so they are removed separately.
			RemoveFeature(this._tempIDP0PN);
		}
		public void ShowLine(string id, string lineName, List<GPSInfo> nodes, bool originalGPSData, bool showPointIcon) {
			if (this._lineLange.ContainsKey(id)) {
				RemoveLine(id);
			}

			int step = 1;
			if (ConfigMng.FunConfig.TeltaTro.LinePointMaxNum > 0) {
				// Thins long paths to about LinePointMaxNum points. 1000 nodes with a maximum of
				// 300 give step 3, drawing indices 0, 3, ..., 999 (334 points). The last node is
				// drawn only when Count - 1 is a multiple of step. When the count is below the
				// maximum, step becomes 1.
				step = nodes.Count / ConfigMng.FunConfig.TeltaTro.LinePointMaxNum;
				if (step == 0)
					step = 1;
			}
			List<MapXTrackPoint> p1 = new List<MapXTrackPoint>();
			int i = 0;
			while (i < nodes.Count) {
				if (i >= nodes.Count)
					i = nodes.Count - 1;

				MapXTrackPoint tp = new MapXTrackPoint();
				tp.Lat = double.Parse(nodes[i].Lat);
				tp.Lng = double.Parse(nodes[i].Lng);
				if (i == 0) {
					tp.FeatureID = CreateMarker("PIN5-32.BMP", tp.Lng, tp.Lat, id);
				}
				else {
					tp.FeatureID = DrawLine(p1[p1.Count - 1], tp, Color.Blue);
				}
				p1.Add(tp);
				i += step;
			}
			this._lineLange.Add(id, p1);
			// With an empty node list, p1 stays empty, so p1[0] throws here after the empty entry
			// has been stored.
			MoveMapTo(p1[0].Lng.ToString(), p1[0].Lat.ToString());
		}
		public void ShowSideLine(string id, string sidelineName, List<GPSInfo> path, bool originalGPSData) {

			if (this._lineLange.ContainsKey(id)) {
				RemoveSideline(id);
			}

			int step = 1;
			if (ConfigMng.FunConfig.TeltaTro.LinePointMaxNum > 0) {
				step = path.Count / ConfigMng.FunConfig.TeltaTro.LinePointMaxNum;
				if (step == 0)
					step = 1;
			}

			List<MapXTrackPoint> p1 = new List<MapXTrackPoint>();
			int i = 0;
			MapXTrackPoint tp;
			while (i < path.Count) {
				if (i >= path.Count)
					i = path.Count - 1;

				tp = new MapXTrackPoint();
				tp.Lat = double.Parse(path[i].Lat);
				tp.Lng = double.Parse(path[i].Lng);
				if (i == 0) {
					tp.FeatureID = CreateMarker("PIN2-32.BMP", tp.Lng, tp.Lat, id);
				}
				else {
					tp.FeatureID = DrawLine(p1[p1.Count - 1], tp, Color.Red);
				}
				p1.Add(tp);
				i += step;
			}
			//封转，起点和终点一致
			tp = new MapXTrackPoint();
			tp.Lat = p1[0].Lat;
			tp.Lng = p1[0].Lng;
			// As with hand-drawn areas, the ring is closed by a segment back to the first point,
			// and the first point is stored again at the end.
			tp.FeatureID = DrawLine(p1[p1.Count - 1], p1[0], Color.Red);
			p1.Add(tp);

			this._lineLange.Add(id, p1);
			MoveMapTo(p1[0].Lng.ToString(), p1[0].Lat.ToString());
		}

		/// <summary>
		/// 移除绘制的线路信息
		/// </summary>
		/// <param name="id"></param>
		public void RemoveLine(string id) {
			try {
				if (this._lineLange.ContainsKey(id)) {
					for (int i = this._lineLange[id].Count - 1; i >= 0; i--) {
						RemoveFeature(this._lineLange[id][i].FeatureID);
					}
					this._lineLange.Remove(id);
				}
			} catch (Exception ex) {
				throw ex;
			}
		}
		/// <summary>
		/// 移除绘制的范围信息
		/// </summary>
		/// <param name="id"></param>
		public void RemoveSideline(string id) {
			try {
				if (this._lineLange.ContainsKey(id)) {
					for (int i = this._lineLange[id].Count - 1; i >= 0; i--) {
						RemoveFeature(this._lineLange[id][i].FeatureID);
					}
					this._lineLange.Remove(id);
					//删除虚拟线
					RemoveFeature(this._tempIDP0PN);
				}
			} catch (Exception ex) {
				throw ex;
			}
		}

		/// <summary>
		/// 设置地图显示级别
		/// </summary>
		/// <param name="level"></param>
		public void SetZoom(int level) {
			// Negative levels become 1; zero passes through unchanged. Zoom is in metres here
			// because MapUnit is set to metres.
			if (level < 0)
				level = 1;
			axMap1.MapUnit = MapXLib.MapUnitConstants.miUnitMeter;
			_dbZoomLevel = (double)level;
			axMap1.Zoom = _dbZoomLevel;
		}
		/// <summary>
		/// 在后台线程中获取经纬度的文字位置信息，结果写入设备对象
		/// </summary>
		/// <param name="devID">设备ID号</param>
		/// <param name="lng">经度</param>
		/// <param name="lat">纬度</param>
		/// <returns>空字符串</returns>
		public string GetPositionInfo(string devID, string lng, string lat) {
			// Returns at once with an empty string. The text is written later to
			// DeviceManage.DictAllDev[devID].Position, by the worker through the UI thread.
			StartGetPosThread(devID, lng, lat);
			return "";
		}

		private System.Threading.Thread _threadGetAddress;

		private void StartGetPosThread(string devID, string lng, string lat) {
			// Only one lookup runs at a time. A request made while the previous thread is still
			// Running is dropped, not queued.
			if (_threadGetAddress == null || _threadGetAddress.ThreadState != System.Threading.ThreadState.Running) {
				_threadGetAddress = new System.Threading.Thread(new System.Threading.ParameterizedThreadStart(ThreadWorkGetPos));
				_threadGetAddress.Start(new string[] { devID, lng, lat });
			}
		}

		private void StopGetPosThread() {
			try {
				_threadGetAddress.Abort();
			} catch {
			}
		}

		private void ThreadWorkGetPos(object param) {
			// The lookup reads the map control and writes the device, so it runs on the UI thread.
			if (this.InvokeRequired) {
				try {
					this.Invoke(new System.Threading.ParameterizedThreadStart(ThreadWorkGetPos), new object[] { param });
				} catch {
				}
				return;
			}
			// args holds device ID, longitude and latitude, in the order StartGetPosThread packs
			// them.
			string[] args = (string[])param;
			string posInfo = GetPlacesInfo(double.Parse(args[1]), double.Parse(args[2]), string.Empty);
			if (DeviceManage.DictAllDev.ContainsKey(args[0])) {
				DeviceManage.DictAllDev[args[0]].Position = posInfo;
			}
		}

		public void SaveMapState() {
			// Stores the current view in the config so that RestoreView brings it back on the next
			// ShowMap.
			Common.SysConfig.ConfigMng.FunConfig.TeltaTro.CenterLng = this.axMap1.CenterX;
			Common.SysConfig.ConfigMng.FunConfig.TeltaTro.CenterLat = this.axMap1.CenterY;
			Common.SysConfig.ConfigMng.FunConfig.TeltaTro.Zoom = this.axMap1.Zoom;
			Common.SysConfig.ConfigMng.SaveFunConfig();
		}
		public void ShowInfoWindow(string winID, string str, string lng, string lat) {
		}
		public void MoveUserMarker(string id, string lng, string lat) {
		}

		#region 绘制直线
		/// <summary>
		/// 在两个点之间绘制直线
		/// </summary>
		/// <param name="p1">起点</param>
		/// <param name="p2">终点</param>
		/// <param name="clr">线的颜色</param>
		private int DrawLine(MapXTrackPoint p1, MapXTrackPoint p2, Color clr) {
			if (_gpsLayer == null) {
				return 0;
			}
			_gpsLayer.BeginAccess(MapXLib.LayerBeginAccessConstants.miAccessReadWrite);
			MapXLib.CMapXPoints pts = new MapXLib.PointsClass();
			pts.AddXY(p1.Lng, p1.Lat, MapXLib.PositionConstants.miPositionBC);
			pts.AddXY(p2.Lng, p2.Lat, MapXLib.PositionConstants.miPositionBC);
			MapXLib.CMapXStyle s1 = _gpsLayer.Style;
			s1.LineColor = (uint)System.Drawing.ColorTranslator.ToOle(clr);
			s1.LineWidthUnit = MapXLib.StyleUnitConstants.miStyleUnitPixel;
			// Route and area segments use a fixed 3-pixel width and line style 2, independent of
			// the configured track style.
			s1.LineWidth = 3;
			s1.LineStyle = 2;
			MapXLib.CMapXFeature feat1 = axMap1.FeatureFactory.CreateLine(pts, s1);
			MapXLib.CMapXFeature fp = _gpsLayer.AddFeature(feat1, new MapXLib.RowValuesClass());
			_gpsLayer.EndAccess(MapXLib.LayerEndAccessConstants.miSaveChanges);
			return fp.FeatureID;
		}
		#endregion


		/// <summary>
		/// 删除特征
		/// </summary>
		/// <param name="featureID"></param>
		private void RemoveFeature(int featureID) {
			// Feature ID 0 means no feature was created. A missing feature or a failed delete is
			// ignored, so removing the same ID twice does no harm.
			if (featureID == 0) {
				return;
			}
			if (_gpsLayer == null) {
				return;
			}
			try {
				if (_gpsLayer.GetFeatureByID(featureID) == null) {
					return;
				}
				_gpsLayer.DeleteFeature(featureID);
			} catch (Exception) {
			}
		}

		public void MoveMapTo(string lng, string lat) {
			this.axMap1.CenterX = double.Parse(lng);
			this.axMap1.CenterY = double.Parse(lat);
		}

		#region Event-Callback
		private void sliderZoom_ValueChanged(object sender, EventArgs e) {
			if (sliderZoom.Maximum + 1 - sliderZoom.Value <= 0) {
				sliderZoom.Value = 1;
				return;
			}
			// The slider is hidden. Step becomes 2 when Value is within 150 of Maximum + 1, that
			// is above 24850, and 100 elsewhere.
			if ((sliderZoom.Maximum + 1 - sliderZoom.Value) < 150) {
				sliderZoom.Step = 2;
			}
			else {
				sliderZoom.Step = 100;
			}

			//设置标签中的文字内容，该文字即在滑板中显示的数值大小
			this.sliderZoom.Text = this.sliderZoom.Value.ToString();
		}
		/// <summary>
		/// Feature IDs of the green preview lines: from the last point to the cursor and, for
		/// areas, from the first point to the cursor. 0 means none.
		/// </summary>
		private int _tempIDPNPN, _tempIDP0PN;
		private short _mouseButton;
		private MapXLib.CMapXFeature hostCarMarker;
		private double mouseX;
		private double mouseY;
		private void axMap1_MouseDownEvent(object sender, AxMapXLib.CMapXEvents_MouseDownEvent e) {
			try {
				this.mouseX = e.x;
				this.mouseY = e.y;
				// _mouseButton keeps the last pressed button. axMap1_DblClick ignores a
				// double-click whose last press was the right button (value 2), so right-click
				// undos do not end drawing.
				this._mouseButton = e.button;
				MapXLib.MouseButtonConstants button = (MapXLib.MouseButtonConstants)e.button;
				this._devIDClicked = string.Empty;
				if (button == MapXLib.MouseButtonConstants.miLeftButton) {
					if (this._curOperation == Operations.DrawLange) {
						double lng = 0, lat = 0;
						this.axMap1.ConvertCoord(ref e.x, ref e.y, ref lng, ref lat, (short)MapXLib.ConversionConstants.miScreenToMap);
						MapXTrackPoint tp = new MapXTrackPoint();
						tp.Lat = lat; tp.Lng = lng;
						if (!this._lineLange.ContainsKey(this._curLangeID)) {
							this._lineLange.Add(this._curLangeID, new List<MapXTrackPoint>());
						}
						if (this._lineLange[this._curLangeID].Count == 0) {
							tp.FeatureID = CreateMarker("PIN2-32.BMP", tp.Lng, tp.Lat, this._curLangeID);
						}
						else {
							tp.FeatureID = DrawLine(this._lineLange[this._curLangeID][this._lineLange[this._curLangeID].Count - 1], tp, Color.Red);
						}
						this._lineLange[this._curLangeID].Add(tp);
					}
					else if (this._curOperation == Operations.DrawLine) {
						double lng = 0, lat = 0;
						this.axMap1.ConvertCoord(ref e.x, ref e.y, ref lng, ref lat, (short)MapXLib.ConversionConstants.miScreenToMap);
						MapXTrackPoint tp = new MapXTrackPoint();
						tp.Lat = lat; tp.Lng = lng;
						if (!this._lineLange.ContainsKey(this._curLineID)) {
							this._lineLange.Add(this._curLineID, new List<MapXTrackPoint>());
						}
						if (this._lineLange[this._curLineID].Count == 0) {
							tp.FeatureID = CreateMarker("PIN5-32.BMP", tp.Lng, tp.Lat, this._curLineID);
						}
						else {
							tp.FeatureID = DrawLine(this._lineLange[this._curLineID][this._lineLange[this._curLineID].Count - 1], tp, Color.Blue);
						}
						this._lineLange[this._curLineID].Add(tp);
					}
					else {
						//根据点击位置查看地图上是否存在标志
						double lng = 0, lat = 0;
						// The last two arguments come in the other order here, so the variable lat
						// receives map X and lng receives map Y. p1.Set and GetPlacesInfo below
						// rely on this swapped naming and must stay consistent with it.
						this.axMap1.ConvertCoord(ref e.x, ref e.y, ref lat, ref lng, (short)MapXLib.ConversionConstants.miScreenToMap);

						MapXLib.Point p1 = new MapXLib.PointClass();
						p1.Set(lat, lng);
						MapXLib.Features fcS = _gpsLayer.SearchAtPoint(p1, MapXLib.SearchResultTypeConstants.miSearchResultPoint);
						if (fcS.Count > 0) {
							string devID = string.Empty;
							for (int i = 1; i <= fcS.Count; i++) {
								//判断点击了哪个标志？如果是TS则弹出菜单
								devID = GetDevIDByFeatureID(fcS.Item(i).FeatureID);
								if (devID != string.Empty) {
									//当前窗口的拥有者必须设置OnMarkerClicked 事件
									if (this.OnMarkerClickedEvent == null)
										return;
									MarkerClickEventArg sd = new MarkerClickEventArg();
									sd.sTrackID = devID;
									this._devIDClicked = devID;
									//得到当前点击位置的所在路段信息
									sd.InfoStr = GetPlacesInfo(lat, lng, fcS.Item(i).FeatureKey);
									OnMarkerClickedEvent(this, sd);
									return;
								}
								//可能是线路
								devID = GetLineIDByFeatureID(fcS.Item(i).FeatureID);
								if (devID != string.Empty) {
									// A click on a start pin removes that route's features, then
									// calls DeleteDevice with the same ID, before raising
									// OnClickStartMarkerOfLine with the ID as sender. The loop
									// goes on checking the remaining hits.
									try {
										RemoveLine(devID);//清除线路上的线点
										DeleteDevice(devID);//删除线路端点设备
									} catch (Exception ex) {
										MsgBox.Exp(ex, true);
									}
									if (this.OnClickStartMarkerOfLineEvent != null) {
										OnClickStartMarkerOfLineEvent(devID, null);
									}
								}
							}
						}
					}
				}
				else if (button == MapXLib.MouseButtonConstants.miRightButton) {
					if (this._curOperation == Operations.DrawLange) {
						//撤消当前线
						if (this._lineLange.ContainsKey(this._curLangeID)) {

							if (this._lineLange[this._curLangeID].Count > 0) {
								RemoveFeature(this._lineLange[this._curLangeID][this._lineLange[this._curLangeID].Count - 1].FeatureID);
							}
							// Drops the last point. Its segment, or the start pin when it was the
							// only point, was removed just above.
							this._lineLange[this._curLangeID].RemoveAt(this._lineLange[this._curLangeID].Count - 1);
							//删除虚拟线
							if (this._lineLange[this._curLangeID].Count == 0) {
								RemoveFeature(this._tempIDPNPN);
								RemoveFeature(this._tempIDP0PN);
							}
						}
					}
					else if (this._curOperation == Operations.DrawLine) {
						//撤消当前线
						if (this._lineLange.ContainsKey(this._curLineID)) {

							if (this._lineLange[this._curLineID].Count > 0) {
								RemoveFeature(this._lineLange[this._curLineID][this._lineLange[this._curLineID].Count - 1].FeatureID);
							}
							this._lineLange[this._curLineID].RemoveAt(this._lineLange[this._curLineID].Count - 1);
							//删除虚拟线
							if (this._lineLange[this._curLineID].Count == 0) {
								RemoveFeature(this._tempIDPNPN);
							}
						}
					}
					else {
						//根据点击位置查看地图上是否存在设备标志
						double lng = 0, lat = 0;
						this.axMap1.ConvertCoord(ref e.x, ref e.y, ref lat, ref lng, (short)MapXLib.ConversionConstants.miScreenToMap);
						MapXLib.Point p1 = new MapXLib.PointClass();
						p1.Set(lat, lng);
						MapXLib.Features featSearch = _gpsLayer.SearchAtPoint(p1, MapXLib.SearchResultTypeConstants.miSearchResultPoint);
						if (featSearch.Count > 0) {
							string devID = string.Empty;
							for (int i = 1; i <= featSearch.Count; i++) {
								//判断点击了哪个标志
								devID = GetDevIDByFeatureID(featSearch.Item(i).FeatureID);
								if (devID != string.Empty) {
									this._devIDClicked = devID;
									cMenu.Show(this, (int)e.x, (int)e.y);
									return;
								}
							}
						}
					}
				}
			} catch (System.Exception ex) {
				Common.MsgBox.Exp(ex, false);
			}
		}

		private string GetDevIDByFeatureID(int featureID) {
			if (this._dictDevsOnMap == null || this._dictDevsOnMap.Count < 1) {
				return string.Empty;
			}
			MapXVehicle[] devs = new MapXVehicle[this._dictDevsOnMap.Count];
			string[] trackID = new string[this._dictDevsOnMap.Count];
			// A Dictionary's Keys and Values enumerate in the same order, so index i links a
			// vehicle to its track ID.
			this._dictDevsOnMap.Keys.CopyTo(trackID, 0);
			this._dictDevsOnMap.Values.CopyTo(devs, 0);
			for (int i = 0; i < devs.Length; i++) {
				if (devs[i].nFeatureID == featureID) {
					return trackID[i];
				}
			}
			return string.Empty;
		}

		private string GetLineIDByFeatureID(int featureID) {
			string[] keys = new string[this._lineLange.Count];
			this._lineLange.Keys.CopyTo(keys, 0);
			List<MapXTrackPoint>[] vallues = new List<MapXTrackPoint>[this._lineLange.Count];
			this._lineLange.Values.CopyTo(vallues, 0);
			for (int i = 0; i < keys.Length; i++) {
				// Only a list's first point, the start pin, identifies a route or area; clicks on
				// its segments do not match.
				if (this._lineLange[keys[i]].Count > 0 && this._lineLange[keys[i]][0].FeatureID == featureID) {
					return keys[i];
				}
			}
			return string.Empty;
		}

		private void axMap1_MouseMoveEvent(object sender, AxMapXLib.CMapXEvents_MouseMoveEvent e) {
			if (this._curOperation == Operations.DrawLange) {
				if (!this._lineLange.ContainsKey(this._curLangeID)) {
					return;
				}

				if (this._lineLange[this._curLangeID].Count < 1) {
					return;
				}
				double lng = 0, lat = 0;
				this.axMap1.ConvertCoord(ref e.x, ref e.y, ref lng, ref lat, (short)MapXLib.ConversionConstants.miScreenToMap);
				MapXTrackPoint tp = new MapXTrackPoint();
				tp.Lat = lat; tp.Lng = lng;
				RemoveFeature(this._tempIDPNPN);
				RemoveFeature(this._tempIDP0PN);
				// Rubber-band preview. The old green lines are removed before new ones are drawn,
				// so at most one pair exists at a time.
				this._tempIDPNPN = DrawLine(this._lineLange[this._curLangeID][this._lineLange[this._curLangeID].Count - 1], tp, Color.Green);
				//虚拟线，画它只是为了显示客户端最终保存下来的线是一个封闭区域
				this._tempIDP0PN = DrawLine(this._lineLange[this._curLangeID][0], tp, Color.Green);
			}
			else if (this._curOperation == Operations.DrawLine) {
				if (!this._lineLange.ContainsKey(this._curLineID)) {
					return;
				}

				if (this._lineLange[this._curLineID].Count < 1) {
					return;
				}
				double lng = 0, lat = 0;
				this.axMap1.ConvertCoord(ref e.x, ref e.y, ref lng, ref lat, (short)MapXLib.ConversionConstants.miScreenToMap);
				MapXTrackPoint tp = new MapXTrackPoint();
				tp.Lat = lat; tp.Lng = lng;
				RemoveFeature(this._tempIDPNPN);
				this._tempIDPNPN = DrawLine(this._lineLange[this._curLineID][this._lineLange[this._curLineID].Count - 1], tp, Color.Green);
			}
		}

		private void axMap1_DblClick(object sender, EventArgs e) {
			// This also holds for SaveLine and SaveLange, which call here with null arguments. If
			// the last press was the right button, drawing mode stays on.
			if (_mouseButton == 2) {
				return;
			}
			if (this._curOperation == Operations.DrawLange) {
				if (!this._lineLange.ContainsKey(this._curLangeID)) {
					return;
				}

				if (this._lineLange[this._curLangeID].Count < 1) {
					return;
				}
				// Closing the area adds a copy of the first point whose FeatureID is the closing
				// segment. A finished area's list therefore starts and ends with the same
				// coordinates. With a single point the closing segment has zero length.
				this._curOperation = Operations.None;
				//删除虚拟线
				RemoveFeature(this._tempIDPNPN);
				RemoveFeature(this._tempIDP0PN);
				//封转，起点和终点一致
				MapXTrackPoint tp = new MapXTrackPoint();
				tp.Lat = this._lineLange[this._curLangeID][0].Lat;
				tp.Lng = this._lineLange[this._curLangeID][0].Lng;
				tp.FeatureID = DrawLine(this._lineLange[this._curLangeID][this._lineLange[this._curLangeID].Count - 1], this._lineLange[this._curLangeID][0], Color.Red);
				this._lineLange[this._curLangeID].Add(tp);
				axMap1.MousePointer = MapXLib.CursorConstants.miPanCursor;
				axMap1.CurrentTool = MapXLib.ToolConstants.miPanTool;
			}
			else if (this._curOperation == Operations.DrawLine) {
				this._curOperation = Operations.None;
				//删除虚拟线
				RemoveFeature(this._tempIDPNPN);
				axMap1.MousePointer = MapXLib.CursorConstants.miPanCursor;
				axMap1.CurrentTool = MapXLib.ToolConstants.miPanTool;

			}
		}

		private void btnZoomIn_Click(object sender, EventArgs e) {
			axMap1.MousePointer = MapXLib.CursorConstants.miZoomInCursor;
			axMap1.CurrentTool = MapXLib.ToolConstants.miZoomInTool;
		}

		private void btnZoomOut_Click(object sender, EventArgs e) {
			axMap1.MousePointer = MapXLib.CursorConstants.miZoomOutCursor;
			axMap1.CurrentTool = MapXLib.ToolConstants.miZoomOutTool;

		}

		private void btnMove_Click(object sender, EventArgs e) {
			axMap1.MousePointer = MapXLib.CursorConstants.miPanCursor;
			axMap1.CurrentTool = MapXLib.ToolConstants.miPanTool;
		}

		#endregion

		/// <summary>
		/// 获取指定坐标点附近的路段信息
		/// </summary>
		/// <param name="lng">经度</param>
		/// <param name="lat">纬度</param>
		/// <param name="clickedFeatureKey">被点击的地物，不参与查询</param>
		/// <returns>解析后的路段名称</returns>
		private string GetPlacesInfo(double lng, double lat, string clickedFeatureKey) {
			string str = string.Empty;
			try {
				// SearchWithinDistance and Distance below are read in metres, so MapUnit is forced
				// to metres first. The change stays in effect for the map.
				if (this.axMap1.MapUnit != MapXLib.MapUnitConstants.miUnitMeter) {
					axMap1.MapUnit = MapXLib.MapUnitConstants.miUnitMeter;
				}
				MapxPlacesCfg advSetting = ConfigMng.FunConfig.TeltaTro.PlacesConfig;


				MapXLib.CMapXPoint pt = new MapXLib.PointClass();
				pt.Set(lng, lat);

				Dictionary<int, double> drRoad = new Dictionary<int, double>();
				Dictionary<int, double> drOther = new Dictionary<int, double>();
				Dictionary<int, string> ltCheck = new Dictionary<int, string>(256);//用于路和附近的选择条件
				// cs is one counter shared by both distance dictionaries, so ltCheck can hold road
				// and other names under keys that never clash.
				int cs = 0;
				for (int iLayer = 0; iLayer < axMap1.Layers.Count; iLayer++) {
					MapXLib.Layer oLayer = axMap1.Layers.Item(iLayer + 1);
					string strLyrName = oLayer.Name;
					// Only features lying entirely within SearchRadius metres of the point count.
					// MapX collections are 1-based, hence iLayer + 1.
					MapXLib.Features oFeatures = oLayer.SearchWithinDistance(pt, advSetting.SearchRadius, (short)MapXLib.MapUnitConstants.miUnitMeter, (short)MapXLib.SearchTypeConstants.miSearchTypeEntirelyWithin);
					for (int iFeature = 0; iFeature < oFeatures.Count; iFeature++) {
						MapXLib.Feature curFeature = oFeatures.Item(iFeature + 1);

						//名称为空值的，视为无效搜索
						if (curFeature.Name.Trim() == string.Empty)
							continue;

						// A feature centred exactly on the queried point is skipped, so it is not
						// reported as its own nearest place.
						if (curFeature.CenterX == lng && curFeature.CenterY == lat) {
							continue;
						}
						if (curFeature.FeatureKey == clickedFeatureKey)
							continue;
						//计算当前设备到周边地物的距离
						double dis = axMap1.Distance(lng, lat, curFeature.CenterX, curFeature.CenterY);
						//优先查询路
						if (curFeature.Type == 1)//18:区域 1：曲线
						{
							//如果自动识别，设定选中路优先算法，或者没有设定，或者设定了当前图层（路）
							if (advSetting.AutoIdentify || advSetting.RoadLayers.Contains(oLayer.Name) || advSetting.RoadLayers.Count == 0) {
								// Type 1 features are treated as roads and kept only when
								// auto-identify is on, when no road layers are configured, or when
								// this layer is listed.
								drRoad.Add(cs, dis);
								ltCheck.Add(cs, curFeature.Name);
							}
						}
						else
							//如果自动识别，设定选中其他地物算法，或者没有设定路图层，或者设定了当前图层（其它）
							if (advSetting.AutoIdentify || advSetting.OtherLayers.Count == 0 || advSetting.OtherLayers.Contains(oLayer.Name)) {
								drOther.Add(cs, dis);
								ltCheck.Add(cs, curFeature.Name);
							}
						cs += 1;
					}
				}
				//先查询道路，路查询不到才查询其他地物
				if (drRoad.Count > 0) {
					// Road text comes first. The nearest other named feature is added after it
					// with its distance, so both can appear together.
					int v = GetNearFeature(drRoad);
					string infoRoad = LangMng.DictStrTableMsg.ContainsKey("infoRoad") ? LangMng.DictStrTableMsg["infoRoad"] : "路段：";
					str = ltCheck.ContainsKey(v) ? infoRoad + ltCheck[v] + "  \n" : "";
				}
				if (drOther.Count > 0) {
					//查找附近的地物
					int v = GetNearFeature(drOther);
					string placeName = ltCheck.ContainsKey(v) ? ltCheck[v] : string.Empty;
					if (placeName != string.Empty) {
						string infoAround = LangMng.DictStrTableMsg.ContainsKey("infoAround") ? LangMng.DictStrTableMsg["infoAround"] : "附近：距离{0}{1}米。";
						// The distance is cut to whole metres. In the fallback text, {0} takes the
						// name and {1} the metres, so a feature 37.8 m away gives the name
						// followed by 37米.
						str = str + string.Format(infoAround, placeName, (int)drOther[v]);
					}
				}
			}
			catch (Exception) { };
			// Any failure inside the search returns whatever text was built so far, which may be
			// empty.
			return str;
		}
		/// <summary>
		/// Returns the key of the smallest distance. One bubble pass that swaps whenever the left
		/// value is smaller carries the minimum to the last slot. For distances {30, 10, 20} the
		/// pass gives {30, 20, 10}, and the key of 10 is returned. Callers must pass a non-empty
		/// dictionary, since an empty one makes f2.Length - 1 equal -1.
		/// </summary>
		private int GetNearFeature(Dictionary<int, double> rd) {
			double[] f1 = new double[rd.Count];
			int[] f2 = new int[rd.Count];
			rd.Values.CopyTo(f1, 0);
			rd.Keys.CopyTo(f2, 0);

			for (int i = 0; i < f1.Length; i++) {
				if (i == f1.Length - 1) {
					break;
				}

				// Only neighbouring pairs are compared, so the array is not sorted as a whole;
				// only the minimum is moved to the end.
				if (f1[i] < f1[i + 1]) {
					//cache
					double cd1 = f1[i + 1];
					f1[i + 1] = f1[i];
					f1[i] = cd1;
					//cache
					int ci1 = f2[i + 1];
					f2[i + 1] = f2[i];
					f2[i] = ci1;
				}
			}

			return f2[f2.Length - 1];
		}

		#region 右键菜单按钮响应
		private void menuiSetHostCar_Click(object sender, EventArgs e) {
			if (this._devIDClicked == null || this._devIDClicked == string.Empty) {
				return;
			}
			// CancelHostCar clears _hostDevID, so the ID is set after SetHostCar. mouseX and
			// mouseY are the screen coordinates of the right-click, hence xy = true.
			CancelHostCar();
			SetHostCar(mouseX, mouseY, true);
			_hostDevID = _devIDClicked;
		}

		private void menuiCancelHostCar_Click(object sender, EventArgs e) {
			if (this._devIDClicked == null || this._devIDClicked == string.Empty) {
				return;
			}
			CancelHostCar();
		}

		private void menuiZoomIn_Click(object sender, EventArgs e) {
			if (this._devIDClicked == null || this._devIDClicked == string.Empty) {
				return;
			}
			int now_Zoom = (int)axMap1.Zoom;
			// Narrows the view by 1500 each time, never below 1. 4000 gives 2500, and 1200 gives
			// 1. The clicked vehicle is then centred.
			this.SetZoom(now_Zoom - 1500 >= 1 ? now_Zoom - 1500 : 1);
			this.CenterDeviceOnMap(this._devIDClicked);
		}
		#endregion

		private void cMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e) {
			// Multi-vehicle mode shows the host items and single-vehicle mode hides them. Any
			// other mode keeps the previous visibility.
			if (this._mapMode == eMapMode.Mode_MultipleVehicle) {
				this.menuiCancelHostCar.Visible = true;
				this.menuiSetHostCar.Visible = true;
			}
			else if (this._mapMode == eMapMode.Mode_SingleVehicle) {
				this.menuiCancelHostCar.Visible = false;
				this.menuiSetHostCar.Visible = false;
			}
		}

		#region 设置主车辆
		private void CancelHostCar() {
			// The ID is cleared even when no ring exists.
			_hostDevID = string.Empty;
			if (hostCarMarker == null) {
				return;
			}
			RemoveFeature(hostCarMarker.FeatureID);
			hostCarMarker = null;

		}

		/// <summary>
		/// With xy true, xLng and yLat are screen pixels converted to map coordinates; with false
		/// they are already map coordinates. The ring is a circular region on the GPS layer with a
		/// red border (0xFF in OLE colour order).
		/// </summary>
		private void SetHostCar(double xLng, double yLat, bool xy) {
			MapXLib.CMapXFeature hFeature;
			try {
				double lng = 0;
				double lat = 0;
				float x = (float)xLng;
				float y = (float)yLat;
				if (xy) {
					this.axMap1.ConvertCoord(ref x, ref y, ref lng, ref lat, (short)MapXLib.ConversionConstants.miScreenToMap);
				}
				else {
					lng = xLng;
					lat = yLat;
				}
				MapXLib.CMapXPoint pCenter = new MapXLib.PointClass();
				MapXLib.Style myS = new MapXLib.StyleClass();
				myS.RegionBorderColor = 0xFF;
				myS.RegionBorderWidth = 2;
				myS.RegionPattern = 0;
				pCenter.Set(lng, lat);
				double dbRadius = 1000;
				#region 计算半径
				try {
					//设置地图坐标单位与经纬度一致，防止因各地地图定义坐标点为东京秒等其他地理单位而导致转换异常
					axMap1.MapUnit = MapXLib.MapUnitConstants.miUnitMeter;

					float x1, y1;
					double mapLng, mapLat;

					x1 = 0; y1 = 0;
					//计算查询半径
					if (xy) {
						x1 = (float)xLng;
						y1 = (float)yLat;
					}
					else {
						mapLng = xLng;
						mapLat = yLat;
						//横坐标项+10，则在地理上向东10米
						this.axMap1.ConvertCoord(ref x1, ref y1, ref mapLng, ref mapLat, (short)MapXLib.ConversionConstants.miScreenToMap);
					}


					//当前地物的中心坐标
					double cenLng = 0;
					double cenLat = 0;
					double cenLng1 = 0;
					double cenLat1 = 0;


					float mapX, mapY, mapX1, mapY1;

					// The radius is the map distance between two screen points 20 pixels apart on
					// one row, so the ring keeps about the same on-screen size at any zoom. If any
					// conversion throws, the 1000 m default is kept.
					mapX = x1 - 10;
					mapY = y1;

					mapX1 = x1 + 10;
					mapY1 = y1;

					//反算 获取（地图123，567）点在经纬度地理坐标系统中的坐标（80.123，36.753）
					axMap1.ConvertCoord(ref mapX, ref mapY, ref cenLat, ref cenLng, (short)MapXLib.ConversionConstants.miScreenToMap);

					axMap1.ConvertCoord(ref mapX1, ref mapY1, ref cenLat1, ref cenLng1, (short)MapXLib.ConversionConstants.miScreenToMap);

					//Map控件里面的ConvertCoord方法 极坐标转换为平面坐标
					//Map控件里面的Distance方法 计算2点之间的距离
					dbRadius = axMap1.Distance(cenLat, cenLng, cenLat1, cenLng1);
				}
				catch { }
				#endregion


				hFeature = this.axMap1.FeatureFactory.CreateCircularRegion(0, pCenter, dbRadius, MapXLib.MapUnitConstants.miUnitMeter, 1000, myS);
				// hostCarMarker is the only handle to the ring; CancelHostCar needs it to delete
				// the ring.
				hostCarMarker = this._gpsLayer.AddFeature(hFeature, new MapXLib.RowValuesClass());
			} catch (System.Exception ex) {
				MsgBox.Exp(ex, true);
			}
		}

		private void MoveHostCarMarkerEx(double lng, double lat) {
			try {
				if (hostCarMarker == null)
					return;
				MapXLib.CMapXFeature fe = this._gpsLayer.GetFeatureByID(this.hostCarMarker.FeatureID);
				if (fe == null) {
					return;
				}
				MapXLib.Point point = new MapXLib.PointClass();
				point.Set(lng, lat);
				this._gpsLayer.BeginAccess(MapXLib.LayerBeginAccessConstants.miAccessReadWrite);
				MapXLib.RowValuesClass rowValue = new MapXLib.RowValuesClass();
				hostCarMarker.Point = point;
				hostCarMarker.Update(hostCarMarker, rowValue);
				this._gpsLayer.EndAccess(MapXLib.LayerEndAccessConstants.miSaveChanges);
			} catch (System.Exception ex) {
				MsgBox.Exp(ex, true);
			}
		}
		private void TeltaTroCtrl_Load(object sender, EventArgs e) {
			// Applies the current language to the menu when the control loads.
			this.Lang_Changing(null, null);
		}

		#region 新对象之 设置范围之 多边形、框选区域相关

		private void btnSelect_Click(object sender, EventArgs e) {
			axMap1.MousePointer = MapXLib.CursorConstants.miRectSelectCursor;
			axMap1.CurrentTool = MapXLib.ToolConstants.miSelectTool;

		}
		#endregion 设置范围

		#endregion


		#endregion
	}
}
