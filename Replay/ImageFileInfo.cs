using System;
using Common;
using System.Windows.Forms;

namespace Replay
{
    public class ImageFileInfo
    {
        public string ServerName;
        public string DeviceID;
        public string CreateTime;
        public int CHIndex;
        public int Size;

        string _localFileName = string.Empty;        
        public int TaskID;
        public int Progress;

        public int RowIndex;

        /// <summary>
        /// Chars 0-9 of CreateTime give the date part and the 8 chars from index 11 give the time
        /// part. The channel is not zero-padded here.
        /// </summary>
        public string LocalDefineName
        {
            get
            {
                string strCreateTimeDay = "";
                string strCreateTimeTime = "";
                // A null or too-short CreateTime throws here. The exception is dropped and the
                // unfilled parts stay empty, giving a name like DeviceID_CHIndex__.jpg.
                try
                {
                    strCreateTimeDay = CommonHelper.GetNumFromStr(CreateTime.Substring(0, 10));
                    strCreateTimeTime = CommonHelper.GetNumFromStr(CreateTime.Substring(11, 8));
                }
                catch (Exception)
                {
                }
                return string.Format("{0}\\{1}_{2}_{3}_{4}.jpg", LocalSavePath
                                                                         , DeviceID
                                                                         , CHIndex
                                                                         , strCreateTimeDay
                                                                         , strCreateTimeTime);
            }
        }
        public string LocalFileName
        {
            get
            {
                return _localFileName;
            }
            set
            {
                _localFileName = value;
            }
        }

        /// <summary>
        /// Only builds the folder string. Unlike RecordInfo.sSavePath, it never creates the folder.
        /// </summary>
        public string LocalSavePath
        {
            get
            {
                return string.Format("{0}\\{1}\\{2}", CommonHelper.sPictureDownloadPath, DeviceID, CHIndex);
            }
        }
    }
}
