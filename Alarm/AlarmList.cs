using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Common;
using Common.View;

namespace Alarm
{
    /// <summary>
    /// 实时告警列表: the alarm tab of the main window. One row per alarm (time, device ID, device
    /// name, description), newest first. The row menu filters the rows (FormQuery), chooses the
    /// alarm types that are logged (FrmAlarmMsgFilter) and clears the list.
    /// </summary>
    public class AlarmList : VMS_Ctrl
    {
        /// <summary>
        /// Only the newest alarms are kept, so a client that runs for days does not grow without end.
        /// </summary>
        private const int MaxAlarmCount = 1000;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ListView lvAlarm;
        private System.Windows.Forms.ColumnHeader colTime;
        private System.Windows.Forms.ColumnHeader colDevID;
        private System.Windows.Forms.ColumnHeader colDevName;
        private System.Windows.Forms.ColumnHeader colAlarm;
        private System.Windows.Forms.ContextMenuStrip cmenuAlarm;
        private System.Windows.Forms.ToolStripMenuItem menuiQuery;
        private System.Windows.Forms.ToolStripMenuItem menuiMsgFilter;
        private System.Windows.Forms.ToolStripMenuItem menuiClear;

        /// <summary>
        /// Every kept alarm, newest first. The rows shown are the ones that match _query, in the
        /// same order.
        /// </summary>
        private List<AlarmInfo> _alarms;
        /// <summary>
        /// The filter from FormQuery; null while no filter window is open.
        /// </summary>
        private QueryWStr _query;
        private FormQuery _frmQuery;

        /// <summary>
        /// Raised on a double-click on a row; the sender is that row's AlarmInfo.
        /// </summary>
        public event EventHandler OnAlarmItemDoubleClick;

