using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Common;
using Common.Data;
using Common.Localizable;
using Common.SysConfig;
using Common.View;
using DevComponents.DotNetBar.Controls;

namespace LogManage.View
{
    public partial class UCSchoolBus : VMS_Ctrl
    {
        /// <summary>
        /// 校车事件类型
        /// </summary>
        string[] types = new string[3];

        /// <summary>
        /// Set only by CheckSearchConfig when the time range is checked, in the form "yyyy-MM-dd
        /// HH:mm:ss".
        /// </summary>
        string startTime = "";
        string endTime = "";

        /// <summary>
        /// 学生校车管理
        /// </summary>
        public UCSchoolBus()
        {
            InitializeComponent();

            lblMsg.Text = "";

            _rows = new List<DataRow>();

            dateInputStart.Value = DateTime.Today;
            dateInputEnd.Value = DateTime.Today;


            // The time is cut to whole seconds through its text form. Together with the midnight
            // start time, the default range is today from 00:00 to now.
            dateTimeInputEndTime.Value = DateTime.Parse(DateTime.Now.ToLongTimeString());

            InitDGV();
        }

        private void UCSchoolBus_Load(object sender, EventArgs e)
        {
            // Column names are localized before the type list reads its texts from DictStrForLang.
            Lang_Changing(null, null);

            types = new string[] { DictStrForLang["strQTStudent"], DictStrForLang["strQTDriver"], DictStrForLang["strQTTeacher"] };

            cbType.Items.AddRange(types);

            // This raises cbType_SelectedIndexChanged.
            cbType.SelectedIndex = 0;
        }
        /// <summary>
        /// 初始化DGV数据
        /// </summary>
        private void InitDGV()
        {
            try
            {
                _dt = new DataTable();

                colIndex = new DataColumn();
                colIndex.Caption = "colIndex";
                colIndex.ColumnName = "colIndex";
                colIndex.DataType = typeof(int);
                _dt.Columns.Add(colIndex);

                //初始化
                colID = new DataColumn();
                colID.ColumnName = colID.Caption = "colID";
                colID.DataType = typeof(string);
                _dt.Columns.Add(colID);
                //姓名
                colName = new DataColumn();
                colName.ColumnName = colName.Caption = "colName";
                colName.DataType = typeof(string);
                _dt.Columns.Add(colName);
                //性别
                colSex = new DataColumn();
                colSex.ColumnName = colSex.Caption = "colSex";
                colSex.DataType = typeof(string);
                _dt.Columns.Add(colSex);
                //班级
                colClass = new DataColumn();
                colClass.ColumnName = colClass.Caption = "colClass";
                colClass.DataType = typeof(string);
                _dt.Columns.Add(colClass);
                //出生日期
                colBirdate = new DataColumn();
                colBirdate.ColumnName = colBirdate.Caption = "colBirDate";
                colBirdate.DataType = typeof(DateTime);
                _dt.Columns.Add(colBirdate);
                //身份证号
                colIDCard = new DataColumn();
                colIDCard.ColumnName = colIDCard.Caption = "colIDCard";
                colIDCard.DataType = typeof(string);
                _dt.Columns.Add(colIDCard);
                //事件类型
                colEvent = new DataColumn();
                colEvent.ColumnName = colEvent.Caption = "colEvent";
                colEvent.DataType = typeof(string);
                _dt.Columns.Add(colEvent);
                //当前人数
                colTotalNum = new DataColumn();
                colTotalNum.ColumnName = colTotalNum.Caption = "colTotalNum";
                colTotalNum.DataType = typeof(int);
                _dt.Columns.Add(colTotalNum);
                //时间
                colTime = new DataColumn();
                colTime.ColumnName = colTime.Caption = "colTime";
                colTime.DataType = typeof(DateTime);
                _dt.Columns.Add(colTime);
                //车牌号
                colPlateNum = new DataColumn();
                colPlateNum.ColumnName = colPlateNum.Caption = "colPlateNum";
                colPlateNum.DataType = typeof(string);
                _dt.Columns.Add(colPlateNum);
                //图片
                colPic = new DataColumn();
                colPic.ColumnName = colPic.Caption = "colPicture";
                colPic.DataType = typeof(Bitmap);
                _dt.Columns.Add(colPic);

                colHidePicLocName = new DataColumn();
                colHidePicLocName.ColumnName = colHidePicLocName.Caption = "colHidePicLocName";
                colHidePicLocName.DataType = typeof(string);
                _dt.Columns.Add(colHidePicLocName);

                colHidePicSerName = new DataColumn();
                colHidePicSerName.ColumnName = colHidePicSerName.Caption = "colHidePicSerName";
                colHidePicSerName.DataType = typeof(string);
                _dt.Columns.Add(colHidePicSerName);

                colHidePicDownHandle = new DataColumn();
                colHidePicDownHandle.ColumnName = colHidePicDownHandle.Caption = "colHidePicDownHandle";
                colHidePicDownHandle.DataType = typeof(int);
                _dt.Columns.Add(colHidePicDownHandle);

                // The controller pages _dt's rows into vmsDGV.
                dgvPagesDivController.InitController(vmsDGV, _dt);
            }
            catch (Exception e)
            {
                MsgBox.Error(e.Message);
            }
        }
        /// <summary>
        /// 检查用户搜索配置
        /// </summary>
        /// <returns></returns>
        internal bool CheckSearchConfig()
        {
            // At least one condition is required, otherwise the query would end in a bare "where".
            if (!chkbStopTime.Checked && !chkbStartTime.Checked && !chkbName.Checked && !chkbID.Checked && !chkbClass.Checked)
            {
                MsgBox.Warning("未选择查询条件！");
                return false;
            }
            if (this.chkbStartTime.Checked == true)
            {
                // The date comes from one control and the time of day from the other. Both are
                // formatted and parsed with the current culture.
                DateTime dtStart = DateTime.Parse(string.Format("{0} {1}", dateInputStart.Value.ToShortDateString(),
                    dateTimeInputStartTime.Value.ToLongTimeString()));
                DateTime dtEnd = DateTime.Parse(string.Format("{0} {1}", dateInputEnd.Value.ToShortDateString(),
                    dateTimeInputEndTime.Value.ToLongTimeString()));

                // Equal start and end times are rejected as well as reversed ones.
                if (dtEnd <= dtStart)
                {
                    MsgBox.Warning(LangMng.DictStrTableMsg[LangKey.Msg.msgStartTimeMustBeforeEndTime.ToString()]);
                    return false;
                }

                // The "u" format yields "yyyy-MM-dd HH:mm:ssZ" without converting the time, and
                // the trailing "Z" is removed. For example, 08:30 becomes "2010-12-04 08:30:00Z"
                // and then "2010-12-04 08:30:00", the form the SQL comparison uses.
                string tt = string.Format("{0:u}", dtStart);

                startTime = tt.Remove(tt.Length - 1);


                tt = string.Format("{0:u}", dtEnd);

                endTime = tt.Remove(tt.Length - 1);
            }
            return true;
        }
        /// <summary>
        /// 根据条件搜索
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnQuery_Click(object sender, EventArgs e)
        {

            if (!CheckSearchConfig())
            {
                return;
            }

            // The query button stays disabled and the busy picture shown until ShowRecords or
            // Cancel calls SetCtrlState(true).
            SetCtrlState(false);
            ShowMsg("");

            _rows.Clear();
            dgvPagesDivController.Clear();

            string strTemp = "";
            //时间范围搜索
            if (chkbStartTime.Checked)
            {
                // startTime and endTime were set by CheckSearchConfig just before. The stop-time
                // box always mirrors this one, so checking it covers both bounds.
                strTemp = string.Format(" L.CurrentTime >= '{0}' and L.CurrentTime <= '{1}' ", startTime, endTime);
            }
            if (chkbName.Checked)
            {
                // Single quotes are doubled so the typed value stays inside the SQL string
                // literal. {0} is replaced later by the name column of the selected person type.
                strTemp += (strTemp == "" ? "" : " and ") + " {0}='" + txbName.Text.Replace("'", "''") + "'";
            }
            if (chkbID.Checked)
            {
                // When the name is also checked it has taken placeholder {0}, so the ID uses {1}.
                // Later string.Format fills {0} with the name column and {1} with the ID column.
                // Alone, the ID takes {0}.
                strTemp += strTemp == "" ? "{0}" : chkbName.Checked ? " and {1}" : " and {0}";
                strTemp += " ='" + txbID.Text.Replace("'", "''") + "'";
            }
            if (chkbClass.Checked)
            {
                // The class filter reads the log table's column for every person type.
                strTemp += (strTemp == "" ? "" : " and ") + " L.Class='" + txbClass.Text.Replace("'", "''") + "'";
            }

            string strProc = "";

            DBQueryType dbType = DBQueryType.InvalidDBType;


            // The index order matches the types array built in UCSchoolBus_Load: student, driver,
            // teacher.
            if (cbType.SelectedIndex == 0)//校车事件
            {
                _rows.Clear();

                if (chkbName.Checked && chkbID.Checked)
                {
                    strTemp = string.Format(strTemp, "S.Name", "S.StudentID");
                }
                else if (chkbName.Checked)
                {
                    strTemp = string.Format(strTemp, "S.Name");
                }
                else if (chkbID.Checked)
                {
                    strTemp = string.Format(strTemp, "S.StudentID");
                }

                strProc = "select L.PersonID,S.Name,S.Sex,S.ClassName,S.DateOfBirth,S.IdentityID,L.EventType,L.CurrentPresonNum,L.CurrentTime,L.PlateNum,L.CaptureFile  " +

               "from StudentInfo as S inner join StudentLog as L on L.PersonID = S.StudentID " +
                            "where " + strTemp;

                dbType = DBQueryType.SchoolBus;
            }
            else if (cbType.SelectedIndex == 1)//司机事件
            {
                if (chkbName.Checked && chkbID.Checked)
                {
                    strTemp = string.Format(strTemp, "D.Name", "D.DriverID");
                }
                else if (chkbName.Checked)
                {
                    strTemp = string.Format(strTemp, "D.Name");
                }
                else if (chkbID.Checked)
                {
                    strTemp = string.Format(strTemp, "D.DriverID");
                }

                strProc = "select L.PersonID,D.Name,D.Sex, D.IdentityID,L.EventType,L.CurrentPresonNum,L.CurrentTime,L.PlateNum,L.CaptureFile  " +

               "from DriverInfo as D inner join StudentLog as L on L.PersonID = D.DriverID " +
                            "where " + strTemp;

                dbType = DBQueryType.SBDriverEvents;
            }
            else if (cbType.SelectedIndex == 2)//老师事件
            {
                if (chkbName.Checked && chkbID.Checked)
                {
                    strTemp = string.Format(strTemp, "T.Name", "T.TeacherID");
                }
                else if (chkbName.Checked)
                {
                    strTemp = string.Format(strTemp, "T.Name");
                }
                else if (chkbID.Checked)
                {
                    strTemp = string.Format(strTemp, "T.TeacherID");
                }

                strProc = "select L.PersonID,T.Name,T.Sex, T.IdentityID,L.EventType,L.CurrentPresonNum,L.CurrentTime,L.PlateNum,L.CaptureFile  "

                    + "from TeacherInfo as T inner join StudentLog as L on L.PersonID = T.TeacherID " +
                                "where " + strTemp;

                dbType = DBQueryType.SBTeacherEvents;
            }

            int op = CommonHelper.Combine2Int((int)dbType, 2);

            ConstDefine.DataTransceiver.OperationDB(strProc, op);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            SetCtrlState(true);
        }

