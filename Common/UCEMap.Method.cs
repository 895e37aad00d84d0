using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Common;
using Timer = System.Windows.Forms.Timer;
using System.Drawing;
using System.IO;
using System.Drawing.Printing;
using AppConfig;
using EMap;
using System.Diagnostics;

namespace Common
{
    public partial class UCEMap
    {
        protected override void Lang_Changing(object sender, EventArgs arg)
        {
            // Refreshes every toolbar caption from DictStrForLang. A missing key keeps the
            // built-in Chinese text.
            base.Lang_Changing(sender, arg);
            dictStr = DictStrForLang;
            InitGpsInfoTitle();


            btniFullSrc.Tooltip = DictStrForLang.ContainsKey("strFullSrc") ? DictStrForLang["strFullSrc"] : "全屏";
            btniFloat.Tooltip = DictStrForLang.ContainsKey("strFloat") ? DictStrForLang["strFloat"] : "浮动";
            btniClearDev.Tooltip = DictStrForLang.ContainsKey("strClearCar") ? DictStrForLang["strClearCar"] : "清空车辆";
            btniRefreshMap.Tooltip = DictStrForLang.ContainsKey("strRefresh") ? DictStrForLang["strRefresh"] : "刷新地图";
            btniAddLine.Tooltip = DictStrForLang.ContainsKey("strLoadLine") ? DictStrForLang["strLoadLine"] : "加载线路";
            btniDrag.Tooltip = DictStrForLang.ContainsKey("strMove") ? DictStrForLang["strMove"] : "移动";
            btniZoomIn.Tooltip = DictStrForLang.ContainsKey("strZoomIn") ? DictStrForLang["strZoomIn"] : "放大";
            btniZoomOut.Tooltip = DictStrForLang.ContainsKey("strZoomOut") ? DictStrForLang["strZoomOut"] : "缩小";
            btniRangeFinder.Tooltip = DictStrForLang.ContainsKey("strRangeFinder") ? DictStrForLang["strRangeFinder"] : "测距";
            btniShot.Tooltip = DictStrForLang.ContainsKey("strScreenShot") ? DictStrForLang["strScreenShot"] : "抓拍";
            btniPrint.Tooltip = DictStrForLang.ContainsKey("strPrint") ? DictStrForLang["strPrint"] : "打印";
            btniSelectTeltaTro.Tooltip = DictStrForLang.ContainsKey("strSelect") ? DictStrForLang["strSelect"] : "选择";
            btniVehicleList.Tooltip = DictStrForLang.ContainsKey("strVehicleList") ? DictStrForLang["strVehicleList"] : "车辆列表";

            if (DictStrForLang.ContainsKey("cbiBDMap"))
            {
                cbiBDMap.Text = DictStrForLang["cbiBDMap"];
            }
            if (DictStrForLang.ContainsKey("cbiGMap"))
            {
                cbiGMap.Text = DictStrForLang["cbiGMap"];
            }
            if (DictStrForLang.ContainsKey("cbiTeltaTro"))
            {
                cbiTeltaTro.Text = DictStrForLang["cbiTeltaTro"];
            }

            if (DictStrForLang.ContainsKey(btniCaptureBrowse.Name))
            {
                btniCaptureBrowse.Text = DictStrForLang[btniCaptureBrowse.Name];
            }

            //改变语言时刷新地图语言
            if (mapType == EMap.MapType.Google)
            {
                //只有GoogleMap支持
                if (map != null)
                {
                    // The Google page is built per language (googleMap-{lang}.html), so a language
                    // change reloads it at the current centre and zoom.
                    double lng = 0;
                    double lat = 0;
                    map.MapGetCenter(ref lng, ref lat);
                    map.MapLoad(Application.StartupPath + string.Format(@"\Resources\map\gmap\googleMap-{0}.html", Common.Localizable.LangMng.LangInfo.CurLang), lng, lat, map.MapZoom);
                    ClearDrawnLists();
                }
            }
        }
        #region PrintPreviewDialog定义和方法
        /// <summary>
        /// Filled by btniPrint_Click just before the preview opens. Printing without a capture hits
        /// the catch below and shows a warning.
        /// </summary>
        Bitmap imageMapCapture = null; //打印图片设置
        private void printDocument1_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            try
            {
                // The capture is stretched into a fixed 600×800 box at (100, 200). Print graphics
                // default to hundredths of an inch, so the aspect ratio of the panel is not kept.
                // Only one page is printed.
                e.Graphics.DrawImage(imageMapCapture, 100, 200, 600, 800);
            }
            catch (System.Exception ee)
            {
                MsgBox.Warning(ee.Message);
            }
        }
        #endregion

        /// <summary>
        /// Both strings must parse under the current culture, and the ranges are inclusive: |lng| ≤
        /// 180 and |lat| ≤ 90. Example: ("113.5", "22.3") gives true and ("181", "0") gives false.
        /// Null or unparsable input gives false instead of throwing.
        /// </summary>
        private bool LnglatValided(string lng, string lat)
        {
            try
            {
                double fLng = double.Parse(lng);
                double fLat = double.Parse(lat);
                return (Math.Abs(fLng) <= 180.0 && Math.Abs(fLat) <= 90.0) ? true : false;
            }
            catch
            {
                return false;
            }
        }

        #region 事件

        private void UCEMap_Load(object sender, EventArgs e)
        {
            // Applies the localized texts on first show. The ruler stays hidden until LoadMap
            // shows it for Baidu or TeltaTro.
            Lang_Changing(null, null);
            if (map == null) this.btniRangeFinder.Visible = false;
        }

