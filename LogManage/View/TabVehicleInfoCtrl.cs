/*
 * Shows one device's vehicle record as thirteen read-only label and text box rows and raises
 * commands to a host through CmdFire. Keys, Texts and _values are parallel arrays indexed by row.
 * ShowVehicleInfo fills _values from the result in that same order, so all four orderings must
 * stay aligned. The query button fires cmdQueryGetVehicleInfo. Cancel re-enables the query button
 * and fires cmdQueryCancel. Labels start with the Chinese defaults, and Lang_Changing then
 * replaces them with language texts where they exist.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Common;
using Common.Localizable;
using Common.View;

namespace LogManage.View
{
    /// <summary>
    /// Vehicle information tab: asks the entry for the vehicle record of the device selected in
    /// the tree and shows it read-only. The labels take their texts from "VehicleInfoCtrl".
    /// </summary>
    public class TabVehicleInfoCtrl : VMS_Ctrl
    {
        /// <summary>
        /// Label names (keys of "VehicleInfoCtrl") and texts used when the language has none.
        /// </summary>
        private static readonly string[] Keys = { "lblDeviceID", "lblDeviceName", "lblVehicleID", "lblPlateNum", "lblVehicleType", "lblNet",
            "lblCompany", "lblTeam", "lblLine", "lblDriver", "lblSex", "lblStaffNum", "lblPhone" };
        /// <summary>
        /// Texts[i] is the default for Keys[i]. Texts must be at least as long as Keys, or the
        /// constructor loop reads past its end.
        /// </summary>
        private static readonly string[] Texts = { "设备ID", "设备名称", "车辆编号", "车牌号", "车型", "网络",
            "公司", "车队", "线路", "司机", "性别", "工号", "电话" };

        /// <summary>
        /// The array is sized from Keys, giving one value box per label.
        /// </summary>
        private readonly TextBox[] _values = new TextBox[Keys.Length];
        private readonly Button btnQuery = new Button();
        private readonly Button btnCancel = new Button();
        private readonly Label lblMsg = new Label();

        internal event CmdExecute CmdFire;

        public TabVehicleInfoCtrl()
        {
            Name = typeof(TabVehicleInfoCtrl).Name;
            BackColor = Color.FromArgb(79, 87, 109);
            ForeColor = Color.White;
            TableLayoutPanel table = new TableLayoutPanel();
            table.Dock = DockStyle.Top;
            table.AutoSize = true;
            table.ColumnCount = 2;
            // Lets the control scroll when the rows are taller than the visible area.
            AutoScroll = true;
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 130F));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 300F));
            // Row i holds the label in column 0 and its value box in column 1. The loop index is
            // therefore also the index used by ShowVehicleInfo.
            for (int i = 0; i < Keys.Length; i++)
            {
                Label label = new Label();
                label.Name = Keys[i];
                label.Text = Texts[i];
                label.Anchor = AnchorStyles.Left;
                label.AutoSize = true;
                _values[i] = new TextBox();
                _values[i].ReadOnly = true;
                _values[i].Dock = DockStyle.Fill;
                table.Controls.Add(label, 0, i);
                table.Controls.Add(_values[i], 1, i);
            }

            FlowLayoutPanel bar = new FlowLayoutPanel();
            bar.Dock = DockStyle.Top;
            bar.Height = 34;
            btnQuery.Name = "btnQuery";
            btnQuery.Text = "查询";
            btnCancel.Name = "btnCancel";
            btnCancel.Text = "取消";
            lblMsg.Name = "lblMsg";
            lblMsg.AutoSize = true;
            lblMsg.ForeColor = Color.Red;
            lblMsg.Margin = new Padding(10, 8, 3, 3);
            bar.Controls.AddRange(new Control[] { btnQuery, btnCancel, lblMsg });
            btnQuery.Click += delegate { Fire(cmdInternal.cmdQueryGetVehicleInfo); };
            btnCancel.Click += delegate
            {
                EnableControls(true);
                Fire(cmdInternal.cmdQueryCancel);
            };

            // The table is added first, so it is Controls[0], which Lang_Changing depends on. Both
            // panels dock to the top, and the later-added bar is laid out first, so it sits above
            // the table.
            Controls.Add(table);
            Controls.Add(bar);
            Lang_Changing(null, null);
        }

        private void Fire(cmdInternal cmd)
        {
            if (CmdFire != null)
            {
                ArgCmdInternal arg = new ArgCmdInternal();
                arg.eCmd = cmd;
                CmdFire(this, arg);
            }
        }

        protected override void Lang_Changing(object sender, EventArgs arg)
        {
            base.Lang_Changing(sender, arg);
            Dictionary<string, string> dict = LangMng.GetStringResurce("VehicleInfoCtrl");
            // Only the table's children are visited, meaning the labels and value boxes, not the
            // bar's buttons. A name that is a key of DictStrForLang is skipped. Otherwise a text
            // from "VehicleInfoCtrl" replaces the current one, and with neither source the Chinese
            // default stays.
            foreach (Control c in Controls[0].Controls)
            {
                if (!DictStrForLang.ContainsKey(c.Name) && dict.ContainsKey(c.Name))
                {
                    c.Text = dict[c.Name];
                }
            }
        }

        /// <summary>
        /// Shows the record; null (no record for the device) empties the fields and says so.
        /// </summary>
        internal void ShowVehicleInfo(DBResult result)
        {
            VehicleInfo vi = result as VehicleInfo;
            // Any result that is not a VehicleInfo, including null, takes this path.
            if (vi == null)
            {
                Clear();
                // Uses the shared "no record" message when the message table has it, and otherwise
                // a built-in text.
                ShowMsg(LangMng.DictStrTableMsg.ContainsKey(LangKey.Msg.SearchNoRecord.ToString())
                    ? LangMng.DictStrTableMsg[LangKey.Msg.SearchNoRecord.ToString()] : "没有记录！");
                return;
            }
            // Each position must match Keys. For example, vi.sGUID goes to the lblDeviceID row and
            // vi.sTelphone to the lblPhone row. A longer array would index past _values.
            string[] values = { vi.sGUID, vi.sDeviceName, vi.sVehicleID, vi.PlateNum, vi.sVehicleType, vi.sNet,
                vi.sCompany, vi.sTeam, vi.LineName, vi.sDriver, vi.sSex, vi.sStaffNum, vi.sTelphone };
            for (int i = 0; i < values.Length; i++)
            {
                _values[i].Text = values[i];
            }
        }

        internal void Clear()
        {
            foreach (TextBox box in _values)
            {
                box.Text = "";
            }
        }

        internal void EnableControls(bool isEnable)
        {
            // Only the query button is toggled, because there are no query inputs to lock.
            btnQuery.Enabled = isEnable;
        }

        internal void ShowMsg(string msg)
        {
            lblMsg.Text = msg;
        }
    }
}
