using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Common;
using Common.Localizable;
using Replay;

namespace RePlay.View
{
    public partial class ImageFileList : Common.View.VMS_Ctrl
    {
        /// <summary>
        /// 下标，排序用
        /// </summary>
        const int _colIndexIndex = 0;
        /// <summary>
        /// 复选框
        /// </summary>
        const int _colIndexSelected = 1;
        /// <summary>
        /// 文件名
        /// </summary>
        const int _colIndexFileName = 2;
        /// <summary>
        /// 时间
        /// </summary>
        const int _colIndexTime = 3;
        /// <summary>
        /// 文件大小
        /// </summary>
        const int _colIndexFileSize = 4;
        /// <summary>
        /// 通道
        /// </summary>
        const int _colIndexChannelID = 5;
        /// <summary>
        /// 下载进度
        /// </summary>
        const int _colIndexProgress = 6;
        /// <summary>
        /// 状态
        /// </summary>
        const int _colIndexStatus = 7;
        /// <summary>
        /// 设备ID
        /// </summary>
        const int _colIndexDeviceID = 8;
        /// <summary>
        /// 任务ID
        /// </summary>
        const int _colIndexTaskID = 9;
        /// <summary>
        /// 对象
        /// </summary>
        const int _colIndexObj = 10;

        private bool _bIsLocalFile;

        private int _nCurSelectRowIndex;

        private bool _bMenuDownload;

        private delegate void DAddImageRecords(List<ImageFileInfo> files);

        public ImageFileList()
        {
            InitializeComponent();

            InitDT();

            // This must run after InitDT because it reads _dt and dgv.Columns.
            Lang_Changing(null, null);

            // 2013-1-8 20:46:12 repair bug
            for (int i = 0; i < dgv.Columns.Count; i++)
			{
                // With Programmatic sort mode, header clicks do not reorder rows.
                dgv.Columns[i].SortMode = DataGridViewColumnSortMode.Programmatic;
			}
            // Mono binds the grid again when it gets its handle, with new columns: the hidden,
            // read-only and sort settings are set again then.
            dgv.DataBindingComplete += delegate
            {
                dgv.Columns[_colIndexTaskID].Visible = dgv.Columns[_colIndexObj].Visible = false;
                for (int i = 0; i < dgv.Columns.Count; i++)
                {
                    dgv.Columns[i].SortMode = DataGridViewColumnSortMode.Programmatic;
                    dgv.Columns[i].ReadOnly = i != _colIndexSelected;
                }
            };
        }

        public bool bIsLocalFile
        {
            set
            {
                _bIsLocalFile = value;
            }
            get
            {
                return _bIsLocalFile;
            }
        }


