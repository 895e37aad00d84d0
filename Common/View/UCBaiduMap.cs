using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Net;
using Common.SysConfig;

namespace Common.View
{
    /// <summary>
    /// ComVisible is required because the control passes itself to the page as ObjectForScripting;
    /// page script then calls the public BMap_* methods through window.external.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    public class UCBaiduMap : VMS_Ctrl, IGpsMap
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.WebBrowser wb;

        private string _txtTitleOffTime = string.Empty;//最后离线时间标题
        private Dictionary<string, string> _CarInfoColHeadTxt = new Dictionary<string, string>();
        private Dictionary<string, string> _GpsInfoColHeadTxt = new Dictionary<string, string>();

        public UCBaiduMap()
        {
            InitializeComponent();
            wb.ObjectForScripting = this;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码
        private void InitializeComponent()
        {
            this.wb = new System.Windows.Forms.WebBrowser();
            this.SuspendLayout();
            // 
            // wb
            // 
            this.wb.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wb.Location = new System.Drawing.Point(0, 0);
            this.wb.MinimumSize = new System.Drawing.Size(20, 20);
            this.wb.Name = "wb";
            this.wb.Size = new System.Drawing.Size(462, 369);
            this.wb.TabIndex = 0;
            // 
            // UCBaiduMap
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.wb);
            this.Name = "UCBaiduMap";
            this.Size = new System.Drawing.Size(462, 369);
            this.Load += new System.EventHandler(this.UCBaiduMap_Load);
            this.ResumeLayout(false);
        }
        #endregion

        #region IGpsMap 事件
        public event EventHandler OnMapLoadFinished;
        public event EventHandler OnMapTypeChanged;
        public event EventHandler OnMarkerClicked;
        public event EventHandler OnDevMarkerRemoved;
        public event EMap.MarkerClickEventHandle OnNormalMarkerClick;
        #endregion IGpsMap 事件

        #region IGpsMap 属性
        public Control GpsMapInstance
        {
            get
            {
                return this;
            }
        }

        /// <summary>
        /// Always reports single-vehicle mode, and assignments are ignored.
        /// </summary>
        public eMapMode MapMode
        {
            get
            {
                return eMapMode.Mode_SingleVehicle;
            }
            set
            {
               
            }
        }

        /// <summary>
        /// Always reports ready. Callers still lose scripts sent before the page has loaded,
        /// because RunJS drops them.
        /// </summary>
        public bool IsInitFinished
        {
            get
            {
                return true;
            }
        }

        public bool RectifyChanged
        {
            get
            {
                return true;
            }
        }
        #endregion IGpsMap 属性

        #region IGpsMap 方法

        /// <summary>
        /// Loads the bundled page from the application folder. The file name argument is not used.
        /// </summary>
        public void ShowMap(string sFileName)
        {
            Lang_Changing(null, null);
            this.wb.Url = new Uri(Application.StartupPath + "/Resources/bdmap/bdmap.html");
        }

        /// <summary>
        /// 添加设备
        /// </summary>
        /// <param name="devID"> 设备id</param>
        /// <param name="lng">经度</param>
        /// <param name="lat">纬度</param>
        /// <param name="lblTxt">左键显示的文字</param>
        /// <param name="toolTip">鼠标指向的文字</param>
        public void AddDevice(string devID, string lng, string lat, Data.MapVehicleType nVehicleType, string lblTxt, string toolTip, Data.MapVehicleState nVehicleState)
        {
            // "car" is used as the type folder when the device is not in DictAllDev.
            string vehicleType = "car";
            string vehicleState = nVehicleState.ToString();
            int directionIndex = 0;
            if (DeviceManage.DictAllDev.ContainsKey(devID))
            {
                vehicleType = DeviceManage.DictAllDev[devID].VehicleTypeDB;
                vehicleState = DeviceManage.DictAllDev[devID].DeviceState.ToString();
                directionIndex = int.Parse(DeviceManage.DictAllDev[devID].GPSInfo.Direction);
            }
            string imgFile = GetDeviceImageForMap(vehicleType, vehicleState, directionIndex);
            string[] lnglat = LngLatConvert(lng, lat);
            RunJS("bmap_addDev", new object[] { devID, lnglat[0], lnglat[1], lblTxt, toolTip, imgFile });
        }

