using System;
using System.Data;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.Threading;

using Common.Data;
using Common.View;
using Common.Localizable;
using Common;

using AppConfig;

namespace Replay
{
    public partial class VideoFileList : VMS_Ctrl
    {
        /// <summary>
        /// Write-only. False switches the context menu to the remote-file rules in
        /// contextMenuStripRow_Opened.
        /// </summary>
        public bool bIsLocalFile
        {
            set { _bIsLocalFile = value; }
        }

        /// <summary>
        /// Filled by GetSelectedFileByChecked. Null until that runs.
        /// </summary>
        public RecordInfo[] UserSelectFiles
        {
            get { return _UserSelectFiles; }
        }

        /* DataGridView的列号常量 */
        private const int _ncolIndexIndex               = 0;    // DataGridViewd列索引
        private const int _ncolIndexSelected            = 1;    // 选择
        private const int _ncolIndexFileName            = 2;    // 文件名
        private const int _nColIndexStartTime           = 3;    // 开始时间
        private const int _nColIndexEndTime             = 4;    // 结束时间
        private const int _nColIndexFileSize            = 5;    // 文件大小
        private const int _nColIndexChannelID           = 6;    // 路数
        private const int _nColIndexDeviceName          = 7;    // 设备名称
        private const int _nColIndexProgress            = 8;    // 进度
        private const int _nColIndexStatus              = 9;    // 状态
        private const int _nColIndexDeviceID            = 10;   // 设备ID

        private const int _nColIndexRate                = 11;   // 速度
        private const int _nColIndexTaskID              = 12;   // 任务ID

        private const int _nColIndexStartSize           = 13;   // 初始大小
        private const int _nColIndexStartDownloadTime   = 14;   // 开始下载的时间
        private const int _nColIndexObj                 = 15;   // 记录对象

        private DataTable                   _dt;
        private Dictionary<int, int>        _TaskID2RowIndex    = new Dictionary<int, int>();
        private DateTime                    _lastUpdateTime     = DateTime.Now;
        private bool                        _clickHead          = false;

        private bool                        _IsTimeVedio        = false;
        private Dictionary<int, int>        _dictLastDownloadSize = new Dictionary<int, int>();

        private bool                        _bIsLocalFile       = true;

        private RecordInfo[]                _UserSelectFiles;
        private bool                        _bIsDownloading;

        private Thread                      _ThreadForUpdateListIndex;
        /// <summary>
        /// Grid row index of the last clicked cell, used by the context-menu actions.
        /// </summary>
        private int                         _nCurSelectRowIndex;
        private bool                        _bMenuDownload;

#region ---------- 与父窗体的交互 与子窗体的父子关系--------------------------------------------

        // 向视频回放页面发送命令
        private CmdExecute _cmdFire;

        // Event：向视频回放页面发送命令
        internal event CmdExecute eCmdFire
        {
            // Lock-free add: read the current delegate, combine, and swap it in only if no other
            // thread changed _cmdFire meanwhile; otherwise retry with the newer value.
            add
            {   // 首次添加委托
                CmdExecute win = _cmdFire;
                CmdExecute current;
                do
                {
                    current = win;
                    CmdExecute newe = (CmdExecute)System.Delegate.Combine(current, value);
                    win = System.Threading.Interlocked.CompareExchange<CmdExecute>(ref _cmdFire, newe, current);
                } while (win != current);
            }
            // Same retry loop as add, using Delegate.Remove. Removing a handler that was never
            // added leaves the list unchanged.
            remove
            {   // 移除委托
                CmdExecute win = _cmdFire;
                CmdExecute current;
                do
                {
                    current = win;
                    CmdExecute removenow = (CmdExecute)System.Delegate.Remove(current, value);
                    win = System.Threading.Interlocked.CompareExchange<CmdExecute>(ref _cmdFire, removenow, current);
                } while (win != current);
            }
        }
#endregion ---------------------------------------------------------------------------------------

#region ---------- 子窗体之间的交互 ----------------------------------------------------------

        /// <summary>
        /// 接受子窗体发来的指令
        /// </summary>
        internal void RecieveOrders(object sender, ArgCmdInternal arg)
        {
            // 判断指令发送者
            if (sender.ToString() != this.ToString())
            {
                // Only commands whose sender's ToString text equals this control's are handled.
                return;
            }

            // 令每个对象的事件方法指向VideoFileList，它需处理的状态有：
            if (arg.eCmd == cmdInternal.cmdUpdateDownloadProgress) // 更新文件下载进度
            {
                // cmdData must be int[] { task ID, bytes downloaded so far }.
                int[] arrData = (int[])arg.cmdData;
                UpdateDownloadProgress(arrData[0], arrData[1]);
                return;
            }
            else if (arg.eCmd == cmdInternal.cmdUpdateTimeVideoDownloadProgress)
            {
                // cmdData must be string[] { device ID, channel index, elapsed whole seconds }. A
                // non-numeric third item throws.
                string[] arrData = (string[])arg.cmdData;

                TimeSpan ts = new TimeSpan(0, 0, int.Parse(arrData[2]));
                // Whole seconds are split into hours:minutes:seconds without zero padding.
                // Example: "3725" gives "1:2:5".
                string progressMsg = string.Format("{0}:{1}:{2}", (int)ts.TotalHours, (int)(ts.TotalMinutes - (int)ts.TotalHours * 60), ts.TotalSeconds - (int)ts.TotalMinutes * 60);

                UpdateTimeVideoDownloadProgress(arrData[0], arrData[1], progressMsg);
                return;
            }
            else if (arg.eCmd == cmdInternal.cmdTimeVideoDownloadFinished)
            {
                if (dgv.Rows.Count>0)
                {
                    // Time-download mode keeps exactly one row, so row 0 is the download.
                    dgv[_nColIndexStatus, 0].Value = LangMng.DictStrTableMsg.ContainsKey(LangKey.Msg.MsgDwonLoadFinish.ToString()) ? LangMng.DictStrTableMsg[LangKey.Msg.MsgDwonLoadFinish.ToString()] : "下载完成";
                }
            }
        }

#endregion ------------------------------------------------------------------------------

#region ---------- 子控件事件响应方法 ----------------------------------------------------