        private void btniClearDev_Click(object sender, EventArgs e)
        {
            DevClear();
        }
        private void btniRefreshMap_Click(object sender, EventArgs e)
        {
            map.MapRefresh();
            ClearDrawnLists();
        }
        /// <summary>
        /// A map reload (refresh, or the Google page in another language) clears everything drawn,
        /// so the local lists are emptied to match. No per-marker removal or DeviceRemove event
        /// fires, and with no devices left the position timer is stopped.
        /// </summary>
        private void ClearDrawnLists()
        {
            devsOnMap.Clear();
            normalMarkersOnMap.Clear();
            linesOnMap.Clear();
            sidelinesOnMap.Clear();

            this.StopUpdateDevPos();
        }
        /// <summary>
        /// A file already in linesOnMap only recentres on its first point. The extension match is
        /// case-sensitive, so ".GPX" is neither loaded nor reported. An .xml file that fails to
        /// load throws, and one with no points draws nothing.
        /// </summary>
        private void btniAddLine_Click(object sender, EventArgs e)
        {
            OpenFileDialog fDialog = new OpenFileDialog();
            fDialog.RestoreDirectory = true;
            fDialog.Filter = "(.gpx,.xml)|*.gpx;*.xml";
            if (fDialog.ShowDialog() == DialogResult.OK)
            {
                if (linesOnMap.ContainsKey(fDialog.FileName))
                {
                    map.MapMove(linesOnMap[fDialog.FileName][0].Lng, linesOnMap[fDialog.FileName][0].Lat);
                    return;
                }

                string ext = Path.GetExtension(fDialog.FileName);
                if (ext == ".gpx")
                {
                    ShowGPSTrack(fDialog.FileName);
                }
                else if (ext == ".xml")
                {
                    Line line = SysConfig.ObjectXMLSerializer<Line>.Load(fDialog.FileName);
                    if (line == null) throw new Exception();

                    line.FullName = fDialog.FileName;

                    List<EMap.MapPoint> points = new List<MapPoint>();
                    // The same points as GPSInfo, kept in linesOnMap or sidelinesOnMap, as LineShow
                    // and SideLineShow keep them.
                    List<GPSInfo> gpss = new List<GPSInfo>();
                    if (line.Items != null && line.Items.Count > 0)
                    {
                        for (int i = 0; i < line.Items.Count; i++)
                        {
                            EMap.MapPoint p = new MapPoint();
                            p.Lat = line.Items[i].Lat;
                            p.Lng = line.Items[i].Lng;
                            points.Add(p);
                            gpss.Add(new GPSInfo() { ID = i.ToString(), Lng = p.Lng.ToString(), Lat = p.Lat.ToString() });
                        }

                        if (line.Type == LineType.Line)
                        {
                            map.LineShow(line.FullName, Path.GetFileName(line.FullName), points, line.OriginalGPSData, false, true, MapMarkerType.LineStartMarker.ToString());
                            linesOnMap.Add(line.FullName, gpss);
                        }
                        else if (line.Type == LineType.Sideline && !sidelinesOnMap.ContainsKey(line.FullName))
                        {
                            map.SideLineShow(line.FullName, Path.GetFileName(line.FullName), points, line.OriginalGPSData, false, true, MapMarkerType.SidelineStartMarker.ToString());
                            sidelinesOnMap.Add(line.FullName, gpss);
                        }
                    }
                }
            }
        }
        private void btniDrag_Click(object sender, EventArgs e)
        {
            map.MapDrag(true, true);
        }
        private void btniZoomIn_Click(object sender, EventArgs e)
        {
            map.MapXZoom(true);
        }
        private void btniZoomOut_Click(object sender, EventArgs e)
        {
            map.MapXZoom(false);
        }

        private void btniRangeFinder_Click(object sender, EventArgs e)
        {
            // The flag flips after the call, so the map receives the state being switched to.
            map.MapDistanceScale(!distanceScaling);

            distanceScaling = !distanceScaling;
        }
        private void btniFullSrc_Click(object sender, EventArgs e)
        {
            // floatOut means this control currently sits inside a FrmMap window. Ending it relies
            // on the MapFloatEnd handler to put the control back, and FrmMap is given the old
            // parent for that.
            if (floatOut)
            {
                if (this.MapFloatEnd != null)
                {
                    this.MapFloatEnd(this, e);
                }

                floatOut = false;
                this.btniFullSrc.Tooltip = dictStr.ContainsKey("strFullSrc") ? dictStr["strFullSrc"] : "全屏";
                this.btniFloat.Enabled = true;
            }
            else
            { 
                //全屏
                Common.map.FrmMap f = new Common.map.FrmMap();
                // Closing the window resets both buttons, so closing it acts as a revert.
                f.FormClosed += new FormClosedEventHandler(f_FormClosed);
                f.UC = this;
                f.MapOldParent = this.Parent;
                f.Max = true;
                f.Show();
                
                floatOut = true;
                this.btniFullSrc.Tooltip = dictStr.ContainsKey("strRevert") ? dictStr["strRevert"] : "还原";
                // Full screen and float are exclusive, so the other button stays disabled while
                // one is active.
                this.btniFloat.Enabled = false;
            }
        }

