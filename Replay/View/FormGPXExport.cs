using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Common;
using Common.Localizable;
using System.Threading;
using DevComponents.DotNetBar.Controls;
using Common.View;
using Common.SysConfig;

namespace RePlay.View
{
    public partial class FormGPXExport : VMS_Form
    {
        private List<CheckBoxX> chks;
        private Thread _thread;
        private bool _running;

        private string _exportFileName;
        private string _fileName;
        public string FileName
        {
            get
            {
                return _fileName;
            }
            set
            {
                _fileName = value;
            }
        }

        public FormGPXExport()
        {
            InitializeComponent();
            _fileName = string.Empty;
            _exportFileName = string.Empty;
            chks = new List<CheckBoxX>();
            lblRunning.Visible = false;
            _running = false;
        }

        private void GUIWaiting(bool wait)
        {
            // Set before marshalling so FormClosing sees the busy state at once, even when called
            // from the worker thread.
            _running = wait;

            if (this.InvokeRequired)
            {
                DVoidBool infoUpdate = new DVoidBool(GUIWaiting);
                // BeginInvoke posts the update without blocking the worker, so the final
                // GUIWaiting(false) may run after ExportToExcel has returned.
                this.BeginInvoke(infoUpdate, new object[] { wait });
                return;
            }

            lblRunning.Visible = wait;
            btnCancel.Enabled = !wait;
            btnExport.Enabled = !wait;
            btnFolder.Enabled = !wait;
        }

        private bool ValidateData()
        {
            // A missing source file rejects the export without a message.
            if (!File.Exists(_fileName))
            {
                return false;
            }

            // At least one field must be chosen, or the sheet would have no columns.
            CheckBoxX chk = chks.Find(m => { return m.Checked; });
            if (chk == null)
            {
                MsgBox.Warning(DictStrForLang.ContainsKey("msgNoSelected") ? DictStrForLang["msgNoSelected"] : "至少选择一项！");
                return false;
            }

            return true;
        }

        private void FormGPXExport_Load(object sender, EventArgs e)
        {
            // This order fixes the column order of the exported sheet and must match the order of
            // the row-filling blocks in ExportToExcel.
            chks.Add(chkTime);
            chks.Add(chkLng);
            chks.Add(chkLat);
            chks.Add(chkTemp);
            chks.Add(chkDirection);
            chks.Add(chkPlanet);
            chks.Add(chkTurn);
            chks.Add(chkElevation);
            chks.Add(chkKeySignal);
            chks.Add(chkSpeed);
            chks.Add(chkBrake);

            Lang_Changing(null, null);

            // Set after Lang_Changing so the speed label, and so the exported header, ends with
            // the configured speed unit.
            chkSpeed.Text = DictStrForLang.ContainsKey(chkSpeed.Name) ? DictStrForLang[chkSpeed.Name] : "速度";
            chkSpeed.Text += "(" + CommonHelper.GetVelUnitDesc(ConfigMng.FunConfig.SpeedUnit) + ")";
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            try
            {
                if (!ValidateData())
                {
                    return;
                }

                SaveFileDialog sfd = new SaveFileDialog();
                sfd.RestoreDirectory = true;
                sfd.Filter = "excel 97-2003(*.xls)|*.xls|excel(*.xlsx)|*.xlsx";
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    _exportFileName = sfd.FileName;

                    // A new worker starts only when the previous one is not in the Running state.
                    if (_thread == null || _thread.ThreadState != ThreadState.Running)
                    {
                        _thread = new Thread(new ThreadStart(ExportToExcel));
                        _thread.Start();
                    }
                }
            }
            catch (Exception exp)
            {
                MsgBox.Exp(exp, false);
            }
        }

