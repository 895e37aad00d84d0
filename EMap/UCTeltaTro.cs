using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Threading;
using MapXLib;
using System.Drawing;
using System.ComponentModel;
using Common;


namespace EMap
{
    public class UCTeltaTro : UserControl, IMap
    {
        private const string cnsGPSLayerName = "MVS_GPSDataLayer";
        /// <summary>
        /// Flash compares the bitmap name against these two names to decide which one to show next.
        /// </summary>
        private const string cnsNormalCarPicName = "Normal.BMP";
        private const string cnsAlarmCarPicName = "AlarmCar.BMP";

        private IContainer components;
        private Panel pnl;
        private ContextMenuStrip cMenu;
        private ToolStripMenuItem menuiSetHostCar;
        private ToolStripMenuItem menuiCancelHostCar;
        private ToolStripMenuItem menuiZoomIn;
        private AxMapXLib.AxMap axMap1;
        private Layer _gpsLayer;
        private double _dbCenterX;
        private double _dbCenterY;
        private double _dbZoomLevel;
        private bool _inited;
        /// <summary>
        /// Vehicles keyed by marker id. nFeatureID is the vehicle symbol on the GPS layer, and
        /// Points holds its track.
        /// </summary>
        private Dictionary<string, MapXVehicle> _dictDevsOnMap;
        private System.Windows.Forms.Timer _timerFlash;
        private bool lngLatRedress;
        private Dictionary<string, FrmInfoWin> _dictInfoWins;
        private Feature hostCarMarker;
        private double mouseX;
        private double mouseY;
        /// <summary>
        /// Ids of vehicles whose markers alternate bitmaps on every timer tick.
        /// </summary>
        private List<String> _listFlashVehicle = new List<string>();
        private string _devIDClicked = string.Empty;
        private string _hostDevID = string.Empty;
        private Operations _curOperation = Operations.None;
        /// <summary>
        /// Routes and zones keyed by id share this dictionary, so a route and a zone with the same
        /// id collide. In each list, index 0 holds the start marker's feature id and every later
        /// point holds the id of the segment drawn from the point before it.
        /// </summary>
        private Dictionary<string, List<MapXTrackPoint>> _lineLange = new Dictionary<string, List<MapXTrackPoint>>();
        private string _curLineID = string.Empty;
        private string _curLangeID = string.Empty;
        private enum Operations : byte
        {
            DrawLine = 0x00,
            DrawLange = 0x01,
            None = 0x02,
            DrawMarker = 0x03
        }

        /// <summary>
        /// The type of each marker added through MarkerAdd and what the mouse may do with it. A
        /// vehicle (type Device) is never dragged: its click is raised on the press.
        /// </summary>
        private class MarkerInfo
        {
            public string Type;
            public bool CanDrag;
            public bool CanEdit;
            public bool WithTrack;
        }
        private Dictionary<string, MarkerInfo> _markerInfo = new Dictionary<string, MarkerInfo>();
        /// <summary>
        /// The marker being dragged with the left button (null when none) and whether it has
        /// moved yet; the pixel of the left press; and whether its release is still a map click.
        /// </summary>
        private string _dragID;
        private bool _dragMoved;
        private ToolConstants _toolBeforeDrag;
        private float _pressX;
        private float _pressY;
        private bool _pressIsClick;
        /// <summary>The menu of an editable marker, and the marker it was opened on.</summary>
        private ContextMenuStrip _markerMenu;
        private string _markerMenuID;

