using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Common.Localizable;
using Common;


namespace Video.View
{
    public partial class FrmLoopPlay : Common.View.VMS_Form
    {
        /// <summary>
        /// These signatures must match AddUIPlayList and AddUIPlayListItem, which pass themselves
        /// to BeginInvoke.
        /// </summary>
        public delegate void DPlaylist(CPlayList list, int index);
        public delegate void DPlaylistItem(PlayListItem item, int index);
        public FrmLoopPlay()
        {
            InitializeComponent();

            expandableSplitterPlayListLeft.Width = 4;
            StartPosition = FormStartPosition.CenterScreen;

            // On logout the form closes itself.
            Common.CommonEvent.UserLogout += CommonEvent_UserLogout;
        }

        void CommonEvent_UserLogout(object sender, EventArgs e)
        {
            Close();
        }

        private void FrmLoopPlay_Load(object sender, EventArgs e)
        {
            // Called with null sender and arguments to apply the current language before the lists
            // are filled.
            this.Lang_Changing(null, null);

            LoadUIPlayLists();
        }

        public void LoadUIPlayLists()
        {
            for (int i = 0; i < PlayListMng.PlayList.Items.Count; i++)
            {
                this.AddUIPlayList(PlayListMng.PlayList.Items[i], i + 1);
            }

            if (lvPlayList.Items.Count > 0)
            {
                // Selecting the first row raises SelectedIndexChanged, which fills the right-hand
                // list with its entries.
                lvPlayList.Items[0].Selected = true;
            }
        }

        private void LoadPlayListItems(CPlayList pl)
        {
            lvListContent.Items.Clear();
            for (int i = 0; i < pl.Items.Count; i++)
            {
                this.AddUIPlayListItem(pl.Items[i], i + 1);
            }
        }

        public void AddUIPlayList(CPlayList playList, int index)
        {
            // Off the UI thread the call is re-posted with BeginInvoke and returns at once, so the
            // row appears later, not before this call returns.
            if (this.InvokeRequired)
            {
                DPlaylist del = new DPlaylist(AddUIPlayList);
                this.BeginInvoke(del, playList, index);
                return;
            }

            ListViewItem item = new ListViewItem();
            item.Tag = playList;

            ListViewItem.ListViewSubItem subItem = new ListViewItem.ListViewSubItem(item, index.ToString());
            item.SubItems.Add(subItem);

            subItem = new ListViewItem.ListViewSubItem(item, playList.ListName);
            item.SubItems.Add(subItem);

            subItem = new ListViewItem.ListViewSubItem(item, playList.Interval.ToString());
            item.SubItems.Add(subItem);

            // The labels come from the language table, with built-in text used when the key is
            // missing.
            subItem = new ListViewItem.ListViewSubItem(item, (playList.ViewPosEnable ? LangMng.DictStrTableMsg.ContainsKey("Enable") ? LangMng.DictStrTableMsg["Enable"] : "启用" : LangMng.DictStrTableMsg.ContainsKey("Disable") ? LangMng.DictStrTableMsg["Disable"] : "禁用"));
            item.SubItems.Add(subItem);

            // A new ListViewItem starts with one empty subitem of its own. Removing it after the
            // adds moves the row number into column 0; without this every value would sit one
            // column to the right.
            item.SubItems.RemoveAt(0);
            lvPlayList.Items.Add(item);
        }

