using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Reflection;

using Common;
using Common.View;
using Common.Localizable;

namespace LogManage.View
{
    public partial class OdometerCtrl : VMS_Ctrl
    {
        #region ctrl事件声明
        internal event CmdExecute CmdFire;
        #endregion
        #region 数据成员声明

        private List<DataRow> _Rows;
        private DataTable _DataTable;
        private DateTime _userTStart;
        private DateTime _userTEnd;
        private DateTime _userDEnd;

        /// <summary>
        /// Each column has a language key and a fixed position. When a key is missing, InitDGV
        /// falls back to an English name and ChangeDataTableColTxt leaves the name unchanged.
        /// </summary>
        private struct ColHeaderTxt //col索引与设置strForLang中的key忽对应读取
        {
            /// <summary>
            /// col header txt key
            /// </summary>
            public struct Index
            {
                public const string sKey = "ColIndex";
                public const int nIndex = 0;
            }
            /// <summary>
            /// col header txt key
            /// </summary>
            public struct DevID
            {
                public const string sKey = "ColDevID";
                public const int nIndex = 1;
            }
            /// <summary>
            /// col header txt key
            /// </summary>
            public struct Time
            {
                public const string sKey = "ColTime";
                public const int nIndex = 2;
            }
            /// <summary>
            /// col header txt key
            /// </summary>
            public struct Meters
            {
                public const string sKey = "ColOdometer";
                public const int nIndex = 3;
            }

        }
        #endregion
        #region 构造函数

        public OdometerCtrl()
        {
            InitializeComponent();
            lblMsg.Text = string.Empty;
            _Rows = new List<DataRow>();
        }
        #endregion
        #region 方法
        /// <summary>
        /// 按钮选择事件
        /// </summary>
        private void btnStart_Click(object sender, EventArgs e)
        {
            ShowMsg("");
            // Nothing happens when no handler is attached.
            if (CmdFire == null)
            {
                return;
            }
            ArgCmdInternal arg = new ArgCmdInternal();
            arg.eCmd = cmdInternal.cmdQueryOdometer;
            CmdFire(this, arg);
         }
        /// <summary>
        /// 按钮取消事件
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (CmdFire == null)
                return;
            ArgCmdInternal arg = new ArgCmdInternal();
            arg.eCmd = cmdInternal.cmdQueryOdometerCancel;
            // Tag carries which mode is selected, so the receiver knows which job to cancel.
            arg.Tag = chkbDataFromLocalFile.Checked;
            CmdFire(this, arg);
        }
        /// <summary>
        /// 获取搜索配置
        /// </summary>
        /// <param name="searchConfig">搜索配置接收</param>
        internal bool GetSearchConfig(ref SearchConfig searchConfig)
        {
            // Takes the date from one picker and the time from another, and joins them through a
            // string. This round trip relies on ToShortDateString, ToLongTimeString and Parse all
            // using the same current culture.
            DateTime dtStart = DateTime.Parse(string.Format("{0} {1}",
                                                dateInputStart.Value.ToShortDateString(),
                                                dateTimeInputStartTime.Value.ToLongTimeString()));
            DateTime dtEnd = DateTime.Parse(string.Format("{0} {1}",
                                                dateInputEnd.Value.ToShortDateString(),
                                                dateTimeInputEndTime.Value.ToLongTimeString()));
            // An empty or reversed range is rejected, and so is an end equal to the start. No
            // search config is filled in that case.
            if (dtEnd <= dtStart)
            {
                ShowMsg(LangMng.DictStrTableMsg[LangKey.Msg._1.ToString()]);
                return false;
            }
            // The "u" format writes "yyyy-MM-dd HH:mm:ssZ" without converting to UTC. Dropping the
            // last character removes the trailing 'Z', so 2010-12-04 08:30:00 becomes "2010-12-04
            // 08:30:00".
            string str = string.Format("{0:u}", dtStart);
            searchConfig.sStartTime = str.Remove(str.Length - 1);
            str = string.Format("{0:u}", dtEnd);
            searchConfig.sEndTime = str.Remove(str.Length - 1);
            searchConfig.CalculateLocal = chkbDataFromLocalFile.Checked;
            searchConfig.Interval = intInputCtrlInterval.Value;
            return true;
        }
        /// <summary>
        /// 通过信号处理机制安全设置lbl text
        /// </summary>
        internal void ShowMsg(string msg)
        {
            // BeginInvoke returns before the label changes. Calls from worker threads are queued
            // in order on the UI thread.
            if (this.InvokeRequired)
            {
                DVoidStr showMsgDelegate = new DVoidStr(ShowMsg);
                this.BeginInvoke(showMsgDelegate, new object[] { msg });
                return;
            }
            lblMsg.Text = msg;
        }
        /// <summary>
        /// 添加mes到cache
        /// </summary>
        internal void AddRecord(DBResult info)
        {
            if (info == null)
                return;
            // The cast throws if the result is not a DBOdometer.
            DBOdometer dbInfo = (DBOdometer)info;
            DataRow dr = _DataTable.NewRow();
            // The row number is 1-based and taken before the row is added, so the first record
            // gets 1.
            dr[ColHeaderTxt.Index.nIndex] = _Rows.Count + 1;
            dr[ColHeaderTxt.Time.nIndex] = dbInfo.Time;
            dr[ColHeaderTxt.DevID.nIndex] = dbInfo.DevID;
            // Odometer is read as metres, and the unit is applied when the row is cached. Changing
            // the unit later does not change rows already cached. For example, "12345" becomes
            // "12.3450" in km or "12345.0" in metres.
            if (chkbKM.Checked)
            {
                double kMeters = double.Parse(dbInfo.Odometer) / 1000;
                dr[ColHeaderTxt.Meters.nIndex] = kMeters.ToString("F4");
            }
            else
            {
                double Meters = double.Parse(dbInfo.Odometer);
                dr[ColHeaderTxt.Meters.nIndex] = Meters.ToString("F1");
            }
            _Rows.Add(dr);
        }
        /// <summary>
        /// 将cache mes显示在界面
        /// </summary>
        public void ShowRecord()
        {
            if (this.InvokeRequired)
            {
                MethodInvoker showRecordDelegate = new MethodInvoker(ShowRecord);
                this.BeginInvoke(showRecordDelegate);
                return;
            }
            // With no cached rows, the grid keeps whatever it already shows.
            if (_Rows.Count < 1)
                return;
            dgvPagesDivController.LoadData(_Rows);
        }

