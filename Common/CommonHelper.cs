using System;
using System.Runtime.InteropServices;
using System.Text;
using Common.Localizable;
using Common.Data;
using System.Collections.Generic;
using System.Xml;
using System.IO;
using Common.SysConfig;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using Communicate;
using Object = System.Object;
using Common;
using GpsTrackAnalyser;
using Excel = Microsoft.Office.Interop.Excel;
using System.Management;
using SpeechLib;

namespace Common
{
    /// <summary>
    /// Static helpers shared by the client. Every path getter below creates its folder on each read
    /// if it is missing, so reading a property touches the disk and can throw on an unwritable
    /// location.
    /// </summary>
    public class CommonHelper
    {
        public static string UserConfigDir = "";
        #region 常量
        private const string sDefaultDownloadDir = "Files";
        private const string sGPSTrackDir = "MVS_GPSTrack";
        private const string sVideoDownloadDir = "MVS_Record";
        private const string sTimeVideoDownloadDir = "MVS_TimeVideo";
        private const string sVideoRecordDir = "MVS_LocalRecord";
        private const string sPictureDir = "MVS_PictureSnap";
        private const string sPictureDownloadDir = "MVS_PictureDownload";
        private const string sLineDataDir = "LineFiles";
        private const string sMarkerDataDir = "MarkerFiles";
        private const string sGPSInfoDirTime = "GPSInfoTime";
        private const string sGPSInfoDirDev = "GPSInfoDev";

        /// <summary>
        /// One speech voice per process. It is created on first use by TTSRun and reused, so queued
        /// async utterances share one queue.
        /// </summary>
        static SpVoice sv = null;
        /// <summary>
        /// The speak flags are chosen once, when the voice is created.
        /// </summary>
        static SpeechVoiceSpeakFlags sflg;
        #endregion

        #region 公共类和结构
        //* 以下为调用windows 系统函数 *

        [DllImport("User32.DLL")]
        private static extern int GetClassName(IntPtr hWnd, IntPtr lpClassName, int nMaxCount);

        [DllImport("User32.DLL")]
        public static extern IntPtr FindWindow(string sClassName, string sWindowName);

        [DllImport("User32.DLL")]
        public static extern uint SendMessage(IntPtr hWnd, uint Msg, uint wParam, uint lParam);

        [DllImport("User32.DLL")]
        public static extern uint PostMessage(IntPtr hWnd, uint Msg, uint wParam, uint lParam);

        [DllImport("kernel32.dll")]
        public static extern void GetSystemInfo(ref CPU_INFO cpuinfo);

        [DllImport("kernel32.dll")]
        public static extern void GlobalMemoryStatus(ref MEMORY_INFO meminfo);

        [DllImport("kernel32.dll")]
        public static extern IntPtr GetModuleHandle(string sModuleName);

        /// <summary>
        /// 解析二进制数据包为GPSInfo对象
        /// </summary>
        public static GPSInfo ParseGPSInfo(IntPtr pDataBuffer, int nBufferLenth)
        {
            // Any exception below is swallowed, and this object is returned with whatever fields
            // were filled before the failure. Callers get a partial GPSInfo rather than an error.
            GPSInfo info = new GPSInfo();
            try
            {
                byte[] btData = new byte[nBufferLenth];
                Marshal.Copy(pDataBuffer, btData, 0, nBufferLenth);

                MemoryStream ms = new MemoryStream(btData);
                System.Xml.XmlDocument doc = new XmlDocument();
                // With no resolver, external DTDs or entities referenced by the device XML are not
                // fetched.
                doc.XmlResolver = null;
                doc.Load(ms);
                System.Xml.XmlNode root = doc.DocumentElement;
                string sVal = string.Empty;

                //经度LNG
                XmlNode node = root.SelectSingleNode("Longitude");
                if (node != null)
                {
                    info.Lng = node.InnerText;
                    // Every element that is present must carry an effect attribute. Without one,
                    // this line throws and parsing stops here, leaving later fields at their
                    // defaults. Only "1" counts as valid.
                    sVal = node.SelectSingleNode("@effect").InnerText;
                    info.EffectLng = sVal == "1" ? true : false;
                }
                else
                {
                    info.Lng = "";
                    info.EffectLng = false;
                }
                //纬度LAT
                node = root.SelectSingleNode("Latitude");
                if (node != null)
                {
                    info.Lat = node.InnerText;
                    sVal = node.SelectSingleNode("@effect").InnerText;
                    info.EffectLat = sVal == "1" ? true : false;
                }
                else
                {
                    info.Lat = "";
                    info.EffectLat = false;
                }
                //转向灯CarWinker
                node = root.SelectSingleNode("CarWinker");
                if (node != null)
                {
                    // Empty text leaves CarWinker unchanged while the effect flag is still read.
                    // Non-integer text throws and ends parsing.
                    if (!string.IsNullOrEmpty(node.InnerText))
                        info.CarWinker = Convert.ToInt32(node.InnerText);
                    sVal = node.SelectSingleNode("@effect").InnerText;
                    info.EffectTurning = sVal == "1" ? true : false;
                }
                else
                {
                    info.CarWinker = 0;
                    info.EffectTurning = false;
                }
                //方向Direct
                node = root.SelectSingleNode("Direct");
                if (node != null)
                {
                    if (!string.IsNullOrEmpty(node.InnerText))
                    {
                        var sDirect = 0.0;
                        double.TryParse(node.InnerText, out sDirect);
                        // Fractional headings are truncated toward zero, e.g. "87.9" becomes "87".
                        // Unparsable text becomes "0".
                        info.Direction = ((int)sDirect).ToString();
                    }
                    sVal = node.SelectSingleNode("@effect").InnerText;
                    info.EffectDir = sVal == "1" ? true : false;
                }
                else
                {
                    info.Direction = "0";
                    info.EffectDir = false;
                }
                //时间TimePts
                node = root.SelectSingleNode("TimePts");
                if (node != null)
                {
                    if (!string.IsNullOrEmpty(node.InnerText))
                    {
                        info.Time = node.InnerText;
                    }
                    else
                    {
                        info.Time = string.Empty;
                    }
                    sVal = node.SelectSingleNode("@effect").InnerText;
                    info.EffectTime = sVal == "1" ? true : false;
                }
                else
                {
                    info.Time = string.Empty;
                    info.EffectTime = false;
                }
                //钥匙信号AccStatus
                node = root.SelectSingleNode("AccStatus");
                if (node != null)
                {
                    if (!string.IsNullOrEmpty(node.InnerText))
                        info.AccStatus = Convert.ToInt32(node.InnerText);
                    sVal = node.SelectSingleNode("@effect").InnerText;
                    info.EffectKeySignal = sVal == "1" ? true : false;
                }
                else
                {
                    info.AccStatus = 0;
                    info.EffectKeySignal = false;
                }
                //刹车信号Brake
                node = root.SelectSingleNode("Brake");
                if (node != null)
                {
                    if (!string.IsNullOrEmpty(node.InnerText))
                        info.Brake = Convert.ToInt32(node.InnerText);
                    sVal = node.SelectSingleNode("@effect").InnerText;
                    info.EffectBrake = sVal == "1" ? true : false;
                }
                else
                {
                    info.Brake = 0;
                    info.EffectBrake = false;
                }
                //速度Speed
                node = root.SelectSingleNode("Speed");
                if (node != null)
                {
                    sVal = node.SelectSingleNode("@effect").InnerText;
                    if (sVal == "1")
                    {
                        // Unit "0" means km/h, and any other value is taken as miles per hour.
                        // Unit and value are read only when effect is "1".
                        info.SpeedUnit = node.SelectSingleNode("@Unit").InnerText == "0" ? VelUnit.KMH : VelUnit.MH;
                        // Convert.ToInt32 rounds to the nearest integer, with ties going to even:
                        // "59.5" gives 60, and "60.5" also gives 60.
                        info.Speed = Convert.ToInt32(Convert.ToDouble(node.InnerText));
                        info.EffectSpeed = true;
                    }
                    else
                    {
                        info.Speed = 0;
                        info.EffectSpeed = false;
                    }
                }
                else
                {
                    info.Speed = 0;
                    info.EffectSpeed = false;
                }
                //海拔高度
                node = root.SelectSingleNode("elevation");
                if (node != null)
                {
                    sVal = node.SelectSingleNode("@effect").InnerText;
                    if (sVal == "1")
                    {
                        // Only integer text works here. "12.5" throws and ends parsing.
                        info.Elevation = Convert.ToInt32(node.InnerText);
                        info.EffectElevation = true;
                    }
                    else
                    {
                        info.Elevation = 0;
                        info.EffectElevation = false;
                    }
                }
                else
                {
                    info.Elevation = 0;
                    info.EffectElevation = false;
                }
                //卫星数目
                node = root.SelectSingleNode("SatelliteNum");
                if (node != null)
                {
                    sVal = node.SelectSingleNode("@effect").InnerText;
                    if (sVal == "1")
                    {
                        info.SatelliteNum = Convert.ToInt32(node.InnerText);
                        info.EffectSatelliteNum = true;
                    }
                    else
                    {
                        info.SatelliteNum = 0;
                        info.EffectSatelliteNum = false;
                    }
                }
                else
                {
                    info.SatelliteNum = 0;
                    info.EffectSatelliteNum = false;
                }
            }
            catch (Exception ex)
            {
            }
            return info;
        }
        /// <summary>
        /// 用2个Int32数合成1个Int数
        /// 前15位存nFirst,中间17位存nSecded,
        /// 实际可用最大范围为n1:0~32767,
        /// n2:0~131071 
        /// </summary>
        /// <param name="n1">范围：0到32767之间</param>
        /// <param name="n2">范围：0到131071之间</param>
        public static int Combine2Int(int n1, int n2)
        {
            // n1 fills bits 17 and up, and n2 fills the low 17 bits. Example: n1 = 3, n2 = 5 gives
            // 3 * 131072 + 5 = 393221. An n2 above 131071 spills into n1's bits, and DivInt2 then
            // recovers neither value.
            int r = (n1 << 17) | n2;
            return r;
        }

