using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Communicate;
using Common;
using Common.Localizable;

namespace LogManage.View
{
    /// <summary>
    /// 查询某一时间段内的GPRS流量
    /// </summary>
    public partial class FlowQueryCtrl : Common.View.VMS_Ctrl
    {
        /// <summary>
        /// Each nIndex must match the order InitDGV adds the columns and the order AddOneRecord
        /// fills them: Flow is 3 and Description is 4.
        /// </summary>
        struct ColHeaderTxt
        {
            internal struct Index
            {
                internal const string sKey = "colIndex";
                internal const int nIndex = 0;
            }

            internal struct StartTime
            {
                internal const string sKey = "colStartTime";
                internal const int nIndex = 1;
            }

            internal struct EndTime
            {
                internal const string sKey = "colEndTime";
                internal const int nIndex = 2;
            }

            internal struct Description
            {
                internal const string sKey = "colDescription";
                internal const int nIndex = 4;
            }

            internal struct Flow
            {
                internal const string sKey = "colFlow";
                internal const int nIndex = 3;
            }
        }

        //格式化数据到DataGridView上
        //准备好数据，调用DGVPagesDivController.LoadData来加载数据到控件上

        //列表中包含的数据记录
        private List<DataRow> _Rows = null;

        //根据列表来格式化的DataTable单元
        private DataTable _DataTable = null;

        #region 事件

        //事件定义
        internal event CmdExecute CmdFire;

        #endregion

        #region controller's public methods

        public FlowQueryCtrl()
        {
            InitializeComponent();

            _Rows = new List<DataRow>();

            this.Name = typeof(FlowQueryCtrl).Name;

            //初始化界面显示
            lblMsg.Text = "";     
            dateInputStart.Value = DateTime.Today;
            dateInputEnd.Value = DateTime.Today;
            // Parsing the long time string drops milliseconds and puts today's date on it. Only
            // the time part is read later.
            dateTimeInputEndTime.Value = DateTime.Parse(DateTime.Now.ToLongTimeString());
        }

        /// <summary>
        /// 初始化表头
        /// </summary>
        private void InitDGV()
        {
            try
            {
                //初始化dataTable
                _DataTable = new DataTable();

                DataColumn column = new DataColumn();
                //rowIndex 从1开始
                if (DictStrForLang.ContainsKey(ColHeaderTxt.Index.sKey))
                {
                    column.ColumnName = DictStrForLang[ColHeaderTxt.Index.sKey];
                }
                else
                {
                    column.ColumnName = "Index";
                }
                // The DataColumn above only carries the chosen name. Two translations that give
                // the same name make Add throw DuplicateNameException, which the catch below
                // reports.
                _DataTable.Columns.Add(column.ColumnName, typeof(int));

                column = new DataColumn();
                if (DictStrForLang.ContainsKey(ColHeaderTxt.StartTime.sKey))
                {
                    column.ColumnName = DictStrForLang[ColHeaderTxt.StartTime.sKey];
                }
                else
                {
                    column.ColumnName = "StartTime";
                }
                _DataTable.Columns.Add(column.ColumnName, typeof(string));


                column = new DataColumn();
                if (DictStrForLang.ContainsKey(ColHeaderTxt.EndTime.sKey))
                {
                    column.ColumnName = DictStrForLang[ColHeaderTxt.EndTime.sKey];
                }
                else
                {
                    column.ColumnName = "EndTime";
                }
                _DataTable.Columns.Add(column.ColumnName, typeof(string));

                column = new DataColumn();
                //查询结果，流量(KB)
                if (DictStrForLang.ContainsKey(ColHeaderTxt.Flow.sKey))
                {
                    column.ColumnName = DictStrForLang[ColHeaderTxt.Flow.sKey];
                }
                else
                {
                    column.ColumnName = "Flow(KB)";
                }
                _DataTable.Columns.Add(column.ColumnName, typeof(string));


                column = new DataColumn();
                //描述
                if (DictStrForLang.ContainsKey(ColHeaderTxt.Description.sKey))
                {
                    column.ColumnName = DictStrForLang[ColHeaderTxt.Description.sKey];
                }
                else
                {
                    column.ColumnName = "Description";
                }
                _DataTable.Columns.Add(column.ColumnName, typeof(string));

                dgvPagesDivController.InitController(vmsDGVFlow, _DataTable);
            }
            catch (Exception e)
            {
                // On failure _DataTable may be only partly built, and the grid controller is not
                // initialised.
                MsgBox.Error(e.Message);
            }
        } 