        private void btniFloat_Click(object sender, EventArgs e)
        {
            if (floatOut)
            {
                //还原
                if (this.MapFloatEnd != null)
                {
                    // Same as full screen, but the window opens non-maximized and the roles of the
                    // two buttons are swapped.
                    this.MapFloatEnd(this, e);
                }

                floatOut = false;
                this.btniFloat.Tooltip = dictStr.ContainsKey("strFloat") ? dictStr["strFloat"] : "浮动";
                this.btniFullSrc.Enabled = true;
            }
            else
            {
                Common.map.FrmMap f = new Common.map.FrmMap();
                f.FormClosed += new FormClosedEventHandler(f_FormClosed);
                f.UC = this;
                f.MapOldParent = this.Parent;
                f.Max = false;
                f.Show();

                floatOut = true;
                this.btniFloat.Tooltip = dictStr.ContainsKey("strRevert") ? dictStr["strRevert"] : "还原";
                this.btniFullSrc.Enabled = false;
            }
        }
        private void btniShot_Click(object sender, EventArgs e)
        {
            Bitmap image = new Bitmap(pnlMap.Width, pnlMap.Height);
            Graphics g = Graphics.FromImage(image);
            // Copies screen pixels, so anything covering the panel is captured too, and the panel
            // must be visible. pnlMap.Location is relative to this control, which is why it goes
            // through this.PointToScreen.
            g.CopyFromScreen(new Point(this.PointToScreen(pnlMap.Location).X, this.PointToScreen(pnlMap.Location).Y), new Point(0, 0), new Size(pnlMap.Width, pnlMap.Height));
            IntPtr dc1 = g.GetHdc();//得到屏幕的DC
            g.ReleaseHdc(dc1);//释放对象

            SaveFileDialog fDialog = new SaveFileDialog();
            fDialog.Filter = "jpg|*.jpg";
            fDialog.RestoreDirectory = true;
            if (fDialog.ShowDialog() == DialogResult.OK)
            {
                // Remembered only after a successful save, for the browse item.
                captureFileName = fDialog.FileName;
                image.Save(captureFileName);
            }
        }
        private void btniCaptureBrowse_Click(object sender, EventArgs e)
        {
            // Opens Explorer with the saved file selected. Nothing happens if the file has since
            // been deleted.
            if (captureFileName != null && File.Exists(captureFileName))
            {
                System.Diagnostics.Process fileBrowser = new System.Diagnostics.Process();
                fileBrowser.StartInfo.FileName = "explorer";
                fileBrowser.StartInfo.Arguments = "/select,\"" + captureFileName + "\"";
                fileBrowser.Start();
            }
        }
        private void btniPrint_Click(object sender, EventArgs e)
        {
            // The capture is taken before the preview dialog opens, so the dialog does not cover
            // the map.
            imageMapCapture = new Bitmap(pnlMap.Width, pnlMap.Height);
            Graphics g = Graphics.FromImage(imageMapCapture);
            g.CopyFromScreen(new Point(this.PointToScreen(pnlMap.Location).X, this.PointToScreen(pnlMap.Location).Y), new Point(0, 0), new Size(pnlMap.Width, pnlMap.Height));
            IntPtr dc1 = g.GetHdc();//得到屏幕的DC
            g.ReleaseHdc(dc1);//释放对象
            printPreviewDialog1.ShowDialog();
        }
        private void btniSelectTeltaTro_Click(object sender, EventArgs e)
        {
            map.MapXSelect();
        }

        private void btniVehicleList_Click(object sender, EventArgs e)
        {
            //显示车辆列表
            Common.map.FrmDevsOnMap fdo = new Common.map.FrmDevsOnMap(this);
            // The list window is owned by this control, and picking a device centres on it through
            // DevFocus.
            fdo.DeviceSelectedChanged += new DVoidStr(fdo_DeviceSelectedChanged);
            fdo.Show(this);
        }

        private void fdo_DeviceSelectedChanged(string devID)
        {
            //选中车辆
            DevFocus(devID);
        }
        #endregion

        private void f_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.btniFullSrc.Enabled = true;
            this.btniFloat.Enabled = true;
            this.btniFloat.Tooltip = dictStr.ContainsKey("strFloat") ? dictStr["strFloat"] : "浮动";
            this.btniFullSrc.Tooltip = dictStr.ContainsKey("strFullSrc") ? dictStr["strFullSrc"] : "全屏";