        internal event CmdExecute eCmdFire;
        /// <summary>
        /// 构建下载列表DataTable
        /// </summary>
        private void InitDT()
        {
            dgv.AllowUserToAddRows = false;
            dgv.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dgv.RowHeadersVisible = false;

            dgv.Columns.Clear();

            // Columns must be added in the order of the _colIndex constants. Caption holds the
            // localization key, and ColumnName is the shown header that Lang_Changing replaces.
            _dt = new DataTable();

            
            DataColumn colIndex = new DataColumn();
            colIndex.ColumnName = "序号";
            colIndex.Caption = "ColIndex";
            _dt.Columns.Add(colIndex);

            DataColumn colCheck = new DataColumn();
            colCheck.ColumnName = "选择";
            colCheck.Caption = "ColSelection";
            colCheck.DataType = typeof(bool);
            _dt.Columns.Add(colCheck);

            DataColumn colFileName = new DataColumn();
            colFileName.ColumnName = "文件名";
            colFileName.Caption = "ColFileName";
            _dt.Columns.Add(colFileName);

            DataColumn colTime = new DataColumn();
            colTime.ColumnName = "时间";
            colTime.Caption = "ColTime";
            _dt.Columns.Add(colTime);

            DataColumn colFileSize = new DataColumn();
            colFileSize.ColumnName = "文件大小（KB）";
            colFileSize.Caption = "ColFileSize";
            _dt.Columns.Add(colFileSize);

            DataColumn colChannel = new DataColumn();
            colChannel.ColumnName = "通道";
            colChannel.Caption = "ColChannel";
            _dt.Columns.Add(colChannel);

            DataColumn colProcess = new DataColumn();
            colProcess.ColumnName = "进度";
            colProcess.Caption = "ColDownloadProcess";
            _dt.Columns.Add(colProcess);

            DataColumn colStatus = new DataColumn();
            colStatus.ColumnName = "状态";
            colStatus.Caption = "ColStatus";
            _dt.Columns.Add(colStatus);

            DataColumn colDeviceID = new DataColumn();
            colDeviceID.ColumnName = "设备ID";
            colDeviceID.Caption = "ColDeviceID";
            _dt.Columns.Add(colDeviceID);

            DataColumn colTaskID = new DataColumn();
            colTaskID.ColumnName = "任务ID";
            colTaskID.Caption = "colTaskID";
            _dt.Columns.Add(colTaskID);

            DataColumn colRecordObj = new DataColumn();
            colRecordObj.ColumnName = "记录对象";
            colRecordObj.Caption = "colRecordObj";
            colRecordObj.DataType = typeof(ImageFileInfo);
            _dt.Columns.Add(colRecordObj);

            dgv.DataSource = _dt;
            
            // The task ID and the record object are internal and never shown.
            dgv.Columns[_colIndexTaskID].Visible = false;
            dgv.Columns[_colIndexObj].Visible = false;

            dgv.Columns[_colIndexIndex].Frozen = true;
            dgv.Columns[_colIndexSelected].Frozen = true;

            dgv.ContextMenuStrip = contextMenuStripDgv;

            // Only the checkbox column stays editable.
            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                if (i != _colIndexSelected)
                {
                    dgv.Columns[i].ReadOnly = true;
                }
            }

        }

        internal void ClearTaskID(int taskID)
        {
            if (_dt == null)
            {
                return;
            }

            // The filter uses the current localized column name, because Lang_Changing renames the
            // columns. It only acts when exactly one row matches.
            string filter = string.Format("{0}='{1}'", _dt.Columns[_colIndexTaskID].ColumnName, taskID);
            DataRow[] found = _dt.Select(filter);

            if (found.Length == 1)
            {
                found[0][_colIndexTaskID] = "0";
            }
        }

        internal void AddImageRecords(List<ImageFileInfo> files)
        {
            // Calls from other threads are queued to the UI thread and return at once.
            if (this.InvokeRequired)
            {
                DAddImageRecords drec = new DAddImageRecords(AddImageRecords);
                this.BeginInvoke(drec, files);
                return;
            }

            // A null or empty list leaves the table unchanged.
            if (files == null)
            {
                return;
            }

            if (files.Count < 1)
            {
                // no more file to list
                return;
            }

            int cnt = _dt.Rows.Count;

            for (int i = 0; i < files.Count; i++)
            {
                DataRow dr = _dt.NewRow();
                // Numbering continues from the current row count. With 3 rows present, two new
                // files get "4" and "5".
                dr[_colIndexIndex] = (cnt + 1).ToString();

                dr[_colIndexFileName] = Path.GetFileName(files[i].LocalFileName);
                dr[_colIndexChannelID] = files[i].CHIndex.ToString();
                dr[_colIndexDeviceID] = files[i].DeviceID;

                //未选中
                dr[_colIndexSelected] = false;

                dr[_colIndexTime] = files[i].CreateTime;

                // process
                if (files[i].Size <= 0)
                {
                    dr[_colIndexProgress] = "0%";
                }
                else
                {
                    dr[_colIndexProgress] = string.Format("{0}%", (int)(100f * ((float)files[i].Progress / (float)files[i].Size)));
                }

                // file size
                dr[_colIndexFileSize] = files[i].Size / 1024f;

                dr[_colIndexObj] = files[i];

                _dt.Rows.Add(dr);
                cnt++;
            }
            
        }

