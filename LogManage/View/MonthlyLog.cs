/*
 * Shows one month of device on/off records in a grid and raises commands to a host through the
 * CmdFire event. The query button fires cmdQueryMonthlyLog. The cancel button re-enables the
 * inputs and fires cmdQueryCancel. GetSearchConfig turns the month picker and the scope check box
 * into a query range. InitLogTableWithDevList rebuilds the table, AddOneRecord writes one device's
 * month into a row, and ShowRecord sizes the columns to fit. All of these share the _table field,
 * which each rebuild replaces and rebinds to the grid, so rows written before a rebuild are
 * dropped.
 */
using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Common;
using Common.Data;
using Common.View;

namespace LogManage.View
{
    /// <summary>
    /// Monthly on/off statistics: one row per device, one column per day of the chosen month, each
    /// cell holding the day's first and last on (↑) or off (↓) time. The entry fills the rows
    /// with the devices in scope before the query and then adds one DBMonthlyLogInfo per device.
    /// </summary>
    public class MonthlyLog : VMS_Ctrl
    {
        private readonly DateTimePicker dateInputMonth = new DateTimePicker();
        private readonly CheckBox chkbAllDevices = new CheckBox();
        private readonly Button btnQuery = new Button();
        private readonly Button btnCancel = new Button();
        private readonly Label lblMsg = new Label();
        private readonly DataGridView dgv = new DataGridView();
        /// <summary>
        /// Each InitLogTableWithDevList call replaces this table rather than clearing it and
        /// rebinds the grid to it. AddOneRecord always writes to whichever table is current at the
        /// time.
        /// </summary>
        private DataTable _table = new DataTable();

        internal event CmdExecute CmdFire;

        public MonthlyLog()
        {
            Name = typeof(MonthlyLog).Name;
            BackColor = Color.FromArgb(79, 87, 109);
            ForeColor = Color.White;
            dateInputMonth.Format = DateTimePickerFormat.Custom;
            // Only year and month are shown and edited. The day part of Value is ignored because
            // GetSearchConfig builds its own first-of-month date.
            dateInputMonth.CustomFormat = "yyyy-MM";
            dateInputMonth.ShowUpDown = true;
            dateInputMonth.Width = 90;
            chkbAllDevices.Name = "chkbAllDevices";
            chkbAllDevices.Text = "所有设备";
            chkbAllDevices.AutoSize = true;
            btnQuery.Name = "btnQuery";
            btnQuery.Text = "查询";
            btnCancel.Name = "btnCancel";
            btnCancel.Text = "取消";
            lblMsg.Name = "lblMsg";
            lblMsg.AutoSize = true;
            lblMsg.ForeColor = Color.Red;
            lblMsg.Margin = new Padding(10, 8, 3, 3);
            btnQuery.Click += delegate { Fire(cmdInternal.cmdQueryMonthlyLog); };
            btnCancel.Click += delegate
            {
                // The inputs are re-enabled before the cancel command is raised, so they come back
                // even when no handler is attached.
                EnableControls(true);
                Fire(cmdInternal.cmdQueryCancel);
            };

            FlowLayoutPanel bar = new FlowLayoutPanel();
            bar.Dock = DockStyle.Top;
            bar.Height = 34;
            bar.Controls.AddRange(new Control[] { dateInputMonth, chkbAllDevices, btnQuery, btnCancel, lblMsg });
            dgv.Dock = DockStyle.Fill;
            dgv.BackgroundColor = BackColor;
            dgv.DefaultCellStyle.ForeColor = Color.Black;
            dgv.ReadOnly = true;
            dgv.AllowUserToAddRows = false;
            dgv.RowHeadersVisible = false;
            // The grid is added before the bar. Docking is laid out from the last-added control,
            // so the bar takes the top strip first and the grid fills what remains. Swapping the
            // two Add calls would let the grid extend under the bar.
            Controls.Add(dgv);
            Controls.Add(bar);
            // An empty ID list gives a grid that has only the ID and day columns, so the headers
            // show before any query runs.
            InitLogTableWithDevList(new string[0]);
            Lang_Changing(null, null);
        }

        private void Fire(cmdInternal cmd)
        {
            // With no subscriber, a button click does nothing beyond its own handler's work.
            if (CmdFire != null)
            {
                ArgCmdInternal arg = new ArgCmdInternal();
                arg.eCmd = cmd;
                CmdFire(this, arg);
            }
        }