        internal void ClearRecords()
        {
            if (this.InvokeRequired)
            {
                // Waits for the clear: the worker adds rows to the new list right after this.
                MethodInvoker showRecordDelegate = new MethodInvoker(ClearRecords);
                this.Invoke(showRecordDelegate);
                return;
            }
            _Rows = new List<DataRow>();
            dgvPagesDivController.Clear();
        }
        /// <summary>
        /// 初始化dgv
        /// </summary>
        private void InitDGV()
        {
            try
            {
                _DataTable = new DataTable();

                // 设置Col表头，并设置对应Col可以做的操作与Width
                DataColumn colIndex = new DataColumn();
                if (DictStrForLang.ContainsKey(ColHeaderTxt.Index.sKey))
                    colIndex.ColumnName = DictStrForLang[ColHeaderTxt.Index.sKey];
                else
                    colIndex.ColumnName = "Index";
                // Columns must be added in the nIndex order of ColHeaderTxt. AddRecord and
                // ChangeDataTableColTxt address them by position, not by name.
                _DataTable.Columns.Add(colIndex.ColumnName, typeof(Int32));

                DataColumn colDevID = new DataColumn();
                if (DictStrForLang.ContainsKey(ColHeaderTxt.DevID.sKey))
                    colDevID.ColumnName = DictStrForLang[ColHeaderTxt.DevID.sKey];
                else
                    colDevID.ColumnName = "DevID";
                _DataTable.Columns.Add(colDevID.ColumnName, typeof(string));

                DataColumn colTime = new DataColumn();
                if (DictStrForLang.ContainsKey(ColHeaderTxt.Time.sKey))
                    colTime.ColumnName = DictStrForLang[ColHeaderTxt.Time.sKey];
                else
                    colTime.ColumnName = "Time";
                _DataTable.Columns.Add(colTime.ColumnName, typeof(string));

                DataColumn colMeters = new DataColumn();
                if (DictStrForLang.ContainsKey(ColHeaderTxt.Meters.sKey))
                    colMeters.ColumnName = DictStrForLang[ColHeaderTxt.Meters.sKey];
                else
                    colMeters.ColumnName = "Meters";
                _DataTable.Columns.Add(colMeters.ColumnName, typeof(string));
                dgvPagesDivController.InitController(dgv, _DataTable);
            }
            catch (Exception ex)
            {
                // Errors are shown, not rethrown, so _DataTable may be left with only some
                // columns.
                MsgBox.Error(ex.Message);
            }
        }
        /// <summary>
        /// odometer界面Load
        /// </summary>
        private void OdometerCtrl_Load(object sender, EventArgs e)
        {
            InitDGV();
            // Must run after InitDGV so that _DataTable exists and is renamed.
            Lang_Changing(null, null);
            _userDEnd = dateInputEnd.Value = DateTime.Now;
            dateInputStart.Value = _userDEnd;
            // Parse gives today's date at that time, but only the time part is read later. The
            // saved user values are set first, because the server handler below restores them when
            // unchecked.
            _userTEnd = dateTimeInputEndTime.Value = DateTime.Parse("23:59:59");
            _userTStart = dateTimeInputStartTime.Value = DateTime.Parse("00:00:00");
            // The local-file handler runs first so that it saves the end date and locks it to the
            // start date. The server handler then restores the times saved above.
            chkbDataFromLocalFile.Checked = true;
            chkbDataFromLocalFile_CheckedChanged(null, null);
            chkbDataFromServer.Checked = false;
            chkbDataFromServer_CheckedChanged(null, null);
        }
        /// <summary>
        /// 控制界面控件状态
        /// </summary>
        /// <param name="enable">true表示空闲可操作，false表示统计进行中</param>
        internal void SetCtrlState(bool enable)
        {
            if (this.InvokeRequired)
            {
                DVoidBool setCtrlStateDelegate = new DVoidBool(SetCtrlState);
                this.BeginInvoke(setCtrlStateDelegate, new object[] { enable });
                return;
            }
            // btnCancel is not touched here, so it stays usable while a count runs. pictureBox1
            // shows only while busy.
            btnStart.Enabled = enable;
            pictureBox1.Visible = !enable;

            dateInputEnd.Enabled = enable;
            dateInputStart.Enabled = enable;
            dateTimeInputEndTime.Enabled = enable;
            dateTimeInputStartTime.Enabled = enable;
            chkbDataFromLocalFile.Enabled = enable;
            chkbDataFromServer.Enabled = enable;
        }
        protected override void Lang_Changing(object sender, EventArgs arg)
        {
            base.Lang_Changing(sender, arg);
            // Renames both the table shown by the pager and the template that new rows come from.
            if(dgvPagesDivController.dtCurTable!=null) ChangeDataTableColTxt(dgvPagesDivController.dtCurTable);
            if(_DataTable!=null) ChangeDataTableColTxt(_DataTable);
        }

