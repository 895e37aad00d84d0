using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EMap;
using AppConfig;

namespace Common
{
    public partial class UCEMap : Common.View.VMS_Ctrl
    {
        /// <summary>
        /// Both are in seconds and get multiplied by 1000 in the timer tick. The single value
        /// applies when exactly one device is tracked; the other applies to two or more. LoadMap
        /// replaces both with the configured values for the chosen map. Each must be at least 1,
        /// because an interval of 0 ms makes the Timer.Interval setter throw.
        /// </summary>
        private int intervalSingle = 1;
        private int intervalMultity = 3;

        /// <summary>
        /// This is the start view for a map switched from the combo box. LoadMap overwrites it with
        /// its own arguments, so a later switch reopens at the last requested view, not at the view
        /// the user has scrolled to.
        /// </summary>
        private double lngInit = 113;
        private double latInit = 22;
        private int zoomInit = 11;

        /// <summary>
        /// Stays empty until InitGpsInfoTitle runs, which UCEMap_Load triggers through
        /// Lang_Changing.
        /// </summary>
        private string _txtTitleOffTime = string.Empty;

        /// <summary>
        /// InitGpsInfoTitle replaces both dictionaries. When a key is missing, the info text falls
        /// back to its built-in Chinese caption.
        /// </summary>
        private Dictionary<string, string> _CarInfoColHeadTxt = new Dictionary<string, string>();
        private Dictionary<string, string> _GpsInfoColHeadTxt = new Dictionary<string, string>();

        /// <summary>
        /// Path of the last screenshot saved in this session. The browse item does nothing while
        /// this is empty.
        /// </summary>
        private string captureFileName = "";

        public UCEMap()
        {
            InitializeComponent();

            // Every collection must exist before any public method runs. None of them is
            // null-checked later.
            devsOnMap = new List<string>();
            normalMarkersOnMap = new List<string>();
            linesOnMap = new Dictionary<string, List<GPSInfo>>();
            sidelinesOnMap = new Dictionary<string, List<GPSInfo>>();
            dictStr = new Dictionary<string, string>();

            // The correction data is read from a fixed path under the startup folder each time an
            // instance is created.
            GMapPosRedress.RedressCore.Init(Application.StartupPath + @"\Resources\map\gmap\CommonData.gft");

            // Map types that are disabled in the configuration are taken out of the combo box so
            // the user cannot pick them. LoadMap applies the same check for calls made from code.
            if (!AppConfig.ConfigMng.FunConfig.MapType.Baidu)
            {
                cbMapType.Items.Remove(cbiBDMap);
            }
            if (!AppConfig.ConfigMng.FunConfig.MapType.Google)
            {
                cbMapType.Items.Remove(cbiGMap);
            }
            if (!AppConfig.ConfigMng.FunConfig.MapType.TeltaTro)
            {
                cbMapType.Items.Remove(cbiTeltaTro);
            }
        }

        private void InitGpsInfoTitle()
        {
            //初始化标题
            _CarInfoColHeadTxt.Clear();
            // Called on every language change, so the captions follow the current language.
            _GpsInfoColHeadTxt.Clear();
            _CarInfoColHeadTxt = Common.Localizable.LangMng.GetStringResurce("VehicleInfoCtrl");
            _GpsInfoColHeadTxt = Common.Localizable.LangMng.GetStringResurce("GPSInfoItems");
            _txtTitleOffTime = Localizable.LangMng.DictStrTableMsg.ContainsKey("LastOffTime") ? Localizable.LangMng.DictStrTableMsg["LastOffTime"] : "最后离线时间";
        }

