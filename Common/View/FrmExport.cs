using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Diagnostics;
using Common;
using Common.Localizable;

namespace Common.View
{
    public partial class FrmExport : Common.View.VMS_Form
    {
        private Excel _excel;
        private DataTable _curPage;
        private DataTable _allPage;
        /// <summary>
        /// Set only after a successful export. The browse button checks that the file still exists
        /// before using it.
        /// </summary>
        private string _fileName;//指定文件的名称


        public FrmExport(DataTable cur, DataTable all)
        {
            InitializeComponent();
            panel1.BackColor = Color.FromArgb(79, 87, 109);
          
            _curPage = cur;
            _allPage = all;
            _excel = new Excel();
            Lang_Changing(null, null);
        }


        private void btnExport_Click(object sender, EventArgs e)
        {
            SaveFileDialog save = new SaveFileDialog();

            save.Filter = "excel 97-2003(*.xls)|*.xls|excel(*.xlsx)|*.xlsx";
            save.RestoreDirectory = true;

            try
            {
                // Only the checked option exports. The designer checks the all-rows option by
                // default; if neither is checked, the click does nothing.
                if (rbtnExportCurPage.Checked)
                {
                    if (save.ShowDialog() == DialogResult.OK)
                    {
                        ExportState(true);//大导出，正在导出
                        // A null result means success. Anything else is a failure object matched
                        // by exact type, so a subclass of either listed type falls through to the
                        // exception-message branch.
                        object result = _excel.DataTableToExcel(_curPage, checkBoxOpenFileAfterFinished.Checked, save.FileName);
                        if (result != null)
                        {
                            string msg = null;
                            Type type = result.GetType();
                            const string strDataErr = "无数据！";
                            if (type == typeof(Excel.ExceptionDataError))
                                msg = strDataErr;
                            else if (type == typeof(Excel.ExceptionNoExcel))
                                msg = LangMng.DictStrTableMsg.ContainsKey("infoExportFailed") ? LangMng.DictStrTableMsg["infoExportFailed"] : "导出失败！";
                            else
                                msg = ((Exception)result).Message;

                            // Runs before the warning so the busy picture hides while the modal
                            // box is shown. It re-enables the browse button, so disabling that
                            // button must come after it.
                            ExportState(false);
                            MsgBox.Warning(msg);
                            btnBrowseFile.Enabled = false;
                        }
                        else
                        {
                            ExportState(false);
                            string msg = LangMng.DictStrTableMsg.ContainsKey("infoExportDone") ? LangMng.DictStrTableMsg["infoExportDone"] : "导出成功！";
                            MsgBox.OK(msg);
                            _fileName = save.FileName;
                        }
                    }
                }
                else if (rbtnExportAllPage.Checked)
                {
                    if (save.ShowDialog() == DialogResult.OK)
                    {
                        ExportState(true);//在导出
                        object result = _excel.DataTableToExcel(_allPage, checkBoxOpenFileAfterFinished.Checked, save.FileName);
                        if (result != null)
                        {
                            ExportState(false);
                            string msg = null;
                            Type type = result.GetType();
                            const string strDataErr = "无数据！";
                            if (type == typeof(Excel.ExceptionDataError))
                                msg = strDataErr;
                            else if (type == typeof(Excel.ExceptionNoExcel))
                                msg = LangMng.DictStrTableMsg.ContainsKey("infoExportFailed") ? LangMng.DictStrTableMsg["infoExportFailed"] : @"导出失败！此问题可能是由于未安装Microsoft office excel 导致。";
                            else
                                msg = ((Exception)result).Message;

                            MsgBox.Warning(msg);
                            btnBrowseFile.Enabled = false;
                        }
                        else
                        {
                            ExportState(false);
                            string msg = LangMng.DictStrTableMsg.ContainsKey("infoExportDone") ? LangMng.DictStrTableMsg["infoExportDone"] : "导出成功！";
                            MsgBox.OK(msg);
                            _fileName = save.FileName;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Restores the buttons if the dialog or the export throws.
                ExportState(false);
                string msg = LangMng.DictStrTableMsg.ContainsKey("infoExportFailed") ? LangMng.DictStrTableMsg["infoExportFailed"] : "导出失败！此问题可能是由于未安装Microsoft office excel 导致。";
                MsgBox.Warning(msg + "\n" + ex.Message);
                btnBrowseFile.Enabled = false;
            }
        }

        /// <summary>
        /// True shows the busy picture and disables both buttons; false hides it and enables both.
        /// </summary>
        private void ExportState(bool exporting)
        {
            pictureBox1.Visible = exporting;
            btnBrowseFile.Enabled = !exporting;
            btnExport.Enabled = !exporting;
        }


        private void btnBrowseFile_Click(object sender, EventArgs e)
        {
            // Also covers clicking before any export has succeeded, because File.Exists returns
            // false for a null path.
            if (!System.IO.File.Exists(_fileName))
            {
                MsgBox.Warning(LangMng.DictStrTableMsg["wrnNoFile"]);
                return;
            }

            Process process = new Process
            {
                StartInfo =
                {
                    FileName = "explorer",
                    Arguments = "/select,\"" + _fileName + "\"",
                }
            };


            process.Start();
        }
    }

}