        public VideoFileList()
        {
            this.InitializeComponent();
            this.Name       = typeof(VideoFileList).Name;

            InitFileList();     // 初始化文件列表
            CommonEvent.ParamChangedHandler += new EventHandler(CommonEvent_ParamChangedHandler);
            // Must run after InitFileList: it walks _dt.Columns, which is null before that.
            Lang_Changing(null, null);
            // Mono binds the grid again when it gets its handle, with new columns: the hidden and
            // read-only ones are set again then.
            dgv.DataBindingComplete += delegate
            {
                dgv.Columns[_nColIndexTaskID].Visible = dgv.Columns[_nColIndexObj].Visible = false;
                dgv.Columns[_nColIndexStartSize].Visible = dgv.Columns[_nColIndexStartDownloadTime].Visible = false;
                for (int i = 0; i < dgv.Columns.Count; i++)
                {
                    dgv.Columns[i].ReadOnly = i != _ncolIndexSelected || _bIsDownloading;
                }
            };
        }

        private void UpdateTimeVideoDownloadProgress(string deviceID, string channelIndex, string progressMsg)
        {
            TimeSpan ts = DateTime.Now - _lastUpdateTime;
            if (ts.TotalMilliseconds <= 500) // 以[毫秒]为单位
            {
                return;
            }
            _lastUpdateTime = DateTime.Now;

            // Progress text is written only while the list holds the single time-download row.
            if (dgv.Rows.Count != 1)
            {
                return;
            }
            dgv[_nColIndexProgress, 0].Value = progressMsg;
        }

        internal void AddTimeVideoDownloadRecord(RecordInfo info)
        {
            // Turns off double-click play and limits the context menu to Open Folder.
            // AddRecordToList switches back.
            _IsTimeVedio = true;
            // Any earlier rows are dropped; this mode always shows one row.
            _dt.Rows.Clear();

            DataRow dr = _dt.NewRow();
            
            dr[_ncolIndexIndex] = 1;
            dr[_nColIndexDeviceID] = info.sDeviceID;
            dr[_nColIndexChannelID] = info.nChannel.ToString();
            dr[_nColIndexDeviceName] = info.sDeviceName;
            dr[_ncolIndexFileName] = Path.GetFileName(info.sLocalName);
            dr[_nColIndexStartTime] = info.sStartTime;
            dr[_nColIndexEndTime] = info.sEndTime;
            dr[_nColIndexObj] = info;
            
            _dt.Rows.Add(dr);

            dgv.Columns[_nColIndexRate].Visible = false;
            dgv.Rows[0].ContextMenuStrip = contextMenuStripRow;
        }

        private void UpdateDownloadProgress(int nTaskID, int nHasDownload)
        {
            try
            {
                // Shares _lastUpdateTime with UpdateTimeVideoDownloadProgress. Any update within
                // 500 ms of the last accepted one is dropped, not queued.
                TimeSpan ts = DateTime.Now - _lastUpdateTime;
                if (ts.TotalMilliseconds <= 500) // 以[毫秒]为单位
                {
                    return;
                }
                _lastUpdateTime = DateTime.Now;
                if (_dt == null)
                {
                    return;
                }
                if (!_TaskID2RowIndex.ContainsKey(nTaskID))
                {
                    return;
                }

                if (!_dictLastDownloadSize.ContainsKey(nTaskID))
                {
                    _dictLastDownloadSize.Add(nTaskID, 0);
                }

                double realtimeRate = 0;
                double averageRate  = 0;

                // A stored size of 0 means this is the first sample for the task. A smaller count
                // means the server restarted the download. In both cases both rates stay 0 for
                // this update.
                if (_dictLastDownloadSize[nTaskID] > 0 && nHasDownload > _dictLastDownloadSize[nTaskID]) //排除服务器端重新开始下载的情况
                {
                    // The byte delta since the last accepted update, divided by the seconds since
                    // that update, divided by 1024 gives KB/s. Example: 1048576 more bytes after
                    // 0.8 s gives 1280 KB/s.
                    realtimeRate = (((double)(nHasDownload - _dictLastDownloadSize[nTaskID]) / ts.TotalSeconds)) / (double)1024;
                  
                    object objStartTime = _dt.Rows[_TaskID2RowIndex[nTaskID]][_nColIndexStartDownloadTime];//开始下载的时间
                    // The start time is stored as text in a string column and parsed back here. If
                    // the start message was never posted, the cell is empty, the parse throws and
                    // the empty catch drops the whole update.
                    TimeSpan tsTemp = DateTime.Now - DateTime.Parse(objStartTime.ToString());

                    // The average counts only bytes fetched since the start size was stored by
                    // EditFileStateInList. Example: start size 0 and 10485760 bytes after 20 s
                    // gives 512 KB/s.
                    averageRate = (((double)(nHasDownload - int.Parse(_dt.Rows[_TaskID2RowIndex[nTaskID]][_nColIndexStartSize].ToString())) / tsTemp.TotalSeconds)) / (double)1024;
                }

                float v            = 1;
                _dictLastDownloadSize[nTaskID] = nHasDownload;

                DataRow dr = _dt.Rows[_TaskID2RowIndex[nTaskID]];

                ((RecordInfo)dr[_nColIndexObj]).nProgress = nHasDownload;//设置已下载大小

                string strSize = dr[_nColIndexFileSize].ToString();
                
                // Column 5 holds the size in whole KB. With 0 KB, the comparison below is always
                // true and the row shows "100%".
                v          = int.Parse(strSize);
                // nHasDownload / 1024 is integer division down to whole KB, then divided by the KB
                // size as a float. Example: 512000 bytes of a 1000 KB file gives 500 / 1000 = 0.5,
                // shown as "50%".
                dr[_nColIndexProgress]  = string.Format("{0}%", (int)(100 * (nHasDownload / 1024 / v)));
                // Needs the "RealTime" and "Average" keys. A missing key throws after the progress
                // cell and nProgress are already written, and the rest is skipped.
                dr[_nColIndexRate]      = string.Format("{0}:{1}KB/S  {2}:{3}KB/S", LangMng.DictStrTableMsg["RealTime"], ((int)realtimeRate).ToString(), LangMng.DictStrTableMsg["Average"], ((int)averageRate).ToString());
                if (nHasDownload / 1024 >= (int)v)
                {
                    dr[_nColIndexProgress]  = "100%";
                    dr[_nColIndexRate]      = "";
                }
            }
            catch
            {
            }
        }