        /// <summary>
        /// Builds plain text for the device info window, one "caption: value" line per key in the
        /// '|'-separated VehicleInfoOnMap setting, in the order the setting lists them. Unknown
        /// keys are skipped, and a repeated key gives a repeated line. Alarm lines are always
        /// appended. Example: the setting "lblDeviceID|lblPlateNum" gives "设备ID: 123\n车牌号: ABC"
        /// when no alarms exist. Returns "" for a null device.
        /// </summary>
        private string CreateInfoTxt(Device _dev)
        {
            if (_dev == null) return string.Empty;
            string str = string.Empty;
            //显示的信息
            if (string.IsNullOrEmpty(SysConfig.ConfigMng.FunConfig.VehicleInfoOnMap.Trim()) == false)
            {
                // A blank setting skips every field, and the result then holds only alarm lines.
                string[] infos = SysConfig.ConfigMng.FunConfig.VehicleInfoOnMap.Split('|');
                if (infos != null && infos.Length > 0)
                {
                    string strTitleTemp = string.Empty;
                    for (int i = 0; i < infos.Length; i++)
                    {
                        if (infos[i] == Localizable.LangKey.VehicleInfo.lblDeviceID.ToString())
                        {
                            strTitleTemp = _CarInfoColHeadTxt.ContainsKey(infos[i]) ? _CarInfoColHeadTxt[infos[i]] : "设备ID";
                            str += ("\n" + strTitleTemp + ": " + _dev.ID);
                        }
                        else if (infos[i] == Localizable.LangKey.VehicleInfo.lblDeviceName.ToString())
                        {
                            strTitleTemp = _CarInfoColHeadTxt.ContainsKey(infos[i]) ? _CarInfoColHeadTxt[infos[i]] : "设备名";
                            str += ("\n" + strTitleTemp + ": " + _dev.Name);
                        }
                        else if (infos[i] == Localizable.LangKey.GpsInfo.Lnglat.ToString())
                        {
                            // The Lnglat key gives two lines, captioned with the Lng and Lat
                            // headers rather than a Lnglat header.
                            strTitleTemp = _GpsInfoColHeadTxt.ContainsKey(Localizable.LangKey.GpsInfo.Lng.ToString()) ? _GpsInfoColHeadTxt[Localizable.LangKey.GpsInfo.Lng.ToString()] : "经度";
                            str += ("\n" + strTitleTemp + ": " + _dev.GPSInfo.Lng);
                            strTitleTemp = _GpsInfoColHeadTxt.ContainsKey(Localizable.LangKey.GpsInfo.Lat.ToString()) ? _GpsInfoColHeadTxt[Localizable.LangKey.GpsInfo.Lat.ToString()] : "纬度";
                            str += ("\n" + strTitleTemp + ": " + _dev.GPSInfo.Lat);
                        }
                        else if (infos[i] == Localizable.LangKey.GpsInfo.Speed.ToString())
                        {
                            strTitleTemp = _GpsInfoColHeadTxt.ContainsKey(infos[i]) ? _GpsInfoColHeadTxt[infos[i]] : "速度";
                            str += ("\n" + strTitleTemp + ": " + _dev.GPSInfo.SpeedUser + Common.CommonHelper.GetVelUnitDesc(SysConfig.ConfigMng.FunConfig.SpeedUnit));
                        }
                        else if (infos[i] == Localizable.LangKey.GpsInfo.Direction.ToString())
                        {
                            strTitleTemp = _GpsInfoColHeadTxt.ContainsKey(infos[i]) ? _GpsInfoColHeadTxt[infos[i]] : "方向";
                            str += ("\n" + strTitleTemp + ": " + _dev.GPSInfo.DirDesc);
                        }
                        else if (infos[i] == Localizable.LangKey.VehicleInfo.lblCompany.ToString())
                        {
                            strTitleTemp = _CarInfoColHeadTxt.ContainsKey(infos[i]) ? _CarInfoColHeadTxt[infos[i]] : "公司";
                            str += ("\n" + strTitleTemp + ": " + _dev.DBVehicleInfo.sCompany);
                        }
                        else if (infos[i] == Localizable.LangKey.VehicleInfo.lblVehicleID.ToString())
                        {
                            strTitleTemp = _CarInfoColHeadTxt.ContainsKey(infos[i]) ? _CarInfoColHeadTxt[infos[i]] : "车辆编号";
                            str += ("\n" + strTitleTemp + ": " + _dev.DBVehicleInfo.sVehicleID);
                        }
                        else if (infos[i] == Localizable.LangKey.VehicleInfo.lblDriver.ToString())
                        {
                            strTitleTemp = _CarInfoColHeadTxt.ContainsKey(infos[i]) ? _CarInfoColHeadTxt[infos[i]] : "司机";
                            str += ("\n" + strTitleTemp + ": " + _dev.DBVehicleInfo.sDriver);
                        }
                        else if (infos[i] == Localizable.LangKey.VehicleInfo.lblPlateNum.ToString())
                        {
                            strTitleTemp = _CarInfoColHeadTxt.ContainsKey(infos[i]) ? _CarInfoColHeadTxt[infos[i]] : "车牌号";
                            str += ("\n" + strTitleTemp + ": " + _dev.DBVehicleInfo.PlateNum);
                        }
                        else if (infos[i] == Localizable.LangKey.VehicleInfo.lblPhone.ToString())
                        {
                            strTitleTemp = _CarInfoColHeadTxt.ContainsKey(infos[i]) ? _CarInfoColHeadTxt[infos[i]] : "电话";
                            str += ("\n" + strTitleTemp + ": " + _dev.DBVehicleInfo.sTelphone);
                        }
                        else if (infos[i] == Localizable.LangKey.VehicleInfo.lblLine.ToString())
                        {
                            strTitleTemp = _CarInfoColHeadTxt.ContainsKey(infos[i]) ? _CarInfoColHeadTxt[infos[i]] : "线路";
                            str += ("\n" + strTitleTemp + ": " + _dev.DBVehicleInfo.LineName);
                        }
                        else if (infos[i] == Localizable.LangKey.VehicleInfo.lblTeam.ToString())
                        {
                            strTitleTemp = _CarInfoColHeadTxt.ContainsKey(infos[i]) ? _CarInfoColHeadTxt[infos[i]] : "车队";
                            str += ("\n" + strTitleTemp + ": " + _dev.DBVehicleInfo.sTeam);
                        }
                        else if (infos[i] == Localizable.LangKey.VehicleInfo.lblNet.ToString())
                        {
                            strTitleTemp = _CarInfoColHeadTxt.ContainsKey(infos[i]) ? _CarInfoColHeadTxt[infos[i]] : "网络";
                            str += ("\n" + strTitleTemp + ": " + _dev.DBVehicleInfo.sNet);
                        }
                        else if (infos[i] == Localizable.LangKey.VehicleInfo.lblSex.ToString())
                        {
                            strTitleTemp = _CarInfoColHeadTxt.ContainsKey(infos[i]) ? _CarInfoColHeadTxt[infos[i]] : "性别";
                            str += ("\n" + strTitleTemp + ": " + _dev.DBVehicleInfo.sSex);
                        }
                        else if (infos[i] == Localizable.LangKey.VehicleInfo.lblStaffNum.ToString())
                        {
                            strTitleTemp = _CarInfoColHeadTxt.ContainsKey(infos[i]) ? _CarInfoColHeadTxt[infos[i]] : "工号";
                            str += ("\n" + strTitleTemp + ": " + _dev.DBVehicleInfo.sStaffNum);
                        }
                        else if (infos[i] == Localizable.LangKey.VehicleInfo.lblVehicleType.ToString())
                        {
                            strTitleTemp = _CarInfoColHeadTxt.ContainsKey(infos[i]) ? _CarInfoColHeadTxt[infos[i]] : "车辆类型";
                            str += ("\n" + strTitleTemp + ": " + _dev.DBVehicleInfo.sVehicleType);
                        }
                        else if (infos[i] == "lastOfflineTime")
                        {
                            // lastOfflineTime and position are literal keys that are not part of
                            // the LangKey enums. A null offline time keeps the caption with an
                            // empty value.
                            strTitleTemp = _txtTitleOffTime;
                            str += ("\n" + strTitleTemp + ": " + (_dev.OfflineInfo.szOffLineTime == null ? "" : _dev.OfflineInfo.szOffLineTime));
                        }
                        else if (infos[i] == "position")
                        {
                            // The position is added as a bare line with no caption.
                            str += (_dev.Position == null ? "" : ("\n"+_dev.Position));
                        }
                    }
                }
            }

            //报警
            System.Collections.Generic.List<Common.AlarmInfo> list = _dev.GetAlarmLog(2);
            // One line per entry that GetAlarmLog(2) returns, formatted as time, a space, then the
            // alarm description.
            string strAlarm = "";
            for (int i = 0; i < list.Count; i++)
            {
                strAlarm += ("\n" + list[i].sAlarmTime + " " + CommonHelper.GetAlarmDesc(list[i].eAlarmType));
            }

            str += strAlarm;
            // Every line is built with a leading "\n", so only the first one is stripped. An empty
            // result stays empty.
            if (str.StartsWith("\n"))
            {
                return str.Substring(1, str.Length - 1);
            }
            else
            {
                return str;
            }
        }
        /// <summary>
        /// Maps a heading in degrees to one of eight 45° sectors centred on 0, 45, … 315. The index
        /// counts anticlockwise from north: 0 is north, 7 covers 22–67, 6 covers 67–112, and 1
        /// covers 292–337. Examples: 90 gives 6 and 350 gives 0. Any value of 337 or more, or below
        /// 22 (negatives and values over 360 included), gives 0. The result picks
        /// carImg{index}.gif, so every image folder needs files 0 to 7 numbered this way.
        /// </summary>
        private int ParseDirectionIndex(double nDirection)
        {
            if ((nDirection >= 337) || (nDirection < 22))
            {
                nDirection = 0;
                return (int)nDirection;
            }

            if ((nDirection >= 22) && (nDirection < 67))
            {
                nDirection = 7;
                return (int)nDirection;
            }

            if ((nDirection >= 67) && (nDirection < 112))
            {
                nDirection = 6;
                return (int)nDirection;
            }

            if ((nDirection >= 112) && (nDirection < 157))
            {
                nDirection = 5;
                return (int)nDirection;
            }

            if ((nDirection >= 157) && (nDirection < 202))
            {
                nDirection = 4;
                return (int)nDirection;
            }

            if ((nDirection >= 202) && (nDirection < 247))
            {
                nDirection = 3;
                return (int)nDirection;
            }

            if ((nDirection >= 247) && (nDirection < 292))
            {
                nDirection = 2;
                return (int)nDirection;
            }

            if ((nDirection >= 292) && (nDirection < 337))
            {
                nDirection = 1;
                return (int)nDirection;
            }
            return (int)nDirection;
        }

