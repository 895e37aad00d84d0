using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Common;
using Common.Data;
using Common.SysConfig;
using Common.View;

namespace LogManage.View
{
    /// <summary>
    /// 培训记录查询
    /// </summary>
    public partial class UCDriving : VMS_Ctrl
    {
        internal event CmdExecute CmdFire;

        #region 私有成员

        private string[] classStr;

        private List<DataRow> _Rows;
        private DataTable _DataTable;
        private DataColumn colIndex;
        private DataColumn colStudent;
        private DataColumn colTrainingClass;
        private DataColumn colPlateNum;
        private DataColumn colTeacher;
        private DataColumn colTime;
        private DataColumn colDuration;
        private DataColumn colMileage;
        private DataColumn colPic;
        private DataColumn colEventType;
        private DataColumn colPicFileSerHide;
        private DataColumn colPicFileLocHide;
        private DataColumn colPicFileDownloadHandle;

        private string imgDir
        {
            get
            {
                // The folder is created on demand at every access, so it exists before any cache
                // path built from it is used.
                if (!Directory.Exists(ConfigMng.FunConfig.Paths.Files + @"\temp\"))
                {
                    Directory.CreateDirectory(ConfigMng.FunConfig.Paths.Files + @"\temp\");
                }
                // The separator of the platform: the path also goes to the image decoder, which maps no
                // backslashes.
                return Path.Combine(ConfigMng.FunConfig.Paths.Files, "temp") + Path.DirectorySeparatorChar;
            }
        }

        #endregion

        #region 构造
        public UCDriving()
        {
            InitializeComponent();

            lblMsg.Text = "";
            // Parsing a bare time gives today at midnight, so both dates default to today. With an
            // end time of 23:59:59, the default range covers the whole day.
            dateInputEnd.Value = dateInputStart.Value = DateTime.Parse("00:00:00");
            dateTimeInputEndTime.Value = DateTime.Parse("23:59:59");
            InitDGV();
        }

        #endregion

        #region 插入/显示/清空数据



        /// <summary>
        /// 初始化数据表
        /// </summary>
        private void InitDGV()
        {
            try
            {
                _DataTable = new DataTable();
                _Rows = new List<DataRow>();
                colIndex = new DataColumn();
                colIndex.ColumnName = "序号";
                colIndex.Caption = "colIndex";
                colIndex.DataType = typeof(int);

                colStudent = new DataColumn();
                colStudent.ColumnName = "学员";
                colStudent.Caption = "colStudent";

                colTrainingClass = new DataColumn();
                colTrainingClass.ColumnName = "科目";
                colTrainingClass.Caption = "colTrainingClass";

                colPlateNum = new DataColumn();
                colPlateNum.ColumnName = "车牌号";
                colPlateNum.Caption = "colPlateNum";

                colTeacher = new DataColumn();
                colTeacher.ColumnName = "教练";
                colTeacher.Caption = "colTeacher";

                colTime = new DataColumn();
                colTime.ColumnName = "时间";
                colTime.Caption = "colTime";

                colEventType = new DataColumn();
                colEventType.ColumnName = "事件类型";
                colEventType.Caption = "colEventType";

                colDuration = new DataColumn();
                colDuration.ColumnName = "培训时长（分钟）";
                colDuration.Caption = "colDuration";

                colMileage = new DataColumn();
                colMileage.ColumnName = "里程（KM）";
                colMileage.Caption = "colMileage";

                colPic = new DataColumn();
                colPic.ColumnName = "相片";
                colPic.Caption = "colPic";
                colPic.DataType = typeof(Bitmap);

                colPicFileSerHide = new DataColumn();
                colPicFileSerHide.ColumnName = "colPicFileSerHide";
                colPicFileSerHide.Caption = "colPicFileSerHide";

                colPicFileLocHide = new DataColumn();
                colPicFileLocHide.ColumnName = "colPicFileLocHide";
                colPicFileLocHide.Caption = "colPicFileLocHide";

                colPicFileDownloadHandle = new DataColumn();
                colPicFileDownloadHandle.ColumnName = "colPicFileDownloadHandle";
                colPicFileDownloadHandle.Caption = "colPicFileDownloadHandle";

                _DataTable.Columns.AddRange(new DataColumn[] { colIndex, colStudent, colTrainingClass, colPlateNum, colTeacher, colTime,colEventType, colDuration, colMileage, colPic,colPicFileSerHide,colPicFileLocHide, colPicFileDownloadHandle });

                this.dgvPagesDivController.InitController(this.vmsDGV, this._DataTable);
            }
            catch (Exception ex)
            {
                MsgBox.Exp(ex,true);               
            }
        }
        public void AddOneRecord(DBResult info)
        {
            if(info == null)
            {
                return;
            }

            // The result must be a DBDriving; any other type throws here.
            DBDriving dbDriving = (DBDriving)info;
            DataRow tempRow = _DataTable.NewRow();
            // Numbering continues from the rows already collected. ClearList empties the list, so
            // each new result starts again at 1.
            tempRow[colIndex.ColumnName] = _Rows.Count + 1;
            tempRow[colStudent.ColumnName] = dbDriving.Student;
            try
            {
                // A subject code that is not numeric, is outside 0..4, or arrives before classStr
                // is built throws here. The exception is swallowed, and the subject cell stays
                // empty.
                tempRow[colTrainingClass.ColumnName] = classStr[int.Parse(dbDriving.TrainingClass)];
            }
            catch
            {                
            }
            tempRow[colPlateNum.ColumnName] = dbDriving.PlateNum;
            tempRow[colTeacher.ColumnName] = dbDriving.Teacher;
            tempRow[colTime.ColumnName]=dbDriving.Time;
            tempRow[colDuration.ColumnName] = dbDriving.Duration;
            tempRow[colMileage.ColumnName] = dbDriving.Mileage;
            tempRow[colPicFileSerHide.ColumnName] = dbDriving.PicFileName;
            // Event codes other than "1" and "2" show as an empty cell.
            tempRow[colEventType.ColumnName] = dbDriving.EventType == "1" ? DictStrForLang["strGetIn"] : (dbDriving.EventType=="2"?DictStrForLang["strGetOut"]:"");

            // The server path is flattened into one file name in the temp folder by turning
            // backslashes into underscores, so "a\b.jpg" is cached as "a_b.jpg". The same path is
            // later used as the download target.
            string tempImgLoc = imgDir + dbDriving.PicFileName.Replace('\\', '_');
            tempRow[colPicFileLocHide.ColumnName] = tempImgLoc;
            // The thumbnail has three sources. A cached photo is used first. If the record names a
            // photo that is not cached yet, a placeholder is shown that can be double-clicked to
            // fetch it. If the record has no photo at all, a no-photo icon is shown. All are
            // scaled to 20x20.
            if (File.Exists(tempImgLoc))
            {
                tempRow[colPic.ColumnName] = new Bitmap(Image.FromFile(tempImgLoc), new Size(20, 20));
            }
            else if (dbDriving.PicFileName.Trim() != string.Empty)
            {
                tempRow[colPic.ColumnName] = new Bitmap(Image.FromFile(Path.Combine(Application.StartupPath, "Resources", "Images", "pic.png")), new Size(20, 20));
            }
            else
            {
                tempRow[colPic.ColumnName] = new Bitmap(Image.FromFile(Path.Combine(Application.StartupPath, "Resources", "Images", "noPic.png")), new Size(20, 20));
            }
            _Rows.Add(tempRow);
        }

        public void ClearList()
        {
            // This can be called from a non-UI thread; the call is posted to the UI thread without
            // waiting.
            if(InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(ClearList));
                return;
            }
            _Rows.Clear();

            dgvPagesDivController.Clear();
        }
        public void ShowRecord()
        {
            if (_Rows.Count < 1)
            {
                return;
            }
            

            dgvPagesDivController.LoadData(_Rows);

            // These hidden columns hold the server path, the local cache path and the pending
            // download task ID.
            this.vmsDGV.Columns[this.vmsDGV.Columns[colPicFileSerHide.ColumnName].Index].Visible = false;
            this.vmsDGV.Columns[this.vmsDGV.Columns[colPicFileLocHide.ColumnName].Index].Visible = false;
            this.vmsDGV.Columns[this.vmsDGV.Columns[colPicFileDownloadHandle.ColumnName].Index].Visible = false;
            // The photo column is shown only in detail mode. The totals query selects no capture
            // file.
            this.vmsDGV.Columns[this.vmsDGV.Columns[colPic.ColumnName].Index].Visible = !rbtnStat.Checked;
        }
        #endregion

        #region 界面数据操作相关
        protected override void Lang_Changing(object sender, EventArgs arg)
        {
            base.Lang_Changing(sender, arg);

            // Both the page table on screen and the source table are renamed. Later lookups go
            // through the DataColumn objects, so they follow the new names.
            if (this.dgvPagesDivController.dtCurTable != null)
            {
                this.ChangeDataTableColTxt(this.dgvPagesDivController.dtCurTable);
            }
            if (this._DataTable != null)
            {
                this.ChangeDataTableColTxt(this._DataTable);
            }

            // classStr is rebuilt on every language change. AddOneRecord depends on it, and it is
            // first set when Load calls this method.
            classStr = new string[] { DictStrForLang["strClass1"],DictStrForLang["strClass2"],DictStrForLang["strClass3"],DictStrForLang["strClass4"],DictStrForLang["strClass5"]};

            // The selected position is kept across the rebuild, and -1 becomes 0 so a key is
            // always selected. This relies on the item order (name, ID, identity ID) never
            // changing.
            int tempCurrIndex = cbStudentKey.SelectedIndex == -1 ? 0 : cbStudentKey.SelectedIndex;
            cbStudentKey.Items.Clear();
            cbStudentKey.Items.AddRange(new string[] { DictStrForLang["strName"], DictStrForLang["strID"], DictStrForLang["strIdentityID"] });
            cbStudentKey.SelectedIndex = tempCurrIndex;

            tempCurrIndex = cbTeacherKey.SelectedIndex == -1 ? 0 : cbTeacherKey.SelectedIndex;
            cbTeacherKey.Items.Clear();
            cbTeacherKey.Items.AddRange(new string[] { DictStrForLang["strName"], DictStrForLang["strID"], DictStrForLang["strIdentityID"] });
            cbTeacherKey.SelectedIndex = tempCurrIndex;

            tempCurrIndex = cbEventType.SelectedIndex == -1 ? 0 : cbEventType.SelectedIndex;
            cbEventType.Items.Clear();
            cbEventType.Items.AddRange(new string[] { DictStrForLang["strGetIn"], DictStrForLang["strGetOut"] });
            cbEventType.SelectedIndex = tempCurrIndex;

            tempCurrIndex = cbClass.SelectedIndex == -1 ? 0 : cbClass.SelectedIndex; 
            cbClass.Items.Clear();
            cbClass.Items.AddRange(classStr);
            cbClass.SelectedIndex = tempCurrIndex;
           
            
        }
        private void ChangeDataTableColTxt(DataTable dt)
        {
            for (int i = 0; i < dt.Columns.Count; i++)
            {
                // Caption holds the fixed key and is never changed. Only ColumnName carries the
                // translated text.
                if (DictStrForLang.ContainsKey(dt.Columns[i].Caption))
                {
                    dt.Columns[i].ColumnName = DictStrForLang[dt.Columns[i].Caption];
                }
            }
        }

        /// <summary>
        /// 显示提示信息
        /// </summary>
        /// <param name="msg"></param>
        public void ShowMsg(string msg)
        {
            if (InvokeRequired)
            {
                // This uses Invoke rather than BeginInvoke, so the caller waits until the label
                // has been updated.
                Invoke(new DVoidStr(this.ShowMsg), msg);
                return;
            }
            this.lblMsg.Text = msg;
        }
        #endregion

        #region 控件状态
        /// <summary>
        /// 控件状态
        /// </summary>
        /// <param name="isEnable"></param>
        internal void EnableControls(bool isEnable)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new DVoidBool(EnableControls), isEnable);
                return;
            }
            this.btnQuery.Enabled = isEnable;
        }
        #endregion

