using System;
using Common;

namespace Replay
{
    /// <summary>
    /// Describes one GPS track file and derives its local folder and file names from the device ID
    /// and time range.
    /// </summary>
    public class GPSFileInfo
    {
        public string sName;        //文件名
        public int nSize;         //文件大小
        public string sStartTime;       //开始时间
        public string sEndTime;       //结束时间
        public string sDeviceName;      //主机昵称
        public string sDeviceID;      //主机ID
        public int nProgress;       //下载进度
        public int nTaskIDForDownload; //下载任务ID
        public int nTaskIDForPlay;       //播放任务ID
        public string sLocalName; //保存文件名
        public int RowIndex;        //在Download界面里的RowIndex
        public Object Tag;       //多余备用

        public GPSFileInfo()
        {
            sName = "";               //文件名
            nSize = 0;                   //文件大小
            sStartTime = "";              //开始时间
            sEndTime = "";                //结束时间
            sDeviceName = "";             //主机昵称
            sDeviceID = "";              //主机ID
            nProgress = 0;                   //下载进度
            nTaskIDForDownload = 0;             //下载任务ID
            sLocalName = ""; //保存文件名
            RowIndex = 0;                   //在Download界面里的RowIndex
            Tag = null;                  //多余备用
 
        }

        public string sFullName
        {
            get
            {
                string sDate = "";
                string sStart = "";
                string sEnd = "";

                try
                {
                    // The times are expected as "yyyy-MM-dd HH:mm:ss", so "2020-01-02 03:04:05"
                    // gives date "20200102" and start "030405".
                    sDate = GetNumFromStr(sStartTime.Substring(0, 10));
                    sStart = GetNumFromStr(sStartTime.Substring(11, 8));
                    // Only the time part of the end is used, so the name carries the start date
                    // alone.
                    sEnd = GetNumFromStr(sEndTime.Substring(11, 8));
                }
                catch (Exception)
                {

                }

                string s = string.Format("{0}\\{1}_{2}_{3}_{4}.gpx",sSavePath,sDeviceID,sDate,sStart,sEnd);
                return s;
            }
        }

        public string sSavePath
        {
            get
            {
                // Each device gets its own subfolder under the GPS track path.
                string s = string.Format("{0}\\{1}", CommonHelper.sGPSTrackPath, sDeviceID);
                return s; 
            }
        }

        /// <summary>
        /// This is the same name as sFullName, but without the folder.
        /// </summary>
        public string sUserDefineName
        {
            get
            {
                string sDate = "";
                string sStart = "";
                string sEnd = "";


                try
                {
                    sDate = GetNumFromStr(sStartTime.Substring(0, 10));
                    sStart = GetNumFromStr(sStartTime.Substring(11, 8));
                    sEnd = GetNumFromStr(sEndTime.Substring(11, 8));
                }
                catch (Exception)
                {
                }
 
                string s = string.Format("{0}_{1}_{2}_{3}.gpx",sDeviceID, sDate,sStart,sEnd);
                return s; 
            }
        }

        /// <summary>
        /// Keeps only the characters '0' to '9', so "2020-01-02" gives "20200102"; empty input
        /// gives an empty string.
        /// </summary>
        private string GetNumFromStr(string str)
        {
            string s = "";

            for (int i = 0; i < str.Length; i++)
            {
                char c =  char.Parse(str.Substring(i, 1));

                int ascii = (int)c;

                if (ascii >= char.Parse("0") && ascii <= char.Parse("9"))
                {
                    s = s + c.ToString();
                }
            }
            
            return s;
        }


    }
}