        /// <summary>
        /// Turns a System.Drawing colour name into "#RRGGBB" and drops alpha. Example: "Red" gives
        /// "#FF0000". Color.FromName does not throw on an unknown name; it returns a colour with
        /// all components 0, so an unknown name also comes out as "#000000".
        /// </summary>
        private string ColorHTMLFromName(string colorName)
        {
            string sColorHTML;
            try
            {
                System.Drawing.Color color = System.Drawing.Color.FromName(colorName);
                sColorHTML = string.Format("#{0}{1}{2}", color.R.ToString("X2"), color.G.ToString("X2"), color.B.ToString("X2"));
            }
            catch
            {
                System.Drawing.Color color = System.Drawing.Color.FromName("black");
                sColorHTML = string.Format("#{0}{1}{2}", color.R.ToString("X2"), color.G.ToString("X2"), color.B.ToString("X2"));
            }

            return sColorHTML;
        }

        /// <summary>
        /// For TeltaTro this returns a bare bitmap name chosen by state. For the web maps it returns
        /// a full path of the form Resources\map\images\{VehicleTypeDB}\{state}\carImg{0-7}.gif.
        /// Example: type "bus", state online_normal, heading 90 gives
        /// …\bus\online_normal\carImg6.gif. The direction string must parse as a number.
        /// </summary>
        private string CreateImageFile(Device dev)
        {
            if (mapType == EMap.MapType.TeltaTro)    
            {
                if (dev.DeviceState == Common.DeviceState.offline)
                {
                    return "CAR1-32.BMP";
                }
                else if (dev.DeviceState == Common.DeviceState.online_normal || dev.DeviceState == Common.DeviceState.state_speedNormal)
                {
                    return "Normal.BMP";
                }
                else
                {
                    return "AlarmCar.BMP";
                }
            }
            else
            {
                string strCarTypeDB = "car";
                string sRuntimeCarType = "online_normal";   //其他类型按online_normal处理
                // Type and state are read from the DictAllDev entry, not from the dev argument.
                // IDs absent from DictAllDev, such as virtual devices, fall back to the "car"
                // folder and "online_normal".
                if (Common.DeviceManage.DictAllDev.ContainsKey(dev.ID))
                {
                    strCarTypeDB = Common.DeviceManage.DictAllDev[dev.ID].VehicleTypeDB;       //从数据库得到的
                    // Matching uses Contains on the enum name, so any state whose name includes
                    // online_lowspeed or online_speedout shares that folder.
                    if (Common.DeviceManage.DictAllDev[dev.ID].DeviceState.ToString().Contains(Common.DeviceState.online_lowspeed.ToString()))
                    {
                        sRuntimeCarType = Common.DeviceState.online_lowspeed.ToString();
                    }
                    else if (Common.DeviceManage.DictAllDev[dev.ID].DeviceState.ToString().Contains(Common.DeviceState.online_speedout.ToString()))
                    {
                        sRuntimeCarType = Common.DeviceState.online_speedout.ToString();
                    }
                    else
                    {
                        sRuntimeCarType = Common.DeviceManage.DictAllDev[dev.ID].DeviceState.ToString();    //根据状态动态显示图片
                    }
                }
                int index = ParseDirectionIndex(double.Parse(dev.GPSInfo.Direction));
                string imageFileName = Application.StartupPath + string.Format(@"\Resources\map\images\{0}\{1}\carImg{2}.gif", strCarTypeDB, sRuntimeCarType, index);
                return imageFileName;
            }

        }
        /// <summary>
        /// Builds the marker label from the '|'-separated MapDevTitleItems setting, joining values
        /// with " | ". Example: "lblDeviceID|lblPlateNum" gives "123 | ABC". A blank setting gives
        /// "". A null offline time or position adds nothing, and no separator either.
        /// </summary>
        private string CreateText(Device dev)
        {
            #region 车辆名称标注

            if (dev == null) return string.Empty;
            string strLabel = string.Empty;

            if (string.IsNullOrEmpty(SysConfig.ConfigMng.FunConfig.MapDevTitleItems.Trim()) == false)
            {
                string[] infos = SysConfig.ConfigMng.FunConfig.MapDevTitleItems.Split('|');
                if (infos != null && infos.Length > 0)
                {
                    string strTitleTemp = string.Empty;
                    for (int i = 0; i < infos.Length; i++)
                    {
                        if (infos[i] == Localizable.LangKey.VehicleInfo.lblDeviceID.ToString())
                        {
                            strLabel += dev.ID + " | ";
                        }
                        else if (infos[i] == Localizable.LangKey.VehicleInfo.lblDeviceName.ToString())
                        {
                            //显示名称
                            strLabel += dev.Name + " | ";
                        }
                        else if (infos[i] == Localizable.LangKey.GpsInfo.Lnglat.ToString())
                        {
                            //显示经度
                            strLabel += dev.GPSInfo.Lng + ", ";
                            //显示纬度
                            strLabel += dev.GPSInfo.Lat + " | ";
                        }
                        else if (infos[i] == Localizable.LangKey.GpsInfo.Speed.ToString())
                        {
                            //显示速度
                            strLabel += (dev.GPSInfo.SpeedUser + Common.CommonHelper.GetVelUnitDesc(SysConfig.ConfigMng.FunConfig.SpeedUnit) + " | ");
                        }
                        else if (infos[i] == Localizable.LangKey.GpsInfo.Direction.ToString())
                        {
                            //显示方向
                            strLabel += dev.GPSInfo.DirDesc + " | ";
                        }
                        else if (infos[i] == Localizable.LangKey.VehicleInfo.lblCompany.ToString())
                        {
                            strLabel += dev.DBVehicleInfo.sCompany + " | ";
                        }
                        else if (infos[i] == Localizable.LangKey.VehicleInfo.lblVehicleID.ToString())
                        {
                            strLabel += dev.DBVehicleInfo.sVehicleID + " | ";
                        }
                        else if (infos[i] == Localizable.LangKey.VehicleInfo.lblDriver.ToString())
                        {
                            strLabel += dev.DBVehicleInfo.sDriver + " | ";
                        }
                        else if (infos[i] == Localizable.LangKey.VehicleInfo.lblPlateNum.ToString())
                        {
                            strLabel += dev.DBVehicleInfo.PlateNum + " | ";
                        }
                        else if (infos[i] == Localizable.LangKey.VehicleInfo.lblPhone.ToString())
                        {
                            strLabel += dev.DBVehicleInfo.sTelphone + " | ";
                        }
                        else if (infos[i] == Localizable.LangKey.VehicleInfo.lblLine.ToString())
                        {
                            strLabel += dev.DBVehicleInfo.LineName + " | ";
                        }
                        else if (infos[i] == Localizable.LangKey.VehicleInfo.lblTeam.ToString())
                        {
                            strLabel += dev.DBVehicleInfo.sTeam + " | ";
                        }
                        else if (infos[i] == Localizable.LangKey.VehicleInfo.lblNet.ToString())
                        {
                            strLabel += dev.DBVehicleInfo.sNet + " | ";
                        }
                        else if (infos[i] == Localizable.LangKey.VehicleInfo.lblSex.ToString())
                        {
                            strLabel += dev.DBVehicleInfo.sSex + " | ";
                        }
                        else if (infos[i] == Localizable.LangKey.VehicleInfo.lblStaffNum.ToString())
                        {
                            strLabel += dev.DBVehicleInfo.sStaffNum + " | ";
                        }
                        else if (infos[i] == Localizable.LangKey.VehicleInfo.lblVehicleType.ToString())
                        {
                            strLabel += dev.DBVehicleInfo.sVehicleType + " | ";
                        }
                        else if (infos[i] == "lastOfflineTime")
                        {
                            strLabel += (dev.OfflineInfo.szOffLineTime == null ? "" : (dev.OfflineInfo.szOffLineTime + " | "));
                        }
                        else if (infos[i] == "position")
                        {
                            strLabel += (dev.Position == null ? "" : (dev.Position + " | "));
                        }
                    }
                }
                else
                {
                    strLabel = dev.ID;
                }

                // Drops the trailing " | " left by the last item. On an empty label LastIndexOf
                // returns -1 and Length - 3 is -3, so nothing is cut.
                if ((strLabel.LastIndexOf(" | ") == (strLabel.Length - 3)))
                {
                    strLabel = strLabel.Substring(0, (strLabel.Length - 3));
                }
            }
            return strLabel;
            #endregion
        }
        private string CreateToolTip(Device dev)
        {
            return dev.Name;
        }

