using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using System.Runtime.InteropServices;
using System.IO;
using System.Net;

namespace EMap
{
    [ComVisible(true)]
    public partial class UCGMap : UserControl, IMap
    {
        #region define

        private const string enG = @"maps.google.com";
        private const string cnG = @"ditu.google.cn";

        /// <summary>
        /// 地图加载完毕
        /// </summary>
        public event EventHandler MapLoaded;

        /// <summary>
        /// 地图标注被删除
        /// </summary>
        public event MarkerClickEventHandle MarkerRemoved;

        /// <summary>
        /// 标注被点击
        /// </summary>
        public event MarkerClickEventHandle MarkerClick;

        /// <summary>
        /// 右键点击
        /// </summary>
        public event MarkerClickEventHandle MarkerRightClick;

        /// <summary>
        /// 标注拖动完成
        /// </summary>
        public event MarkerClickEventHandle MarkerDragEnd;

        /// <summary>
        /// 地图点击事件
        /// </summary>
        public event MapClickEventHandle MapClick;

        /// <summary>
        /// 地图右键点击事件
        /// </summary>
        public event MapClickEventHandle MapRightClick;

        /// <summary>
        /// 地图双击事件
        /// </summary>
        public event MapClickEventHandle MapDoubleClick;

        /// <summary>
        /// 用户自定义事件
        /// </summary>
        public event MapUserDefineEventHandle MapUserDefineEvent;

        /// <summary>
        /// 当前地图模式
        /// </summary>
        private string _mapType = GMapType.roadmap.ToString();

        private bool _mapLoaded = false;       // 地图是否加载完毕
        private double lngInit = 113.0;         // 地图中心点经度初始值
        private double latInit = 22.0;          // 地图中心点纬度初始值
        private int zoomInit = 11;              // 地图初始缩放级别

        /// <summary>
        /// 经纬度是否需要纠偏
        /// </summary>
        private bool _needRectify = false;

        private bool lngLatRedress = true;

        private object objRet = null;
        private Language lang;
        private System.Windows.Forms.Timer _timerForDevWink = null;
        private Thread _threadGetAddress = null;

        private bool _showDev = true;
        private List<string> _windDevIDs = new List<string>();

        #endregion

        public UCGMap()
        {
            this.InitializeComponent();

            // Page script reaches the public methods of this class through window.external, which
            // works because the class is ComVisible. Renaming or re-signing Map_Loaded,
            // Marker_click and the like breaks those calls without any compile error.
            this.wb.ObjectForScripting = this;
            lang = Language.CN;
        }

        #region control


        private void UCGMap_Load(object sender, EventArgs e)
        {
        }

        #endregion

        #region 外部接口

        public Language Language
        {
            get { return lang; }
            set { lang = value; }
        }

        public event MarkerClickEventHandle OnNormalMarkerClick;

        /// <summary>
        /// 地图加载完毕
        /// </summary>
        public void Map_Loaded()
        {
            _mapLoaded = true;
            if (MapLoaded != null)
                MapLoaded(this, null);
        }

        /// <summary>
        /// 地图退出
        /// </summary>
        public void Map_Exiting()
        {
            _mapLoaded = false;
        }

        /// <summary>
        /// 地图模式修改了
        /// </summary>
        /// <param name="newType"></param>
        /// <param name="needRectify"></param>
        public void mapType_changed(string newType, bool needRectify)
        {
            _mapType = newType.ToString();
            _needRectify = needRectify;
        }

        /// <summary>
        /// 标注被点击
        /// </summary>
        /// <param name="markerID"></param>
        /// <param name="markerType"></param>
        public void Marker_click(string markerID, string markerType, string lng, string lat)
        {
            if (MarkerClick != null)
                MarkerClick(markerID, markerType, lng, lat);
        }

        /// <summary>
        /// 标注右键被点击
        /// </summary>
        /// <param name="markerID"></param>
        /// <param name="markerType"></param>
        public void Marker_RightClick(string markerID, string markerType, string lng, string lat)
        {
            if (MarkerRightClick != null)
                MarkerRightClick(markerID, markerType, lng, lat);
        }