        protected override void Lang_Changing(object sender, EventArgs arg)
        {
            base.Lang_Changing(sender, arg);
                        
            //修改dgv列头名称
            foreach (DataColumn dc in _dt.Columns)
            {
                if (DictStrForLang.ContainsKey(dc.Caption))
                {
                    dc.ColumnName = DictStrForLang[dc.Caption];
                }
            }

            //恢复dgv列的显示状态
            if (dgv.Columns.Count != 0)
            {
                // Renaming the bound columns can make the grid rebuild them, so the hidden
                // columns, frozen columns and read-only flags set in InitFileList are applied
                // again here.
                dgv.Columns[_nColIndexTaskID].Visible               = false;
                dgv.Columns[_nColIndexObj].Visible                  = false;
                dgv.Columns[_nColIndexStartSize].Visible            = false;
                dgv.Columns[_nColIndexStartDownloadTime].Visible    = false;

                dgv.Columns[_ncolIndexIndex].Frozen = true;
                dgv.Columns[_ncolIndexSelected].Frozen = true;

                for (int i = 0; i < dgv.Columns.Count; i++)
                {
                    if (i != _ncolIndexSelected)
                    {
                        dgv.Columns[i].ReadOnly = true;
                    }
                }
            }

            //修改右键菜单的文字变化
            for (int i = 0; i < this.contextMenuStripRow.Items.Count; i++)
            {
                if (this.contextMenuStripRow.Items[i].GetType() == typeof(ToolStripMenuItem) && DictStrForLang.ContainsKey(this.contextMenuStripRow.Items[i].Name))
                {
                    this.contextMenuStripRow.Items[i].Text = DictStrForLang[this.contextMenuStripRow.Items[i].Name];
                }
            }
        }

        // 双击条目播放视频文件
        private void dgvVideoFileList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                //如果是在线下载的视频 不播放
                if (_IsTimeVedio)
                {
                    return;
                }

                if (e.ColumnIndex == -1 || e.RowIndex == -1)
                {
                    return;
                }

                if (!ConfigMng.FunConfig.RecordPlay)
                {
                    return;
                }

                // Column 0 holds the 1-based sequence number given when the row was added, so
                // value minus one is the row's position in _dt. This holds even after the grid is
                // sorted, when e.RowIndex no longer matches it. Example: grid row 3 showing "1"
                // maps to _dt row 0.
                int rowIndex = (int.Parse(dgv[0, e.RowIndex].Value.ToString()) - 1);

                RecordInfo recordFile = (RecordInfo)_dt.Rows[rowIndex][_nColIndexObj];
                string fileName = recordFile.sLocalName;

                if (!File.Exists(fileName))
                {
                    return;
                }

                FileInfo file = new FileInfo(recordFile.sLocalName);
                // A local file shorter than the recorded size is treated as incomplete, and a
                // double-click does nothing.
                if (recordFile.nSize > file.Length)
                {
                    return;
                }

                string strMsg;

                // Playing is refused when offline unless the OfflineVideoPlay setting allows it.
                if (!Settings1.Default.OfflineVideoPlay && !ConstDefine.Online)
                {
                    strMsg = LangMng.DictStrTableMsg.ContainsKey("wrnPlayVideoForbidOffline") ? LangMng.DictStrTableMsg["wrnPlayVideoForbidOffline"] : "离线状态下不允许播放视频，若要播放请以管理员身份修改配置。";
                    MsgBox.Warning(strMsg);
                    return;
                }

                //设置当前行号，以便于取文件属性
                recordFile.nRowIndexInList = e.RowIndex;

