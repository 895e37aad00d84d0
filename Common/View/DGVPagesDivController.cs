using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Common.Localizable;
using Common.View;
using DevComponents.DotNetBar;

namespace Common.View
{
	public partial class DGVPagesDivController : VMS_Ctrl
	{
		private DataTable _dataTable;
		private BindingSource _bindingSource;
		private DataGridView _dgv;
		private int _nTotalRecord;
		private int _nTotalPage;
		private int _nCurPage;
		private int _nPageSize;
		private int _nCurRow;
		private bool _bDataTableInited;
		private DataTable _dtCurTable;

		public DGVPagesDivController()
		{
			InitializeComponent();
			this.Name = "dgvPagesDivController";
			_nCurPage = 1;
			_nCurRow = 0;

            _nTotalPage = 1;
			_nTotalRecord = 0;
		}
		public System.Drawing.Color ColorBack
		{
			set
			{
				this.bar1.BackColor = value;
			}
		}
		public System.Drawing.Color ColorFore
		{
			set
			{
				this.btniFirstPage.ForeColor
					= this.btniLastPage.ForeColor
					= this.btniPrevPage.ForeColor
					= this.btniNextPage.ForeColor
					= this.lbliPageSize.ForeColor
					= this.lbliTotalRecord.ForeColor
					= value;
			}
		}
        /// <summary>
        /// 当前表
        /// </summary>
        public DataTable dtCurTable { get { return _dtCurTable; } }
		public void InitController(DataGridView dgv, DataTable dataTable)
		{
			_dgv = dgv;
			_dgv.Columns.Clear();
			_dataTable = dataTable;

			_bindingSource = new BindingSource();
		}
		public void LoadData(List<DataRow> rows)
		{
			// An empty list returns early, so the previous rows and page state stay as they were.
			if (rows.Count < 1)
				return;

			// The page size must be parsed first because it divides below, and it is 0 until the
			// first parse.
			PageSizeVerify();
            
            _dataTable.Rows.Clear();
            for (int nI = 0; nI < rows.Count; nI++)
                _dataTable.Rows.Add(rows[nI]);


			_nCurPage = 1;
			_nCurRow = 0;

			this._nTotalRecord = rows.Count;
			// This is the page count rounded up. For example, 45 records at 20 per page give 45 /
			// 20 + 1 = 3 pages, and 40 records give exactly 2.
			this._nTotalPage = (this._nTotalRecord % _nPageSize) == 0 ? this._nTotalRecord / _nPageSize : this._nTotalRecord / _nPageSize + 1;
			if (_nTotalPage == 0)
				_nTotalPage = 1;

			this.lbliCurPage.Text = string.Format("{0} / {1}", _nCurPage, _nTotalPage);
			if (DictStrForLang.ContainsKey(lbliTotalRecord.Name))
				lbliTotalRecord.Text = string.Format("{0}{1}", DictStrForLang[lbliTotalRecord.Name], _nTotalRecord);
			else
				lbliTotalRecord.Text = string.Format("{0}{1}", "记录数", _nTotalRecord);
			cboPageNum.Items.Clear();
			for (int nI = 1; nI <= _nTotalPage; nI++)
				cboPageNum.Items.Add(nI.ToString());
			// Setting the index raises SelectedIndexChanged. The handler skips reloading because
			// _nCurPage was already set to 1 above, so ShowCurPage below is the only load.
			cboPageNum.SelectedIndex = 0;
			cboPageNum.DropDownStyle = ComboBoxStyle.DropDownList;

			// Unbound first: bound to the same source again, the grid keeps its old columns, and
			// the table's columns may have been renamed since (another log type).
			_dgv.DataSource = null;
			ShowCurPage();

			// Navigation clicks are ignored until this is set, which happens only after the first
			// page is shown.
			this._bDataTableInited = true;
		}


		/// <summary>
		/// Callers set _nCurRow to the first row of _nCurPage before calling. The loop advances it
		/// past the rows it copies. For example, page 3 at 20 per page copies rows 40 to 59.
		/// </summary>
		private void ShowCurPage()
		{
			int nStart = 0;
			int nEnd = 0;

			// Clone copies only the schema, so each page gets a fresh table with the same columns.
			_dtCurTable = _dataTable.Clone();
			// The last page runs to the final record. Other pages end at _nPageSize * _nCurPage,
			// clamped to the record count.
			if (_nCurPage == _nTotalPage)
				nEnd = _nTotalRecord;
			else
			{
				nEnd = _nPageSize * _nCurPage;
				if (nEnd > _nTotalRecord)
					nEnd = _nTotalRecord;
			}
			nStart = _nCurRow;

			this.lbliCurPage.Text = string.Format("{0} / {1}", _nCurPage, _nTotalPage);
			for (int nI = nStart; nI < nEnd; nI++)
			{
				_dtCurTable.ImportRow(_dataTable.Rows[nI]);
				_nCurRow++;
			}

			_bindingSource.DataSource = _dtCurTable;
			_dgv.DataSource = _bindingSource;
		}