        private void ChangeDataTableColTxt(DataTable table)
        {
            if (DictStrForLang.ContainsKey(ColHeaderTxt.Index.sKey))
                table.Columns[ColHeaderTxt.Index.nIndex].ColumnName = DictStrForLang[ColHeaderTxt.Index.sKey];
            if (DictStrForLang.ContainsKey(ColHeaderTxt.DevID.sKey))
                table.Columns[ColHeaderTxt.DevID.nIndex].ColumnName = DictStrForLang[ColHeaderTxt.DevID.sKey];
            if (DictStrForLang.ContainsKey(ColHeaderTxt.Time.sKey))
                table.Columns[ColHeaderTxt.Time.nIndex].ColumnName = DictStrForLang[ColHeaderTxt.Time.sKey];
            if (DictStrForLang.ContainsKey(ColHeaderTxt.Meters.sKey))
                table.Columns[ColHeaderTxt.Meters.nIndex].ColumnName = DictStrForLang[ColHeaderTxt.Meters.sKey];
        }
        #endregion

        /// <summary>
        /// Local-file mode counts within a single day: the end date follows the start date and
        /// cannot be edited. The user's end date is kept so it can be restored.
        /// </summary>
        private void chkbDataFromLocalFile_CheckedChanged(object sender, EventArgs e)
        {
            intInputCtrlInterval.Enabled = chkbDataFromLocalFile.Checked;
            if (chkbDataFromLocalFile.Checked)
            {
                _userDEnd = dateInputEnd.Value;
                dateInputEnd.Value = dateInputStart.Value;
                dateInputEnd.Enabled = false;
            }
            else
            {
                dateInputEnd.Enabled = true;
                dateInputEnd.Value = _userDEnd;
            }
        }

        /// <summary>
        /// Server mode counts whole days from 00:00:00 to 23:59:59. The user's times are kept and
        /// put back when the mode is left.
        /// </summary>
        private void chkbDataFromServer_CheckedChanged(object sender, EventArgs e)
        {
            if (chkbDataFromServer.Checked)
            {
                dateInputEnd.Enabled = true;
                _userTStart = dateTimeInputStartTime.Value;
                _userTEnd = dateTimeInputEndTime.Value;
                dateTimeInputEndTime.Value = DateTime.Parse("23:59:59");
                dateTimeInputStartTime.Value = DateTime.Parse("00:00:00");
                dateTimeInputStartTime.Enabled = false;
                dateTimeInputEndTime.Enabled = false;
            }
            else
            {
                dateTimeInputStartTime.Enabled = true;
                dateTimeInputEndTime.Enabled = true;
                dateTimeInputEndTime.Value = _userTEnd;
                dateTimeInputStartTime.Value = _userTStart;
            }
        }

        /// <summary>
        /// Keeps the end date tied to the start date while local-file mode is on.
        /// </summary>
        private void dateInputStart_ValueChanged(object sender, EventArgs e)
        {
            if (chkbDataFromLocalFile.Checked)
                dateInputEnd.Value = dateInputStart.Value;
        }
    }
}