            floatOut = false;
        }

        private void cbMapType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // LoadMap sets SelectedItem itself and raises this flag first; without it every load
            // would trigger a second LoadMap.
            if (selectMapTypeByCode == true)
                return;
            
            DevComponents.Editors.ComboItem comboItem = (DevComponents.Editors.ComboItem)cbMapType.SelectedItem;
            if (comboItem == cbiBDMap)
            {
                LoadMap(EMap.MapType.BaiDu, lngInit, latInit, zoomInit);
            }
            else if (comboItem == cbiGMap)
            {
                LoadMap(EMap.MapType.Google, lngInit, latInit, zoomInit);
            }
            else if (comboItem == cbiTeltaTro)
            {
                try
                {
                    LoadMap(EMap.MapType.TeltaTro, lngInit, latInit, zoomInit);
                }
                catch (Exception ex)
                {
                    MsgBox.Warning(ex.Message);
                    // Selecting Google re-enters this handler with the flag clear, which loads
                    // Google.
                    cbMapType.SelectedItem = cbiGMap;
                }
            }
        }

        private void StartUpdateDevPos()
        {
            // Created once and reused. The first tick comes after 1000 ms, and each tick then sets
            // the interval from the device count.
            if (timerUpdateDevPos == null)
            {
                timerUpdateDevPos = new Timer();
                timerUpdateDevPos.Interval = 1000;
                timerUpdateDevPos.Tick += new EventHandler(timerUpdateDevPos_Tick);
            }
            timerUpdateDevPos.Enabled = true;
            timerUpdateDevPos.Start();
        }
        private void StopUpdateDevPos()
        {
            if (timerUpdateDevPos != null)
            {
                timerUpdateDevPos.Stop();
                timerUpdateDevPos.Enabled = false;
            }
        }
        private void timerUpdateDevPos_Tick(object sender, EventArgs e)
        {
            // Disabled while working and re-enabled at the end, so the next interval counts from
            // the end of the update. With no devices it stays off until StartUpdateDevPos runs
            // again, which DevAdd calls when the first device is added.
            timerUpdateDevPos.Enabled = false;

            if (devsOnMap.Count == 0) return;

            // Example with the default settings: one device gives 1 × 1000 = 1000 ms, and three
            // devices give 3 × 1000 = 3000 ms.
            timerUpdateDevPos.Interval = (devsOnMap.Count == 1 ? intervalSingle : intervalMultity) * 1000;


            Device dev = null;
            for (int i = 0; i < devsOnMap.Count; i++)
            {
                if (Common.DeviceManage.DictAllDev.ContainsKey(devsOnMap[i]))
                {
                    dev = Common.DeviceManage.DictAllDev[devsOnMap[i]];
                    if (dev.GPSInfo.IsLngLatValid)
                    {
                        // Markers move only when the GPS position differs from the last one drawn.
                        // LngOnMap and LatOnMap hold that last drawn position.
                        if (dev.GPSInfo.Lat != dev.LatOnMap || dev.GPSInfo.Lng != dev.LngOnMap)
                        {
                            dev.LngOnMap = dev.GPSInfo.Lng;
                            dev.LatOnMap = dev.GPSInfo.Lat;

                            // The first real move clears the track drawn since DevAdd, so the
                            // track starts from actual movement.
                            if (dev.FirstMoveOnMap)
                            {
                                dev.FirstMoveOnMap = false;
                                map.MarkerTrackClear(dev.ID);
                            }
                            // The direction must be an integer string here because of int.Parse,
                            // although CreateImageFile accepts decimals. The map is centred only
                            // when exactly one device is tracked.
                            map.MarkerMove(devsOnMap[i], Common.DeviceManage.DictAllDev[devsOnMap[i]].GPSInfo.Lng, Common.DeviceManage.DictAllDev[devsOnMap[i]].GPSInfo.Lat, int.Parse(Common.DeviceManage.DictAllDev[devsOnMap[i]].GPSInfo.Direction), devsOnMap.Count == 1);
                            map.MarkerSetText(devsOnMap[i], CreateText(Common.DeviceManage.DictAllDev[devsOnMap[i]]));
                            map.MarkerSetImg(devsOnMap[i], CreateImageFile(Common.DeviceManage.DictAllDev[devsOnMap[i]]));
                        }
                    }
                }
                // Virtual devices get the same update. An ID present in both dictionaries is
                // checked twice per tick.
                if (Common.DeviceManage.DictVirtualDevs.ContainsKey(devsOnMap[i]))
                {
                    if (!Common.DeviceManage.DictVirtualDevs[devsOnMap[i]].GPSInfo.IsLngLatValid)
                    {
                        continue;
                    }
                    dev = Common.DeviceManage.DictVirtualDevs[devsOnMap[i]];
                    if (dev.GPSInfo.IsLngLatValid)
                    {
                        if (dev.GPSInfo.Lat != dev.LatOnMap || dev.GPSInfo.Lng != dev.LngOnMap)
                        {
                            dev.LngOnMap = dev.GPSInfo.Lng;
                            dev.LatOnMap = dev.GPSInfo.Lat;

                            if (dev.FirstMoveOnMap)
                            {
                                dev.FirstMoveOnMap = false;
                                map.MarkerTrackClear(dev.ID);
                            }
                            map.MarkerMove(devsOnMap[i], Common.DeviceManage.DictVirtualDevs[devsOnMap[i]].GPSInfo.Lng, Common.DeviceManage.DictVirtualDevs[devsOnMap[i]].GPSInfo.Lat, int.Parse(Common.DeviceManage.DictVirtualDevs[devsOnMap[i]].GPSInfo.Direction), devsOnMap.Count == 1);
                            map.MarkerSetText(devsOnMap[i], CreateText(Common.DeviceManage.DictVirtualDevs[devsOnMap[i]]));
                            map.MarkerSetImg(devsOnMap[i], CreateImageFile(Common.DeviceManage.DictVirtualDevs[devsOnMap[i]]));
                        }
                    }
                }
            }

            timerUpdateDevPos.Enabled = true;
        }

        #region 公共属性和方法

        /// <summary>
        /// Null until LoadMap runs. Public methods use it without checking, so LoadMap must come
        /// first.
        /// </summary>
        EMap.IMap map = null;
        Dictionary<string, string> dictStr = null;
        bool floatOut = false;
        bool distanceScaling = false;

        List<string> devsOnMap = null;                                          //所有有效经纬度的设备
        public List<string> DevsOnMap
        {
            get { return devsOnMap; }
        }
        List<string> normalMarkersOnMap = null;

        //线路
        Dictionary<string, List<GPSInfo>> linesOnMap = null;              
        Dictionary<string, List<GPSInfo>> sidelinesOnMap = null;              

        /// <summary>
        /// Current means no map has been chosen yet. LoadMap treats it as Google.
        /// </summary>
        EMap.MapType mapType = EMap.MapType.Current;
        Timer timerUpdateDevPos = null;                                         //定时获取＆更新设备位置
        bool selectMapTypeByCode = false;                                       //代码方式选择的地图
        public EMap.MapType MapType
        {
            get { return mapType; }
        }

        bool mapLoaded = false;
        public bool MapLoaded
        {
            get
            {
                return mapLoaded;
            }
        }

        /// <summary>
        /// Every call creates a new map instance, wires its events and swaps its control into
        /// pnlMap. Tracked devices and lines are not cleared here.
        /// </summary>
        public void LoadMap(EMap.MapType type, double lng, double lat, int zoom)
        {
            try
            {
                //未指定地图时默认谷歌地图
                if (type == EMap.MapType.Current)
                {
                    type = EMap.MapType.Google;
                }
                // ESRI, the settings' default, names the electronic (MapX) map.
                if (type == EMap.MapType.ESRI) type = EMap.MapType.TeltaTro;
                // A disabled type falls back in a fixed order: Baidu goes to Google then TeltaTro,
                // Google goes to Baidu then TeltaTro, and anything else to Google then Baidu. If
                // none is enabled, the method returns with the current map untouched.
                if (type == EMap.MapType.BaiDu)
                {
                    if (!AppConfig.ConfigMng.FunConfig.MapType.Baidu)
                    {
                        if (AppConfig.ConfigMng.FunConfig.MapType.Google)
                        {
                            type = EMap.MapType.Google;
                        }
                        else if (AppConfig.ConfigMng.FunConfig.MapType.TeltaTro)
                        {
                            type = EMap.MapType.TeltaTro;
                        }
                        else
                            return;
                    }
                }
                else if (type == EMap.MapType.Google)
                {
                    if (!AppConfig.ConfigMng.FunConfig.MapType.Google)
                    {
                        if (AppConfig.ConfigMng.FunConfig.MapType.Baidu)
                        {
                            type = EMap.MapType.BaiDu;
                        }
                        else if (AppConfig.ConfigMng.FunConfig.MapType.TeltaTro)
                        {
                            type = EMap.MapType.TeltaTro;
                        }
                        else
                            return;
                    }
                }
                else
                {
                    if (!AppConfig.ConfigMng.FunConfig.MapType.TeltaTro)
                    {
                        if (AppConfig.ConfigMng.FunConfig.MapType.Google)
                        {
                            type = EMap.MapType.Google;
                        }
                        else if (AppConfig.ConfigMng.FunConfig.MapType.Baidu)
                        {
                            type = EMap.MapType.BaiDu;
                        }
                        else
                            return;
                    }
                }


                //创建实例
                this.map = MapLib.GetMap(type);
                // mapType changes only after the fallback, so it always names a type that is
                // enabled.
                mapType = type;
                //重置加载标识
                mapLoaded = false;

                #region map事件
                //绑定事件
                this.map.MapLoaded += new EventHandler(map_MapLoaded);
                this.map.MarkerRemoved += new EMap.MarkerClickEventHandle(map_MarkerRemoved);
                this.map.MarkerClick += new EMap.MarkerClickEventHandle(map_MarkerClick);
                this.map.MarkerRightClick += new EMap.MarkerClickEventHandle(map_MarkerRightClick);
                this.map.MapClick += new EMap.MapClickEventHandle(map_MapClick);
                this.map.MapRightClick += new EMap.MapClickEventHandle(map_MapRightClick);
                this.map.MarkerDragEnd += new EMap.MarkerClickEventHandle(map_MarkerDragEnd);
                this.map.MapUserDefineEvent += new EMap.MapUserDefineEventHandle(map_MapUserDefineEvent);
                #endregion

                #region 地图设置
                this.pnlMap.Controls.Clear();
                this.map.MapControl.Dock = System.Windows.Forms.DockStyle.Fill;
                this.pnlMap.Controls.Add(this.map.MapControl);
                #endregion

                #region 加载地图
                selectMapTypeByCode = true;

                // Stored so that a later switch from the combo box opens at this view.
                lngInit = lng;
                latInit = lat;
                zoomInit = zoom;

                //工具条按钮
                btniSelectTeltaTro.Visible = btniDrag.Visible = btniZoomIn.Visible = btniZoomOut.Visible = false;
                btniRangeFinder.Visible = false;
                // All TeltaTro-only tools are hidden first and then shown again per type. The ruler
                // is shown for Baidu and TeltaTro.
                switch (type)
                {
                    case EMap.MapType.Google:

                        cbMapType.SelectedItem = cbiGMap;
                        // Each type supplies its own update intervals, which the next timer tick
                        // reads.
                        this.intervalSingle = SysConfig.ConfigMng.FunConfig.GMap.DevGpsUpdateIntervalSingle;
                        this.intervalMultity = SysConfig.ConfigMng.FunConfig.GMap.DevGpsUpdateIntervalMultity;
                        map.MapLngLatRedress = SysConfig.ConfigMng.FunConfig.GMap.LatLngRedress;      
                        map.MapLoad(Application.StartupPath + string.Format(@"\Resources\map\gmap\googleMap-{0}.html", Common.Localizable.LangMng.LangInfo.CurLang), lng, lat, zoom);

                        break;
                    case EMap.MapType.BaiDu:

                        cbMapType.SelectedItem = cbiBDMap;
                        btniRangeFinder.Visible = true;
                        barMenu.Refresh();
                        this.intervalSingle = SysConfig.ConfigMng.FunConfig.BDMap.DevGpsUpdateIntervalSingle;
                        this.intervalMultity = SysConfig.ConfigMng.FunConfig.BDMap.DevGpsUpdateIntervalMultity;
                        map.MapLoad(Application.StartupPath + @"\Resources\map\bdmap\bdmap.html", lng, lat, zoom);

                        break;
                    case EMap.MapType.TeltaTro:

                        cbMapType.SelectedItem = cbiTeltaTro;
                        this.btniSelectTeltaTro.Visible = btniDrag.Visible = btniZoomIn.Visible = btniZoomOut.Visible = btniRangeFinder.Visible = true;
                        barMenu.Refresh();
                        this.intervalSingle = SysConfig.ConfigMng.FunConfig.TeltaTro.DevGpsUpdateIntervalSingle;
                        this.intervalMultity = SysConfig.ConfigMng.FunConfig.TeltaTro.DevGpsUpdateIntervalMultity;
                        // TeltaTro loads a map data file named in the configuration instead of an
                        // HTML page.
                        map.MapLoad(SysConfig.ConfigMng.FunConfig.TeltaTro.MapDataFile, lng, lat, zoom);

                        break;
                    default:
                        return;
                }
                selectMapTypeByCode = false;
                #endregion

                // Set once MapLoad has returned. OnMapLoaded is the separate signal raised from
                // the map's own MapLoaded event.
                mapLoaded = true;
                if (this.MapTypeChanged != null)
                {
                    this.MapTypeChanged(mapType);
                }
            }
            catch (Exception ex)
            {
                // Any failure shows the message and then reloads Google at 113, 22 with zoom 1,
                // unless Google itself failed or is switched off (no endless retry).
                Common.MsgBox.Warning(ex.Message);
                if (type != EMap.MapType.Google && AppConfig.ConfigMng.FunConfig.MapType.Google)
                    LoadMap(EMap.MapType.Google, 113.00, 22.00, 1);
            }
        }


        /// <summary>
        /// lineID is the key. A repeated ID only recentres on the first stored point. points must
        /// be non-empty and hold parseable coordinates. The list is kept for node clicks in
        /// map_MarkerClick.
        /// </summary>
        public void LineShow(string lineID, string lineName, List<GPSInfo> points, bool originalGPSData, bool showPointIcon)
        {
            if (linesOnMap.ContainsKey(lineID))
            {
                map.MapMove(linesOnMap[lineID][0].Lng, linesOnMap[lineID][0].Lat);
                return;
            }

            List<EMap.MapPoint> latlng = new List<MapPoint>();
            for (int i = 0; i < points.Count; i++)
            {
                EMap.MapPoint p = new MapPoint(points[i].ID, double.Parse(points[i].Lng), double.Parse(points[i].Lat));
                latlng.Add(p);
            }

            map.LineShow(lineID, lineName, latlng, originalGPSData, showPointIcon, true, MapMarkerType.LineStartMarker.ToString());
            map.MapMove(latlng[0].Lng.ToString(), latlng[0].Lat.ToString());
            linesOnMap.Add(lineID, points);
        }

        public void LineStartDraw(string lineID)
        {
            map.LineStartDraw(lineID, true, MapMarkerType.LineStartMarker.ToString());
        }

        public void LineStopDraw()
        {
            map.LineDrawEnd();
        }

        /// <summary>
        /// Each line is removed from the map before the dictionary is emptied. SidelineClear
        /// follows the same order.
        /// </summary>
        public void LineClear()
        {
            foreach (string s in linesOnMap.Keys)
            {
                map.LineRemove(s);
            }
            linesOnMap.Clear();
        }
        public void LineRemove(string lineID)
        {
            if (linesOnMap.ContainsKey(lineID))
            {
                map.LineRemove(lineID);
                linesOnMap.Remove(lineID);
            }
        }

        /// <summary>
        /// Boundary-line counterpart of LineShow, with the same empty-list and duplicate rules. It
        /// is stored in sidelinesOnMap, which node clicks do not search.
        /// </summary>
        public void SideLineShow(string lineID, string lineName, List<GPSInfo> latlng, bool originalGPSData, bool showPointIcon)
        {
            if (sidelinesOnMap.ContainsKey(lineID))
            {
                map.MapMove(sidelinesOnMap[lineID][0].Lng, sidelinesOnMap[lineID][0].Lat);
                return;
            }

            List<EMap.MapPoint> points = new List<MapPoint>();
            for (int i = 0; i < latlng.Count; i++)
            {
                EMap.MapPoint p = new MapPoint(latlng[i].ID, double.Parse(latlng[i].Lng), double.Parse(latlng[i].Lat));
                points.Add(p);
            }

            map.SideLineShow(lineID, lineName, points, originalGPSData, showPointIcon, true, MapMarkerType.SidelineStartMarker.ToString());
            map.MapMove(points[0].Lng.ToString(), points[0].Lat.ToString());
            sidelinesOnMap.Add(lineID, latlng);
        }

        public void SideLineStartDraw(string sidelineID)
        {
            map.LangeStartDraw(sidelineID, true, MapMarkerType.SidelineStartMarker.ToString());
        }

        public void SideLineStopDraw()
        {
            map.SideLineDrawEnd();
        }
        public void SidelineRemove(string id)
        {
            if (sidelinesOnMap.ContainsKey(id))
            {
                map.SidelineRemove(id);
                sidelinesOnMap.Remove(id);
            }
        }
        public void SidelineClear()
        {
            foreach (string s in sidelinesOnMap.Keys)
            {
                map.SidelineRemove(s);
            }
            sidelinesOnMap.Clear();
        }


        public string GetPositionInfo(string devID, string lng, string lat)
        {
            // Invalid coordinates give "". Otherwise the map fills in the address.
            if (!LnglatValided(lng, lat))
                return "";

            string addr = "";
            map.MapPositionInfo(lng, lat, ref addr);
            return addr;
        }
        public bool DevContain(string devID)
        {
            return devsOnMap.Contains(devID);
        }

        public void DevClear()
        {
            // Removes only the markers. The tick finds an empty list and leaves the timer off, and
            // no DeviceRemove event is raised.
            for (int i = 0; i < devsOnMap.Count; i++)
            {
                map.MarkerRemove(devsOnMap[i]);
            }
            devsOnMap.Clear();
        }
        public void DevRemove(string devID)
        {
            // The marker removal is requested and DeviceRemove is raised even if the ID was not
            // tracked.
            map.MarkerRemove(devID);
            devsOnMap.Remove(devID);
            if (devsOnMap.Count == 0)
            {
                StopUpdateDevPos();
            }
            if (this.DeviceRemove != null)
            {
                this.DeviceRemove(devID);
            }
        }
        //第一次加入地图时开启更新定时器
        public void DevAdd(Common.Device dev)
        {
            // Returns without doing anything when GPS is disabled, the device is null, or it has
            // no valid coordinates. The map recentres even when the device is already shown.
            if (!AppConfig.ConfigMng.FunConfig.GPS)
                return;

            if (dev == null)
                return;
            if (dev.GPSInfo == null || !dev.GPSInfo.IsLngLatValid)
            {
                return;
            }

            map.MapMove(dev.GPSInfo.Lng, dev.GPSInfo.Lat);

            if (devsOnMap.Contains(dev.ID)) return;

            //MapType.TeltaTro没有Image
            string img = CreateImageFile(dev);
            // A web-map device whose GIF is missing is added without an image instead of failing.
            bool withImg = mapType == EMap.MapType.TeltaTro ? true : System.IO.File.Exists(img);

            // The position is recorded as already drawn so the timer waits for a real change.
            // FirstMoveOnMap makes that first change clear the track.
            dev.LngOnMap = dev.GPSInfo.Lng;
            dev.LatOnMap = dev.GPSInfo.Lat;
            dev.FirstMoveOnMap = true;
            map.MarkerAdd(dev.ID, MapMarkerType.Device.ToString(), dev.GPSInfo.Lng, dev.GPSInfo.Lat, withImg, img, CreateCarX(), CreateCarY(),
                            CreateToolTip(dev),
                            true, CreateText(dev), CreateCarTextColor(), CreateCarTextBorderColor(), CreateCarTextBackColor(),
                            true, CreateTrackColor(), CreateTrackOpacity(), CreateTrackWidth(),
                            true, true, false);

            if (!devsOnMap.Contains(dev.ID)) devsOnMap.Add(dev.ID);
            // The timer starts only on the step from 0 to 1 device. Later adds reuse the running
            // timer.
            if (devsOnMap.Count == 1)
            {
                StartUpdateDevPos();
            }
            if (this.DeviceAdd != null)
            {
                this.DeviceAdd(dev.ID);
            }
        }
        /// <summary>
        /// Moves the marker directly without updating LngOnMap or LatOnMap, so the next tick
        /// redraws from GPSInfo if that position differs.
        /// </summary>
        public void DevMove(string sVehicleID, string lng, string lat, int direction, string title, bool moveMap)
        {
            if (!AppConfig.ConfigMng.FunConfig.GPS)
                return;

            if (!devsOnMap.Contains(sVehicleID)) return;
            if (!LnglatValided(lng, lat))
                return;

            map.MarkerMove(sVehicleID, lng, lat, direction, moveMap);
            map.MarkerSetText(sVehicleID, title);
        }
        public void DevTrackRemove(string devID)
        {
            map.MarkerTrackClear(devID);
        }
        public void DevFlash(string devID, bool bFlash)
        {
            if (!AppConfig.ConfigMng.FunConfig.GPS)
                return;

            // Unlike DevFocus, this does not check devsOnMap.
            map.MarkerFlash(devID, bFlash);
        }
        public void DevFocus(string devID)
        {
            if (!devsOnMap.Contains(devID)) return;

            map.MarkerCenter(devID);
        }

        public void MapMove(string lng, string lat)
        {
            if (!LnglatValided(lng, lat))
                return;
            map.MapMove(lng, lat);
        }
        public void ShowInfoWindow(string winID, string str, string lng, string lat, bool originalLnglat)
        {
            // Invalid coordinates are dropped silently. originalLnglat is passed through to the
            // map unchanged.
            if (!LnglatValided(lng, lat))
                return;

            map.ShowInfoWindow(winID, str, lng, lat, originalLnglat);
        }

        public void ShowGPSTrack(string fileName)
        {
            if (linesOnMap.ContainsKey(fileName))
            {
                map.MapMove(linesOnMap[fileName][0].Lng, linesOnMap[fileName][0].Lat);
                return;
            }

            //加载到地图
            List<GPSInfo> gpss = new List<GPSInfo>();
            // Only nodes with a valid position are kept, and each keeps its index in the track as
            // its ID. The GPSInfo list and the points list therefore share IDs for node clicks,
            // with gaps where nodes were skipped. Speed is cut to whole km/h.
            List<EMap.MapPoint> latlng = new List<MapPoint>();
            GpsTrackAnalyser.GpsTrack track = new GpsTrackAnalyser.GpsTrack();
            if (track.Init(fileName))
            {
                GPSInfo gps = null;
                for (int i = 0; i < track.Nodes.Count; i++)
                {
                    if (track.Nodes[i].LatLngValid)
                    {
                        gps = new GPSInfo();
                        gps.AccStatus = track.Nodes[i].Node.Status.KeyValid;
                        gps.Brake = track.Nodes[i].Node.Status.BrakeValid;
                        gps.CarWinker = 0;
                        gps.Direction = track.Nodes[i].Node.BaseInfo.Direction.ToString();
                        gps.Lat = track.Nodes[i].Node.BaseInfo.Lat.ToString();
                        gps.Lng = track.Nodes[i].Node.BaseInfo.Lng.ToString();
                        gps.SatelliteNum = track.Nodes[i].Node.ExternInfo.PlanetNum;
                        gps.Speed = (int)track.Nodes[i].Node.BaseInfo.Speed;
                        gps.SpeedUnit = VelUnit.KMH;
                        gps.Temperature = track.Nodes[i].Node.ExternInfo.Temperature;
                        gps.Time = track.Nodes[i].Node.Time;
                        gps.ID = i.ToString();
                        gpss.Add(gps);

                        EMap.MapPoint ll = new MapPoint(i.ToString(), track.Nodes[i].Node.BaseInfo.Lng, track.Nodes[i].Node.BaseInfo.Lat);
                        latlng.Add(ll);
                    }
                }
            }

            // Also reached when Init fails, because the lists are then empty.
            if (gpss == null || gpss.Count < 1)
            {
                MsgBox.Error(Localizable.LangMng.DictStrTableMsg.ContainsKey("errorLineFileLoadFaild") ? Localizable.LangMng.DictStrTableMsg["errorLineFileLoadFaild"] : "加载线路（围界）失败！不是完整的线路（围界）或文件已损坏。");
                return;
            }

            // GPX tracks are always drawn as original GPS data. Unlike LineShow, the view is not
            // moved.
            map.LineShow(fileName, Path.GetFileName(fileName), latlng, true, false, true, MapMarkerType.LineStartMarker.ToString());
            linesOnMap.Add(fileName, gpss);
        }
        #endregion

        //地图及车辆标注附加操作
        #region 公共方法

        //地图缩放
        public void MapSetZoom(int zoom)
        {
            // Passed straight to the map without a range check.
            this.map.MapZoom = zoom;
        }
        public int MapGetZoom()
        {
            return this.map.MapZoom;
        }
        //地图划动
        public void MapSetCenter(Double lng, Double lat)
        {
            // The doubles are converted to text so they go through the same check as string input.
            if (!LnglatValided(lng.ToString(), lat.ToString()))
                return;
            this.map.MapSetCenter(lng, lat);
        }
        public void MapGetCenter(ref Double lng, ref Double lat)
        {
            this.map.MapGetCenter(ref lng, ref lat);
        }

        public bool MapLngLatOriginal
        {
            get
            {
                return this.map.MapLngLatOriginal;
            }
        }

        /// <summary>
        /// Ignored for an ID already added. Labels are always black text, black border and white
        /// background, and no track is drawn. Note that the flags go to the map in the order
        /// canClick, canMove, canEdit.
        /// </summary>
        public void NormalMarkerAdd(string markerID, MapMarkerType marType, string lng, string lat, int sizeX, int sizeY, bool withImg, string img, bool withLabel, string lblText, string toolTip, bool canMove, bool canEdit, bool canClick)
        {
            if (normalMarkersOnMap.Contains(markerID))
                return;
            if (!LnglatValided(lng.ToString(), lat.ToString()))
                return;

            map.MarkerAdd(markerID, marType.ToString(), lng, lat, withImg, img, sizeX, sizeY, toolTip, withLabel, lblText, "black", "black", "white", false, "", "", 0, canClick, canMove, canEdit);
            normalMarkersOnMap.Add(markerID);
        }
        public void NormalMarkerMove(string markerID, string lng, string lat, int direction, bool center)
        {
            // Only markers added through NormalMarkerAdd can be moved this way.
            if (!normalMarkersOnMap.Contains(markerID))
                return;

            if (!LnglatValided(lng.ToString(), lat.ToString()))
                return;

            map.MarkerMove(markerID, lng, lat, direction, center);
        }
        public void NormalMarkerSetImage(string markerID, string img)
        {
            if (!normalMarkersOnMap.Contains(markerID))
                return;

            map.MarkerSetImg(markerID, img);
        }

        //可编辑标注控制权交出
        public void NormalMarkerStartDraw()
        {
            // Hands marker drawing over to the map.
            map.MarkerStartDraw();
        }
        public void NormalMarkerClear()
        {
            for (int i = 0; i < normalMarkersOnMap.Count; i++)
            {
                map.MarkerRemove(normalMarkersOnMap[i]);
            }
            normalMarkersOnMap.Clear();
        }

        //显示当前地图的所有用户的标注
        public void ShowAllUserMarkers()
        {
            // Only enabled lists are shown, and the icon is used only if its file exists. The
            // description becomes the tooltip. Markers are fixed and clickable, so a click opens
            // their description through map_MarkerClick.
            for (int i = 0; i < LineManager.MarkerListItems.Count; i++)
            {
                if (LineManager.MarkerListItems[i].Enable)
                {
                    for (int j = 0; j < LineManager.MarkerListItems[i].Items.Count; j++)
                    {
                        MapMarker m = LineManager.MarkerListItems[i].Items[j];
                        this.NormalMarkerAdd(m.ID, MapMarkerType.UserMarker, m.Lng.ToString(), m.Lat.ToString(), m.SizeX, m.SizeY, System.IO.File.Exists(m.IconFile), m.IconFile, true, m.Text, m.Description, false, false, true);
                    }
                }
            }
        }

        #endregion
    }
}
