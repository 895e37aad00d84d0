using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Common.View;
using Common;
using SysConfig = Common.SysConfig;

namespace VideoWall
{
    public partial class UCDecoderMng : VMS_Ctrl
    {

        public UCDecoderMng()
        {
            InitializeComponent();
            // The connection test is the list's context menu.
            lvDecoder.ContextMenuStrip = menuForLv;
        }

        /// <summary>
        /// Shows text in the state column of the decoder's row.
        /// </summary>
        public void ShowDecoderState(VideoDCoder decoder, string text)
        {
            foreach (ListViewItem item in lvDecoder.Items)
            {
                if (item.Tag == decoder)
                    item.SubItems[6].Text = text;
            }
        }

        public event DVoidDecorder SelectedDecoderChanged;
        public event DDecodersLoadedHandle DecodersLoaded;
        public event DVoidDecorder NewDecorder;
        public event DVoidDecorder DelDecorder;
        public event DVoidDecorder ModifyDecorder;

        /// <summary>
        /// Columns whose Name has an entry in DictStrForLang take the translated text; others keep
        /// their designer caption.
        /// </summary>
        protected override void Lang_Changing(object sender, EventArgs arg)
        {
            base.Lang_Changing(sender, arg);

            foreach (ColumnHeader ch in lvDecoder.Columns)
            {
                if (DictStrForLang.ContainsKey(ch.Name))
                    ch.Text = DictStrForLang[ch.Name];
            }
        }

        /// <summary>
        /// Appends one row and keeps the decoder object in Tag, which the selection, edit and
        /// delete handlers read back.
        /// </summary>
        private void AddDecoder(VideoDCoder decoder)
        {
            Color foreColor = Color.Black;
            ListViewItem item = new ListViewItem();
            // The row number is fixed from the row count when added, so the third row added shows
            // 3.
            item.SubItems.Add(new ListViewItem.ListViewSubItem(item, (lvDecoder.Items.Count + 1).ToString(), foreColor, Color.White, new Font("Arail", 9)));
            item.SubItems.Add(new ListViewItem.ListViewSubItem(item, decoder.ID, foreColor, Color.White, new Font("Arail", 9)));
            item.SubItems.Add(new ListViewItem.ListViewSubItem(item, decoder.Name, foreColor, Color.White, new Font("Arail", 9)));
            item.SubItems.Add(new ListViewItem.ListViewSubItem(item, decoder.IP, foreColor, Color.White, new Font("Arail", 9)));
            item.SubItems.Add(new ListViewItem.ListViewSubItem(item, decoder.Port.ToString(), foreColor, Color.White, new Font("Arail", 9)));
            item.SubItems.Add(new ListViewItem.ListViewSubItem(item, decoder.CHCount.ToString(), foreColor, Color.White, new Font("Arail", 9)));
            item.SubItems.Add(new ListViewItem.ListViewSubItem(item, "", foreColor, Color.White, new Font("Arail", 9)));
            item.SubItems.Add(new ListViewItem.ListViewSubItem(item, decoder.ServerIP, foreColor, Color.White, new Font("Arail", 9)));
            item.SubItems.Add(new ListViewItem.ListViewSubItem(item, decoder.ServerPort.ToString(), foreColor, Color.White, new Font("Arail", 9)));
            // A new ListViewItem starts with one empty subitem; removing it makes the row number
            // the item text, so subitem indices 0 to 8 match the column order.
            item.SubItems.RemoveAt(0);

            item.Tag = decoder;
            lvDecoder.Items.Add(item);
        }