        /// <summary>
        /// Converts with Convert.ToString (null becomes "") and HTML-encodes the result. Every
        /// value placed into info-window markup goes through this so the text appears literally.
        /// </summary>
        private static string HtmlText(object value)
        {
            return System.Net.WebUtility.HtmlEncode(Convert.ToString(value));
        }

        /// <summary>
        /// HTML variant for the web maps, with &lt;br/ &gt; between lines and full-width colons.
        /// Captions and values are encoded separately.
        /// </summary>
        private string CreateLineNodeGPSHTMLTxt(GPSInfo gps)
        {
            string cnTxtLon = Localizable.LangMng.DictStrTableMsg.ContainsKey("Lng") ? Localizable.LangMng.DictStrTableMsg["Lng"] : "经度";
            string cnTxtLat = Localizable.LangMng.DictStrTableMsg.ContainsKey("Lat") ? Localizable.LangMng.DictStrTableMsg["Lat"] : "纬度";
            string cnTxtSpeed = Localizable.LangMng.DictStrTableMsg.ContainsKey("Speed") ? Localizable.LangMng.DictStrTableMsg["Speed"] : "速度";
            string cnTime = Localizable.LangMng.DictStrTableMsg.ContainsKey("Time") ? Localizable.LangMng.DictStrTableMsg["Time"] : "时间";
            string cnConstellationCount = Localizable.LangMng.DictStrTableMsg.ContainsKey("SatelliteNum") ? Localizable.LangMng.DictStrTableMsg["SatelliteNum"] : "卫星数";
            return string.Format("{0}：{1}", HtmlText(cnTime), HtmlText(gps.Time))
                + string.Format("<br/ >{0}：{1}", HtmlText(cnTxtLon), HtmlText(gps.Lng))
                + string.Format("<br/ >{0}：{1}", HtmlText(cnTxtLat), HtmlText(gps.Lat))
                + string.Format("<br/ >{0}：{1} {2}", HtmlText(cnTxtSpeed), HtmlText(gps.SpeedUser), HtmlText(Common.CommonHelper.GetVelUnitDesc(SysConfig.ConfigMng.FunConfig.SpeedUnit)))
                + string.Format("<br/>{0}：{1}", HtmlText(cnConstellationCount), HtmlText(gps.SatelliteNum));
        }