        public void DeleteDevice(string sDeviceID)
        {
            RunJS("bmap_removeDev", new object[] { sDeviceID });
        }

        public void Flash(string sDeviceID, Data.MapVehicleType nDeviceType, string sDirection, bool bFlash)
        {
          
        }

        public void MoveDevice(string devID, string lng, string lat, int nDirection, string title, Data.MapVehicleType nVehicleType, Data.MapVehicleState nVehicleState, bool moveMap)
        {
            //百度地图移动标志无方向，要格式化方向数值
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

            string vehicleType = "car";
            if (DeviceManage.DictAllDev.ContainsKey(devID))
            {
                vehicleType = DeviceManage.DictAllDev[devID].VehicleTypeDB;
            }
            // The sector index selects the image file, so the images folder needs carImg0 through
            // carImg7 for each type and state.
            string imgFile = GetDeviceImageForMap(vehicleType, nVehicleState.ToString(), nDirection);
            string[] lnglat = LngLatConvert(lng, lat);
            RunJS("bmap_moveDev", new object[] { devID, lnglat[0], lnglat[1], title, imgFile });
        }

        public void CenterDeviceOnMap(string sVehicleID)
        {
           
        }

        public void ClearTrackLine(string sVehicleID)
        {
            RunJS("bmap_clearTrackline", new object[] { sVehicleID });
        }

        public void RemoveFirstPoint(string sVehicleID)
        {
            
        }

        public void SetPointCountOfTrackLine()
        {
           
        }

        public void RefresMap()
        {
           
        }

        public void VehicleStateModify(string sVehicleID, Data.MapVehicleState stateID)
        {
            
        }

        public bool ClearCarAndTracklineOnMap()
        {
            RunJS("bmap_clearDevs", null);
            return true;
        }

        public void MoveMapTo(string lng, string lat)
        {
           
        }

        public void StartDrawLine(string id)
        {
           
        }

        public void StartDrawLange(string id)
        {
           
        }

        public void StartDrawMarker()
        {
           
        }

        public void SaveLine()
        {
            
        }

        public void SaveLange()
        {
            
        }

        public void ClearLineLange()
        {
          
        }

