/*
 * Edits a list of LED display programs in a grid, saves it through PlaybillManager, and turns the
 * list and the serial settings into LEDData packages that the host receives through the CmdFire
 * event. The constructor creates the effect items, sets captions and fills the settings lists.
 * Load then copies the saved playbill into the grid, and the edit panel, menu and move buttons
 * change rows and write the grid order back to the model. Each send handler builds its package
 * with GetSetting plus one of the Create methods. EnableControl, AddStateMsg and ClearStateMsg
 * re-post themselves to the UI thread, so the host can call them from any thread. Row Tags,
 * _curSelectedRowIndex and _havdTimeProgram are shared by nearly every handler, and the caption
 * maps from Lang_Changing must exist before any row is added.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Linq;
using System.Windows.Forms;

using Common;
using Common.Data;
using Common.View;
using Common.Localizable;
using Common.SysConfig;

using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;

using Communicate;
using Consts = Common.Data.ConstDefine;


namespace DevCtrller.View
{
    /// <summary>
    /// DictStrForLang and the base Lang_Changing come from VMS_Ctrl. This control overrides
    /// Lang_Changing to recaption its own items and rebuild the lookup maps that the grid code
    /// needs.
    /// </summary>
    public class LEDCtrl : VMS_Ctrl
    {
        /// <summary>
        /// Combo entry carrying an effect value. Name is the key looked up in DictStrForLang for
        /// its caption.
        /// </summary>
        private class SGEComboItem : ComboItem
        {
            public s_MVS_LEDProtocol_LEDSGE SGE;
            public string Name;
            public SGEComboItem()
            {
                // Both defaults are placeholders. InitSGE overwrites SGE and Name on each of the
                // 17 effect items it creates.
                SGE = s_MVS_LEDProtocol_LEDSGE.Cover_Left;
                Name = "";
            }
        }       

        public LEDCtrl()
        {
            // Every control field is null until this call, so the steps below depend on it running
            // first.
            InitializeComponent();
            // InitSGE must run before Lang_Changing, which reads the Name of every _cbiSGE field
            // and would throw on a null field.
            InitSGE();
            // The designer fills cbComPort with "1" and "2", so index 0 exists, and GetSetting
            // later parses its text as port 1.
            cbComPort.SelectedIndex = 0;
            // The designer fills the baud list with "9600", "38400" and "115200", so index 0 gives
            // 9600 when GetSetting parses it.
            cbBaudRate.SelectedIndex = 0;
            // At this point cbValidateBit and cbProtocalType are still empty, so
            // InitSetting(false) inside Lang_Changing builds only the parity list.
            // InitSetting(true) below fills the remaining lists and resets every selection.
            Lang_Changing(null, null);
            InitSetting(true);
        }

        #region 成员变量

        /// <summary>
        /// These indices must follow the column order passed to dgvPlaybill.Columns.AddRange.
        /// </summary>
        private const int _colIndexIndex = 0;
        /// <summary>
        /// AddPlaybillItem and EditRow address cells by these numbers, while other handlers use
        /// names such as colEnable.Name or colIndex.Name. Both reach the same cell only while this
        /// numbering matches the designer column order.
        /// </summary>
        private const int _colIndexType = 1;
        private const int _colIndexMsg = 2;
        private const int _colIndexSGE = 3;
        private const int _colIndexSpeed = 4;
        private const int _colIndexStayTime = 5;
        private const int _colIndexEnable = 6;

        /// <summary>
        /// Gives InitSetting and other internal callers read access to the caption table held by
        /// the base class.
        /// </summary>
        internal Dictionary<string, string> DictForLang { get { return DictStrForLang; } }

        /// <summary>
        /// Set by CellMouseDown and shifted by delete and the move buttons. It becomes -1 after the
        /// list is emptied. Delete, hide and enable check that it is in range before they index
        /// rows.
        /// </summary>
        private int _curSelectedRowIndex;
        /// <summary>
        /// Written only by EnableControl. The playbill context menu reads it to refuse opening
        /// while a command runs.
        /// </summary>
        private bool _playbillListEditEnable = true;
        /// <summary>
        /// True while a time item occupies row 0. It decides the move-button guards and whether
        /// device program numbers start at 0 or 1.
        /// </summary>
        private bool _havdTimeProgram;
        internal bool HaveTimeProgram { get { return _havdTimeProgram; } }

        /// <summary>
        /// The host subscribes here. Every send handler returns without doing anything when no one
        /// is subscribed, and it passes an ArgCmdInternal whose Tag is an LEDData array.
        /// </summary>
        internal event CmdExecute CmdFire;

        /// <summary>
        /// EditPlaybillItem sets this, and btnEditFinished_Click reads it to choose between
        /// appending a new row and updating the selected row in place.
        /// </summary>
        private bool _newPlaybillItem;
        /// <summary>
        /// Always the inverse of the last value passed to EnableControl. btnDownload_Click uses it
        /// to turn a press into a cancel request.
        /// </summary>
        private bool _cmdRunning;

        #endregion

        #region 方法

        #region 初始化

        /// <summary>
        /// InitSGE assigns these again on every protocol change, so the items in cbSGE and these
        /// fields always refer to the same objects.
        /// </summary>
        private SGEComboItem _cbiSGEMoveUp;
        private SGEComboItem _cbiSGEMoveLeft;
        private SGEComboItem _cbiSGEMoveRight;
        private SGEComboItem _cbiSGEMoveDown;
        private SGEComboItem _cbiSGELeftCover;
        private SGEComboItem _cbiSGERightCover;
        private SGEComboItem _cbiSGEUpCover;
        private SGEComboItem _cbiSGEDownCover;
        private SGEComboItem _cbiSGEWinShadeV;
        private SGEComboItem _cbiSGEFlipPage;
        private SGEComboItem _cbiSGEFlash;
        private SGEComboItem _cbiSGEStatic;
        private SGEComboItem _cbiSGERollLeft;
        private SGEComboItem _cbiSGERollRight;
        private SGEComboItem _cbiSGERollUp;
        private SGEComboItem _cbiSGERollDown;
        private SGEComboItem _cbiSGEWordByWord;
        /// <summary>
        /// Every effect item is created, even those the current protocol does not list, because
        /// Lang_Changing maps all of them by Name. The UDP protocol offers four effects and the
        /// others sixteen; word-by-word appears only in the UDP list. Name doubles as the language
        /// key, and an item whose key is missing keeps empty text.
        /// </summary>
        private void InitSGE()
        {
            // The list is cleared first because InitSGE also runs from
            // cbProtocalType_SelectedIndexChanged, and without the clear, items would pile up on
            // each protocol change.
            cbSGE.Items.Clear();
            this._cbiSGEDownCover = new SGEComboItem();
            this._cbiSGEDownCover.Name = "_cbiSGEDownCover";
            this._cbiSGEDownCover.SGE = s_MVS_LEDProtocol_LEDSGE.Cover_Down;
            this._cbiSGELeftCover = new SGEComboItem();
            this._cbiSGELeftCover.Name = "_cbiSGELeftCover";
            this._cbiSGELeftCover.SGE = s_MVS_LEDProtocol_LEDSGE.Cover_Left;
            this._cbiSGEMoveDown = new SGEComboItem();
            this._cbiSGEMoveDown.Name = "_cbiSGEMoveDown";
            this._cbiSGEMoveDown.SGE = s_MVS_LEDProtocol_LEDSGE.Move_Down;
            this._cbiSGEMoveLeft = new SGEComboItem();
            this._cbiSGEMoveLeft.Name = "_cbiSGEMoveLeft";
            this._cbiSGEMoveLeft.SGE = s_MVS_LEDProtocol_LEDSGE.Move_Left;
            this._cbiSGEMoveRight = new SGEComboItem();
            this._cbiSGEMoveRight.Name = "_cbiSGEMoveRight";
            this._cbiSGEMoveRight.SGE = s_MVS_LEDProtocol_LEDSGE.Move_Right;
            this._cbiSGEMoveUp = new SGEComboItem();
            this._cbiSGEMoveUp.Name = "_cbiSGEMoveUp";
            this._cbiSGEMoveUp.SGE = s_MVS_LEDProtocol_LEDSGE.Move_Up;
            this._cbiSGERightCover = new SGEComboItem();
            this._cbiSGERightCover.Name = "_cbiSGERightCover";
            this._cbiSGERightCover.SGE = s_MVS_LEDProtocol_LEDSGE.Cover_Right;
            this._cbiSGEUpCover = new SGEComboItem();
            this._cbiSGEUpCover.Name = "_cbiSGEUpCover";
            this._cbiSGEUpCover.SGE = s_MVS_LEDProtocol_LEDSGE.Cover_Up;
            this._cbiSGEFlipPage = new SGEComboItem();
            this._cbiSGEFlipPage.Name = "_cbiSGEFlipPage";
            this._cbiSGEFlipPage.SGE = s_MVS_LEDProtocol_LEDSGE.FlipPage;
            this._cbiSGEWinShadeV = new SGEComboItem();
            this._cbiSGEWinShadeV.Name = "_cbiSGEWinShadeV";
            this._cbiSGEWinShadeV.SGE = s_MVS_LEDProtocol_LEDSGE.WinShade_V;
            this._cbiSGEStatic = new SGEComboItem();
            this._cbiSGEStatic.Name = "_cbiSGEStatic";
            this._cbiSGEStatic.SGE = s_MVS_LEDProtocol_LEDSGE.SinglePage_Static;
            this._cbiSGEFlash = new SGEComboItem();
            this._cbiSGEFlash.Name = "_cbiSGEFlash";
            this._cbiSGEFlash.SGE = s_MVS_LEDProtocol_LEDSGE.Flash;
            this._cbiSGERollLeft = new SGEComboItem();
            this._cbiSGERollLeft.Name = "_cbiSGERollLeft";
            this._cbiSGERollLeft.SGE = s_MVS_LEDProtocol_LEDSGE.Roll_Left;
            this._cbiSGERollRight = new SGEComboItem();
            this._cbiSGERollRight.Name = "_cbiSGERollRight";
            this._cbiSGERollRight.SGE = s_MVS_LEDProtocol_LEDSGE.Roll_Right;
            this._cbiSGERollUp = new SGEComboItem();
            this._cbiSGERollUp.Name = "_cbiSGERollUp";
            this._cbiSGERollUp.SGE = s_MVS_LEDProtocol_LEDSGE.Roll_Up;
            this._cbiSGERollDown = new SGEComboItem();
            this._cbiSGERollDown.Name = "_cbiSGERollDown";
            this._cbiSGERollDown.SGE = s_MVS_LEDProtocol_LEDSGE.Roll_Down;
            this._cbiSGEWordByWord = new SGEComboItem();
            this._cbiSGEWordByWord.Name = "_cbiSGEWordByWord";
            this._cbiSGEWordByWord.SGE = s_MVS_LEDProtocol_LEDSGE.WordByWord;
            // The protocol is read from the config, which the selection handler writes just before
            // it calls InitSGE, so the list matches the protocol just chosen.
            if (ConfigMng.FunConfig.LEDConfig.LEDProtocol == MVS_LEDProtocol_ProtocolType.LED_UDP)
            {
                // Order matters, because index 0 becomes the default selection below. For UDP the
                // default is move up.
                cbSGE.Items.AddRange(new object[] { this._cbiSGEMoveUp,
                this._cbiSGEMoveLeft,
                this._cbiSGEStatic,
                this._cbiSGEWordByWord});
            }
            else
            {
                cbSGE.Items.AddRange(new object[] { this._cbiSGEMoveUp,
                this._cbiSGEMoveDown,
                this._cbiSGEMoveLeft,
                this._cbiSGEMoveRight,
                this._cbiSGEUpCover,
                this._cbiSGEDownCover,
                this._cbiSGELeftCover,
                this._cbiSGERightCover,
                this._cbiSGEFlipPage,
                this._cbiSGEWinShadeV,
                this._cbiSGEFlash,
                this._cbiSGEStatic,
                this._cbiSGERollLeft,
                this._cbiSGERollRight,
                this._cbiSGERollUp,
                this._cbiSGERollDown});
            }
            
            // The cast holds because only SGEComboItem objects are added to cbSGE above.
            foreach (SGEComboItem ci in cbSGE.Items)
            {
                if (DictStrForLang.ContainsKey(ci.Name))
                {
                    ci.Text = DictStrForLang[ci.Name];
                }
            }

            // The selection resets to the first effect each time the list is rebuilt, including on
            // a protocol change.
            cbSGE.SelectedIndex = 0;
        }
        /// <summary>
        /// Fills the parity, stop-bit, data-bit and protocol lists. With init true it also resets
        /// each selection. With false it only rebuilds the parity captions for a language change.
        /// </summary>
        private void InitSetting(bool init)
        {
            // A single variable is reused for every item added below, and each Add stores the
            // current object before it is replaced.
            ComboItem item = null;
            int selectedIndex = 0;
            // When init is false, only the parity captions are rebuilt for a language change and
            // the chosen index is kept. The other lists keep their items.
            if (!init)
            {
                selectedIndex = cbValidateBit.SelectedIndex;
            }
            cbValidateBit.Items.Clear();
            // A missing key falls back to the built-in caption. The insertion order fixes the
            // index that GetSetting sends as ValidateBit, so none, odd, even, mark and space are 0
            // through 4.
            item = new ComboItem(DictForLang.ContainsKey("ValidateBitNone") ? DictForLang["ValidateBitNone"] : "无");
            cbValidateBit.Items.Add(item);
            item = new ComboItem(DictForLang.ContainsKey("ValidateBitOdd") ? DictForLang["ValidateBitOdd"] : "奇校验");
            cbValidateBit.Items.Add(item);
            item = new ComboItem(DictForLang.ContainsKey("ValidateBitEven") ? DictForLang["ValidateBitEven"] : "偶校验");
            cbValidateBit.Items.Add(item);
            item = new ComboItem(DictForLang.ContainsKey("ValidateBitSign") ? DictForLang["ValidateBitSign"] : "标志");
            cbValidateBit.Items.Add(item);
            item = new ComboItem(DictForLang.ContainsKey("ValidateBitSpace") ? DictForLang["ValidateBitSpace"] : "空格");
            cbValidateBit.Items.Add(item);
            if (!init)
            {
                cbValidateBit.SelectedIndex = selectedIndex;
                return;
            }
            // Selects parity index 0 for a fresh start.
            cbValidateBit.SelectedIndex = 0;

            // Stop bits are sent by index, so "1", "1.5" and "2" go out as 0, 1 and 2.
            cbStopBit.Items.Clear();
            item = new ComboItem("1");
            cbStopBit.Items.Add(item);
            item = new ComboItem("1.5");
            cbStopBit.Items.Add(item);
            item = new ComboItem("2");
            cbStopBit.Items.Add(item);
            cbStopBit.SelectedIndex = 0;

            // Data bits are parsed from the text. The list runs from 4 to 8, so the selected index
            // plus 4 equals the value sent.
            cbDataBit.Items.Clear();
            item = new ComboItem("4");
            cbDataBit.Items.Add(item);
            item = new ComboItem("5");
            cbDataBit.Items.Add(item);
            item = new ComboItem("6");
            cbDataBit.Items.Add(item);
            item = new ComboItem("7");
            cbDataBit.Items.Add(item);
            item = new ComboItem("8");
            cbDataBit.Items.Add(item);
            // Index 4 is "8" data bits.
            cbDataBit.SelectedIndex = 4;

            // Adds one entry per enum value in declaration order. Each entry keeps its enum value
            // in Tag for the selection handler and for Lang_Changing.
            cbProtocalType.Items.Clear();
            int sIndex = 0;
            int index = 0;
            foreach (MVS_LEDProtocol_ProtocolType item1 in Enum.GetValues(typeof(MVS_LEDProtocol_ProtocolType)))
            {
                ComboItem ci = new ComboItem();
                // The caption comes from the shared message table, and an untranslated value shows
                // its enum name.
                ci.Text = LangMng.DictStrTableMsg.ContainsKey(item1.ToString()) ? LangMng.DictStrTableMsg[item1.ToString()] : item1.ToString();
                ci.Tag = item1;
                cbProtocalType.Items.Add(ci);
                // If no value matches the configured protocol, sIndex stays 0 and the first enum
                // value is selected and written back to the config.
                if (ConfigMng.FunConfig.LEDConfig.LEDProtocol == item1)
                {
                    sIndex = index;
                }
                index++;
            }
            // Moving from no selection raises cbProtocalType_SelectedIndexChanged. That handler
            // stores this protocol in the config, passes it to the transceiver and rebuilds the
            // effect list.
            cbProtocalType.SelectedIndex = sIndex;
        }

        #endregion

        #region 时间表管理

        /// <summary>
        /// Maps each effect to its caption. AddPlaybillItem and EditRow read it forward, and
        /// EditPlaybillItem selects a combo item by matching this text.
        /// </summary>
        private Dictionary<s_MVS_LEDProtocol_LEDSGE, string> _dictSGEStr;
        /// <summary>
        /// Maps Normal and Time to their captions for the grid's type column.
        /// </summary>
        private Dictionary<LEDPlaybillType, string> _dictPlaybillTypeStr;

        /// <summary>
        /// Rebuilds the grid from the saved model and renumbers each item's ID to its row index.
        /// The time flag is recomputed from the items.
        /// </summary>
        private void LoadPlaybillList()
        {
            _havdTimeProgram = false;
            dgvPlaybill.Rows.Clear();
            if (PlaybillManager.Playbill.Items.Count < 1)
            {
                return;
            }
            // Rows follow model order, so a time item stored at model index 0 lands in row 0,
            // where the move and numbering rules expect it.
            for (int i = 0; i < PlaybillManager.Playbill.Items.Count; i++)
            {
                PlaybillManager.Playbill.Items[i].ID = AddPlaybillItem(PlaybillManager.Playbill.Items[i]);
            }
        }

        /// <summary>
        /// Sets which entries are usable each time the menu opens, based on the current selection
        /// and row count.
        /// </summary>
        private void contextMenuStripPlaybill_Opening(object sender, CancelEventArgs e)
        {
            // While a device command runs, EnableControl turns editing off and the menu does not
            // open at all.
            if (_playbillListEditEnable == false)
            {
                e.Cancel = true;
                return;
            }
            // Entries that act on one row need a selected row. Otherwise they are greyed out.
            if (dgvPlaybill.SelectedRows.Count < 1)
            {
                tsMenuiDelPlaybill.Enabled = false;
                tsMenuiEnablePlaybill.Enabled = false;
                tsMenuiHidePlaybill.Enabled = false;
                tsMenuiModifyPlaybill.Enabled = false;
                tsMenuiSendSelected.Enabled = false;
            }
            else
            {
                tsMenuiDelPlaybill.Enabled = true;
                tsMenuiEnablePlaybill.Enabled = true;
                tsMenuiHidePlaybill.Enabled = true;
                tsMenuiModifyPlaybill.Enabled = true;
                tsMenuiSendSelected.Enabled = true;
            }
            // Export and clear work on the whole list, so they depend only on whether any row
            // exists.
            if (dgvPlaybill.Rows.Count < 1)
            {
                tsMenuiExport.Enabled = false;
                tsMenuiClear.Enabled = false;
            }
            else
            {
                tsMenuiExport.Enabled = true;
                tsMenuiClear.Enabled = true;
            }
            // The caption is read again on each opening, so a language change shows the next time
            // the menu opens.
            tsMenuItemDelDevPlaybillItem.Text = DictStrForLang.ContainsKey(this.tsMenuItemDelDevPlaybillItem.Name) ? DictStrForLang[tsMenuItemDelDevPlaybillItem.Name] : "从设备上删除选中的节目";
            // Import, export and create are hidden every time the menu opens, whatever the
            // designer sets.
            tsMenuiExport.Visible = false;
            tsMenuiImport.Visible = false;
            tsMenuiCreate.Visible = false;
        }
        /// <summary>
        /// Removes the row that _curSelectedRowIndex points to, renumbers the rows below it, and
        /// rebuilds the model from the grid.
        /// </summary>
        private void tsMenuiDelPlaybill_Click(object sender, EventArgs e)
        {
            // A stale or -1 index, such as after the list was cleared, ends the handler before any
            // row is touched.
            if (_curSelectedRowIndex < 0 || _curSelectedRowIndex > dgvPlaybill.Rows.Count - 1)
            {
                return;
            }
            // Declining the prompt leaves both the grid and the model as they were.
            if (MsgBox.YesNo(DictStrForLang.ContainsKey("MsgSureDelPlaybillItem") ? DictStrForLang["MsgSureDelPlaybillItem"] : "确定要删除该节目吗？") == DialogResult.No)
            {
                return;
            }
            // A time item can only be at row 0, so removing row 0 while the flag is set removes
            // the time item.
            if (_curSelectedRowIndex == 0 && _havdTimeProgram == true)
            {
                _havdTimeProgram = false;
            }
            dgvPlaybill.Rows.RemoveAt(_curSelectedRowIndex);
            // After the last row is removed, the model is emptied and saved directly, because the
            // loop and reselection below need at least one row.
            if (dgvPlaybill.Rows.Count == 0)
            {
                _curSelectedRowIndex = -1;
                PlaybillManager.Playbill.Items.Clear();
                this.SaveToList();
                return;
            }
            // Clamps the selection to the new last row when the last row was removed.
            if (_curSelectedRowIndex >= dgvPlaybill.Rows.Count - 1)
            {
                // Example: with 4 rows, deleting row 3 leaves 3 rows, and 3 >= 2 moves the index
                // to 2. Deleting row 1 leaves 3 rows, and 1 < 2 keeps it at 1.
                _curSelectedRowIndex = dgvPlaybill.Rows.Count - 1;
            }
            // Rows after the removed one shift up. EditRow rewrites their index cell and ID so
            // both stay equal to the row index.
            for (int i = _curSelectedRowIndex; i < dgvPlaybill.Rows.Count; i++)
            {
                EditRow(i, dgvPlaybill.Rows[i].Tag as PlaybillItem);
            }
            // Reselecting keeps SelectedRows in step with _curSelectedRowIndex for the next menu
            // or move action.
            dgvPlaybill.Rows[_curSelectedRowIndex].Selected = true;
            this.SaveToList();
        }
        private void tsMenuiModifyPlaybill_Click(object sender, EventArgs e)
        {
            // Fills the edit panel from the row at _curSelectedRowIndex and locks the type choice.
            this.EditPlaybillItem(false);
            // The grid stays disabled until finish or cancel. This stops the selected row from
            // changing, since btnEditFinished writes back to it.
            this.dgvPlaybill.Enabled = false;
        }
        /// <summary>
        /// Changes the row's item through its Tag, updates the hidden checkbox and writes the grid
        /// order back to the model.
        /// </summary>
        private void tsMenuiHidePlaybill_Click(object sender, EventArgs e)
        {
            if (_curSelectedRowIndex < 0 || _curSelectedRowIndex > dgvPlaybill.Rows.Count - 1)
            {
                return;
            }
            PlaybillItem item = dgvPlaybill.Rows[_curSelectedRowIndex].Tag as PlaybillItem;
            // Tag holds the same PlaybillItem instance as the model list, so this change reaches
            // the saved data through SaveToList.
            item.Enable = false;
            dgvPlaybill.Rows[_curSelectedRowIndex].Tag = item;
            // The checkbox stores the inverse of Enable, so hiding sets it to true.
            dgvPlaybill[colEnable.Name, _curSelectedRowIndex].Value = true;
            this.SaveToList();
        }
        /// <summary>
        /// Mirror of the hide handler. It sets Enable and clears the hidden checkbox.
        /// </summary>
        private void tsMenuiEnablePlaybill_Click(object sender, EventArgs e)
        {
            if (_curSelectedRowIndex < 0 || _curSelectedRowIndex > dgvPlaybill.Rows.Count - 1)
            {
                return;
            }
            PlaybillItem item = dgvPlaybill.Rows[_curSelectedRowIndex].Tag as PlaybillItem;
            item.Enable = true;
            dgvPlaybill.Rows[_curSelectedRowIndex].Tag = item;
            // False in the checkbox means enabled, because the column stores the inverse of
            // Enable.
            dgvPlaybill[colEnable.Name, _curSelectedRowIndex].Value = false;
            this.SaveToList();
        }
        private void tsMenuiCreate_Click(object sender, EventArgs e)
        {
            // Opens the edit panel in create mode. Unlike the button, this path does not move
            // focus to the text box.
            EditPlaybillItem(true);
        }
        private void tsMenuiImport_Click(object sender, EventArgs e)
        { }
        private void tsMenuiExport_Click(object sender, EventArgs e)
        { }
        /// <summary>
        /// Empties the grid and the model after a confirmation. With no rows left, no renumbering
        /// is needed.
        /// </summary>
        private void tsMenuiClear_Click(object sender, EventArgs e)
        {
            if (dgvPlaybill.Rows.Count < 1)
            {
                return;
            }
            if (MsgBox.YesNo(DictStrForLang.ContainsKey("MsgSureClearPlaybillList") ? DictStrForLang["MsgSureClearPlaybillList"] : "确定要清空节目列表吗？") == DialogResult.No)
            {
                return;
            }
            dgvPlaybill.Rows.Clear();
            // No rows remain, so no time item remains either.
            _havdTimeProgram = false;
            _curSelectedRowIndex = -1;
            this.SaveToList();
        }

        /// <summary>
        /// Builds a download package for the single selected row and hands it to the host.
        /// </summary>
        private void tsMenuiSendSelected_Click(object sender, EventArgs e)
        {
            if (CmdFire == null)
            {
                return;
            }
            if (dgvPlaybill.SelectedRows.Count < 1)
            {
                return;
            }
            // A row without a Tag is ignored silently. A Tag that is not a PlaybillItem gets the
            // warning below.
            if (dgvPlaybill.SelectedRows[0].Tag == null)
            {
                return;
            }
            PlaybillItem item = dgvPlaybill.SelectedRows[0].Tag as PlaybillItem;
            if (item == null)
            {
                MsgBox.Warning(LangMng.DictStrTableMsg.ContainsKey("MsgLedInvalidProgram") ? LangMng.DictStrTableMsg["MsgLedInvalidProgram"] : "无效节目！");
                return;
            }
            List<PlaybillItem> items = new List<PlaybillItem>();
            // A single item keeps its own ID, so it is sent under the same program number as in a
            // full download.
            items.Add(item);
            // With one item in the list, ValidateLedData passes, so null is returned only if that
            // check changes.
            LEDData ledData = CreateLedPlaybillData(items);
            if (ledData == null)
            {
                return;
            }
            // The array holds one package, the same shape that the other single-command handlers
            // send.
            CmdFire(this, new ArgCmdInternal() { eCmd = cmdInternal.cmdLedDownloadPlaybillItem, Tag = new LEDData[] { ledData } });
        }
        /// <summary>
        /// Sends the clear-all request built by CreateLedClearDevPlaybillData. The designer hides
        /// this menu entry.
        /// </summary>
        private void tsMenuiClearDevPlaybill_Click(object sender, EventArgs e)
        {
            if (CmdFire != null)
            {
                LEDData clearLedData = CreateLedClearDevPlaybillData();
                if (clearLedData == null)
                {
                    return;
                }
                // The host receives the clear request by itself, without any playbill data.
                CmdFire(this, new ArgCmdInternal() { eCmd = cmdInternal.cmdLedClearPlaybillOfDev, Tag = new LEDData[] { clearLedData } });
            }
        }
        /// <summary>
        /// Asks the device to delete the program whose number is derived from the selected row's
        /// index cell.
        /// </summary>
        private void tsMenuItemDelDevPlaybillItem_Click(object sender, EventArgs e)
        {
            if (CmdFire == null)
            {
                return;
            }
            if (dgvPlaybill.SelectedRows.Count < 1)
            {
                return;
            }
            if (MsgBox.YesNo(DictStrForLang.ContainsKey("MsgSureDelPlaybillItemFromDevice") ? DictStrForLang["MsgSureDelPlaybillItemFromDevice"] : "确定要从设备上删除该编号节目吗？") == DialogResult.No)
            {
                return;
            }
            // The index cell holds a boxed int written by AddPlaybillItem or EditRow, and this
            // cast requires that.
            LEDData data = CreateLedDelDevPlaybillItem((int)(dgvPlaybill[colIndex.Name, dgvPlaybill.SelectedRows[0].Index].Value));
            if (data == null)
            {
                return;
            }
            // The row stays in the local list. Only the device copy is targeted.
            CmdFire(this, new ArgCmdInternal() { eCmd = cmdInternal.cmdLedDelDevPlaybillItem, Tag = new LEDData[] { data } });
        }

        /// <summary>
        /// Appends a row for the item, fills every cell from it and returns the new row index.
        /// </summary>
        private int AddPlaybillItem(PlaybillItem item)
        {
            // Rows.Count - 1 is the new row only because AllowUserToAddRows is false in the
            // designer, so no empty placeholder row follows it.
            dgvPlaybill.Rows.Add();
            int i = dgvPlaybill.Rows.Count - 1;
            // The hidden checkbox column shows the inverse of Enable: checked means the item is
            // masked.
            dgvPlaybill[_colIndexEnable, i].Value = !item.Enable;
            dgvPlaybill[_colIndexIndex, i].Value = i;
            dgvPlaybill[_colIndexMsg, i].Value = item.Message;
            // Indexing throws if SGE or Type is missing from the maps built in Lang_Changing.
            dgvPlaybill[_colIndexSGE, i].Value = _dictSGEStr[item.SGE];
            dgvPlaybill[_colIndexType, i].Value = _dictPlaybillTypeStr[item.Type];
            // Speed and stay time are stored here as ints, while EditRow stores them as strings.
            // Both display the same.
            dgvPlaybill[_colIndexSpeed, i].Value = item.Speed;
            dgvPlaybill[_colIndexStayTime, i].Value = item.StayTime;
            // The row keeps a reference to the item itself, so edits through the Tag reach the
            // model list.
            dgvPlaybill.Rows[i].Tag = item;
            // Each row gets the playbill menu, so a right-click on any row opens it.
            dgvPlaybill.Rows[i].ContextMenuStrip = this.contextMenuStripPlaybill;
            // Only this method sets the time flag. LoadPlaybillList clears it before re-adding
            // rows.
            if (item.Type == LEDPlaybillType.Time)
            {
                _havdTimeProgram = true;
            }
            // The returned row index becomes the item's ID.
            return i;
        }
        /// <summary>
        /// Rewrites an existing row from the item and sets item.ID to the row index. Move, renumber
        /// and modify all go through here, which keeps the index cell, the ID and the row position
        /// equal.
        /// </summary>
        private void EditRow(int rIndex, PlaybillItem item)
        {
            dgvPlaybill[_colIndexEnable, rIndex].Value = !item.Enable;
            dgvPlaybill[_colIndexIndex, rIndex].Value = rIndex;
            dgvPlaybill[_colIndexMsg, rIndex].Value = item.Message;
            dgvPlaybill[_colIndexSGE, rIndex].Value = _dictSGEStr[item.SGE];
            dgvPlaybill[_colIndexType, rIndex].Value = _dictPlaybillTypeStr[item.Type];
            dgvPlaybill[_colIndexSpeed, rIndex].Value = item.Speed.ToString();
            dgvPlaybill[_colIndexStayTime, rIndex].Value = item.StayTime.ToString();
            // Used after a move or delete, this makes the ID follow the row's new position, which
            // later sets the device program number.
            item.ID = rIndex;
            dgvPlaybill.Rows[rIndex].Tag = item;
            dgvPlaybill.Rows[rIndex].ContextMenuStrip = this.contextMenuStripPlaybill;
        }

        /// <summary>
        /// Returns false and marks the text box red when a text item has no visible text. Time
        /// items always pass.
        /// </summary>
        private bool ValidatePlaybillItem()
        {
            // Only text items need a message. Blank or whitespace-only text marks the box red.
            if (this.txbMsg.Text.Trim() == String.Empty && chkbNormalPlaybillItem.Checked)
            {
                // hi is the designer's Highlighter, whose container is this control.
                hi.SetHighlightColor(this.txbMsg, DevComponents.DotNetBar.Validator.eHighlightColor.Red);
                return false;
            }
            hi.SetHighlightColor(this.txbMsg, DevComponents.DotNetBar.Validator.eHighlightColor.None);
            return true;
        }
        /// <summary>
        /// Commits the edit panel, either appending a new item or updating the selected one, then
        /// saves and locks the panel again.
        /// </summary>
        private void btnEditFinished_Click(object sender, EventArgs e)
        {
            if (!ValidatePlaybillItem())
            {
                return;
            }
            if (_newPlaybillItem)
            {
                // A time item can be added only if the model has none. The check runs before any
                // row is created.
                if (chkbTimePlaybillItem.Checked)
                {
                    // Rejects a second time item. The check reads the saved model, not the grid.
                    for (int i = 0; i < PlaybillManager.Playbill.Items.Count; i++)
                    {
                        if (PlaybillManager.Playbill.Items[i].Type == Common.Data.LEDPlaybillType.Time)
                        {
                            MsgBox.Warning(LangMng.DictStrTableMsg.ContainsKey("MsgLedTimeProgramExist") ? LangMng.DictStrTableMsg["MsgLedTimeProgramExist"] : "节目表中已经存在时间节目！");
                            return;
                        }
                    }
                }
                PlaybillItem item = new PlaybillItem();
                // The two type boxes act as radio buttons, so an unchecked Normal means Time.
                item.Type = chkbNormalPlaybillItem.Checked ? LEDPlaybillType.Normal : LEDPlaybillType.Time;
                item.Enable = true;
                // Time items store an empty message, which later gives nTextLength 0.
                item.Message = chkbNormalPlaybillItem.Checked ? txbMsg.Text : "";
                // InitSGE always leaves an item selected, so SelectedItem is an SGEComboItem here.
                item.SGE = ((SGEComboItem)this.cbSGE.SelectedItem).SGE;
                item.ID = this.dgvPlaybill.Rows.Count > 0 ? int.Parse(dgvPlaybill[_colIndexIndex, this.dgvPlaybill.Rows.Count - 1].Value.ToString()) + 1 : 0;
                // The designer limits speed to 1 to 9 and stay time to 0 to 9.
                item.Speed = intInputSpeed.Value;
                item.StayTime = intInputStayTime.Value;
                // The ID becomes the new row's index. With rows numbered 0 to n-1, this equals the
                // last index plus 1.
                item.ID = AddPlaybillItem(item);
                if (item.Type == LEDPlaybillType.Time)
                {
                    // Only one time item is allowed, and it is kept at model index 0. Reloading
                    // the grid from the model puts it at row 0 and drops the row AddPlaybillItem
                    // just appended at the end. The delete, reorder and numbering code relies on
                    // the time item being at row 0.
                    PlaybillManager.Playbill.Items.Insert(0, item);
                    LoadPlaybillList();
                    this.SaveToList();
                }
                else
                {
                    // Appended at the model's end, matching the row AddPlaybillItem appended at
                    // the grid's end.
                    PlaybillManager.Playbill.Items.Add(item);
                }

            }
            else
            {
                // The row's Tag is the same PlaybillItem instance held in
                // PlaybillManager.Playbill.Items, so editing it in place changes the list that
                // SavePlaybill writes. The type checkboxes are disabled in modify mode, so Type
                // keeps its value here.
                PlaybillItem item = dgvPlaybill.Rows[_curSelectedRowIndex].Tag as PlaybillItem;
                item.Message = chkbNormalPlaybillItem.Checked ? txbMsg.Text : "";
                item.SGE = ((SGEComboItem)this.cbSGE.SelectedItem).SGE;
                item.Type = chkbNormalPlaybillItem.Checked ? LEDPlaybillType.Normal : LEDPlaybillType.Time;
                item.Speed = intInputSpeed.Value;
                item.StayTime = intInputStayTime.Value;
                // Rewrites the selected row's cells and keeps its ID equal to its row index.
                EditRow(_curSelectedRowIndex, item);
            }
            // Saves for both branches. A new normal item was only appended to the model and never
            // went through SaveToList.
            PlaybillManager.SavePlaybill();
            // Undoes the grid lock set by the modify menu. In create mode the grid was never
            // disabled, so this has no effect.
            this.dgvPlaybill.Enabled = true;
            this.txbMsg.Text = "";
            // The panel stays disabled until EditPlaybillItem opens it again.
            this.grpbPlaybillItemEdit.Enabled = false;
        }

        #endregion

        /// <summary>
        /// Recaptions the effects, grid headers, labels, menus and protocol entries, then rebuilds
        /// the caption maps that row filling depends on.
        /// </summary>
        protected override void Lang_Changing(object sender, EventArgs arg)
        {
            // The base class runs first, so DictStrForLang is read only after it has run.
            base.Lang_Changing(sender, arg);
            // Only items currently in the list are recaptioned. InitSGE captions the others when a
            // protocol change adds them.
            foreach (SGEComboItem item in cbSGE.Items)
            {
                if (DictStrForLang.ContainsKey(item.Name))
                {
                    item.Text = DictStrForLang[item.Name];
                }
            }

            // Both maps are built fresh on each language change, so Add never meets a duplicate
            // key.
            _dictSGEStr = new Dictionary<s_MVS_LEDProtocol_LEDSGE, string>();
            _dictPlaybillTypeStr = new Dictionary<LEDPlaybillType, string>();
            // These lookups use the indexer, so each key must exist in DictStrForLang or a
            // KeyNotFoundException is raised. AddPlaybillItem, EditRow and EditPlaybillItem in
            // turn need every effect and type present in these maps.
            _dictSGEStr.Add (s_MVS_LEDProtocol_LEDSGE.Cover_Down , DictStrForLang[_cbiSGEDownCover.Name]);
            _dictSGEStr.Add(s_MVS_LEDProtocol_LEDSGE.Cover_Left, DictStrForLang[_cbiSGELeftCover.Name]);
            _dictSGEStr.Add(s_MVS_LEDProtocol_LEDSGE.Cover_Right, DictStrForLang[_cbiSGERightCover.Name] );
            _dictSGEStr.Add(s_MVS_LEDProtocol_LEDSGE.Cover_Up, DictStrForLang[_cbiSGEUpCover.Name]);
            _dictSGEStr.Add(s_MVS_LEDProtocol_LEDSGE.Move_Down, DictStrForLang[_cbiSGEMoveDown.Name]);
            _dictSGEStr.Add(s_MVS_LEDProtocol_LEDSGE.Move_Left, DictStrForLang[_cbiSGEMoveLeft.Name] );
            _dictSGEStr.Add(s_MVS_LEDProtocol_LEDSGE.Move_Right, DictStrForLang[_cbiSGEMoveRight.Name]);
            _dictSGEStr.Add(s_MVS_LEDProtocol_LEDSGE.Move_Up, DictStrForLang[_cbiSGEMoveUp.Name] );
            _dictSGEStr.Add(s_MVS_LEDProtocol_LEDSGE.WinShade_V, DictStrForLang[_cbiSGEWinShadeV.Name] );
            _dictSGEStr.Add(s_MVS_LEDProtocol_LEDSGE.FlipPage, DictStrForLang[_cbiSGEFlipPage.Name] );
            _dictSGEStr.Add(s_MVS_LEDProtocol_LEDSGE.Flash, DictStrForLang[_cbiSGEFlash.Name] );
            _dictSGEStr.Add(s_MVS_LEDProtocol_LEDSGE.SinglePage_Static, DictStrForLang[_cbiSGEStatic.Name] );
            _dictSGEStr.Add(s_MVS_LEDProtocol_LEDSGE.Roll_Down, DictStrForLang[_cbiSGERollDown.Name]);
            _dictSGEStr.Add(s_MVS_LEDProtocol_LEDSGE.Roll_Left, DictStrForLang[_cbiSGERollLeft.Name] );
            _dictSGEStr.Add(s_MVS_LEDProtocol_LEDSGE.Roll_Right, DictStrForLang[_cbiSGERollRight.Name] );
            _dictSGEStr.Add(s_MVS_LEDProtocol_LEDSGE.Roll_Up, DictStrForLang[_cbiSGERollUp.Name]);
            _dictSGEStr.Add(s_MVS_LEDProtocol_LEDSGE.WordByWord, DictStrForLang[_cbiSGEWordByWord.Name]);
            // The radio buttons' names double as the keys for the type captions in the grid.
            _dictPlaybillTypeStr.Add(LEDPlaybillType.Normal, DictStrForLang[chkbNormalPlaybillItem.Name]);
            _dictPlaybillTypeStr.Add(LEDPlaybillType.Time, DictStrForLang[chkbTimePlaybillItem.Name]);

            // Each column's Name is its language key. A missing key keeps the current header.
            for (int i = 0; i < dgvPlaybill.Columns.Count; i++)
            {
                dgvPlaybill.Columns[i].HeaderText = DictStrForLang.ContainsKey(dgvPlaybill.Columns[i].Name) ? DictStrForLang[dgvPlaybill.Columns[i].Name] : dgvPlaybill.Columns[i].HeaderText;
            }
            // The language strings take the "value/max" text as {0}, e.g. "32/64".
            string valueString = string.Format("{0}/{1}", sliderLum.Value, sliderLum.Maximum);
            if (DictStrForLang.ContainsKey(sliderLum.Name))
            {
                // Example: a slider at 32 shows the translated pattern with "32/64" in place of
                // {0}.
                sliderLum.Text = string.Format(DictStrForLang[sliderLum.Name], valueString);
            }
            else
            {
                sliderLum.Text = string.Format("亮度（{0}）", valueString);
            }
            // This count is in characters, while txbMsg_TextChanged shows bytes. The first text
            // change replaces it.
            string valueString1 = string.Format("{0}/{1}", txbMsg.Text.Length, txbMsg.MaxLength);
            if (DictStrForLang.ContainsKey(lblMsg.Name))
            {
                lblMsg.Text = string.Format(DictStrForLang[lblMsg.Name], valueString1);
            }
            else
            {
                lblMsg.Text = string.Format("文本信息（{0}）", valueString1);
            }
            // The loop casts every entry to ToolStripMenuItem, which holds because the designer
            // adds only menu items to this strip.
            foreach (ToolStripMenuItem item in this.contextMenuStripPlaybill.Items)
            {
                if (DictStrForLang.ContainsKey(item.Name))
                {
                    item.Text = DictStrForLang[item.Name];
                }
            }
            // This item belongs to the status box menu cMenuState, so the loop above does not
            // reach it.
            if (DictStrForLang.ContainsKey(tsMenuiClearMsg.Name))
            {
                tsMenuiClearMsg.Text = DictStrForLang[tsMenuiClearMsg.Name];
            }
            foreach (ComboItem item in cbProtocalType.Items)
            {
                // Tag holds the enum value that InitSetting stored. The caption is looked up by
                // the enum name.
                MVS_LEDProtocol_ProtocolType tag = (MVS_LEDProtocol_ProtocolType)item.Tag;
                item.Text = LangMng.DictStrTableMsg.ContainsKey(tag.ToString()) ? LangMng.DictStrTableMsg[tag.ToString()] : tag.ToString();
            }
            // Rebuilds the parity list last, keeping its selection, because its captions also come
            // from the language table.
            InitSetting(false);
        }

        /// <summary>
        /// Turning on time mode locks the message box. Turning it off unlocks it but does not clear
        /// its text.
        /// </summary>
        private void chkbTimePlaybillItem_CheckedChanged(object sender, EventArgs e)
        {
            // Time items take no text, so the field is locked and any red mark from validation is
            // cleared.
            if (chkbTimePlaybillItem.Checked)
            {
                txbMsg.Enabled = false;
                hi.SetHighlightColor(this.txbMsg, DevComponents.DotNetBar.Validator.eHighlightColor.None);
            }
            else
            {
                // The red mark is not restored here. ValidatePlaybillItem sets it again on the
                // next finish.
                txbMsg.Enabled = true;
            }
        }

        /// <summary>
        /// Recomputes the caption on every value change. Example: value 20 shows "20/64" in the
        /// translated pattern.
        /// </summary>
        private void sliderLum_ValueChanged(object sender, EventArgs e)
        {
            string valueString = string.Format("{0}/{1}", sliderLum.Value, sliderLum.Maximum);
            if (DictStrForLang.ContainsKey(sliderLum.Name))
            {
                sliderLum.Text = string.Format(DictStrForLang[sliderLum.Name], valueString);
            }
            else
            {
                sliderLum.Text = string.Format("亮度（{0}）", valueString);
            }
        }

        /// <summary>
        /// Tracks which row later row actions apply to, since SelectedRows alone is not read by
        /// most handlers.
        /// </summary>
        private void dgvPlaybill_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Header cells report -1. Ignoring them keeps _curSelectedRowIndex a valid row.
            if (e.ColumnIndex == -1 || e.RowIndex == -1)
            {
                return;
            }
            // Right-click selects the row, so the context menu acts on the row under the cursor.
            if (e.Button == MouseButtons.Right)
            {
                this.dgvPlaybill.ClearSelection();
                this.dgvPlaybill.Rows[e.RowIndex].Selected = true;
            }
            // A left click updates the index too, while the grid selects the row by itself in
            // full-row mode.
            _curSelectedRowIndex = e.RowIndex;
        }

        /// <summary>
        /// Runs after the constructor, so Lang_Changing has already built the maps that
        /// AddPlaybillItem indexes.
        /// </summary>
        private void LEDCtrl_Load(object sender, EventArgs e)
        {
            LoadPlaybillList();
        }

        private void btnCreatePlaybillItem_Click(object sender, EventArgs e)
        {
            EditPlaybillItem(true);
            // Focus goes to the message box so typing can start at once.
            txbMsg.Focus();
        }

        /// <summary>
        /// Swaps the selected row with the one above it, renumbers both, and saves the new order.
        /// </summary>
        private void btnMoveUp_Click(object sender, EventArgs e)
        {
            // With a time item at row 0, row 1 must not swap above it and row 0 must not move,
            // which keeps the time item first.
            if (_curSelectedRowIndex <= 1 && _havdTimeProgram)
            {
                return;
            }
            // The grid uses single selection, so this stops the move when no row is selected.
            if (dgvPlaybill.SelectedRows.Count != 1)
            {
                return;
            }
            if (_curSelectedRowIndex <= 0)
            {
                return;
            }
            // Example: rows [Time, A, B] with row 2 selected swap to [Time, B, A], and the index
            // becomes 1. At row 1, the time guard above stops any further move.
            PlaybillItem sourceItem = dgvPlaybill.Rows[_curSelectedRowIndex].Tag as PlaybillItem;
            PlaybillItem targetItem = dgvPlaybill.Rows[_curSelectedRowIndex - 1].Tag as PlaybillItem;
            // EditRow also sets the ID and index cell for the new row, so the swap keeps ID equal
            // to row index.
            EditRow(_curSelectedRowIndex, targetItem);
            EditRow(_curSelectedRowIndex - 1, sourceItem);
            dgvPlaybill.Rows[_curSelectedRowIndex - 1].Selected = true;
            _curSelectedRowIndex--;
            // Saving rebuilds the model in the new grid order, and a later full download uses that
            // order.
            this.SaveToList();
        }

        /// <summary>
        /// Swaps the selected row with the one below it, renumbers both, and saves.
        /// </summary>
        private void btnMoveDown_Click(object sender, EventArgs e)
        {
            // With a time item, row 0 is that item and stays in place.
            if (_curSelectedRowIndex < 1 && _havdTimeProgram)
            {
                return;
            }
            if (dgvPlaybill.SelectedRows.Count != 1)
            {
                return;
            }
            // The last row has nothing below it. Example: with 3 rows, index 2 returns here.
            if (_curSelectedRowIndex < 0 || _curSelectedRowIndex >= dgvPlaybill.Rows.Count - 1)
            {
                return;
            }
            PlaybillItem sourceItem = dgvPlaybill.Rows[_curSelectedRowIndex].Tag as PlaybillItem;
            PlaybillItem targetItem = dgvPlaybill.Rows[_curSelectedRowIndex + 1].Tag as PlaybillItem;
            EditRow(_curSelectedRowIndex, targetItem);
            EditRow(_curSelectedRowIndex + 1, sourceItem);
            dgvPlaybill.Rows[_curSelectedRowIndex + 1].Selected = true;
            _curSelectedRowIndex++;
            this.SaveToList();
        }

        /// <summary>
        /// Sends the whole playbill together with a device clear request, or sends a cancel request
        /// if a command is already running.
        /// </summary>
        private void btnDownload_Click(object sender, EventArgs e)
        {
            if (CmdFire == null)
            {
                return;
            }
            // While a command runs this button reads as cancel (see EnableControl). A second press
            // therefore sends a cancel request instead of a new download.
            if (_cmdRunning)
            {
                CmdFire(this, new ArgCmdInternal() { eCmd = cmdInternal.cmdLedCancelCmd, Tag = null});
                return;
            }
            if (MsgBox.YesNo(DictStrForLang.ContainsKey("MsgSureDownloadPlaybill") ? DictStrForLang["MsgSureDownloadPlaybill"] : "下载前会清空设备上的所有节目，确定要下载吗？") == DialogResult.No)
            {
                return;
            }
            // The model list is used, and its order matches the grid because every reorder goes
            // through SaveToList.
            LEDData data = CreateLedPlaybillData(PlaybillManager.Playbill.Items);
            if (data == null)
            {
                return;
            }
            // The clear request goes out together with the playbill data, as the second array
            // element. The confirmation above warns that the device's programs are cleared.
            LEDData clearLedData = CreateLedClearDevPlaybillData();
            CmdFire(this, new ArgCmdInternal() { eCmd = cmdInternal.cmdLedDownloadPlaybill, Tag = new LEDData[] { data, clearLedData } });
        }

        /// <summary>
        /// The grid is the source of truth. The model is replaced by the row Tags in display order
        /// and then saved.
        /// </summary>
        private void SaveToList()
        {
            // The grid's row Tags replace the model contents in display order. A row with a
            // non-PlaybillItem Tag would add null.
            PlaybillManager.Playbill.Items.Clear();
            for (int i = 0; i < dgvPlaybill.Rows.Count; i++)
            {
                PlaybillItem item = this.dgvPlaybill.Rows[i].Tag as PlaybillItem;
                PlaybillManager.Playbill.Items.Add(item);
            }
            // Every SaveToList call persists at once, so each reorder, delete or hide is written
            // immediately.
            PlaybillManager.SavePlaybill();
        }

        /// <summary>
        /// Enforces the byte limit, undoes edits that would grow an already full text, and updates
        /// the counter label.
        /// </summary>
        private void txbMsg_TextChanged(object sender, EventArgs e)
        {
            // The limit is counted in Encoding.Default bytes, not characters, which matches the
            // nTextLength sent to the device. Where a character takes two bytes, 55 of them fill
            // MaxLength 110.
            int byteLen = System.Text.Encoding.Default.GetByteCount(txbMsg.Text);
            if (byteLen > txbMsg.MaxLength)
            {
                // Assigning Text re-enters this handler with the cut text, which then falls within
                // the limit.
                txbMsg.Text = Common.CommonHelper.CutStringByte(txbMsg.Text, 0, txbMsg.MaxLength);
                // The label reports the limit, since the text now fills it after the cut.
                byteLen = txbMsg.MaxLength;
            }
            else if (txbMsg.Tag != null)
            {
                // This branch only sees byteLen == MaxLength, because larger counts are caught
                // above. If the previous text was already full, a further edit that still fills
                // the limit is undone by restoring the previous text.
                if (System.Text.Encoding.Default.GetByteCount(txbMsg.Tag.ToString()) == txbMsg.MaxLength && byteLen >= txbMsg.MaxLength)//光标只往后退不往前走
                {
                    txbMsg.Text = txbMsg.Tag.ToString();
                }
            }
            // Example: 12 bytes of text shows "12/110" in the label.
            string valueString1 = string.Format("{0}/{1}", byteLen, txbMsg.MaxLength);
            if (DictStrForLang.ContainsKey(lblMsg.Name))
            {
                lblMsg.Text = string.Format(DictStrForLang[lblMsg.Name], valueString1);
            }
            else
            {
                lblMsg.Text = string.Format("文本信息（{0}）", valueString1);
            }
            // Keeps the accepted text for the comparison on the next change.
            txbMsg.Tag = txbMsg.Text;
        }

        /// <summary>
        /// Opens the edit panel. In create mode it clears the text. In modify mode it loads the
        /// selected row's item and locks its type.
        /// </summary>
        private void EditPlaybillItem(bool newPlaybillItem)
        {
            // Saved so that btnEditFinished_Click knows which mode the panel was opened in.
            _newPlaybillItem = newPlaybillItem;
            this.grpbPlaybillItemEdit.Enabled = true;
            // Normal is checked first, then overridden from the item in modify mode. The type
            // choice is locked when modifying, so a row's type never changes.
            chkbNormalPlaybillItem.Checked = true;
            chkbTimePlaybillItem.Checked = false;
            if (newPlaybillItem)
            {
                // Clearing the text raises txbMsg_TextChanged, which resets the counter label to
                // 0.
                this.txbMsg.Text = "";
                chkbNormalPlaybillItem.Enabled = true;
                chkbTimePlaybillItem.Enabled = true;
            }
            else
            {
                // Reads the row at _curSelectedRowIndex, the row last clicked in the grid.
                PlaybillItem target = dgvPlaybill.Rows[_curSelectedRowIndex].Tag as PlaybillItem;
                txbMsg.Text = target.Message.ToString();
                // The effect is selected by its display text from _dictSGEStr.
                cbSGE.Text = _dictSGEStr[target.SGE];
                chkbNormalPlaybillItem.Checked = target.Type == LEDPlaybillType.Normal ? true : false;
                // Setting one radio explicitly keeps the pair consistent and raises the time box
                // handler that locks or unlocks the text box.
                chkbTimePlaybillItem.Checked = !chkbNormalPlaybillItem.Checked;
                intInputSpeed.Value = target.Speed;
                intInputStayTime.Value = target.StayTime;
                chkbNormalPlaybillItem.Enabled = false;
                chkbTimePlaybillItem.Enabled = false;
            }
        }
        /// <summary>
        /// Discards the panel contents without touching the grid or the model.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Also re-enables the grid that modify mode disabled.
            hi.SetHighlightColor(this.txbMsg, DevComponents.DotNetBar.Validator.eHighlightColor.None);
            // Clearing the text also resets the byte counter through txbMsg_TextChanged.
            this.txbMsg.Text = "";
            this.grpbPlaybillItemEdit.Enabled = false;
            this.dgvPlaybill.Enabled = true;
        }
        /// <summary>
        /// Sends the slider's brightness to the device at the current address.
        /// </summary>
        private void btnSetLum_Click(object sender, EventArgs e)
        {
            if (CmdFire != null)
            {
                LEDData ledData = CreateLedLumData();
                if (ledData == null)
                {
                    return;
                }
                // The package goes out by itself, independent of the playbill.
                CmdFire(this, new ArgCmdInternal() { eCmd = cmdInternal.cmdLedSetLum, Tag = new LEDData[] { ledData } });
            }
        }

        /// <summary>
        /// Appends one status line to the read-only box, scrolls to the end and repaints.
        /// </summary>
        internal void AddStateMsg(string msg)
        {
            // May be called from other threads. It re-posts itself to the UI thread without
            // waiting.
            if (this.InvokeRequired)
            {
                // DVoidStr is a delegate that takes a string. BeginInvoke returns at once, so
                // lines posted from several threads are added in the order the UI thread handles
                // them.
                DVoidStr d = new DVoidStr(AddStateMsg);
                this.BeginInvoke(d, msg);
                return;
            }
            // Null and whitespace-only messages are dropped, so no blank lines appear.
            if (msg == null)
            {
                return;
            }
            if (msg.Trim() == String.Empty)
            {
                return;
            }
            // A newline only separates entries, so the box never starts with an empty line.
            if (rhbState.Text.Trim() != String.Empty)
            {
                rhbState.Text += ("\n" + msg);
            }
            else
            {
                rhbState.Text += msg;
            }
            // Moving the caret to the end and focusing the box keeps the newest line in view.
            rhbState.SelectionStart = rhbState.TextLength;
            rhbState.Focus();
            // Pumps pending messages so the appended line paints before control returns.
            Application.DoEvents();
        }
        /// <summary>
        /// Empties the status box. It re-posts itself to the UI thread just as AddStateMsg does.
        /// </summary>
        internal void ClearStateMsg()
        {
            if (this.InvokeRequired)
            {
                MethodInvoker d = new MethodInvoker(ClearStateMsg);
                this.BeginInvoke(d);
                return;
            }
            this.rhbState.Text = "";
        }


        /// <summary>
        /// A null or empty list yields no data, and callers then send nothing.
        /// </summary>
        private bool ValidateLedData(List<PlaybillItem> items)
        {
            // Shared by CreateLedPlaybillData only. The single-command builders do not check any
            // list.
            if (items == null)
            {
                return false;
            }
            if (items.Count < 1)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Produces one package per item with the serial settings, device address and font size of
        /// the moment. It returns null for a null or empty list.
        /// </summary>
        internal LEDData CreateLedPlaybillData(List<PlaybillItem> items)
        {
            if (!ValidateLedData(items))
            {
                return null;
            }
            LEDData data = new LEDData();
            // Fills the port, baud, parity, stop bits, data bits, address and brightness from the
            // controls.
            GetSetting(ref data);
            data.DataPackage = new List<s_MVS_LEDProtocol_Data>();
            for (int i = 0; i < items.Count; i++)
            {
                s_MVS_LEDProtocol_Data _Data = new s_MVS_LEDProtocol_Data();
                // An item whose type is neither Normal nor Time keeps the field's default value.
                if (items[i].Type == LEDPlaybillType.Normal)
                {
                    _Data.nActionType = (int)MVS_LEDProtocol_ActionType.MVS_LEDProtocol_ActionType_Program_Make_Text;
                }
                else if (items[i].Type == LEDPlaybillType.Time)
                {
                    _Data.nActionType = (int)MVS_LEDProtocol_ActionType.MVS_LEDProtocol_ActionType_Program_Make_Time;
                }
                // nReserved2 carries the font size.
                _Data.nReserved2 = iInputFontSize.Value;
                // Every package carries the address from the settings panel, the same value
                // GetSetting put in data.Address.
                _Data.nAddress = intInputAddress.Value;
                // The effect goes out as the numeric value of the enum.
                _Data.nEffectType = (int)items[i].SGE;
                // Device program numbers equal the row index when a time item exists, because it
                // sits at row 0 and takes number 0. Otherwise they are row index + 1. Example:
                // rows [Time, A, B] send 0, 1, 2; rows [A, B] send 1, 2.
                _Data.nProgramID = (_havdTimeProgram ? items[i].ID : items[i].ID + 1);
                _Data.nSpeed = items[i].Speed;
                _Data.nStay = items[i].StayTime;
                _Data.pText = items[i].Message;
                // Length is in Encoding.Default bytes, the same measure as the text box limit. A
                // time item has an empty Message and length 0.
                _Data.nTextLength = System.Text.Encoding.Default.GetByteCount(items[i].Message.ToString());
                // nSize is the marshalled size of the struct and is set on every package.
                _Data.nSize = System.Runtime.InteropServices.Marshal.SizeOf(typeof(s_MVS_LEDProtocol_Data));
                data.DataPackage.Add(_Data);
            }
            return data;
        }
        /// <summary>
        /// Builds a single brightness package. It has no text, effect, speed or stay.
        /// </summary>
        internal LEDData CreateLedLumData()
        {
            LEDData data = new LEDData();
            GetSetting(ref data);
            data.DataPackage = new List<s_MVS_LEDProtocol_Data>();
            s_MVS_LEDProtocol_Data _Data = new s_MVS_LEDProtocol_Data();
            _Data.nActionType = (int)MVS_LEDProtocol_ActionType.MVS_LEDProtocol_ActionType_Display_Light;
            // Brightness travels in nProgramID. The slider range is 1..64, so 32 is sent as 32.
            _Data.nProgramID = data.Lum;
            _Data.nAddress = intInputAddress.Value;
            _Data.nEffectType = 0;
            _Data.nSpeed = 0;
            _Data.nStay = 0;
            _Data.pText = "";
            _Data.nTextLength = 0;
            _Data.nSize = System.Runtime.InteropServices.Marshal.SizeOf(typeof(s_MVS_LEDProtocol_Data));
            data.DataPackage.Add(_Data);
            return data;
        }
        /// <summary>
        /// Builds one delete package that stands for clearing every program on the device.
        /// </summary>
        internal LEDData CreateLedClearDevPlaybillData()
        {
            LEDData data = new LEDData();
            GetSetting(ref data);
            data.DataPackage = new List<s_MVS_LEDProtocol_Data>();
            s_MVS_LEDProtocol_Data _Data = new s_MVS_LEDProtocol_Data();
            _Data.nActionType = (int)MVS_LEDProtocol_ActionType.MVS_LEDProtocol_ActionType_Program_Delete;
            _Data.nProgramID = 0;
            // The whole-device clear uses the same action type as single-item delete. It differs
            // only in program number 0 and this nReserved1 value.
            _Data.nReserved1 = 99;
            _Data.nAddress = intInputAddress.Value;
            _Data.nEffectType = 0;
            _Data.nSpeed = 0;
            _Data.nStay = 0;
            _Data.pText = "";
            _Data.nTextLength = 0;
            _Data.nSize = System.Runtime.InteropServices.Marshal.SizeOf(typeof(s_MVS_LEDProtocol_Data));
            data.DataPackage.Add(_Data);
            return data;
        }
        /// <summary>
        /// Builds one delete package for the program number that matches the given row index.
        /// </summary>
        internal LEDData CreateLedDelDevPlaybillItem(int id)
        {
            LEDData data = new LEDData();
            GetSetting(ref data);
            data.DataPackage = new List<s_MVS_LEDProtocol_Data>();
            s_MVS_LEDProtocol_Data _Data = new s_MVS_LEDProtocol_Data();
            _Data.nActionType = (int)MVS_LEDProtocol_ActionType.MVS_LEDProtocol_ActionType_Program_Delete;
            // Uses the same row-to-number mapping as CreateLedPlaybillData, so deleting by the
            // shown index targets the number a full download assigned. The number goes into both
            // nProgramID and nReserved1.
            _Data.nProgramID = (_havdTimeProgram ? id : id + 1);
            _Data.nReserved1 = (_havdTimeProgram ? id : id + 1);
            _Data.nAddress = intInputAddress.Value;
            _Data.nEffectType = 0;
            _Data.nSpeed = 0;
            _Data.nStay = 0;
            _Data.pText = "";
            _Data.nTextLength = 0;
            _Data.nSize = System.Runtime.InteropServices.Marshal.SizeOf(typeof(s_MVS_LEDProtocol_Data));
            data.DataPackage.Add(_Data);
            return data;
        }
        /// <summary>
        /// Copies the serial and device settings from the controls into data.
        /// </summary>
        private void GetSetting(ref LEDData data)
        {
            data.Address = intInputAddress.Value;
            // Parses the selected text. Example: "115200" becomes 115200.
            data.BaudRate = int.Parse(((ComboItem)cbBaudRate.SelectedItem).Text);
            data.Lum = sliderLum.Value;
            // Port text "1" or "2" becomes the number 1 or 2.
            data.COMPort = int.Parse(((ComboItem)cbComPort.SelectedItem).Text);
            // Stop bits and parity are sent as list indices, not values: "1.5" stop bits is sent
            // as 1, and parity as its position in the order the list was filled. Baud rate, port
            // and data bits are parsed from the item text, e.g. "38400" becomes 38400.
            data.StopBit = cbStopBit.SelectedIndex;
            data.ValidateBit = cbValidateBit.SelectedIndex;
            // Example: the default index 4 holds "8", which is sent as 8.
            data.DataBit = int.Parse(((ComboItem)cbDataBit.SelectedItem).Text);
        }
        /// <summary>
        /// enable false means a command is running. The download button becomes cancel, list
        /// editing and reordering lock, and _cmdRunning is set for btnDownload_Click.
        /// </summary>
        internal void EnableControl(bool enable)
        {
            if (this.InvokeRequired)
            {
                DVoidBool d = new DVoidBool(EnableControl);
                this.BeginInvoke(d, enable);
                return;
            }
            // Enabled shows the download caption. Disabled borrows the edit panel's cancel
            // caption, each with a built-in fallback.
            this.btnDownload.Text = enable ? (DictStrForLang.ContainsKey(this.btnDownload.Name) ? DictStrForLang[this.btnDownload.Name] : "发送") : (DictStrForLang.ContainsKey(this.btnCancel.Name) ? DictStrForLang[this.btnCancel.Name] : "取消");
            _playbillListEditEnable = enable;
            this.btnMoveDown.Enabled = enable;
            this.btnMoveUp.Enabled = enable;
            // The edit panel, the grid and the other send buttons stay usable. Only these buttons
            // and the list menu lock.
            this.btnCreatePlaybillItem.Enabled = enable;
            _cmdRunning = !enable;
        }
        #endregion

        /// <summary>
        /// Runs from the status box's own menu on the UI thread, so it clears the box directly.
        /// </summary>
        private void tsMenuiClearMsg_Click(object sender, EventArgs e)
        {
            rhbState.Text = "";
        }

        /// <summary>
        /// Stores the chosen protocol, passes it to the transceiver and adapts the edit panel to
        /// it.
        /// </summary>
        private void cbProtocalType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Tag holds the enum value that InitSetting stored, so the cast matches.
            ConfigMng.FunConfig.LEDConfig.LEDProtocol = (MVS_LEDProtocol_ProtocolType)((ComboItem)cbProtocalType.SelectedItem).Tag;
            // The config is written first, because InitSGE below reads the protocol from it.
            Consts.DataTransceiver.SetLEDProtocal(ConfigMng.FunConfig.LEDConfig.LEDProtocol);
            // The font size field is shown only for the UDP protocol. Its value is still sent as
            // nReserved2 for every protocol.
            if (ConfigMng.FunConfig.LEDConfig.LEDProtocol == MVS_LEDProtocol_ProtocolType.LED_UDP)
            {
                lblFontSize.Visible = true;
                iInputFontSize.Visible = true;
            }
            else
            {
                lblFontSize.Visible = false;
                iInputFontSize.Visible = false;
            }
            // The effect list depends on the protocol, so it is rebuilt and its selection reset.
            this.InitSGE();
        }

        #region 组件设计器生成的代码

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer components container, which holds the context menus, when the
        /// control is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out all child controls, sets their ranges and defaults, and connects
        /// each event handler that this class implements.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblProtocal = new DevComponents.DotNetBar.LabelX();
            this.cbProtocalType = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.rhbState = new System.Windows.Forms.RichTextBox();
            this.cMenuState = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsMenuiClearMsg = new System.Windows.Forms.ToolStripMenuItem();
            this.lblForFocus = new DevComponents.DotNetBar.LabelX();
            this.lblStateMsg = new DevComponents.DotNetBar.LabelX();
            this.grpSetting = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.intInputAddress = new Common.IntInputCtrl();
            this.cbDataBit = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.lblDataBit = new DevComponents.DotNetBar.LabelX();
            this.cbValidateBit = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.lblValidateBit = new DevComponents.DotNetBar.LabelX();
            this.cbStopBit = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.lblStopBit = new DevComponents.DotNetBar.LabelX();
            this.cbComPort = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboItem3 = new DevComponents.Editors.ComboItem();
            this.comboItem4 = new DevComponents.Editors.ComboItem();
            this.lblCOMPortIndex = new DevComponents.DotNetBar.LabelX();
            this.cbBaudRate = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboItem1 = new DevComponents.Editors.ComboItem();
            this.comboItem2 = new DevComponents.Editors.ComboItem();
            this.comboItem5 = new DevComponents.Editors.ComboItem();
            this.lblBaudRate = new DevComponents.DotNetBar.LabelX();
            this.lblAddress = new DevComponents.DotNetBar.LabelX();
            this.grpbPlaybillItemEdit = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.intInputStayTime = new Common.IntInputCtrl();
            this.intInputSpeed = new Common.IntInputCtrl();
            this.chkbTimePlaybillItem = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.txbMsg = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.chkbNormalPlaybillItem = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.btnEditFinished = new DevComponents.DotNetBar.ButtonX();
            this.lblMsg = new DevComponents.DotNetBar.LabelX();
            this.lblPlaybillItemType = new DevComponents.DotNetBar.LabelX();
            this.cbSGE = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.lblStayTime = new DevComponents.DotNetBar.LabelX();
            this.lblSpeed = new DevComponents.DotNetBar.LabelX();
            this.lblSGE = new DevComponents.DotNetBar.LabelX();
            this.sliderLum = new DevComponents.DotNetBar.Controls.Slider();
            this.dgvPlaybill = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.colIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMsg = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSGE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSpeed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStayTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEnable = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.lblPlaybillList = new DevComponents.DotNetBar.LabelX();
            this.btnSetLum = new DevComponents.DotNetBar.ButtonX();
            this.btnCreatePlaybillItem = new DevComponents.DotNetBar.ButtonX();
            this.btnMoveUp = new DevComponents.DotNetBar.ButtonX();
            this.btnMoveDown = new DevComponents.DotNetBar.ButtonX();
            this.btnDownload = new DevComponents.DotNetBar.ButtonX();
            this.contextMenuStripPlaybill = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsMenuiCreate = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuiModifyPlaybill = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuiDelPlaybill = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuiHidePlaybill = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuiEnablePlaybill = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuiImport = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuiExport = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuiClear = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuiSendSelected = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuiClearDevPlaybill = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemDelDevPlaybillItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hi = new DevComponents.DotNetBar.Validator.Highlighter();
            this.lblFontSize = new DevComponents.DotNetBar.LabelX();
            this.iInputFontSize = new Common.IntInputCtrl();
            this.panel1.SuspendLayout();
            this.cMenuState.SuspendLayout();
            this.grpSetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.intInputAddress)).BeginInit();
            this.grpbPlaybillItemEdit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.intInputStayTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.intInputSpeed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPlaybill)).BeginInit();
            this.contextMenuStripPlaybill.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.iInputFontSize)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblProtocal);
            this.panel1.Controls.Add(this.cbProtocalType);
            this.panel1.Controls.Add(this.rhbState);
            this.panel1.Controls.Add(this.lblForFocus);
            this.panel1.Controls.Add(this.lblStateMsg);
            this.panel1.Controls.Add(this.grpSetting);
            this.panel1.Controls.Add(this.grpbPlaybillItemEdit);
            this.panel1.Controls.Add(this.sliderLum);
            this.panel1.Controls.Add(this.dgvPlaybill);
            this.panel1.Controls.Add(this.lblPlaybillList);
            this.panel1.Controls.Add(this.btnSetLum);
            this.panel1.Controls.Add(this.btnCreatePlaybillItem);
            this.panel1.Controls.Add(this.btnMoveUp);
            this.panel1.Controls.Add(this.btnMoveDown);
            this.panel1.Controls.Add(this.btnDownload);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(693, 681);
            this.panel1.TabIndex = 7;
            // 
            // lblProtocal
            // 
            this.lblProtocal.AutoSize = true;
            this.lblProtocal.BackgroundStyle.Class = "";
            this.lblProtocal.ForeColor = System.Drawing.Color.White;
            this.lblProtocal.Location = new System.Drawing.Point(15, 19);
            this.lblProtocal.Name = "lblProtocal";
            this.lblProtocal.Size = new System.Drawing.Size(61, 18);
            this.lblProtocal.TabIndex = 22;
            this.lblProtocal.Text = "协议类型";
            // 
            // cbProtocalType
            // 
            this.cbProtocalType.DisplayMember = "Text";
            this.cbProtocalType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbProtocalType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbProtocalType.FocusCuesEnabled = false;
            this.cbProtocalType.ForeColor = System.Drawing.Color.Black;
            this.cbProtocalType.FormattingEnabled = true;
            this.cbProtocalType.ItemHeight = 15;
            this.cbProtocalType.Location = new System.Drawing.Point(99, 16);
            this.cbProtocalType.MaxDropDownItems = 15;
            this.cbProtocalType.Name = "cbProtocalType";
            this.cbProtocalType.Size = new System.Drawing.Size(146, 21);
            this.cbProtocalType.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbProtocalType.TabIndex = 21;
            this.cbProtocalType.SelectedIndexChanged += new System.EventHandler(this.cbProtocalType_SelectedIndexChanged);
            // 
            // rhbState
            // 
            this.rhbState.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.rhbState.BackColor = System.Drawing.Color.White;
            this.rhbState.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rhbState.ContextMenuStrip = this.cMenuState;
            this.rhbState.Location = new System.Drawing.Point(15, 601);
            this.rhbState.Name = "rhbState";
            this.rhbState.ReadOnly = true;
            this.rhbState.Size = new System.Drawing.Size(662, 71);
            this.rhbState.TabIndex = 18;
            this.rhbState.TabStop = false;
            this.rhbState.Text = "";
            // 
            // cMenuState
            // 
            this.cMenuState.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsMenuiClearMsg});
            this.cMenuState.Name = "cMenuState";
            this.cMenuState.Size = new System.Drawing.Size(119, 26);
            // 
            // tsMenuiClearMsg
            // 
            this.tsMenuiClearMsg.Name = "tsMenuiClearMsg";
            this.tsMenuiClearMsg.Size = new System.Drawing.Size(118, 22);
            this.tsMenuiClearMsg.Text = "清空信息";
            this.tsMenuiClearMsg.Click += new System.EventHandler(this.tsMenuiClearMsg_Click);
            // 
            // lblForFocus
            // 
            this.lblForFocus.AutoSize = true;
            this.lblForFocus.BackgroundStyle.Class = "";
            this.lblForFocus.ForeColor = System.Drawing.Color.White;
            this.lblForFocus.Location = new System.Drawing.Point(0, 0);
            this.lblForFocus.Name = "lblForFocus";
            this.lblForFocus.Size = new System.Drawing.Size(0, 0);
            this.lblForFocus.TabIndex = 20;
            this.lblForFocus.Visible = false;
            // 
            // lblStateMsg
            // 
            this.lblStateMsg.AutoSize = true;
            this.lblStateMsg.BackgroundStyle.Class = "";
            this.lblStateMsg.ForeColor = System.Drawing.Color.White;
            this.lblStateMsg.Location = new System.Drawing.Point(15, 577);
            this.lblStateMsg.Name = "lblStateMsg";
            this.lblStateMsg.Size = new System.Drawing.Size(34, 18);
            this.lblStateMsg.TabIndex = 20;
            this.lblStateMsg.Text = "状态";
            // 
            // grpSetting
            // 
            this.grpSetting.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpSetting.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.OfficeXP;
            this.grpSetting.Controls.Add(this.intInputAddress);
            this.grpSetting.Controls.Add(this.cbDataBit);
            this.grpSetting.Controls.Add(this.lblDataBit);
            this.grpSetting.Controls.Add(this.cbValidateBit);
            this.grpSetting.Controls.Add(this.lblValidateBit);
            this.grpSetting.Controls.Add(this.cbStopBit);
            this.grpSetting.Controls.Add(this.lblStopBit);
            this.grpSetting.Controls.Add(this.cbComPort);
            this.grpSetting.Controls.Add(this.lblCOMPortIndex);
            this.grpSetting.Controls.Add(this.cbBaudRate);
            this.grpSetting.Controls.Add(this.lblBaudRate);
            this.grpSetting.Controls.Add(this.lblAddress);
            this.grpSetting.DrawTitleBox = false;
            this.grpSetting.Location = new System.Drawing.Point(15, 76);
            this.grpSetting.Name = "grpSetting";
            this.grpSetting.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.grpSetting.ShowFocusRectangle = true;
            this.grpSetting.Size = new System.Drawing.Size(662, 86);
            this.grpSetting.Style.BackColor = System.Drawing.Color.FromArgb(79, 87, 109);
            this.grpSetting.Style.BackColor2 = System.Drawing.Color.FromArgb(79, 87, 109);
            this.grpSetting.Style.BackColorGradientAngle = 90;
            this.grpSetting.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpSetting.Style.BorderBottomWidth = 1;
            this.grpSetting.Style.BorderColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.grpSetting.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.grpSetting.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpSetting.Style.BorderLeftWidth = 1;
            this.grpSetting.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpSetting.Style.BorderRightWidth = 1;
            this.grpSetting.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpSetting.Style.BorderTopWidth = 1;
            this.grpSetting.Style.Class = "";
            this.grpSetting.Style.CornerDiameter = 4;
            this.grpSetting.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.grpSetting.Style.TextColor = System.Drawing.Color.White;
            this.grpSetting.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.grpSetting.StyleMouseDown.Class = "";
            this.grpSetting.StyleMouseOver.Class = "";
            this.grpSetting.TabIndex = 17;
            this.grpSetting.Text = "设置";
            // 
            // intInputAddress
            // 
            this.intInputAddress.BackgroundStyle.Class = "DateTimeInputBackground";
            this.intInputAddress.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.intInputAddress.Location = new System.Drawing.Point(115, 6);
            this.intInputAddress.MaxValue = 99;
            this.intInputAddress.MinValue = 1;
            this.intInputAddress.Name = "intInputAddress";
            this.intInputAddress.ShowUpDown = true;
            this.intInputAddress.Size = new System.Drawing.Size(80, 21);
            this.intInputAddress.TabIndex = 2;
            this.intInputAddress.Value = 2;
            // 
            // cbDataBit
            // 
            this.cbDataBit.DisplayMember = "Text";
            this.cbDataBit.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbDataBit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDataBit.FocusCuesEnabled = false;
            this.cbDataBit.ForeColor = System.Drawing.Color.Black;
            this.cbDataBit.FormattingEnabled = true;
            this.cbDataBit.ItemHeight = 15;
            this.cbDataBit.Location = new System.Drawing.Point(434, 33);
            this.cbDataBit.MaxDropDownItems = 15;
            this.cbDataBit.Name = "cbDataBit";
            this.cbDataBit.Size = new System.Drawing.Size(81, 21);
            this.cbDataBit.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbDataBit.TabIndex = 4;
            // 
            // lblDataBit
            // 
            this.lblDataBit.AutoSize = true;
            this.lblDataBit.BackgroundStyle.Class = "";
            this.lblDataBit.ForeColor = System.Drawing.Color.White;
            this.lblDataBit.Location = new System.Drawing.Point(381, 36);
            this.lblDataBit.Name = "lblDataBit";
            this.lblDataBit.Size = new System.Drawing.Size(47, 18);
            this.lblDataBit.TabIndex = 13;
            this.lblDataBit.Text = "数据位";
            // 
            // cbValidateBit
            // 
            this.cbValidateBit.DisplayMember = "Text";
            this.cbValidateBit.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbValidateBit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbValidateBit.FocusCuesEnabled = false;
            this.cbValidateBit.ForeColor = System.Drawing.Color.Black;
            this.cbValidateBit.FormattingEnabled = true;
            this.cbValidateBit.ItemHeight = 15;
            this.cbValidateBit.Location = new System.Drawing.Point(281, 33);
            this.cbValidateBit.MaxDropDownItems = 15;
            this.cbValidateBit.Name = "cbValidateBit";
            this.cbValidateBit.Size = new System.Drawing.Size(81, 21);
            this.cbValidateBit.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbValidateBit.TabIndex = 4;
            // 
            // lblValidateBit
            // 
            this.lblValidateBit.AutoSize = true;
            this.lblValidateBit.BackgroundStyle.Class = "";
            this.lblValidateBit.ForeColor = System.Drawing.Color.White;
            this.lblValidateBit.Location = new System.Drawing.Point(216, 36);
            this.lblValidateBit.Name = "lblValidateBit";
            this.lblValidateBit.Size = new System.Drawing.Size(47, 18);
            this.lblValidateBit.TabIndex = 13;
            this.lblValidateBit.Text = "校验位";
            // 
            // cbStopBit
            // 
            this.cbStopBit.DisplayMember = "Text";
            this.cbStopBit.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbStopBit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbStopBit.FocusCuesEnabled = false;
            this.cbStopBit.ForeColor = System.Drawing.Color.Black;
            this.cbStopBit.FormattingEnabled = true;
            this.cbStopBit.ItemHeight = 15;
            this.cbStopBit.Location = new System.Drawing.Point(114, 33);
            this.cbStopBit.MaxDropDownItems = 15;
            this.cbStopBit.Name = "cbStopBit";
            this.cbStopBit.Size = new System.Drawing.Size(81, 21);
            this.cbStopBit.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbStopBit.TabIndex = 4;
            // 
            // lblStopBit
            // 
            this.lblStopBit.AutoSize = true;
            this.lblStopBit.BackgroundStyle.Class = "";
            this.lblStopBit.ForeColor = System.Drawing.Color.White;
            this.lblStopBit.Location = new System.Drawing.Point(61, 36);
            this.lblStopBit.Name = "lblStopBit";
            this.lblStopBit.Size = new System.Drawing.Size(47, 18);
            this.lblStopBit.TabIndex = 13;
            this.lblStopBit.Text = "停止位";
            // 
            // cbComPort
            // 
            this.cbComPort.DisplayMember = "Text";
            this.cbComPort.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbComPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbComPort.FocusCuesEnabled = false;
            this.cbComPort.ForeColor = System.Drawing.Color.Black;
            this.cbComPort.FormattingEnabled = true;
            this.cbComPort.ItemHeight = 15;
            this.cbComPort.Items.AddRange(new object[] {
            this.comboItem3,
            this.comboItem4});
            this.cbComPort.Location = new System.Drawing.Point(434, 6);
            this.cbComPort.MaxDropDownItems = 15;
            this.cbComPort.Name = "cbComPort";
            this.cbComPort.Size = new System.Drawing.Size(81, 21);
            this.cbComPort.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbComPort.TabIndex = 4;
            // 
            // comboItem3
            // 
            this.comboItem3.Text = "1";
            // 
            // comboItem4
            // 
            this.comboItem4.Text = "2";
            // 
            // lblCOMPortIndex
            // 
            this.lblCOMPortIndex.AutoSize = true;
            this.lblCOMPortIndex.BackgroundStyle.Class = "";
            this.lblCOMPortIndex.ForeColor = System.Drawing.Color.White;
            this.lblCOMPortIndex.Location = new System.Drawing.Point(381, 9);
            this.lblCOMPortIndex.Name = "lblCOMPortIndex";
            this.lblCOMPortIndex.Size = new System.Drawing.Size(47, 18);
            this.lblCOMPortIndex.TabIndex = 13;
            this.lblCOMPortIndex.Text = "串口号";
            // 
            // cbBaudRate
            // 
            this.cbBaudRate.DisplayMember = "Text";
            this.cbBaudRate.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbBaudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBaudRate.FocusCuesEnabled = false;
            this.cbBaudRate.ForeColor = System.Drawing.Color.Black;
            this.cbBaudRate.FormattingEnabled = true;
            this.cbBaudRate.ItemHeight = 15;
            this.cbBaudRate.Items.AddRange(new object[] {
            this.comboItem1,
            this.comboItem2,
            this.comboItem5});
            this.cbBaudRate.Location = new System.Drawing.Point(281, 6);
            this.cbBaudRate.MaxDropDownItems = 15;
            this.cbBaudRate.Name = "cbBaudRate";
            this.cbBaudRate.Size = new System.Drawing.Size(81, 21);
            this.cbBaudRate.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbBaudRate.TabIndex = 3;
            // 
            // comboItem1
            // 
            this.comboItem1.Text = "9600";
            // 
            // comboItem2
            // 
            this.comboItem2.Text = "38400";
            // 
            // comboItem5
            // 
            this.comboItem5.Text = "115200";
            // 
            // lblBaudRate
            // 
            this.lblBaudRate.AutoSize = true;
            this.lblBaudRate.BackgroundStyle.Class = "";
            this.lblBaudRate.ForeColor = System.Drawing.Color.White;
            this.lblBaudRate.Location = new System.Drawing.Point(216, 9);
            this.lblBaudRate.Name = "lblBaudRate";
            this.lblBaudRate.Size = new System.Drawing.Size(47, 18);
            this.lblBaudRate.TabIndex = 13;
            this.lblBaudRate.Text = "波特率";
            // 
            // lblAddress
            // 
            this.lblAddress.AutoSize = true;
            this.lblAddress.BackgroundStyle.Class = "";
            this.lblAddress.ForeColor = System.Drawing.Color.White;
            this.lblAddress.Location = new System.Drawing.Point(14, 9);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(109, 18);
            this.lblAddress.TabIndex = 13;
            this.lblAddress.Text = "地址位（1－99）";
            // 
            // grpbPlaybillItemEdit
            // 
            this.grpbPlaybillItemEdit.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpbPlaybillItemEdit.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.OfficeXP;
            this.grpbPlaybillItemEdit.Controls.Add(this.intInputStayTime);
            this.grpbPlaybillItemEdit.Controls.Add(this.iInputFontSize);
            this.grpbPlaybillItemEdit.Controls.Add(this.intInputSpeed);
            this.grpbPlaybillItemEdit.Controls.Add(this.chkbTimePlaybillItem);
            this.grpbPlaybillItemEdit.Controls.Add(this.txbMsg);
            this.grpbPlaybillItemEdit.Controls.Add(this.chkbNormalPlaybillItem);
            this.grpbPlaybillItemEdit.Controls.Add(this.btnCancel);
            this.grpbPlaybillItemEdit.Controls.Add(this.btnEditFinished);
            this.grpbPlaybillItemEdit.Controls.Add(this.lblMsg);
            this.grpbPlaybillItemEdit.Controls.Add(this.lblPlaybillItemType);
            this.grpbPlaybillItemEdit.Controls.Add(this.cbSGE);
            this.grpbPlaybillItemEdit.Controls.Add(this.lblFontSize);
            this.grpbPlaybillItemEdit.Controls.Add(this.lblStayTime);
            this.grpbPlaybillItemEdit.Controls.Add(this.lblSpeed);
            this.grpbPlaybillItemEdit.Controls.Add(this.lblSGE);
            this.grpbPlaybillItemEdit.DrawTitleBox = false;
            this.grpbPlaybillItemEdit.Enabled = false;
            this.grpbPlaybillItemEdit.Location = new System.Drawing.Point(15, 166);
            this.grpbPlaybillItemEdit.Name = "grpbPlaybillItemEdit";
            this.grpbPlaybillItemEdit.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.grpbPlaybillItemEdit.ShowFocusRectangle = true;
            this.grpbPlaybillItemEdit.Size = new System.Drawing.Size(662, 164);
            this.grpbPlaybillItemEdit.Style.BackColor = System.Drawing.Color.FromArgb(79, 87, 109);
            this.grpbPlaybillItemEdit.Style.BackColor2 = System.Drawing.Color.FromArgb(79, 87, 109);
            this.grpbPlaybillItemEdit.Style.BackColorGradientAngle = 90;
            this.grpbPlaybillItemEdit.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpbPlaybillItemEdit.Style.BorderBottomWidth = 1;
            this.grpbPlaybillItemEdit.Style.BorderColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.grpbPlaybillItemEdit.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.grpbPlaybillItemEdit.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpbPlaybillItemEdit.Style.BorderLeftWidth = 1;
            this.grpbPlaybillItemEdit.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpbPlaybillItemEdit.Style.BorderRightWidth = 1;
            this.grpbPlaybillItemEdit.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpbPlaybillItemEdit.Style.BorderTopWidth = 1;
            this.grpbPlaybillItemEdit.Style.Class = "";
            this.grpbPlaybillItemEdit.Style.CornerDiameter = 4;
            this.grpbPlaybillItemEdit.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.grpbPlaybillItemEdit.Style.TextColor = System.Drawing.Color.White;
            this.grpbPlaybillItemEdit.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.grpbPlaybillItemEdit.StyleMouseDown.Class = "";
            this.grpbPlaybillItemEdit.StyleMouseOver.Class = "";
            this.grpbPlaybillItemEdit.TabIndex = 17;
            this.grpbPlaybillItemEdit.Text = "创建/修改节目";
            // 
            // intInputStayTime
            // 
            this.intInputStayTime.BackgroundStyle.Class = "DateTimeInputBackground";
            this.intInputStayTime.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.intInputStayTime.Location = new System.Drawing.Point(386, 85);
            this.intInputStayTime.MaxValue = 9;
            this.intInputStayTime.MinValue = 0;
            this.intInputStayTime.Name = "intInputStayTime";
            this.intInputStayTime.ShowUpDown = true;
            this.intInputStayTime.Size = new System.Drawing.Size(44, 21);
            this.intInputStayTime.TabIndex = 9;
            this.intInputStayTime.Value = 3;
            // 
            // intInputSpeed
            // 
            this.intInputSpeed.BackgroundStyle.Class = "DateTimeInputBackground";
            this.intInputSpeed.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.intInputSpeed.Location = new System.Drawing.Point(262, 85);
            this.intInputSpeed.MaxValue = 9;
            this.intInputSpeed.MinValue = 1;
            this.intInputSpeed.Name = "intInputSpeed";
            this.intInputSpeed.ShowUpDown = true;
            this.intInputSpeed.Size = new System.Drawing.Size(49, 21);
            this.intInputSpeed.TabIndex = 8;
            this.intInputSpeed.Value = 5;
            // 
            // chkbTimePlaybillItem
            // 
            this.chkbTimePlaybillItem.AutoSize = true;
            this.chkbTimePlaybillItem.BackgroundStyle.Class = "";
            this.chkbTimePlaybillItem.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkbTimePlaybillItem.FocusCuesEnabled = false;
            this.chkbTimePlaybillItem.Location = new System.Drawing.Point(135, 86);
            this.chkbTimePlaybillItem.Name = "chkbTimePlaybillItem";
            this.chkbTimePlaybillItem.Size = new System.Drawing.Size(54, 18);
            this.chkbTimePlaybillItem.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkbTimePlaybillItem.TabIndex = 7;
            this.chkbTimePlaybillItem.Text = "时间";
            this.chkbTimePlaybillItem.TextColor = System.Drawing.Color.White;
            this.chkbTimePlaybillItem.CheckedChanged += new System.EventHandler(this.chkbTimePlaybillItem_CheckedChanged);
            // 
            // txbMsg
            // 
            this.txbMsg.Border.Class = "TextBoxBorder";
            this.txbMsg.Location = new System.Drawing.Point(14, 29);
            this.txbMsg.MaxLength = 110;
            this.txbMsg.Multiline = true;
            this.txbMsg.Name = "txbMsg";
            this.txbMsg.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txbMsg.Size = new System.Drawing.Size(628, 50);
            this.txbMsg.TabIndex = 5;
            this.txbMsg.TextChanged += new System.EventHandler(this.txbMsg_TextChanged);
            // 
            // chkbNormalPlaybillItem
            // 
            this.chkbNormalPlaybillItem.AutoSize = true;
            this.chkbNormalPlaybillItem.BackgroundStyle.Class = "";
            this.chkbNormalPlaybillItem.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkbNormalPlaybillItem.Checked = true;
            this.chkbNormalPlaybillItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkbNormalPlaybillItem.CheckValue = "Y";
            this.chkbNormalPlaybillItem.FocusCuesEnabled = false;
            this.chkbNormalPlaybillItem.Location = new System.Drawing.Point(81, 86);
            this.chkbNormalPlaybillItem.Name = "chkbNormalPlaybillItem";
            this.chkbNormalPlaybillItem.Size = new System.Drawing.Size(54, 18);
            this.chkbNormalPlaybillItem.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkbNormalPlaybillItem.TabIndex = 6;
            this.chkbNormalPlaybillItem.Text = "文本";
            this.chkbNormalPlaybillItem.TextColor = System.Drawing.Color.White;
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.btnCancel.FocusCuesEnabled = false;
            this.btnCancel.Font = new System.Drawing.Font("Arial", 9F);
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.Location = new System.Drawing.Point(479, 1);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 25);
            this.btnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnEditFinished
            // 
            this.btnEditFinished.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnEditFinished.BackColor = System.Drawing.Color.Transparent;
            this.btnEditFinished.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.btnEditFinished.FocusCuesEnabled = false;
            this.btnEditFinished.Font = new System.Drawing.Font("Arial", 9F);
            this.btnEditFinished.ForeColor = System.Drawing.Color.White;
            this.btnEditFinished.Location = new System.Drawing.Point(562, 1);
            this.btnEditFinished.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnEditFinished.Name = "btnEditFinished";
            this.btnEditFinished.Size = new System.Drawing.Size(80, 25);
            this.btnEditFinished.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnEditFinished.TabIndex = 12;
            this.btnEditFinished.Text = "完成";
            this.btnEditFinished.Click += new System.EventHandler(this.btnEditFinished_Click);
            // 
            // lblMsg
            // 
            this.lblMsg.BackgroundStyle.Class = "";
            this.lblMsg.ForeColor = System.Drawing.Color.White;
            this.lblMsg.Location = new System.Drawing.Point(14, 6);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(135, 18);
            this.lblMsg.TabIndex = 13;
            this.lblMsg.Text = "文本信息(0/110)";
            // 
            // lblPlaybillItemType
            // 
            this.lblPlaybillItemType.AutoSize = true;
            this.lblPlaybillItemType.BackgroundStyle.Class = "";
            this.lblPlaybillItemType.ForeColor = System.Drawing.Color.White;
            this.lblPlaybillItemType.Location = new System.Drawing.Point(14, 86);
            this.lblPlaybillItemType.Name = "lblPlaybillItemType";
            this.lblPlaybillItemType.Size = new System.Drawing.Size(74, 18);
            this.lblPlaybillItemType.TabIndex = 13;
            this.lblPlaybillItemType.Text = "节目类型：";
            // 
            // cbSGE
            // 
            this.cbSGE.DisplayMember = "Text";
            this.cbSGE.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbSGE.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSGE.FocusCuesEnabled = false;
            this.cbSGE.ForeColor = System.Drawing.Color.Black;
            this.cbSGE.FormattingEnabled = true;
            this.cbSGE.ItemHeight = 15;
            this.cbSGE.Location = new System.Drawing.Point(522, 85);
            this.cbSGE.MaxDropDownItems = 15;
            this.cbSGE.Name = "cbSGE";
            this.cbSGE.Size = new System.Drawing.Size(120, 21);
            this.cbSGE.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbSGE.TabIndex = 10;
            // 
            // lblStayTime
            // 
            this.lblStayTime.AutoSize = true;
            this.lblStayTime.BackgroundStyle.Class = "";
            this.lblStayTime.ForeColor = System.Drawing.Color.White;
            this.lblStayTime.Location = new System.Drawing.Point(322, 86);
            this.lblStayTime.Name = "lblStayTime";
            this.lblStayTime.Size = new System.Drawing.Size(61, 18);
            this.lblStayTime.TabIndex = 10;
            this.lblStayTime.Text = "停留时间";
            // 
            // lblSpeed
            // 
            this.lblSpeed.AutoSize = true;
            this.lblSpeed.BackgroundStyle.Class = "";
            this.lblSpeed.ForeColor = System.Drawing.Color.White;
            this.lblSpeed.Location = new System.Drawing.Point(219, 86);
            this.lblSpeed.Name = "lblSpeed";
            this.lblSpeed.Size = new System.Drawing.Size(34, 18);
            this.lblSpeed.TabIndex = 10;
            this.lblSpeed.Text = "速度";
            // 
            // lblSGE
            // 
            this.lblSGE.AutoSize = true;
            this.lblSGE.BackgroundStyle.Class = "";
            this.lblSGE.ForeColor = System.Drawing.Color.White;
            this.lblSGE.Location = new System.Drawing.Point(475, 86);
            this.lblSGE.Name = "lblSGE";
            this.lblSGE.Size = new System.Drawing.Size(34, 18);
            this.lblSGE.TabIndex = 10;
            this.lblSGE.Text = "特效";
            // 
            // sliderLum
            // 
            this.sliderLum.BackgroundStyle.Class = "";
            this.sliderLum.FocusCuesEnabled = false;
            this.sliderLum.LabelWidth = 110;
            this.sliderLum.Location = new System.Drawing.Point(15, 46);
            this.sliderLum.Maximum = 64;
            this.sliderLum.Minimum = 1;
            this.sliderLum.Name = "sliderLum";
            this.sliderLum.Size = new System.Drawing.Size(537, 25);
            this.sliderLum.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.sliderLum.TabIndex = 0;
            this.sliderLum.Text = "亮度（32/64）";
            this.sliderLum.TextColor = System.Drawing.Color.White;
            this.sliderLum.Value = 32;
            this.sliderLum.ValueChanged += new System.EventHandler(this.sliderLum_ValueChanged);
            // 
            // dgvPlaybill
            // 
            this.dgvPlaybill.AllowUserToAddRows = false;
            this.dgvPlaybill.AllowUserToDeleteRows = false;
            this.dgvPlaybill.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvPlaybill.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvPlaybill.BackgroundColor = System.Drawing.Color.FromArgb(79, 87, 109);
            this.dgvPlaybill.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvPlaybill.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPlaybill.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colIndex,
            this.colType,
            this.colMsg,
            this.colSGE,
            this.colSpeed,
            this.colStayTime,
            this.colEnable});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvPlaybill.DefaultCellStyle = dataGridViewCellStyle1;
            this.dgvPlaybill.GridColor = System.Drawing.Color.FromArgb(208, 215, 229);
            this.dgvPlaybill.Location = new System.Drawing.Point(15, 383);
            this.dgvPlaybill.MultiSelect = false;
            this.dgvPlaybill.Name = "dgvPlaybill";
            this.dgvPlaybill.ReadOnly = true;
            this.dgvPlaybill.RowHeadersVisible = false;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvPlaybill.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvPlaybill.RowTemplate.Height = 23;
            this.dgvPlaybill.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvPlaybill.Size = new System.Drawing.Size(662, 188);
            this.dgvPlaybill.TabIndex = 17;
            this.dgvPlaybill.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvPlaybill_CellMouseDown);
            // 
            // colIndex
            // 
            this.colIndex.HeaderText = "序号";
            this.colIndex.Name = "colIndex";
            this.colIndex.ReadOnly = true;
            this.colIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colType
            // 
            this.colType.HeaderText = "类型";
            this.colType.Name = "colType";
            this.colType.ReadOnly = true;
            this.colType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colMsg
            // 
            this.colMsg.HeaderText = "内容";
            this.colMsg.Name = "colMsg";
            this.colMsg.ReadOnly = true;
            this.colMsg.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colSGE
            // 
            this.colSGE.HeaderText = "特效";
            this.colSGE.Name = "colSGE";
            this.colSGE.ReadOnly = true;
            this.colSGE.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colSpeed
            // 
            this.colSpeed.HeaderText = "速度";
            this.colSpeed.Name = "colSpeed";
            this.colSpeed.ReadOnly = true;
            this.colSpeed.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colStayTime
            // 
            this.colStayTime.HeaderText = "停留时间";
            this.colStayTime.Name = "colStayTime";
            this.colStayTime.ReadOnly = true;
            this.colStayTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colEnable
            // 
            this.colEnable.HeaderText = "屏蔽";
            this.colEnable.Name = "colEnable";
            this.colEnable.ReadOnly = true;
            this.colEnable.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colEnable.Visible = false;
            // 
            // lblPlaybillList
            // 
            this.lblPlaybillList.AutoSize = true;
            this.lblPlaybillList.BackgroundStyle.Class = "";
            this.lblPlaybillList.ForeColor = System.Drawing.Color.White;
            this.lblPlaybillList.Location = new System.Drawing.Point(15, 363);
            this.lblPlaybillList.Name = "lblPlaybillList";
            this.lblPlaybillList.Size = new System.Drawing.Size(61, 18);
            this.lblPlaybillList.TabIndex = 13;
            this.lblPlaybillList.Text = "节目列表";
            // 
            // btnSetLum
            // 
            this.btnSetLum.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSetLum.BackColor = System.Drawing.Color.Transparent;
            this.btnSetLum.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.btnSetLum.FocusCuesEnabled = false;
            this.btnSetLum.Font = new System.Drawing.Font("Arial", 9F);
            this.btnSetLum.ForeColor = System.Drawing.Color.White;
            this.btnSetLum.Location = new System.Drawing.Point(580, 46);
            this.btnSetLum.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnSetLum.Name = "btnSetLum";
            this.btnSetLum.Size = new System.Drawing.Size(80, 25);
            this.btnSetLum.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnSetLum.TabIndex = 1;
            this.btnSetLum.Text = "设置";
            this.btnSetLum.Click += new System.EventHandler(this.btnSetLum_Click);
            // 
            // btnCreatePlaybillItem
            // 
            this.btnCreatePlaybillItem.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCreatePlaybillItem.BackColor = System.Drawing.Color.Transparent;
            this.btnCreatePlaybillItem.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.btnCreatePlaybillItem.FocusCuesEnabled = false;
            this.btnCreatePlaybillItem.Font = new System.Drawing.Font("Arial", 9F);
            this.btnCreatePlaybillItem.ForeColor = System.Drawing.Color.White;
            this.btnCreatePlaybillItem.Location = new System.Drawing.Point(331, 356);
            this.btnCreatePlaybillItem.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnCreatePlaybillItem.Name = "btnCreatePlaybillItem";
            this.btnCreatePlaybillItem.Size = new System.Drawing.Size(80, 25);
            this.btnCreatePlaybillItem.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnCreatePlaybillItem.TabIndex = 13;
            this.btnCreatePlaybillItem.Text = "创建";
            this.btnCreatePlaybillItem.Click += new System.EventHandler(this.btnCreatePlaybillItem_Click);
            // 
            // btnMoveUp
            // 
            this.btnMoveUp.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnMoveUp.BackColor = System.Drawing.Color.Transparent;
            this.btnMoveUp.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.btnMoveUp.FocusCuesEnabled = false;
            this.btnMoveUp.Font = new System.Drawing.Font("Arial", 9F);
            this.btnMoveUp.ForeColor = System.Drawing.Color.White;
            this.btnMoveUp.Location = new System.Drawing.Point(414, 356);
            this.btnMoveUp.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnMoveUp.Name = "btnMoveUp";
            this.btnMoveUp.Size = new System.Drawing.Size(80, 25);
            this.btnMoveUp.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnMoveUp.TabIndex = 14;
            this.btnMoveUp.Text = "上移";
            this.btnMoveUp.Click += new System.EventHandler(this.btnMoveUp_Click);
            // 
            // btnMoveDown
            // 
            this.btnMoveDown.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnMoveDown.BackColor = System.Drawing.Color.Transparent;
            this.btnMoveDown.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.btnMoveDown.FocusCuesEnabled = false;
            this.btnMoveDown.Font = new System.Drawing.Font("Arial", 9F);
            this.btnMoveDown.ForeColor = System.Drawing.Color.White;
            this.btnMoveDown.Location = new System.Drawing.Point(497, 356);
            this.btnMoveDown.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnMoveDown.Name = "btnMoveDown";
            this.btnMoveDown.Size = new System.Drawing.Size(80, 25);
            this.btnMoveDown.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnMoveDown.TabIndex = 15;
            this.btnMoveDown.Text = "下移";
            this.btnMoveDown.Click += new System.EventHandler(this.btnMoveDown_Click);
            // 
            // btnDownload
            // 
            this.btnDownload.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDownload.BackColor = System.Drawing.Color.Transparent;
            this.btnDownload.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.btnDownload.FocusCuesEnabled = false;
            this.btnDownload.Font = new System.Drawing.Font("Arial", 9F);
            this.btnDownload.ForeColor = System.Drawing.Color.White;
            this.btnDownload.Location = new System.Drawing.Point(580, 356);
            this.btnDownload.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnDownload.Name = "btnDownload";
            this.btnDownload.Size = new System.Drawing.Size(80, 25);
            this.btnDownload.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnDownload.TabIndex = 16;
            this.btnDownload.Text = "下发";
            this.btnDownload.Click += new System.EventHandler(this.btnDownload_Click);
            // 
            // contextMenuStripPlaybill
            // 
            this.contextMenuStripPlaybill.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsMenuiCreate,
            this.tsMenuiModifyPlaybill,
            this.tsMenuiDelPlaybill,
            this.tsMenuiHidePlaybill,
            this.tsMenuiEnablePlaybill,
            this.tsMenuiImport,
            this.tsMenuiExport,
            this.tsMenuiClear,
            this.tsMenuiSendSelected,
            this.tsMenuiClearDevPlaybill,
            this.tsMenuItemDelDevPlaybillItem});
            this.contextMenuStripPlaybill.Name = "contextMenuStripPlaybill";
            this.contextMenuStripPlaybill.Size = new System.Drawing.Size(197, 246);
            this.contextMenuStripPlaybill.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripPlaybill_Opening);
            // 
            // tsMenuiCreate
            // 
            this.tsMenuiCreate.Name = "tsMenuiCreate";
            this.tsMenuiCreate.Size = new System.Drawing.Size(196, 22);
            this.tsMenuiCreate.Text = "新建";
            this.tsMenuiCreate.Click += new System.EventHandler(this.tsMenuiCreate_Click);
            // 
            // tsMenuiModifyPlaybill
            // 
            this.tsMenuiModifyPlaybill.Name = "tsMenuiModifyPlaybill";
            this.tsMenuiModifyPlaybill.Size = new System.Drawing.Size(196, 22);
            this.tsMenuiModifyPlaybill.Text = "编辑";
            this.tsMenuiModifyPlaybill.Click += new System.EventHandler(this.tsMenuiModifyPlaybill_Click);
            // 
            // tsMenuiDelPlaybill
            // 
            this.tsMenuiDelPlaybill.Name = "tsMenuiDelPlaybill";
            this.tsMenuiDelPlaybill.Size = new System.Drawing.Size(196, 22);
            this.tsMenuiDelPlaybill.Text = "移除";
            this.tsMenuiDelPlaybill.Click += new System.EventHandler(this.tsMenuiDelPlaybill_Click);
            // 
            // tsMenuiHidePlaybill
            // 
            this.tsMenuiHidePlaybill.Name = "tsMenuiHidePlaybill";
            this.tsMenuiHidePlaybill.Size = new System.Drawing.Size(196, 22);
            this.tsMenuiHidePlaybill.Text = "屏蔽";
            this.tsMenuiHidePlaybill.Visible = false;
            this.tsMenuiHidePlaybill.Click += new System.EventHandler(this.tsMenuiHidePlaybill_Click);
            // 
            // tsMenuiEnablePlaybill
            // 
            this.tsMenuiEnablePlaybill.Name = "tsMenuiEnablePlaybill";
            this.tsMenuiEnablePlaybill.Size = new System.Drawing.Size(196, 22);
            this.tsMenuiEnablePlaybill.Text = "启用";
            this.tsMenuiEnablePlaybill.Visible = false;
            this.tsMenuiEnablePlaybill.Click += new System.EventHandler(this.tsMenuiEnablePlaybill_Click);
            // 
            // tsMenuiImport
            // 
            this.tsMenuiImport.Name = "tsMenuiImport";
            this.tsMenuiImport.Size = new System.Drawing.Size(196, 22);
            this.tsMenuiImport.Text = "导入...";
            this.tsMenuiImport.Click += new System.EventHandler(this.tsMenuiImport_Click);
            // 
            // tsMenuiExport
            // 
            this.tsMenuiExport.Name = "tsMenuiExport";
            this.tsMenuiExport.Size = new System.Drawing.Size(196, 22);
            this.tsMenuiExport.Text = "导出...";
            this.tsMenuiExport.Click += new System.EventHandler(this.tsMenuiExport_Click);
            // 
            // tsMenuiClear
            // 
            this.tsMenuiClear.Name = "tsMenuiClear";
            this.tsMenuiClear.Size = new System.Drawing.Size(196, 22);
            this.tsMenuiClear.Text = "清空列表";
            this.tsMenuiClear.Click += new System.EventHandler(this.tsMenuiClear_Click);
            // 
            // tsMenuiSendSelected
            // 
            this.tsMenuiSendSelected.Name = "tsMenuiSendSelected";
            this.tsMenuiSendSelected.Size = new System.Drawing.Size(196, 22);
            this.tsMenuiSendSelected.Text = "下发选中的节目";
            this.tsMenuiSendSelected.Click += new System.EventHandler(this.tsMenuiSendSelected_Click);
            // 
            // tsMenuiClearDevPlaybill
            // 
            this.tsMenuiClearDevPlaybill.Name = "tsMenuiClearDevPlaybill";
            this.tsMenuiClearDevPlaybill.Size = new System.Drawing.Size(196, 22);
            this.tsMenuiClearDevPlaybill.Text = "清空设备上的节目";
            this.tsMenuiClearDevPlaybill.Visible = false;
            this.tsMenuiClearDevPlaybill.Click += new System.EventHandler(this.tsMenuiClearDevPlaybill_Click);
            // 
            // tsMenuItemDelDevPlaybillItem
            // 
            this.tsMenuItemDelDevPlaybillItem.Name = "tsMenuItemDelDevPlaybillItem";
            this.tsMenuItemDelDevPlaybillItem.Size = new System.Drawing.Size(196, 22);
            this.tsMenuItemDelDevPlaybillItem.Text = "删除设备上的{0}号节目";
            this.tsMenuItemDelDevPlaybillItem.Click += new System.EventHandler(this.tsMenuItemDelDevPlaybillItem_Click);
            // 
            // hi
            // 
            this.hi.ContainerControl = this;
            // 
            // lblFontSize
            // 
            this.lblFontSize.AutoSize = true;
            this.lblFontSize.BackgroundStyle.Class = "";
            this.lblFontSize.ForeColor = System.Drawing.Color.White;
            this.lblFontSize.Location = new System.Drawing.Point(16, 111);
            this.lblFontSize.Name = "lblFontSize";
            this.lblFontSize.Size = new System.Drawing.Size(61, 18);
            this.lblFontSize.TabIndex = 10;
            this.lblFontSize.Text = "字体大小";
            // 
            // iInputFontSize
            // 
            this.iInputFontSize.BackgroundStyle.Class = "DateTimeInputBackground";
            this.iInputFontSize.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.iInputFontSize.Location = new System.Drawing.Point(86, 108);
            this.iInputFontSize.MaxValue = 4;
            this.iInputFontSize.MinValue = 1;
            this.iInputFontSize.Name = "iInputFontSize";
            this.iInputFontSize.ShowUpDown = true;
            this.iInputFontSize.Size = new System.Drawing.Size(49, 21);
            this.iInputFontSize.TabIndex = 8;
            this.iInputFontSize.Value = 4;
            // 
            // LEDCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoScrollMinSize = new System.Drawing.Size(693, 610);
            this.BackColor = System.Drawing.Color.FromArgb(79, 87, 109);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "LEDCtrl";
            this.Size = new System.Drawing.Size(693, 681);
            this.Load += new System.EventHandler(this.LEDCtrl_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.cMenuState.ResumeLayout(false);
            this.grpSetting.ResumeLayout(false);
            this.grpSetting.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.intInputAddress)).EndInit();
            this.grpbPlaybillItemEdit.ResumeLayout(false);
            this.grpbPlaybillItemEdit.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.intInputStayTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.intInputSpeed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPlaybill)).EndInit();
            this.contextMenuStripPlaybill.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.iInputFontSize)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel1;
        private DevComponents.DotNetBar.LabelX lblSGE;
        /// <summary>
        /// Holds only SGEComboItem objects, added by InitSGE.
        /// </summary>
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbSGE;
        private DevComponents.DotNetBar.LabelX lblMsg;
        private DevComponents.DotNetBar.ButtonX btnEditFinished;
        /// <summary>
        /// Each row's Tag is the PlaybillItem it shows, and the row index equals that item's ID.
        /// </summary>
        private DevComponents.DotNetBar.Controls.DataGridViewX dgvPlaybill;
        private DevComponents.DotNetBar.LabelX lblPlaybillList;
        /// <summary>
        /// Range 1 to 64, default 32. The value is sent as the brightness.
        /// </summary>
        private DevComponents.DotNetBar.Controls.Slider sliderLum;
        /// <summary>
        /// MaxLength 110 is treated as a byte limit, and Tag holds the last accepted text.
        /// </summary>
        private DevComponents.DotNetBar.Controls.TextBoxX txbMsg;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripPlaybill;
        private System.Windows.Forms.ToolStripMenuItem tsMenuiDelPlaybill;
        private System.Windows.Forms.ToolStripMenuItem tsMenuiModifyPlaybill;
        private System.Windows.Forms.ToolStripMenuItem tsMenuiHidePlaybill;
        private System.Windows.Forms.ToolStripMenuItem tsMenuiEnablePlaybill;
        private DevComponents.DotNetBar.ButtonX btnSetLum;
        private DevComponents.DotNetBar.ButtonX btnDownload;
        private System.Windows.Forms.ToolStripMenuItem tsMenuiCreate;
        private System.Windows.Forms.ToolStripMenuItem tsMenuiImport;
        private System.Windows.Forms.ToolStripMenuItem tsMenuiExport;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkbTimePlaybillItem;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkbNormalPlaybillItem;
        private DevComponents.DotNetBar.LabelX lblPlaybillItemType;
        private DevComponents.DotNetBar.ButtonX btnMoveUp;
        private DevComponents.DotNetBar.ButtonX btnMoveDown;
        private System.Windows.Forms.ToolStripMenuItem tsMenuiClear;
        /// <summary>
        /// Marks the message box red when validation fails.
        /// </summary>
        private DevComponents.DotNetBar.Validator.Highlighter hi;
        /// <summary>
        /// Disabled from the start. Only EditPlaybillItem enables it.
        /// </summary>
        private DevComponents.DotNetBar.Controls.GroupPanel grpbPlaybillItemEdit;
        private DevComponents.DotNetBar.ButtonX btnCancel;
        /// <summary>
        /// Read-only status log, written by AddStateMsg and cleared by either clear path.
        /// </summary>
        private System.Windows.Forms.RichTextBox rhbState;
        private DevComponents.DotNetBar.LabelX lblStateMsg;
        /// <summary>
        /// Stay time, range 0 to 9, default 3.
        /// </summary>
        private Common.IntInputCtrl intInputStayTime;
        /// <summary>
        /// Speed, range 1 to 9, default 5.
        /// </summary>
        private Common.IntInputCtrl intInputSpeed;
        private DevComponents.DotNetBar.LabelX lblStayTime;
        private DevComponents.DotNetBar.LabelX lblSpeed;
        private System.Windows.Forms.ToolStripMenuItem tsMenuiSendSelected;
        private System.Windows.Forms.ToolStripMenuItem tsMenuiClearDevPlaybill;
        private DevComponents.DotNetBar.Controls.GroupPanel grpSetting;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbBaudRate;
        private DevComponents.DotNetBar.LabelX lblBaudRate;
        private DevComponents.DotNetBar.LabelX lblAddress;
        /// <summary>
        /// Device address, range 1 to 99, default 2, copied into every package.
        /// </summary>
        private Common.IntInputCtrl intInputAddress;
        private DevComponents.Editors.ComboItem comboItem1;
        private DevComponents.Editors.ComboItem comboItem2;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbComPort;
        private DevComponents.Editors.ComboItem comboItem3;
        private DevComponents.Editors.ComboItem comboItem4;
        private DevComponents.DotNetBar.LabelX lblCOMPortIndex;
        private DevComponents.Editors.ComboItem comboItem5;
        private DevComponents.DotNetBar.ButtonX btnCreatePlaybillItem;
        private System.Windows.Forms.ToolStripMenuItem tsMenuItemDelDevPlaybillItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn colType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMsg;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSGE;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSpeed;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStayTime;
        /// <summary>
        /// Hidden checkbox column that stores the inverse of each item's Enable.
        /// </summary>
        private System.Windows.Forms.DataGridViewCheckBoxColumn colEnable;
        private DevComponents.DotNetBar.LabelX lblForFocus;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbDataBit;
        private DevComponents.DotNetBar.LabelX lblDataBit;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbValidateBit;
        private DevComponents.DotNetBar.LabelX lblValidateBit;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbStopBit;
        private DevComponents.DotNetBar.LabelX lblStopBit;
        private System.Windows.Forms.ContextMenuStrip cMenuState;
        private System.Windows.Forms.ToolStripMenuItem tsMenuiClearMsg;
        private DevComponents.DotNetBar.LabelX lblProtocal;
        /// <summary>
        /// Holds one entry per protocol enum value, with the value in Tag.
        /// </summary>
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbProtocalType;
        /// <summary>
        /// Font size, range 1 to 4, default 4, sent as nReserved2 but shown only for UDP.
        /// </summary>
        private Common.IntInputCtrl iInputFontSize;
        private DevComponents.DotNetBar.LabelX lblFontSize;

        #endregion
    }
}
