/*
 * A modal dialog whose caller sets New, Channel and PlayItem before showing it and reads PlayItem
 * back after an OK result. OnShown fills the channel label and, when editing, the preset text from
 * these fields. The OK handler parses the text and stays open on bad input. On success it writes
 * the channel's device and index plus the presets into PlayItem, then closes the dialog.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Common;

namespace Video.View
{
    /// <summary>
    /// Makes the loop-play item of a channel dropped on a list that uses presets: the device and
    /// channel are shown, the presets to visit are typed as numbers separated by spaces or commas
    /// ("1 3 5"). OK builds PlayItem (a new one when New, else the given one changed in place).
    /// </summary>
    public class FrmPlayListItemEdit : Common.View.VMS_Form
    {
        /// <summary>
        /// OnShown and btnOK_Click read these fields, so they must be set before the form is shown;
        /// btnOK_Click takes device ID, device name and channel index from Channel.
        /// </summary>
        public bool New;
        public ChannelInfo Channel;
        public PlayListItem PlayItem;

        private readonly Label lblChannelInfo = new Label();
        private readonly TextBox txtViewPos = new TextBox();
        private readonly Button btnOK = new Button();
        private readonly Button btnCancel = new Button();

        public FrmPlayListItemEdit()
        {
            Text = "播放项";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(300, 110);
            lblChannelInfo.Name = "lblChannelInfo";
            lblChannelInfo.SetBounds(12, 12, 276, 20);
            Label lblViewPos = new Label();
            lblViewPos.Name = "lblViewPos";
            lblViewPos.Text = "预置位";
            lblViewPos.SetBounds(12, 45, 100, 20);
            txtViewPos.Name = "txtViewPos";
            txtViewPos.SetBounds(120, 42, 168, 22);
            btnOK.Name = "btnOK";
            btnOK.Text = "确定";
            btnOK.SetBounds(132, 76, 75, 25);
            btnOK.Click += btnOK_Click;
            btnCancel.Name = "btnCancel";
            btnCancel.Text = "取消";
            // OK has no DialogResult of its own, so a parse failure can keep the dialog open;
            // Cancel closes it without touching PlayItem.
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.SetBounds(213, 76, 75, 25);
            Controls.AddRange(new Control[] { lblChannelInfo, lblViewPos, txtViewPos, btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            Load += (s, e) => Lang_Changing(null, null);
        }

        /// <summary>
        /// Filling the controls here, not in the constructor, picks up fields set after
        /// construction.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            if (Channel != null)
            {
                // The zero-based Channel.ID is shown one higher, e.g. ID 0 becomes "CH1".
                lblChannelInfo.Text = string.Format("{0} ({1}) - CH{2}", Channel.Device.Name, Channel.Device.ID, Channel.ID + 1);
            }
            if (!New && PlayItem != null && PlayItem.ViewPos != null)
            {
                txtViewPos.Text = string.Join(" ", PlayItem.ViewPos.ConvertAll(p => p.ToString()).ToArray());
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            List<int> viewPos = new List<int>();
            // "1, 3,,5" splits to 1, 3, 5; blank text gives an empty list, which is accepted.
            foreach (string s in txtViewPos.Text.Split(new char[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int pos;
                // Input such as "-2" or "a" leaves the dialog open and PlayItem unchanged.
                if (!int.TryParse(s, out pos) || pos < 0)
                {
                    txtViewPos.Focus();
                    return;
                }
                viewPos.Add(pos);
            }
            // When editing, the caller's own object is changed in place.
            if (New || PlayItem == null)
            {
                PlayItem = new PlayListItem();
            }
            PlayItem.DevID = Channel.Device.ID;
            PlayItem.DevName = Channel.Device.Name;
            PlayItem.CHIndex = Channel.ID;
            PlayItem.ViewPos = viewPos;
            DialogResult = DialogResult.OK;
        }
    }
}
