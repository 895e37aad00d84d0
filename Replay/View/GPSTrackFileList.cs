using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using System.Diagnostics;


using Common;
using Common.View;
using Replay;
using Common.Localizable;

namespace RePlay.View
{
    public class GPSTrackFileList : Common.View.VMS_Ctrl
    {
        /// <summary>
        /// These positions must match the column order in InitDT and the dr[] indexes in
        /// AddRecordToList.
        /// </summary>
        private const int _colIndexIndex = 0; //index
        private const int _colIndexSelected = 1; //select
        private const int _colIndexFileName = 2; ///file name
        private const int _colIndexStartTime = 3; //start time
        private const int _colIndexEndTime = 4; //end time
        private const int _colIndexFileSize = 5;//File Size (Kb)
        private const int _colIndexDevName = 6; //device name
        private const int _colIndexProgress = 7; //progress
        private const int _colIndexStatus = 8;// state
        private const int _colIndexDevID = 9; //deviceID
        private const int _colIndexDownTaskID = 10;// downloadtaskID
        private const int _colIndexPlayTaskID = 11;///playtaskID
        private const int _colIndexObj = 12;///record object

        private System.ComponentModel.IContainer components = null;
        private Common.View.VMSDataGridView dgv;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripRow;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemDownload;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemOpenFolder;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemSelectAll;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemClearSelected;
        private System.Windows.Forms.ToolStripMenuItem tsMenuiShowOnMap;
        private System.Windows.Forms.ToolStripMenuItem tsMenuiExportToExcel;

        private bool _bIsDownloading;
        private GPSFileInfo[] _UserSelectFiles;
        private ClientCtrl _replayClientCtrl;
        private DataTable _dt;
        private Dictionary<int, int> _TaskID2RowIndex = new Dictionary<int,int>();

        private bool _clickHead;
        private Thread _ThreadForUpdateListIndex;
        private DateTime _lastUpdateTime = DateTime.Now; 
        private int _nCurSelectRowIndex;
        private bool _bMenuDownload;