        /// <summary>
        /// 获取查询条件
        /// </summary>
        /// <param name="searchConfig"></param>
        /// <returns></returns>
        internal bool GetSearchConfig(ref SearchConfig searchConfig)
        {
            // Joins the date from one picker with the time from the other. The round trip through
            // ToShortDateString, ToLongTimeString and Parse depends on the current culture on both
            // sides.
            DateTime startTime = DateTime.Parse(string.Format("{0} {1}", this.dateInputStart.Value.ToShortDateString(), 
                this.dateTimeInputStartTime.Value.ToLongTimeString()));
            DateTime endTime = DateTime.Parse(string.Format("{0} {1}", this.dateInputEnd.Value.ToShortDateString(), 
                this.dateTimeInputEndTime.Value.ToLongTimeString()));

            // Equal times are refused as well, so the range must be at least one second long.
            if (endTime <= startTime)
            {
                ShowMsg(LangMng.DictStrTableMsg[LangKey.Msg.err_ConfigureSystemTime.ToString()]);
                return false;
            }
            
            // The "u" format does not convert the time to UTC; it only lays it out. For example,
            // 2010-12-04 08:30:00 becomes "2010-12-04 08:30:00Z", and the trailing Z is dropped
            // below.
            string utcTime = string.Format("{0:u}", startTime);
            searchConfig.sStartTime = utcTime.Remove(utcTime.Length - 1);//去掉最后一个Z字符
            utcTime = string.Format("{0:u}", endTime);
            searchConfig.sEndTime = utcTime.Remove(utcTime.Length - 1);

            searchConfig.nMainType = 1;
            searchConfig.nSubType = 2;

            return true;
        }
        #endregion

        #region Invoke

        /// <summary>
        /// 显示提示信息
        /// </summary>
        /// <param name="msg"></param>
        public void ShowMsg(string msg)
        {
            // Lets query worker threads update the label. Invoke blocks the caller until the UI
            // thread has run it.
            if (InvokeRequired)
            {
                Invoke(new DVoidStr(ShowMessage), new object[] { msg });
                return;
            }

            ShowMessage(msg);
        }

        private void ShowMessage(string msg)
        {
            lblMsg.Text = msg;
        }

        //清除数据
        public void ClearList()
        {
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(ClearFileList));
                return;
            }