        public void AddUIPlayListItem(PlayListItem item, int index)
        {
            // Same marshalling as AddUIPlayList: from another thread the row is added
            // asynchronously.
            if (this.InvokeRequired)
            {
                DPlaylistItem del = new DPlaylistItem(AddUIPlayListItem);
                this.BeginInvoke(del, item, index);

                return;
            }

            ListViewItem lvi = new ListViewItem();
            lvi.Tag = item;

            ListViewItem.ListViewSubItem subItem = new ListViewItem.ListViewSubItem(lvi, index.ToString());
            lvi.SubItems.Add(subItem);

            subItem = new ListViewItem.ListViewSubItem(lvi, item.DevName);
            lvi.SubItems.Add(subItem);

            subItem = new ListViewItem.ListViewSubItem(lvi, item.DevID);
            lvi.SubItems.Add(subItem);

            // CHIndex is zero-based and shown one-based, e.g. CHIndex 0 is displayed as "1".
            subItem = new ListViewItem.ListViewSubItem(lvi, (item.CHIndex + 1).ToString());
            lvi.SubItems.Add(subItem);

            string viewpossubitem = "";
            for (int i = 0; i < item.ViewPos.Count; i++)
            {
                // Each preset gets a leading space, e.g. ViewPos [3, 7] gives " 3 7". An empty
                // list gives an empty cell.
                viewpossubitem += " " + item.ViewPos[i].ToString();
            }

            subItem = new ListViewItem.ListViewSubItem(lvi, viewpossubitem);
            lvi.SubItems.Add(subItem);

            // Same as in AddUIPlayList: drops the item's initial empty subitem so the row number
            // lands in the first column.
            lvi.SubItems.RemoveAt(0);
            lvListContent.Items.Add(lvi);
        }

        public void DelUIPlayList()
        {
            // This needs a selected row. The callers check SelectedItems.Count first.
            lvPlayList.Items.Remove(lvPlayList.Items[lvPlayList.SelectedIndices[0]]);
            // The shown entries belonged to the removed list.
            lvListContent.Items.Clear();
            _lastSelectedPlayListItem = null;
        }

        public void DelUIPlayListItem()
        {
            lvListContent.Items.Remove(lvListContent.Items[lvListContent.SelectedIndices[0]]);
        }

        public void ModifyUIPlayList(CPlayList playList)
        {
            try
            {
                // Subitem 0 holds the row number and is left alone. Subitems 1 to 3 follow the
                // column order name, interval, preset.
                _lastSelectedPlayListItem.SubItems[1].Text = playList.ListName;
                _lastSelectedPlayListItem.SubItems[2].Text = playList.Interval.ToString();
                _lastSelectedPlayListItem.SubItems[3].Text = (playList.ViewPosEnable ? "启用" : "禁用");
            }
            catch
            {
            }
        }

        public void ModifyUIPlayListItem(CPlayList playList, PlayListItem item)
        {
        }

        
        private void pnlPlayers_SizeChanged(object sender, EventArgs e)
        {
        }

        private void menuiNewList_Click(object sender, EventArgs e)
        {
            // TopMost is cleared while the modal editor is open so this form does not cover it. It
            // is set again afterwards whatever the result.
            this.TopMost = false;
            FrmPlayListEdit fp = new FrmPlayListEdit();
            fp.Name = "FrmPlayListEdit";
            fp.New = true;
            if (DialogResult.OK == fp.ShowDialog())
            {
                PlayListMng.PlayList.Items.Add(fp.PlayList);
                PlayListMng.SavePlayList();

                // The list was just appended, so Count equals its one-based row number.
                AddUIPlayList(fp.PlayList, PlayListMng.PlayList.Items.Count);
            }
            this.TopMost = true;
        }

        private void menuiPlayListSetting_Click(object sender, EventArgs e)
        {
            if (null == this._lastSelectedPlayListItem)
            {
                return;
            }

            FrmPlayListEdit fp = new FrmPlayListEdit();
            fp.Name = "FrmPlayListEdit";
            fp.New = false;
            fp.PlayList = (CPlayList)this._lastSelectedPlayListItem.Tag;
            this.TopMost = false;
            if (DialogResult.OK == fp.ShowDialog())
            {
                CPlayList playlist = PlayListMng.PlayList.Items.Find(p => p.ListName == fp.PlayList.ListName);
                playlist.Interval = fp.PlayList.Interval;
                playlist.ListName = fp.PlayList.ListName;
                playlist.ViewPosEnable = fp.PlayList.ViewPosEnable;
                PlayListMng.SavePlayList();

                this.ModifyUIPlayList(playlist);
            }
            this.TopMost = true;

        }