        /// <summary>
        /// Plain-text variant for TeltaTro, with the same fields separated by "\n".
        /// </summary>
        private string CreateLineNodeGPSTxt(GPSInfo gps)
        {
            string cnTxtLon = Localizable.LangMng.DictStrTableMsg.ContainsKey("Lng") ? Localizable.LangMng.DictStrTableMsg["Lng"] : "经度";
            string cnTxtLat = Localizable.LangMng.DictStrTableMsg.ContainsKey("Lat") ? Localizable.LangMng.DictStrTableMsg["Lat"] : "纬度";
            string cnTxtSpeed = Localizable.LangMng.DictStrTableMsg.ContainsKey("Speed") ? Localizable.LangMng.DictStrTableMsg["Speed"] : "速度";
            string cnTime = Localizable.LangMng.DictStrTableMsg.ContainsKey("Time") ? Localizable.LangMng.DictStrTableMsg["Time"] : "时间";
            string cnConstellationCount = Localizable.LangMng.DictStrTableMsg.ContainsKey("SatelliteNum") ? Localizable.LangMng.DictStrTableMsg["SatelliteNum"] : "卫星数";
            return string.Format("{0}：{1}", cnTime, gps.Time)
                + string.Format("\n{0}：{1}", cnTxtLon, gps.Lng)
                + string.Format("\n{0}：{1}", cnTxtLat, gps.Lat)
                + string.Format("\n{0}：{1} {2}", cnTxtSpeed, gps.SpeedUser, Common.CommonHelper.GetVelUnitDesc(SysConfig.ConfigMng.FunConfig.SpeedUnit))
                + string.Format("\n{0}：{1}", cnConstellationCount, gps.SatelliteNum);
        }

