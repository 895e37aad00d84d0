using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Common;
using SysConfig = Common.SysConfig;

namespace VideoWall
{
    public partial class UCWall : Common.View.VMS_Ctrl
    {
        List<UCCell> _cells = new List<UCCell>();
        int _rowCount = 0;
        int _colCount = 4;

        public event EventHandler NewMessage;

        public UCWall()
        {
            InitializeComponent();

            _cells = new List<UCCell>();

            cbColCount.Items.AddRange(new object[] { 4, 5, 6, 7, 8 });

            // Set before the combo text so the change handler sees an equal value, returns early
            // and does not rewrite the saved setting.
            _colCount = SysConfig.VideoWall.Config.UIColumnsCount;
            cbColCount.Text = _colCount.ToString();
            // The tiles follow the wall's size.
            pnl.SizeChanged += delegate { ResizeCells(); };
        }

        //Events
        protected override void Lang_Changing(object sender, EventArgs arg)
        {
            base.Lang_Changing(sender, arg);
        }

        public List<UCCell> Cells
        {
            get { return _cells; }
        }

        int CalcRowCount(int cellsCount)
        {
            if (cellsCount < 0 || _colCount <= 0)
            {
                return 0;
            }

            // Ceiling division that also stores _rowCount for the layout code. For example, 10
            // tiles in 4 columns give 10 / 4 + 1 = 3 rows.
            _rowCount = cellsCount % _colCount > 0 ? cellsCount / _colCount + 1 : cellsCount / _colCount;

            return _rowCount;
        }

        //Methods
        public void CreatCells(List<VDecoderSub> decSubs)
        {
            //1.计算行数
            CalcRowCount(decSubs.Count);

            //2.计算每个格子的尺寸
            int cwidth, cheight;
            UCCell ucc;

            // Integer division, so leftover pixels stay empty at the right edge. For example, 341
            // / 4 = 85 leaves 1 pixel.
            cwidth = pnl.Size.Width / _colCount;
            // An empty list gives zero rows, so the height is set to 0 instead of dividing by
            // zero.
            cheight = _rowCount > 0 ? pnl.Size.Height / _rowCount : 0;

            //3.清空控件->清空内部list
            pnl.Controls.Clear();
            _cells.Clear();

            for (int i = 0; i < decSubs.Count; i++)
            {
                ucc = new UCCell();

                ucc.Name = decSubs[i].Dec.IP;
                ucc.Index = i + 1;
                ucc.Click += ucc_Click;
                ucc.NewMessage += ucc_NewMessage;

                ucc.Decoder = decSubs[i].Dec;
                ucc.DecoderCH = decSubs[i].CH;
                ucc.ShowBaseInfo();
                ucc.SetBorderColor(Color.Black);

                pnl.Controls.Add(ucc);

                ucc.Size = new Size(cwidth, cheight);
                // Tiles fill row by row. With 4 columns, tile 5 (i = 5) goes to column 1 of row 1.
                ucc.Location = new Point((i % _colCount) * cwidth, (i / _colCount) * cheight);

                _cells.Add(ucc);
            }
        }

        void ucc_NewMessage(object sender, EventArgs e)
        {
            if (NewMessage != null)
            {
                NewMessage(sender, null);
            }
        }

        void ucc_Click(object sender, EventArgs e)
        {

        }

        public void ResizeCells()
        {
            // Nothing to lay out when there are no rows, and the division below needs a nonzero
            // row count.
            if (_colCount <= 0 || _rowCount <= 0)
            {
                return;
            }

            //Resize Each Cell
            int cwidth, cheight;

            cwidth = pnl.Size.Width / _colCount;
            cheight = pnl.Size.Height / _rowCount;

            for (int i = 0; i < _cells.Count; i++)
            {
                _cells[i].Size = new Size(cwidth, cheight);
                _cells[i].Location = new Point((i % _colCount) * cwidth, (i / _colCount) * cheight);
            }
        }

        public void AddCell(VDecoderSub cell)
        {
            UCCell ucc = new UCCell();

            ucc.Name = cell.Dec.IP;
            ucc.Index = _cells.Count + 1;
            ucc.Click += ucc_Click;
            ucc.NewMessage += ucc_NewMessage;

            ucc.Decoder = cell.Dec;
            ucc.DecoderCH = cell.CH;
            ucc.ShowBaseInfo();
            ucc.SetBorderColor(Color.Black);

            pnl.Controls.Add(ucc);
            _cells.Add(ucc);

            CalcRowCount(_cells.Count);
            ResizeCells();
        }

        public void DelCell(VDecoderSub cell)
        {
            // A tile is identified by decoder ID, IP and channel together (all channels of a
            // decoder carry its IP as name).
            UCCell ucc = _cells.Find(c => c.Decoder.ID == cell.Dec.ID && c.DecoderCH == cell.CH && c.Decoder.IP == cell.Dec.IP);

            if (ucc != null)
            {
                pnl.Controls.Remove(ucc);
                _cells.Remove(ucc);
                ucc.Dispose();
            }

            CalcRowCount(_cells.Count);
            ResizeCells();
        }

        public void ModifyCell(VDecoderSub cell)
        {
            UCCell ucc = _cells.Find(c => c.Decoder.ID == cell.Dec.ID && c.DecoderCH == cell.CH && c.Decoder.IP == cell.Dec.IP);

            ucc.ShowBaseInfo();
        }

        public void SelectCellsByDecorder(VideoDCoder dec)
        {
            //初始化
            for (int i = 0; i < _cells.Count; i++)
            {
                _cells[i].SetBorderColor(Color.Black);
            }

            // Matching ignores the channel, so every channel of the decoder is highlighted.
            List<UCCell> t = _cells.FindAll(item => item.Decoder.ID == dec.ID && item.Decoder.IP == dec.IP);

            for (int i = 0; i < t.Count; i++)
            {
                t[i].SetBorderColor(Color.LimeGreen);
            }
        }

        private void cbColCount_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The items were added as boxed ints, so this cast holds.
            int tempColumn = (int)cbColCount.SelectedItem;
            
            // Returning here also skips writing the column count back to the settings.
            if (tempColumn == _colCount)
            {//未做改变
                return;
            }

            _colCount = (int)cbColCount.SelectedItem;

            CalcRowCount(_cells.Count);
            ResizeCells();

            //记录列数
            SysConfig.VideoWall.Config.UIColumnsCount = _colCount;
        }

        private void UCWall_Load(object sender, EventArgs e)
        {
            Lang_Changing(null, null);
        }
    }
}