        internal void ClearRecords()
        {
            if (this.InvokeRequired)
            {
                MethodInvoker mi = new MethodInvoker(ClearRecords);
                this.BeginInvoke(mi);
                return;
            }

            _dt.Rows.Clear();
            _nCurSelectRowIndex = -1;
        }

        public List<ImageFileInfo> GetCheckedFiles()
        {
            List<ImageFileInfo> lstRet = new List<ImageFileInfo>();

            // A menu download sets this flag. It is consumed once and returns only the
            // right-clicked row, ignoring any ticked rows.
            if (_bMenuDownload)
            {
                _bMenuDownload = false;
                // The Index cell holds the row's 1-based position in _dt as text, so subtracting 1
                // maps the clicked grid row back to its DataTable row. This holds only while rows
                // are numbered in insertion order, as AddImageRecords and ClearRecords keep them.
                int rowIndex = int.Parse(dgv[0, _nCurSelectRowIndex].Value.ToString()) - 1;

                ImageFileInfo oRecord = (ImageFileInfo)_dt.Rows[rowIndex][_colIndexObj];

                oRecord.TaskID = 0;

                oRecord.RowIndex = rowIndex;

                lstRet.Add(oRecord);

                return lstRet;
            }

            if (_dt == null || _dt.Rows.Count < 1)
            {
                return lstRet;
            }

            // The filter is built from the live column name for the same reason: the name changes
            // with the language.
            string filter = string.Format("{0} = 'true'", _dt.Columns[_colIndexSelected].ColumnName);
            DataRow[] found = _dt.Select(filter);

            if (found == null || found.Length == 0)
            {
                return lstRet;
            }

            for (int i = 0; i < found.Length; i++)
            {
                ImageFileInfo oRecord = (ImageFileInfo)found[i][_colIndexObj];
                oRecord.TaskID = 0;

                // RowIndex is the DataTable position. Later status and progress callbacks address
                // the row by this value.
                oRecord.RowIndex = int.Parse(found[i][0].ToString()) - 1;
                lstRet.Add(oRecord);
                
            }

            return lstRet;

        }

        /// <summary>
        /// 连接rowIndex行与taskID，防止状态混乱
        /// </summary>
        /// <param name="taskID"></param>
        /// <param name="rowIndex"></param>
        public void AssociateTaskIDToList(int taskID, int rowIndex)
        {
            if (this.InvokeRequired)
            {
                DVoidIntInt dAssociate = new DVoidIntInt(AssociateTaskIDToList);
                this.BeginInvoke(dAssociate, taskID, rowIndex);
                return;
            }

            if (_dt == null || rowIndex < 0 || rowIndex >= _dt.Rows.Count)
            {
                return;
            }

            // All task IDs are cleared first, so at most one row holds a nonzero task ID.
            // ClearTaskID relies on this when it expects a single match.
            for (int i = 0; i < _dt.Rows.Count; i++)
            {
                _dt.Rows[i][_colIndexTaskID] = 0;
            }
            _dt.Rows[rowIndex][_colIndexTaskID] = taskID;
        }


        /// <summary>
        /// 根据行号修改状态
        /// </summary>
        /// <param name="rowIndex"></param>
        public void EditFileStateInList(int rowIndex, string msg)
        {
            if (this.InvokeRequired)
            {
                DVoidIntStr dEdit = new DVoidIntStr(EditFileStateInList);
                this.BeginInvoke(dEdit, rowIndex, msg);
                return;
            }

            // An out-of-range row is ignored.
            if (_dt == null || rowIndex < 0 || rowIndex >= _dt.Rows.Count)
            {
                return;
            }

            _dt.Rows[rowIndex][_colIndexStatus] = msg;
        }

        DateTime _lastUpdateTime = DateTime.Now;

