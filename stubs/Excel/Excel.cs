// Stand-in for the Microsoft.Office.Interop.Excel automation objects the export uses
// (Application, Workbooks, Workbook, Sheets, Worksheet, Range). Excel is a host program: here the
// cells are kept in memory and SaveCopyAs writes them with NPOI (.xls as BIFF8, else .xlsx).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// Keeps Excel automation calls in memory and writes them out on save. Workbooks.Add makes a
    /// workbook with one sheet and makes it the active sheet behind Application.Cells. The Range
    /// indexers and Value2 store values in that sheet's dictionary, keyed by (row, column) from 1.
    /// NumberFormat appends a range and format pair. SaveCopyAs builds an NPOI workbook and writes
    /// every non-null cell as a bool, date, number or text. Each cell takes the format of the
    /// last-added range that covers it, and cells with the same format string share one cell style.
    /// </summary>
    public enum XlWBATemplate
    {
        xlWBATWorksheet
    }

    public class Application
    {
        private readonly Workbooks _workbooks;

        public Application()
        {
            _workbooks = new Workbooks(this);
        }

        public Workbooks Workbooks
        {
            get { return _workbooks; }
        }

        // The cells of the active sheet: the first sheet of the workbook added last.
        public Range Cells
        {
            get { return ActiveSheet == null ? null : ActiveSheet.Cells; }
        }

        // A visible Excel shows the user the workbook it saves.
        public bool Visible { get; set; }

        internal Worksheet ActiveSheet { get; set; }

        public void Quit()
        {
            _workbooks.Close();
        }
    }

    public class ApplicationClass : Application
    {
    }

    public class Workbooks
    {
        private readonly Application _application;
        private readonly List<Workbook> _books = new List<Workbook>();

        internal Workbooks(Application application)
        {
            _application = application;
        }

        // Every template gives a workbook with one empty worksheet.
        public Workbook Add(object Template)
        {
            Workbook book = new Workbook(_application);
            _books.Add(book);
            _application.ActiveSheet = (Worksheet)book.Worksheets[1];
            return book;
        }

        public void Close()
        {
            _books.Clear();
            _application.ActiveSheet = null;
        }
    }

    public class Workbook
    {
        private readonly Application _application;
        private readonly Sheets _worksheets = new Sheets();

        internal Workbook(Application application)
        {
            _application = application;
            _worksheets.Add(new Worksheet("Sheet1"));
        }

        public Sheets Worksheets
        {
            get { return _worksheets; }
        }

        /// <summary>
        /// Only stored here; in Excel, setting it to true keeps Close and Quit from asking to save
        /// changes.
        /// </summary>
        public bool Saved { get; set; }

        /// <summary>
        /// Here the file format follows the extension: .xls gives BIFF8 through HSSF, and any other
        /// name gives .xlsx. Excel itself writes the copy in the workbook's current format,
        /// whatever the name.
        /// </summary>
        public void SaveCopyAs(object Filename)
        {
            string path = (string)Filename;
            IWorkbook book;
            if (string.Equals(Path.GetExtension(path), ".xls", StringComparison.OrdinalIgnoreCase))
            {
                book = new HSSFWorkbook();
            }
            else
            {
                book = new XSSFWorkbook();
            }
            foreach (Worksheet sheet in _worksheets)
            {
                sheet.WriteTo(book);
            }
            using (FileStream stream = new FileStream(path, FileMode.Create, FileAccess.Write))
            {
                book.Write(stream);
            }
            if (_application.Visible)
            {
                try
                {
                    Process.Start(new ProcessStartInfo(path) { UseShellExecute = true });
                }
                catch (Exception)
                {
                    // No program on this host opens spreadsheets; the file is written all the same.
                }
            }
        }
    }

    public class Sheets : IEnumerable<Worksheet>
    {
        private readonly List<Worksheet> _sheets = new List<Worksheet>();

        // Sheets are numbered from 1.
        public object this[object Index]
        {
            get { return _sheets[Convert.ToInt32(Index) - 1]; }
        }

        internal void Add(Worksheet sheet)
        {
            _sheets.Add(sheet);
        }

        public IEnumerator<Worksheet> GetEnumerator()
        {
            return _sheets.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class Worksheet
    {
        // Cell values by (row, column), numbered from 1, and the number formats given to ranges.
        internal readonly Dictionary<KeyValuePair<int, int>, object> Values = new Dictionary<KeyValuePair<int, int>, object>();
        internal readonly List<KeyValuePair<Range, string>> Formats = new List<KeyValuePair<Range, string>>();
        private readonly string _name;

        internal Worksheet(string name)
        {
            _name = name;
        }

        public Range Cells
        {
            get { return new Range(this, 1, 1, int.MaxValue, int.MaxValue); }
        }

        // The rectangle from the top-left cell of Cell1 to the bottom-right cell of Cell2.
        public Range get_Range(object Cell1, object Cell2)
        {
            Range first = (Range)Cell1;
            Range last = Cell2 == null ? first : (Range)Cell2;
            return new Range(this, first.Row, first.Column, last.LastRow, last.LastColumn);
        }

        internal void WriteTo(IWorkbook book)
        {
            ISheet sheet = book.CreateSheet(_name);
            Dictionary<string, ICellStyle> styles = new Dictionary<string, ICellStyle>();
            foreach (KeyValuePair<KeyValuePair<int, int>, object> cell in Values)
            {
                if (cell.Value == null)
                {
                    continue;
                }
                IRow row = sheet.GetRow(cell.Key.Key - 1) ?? sheet.CreateRow(cell.Key.Key - 1);
                ICell target = row.CreateCell(cell.Key.Value - 1);
                if (cell.Value is bool)
                {
                    target.SetCellValue((bool)cell.Value);
                }
                else if (cell.Value is DateTime)
                {
                    target.SetCellValue((DateTime)cell.Value);
                }
                else if (cell.Value is string || !(cell.Value is IConvertible))
                {
                    target.SetCellValue(cell.Value.ToString());
                }
                else
                {
                    target.SetCellValue(Convert.ToDouble(cell.Value));
                }
                string format = FormatOf(cell.Key.Key, cell.Key.Value);
                if (format != null)
                {
                    ICellStyle style;
                    if (!styles.TryGetValue(format, out style))
                    {
                        style = book.CreateCellStyle();
                        style.DataFormat = book.CreateDataFormat().GetFormat(format);
                        styles.Add(format, style);
                    }
                    target.CellStyle = style;
                }
            }
        }

        private string FormatOf(int row, int column)
        {
            for (int i = Formats.Count - 1; i >= 0; i--)
            {
                if (Formats[i].Key.Contains(row, column))
                {
                    return Formats[i].Value;
                }
            }
            return null;
        }
    }

    public class Range
    {
        private readonly Worksheet _sheet;

        internal Range(Worksheet sheet, int row, int column, int lastRow, int lastColumn)
        {
            _sheet = sheet;
            Row = row;
            Column = column;
            LastRow = lastRow;
            LastColumn = lastColumn;
        }

        public int Row { get; private set; }

        public int Column { get; private set; }

        internal int LastRow { get; private set; }

        internal int LastColumn { get; private set; }

        // The cell at (RowIndex, ColumnIndex) counted from this range's top-left cell, both from 1;
        // setting it sets that cell's value.
        public object this[object RowIndex, object ColumnIndex]
        {
            get { return CellAt(RowIndex, ColumnIndex); }
            set { CellAt(RowIndex, ColumnIndex).Value2 = value; }
        }

        public object NumberFormat
        {
            get { return null; }
            set { _sheet.Formats.Add(new KeyValuePair<Range, string>(this, Convert.ToString(value))); }
        }

        // One value fills every cell of the range; an object[,] is laid out from the top-left cell.
        public object Value2
        {
            // Only the top-left cell's value comes back, unlike Excel, which returns an object[,]
            // for a range of more than one cell.
            get
            {
                object value;
                _sheet.Values.TryGetValue(new KeyValuePair<int, int>(Row, Column), out value);
                return value;
            }
            set
            {
                object[,] block = value as object[,];
                if (block == null)
                {
                    for (int r = Row; r <= LastRow; r++)
                    {
                        for (int c = Column; c <= LastColumn; c++)
                        {
                            _sheet.Values[new KeyValuePair<int, int>(r, c)] = value;
                        }
                    }
                    return;
                }
                int rows = Math.Min(block.GetLength(0), LastRow - Row + 1);
                int columns = Math.Min(block.GetLength(1), LastColumn - Column + 1);
                for (int r = 0; r < rows; r++)
                {
                    for (int c = 0; c < columns; c++)
                    {
                        _sheet.Values[new KeyValuePair<int, int>(Row + r, Column + c)] =
                            block[block.GetLowerBound(0) + r, block.GetLowerBound(1) + c];
                    }
                }
            }
        }

        internal bool Contains(int row, int column)
        {
            return row >= Row && row <= LastRow && column >= Column && column <= LastColumn;
        }

        private Range CellAt(object rowIndex, object columnIndex)
        {
            int row = Row + Convert.ToInt32(rowIndex) - 1;
            int column = Column + Convert.ToInt32(columnIndex) - 1;
            return new Range(_sheet, row, column, row, column);
        }
    }
}
