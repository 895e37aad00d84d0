using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using System.Threading;

namespace EMap
{
    /// <summary>
    /// COM visibility is required because the constructor hands this instance to the browser as
    /// ObjectForScripting. Page script can then call the public BMap_* methods.
    /// </summary>
    [ComVisibleAttribute(true)]
    public class UCBDMap : UserControl, IMap
    {
        private IContainer components;
        private WebBrowser wb;
        private bool _mapLoaded = false;

        private double lngInit = 113.0;
        private double latInit = 22.0;
        private int zoomInit = 11;
        private object objRet = null;

        private bool lngLatRedress = true;
        private Language lang;


        private System.Windows.Forms.Timer _timerForMarkerWink;
        private bool _showMarker = true;
        private List<string> _winkMarkerIDs = new List<string>();

        public UCBDMap()
        {
            InitializeComponent();

            // This must be set before any page loads so the page's script can reach the host
            // callbacks when it starts.
            wb.ObjectForScripting = this;
            lang = Language.CN;
        }

        private void UCBDMap_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Converts one raw GPS point through the web service and returns { lng, lat }. If the
        /// request or parsing throws, the input pair is returned unchanged.
        /// </summary>
        private string[] LngLatConvert(string lng, string lat)
        {
            try
            {
                string[] lnglat = new string[] { lng, lat };
                string url = string.Format("http://api.map.baidu.com/ag/coord/convert?from=0&to=4&x={0}&y={1}", lng, lat);
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                using (StreamReader sr = new StreamReader(response.GetResponseStream()))
                {
                    string result = sr.ReadToEnd();
                    // Drops the first and last character of the reply, then splits the rest on
                    // commas. The slicing below assumes this fixed framing.
                    result = result.Substring(1, result.Length - 2);
                    string[] lnglats = result.Split(',');
                    // The pair is decoded only when at least three fields come back and the second
                    // is not "0".
                    if (lnglats.Length >= 3 && lnglats[1] != "0")
                    {
                        for (int i = 1; i < lnglats.Length; i++)
                        {
                            string text = lnglats[i];
                            // Each field loses its first five characters and its last one, and the
                            // remainder is treated as Base64.
                            text = text.Substring(5, text.Length - 6);
                            lnglat[i - 1] = DecodeBase64(System.Text.Encoding.UTF8, text);
                        }
                    }
                }
                return lnglat;
            }
            catch
            {
                return new string[] { lng, lat };
            }
        }

        /// <summary>
        /// Batch form of the conversion. It accepts at most 20 points, and lngs and lats must have
        /// the same count. Otherwise the ref lists are pointed at the inputs and false is returned.
        /// Network and parse errors are not caught here and reach the caller.
        /// </summary>
        private bool LngLatConvert(List<string> lngs, List<string> lats, ref List<string> lngsRs, ref List<string> latsRs)
        {
            if (lngs.Count > 20 || lngs.Count != lats.Count)
            {
                lngsRs = lngs;
                latsRs = lats;
                return false;
            }
            string lngString = "";
            string latString = "";
            for (int i = 0; i < lngs.Count; i++)
            {
                // Builds comma-joined query values. For example, lngs [113.1, 113.2] give
                // x=113.1,113.2 once the leading comma is dropped.
                lngString += "," + lngs[i];
                latString += "," + lats[i];
            }
            lngString = lngString.Substring(1);
            latString = latString.Substring(1);
            string url = string.Format("http://api.map.baidu.com/ag/coord/convert?from=2&to=4&x={0}&y={1}&mode=1", lngString, latString);
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            HttpWebResponse response = (HttpWebResponse)request.GetResponse();

            int times = 0;
            using (StreamReader sr = new StreamReader(response.GetResponseStream()))
            {
                times++;
                string result = sr.ReadToEnd();
                // Drops two leading characters and one trailing character before splitting.
                result = result.Substring(2, result.Length - 3);
                string[] lnglats = result.Split(',');
                // Each returned point spans three fields, starting at index 1: a longitude field,
                // a latitude field, and one more.
                for (int i = 1; i < lnglats.Length; i += 3)
                {
                    string text = lnglats[i];
                    text = text.Substring(5, text.Length - 6);
                    // Results are appended, not assigned, so callers must clear lngsRs and latsRs
                    // before each batch.
                    lngsRs.Add(DecodeBase64(System.Text.Encoding.UTF8, text));
                    text = lnglats[i + 1];
                    // The latitude field drops one more trailing character than the longitude
                    // field.
                    text = text.Substring(5, text.Length - 7);
                    latsRs.Add(DecodeBase64(System.Text.Encoding.UTF8, text));
                }
            }
            return true;
        }