        /// <summary>
        /// Marker size in pixels comes from the Google or Baidu settings. TeltaTro and any other
        /// type get 48.
        /// </summary>
        private int CreateCarX()
        {
            if (mapType == EMap.MapType.Google)
            {
                return SysConfig.ConfigMng.FunConfig.GMap.DevSizeX;
            }
            else if (mapType == EMap.MapType.BaiDu)
            {
                return SysConfig.ConfigMng.FunConfig.BDMap.DevSizeX;
            }
            return 48;
        }
        private int CreateCarY()
        {
            if (mapType == EMap.MapType.Google)
            {
                return SysConfig.ConfigMng.FunConfig.GMap.DevSizeY;
            }
            else if (mapType == EMap.MapType.BaiDu)
            {
                return SysConfig.ConfigMng.FunConfig.BDMap.DevSizeY;
            }
            return 48;
        }
        /// <summary>
        /// For TeltaTro the configured string is passed through unconverted. "blue" is returned only
        /// for a map type not listed here.
        /// </summary>
        private string CreateCarTextColor()
        {
            if (mapType == EMap.MapType.Google)
            {
                return ColorHTMLFromName(SysConfig.ConfigMng.FunConfig.GMap.DeviceLabelColor);
            }
            else if (mapType == EMap.MapType.BaiDu)
            {
                return ColorHTMLFromName(SysConfig.ConfigMng.FunConfig.BDMap.DevTextColor);
            }
            else if (mapType == EMap.MapType.TeltaTro)
            {
                return SysConfig.ConfigMng.FunConfig.TeltaTro.LabelColor;
            }
            return "blue";
        }
        /// <summary>
        /// TeltaTro has no background setting and falls through to "blue". CreateCarTextBorderColor
        /// below does the same.
        /// </summary>
        private string CreateCarTextBackColor()
        {
            if (mapType == EMap.MapType.Google)
            {
                return ColorHTMLFromName(SysConfig.ConfigMng.FunConfig.GMap.DevLabelBackgroundColor);
            }
            else if (mapType == EMap.MapType.BaiDu)
            {
                return ColorHTMLFromName(SysConfig.ConfigMng.FunConfig.BDMap.DevTextBackColor);
            }
            return "blue";
        }
        private string CreateCarTextBorderColor()
        {
            if (mapType == EMap.MapType.Google)
            {
                return ColorHTMLFromName(SysConfig.ConfigMng.FunConfig.GMap.DevLabelBorderColor);
            }
            else if (mapType == EMap.MapType.BaiDu)
            {
                return ColorHTMLFromName(SysConfig.ConfigMng.FunConfig.BDMap.DevTextBorderColor);
            }
            return "blue";
        }
        private int CreateTrackWidth()
        {
            if (mapType == EMap.MapType.Google)
            {
                return SysConfig.ConfigMng.FunConfig.GMap.DevTrackWidth;
            }
            else if (mapType == EMap.MapType.BaiDu)
            {
                return SysConfig.ConfigMng.FunConfig.BDMap.DevTrackWidth;
            }
            else if (mapType == EMap.MapType.TeltaTro)
            {
                return SysConfig.ConfigMng.FunConfig.TeltaTro.LineWidth;
            }
            return 5;
        }
        /// <summary>
        /// The setting is stored in tenths. Example: 7 gives "0.7". The end values collapse, so 0
        /// gives "0" and 10 gives "1". Values above 10 are not clamped; 15 gives "1.5".
        /// </summary>
        private string CreateTrackOpacity()
        {
            string opacity = "1";
            if (mapType == EMap.MapType.Google)
            {
                float fOpacity = SysConfig.ConfigMng.FunConfig.GMap.DevTrackOpacity / 10f;
                opacity = fOpacity.ToString("0.0");
                if (opacity == "0.0")
                {
                    return "0";
                }
                else if (opacity == "1.0")
                {
                    return "1";
                }
                return opacity;
            }
            else if (mapType == EMap.MapType.BaiDu)
            {
                opacity = (SysConfig.ConfigMng.FunConfig.BDMap.DevTrackOpacity / 10f).ToString("F1");
                if (opacity == "0.0")
                {
                    return "0";
                }
                else if (opacity == "1.0")
                {
                    return "1";
                }
                return opacity;
            }
            return "1";
        }
        private string CreateTrackColor()
        {
            if (mapType == EMap.MapType.Google)
            {
                return ColorHTMLFromName(SysConfig.ConfigMng.FunConfig.GMap.DevTrackColor);
            }
            else if (mapType == EMap.MapType.BaiDu)
            {
                return ColorHTMLFromName(SysConfig.ConfigMng.FunConfig.BDMap.DevTrackColor);
            }
            else if (mapType == EMap.MapType.TeltaTro)
            {
                return SysConfig.ConfigMng.FunConfig.TeltaTro.LineColor;
            }
            return "blue";
        }

        /*******************************************************************************************/
        #region map事件 和 启动设备位置更新Timer

        public event EventHandler OnMapLoaded;
        /// <summary>
        /// For Google the coordinate correction is applied again once the map reports it has
        /// loaded, and then the event is forwarded.
        /// </summary>
        private void map_MapLoaded(object sender, EventArgs e)
        {
            if (mapType == EMap.MapType.Google)
            {
                map.MapLngLatRedress = SysConfig.ConfigMng.FunConfig.GMap.LatLngRedress;
            }
            if (this.OnMapLoaded != null)
            {
                this.OnMapLoaded(sender, e);
            }
        }