        /// <summary>
        /// 按照行号更改下载进度
        /// </summary>
        /// <param name="rowIndex"></param>
        /// <param name="nHasDownload"></param>
        public void UpdateDownloadProgressOnRow(int rowIndex, int nHasDownload)
        {
            if (this.InvokeRequired)
            {
                DVoidIntInt dEdit = new DVoidIntInt(UpdateDownloadProgressOnRow);
                this.BeginInvoke(dEdit, rowIndex, nHasDownload);
                return;
            }

            try
            {
                //该方法时间大概为76ms, 捕获视频过程中无法实现Status栏显示进度，为减少消耗的资源，这些时刻不刷新进度条
                if ((DateTime.Now - _lastUpdateTime).TotalMilliseconds <= 500)
                {
                    return;
                }
                // The timestamp is taken before the row checks, so an out-of-range call still uses
                // up the 500 ms window.
                _lastUpdateTime = DateTime.Now;

                if (_dt.Rows.Count - 1 < rowIndex)
                {
                    return;
                }

                if (rowIndex < 0)
                {
                    return;
                }

                ImageFileInfo oRec = (ImageFileInfo)_dt.Rows[rowIndex][_colIndexObj];
                float fSize = oRec.Size;

                oRec.Progress = nHasDownload;

                // Same formula as AddImageRecords. For example, 3000 bytes of 4000 gives "75%".
                // Any exception here is swallowed by the empty catch.
                _dt.Rows[rowIndex][_colIndexProgress] = string.Format("{0}%", (int)(100f * (((float)nHasDownload) / fSize)));

                if (nHasDownload >= fSize)
                {
                    // 下完啦
                    EditFileStateInList(rowIndex, LangMng.DictStrTableMsg[LangKey.Msg.已完成.ToString()]);
                    _dt.Rows[rowIndex][_colIndexProgress] = "100%";
                }
                
            }
            catch
            {
                
            }
        }

        protected override void Lang_Changing(object sender, EventArgs arg)
        {
            base.Lang_Changing(sender, arg);

            foreach (DataColumn dc in _dt.Columns)
            {
                if (DictStrForLang.ContainsKey(dc.Caption))
                {
                    dc.ColumnName = DictStrForLang[dc.Caption];
                }
            }

            // Repeats InitDT's grid settings so they still hold after the columns are renamed.
            dgv.Columns[_colIndexTaskID].Visible = false;
            dgv.Columns[_colIndexObj].Visible = false;

            dgv.Columns[0].Frozen = true;
            dgv.Columns[1].Frozen = true;

            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                if (i != _colIndexSelected)
                {
                    dgv.Columns[i].ReadOnly = true;
                }
            }