        public GPSTrackFileList()
        {
            InitializeComponent();
            this.Name = "GPSTrackFileList";

            InitDT();

            Common.CommonEvent.ParamChangedHandler += new EventHandler(CommonEvent_ParamChangedHandler);
            // InitDT must run first, because Lang_Changing renames the columns of _dt.
            Lang_Changing(null, null);
            // Mono binds the grid again when it gets its handle, with new columns: the hidden and
            // read-only ones are set again then.
            dgv.DataBindingComplete += delegate
            {
                dgv.Columns[_colIndexDownTaskID].Visible = dgv.Columns[_colIndexObj].Visible = dgv.Columns[_colIndexPlayTaskID].Visible = false;
                for (int i = 0; i < dgv.Columns.Count; i++)
                {
                    dgv.Columns[i].ReadOnly = i != _colIndexSelected || _bIsDownloading;
                }
            };
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgv = new Common.View.VMSDataGridView();
            this.contextMenuStripRow = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripMenuItemDownload = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemOpenFolder = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemSelectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemClearSelected = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuiShowOnMap = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuiExportToExcel = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
            this.contextMenuStripRow.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgv
            // 
            this.dgv.AllowUserToAddRows = false;
            this.dgv.AllowUserToDeleteRows = false;
            this.dgv.AllowUserToResizeColumns = false;
            this.dgv.AllowUserToResizeRows = false;
            this.dgv.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgv.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(87)))), ((int)(((byte)(109)))));
            this.dgv.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dgv.Location = new System.Drawing.Point(0, 0);
            this.dgv.Name = "dgv";
            this.dgv.RowHeadersVisible = false;
            this.dgv.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(87)))), ((int)(((byte)(109)))));
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            this.dgv.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dgv.RowTemplate.Height = 23;
            this.dgv.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv.Size = new System.Drawing.Size(754, 52);
            this.dgv.TabIndex = 2;
            this.dgv.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvGPSTrackFileList_CellDoubleClick);
            this.dgv.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvGPSTrackFileList_CellMouseDown);
            this.dgv.SelectionChanged += new System.EventHandler(this.dgvGPSTrackFileList_SelectionChanged);
            this.dgv.Sorted += new System.EventHandler(this.dgvGPSTrackFileList_Sorted);
            // 
            // contextMenuStripRow
            // 
            this.contextMenuStripRow.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemDownload,
            this.ToolStripMenuItemOpenFolder,
            this.ToolStripMenuItemSelectAll,
            this.ToolStripMenuItemClearSelected,
            this.tsMenuiShowOnMap,
            this.tsMenuiExportToExcel});
            this.contextMenuStripRow.Name = "contextMenuStripRow";
            this.contextMenuStripRow.Size = new System.Drawing.Size(153, 158);
            this.contextMenuStripRow.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripRow_Opening);
            this.contextMenuStripRow.Opened += new System.EventHandler(this.contextMenuStripRow_Opened);
            // 
            // ToolStripMenuItemDownload
            // 
            this.ToolStripMenuItemDownload.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ToolStripMenuItemDownload.Name = "ToolStripMenuItemDownload";
            this.ToolStripMenuItemDownload.Size = new System.Drawing.Size(152, 22);
            this.ToolStripMenuItemDownload.Text = "下载";
            this.ToolStripMenuItemDownload.Click += new System.EventHandler(this.ToolStripMenuItemDownload_Click);
            // 
            // ToolStripMenuItemOpenFolder
            // 
            this.ToolStripMenuItemOpenFolder.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ToolStripMenuItemOpenFolder.Name = "ToolStripMenuItemOpenFolder";
            this.ToolStripMenuItemOpenFolder.Size = new System.Drawing.Size(152, 22);
            this.ToolStripMenuItemOpenFolder.Text = "打开所在目录";
            this.ToolStripMenuItemOpenFolder.Click += new System.EventHandler(this.ToolStripMenuItemOpenFolder_Click);
            // 
            // ToolStripMenuItemSelectAll
            // 
            this.ToolStripMenuItemSelectAll.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ToolStripMenuItemSelectAll.Name = "ToolStripMenuItemSelectAll";
            this.ToolStripMenuItemSelectAll.Size = new System.Drawing.Size(152, 22);
            this.ToolStripMenuItemSelectAll.Text = "全选";
            this.ToolStripMenuItemSelectAll.Click += new System.EventHandler(this.ToolStripMenuItemSelectAll_Click);
            // 
            // ToolStripMenuItemClearSelected
            // 
            this.ToolStripMenuItemClearSelected.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ToolStripMenuItemClearSelected.Name = "ToolStripMenuItemClearSelected";
            this.ToolStripMenuItemClearSelected.Size = new System.Drawing.Size(152, 22);
            this.ToolStripMenuItemClearSelected.Text = "全不选";
            this.ToolStripMenuItemClearSelected.Click += new System.EventHandler(this.ToolStripMenuItemClearSelected_Click);
            // 
            // tsMenuiShowOnMap
            // 
            this.tsMenuiShowOnMap.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsMenuiShowOnMap.Name = "tsMenuiShowOnMap";
            this.tsMenuiShowOnMap.Size = new System.Drawing.Size(152, 22);
            this.tsMenuiShowOnMap.Text = "在地图上显示";
            this.tsMenuiShowOnMap.Click += new System.EventHandler(this.tsMenuiShowOnMap_Click);
            // 
            // tsMenuiExportToExcel
            // 
            this.tsMenuiExportToExcel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsMenuiExportToExcel.Name = "tsMenuiExportToExcel";
            this.tsMenuiExportToExcel.Size = new System.Drawing.Size(152, 22);
            this.tsMenuiExportToExcel.Text = "导出到Excel...";
            this.tsMenuiExportToExcel.Click += new System.EventHandler(this.tsMenuiExportToExcel_Click);
            // 
            // GPSTrackFileList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dgv);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "GPSTrackFileList";
            this.Size = new System.Drawing.Size(754, 52);
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            this.contextMenuStripRow.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        public bool bIsDownloading
        {
            get { return _bIsDownloading; }
        }

        public GPSFileInfo[] UserSelectFiles
        {
            get { return _UserSelectFiles; }
        }

        public ClientCtrl ReplayClientCtrl
        {
            set { _replayClientCtrl = value; }
        }

        private void InitDT()
        {
            dgv.AllowUserToAddRows = false;
            dgv.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dgv.RowHeadersVisible = false;
            this.dgv.Columns.Clear();

            _dt = new DataTable();

            DataColumn dc = new DataColumn();
            dc.ColumnName = "序号";
            dc.Caption = "ColIndex";
            _dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "选择";
            dc.Caption = "ColSelection";
            dc.DataType = typeof(Boolean);
            _dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "文件名";
            dc.Caption = "ColFileName";
            _dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "开始时间";
            dc.Caption = "ColStartTime";
            _dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "结束时间";
            dc.Caption = "ColEndTime";
            _dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "文件大小（KB）";
            dc.Caption = "ColFileSize";
            _dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "设备名称";
            dc.Caption = "ColDeviceName";
            _dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "进度";
            dc.Caption = "ColProgress";
            _dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "状态";
            dc.Caption = "ColStatus";
            _dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "设备ID";
            dc.Caption = "ColDeviceID";
            _dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "下载任务ID";
            dc.Caption = "ColDownTaskID";
            _dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "播放任务ID";
            dc.Caption = "ColPlayTaskID";
            _dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "记录对象";
            dc.Caption = "ColRecordObj";
            dc.DataType = typeof(GPSFileInfo);
            _dt.Columns.Add(dc);

            this.dgv.DataSource = _dt;

            // The task IDs and the record object stay bound but hidden. Index and select stay
            // frozen while the grid scrolls sideways.
            this.dgv.Columns[_colIndexPlayTaskID].Visible = false;
            this.dgv.Columns[_colIndexDownTaskID].Visible = false;
            this.dgv.Columns[_colIndexObj].Visible = false;
            this.dgv.Columns[_colIndexIndex].Frozen = true;
            this.dgv.Columns[_colIndexSelected].Frozen = true;

            this.dgv.ContextMenuStrip = this.contextMenuStripRow;

            for (int i = 0; i < this.dgv.Columns.Count; i++)
            {
                if (i != _colIndexSelected)
                {
                    this.dgv.Columns[i].ReadOnly = true;
                }
            }
        }

        private void dgvGPSTrackFileList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == -1)
                return;

            int rowIndex = e.RowIndex;
        }

        private void dgvGPSTrackFileList_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.ColumnIndex == -1 || e.RowIndex == -1)
            {
                // A header click is remembered here so that contextMenuStripRow_Opening cancels
                // the menu.
                _clickHead = true;
                return;
            }
            _clickHead = false;
            // This is a grid display position, not a DataTable position. Readers convert it
            // through the index column.
            _nCurSelectRowIndex = e.RowIndex;

            if (MouseButtons.Right == e.Button)
            {
                // Right click leaves only this row selected, so every menu action applies to the
                // row that was clicked.
                this.dgv.ClearSelection();
                this.dgv.Rows[e.RowIndex].Selected = true;
            }
            else if (e.Button == MouseButtons.Left)
            {
                // Ctrl-click toggling of the checkbox is ignored while a download runs.
                if (bIsDownloading)
                    return;

                if ((Control.ModifierKeys & Keys.Control) != 0)
                {
                    //当点击勾选框的时候，不会出发dgvGPSTrackFileList_SelectionChanged
                    //而CurrentCellDirtyStateChanged，CurrentCell 属性都放佛滞后
                    //无奈只有这样做 
                    this.dgv[_colIndexSelected, e.RowIndex].Value = !this.dgv.Rows[e.RowIndex].Selected;
                }
            }
        }

        private void dgvGPSTrackFileList_Sorted(object sender, EventArgs e)
        {

        }

        private void ThreadForUpdateListIndex()
        {
            for (int i = 0; i < dgv.Rows.Count; i++)
            {
                dgv[_colIndexIndex, i].Value = (i + 1).ToString();
            }
        }

        private void dgvGPSTrackFileList_SelectionChanged(object sender, EventArgs e)
        {
        }

        protected override void Lang_Changing(object sender, EventArgs arg)
        {
            base.Lang_Changing(sender,arg);

            //清除原列标题
            foreach (DataColumn dc in _dt.Columns)
            {
                // Caption stays the fixed lookup key and only ColumnName is translated, so the
                // language can be switched any number of times. The select filters read ColumnName
                // when they run, so they follow the rename.
                if (DictStrForLang.ContainsKey(dc.Caption))
                {
                    dc.ColumnName = DictStrForLang[dc.Caption];
                }
            }

            // These grid column settings repeat InitDT and have to stay in step with it.
            this.dgv.Columns[_colIndexDownTaskID].Visible = false;
            this.dgv.Columns[_colIndexObj].Visible = false;
            this.dgv.Columns[_colIndexPlayTaskID].Visible = false;
            this.dgv.Columns[_colIndexIndex].Frozen = true;
            this.dgv.Columns[_colIndexSelected].Frozen = true;

            for (int i = 0; i < this.dgv.Columns.Count; i++)
            {
                if (i != _colIndexSelected)
                {
                    this.dgv.Columns[i].ReadOnly = true;
                }
            }

            for (int i = 0; i < this.contextMenuStripRow.Items.Count; i++)
            {
                // Only exact ToolStripMenuItem entries are translated, each keyed by its Name.
                // Separators and other item types keep their text.
                if (this.contextMenuStripRow.Items[i].GetType() == typeof(ToolStripMenuItem)
                    && DictStrForLang.ContainsKey(this.contextMenuStripRow.Items[i].Name))
                {
                    this.contextMenuStripRow.Items[i].Text = DictStrForLang[this.contextMenuStripRow.Items[i].Name];
                }
            }
        }

        internal void RecieveOrders(Object sender, ArgCmdInternal arg)
        {
            // Only commands whose sender renders the same ToString as this control are handled.
            if (sender.ToString() != this.ToString())
                return;

            if (arg.eCmd == cmdInternal.cmdUpdateDownloadProgress)
            {
                // cmdData holds two values: the download task ID and the bytes downloaded so far.
                int[] nTmp = (int[])arg.cmdData;
                UpdateDownloadProgress(nTmp[0], nTmp[1]);
            }
        }

        private delegate void dAddRecord(List<GPSFileInfo> info);
        public void AddRecord(List<GPSFileInfo> info)
        {
            if (info == null)
                return;

            // Rows are added on the UI thread because _dt is bound to the grid. Invoke waits until
            // the rows are in.
            if (this.InvokeRequired)
            {
                this.Invoke(new dAddRecord(this.AddRecordToList), new object[] { info });
            }
            else
            {
                this.AddRecordToList(info);
            }

        }

        private void AddRecordToList(List<GPSFileInfo> info)
        {
            try
            {
                if (info == null)
                    return;
                if (info.Count < 1)
                    return;

                int nCurRowIndex = _dt.Rows.Count;


                for (int i = 0; i < info.Count; i++)
                {
                    DataRow dr = _dt.NewRow();

                    // When there is no backslash, LastIndexOf returns -1 and the whole local name
                    // is used.
                    string sName = info[i].sLocalName.Substring(info[i].sLocalName.LastIndexOf("\\") + 1);                    
                    string sLocalName = info[i].sLocalName;             
                    int nHasDownLoad = 0;
                    int Totlen = info[i].nSize;

                    if (File.Exists(sLocalName) == true)
                    {
                        FileInfo f = new FileInfo(sLocalName);
                        nHasDownLoad = (int)f.Length;
                    }

                    info[i].nProgress = nHasDownLoad;

                    // The index must equal the DataTable row position plus one. GetSelected,
                    // GetFilesChecked, ShowPlayState and the menu handlers all subtract one to
                    // find the row again.
                    dr[0] = (nCurRowIndex + 1).ToString();  //index
                    dr[1] = false;                          //select
                    dr[2] = sName;                          //file name
                    dr[3] = info[i].sStartTime;             //start time
                    dr[4] = info[i].sEndTime;               //end time
                    dr[5] = info[i].nSize / 1024;           //File Size (Kb)
                    dr[6] = info[i].sDeviceName;            //device name
                    dr[9] = info[i].sDeviceID;              //deviceID

                    if (Totlen <= 0)
                    {
                        dr[7] = "0%";
                    }
                    else
                    {
                        // For example, a local file of 1024000 bytes against nSize 2048000 shows
                        // "50%". This lets a partly downloaded file resume its displayed progress.
                        dr[7] = string.Format("{0}%", (int)(100f * (nHasDownLoad / (float)Totlen)));// progress
                    }

                    dr[8] = "";                 // state  
                    dr[_colIndexDownTaskID] = 0;   //downloadtaskID 
                    dr[_colIndexObj] = info[i];//记录对象

                    info[i].RowIndex = nCurRowIndex;

                    _dt.Rows.Add(dr);

                    nCurRowIndex++;
                }
            }
            catch (Exception e) { }
        }

        public void ClearList()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(ClearFileList));
            }
            else
            {
                ClearFileList();
            }
        }

        private void ClearFileList()
        {
            _dt.Rows.Clear();
            // -1 marks no current row until a data cell is clicked again.
            _nCurSelectRowIndex = -1;
        }

        private void UpdateDownloadProgress(int nTaskID, int nHasDownload)
        {
            try
            {
                // Reports that arrive within 500 ms of the last accepted one are dropped, so the
                // final percentage may lag. AfterDownloadFinished sets "100%" explicitly.
                TimeSpan span = DateTime.Now - _lastUpdateTime;
                if (span.TotalMilliseconds <= 500)
                    return;

                _lastUpdateTime = DateTime.Now;

                if (_dt == null || _dt.Rows.Count < 1)
                    return;

                // Keys are download task IDs and values are DataTable row positions. An unknown
                // task ID throws here, and the catch below drops that update.
                DataRow drCur = _dt.Rows[_TaskID2RowIndex[nTaskID]];

                GPSFileInfo info = (GPSFileInfo)drCur[_colIndexObj];
                info.nProgress = nHasDownload;

                Single fTotalLen = Single.Parse(drCur[_colIndexFileSize].ToString());

                // Both sides are in KB: the size column holds nSize / 1024 as an integer. For
                // example, 512000 bytes gives 500, and 500 / 1000 KB shows "50%".
                drCur[_colIndexProgress] = string.Format("{0}%", (int)(100f * (nHasDownload / 1024 / fTotalLen)));

                // Integer KB rounding can leave the percentage just under 100 for a complete file,
                // so it is forced to "100%" once the KB count reaches the size.
                if ((nHasDownload / 1024) >= fTotalLen)
                    drCur[_colIndexProgress] = "100%";
            }
            catch { }
        }

        public void GetSelected()
        {
            List<GPSFileInfo> userFilesSelected = GetFilesChecked();

            if (userFilesSelected.Count == 0)
            {
                // With nothing ticked this is null rather than an empty array.
                _UserSelectFiles = null;
                return;
            }

            // A menu download sends only the right-clicked row, even if other rows are ticked, and
            // then clears the flag so the next call uses the ticked rows again.
            if (_bMenuDownload == false)
            {
                _UserSelectFiles = new GPSFileInfo[userFilesSelected.Count];
                for (int i = 0; i < userFilesSelected.Count; i++)
                {
                    _UserSelectFiles[i] = userFilesSelected[i];
                }
            }
            else  //右键菜单下载
            {
                // The index column holds the row's position in _dt plus one, set when the row was
                // added. Subtracting one maps the clicked grid row back to its DataTable row even
                // after the grid has been sorted.
                int nRowIndntex = int.Parse(dgv[_colIndexIndex, _nCurSelectRowIndex].Value.ToString()) - 1;
                _UserSelectFiles = new GPSFileInfo[1];
                _UserSelectFiles[0] = (GPSFileInfo)_dt.Rows[nRowIndntex][_colIndexObj];
                _bMenuDownload = false;
            }
        }

        public void EnableFileList(bool enable)
        {
            // Disabling locks the checkbox column and marks a download as running, which blocks
            // Ctrl-click toggles and the Download menu item.
            this.dgv.Columns[_colIndexSelected].ReadOnly = !enable;
            _bIsDownloading = !enable;
        }

        public void AssignDownloadTaskIDToList(int taskID, int rowIndex)
        {
            if (_dt == null || rowIndex < 0 || rowIndex >= _dt.Rows.Count)
                return;

            //清除以前的下载任务ID
            for (int i = 0; i < _dt.Rows.Count; i++)
            {
                _dt.Rows[i][_colIndexDownTaskID] = 0;
            }

            _dt.Rows[rowIndex][_colIndexDownTaskID] = taskID;

            // A task ID that is reused is moved to its new row instead of throwing on Add.
            if (_TaskID2RowIndex.ContainsKey(taskID))
                _TaskID2RowIndex.Remove(taskID);
            _TaskID2RowIndex.Add(taskID, rowIndex);
        }

        public void AssignPlayTaskIDToList(int taskID, int rowIndex)
        {
            if (rowIndex < 0 || rowIndex >= _dt.Rows.Count)
                return;

            _dt.Rows[rowIndex][_colIndexPlayTaskID] = taskID;

            if (LangMng.DictStrTableMsg.ContainsKey("infoPlaying"))
            {
                ShowStateMsg(rowIndex, LangMng.DictStrTableMsg["infoPlaying"]);
            }
        }

        public void ShowDownloadState(int rowIndex, string msg)
        {
            ShowStateMsg(rowIndex, msg);
        }

        public void ShowPlayState(int taskID, string msg)
        {
            try
            {

                // The task ID is compared as text in the filter, and the row is located through
                // the index column rather than the match's position.
                string sFilter = string.Format("{0}='{1}'", _dt.Columns[_colIndexPlayTaskID].ColumnName, taskID);
                DataRow[] drs = _dt.Select(sFilter);
                // Zero matches, or more than one, leave every status unchanged.
                if (drs.Length == 1)
                {
                    ShowStateMsg(int.Parse(drs[0][0].ToString()) - 1, msg);
                }
            }
            catch (Exception e) { }
        }

        public void AfterDownloadFinished(int rowIndex)
        {
            if (_dt == null || _dt.Rows.Count <= rowIndex || rowIndex < 0)
                return;

            _dt.Rows[rowIndex][_colIndexProgress] = "100%";

            GPSFileInfo info = (GPSFileInfo)_dt.Rows[rowIndex][_colIndexObj];
            // nProgress is set to the full byte size to match the "100%" shown.
            info.nProgress = info.nSize;
        }

        private void ShowStateMsg(int rowIndex, string msg)
        {
            try
            {
                _dt.Rows[rowIndex][_colIndexStatus] = msg;
            }
            catch (Exception e) { }
        }

        public bool bIsLocalFile
        {
            set { _bIsLocalFile = value; }
        }

        private CmdExecute _eCmdFire;
        private bool _bIsLocalFile = true;
        internal event CmdExecute eCmdFire
        {
            add
            {
                CmdExecute prevHandler;
                CmdExecute newHandler;
                do
                {
                    prevHandler = _eCmdFire;
                    newHandler = (CmdExecute)Delegate.Combine(prevHandler, value);
                } while (Interlocked.CompareExchange<CmdExecute>(ref _eCmdFire, newHandler, prevHandler) != prevHandler);
            }
            remove
            {
                CmdExecute prevHandler;
                CmdExecute newHandler;
                do
                {
                    prevHandler = _eCmdFire;
                    newHandler = (CmdExecute)Delegate.Remove(prevHandler, value);
                } while (Interlocked.CompareExchange<CmdExecute>(ref _eCmdFire, newHandler, prevHandler) != prevHandler);
            }
        }

        internal GPSFileInfo GetGPSTrackInfoFromFileName(string fileFullName)
        {
            if (File.Exists(fileFullName) == false)
            {
                return null;
            }

            GPSFileInfo node = new GPSFileInfo();
            FileInfo f = new FileInfo(fileFullName);

            try
            {
                bool bValidGprFileName = true;
                #region 验证格式
                //判断文件名是否为 ****_********_******_******.gpx

                int nTmp = 0;

                for (int i = 0; i < f.Name.Length; i++)
                {
                    if (f.Name.Substring(i, 1) == "_")
                        nTmp++;
                }
                if (nTmp != 3)
                {
                    bValidGprFileName = false;
                }

                int nIndex1 = 0;
                int nIndex2 = 0;
                int nIndex3 = 0;                
                int nIndex4 = 0;

                if (bValidGprFileName)
                {
                    // The name must look like devID_yyyyMMdd_HHmmss_HHmmss.ext with exactly three
                    // underscores, so a device ID that contains an underscore falls through to the
                    // plain record below.
                    nIndex1 = f.Name.IndexOf("_");
                    nIndex2 = f.Name.IndexOf("_", nIndex1 + 1);
                    nIndex3 = f.Name.IndexOf("_", nIndex2 + 1);
                    nIndex4 = f.Name.LastIndexOf(".");

                    // A gap of 9 between underscores leaves 8 characters for the date. Gaps of 7
                    // leave 6 characters for each time.
                    if (nIndex2 - nIndex1 != 9) bValidGprFileName = false;
                    if (nIndex3 - nIndex2 != 7) bValidGprFileName = false;
                    if (nIndex4 - nIndex3 != 7) bValidGprFileName = false;
                }
                
                string sTmp1 = "";
                string sTmp2 = "";
                string sTmp3 = "";
                
                if (bValidGprFileName)
                {
                    sTmp1 = f.Name.Substring(nIndex1 + 1, 8);
                    sTmp2 = f.Name.Substring(nIndex2 + 1, 6);
                    sTmp3 = f.Name.Substring(nIndex3 + 1, 6);
                    if (sTmp1.Length != 8) bValidGprFileName = false;
                    if (sTmp2.Length != 6) bValidGprFileName = false;
                    if (sTmp3.Length != 6) bValidGprFileName = false;
                }

                #endregion

                if (bValidGprFileName)
                {
                    string sDevID = f.Name.Substring(0, nIndex1);

                    #region 取局部时间
                   string sYear = sTmp1.Substring(0, 4);
                   string sMonth = sTmp1.Substring(4, 2);
                   string sDay = sTmp1.Substring(6, 2);

                   //start time 
                   string sTmpStart1 = sTmp2.Substring(0, 2);
                   string sTmpStart2 = sTmp2.Substring(2, 2);
                   string sTmpStart3 = sTmp2.Substring(4, 2);

                   //end time
                   string sTmpEnd1 = sTmp3.Substring(0, 2);
                   string sTmpEnd2 = sTmp3.Substring(2, 2);
                   string sTmpEnd3 = sTmp3.Substring(4, 2);
                   #endregion

                    node.sName = f.Name;
                    node.nProgress = 100;
                    node.nSize = (int)f.Length;
                    node.sDeviceID = sDevID;

                    // Both times take the single date in the name, so a track that crosses
                    // midnight gets an end time earlier than its start.
                    node.sEndTime = string.Format("{0}-{1}-{2} {3}:{4}:{5}", sYear, sMonth, sDay, sTmpEnd1, sTmpEnd2, sTmpEnd3);
                    node.sStartTime = string.Format("{0}-{1}-{2} {3}:{4}:{5}", sYear, sMonth, sDay, sTmpStart1, sTmpStart2, sTmpStart3);

                    node.sLocalName = f.FullName;

                    return node;
                }

                // Names that do not match the pattern still produce a record, but with no device
                // ID and no times.
                node = new GPSFileInfo();
                node.sName = f.Name;
                node.nSize = (int)f.Length;
                node.nProgress = 100;
                node.sLocalName = f.FullName;
                return node;


            }
            catch (Exception e)
            {
                node = new GPSFileInfo();
                node.sName = f.Name;
                node.nSize = (int)f.Length;
                node.nProgress = 100;
                node.sLocalName = f.FullName;
                return node;
            }
        }

        private void contextMenuStripRow_Opened(object sender, EventArgs e)
        {
            int nRowIndntex = int.Parse(dgv[_colIndexIndex, _nCurSelectRowIndex].Value.ToString()) - 1;
            GPSFileInfo info = (GPSFileInfo)_dt.Rows[nRowIndntex][_colIndexObj];

            // Local lists never offer download, and their folder can always be opened.
            if (_bIsLocalFile == true)
            {
                this.ToolStripMenuItemDownload.Enabled = false;
                this.ToolStripMenuItemOpenFolder.Enabled = true;
                return;
            }

            this.ToolStripMenuItemDownload.Enabled = !_bIsDownloading;

            if (File.Exists(info.sLocalName))
            {
                FileInfo f = new FileInfo(info.sLocalName);
                // A local file at least nSize bytes long counts as fully downloaded.
                if (info.nSize <= f.Length)
                {
                    this.ToolStripMenuItemDownload.Enabled = false; // 如果已下载完成，则不许下载。
                }
                this.ToolStripMenuItemOpenFolder.Enabled = true;
            }
            else
            {
                this.ToolStripMenuItemOpenFolder.Enabled = false;
            }
        }

        private void ToolStripMenuItemDownload_Click(object sender, EventArgs e)
        {
            _bMenuDownload = true;

            int nRowIndntex = int.Parse(dgv[_colIndexIndex, _nCurSelectRowIndex].Value.ToString()) - 1;
            // Ticking the row keeps GetFilesChecked non-empty, so GetSelected reaches the
            // menu-download branch.
            _dt.Rows[nRowIndntex][_colIndexSelected] = true;

            ArgCmdInternal arg = new ArgCmdInternal();
            arg.eCmd = cmdInternal.cmdGPSTackDownload;
            _eCmdFire(this, arg);
        }

        private void ToolStripMenuItemPlay_Click(object sender, EventArgs e)
        {
            ArgCmdInternal arg = new ArgCmdInternal();

            int nRowIndntex = int.Parse(dgv[_colIndexIndex, _nCurSelectRowIndex].Value.ToString()) - 1;
            GPSFileInfo info = (GPSFileInfo)_dt.Rows[nRowIndntex][_colIndexObj];
            if (File.Exists(info.sLocalName) == false)
            {
                if (LangMng.DictStrTableMsg.ContainsKey(LangKey.Msg.wrnFileNotExist.ToString()))
                {
                    MsgBox.Warning(LangMng.DictStrTableMsg[LangKey.Msg.wrnFileNotExist.ToString()]);
                }
                else
                {
                    MsgBox.Warning("文件不存在！");
                }
                return;
            }

            FileInfo f = new FileInfo(info.sLocalName);
            // A local file shorter than nSize is still downloading, so the play command is not
            // sent.
            if (info.nSize > f.Length)
            {
                return;
            }

            arg.eCmd = cmdInternal.cmdGPSTackPlay;
            arg.cmdData = info;

            _eCmdFire(this, arg);
        }

        private void ToolStripMenuItemOpenFolder_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.dgv.SelectedRows.Count < 1)
                {
                    return;
                }

                int nRowIndntex = int.Parse(dgv[_colIndexIndex, _nCurSelectRowIndex].Value.ToString()) - 1;
                GPSFileInfo info = (GPSFileInfo)_dt.Rows[nRowIndntex][_colIndexObj];

                if (File.Exists(info.sLocalName) == false)
                {
                    if (LangMng.DictStrTableMsg.ContainsKey(LangKey.Msg.wrnFileNotExist.ToString()))
                    {
                        MsgBox.Warning(LangMng.DictStrTableMsg[LangKey.Msg.wrnFileNotExist.ToString()]);
                    }
                    else
                    {
                        MsgBox.Warning("文件不存在！");
                    }
                    return;
                }

                System.Diagnostics.Process p = new System.Diagnostics.Process();
                p.StartInfo.FileName = "explorer";
                // /select makes the shell open the folder with the file highlighted. Quotes are
                // removed from the path so it cannot end the quoted argument early.
                p.StartInfo.Arguments = "/select,\"" + info.sLocalName.Replace("\"", "") + "\"";
                p.Start();
            }
            catch (Exception ex)
            {
            }
        }

        private void ToolStripMenuItemSelectAll_Click(object sender, EventArgs e)
        {
            if (_dt == null || _dt.Rows.Count < 1)
            {
                return;
            }

            for (int i = 0; i < _dt.Rows.Count; i++)
            {
                _dt.Rows[i][_colIndexSelected] = true;
            }
        }

        private void ToolStripMenuItemClearSelected_Click(object sender, EventArgs e)
        {
            if (_dt == null || _dt.Rows.Count < 1)
            {
                return;
            }

            for (int i = 0; i < _dt.Rows.Count; i++)
            {
                _dt.Rows[i][_colIndexSelected] = false;
            }
        }

        private List<GPSFileInfo> GetFilesChecked()
        {
            List<GPSFileInfo> ret = new List<GPSFileInfo>();
            // The boolean column is compared against the string 'true' and converted by the
            // DataTable filter. Results come back in DataTable order, not grid order.
            string sFilter = string.Format("{0}='true'", _dt.Columns[_colIndexSelected].ColumnName);

            DataRow[] drs = _dt.Select(sFilter);
            if (drs != null)
            {
                for (int i = 0; i < drs.Length; i++)
                {
                    GPSFileInfo info = (GPSFileInfo)drs[i][_colIndexObj];
                    // RowIndex is refreshed from the index column, so it is the DataTable position
                    // the Assign and Show methods expect.
                    info.RowIndex = int.Parse(drs[i][_colIndexIndex].ToString()) - 1;
                    ret.Add(info);
                }
            }

            return ret;
        }

        public GPSFileInfo GetFileForPlay()
        {
            List<GPSFileInfo> userFilesSelected = GetFilesChecked();

            if (userFilesSelected.Count == 0)
            {
                return null;
            }

            // Only the first ticked file in DataTable order is played. Null also comes back when
            // the file is missing or shorter than nSize.
            GPSFileInfo info = userFilesSelected[0];

            if (File.Exists(info.sLocalName) == false)
            {
                if (LangMng.DictStrTableMsg.ContainsKey(LangKey.Msg.wrnFileNotExist.ToString()))
                {
                    MsgBox.Warning(LangMng.DictStrTableMsg[LangKey.Msg.wrnFileNotExist.ToString()]);
                }
                else
                {
                    MsgBox.Warning("文件不存在！");
                }
                return null;
            }

            FileInfo f = new FileInfo(info.sLocalName);
            if (info.nSize > f.Length)
            {
                return null;
            }

            return info;
        }

        private void CommonEvent_ParamChangedHandler(object sender, EventArgs e)
        {
        }

        private void contextMenuStripRow_Opening(object sender, CancelEventArgs e)
        {
            // The menu opens only after a click on a data cell while a row is selected.
            e.Cancel = _clickHead || this.dgv.SelectedRows.Count == 0 || _nCurSelectRowIndex < 0;
        }

        private void tsMenuiShowOnMap_Click(object sender, EventArgs e)
        {
            try
            {
                if (_eCmdFire == null)
                    return;

                if (this.dgv.SelectedRows.Count < 1)
                {
                    return;
                }

                int nRowIndntex = int.Parse(dgv[_colIndexIndex, _nCurSelectRowIndex].Value.ToString()) - 1;
                GPSFileInfo info = (GPSFileInfo)_dt.Rows[nRowIndntex][_colIndexObj];

                if (File.Exists(info.sLocalName) == false)
                {
                    MsgBox.Warning(LangMng.DictStrTableMsg.ContainsKey(LangKey.Msg.wrnFileNotExist.ToString()) ?
                        LangMng.DictStrTableMsg[LangKey.Msg.wrnFileNotExist.ToString()] : "文件不存在！");
                    return;
                }

                ArgCmdInternal arg = new ArgCmdInternal();
                arg.eCmd = cmdInternal.cmdShowGPXOnMap;
                arg.cmdData = info.sLocalName;
                _eCmdFire(this, arg);

            }
            catch (Exception ex)
            {
                // Failures are shown to the user instead of being swallowed as in the other
                // handlers.
                Common.MsgBox.Error(ex.Message);
            }
        }

        private void tsMenuiExportToExcel_Click(object sender, EventArgs e)
        {
            int nRowIndntex = int.Parse(dgv[_colIndexIndex, _nCurSelectRowIndex].Value.ToString()) - 1;
            GPSFileInfo info = (GPSFileInfo)_dt.Rows[nRowIndntex][_colIndexObj];
            if (File.Exists(info.sLocalName) == false)
            {
                Common.MsgBox.Warning(LangMng.DictStrTableMsg.ContainsKey("wrnFileNotExist") ?
                    LangMng.DictStrTableMsg["wrnFileNotExist"] : "文件不存在！");
                return;
            }
            // Completeness is checked only for remote lists, since local files count as complete.
            if (_bIsLocalFile == false)
            {
                FileInfo f = new FileInfo(info.sLocalName);
                if (f.Length < info.nSize)
                {
                    Common.MsgBox.Warning(LangMng.DictStrTableMsg.ContainsKey("wrnFileUndownloaded") ?
                        LangMng.DictStrTableMsg["wrnFileUndownloaded"] : "文件未下载完！");
                    return;
                }

            }

            FormGPXExport fExport = new FormGPXExport();
            fExport.FileName = info.sLocalName;
            fExport.ShowDialog();
        }
    }
}