        /// <summary>
        /// 把一个int类型的数分成2个int 类型0数，紧接着上面的函数来用,n1中存放高15位，n2中存放17位
        /// </summary>
        public static void DivInt2(int n, ref int n1, ref int n2)
        {
            // Reverses Combine2Int: 393221 >> 17 = 3 and 393221 & 0x1FFFF = 5. The shift is unsigned,
            // so an n1 of 16384 or more, which sets the sign bit, comes back as it was.
            n1 = (int)((uint)n >> 17);
            n2 = n & 0x1ffff;
        }

        /// <summary>
        /// 解析xml数据，把XmlBuffer中的序列化日志信息读取到LogLst中
        /// </summary>
        public static List<DBResult> ParseDBResult(string fileName, DBQueryType dbT)
        {
            // Null means a missing file, no rows, an unknown query type or any parse error. The
            // file is consumed: after a successful parse, an empty result or an error, it is
            // deleted.
            try
            {
                if (!File.Exists(fileName))
                {
                    return null;
                }
                System.Xml.XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(fileName);
                XmlNode root = doc.DocumentElement;
                // The root must carry a numeric row attribute. Without it, the catch below deletes
                // the file and returns null.
                int nRow = int.Parse(root.Attributes["row"].InnerText);
                if (nRow < 1)
                {
                    if (File.Exists(fileName))
                    {
                        File.Delete(fileName);
                    }
                    return null;
                }
                List<DBResult> lsResult = new List<DBResult>();
                if (dbT == DBQueryType.Log)
                {
                    foreach (XmlNode node in root.ChildNodes)//循环每个GPS记录,提取信息
                    {
                        DBLogInfo oLogInfo = new DBLogInfo();
                        if (node.Attributes["Description"] != null)
                        {
                            oLogInfo.Description = node.Attributes["Description"].InnerText;
                        }
                        if (node.Attributes["DeviceName"] != null)
                        {
                            oLogInfo.DeviceName = node.Attributes["DeviceName"].InnerText;
                        }
                        if (node.Attributes["Driver"] != null)
                        {
                            oLogInfo.Driver = node.Attributes["Driver"].InnerText;
                        }
                        if (node.Attributes["StopTime"] != null)
                        {
                            oLogInfo.EndTime = node.Attributes["StopTime"].InnerText;
                        }
                        if (node.Attributes["GUID"] != null)
                        {
                            oLogInfo.GUID = node.Attributes["GUID"].InnerText;
                        }
                        if (node.Attributes["Line"] != null)
                        {
                            oLogInfo.Line = node.Attributes["Line"].InnerText;
                        }
                        if (node.Attributes["PlateNum"] != null)
                        {
                            oLogInfo.PlateNum = node.Attributes["PlateNum"].InnerText;
                        }
                        if (node.Attributes["StartTime"] != null)
                        {
                            oLogInfo.StartTime = node.Attributes["StartTime"].InnerText;
                        }
                        if (node.Attributes["MainType"] != null)
                        {
                            oLogInfo.MainType = node.Attributes["MainType"].InnerText;
                        }
                        if (node.Attributes["SubType"] != null)
                        {
                            oLogInfo.SubType = node.Attributes["SubType"].InnerText;
                            // Only SubType 1 keeps its StopTime, and every other sub type has
                            // EndTime cleared. SubType must be an integer, or the whole result is
                            // lost.
                            if (int.Parse(oLogInfo.SubType) != 1)
                            {
                                oLogInfo.EndTime = "";
                            }
                        }
                        if (node.Attributes["Reserved1"] != null)
                        {
                            oLogInfo.Data1 = node.Attributes["Reserved1"].InnerText;
                        }
                        if (node.Attributes["Reserved2"] != null)
                        {
                            oLogInfo.Data2 = node.Attributes["Reserved2"].InnerText;
                        }
                        if (node.Attributes["UserName"] != null)
                        {
                            oLogInfo.UserName = node.Attributes["UserName"].InnerText;
                        }

                        lsResult.Add(oLogInfo);
                    }
                }
                else if (dbT == DBQueryType.Flow)
                {
                    foreach (XmlNode node in root.ChildNodes)//循环每个GPS记录,提取信息
                    {
                        DBFlowInfo oFlowInfo = new DBFlowInfo();
                        if (node.Attributes["Description"] != null)
                        {
                            oFlowInfo.sDescription = node.Attributes["Description"].InnerText;
                        }
                        if (node.Attributes["StopTime"] != null)
                        {
                            oFlowInfo.sEndTime = node.Attributes["StopTime"].InnerText;
                        }
                        if (node.Attributes["Reserved1"] != null)
                        {
                            oFlowInfo.sFlow = node.Attributes["Reserved1"].InnerText;
                        }
                        if (node.Attributes["StartTime"] != null)
                        {
                            oFlowInfo.sStartTime = node.Attributes["StartTime"].InnerText;
                        }
                        lsResult.Add(oFlowInfo);
                    }
                }
                else if (dbT == DBQueryType.Vehicle || dbT == DBQueryType.VehicleEx)
                {
                    foreach (XmlNode node in root.ChildNodes)//循环每个GPS记录,提取信息
                    {
                        VehicleInfo oVehicleInfo = new VehicleInfo();

                        if (node.Attributes["Company"] != null)
                        {
                            oVehicleInfo.sCompany = node.Attributes["Company"].InnerText;
                        }
                        if (node.Attributes["DeviceName"] != null)
                        {
                            oVehicleInfo.sDeviceName = node.Attributes["DeviceName"].InnerText;
                        }
                        if (node.Attributes["Driver"] != null)
                        {
                            oVehicleInfo.sDriver = node.Attributes["Driver"].InnerText;
                        }
                        if (node.Attributes["GUID"] != null)
                        {
                            oVehicleInfo.sGUID = node.Attributes["GUID"].InnerText;
                        }
                        if (node.Attributes["Line"] != null)
                        {
                            oVehicleInfo.LineName = node.Attributes["Line"].InnerText;
                        }
                        if (node.Attributes["Network"] != null)
                        {
                            oVehicleInfo.sNet = node.Attributes["Network"].InnerText;
                        }
                        if (node.Attributes["PlateNum"] != null)
                        {
                            oVehicleInfo.PlateNum = node.Attributes["PlateNum"].InnerText;
                        }
                        if (node.Attributes["Sex"] != null)
                        {
                            oVehicleInfo.sSex = node.Attributes["Sex"].InnerText;
                        }
                        if (node.Attributes["StaffNum"] != null)
                        {
                            oVehicleInfo.sStaffNum = node.Attributes["StaffNum"].InnerText;
                        }
                        if (node.Attributes["Team"] != null)
                        {
                            oVehicleInfo.sTeam = node.Attributes["Team"].InnerText;
                        }
                        if (node.Attributes["Telphone"] != null)
                        {
                            oVehicleInfo.sTelphone = node.Attributes["Telphone"].InnerText;
                        }
                        if (node.Attributes["VehicleID"] != null)
                        {
                            oVehicleInfo.sVehicleID = node.Attributes["VehicleID"].InnerText;
                        }
                        if (node.Attributes["Model"] != null)
                        {
                            oVehicleInfo.sVehicleType = node.Attributes["Model"].InnerText;
                        }
                        lsResult.Add(oVehicleInfo);
                    }
                }
                else if (dbT == DBQueryType.MonthlyLog)
                {
                    // Groups on/off records by device GUID and then by calendar day, and reduces
                    // each day to its first and last record.
                    lsResult.Clear();
                    string sGuid = "";
                    string sKey = "";
                    string sName = "";
                    bool bOn = false;
                    Dictionary<string, Dictionary<string, SortedList>> m_dictRecords = new Dictionary<string, Dictionary<string, SortedList>>();
                    foreach (XmlNode node in root.ChildNodes)
                    {
                        // guid and starttime carry over from the previous node when a node lacks
                        // them, so a node without guid is filed under the previous device.
                        if (node.Attributes["guid"] != null)
                        {
                            sGuid = node.Attributes["guid"].InnerText;
                        }

                        if (node.Attributes["starttime"] != null)
                        {
                            sKey = node.Attributes["starttime"].InnerText;
                        }
                        if (node.Attributes["subtype"] != null)
                        {
                            sName = node.Attributes["subtype"].InnerText;
                            // Sub type 0x1000 (4096) marks coming online, and every other sub type
                            // counts as going offline. Nodes without subtype are skipped entirely.
                            if (int.Parse(sName) == 0x1000)
                            {
                                sKey += "O";
                                bOn = true;
                            }
                            else
                            {
                                sKey += "F";
                                bOn = false;
                            }
                            // starttime is required here once subtype is present. A missing or
                            // unparsable one aborts the whole result.
                            string dt = node.Attributes["starttime"].InnerText;
                            DateTime dateTime = DateTime.Parse(dt);
                            DevOnOffRecord onOffRecordItem = new DevOnOffRecord();
                            onOffRecordItem.Time = node.Attributes["starttime"].InnerText;
                            onOffRecordItem.Online = bOn;
                            if (!m_dictRecords.ContainsKey(sGuid))
                            {
                                var timeDic = new Dictionary<string, SortedList>();
                                // Each day's records are kept ordered by ComparerDateTimeStr, so
                                // the first and last values read below are the earliest and
                                // latest.
                                SortedList sortlist = new SortedList(new ComparerDateTimeStr());
                                sortlist.Add(onOffRecordItem.Time, onOffRecordItem);
                                // The day key is DateTime.Date.ToString(), which follows the
                                // current culture. It is only used for grouping.
                                timeDic.Add(dateTime.Date.ToString(), sortlist);
                                m_dictRecords.Add(sGuid, timeDic);
                            }
                            else
                            {
                                if (!m_dictRecords[sGuid].ContainsKey(dateTime.Date.ToString()))
                                {
                                    SortedList sortlist = new SortedList(new ComparerDateTimeStr());
                                    sortlist.Add(onOffRecordItem.Time, onOffRecordItem);
                                    m_dictRecords[sGuid].Add(dateTime.Date.ToString(), sortlist);
                                }
                                else
                                {
                                    // A second record with the same time string on the same day is
                                    // dropped, and the first one is kept.
                                    if (!m_dictRecords[sGuid][dateTime.Date.ToString()].ContainsKey(onOffRecordItem.Time))
                                    {
                                        m_dictRecords[sGuid][dateTime.Date.ToString()].Add(onOffRecordItem.Time, onOffRecordItem);
                                    }
                                }
                            }
                        }
                    }
                    foreach (string sID in m_dictRecords.Keys)
                    {
                        DBMonthlyLogInfo item = new DBMonthlyLogInfo();
                        item.DevID = sID;
                        foreach (var da in m_dictRecords[sID].Keys)
                        {
                            // Records between the first and last of a day are ignored. With a
                            // single record on a day, end stays null and only start is passed on.
                            DevOnOffRecord start = null, end = null;
                            foreach (DevOnOffRecord doo in m_dictRecords[sID][da].Values)
                            {
                                if (start == null)
                                {
                                    start = doo;
                                    continue;
                                }
                                end = doo;
                            }
                            item.Add(start, end);
                        }
                        lsResult.Add(item);
                    }
                }
                else if (dbT == DBQueryType.Odometer)
                {
                    foreach (XmlNode node in root.ChildNodes)
                    {
                        DBOdometer oDbo = new DBOdometer();
                        if (node.Attributes["Time"] != null)
                        {
                            oDbo.Time = node.Attributes["Time"].InnerText;
                        }
                        if (node.Attributes["Distance"] != null)
                        {
                            // Distance is scaled by 1000 before storing, e.g. "12.5" becomes
                            // "12500".
                            oDbo.Odometer = Convert.ToString(double.Parse(node.Attributes["Distance"].InnerText) * 1000);
                        }
                        if (node.Attributes["GUID"] != null)
                        {
                            oDbo.DevID = node.Attributes["GUID"].InnerText;
                        }
                        if (node.Attributes["DeviceName"] != null)
                        {
                            oDbo.DevName = node.Attributes["DeviceName"].InnerText;
                        }
                        lsResult.Add(oDbo);
                    }
                }
                else if (dbT == DBQueryType.UserList || dbT == DBQueryType.GetUserInfo)
                {
                    foreach (XmlNode node in root.ChildNodes)
                    {
                        DBUserList oDbul = new DBUserList();

                        if (node.Attributes["UserName"] != null)
                        {
                            oDbul.UserName = node.Attributes["UserName"].InnerText;
                        }
                        if (node.Attributes["UserPassword"] != null)
                        {
                            oDbul.Pwd = node.Attributes["UserPassword"].InnerText;
                        }
                        if (node.Attributes["UserID"] != null)
                        {
                            oDbul.UserID = node.Attributes["UserID"].InnerText;
                        }
                        if (node.Attributes["GroupID"] != null)
                        {
                            oDbul.UserGroupID = node.Attributes["GroupID"].InnerText;
                        }
                        lsResult.Add(oDbul);
                    }
                }
                else if (dbT == DBQueryType.Driving)
                {
                    foreach (XmlNode node in root.ChildNodes)//循环每个GPS记录,提取信息
                    {
                        DBDriving oDbd = new DBDriving();
                        if (node.Attributes["Student"] != null)
                        {
                            // Driving values are trimmed of surrounding whitespace, unlike the
                            // other query types.
                            oDbd.Student = node.Attributes["Student"].InnerText.Trim();
                        }
                        if (node.Attributes["TrainingSubject"] != null)
                        {
                            oDbd.TrainingClass = node.Attributes["TrainingSubject"].InnerText.Trim();
                        }
                        if (node.Attributes["PlateNum"] != null)
                        {
                            oDbd.PlateNum = node.Attributes["PlateNum"].InnerText.Trim();
                        }
                        if (node.Attributes["Teacher"] != null)
                        {
                            oDbd.Teacher = node.Attributes["Teacher"].InnerText.Trim();
                        }
                        if (node.Attributes["CurrentTime"] != null)
                        {
                            oDbd.Time = node.Attributes["CurrentTime"].InnerText.Trim();
                        }
                        if (node.Attributes["TimeLength"] != null)
                        {
                            oDbd.Duration = node.Attributes["TimeLength"].InnerText.Trim();
                        }
                        if (node.Attributes["CaptureFile"] != null)
                        {
                            oDbd.PicFileName = node.Attributes["CaptureFile"].InnerText.Trim();
                        }
                        if (node.Attributes["EventType"] != null)
                        {
                            oDbd.EventType = node.Attributes["EventType"].InnerText.Trim();
                        }
                        if (node.Attributes["Mileage"] != null)
                        {
                            oDbd.Mileage = node.Attributes["Mileage"].InnerText.Trim();
                        }
                        // The summary query names its summed mileage MileageSum.
                        if (node.Attributes["MileageSum"] != null)
                        {
                            oDbd.Mileage = node.Attributes["MileageSum"].InnerText.Trim();
                        }
                        lsResult.Add(oDbd);
                    }
                }
                else
                {
                    return null;
                }
                if (File.Exists(fileName))
                {
                    File.Delete(fileName);
                }

                return lsResult;
            }
            catch (Exception ex)
            {
                if (File.Exists(fileName))
                {
                    File.Delete(fileName);
                }
                return null;
            }
        }

