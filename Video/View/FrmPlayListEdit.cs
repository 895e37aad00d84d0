using System;
using System.Drawing;
using System.Windows.Forms;

namespace Video.View
{
    /// <summary>
    /// Edits a loop-play list: its name, how long each view stays on screen (seconds, at least
    /// 10) and whether its items carry presets. With New a list is made on OK; otherwise the
    /// given PlayList is changed in place on OK, so the caller finds it under its new name.
    /// Cancel leaves it as it was.
    /// </summary>
    public class FrmPlayListEdit : Common.View.VMS_Form
    {
        public bool New;
        public CPlayList PlayList;

        private readonly TextBox txtListName = new TextBox();
        private readonly NumericUpDown numInterval = new NumericUpDown();
        private readonly CheckBox chkViewPosEnable = new CheckBox();
        private readonly Button btnOK = new Button();
        private readonly Button btnCancel = new Button();

        public FrmPlayListEdit()
        {
            Text = "播放队列";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(300, 140);
            txtListName.Name = "txtListName";
            AddRow("lblListName", "名称", txtListName, 12);
            numInterval.Name = "numInterval";
            numInterval.Minimum = 10;
            numInterval.Maximum = 3600;
            AddRow("lblInterval", "时间间隔（秒）", numInterval, 42);
            chkViewPosEnable.Name = "chkViewPosEnable";
            chkViewPosEnable.Text = "预置位";
            chkViewPosEnable.SetBounds(120, 72, 160, 22);
            Controls.Add(chkViewPosEnable);
            btnOK.Name = "btnOK";
            btnOK.Text = "确定";
            btnOK.SetBounds(120, 104, 75, 25);
            btnOK.Click += btnOK_Click;
            btnCancel.Name = "btnCancel";
            btnCancel.Text = "取消";
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.SetBounds(205, 104, 75, 25);
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            Load += (s, e) => Lang_Changing(null, null);
        }

        private void AddRow(string labelName, string label, Control edit, int y)
        {
            Label lbl = new Label();
            lbl.Name = labelName;
            lbl.Text = label;
            lbl.SetBounds(12, y + 3, 105, 20);
            edit.SetBounds(120, y, 160, 22);
            Controls.Add(lbl);
            Controls.Add(edit);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            CPlayList shown = New || PlayList == null ? new CPlayList() : PlayList;
            txtListName.Text = New ? "" : shown.ListName;
            numInterval.Value = Math.Min(numInterval.Maximum, shown.Interval);
            chkViewPosEnable.Checked = shown.ViewPosEnable;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (New || PlayList == null)
            {
                PlayList = new CPlayList();
            }
            // An empty name is left to CPlayList, which names the list by the current time.
            PlayList.ListName = txtListName.Text.Trim();
            PlayList.Interval = (int)numInterval.Value;
            PlayList.ViewPosEnable = chkViewPosEnable.Checked;
            DialogResult = DialogResult.OK;
        }
    }
}