        #region 查询条件验证
        /// <summary>
        /// 检查查询条件是否有效
        /// </summary>
        /// <returns></returns>
        private bool ValidateData()
        {
            // At least one filter is required, because CreateSql always appends "where " followed
            // by the conditions.
            bool rtn = true;
            if (!chkbCar.Checked && !chkbDuration.Checked && !chkbStudent.Checked && !chkbTeacher.Checked && !chkbTime.Checked&&!chkbClass.Checked && !chkbEventType.Checked)
            {
                ShowMsg(DictStrForLang["msgConditionErr"]);
                rtn = false;
            }

            // Every check runs without returning early. This way, all empty text boxes are marked
            // red at once, and earlier red marks are reset.
            txbStudentValue.BackColor = Color.White;
            if (chkbStudent.Checked && txbStudentValue.Text.Trim() == string.Empty)
            {
                txbStudentValue.BackColor = Color.Red;
                rtn = false;
            }

            txbTeacherValue.BackColor = Color.White;
            if (chkbTeacher.Checked && txbTeacherValue.Text.Trim() == string.Empty)
            {
                txbTeacherValue.BackColor = Color.Red;
                rtn = false;
            }

            txbCarValue.BackColor = Color.White;
            if (chkbCar.Checked && txbCarValue.Text.Trim() == string.Empty)
            {
                txbCarValue.BackColor = Color.Red;
                rtn = false;
            }

            if (chkbTime.Checked)
            {
                // The date comes from one control and the time of day from another. They are
                // joined as text in the current culture and parsed back. For example, 2010-12-04
                // and 23:59:59 become 2010-12-04 23:59:59.
                DateTime start = DateTime.Parse(string.Format("{0} {1}", dateInputStart.Value.ToShortDateString(), dateTimeInputStartTime.Value.ToLongTimeString()));
                DateTime end = DateTime.Parse(string.Format("{0} {1}", dateInputEnd.Value.ToShortDateString(), dateTimeInputEndTime.Value.ToLongTimeString()));
                // The end must be strictly later than the start, so equal times are rejected.
                if (end <= start)
                {
                    ShowMsg(DictStrForLang["msgConditionErr"]);
                    rtn = false;
                }
            }

            if (chkbDuration.Checked)
            {
                // Equal bounds are allowed and match a single length.
                if(iInputDurationEnd.Value<iInputDurationStart.Value)
                {
                    ShowMsg(DictStrForLang["msgConditionErr"]);
                    rtn = false;
                }
            }

            return rtn;
        }