        public void ShowLine(string id, string lineName, List<GPSInfo> nodes, bool originalGPSData, bool showPointIcon)
        {
            // An empty list draws nothing, which also keeps the last-node lookups below in range.
            if (nodes.Count < 1)
            {
                return;
            }
            int nSkipNodeCount = 1;
            int nSkipIconCount = 1;
            int nLinePointMaxNum = ConfigMng.FunConfig.GMap.LinePointMaxNum;
            int nLineIconPointMaxNum = ConfigMng.FunConfig.GMap.LinePointIconMaxNum;
            // Thins the track so at most about LinePointMaxNum points are drawn. For example, 1000
            // nodes with a maximum of 200 keep every 5th node. A maximum of zero or below keeps
            // every node.
            if (nLinePointMaxNum > 0)
            {
                nSkipNodeCount = nodes.Count / nLinePointMaxNum;//跳过的点数
                if (nSkipNodeCount == 0)
                {
                    nSkipNodeCount = 1;
                    nSkipIconCount = nodes.Count / nLineIconPointMaxNum;
                    if (nSkipIconCount == 0)
                    {
                        nSkipIconCount = 1;
                    }
                }
                else
                {
                    nSkipIconCount = nLinePointMaxNum / nLineIconPointMaxNum;
                    if (nSkipIconCount == 0)
                    {
                        nSkipIconCount = 1;
                    }
                }
            }
            string sPath = "";
            int i = 0;
            if (originalGPSData)
            {
                List<string> lngs = new List<string>();
                List<string> lats = new List<string>();
                List<string> lngsRs = new List<string> ();
                List<string> latsRs = new List<string>();
                int nPointCount = 0;
                int nCount = 0;
                for (i = 0; i < nodes.Count; i += nSkipNodeCount)
                {
                    //百度坐标转换最多20个点
                    nPointCount++;
                    lngs.Add(nodes[i].Lng);
                    lats.Add(nodes[i].Lat);
                    // A batch is flushed at 20 points, the most one conversion request accepts, or
                    // when the next step would pass the end of the list. This means the last
                    // partial batch is still converted.
                    if (nPointCount == 20 || (i + nSkipNodeCount) >= nodes.Count)
                    {
                        nCount++;
                        if (nCount >= 50)//百度地图对IP有限制，每IP每分钟不能超过50次 
                        {
                            // After 50 requests the loop blocks the calling thread for a second,
                            // then starts counting again.
                            System.Threading.Thread.Sleep(1000);
                            nCount = 0;
                        }
                        lngsRs.Clear();
                        latsRs.Clear();
                        // Converted points are appended in request order, so the path keeps the
                        // order of the nodes.
                        LngLatConvert(lngs, lats, ref lngsRs, ref latsRs);
                        for (int j = 0; j < lngsRs.Count; j++)
                        {
                            sPath += lngsRs[j] + ",";
                            sPath += latsRs[j] + ",";
                        }
                        lngs.Clear();
                        lats.Clear();
                        nPointCount = 0;
                    }
                }
                //百度坐标转换不完整，没有添加最后一个点
                if ((nodes.Count - 1) % nSkipNodeCount != 0)
                {
                    lngsRs.Clear();
                    latsRs.Clear();
                    lngs.Add(nodes[nodes.Count - 1].Lng);
                    lats.Add(nodes[nodes.Count - 1].Lat);
                    LngLatConvert(lngs, lats, ref lngsRs, ref latsRs);
                    for (int j = 0; j < lngsRs.Count; j++)
                    {
                        sPath += lngsRs[j] + ",";
                        sPath += latsRs[j] + ",";
                    }
                }
            }
            else
            {
                for (i = 0; i < nodes.Count; i += nSkipNodeCount)
                {
                    sPath += nodes[i].Lng + ",";
                    sPath += nodes[i].Lat + ",";
                }
                //百度坐标转换不完整，没有添加最后一个点
                if (i != nodes.Count - 1)
                {
                    sPath += nodes[nodes.Count - 1].Lng + ",";
                    sPath += nodes[nodes.Count - 1].Lat + ",";
                }
            }
            // Drops the trailing comma, leaving "lng,lat,lng,lat". The path is never empty here
            // because nodes has at least one entry.
            sPath = sPath.Substring(0, sPath.Length - 1);
            RunJS("bmap_showLine", new object[] { id, sPath });
        }

        public void ShowSideLine(string id, string sidelineName, List<GPSInfo> path, bool originalGPSData)
        {
           
        }

        public void RemoveLine(string id)
        {
           
        }

        public void RemoveSideline(string id)
        {
           
        }

        public void SaveMapState()
        {
            RunJS("bmap_saveMapState", null);
        }

        public void SetZoom(int level)
        {
            
        }

        public string GetPositionInfo(string devID, string lng, string lat)
        {
            return "";
        }

        public void AddUserMarker(string id, string lng, string lat, string txt, string iconFile, int sizeX, int sizeY, bool canMove, bool haveIcon)
        {
           
        }

        public void ShowUserMarker(string id, string lng, string lat, string txt, string iconFile, int sizeX, int sizeY, bool haveIcon)
        {
          
        }

        public void ClearUserMarkers()
        {
          
        }

        public void UserMarkerSetTxt(string id, string txt)
        {
          
        }

        public string HostDevID
        {
            get { return ""; }
        }
        #endregion IGpsMap 方法

        #region JS调用方法
          
        /// <summary>
        /// 百度地图信息窗口.
        /// </summary>
        /// <param name="winID"></param>
        /// <param name="str"></param>
        /// <param name="lng"></param>
        /// <param name="lat"></param>
        public void ShowInfoWindow(string winID, string str, string lng, string lat)
        {
            //创建信息窗
            string[] lnglat = LngLatConvert(lng, lat);
            // Device text is HTML-encoded so it shows as literal text in the popup, and its
            // newlines become line breaks.
            string szInfo = "<div style='font-size:13px; line-height:17px;'>" + WebUtility.HtmlEncode(str).Replace("\n", "<br/ >") + "</div>";
            RunJS("bmap_showInfoWin", new object[] { winID, szInfo, lnglat[0], lnglat[1] });
        }

        public void MoveUserMarker(string id, string lng, string lat)
        {
        }

        /// <summary>
        /// Called by the page once the map script is ready. Language strings pushed earlier were
        /// dropped by RunJS, so they are sent again here.
        /// </summary>
        public void BMap_Loaded()
        {
            _mapLoaded = true;
            ChangeMapPageLang();
        }