        private void menuPlayList_Opening(object sender, CancelEventArgs e)
        {
            if (lvPlayList.SelectedItems.Count < 1)
            {
                menuiDelList.Enabled = false;
                menuiPlayListSetting.Enabled = false;
            }
            else
            {
                menuiDelList.Enabled = true;
                menuiPlayListSetting.Enabled = true;
            }
        }

        private void menuListContent_Opening(object sender, CancelEventArgs e)
        {
            if (lvListContent.SelectedItems.Count < 1)
            {
                menuiListContentDel.Enabled = false;
            }
            else
            {
                menuiListContentDel.Enabled = true;
            }
        }

        private void menuiDelList_Click(object sender, EventArgs e)
        {
            if (lvPlayList.SelectedItems.Count < 1)
            {
                return;
            }

            // del from playlist array
            CPlayList pl = (CPlayList)lvPlayList.Items[lvPlayList.SelectedIndices[0]].Tag;
            // The model is changed and saved before the row is removed. DelUIPlayList reads the
            // still-current selection.
            PlayListMng.PlayList.Items.Remove(pl);
            PlayListMng.SavePlayList();

            // update ui
            DelUIPlayList();
        }

        private void menuiPlayList_Click(object sender, EventArgs e)
        {
            int nCnt = lvPlayList.SelectedItems.Count;
        }

        private CPlayList _lastSelectedPlayList
        {
            get
            {
                // Returns null when no list has been selected or the row's Tag is not a CPlayList.
                if (null == _lastSelectedPlayListItem ||
                    null == _lastSelectedPlayListItem.Tag ||
                    _lastSelectedPlayListItem.Tag.GetType() != typeof(CPlayList))
                {
                    return null;
                }

                return (CPlayList)_lastSelectedPlayListItem.Tag;
            }
        }

        private ListViewItem  _lastSelectedPlayListItem = null;
        private void lvPlayList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A selection change also raises this event with nothing selected. Returning here
            // keeps the current highlight and the shown entries.
            if (lvPlayList.SelectedItems.Count < 1)
            {
                return;
            }

            // Only one row is painted at a time. The previous row is reset before the new one is
            // coloured.
            if (null != _lastSelectedPlayListItem)
            {
                SetLvItemColor(_lastSelectedPlayListItem, Color.White);
            }

            SetLvItemColor(lvPlayList.Items[lvPlayList.SelectedIndices[0]], Color.RoyalBlue);
            _lastSelectedPlayListItem = lvPlayList.Items[lvPlayList.SelectedIndices[0]];

            // load content
            LoadPlayListItems((CPlayList)_lastSelectedPlayListItem.Tag);
        }

        private void SetLvItemColor(ListViewItem lvi,Color clr)
        {
            for (int i = 0; i < lvi.SubItems.Count; i++)
            {
                lvi.SubItems[i].BackColor = clr;
            }
        }

        private void lvListContent_DragDrop(object sender, DragEventArgs e)
        {
            if (this.DesignMode)
            {
                return;
            }
            // The payload is read under its first reported format. Only a DragDropData carrying a
            // ChannelTreeNode is handled.
            Common.View.DragDropData dd = e.Data.GetData(e.Data.GetFormats()[0]) as Common.View.DragDropData;
            if (null != dd && dd.treeNode.GetType() == typeof(Common.Data.ChannelTreeNode))
            {
                Common.Data.ChannelTreeNode node = (dd.treeNode as Common.Data.ChannelTreeNode);
                Device dev = DeviceManage.DictAllDev[node.sDeviceID];
                int chIndex = node.nChannelID;

                // With presets enabled, a dialog builds the entry with its presets. Otherwise the
                // entry is added directly with none.
                if (_lastSelectedPlayList.ViewPosEnable)
                {
                    this.TopMost = false;
                    // edit item
                    FrmPlayListItemEdit feEdit = new FrmPlayListItemEdit();
                    feEdit.Name = "FrmPlayListItemEdit";
                    feEdit.New = true;
                    feEdit.Channel = node.RelevantObj;
                    if (DialogResult.OK == feEdit.ShowDialog())
                    {
                        _lastSelectedPlayList.Items.Add(feEdit.PlayItem);
                        PlayListMng.SavePlayList();

                        // The row number is taken before the row is added, so Count + 1 is its
                        // one-based position.
                        AddUIPlayListItem(feEdit.PlayItem, lvListContent.Items.Count + 1);
                    }
                    this.TopMost = true;
                }
                else
                {
                    PlayListItem pi = new PlayListItem();
                    pi.CHIndex = node.nChannelID;
                    pi.DevID = node.sDeviceID;
                    pi.DevName = dev.Name;
                    // An empty list, not null, so the preset column renders as empty.
                    pi.ViewPos = new List<int>();

                    _lastSelectedPlayList.Items.Add(pi);
                    PlayListMng.SavePlayList();

                    AddUIPlayListItem(pi, lvListContent.Items.Count + 1);
                }
            }
        }