            ClearFileList();
        }

        #endregion

        private void ClearFileList()
        {
            _Rows.Clear();
            dgvPagesDivController.Clear();

            // Resets the running total, but lblTotalFlowValue keeps its old text until ShowRecord
            // runs.
            m_nTotalFlow = 0;
        }

        internal void EnableControls(bool isEnable)
        {
            if (InvokeRequired)
            {
                Invoke(new DVoidBool(EnableCtrls), new object[] { isEnable });
                return;
            }

            EnableCtrls(isEnable);
        }
        //启用/不可用控件
        private void EnableCtrls(bool isEnable)
        {
            btnQuery.Enabled = isEnable;
            this.dateInputEnd.Enabled = isEnable;
            this.dateInputStart.Enabled = isEnable;
            this.dateTimeInputEndTime.Enabled = isEnable;
            this.dateTimeInputStartTime.Enabled = isEnable;

            // pictureBox1 is visible only while the inputs are disabled.
            pictureBox1.Visible = !isEnable;

            m_bCancel = isEnable;
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            ArgCmdInternal arg = new ArgCmdInternal();
            arg.eCmd = cmdInternal.cmdQueryFlow;
            // The host must subscribe to CmdFire before the user can click.
            CmdFire(this, arg);
        }

        int m_nTotalFlow = 0;
        bool m_bCancel = true;
        //将查询结果添加到GridView中
        public void AddOneRecord(DBResult info)
        {
            if (info == null)
                return;

            // The cast throws if the host passes any DBResult that is not a DBFlowInfo.
            DBFlowInfo record = (DBFlowInfo)info;

            DataRow row = _DataTable.NewRow();
            // Row numbers start at 1 and follow the order the records arrive in.
            row[0] = _Rows.Count + 1;
            row[1] = record.sStartTime;
            row[2] = record.sEndTime;
            row[3] = record.sFlow;
            row[4] = record.sDescription;
            _Rows.Add(row);

            // The total is in KB. int.Parse throws on a blank, non-integer or out-of-range sFlow,
            // and the sum can overflow int.
            m_nTotalFlow += int.Parse(record.sFlow);
        }

        public void ShowRecord()
        {
            // With no rows, the grid is not reloaded and keeps whatever it showed before.
            if (_Rows.Count < 1)
            {
                lblTotalFlowValue.Text = "0 KB";
                return;
            }

            lblTotalFlowValue.Text = m_nTotalFlow.ToString() + " KB";

            dgvPagesDivController.LoadData(_Rows);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The inputs are re-enabled before the cancel command goes to the host.
            EnableControls(true);
            ArgCmdInternal arg = new ArgCmdInternal();
            arg.eCmd = cmdInternal.cmdQueryCancel;
            CmdFire(this, arg);
        }

        /// <summary>
        /// 切换语言
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="arg"></param>
        protected override void Lang_Changing(object sender, EventArgs arg)
        {
            base.Lang_Changing(sender, arg);

            // Both the table on display and the template table are renamed, so later pages and new
            // rows use the new headers.
            if (dgvPagesDivController.dtCurTable != null)
            {
                ChangeDataTableColTxt(dgvPagesDivController.dtCurTable);
            }

            if (_DataTable != null)
            {
                ChangeDataTableColTxt(_DataTable);
            }
        }
        private void ChangeDataTableColTxt(DataTable table)
        {
            //rowIndex 从1开始
            if (DictStrForLang.ContainsKey(ColHeaderTxt.Index.sKey))
            {
                // Columns are renamed by position, so cell data stays in place. A missing key
                // leaves the current name.
                table.Columns[ColHeaderTxt.Index.nIndex].ColumnName = DictStrForLang[ColHeaderTxt.Index.sKey];
            }

            if (DictStrForLang.ContainsKey(ColHeaderTxt.StartTime.sKey))
            {
                table.Columns[ColHeaderTxt.StartTime.nIndex].ColumnName = DictStrForLang[ColHeaderTxt.StartTime.sKey];
            }
           
            if (DictStrForLang.ContainsKey(ColHeaderTxt.EndTime.sKey))
            {
                table.Columns[ColHeaderTxt.EndTime.nIndex].ColumnName = DictStrForLang[ColHeaderTxt.EndTime.sKey];
            }
           
            if (DictStrForLang.ContainsKey(ColHeaderTxt.Description.sKey))
            {
                table.Columns[ColHeaderTxt.Description.nIndex].ColumnName = DictStrForLang[ColHeaderTxt.Description.sKey];
            }
           
            //查询结果，流量(KB)
            if (DictStrForLang.ContainsKey(ColHeaderTxt.Flow.sKey))
            {
                table.Columns[ColHeaderTxt.Flow.nIndex].ColumnName = DictStrForLang[ColHeaderTxt.Flow.sKey];
            }
        }

        private void lblTotalFlow_MouseEnter(object sender, EventArgs e)
        {
            // For example, 1536 KB shows as "1.5 M". The float division keeps the fraction.
            lblTotalFlowValue.Text = string.Format("{0} M", (float)m_nTotalFlow / 1024);
        }

        private void lblTotalFlow_MouseLeave(object sender, EventArgs e)
        {
            lblTotalFlowValue.Text = string.Format("{0} KB", m_nTotalFlow);
        }

        private void FlowQueryCtrl_Load(object sender, EventArgs e)
        {
            // Init DataGridView
            InitDGV();

            // Applies the current language once, straight after the table is built.
            Lang_Changing(null, null);
        }
    }
}
