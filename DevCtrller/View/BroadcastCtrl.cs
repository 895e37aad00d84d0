using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Common;
using Common.View;

namespace DevCtrller.View
{
    /// <summary>
    /// Audio broadcast tab: the devices to broadcast to (taken from the devices checked in the
    /// tree), start and stop. The entry does the work on CmdFire and reports back through
    /// SetBroadcastState.
    /// </summary>
    public class BroadcastCtrl : VMS_Ctrl
    {
        internal event CmdExecute CmdFire;

        private readonly ListView lvDevices = new ListView();
        private readonly Button btnAddDevices = new Button();
        private readonly Button btnClear = new Button();
        private readonly Button btnStart = new Button();
        private readonly Button btnStop = new Button();
        private readonly Label lblState = new Label();

        public BroadcastCtrl()
        {
            Name = "BroadcastCtrl";
            lvDevices.Name = "lvDevices";
            lvDevices.View = System.Windows.Forms.View.Details;
            lvDevices.FullRowSelect = true;
            lvDevices.Dock = DockStyle.Fill;
            lvDevices.Columns.Add("colDevID", "设备ID", 120);
            lvDevices.Columns.Add("colDevName", "设备名称", 200);
            FlowLayoutPanel bar = new FlowLayoutPanel();
            bar.Dock = DockStyle.Top;
            bar.Height = 34;
            Button[] buttons = { btnAddDevices, btnClear, btnStart, btnStop };
            string[] names = { "btnAddDevices", "btnClear", "btnStart", "btnStop" };
            string[] texts = { "添加选中设备", "清空", "开始广播", "停止广播" };
            for (int i = 0; i < buttons.Length; i++)
            {
                buttons[i].Name = names[i];
                buttons[i].Text = texts[i];
                buttons[i].AutoSize = true;
                bar.Controls.Add(buttons[i]);
            }
            lblState.Name = "lblState";
            lblState.AutoSize = true;
            lblState.Margin = new Padding(10, 8, 3, 3);
            lblState.ForeColor = System.Drawing.Color.White;
            bar.Controls.Add(lblState);
            btnAddDevices.Click += delegate { Fire(cmdInternal.cmdBroAddDevicesFromTree); };
            btnClear.Click += delegate { lvDevices.Items.Clear(); };
            btnStart.Click += delegate { Fire(cmdInternal.cmdBroBroadcastRun); };
            btnStop.Click += delegate { Fire(cmdInternal.cmdBroBroadcastStop); };
            Controls.Add(lvDevices);
            Controls.Add(bar);
            SetBroadcastState(false);
            Lang_Changing(null, null);
        }

        private void Fire(cmdInternal cmd)
        {
            if (CmdFire != null)
            {
                CmdFire(this, new ArgCmdInternal() { eCmd = cmd });
            }
        }

        /// <summary>
        /// Adds the devices not yet in the list.
        /// </summary>
        internal void AddDevices(List<Device> devs)
        {
            foreach (Device dev in devs)
            {
                if (!lvDevices.Items.ContainsKey(dev.ID))
                {
                    ListViewItem li = new ListViewItem(new string[] { dev.ID, dev.Name });
                    li.Name = dev.ID;
                    lvDevices.Items.Add(li);
                }
            }
        }

        /// <summary>
        /// The listed device IDs joined by '|', as the server takes a list; "" for none.
        /// </summary>
        internal string GetDevicesStr()
        {
            List<string> ids = new List<string>();
            foreach (ListViewItem li in lvDevices.Items)
            {
                ids.Add(li.Name);
            }
            return string.Join("|", ids.ToArray());
        }

        /// <summary>
        /// While broadcasting, only Stop is available.
        /// </summary>
        internal void SetBroadcastState(bool broadcasting)
        {
            btnAddDevices.Enabled = btnClear.Enabled = btnStart.Enabled = !broadcasting;
            btnStop.Enabled = broadcasting;
            string key = broadcasting ? "msgBroadcasting" : "msgBroadcastStopped";
            lblState.Text = DictStrForLang.ContainsKey(key) ? DictStrForLang[key] : (broadcasting ? "正在广播..." : "");
        }

        /// <summary>
        /// The connection is gone: the broadcast is over and the list is emptied.
        /// </summary>
        internal void Release()
        {
            SetBroadcastState(false);
            lvDevices.Items.Clear();
        }
    }
}