        public void BMap_DevClick(string devID)
        {
            if (DeviceManage.DictAllDev.ContainsKey(devID))
            {
                Device _dev = DeviceManage.DictAllDev[devID];
                string szInfo = CreateInfoTxt(_dev);
                ShowInfoWindow(devID, szInfo, _dev.GPSInfo.Lng, _dev.GPSInfo.Lat);
            }
        }

        public void BMap_DevMouseover(string devID)
        {
          
        }

        public void BMap_DevMouseout(string devID)
        {
         
        }

        public void BMap_DevRemove(string devID)
        {
           
        }

        #endregion JS调用方法
        #region JS调用辅助
        #region 创建信息弹窗
        /// <summary>
        /// Replaces both title tables with the current language's resources.
        /// </summary>
        void InitGpsInfoTitle()
        {
            _CarInfoColHeadTxt.Clear();
            _GpsInfoColHeadTxt.Clear();
            _CarInfoColHeadTxt = Localizable.LangMng.GetStringResurce("VehicleInfoCtrl");
            _GpsInfoColHeadTxt = Localizable.LangMng.GetStringResurce("GPSInfoItems");
            _txtTitleOffTime = Localizable.LangMng.DictStrTableMsg.ContainsKey("LastOffTime") ? Localizable.LangMng.DictStrTableMsg["LastOffTime"] : "最后离线时间";
        }
        /// <summary>
        /// Builds the popup text from the '|'-separated field keys in VehicleInfoOnMap, one "title:
        /// value" line per known key, in the order configured. Unknown keys are ignored. Titles
        /// fall back to built-in Chinese text when the language tables lack the key.
        /// </summary>
        string CreateInfoTxt(Device _dev)
            {
                if (_dev == null)
                {
                    return string.Empty;
                }
                string szInfo = string.Empty;
                string szDispFields = ConfigMng.FunConfig.VehicleInfoOnMap;
                if (!string.IsNullOrEmpty(szDispFields.Trim()))
                {
                    string[] fields = szDispFields.Split('|');
                    if (fields != null && fields.Length > 0)
                    {
                        string szTitle = string.Empty;
                        for (int i = 0; i < fields.Length; i++)
                        {
                            if (fields[i] == Localizable.LangKey.VehicleInfo.lblDeviceID.ToString())
                            {
                                szTitle = _CarInfoColHeadTxt.ContainsKey(fields[i]) ? _CarInfoColHeadTxt[fields[i]] : "设备ID";
                                szInfo += "\n" + szTitle + ": " + _dev.ID;
                            }
                            else if (fields[i] == Localizable.LangKey.VehicleInfo.lblDeviceName.ToString())
                            {
                                szTitle = _CarInfoColHeadTxt.ContainsKey(fields[i]) ? _CarInfoColHeadTxt[fields[i]] : "设备名";
                                szInfo += "\n" + szTitle + ": " + _dev.Name;
                            }
                            else if (fields[i] == Localizable.LangKey.GpsInfo.Lnglat.ToString())
                            {
                                szTitle = _GpsInfoColHeadTxt.ContainsKey(Localizable.LangKey.GpsInfo.Lng.ToString()) ? _GpsInfoColHeadTxt[Localizable.LangKey.GpsInfo.Lng.ToString()] : "经度";
                                szInfo += "\n" + szTitle + ": " + _dev.GPSInfo.Lng;
                                szTitle = _GpsInfoColHeadTxt.ContainsKey(Localizable.LangKey.GpsInfo.Lat.ToString()) ? _GpsInfoColHeadTxt[Localizable.LangKey.GpsInfo.Lat.ToString()] : "纬度";
                                szInfo += "\n" + szTitle + ": " + _dev.GPSInfo.Lat;
                            }
                            else if (fields[i] == Localizable.LangKey.GpsInfo.Speed.ToString())
                            {
                                szTitle = _GpsInfoColHeadTxt.ContainsKey(fields[i]) ? _GpsInfoColHeadTxt[fields[i]] : "速度";
                                szInfo += "\n" + szTitle + ": " + _dev.GPSInfo.SpeedUser.ToString() + CommonHelper.GetVelUnitDesc(ConfigMng.FunConfig.SpeedUnit);
                            }
                            else if (fields[i] == Localizable.LangKey.GpsInfo.Direction.ToString())
                            {
                                szTitle = _GpsInfoColHeadTxt.ContainsKey(fields[i]) ? _GpsInfoColHeadTxt[fields[i]] : "方向";
                                szInfo += "\n" + szTitle + ": " + _dev.GPSInfo.DirDesc;
                            }
                            else if (fields[i] == Localizable.LangKey.VehicleInfo.lblCompany.ToString())
                            {
                                szTitle = _CarInfoColHeadTxt.ContainsKey(fields[i]) ? _CarInfoColHeadTxt[fields[i]] : "公司";
                                szInfo += "\n" + szTitle + ": " + _dev.DBVehicleInfo.sCompany;
                            }
                            else if (fields[i] == Localizable.LangKey.VehicleInfo.lblVehicleID.ToString())
                            {
                                szTitle = _CarInfoColHeadTxt.ContainsKey(fields[i]) ? _CarInfoColHeadTxt[fields[i]] : "车辆编号";
                                szInfo += "\n" + szTitle + ": " + _dev.DBVehicleInfo.sVehicleID;
                            }
                            else if (fields[i] == Localizable.LangKey.VehicleInfo.lblDriver.ToString())
                            {
                                szTitle = _CarInfoColHeadTxt.ContainsKey(fields[i]) ? _CarInfoColHeadTxt[fields[i]] : "司机";
                                szInfo += "\n" + szTitle + ": " + _dev.DBVehicleInfo.sDriver;
                            }
                            else if (fields[i] == Localizable.LangKey.VehicleInfo.lblPlateNum.ToString())
                            {
                                szTitle = _CarInfoColHeadTxt.ContainsKey(fields[i]) ? _CarInfoColHeadTxt[fields[i]] : "车牌号";
                                szInfo += "\n" + szTitle + ": " + _dev.DBVehicleInfo.PlateNum;
                            }
                            else if (fields[i] == Localizable.LangKey.VehicleInfo.lblPhone.ToString())
                            {
                                szTitle = _CarInfoColHeadTxt.ContainsKey(fields[i]) ? _CarInfoColHeadTxt[fields[i]] : "电话";
                                szInfo += "\n" + szTitle + ": " + _dev.DBVehicleInfo.sTelphone;
                            }
                            else if (fields[i] == Localizable.LangKey.VehicleInfo.lblLine.ToString())
                            {
                                szTitle = _CarInfoColHeadTxt.ContainsKey(fields[i]) ? _CarInfoColHeadTxt[fields[i]] : "线路";
                                szInfo += "\n" + szTitle + ": " + _dev.DBVehicleInfo.LineName;
                            }
                            else if (fields[i] == Localizable.LangKey.VehicleInfo.lblTeam.ToString())
                            {
                                szTitle = _CarInfoColHeadTxt.ContainsKey(fields[i]) ? _CarInfoColHeadTxt[fields[i]] : "车队";
                                szInfo += "\n" + szTitle + ": " + _dev.DBVehicleInfo.sTeam;
                            }
                            else if (fields[i] == Localizable.LangKey.VehicleInfo.lblNet.ToString())
                            {
                                szTitle = _CarInfoColHeadTxt.ContainsKey(fields[i]) ? _CarInfoColHeadTxt[fields[i]] : "网络";
                                szInfo += "\n" + szTitle + ": " + _dev.DBVehicleInfo.sNet;
                            }
                            else if (fields[i] == Localizable.LangKey.VehicleInfo.lblSex.ToString())
                            {
                                szTitle = _CarInfoColHeadTxt.ContainsKey(fields[i]) ? _CarInfoColHeadTxt[fields[i]] : "性别";
                                szInfo += "\n" + szTitle + ": " + _dev.DBVehicleInfo.sSex;
                            }
                            else if (fields[i] == Localizable.LangKey.VehicleInfo.lblStaffNum.ToString())
                            {
                                szTitle = _CarInfoColHeadTxt.ContainsKey(fields[i]) ? _CarInfoColHeadTxt[fields[i]] : "工号";
                                szInfo += "\n" + szTitle + ": " + _dev.DBVehicleInfo.sStaffNum;
                            }
                            else if (fields[i] == Localizable.LangKey.VehicleInfo.lblVehicleType.ToString())
                            {
                                szTitle = _CarInfoColHeadTxt.ContainsKey(fields[i]) ? _CarInfoColHeadTxt[fields[i]] : "车辆类型";
                                szInfo += "\n" + szTitle + ": " + _dev.DBVehicleInfo.sVehicleType;
                            }
                            else if (fields[i] == "lastOfflineTime")
                            {
                                szTitle = _txtTitleOffTime;
                                szInfo += "\n" + szTitle + ": " + (_dev.OfflineInfo.szOffLineTime == null ? "" : _dev.OfflineInfo.szOffLineTime);
                            }
                            else if (fields[i] == "position")
                            {
                                szInfo += (_dev.Position == null ? "" : "\n" + _dev.Position);
                            }
                        }
                    }
                }
                // Alarm lines are appended even when no fields are configured.
                List<AlarmInfo> aiLog = _dev.GetAlarmLog(2);
                string szAlarmInfo = "";
                for (int j = 0; j < aiLog.Count; j++)
                {
                    szAlarmInfo += "\n" + aiLog[j].sAlarmTime + " " + CommonHelper.GetAlarmDesc(aiLog[j].eAlarmType);
                }
                szInfo += szAlarmInfo;
                // Every line is written with a leading newline, so the first one is stripped.
                if (szInfo.StartsWith("\n"))
                {
                    return szInfo.Substring(1, szInfo.Length - 1);
                }
                return szInfo;
            }