        private void lvListContent_DragEnter(object sender, DragEventArgs e)
        {
            if (this.DesignMode)
            {
                return;
            }
            Common.View.DragDropData dd = e.Data.GetData(e.Data.GetFormats()[0]) as Common.View.DragDropData;
            if (null != dd && null != dd.treeNode)
            {
                // Move is allowed only for a channel node while a list is selected. DragDrop uses
                // _lastSelectedPlayList without a null check and relies on this gate.
                if (dd.treeNode.GetType() == typeof(Common.Data.ChannelTreeNode) && null != _lastSelectedPlayList)
                {
                    e.Effect = DragDropEffects.Move;
                }
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// The base runs first. Menu items and columns are then relabelled by control Name, and a
        /// missing key keeps the designer text.
        /// </summary>
        protected override void Lang_Changing(object sender, EventArgs arg)
        {
            base.Lang_Changing(sender, arg);

            for (int i = 0; i < this.menuPlayList.Items.Count; i++)
            {
                if (DictStrForLang.ContainsKey(menuPlayList.Items[i].Name))
                {
                    menuPlayList.Items[i].Text = DictStrForLang[menuPlayList.Items[i].Name];
                }
            }
            for (int i = 0; i < this.menuListContent.Items.Count; i++)
            {
                if (DictStrForLang.ContainsKey(this.menuListContent.Items[i].Name))
                {
                    menuListContent.Items[i].Text = DictStrForLang[menuListContent.Items[i].Name];
                }
            }

            foreach (ColumnHeader ch in lvPlayList.Columns)
            {
                if (DictStrForLang.ContainsKey(ch.Name))
                {
                    ch.Text = DictStrForLang[ch.Name];
                }
            }
            foreach (ColumnHeader ch in lvListContent.Columns)
            {
                if (DictStrForLang.ContainsKey(ch.Name))
                {
                    ch.Text = DictStrForLang[ch.Name];
                }
            }
        }

        private void menuiListContentDel_Click(object sender, EventArgs e)
        {
            if (lvListContent.SelectedItems.Count < 1)
            {
                return;
            }

            // del from playlist array
            PlayListItem pl = (PlayListItem)lvListContent.Items[lvListContent.SelectedIndices[0]].Tag;
            // Entries are always removed from the list selected on the left.
            _lastSelectedPlayList.Items.Remove(pl);
            PlayListMng.SavePlayList();

            // update ui
            DelUIPlayListItem();
        }

        private ListViewItem _lastSelectedPlayContentItem = null;
        private void lvListContent_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lvListContent.SelectedItems.Count < 1)
            {
                return;
            }

            if (null != _lastSelectedPlayContentItem)
            {
                SetLvItemColor(_lastSelectedPlayContentItem, Color.White);
            }

            SetLvItemColor(lvListContent.Items[lvListContent.SelectedIndices[0]], Color.RoyalBlue);
            _lastSelectedPlayContentItem = lvListContent.Items[lvListContent.SelectedIndices[0]];
        }
    }
}