        /// <summary>
        /// 获取窗体的windows类名
        /// </summary>
        public static string GetFormClassName(Form form)
        {
            string sClassName = string.Empty;
            try
            {
                if (form != null)
                {
                    // With no CharSet given, GetClassName binds to its ANSI form, hence a byte
                    // buffer read with PtrToStringAnsi. Class names longer than 99 characters are
                    // cut. Reading form.Handle creates the window handle if it does not exist yet.
                    IntPtr pBuffer = Marshal.AllocHGlobal(100);
                    GetClassName(form.Handle, pBuffer, 100);
                    sClassName = Marshal.PtrToStringAnsi(pBuffer);
                    Marshal.FreeHGlobal(pBuffer);
                }
            }
            catch (Exception ex)
            {
            }
            return sClassName;
        }

        /// <summary>
        /// 判断路径是否合法（不存在时尝试创建再删除）
        /// </summary>
        public static bool bIsValidPath(string sPath)
        {
            // An existing directory counts as valid without a write test. A missing one must be
            // creatable and is removed again. A null or empty path yields false.
            bool bValid = true;
            if (sPath == null || string.Empty == sPath)
            {
                bValid = false;
            }
            if (!Directory.Exists(sPath))
            {
                try
                {
                    Directory.CreateDirectory(sPath);
                    Directory.Delete(sPath);
                }
                catch (Exception ex)
                {
                    bValid = false;
                }
            }
            return bValid;
        }