        #endregion 创建信息弹窗
        #region 调用脚本

        bool _mapLoaded;
        object objRet;
        private delegate object DRunJavaScript(string sFunctionName, object[] inputParams);
        /// <summary>
        /// Every call into the page goes through here. Calls from a non-UI thread are posted to the
        /// UI thread with BeginInvoke and return without waiting for the script result. Calls made
        /// before the page reports BMap_Loaded are dropped and return null. Script errors are shown
        /// to the user rather than thrown.
        /// </summary>
        object RunJS(string sFunctionName, object[] inputParams)
        {
            if (this.InvokeRequired)
            {
                DRunJavaScript dMap = new DRunJavaScript(RunJS);
                this.BeginInvoke(dMap, new object[] { sFunctionName, inputParams });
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
                    // A null parameter list runs the function with no arguments, while an empty
                    // array runs nothing.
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
                catch (Exception ex)
                {
                    MsgBox.Exp(ex, true);
                }
            }
            return objRet;
        } 
        #endregion 调用脚本
        #endregion JS调用辅助

        #region 初始化地图
        /// <summary>
        /// Language tables are set up before navigation so the titles are ready when the page calls
        /// back.
        /// </summary>
        private void UCBaiduMap_Load(object sender, EventArgs e)
        {
            Lang_Changing(null, null);
            this.wb.Url = new Uri(Application.StartupPath + "/Resources/bdmap/bdmap.html");
        }
        #endregion 初始化地图

