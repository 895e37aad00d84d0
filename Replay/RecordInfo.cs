using System;
using Common;
using System.IO;

namespace Replay
{
    /// <summary>
    /// 录像记录类
    /// </summary>
    public class RecordInfo
    {
        //录像名
        public string sName;
        //录像大小
        public int nSize;
        //录像起始时间
        public string sStartTime;
        //结束时间
        public string sEndTime;

        public int nChannel;

        public string sDeviceName;

        public string sDeviceID;

        // 录像源类型
        private RecordSourceType _recordType;

        /// <summary>
        /// 录像文件源类型
        /// </summary>
        public RecordSourceType RecordType
        {
            set { _recordType = value; }
            get { return _recordType; }
        }

        /// <summary>
        /// 录像下载进度
        /// </summary>
        public int nProgress;

        /// <summary>
        /// 录像文件下载任务
        /// </summary>
        public int nTaskID;

        /// <summary>
        /// 本地文件名
        /// </summary>
        public string sLocalName;

        /// <summary>
        /// 行号
        /// </summary>
        public int nRowIndexInList;

        /// <summary>
        /// Strings start empty and the source type starts as Other.
        /// </summary>
        public RecordInfo()
        {
            sName = "";
            nSize = 0;
            sStartTime = "";
            sEndTime = "";
            sDeviceName = "";
            sDeviceID = "";
            nChannel = 0;
            nProgress = 0;
            nTaskID = 0;
            sLocalName = "";
            nRowIndexInList = 0;
            _recordType = RecordSourceType.Other;
        }

        /// <summary>
        /// 获取服务器命名规则的文件全名
        /// </summary>
        public string sFullName
        {
            get
            {
                string sChannel = "";
                // Channels 0-9 are padded to two digits, so 3 becomes 03. Negative and larger
                // channels are written as they are.
                if (nChannel < 10 && nChannel >= 0)
                {
                    sChannel = string.Format("0{0}", nChannel);
                }
                else
                {
                    sChannel = nChannel.ToString();
                }
                string strStartTimeDay = "";
                string strStartTimeTime = "";
                string strEndTimeTime = "";
                // Only sStartTime supplies a date; sEndTime contributes just its time. A string
                // too short for a Substring throws, the exception is dropped and the remaining
                // parts stay empty.
                try
                {
                    strStartTimeDay = GetNumFromStr(sStartTime.Substring(0, 10));
                    strStartTimeTime = GetNumFromStr(sStartTime.Substring(11, 8));
                    strEndTimeTime = GetNumFromStr(sEndTime.Substring(11, 8));
                }
                catch (Exception)
                {
                }
                // Reading sSavePath here creates the folder on disk. The folder uses the unpadded
                // channel while the file name uses the padded one, e.g. ...\3\dev_03_...asf.
                return string.Format("{0}\\{1}_{2}_{3}_{4}_{5}.asf", sSavePath
                                                                         , sDeviceID
                                                                         , sChannel
                                                                         , strStartTimeDay
                                                                         , strStartTimeTime
                                                                         , strEndTimeTime);
            }
        }

        /// <summary>
        /// 获取录像保存路径,不存在时创建
        /// </summary>
        public string sSavePath
        {
            get
            {
                // The enum member name becomes a folder level, so renaming a RecordSourceType
                // member changes where recordings are saved.
                string _sRecordType = RecordType.ToString();
                string sSavedFullPath = string.Format("{0}\\{1}\\{2}\\{3}", CommonHelper.sVideoDownloadPath
                                                                            , _sRecordType
                                                                            , sDeviceID
                                                                            , nChannel);
                // CreateDirectory also makes missing parent folders. An IO failure propagates out
                // of this getter.
                if (!Directory.Exists(sSavedFullPath))
                    Directory.CreateDirectory(sSavedFullPath);
                return sSavedFullPath;
            }
        }

        /// <summary>
        /// 设备+通道+录像开始时间+结束时间命名方式
        /// </summary>
        public string sUserDefineName
        {
            get
            {
                string sChannel = "";
                if (nChannel < 10 && nChannel >= 0)
                {
                    sChannel = string.Format("0{0}", nChannel);
                }
                else
                {
                    sChannel = nChannel.ToString();
                }
                string strStartTimeDay = "";
                string strStartTimeTime = "";
                string strEndTimeTime = "";
                try
                {
                    strStartTimeDay = GetNumFromStr( sStartTime.Substring(0, 10) );
                    strStartTimeTime = GetNumFromStr( sStartTime.Substring(11, 8) );
                    strEndTimeTime = GetNumFromStr( sEndTime.Substring(11, 8) );
                }
                catch (Exception)
                { 
                }
                // This is the sFullName file name without the folder, so reading it touches no
                // disk.
                return string.Format("{0}_{1}_{2}_{3}_{4}.asf", sDeviceID
                                                                , sChannel
                                                                , strStartTimeDay
                                                                , strStartTimeTime
                                                                , strEndTimeTime);
            }
        }

        /// <summary>
        /// 从字符串中获得数字
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        private string GetNumFromStr(string str)
        {
            string strDste = "";
            // Keeps ASCII digits in their order and drops everything else, e.g. "08:09:10" becomes
            // "080910".
            for (int i = 0; i < str.Length; i++)
            {
                char c = char.Parse( str.Substring(i,1) );
                int nchar = (int)c;
                if ( nchar >= char.Parse("0") && nchar <= char.Parse("9") )
                {
                    strDste += c.ToString();
                }
            }
            return strDste;
        }

    }
}