        /// <summary>
        /// Ignores a null decoder or an out-of-range row. Updates the cells, then the decoder in
        /// the row's Tag, then the matching config entry.
        /// </summary>
        private void EditDecoder(VideoDCoder decoder, int rowIndex)
        {
            if (decoder == null || rowIndex < 0 || rowIndex >= lvDecoder.Items.Count)
                return;
            VideoDCoder dec = (VideoDCoder)lvDecoder.Items[rowIndex].Tag;
            ListViewItem item = lvDecoder.Items[rowIndex];
            // Subitem 6, the state column, is left as it is.
            item.SubItems[1].Text = decoder.ID;
            item.SubItems[2].Text = decoder.Name;
            item.SubItems[3].Text = decoder.IP;
            item.SubItems[4].Text = decoder.Port.ToString();
            item.SubItems[5].Text = decoder.CHCount.ToString();
            item.SubItems[7].Text = decoder.ServerIP;
            item.SubItems[8].Text = decoder.ServerPort.ToString();

            dec.Name = decoder.Name;
            dec.IP = decoder.IP;
            dec.Port = decoder.Port;
            dec.CHCount = decoder.CHCount;
            dec.ID = decoder.ID;
            dec.ServerIP = decoder.ServerIP;
            dec.ServerPort = decoder.ServerPort;

            // The config entry is matched by IP, not GUID; if no entry has this IP, nothing is
            // saved.
            VideoDCoderXml dx = SysConfig.VideoWall.Config.VideoDecoder.Items.Find(de => de.IP == decoder.IP);
            if (dx != null)
            {
                dx.Name = decoder.Name;
                dx.CHCount = decoder.CHCount;
                dx.Port = decoder.Port;
                dx.GUID = decoder.ID;
                dx.ServerIP = decoder.ServerIP;
                dx.ServerPort = decoder.ServerPort;
                dx.User = decoder.User;
                dx.Pwd = decoder.Pwd;
                dx.CurCH = decoder.CurCH;

                SysConfig.VideoWall.SaveConfig();
            }
        }

        /// <summary>
        /// Each cell carries its own colors from AddDecoder, so every subitem is set; rows outside
        /// the list are ignored.
        /// </summary>
        private void SetItemBackColor(int rowIndex, Color clr)
        {
            if (rowIndex < 0 || rowIndex > lvDecoder.Items.Count - 1)
                return;
            for (int i = 0; i < lvDecoder.Items[rowIndex].SubItems.Count; ++i)
                lvDecoder.Items[rowIndex].SubItems[i].BackColor = clr;
        }
        private void SetItemForeColor(int rowIndex, Color clr)
        {
            if (rowIndex < 0 || rowIndex > lvDecoder.Items.Count - 1)
                return;
            for (int i = 0; i < lvDecoder.Items[rowIndex].SubItems.Count; ++i)
                lvDecoder.Items[rowIndex].SubItems[i].ForeColor = clr;
        }

        /// <summary>
        /// Row painted as selected; -1 means none yet.
        /// </summary>
        int _lastSelectedIndex = -1;
        private void lvDecoder_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clearing the selection returns early, so the last row keeps its highlight and no
            // event is raised.
            if (lvDecoder.SelectedItems.Count < 1)
                return;
            // Reselecting the highlighted row raises no event.
            if (lvDecoder.SelectedIndices[0] == _lastSelectedIndex)
                return;
            if (_lastSelectedIndex != -1)
            {
                SetItemBackColor(_lastSelectedIndex, Color.White);
                SetItemForeColor(_lastSelectedIndex, Color.Black);
            }
            _lastSelectedIndex = lvDecoder.SelectedIndices[0];
            SetItemBackColor(_lastSelectedIndex, SystemColors.GradientActiveCaption);
            SetItemForeColor(_lastSelectedIndex, Color.Black);

            VideoDCoder decoder = (VideoDCoder)lvDecoder.SelectedItems[0].Tag;
            if (SelectedDecoderChanged != null)
                SelectedDecoderChanged(decoder);
        }

        /// <summary>
        /// Tests the selected decoder's connection as the edit dialog does (connect, open and close
        /// a channel) on a copy, so the decoder the wall uses keeps its state; the result goes to
        /// the row's state column.
        /// </summary>
        private void btnCheckDecoder_Click(object sender, EventArgs e)
        {
            if (lvDecoder.SelectedItems.Count < 1)
                return;
            VideoDCoder dec = (VideoDCoder)lvDecoder.SelectedItems[0].Tag;
            VDecoderLC9301R vd = new VDecoderLC9301R();
            vd.IP = dec.IP;
            vd.Port = dec.Port;
            vd.ID = dec.ID;
            vd.User = dec.User;
            vd.Pwd = dec.Pwd;
            vd.ServerIP = dec.ServerIP;
            vd.ServerPort = dec.ServerPort;
            Communicate.ETI_FILE_HEAD head = new Communicate.ETI_FILE_HEAD();
            head.m_filemask = "LAUNCHDIGITAL";
            head.m_fileversion = 1;
            head.m_width = 382;
            head.m_height = 255;
            head.videofoucc = 875967048;
            vd.SetFileHead(head);
            bool ok = vd.Connect() && vd.OpenChannel();
            if (ok)
                vd.CloseChannel();
            string key = ok ? "msgConnectSuccess" : "msgConnectFailded";
            ShowDecoderState(dec, DictStrForLang.ContainsKey(key) ? DictStrForLang[key] : ok ? "连接成功！" : "连接失败！");
        }