        public AlarmList()
        {
            InitializeComponent();
            _alarms = new List<AlarmInfo>();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                if (_frmQuery != null)
                {
                    _frmQuery.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lvAlarm = new System.Windows.Forms.ListView();
            this.colTime = new System.Windows.Forms.ColumnHeader();
            this.colDevID = new System.Windows.Forms.ColumnHeader();
            this.colDevName = new System.Windows.Forms.ColumnHeader();
            this.colAlarm = new System.Windows.Forms.ColumnHeader();
            this.cmenuAlarm = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuiQuery = new System.Windows.Forms.ToolStripMenuItem();
            this.menuiMsgFilter = new System.Windows.Forms.ToolStripMenuItem();
            this.menuiClear = new System.Windows.Forms.ToolStripMenuItem();
            this.cmenuAlarm.SuspendLayout();
            this.SuspendLayout();
            // 
            // lvAlarm
            // 
            this.lvAlarm.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(87)))), ((int)(((byte)(109)))));
            this.lvAlarm.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lvAlarm.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colTime,
            this.colDevID,
            this.colDevName,
            this.colAlarm});
            this.lvAlarm.ContextMenuStrip = this.cmenuAlarm;
            this.lvAlarm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvAlarm.ForeColor = System.Drawing.Color.DodgerBlue;
            this.lvAlarm.FullRowSelect = true;
            this.lvAlarm.HideSelection = false;
            this.lvAlarm.Location = new System.Drawing.Point(0, 0);
            this.lvAlarm.MultiSelect = false;
            this.lvAlarm.Name = "lvAlarm";
            this.lvAlarm.Size = new System.Drawing.Size(596, 201);
            this.lvAlarm.TabIndex = 0;
            this.lvAlarm.View = System.Windows.Forms.View.Details;
            this.lvAlarm.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvAlarm_MouseDoubleClick);
            // 
            // colTime
            // 
            this.colTime.Name = "colTime";
            this.colTime.Text = "告警时间";
            this.colTime.Width = 140;
            // 
            // colDevID
            // 
            this.colDevID.Name = "colDevID";
            this.colDevID.Text = "设备ID";
            this.colDevID.Width = 100;
            // 
            // colDevName
            // 
            this.colDevName.Name = "colDevName";
            this.colDevName.Text = "设备名称";
            this.colDevName.Width = 120;
            // 
            // colAlarm
            // 
            this.colAlarm.Name = "colAlarm";
            this.colAlarm.Text = "告警描述";
            this.colAlarm.Width = 220;
            // 
            // cmenuAlarm
            // 
            this.cmenuAlarm.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuiQuery,
            this.menuiMsgFilter,
            this.menuiClear});
            this.cmenuAlarm.Name = "cmenuAlarm";
            // 
            // menuiQuery
            // 
            this.menuiQuery.Name = "menuiQuery";
            this.menuiQuery.Text = "告警记录筛选...";
            this.menuiQuery.Click += new System.EventHandler(this.menuiQuery_Click);
            // 
            // menuiMsgFilter
            // 
            this.menuiMsgFilter.Name = "menuiMsgFilter";
            this.menuiMsgFilter.Text = "消息过滤...";
            this.menuiMsgFilter.Click += new System.EventHandler(this.menuiMsgFilter_Click);
            // 
            // menuiClear
            // 
            this.menuiClear.Name = "menuiClear";
            this.menuiClear.Text = "清空";
            this.menuiClear.Click += new System.EventHandler(this.menuiClear_Click);
            // 
            // AlarmList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lvAlarm);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "AlarmList";
            this.Size = new System.Drawing.Size(596, 201);
            this.Load += new System.EventHandler(this.AlarmList_Load);
            this.cmenuAlarm.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private void AlarmList_Load(object sender, EventArgs e)
        {
            Lang_Changing(null, null);
        }

        /// <summary>
        /// Column headers and menu items are not controls, so they are looked up by Name here.
        /// </summary>
        protected override void Lang_Changing(object sender, EventArgs arg)
        {
            base.Lang_Changing(sender, arg);
            foreach (ColumnHeader col in lvAlarm.Columns)
            {
                if (DictStrForLang.ContainsKey(col.Name))
                {
                    col.Text = DictStrForLang[col.Name];
                }
            }
            foreach (ToolStripItem item in cmenuAlarm.Items)
            {
                if (DictStrForLang.ContainsKey(item.Name))
                {
                    item.Text = DictStrForLang[item.Name];
                }
            }
        }

        #region 告警列表

        /// <summary>
        /// Call on the UI thread. The new alarm goes on top; it is shown only if it matches the
        /// open filter.
        /// </summary>
        public void AddAlarm(AlarmInfo ai)
        {
            _alarms.Insert(0, ai);
            if (_alarms.Count > MaxAlarmCount)
            {
                // The oldest alarm, if shown, is the bottom row, since the rows keep the list order.
                AlarmInfo oldest = _alarms[_alarms.Count - 1];
                _alarms.RemoveAt(_alarms.Count - 1);
                int last = lvAlarm.Items.Count - 1;
                if (last >= 0 && lvAlarm.Items[last].Tag == oldest)
                {
                    lvAlarm.Items.RemoveAt(last);
                }
            }
            if (Match(ai))
            {
                lvAlarm.Items.Insert(0, NewItem(ai));
            }
        }

        public void ClearAlarmList()
        {
            _alarms.Clear();
            lvAlarm.Items.Clear();
        }

        private ListViewItem NewItem(AlarmInfo ai)
        {
            ListViewItem item = new ListViewItem(new string[] { ai.sAlarmTime, ai.sDeviceID, ai.sDeviceName, ai.GetAlarmDesc(false) });
            item.Tag = ai;
            return item;
        }

        private void RefreshList()
        {
            lvAlarm.BeginUpdate();
            lvAlarm.Items.Clear();
            foreach (AlarmInfo ai in _alarms)
            {
                if (Match(ai))
                {
                    lvAlarm.Items.Add(NewItem(ai));
                }
            }
            lvAlarm.EndUpdate();
        }

        /// <summary>
        /// An empty criterion matches everything. Device ID and name match as substrings, the type
        /// by the description FormQuery shows, and the time range is inclusive. The criteria are
        /// current-culture strings, parsed the way FormQuery built them; an alarm time that does not
        /// parse fails a time filter.
        /// </summary>
        private bool Match(AlarmInfo ai)
        {
            if (_query == null)
            {
                return true;
            }
            if (_query.DevID != string.Empty && (ai.sDeviceID == null || !ai.sDeviceID.Contains(_query.DevID)))
            {
                return false;
            }
            if (_query.DevName != string.Empty && (ai.sDeviceName == null || !ai.sDeviceName.Contains(_query.DevName)))
            {
                return false;
            }
            if (_query.Type != string.Empty && CommonHelper.GetAlarmDesc(ai.eAlarmType) != _query.Type)
            {
                return false;
            }
            if (_query.StartD != string.Empty)
            {
                DateTime t;
                if (!DateTime.TryParse(ai.sAlarmTime, out t) ||
                    t < DateTime.Parse(_query.StartD + " " + _query.StartT) ||
                    t > DateTime.Parse(_query.EndD + " " + _query.EndT))
                {
                    return false;
                }
            }
            return true;
        }

        private void lvAlarm_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            ListViewItem item = lvAlarm.GetItemAt(e.X, e.Y);
            if (item != null && OnAlarmItemDoubleClick != null)
            {
                OnAlarmItemDoubleClick(item.Tag, EventArgs.Empty);
            }
        }

        #endregion

        #region 菜单

        /// <summary>
        /// The filter window is kept: closing only hides it and drops the filter, and the next
        /// open shows the last criteria. It has no owner, because its close is cancelled and would
        /// also cancel the closing of an owner.
        /// </summary>
        private void menuiQuery_Click(object sender, EventArgs e)
        {
            if (_frmQuery == null)
            {
                _frmQuery = new FormQuery();
                _frmQuery.OnQuery += FrmQuery_OnQuery;
                _frmQuery.OnQueryFinished += FrmQuery_OnQueryFinished;
            }
            _frmQuery.Show();
            _frmQuery.Activate();
        }

        private void FrmQuery_OnQuery(QueryWStr query)
        {
            _query = query;
            RefreshList();
        }

        private void FrmQuery_OnQueryFinished(object sender, EventArgs e)
        {
            _query = null;
            RefreshList();
        }

        private void menuiMsgFilter_Click(object sender, EventArgs e)
        {
            using (FrmAlarmMsgFilter frm = new FrmAlarmMsgFilter())
            {
                frm.ShowDialog(this.FindForm());
            }
        }

        private void menuiClear_Click(object sender, EventArgs e)
        {
            ClearAlarmList();
        }

        #endregion
    }
}