        public event EMap.MarkerClickEventHandle MarkerClick;
        /// <summary>
        /// Keeps devsOnMap in step when the map itself removes a device marker. The timer stops
        /// with the last device, and DeviceRemove fires only for IDs that were tracked.
        /// MarkerRemove is forwarded for every marker type.
        /// </summary>
        private void map_MarkerRemoved(string markerID, string markerType, string lng, string lat)
        {
            if (markerType == MapMarkerType.Device.ToString())
            {
                if (devsOnMap.Contains(markerID))
                {
                    devsOnMap.Remove(markerID);
                    if (devsOnMap.Count == 0)
                    {
                        StopUpdateDevPos();
                    }
                    if (this.DeviceRemove != null)
                    {
                        this.DeviceRemove(markerID);
                    }
                }
            }

            if (this.MarkerRemove != null)
            {
                this.MarkerRemove(markerID, markerType, lng, lat);
            }
        }

        public event EMap.MarkerClickEventHandle MarkerRemove;

        /// <summary>
        /// Opens a marker-type-specific info window and then always forwards MarkerClick. A device
        /// that is absent from DictAllDev gets no window, but the click is still forwarded.
        /// </summary>
        private void map_MarkerClick(string markerID, string markerType, string lng, string lat)
        {
            #region 车辆点击事件

            if (markerType == MapMarkerType.Device.ToString())
            {
                if (Common.DeviceManage.DictAllDev.ContainsKey(markerID))
                {
                    Common.Device dev = Common.DeviceManage.DictAllDev[markerID];

                    string infoWindowText = "";
                    if (mapType == EMap.MapType.BaiDu || mapType == EMap.MapType.Google)
                    {
                        // The page script's LocationWeb handler receives the button's id (lng) and
                        // name (lat). That handler raises the LocationWeb user event handled
                        // below.
                        string strLngLat = string.Format(@"<input type=button style='width:65px;heigth:25px;font-size:12px;' onclick=""LocationWeb(this.id,this.name)"" value=""{2}"" id=""{0}"" name=""{1}"">", HtmlText(dev.GPSInfo.Lng), HtmlText(dev.GPSInfo.Lat),
                                HtmlText(Common.Localizable.LangMng.DictStrTableMsg.ContainsKey("btnWeb") ? Common.Localizable.LangMng.DictStrTableMsg["btnWeb"] : "网站定位"));
                        string channelButtons = string.Empty;
                        channelButtons += strLngLat;

                        string strChannel = Common.Localizable.LangMng.DictStrTableMsg.ContainsKey("InfoChannel") ? Common.Localizable.LangMng.DictStrTableMsg["InfoChannel"] : "通道";
                        for (int i = 0; i < dev.ListCH.Count; i++)
                        {
                            // One button per channel. The label counts from 1 while the id counts
                            // from 0, and name carries the device ID used by the page's CHClick.
                            channelButtons += string.Format(@"<input type=button style='width:65px;heigth:25px;font-size:12px;' onclick=""CHClick(this.name,this.id)"" value=""{1}{0}"" id={3} name=""{2}"">", i + 1, HtmlText(strChannel), HtmlText(dev.ID), i);
                        }
                        infoWindowText = HtmlText(CreateInfoTxt(dev)) + "\n" + channelButtons;
                    }
                    else if (mapType == EMap.MapType.TeltaTro)
                    {
                        infoWindowText = CreateInfoTxt(dev);
                    }


                    ShowInfoWindow(markerID, infoWindowText, lng, lat, false);
                }
            }
                #endregion
            else if (markerType == MapMarkerType.UserMarker.ToString())
            {
                #region 车辆数据锚点
                // Searches the marker lists in order and stops at the first one holding the ID. A
                // marker with a blank description opens no window.
                MapMarker mapMarker = new MapMarker();
                for (int i = 0; i < LineManager.MarkerListItems.Count; i++)
                {
                    List<MapMarker> markerList = LineManager.MarkerListItems[i].Items;
                    mapMarker = markerList.Find(m => markerID == m.ID);
                    if (mapMarker != null)
                        break;
                }

                if (mapMarker == null)
                    return;

                if (mapMarker.Description.Trim() == string.Empty)
                    return;

                string infoWindowText = "";
                if (mapType == EMap.MapType.BaiDu || mapType == EMap.MapType.Google)
                {
                    // Newlines become <br/ > only after encoding, so the line breaks survive while
                    // the text itself stays literal.
                    infoWindowText = (mapMarker.Description == string.Empty ? mapMarker.Description : HtmlText(mapMarker.Description).Replace("\n", "<br/ >"));
                    infoWindowText = "<div style='font-size:13px; line-height:17px;'>" + infoWindowText + "</div>";
                 }
                else if (mapType == EMap.MapType.TeltaTro)
                {
                    infoWindowText = mapMarker.Description;
                }


                ShowInfoWindow(markerID, infoWindowText, lng, lat, false);
                #endregion
            }
            else if (markerType == MapMarkerType.LineNode.ToString())
            {
                #region 线路ID对应的点加入地图参数

                //线路上的点
                string[] split = markerID.Split('|');
                // A node marker ID must have the form "lineID|nodeID", and its line must be in
                // linesOnMap. Boundary lines are not looked up here, and a missing key throws.
                string lineID = split[0];
                string nodeID = split[1];
                List<GPSInfo> gpss = linesOnMap[lineID];
                if (gpss == null)
                    return;

                GPSInfo gps = gpss.Find(g => { return g.ID == nodeID; });
                if (gps == null)
                    return;

                string infoWindowText = "";
                if (mapType == EMap.MapType.BaiDu || mapType == EMap.MapType.Google)
                {
                    infoWindowText = "<div style='font-size:13px; line-height:17px;'>" + CreateLineNodeGPSHTMLTxt(gps) + "</div>";
                }
                else if (mapType == EMap.MapType.TeltaTro)
                {
                    infoWindowText = CreateLineNodeGPSTxt(gps);
                }

                // The window ID joins line and node with "_", not "|".
                ShowInfoWindow(lineID + "_" + nodeID, infoWindowText, lng, lat, false);
                #endregion
            }

            if (this.MarkerClick != null)
            {
                this.MarkerClick(markerID, markerType, lng, lat);
            }
        }