        /// <summary>
        /// 构造
        /// </summary>
        public UCTeltaTro()
        {
            InitializeComponent();
            _markerMenu = new ContextMenuStrip(components);
            _markerMenu.Items.Add("编辑文字", null, menuiMarkerText_Click);
            _markerMenu.Items.Add("删除", null, menuiMarkerDelete_Click);

            _language = Language.CN;

            _dictInfoWins = new Dictionary<string, FrmInfoWin>();
            _dictDevsOnMap = new Dictionary<string, MapXVehicle>();

            _timerFlash = new System.Windows.Forms.Timer();
            _timerFlash.Interval = 1000;
            _timerFlash.Tick += new EventHandler(_timerFlash_Tick);
        }//*******************end constructor***************  

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCTeltaTro));
            this.pnl = new System.Windows.Forms.Panel();
            this.axMap1 = new AxMapXLib.AxMap();
            this.cMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuiSetHostCar = new System.Windows.Forms.ToolStripMenuItem();
            this.menuiCancelHostCar = new System.Windows.Forms.ToolStripMenuItem();
            this.menuiZoomIn = new System.Windows.Forms.ToolStripMenuItem();
            this.pnl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axMap1)).BeginInit();
            this.cMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnl
            // 
            this.pnl.Controls.Add(this.axMap1);
            this.pnl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl.Location = new System.Drawing.Point(0, 0);
            this.pnl.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnl.Name = "pnl";
            this.pnl.Size = new System.Drawing.Size(331, 244);
            this.pnl.TabIndex = 0;
            // 
            // axMap1
            // 
            this.axMap1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.axMap1.Enabled = true;
            this.axMap1.Location = new System.Drawing.Point(0, 0);
            this.axMap1.Name = "axMap1";
            this.axMap1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axMap1.OcxState")));
            this.axMap1.Size = new System.Drawing.Size(331, 244);
            this.axMap1.TabIndex = 0;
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
            // UCTeltaTro
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnl);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "UCTeltaTro";
            this.Size = new System.Drawing.Size(331, 244);
            this.Load += new System.EventHandler(this.UCTeltaTro_Load);
            this.pnl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.axMap1)).EndInit();
            this.cMenu.ResumeLayout(false);
            this.ResumeLayout(false);
        }


        /// <summary>
        /// 点击了折线起点
        /// </summary>
        public event EventHandler OnClickStartMarkerOfLine;
        /// <summary>
        /// 折线绘制完毕
        /// </summary>
        public event EventHandler OnLineSave;
        /// <summary>
        /// 多边形绘制完毕
        /// </summary>
        public event EventHandler OnSidelineSave;
        /// <summary>
        /// 普通标记被点击事件
        /// </summary>
        public event MarkerClickEventHandle OnNormalMarkerClick;

        /// <summary>
        /// 创建GPS数据显示层
        /// </summary>
        /// <param name="lblOffset"></param>
        /// <param name="lblColor"></param>
        /// <param name="lblFontName"></param>
        /// <param name="lblFontSize"></param>
        private void CreateGPSLayer(int lblOffset,
                                    string lblColor,
                                    string lblFontName,
                                    int lblFontSize)
        {
            try
            {
                CoordSys pCoord = new CoordSysClass();

                _gpsLayer = axMap1.Layers.CreateLayer(cnsGPSLayerName, "", -1, 128, axMap1.NumericCoordSys);
            }
            catch (Exception ex)
            {

                throw ex;
            }

            _gpsLayer.ZoomLayer = false;

            _gpsLayer.Editable = false;

            // Turning off ZoomLayer keeps vehicles visible at every zoom level.
            _gpsLayer.AutoLabel = true;

            LabelProperties lblProp = _gpsLayer.LabelProperties;

            _gpsLayer.DrawLabelsAfter = false;
            lblProp.Overlap = true;
            lblProp.Position = 7;

            //要和创建标签的偏移量保持一致
            lblProp.Offset = Convert.ToInt16(lblOffset);

            Style style = lblProp.Style;
            stdole.IFontDisp fntDisp = style.TextFont;

            style.TextFontColor = Convert.ToUInt32(ColorTranslator.ToOle(Color.FromName(lblColor)));

            if (!string.IsNullOrEmpty(lblFontName))
            {
                fntDisp.Name = lblFontName;
            }

            // Zero or negative sizes keep the layer's default font size. An empty font name keeps
            // the default font.
            decimal decSize = Convert.ToDecimal(lblFontSize);
            if (decSize > 0)
            {
                fntDisp.Size = decSize;
            }

            // Vehicle moves happen often. As the animation layer, this layer is redrawn on its own
            // without repainting the whole map.
            axMap1.Layers.AnimationLayer = _gpsLayer;
        }//*****************************end CreateGPSLayer*************** 

        /// <summary>
        /// 恢复换图之前的状态
        /// </summary>
        private void RestoreView()
        {

        }//*****************end RestoreView**************    

        /// <summary>
        /// 设置地图缩放比例
        /// </summary>
        /// <param name="dbCX">缩放中心点经度</param>
        /// <param name="dbCY">缩放中心点式纬度</param>
        /// <param name="dbZoom">缩放比例(按当前所设置的大小单位)</param>
        private void SetZoomInfo(double dbCX, double dbCY, double dbZoom)
        {
            // A zoom of zero or below is ignored, and the centre is left unchanged as well.
            if (dbZoom <= 0)
            {
                return;
            }

            _dbCenterX = dbCX;
            _dbCenterY = dbCY;
            _dbZoomLevel = dbZoom;

            axMap1.CenterX = dbCX;
            axMap1.CenterY = dbCY;
            axMap1.Zoom = dbZoom;
        }

        private void axMap1_DblClick(object sender, EventArgs e)
        {
            // Ends a line or fence drawing (a double click, or LineDrawEnd and SideLineDrawEnd):
            // the preview segments go and the pan cursor is back.
            if (_curOperation != Operations.DrawLine && _curOperation != Operations.DrawLange)
            {
                return;
            }
            _curOperation = Operations.None;
            RemoveFeature(_tempIDPNPN);
            RemoveFeature(_tempIDP0PN);
            _tempIDPNPN = _tempIDP0PN = 0;
            axMap1.MousePointer = CursorConstants.miPanCursor;
        }

        private void axMap1_MouseMoveEvent(object sender, AxMapXLib.CMapXEvents_MouseMoveEvent e)
        {
            if (_dragID != null)
            {
                // The dragged marker follows the cursor once it has left the pressed pixel by 3.
                _dragMoved = _dragMoved || Math.Abs(e.x - _pressX) + Math.Abs(e.y - _pressY) >= 3;
                if (_dragMoved)
                {
                    double dragLng = 0d;
                    double dragLat = 0d;
                    axMap1.ConvertCoord(ref e.x, ref e.y, ref dragLng, ref dragLat, (short)ConversionConstants.miScreenToMap);
                    MapXLib.Point pt = new PointClass();
                    pt.Set(dragLng, dragLat);
                    Feature f = MarkerFeature(_dragID);
                    f.Point = pt;
                    f.Update(f, new RowValuesClass());
                }
            }
            else if (_curOperation == Operations.DrawLange)
            {
                if (!_lineLange.ContainsKey(_curLangeID))
                {
                    // Moves before the first click of a drawing have nothing to connect to.
                    return;
                }
                if (_lineLange[_curLangeID].Count < 1)
                {
                    return;
                }
                double lat = 0d;
                double lng = 0d;
                axMap1.ConvertCoord(ref e.x, ref e.y, ref lng, ref lat, (short)ConversionConstants.miScreenToMap);
                MapXTrackPoint poi = new MapXTrackPoint();
                poi.Lat = lat;
                poi.Lng = lng;
                RemoveFeature(_tempIDPNPN);
                RemoveFeature(_tempIDP0PN);
                // Rubber-band preview: the previous temporary segment is removed, and a new one is
                // drawn from the last placed point to the cursor.
                this._tempIDPNPN = DrawLine(_lineLange[_curLangeID][_lineLange[_curLangeID].Count - 1], poi, Color.Green);
                // Polygons also preview the closing edge from the first point to the cursor.
                this._tempIDP0PN = DrawLine(_lineLange[_curLangeID][0], poi, Color.Green);
            }
            else if (_curOperation == Operations.DrawLine)
            {
                if (!_lineLange.ContainsKey(_curLineID))
                {
                    return;
                }
                if (_lineLange[_curLineID].Count < 1)
                {
                    return;
                }
                double lat = 0d;
                double lng = 0d;
                axMap1.ConvertCoord(ref e.x, ref e.y, ref lng, ref lat, (short)ConversionConstants.miScreenToMap);
                MapXTrackPoint poi = new MapXTrackPoint();
                poi.Lat = lat;
                poi.Lng = lng;
                RemoveFeature(_tempIDPNPN);
                this._tempIDPNPN = DrawLine(_lineLange[_curLineID][_lineLange[_curLineID].Count - 1], poi, Color.Green);
            }
        }
        /// <summary>
        /// Feature ids of the preview segments. Zero means none is on the map, and RemoveFeature
        /// ignores zero.
        /// </summary>
        private int _tempIDPNPN = 0;
        private int _tempIDP0PN = 0;

        private short _mouseButton = 0;
        private void axMap1_MouseDownEvent(object sender, AxMapXLib.CMapXEvents_MouseDownEvent e)
        {
            try
            {
                // The screen pixel of the press is kept because the host-car menu item runs later
                // and converts this pixel to map coordinates.
                mouseX = e.x;
                mouseY = e.y;
                _mouseButton = e.button;

                // Cleared on every press, so the context-menu items act only on a vehicle found by
                // the latest right-click.
                _devIDClicked = string.Empty;

                if (e.button == 1)
                {
                    // Without a marker under it, the press becomes a map click on its release.
                    _pressX = e.x;
                    _pressY = e.y;
                    _pressIsClick = true;
                    if (_curOperation == Operations.DrawLange)
                    {
                        double lat2 = 0d;
                        double lng2 = 0d;
                        axMap1.ConvertCoord(ref e.x, ref e.y, ref lng2, ref lat2, (short)ConversionConstants.miScreenToMap);
                        MapXTrackPoint poi = new MapXTrackPoint();
                        poi.Lat = lat2;
                        poi.Lng = lng2;
                        if (!this._lineLange.ContainsKey(_curLangeID))
                        {
                            _lineLange.Add(_curLangeID, new List<MapXTrackPoint>());
                        }
                        // The first point of a zone becomes its start marker, keyed by the zone
                        // id. Later points store the id of the segment from the previous point, so
                        // a right-click can remove exactly the last step.
                        if (_lineLange[_curLangeID].Count == 0)
                        {
                            poi.FeatureID = CreateMarker("PIN2-32.BMP", poi.Lng, poi.Lat, _curLangeID);
                        }
                        else
                        {
                            poi.FeatureID = DrawLine(_lineLange[_curLangeID][_lineLange[_curLangeID].Count - 1], poi, Color.Red);
                        }
                        _lineLange[_curLangeID].Add(poi);
                    }
                    else if (_curOperation == Operations.DrawLine)
                    {
                        double lat2 = 0d;
                        double lng2 = 0d;
                        axMap1.ConvertCoord(ref e.x, ref e.y, ref lng2, ref lat2, (short)ConversionConstants.miScreenToMap);
                        MapXTrackPoint poi = new MapXTrackPoint();
                        poi.Lat = lat2;
                        poi.Lng = lng2;
                        if (!this._lineLange.ContainsKey(_curLineID))
                        {
                            _lineLange.Add(_curLineID, new List<MapXTrackPoint>());
                        }
                        // The same layout as zones: index 0 holds the start marker and each later
                        // point holds the segment drawn to it.
                        if (_lineLange[_curLineID].Count == 0)
                        {
                            poi.FeatureID = CreateMarker("PIN5-32.BMP", poi.Lng, poi.Lat, _curLineID);
                        }
                        else
                        {
                            poi.FeatureID = DrawLine(_lineLange[_curLineID][_lineLange[_curLineID].Count - 1], poi, Color.Blue);
                        }
                        _lineLange[_curLineID].Add(poi);
                    }
                    else
                    {
                        double lat2 = 0d;
                        double lng2 = 0d;
                        axMap1.ConvertCoord(ref e.x, ref e.y, ref lng2, ref lat2, (short)ConversionConstants.miScreenToMap);
                        MapXLib.Point p = new MapXLib.PointClass();
                        p.Set(lng2, lat2);
                        Features fs = _gpsLayer.SearchAtPoint(p, SearchResultTypeConstants.miSearchResultPoint);

                        if (fs.Count > 0)
                        {
                            string devID = string.Empty;
                            // MapX collections are 1-based. The first vehicle hit wins, and
                            // further features under the cursor are not examined.
                            for (int i = 1; i <= fs.Count; i++)
                            {
                                devID = this.GetDevIDByFeatureID(fs.Item(i).FeatureID);
                                if (devID != string.Empty)
                                {
                                    _pressIsClick = false;
                                    // A draggable marker follows the mouse until the release,
                                    // which raises its click or its drag end; the map does not pan
                                    // meanwhile.
                                    if (Info(devID).CanDrag)
                                    {
                                        _dragID = devID;
                                        _dragMoved = false;
                                        _toolBeforeDrag = axMap1.CurrentTool;
                                        axMap1.CurrentTool = ToolConstants.miSelectTool;
                                        return;
                                    }
                                    // With no MarkerClick subscriber the click is dropped before
                                    // _devIDClicked is set.
                                    if (MarkerClick == null)
                                    {
                                        return;
                                    }
                                    MarkerClickEventArg arg = new MarkerClickEventArg();
                                    arg.sTrackID = devID;
                                    _devIDClicked = devID;
                                    arg.InfoStr = GetPlacesInfo(lng2, lat2, fs.Item(i).FeatureKey);
                                    MarkerClick(devID, Info(devID).Type, lng2.ToString(), lat2.ToString());
                                    return;
                                }
                                else
                                {
                                    // Only a start marker maps to a line id, because
                                    // GetLineIDByFeatureID compares against the feature of index
                                    // 0. The same id is then removed both as a line and as a
                                    // vehicle.
                                    devID = GetLineIDByFeatureID(fs.Item(i).FeatureID);
                                    if (devID != string.Empty)
                                    {
                                        try
                                        {
                                            RemoveLine(devID);
                                            if (devID == _hostDevID)
                                            {
                                                CancelHostCar();
                                            }
                                            DeleteVehicleMapX(devID);
                                        }
                                        catch (Exception ex)
                                        {
                                            throw ex;
                                        }
                                        if (OnClickStartMarkerOfLine != null)
                                        {
                                            OnClickStartMarkerOfLine(devID, null);
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // A left click on empty map closes every info popup.
                            if (_dictInfoWins.Count > 0)
                            {
                                // The keys are copied first because Close raises FormClosed, and
                                // fif_FormClosed then removes that entry from _dictInfoWins during
                                // the loop.
                                string[] ids = new string[_dictInfoWins.Count];
                                _dictInfoWins.Keys.CopyTo(ids, 0);
                                for (int i = 0; i < ids.Length; i++)
                                {
                                    _dictInfoWins[ids[i]].Close();
                                }
                            }
                        }
                    }
                }
                else if (e.button == 2)//右键删除点前一个点
                {
                    if (_curOperation == Operations.DrawLange)
                    {
                        if (_lineLange.ContainsKey(_curLangeID))
                        {
                            // Removing the last point also removes the start marker once only one
                            // point is left. The now-empty list stays in _lineLange, so the next
                            // left click creates a fresh start marker.
                            if (_lineLange[_curLangeID].Count > 0)
                            {
                                RemoveFeature(_lineLange[_curLangeID][_lineLange[_curLangeID].Count - 1].FeatureID);
                                _lineLange[_curLangeID].RemoveAt(_lineLange[_curLangeID].Count - 1);
                            }
                            // With no points left, the preview segments would hang from a point
                            // that no longer exists.
                            if (_lineLange[_curLangeID].Count == 0)
                            {
                                RemoveFeature(_tempIDPNPN);
                                RemoveFeature(_tempIDP0PN);
                            }
                        }
                    }
                    else if (_curOperation == Operations.DrawLine)
                    {
                        if (_lineLange.ContainsKey(_curLineID))
                        {
                            if (_lineLange[_curLineID].Count > 0)
                            {
                                RemoveFeature(_lineLange[_curLineID][_lineLange[_curLineID].Count - 1].FeatureID);
                                _lineLange[_curLineID].RemoveAt(_lineLange[_curLineID].Count - 1);
                            }
                            if (_lineLange[_curLineID].Count == 0)
                            {
                                RemoveFeature(_tempIDPNPN);
                            }
                        }
                    }
                    else
                    {
                        double lat2 = 0d;
                        double lng2 = 0d;
                        axMap1.ConvertCoord(ref e.x, ref e.y, ref lng2, ref lat2, (short)ConversionConstants.miScreenToMap);
                        MapXLib.Point p = new MapXLib.PointClass();
                        p.Set(lng2, lat2);
                        Features fs = _gpsLayer.SearchAtPoint(p, SearchResultTypeConstants.miSearchResultPoint);

                        if (fs.Count > 0)
                        {
                            string devID = string.Empty;
                            for (int i = 1; i <= fs.Count; i++)
                            {
                                devID = this.GetDevIDByFeatureID(fs.Item(i).FeatureID);
                                if (devID != string.Empty)
                                {
                                    string type = Info(devID).Type;
                                    if (MarkerRightClick != null)
                                    {
                                        MarkerRightClick(devID, type, lng2.ToString(), lat2.ToString());
                                    }
                                    // An editable marker has its own menu: edit text, delete.
                                    if (Info(devID).CanEdit)
                                    {
                                        _markerMenuID = devID;
                                        this._markerMenu.Show(this, (int)e.x, (int)e.y);
                                        return;
                                    }
                                    if (type != MapMarkerType.Device.ToString())
                                    {
                                        continue;
                                    }
                                    _devIDClicked = devID;
                                    // The menu is shown only over a vehicle marker. Its items then
                                    // use _devIDClicked and the pixel saved above.
                                    this.cMenu.Show(this, (int)e.x, (int)e.y);
                                    return;
                                }
                            }
                        }
                    }
                    // A right click on no marker goes to the host, with the drawing mode as kind.
                    RaiseMapEvent(MapRightClick, DrawKind("rightclick"), e.x, e.y);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private void axMap1_ToolUsed(object sender, AxMapXLib.CMapXEvents_ToolUsedEvent e)
        {
        }

        private void axMap1_MouseUpEvent(object sender, AxMapXLib.CMapXEvents_MouseUpEvent e)
        {
            if (e.button != 1)
            {
                return;
            }
            if (_dragID != null)
            {
                // Ends a marker drag: a marker that did not move was clicked.
                string id = _dragID;
                _dragID = null;
                axMap1.CurrentTool = _toolBeforeDrag;
                Feature f = MarkerFeature(id);
                MarkerClickEventHandle handler = _dragMoved ? MarkerDragEnd : MarkerClick;
                if (handler != null)
                {
                    handler(id, Info(id).Type, f.CenterX.ToString(), f.CenterY.ToString());
                }
            }
            else if (_pressIsClick && Math.Abs(e.x - _pressX) + Math.Abs(e.y - _pressY) < 3)
            {
                // A press and release in place is a map click; the click of the marker drawing
                // mode ends that mode, as in the web maps.
                string kind = DrawKind("click");
                if (_curOperation == Operations.DrawMarker)
                {
                    _curOperation = Operations.None;
                    axMap1.MousePointer = CursorConstants.miPanCursor;
                }
                RaiseMapEvent(MapClick, kind, e.x, e.y);
            }
            _pressIsClick = false;
        }

        private void menuiMarkerText_Click(object sender, EventArgs e)
        {
            // The host edits the text (the marker's label is sent along).
            Feature f = MarkerFeature(_markerMenuID);
            if (f != null && MapUserDefineEvent != null)
            {
                MapUserDefineEvent("markerEditText", _markerMenuID, f.KeyValue);
            }
        }

        private void menuiMarkerDelete_Click(object sender, EventArgs e)
        {
            Feature f = MarkerFeature(_markerMenuID);
            if (f != null)
            {
                string type = Info(_markerMenuID).Type;
                ((IMap)this).MarkerRemove(_markerMenuID);
                if (MarkerRemoved != null)
                {
                    MarkerRemoved(_markerMenuID, type, f.CenterX.ToString(), f.CenterY.ToString());
                }
            }
        }

        /// <summary>The kind of a map click: the drawing mode, or idle outside drawing.</summary>
        private string DrawKind(string idle)
        {
            return _curOperation == Operations.DrawLine ? "drawLine" : _curOperation == Operations.DrawLange ? "drawSideline"
                : _curOperation == Operations.DrawMarker ? "drawMarker" : idle;
        }

        private void RaiseMapEvent(MapClickEventHandle handler, string kind, float x, float y)
        {
            double lng = 0d;
            double lat = 0d;
            axMap1.ConvertCoord(ref x, ref y, ref lng, ref lat, (short)ConversionConstants.miScreenToMap);
            if (handler != null)
            {
                handler(kind, lng.ToString(), lat.ToString());
            }
        }

        private MarkerInfo Info(string markerID)
        {
            MarkerInfo info;
            return _markerInfo.TryGetValue(markerID, out info) ? info : new MarkerInfo { Type = MapMarkerType.Device.ToString(), WithTrack = true };
        }

        /// <summary>The symbol of a marker, or null.</summary>
        private Feature MarkerFeature(string markerID)
        {
            MapXVehicle vehicle = FindVehicleByTrackID(markerID);
            return vehicle == null || _gpsLayer == null ? null : _gpsLayer.GetFeatureByID(vehicle.nFeatureID);
        }

        /// <summary>
        /// 获取指定地图元素
        /// </summary>
        /// <param name="nFeatureID">FeatureID</param>
        /// <returns>地图元素</returns>
        private MapXVehicle GetVehicle(int nFeatureID)
        {
            // Linear scan that returns the first vehicle with this symbol id, or null.
            MapXVehicle vehicle = null;

            foreach (MapXVehicle item in _dictDevsOnMap.Values)
            {
                if (item.nFeatureID == nFeatureID)
                {
                    vehicle = item;
                    break;
                }
            }

            return vehicle;
        }

        /// <summary>
        /// 寻找地图元素
        /// </summary>
        /// <param name="nFeatureID">地图元素featurID</param>
        /// <returns>地图元素(未找到返回null)</returns>
        private MapXVehicle FindVehicleByFeatureID(int nFeatureID)
        {
            foreach (MapXVehicle item in _dictDevsOnMap.Values)
            {
                if (item.nFeatureID == nFeatureID)
                {
                    return item;
                }
            }

            return null;
        }

        /// <summary>
        /// 清除车辆的轨迹
        /// </summary>
        /// <param name="pVehicle"></param>
        private void ClearVehicleTrack(MapXVehicle pVehicle)
        {
            // The points are copied before deleting. Deletes run inside one read-write access, and
            // a failing delete is skipped so the rest are still removed and EndAccess still runs.
            if (_gpsLayer != null && pVehicle != null)
            {
                List<MapXTrackPoint> listPoint = new List<MapXTrackPoint>();

                for (int i = 0; i < pVehicle.Points.Count; i++)
                {
                    listPoint.Add(pVehicle.Points[i]);
                }

                _gpsLayer.BeginAccess(LayerBeginAccessConstants.miAccessReadWrite);

                for (int i = 0; i < listPoint.Count; i++)
                {
                    // The first track point has no segment and keeps FeatureID 0.
                    if (listPoint[i].FeatureID != 0)
                    {
                        try
                        {
                            _gpsLayer.DeleteFeature(listPoint[i].FeatureID);
                        }
                        catch (Exception)
                        {
                        }
                    }
                }

                pVehicle.Points.Clear();

                _gpsLayer.EndAccess(LayerEndAccessConstants.miAccessEnd);
            }
        }//**********************ClearVehicleTrack

        /// <summary>
        /// 根据返回消息的ID找出车辆
        /// </summary>
        /// <param name="sTrackID">TrackID</param>
        /// <returns></returns>
        private MapXVehicle FindVehicleByTrackID(string sTrackID)
        {
            if (_dictDevsOnMap.ContainsKey(sTrackID))
            {
                return _dictDevsOnMap[sTrackID];
            }

            return null;
        }//***************FindVehicleByTrackID

        //创建车辆标注
        private int CreateCarOnMap(double dbLongitude,
            double dbLatitude,
            short shAngle,
            string sLabel, int nState, string img)
        {
            _gpsLayer.BeginAccess(LayerBeginAccessConstants.miAccessReadWrite);

            Style style = new StyleClass();

            style.SymbolType = (short)SymbolTypeConstants.miSymbolTypeBitmap;
            style.SymbolBitmapName = img;
            style.SymbolFontColor = Convert.ToUInt32(ColorTranslator.ToOle(Color.FromName("black")));
            style.SymbolBitmapSize = 24;
            style.SymbolBitmapTransparent = true;
            // Same heading-to-rotation rule as in MarkerMove, which keeps the result within
            // -90..90. Heading 0 gives -90, and 359 gives 269, then 89.
            short angle = (short)(shAngle - 90);
            if (angle > 90)
            {
                angle -= 180;
            }
            else if (angle < -90)
            {
                angle = (short)(180 + angle);
            }
            style.SymbolFontRotation = angle;
            stdole.IFontDisp fnt = style.SymbolFont;
            style.SymbolType = (short)SymbolTypeConstants.miSymbolTypeBitmap;

            fnt.Size = 12;
            fnt.Bold = true;

            // Label offset for every label on the GPS layer, applied each time a symbol is added.
            _gpsLayer.LabelProperties.Offset = 10;

            MapXLib.Point pt = new PointClass();

            pt.Set(dbLongitude, dbLatitude);

            Feature pFeature = axMap1.FeatureFactory.CreateSymbol(pt, style);

            // The label text is stored as the feature key, and GetPlacesInfo compares against that
            // key to skip the clicked feature.
            pFeature.KeyValue = sLabel;

            Feature newfeature = _gpsLayer.AddFeature(pFeature, new RowValuesClass());

            newfeature.Update(newfeature, new RowValuesClass());

            _gpsLayer.EndAccess(LayerEndAccessConstants.miAccessEnd);

            return newfeature.FeatureID;
        }//******************end CreateCarOnMap

        /// <summary>
        /// 让车辆标注闪烁
        /// </summary>
        /// <param name="nFeatureID">标注featureID</param>
        /// <param name="bFlash">是否闪烁</param>
        private void Flash(int nFeatureID, bool bFlash, Color nNormalColor)
        {
            if (_gpsLayer == null)
            {
                return;
            }

            Feature feature = _gpsLayer.GetFeatureByID(nFeatureID);

            if (feature == null)
            {
                return;
            }

            Style style = feature.Style;
            if (bFlash)
            {
                // Each tick swaps the bitmap. Any image other than the normal one is switched to
                // normal, so a marker created with its own image goes custom, then Normal, then
                // Alarm, then Normal, one step per tick. Stopping the flash leaves the normal
                // bitmap, not the image the marker was created with.
                if (style.SymbolBitmapName == cnsNormalCarPicName)
                {
                    style.SymbolFontColor = Convert.ToUInt32(ColorTranslator.ToOle(Color.FromName("red")));
                    style.SymbolBitmapName = cnsAlarmCarPicName;
                }
                else
                {
                    style.SymbolFontColor = Convert.ToUInt32(ColorTranslator.ToOle(Color.FromName("green")));
                    style.SymbolBitmapName = cnsNormalCarPicName;
                }
            }
            else
            {
                style.SymbolFontColor = Convert.ToUInt32(ColorTranslator.ToOle(Color.FromName("green")));
                style.SymbolBitmapName = cnsNormalCarPicName;
            }

            feature.Style = style;

            feature.Update(feature, new RowValuesClass());
        }//闪烁车辆标注  

        /// <summary>
        /// A Windows Forms timer ticks on the UI thread, so the map is touched from that thread.
        /// Errors are swallowed so one missing feature does not stop the flashing of the rest.
        /// </summary>
        private void _timerFlash_Tick(object sender, EventArgs e)
        {
            try
            {
                foreach (string sID in this._listFlashVehicle)
                {
                    if (_dictDevsOnMap.ContainsKey(sID))
                    {
                        Flash(_dictDevsOnMap[sID].nFeatureID, true,
                                Color.FromName("black"));
                    }
                }
            }
            catch (Exception)
            {
            }
        }//****************_timerFlash_Tick************

        /// <summary>
        /// Each new point stores the feature id of the segment from the previous point. The first
        /// point gets no segment, which is why the initial point from MarkerAdd has FeatureID 0.
        /// </summary>
        private bool AddTrackPoint(MapXVehicle pVehicle, double lng, double lat)
        {
            if (pVehicle == null)
            {
                return false;
            }

            MapXTrackPoint point = new MapXTrackPoint();

            point.Lat = lat;
            point.Lng = lng;

            if (pVehicle.Points.Count > 0)
            {
                MapXTrackPoint pt = pVehicle.Points[pVehicle.Points.Count - 1];

                point.FeatureID = DrawLine(pt.Lng, pt.Lat, lng, lat);
            }

            pVehicle.Points.Add(point);

            return true;
        }//*******************AddTrackPoint*****************

        /// <summary>
        /// Draws one track segment of a vehicle and returns its feature id, or 0 when there is no
        /// GPS layer.
        /// </summary>
        private int DrawLine(double startLng, double startLat, double endLng, double endLat)
        {
            if (_gpsLayer == null)
            {
                return 0;
            }

            Points pts = new PointsClass();

            pts.AddXY(startLng, startLat, PositionConstants.miPositionBC);
            pts.AddXY(endLng, endLat, PositionConstants.miPositionBC);

            Style pStyle = _gpsLayer.Style;
            pStyle.LineColor = Convert.ToUInt32(ColorTranslator.ToOle(Color.FromName("blue")));
            pStyle.LineWidthUnit = StyleUnitConstants.miStyleUnitPixel;

            try
            {
                pStyle.LineWidth = 4;
            }
            catch (Exception)
            {
                pStyle.LineWidth = 4;
            }
            Feature feature = axMap1.FeatureFactory.CreateLine(pts, pStyle);
            Feature newFeature = _gpsLayer.AddFeature(feature, new RowValuesClass());

            newFeature.Update(newFeature, new RowValuesClass());

            int result = newFeature.FeatureID;

            return result;
        }

        private int DrawLine(MapXTrackPoint p1, MapXTrackPoint p2, Color clr)
        {
            if (_gpsLayer == null)
            {
                return 0;
            }

            // No Update call here, unlike the track overload. The returned id is stored in the
            // point so the segment can be removed later.
            _gpsLayer.BeginAccess(LayerBeginAccessConstants.miAccessReadWrite);

            Points pts = new PointsClass();

            pts.AddXY(p1.Lng, p1.Lat, PositionConstants.miPositionBC);
            pts.AddXY(p2.Lng, p2.Lat, PositionConstants.miPositionBC);

            Style pStyle = _gpsLayer.Style;
            pStyle.LineColor = Convert.ToUInt32(ColorTranslator.ToOle(clr));
            pStyle.LineWidthUnit = StyleUnitConstants.miStyleUnitPixel;

            pStyle.LineWidth = 3;
            pStyle.LineStyle = 2;

            Feature feature = axMap1.FeatureFactory.CreateLine(pts, pStyle);
            Feature newFeature = _gpsLayer.AddFeature(feature, new RowValuesClass());

            _gpsLayer.EndAccess(LayerEndAccessConstants.miAccessEnd);

            int result = newFeature.FeatureID;

            return result;
        }


        /// <summary>
        /// 经纬度是否在当前可视范围之外
        /// </summary>
        /// <param name="dbLongitude">经度</param>
        /// <param name="dbLatitude">纬度</param>
        /// <returns>true：地图上可视范围之外 false：在可视范围之内</returns>
        private bool IsOutOfView(double dbLongitude, double dbLatitude)
        {
            // CtlBounds is in map coordinates, so it compares directly with longitude and
            // latitude. Points exactly on an edge count as in view.
            MapXLib.Rectangle rect = this.axMap1.CtlBounds;

            if (dbLongitude < rect.XMin || dbLongitude > rect.XMax ||
                dbLatitude < rect.YMin || dbLatitude > rect.YMax)
            {
                return true;
            }

            return false;
        }//*******************end IsOutOfView*********

        /// <summary>
        /// 删除地图上只有MapX控件能够识别的轨迹
        /// </summary>
        /// <param name="sVehicleID">车辆ID</param>
        private void DeleteVehicleMapX(string sVehicleID)
        {
            if (_gpsLayer == null || string.IsNullOrEmpty(sVehicleID))
            {
                return;
            }

            MapXVehicle vehicle = FindVehicleByTrackID(sVehicleID);

            if (vehicle != null)
            {
                int nFeatureID = vehicle.nFeatureID;

                ClearVehicleTrack(vehicle);

                if (nFeatureID > 0)
                {
                    _gpsLayer.DeleteFeature(nFeatureID);
                }

                _dictDevsOnMap.Remove(sVehicleID);
            }
        }//****************end DeleteVehicleMapX

        /// <summary>
        /// 根据特征ID获取设备ID
        /// </summary>
        /// <param name="featureID"></param>
        /// <returns></returns>
        private string GetDevIDByFeatureID(int featureID)
        {
            // Relies on a Dictionary enumerating Keys and Values in the same order, so index i of
            // both arrays belongs to one entry.
            if (_dictDevsOnMap == null || _dictDevsOnMap.Count < 1)
            {
                return string.Empty;
            }
            MapXVehicle[] devs = new MapXVehicle[_dictDevsOnMap.Count];
            string[] keys = new string[_dictDevsOnMap.Count];
            _dictDevsOnMap.Keys.CopyTo(keys, 0);
            _dictDevsOnMap.Values.CopyTo(devs, 0);
            for (int i = 0; i < devs.Length; i++)
            {
                if (devs[i].nFeatureID == featureID)
                {
                    return keys[i];
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// 移除折线
        /// </summary>
        /// <param name="id"></param>
        private void RemoveLine(string id)
        {
            try
            {
                if (_lineLange.ContainsKey(id))
                {
                    for (int i = _lineLange[id].Count - 1; i >= 0; i--)
                    {
                        RemoveFeature(_lineLange[id][i].FeatureID);
                    }
                    _lineLange.Remove(id);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 移除多边形
        /// </summary>
        /// <param name="id"></param>
        private void RemoveSideline(string id)
        {
            try
            {
                if (_lineLange.ContainsKey(id))
                {
                    for (int i = _lineLange[id].Count - 1; i >= 0; i--)
                    {
                        RemoveFeature(_lineLange[id][i].FeatureID);
                    }
                    _lineLange.Remove(id);
                    RemoveFeature(_tempIDP0PN);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 添加标记
        /// </summary>
        /// <param name="imageFile"></param>
        /// <param name="lng"></param>
        /// <param name="lat"></param>
        /// <param name="txt"></param>
        /// <returns></returns>
        private int CreateMarker(string imageFile, double lng, double lat, string txt)
        {
            _gpsLayer.BeginAccess(LayerBeginAccessConstants.miAccessReadWrite);

            Style style = new StyleClass();

            style.SymbolType = (short)SymbolTypeConstants.miSymbolTypeBitmap;
            style.SymbolBitmapName = imageFile;
            style.SymbolFontColor = Convert.ToUInt32(ColorTranslator.ToOle(Color.FromName("green")));
            style.SymbolBitmapSize = 24;
            style.SymbolBitmapTransparent = true;

            _gpsLayer.LabelProperties.Offset = 10;

            MapXLib.Point pt = new PointClass();

            pt.Set(lng, lat);

            Feature pFeature = axMap1.FeatureFactory.CreateSymbol(pt, style);

            // Start markers of routes and zones carry their id as key.
            pFeature.KeyValue = txt;

            Feature newfeature = _gpsLayer.AddFeature(pFeature, new RowValuesClass());

            newfeature.Update(newfeature, new RowValuesClass());

            _gpsLayer.EndAccess(LayerEndAccessConstants.miAccessEnd);

            return newfeature.FeatureID;
        }

        /// <summary>
        /// 根据特征ID  获取 标记或折线的段ID
        /// </summary>
        /// <param name="featureID"></param>
        /// <returns></returns>
        private string GetLineIDByFeatureID(int featureID)
        {
            //get all ids
            string[] keys = new string[_lineLange.Count];
            _lineLange.Keys.CopyTo(keys, 0);
            for (int i = 0; i < keys.Length; i++)
            {
                if (_lineLange[keys[i]].Count > 0 && _lineLange[keys[i]][0].FeatureID == featureID)
                {
                    return keys[i];
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// 设置缩放比
        /// </summary>
        /// <param name="level"></param>
        private void SetZoom(int level)
        {
            // Negative levels become 1, while zero passes through. The unit is set to metres first
            // so the level is read as metres.
            if (level < 0)
            {
                level = 1;
            }
            axMap1.MapUnit = MapUnitConstants.miUnitMeter;
            this._dbZoomLevel = level;
            this.axMap1.Zoom = _dbZoomLevel;
        }

        /// <summary>
        /// 对设备获得焦点
        /// </summary>
        /// <param name="sVehicleID"></param>
        private void DevFocus(string sVehicleID)
        {
            // Does nothing for unknown ids or for vehicles whose symbol is not created yet
            // (nFeatureID 0).
            if (_dictDevsOnMap.ContainsKey(sVehicleID))
            {
                MapXVehicle vehicle = _dictDevsOnMap[sVehicleID];
                if (vehicle.nFeatureID > 0)
                {
                    Feature curFeature = _gpsLayer.GetFeatureByID(vehicle.nFeatureID);
                    double lng = curFeature.CenterX;
                    double lat = curFeature.CenterY;

                    axMap1.CenterX = lng;
                    axMap1.CenterY = lat;
                }
            }
        }

        #region 信息窗体

        private void UCTeltaTro_Load(object sender, EventArgs e)
        {

        }

        private void fif_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Keeps _dictInfoWins in step when a popup is closed by the user, by a map click or by
            // ShowInfoWindow replacing it.
            string key = ((FrmInfoWin)sender).ID;
            if (_dictInfoWins.ContainsKey(key))
            {
                _dictInfoWins.Remove(key);
            }
        }
        #endregion
        #region 地点搜索线程
        private Thread _threadGetAddress = null;

        private void StartGetPosThread(string key, string lng, string lat, MapGetPositionEventHandle callback)
        {
            // At most one lookup thread runs. A request made while one is running is dropped, not
            // queued.
            if (this._threadGetAddress == null || _threadGetAddress.ThreadState != ThreadState.Running)
            {
                this._threadGetAddress = new Thread(new ParameterizedThreadStart(ThreadWorkGetPos));
                // Unpacked by position in ThreadWorkGetPos: key, longitude, latitude, callback.
                this._threadGetAddress.Start(new object[] { key, lng, lat, callback });
            }
        }

        private void StopGetPosThread()
        {
            try
            {
                this._threadGetAddress.Abort();
            }
            catch { }
        }

        private void ThreadWorkGetPos(object param)
        {
            object[] os = (object[])param;
            string key = os[0].ToString();
            string lng = os[1].ToString();
            string lat = os[2].ToString();
            // The callback runs on this worker thread, not the UI thread. The coordinates are
            // parsed with the current culture.
            MapGetPositionEventHandle callback = (MapGetPositionEventHandle)os[3];
            //执行地点搜索
            string result = GetPlacesInfo(double.Parse(lng), double.Parse(lat), key);
            if (callback != null)
            {
                callback(key, result);
            }
        }
        #endregion
        /// <summary>
        /// 获取指定经纬度附近的地标
        /// </summary>
        /// <param name="lng"></param>
        /// <param name="lat"></param>
        /// <param name="clickedFeatureKey">搜索忽略的要素名称</param>
        /// <returns></returns>
        private string GetPlacesInfo(double lng, double lat, string clickedFeatureKey)
        {
            string placeInfo = string.Empty;

            try
            {
                // Distances below are asked for in metres. The unit change stays in force after
                // this call.
                if (axMap1.MapUnit != MapUnitConstants.miUnitMeter)
                {
                    axMap1.MapUnit = MapUnitConstants.miUnitMeter;
                }

                MapXLib.Point pos = new MapXLib.PointClass();

                pos.Set(lng, lat);

                Dictionary<int, double> points = new Dictionary<int, double>();
                Dictionary<int, double> lines = new Dictionary<int, double>();
                Dictionary<int, string> mapfeatures = new Dictionary<int, string>();
                int iDicCount = 0;
                // Every layer is searched, the GPS layer included, for named features lying
                // entirely within 2000 metres of the point.
                for (int iFeatures = 0; iFeatures < this.axMap1.Layers.Count; iFeatures++)
                {
                    Layer layer = this.axMap1.Layers.Item(iFeatures + 1);
                    //与点位置偏差2000米以内的feature
                    Features fs = layer.SearchWithinDistance(pos, 2000, (short)MapUnitConstants.miUnitMeter,
                        (short)SearchTypeConstants.miSearchTypeEntirelyWithin);

                    for (int j = 0; j < fs.Count; j++)
                    {
                        Feature fte = fs.Item(j + 1);

                        //名称为空和与点位置相同的忽略。
                        if (fte.Name.Trim() == string.Empty ||
                            (fte.CenterX == lng && fte.CenterY == lat))
                        {
                            continue;
                        }
                        // Skips the feature that was clicked so its own label is not reported as
                        // the nearby place.
                        if (fte.FeatureKey == clickedFeatureKey)
                        {
                            continue;
                        }

                        double dis = this.axMap1.Distance(lng, lat, fte.CenterX, fte.CenterY);
                        // Features of line type are collected in lines, the others in points, and
                        // only points is ranked below. iDicCount is shared by both dictionaries so
                        // each key leads to the right name in mapfeatures.
                        if (fte.Type == (int)FeatureTypeConstants.miFeatureTypeLine)
                        {
                            lines.Add(iDicCount, dis);
                            mapfeatures.Add(iDicCount, fte.Name);

                        }
                        else
                        {
                            points.Add(iDicCount, dis);
                            mapfeatures.Add(iDicCount, fte.Name);
                        }
                        iDicCount++;
                    }
                }
                if (points.Count > 0)
                {
                    int iClosed = GetNearFeature(points);
                    // The nearest name is returned with two spaces and a newline. An empty string
                    // is returned when nothing qualifies or when anything throws.
                    placeInfo = mapfeatures.ContainsKey(iClosed) ? mapfeatures[iClosed] + "  \n" : "";
                }
            }
            catch (Exception)
            {
            }

            return placeInfo;
        }

        /// <summary>
        /// Returns the key with the smallest distance using a single bubble pass. Each step swaps
        /// when the left value is smaller, so the minimum drifts to the last slot. Example:
        /// distances {5, 2, 8} become {5, 8, 2}, and the key paired with 2 is returned. The
        /// dictionary must not be empty, or ind[ind.Length - 1] throws.
        /// </summary>
        private int GetNearFeature(Dictionary<int, double> rd)
        {
            double[] dn = new double[rd.Count];
            int[] ind = new int[rd.Count];

            rd.Values.CopyTo(dn, 0);
            rd.Keys.CopyTo(ind, 0);
            for (int i = 0; i < dn.Length; i++)
            {
                if (i == dn.Length - 1)
                {
                    break;
                }
                if (dn[i] < dn[i + 1])
                {
                    double d = dn[i + 1];
                    dn[i + 1] = dn[i];
                    dn[i] = d;
                    int n = ind[i + 1];
                    ind[i + 1] = ind[i];
                    ind[i] = n;
                }
            }
            return ind[ind.Length - 1];
        }

        #region 右键点击设备
        /// <summary>
        /// 设为主车
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuiSetHostCar_Click(object sender, EventArgs e)
        {
            if (_devIDClicked == null || _devIDClicked == string.Empty)
            {
                return;
            }
            // Only one host ring exists at a time, so any earlier one is removed before drawing
            // the new one. The ring is drawn at the clicked pixel and moves onto the vehicle's
            // position at its next MarkerMove.
            CancelHostCar();

            SetHostCar(mouseX, mouseY, true);
            _hostDevID = _devIDClicked;
        }

        private void menuiCancelHostCar_Click(object sender, EventArgs e)
        {
            if (_devIDClicked == null || _devIDClicked == string.Empty)
            {
                return;
            }
            CancelHostCar();
        }

        private void menuiZoomIn_Click(object sender, EventArgs e)
        {
            if (_devIDClicked == null || _devIDClicked == string.Empty)
            {
                return;
            }
            int zoom = (int)axMap1.Zoom;
            // Lowers the zoom width by 1500 map units, never below 1. Example: 4000 becomes 2500,
            // and 1200 becomes 1. The map then recentres on the clicked vehicle.
            SetZoom(zoom - 1500 < 1 ? 1 : zoom - 1500);
            DevFocus(_devIDClicked);
        }

        private void cMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        #endregion

        /// <summary>
        /// The id is cleared even when no ring is on the map, so calling this twice is harmless.
        /// </summary>
        private void CancelHostCar()
        {
            _hostDevID = string.Empty;
            if (hostCarMarker != null)
            {
                RemoveFeature(this.hostCarMarker.FeatureID);
                hostCarMarker = null;
            }
        }

        /// <summary>
        /// Zero is the "no feature" value used across this control. The existence check turns
        /// deleting an already removed id into a no-op, and other errors are swallowed.
        /// </summary>
        private void RemoveFeature(int featureID)
        {
            if (featureID == 0)
            {
                return;
            }
            if (_gpsLayer == null)
            {
                return;
            }
            try
            {
                if (_gpsLayer.GetFeatureByID(featureID) == null)
                {
                    return;
                }
                _gpsLayer.DeleteFeature(featureID);
            }
            catch (Exception)
            { }
        }

        private void SetHostCar(double xLng, double yLat, bool xy)
        {
            try
            {
                double lng = 0;
                double lat = 0;
                float x = (float)xLng;
                float y = (float)yLat;
                if (xy)
                {
                    axMap1.ConvertCoord(ref x, ref y, ref lng, ref lat, (short)ConversionConstants.miScreenToMap);
                }
                else
                {
                    lng = xLng;
                    lat = yLat;
                }

                MapXLib.Point pt = new PointClass();
                Style style = new StyleClass();
                style.RegionBorderColor = 0xff;
                style.RegionBorderWidth = 2;
                style.RegionPattern = 0;
                pt.Set(lng, lat);

                // The ring's radius is the map distance covered by 20 screen pixels (10 on each
                // side of the point). That keeps the ring the same on-screen size at the zoom in
                // force when it is drawn. If any conversion throws, the radius stays at 1000
                // metres.
                double pixelToDistanceValue = 1000;
                try
                {
                    axMap1.MapUnit = MapUnitConstants.miUnitMeter;
                    float xm = 0;
                    float ym = 0;
                    double lngGps = 0.0;
                    double latGps = 0.0;
                    // With screen input the pixel is already known. With map input it is converted
                    // to a pixel first, so both paths measure the same 20-pixel span.
                    if (xy)
                    {
                        xm = (float)xLng;
                        ym = (float)yLat;
                    }
                    else
                    {
                        lngGps = xLng;
                        latGps = yLat;
                        axMap1.ConvertCoord(ref xm, ref ym, ref lngGps, ref latGps, (short)ConversionConstants.miMapToScreen);
                    }
                    double xmPreGps = 0.0;
                    double ymPreGps = 0.0;
                    double xmLaterGps = 0.0;
                    double ymLaterGps = 0.0;
                    float xmPre = (float)xm - 10;
                    float ymPre = (float)ym;
                    float xmLater = (float)xm + 10;
                    float ymLater = (float)ym;
                    axMap1.ConvertCoord(ref xmPre, ref ymPre, ref xmPreGps, ref ymPreGps, (short)ConversionConstants.miScreenToMap);
                    axMap1.ConvertCoord(ref xmLater, ref ymLater, ref xmLaterGps, ref ymLaterGps, (short)ConversionConstants.miScreenToMap);
                    pixelToDistanceValue = axMap1.Distance(xmPreGps, ymPreGps, xmLaterGps, ymLaterGps);
                }
                catch { }
                Feature feature = axMap1.FeatureFactory.CreateCircularRegion(0, pt, pixelToDistanceValue, MapUnitConstants.miUnitMeter, 1000, style);
                hostCarMarker = _gpsLayer.AddFeature(feature, new RowValuesClass());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 移动主车标记
        /// </summary>
        /// <param name="lng"></param>
        /// <param name="lat"></param>
        private void MoveHostCarMarkerEx(double lng, double lat)
        {
            try
            {
                if (hostCarMarker == null)
                {
                    return;
                }
                if (_gpsLayer.GetFeatureByID(hostCarMarker.FeatureID) == null)
                {
                    return;
                }

                MapXLib.Point pt = new PointClass();
                pt.Set(lng, lat);
                _gpsLayer.BeginAccess(LayerBeginAccessConstants.miAccessReadWrite);

                RowValues attriValues = new RowValuesClass();

                hostCarMarker.Point = pt;
                hostCarMarker.Update(hostCarMarker, attriValues);

                _gpsLayer.EndAccess(LayerEndAccessConstants.miAccessEnd);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #region IMap 成员

        public event EventHandler MapLoaded;

        public event MarkerClickEventHandle MarkerRemoved;
        public event MarkerClickEventHandle MarkerClick;
        public event MarkerClickEventHandle MarkerRightClick;
        public event MapClickEventHandle MapClick;
        public event MapClickEventHandle MapRightClick;
        public event MapClickEventHandle MapDoubleClick;
        public event MarkerClickEventHandle MarkerDragEnd;
        public event MapUserDefineEventHandle MapUserDefineEvent;

        Control IMap.MapControl
        {
            get { return this; }
        }

        private Language _language;
        public Language Language
        {
            get
            {
                return _language;
            }
            set
            {
                _language = value;
            }
        }

        void IMap.MarkerAdd(string markerID, string markerType, string lng, string lat, string img, string lblText, string toolTip, bool withTrackline, bool canDrag)
        {
            short angle = 0;
            if (_gpsLayer == null)
            {
                return;
            }
            MapXVehicle veh = FindVehicleByTrackID(markerID);
            if (veh != null)
            {
                return;
            }
            veh = new MapXVehicle();
            _markerInfo[markerID] = new MarkerInfo { Type = markerType, CanDrag = canDrag && markerType != MapMarkerType.Device.ToString(), WithTrack = withTrackline };

            veh.bFlash = false;
            veh.sDeviceID = markerID;
            veh.nAngel = angle;
            veh.nVehicleType = 0;
            veh.nState = 0;
            veh.sLabel = lblText;

            // Registered before the symbol exists. Until CreateCarOnMap returns, nFeatureID is 0,
            // which MarkerMove treats as not placed yet. A duplicate id is ignored by the check
            // above.
            _dictDevsOnMap.Add(markerID, veh);

            MapXTrackPoint pt = new MapXTrackPoint();
            pt.Lat = double.Parse(lat);
            pt.Lng = double.Parse(lng);

            veh.nFeatureID = CreateCarOnMap(pt.Lng, pt.Lat,
                    veh.nAngel, veh.sLabel, veh.nState, img);
            // The first track point has no segment feature. The first MarkerMove draws a segment
            // from here.
            veh.Points.Add(pt);
        }

        void IMap.MarkerAdd(string markerID, string markerType, string lng, string lat, bool withImg, string img, int sizeX, int sizeY, string toolTip, bool withLabel, string lblText, string textColor, string lblBorderColor, string lblBackgroundColor, bool withTrackline, string tracklineColor, string trackOpacity, int trackWidth, bool canClick, bool canDrag, bool canEdit)
        {
            short angle = 0;
            if (_gpsLayer == null)
            {
                return;
            }
            MapXVehicle veh = FindVehicleByTrackID(markerID);
            if (veh != null)
            {
                return;
            }
            veh = new MapXVehicle();
            _markerInfo[markerID] = new MarkerInfo { Type = markerType, CanDrag = canDrag && markerType != MapMarkerType.Device.ToString(), CanEdit = canEdit, WithTrack = withTrackline };

            veh.bFlash = false;
            veh.sDeviceID = markerID;
            veh.nAngel = angle;
            veh.nVehicleType = 0;
            veh.nState = 0;
            veh.sLabel = lblText;

            // Same registration order as the shorter overload. The extra styling arguments are not
            // read.
            _dictDevsOnMap.Add(markerID, veh);

            MapXTrackPoint pt = new MapXTrackPoint();
            pt.Lat = double.Parse(lat);
            pt.Lng = double.Parse(lng);

            veh.nFeatureID = CreateCarOnMap(pt.Lng, pt.Lat,
                    veh.nAngel, veh.sLabel, veh.nState, img);
            veh.Points.Add(pt);
        }

        void IMap.MarkerRemove(string markerID)
        {
            if (_gpsLayer == null || string.IsNullOrEmpty(markerID))
            {
                return;
            }

            MapXVehicle vehicle = FindVehicleByTrackID(markerID);

            if (vehicle != null)
            {
                // The id is read before ClearVehicleTrack. The track segments are removed before
                // the vehicle symbol, and the entry is dropped last.
                int nFeatureID = vehicle.nFeatureID;

                ClearVehicleTrack(vehicle);

                if (nFeatureID > 0)
                {
                    _gpsLayer.DeleteFeature(nFeatureID);
                }

                _dictDevsOnMap.Remove(markerID);
                _markerInfo.Remove(markerID);
            }
        }

        void IMap.MarkerVisible(string markerID, bool visible)
        {
        }

        void IMap.MarkerTextVisible(string markerID, bool visible)
        {
        }

        void IMap.MarkerFlash(string markerID, bool bFlash)
        {
            if (bFlash)
            {
                if (!_listFlashVehicle.Contains(markerID))
                {
                    _listFlashVehicle.Add(markerID);
                    // The timer is started by the first vehicle added to the flash list. Repeated
                    // requests for an id already flashing are ignored.
                    if (!_timerFlash.Enabled)
                    {
                        _timerFlash.Enabled = true;
                    }
                }
            }
            else
            {
                if (_listFlashVehicle.Contains(markerID))
                {
                    _listFlashVehicle.Remove(markerID);
                    if (_dictDevsOnMap.ContainsKey(markerID))
                    {
                        this.Flash(_dictDevsOnMap[markerID].nFeatureID, false,
                                Color.FromName("black"));
                    }
                }
            }
        }

        void IMap.MarkerMove(string sVehicleID, string sLongitude, string sLatitude, int direction, bool center)
        {
            if (!_dictDevsOnMap.ContainsKey(sVehicleID))
            {
                return;
            }

            MapXVehicle vehicle = _dictDevsOnMap[sVehicleID];
            vehicle.nAngel = (short)direction;

            double lat = double.Parse(sLatitude);					//纬度
            double lng = double.Parse(sLongitude);					//经度

            MapXVehicle pVeh = FindVehicleByTrackID(sVehicleID);

            if (pVeh == null)
            {
                return;
            }

            //说明是新添加上来的点
            if (pVeh.nFeatureID == 0)
            {
                return;
            }


            bool bResult = false;

            // The segment is drawn from the previous position before the symbol moves, so the
            // track stays continuous. Markers added without a track only move.
            bResult = !Info(sVehicleID).WithTrack || AddTrackPoint(pVeh, lng, lat);

            if (bResult)
            {
                if (_gpsLayer == null || pVeh.nFeatureID <= 0)
                {
                    return;
                }
                Feature curFeature = _gpsLayer.GetFeatureByID(pVeh.nFeatureID);

                if (curFeature == null)
                {
                    return;
                }

                MapXLib.Point pt = new PointClass();
                pt.Set(lng, lat);
                _gpsLayer.BeginAccess(LayerBeginAccessConstants.miAccessReadWrite);
                Style style = curFeature.Style;
                // Maps the heading into -90..90 for the symbol rotation. Heading 0 gives -90.
                // Heading 200 gives 110, then -70. Heading 270 gives 180, then 0. A heading and
                // its opposite end on the same rotation; 90 and 270 both give 0.
                short angle = (short)(vehicle.nAngel - 90);
                if (angle > 90)
                {
                    angle -= 180;
                }
                else if (angle < -90)
                {
                    angle = (short)(180 + angle);
                }
                style.SymbolFontRotation = angle;
                // Resets the symbol colour on each move.
                style.SymbolFontColor = Convert.ToUInt32(ColorTranslator.ToOle(Color.FromName("black")));

                RowValues attriValues = new RowValuesClass();

                curFeature.Point = pt;

                curFeature.Update(curFeature, attriValues);

                if (sVehicleID == this._hostDevID)
                {
                    // The ring's radius is fixed in metres when it is drawn, so it is rebuilt at
                    // the new position with a radius recomputed for the current zoom.
                    // CancelHostCar clears _hostDevID, so the id is set back before SetHostCar.
                    this.CancelHostCar();
                    _hostDevID = sVehicleID;
                    SetHostCar(double.Parse(sLongitude), double.Parse(sLatitude), false);
                }

                _gpsLayer.EndAccess(LayerEndAccessConstants.miAccessEnd);

                if (center && IsOutOfView(double.Parse(sLongitude), double.Parse(sLatitude)))//当GPS点超出地图可视范围后,让地图中心点移动到接收的该点上
                {
                    axMap1.CenterX = double.Parse(sLongitude);
                    axMap1.CenterY = double.Parse(sLatitude);
                }
            }
        }

        void IMap.MarkerSetImg(string markerID, string imgFile)
        {
            Feature f = MarkerFeature(markerID);
            if (f != null)
            {
                Style style = f.Style;
                style.SymbolBitmapName = imgFile;
                f.Style = style;
                f.Update(f, new RowValuesClass());
            }
        }

        void IMap.MarkerSetText(string markerID, string text)
        {
            // The label is the feature's key value.
            Feature f = MarkerFeature(markerID);
            if (f != null)
            {
                f.KeyValue = text;
                f.Update(f, new RowValuesClass());
            }
        }

        void IMap.MarkerSetToolTip(string markerID, string toolTip)
        {
        }

        void IMap.MarkerCenter(string markerID)
        {
            this.DevFocus(markerID);
        }

        void IMap.MarkerTrackClear(string markerID)
        {
            MapXVehicle vehicle = FindVehicleByTrackID(markerID);
            if (vehicle != null)
            {
                ClearVehicleTrack(vehicle);
            }
        }

        void IMap.MarkerClear()
        {
            CancelHostCar();
        }

        void IMap.MapLoad(string file, double lng, double lat, int zoomPercent)
        {
            try
            {
                // Loading runs once. _inited is set only after the geoset and GPS layer are ready.
                if (_inited)
                {
                    return;
                }

                // Mouse handlers are attached here and not in InitializeComponent, so drawing and
                // clicks stay inactive until a map is loaded.
                this.axMap1.DblClick += new EventHandler(axMap1_DblClick);
                this.axMap1.MouseMoveEvent += new AxMapXLib.CMapXEvents_MouseMoveEventHandler(axMap1_MouseMoveEvent);
                this.axMap1.MouseDownEvent += new AxMapXLib.CMapXEvents_MouseDownEventHandler(axMap1_MouseDownEvent);
                this.axMap1.MouseUpEvent += new AxMapXLib.CMapXEvents_MouseUpEventHandler(axMap1_MouseUpEvent);
                this.axMap1.ToolUsed += new AxMapXLib.CMapXEvents_ToolUsedEventHandler(axMap1_ToolUsed);
                if (File.Exists(file))
                {
                    axMap1.Geoset = file;
                    // The GPS layer has to exist before any marker, line or zone call, since those
                    // return early or use _gpsLayer.
                    CreateGPSLayer(20,
                                "black",
                                "arail",
                                14);

                    RestoreView();

                    this.axMap1.MousePointer = CursorConstants.miPanCursor;
                    this.axMap1.CurrentTool = ToolConstants.miPanTool;
                }
                else
                {
                    // The default FileNotFoundException message is reused with the missing path
                    // appended.
                    string strMsg = new FileNotFoundException().Message;
                    throw new FileNotFoundException(strMsg + file);
                }

                _inited = true;

                if (MapLoaded != null)
                {
                    MapLoaded(this, null);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        void IMap.MapRefresh()
        {
            // Leaves the map as freshly loaded: all this control drew (vehicles, tracks, lines, the
            // host ring) is on the GPS layer; it is deleted and the records of it are forgotten.
            Features drawn = _gpsLayer.AllFeatures();
            for (int i = drawn.Count; i >= 1; i--)
            {
                _gpsLayer.DeleteFeature(drawn.Item(i));
            }
            _dictDevsOnMap.Clear();
            _markerInfo.Clear();
            _lineLange.Clear();
            _listFlashVehicle.Clear();
            CancelHostCar();
        }

        void IMap.MapMove(string lng, string lat)
        {
            this.axMap1.CenterX = double.Parse(lng);
            this.axMap1.CenterY = double.Parse(lat);
        }

        int IMap.MapZoom
        {
            get
            {
                return (int)axMap1.Zoom;
            }
            set
            {
                // The unit is set to metres first so the value is read as metres, the same as in
                // SetZoom.
                axMap1.MapUnit = MapUnitConstants.miUnitMeter;
                this._dbZoomLevel = value;
                this.axMap1.Zoom = _dbZoomLevel;
            }
        }

        /// <summary>
        /// 经纬度原始/火星;
        /// </summary>
        bool IMap.MapLngLatOriginal
        {
            get { return true; }
        }

        void IMap.MapPositionInfo(string lng, string lat, ref string result)
        {
            result = this.GetPlacesInfo(double.Parse(lng), double.Parse(lat), "");
        }

        void IMap.MapPositionInfo(string key, string lng, string lat, MapGetPositionEventHandle callback)
        {
            // Only starts a lookup once any earlier thread has stopped. Otherwise the call returns
            // without invoking the callback.
            if (_threadGetAddress == null || this._threadGetAddress.ThreadState == ThreadState.Stopped)
            {
                this.StartGetPosThread(key, lng, lat, callback);
            }
        }

        void IMap.LineStartDraw(string id, bool withStartMarker, string startMarkerType)
        {
            _curOperation = Operations.DrawLine;
            _curLineID = id;
            this.axMap1.MousePointer = CursorConstants.miCrossCursor;
        }

        void IMap.LangeStartDraw(string id, bool withStartMarker, string startMarkerType)
        {
            _curOperation = Operations.DrawLange;
            _curLangeID = id;
            this.axMap1.MousePointer = CursorConstants.miCrossCursor;
        }

        void IMap.MarkerStartDraw()
        {
            // The next map click is reported as drawMarker; the host then adds the marker.
            _curOperation = Operations.DrawMarker;
            this.axMap1.MousePointer = CursorConstants.miCrossCursor;
        }
        void IMap.LineDrawEnd()
        {
            if (OnLineSave != null && _lineLange.ContainsKey(_curLineID))
            {
                // The list is passed as sender. RemoveLine drops only the map features and the
                // dictionary entry, so the handler's list keeps its points. Without a subscriber
                // the route stays on the map.
                OnLineSave(_lineLange[_curLineID], null);
                RemoveLine(_curLineID);
            }
            axMap1_DblClick(null, null);
        }

        void IMap.SideLineDrawEnd()
        {
            if (OnSidelineSave != null && _lineLange.ContainsKey(_curLangeID))
            {
                OnSidelineSave(_lineLange[_curLangeID], null);
                // RemoveSideline also removes the closing preview edge.
                RemoveSideline(_curLangeID);
            }
            axMap1_DblClick(null, null);
        }

        void IMap.LineLangeClear()
        {
            // Leaves drawing mode first so later clicks no longer add points.
            this._curOperation = Operations.None;
            string[] id = new string[this._lineLange.Count];
            this._lineLange.Keys.CopyTo(id, 0);
            for (int i = 0; i < id.Length; i++)
            {
                for (int j = 0; j < _lineLange[id[i]].Count; j++)
                {
                    RemoveFeature(_lineLange[id[i]][j].FeatureID);
                }
            }
            RemoveFeature(_tempIDPNPN);
            RemoveFeature(_tempIDP0PN);
            this._lineLange.Clear();
        }

        void IMap.LineShow(string id, string lineName, List<MapPoint> nodes, bool originalGPSData, bool showPointIcon, bool withStartMarker, string startMarkerType)
        {
            // An id already shown is replaced.
            if (_lineLange.ContainsKey(id))
            {
                RemoveLine(id);
            }
            List<MapXTrackPoint> tracks = new List<MapXTrackPoint>();
            for (int i = 0; i < nodes.Count; i++)
            {
                MapXTrackPoint track = new MapXTrackPoint();
                track.Lat = nodes[i].Lat;
                track.Lng = nodes[i].Lng;
                if (i == 0)
                {
                    track.FeatureID = this.CreateMarker(@"PIN5-32.BMP", track.Lng, track.Lat, id);
                }
                else
                {
                    track.FeatureID = this.DrawLine(tracks[tracks.Count - 1], track, Color.Blue);
                }
                tracks.Add(track);
            }
            // nodes must hold at least one point; with none, tracks[0] throws after the empty
            // entry was stored.
            _lineLange.Add(id, tracks);
            axMap1.CenterX = tracks[0].Lng;
            axMap1.CenterY = tracks[0].Lat;
        }

        void IMap.SideLineShow(string id, string sidelineName, List<MapPoint> path, bool originalGPSData, bool showPointIcon, bool withStartMarker, string startMarkerType)
        {
            if (_lineLange.ContainsKey(id))
            {
                RemoveSideline(id);
            }

            List<MapXTrackPoint> tracks = new List<MapXTrackPoint>();
            for (int i = 0; i < path.Count; i++)
            {
                MapXTrackPoint track = new MapXTrackPoint();
                track.Lat = path[i].Lat;
                track.Lng = path[i].Lng;
                if (i == 0)
                {
                    track.FeatureID = this.CreateMarker(@"PIN2-32.BMP", track.Lng, track.Lat, id);
                }
                else
                {
                    track.FeatureID = this.DrawLine(tracks[tracks.Count - 1], track, Color.Red);
                }
                tracks.Add(track);
            }

            // The closing point repeats the first vertex and carries the closing edge's id. n
            // vertices therefore give n + 1 entries; 3 vertices give a marker, 3 segments and 4
            // entries. A single vertex gets an edge to itself.
            MapXTrackPoint trc = new MapXTrackPoint();
            trc.Lat = tracks[0].Lat;
            trc.Lng = tracks[0].Lng;
            trc.FeatureID = this.DrawLine(tracks[tracks.Count - 1], tracks[0], Color.Red);
            tracks.Add(trc);

            // path must hold at least one point, or tracks[0] above throws.
            _lineLange.Add(id, tracks);
            axMap1.CenterX = tracks[0].Lng;
            axMap1.CenterY = tracks[0].Lat;
        }

        void IMap.LineRemove(string id)
        {
            try
            {
                if (_lineLange.ContainsKey(id))
                {
                    for (int i = _lineLange[id].Count - 1; i >= 0; i--)
                    {
                        RemoveFeature(_lineLange[id][i].FeatureID);
                    }
                    _lineLange.Remove(id);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        void IMap.SidelineRemove(string id)
        {
            try
            {
                if (_lineLange.ContainsKey(id))
                {
                    for (int i = _lineLange[id].Count - 1; i >= 0; i--)
                    {
                        RemoveFeature(_lineLange[id][i].FeatureID);
                    }
                    _lineLange.Remove(id);

                    RemoveFeature(this._tempIDP0PN);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        void IMap.ShowInfoWindow(string winID, string str, string lng, string lat, bool originalLnglat)
        {
            if (_dictInfoWins.ContainsKey(winID))
            {
                // Close raises FormClosed, which already removes the key. The following Remove
                // then finds nothing and does no harm.
                _dictInfoWins[winID].Close();
                _dictInfoWins.Remove(winID);
            }

            double lg = double.Parse(lng);
            double lt = double.Parse(lat);
            float x = 0, y = 0;
            // Converts to a pixel inside the map control. PointToScreen then places the popup over
            // that spot on the screen.
            axMap1.ConvertCoord(ref x, ref y, ref lg, ref lt, (short)ConversionConstants.miMapToScreen);
            FrmInfoWin fif = new FrmInfoWin(winID, str);
            fif.BackColor = Color.White;
            fif.TextColor = Color.Black;
            fif.FormClosed += new FormClosedEventHandler(fif_FormClosed);
            fif.Location = this.PointToScreen(new System.Drawing.Point((int)x, (int)y));
            _dictInfoWins.Add(winID, fif);
            fif.Show();
        }

        void IMap.MapGetCenter(ref double lng, ref double lat)
        {
            lng = axMap1.CenterX;
            lat = axMap1.CenterY;
        }

        void IMap.MapSetCenter(double lng, double lat)
        {
            try
            {
                this._dbCenterX = lng;
                this._dbCenterY = lat;
                axMap1.CenterX = lng;
                axMap1.CenterY = lat;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        bool IMap.MapLngLatRedress
        {
            get
            {
                return this.lngLatRedress;
            }
            set
            {
                this.lngLatRedress = value;
            }
        }

        void IMap.MapXZoom(bool bZoomIn)
        {
            if (bZoomIn)
            {
                this.axMap1.MousePointer = CursorConstants.miZoomInCursor;
                this.axMap1.CurrentTool = ToolConstants.miZoomInTool;
            }
            else
            {
                this.axMap1.MousePointer = CursorConstants.miZoomOutCursor;
                this.axMap1.CurrentTool = ToolConstants.miZoomOutTool;
            }
        }

        void IMap.MapDrag(bool bLeft, bool bUp)
        {
            axMap1.MousePointer = CursorConstants.miPanCursor;
            axMap1.CurrentTool = ToolConstants.miPanTool;
        }

        void IMap.MapXSelect()
        {
            axMap1.MousePointer = CursorConstants.miSelectPlusCursor;
            axMap1.CurrentTool = ToolConstants.miSelectTool;
        }

        void IMap.MapDistanceScale(bool enable)
        {
            // The ruler measures a path clicked on the map; switching it off goes back to panning.
            this.axMap1.MousePointer = enable ? CursorConstants.miCrossCursor : CursorConstants.miPanCursor;
            this.axMap1.CurrentTool = enable ? ToolConstants.miRulerTool : ToolConstants.miPanTool;
        }
        #endregion
    }
}