        /// <summary>
        /// 标注拖动完成
        /// </summary>
        /// <param name="markerID"></param>
        public void Marker_Dragend(string markerID, string markerType, string lng, string lat)
        {
            if (MarkerDragEnd != null)
                MarkerDragEnd(markerID, markerType, lng, lat);
        }

        /// <summary>
        /// 标注被删除时通知
        /// </summary>
        /// <param name="markerID"></param>
        public void Marker_Removed(string markerID, string markerType)
        {
            if (MarkerRemoved != null)
                MarkerRemoved(markerID, markerType, "", "");
        }

        /// <summary>
        /// 图标被点击
        /// </summary>
        /// <param name="markerID"></param>
        public void UserMarker_Click(string markerID, string lng, string lat)
        { 
        }

        /// <summary>
        /// 地图点击事件
        /// </summary>
        /// <param name="eventType"></param>
        public void Map_Click(string eventType, string lng, string lat)
        {
            if (MapClick != null)
                MapClick(eventType, lng, lat);
        }

        /// <summary>
        /// 右键点击事件
        /// </summary>
        /// <param name="eventType"></param>
        public void Map_RightClick(string eventType, string lng, string lat)
        {
            if (MapRightClick != null)
                MapRightClick(eventType, lng, lat);
        }

        /// <summary>
        /// 地图双击事件
        /// </summary>
        /// <param name="eventType"></param>
        public void Map_DoubleClick(string eventType, string lng, string lat)
        {
            if (MapDoubleClick != null)
                MapDoubleClick(eventType, lng, lat);
        }

        /// <summary>
        /// 用户自定义事件
        /// </summary>
        /// <param name="eventID"></param>
        public void Map_UserDefineEvent(string eventID, string lng, string lat)
        {
            if (MapUserDefineEvent != null)
                MapUserDefineEvent(eventID, lng, lat);
        }

        #endregion

        #region 内部函数

        /// <summary>
        /// 执行javaScript脚本
        /// </summary>
        /// <param name="sFunctionName"></param>
        /// <param name="inputParams"></param>
        /// <returns></returns>
        private object RunJavaScript(string sFunctionName, object[] inputParams)
        {
            // 这里要确保javascript执行在主线程
            if (this.InvokeRequired)
            {
                // Off the UI thread the script is only queued by BeginInvoke, so the caller gets
                // whatever objRet last held from an earlier call, not this script's result.
                DRunJavaScript d = new DRunJavaScript(RunJavaScript);
                this.BeginInvoke(d, sFunctionName, inputParams);
            }
            else
            {
                objRet = null;
                try
                {
                    // A null array calls the function with no arguments, while an empty array runs
                    // nothing and returns null.
                    if (inputParams != null)
                    {
                        if (inputParams.Length > 0)
                        {
                            objRet = this.wb.Document.InvokeScript(sFunctionName, inputParams);
                        }
                    }
                    else
                    {
                        objRet = this.wb.Document.InvokeScript(sFunctionName);
                    }
                }
                catch (Exception err)
                {
                    throw err;
                }
            }
            return objRet;
        }

        /// <summary>
        /// 地图缩放级别百分比换算成google地图缩放级别
        /// </summary>
        /// <param name="zoomPercent"></param>
        /// <returns></returns>
        private int ConvertToGmapZoom(int zoomPercent)
        {
            if (zoomPercent < 0)
                zoomPercent = 0;

            if (zoomPercent > 100)
                zoomPercent = 100;

            // The percent is clamped to 0..100 and scaled to the 0..21 levels, truncating. For
            // example, 50 gives 10.5, stored as 10, and 100 gives 21.
            zoomPercent = (int)((zoomPercent / (float)100) * 21);// google只提供22级，0-21

            if (zoomPercent < 0)
                zoomPercent = 0;
            else if (zoomPercent > 21)
                zoomPercent = 21;

            return zoomPercent;
        }