        /// <summary>   
        /// 解码   
        /// </summary>   
        private string DecodeBase64(Encoding encode, string result)
        {
            string decode = "";
            // Decoding sits outside the try, so malformed Base64 throws. Only a failing GetString
            // falls back to returning the input text.
            byte[] bytes = Convert.FromBase64String(result);
            try
            {
                decode = encode.GetString(bytes);
            }
            catch
            {
                decode = result;
            }
            return decode;
        }

        protected override void Dispose(bool disposing)
        {
            if ((disposing) && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.wb = new System.Windows.Forms.WebBrowser();
            this.SuspendLayout();
            // 
            // wb
            // 
            this.wb.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wb.Location = new System.Drawing.Point(0, 0);
            this.wb.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.wb.MinimumSize = new System.Drawing.Size(23, 25);
            this.wb.Name = "wb";
            this.wb.Size = new System.Drawing.Size(436, 421);
            this.wb.TabIndex = 0;
            // 
            // UCBDMap
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.wb);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "UCBDMap";
            this.Size = new System.Drawing.Size(436, 421);
            this.Load += new System.EventHandler(this.UCBDMap_Load);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// dictStr must contain all four menu keys, or a KeyNotFoundException is thrown. The labels
        /// are joined with '|', so a label containing '|' would shift the fields the page receives.
        /// </summary>
        private void ChangeMapPageLang(Dictionary<string, string> dictStr)
        {
            string funName = "bmap_mapChangeLang";
            object[] parms = new object[] { string.Format("{0}|{1}|{2}|{3}",
                dictStr["menuiZoomIn"],
                dictStr["menuiZoomOut"],
                dictStr["menuiRemove"],
                dictStr["menuiClear"]) };
            RunJS(funName, parms);
        }

        private void ShowInfoWindow(string winID, string str, string lng, string lat, bool originalLnglat)
        {
            string[] lnglat;
            if(originalLnglat)
            {
                lnglat = LngLatConvert(lng, lat);
            }
            else
            {
                lnglat = new string[] { lng, lat };
            }
            string strInfoWindow = "<div style='font-size:13px; line-height:17px;'>"
                + WebUtility.HtmlEncode(str).Replace("\n", "<br/ >") + "</div>";
            string funName = "bmap_mapShowInfoWin";
            object[] parms = new object[] { 
                winID,
                strInfoWindow,
                lnglat[0],
                lnglat[1]};
            RunJS(funName, parms);
        }


        /// <summary>
        /// Calls a function defined in the loaded page. Until the page has called BMap_Loaded,
        /// every call is skipped and returns null.
        /// </summary>
        private object RunJS(string sFunctionName, object[] inputParams)
        {
            if (this.InvokeRequired)
            {
                // From another thread the call is only queued. The return value is then whatever
                // objRet holds from an earlier UI-thread call, not the result of this call.
                // Callers that need a result must call on the UI thread.
                DRunJavaScript d = new DRunJavaScript(RunJS);
                this.BeginInvoke(d, sFunctionName, inputParams);
            }
            else
            {
                if (!_mapLoaded)
                {
                    return null;
                }

                objRet = null;

                try
                {
                    if (inputParams != null)
                    {
                        // An empty, non-null parameter array invokes nothing and returns null.
                        // Pass null to call a function that takes no arguments.
                        if (inputParams.Length > 0)
                        {
                            objRet = wb.Document.InvokeScript(sFunctionName, inputParams);
                        }
                    }
                    else
                    {
                        objRet = wb.Document.InvokeScript(sFunctionName);
                    }
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
            return objRet;
        }

        /// <summary>
        /// Maps 0–100 percent onto map zoom levels 0–19, clamping the input and truncating. For
        /// example, 50 gives 9.5, which becomes 9, and 100 gives 19.
        /// </summary>
        private int ConvertToBDMapZoom(int zoomPercent)
        {
            if (zoomPercent < 0) zoomPercent = 0;
            if (zoomPercent > 100) zoomPercent = 100;
            zoomPercent = (int)((float)zoomPercent / 100.0f * 19.0f);
            if (zoomPercent < 0)
            {
                zoomPercent = 0;
            }
            else if (zoomPercent > 19)
            {
                zoomPercent = 19;
            }
            return zoomPercent;
        }


        /// <summary>
        /// Called from page script once the map is ready. Script calls made before this point are
        /// dropped.
        /// </summary>
        public void BMap_Loaded()
        {
            _mapLoaded = true;
            if (MapLoaded != null)
            {
                MapLoaded(this, null);
            }
        }

        public void BMap_MarkerClick(string markerID, string markerType, string lng, string lat)
        {
            if (MarkerClick != null)
            {
                MarkerClick(markerID, markerType, lng, lat);
            }
        }
        public void BMap_MarkerRightClick(string markerID, string markerType, string lng, string lat)
        {

        }

        public void BMap_MarkerMouseover(string markerID, string markerType, string lng, string lat)
        {
        }

        public void BMap_MarkerMouseout(string markerID, string markerType, string lng, string lat)
        {
        }


        public void BMap_MarkerRemove(string markerID, string markerType)
        {
            if (MarkerRemoved != null)
            {
                // The page reports no coordinates on removal, so empty strings are passed.
                MarkerRemoved(markerID, markerType, "", "");
            }
        }

        public void BMap_MarkerClear(string markerType)
        {
        }

        public void BMap_MarkerDragEnd(string markerID, string markerType, string lng, string lat)
        {
            if (MarkerDragEnd != null)
            {
                MarkerDragEnd(markerID, markerType, lng, lat);
            }
        }

        public void BMap_DoubleClick(string eventType, string lng, string lat)
        {
            if (MapDoubleClick != null)
            {
                MapDoubleClick(eventType, lng, lat);
            }
        }

        public void BMap_Click(string eventType, string lng, string lat)
        {
            if (MapClick != null)
            {
                MapClick(eventType, lng, lat);
            }
        }

        public void BMap_RightClick(string eventType, string lng, string lat)
        {
            if (MapRightClick != null)
            {
                MapRightClick(eventType, lng, lat);
            }
        }

        #region 设备闪动效果
        /// <summary>
        /// 设备闪动
        /// </summary>
        private void StartWink(string markerID)
        {
            // The timer is created lazily and shared by all flashing markers. Every 300 ms tick
            // flips their visibility together, so all markers flash in phase.
            if (_timerForMarkerWink == null)
            {
                _timerForMarkerWink = new System.Windows.Forms.Timer();
                _timerForMarkerWink.Interval = 300;
                _timerForMarkerWink.Tick += new EventHandler(_timerForDevWink_Tick);
            }


            // Duplicate IDs are ignored, so repeated flash requests do not toggle a marker twice
            // per tick.
            if (!_winkMarkerIDs.Contains(markerID))
            {
                _winkMarkerIDs.Add(markerID);
            }

            if (!_timerForMarkerWink.Enabled)
            {
                _timerForMarkerWink.Enabled = true;
            }
        }

        private void StopWink(string markerID)
        {
            if (_winkMarkerIDs.Contains(markerID))
            {
                _winkMarkerIDs.Remove(markerID);
                if (_winkMarkerIDs.Count == 0)
                {
                    _timerForMarkerWink.Enabled = false;
                }
                // Forces the marker visible, so one stopped during a hidden phase does not stay
                // hidden.
                RunJS("bmap_markerVisible", new object[] { markerID, true });
            }
        }

        private void _timerForDevWink_Tick(object sender, EventArgs e)
        {
            // The timer is paused during the pass and re-enabled only while IDs remain, so
            // flashing stops by itself once the list is empty.
            _timerForMarkerWink.Enabled = false;

            for (int i = 0; i < _winkMarkerIDs.Count; i++)
            {
                if (_showMarker)
                {
                    RunJS("bmap_markerVisible", new object[] { _winkMarkerIDs[i], true });
                }
                else
                {
                    RunJS("bmap_markerVisible", new object[] { _winkMarkerIDs[i], false });
                }
            }

            _showMarker = !_showMarker;

            if (_winkMarkerIDs.Count != 0)
            {
                _timerForMarkerWink.Enabled = true;
            }

        }


        #endregion

        #region IMap 成员

        public Language Language
        {
            get { return lang; }
            set { lang = value; }
        }

        public event EventHandler MapLoaded;

        public event MarkerClickEventHandle MarkerRemoved;

        public event MarkerClickEventHandle MarkerClick;
        public event MarkerClickEventHandle MarkerRightClick;
        public event MapClickEventHandle MapClick;
        public event MapClickEventHandle MapRightClick;
        public event MapClickEventHandle MapDoubleClick;
        public event MarkerClickEventHandle MarkerDragEnd;
        public event MapUserDefineEventHandle MapUserDefineEvent;

        System.Windows.Forms.Control IMap.MapControl
        {
            get
            {
                return this;
            }
        }

        void IMap.MarkerAdd(string markerID, string markerType, string lng, string lat, string img, string lblText, string toolTip, bool withTrackline, bool canDrag)
        {        
            // Coordinates are always sent through the conversion service here, whatever
            // MapLngLatRedress holds.
            // The arguments follow the page's bmap_markerAdd order, with a fixed style: a 48 px
            // marker with a black-on-white label and a blue track.
            string[] lnglat = LngLatConvert(lng, lat);
            RunJS("bmap_markerAdd", new object[] { 
                markerID,
                markerType,
                lnglat[0],
                lnglat[1],
                48,
                48,
                true,
                lblText,
                "black",
                "white",
                "black",
                toolTip,
                true,
                img,
                withTrackline,
                4,
                "0.6",
                "blue",
                true,
                false,
                canDrag,
                24,
                48});
        }

        /// <summary>
        /// The argument order must match the page's bmap_markerAdd parameters exactly. The last two
        /// values are half the width and the full height; a 32x48 icon gives 16 and 48.
        /// </summary>
        void IMap.MarkerAdd(string markerID, string markerType, string lng, string lat, bool withImg, string img, int sizeX, int sizeY, string toolTip, bool withLabel, string lblText, string textColor, string lblBorderColor, string lblBackgroundColor, bool withTrackline, string tracklineColor, string trackOpacity, int trackWidth, bool canClick, bool canDrag, bool canEdit)
        {        
            string[] lnglat = LngLatConvert(lng, lat);
            RunJS("bmap_markerAdd", new object[] { 
                markerID,
                markerType,
                lnglat[0],
                lnglat[1],
                sizeX,
                sizeY,
                withLabel,
                lblText,
                textColor,
                lblBackgroundColor,
                lblBorderColor,
                toolTip,
                withImg,
                img,
                withTrackline,
                trackWidth,
                trackOpacity,
                tracklineColor,
                canClick,
                canEdit,
                canDrag,
                sizeX/2,
                sizeY});
        }

        void IMap.MarkerRemove(string markerID)
        {
            RunJS("bmap_markerRemove", new object[] { markerID });
        }

        void IMap.MarkerVisible(string markerID, bool visible)
        {
            RunJS("bmap_markerVisible", new object[] { markerID, visible });
        }

        void IMap.MarkerTextVisible(string markerID, bool visible)
        {
            RunJS("bmap_markerTextVisible", new object[] { markerID, visible });
        }

        void IMap.MarkerFlash(string markerID, bool bFlash)
        {
            if (bFlash)
            {
                StartWink(markerID);
            }
            else
            {
                StopWink(markerID);
            }
        }

        void IMap.MarkerMove(string markerID, string lng, string lat, int direction, bool center)
        {            
            string[] lnglat = LngLatConvert(lng, lat);
            RunJS("bmap_markerMove", new object[] { markerID, lnglat[0], lnglat[1] });
        }

        void IMap.MarkerSetImg(string markerID, string imgFile)
        {
            RunJS("bmap_markerModifyImg", new object[] { markerID, imgFile });
        }

        void IMap.MarkerSetText(string markerID, string text)
        {
            RunJS("bmap_markerModifyText", new object[] { markerID, text });
        }

        void IMap.MarkerSetToolTip(string markerID, string toolTip)
        {
            RunJS("bmap_markerSetToolTip", new object[] { markerID, toolTip });
        }

        void IMap.MarkerCenter(string markerID)
        {
            RunJS("bmap_markerCenter", new object[] { markerID });
        }

        void IMap.MarkerTrackClear(string markerID)
        {
            RunJS("bmap_markerClearTrackline", new object[] { markerID });
        }

        void IMap.MarkerClear()
        {
            RunJS("bmap_markerClear", null);
        }


        void IMap.MapLoad(string file, double lng, double lat, int zoomPercent)
        {
            // Navigation starts here. Script calls still do nothing until the page reports itself
            // loaded through BMap_Loaded.
            wb.Url = new Uri(file);

            lngInit = lng;
            latInit = lat;
            zoomInit = ConvertToBDMapZoom(zoomPercent);
        }

        void IMap.MapRefresh()
        {
            wb.Refresh();
        }

        void IMap.MapMove(string lng, string lat)
        {
            RunJS("bmap_mapMove", new object[] { lng, lat });
        }

        int IMap.MapZoom
        {
            get
            {
                // RunJS returns null before the page has loaded or off the UI thread, and ToString
                // then throws. Read this property on the UI thread after MapLoaded.
                object zoomRet = RunJS("bmap_mapGetZoom", null);

                int zoom = int.Parse(zoomRet.ToString());

                return zoom;
            }
            set
            {
                RunJS("bmap_mapSetZoom", new object[] { value });
            }
        }

        bool IMap.MapLngLatOriginal
        {
            get
            {
                return false;
            }
        }

        void IMap.MapGetCenter(ref double lng, ref double lat)
        {
            try
            {
                object retLngLat = RunJS("bmap_mapGetCenter", null);

                // Expects the page to return "lng,lat". The values are parsed with the current
                // culture.
                string[] strs = retLngLat.ToString().Split(',');

                lng = double.Parse(strs[0]);
                lat = double.Parse(strs[1]);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        void IMap.MapSetCenter(double lng, double lat)
        {
            try
            {
                RunJS("bmap_mapSetCenter", new object[] { lng, lat });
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
                return lngLatRedress;
            }
            set
            {
                lngLatRedress = value;
            }
        }

        void IMap.MapPositionInfo(string lng, string lat, ref string result)
        {
            throw new NotSupportedException();
        }

        void IMap.MapPositionInfo(string key, string lng, string lat, MapGetPositionEventHandle callback)
        {
            throw new NotSupportedException();
        }

        void IMap.LineStartDraw(string id, bool withStartMarker, string startMarkerType)
        {
            throw new NotSupportedException();
        }

        void IMap.LangeStartDraw(string id, bool withStartMarker, string startMarkerType)
        {
            throw new NotSupportedException();
        }

        void IMap.MarkerStartDraw()
        {
            throw new NotSupportedException();
        }

        void IMap.LineDrawEnd()
        {
            throw new NotSupportedException();
        }

        void IMap.SideLineDrawEnd()
        {
            throw new NotSupportedException();
        }

        void IMap.LineLangeClear()
        {
            throw new NotSupportedException();
        }

        void IMap.LineShow(string id, string lineName, List<MapPoint> nodes, bool originalGPSData, bool showPointIcon, bool withStartMarker, string startMarkerType)
        {
            // An empty list returns early. This also keeps the final trailing-comma trim from
            // running on an empty string.
            if (nodes.Count < 1) return;

           string lnglats = "";
           int i = 0;

            if (originalGPSData)
            {
                List<string> lngs = new List<string>();
                List<string> lats = new List<string>();
                List<string> lngsquires = new List<string>();
                List<string> latsquires = new List<string>();
                int limitcount = 0;
                int limittime = 0;
                // Raw points are converted in batches of 20, which is the batch limit. For
                // example, 45 nodes make calls of 20, 20 and 5 points.
                for (i = 0; i < nodes.Count; i++)
                {

                    limitcount++;
                    lngs.Add(nodes[i].Lng.ToString());
                    lats.Add(nodes[i].Lat.ToString());
                    if (limitcount == 20 || (i + 1) >= nodes.Count)
                    {
                        limittime++;
                        // After every 50 batches (1000 points) the calling thread sleeps one
                        // second before the next request.
                        if (limittime>=50)
                        {
                            Thread.Sleep(1000);
                            limittime = 0;
                        }
                        lngsquires.Clear();
                        latsquires.Clear();
                        LngLatConvert(lngs, lats, ref lngsquires, ref latsquires);
                        for (int j = 0; j < lngsquires.Count; j++)
                        {
                            lnglats = lnglats + lngsquires[j] + ",";
                            lnglats = lnglats + latsquires[j] + ",";
                        }
                        lngs.Clear();
                        lats.Clear();
                        limitcount = 0;
                    }
                }
            }
            else
            {

                for (i = 0; i < nodes.Count; i++)
                {
                    lnglats = lnglats + nodes[i].Lng + ",";
                    lnglats = lnglats + nodes[i].Lat + ",";
                }
                if (i != nodes.Count - 1)
                {
                    lnglats = lnglats + nodes[nodes.Count - 1].Lng + ",";
                    lnglats = lnglats + nodes[nodes.Count - 1].Lat + ",";
                }
            }

            // Removes the trailing comma, leaving a flat "lng,lat,lng,lat" list for bmap_lineAdd.
            lnglats = lnglats.Substring(0, lnglats.Length-1);
            RunJS("bmap_lineAdd", new object[] { id, lnglats });
        }

        void IMap.SideLineShow(string id, string sidelineName, List<MapPoint> points, bool originalGPSData, bool showPointIcon, bool withStartMarker, string startMarkerType)
        {
            throw new NotSupportedException();
        }

        void IMap.LineRemove(string id)
        {
            RunJS("bmap_lineRemove", new object[] { id });
        }

        void IMap.SidelineRemove(string id)
        {
            throw new NotSupportedException();
        }

        void IMap.ShowInfoWindow(string winID, string str, string lng, string lat,bool originalLnglat)
        {
            ShowInfoWindow(winID, str, lng, lat, originalLnglat);
        }

        void IMap.MapXZoom(bool bZoomIn)
        {
        }

        void IMap.MapDrag(bool bLeft, bool bUp)
        {
        }

        void IMap.MapXSelect()
        {
        }

        void IMap.MapDistanceScale(bool enable)
        {
            RunJS("bmap_distanceTool", new object[] { enable });
        }


        #endregion


    }
}