        private string CreateSql()
        {
            if (!ValidateData())
            {
                return null;
            }
            string sql = "";
            string conditions = "";
            if (chkbStudent.Checked)
            {
                // The key is chosen by comparing the displayed text with the current language
                // strings.
                if (cbStudentKey.Text == DictStrForLang["strID"])
                {
                    conditions += string.Format(" StudentInfo.SerialNo='{0}'", EscapeSqlValue(txbStudentValue.Text));
                }
                else if (this.cbStudentKey.Text == this.DictStrForLang["strIdentityID"])
                {
                    conditions += string.Format(" StudentInfo.IdentityID='{0}'", EscapeSqlValue(txbStudentValue.Text));
                }
                else if (this.cbStudentKey.Text == this.DictStrForLang["strName"])
                {
                    conditions += string.Format(" StudentInfo.Name='{0}'", EscapeSqlValue(txbStudentValue.Text));
                }
            }
            if (chkbTeacher.Checked)
            {
                // " and " is inserted only between conditions, never before the first one.
                if (conditions.Trim() != string.Empty)
                {
                    conditions += " and ";
                }

                if (cbTeacherKey.Text == DictStrForLang["strID"])
                {
                    conditions += string.Format(" TeacherInfo.SerialNo='{0}'", EscapeSqlValue(txbTeacherValue.Text));
                }
                else if (this.cbTeacherKey.Text == this.DictStrForLang["strIdentityID"])
                {
                    conditions += string.Format(" TeacherInfo.IdentityID='{0}'", EscapeSqlValue(txbTeacherValue.Text));
                }
                else if (this.cbTeacherKey.Text == this.DictStrForLang["strName"])
                {
                    conditions += string.Format(" TeacherInfo.Name='{0}'", EscapeSqlValue(txbTeacherValue.Text));
                }
            }
            if (chkbCar.Checked)
            {
                if (conditions.Trim() != string.Empty)
                {
                    conditions += " and ";
                }

                conditions += string.Format(" TrainLog.PlateNum='{0}'", EscapeSqlValue(txbCarValue.Text));
            }
            if (chkbTime.Checked)
            {
                if (conditions.Trim() != string.Empty)
                {
                    conditions += " and ";
                }

                DateTime start = DateTime.Parse(string.Format("{0} {1}", dateInputStart.Value.ToShortDateString(), dateTimeInputStartTime.Value.ToLongTimeString()));
                DateTime end = DateTime.Parse(string.Format("{0} {1}", dateInputEnd.Value.ToShortDateString(), dateTimeInputEndTime.Value.ToLongTimeString()));
                // Worked example: a start of 2010-12-04 08:30:00 gives "2010-12-04 08:30:00Z"
                // here, and "2010-12-04 08:30:00" after the next line.
                string startData = ((DateTime)start).ToString("u");//u会根据utc格式输出时间字符串
                startData = startData.Remove(startData.Length - 1);//u最后一位是z，会造成数据库转换异常

                string endData = ((DateTime)end).ToString("u");
                endData = endData.Remove(endData.Length - 1);
                // Both ends are inclusive. With the default end time of 23:59:59, the last second
                // of the end day is included.
                conditions += string.Format(" TrainLog.CurrentTime >='{0}' and TrainLog.CurrentTime <='{1}' ", startData, endData);
            }
            if (chkbDuration.Checked)
            {
                if (conditions.Trim() != string.Empty)
                {
                    conditions += " and ";
                }
                // Both bounds are inclusive minutes, so the defaults 1 and 100 match lengths from
                // 1 to 100.
                conditions += string.Format(" TrainLog.TimeLength >={0} and TrainLog.TimeLength <={1} ", iInputDurationStart.Value,iInputDurationEnd.Value);
            }
            if (chkbClass.Checked)
            {
                if (conditions.Trim() != string.Empty)
                {
                    conditions += " and ";
                }
                // The subject is filtered by the raw combo index. AddOneRecord decodes it with the
                // same zero-based index into classStr, so the order of the strClass entries must
                // match the stored subject codes.
                conditions += string.Format(" TrainLog.TrainingSubject ={0}", this.cbClass.SelectedIndex);
            }
            if (chkbEventType.Checked)
            {
                if (conditions.Trim() != string.Empty)
                {
                    conditions += " and ";
                }
                // The combo index is zero-based, but the stored code starts at 1: entry 0 (get in)
                // becomes 1 and entry 1 (get out) becomes 2. This matches the decoding in
                // AddOneRecord, so the item order set in Lang_Changing must stay get in, then get
                // out.
                conditions += string.Format(" TrainLog.EventType ={0}", this.cbEventType.SelectedIndex + 1);
            }

            

            if (rbtnDetail.Checked)
            {
                sql = "select StudentInfo.Name Student,TrainLog.TrainingSubject,TrainLog.PlateNum,TrainLog.EventType,  TrainLog.CurrentTime,TrainLog.TimeLength , TeacherInfo.Name Teacher,TrainLog.Mileage,TrainLog.CaptureFile "
                      + " from TrainLog"
                      + "   inner join TeacherInfo on (TrainLog.TeacherID = TeacherInfo.TeacherID)"
                      + " inner join StudentInfo on (TrainLog.StudentID = StudentInfo.StudentID) where " + conditions;
            }
            else
            {
                // Totals are grouped per student name and subject, with duration and mileage
                // summed. Only StudentInfo is joined here.
                sql = "select StudentInfo.Name Student,TrainLog.TrainingSubject,SUM(TrainLog.TimeLength) TimeLength ,SUM(TrainLog.Mileage) MileageSum"
                    + " from TrainLog inner join StudentInfo on (TrainLog.StudentID = StudentInfo.StudentID) where " + conditions +" group by StudentInfo.Name,TrainLog.TrainingSubject order by TrainLog.TrainingSubject";
            }
            return sql;
        }