        /// <summary>
        /// The whole chosen month, device logs, for all devices or the tree's selection.
        /// </summary>
        internal bool GetSearchConfig(ref SearchConfig searchConfig)
        {
            DateTime start = new DateTime(dateInputMonth.Value.Year, dateInputMonth.Value.Month, 1);
            // The invariant culture is needed because ':' in a custom format is replaced by the
            // culture's time separator. The invariant culture keeps it as ':'.
            searchConfig.sStartTime = start.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            // The end is the first instant of the next month minus one second. For a 30-day month,
            // start is day 1 00:00:00 and end is day 30 23:59:59.
            searchConfig.sEndTime = start.AddMonths(1).AddSeconds(-1).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            searchConfig.bQueryAllDevices = chkbAllDevices.Checked;
            searchConfig.LogType = Log_MainType.LogType_Device;
            // Always returns true. The changes reach the caller through ref even if SearchConfig
            // is a value type.
            return true;
        }

        /// <summary>
        /// A new table with one empty row per device ID.
        /// </summary>
        internal void InitLogTableWithDevList(string[] devGUIDs)
        {
            _table = new DataTable();
            // The ID column header comes from DictStrForLang when that key exists. The columns get
            // the default string type, and the (string)r[0] cast in AddOneRecord relies on that.
            _table.Columns.Add(DictStrForLang.ContainsKey("ColDevID") ? DictStrForLang["ColDevID"] : "设备ID");
            // There are always DBMonthlyLogInfo.nDays day columns, named "1" upward, whatever the
            // length of the chosen month.
            for (int day = 1; day <= DBMonthlyLogInfo.nDays; day++)
            {
                _table.Columns.Add(day.ToString());
            }
            foreach (string id in devGUIDs)
            {
                // A repeated ID gives a repeated row.
                _table.Rows.Add(id);
            }
            dgv.DataSource = _table;
        }

        internal void AddOneRecord(DBResult info)
        {
            DBMonthlyLogInfo log = info as DBMonthlyLogInfo;
            // Any result that is not a DBMonthlyLogInfo is ignored without a message.
            if (log == null)
            {
                return;
            }
            DataRow row = null;
            // The loop does not stop at a match, so when two rows share an ID the later row is
            // written. The == comparison is ordinal and case-sensitive.
            foreach (DataRow r in _table.Rows)
            {
                if ((string)r[0] == log.DevID)
                {
                    row = r;
                }
            }
            if (row == null)
            {
                // An ID that is not yet in the table adds a row, so results outside the preloaded
                // list still appear.
                row = _table.Rows.Add(log.DevID);
            }
            // Index 0 of the second dimension is the day's first record and index 1 is its last.
            // Day index d goes to column d + 1 because column 0 holds the ID. Every day cell is
            // overwritten, so a second record for the same device replaces the first. Example: a
            // first of 08:00:00 on and a last of 18:30:00 off give "08:00:00 ↑ / 18:30:00 ↓". A
            // first alone gives "08:00:00 ↑". A last alone gives " / 18:30:00 ↓".
            for (int day = 0; day < DBMonthlyLogInfo.nDays; day++)
            {
                string first = OnOffText(log.Records[day, 0]);
                string last = OnOffText(log.Records[day, 1]);
                row[day + 1] = last == "" ? first : first + " / " + last;
            }
        }

        private static string OnOffText(DevOnOffRecord record)
        {
            DateTime time;
            // A null record or an unparsable Time yields "", which leaves that half of the cell
            // empty. Parsing uses the current culture, and the output always uses the invariant
            // 24-hour form.
            if (record == null || !DateTime.TryParse(record.Time, out time))
            {
                return "";
            }
            return time.ToString("HH:mm:ss", CultureInfo.InvariantCulture) + (record.Online ? " ↑" : " ↓");
        }

        internal void ShowRecord()
        {
            // This sizes the columns to the content present now, so it belongs after the last
            // AddOneRecord.
            dgv.AutoResizeColumns();
        }

        internal void ShowMsg(string msg)
        {
            lblMsg.Text = msg;
        }

        internal void EnableControls(bool isEnable)
        {
            // btnCancel is never disabled here, so a running query can still be cancelled.
            btnQuery.Enabled = isEnable;
            dateInputMonth.Enabled = isEnable;
            chkbAllDevices.Enabled = isEnable;
        }
    }
}
