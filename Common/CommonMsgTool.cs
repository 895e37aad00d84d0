using System;
using System.Collections.Generic;
using System.Text;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace Common
{
    #region 每隔一定时间，写一次文件
    public class WriteTxtTimeAuto
    {
        private List<string> _Infos;
        /// <summary>
        /// With 0, the interval check always passes, so every AddInfo triggers a write.
        /// </summary>
        private int _WriteInterval = 60; //单位，秒。0s表示不自动写文件
        private DateTime _lastTime;
        private TimeSpan _timeSpan;
        private Mutex _mutex;
        private Thread _threadForWriteTxt;
        private string _StorePath;

        public WriteTxtTimeAuto()
        {
            _Infos = new List<string>();
            _mutex = new Mutex();
            _lastTime = DateTime.Now;
        }

        #region "参数定义"

        //写文件间隔，单位：秒
        public int WriteInterval
        {
            get { return _WriteInterval; }
            set { _WriteInterval = value; }
        }

        //数据存储路径（文件名为系统内部自动生成）
        public string StorePath
        {
            get { return _StorePath; }
            set { _StorePath = value; }
        }
        #endregion

        //添加需要缓存的内容
        public void AddInfo(string str, string fileName)
        {
            try
            {
                // The mutex makes adding, copying and clearing the buffer atomic across threads.
                _mutex.WaitOne();

                _Infos.Add(str);

                // The interval is checked only when a line is added. With 60 s, lines added at 0 s
                // and 30 s wait for the first add at 60 s or later.
                _timeSpan = DateTime.Now - _lastTime;

                if (_timeSpan.TotalMilliseconds >= _WriteInterval * 1000)
                {
                    // The writer thread gets its own snapshot, so the buffer can be cleared and
                    // refilled meanwhile.
                    string[] strInfos = new string[_Infos.Count];
                    _Infos.CopyTo(strInfos, 0);
                    _Infos.Clear();
                    StartWriteTxt(strInfos, fileName);
                    _lastTime = DateTime.Now;
                }
            }
            catch (Exception)
            { }
            finally
            {
                _mutex.ReleaseMutex();
            }
        }

        private void StartWriteTxt(string[] strs, string fileName)
        {
            // If there is no valid path or the file name is empty, the snapshot is not written;
            // the buffer is already cleared, so those lines are lost.
            if (_StorePath == null || !Directory.Exists(_StorePath) || fileName==string.Empty)
            {
                return;
            }
            // A new writer starts only if the previous one is not running; otherwise this batch is
            // not written.
            if (_threadForWriteTxt == null || _threadForWriteTxt.ThreadState != System.Threading.ThreadState.Running)
            {
                _threadForWriteTxt = new Thread(WriteTxt);
                _threadForWriteTxt.Start(new object[]{strs, fileName});
            }
        }

        //把字符串数组输出到文件
        private void WriteTxt(object param)
        {
            // With a null name, the file is GPS plus the digits of the current time in StorePath;
            // otherwise the given name is used as is.
            string filename = ((System.Object[])param)[1] == null ? string.Format("{0}\\GPS{1}.txt", _StorePath, CommonHelper.GetNumFromStr(System.DateTime.Now.ToString())) : ((System.Object[])param)[1].ToString();
            FileStream fs;
            StreamWriter sw;
            try
            {
                fs = new FileStream(filename, FileMode.Append);
                // Encoding.Default is the system ANSI code page.
                sw = new StreamWriter(fs, Encoding.Default);
            }
            catch (Exception)
            {
                return;
            }
            try
            {
                #region 打开文件

                string[] strs = (string[])((object[])param)[0];
                for (int j = 0; j < strs.Length; j++)
                {
                    sw.Write(strs[j] + "\r\n");
                }
                #endregion
            }
            catch (Exception)
            {
            }
            finally
            {
                sw.Flush();
                sw.Close();
                fs.Close();
            }
        }
        #endregion
    }

    /// <summary>
    /// 按时间比较两个字符串
    /// </summary>
    public class ComparerDateTimeStr : System.Collections.IComparer
    {
        /// <summary>
        /// DateTime.Parse uses the current culture; an unparsable string throws, which aborts the
        /// sort.
        /// </summary>
        int System.Collections.IComparer.Compare(Object x, Object y)
        {
            try
            {
                DateTime time1 = DateTime.Parse(x.ToString());
                DateTime time2 = DateTime.Parse(y.ToString());
                if (time1 == time2)
                {
                    return 0;
                }
                if (time1 > time2)
                {
                    return 1;
                }
                else
                {
                    return -1;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }
    }

    public class DevOnOffRecord
    {
        public string Time;
        public bool Online;

    }
}