        /// <summary>
        /// 判断距上次时间是否在nSecond秒以内，不在则更新上次时间
        /// </summary>
        public static bool IsInnerSpTime(int nSecond, ref DateTime lastDateTime)
        {
            // Works as a throttle: lastDateTime only moves once the window has passed. With
            // nSecond = 5 and a call every second, the first call returns false, the next four
            // return true, and the fifth returns false again.
            if ((DateTime.Now - lastDateTime).TotalSeconds < nSecond)
            {
                return true;
            }
            lastDateTime = DateTime.Now;
            return false;
        }
        #endregion

        #region 保存路径、目录
        /// <summary>
        /// 获取视频、抓图、下载等保存文件的路径
        /// </summary>
        public static string sSavePath
        {
            get
            {
                // A non-blank configured Files path is used and created if missing. A blank one
                // falls back to the Files folder under the program directory.
                if (!string.IsNullOrEmpty(ConfigMng.FunConfig.Paths.Files.Trim()))
                {
                    if (!Directory.Exists(ConfigMng.FunConfig.Paths.Files))
                        Directory.CreateDirectory(ConfigMng.FunConfig.Paths.Files);
                    return ConfigMng.FunConfig.Paths.Files;
                }
                return sDefaulSavePath;
            }
        }
        public static string sDefaulSavePath
        {
            get
            {
                if (!Directory.Exists(Application.StartupPath + "\\" + sDefaultDownloadDir))
                    Directory.CreateDirectory(Application.StartupPath + "\\" + sDefaultDownloadDir);
                return Application.StartupPath + "\\" + sDefaultDownloadDir;
            }
        }
        public static string sGPSTrackPath
        {
            get
            {
                if (!Directory.Exists(sSavePath + "\\" + sGPSTrackDir))
                    Directory.CreateDirectory(sSavePath + "\\" + sGPSTrackDir);
                return sSavePath + "\\" + sGPSTrackDir;
            }
        }
        /// <summary>
        /// 文件下载路径
        /// </summary>
        public static string sVideoDownloadPath
        {
            get
            {
                if (!Directory.Exists(sSavePath + "\\" + sVideoDownloadDir))
                    Directory.CreateDirectory(sSavePath + "\\" + sVideoDownloadDir);
                return sSavePath + "\\" + sVideoDownloadDir;
            }
        }
        /// <summary>
        /// 视频存储路径
        /// </summary>
        public static string sVideoRecordPath
        {
            get
            {
                if (!Directory.Exists(sSavePath + "\\" + sVideoRecordDir))
                    Directory.CreateDirectory(sSavePath + "\\" + sVideoRecordDir);
                return sSavePath + "\\" + sVideoRecordDir;
            }
        }
        public static string sDefaulVideoRecordPath
        {
            get
            {
                if (!Directory.Exists(sDefaulSavePath + "\\" + sVideoRecordDir))
                    Directory.CreateDirectory(sDefaulSavePath + "\\" + sVideoRecordDir);
                return sDefaulSavePath + "\\" + sVideoRecordDir;
            }
        }
        public static string sTimeVedioDownloadPath
        {
            get
            {
                if (!Directory.Exists(sSavePath + "\\" + sTimeVideoDownloadDir))
                    Directory.CreateDirectory(sSavePath + "\\" + sTimeVideoDownloadDir);
                return sSavePath + "\\" + sTimeVideoDownloadDir;
            }
        }
        /// <summary>
        /// 图片存储路径
        /// </summary>
        public static string sPicturePath
        {
            get
            {
                if (!Directory.Exists(sSavePath + "\\" + sPictureDir))
                    Directory.CreateDirectory(sSavePath + "\\" + sPictureDir);
                return sSavePath + "\\" + sPictureDir;
            }
        }
        public static string sDefaultPicPath
        {
            get
            {
                if (!Directory.Exists(sDefaulSavePath + "\\" + sPictureDir))
                    Directory.CreateDirectory(sDefaulSavePath + "\\" + sPictureDir);
                return sDefaulSavePath + "\\" + sPictureDir;
            }
        }
        /// <summary>
        /// 图片下载路径
        /// </summary>
        public static string sPictureDownloadPath
        {
            get
            {
                if (!Directory.Exists(sSavePath + "\\" + sPictureDownloadDir))
                    Directory.CreateDirectory(sSavePath + "\\" + sPictureDownloadDir);
                return sSavePath + "\\" + sPictureDownloadDir;
            }
        }
        public static string sDefaultPicDownloadPath
        {
            get
            {
                if (!Directory.Exists(sDefaulSavePath + "\\" + sPictureDownloadDir))
                    Directory.CreateDirectory(sDefaulSavePath + "\\" + sPictureDownloadDir);
                return sDefaulSavePath + "\\" + sPictureDownloadDir;
            }
        }