            // Menu items are localized by their Name. Items without a key keep their designer
            // text.
            foreach (ToolStripMenuItem tmi in contextMenuStripDgv.Items)
            {
                if (DictStrForLang.ContainsKey(tmi.Name))
                {
                    tmi.Text = DictStrForLang[tmi.Name];
                }
            }
        }

        internal void AfterDownloadFinishedOnRow(int rowIndex)
        {
            // The range is checked before marshalling and again on the UI thread, since rows may
            // be cleared in between.
            if (_dt == null || _dt.Rows.Count <= rowIndex || rowIndex < 0)
            {
                return;
            }

            if (this.InvokeRequired)
            {
                DVoidInt dFinished = new DVoidInt(AfterDownloadFinishedOnRow);
                this.BeginInvoke(dFinished, rowIndex);
                return;
            }

            if (_dt.Rows.Count - 1 < rowIndex)
            {
                return;
            }

            if (rowIndex < 0)
            {
                return;
            }

            ImageFileInfo oRec = (ImageFileInfo)_dt.Rows[rowIndex][_colIndexObj];
            // Setting Progress to Size marks the record finished. Double-click will then open it,
            // and AfterDownloadCancelOnRow will not overwrite the status.
            oRec.Progress = oRec.Size;
            EditFileStateInList(rowIndex, LangMng.DictStrTableMsg[LangKey.Msg.已完成.ToString()]);
            _dt.Rows[rowIndex][_colIndexProgress] = "100%";
        }

        internal void AfterDownloadFaildOnRow(int rowIndex, int errcode)
        {
            if (this.InvokeRequired)
            {
                DVoidIntInt dFail = new DVoidIntInt(AfterDownloadFaildOnRow);
                this.BeginInvoke(dFail, rowIndex, errcode);
                return;
            }

            string failDesc = Common.CommonHelper.ParseErrcode(errcode);
            this.EditFileStateInList(rowIndex, failDesc);
        }

        internal ImageFileInfo GetImageFileInfoFromFileName(string p)
        {
            ImageFileInfo rec = new ImageFileInfo();
            rec.CHIndex = 0;
            rec.CreateTime = "";
            rec.DeviceID = "";
            rec.LocalFileName = p;

            string name = Path.GetFileName(p);
            // The file name must contain a '.'. Without one, IndexOf returns -1 and Substring
            // throws.
            name = name.Substring(0, name.IndexOf('.'));
            // The name before the first '.' must be 23 characters. Chars 0-4 are the device ID,
            // char 6 is the channel, 8-15 are yyyyMMdd and 17-22 are HHmmss. For example,
            // "ABCDE_1_20130108_204612" gives channel 1 and "2013-01-08 20:46:12". Other lengths
            // keep the defaults set above.
            if (name.Length == 23)
            {
                rec.DeviceID = name.Substring(0, 5);
                string chIDStr = name.Substring(6, 1);
                // Only a single-digit channel is read. If parsing fails, CHIndex stays 0.
                int.TryParse(chIDStr, out rec.CHIndex);

                try
                {
                    rec.CreateTime = string.Format("{0}-{1}-{2} {3}:{4}:{5}",
                    name.Substring(8, 4),
                    name.Substring(12, 2),
                    name.Substring(14, 2),
                    name.Substring(17, 2),
                    name.Substring(19, 2),
                    name.Substring(21, 2)
                    );
                }
                catch
                { }
            }

            FileInfo fi = new FileInfo(p);
            // Local files count as fully downloaded, so double-click opens them and cancel leaves
            // their status alone.
            rec.Progress = rec.Size = (int)fi.Length;

            rec.TaskID = 0;
            return rec;
        }

        internal void AfterDownloadCancelOnRow(int rowIndex)
        {
            try
            {
                ImageFileInfo oRec = (ImageFileInfo)_dt.Rows[rowIndex][_colIndexObj];

                // A row that has already finished keeps its completed status when a cancel
                // arrives.
                if (oRec.Progress < oRec.Size)
                {
                    EditFileStateInList(rowIndex, LangMng.DictStrTableMsg[LangKey.Msg.用户取消下载.ToString()]);
                }
            }
            catch (Exception exp)
            {
                Common.MsgBox.Exp(exp, true);
            }
        }

        private void tsMenuiOpen_Click(object sender, EventArgs e)
        {
        }

        private void tsMenuiOpenFolder_Click(object sender, EventArgs e)
        {
            int rowIndex = int.Parse(dgv[0, _nCurSelectRowIndex].Value.ToString()) - 1;

            ImageFileInfo oRecord = (ImageFileInfo)_dt.Rows[rowIndex][_colIndexObj];

            if (!File.Exists(oRecord.LocalFileName))
            {
                if (LangMng.DictStrTableMsg.ContainsKey(LangKey.Msg.文件不存在.ToString()))
                {
                    MsgBox.Warning(LangMng.DictStrTableMsg[LangKey.Msg.文件不存在.ToString()]);
                    return;
                }
                MsgBox.Warning("文件不存在！");
                return;
            }

            Process ps = new Process();
            ps.StartInfo.FileName = "explorer";
            // The path is quoted so names with spaces still work, and /select highlights the file
            // in its folder.
            ps.StartInfo.Arguments = "/select,\"" + oRecord.LocalFileName + "\"";
            ps.Start();
        }

        private void tsMenuiDownload_Click(object sender, EventArgs e)
        {
            if (eCmdFire == null)
            {
                return;
            }

            // Nothing happens without a subscriber. Otherwise the row is ticked and flagged before
            // the command fires, so the next GetCheckedFiles returns just this row.
            _bMenuDownload = true;

            int rowIndex = int.Parse(dgv[0, this._nCurSelectRowIndex].Value.ToString()) - 1;
            _dt.Rows[rowIndex][_colIndexSelected] = true;

            ArgCmdInternal arg = new ArgCmdInternal();
            arg.eCmd = cmdInternal.cmdImageDownload;
            this.eCmdFire(this, arg);
        }

        private void contextMenuStripDgv_Opening(object sender, CancelEventArgs e)
        {
            // The menu is suppressed when the last mouse-down was on a header, when no row is
            // selected, or when no data cell was clicked since the list was cleared.
            e.Cancel = this._clickHead || dgv.SelectedRows.Count == 0 || _nCurSelectRowIndex < 0;

            // 影藏自带右键打开菜单
            tsMenuiOpen.Visible = false;
        }

        bool _clickHead;
        private DataTable _dt;

        private void dgv_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.ColumnIndex == -1 || e.RowIndex == -1)
            {
                _clickHead = true;
                return;
            }
            _clickHead = false;

            _nCurSelectRowIndex = e.RowIndex;
            if (e.Button == MouseButtons.Right)
            {
                dgv.ClearSelection();
                dgv.Rows[e.RowIndex].Selected = true;
            }
            else if (e.Button == MouseButtons.Left)
            {
                if ((Control.ModifierKeys & Keys.Control) != 0)
                {
                    // Ctrl+left click sets the tick to the inverse of the row's Selected state at
                    // this moment.
                    dgv[_colIndexSelected, e.RowIndex].Value = !dgv.Rows[e.RowIndex].Selected;
                }
            }
        }

        private void dgv_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == -1 || e.ColumnIndex == -1)
            {
                return;
            }

            try
            {
                // Uses the row recorded by CellMouseDown rather than e.RowIndex.
                int rowIndex = int.Parse(dgv[0, this._nCurSelectRowIndex].Value.ToString()) - 1;
                ImageFileInfo oRecord = (ImageFileInfo)_dt.Rows[rowIndex][_colIndexObj];

                // if the file in list is finished, open the file.
                if (File.Exists(oRecord.LocalFileName) && oRecord.Progress >= oRecord.Size)
                {
                    Process.Start(oRecord.LocalFileName);
                }
                else
                {
                    //Msg->{"wrnFileNotExist":"文件不存在或未下载完！"}
                    string warnninMsg = LangMng.DictStrTableMsg.ContainsKey("wrnFileNotExist") ? LangMng.DictStrTableMsg["wrnFileNotExist"] : "文件不存在或未下载完！";
                    Common.MsgBox.Warning(warnninMsg);
                }
            }
            catch (Exception)
            {
            }
        }

        private void tsMenuiSelectAll_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < _dt.Rows.Count; i++)
            {
                if (!(bool)_dt.Rows[i][_colIndexSelected])
                {
                    _dt.Rows[i][_colIndexSelected] = true;
                }
            }
        }

        private void tsMenuiSelectNone_Click(object sender, EventArgs e)
        {
            // Moves the current cell to the Index column, off the checkbox column, before the
            // ticks are cleared.
            dgv.CurrentCell = dgv[_colIndexIndex, _nCurSelectRowIndex];
            for (int i = 0; i < _dt.Rows.Count; i++)
            {
                if ((bool)_dt.Rows[i][_colIndexSelected])
                {
                    _dt.Rows[i][_colIndexSelected] = false;
                }
            }
        }

        public void FileListReadOnly(bool readOnly)
        {
            if (this.InvokeRequired)
            {
                DVoidBool dReadOnly = new DVoidBool(FileListReadOnly);
                this.BeginInvoke(dReadOnly, readOnly);
                return;
            }

            // Only the checkbox column's editability is toggled. The other columns stay read-only.
            dgv.Columns[_colIndexSelected].ReadOnly = readOnly;
        }
        private void ImageFileList_Load(object sender, EventArgs e)
        {

        }
    }
}