        /// <summary>
        /// 纠正偏移
        /// </summary>
        /// <param name="sLong"></param>
        /// <param name="sLat"></param>
        /// <param name="sOutLong"></param>
        /// <param name="sOutLat"></param>
        private void AdjustLongLat(string sLong, string sLat, out string sOutLong, out string sOutLat)
        {
            // Correction applies only when the page has reported that the current map type needs
            // it and the host has not turned redress off. Otherwise the inputs pass through
            // unchanged.
            if (_needRectify && lngLatRedress)
            {
                string result = string.Empty;
                string resultLat = string.Empty;

                string sSourceLong = sLong;
                string sSourceLat = sLat;

                float fSourceLong = 0;
                float fSourceLat = 0;
                // Redress takes latitude before longitude. Parsing uses the current culture, and a
                // non-numeric input throws here.
                GMapPosRedress.RedressCore.Redress(Convert.ToSingle(sSourceLat), Convert.ToSingle(sSourceLong), ref fSourceLat, ref fSourceLong);

                // The corrected values are single precision, so ToString keeps about 7 significant
                // digits. For example, 113.123456 comes back near 113.1235.
                sOutLat = fSourceLat.ToString();
                sOutLong = fSourceLong.ToString();
            }
            else
            {
                sOutLat = sLat;
                sOutLong = sLong;
            }
        }

        /// <summary>
        /// 打开地点信息浮动窗口
        /// </summary>
        private void ShowInfoWindow(string winID, string str, string lng, string lat, bool originalLnglat)
        {
            string sConvertedLng = lng;
            string sConvertedLat = lat;

            if (originalLnglat)
            {
                AdjustLongLat(lng, lat, out sConvertedLng, out sConvertedLat);
            }

            // Newlines in the text become HTML line breaks, because the text is shown as HTML
            // inside the info window.
            string text = "<div style='font-size:13px; line-height:17px;'>" + str.Replace("\n", "<br/ >") + "</div>";
            RunJavaScript("map_showInfoWindow", new object[] { winID, text, sConvertedLng, sConvertedLat });
        }

        /// <summary>
        /// 移动地图中心
        /// </summary>
        /// <param name="lng"></param>
        /// <param name="lat"></param>
        private void MoveMap(string lng, string lat)
        {
            // map_panTo takes latitude first.
            RunJavaScript("map_panTo", new object[] { lat, lng });
        }

        /// <summary>
        /// 打开设备窗口闪烁
        /// </summary>
        /// <param name="devID"></param>
        private void StartWink(string devID)
        {
            // The timer is created once on first use. As a Forms timer, its Tick runs on the UI
            // thread, so RunJavaScript runs the script directly there.
            if (_timerForDevWink == null)
            {
                _timerForDevWink = new System.Windows.Forms.Timer();
                _timerForDevWink.Interval = 300;
                _timerForDevWink.Tick += new EventHandler(_timerForDevWink_Tick);
            }
            // A marker that is already flashing is not added twice, so one StopWink is enough to
            // end it.
            if (!_windDevIDs.Contains(devID))
                _windDevIDs.Add(devID);

            if (!_timerForDevWink.Enabled)
                _timerForDevWink.Enabled = true;
        }

        /// <summary>
        /// 关闭设备窗口闪烁
        /// </summary>
        /// <param name="devID"></param>
        private void StopWink(string devID)
        {
            // Only markers that are currently flashing are touched. The timer always exists here,
            // because StartWink creates it before adding any ID.
            if (_windDevIDs.Contains(devID))
            {
                _windDevIDs.Remove(devID);
                if (_windDevIDs.Count == 0)
                {
                    _timerForDevWink.Enabled = false;
                }

                // Flashing can leave a marker hidden, so the marker is shown again once it stops.
                RunJavaScript("showDevice", new object[] { devID });
            }
        }

        private void _timerForDevWink_Tick(object sender, EventArgs e)
        {
            // The timer is paused while scripts run so ticks cannot stack up behind a slow pass.
            _timerForDevWink.Enabled = false;


            // All flashing markers share _showDev, so they show and hide in step. One cycle is
            // about 600 ms: 300 ms shown and 300 ms hidden.
            for (int i = 0; i < _windDevIDs.Count; i++)
            {
                if (_showDev)
                    RunJavaScript("marker_visible", new object[] { _windDevIDs[i], true });
                else
                    RunJavaScript("marker_visible", new object[] { _windDevIDs[i], false });
            }
            _showDev = !_showDev;

            // The timer restarts only while at least one marker is still flashing.
            if (_windDevIDs.Count != 0)
            {
                _timerForDevWink.Enabled = true;
            }
        }