        private static string EscapeSqlValue(string value)
        {
            // Single quotes are doubled for the quoted literals, so a'b becomes a''b. A null value
            // is returned unchanged.
            return value == null ? value : value.Replace("'", "''");
        }
        #endregion

        #region 简单事件
        private void UCDriving_Load(object sender, EventArgs e)
        {
            Lang_Changing(null, null);
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            string sql = CreateSql();
            if (!string.IsNullOrEmpty(sql))
            {
                
                int key = CommonHelper.Combine2Int(9, 2);
                if (ConstDefine.DataTransceiver.OperationDB(sql, key))
                {
                    // The old results are cleared and the query button disabled only when the
                    // request was accepted. On failure, both stay as they were.
                    ClearList();
                    EnableControls(false);
                }
            }
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Cancel only re-enables the query button.
            EnableControls(true);
        }

        private void chkbStudent_CheckedChanged(object sender, EventArgs e)
        {
            cbStudentKey.Enabled=txbStudentValue.Enabled = chkbStudent.Checked;
        }

        private void chkbTeacher_CheckedChanged(object sender, EventArgs e)
        {
            cbTeacherKey.Enabled = txbTeacherValue.Enabled = chkbTeacher.Checked;
        }

        private void chkbCar_CheckedChanged(object sender, EventArgs e)
        {
            txbCarValue.Enabled = chkbCar.Checked;
        }