        public static string sLineDataPath
        {
            get
            {
                if (!Directory.Exists(Application.StartupPath + "\\" + sLineDataDir))
                    Directory.CreateDirectory(Application.StartupPath + "\\" + sLineDataDir);
                return Application.StartupPath + "\\" + sLineDataDir;
            }
        }

        public static string sMarkerDataPath
        {
            get
            {
                if (!Directory.Exists(Application.StartupPath + "\\" + sMarkerDataDir))
                    Directory.CreateDirectory(Application.StartupPath + "\\" + sMarkerDataDir);
                return Application.StartupPath + "\\" + sMarkerDataDir;
            }
        }

        /// <summary>
        /// 获取保存路径
        /// </summary>
        /// <returns>路径字符串</returns>
        public static string sDevGpsInfoPathTime
        {
            get
            {
                // Unlike sSavePath, a missing configured folder is not created. Instead, the fixed
                // folder under the program directory is created and used.
                if (!Directory.Exists(ConfigMng.FunConfig.GPSInfoExport.StorePathTime))
                {
                    Directory.CreateDirectory(Application.StartupPath + "\\" + sGPSInfoDirTime);
                    return Application.StartupPath + "\\" + sGPSInfoDirTime;
                }
                return ConfigMng.FunConfig.GPSInfoExport.StorePathTime;
            }
        }

        public static string sDevGpsInfoPathDev
        {
            get
            {
                if (!Directory.Exists(ConfigMng.FunConfig.GPSInfoExport.StorePathDev))
                {
                    Directory.CreateDirectory(Application.StartupPath + "\\" + sGPSInfoDirDev);
                    return Application.StartupPath + "\\" + sGPSInfoDirDev;
                }
                return ConfigMng.FunConfig.GPSInfoExport.StorePathDev;
            }
        }

        public static string sPicFileNameBMP
        {
            get
            {
                string sPicFileName;
                DateTime m_nowtime = System.DateTime.Now;
                // Parts are not zero-padded, so the name's length varies and text order is not
                // time order. Two captures in the same millisecond get the same name.
                sPicFileName = m_nowtime.Year.ToString() + m_nowtime.Month.ToString() + m_nowtime.Day.ToString() + m_nowtime.Hour.ToString() + m_nowtime.Minute.ToString()
                    + m_nowtime.Second.ToString() + "_" + m_nowtime.Millisecond.ToString();
                sPicFileName += ".bmp";

                return sPicFileName;
            }
        }
        public static string sPicFileNameJPG
        {
            get
            {
                string sPicFileName;
                DateTime m_nowtime = System.DateTime.Now;
                sPicFileName = m_nowtime.Year.ToString() + m_nowtime.Month.ToString() + m_nowtime.Day.ToString() + m_nowtime.Hour.ToString() + m_nowtime.Minute.ToString()
                    + m_nowtime.Second.ToString() + "_" + m_nowtime.Millisecond.ToString();
                sPicFileName += ".jpg";

                return sPicFileName;
            }
        }
        #endregion
        /// <summary>
        /// 把服务端的错误代码换成提示句子
        /// </summary>
        /// <param name="errcode"></param>
        /// <returns></returns>
        public static string ParseErrcode(int errcode)
        {
            // Codes are keyed as upper-case hex of at least two digits: 10 gives "0A", and 300
            // gives "12C". An unknown code returns that hex text itself.
            string sKey = errcode.ToString("X2");
            if (Common.Localizable.LangMng.DictStrTableServerErrCode.ContainsKey(sKey))
                sKey = Common.Localizable.LangMng.DictStrTableServerErrCode[sKey];
            return sKey;
        }
        /// <summary>
        /// 把bts指向的内存空间里按指定类型转化为结构体对象，如果有多个，转化为一个ArrayList。
        /// </summary>
        /// <param name="nSize">bts指向的内存大小</param>
        /// <param name="bts">里面包含的一个或多个结构体对象的地址</param>
        /// <param name="dataType">结构体类型</param>
        /// <returns></returns>
        public static ArrayList ParseData(int nSize, IntPtr bts, Type dataType)
        {
            if (dataType == null)
                throw new System.Exception("DataSender类的ParsePopedom方法的参数dataType为空");
            ArrayList listRet = new ArrayList();
            //获取参数结构体占用内存
            int nStructSize = Marshal.SizeOf(dataType);
            // Returns an empty list when the buffer cannot hold one whole struct.
            if (nSize <= 0 || nSize < nStructSize) return listRet;
            try
            {
                int nOffset = 0;
                // Trailing bytes that do not fill a whole struct are ignored. For example, 50
                // bytes with a 16-byte struct give 3 items.
                int n = nSize / nStructSize;
                for (int i = 0; i < n; i++)
                {
                    // Each item is a boxed copy read from unmanaged memory, so the buffer may be
                    // freed after this returns.
                    listRet.Add(Marshal.PtrToStructure(IntPtr.Add(bts, nOffset), dataType));
                    nOffset += nStructSize;
                }
            }
            catch (System.Exception ex)
            {
                // Errors are logged and then rethrown to the caller.
                Core.LoggingService.Error(ex.ToString());
                throw ex;
            }
            return listRet;
        }
        /// <summary>
        /// 把颜色名称值转化为html格式
        /// </summary>
        /// <param name="colorName"></param>
        /// <returns></returns>
        public static string HTMLColorFromColorName(string colorName)
        {
            string sColor;

            try
            {
                // Unknown names do not throw. Color.FromName gives zero channels for them, and so
                // "#000000". "Red" gives "#FF0000".
                byte r = System.Drawing.Color.FromName(colorName).R;
                byte g = System.Drawing.Color.FromName(colorName).G;
                byte b = System.Drawing.Color.FromName(colorName).B;
                sColor = "#" + r.ToString("X2") + g.ToString("X2") + b.ToString("X2");
            }
            catch (Exception ex)
            {
                MsgBox.Error(ex.Message);
                sColor = "#000000";
            }
            return sColor;
        }
        /// <summary>
        /// 解析服务器发回来的线路数据
        /// </summary>
        /// <param name="nLength"></param>
        /// <param name="buffer"></param>
        /// <param name="info"></param>
        /// <param name="list"></param>
        /// <returns></returns>
        public static bool ParseLineData(int nLength, IntPtr buffer, ref LineInfo info, ref ArrayList list)
        {
            int nStructLength = Marshal.SizeOf(typeof(LineInfo));
            // The layout is a LineInfo header followed directly by LatLng points. A buffer shorter
            // than the header returns true and leaves info and list untouched.
            if (0 < nLength && nLength >= nStructLength)
            {
                try
                {
                    info = (LineInfo)Marshal.PtrToStructure(buffer, typeof(LineInfo));
                    list = CommonHelper.ParseData(nLength - nStructLength, new IntPtr((int)buffer + nStructLength), typeof(Communicate.LatLng));
                    return true;
                }
                catch (Exception ex) { throw ex; }
            }
            else
                return true;
        }