        /// <summary>
        /// 切换页面语言
        /// </summary>
        void ChangeMapPageLang()
        {
            // The page expects the four menu captions as one '|'-joined string. Each key must
            // exist in DictStrForLang or the indexer throws.
            RunJS("bmap_changeLang", new object[] { string.Format("{0}|{1}|{2}|{3}", DictStrForLang["menuiZoomIn"], DictStrForLang["menuiZoomOut"], DictStrForLang["menuiRemove"], DictStrForLang["menuiClear"]) });
        }
        /// <summary>
        /// Reloads the popup titles and pushes menu captions to the page. Before the page has
        /// loaded, the push is dropped and repeated from BMap_Loaded.
        /// </summary>
        protected override void Lang_Changing(object sender, EventArgs arg)
        {
            Name = "UCBaiduMap";
            base.Lang_Changing(sender, arg);

            InitGpsInfoTitle();

            ChangeMapPageLang();
        }

        /// <summary>
        /// 使用GPS坐标参数(WGS84)，返回百度坐标x,y
        /// </summary>
        /// <param name="lng"></param>
        /// <param name="lat"></param>
        /// <returns></returns>
        private string[] LngLatConvert(string lng, string lat)
        {
            string[] lnglat = new string[] { lng, lat };
            string szUrl = string.Format("http://api.map.baidu.com/ag/coord/convert?from=0&to=4&x={0}&y={1}", lng, lat);
            HttpWebRequest httpReq = (HttpWebRequest)WebRequest.Create(szUrl);
            HttpWebResponse httpResp = (HttpWebResponse)httpReq.GetResponse();
            using (StreamReader sr = new StreamReader(httpResp.GetResponseStream()))
            {
                string szRsp = sr.ReadToEnd();
                // Strips the first and last character of the reply before splitting on commas.
                szRsp = szRsp.Substring(1, szRsp.Length - 2);
                string[] strs = szRsp.Split(',');
                if (strs.Length >= 3 && strs[1] != "0")
                {
                    for (int i = 1; i < strs.Length; i++)
                    {
                        string x = strs[i];
                        // Each field has five leading and one trailing character removed before
                        // Base64 decoding. Entry 0 is taken from field 1 and entry 1 from field 2.
                        x = x.Substring(5, x.Length - 6);
                        lnglat[i - 1] = DecodeBase64(Encoding.UTF8, x);
                    }
                }
            }
            return lnglat;
        }