                //发送播放指令
                ArgCmdInternal arg = new ArgCmdInternal();
                arg.eCmd = cmdInternal.cmdPlayVideoFile;
                arg.cmdData = recordFile;
                // _cmdFire is invoked directly, so a handler must be attached through eCmdFire
                // first; otherwise the catch shows the error.
                _cmdFire(this, arg);
            }
            catch (Exception ex)
            {
                MsgBox.Error(ex.Message);
            }
        }

        // 选择条目
        private void dgvVideoFileList_SelectionChanged(object sender, EventArgs e)
        {
            // 正在下载时不能响应此方法
            if (bIsDownloading)
            {
                return;
            }

            // 多选
            int cnt = dgv.SelectedRows.Count;
            // A single selection never ticks anything. A multi-row selection ticks every selected
            // row and never unticks one.
            if (cnt < 2)
            {
                return;
            }
            for (int i = 0; i < dgv.SelectedRows.Count; i++)
            {
                dgv[_ncolIndexSelected, dgv.SelectedRows[i].Index].Value = true;
            }
        }

        // 鼠标点击dgv，响应右、左键
        private void dgvVideoFileList_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // 鼠标点击表头
            if (e.ColumnIndex == -1 || e.RowIndex == -1)
            {
                // contextMenuStripRow_Opening reads this flag to suppress the menu on header
                // clicks.
                _clickHead = true;
                return;
            }
            _clickHead = false;

            // This is a grid row index; handlers map it to a _dt row through the sequence number
            // in column 0.
            _nCurSelectRowIndex = e.RowIndex;

            // 点右键把行选中
            if (e.Button == MouseButtons.Right)
            {
                // Right click replaces the selection with one row, so SelectionChanged sees a
                // count of 1 and ticks nothing.
                dgv.ClearSelection();
                dgv.Rows[e.RowIndex].Selected = true;
                return;
            }

            // 点左键在已选行的基础上按住Ctrl，则反选
            if (e.Button == MouseButtons.Left)
            {
                if (this.bIsDownloading)
                {
                    return;
                }

                if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
                {
                    // Ctrl+left click sets the tick to the opposite of the row's selection state
                    // at mouse-down.
                    dgv[_ncolIndexSelected, e.RowIndex].Value = !dgv.Rows[e.RowIndex].Selected;
                }
            }
        }

        // 此处不起作用，若要实现排序刷新应该使用dt的排序方法DataView
        private void dgvVideoFileList_Sorted(object sender, EventArgs e)
        {
        }

        // 刷新序号
        private void ThreadForUpdateListIndex()
        {
            for (int i = 0; i < dgv.Rows.Count; i++)
            {
                dgv[0, i].Value = (i + 1).ToString();
            }
        }

        // 点击 下载
        private void ToolStripMenuItemDownload_Click(object sender, EventArgs e)
        {
            // GetSelectedFileByChecked reads and clears this flag, returning only this row.
            _bMenuDownload = true;
            dgv[_ncolIndexSelected, _nCurSelectRowIndex].Value = true;

            ArgCmdInternal arg = new ArgCmdInternal();
            arg.eCmd = cmdInternal.cmdVideoDownload;
            _cmdFire(this, arg);
        }

        // 点击 播放
        private void ToolStripMenuItemPlay_Click(object sender, EventArgs e)
        {
            string strMsg;

            if (!Settings1.Default.OfflineVideoPlay && !ConstDefine.Online)
            {
                strMsg = LangMng.DictStrTableMsg.ContainsKey("wrnPlayVideoForbidOffline") ? LangMng.DictStrTableMsg["wrnPlayVideoForbidOffline"] : "离线状态下不允许播放视频，若要播放请以管理员身份修改配置。";
                MsgBox.Warning(strMsg);
                return;
            }


            // Same sequence-number mapping as the double-click handler, but no length check: a
            // partly downloaded file is still sent for playing.
            int rowIndex = (int.Parse(dgv[0, _nCurSelectRowIndex].Value.ToString()) - 1);

            DataRow dr = _dt.Rows[rowIndex];

            RecordInfo recordFile = (RecordInfo)dr[_nColIndexObj];

            string fileName = recordFile.sLocalName;



            if (!File.Exists(recordFile.sLocalName))
            {
                if (LangMng.DictStrTableMsg.ContainsKey(LangKey.Msg.MsgFileNoExisit.ToString()))
                {
                    MsgBox.Warning(LangMng.DictStrTableMsg[LangKey.Msg.MsgFileNoExisit.ToString()]);
                }
                else
                {
                    MsgBox.Warning("文件不存在！");
                }

                return;
            }
            FileInfo file = new FileInfo(recordFile.sLocalName);
            long   length = recordFile.nSize;//从公共服务器上获取的 录像文件大小
            long   len    = file.Length; //本地已下载文件的大小

            //设置当前行号，以便于取文件属性
            recordFile.nRowIndexInList = _nCurSelectRowIndex;

            //发送播放指令
            ArgCmdInternal arg = new ArgCmdInternal();
            arg.eCmd = cmdInternal.cmdPlayVideoFile;
            arg.cmdData = recordFile;
            _cmdFire(this, arg);
        }

        // 点击 打开所在目录
        private void ToolStripMenuItemOpenFolder_Click(object sender, EventArgs e)
        {
            if (dgv.SelectedRows.Count < 1)
            {
                return;
            }

            try
            {
                string strFolder = string.Empty;
                // Uses the last clicked row, not the first selected one.
                int rowIndex = (int.Parse(dgv[0, _nCurSelectRowIndex].Value.ToString()) - 1);

                DataRow dr = _dt.Rows[rowIndex];

                RecordInfo recordFile = (RecordInfo)dr[_nColIndexObj];


                if (!File.Exists(recordFile.sLocalName))
                {
                    if (LangMng.DictStrTableMsg.ContainsKey(LangKey.Msg.MsgFileNoExisit.ToString()))
                    {
                        MsgBox.Warning(LangMng.DictStrTableMsg[LangKey.Msg.MsgFileNoExisit.ToString()]);
                    }
                    else
                    {
                        MsgBox.Warning("文件不存在！");
                    }

                    return;
                }

                strFolder = recordFile.sLocalName;

                Process p = new Process();
                // explorer with /select opens the folder and highlights the file.
                p.StartInfo.FileName = "explorer";
                p.StartInfo.Arguments = "/select,\"" + strFolder + "\"";    // 如果有空格的路径需要双引号
                p.Start();
            }
            catch (Exception)
            {
            }
        }

        // 点击 全选
        private void ToolStripMenuItemSelectAll_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < _dt.Rows.Count; i++)
            {
                // Column 1 is DBNull in the single row added by AddTimeVideoDownloadRecord, where
                // this cast would throw. This menu item is hidden in that mode by
                // contextMenuStripRow_Opened.
                if (!(bool)_dt.Rows[i][_ncolIndexSelected])
                {
                    _dt.Rows[i][_ncolIndexSelected] = true;
                }
            }
        }

        // 点击 清除选择
        private void ToolStripMenuItemClearSelected_Click(object sender, EventArgs e)
        {
            dgv.CurrentCell = dgv[_ncolIndexIndex, _nCurSelectRowIndex];            // 设置当前单元格为鼠标右键点击的单元格

            for (int i = 0; i < _dt.Rows.Count; i++)
            {
                if ((bool)_dt.Rows[i][_ncolIndexSelected])
                {
                    _dt.Rows[i][_ncolIndexSelected] = false;
                }
            }
        }

        // 右键菜单的打开事件
        private void contextMenuStripRow_Opened(object sender, EventArgs e)
        {
            try
            {
                //区分是否为远程文件
                //如果是在线播放 右键菜单就只能够选择打开所在目录
                if (_IsTimeVedio)
                {
                    for (int i = 0; i < contextMenuStripRow.Items.Count; i++)
                    {
                        contextMenuStripRow.Items[i].Visible = false;
                    }
                    ToolStripMenuItemOpenFolder.Visible = true;
                    ToolStripMenuItemOpenFolder.Enabled = true;
                    return;
                }
                else
                {
                    // Every item is made visible again on each open, so the RecordPlay check below
                    // must come last to hide Play.
                    for (int i = 0; i < contextMenuStripRow.Items.Count; i++)
                    {
                        contextMenuStripRow.Items[i].Visible = true;
                    }
                }
                if (_bIsLocalFile)
                {
                    ToolStripMenuItemDownload.Enabled = false;
                    ToolStripMenuItemPlay.Enabled = true;
                    ToolStripMenuItemOpenFolder.Enabled = true;
                }
                else
                {
                    // Download stays disabled while a download runs.
                    ToolStripMenuItemDownload.Enabled = !_bIsDownloading;

                    int rowIndex = (int.Parse(dgv[0, _nCurSelectRowIndex].Value.ToString()) - 1);

                    DataRow dr = _dt.Rows[rowIndex];
                    RecordInfo recordFile = (RecordInfo)dr[_nColIndexObj];

                    // Local presence is checked through sFullName. Without that file, Play and
                    // Open Folder are disabled.
                    if (File.Exists(recordFile.sFullName))       // 本地存在此文件
                    {
                        string fileName = recordFile.sFullName;
                        FileInfo file = new FileInfo(recordFile.sFullName);
                        long serverLen = recordFile.nSize; //从公共服务器上获取的 文件大小
                        long localLen = file.Length; //本地已下载文件的大小

                        // Both branches enable Play. Download is turned off only when the local
                        // file is at least the recorded size and no download is running.
                        if (serverLen > localLen)   // 本端下载量小于服务器
                        {
                            ToolStripMenuItemPlay.Enabled = true;       // 播放
                        }
                        else                        // 本端下载量大于服务器
                        {
                            ToolStripMenuItemPlay.Enabled = true;   // 播放

                            if (!_bIsDownloading)
                            {
                                ToolStripMenuItemDownload.Enabled = false;
                            }
                        }

                        ToolStripMenuItemOpenFolder.Enabled = true;
                    }
                    else
                    {
                        ToolStripMenuItemPlay.Enabled = false;
                        ToolStripMenuItemOpenFolder.Enabled = false;
                    }
                }

                if (!ConfigMng.FunConfig.RecordPlay)
                {
                    ToolStripMenuItemPlay.Visible = false;
                }
            }
            catch (Exception)
            {
            }
        }

        void CommonEvent_ParamChangedHandler(object sender, EventArgs e)
        {
        }

        internal void ShowTimeVideoDownloadFailInfo(string p)
        {
            if (dgv.Rows.Count > 0)
            {
                dgv[_nColIndexStatus, 0].Value = p;
            }
        }

        private void contextMenuStripRow_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // No menu on header clicks, when no row is selected, or when no data cell was clicked
            // since the list was cleared.
            e.Cancel = _clickHead || dgv.SelectedRows.Count == 0 || _nCurSelectRowIndex < 0;
        }