        #region page navigator
        private void btniFirstPage_Click(object sender, EventArgs e)
		{
			if (!_bDataTableInited)
				return;
			if (_nCurPage != 1)
				ShowFirstPage();
		}

		private void btniPrevPage_Click(object sender, EventArgs e)
		{
			if (!_bDataTableInited)
				return;
			if (_nCurPage > 1)
			{
				_nCurPage--;
				_nCurRow = _nPageSize * (_nCurPage - 1);
				ShowCurPage();
			}
		}

		private void btniNextPage_Click(object sender, EventArgs e)
		{
			if (!_bDataTableInited)
				return;
			if (_nCurPage < _nTotalPage)
			{
				_nCurPage++;
				_nCurRow = _nPageSize * (_nCurPage - 1);
				ShowCurPage();
			}
		}

		private void btniLastPage_Click(object sender, EventArgs e)
		{
			if (!_bDataTableInited)
				return;
			if (_nCurPage != _nTotalPage)
			{
				_nCurPage = _nTotalPage;
				_nCurRow = _nPageSize * (_nCurPage - 1);
				ShowCurPage();
			}
		}

		private void cboPageNum_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this._nCurPage != this.cboPageNum.SelectedIndex + 1)
			{
				this._nCurPage = this.cboPageNum.SelectedIndex + 1;
				this._nCurRow = _nPageSize * (_nCurPage - 1);
				this.ShowCurPage();
			}
		}
		#endregion

		#region VMS_Ctrl Override
		protected override void Lang_Changing(object sender, EventArgs arg)
		{
			base.Lang_Changing(sender, arg);
			foreach (BaseItem item in this.bar1.Items)
			{
				if (DictStrForLang.ContainsKey(item.Name))
					item.Text = DictStrForLang[item.Name];
			}
			if (DictStrForLang.ContainsKey(lbliTotalRecord.Name))
				lbliTotalRecord.Text = string.Format("{0}{1}", DictStrForLang[lbliTotalRecord.Name], _nTotalRecord);
		}
		#endregion

		/// <summary>
		/// The paging state is reset, and navigation stays inactive until the next LoadData.
		/// </summary>
		public void Clear()
		{
			if (dtCurTable != null)
				dtCurTable.Rows.Clear();
			if (_dataTable != null)
				_dataTable.Rows.Clear();
			this.lbliCurPage.Text = "0 / 0";
			if (DictStrForLang.ContainsKey(lbliTotalRecord.Name))
				lbliTotalRecord.Text = DictStrForLang[lbliTotalRecord.Name] + "0";
			_nCurPage = 1;
			_nCurRow = 0;
			cboPageNum.Items.Clear();
			_bDataTableInited = false;
		}
        /// <summary>
        /// 显示第一页
        /// </summary>
        public void ShowFirstPage()
        {
            if (false == _bDataTableInited)
                return;
            _nCurPage = 1;
            _nCurRow = _nPageSize * (_nCurPage - 1);
            ShowCurPage();
        }
		/// <summary>
		/// Text that does not parse, or is below 1, shows an error and resets both the field and
		/// the box to 20.
		/// </summary>
		private void PageSizeVerify()
		{
			try
			{
				_nPageSize = Int32.Parse(this.txbiPageSize.Text);
				if (_nPageSize < 1)
				{
					MsgBox.Error(LangMng.DictStrTableMsg["errorPageSizeErr"]);
					this.txbiPageSize.Text = "20";
					_nPageSize = 20;
				}
			}
			catch (Exception)
			{
				MsgBox.Error(LangMng.DictStrTableMsg["errorPageSizeErr"]);
				_nPageSize = 20;
				this.txbiPageSize.Text = "20";
			}
		}

        private void btniExport_Click(object sender, EventArgs e)
        {
            // Export needs both the current page and the full table to hold rows.
            if (null == _dtCurTable || null == _dataTable)
                return;
            if (_dtCurTable.Rows.Count < 1)
                return;
            if (_dataTable.Rows.Count < 1)
                return;
            FrmExport frmExp = new FrmExport(_dtCurTable,_dataTable);
            frmExp.ShowDialog();
        }

        private void DGVPagesDivController_Load(object sender, EventArgs e)
        {
            // The localized labels are applied once the control loads.
            this.Lang_Changing(null, null);
        }
	}
}