        private void ExportToExcel()
        {
            GUIWaiting(true);

            List<GPSInfo> l = CommonHelper.GetGpsInfoFromGPXFile(_fileName, false);
            // An unreadable or empty track produces no file. The buttons must be re-enabled here
            // because the normal reset at the end is skipped.
            if (l == null || l.Count < 1)
            {
                MsgBox.Warning(DictStrForLang.ContainsKey("msgGPSInfoInvalid") ? DictStrForLang["msgGPSInfoInvalid"] : "gps信息无效！");
                GUIWaiting(false);
                return;
            }

            DataTable dt = new DataTable();
            Dictionary<string, string> dtable = LangMng.DictStrTableMsg;

            for (int i = 0; i < chks.Count; i++)
            {
                if (chks[i].Checked)
                {
                    DataColumn col = new DataColumn();
                    // The checkbox text becomes the column header, so header names follow the
                    // language and the speed header carries its unit. Two boxes with the same text
                    // would make Columns.Add throw.
                    col.ColumnName = chks[i].Text;
                    dt.Columns.Add(col);
                }
            }

            // Each field below fills the next column only when its box is checked, so the order of
            // these blocks must match the order of chks set in the Load handler. Reordering one
            // without the other puts values under the wrong headers.
            for (int i = 0; i < l.Count; i++)
            {
                DataRow dr = dt.NewRow();
                int index = 0;
                if (chkTime.Checked)
                {
                    // Columns are created without a type, so every value is stored as a string. A
                    // field flagged not valid gets the localized "invalid" text instead of its
                    // value.
                    dr[index] = l[i].EffectTime ? l[i].Time : (dtable.ContainsKey("infoInvalid") ? dtable["infoInvalid"] : "无效");
                    index++;
                }

                if (chkLng.Checked)
                {
                    dr[index] = l[i].EffectLng ? l[i].Lng : (dtable.ContainsKey("infoInvalid") ? dtable["infoInvalid"] : "无效");
                    index++;
                }

                if (chkLat.Checked)
                {
                    dr[index] = l[i].EffectLat ? l[i].Lat : (dtable.ContainsKey("infoInvalid") ? dtable["infoInvalid"] : "无效");
                    index++;
                }

                if (chkTemp.Checked)
                {
                    dr[index] = l[i].EffectTemp ? l[i].Temperature.ToString() : (dtable.ContainsKey("infoInvalid") ? dtable["infoInvalid"] : "无效");
                    index++;
                }

                if (chkDirection.Checked)
                {
                    dr[index] = l[i].EffectDir ? l[i].Direction : (dtable.ContainsKey("infoInvalid") ? dtable["infoInvalid"] : "无效");
                    index++;
                }

                if (chkPlanet.Checked)
                {
                    dr[index] = l[i].EffectSatelliteNum ? l[i].SatelliteNum.ToString() : (dtable.ContainsKey("infoInvalid") ? dtable["infoInvalid"] : "无效");
                    index++;
                }

                if (chkTurn.Checked)
                {
                    string s = string.Empty;
                    // CarWinker 1 is left, 2 is right, 3 is both. Any other value is shown as
                    // none.
                    if (!l[i].EffectTurning)
                    {
                        s = dtable.ContainsKey("infoInvalid") ? dtable["infoInvalid"] : "无效";
                    }
                    else if (l[i].CarWinker == 1)
                    {
                        s = LangMng.DictStrTableMsg.ContainsKey("infoTurnLeft") ? LangMng.DictStrTableMsg["infoTurnLeft"] : "左转";
                    }
                    else if (l[i].CarWinker == 2)
                    {
                        s = LangMng.DictStrTableMsg.ContainsKey("infoTurnRight") ? LangMng.DictStrTableMsg["infoTurnRight"] : "右转";
                    }
                    else if (l[i].CarWinker == 3)
                    {
                        s = LangMng.DictStrTableMsg.ContainsKey("infoTurnLR") ? LangMng.DictStrTableMsg["infoTurnLR"] : "左右转";
                    }
                    else
                    {
                        s = LangMng.DictStrTableMsg.ContainsKey("infoDisactived") ? LangMng.DictStrTableMsg["infoDisactived"] : "无";
                    }

                    dr[index] = s;
                    index++;
                }

                if (chkElevation.Checked)
                {
                    dr[index] = l[i].EffectElevation ? l[i].Elevation.ToString() : (dtable.ContainsKey("infoInvalid") ? dtable["infoInvalid"] : "无效");
                    index++;
                }

                if (chkKeySignal.Checked)
                {
                    string s = string.Empty;
                    if (!l[i].EffectKeySignal)
                    {
                        s = dtable.ContainsKey("infoInvalid") ? dtable["infoInvalid"] : "无效";
                    }
                    else if (l[i].AccStatus == 1)
                    {
                        s = LangMng.DictStrTableMsg.ContainsKey("infoActived") ? LangMng.DictStrTableMsg["infoActived"] : "有";
                    }
                    else
                    {
                        s = LangMng.DictStrTableMsg.ContainsKey("infoDisactived") ? LangMng.DictStrTableMsg["infoDisactived"] : "无";
                    }

                    dr[index] = s;
                    index++;
                }

                if (chkSpeed.Checked)
                {
                    dr[index] = l[i].EffectSpeed ? l[i].SpeedUser.ToString() : (dtable.ContainsKey("infoInvalid") ? dtable["infoInvalid"] : "无效");
                    index++;
                }

                if (chkBrake.Checked)
                {
                    string s = string.Empty;
                    if (!l[i].EffectBrake)
                    {
                        s = dtable.ContainsKey("infoInvalid") ? dtable["infoInvalid"] : "无效";
                    }
                    else if (l[i].Brake == 1)
                    {
                        s = LangMng.DictStrTableMsg.ContainsKey("infoActived") ? LangMng.DictStrTableMsg["infoActived"] : "有";
                    }
                    else
                    {
                        s = LangMng.DictStrTableMsg.ContainsKey("infoDisactived") ? LangMng.DictStrTableMsg["infoDisactived"] : "无";
                    }

                    dr[index] = s;
                    index++;
                }

                dt.Rows.Add(dr);
            }

            Excel excel = new Excel();
            object ret = excel.DataTableToExcel(dt, chkbOpenAfterExport.Checked, _exportFileName);

            // A null result means success. ExceptionDataError shows no message, ExceptionNoExcel
            // asks whether Excel is installed, and any other returned object is treated as an
            // Exception and its message shown.
            if (ret != null)
            {
                Type t = ret.GetType();
                if (t != typeof(Excel.ExceptionDataError))
                {
                    if (t == typeof(Excel.ExceptionNoExcel))
                    {
                        MsgBox.Warning(DictStrForLang.ContainsKey("msgExportFaild") ? DictStrForLang["msgExportFaild"] : "导出失败！请检查计算机是否已安装excel。");
                    }
                    else
                    {
                        MsgBox.Warning(((Exception)ret).Message);
                    }
                }
            }

            GUIWaiting(false);
        }

        private void FormGPXExport_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing is refused while an export runs, so the worker never outlives the form's
            // controls.
            e.Cancel = _running;
        }

        private void btnFolder_Click(object sender, EventArgs e)
        {
            // Only a file that exists can be selected in Explorer.
            if (!File.Exists(_exportFileName))
            {
                MsgBox.Warning(LangMng.DictStrTableMsg["wrnNoFile"]);
                return;
            }

            System.Diagnostics.Process p = new System.Diagnostics.Process();
            p.StartInfo.FileName = "explorer";
            // The path is quoted so spaces in it survive, and /select makes Explorer highlight the
            // file.
            p.StartInfo.Arguments = "/select,\"" + _exportFileName + "\"";
            p.Start();
        }
    }
}