#endregion -----------------------------------------------------------------------------

#region ---------- 自定义方法-------------------------------------------------------------

        /// <summary>
        /// 初始化文件列表
        /// </summary>
        private void InitFileList()
        {
            // The columns below must be added in the same order as the _nColIndex… constants,
            // because the grid and rows are addressed by those positions.
            dgv.AllowUserToAddRows                  = false;
            dgv.RowHeadersWidthSizeMode             = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dgv.RowHeadersVisible                   = false;
            dgv.Columns.Clear();
            
            _dt                                     = new DataTable();

            // Columns without a DataType are strings, so numbers and times stored in them come
            // back as text.
            DataColumn dc                           = new DataColumn();
            dc.ColumnName   = "序号";
            dc.Caption      = "ColIndex";
            _dt.Columns.Add(dc);

            dc              = new DataColumn();
            dc.ColumnName   = "选择";
            dc.Caption      = "ColSelection";
            dc.DataType     = typeof(bool);
            _dt.Columns.Add(dc);

            dc              = new DataColumn();
            dc.ColumnName   = "文件名";
            dc.Caption      = "ColFileName";
            _dt.Columns.Add(dc);

            dc              = new DataColumn();
            dc.ColumnName   = "开始时间";
            dc.Caption      = "ColStartTime";
            _dt.Columns.Add(dc);

            dc              = new DataColumn();
            dc.ColumnName   = "结束时间";
            dc.Caption      = "ColEndTime";
            _dt.Columns.Add(dc);

            dc              = new DataColumn();
            dc.ColumnName   = "文件大小（KB）";
            dc.Caption      = "ColFileSize";
            _dt.Columns.Add(dc);

            dc              = new DataColumn();
            dc.ColumnName   = "通道";
            dc.Caption      = "ColChannel";
            _dt.Columns.Add(dc);

            dc              = new DataColumn();
            dc.ColumnName   = "设备名称";
            dc.Caption      = "ColDeviceName";
            _dt.Columns.Add(dc);

            dc              = new DataColumn();
            dc.ColumnName   = "进度";
            dc.Caption      = "ColDownloadProcess";
            _dt.Columns.Add(dc);

            dc              = new DataColumn();
            dc.ColumnName   = "状态";
            dc.Caption      = "ColStatus";
            _dt.Columns.Add(dc);

            dc              = new DataColumn();
            dc.ColumnName   = "设备ID";
            dc.Caption      = "ColDeviceID";
            _dt.Columns.Add(dc);

            dc              = new DataColumn();
            dc.ColumnName   = "速度";
            dc.Caption      = "ColSpeed";
            _dt.Columns.Add(dc);

            dc              = new DataColumn();
            dc.ColumnName   = "任务ID";
            dc.Caption      = "colTaskID";
            _dt.Columns.Add(dc);

            dc              = new DataColumn();
            dc.ColumnName   = "初始大小";
            dc.Caption      = "colStartSize";
            _dt.Columns.Add(dc);

            dc              = new DataColumn();
            dc.ColumnName   = "开始下载的时间";
            dc.Caption      = "colStartDownloadTime";
            _dt.Columns.Add(dc);

            dc              = new DataColumn();
            dc.ColumnName   = "记录对象";
            dc.Caption      = "colRecordObj";
            dc.DataType     = typeof(RecordInfo);
            _dt.Columns.Add(dc);


            // The grid generates its columns from _dt, so grid and table column indexes match.
            dgv.DataSource  = _dt; 
            dgv.Columns[_nColIndexTaskID].Visible   = false;
            dgv.Columns[_nColIndexObj].Visible      = false;

            dgv.Columns[_nColIndexStartSize].Visible            = false;
            dgv.Columns[_nColIndexStartDownloadTime].Visible    = false;

            dgv.Columns[_ncolIndexIndex].Frozen = true;
            dgv.Columns[_ncolIndexSelected].Frozen = true;

            dgv.ContextMenuStrip = contextMenuStripRow;

            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                if (i != _ncolIndexSelected)
                {
                    dgv.Columns[i].ReadOnly = true;
                }
            }
        }

        /// <summary>
        /// 向文件列表添加记录
        /// </summary>
        public void AddRecord(List<RecordInfo> info)
        {
            if (info == null)
            {
                return;
            }

            //解决跨线程访问列表问题
            if (InvokeRequired)
            {
                // Invoke waits until the rows are added on the UI thread.
                Invoke(new dAddRecord(AddRecordToList), new object[] { info });
                return;
            }
            else
            {
                AddRecordToList(info);
            }
        }

        private delegate void dAddRecord(List<RecordInfo> info);

        private void AddRecordToList(List<RecordInfo> info)
        {
            try
            {
                _IsTimeVedio = false;

                if (info == null)
                {
                    return;
                }

                // An empty list leaves the rows in place.
                if (info.Count < 1)
                {
                    return;
                }

                int rowCnt = _dt.Rows.Count;
                dgv.Columns[_nColIndexRate].Visible = true;

                for (int i = 0; i < info.Count; i++)
                {
                    DataRow dr      = _dt.NewRow();

                    string txt1     = System.IO.Path.GetFileName(info[i].sLocalName);
                    string txt12    = info[i].sLocalName;

                    int nLen = 0;
                    int serverLen = info[i].nSize;
                    if (File.Exists(txt12))       // 本地存在此文件
                    {
                        FileInfo file = new FileInfo(txt12);
                        nLen = (int)(file.Length);
                    }
                    info[i].nProgress = nLen;
                    // Numbering continues from the rows already present. Example: with 3 rows, two
                    // new files get "4" and "5".
                    dr[0]           = (rowCnt + 1).ToString();
                    dr[1]           = false;
                    dr[2]           = txt1;
                    dr[3]           = info[i].sStartTime;
                    dr[4]           = info[i].sEndTime;
                    // Integer division to KB. Example: 1500 bytes shows as 1.
                    dr[5]           = info[i].nSize/1024;
                    // A size of 0 or less from the record shows "0%", whatever the local length
                    // is.
                    if (serverLen <= 0)
                    {
                        dr[8] = "0%";
                    }
                    else if (nLen <= serverLen)
                    {
                        // Example: 750000 local bytes of 1000000 gives "75%". A local file larger
                        // than the recorded size shows "100%".
                        dr[8] = string.Format("{0}%", (int)(100 * ((float)nLen / serverLen)));
                    }
                    else
                    {
                        dr[8]       = "100%";
                    }

                    dr[7]           = info[i].sDeviceName;

                    dr[_nColIndexDeviceID] = info[i].sDeviceID;

                    dr[6]           = info[i].nChannel;
                    dr[9]           = "";
                    // Rows get 0, -1, -2, … by position. InitTaskID and AssociateTaskIDToList
                    // later reset every row to 0.
                    dr[_nColIndexTaskID] = 0 - rowCnt;
                    dr[_nColIndexObj]    = info[i];
                    _dt.Rows.Add(dr);

                    rowCnt++;
                }
            }
            catch (Exception ex)
            {
                MsgBox.Error(ex.Message);
            }
        }

        /// <summary>
        ///  清空文件列表
        /// </summary>
        public void ClearList()
        {
            //解决跨线程访问列表问题
            if (InvokeRequired)
            {
                Invoke((MethodInvoker)(ClearFileList));
            }
            else
            {
                ClearFileList();
            }
        }

        /// <summary>
        /// 清空文件列表
        /// </summary>
        private void ClearFileList()
        {
            _dt.Rows.Clear();
            _nCurSelectRowIndex = -1;
        }
        
        /// <summary>
        ///  获取文件列表中选中的文件
        /// </summary>
        public void GetSelectedFileByChecked()
        {
            if (_dt == null || _dt.Rows.Count<1)
            {
                return;
            }

            // The filter uses the current, possibly translated, column name, so it must be built
            // on each call. The tick column is bool and is matched against 'true'.
            string strFilter    = string.Format("{0} = 'true'", _dt.Columns[_ncolIndexSelected].ColumnName);

            DataRow[] drowns    = _dt.Select(strFilter);

            if (drowns == null || drowns.Length == 0)
            {
                // When nothing is ticked and this is not a menu download, the code below replaces
                // this null with an empty array.
                _UserSelectFiles    = null;
            }

            int nLen;
            if (!_bMenuDownload)
            {
                _UserSelectFiles    = new RecordInfo[drowns.Length];
                for (nLen = 0; nLen < drowns.Length; nLen++)
                {
                    _UserSelectFiles[nLen] = (RecordInfo)drowns[nLen][_nColIndexObj];
                    // nRowIndexInList becomes the _dt row index, derived from the sequence number
                    // in column 0.
                    _UserSelectFiles[nLen].nRowIndexInList = int.Parse(drowns[nLen][0].ToString()) - 1;
                }

                // Every row's task ID is reset to 0 before a new batch of ticked files.
                InitTaskID();
            }
            else
            {
                // Menu download takes only the right-clicked row and clears the flag, so the next
                // call uses the ticked rows again.
                int nRowIndex           = int.Parse(dgv[0, _nCurSelectRowIndex].Value.ToString()) - 1;

                _UserSelectFiles    = new RecordInfo[1];
                _UserSelectFiles[0] = (RecordInfo)_dt.Rows[nRowIndex][_nColIndexObj];
                _UserSelectFiles[0].nRowIndexInList = nRowIndex;

                _bMenuDownload = false;
            }
        }

        private void InitTaskID()
        {
            for (int i = 0; i < _dt.Rows.Count; i++)
            {
                _dt.Rows[i][_nColIndexTaskID] = 0;
            }

        }

        public bool bIsDownloading
        {
            get { return _bIsDownloading; }
        }


        /// <summary>
        /// 根据文件名解析文件信息
        /// </summary>
        public RecordInfo GetVideoInfoFromFileName(string fileFullName)
        {
            if (!File.Exists(fileFullName))
            {
                return null;
            }

            RecordInfo recordInfo    = new RecordInfo();
            recordInfo.RecordType = RecordSourceType.Local;

            FileInfo file      = new FileInfo(fileFullName);

            try
            {
                bool bRightFileName = true;

                int count = 0;
                for (int i = 0; i < file.Name.Length; i++)
                {
                    if (file.Name.Substring(i, 1) == "_")
                    {
                        count++;
                    }
                }
                // Exactly four underscores are required, counted across the whole name including
                // the extension.
                if (count != 4)
                {
                    bRightFileName = false;
                }

                int nFirstUnderLineIndex    = file.Name.IndexOf("_");
                int nSecondUnderLineIndex   = file.Name.IndexOf("_", nFirstUnderLineIndex + 1);
                int nThirdUnderLineIndex    = file.Name.IndexOf("_", nSecondUnderLineIndex + 1);
                int nForthUnderLineIndex    = file.Name.IndexOf("_", nThirdUnderLineIndex + 1);

                int nFileExtensionIndex  = file.Name.LastIndexOf(".");
                int nFileExtensionIndex2 = file.Name.LastIndexOf(".");

                // The expected name is <device>_<channel>_<8 digits>_<6 digits>_<6 digits>.<ext>.
                // Example: for a name starting "A1_3_", the underscores sit at 2, 4, 13 and 20 and
                // the dot at 27. That gives gaps of 9, 7 and 7.
                if (nThirdUnderLineIndex - nSecondUnderLineIndex != 9 || nForthUnderLineIndex - nThirdUnderLineIndex != 7 || nFileExtensionIndex2 - nForthUnderLineIndex != 7)
                {
                    bRightFileName = false;
                }

                //日期信息的两种表示形式
                string strDate      = file.Name.Substring(nSecondUnderLineIndex + 1, 8);
                // If an underscore is missing, IndexOf gives -1 and these Substring calls can
                // throw. The catch then returns the same basic record as the else branch.
                string str5T1       = file.Name.Substring(nThirdUnderLineIndex + 1, 6);
                string str5T2       = file.Name.Substring(nForthUnderLineIndex + 1, 6);

                //若不为8、6、6位则不为符合要求的文件名
                if (strDate.Length != 8 || str5T1.Length != 6 || str5T2.Length != 6)
                {
                    bRightFileName = false;
                }

                if (bRightFileName)
                {
                    // 解析文件名
                    string strDeviceId   = file.Name.Substring(0, nFirstUnderLineIndex);
                    // A non-numeric channel segment throws here and falls to the catch.
                    int nChannelId       = int.Parse(file.Name.Substring(nFirstUnderLineIndex + 1, nSecondUnderLineIndex - nFirstUnderLineIndex - 1));

                    string strYear     = strDate.Substring(0, 4);
                    string strMonth    = strDate.Substring(4, 2);
                    string strDay      = strDate.Substring(6, 2);

                    string strHour1    = str5T1.Substring(0, 2);
                    string strMinute1  = str5T1.Substring(2, 2);
                    string strSecond1  = str5T1.Substring(4, 2);

                    string strHour2    = str5T2.Substring(0, 2);
                    string strMinute2  = str5T2.Substring(2, 2);
                    string strSecond2  = str5T2.Substring(4, 2);

                    recordInfo.sName      = file.Name;
                    recordInfo.nChannel    = nChannelId;
                    recordInfo.nProgress   = 100;
                    recordInfo.nSize       = (int)file.Length;
                    recordInfo.sDeviceID          = strDeviceId;

                    recordInfo.sEndTime    = string.Format("{0}-{1}-{2} {3}:{4}:{5}", strYear, strMonth, strDay, strHour2, strMinute2, strSecond2);
                    recordInfo.sStartTime  = string.Format("{0}-{1}-{2} {3}:{4}:{5}", strYear, strMonth, strDay, strHour1, strMinute1, strSecond1);
                    recordInfo.sLocalName  = file.FullName;

                    return recordInfo;
                }
                else
                {
                    // Names that do not match the pattern still get a record with name, size and
                    // path, but no device, channel or times.
                    recordInfo    = new RecordInfo();
                    recordInfo.RecordType = RecordSourceType.Local;
                    recordInfo.sName      = file.Name;
                    recordInfo.nSize       = (int)file.Length;
                    recordInfo.nProgress   = 100;
                    recordInfo.sLocalName  = file.FullName;

                    return recordInfo;
                }
            }
            catch (Exception)
            {
                recordInfo = new RecordInfo();
                recordInfo.RecordType  = RecordSourceType.Local;
                recordInfo.sName       = file.Name;
                recordInfo.nSize       = (int)file.Length;
                recordInfo.nProgress   = 100;
                recordInfo.sLocalName  = file.FullName;

                return recordInfo;
            }
        }

        /// <summary>
        ///  获取文件列表中选中的文件
        /// </summary>
        public List<RecordInfo> GetSelectedFiles()
        {
            GetSelectedFileByChecked();

            List<RecordInfo> lst = new List<RecordInfo>();

            // Always returns a list; it is empty when nothing is selected.
            if (_UserSelectFiles != null && _UserSelectFiles.Length != 0)
            {
                lst.AddRange(_UserSelectFiles);
            }

            return lst;
        }

        public void AfterDownloadFinished(int rowIndex)
        {
            // Out-of-range or negative row indexes are ignored.
            if (_dt == null || _dt.Rows.Count <= rowIndex || rowIndex < 0)
            {
                return;
            }

            _dt.Rows[rowIndex][_nColIndexProgress] = "100%";
            // The rate cell is cleared, possibly later when called off the UI thread. nProgress is
            // then set to the full size so the context menu and later progress treat the file as
            // complete.
            OnDownloadStop(rowIndex);

            RecordInfo rf = ((RecordInfo)_dt.Rows[rowIndex][_nColIndexObj]);
            rf.nProgress = rf.nSize;
        }


        /// <summary>
        ///  开始下载时禁止选择，只允许选择文件
        /// </summary>
        public void FileListReadOnly(bool readOnly)
        {
            // FileListReadOnly(false) marks a download as running: the tick column becomes
            // read-only, and the selection handlers stop ticking rows. FileListReadOnly(true)
            // reverses both.
            dgv.Columns[_ncolIndexSelected].ReadOnly = !readOnly;
            _bIsDownloading = !readOnly;
        }

        public void FileListEnable(bool enable)
        {
            this.dgv.Enabled = enable;
        }

        public void AssociateTaskIDToList(int taskID, int rowIndex)
        {
            if (_dt == null || rowIndex < 0 || rowIndex >= _dt.Rows.Count)
            {
                return;
            }

            // Only the newest task keeps a non-zero ID in the grid. _TaskID2RowIndex still keeps
            // entries for earlier tasks, so their progress updates still reach their rows.
            for (int i = 0; i < _dt.Rows.Count; i++  )
            {
                _dt.Rows[i][_nColIndexTaskID] = 0;
            }

            _dt.Rows[rowIndex][_nColIndexTaskID] = taskID;

            if (_TaskID2RowIndex.ContainsKey(taskID))
            {
                _TaskID2RowIndex.Remove(taskID);
            }
            // A repeated task ID is moved to the new row instead of throwing on a duplicate key.
            _TaskID2RowIndex.Add(taskID, rowIndex);
        }

        public void EditFileStateInList(int rowIndex, string msg)
        {
            if (_dt == null || rowIndex < 0 || rowIndex >= _dt.Rows.Count)
            {
                return;
            }

            _dt.Rows[rowIndex][_nColIndexStatus] = msg;
            // The queue writes the "downloading" text when a file starts (the key must exist). The
            // bytes already on disk (nProgress) and the time become the start of the average rate.
            if (msg == LangMng.DictStrTableMsg[LangKey.Msg.infoDownloading.ToString()])
            {
                _dt.Rows[rowIndex][_nColIndexStartSize] = (int)((RecordInfo)_dt.Rows[rowIndex][_nColIndexObj]).nProgress;
                _dt.Rows[rowIndex][_nColIndexStartDownloadTime] = DateTime.Now;
            }
        }

        public void OnDownloadStop(int rowIndex)
        {
            if (InvokeRequired)
            {
                DVoidInt   d  = new DVoidInt(OnDownloadStop);
                // BeginInvoke returns before the rate cell is cleared.
                BeginInvoke(d, new object[] { rowIndex });
            }
            else
            {
                // Checked again because the row may be gone by the time a queued call runs.
                if (rowIndex >= 0 && rowIndex <= _dt.Rows.Count - 1)
                {
                    _dt.Rows[rowIndex][_nColIndexRate] = "";
                }
            }
        }
#endregion
    }
}