        /// <summary>
        /// 使用GPS坐标参数(WGS84)，返回百度坐标x,y
        /// </summary>
        /// <param name="lngs"></param>
        /// <param name="lats"></param>
        /// <returns></returns>
        private bool LngLatConvert(List<string> lngs, List<string> lats, ref List<string> lngsRs, ref List<string> latsRs)
        {
            if (lngs.Count > 20 || lngs.Count != lats.Count)
            {
                lngsRs = lngs;
                latsRs = lats;
                return false;
            }
            string slngs = "";
            string slats = "";
            for (int i = 0; i < lngs.Count; i++)
            {
                slngs += "," + lngs[i];
                slats += "," + lats[i];
            }
            // Removes the leading comma added by the loop, giving "x1,x2,...".
            slngs = slngs.Substring(1);
            slats = slats.Substring(1);
            string szUrl = string.Format("http://api.map.baidu.com/ag/coord/convert?from=2&to=4&x={0}&y={1}&mode=1", slngs, slats);
            HttpWebRequest httpReq = (HttpWebRequest)WebRequest.Create(szUrl);
            HttpWebResponse httpResp = (HttpWebResponse)httpReq.GetResponse();
            int retry = 0;
            using (StreamReader sr = new StreamReader(httpResp.GetResponseStream()))
            {
                retry++;
                string szRsp = sr.ReadToEnd();
                // Strips two leading and one trailing character. Results then come in groups of
                // three fields: x at i and y at i+1. The y field has one more trailing character
                // removed than the x field.
                szRsp = szRsp.Substring(2, szRsp.Length - 3);
                string[] strs = szRsp.Split(',');
                for (int i = 1; i < strs.Length; i += 3)
                {
                    string x = strs[i];
                    x = x.Substring(5, x.Length - 6);
                    lngsRs.Add(DecodeBase64(Encoding.UTF8, x));
                    x = strs[i + 1];
                    x = x.Substring(5, x.Length - 7);
                    latsRs.Add(DecodeBase64(Encoding.UTF8, x));
                }
            }
            return true;
        }


        /// <summary>
        /// Base64解码
        /// </summary>
        /// <param name="encode"></param>
        /// <param name="result"></param>
        /// <returns></returns>
        string DecodeBase64(Encoding encode, string result)
        {
            string decode = "";
            byte[] bytes = Convert.FromBase64String(result);
            try
            {
                // When the bytes do not decode as text, the Base64 input is returned as is.
                decode = encode.GetString(bytes);
            }
            catch
            {
                decode = result;
            }
            return decode;
        }

        /// <summary>
        /// 根据模板中车辆类型名称获取机车图片.
        /// 车辆类型名称:例如car、boat,不带箭头:默认箭头右
        /// </summary>
        /// <param name="vehicleType"></param>
        /// <returns></returns>
        string GetDeviceImageForMap(string vehicleType, string vehicleState, int directionIndex)
        {

            string fileName = string.Format("{0}\\Resources\\bdmap\\images\\{1}\\{2}\\carImg{3}.gif", Application.StartupPath, vehicleType, vehicleState, directionIndex);
            if (string.IsNullOrEmpty(vehicleType) || !File.Exists(fileName))
            {
                fileName = "images/defaultCar.png";
            }
            return fileName;
        }

    }
}