        public static bool ParseFenceData(int nLength, IntPtr buffer, ref FenceInfo info, ref ArrayList list)
        {
            int nStructLength = Marshal.SizeOf(typeof(FenceInfo));
            // A buffer shorter than the measured header returns true and leaves info and list
            // untouched.
            if (0 < nLength && nLength >= nStructLength)
            {
                try
                {
                    info = (FenceInfo)Marshal.PtrToStructure(buffer, typeof(FenceInfo));
                    list = CommonHelper.ParseData(nLength - nStructLength, new IntPtr((int)buffer + nStructLength), typeof(Communicate.LatLng));
                    return true;
                }
                catch (Exception ex) { throw ex; }
            }
            else
                return true;
        }
        /// <summary>
        /// 合法性验证：校验文件名字符合法性
        /// </summary>
        /// <param name="fileName">文件名字符串</param>
        /// <returns>true 合法  false 非法</returns>
        public static bool IsFileNameValid(string fileName)
        {
            bool flag = true;

            // Rejects the characters Windows forbids in file names, plus the comma.
            string[] symbolList = new string[10] { "/", "\\", ":", ",", "*", "?", "\"", "<", ">", "|" };

            if (string.IsNullOrEmpty(fileName))
            {
                flag = false;
            }
            else
            {
                for (int n = 0; n < symbolList.Length; n++)
                {
                    if (fileName.Contains(symbolList[n]))
                    {
                        flag = false;
                        break;
                    }
                }
            }
            return flag;
        }
        /// <summary>
        /// 获取报警类型描述
        /// </summary>
        public static string GetAlarmDesc(AlarmType _nAlarmType)
        {
            // Looks up by the enum member name, so renaming an AlarmType member loses its text.
            // Missing entries give "".
            string sAlarmType = _nAlarmType.ToString();
            //根据报警类型获取报警类型的描述
            if (!Common.Localizable.LangMng.DictAlarmTypeDesc.ContainsKey(sAlarmType)) return "";
            return Common.Localizable.LangMng.DictAlarmTypeDesc[sAlarmType];
        }
        /// <summary>
        /// 获取系统日志类型描述
        /// </summary>
        public static string GetSysLogTypeDesc(Log_SubType_System logType)
        {
            // Uses the same description table as alarm types, keyed by enum member name.
            string sLogType = logType.ToString();
            //根据系统日志类型获取系统日志类型的描述
            if (!Common.Localizable.LangMng.DictAlarmTypeDesc.ContainsKey(sLogType)) return "";
            return Common.Localizable.LangMng.DictAlarmTypeDesc[sLogType];
        }
        /// <summary>
        /// 获取日志类型的描述
        /// </summary>
        public static string GetLogTypeDesc(Log_MainType logType)
        {
            string sLogType = logType.ToString();
            //根据日志类型获取日志类型的描述
            if (!Common.Localizable.LangMng.DictAlarmTypeDesc.ContainsKey(sLogType)) return "";
            return Common.Localizable.LangMng.DictAlarmTypeDesc[sLogType];
        }
        /// <summary>
        /// 获取视频类型描述
        /// </summary>
        public static String GetRecordTypeDesc(RecordType rdType)
        {
            // Unlike the other lookups, a missing entry falls back to the enum member name instead
            // of "".
            string sRecordType = rdType.ToString();
            //根据视频类型获取视频类型的描述
            if (!Common.Localizable.LangMng.DictRecordTypeDesc.ContainsKey(sRecordType))
                return sRecordType;
            return Common.Localizable.LangMng.DictRecordTypeDesc[sRecordType];
        }
        /// <summary>
        /// 提取字符串中的数字
        /// </summary>
        public static String GetNumFromStr(String str)
        {
            String sRet = "";
            for (int i = 0; i < str.Length; i++)
            {
                char c = char.Parse(str.Substring(i, 1));
                int n = (int)c;
                // Keeps ASCII digits only, in order: "A12-3.4" gives "1234". Signs and decimal
                // points are dropped, and null throws.
                if (n >= (int)char.Parse("0") && n <= (int)char.Parse("9"))
                {
                    sRet += c.ToString();
                }
            }
            return sRet;
        }

        public static string GetVelUnitDesc(VelUnit unit)
        {
            string sUnit = string.Empty;
            // Any unit other than KMH is described as miles per hour. The built-in Chinese text is
            // used when the language table lacks the key.
            if (unit == VelUnit.KMH)
            {
                sUnit = Common.Localizable.LangMng.DictStrTableMsg.ContainsKey("SpeedUnitKMH") ? Common.Localizable.LangMng.DictStrTableMsg["SpeedUnitKMH"] : "千米/小时";
            }
            else
            {
                sUnit = Common.Localizable.LangMng.DictStrTableMsg.ContainsKey("SpeedUnitKIH") ? Common.Localizable.LangMng.DictStrTableMsg["SpeedUnitKIH"] : "英里/小时";
            }
            return sUnit;
        }
        /// <summary>
        /// 把公里数转换为英里数
        /// </summary>
        /// <param name="km"></param>
        /// <returns></returns>
        public static double KMToMile(double km)
        {
            // Example: 100 km gives about 62.137 miles.
            return 0.621371192237330 * km;
        }
        /// <summary>
        /// 把英里数转换为公里数
        /// </summary>
        /// <param name="mile"></param>
        /// <returns></returns>
        public static double MileToKM(double mile)
        {
            // 1.609344 km is exactly one international mile, so 10 miles gives 16.09344 km.
            return 1.609344 * mile;
        }
        /// <summary>
        /// 按字节截取字符串
        /// </summary>
        /// <param name="str">要截取的字符串</param>
        /// <param name="startIndex">开始字节，0表示第一个</param>
        /// <param name="len">截取的字符串的字节数</param>
        /// <returns></returns>
        public static string CutStringByte(string str, int startIndex, int len)
        {

            if (str == null || str.Trim() == "")
            {

                return "";
            }

            // If the string does not extend past the requested range in Encoding.Default bytes, it
            // is returned whole.
            if (Encoding.Default.GetByteCount(str) < startIndex + 1 + len)
            {

                return str;
            }

            int tempLen = 0;
            int tempIndex = 0;
            // Chars wholly before startIndex bytes; the cut starts at this char index.
            int tempStart = 0;
            foreach (char c in str)
            {
                // Any char above 127 is counted as two bytes, matching double-byte ANSI code
                // pages.
                if ((int)c > 127)
                {
                    tempLen += 2;
                }
                else
                {
                    tempLen += 1;
                }

                // Stops before a char that would run past the end of the range, so a two-byte char
                // is never split. On a double-byte code page, "中文ab" with start 0 and len 3
                // returns "中": 中 ends at byte 2, and 文 would end at byte 4.
                if (tempLen > startIndex + len)
                {
                    str = str.Substring(tempStart, tempIndex);
                    break;
                }
                if (tempLen > startIndex)
                {
                    tempIndex++;
                }
                else
                {
                    tempStart++;
                }

            }
            return str;
        }