        /// <summary>
        /// 获取位置信息
        /// </summary>
        /// <param name="lng"></param>
        /// <param name="lat"></param>
        /// <returns></returns>
        private string GetAddress(string lng, string lat)
        {
            try
            {
                string specifiedAddr = string.Empty;
                // Coordinates outside ±180 / ±90 return null. Parse, network and reply failures
                // also return null through the catch below.
                if (Math.Abs(double.Parse(lng)) > 180 || Math.Abs(double.Parse(lat)) > 90)
                    return null;

                float fLongitude = 0;
                float fLatitude = 0;
                // The lookup coordinates are always passed through Redress, whatever _needRectify
                // and lngLatRedress say.
                GMapPosRedress.RedressCore.Redress(float.Parse(lat), float.Parse(lng), ref fLatitude, ref fLongitude);

                string url = string.Empty;
                // The Language setting chooses which host is queried.
                url = string.Format(" http://{0}/maps/geo?output=csv&key=abcdef&q={1},{2}", lang == Language.CN ? cnG : enG, fLatitude, fLongitude);

                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                {
                    string[] sAddress = reader.ReadToEnd().Split(',');

                    // The reply is split on commas. A reply with fewer than 3 fields, or with "0"
                    // as its second field, yields an empty string. Otherwise every field from the
                    // third on is joined with trailing spaces. For example, "200,8,a,b" gives "a b
                    // ".
                    if (sAddress.Length >= 3 && sAddress[1] != "0")
                    {
                        for (int i = 2; i < sAddress.Length; i++)
                        {
                            specifiedAddr += sAddress[i] + " ";
                        }
                    }
                }
                return specifiedAddr;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// 开启线程获取地理位置
        /// </summary>
        /// <param name="key"></param>
        /// <param name="lng"></param>
        /// <param name="lat"></param>
        /// <param name="callback"></param>
        private void StartGetAddressThread(string key, string lng, string lat,MapGetPositionEventHandle callback)
        {
            // Only one lookup runs at a time. A request made while the thread is running starts
            // nothing, and its callback is never called.
            if (_threadGetAddress == null || _threadGetAddress.ThreadState != ThreadState.Running)
            {
                _threadGetAddress = new Thread(ThreadWorkGetAddress);
                // The order key, lng, lat, callback must match the indexes read in
                // ThreadWorkGetAddress.
                _threadGetAddress.Start((object)new object[] { key, lng, lat, callback});
            }
        }

        /// <summary>
        /// 停止线程
        /// </summary>
        private void StopGetAddressThread()
        {
            try
            {
                _threadGetAddress.Abort();
            }
            catch { }
        }

        /// <summary>
        /// 线程函数
        /// </summary>
        /// <param name="param"></param>
        private void ThreadWorkGetAddress(object param)
        {
            object[] o = (object[])param;
            string key = o[0].ToString();
            
            string addr = "";
            try
            {
                addr = GetAddress(o[1].ToString(), o[2].ToString());
            }
            catch { }

            // The callback runs on the worker thread, so handlers must marshal to the UI thread
            // themselves. addr is null when the lookup failed and empty when nothing was found.
            if (o[3] != null)
                ((MapGetPositionEventHandle)o[3]).Invoke(key, addr);
        }

        #endregion

        #region IMap 成员

        Control IMap.MapControl
        {
            get { return this; }
        }

        #region 标注操作

        void IMap.MarkerAdd(string markerID, string markerType, string lng, string lat, string img, string lblText, string toolTip, bool withTrackline, bool canDrag)
        {

            // This overload uses a fixed style: a 48 px marker, a 24 px icon, a black-and-white
            // label, and a blue track with opacity 0.6 and width 4.
            int markerSize = 48;
            int iconSize = 24;

            try
            {
                string sConvertedLng = string.Empty;
                string sConvertedLat = string.Empty;

                AdjustLongLat(lng, lat, out sConvertedLng, out sConvertedLat);

                // marker_add takes its arguments by position, so this order must match the page
                // function exactly.
                RunJavaScript("marker_add", new object[] {
                    markerID, markerType,
                    sConvertedLng, sConvertedLat, 
                    markerSize, markerSize, iconSize, iconSize,
                    img, toolTip,
                    lblText,0, iconSize,"black","white","black" ,
                    "blue","0.6",
                    4,true,
                    withTrackline,true,canDrag,false,true });
            }
            catch (Exception err)
            {
                throw err;
            }
        }
        void IMap.MarkerAdd(string markerID, string markerType, string lng, string lat, bool withImg, string img, int sizeX, int sizeY, string toolTip, bool withLabel, string lblText, string textColor, string lblBorderColor, string lblBackgroundColor, bool withTrackline, string tracklineColor, string trackOpacity, int trackWidth, bool canClick, bool canDrag, bool canEdit)
        {
            try
            {
                string sConvertedLng = string.Empty;
                string sConvertedLat = string.Empty;
                AdjustLongLat(lng, lat, out sConvertedLng, out sConvertedLat);

                RunJavaScript("marker_add", new object[] {
                    markerID, markerType,
                    sConvertedLng, sConvertedLat, 
                    sizeX, sizeY, sizeX/2, sizeY/2,
                    img, toolTip,
                    lblText,0, sizeY/2,textColor,lblBackgroundColor,lblBorderColor ,
                    tracklineColor,trackOpacity,
                    trackWidth,canClick,
                    withTrackline,withLabel,canDrag,canEdit,withImg });
            }
            catch (Exception err)
            {
                throw err;
            }
        }

        void IMap.MarkerRemove(string markerID)
        {
            // Flashing is stopped first so the timer does not keep toggling an ID that no longer
            // exists on the map.
            StopWink(markerID);
            RunJavaScript("marker_remove", new object[] { markerID });
        }

        void IMap.MarkerVisible(string markerID, bool visible)
        {
            if (visible)
                RunJavaScript("marker_visible", new object[] { markerID, true });
            else
                RunJavaScript("marker_visible", new object[] { markerID, false });
        }

        void IMap.MarkerTextVisible(string markerID, bool visible)
        {
            RunJavaScript("marker_textVisible", new object[] { markerID, visible });
        }


        void IMap.MarkerFlash(string markerID, bool bFlash)
        {
            if (bFlash)
                StartWink(markerID);
            else
                StopWink(markerID);
        }

        void IMap.MarkerMove(string markerID, string lng, string lat, int direction, bool center)
        {
            string sConvertedLng = string.Empty;
            string sConvertedLat = string.Empty;
            AdjustLongLat(lng, lat, out sConvertedLng, out sConvertedLat);

            // [1]根据经纬度移动图标
            RunJavaScript("marker_moveTo", new object[] { markerID, sConvertedLng, sConvertedLat, center });
        }

        void IMap.MarkerSetImg(string markerID, string imgFile)
        {
            RunJavaScript("marker_setImg", new object[] { markerID, imgFile });
        }

        void IMap.MarkerSetText(string markerID, string text)
        {
            RunJavaScript("marker_setText", new object[] { markerID, text });
        }

        void IMap.MarkerSetToolTip(string markerID, string toolTip)
        {
            RunJavaScript("marker_setToolTip", new object[] { markerID, toolTip });
        }

        void IMap.MarkerCenter(string markerID)
        {
            RunJavaScript("marker_center", new object[] { markerID });
        }

        void IMap.MarkerTrackClear(string markerID)
        {
            RunJavaScript("marker_clearTrack", new object[] { markerID });
        }

        void IMap.MarkerClear()
        {
            // A null argument array calls marker_clear with no arguments.
            RunJavaScript("marker_clear", null);
        }
         

        #endregion

        #region 地图操作

        /// <summary>
        /// 地图初始化指定
        /// </summary>
        /// <param name="file"></param>
        /// <param name="lng"></param>
        /// <param name="lat"></param>
        /// <param name="zoomPercent"></param>
        void IMap.MapLoad(string file, double lng, double lat, int zoomPercent)
        {
            // Navigation starts here. The page signals readiness later through Map_Loaded.
            wb.Url = new Uri(file);

            lngInit = lng;
            latInit = lat;
            // The percent is stored as a level from 0 to 21.
            zoomInit = this.ConvertToGmapZoom(zoomPercent);
        }

        /// <summary>
        /// 刷新
        /// </summary>
        void IMap.MapRefresh()
        {
            wb.Refresh();
        }

        /// <summary>
        /// 移动地图中心
        /// </summary>
        /// <param name="lng"></param>
        /// <param name="lat"></param>
        void IMap.MapMove(string lng, string lat)
        {
            MoveMap(lng, lat);
        }

        /// <summary>
        /// 设置地图缩放级别
        /// </summary>
        int IMap.MapZoom
        {
            get
            {
                object ret = RunJavaScript("map_getZoom", null);
                // A null script result, which is also what callers off the UI thread get, reads as
                // zoom 0. A non-integer result throws.
                if (ret == null)
                    return 0;

                try
                {
                    int r = int.Parse(ret.ToString());
                    return r;
                }
                catch (Exception err)
                {
                    throw err;
                }
            }
            set
            {
                RunJavaScript("map_setZoom", new object[] { value });
            }

        }

        /// <summary>
        /// 经纬度是否需要偏移
        /// </summary>
        bool IMap.MapLngLatOriginal
        {
            // True when the page reports that the current map type needs no offset correction.
            get { return !this._needRectify; }
        }

        /// <summary>
        /// 是否偏移修正经纬度
        /// </summary>
        bool IMap.MapLngLatRedress
        {
            get { return lngLatRedress; }
            set { lngLatRedress = value; }
        }

        void IMap.MapPositionInfo(string lng, string lat, ref string result)
        {
            // This overload runs synchronously and blocks the caller for the whole web request.
            result = GetAddress(lng, lat);
        }

        void IMap.MapPositionInfo( string key, string lng, string lat, MapGetPositionEventHandle callback)
        {
            // A lookup starts only when no thread exists or the last one has stopped. Other
            // requests are dropped without a callback.
            if (_threadGetAddress == null || _threadGetAddress.ThreadState == ThreadState.Stopped)
                StartGetAddressThread(key, lng, lat,callback);
        }

        #endregion

        #region 轨迹

        void IMap.LineStartDraw(string id, bool withStartMarker, string startMarkerType)
        {
            // 线条颜色（透明度），线条宽度，是否显示起点标志，起点标志类型
            RunJavaScript("line_startDraw", new object[] { id, "blue", 1, 3, withStartMarker, startMarkerType });
        }

        void IMap.LangeStartDraw(string id, bool withStartMarker, string startMarkerType)
        {
            // 线条颜色（透明度），线条宽度，是否显示起点标志，起点标志类型
            RunJavaScript("sideline_startDraw", new object[] { id, "red", 0.3, "red", 1, 3, withStartMarker, startMarkerType });
        }

        void IMap.MarkerStartDraw()
        {
            RunJavaScript("marker_startDraw", null);
        }

        /// <summary>
        /// 完成轨迹绘制
        /// </summary>
        void IMap.LineDrawEnd()
        {
            RunJavaScript("line_stopDrawAndSave", null);
        }

        /// <summary>
        /// 完成侧线绘制
        /// </summary>
        void IMap.SideLineDrawEnd()
        {
            RunJavaScript("sideline_stopDrawAndSave", null);
        }

        /// <summary>
        /// 清空侧线
        /// </summary>
        void IMap.LineLangeClear()
        {
            RunJavaScript("map_clearLineLange", null);
        }

        /// <summary>
        /// 显示历史轨迹
        /// </summary>
        /// <param name="nodes"></param>
        void IMap.LineShow(string id, string lineName, List<MapPoint> nodes, bool originalGPSData, bool showPointIcon, bool withStartMarker, string startMarkerType)
        {
            // An empty node list returns before any line is created on the page.
            if (nodes.Count < 1)
                return;

            object add_line_ret = (object)RunJavaScript("line_add", new object[] { id, "blue", 1, 3, lineName, withStartMarker, startMarkerType });
            try
            {
                // A false result from line_add stops drawing. A non-boolean result makes the cast
                // throw, which also stops it. A null result lets the nodes be added anyway.
                if (add_line_ret != null && !(bool)add_line_ret)
                    return;
            }
            catch
            {
                return;
            }

            int nAdded = 0;
            bool bShowIcon = false;
            for (int i = 0; i < nodes.Count; i++)
            {
                if (i == nodes.Count - 1)
                    bShowIcon = showPointIcon;
                else
                    bShowIcon = showPointIcon;

                string lat = string.Empty;
                string lng = string.Empty;

                if (originalGPSData)
                {
                    // Only original GPS points get offset correction. Points already in map
                    // coordinates pass as they are.
                    AdjustLongLat(nodes[i].Lng.ToString(), nodes[i].Lat.ToString(), out lng, out lat);
                }
                else
                {
                    lat = nodes[i].Lat.ToString();
                    lng = nodes[i].Lng.ToString();
                }

                // line_addNode takes latitude before longitude, plus the node's index in the list.
                this.RunJavaScript("line_addNode", new object[] { id, lat, lng, i, bShowIcon });

                nAdded++;
            }
        }

        void IMap.SideLineShow(string id, string sidelineName, List<MapPoint> nodes, bool originalGPSData, bool showPointIcon, bool withStartMarker, string startMarkerType)
        {
            // Unlike LineShow, an empty node list still creates the sideline on the page.
            object add_line_ret = (object)RunJavaScript("sideline_add", new object[] { id, "red", 0.3, "red", 1, 3, sidelineName, withStartMarker, startMarkerType });
            try
            {
                if (add_line_ret != null && !(bool)add_line_ret)
                    return;
            }
            catch
            {
                return;
            }

            for (int i = 0; i < nodes.Count; i++)
            {
                // Sideline nodes are passed as raw numbers, with no offset correction.
                RunJavaScript("sideline_addNode", new object[] { id, nodes[i].Lat, nodes[i].Lng, showPointIcon });
            }
            // After drawing, the map pans to the first node.
            if (nodes.Count > 0)
                MoveMap(nodes[0].Lng.ToString(), nodes[0].Lat.ToString());
        }

        /// <summary>
        /// 清除指定历史轨迹
        /// </summary>
        void IMap.LineRemove(string id)
        {
            RunJavaScript("line_remove", new object[] { id });
        }

        /// <summary>
        /// 移除侧线(虚拟电子围栏)
        /// </summary>
        /// <param name="id"></param>
        void IMap.SidelineRemove(string id)
        {
            RunJavaScript("sideline_remove", new object[] { id });
        }


        #endregion

        #region 其他

        /// <summary>
        /// 打开地点信息浮动窗口
        /// </summary>
        void IMap.ShowInfoWindow(string winID, string str, string lng, string lat, bool originalLnglat)
        {
            ShowInfoWindow(winID, str, lng, lat, originalLnglat);
        }

        /// <summary>
        /// 获取中心坐标
        /// </summary>
        /// <param name="lng"></param>
        /// <param name="lat"></param>
        void IMap.MapGetCenter(ref double lng, ref double lat)
        {
            string txt_LatitudeAndLongitude = string.Empty;

            object res = RunJavaScript("map_getCenter", null);
            // When the script gives no result, the ref values keep what the caller passed in.
            if (res == null)
                return;
            txt_LatitudeAndLongitude = res.ToString();
            // The script result is read as "lng,lat". Parsing uses the current culture and throws
            // on a malformed reply.
            string[] arrLatLng = txt_LatitudeAndLongitude.Split(',');

            lng = double.Parse(arrLatLng[0]);
            lat = double.Parse(arrLatLng[1]);
        }

        /// <summary>
        /// 设置中心坐标
        /// </summary>
        void IMap.MapSetCenter(double lng, double lat)
        {
            try
            {
                // map_setCenter takes longitude first, unlike map_panTo.
                RunJavaScript("map_setCenter", new object[] { lng, lat });
            }
            catch (Exception err)
            {
                throw err;
            }
        }

        /// <summary>
        /// 地图放大缩小
        /// </summary>
        /// <param name="bZoomIn"></param>
        void IMap.MapXZoom(bool bZoomIn)
        {
        }

        /// <summary>
        /// 拖动地图
        /// </summary>
        /// <param name="bLeft"></param>
        /// <param name="bUp"></param>
        void IMap.MapDrag(bool bLeft, bool bUp)
        {
        }

        void IMap.MapXSelect()
        {
        }

        void IMap.MapDistanceScale(bool enable)
        {
        }

        #endregion

        #endregion
    }
}