        /// <summary>
        /// Only an OK result adds the decoder: the row, then the config entry, saved before
        /// listeners are told.
        /// </summary>
        private void btnAddDec_Click(object sender, EventArgs e)
        {
            FrmDecoderEdit frm = new FrmDecoderEdit();
            if (frm.ShowDialog() == DialogResult.OK)
            {
                AddDecoder(frm.Decoder);

                VideoDCoderXml dx = new VideoDCoderXml();
                dx.CHCount = frm.Decoder.CHCount;
                dx.CurCH = frm.Decoder.CurCH;
                dx.IP = frm.Decoder.IP;
                dx.Name = frm.Decoder.Name;
                dx.Port = frm.Decoder.Port;
                dx.Pwd = frm.Decoder.Pwd;
                dx.User = frm.Decoder.User;
                dx.GUID = frm.Decoder.ID;
                dx.ServerIP = frm.Decoder.ServerIP;
                dx.ServerPort = frm.Decoder.ServerPort;

                SysConfig.VideoWall.Config.VideoDecoder.Items.Add(dx);
                SysConfig.VideoWall.SaveConfig();
                if (NewDecorder != null)
                    NewDecorder(frm.Decoder);
            }
        }
        private void btnModifyDec_Click(object sender, EventArgs e)
        {
            if (lvDecoder.SelectedItems.Count < 1)
                return;

            FrmDecoderEdit frm = new FrmDecoderEdit();
            // The dialog starts from the decoder held by the selected row.
            frm.Decoder = (VideoDCoder)lvDecoder.SelectedItems[0].Tag;
            if (frm.ShowDialog() == DialogResult.OK)
            {
                EditDecoder(frm.Decoder, lvDecoder.SelectedIndices[0]);

                if (ModifyDecorder != null)
                    ModifyDecorder(frm.Decoder);
            }
        }

        /// <summary>
        /// Removes the first config entry whose GUID equals the decoder ID and saves even when none
        /// matched, then removes the row and raises DelDecorder.
        /// </summary>
        private void btnDelDec_Click(object sender, EventArgs e)
        {
            if (lvDecoder.SelectedItems.Count < 1)
                return;

            VideoDCoder dec = (VideoDCoder)lvDecoder.SelectedItems[0].Tag;
            for (int i = 0; i < SysConfig.VideoWall.Config.VideoDecoder.Items.Count; ++i)
            {
                if (SysConfig.VideoWall.Config.VideoDecoder.Items[i].GUID == dec.ID)
                {
                    SysConfig.VideoWall.Config.VideoDecoder.Items.RemoveAt(i);
                    break;
                }
            }

            SysConfig.VideoWall.SaveConfig();
            lvDecoder.Items.RemoveAt(lvDecoder.SelectedIndices[0]);
            _lastSelectedIndex = -1;

            if (DelDecorder != null)
                DelDecorder(dec);
        }

        private void UCDecoderMng_Load(object sender, EventArgs e)
        {
            // Column captions for the current language are applied before rows are filled.
            Lang_Changing(null, null);
            List<VDecoderSub> vdc = new List<VDecoderSub>();
            for (int i = 0; i < SysConfig.VideoWall.Config.VideoDecoder.Items.Count; ++i)
            {
                VideoDCoder vd = new VDecoderLC9301R();
                VideoDCoderXml xml = SysConfig.VideoWall.Config.VideoDecoder.Items[i];
                vd.ID = xml.GUID;
                vd.CHCount = xml.CHCount;
                vd.CurCH = xml.CurCH;
                vd.IP = xml.IP;
                vd.Name = xml.Name;
                vd.Port = xml.Port;
                vd.Pwd = xml.Pwd;
                vd.User = xml.User;
                vd.ServerIP = xml.ServerIP;
                vd.ServerPort = xml.ServerPort;
                AddDecoder(vd);

                // One entry per channel: CHCount 4 adds channels 0 to 3.
                for (int j = 0; j < SysConfig.VideoWall.Config.VideoDecoder.Items[i].CHCount; ++j)
                {
                    VDecoderSub sub = new VDecoderSub(); 
                    sub.Dec = vd;
                    sub.CH = j;
                    vdc.Add(sub);
                }
            }
            // No event for an empty list, as with no decoders or all with CHCount 0.
            if (DecodersLoaded != null && vdc.Count > 0)
            {
                DecodersLoaded(vdc);
            }
        }

        private void menuiTestConnection_Click(object sender, EventArgs e)
        {
            btnCheckDecoder_Click(sender, e);
        }
    }
}