        private string imgDir
        {
            get
            {
                // The temp folder is created on demand at every access.
                if (!Directory.Exists(ConfigMng.FunConfig.Paths.Files + @"\temp\"))
                {
                    Directory.CreateDirectory(ConfigMng.FunConfig.Paths.Files + @"\temp\");
                }
                // The separator of the platform: the path also goes to the image decoder, which maps no
                // backslashes.
                return Path.Combine(ConfigMng.FunConfig.Paths.Files, "temp") + Path.DirectorySeparatorChar;
            }
        }

        public void ShowRecords(DBQueryType dbt, string xmlFile)
        {
            try
            {
                if (!File.Exists(xmlFile))
                {
                    return;
                }

                SetCtrlState(true);

                XmlDocument xmlDoc = new XmlDocument();

                xmlDoc.Load(xmlFile);

                XmlNode xmlNode = xmlDoc.DocumentElement;

                // The root element's "row" attribute gives the record count. If it is missing or
                // not a number, the exception is reported by the catch below.
                int recCount = int.Parse(xmlNode.Attributes["row"].InnerText);
                if (recCount <= 0)
                {
                    ShowMsg(LangMng.DictStrTableMsg[LangKey.Msg.msgNoRecordFound.ToString()]);

                    UCClientControl.bCanChangeTab = true;
                    return;
                }

                string fileName, picLoc;
                DataRow dr;

                foreach (XmlNode person in xmlNode.ChildNodes)
                {
                    dr = _dt.NewRow();
                    // The row number is 1-based and continues from rows already collected.
                    dr[colIndex.ColumnName] = _rows.Count + 1;
                    if (person.Attributes["PersonID"] != null)
                    {
                        dr[colID.ColumnName] = person.Attributes["PersonID"].InnerText;
                    }
                    if (person.Attributes["Name"] != null)
                    {
                        dr[colName.ColumnName] = person.Attributes["Name"].InnerText;
                    }
                    if (person.Attributes["Sex"] != null)
                    {
                        // "0" means male; any other value is shown as female.
                        dr[colSex.ColumnName] = person.Attributes["Sex"].InnerText == "0" ? DictStrForLang["strMale"] : DictStrForLang["strFemale"];
                    }
                    if (person.Attributes["ClassName"] != null)
                    {
                        dr[colClass.ColumnName] = person.Attributes["ClassName"].InnerText;
                    }
                    if (person.Attributes["DateOfBirth"] != null)
                    {
                        dr[colBirdate.ColumnName] = person.Attributes["DateOfBirth"].InnerText;
                    }
                    if (person.Attributes["IdentityID"] != null)
                    {
                        dr[colIDCard.ColumnName] = person.Attributes["IdentityID"].InnerText;
                    }

                    if (person.Attributes["EventType"] != null)
                    {
                        // The event code is looked up as "strEventType" plus the code, so "1" uses
                        // key "strEventType1". Codes without a translation are shown raw.
                        dr[colEvent.ColumnName] = (DictStrForLang.ContainsKey("strEventType" +person.Attributes["EventType"].InnerText) 
                            ? DictStrForLang["strEventType" + person.Attributes["EventType"].InnerText] 
                            : person.Attributes["EventType"].InnerText);
                    }
                    if (person.Attributes["CurrentPresonNum"] != null)
                    {
                        // Text is converted to the column's int or DateTime type. A value that
                        // does not convert throws, and no rows from this file are loaded.
                        dr[colTotalNum.ColumnName] = person.Attributes["CurrentPresonNum"].InnerText;
                    }
                    if (person.Attributes["CurrentTime"] != null)
                    {
                        dr[colTime.ColumnName] = person.Attributes["CurrentTime"].InnerText;
                    }
                    if (person.Attributes["PlateNum"] != null)
                    {
                        dr[colPlateNum.ColumnName] = person.Attributes["PlateNum"].InnerText;
                    }

                    // A record without a capture (a NULL column gives no attribute) shows the no-photo icon
                    // like an empty name: an image cell left empty cannot be painted.
                    {
                        fileName = person.Attributes["CaptureFile"] != null ? person.Attributes["CaptureFile"].InnerText : "";

                        // Backslashes in the server path become underscores, so every capture
                        // lands flat in the temp folder. For example, "cam1\a.jpg" is cached as
                        // "cam1_a.jpg".
                        picLoc = imgDir + fileName.Replace('\\', '_');

                        dr[colHidePicLocName.ColumnName] = picLoc;
                        dr[colHidePicSerName.ColumnName] = fileName;

                        // A cached file gives a 20x20 thumbnail. Otherwise pic.png marks a capture
                        // that can still be downloaded and noPic.png marks a record without one.
                        if (File.Exists(picLoc))
                        {
                            dr[colPic.ColumnName] = new Bitmap(Image.FromFile(picLoc),
                                                               new Size(20, 20));
                        }
                        else
                        {
                            //如果没有图片字符，但是赋值table,有些用户在某些情况下，会没有图片
                            if (fileName.Trim() != string.Empty)
                            {
                                dr[colPic.ColumnName] = new Bitmap(Image.FromFile(Path.Combine(System.Windows.Forms.Application.StartupPath, "Resources", "Images", "pic.png")),
                                                               new Size(20, 20));
                            }
                            else
                            {
                                dr[colPic.ColumnName] = new Bitmap(Image.FromFile(Path.Combine(System.Windows.Forms.Application.StartupPath, "Resources", "Images", "noPic.png")),
                                                                                              new Size(20, 20));
                            }
                        }
                    }

                    _rows.Add(dr);
                }

                //删除Xml文件
                File.Delete(xmlFile);

                if (_rows.Count < 1)
                {
                    return;
                }

                //加载数据到表格中
                dgvPagesDivController.LoadData(_rows);

                //隐藏表格列
                vmsDGV.Columns[colHidePicLocName.ColumnName].Visible = false;
                vmsDGV.Columns[colHidePicDownHandle.ColumnName].Visible = false;
                vmsDGV.Columns[colHidePicSerName.ColumnName].Visible = false;
            }
            catch (Exception ex)
            {
                MsgBox.Exp(ex, true);
            }
        }

        private void chkbStartTime_CheckedChanged(object sender, EventArgs e)
        {
            // Keeps the start and stop boxes in step, so the time range is either fully on or
            // fully off.
            chkbStopTime.Checked = chkbStartTime.Checked;
        }

        private void chkbStopTime_CheckedChanged(object sender, EventArgs e)
        {
            chkbStartTime.Checked = chkbStopTime.Checked;
        }

        private void cbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The grid has no columns before the first load, including when UCSchoolBus_Load
                // sets the first index. Class and birth date are selected only for students.
                if (vmsDGV.Columns.Count > 0)
                {
                    if (cbType.SelectedIndex == 0)
                    {
                        vmsDGV.Columns[colClass.ColumnName].Visible = true;
                        vmsDGV.Columns[colBirdate.ColumnName].Visible = true;
                    }
                    else if (cbType.SelectedIndex == 1)
                    {
                        vmsDGV.Columns[colClass.ColumnName].Visible = false;
                        vmsDGV.Columns[colBirdate.ColumnName].Visible = false;
                    }
                    else if (cbType.SelectedIndex == 2)
                    {
                        vmsDGV.Columns[colClass.ColumnName].Visible = false;
                        vmsDGV.Columns[colBirdate.ColumnName].Visible = false;
                    }
                }
            }
            catch (Exception ex)
            {
                MsgBox.Exp(ex, true);
            }
        }
        /// <summary>
        /// 切换表格语言
        /// </summary>
        /// <param name="dt"></param>
        private void ChangeDataTableColTxt(System.Data.DataTable dt)

        {

            for (int i = 0; i < dt.Columns.Count; ++i)
            {
                if (DictStrForLang.ContainsKey(dt.Columns[i].Caption))
                {
                    // Only ColumnName is localized. Caption keeps the original key, so renaming
                    // can run again on every language change. Grid columns must always be looked
                    // up through colX.ColumnName, never by a literal such as "colID".
                    dt.Columns[i].ColumnName = DictStrForLang[dt.Columns[i].Caption];
                }
            }
        }
        protected override void Lang_Changing(object sender, EventArgs arg)
        {
            base.Lang_Changing(sender, arg);
            // The controller's current page table and the master table are renamed separately.
            if (dgvPagesDivController.dtCurTable != null)
            {
                ChangeDataTableColTxt(dgvPagesDivController.dtCurTable);
            }
            if (_dt != null)
            {
                ChangeDataTableColTxt(_dt);
            }
        }

        private void vmsDGV_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == vmsDGV.Columns[colPic.ColumnName].Index)
            {
                try
                {
                    // The picture column is the only one that reacts. A cached file is opened
                    // directly; otherwise a download is started.
                    string fileName = vmsDGV[vmsDGV.Columns[colHidePicLocName.ColumnName].Index, e.RowIndex].Value.ToString();
                    if (File.Exists(fileName))
                    {
                        Process.Start(fileName);
                    }
                    else
                    {
                        fileName = vmsDGV[vmsDGV.Columns[colHidePicSerName.ColumnName].Index, e.RowIndex].Value.ToString();
                        // An empty server name means the record has no capture to fetch.
                        if (fileName.Trim() == string.Empty)
                        {
                            MsgBox.Warning(DictStrForLang["msgImageErr"]);
                            return;
                        }
                        int taskId = 0;
                        // The task id is stored in the row's hidden column so OnImageDownloadDone
                        // can find the row when this download finishes.
                        if (ConstDefine.DataTransceiver.DownloadImage(fileName, 0, vmsDGV[vmsDGV.Columns[colHidePicLocName.ColumnName].Index, e.RowIndex].Value.ToString(), ref taskId))
                        {
                            vmsDGV[vmsDGV.Columns[colHidePicDownHandle.ColumnName].Index, e.RowIndex].Value = taskId.ToString();
                        }
                    }
                }
                catch (Exception)
                {
                    MsgBox.Warning(DictStrForLang["msgImageErr"]);
                }
            }
        }
        /// <summary>
        /// 下载图片成功
        /// </summary>
        /// <param name="taskID"></param>
        internal void OnImageDownloadDone(int taskID)
        {
            try
            {
                for (int i = 0; i < vmsDGV.Rows.Count; i++)
                {
                    // Rows that never started a download hold DBNull here, whose ToString() is
                    // empty, so they never match a task id.
                    if (vmsDGV[vmsDGV.Columns[colHidePicDownHandle.ColumnName].Index, i].Value.ToString() == taskID.ToString())
                    {
                        string fileName = vmsDGV[vmsDGV.Columns[colHidePicLocName.ColumnName].Index, i].Value.ToString();
                        if (File.Exists(fileName))
                        {
                            // The placeholder thumbnail is replaced. The loop stops at the first
                            // matching row whose file exists.
                            vmsDGV[vmsDGV.Columns[colPic.ColumnName].Index, i].Value = new Bitmap(
                           Image.FromFile(fileName), new Size(20, 20));

                            break;
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// 设置控件状态
        /// </summary>
        /// <param name="p"></param>
        internal void SetCtrlState(bool p)
        {
            // true means idle: querying and tab changes are allowed and the busy picture is
            // hidden.
            btnQuery.Enabled = p;
            pictureBox1.Visible = !p;
            UCClientControl.bCanChangeTab = p;
        }
        /// <summary>
        /// 显示提示信息
        /// </summary>
        /// <param name="p"></param>
        internal void ShowMsg(string p)
        {
            lblMsg.Text = p;
        }

       


    }
}