        private void chkbTime_CheckedChanged(object sender, EventArgs e)
        {
            dateInputEnd.Enabled = dateInputStart.Enabled = dateTimeInputEndTime.Enabled = dateTimeInputStartTime.Enabled = chkbTime.Checked;
        }

        private void chkbDuration_CheckedChanged(object sender, EventArgs e)
        {
            iInputDurationEnd.Enabled = iInputDurationStart.Enabled = chkbDuration.Checked;
            iInputDurationEnd.ForeColor = iInputDurationStart.ForeColor = Color.Black;
        }

        private void chkbClass_CheckedChanged(object sender, EventArgs e)
        {
            
            this.cbClass.Enabled = chkbClass.Checked;
        }

        private void rbtnDetail_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnDetail.Checked)
            {
                chkbTeacher.Enabled = true;
                chkbCar.Enabled = true;
                chkbDuration.Enabled = true;
                chkbEventType.Enabled = true;
            }
            else
            {
                // The totals query does not join TeacherInfo, so these filters are switched off in
                // this mode. Unchecking first fires their handlers, which also disable the
                // matching inputs.
                chkbTeacher.Checked = false;
                chkbTeacher.Enabled = false;

                chkbCar.Checked = false;
                chkbCar.Enabled = false;

                chkbDuration.Checked = false;
                chkbDuration.Enabled = false;

                chkbEventType.Checked = false;
                chkbEventType.Enabled = false;
            }
        }

        private void vmsDGV_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == vmsDGV.Columns[colPic.ColumnName].Index)
            {
                try
                {
                    string tempLocFile = this.vmsDGV[vmsDGV.Columns[colPicFileLocHide.ColumnName].Index, e.RowIndex].Value.ToString();
                    // A cached photo opens with the shell's default viewer.
                    if (File.Exists(tempLocFile))
                    {
                        System.Diagnostics.Process.Start(tempLocFile);
                    }
                    else
                    {
                        string tempSerFile = this.vmsDGV[vmsDGV.Columns[colPicFileSerHide.ColumnName].Index, e.RowIndex].Value.ToString();
                        if(tempSerFile.Trim() == string.Empty)
                        {
                            MsgBox.Warning(DictStrForLang["msgImageErr"]);
                            return;
                        }

                        int taskID = 0;
                        // Otherwise the photo is downloaded to the cache path. The returned task
                        // ID is stored in the hidden column so the completion callback can find
                        // this row.
                        if (ConstDefine.DataTransceiver.DownloadImage(tempSerFile,0, tempLocFile, ref taskID))
                        {
                            this.vmsDGV[vmsDGV.Columns[colPicFileDownloadHandle.ColumnName].Index, e.RowIndex].Value = taskID.ToString();
                        }
                    }
                }
                catch(Exception)
                {
                    MsgBox.Warning(DictStrForLang["msgImageErr"]);                    
                }
            }
        }

        internal void OnImageDownloadDone(int taskID)
        {
            // Any failure here leaves the placeholder thumbnail in place.
            try
            {
                for (int i = 0; i < vmsDGV.Rows.Count; i++)
                {
                    // Rows are matched by the task ID text. The loop stops at the first matching
                    // row whose file now exists.
                    if (this.vmsDGV[vmsDGV.Columns[colPicFileDownloadHandle.ColumnName].Index, i].Value.ToString() == taskID.ToString())
                    {
                        string tempLocFile = this.vmsDGV[vmsDGV.Columns[colPicFileLocHide.ColumnName].Index, i].Value.ToString();
                        if (File.Exists(tempLocFile))
                        {
                            this.vmsDGV[vmsDGV.Columns[colPic.ColumnName].Index, i].Value = new Bitmap(Image.FromFile(tempLocFile), new Size(20, 20));
                            break;
                        }
                    }
                }
                
            }
            catch (Exception )
            {
            }
        }

        #endregion

        private void chkbEventType_CheckedChanged(object sender, EventArgs e)
        {
            this.cbEventType.Enabled = chkbEventType.Checked;
        }
    }
}
