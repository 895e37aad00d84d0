using System;
using System.Data;
using System.Windows.Forms;
using MsExcel = Microsoft.Office.Interop.Excel;
using System.Runtime.InteropServices;

namespace Common
{
    /// <summary>
    /// 用于把数据到出到Excel文件
    /// </summary>
    public class Excel
    {
        /// <summary>
        /// Releases an automation object; one that is not a COM object has nothing to release.
        /// </summary>
        private static void ReleaseComObject(object o)
        {
            if (Marshal.IsComObject(o))
            {
                Marshal.ReleaseComObject(o);
            }
        }

        /// <summary>
        /// 把数据表输出到excel
        /// </summary>
        /// <param name="dataTable">要输出的数据</param>
        /// <param name="fileName">文件名</param>
        /// <returns>true:成功，false：失败</returns>
        public bool DataTableToExcel(DataTable dataTable, string fileName)
        {
            // Null or empty tables return false before Excel is started.
            if (dataTable == null)
            {
                return false;
            }

            if (dataTable.Rows.Count < 1)
            {
                return false;
            }
            MsExcel.Application xlApp = new MsExcel.ApplicationClass();
            if (xlApp == null)
            {
                return false;
            }
            MsExcel.Workbooks workbooks = xlApp.Workbooks;
            MsExcel.Workbook workbook = workbooks.Add(true);
            MsExcel.Worksheet worksheet = (MsExcel.Worksheet)workbook.Worksheets[1];
            // Excel is closed and released whether or not the writes and the save succeed; an
            // error still reaches the caller.
            try
            {
                // Sheet indexes are 1-based; the header fills row 1 during the first pass, and data
                // row i goes to sheet row i+1. For 3 rows, data lands in rows 2 to 4.
                for (int i = 1; i < dataTable.Rows.Count + 1; i++)
                {
                    for (int j = 1; j < dataTable.Columns.Count + 1; j++)
                    {
                        if (i == 1)
                        {
                            worksheet.Cells[i, j] = dataTable.Columns[j - 1].ColumnName;
                        }
                        worksheet.Cells[i + 1, j] = dataTable.Rows[i - 1][j - 1].ToString();
                    }
                }
                // SaveCopyAs writes the file without giving the workbook a path; marking it Saved
                // stops Excel asking to save when it is closed.
                workbook.Saved = true;
                workbook.SaveCopyAs(fileName);
            }
            finally
            {
                //关闭对象
                ReleaseComObject(worksheet);
                worksheet = null;
                ReleaseComObject(workbook);
                workbook = null;
                workbooks.Close();
                ReleaseComObject(workbooks);
                workbooks = null;
                xlApp.Quit();
                ReleaseComObject(xlApp);
                xlApp = null;
            }
 
            return true;
        }

        /// <summary>
        /// 把数据表输出到excel,速度比方法DataTableToExcel()要快很多。
        /// </summary>
        /// <param name="dataTable">要输出的数据</param>
        /// <param name="isOpenFileAfterFinished">完成后是否打开文件</param>
        /// <param name="fileName">文件路径</param>
        /// <returns>成功输出时，返回null，不成功时返回导致异常的异常类。</returns>
        public Exception DataTableToExcel(DataTable dataTable, bool isOpenFileAfterFinished, string fileName)
        {
            // Any failure, interop errors included, is returned rather than thrown; null means the
            // file was written.
            MsExcel.Application xlApp = null;
            MsExcel.Workbook xlBook = null;
            MsExcel.Worksheet xlSheet = null;
            try
            {
                if (dataTable == null)
                {
                    return new ExceptionDataError();
                }
                if (dataTable.Rows.Count < 1)
                {
                    return new ExceptionDataError();
                }

                int rowNumber = dataTable.Rows.Count;
                int colNumber = dataTable.Columns.Count;
                int colIndex = 0;

                xlApp = new MsExcel.ApplicationClass();
                if (xlApp == null)
                {
                    return new ExceptionNoExcel();
                }
                // This template creates a workbook with a single worksheet.
                xlBook = (xlApp.Workbooks.Add(MsExcel.XlWBATemplate.xlWBATWorksheet));
                xlSheet = (MsExcel.Worksheet)xlBook.Worksheets[1];
                xlApp.Visible = isOpenFileAfterFinished;

                #region "表头"
                foreach (DataColumn dc in dataTable.Columns)
                {
                    colIndex++;
                    xlApp.Cells[1, colIndex] = dc.ColumnName;
                }
                #endregion

                #region "数据"
                // The whole data block goes into one 2D array and is assigned with a single Value2
                // write, avoiding one COM call per cell.
                object[,] objData = new object[rowNumber, colNumber];

                for (int i = 0; i < rowNumber; i++)
                {
                    for (int j = 0; j < colNumber; j++)
                    {
                        dataTable.Rows[i][j].ToString();
                        objData[i, j] = dataTable.Rows[i][j].ToString();
                    }
                }

                // Data starts in row 2 below the header; for 100 rows by 5 columns the range runs
                // from cell [2,1] to cell [101,5].
                MsExcel.Range range = xlSheet.get_Range(xlApp.Cells[2, 1], xlApp.Cells[rowNumber + 1, colNumber]);
                // The text format is set before the values are assigned, so strings such as "007"
                // keep their leading zeros.
                range.NumberFormat = "@";   //设置Excel单元格中的字符格式为文本型
                range.Value2 = objData;
                #endregion

                xlBook.Saved = true;
                xlBook.SaveCopyAs(fileName);

                //是打开文件
                if (isOpenFileAfterFinished)
                {
                    // When the file is to be shown, Excel stays open and visible and nothing is
                    // released, so the user closes it.
                    return null;
                }

                #region "关闭,释放对象"
                ReleaseComObject(xlSheet);
                xlSheet = null;

                ReleaseComObject(xlBook);
                xlBook = null;

                xlApp.Quit();
                ReleaseComObject(xlApp);
                xlApp = null;
                #endregion

                return null;
            }
            catch (Exception e)
            {
                // A failed export that was not to be shown closes Excel as a finished one does.
                if (xlApp != null && !isOpenFileAfterFinished)
                {
                    if (xlSheet != null)
                    {
                        ReleaseComObject(xlSheet);
                    }
                    if (xlBook != null)
                    {
                        ReleaseComObject(xlBook);
                    }
                    xlApp.Quit();
                    ReleaseComObject(xlApp);
                }
                return e;
            }
        }


        #region "两个异常"
        /// <summary>
        /// These carry no message, so callers tell the failure by its type.
        /// </summary>
        public class ExceptionDataError : System.Exception
        {
            public ExceptionDataError()
            {
            }
        }

        public class ExceptionNoExcel : System.Exception
        {
            public ExceptionNoExcel()
            {
            }
        }
        #endregion
    }
}