        /// <summary>
        /// 判断字符串是否时间格式
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static bool ValidDateTime(string dt)
        {
            try
            {
                // Uses the current culture's date formats. Null or empty input gives false.
                DateTime.Parse(dt);
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        /// <summary>
        /// 判断字符串是否double格式
        /// </summary>
        /// <param name="c"></param>
        /// <returns></returns>
        public static bool ValidDouble(string c)
        {
            try
            {
                // Parses with the current culture's number format. Null gives false.
                double.Parse(c);
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        /// <summary>
        /// 从GPX文件中提取出LatLng[]用于回放
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static Communicate.LatLng[] GetLatLngFromGPXFile(string fileName)
        {
            try
            {
                // The track is loaded unfiltered, and validity is checked below through
                // IsLngLatValid. Null is returned for a missing file, an empty track or any error.
                List<GPSInfo> lsInfo = GetGpsInfoFromGPXFile(fileName, false);
                if (lsInfo == null || lsInfo.Count < 1) return null;
                int nCount = 0;
                // Two passes: valid points are counted first so the array is sized exactly, then
                // it is filled.
                for (int i = 0; i < lsInfo.Count; i++)
                {
                    if (lsInfo[i].IsLngLatValid)
                        nCount++;
                }
                Communicate.LatLng[] latlngs = new Communicate.LatLng[nCount];
                nCount = 0;
                for (int i = 0; i < lsInfo.Count; i++)
                {
                    if (lsInfo[i].IsLngLatValid)
                    {
                        Communicate.LatLng item;
                        // Lat and Lng were written with the current culture by
                        // GetGpsInfoFromGPXFile, so parsing them back here with the same culture
                        // round-trips.
                        item.Lat = double.Parse(lsInfo[i].Lat);
                        item.Lng = double.Parse(lsInfo[i].Lng);
                        latlngs[nCount] = item;
                        nCount++;
                    }
                }
                return latlngs;
            }
            catch (Exception ex)
            {
                return null;
            }
        }
        public static List<GPSInfo> GetGpsInfoFromGPXFile(string fileName, bool validateLatlng)
        {
            if (!File.Exists(fileName)) return null;
            try
            {
                List<GPSInfo> lsInfo = new List<GPSInfo>();
                GPSInfo oInfo = null;
                GpsTrack oGpsTrack = new GpsTrack();
                oGpsTrack.Init(fileName);
                DateTime dt;
                for (int i = 0; i < oGpsTrack.Nodes.Count; i++)
                {
                    // When validateLatlng is set, nodes without a valid position are skipped.
                    if (validateLatlng && !oGpsTrack.Nodes[i].LatLngValid)
                        continue;
                    oInfo = new GPSInfo();
                    oInfo.AccStatus = oGpsTrack.Nodes[i].Node.Status.KeyValid;
                    oInfo.Brake = oGpsTrack.Nodes[i].Node.Status.BrakeValid;
                    oInfo.CarWinker = 0;
                    oInfo.Direction = oGpsTrack.Nodes[i].Node.BaseInfo.Direction.ToString();
                    oInfo.Lat = oGpsTrack.Nodes[i].Node.BaseInfo.Lat.ToString();
                    oInfo.Lng = oGpsTrack.Nodes[i].Node.BaseInfo.Lng.ToString();
                    oInfo.SatelliteNum = oGpsTrack.Nodes[i].Node.ExternInfo.PlanetNum;
                    // Speed is truncated to an int and always taken as km/h.
                    oInfo.Speed = (int)oGpsTrack.Nodes[i].Node.BaseInfo.Speed;
                    oInfo.SpeedUnit = VelUnit.KMH;
                    oInfo.Temperature = oGpsTrack.Nodes[i].Node.ExternInfo.Temperature;
                    oInfo.Time = oGpsTrack.Nodes[i].Node.Time;

                    // ID is the node's index in the whole track, so skipped nodes leave gaps.
                    oInfo.ID = i.ToString();

                    #region 数据有效性部分
                    oInfo.EffectLat = oGpsTrack.Nodes[i].LatLngValid;
                    oInfo.EffectLng = oGpsTrack.Nodes[i].LatLngValid;
                    oInfo.EffectTime = DateTime.TryParse(oGpsTrack.Nodes[i].Node.Time, out dt);
                    oInfo.EffectBrake = oGpsTrack.Nodes[i].Node.Status.BrakeValid == 1;
                    // Headings count as valid in the inclusive range 0 to 360.
                    oInfo.EffectDir = oGpsTrack.Nodes[i].Node.BaseInfo.Direction >= 0 && oGpsTrack.Nodes[i].Node.BaseInfo.Direction <= 360;
                    // Elevation and satellite count share the BaseInfo.Valid flag. Elevation
                    // itself is not filled from the track.
                    oInfo.EffectElevation = oGpsTrack.Nodes[i].Node.BaseInfo.Valid == 1;
                    oInfo.EffectKeySignal = oGpsTrack.Nodes[i].Node.Status.KeyValid == 1;
                    oInfo.EffectSatelliteNum = oGpsTrack.Nodes[i].Node.BaseInfo.Valid == 1;
                    oInfo.EffectSpeed = oGpsTrack.Nodes[i].Node.BaseInfo.Speed >= 0;
                    // Temperature counts as valid only strictly between -10000 and 10000.
                    oInfo.EffectTemp = oGpsTrack.Nodes[i].Node.ExternInfo.Temperature > -10000 && oGpsTrack.Nodes[i].Node.ExternInfo.Temperature < 10000;
                    // CarWinker is always 0 here. Turning is flagged valid when either side signal
                    // is valid.
                    oInfo.EffectTurning = oGpsTrack.Nodes[i].Node.Status.LeftValid == 1 || oGpsTrack.Nodes[i].Node.Status.RightValid == 1;
                    #endregion

                    lsInfo.Add(oInfo);
                }
                return lsInfo;
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// 加载用户标记
        /// </summary>
        /// <param name="map"></param>
        public static void LoadUserMarkers(IGpsMap map)
        {
            for (int i = 0; i < LineManager.MarkerListItems.Count; i++)
            {
                // Disabled marker groups are skipped. The last argument tells the map whether the
                // icon file exists.
                if (LineManager.MarkerListItems[i].Enable)
                {
                    for (int j = 0; j < LineManager.MarkerListItems[i].Items.Count; j++)
                    {
                        MapMarker marker = LineManager.MarkerListItems[i].Items[j];
                        map.ShowUserMarker(marker.ID, marker.Lng.ToString(), marker.Lat.ToString(), marker.Text,
                            marker.IconFile, marker.SizeX, marker.SizeY, File.Exists(marker.IconFile));
                    }
                }
            }
        }

        /// <summary>
        /// 解析gpx文件名
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="devID"></param>
        /// <param name="startDateTime"></param>
        /// <param name="endDateTime"></param>
        /// <returns></returns>
        public static bool ParseGPXFileName(string fileName, ref string devID, ref string startDateTime, ref string endDateTime)
        {
            try
            {
                // Expects a bare name of the form devID_yyyyMMdd_HHmmss_HHmmss plus a
                // four-character extension such as ".gpx". Both times share the one date.
                fileName = fileName.Substring(0, fileName.Length - 4);
                // devID is everything before the first underscore, so it cannot itself contain
                // one. Too few parts or parts that are too short throw and give false. Digits are
                // only sliced, not checked as real times.
                string[] tempList = fileName.Split(new char[] { '_' });
                devID = tempList[0];
                string sDate = string.Format("{0}-{1}-{2}", tempList[1].Substring(0, 4), tempList[1].Substring(4, 2), tempList[1].Substring(6, 2));
                string sDateTime1 = string.Format("{0}:{1}:{2}", tempList[2].Substring(0, 2), tempList[2].Substring(2, 2), tempList[2].Substring(4, 2));
                string sDateTime2 = string.Format("{0}:{1}:{2}", tempList[3].Substring(0, 2), tempList[3].Substring(2, 2), tempList[3].Substring(4, 2));
                startDateTime = string.Format("{0} {1}", sDate, sDateTime1);
                endDateTime = string.Format("{0} {1}", sDate, sDateTime2);
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        /// <summary>
        /// 计算两点位置的距离，返回两点的距离，单位 米（保留1位小数）
        /// 直接把纬度，经度代入公式即可求两点距离
        /// </summary>
        /// <param name="lat1">第一点纬度</param>
        /// <param name="lng1">第一点经度</param>
        /// <param name="lat2">第二点纬度</param>
        /// <param name="lng2">第二点经度</param>
        public static double GetDistance(double lat1, double lng1, double lat2, double lng2)
        {
            // Haversine formula on a sphere, using the WGS-84 equatorial radius in kilometres.
            double pi = 3.1415926535897932384626433832795;
            double earthRadius = 6378.137;
            double radLat1 = lat1 * pi / 180.0;
            double radLat2 = lat2 * pi / 180.0;
            double a = radLat1 - radLat2;
            double b = lng1 * pi / 180.0 - lng2 * pi / 180.0;

            double s = 2 * Math.Asin(Math.Sqrt(Math.Pow(Math.Sin(a / 2), 2) + Math.Cos(radLat1) * Math.Cos(radLat2) * Math.Pow(Math.Sin(b / 2), 2)));
            s = s * earthRadius;

            // s is in kilometres. Multiplying by 10000 gives tenths of a metre, which are rounded,
            // and dividing by 10 gives metres with one decimal. Example: 1.23456 km gives 12345.6,
            // rounded to 12346, so 1234.6 m.
            s = Math.Round(s * 10000) / 1e1; // 换算为米,保留1位
            return s;
        }

        public static string MachineMac
        {
            get
            {
                ManagementClass mc = new ManagementClass("Win32_NetworkAdapterConfiguration");
                ManagementObjectCollection moc = mc.GetInstances();
                string macAddress = string.Empty;
                foreach (ManagementObject mo in moc)
                {
                    // The last IP-enabled adapter enumerated wins, and with none the result is
                    // empty. WMI is queried on each read.
                    if (mo["IPEnabled"].ToString() == "True")
                        macAddress = mo["MacAddress"].ToString();
                }
                return macAddress;
            }
        }
        #region 时间是否到
        /// <summary>
        /// 比对lasttime，就位，要求waitseconds秒之后才能继续
        /// </summary>
        public static bool TimesUp(DateTime lastTime, uint waitSeconds)
        {
            try
            {
                // A lastTime in the future gives a negative span and so false. A waitSeconds of 0
                // is true for any past or present lastTime.
                if ((DateTime.Now - lastTime).TotalSeconds >= (long)waitSeconds)
                    return true;
                else
                    return false;
            }
            catch
            {
                // Any failure is treated as the wait having passed.
                return true;
            }
        }
        struct dtStruct
        {
            #region 数据结构3
            /// <summary>
            /// 开始时间
            /// </summary>
            internal DateTime dtTime;
            /// <summary>
            /// 在线情况
            /// </summary>
            internal bool bOnline;

            internal const string sInitDateTime = "2000-01-01 01:01:01";

            internal dtStruct(string s)
            {
                dtTime = DateTime.Parse(sInitDateTime);
                bOnline = false;
            }
            #endregion
        }
        #endregion

        /// <summary>
        /// Icon file names, their fixed image indices, and full paths under the program's
        /// Resources\Images folder.
        /// </summary>
        public class DevNodeIconsHelper
        {
            #region 设备树节点图标
            /// <summary>
            /// 图标名
            /// </summary>
            public const string sNameOnline = "Dev_Online.png";
            public const string sNameOffline = "Dev_Offline.png";
            public const string sNameAlarm = "Dev_Alarm.png";

            public const string sNameChannel = "Channel.png";


            public const string sNameOnline_3G = "Dev_Online_3G.png";
            public const string sNameOffline_3G = "Dev_Offline_3G.png";
            public const string sNameAlarm_3G = "Dev_Alarm_3G.png";


            public const string sNameOnline_Wifi = "Dev_Online_Wifi.png";
            public const string sNameOffline_Wifi = "Dev_Offline_Wifi.png";
            public const string sNameAlarm_Wifi = "Dev_Alarm_Wifi.png";


            public const string sDevGrpIcon = "devGroup.ico";

            /// <summary>
            /// 图标下标及依赖关系
            /// </summary>
            public const Int32 cnIndexDev_Offline = 0;
            public const Int32 cnIndexDev_Online = 1;
            public const Int32 cnIndexDev_Alarm = 2;
            public const Int32 cnIndexChannel = 3;


            public const Int32 cnIndexDev_Offline_3G = 4;
            public const Int32 cnIndexDev_Online_3G = 5;
            public const Int32 cnIndexDev_Alarm_3G = 6;

            public const Int32 cnIndexDev_Offline_Wifi = 7;
            public const Int32 cnIndexDev_Online_Wifi = 8;
            public const Int32 cnIndexDev_Alarm_Wifi = 9;

            public const Int32 cnIndexDevGroup = 10;

            /// <summary>
            /// 相对路径
            /// </summary>
            public static readonly string cnsSubDirName = System.IO.Path.DirectorySeparatorChar + System.IO.Path.Combine("Resources", "Images") + System.IO.Path.DirectorySeparatorChar;

            /// <summary>
            /// cnsSubDirName starts and ends with a directory separator, joining StartupPath, which
            /// has no trailing one, to the file name (the images are read by GDI+, which takes the
            /// platform's separator).
            /// </summary>
            public static string sOnline
            {
                get { return Application.StartupPath + cnsSubDirName + sNameOnline; }
            }
            public static string sOffline
            {
                get { return Application.StartupPath + cnsSubDirName + sNameOffline; }
            }
            public static string sAlarm
            {
                get { return Application.StartupPath + cnsSubDirName + sNameAlarm; }
            }
            public static string sChannel
            {
                get { return Application.StartupPath + cnsSubDirName + sNameChannel; }
            }
            public static string sOnline_3G
            {
                get { return Application.StartupPath + cnsSubDirName + sNameOnline_3G; }
            }
            public static string sOffline_3G
            {
                get { return Application.StartupPath + cnsSubDirName + sNameOffline_3G; }
            }
            public static string sAlarm_3G
            {
                get { return Application.StartupPath + cnsSubDirName + sNameAlarm_3G; }
            }
            public static string sOnline_Wifi
            {
                get { return Application.StartupPath + cnsSubDirName + sNameOnline_Wifi; }
            }
            public static string sOffline_Wifi
            {
                get { return Application.StartupPath + cnsSubDirName + sNameOffline_Wifi; }
            }
            public static string sAlarm_Wifi
            {
                get { return Application.StartupPath + cnsSubDirName + sNameAlarm_Wifi; }
            }

            public static string sDevGroup
            {
                get { return Application.StartupPath + cnsSubDirName + sDevGrpIcon; }
            }
            #endregion
        }

        public static System.Drawing.Icon GetAppIcon()
        {
            // Returns null when the icon file is absent. The caller owns the returned Icon and
            // disposes it.
            if (File.Exists(Application.StartupPath + "\\Resources\\Images\\app.ico"))
                return new System.Drawing.Icon(Application.StartupPath + "\\Resources\\Images\\app.ico");
            return null;
        }

        /// <summary>
        /// A start of true queues text on the shared voice, and false stops speech. Stopping before
        /// anything has been spoken does nothing.
        /// </summary>
        public static void TTSRun(bool start, string text)
        {
            if (start)
            {
                if (sv == null)
                {
                    sv = new SpVoiceClass();
                    // Async speaking returns at once so the calling thread is not blocked.
                    // Successive calls queue behind each other.
                    sflg = SpeechVoiceSpeakFlags.SVSFlagsAsync;
                }
                sv.Speak(text, sflg);
            }
            else
            {
                if (sv != null)
                {
                    // Empty text with the purge flag drops current and queued speech.
                    sv.Speak(string.Empty, SpeechVoiceSpeakFlags.SVSFPurgeBeforeSpeak);
                }
            }
        }
    }
}