        private void map_MarkerRightClick(string markerID, string markerType, string lng, string lat)
        {
        }

        public event DVoidSSS MapClick;
        private void map_MapClick(string eventType, string lng, string lat)
        {
            if (this.MapClick != null)
            {
                this.MapClick(eventType, lng, lat);
            }
        }

        public event DVoidSSS MapRightClick;
        private void map_MapRightClick(string eventType, string lng, string lat)
        {
            if (this.MapRightClick != null)
            {
                this.MapRightClick(eventType, lng, lat);
            }
            // Right-click ends the measuring: the map's ruler is switched off with the toggle, so
            // the next ruler click starts a new measurement.
            if (this.distanceScaling) map.MapDistanceScale(false);
            this.distanceScaling = false;
        }

        public event EMap.MarkerClickEventHandle MarkerDragEnd;
        private void map_MarkerDragEnd(string markerID, string markerType, string lng, string lat)
        {
            if (this.MarkerDragEnd != null)
            {
                this.MarkerDragEnd(markerID, markerType, lng, lat);
            }
        }

        /// <summary>
        /// Events raised by the map page script. The lng and lat arguments carry event-specific
        /// values, described per branch.
        /// </summary>
        private void map_MapUserDefineEvent(string eventID, string lng, string lat)
        {
            if (eventID == "LocationWeb")
            {
                //网站定位
                if (!LnglatValided(lng, lat))
                    return;

                try
                {
                    // The URL template is read from a path under StartupPath. In the template, {0}
                    // is latitude and {1} is longitude.
                    System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                    doc.XmlResolver = null;
                    doc.Load(Application.StartupPath + @"\Resources\map\gmap\MapURL.xml");
                    System.Xml.XmlNode node = doc.SelectSingleNode("map/googleFocus");
                    string url = string.Format(node.Attributes["url"].InnerText, lat, lng);
                    // Internet Explorer at its default install path is used first. Otherwise the
                    // URL goes to the system's default handler.
                    if (System.IO.File.Exists(@"C:\Program Files\Internet Explorer\iexplore.exe"))
                    {
                        System.Diagnostics.Process.Start(@"C:\Program Files\Internet Explorer\iexplore.exe", url);
                    }
                    else
                    {
                        System.Diagnostics.Process.Start(url);
                    }
                }
                catch (Exception ex)
                {
                    MsgBox.Exp(ex, true);
                }
            }
            else if (eventID == "OpenVideo")
            {
                //lng为设备ID, lat为通道
                string devID = lng;
                // Video requests for unknown or offline devices, or for IDs missing from
                // DictAllDev, are ignored without a message.
                string channel = lat;
                try
                {
                    if (Common.DeviceManage.DictAllDev.ContainsKey(devID))
                    {
                        Common.Device dev = Common.DeviceManage.DictAllDev[devID];
                        if (dev.DeviceState == Common.DeviceState.none || dev.DeviceState == Common.DeviceState.offline)
                        {
                            return;
                        }
                        if (this.MapOpenVideo != null)
                        {
                            this.MapOpenVideo(devID, channel);
                        }
                    }
                }
                catch (Exception ex)
                {
                    MsgBox.Exp(ex, true);
                }
            }
            else if (eventID == "markerEditText" && this.MarkerEditTextRequest != null)
            {
                // Here lng carries the marker ID and lat carries the edited text. The event is
                // dropped when nobody subscribes.
                string markerID = lng;
                string text = lat;
                this.MarkerEditTextRequest(markerID, text);
            }
        }

        /// <summary>
        /// 浮动事件
        /// </summary>
        public event EventHandler MapFloatEnd;

        /// <summary>
        /// Arguments are device ID and channel, as passed from the OpenVideo page event.
        /// </summary>
        public event DVoidSS MapOpenVideo;

        /// <summary>
        /// Arguments are marker ID and the new text.
        /// </summary>
        public event DVoidSS MarkerEditTextRequest;

        /// <summary>
        /// 切换地图
        /// </summary>
        public event MapTypeChangedHandle MapTypeChanged;

        /// <summary>
        /// 添加设备到地图
        /// </summary>
        public event DVoidStr DeviceAdd;

        /// <summary>
        /// 从地图上删除设备
        /// </summary>
        public event DVoidStr DeviceRemove;
        #endregion
        /*******************************************************************************************/
    }
}
