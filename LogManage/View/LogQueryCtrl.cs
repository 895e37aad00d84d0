/*
 * Provides a WinForms control for querying logs: the user picks a log type, an event of that type
 * and a date and time range, and the query and cancel buttons become ArgCmdInternal commands
 * raised through CmdFire. GetSearchConfig turns the current inputs into a SearchConfig.
 * AddOneRecord turns each DBLogInfo result into a DataRow with the shared _DataTable schema and
 * collects it in _Rows until ShowRecord passes the list to dgvPagesDivController. The two combo
 * boxes are state that several methods share: InitCbLogType fills cbLogType, each change of its
 * selection rebuilds cbAlarmType through InitCbLog, and ChangeDataTableColTxt and AddOneRecord
 * read both selections to decide what columns 9 and 10 hold and how they are titled. ShowMsg,
 * ClearList and EnableControls move their work onto the UI thread when called from another thread,
 * and the constructor sets the order the rest depends on: table, combo contents, selections, then
 * language texts.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Common;
using DevComponents.Editors;
using Common.Data;
using Common.Localizable;

namespace LogManage.View
{
    /// <summary>
    /// 日志查询
    /// </summary>
    public partial class LogQueryCtrl : Common.View.VMS_Ctrl
    {
        #region 变量定义
        /// <summary>
        /// 取消
        /// </summary>
        private bool _bCancel = true;

        /// <summary>
        /// 数据行
        /// </summary>
        private List<DataRow> _Rows;

        /// <summary>
        /// 数据表
        /// </summary>
        private DataTable _DataTable;
        #endregion

        #region 初始化
        /// <summary>
        /// 构造
        /// </summary>
        public LogQueryCtrl()
        {
            // InitializeComponent has to run first, because every later line in the constructor
            // reads or writes a designer-created control such as lblMsg, the date pickers or the
            // combo boxes.
            this.InitializeComponent();
            // _Rows is created once and never reassigned. ClearFileList empties this same list,
            // and ShowRecord passes this same object to LoadData each time.
            _Rows = new List<DataRow>();
            // The control's Name becomes the type name, "LogQueryCtrl", whatever the designer set.
            this.Name = typeof(LogQueryCtrl).Name;
            // The designer text is cleared so no message shows until ShowMsg sets one.
            lblMsg.Text = "";
            // The date pickers keep only a date here, with a midnight time. GetSearchConfig reads
            // just their date part through ToShortDateString.
            dateInputStart.Value = DateTime.Today;
            // The end date matches the start date, so the default query covers a single day.
            dateInputEnd.Value = DateTime.Today;
            // The current time goes through the long time text, so the end picker holds today's
            // date at the current time, at that pattern's precision. The start time picker keeps
            // its designer time of day, midnight, so the default range runs from the start of
            // today to now.
            dateTimeInputEndTime.Value = DateTime.Parse(DateTime.Now.ToLongTimeString());
            // InitDGV runs before Lang_Changing so that _DataTable exists when its headings are
            // renamed.
            this.InitDGV();
            // InitCbLogType only fills cbLogType. No item is selected yet, so SelectedIndexChanged
            // has not fired and cbAlarmType is still empty at this point.
            this.InitCbLogType();
            // Selecting the first log type raises SelectedIndexChanged, which fills cbAlarmType
            // through InitCbLog. This must come after InitCbLogType and before Lang_Changing,
            // which reads both selections.
            this.cbLogType.SelectedIndex = 0;
            // Called once by hand so the combo texts and the headings take the current language at
            // start-up.
            this.Lang_Changing(null, null);

            // Subscribes to the application-wide login event from CommonEvent. The handler below
            // has no statements.
            CommonEvent.UserLogin += new EventHandler(CommonEvent_UserLogin);
            // Subscribes to the matching logout event in the same way.
            CommonEvent.UserLogout += new EventHandler(CommonEvent_UserLogout);
        }

        #endregion

        #region 界面事件

        void CommonEvent_UserLogout(object sender, EventArgs e)
        {

        }

        void CommonEvent_UserLogin(object sender, EventArgs e)
        {
        }

        /// <summary> 
        /// 初始化数据表格（DataGridView）
        /// </summary>
        private void InitDGV()
        {
            // The whole table build is wrapped so that a failure shows a message instead of
            // breaking the constructor that calls InitDGV.
            try
            {
                // A new table is made on each call. InitDGV is called only from the constructor,
                // so _DataTable is built once and its schema is then reused by every NewRow in
                // AddOneRecord.
                _DataTable = new DataTable();
                DataColumn dataCol = new DataColumn();
                /*序号*/
                if (this.DictStrForLang.ContainsKey(ColHeaderTxt.Index.sKey))
                {
                    // DictStrForLang comes from the VMS_Ctrl base class. The heading used here is
                    // whatever text that dictionary holds for the key at construction time.
                    dataCol.ColumnName = this.DictStrForLang[ColHeaderTxt.Index.sKey];
                }
                else
                {
                    // English fallback names are used when the language dictionary has no entry.
                    // ChangeDataTableColTxt later renames only the columns whose key exists.
                    dataCol.ColumnName = "Index";
                }
                // Only the name of dataCol is used; the real column is created by Columns.Add.
                // Column names must be unique within a DataTable, so if two headings translate to
                // the same text, Add throws DuplicateNameException. The catch below then shows it,
                // and InitController is never reached. The order of these Add calls fixes each
                // column's position.
                _DataTable.Columns.Add(dataCol.ColumnName, typeof(int));

                /*开始时间*/
                dataCol = new DataColumn();
                // Each of the ten headings that follow uses the same pattern: the dictionary text
                // if the key is present, otherwise a fixed English name.
                if (this.DictStrForLang.ContainsKey(ColHeaderTxt.StartTime.sKey))
                {
                    dataCol.ColumnName = this.DictStrForLang[ColHeaderTxt.StartTime.sKey];
                }
                else
                {
                    dataCol.ColumnName = "StartTime";
                }
                // Only the Index column is typed int, which fits the _Rows.Count + 1 that
                // AddOneRecord stores there. This column and all the others are typed string.
                _DataTable.Columns.Add(dataCol.ColumnName, typeof(string));

                /*结束时间*/
                dataCol = new DataColumn();
                if (this.DictStrForLang.ContainsKey(ColHeaderTxt.EndTime.sKey))
                {
                    dataCol.ColumnName = this.DictStrForLang[ColHeaderTxt.EndTime.sKey];
                }
                else
                {
                    dataCol.ColumnName = "EndTime";
                }
                // End time is column 2, directly after the start time, matching
                // ColHeaderTxt.EndTime.nIndex.
                _DataTable.Columns.Add(dataCol.ColumnName, typeof(string));

                /*日志描述*/
                dataCol = new DataColumn();
                if (this.DictStrForLang.ContainsKey(ColHeaderTxt.Description.sKey))
                {
                    dataCol.ColumnName = this.DictStrForLang[ColHeaderTxt.Description.sKey];
                }
                else
                {
                    dataCol.ColumnName = "Description";
                }
                // Description becomes column 3. AddOneRecord fills it from logInfo.Description.
                _DataTable.Columns.Add(dataCol.ColumnName, typeof(string));

                /*设备名称*/
                dataCol = new DataColumn();
                if (this.DictStrForLang.ContainsKey(ColHeaderTxt.DeviceName.sKey))
                {
                    dataCol.ColumnName = this.DictStrForLang[ColHeaderTxt.DeviceName.sKey];
                }
                else
                {
                    dataCol.ColumnName = "DeviceName";
                }
                // Device name becomes column 4.
                _DataTable.Columns.Add(dataCol.ColumnName, typeof(string));


                /*设备ID*/
                dataCol = new DataColumn();
                if (this.DictStrForLang.ContainsKey(ColHeaderTxt.DeviceID.sKey))
                {
                    dataCol.ColumnName = this.DictStrForLang[ColHeaderTxt.DeviceID.sKey];
                }
                else
                {
                    dataCol.ColumnName = "DeviceID";
                }
                // The column titled as a device ID is filled in AddOneRecord from logInfo.GUID.
                _DataTable.Columns.Add(dataCol.ColumnName, typeof(string));

                /*车牌号码*/
                dataCol = new DataColumn();
                if (this.DictStrForLang.ContainsKey(ColHeaderTxt.PlateNum.sKey))
                {
                    dataCol.ColumnName = this.DictStrForLang[ColHeaderTxt.PlateNum.sKey];
                }
                else
                {
                    dataCol.ColumnName = "PlateNum";
                }
                // Plate number becomes column 6.
                _DataTable.Columns.Add(dataCol.ColumnName, typeof(string));

                /*线  路*/
                dataCol = new DataColumn();
                if (this.DictStrForLang.ContainsKey(ColHeaderTxt.Line.sKey))
                {
                    dataCol.ColumnName = this.DictStrForLang[ColHeaderTxt.Line.sKey];
                }
                else
                {
                    dataCol.ColumnName = "Line";
                }
                // Line becomes column 7.
                _DataTable.Columns.Add(dataCol.ColumnName, typeof(string));

                /*驾驶员*/
                dataCol = new DataColumn();
                if (this.DictStrForLang.ContainsKey(ColHeaderTxt.Driver.sKey))
                {
                    dataCol.ColumnName = this.DictStrForLang[ColHeaderTxt.Driver.sKey];
                }
                else
                {
                    dataCol.ColumnName = "Driver";
                }
                // Driver becomes column 8, the last column whose heading does not depend on the
                // selected log type and event.
                _DataTable.Columns.Add(dataCol.ColumnName, typeof(string));

                /*数据1*/
                dataCol = new DataColumn();
                if (this.DictStrForLang.ContainsKey(ColHeaderTxt.Data1.sKey))
                {
                    dataCol.ColumnName = this.DictStrForLang[ColHeaderTxt.Data1.sKey];
                }
                else
                {
                    dataCol.ColumnName = "Data1";
                }
                // Column 9 starts with the generic Data1 heading. ChangeDataTableColTxt may later
                // retitle it as a user name, a network mode or a single space.
                _DataTable.Columns.Add(dataCol.ColumnName, typeof(string));

                /*数据2*/
                dataCol = new DataColumn();
                if (this.DictStrForLang.ContainsKey(ColHeaderTxt.Data2.sKey))
                {
                    dataCol.ColumnName = this.DictStrForLang[ColHeaderTxt.Data2.sKey];
                }
                else
                {
                    dataCol.ColumnName = "Data2";
                }
                // Column 10 is the last of the eleven columns (positions 0 to 10).
                _DataTable.Columns.Add(dataCol.ColumnName, typeof(string));

                // The pager controller receives the grid and the still-empty table; rows are
                // handed over later as a list through LoadData.
                dgvPagesDivController.InitController(vmsDGV, _DataTable);
            }
            catch (Exception exc)
            {
                // Any failure while building the table ends up here as a message box.
                MsgBox.Error(exc.Message);
            }
        }

        /// <summary>
        /// 列头名
        /// </summary>
        private struct ColHeaderTxt
        {
            /// <summary>
            /// 序号
            /// </summary>
            internal struct Index
            {
                /// <summary>
                /// sKey is the lookup key for the heading in the language dictionary, and nIndex is
                /// the column position. Positions 0 to 10 must follow the order of Columns.Add in
                /// InitDGV and the literal indexes used in ChangeDataTableColTxt and AddOneRecord.
                /// </summary>
                internal const string sKey = "ColIndex";
                /// <summary>
                /// AddOneRecord writes column 0 by its literal position, not through this constant.
                /// </summary>
                internal const int nIndex = 0;
            }
            /// <summary>
            /// 开始时间
            /// </summary>
            internal struct StartTime
            {
                internal const string sKey = "ColStartTime";
                /// <summary>
                /// AddOneRecord uses this constant to place logInfo.StartTime, while
                /// ChangeDataTableColTxt uses the literal 1. Both must change together.
                /// </summary>
                internal const int nIndex = 1;
            }
            /// <summary>
            /// 结束时间
            /// </summary>
            internal struct EndTime
            {
                internal const string sKey = "ColEndTime";
                /// <summary>
                /// Same pairing as StartTime: the constant is used in AddOneRecord and the literal
                /// 2 in ChangeDataTableColTxt.
                /// </summary>
                internal const int nIndex = 2;
            }
            /// <summary>
            /// 日志描述
            /// </summary>
            internal struct Description
            {
                internal const string sKey = "ColDescription";
                /// <summary>
                /// Position 3, used the same way for the description.
                /// </summary>
                internal const int nIndex = 3;
            }
            /// <summary>
            /// 设备名称
            /// </summary>
            internal struct DeviceName
            {
                internal const string sKey = "ColDeviceName";
                /// <summary>
                /// Position 4, for the device name.
                /// </summary>
                internal const int nIndex = 4;
            }
            /// <summary>
            /// 设备ID
            /// </summary>
            internal struct DeviceID
            {
                internal const string sKey = "ColDeviceID";
                /// <summary>
                /// Position 5, which receives the GUID value.
                /// </summary>
                internal const int nIndex = 5;
            }
            /// <summary>
            /// 车牌号码
            /// </summary>
            internal struct PlateNum
            {
                internal const string sKey = "ColPlateNum";
                /// <summary>
                /// Position 6, for the plate number.
                /// </summary>
                internal const int nIndex = 6;
            }
            /// <summary>
            /// 线路
            /// </summary>
            internal struct Line
            {
                internal const string sKey = "ColLine";
                /// <summary>
                /// Position 7, for the line.
                /// </summary>
                internal const int nIndex = 7;
            }
            /// <summary>
            /// 驾驶员
            /// </summary>
            internal struct Driver
            {
                internal const string sKey = "ColDriver";
                /// <summary>
                /// Position 8, for the driver.
                /// </summary>
                internal const int nIndex = 8;
            }
            /// <summary>
            /// 数据1
            /// </summary>
            internal struct Data1
            {
                /// <summary>
                /// The headings and contents of Data1 and Data2 are replaced per log type and event
                /// in ChangeDataTableColTxt and AddOneRecord.
                /// </summary>
                internal const string sKey = "ColData1";
                /// <summary>
                /// Position 9. Its content depends on the log type: a user name for client logs, a
                /// connection type or raw value for some device alarms, otherwise empty text.
                /// </summary>
                internal const int nIndex = 9;
            }
            /// <summary>
            /// 数据2
            /// </summary>
            internal struct Data2
            {
                internal const string sKey = "ColData2";
                /// <summary>
                /// Position 10. It holds data only for speed-out alarms and is empty text in every
                /// other case AddOneRecord handles.
                /// </summary>
                internal const int nIndex = 10;
            }
        }
        #endregion

        #region 公有接口

        //命令
        private CmdExecute _cmdFire;
        /// <summary>
        /// Subscribers receive ArgCmdInternal commands from the query and cancel buttons.
        /// _cmdFire is invoked directly and synchronously from those click handlers on the UI
        /// thread.
        /// </summary>
        internal event CmdExecute CmdFire
        {
            // Subscribers are combined into the single multicast delegate _cmdFire. The click
            // handlers invoke it without a null check, so at least one handler must be attached
            // before either button is clicked.
            add { _cmdFire += value; }
            // Removing the last subscriber leaves _cmdFire null.
            remove { _cmdFire -= value; }
        }

        /// <summary>
        /// 获取查询选项
        /// </summary>
        internal bool GetSearchConfig(ref SearchConfig searchConfig)
        {
            // The date from one picker and the time of day from the other are joined as text in
            // the current culture, then parsed back with the same culture. Only the fields shown
            // by the culture's long time pattern survive the round trip.
            DateTime dtStart = DateTime.Parse(string.Format("{0} {1}", dateInputStart.Value.ToShortDateString(), dateTimeInputStartTime.Value.ToLongTimeString()));
            // The end value is built the same way. By default it carries the current time that the
            // constructor placed in the end time picker.
            DateTime dtEnd = DateTime.Parse(string.Format("{0} {1}", dateInputEnd.Value.ToShortDateString(), dateTimeInputEndTime.Value.ToLongTimeString()));
            // An equal start and end is rejected, not only an inverted one. With the constructor
            // defaults (start of today to the current time), the range is empty only if the
            // control is opened at exactly midnight.
            if (dtEnd <= dtStart)
            {

                // The message text is looked up in LangMng.DictStrTableMsg, using the enum
                // member's name as the key.
                ShowMsg(LangMng.DictStrTableMsg[LangKey.Msg.ErrTimeRange.ToString()]);
                // On false, searchConfig is untouched, because every assignment comes after this
                // check.
                return false;
            }

            // cbAlarmType always has a selection after InitCbLog, unless its item list is empty.
            // In that case SelectedItem is null and reading Tag below throws.
            ComboItem cbItem = (ComboItem)cbAlarmType.SelectedItem;
            // The runtime type of the event tag decides which enum supplies LogEvent. A tag of any
            // other type leaves LogEvent as the caller passed it in.
            if (cbItem.Tag.GetType() == typeof(AlarmType))
            {
                // The alarm enum is stored as its underlying int. SearchConfig does not keep which
                // enum the number came from; LogType, set below, is what separates the two number
                // ranges.
                searchConfig.LogEvent = (int)((AlarmType)cbItem.Tag);
            }
            else if (cbItem.Tag.GetType() == typeof(Log_SubType_System))
            {
                // System log subtypes are stored as int in the same field.
                searchConfig.LogEvent = (int)((Log_SubType_System)cbItem.Tag);
            }

            // The unboxing cast needs Tag to be a Log_MainType, which InitCbLogType guarantees for
            // every item it adds.
            searchConfig.LogType = (Log_MainType)((ComboItem)cbLogType.SelectedItem).Tag;

            // The "u" pattern is culture-invariant, so this text has a fixed layout no matter
            // which culture was used for the parse above.
            string str = string.Format("{0:u}", dtStart);
            // The "u" format gives sortable text of the form yyyy-MM-dd HH:mm:ss followed by the
            // letter Z. Removing the last character drops that Z and leaves 19 characters. This
            // format does not convert the value to UTC, so the text carries the local wall-clock
            // time with no zone marker.
            searchConfig.sStartTime = str.Remove(str.Length - 1);
            str = string.Format("{0:u}", dtEnd);
            // Both strings share one fixed-width layout, so sorting them as text gives the same
            // order as sorting them as times.
            searchConfig.sEndTime = str.Remove(str.Length - 1);
            // True is returned only after LogType, both time strings and (for the two known tag
            // types) LogEvent have been written.
            return true;
        }
        #endregion

        #region 事件


        /// <summary>
        /// The query button sends a command and does nothing else. Reading the inputs is left to
        /// whatever handles the command, for example through GetSearchConfig.
        /// </summary>
        private void btnQuery_Click(object sender, EventArgs e)
        {
            ArgCmdInternal arg = new ArgCmdInternal();
            // cmdQueryLog tells subscribers that a search was asked for, and btnCancel_Click sends
            // cmdQueryCancel in the same way.
            arg.eCmd = cmdInternal.cmdQueryLog;
            // Columns 9 and 10 are renamed after the query command is sent, to match the log type
            // and event selected at that moment.
            _cmdFire(this, arg);
            if (dgvPagesDivController.dtCurTable != null)
            {
                // The pager's current table and _DataTable are renamed separately, each only when
                // it exists.
                ChangeDataTableColTxt(dgvPagesDivController.dtCurTable);

            }
            if (_DataTable != null)
            {
                // _DataTable is the schema used for new rows, so renaming it keeps later NewRow
                // calls in step with the visible headings.
                ChangeDataTableColTxt(_DataTable);
            }
        }
        protected override void Lang_Changing(object sender, EventArgs arg)
        {
            // The base handler runs first. Everything below then reads DictStrForLang and the
            // CommonHelper description methods to rebuild the texts.
            base.Lang_Changing(sender, arg);
            try
            {
                // Starting at 1 gives the same numbering that InitCbLog produced, so rebuilt texts
                // differ from the originals only in language.
                int nIndex = 1;
                // Tag holds a boxed Log_MainType, and Equals on it compares both type and value,
                // so only a tag of that enum can match.
                if (((ComboItem)cbLogType.SelectedItem).Tag.Equals(Log_MainType.LogType_Device))
                {
                    //报警
                    foreach (ComboItem item in this.cbAlarmType.Items)
                    {
                        // Texts are rebuilt from the enum kept in Tag, so the "1. ", "2. "
                        // numbering stays contiguous after a language change. The AlarmType cast
                        // relies on InitCbLog having filled these items for the same log type.
                        item.Text = nIndex.ToString() + ". " + CommonHelper.GetAlarmDesc((AlarmType)item.Tag);
                        // The counter advances once per existing item. Items hidden by
                        // configuration in InitCbLog are not in the list, so they take no number.
                        nIndex++;
                    }
                }
                else if (((ComboItem)cbLogType.SelectedItem).Tag.Equals(Log_MainType.LogType_Client))
                {
                    //系统
                    foreach (ComboItem item in this.cbAlarmType.Items)
                    {
                        // Client logs use the system-subtype descriptions, and the cast matches
                        // the Log_SubType_System tags InitCbLog puts in for this type.
                        item.Text = nIndex.ToString() + ". " + CommonHelper.GetSysLogTypeDesc((Log_SubType_System)item.Tag);
                        nIndex++;
                    }
                }

                // Numbering restarts so that the log type list also begins at 1.
                nIndex = 1;
                foreach (ComboItem item in this.cbLogType.Items)
                {
                    // Every log type item is relabelled. Log_MainType.LogType_Invalid is not in
                    // the list, so it needs no check here.
                    item.Text = nIndex.ToString() + ". " + CommonHelper.GetLogTypeDesc((Log_MainType)item.Tag);
                    nIndex++;
                }
                // Renamed here as well so the headings follow the language without a new query.
                if (dgvPagesDivController.dtCurTable != null)
                {
                    // Column renaming is the last step, so a heading collision in
                    // ChangeDataTableColTxt leaves the combo texts already updated.
                    ChangeDataTableColTxt(dgvPagesDivController.dtCurTable);

                }
                if (_DataTable != null)
                {
                    ChangeDataTableColTxt(_DataTable);
                }
            }
            catch (Exception exc)
            {
                // Errors, including any from the first call in the constructor, are shown and not
                // rethrown.
                MsgBox.Error(exc.Message);
            }
        }

        /// <summary>
        /// 改变数据表的列头字符
        /// </summary>
        private void ChangeDataTableColTxt(DataTable table)
        {
            // Positions 0 to 8 take the plain dictionary headings. Each rename is independent, so
            // a missing key affects only its own column.
            if (this.DictStrForLang.ContainsKey(ColHeaderTxt.Index.sKey))
            {
                // Columns are addressed by position, which relies on the order set in InitDGV. A
                // missing key keeps the heading already there.
                table.Columns[0].ColumnName = this.DictStrForLang[ColHeaderTxt.Index.sKey];
            }
            if (this.DictStrForLang.ContainsKey(ColHeaderTxt.StartTime.sKey))
            {
                table.Columns[1].ColumnName = this.DictStrForLang[ColHeaderTxt.StartTime.sKey];
            }
            if (this.DictStrForLang.ContainsKey(ColHeaderTxt.EndTime.sKey))
            {
                table.Columns[2].ColumnName = this.DictStrForLang[ColHeaderTxt.EndTime.sKey];
            }
            if (this.DictStrForLang.ContainsKey(ColHeaderTxt.Description.sKey))
            {
                table.Columns[3].ColumnName = this.DictStrForLang[ColHeaderTxt.Description.sKey];
            }
            if (this.DictStrForLang.ContainsKey(ColHeaderTxt.DeviceName.sKey))
            {
                table.Columns[4].ColumnName = this.DictStrForLang[ColHeaderTxt.DeviceName.sKey];
            }
            if (this.DictStrForLang.ContainsKey(ColHeaderTxt.DeviceID.sKey))
            {
                table.Columns[5].ColumnName = this.DictStrForLang[ColHeaderTxt.DeviceID.sKey];
            }
            if (this.DictStrForLang.ContainsKey(ColHeaderTxt.PlateNum.sKey))
            {
                table.Columns[6].ColumnName = this.DictStrForLang[ColHeaderTxt.PlateNum.sKey];
            }
            if (this.DictStrForLang.ContainsKey(ColHeaderTxt.Line.sKey))
            {
                table.Columns[7].ColumnName = this.DictStrForLang[ColHeaderTxt.Line.sKey];
            }
            if (this.DictStrForLang.ContainsKey(ColHeaderTxt.Driver.sKey))
            {
                table.Columns[8].ColumnName = this.DictStrForLang[ColHeaderTxt.Driver.sKey];
            }
            // Data1 and Data2 are first restored to their standard headings. When both keys exist,
            // this clears any " " or "  " left by an earlier event before the branches below
            // assign them again. Without it, moving from an online alarm (column 10 named " ") to
            // another alarm would try to give column 9 the same name.
            if (this.DictStrForLang.ContainsKey(ColHeaderTxt.Data1.sKey))
            {
                table.Columns[9].ColumnName = this.DictStrForLang[ColHeaderTxt.Data1.sKey];
            }
            if (this.DictStrForLang.ContainsKey(ColHeaderTxt.Data2.sKey))
            {
                table.Columns[10].ColumnName = this.DictStrForLang[ColHeaderTxt.Data2.sKey];
            }
            // Headings follow the log type selected now, which may differ from the one a running
            // query was started with.
            ComboItem cbItem =(ComboItem)cbLogType.SelectedItem;
            // The unboxing cast relies on every cbLogType item carrying a Log_MainType tag. A null
            // SelectedItem would throw before the cast.
            Log_MainType logType = (Log_MainType)cbItem.Tag;
            // The log type checked here is the current combo selection, not the one saved in any
            // SearchConfig.
            if(logType==Log_MainType.LogType_Client)
            {
                // System logs show the user name in column 9, with a literal fallback when the key
                // is missing.
                table.Columns[9].ColumnName=DictStrForLang.ContainsKey("UserName")?DictStrForLang["UserName"]:"用户";
                // A blank heading is allowed, but it must differ from every other column name.
                table.Columns[10].ColumnName=" ";
            }
            else if (logType == Log_MainType.LogType_Device)
            {
                ComboItem cbItem1 = (ComboItem)cbAlarmType.SelectedItem;
                // The unboxing cast is valid because, while the Device type is selected, InitCbLog
                // has filled cbAlarmType with AlarmType tags only.
                AlarmType alarmtype =(AlarmType)cbItem1.Tag;
                // Speed-out is the one event whose rows carry both Data1 and Data2. It keeps the
                // two generic headings, matching the raw values AddOneRecord copies.
                if (alarmtype == AlarmType.AlarmType_SpeedOut)
                {
                    if (this.DictStrForLang.ContainsKey(ColHeaderTxt.Data2.sKey))
                    {
                        // Column 10 is renamed before column 9 here. Both were already given these
                        // same names just above, so this only repeats them.
                        table.Columns[10].ColumnName = this.DictStrForLang[ColHeaderTxt.Data2.sKey];
                    }
                    if (this.DictStrForLang.ContainsKey(ColHeaderTxt.Data1.sKey))
                    {
                        // If the Data1 key is missing, column 9 keeps the name it had before this
                        // call.
                        table.Columns[9].ColumnName = this.DictStrForLang[ColHeaderTxt.Data1.sKey];
                    }
                }
                else if (((int)alarmtype == (int)AlarmType.AlarmType_Device_Link)||((int)alarmtype == (int)AlarmType.AlarmType_Device_offLink))
                {
                    // Online and offline events share one layout: column 9 names the network mode,
                    // using a LangMng entry when present and a literal fallback otherwise. This
                    // matches the connection type text AddOneRecord writes.
                    table.Columns[9].ColumnName = LangMng.DictStrTableMsg.ContainsKey("NetMode")?LangMng.DictStrTableMsg["NetMode"]:"连网方式";
                    // A single space is used for the empty column 10, which differs from the
                    // network mode heading in column 9.
                    table.Columns[10].ColumnName = " ";
                }
                else
                {
                    // One space and two spaces keep the two blank headings distinct, since a
                    // DataTable cannot hold two columns with the same name.
                    table.Columns[9].ColumnName = " ";
                    // Every other device event shows no extra data, and AddOneRecord writes empty
                    // text into both columns for these events.
                    table.Columns[10].ColumnName ="  ";
                }
            }
 
        }

        /// <summary>
        /// 显示消息
        /// </summary>
        public void ShowMsg(string msg)
        {
            // Calls from worker threads are marshalled to the UI thread, and Invoke blocks the
            // caller until the label is set.
            if (InvokeRequired)
            {
                // The argument array carries the single string that ShowMessage expects. Invoke
                // returns only after the UI thread has run it.
                Invoke(new DVoidStr(ShowMessage), new object[] { msg });
            }
            else
            {
                // On the UI thread, the label is set directly with no marshalling.
                ShowMessage(msg);
            }
        }
        private void ShowMessage(string msg)
        {
            // ShowMessage only runs on the UI thread, either directly or through Invoke from
            // ShowMsg.
            lblMsg.Text = msg;
        }
        /// <summary>
        /// 清空列表
        /// </summary>
        public void ClearList()
        {
            // ClearList can be called from any thread. Only the UI thread touches _Rows and the
            // pager here.
            if (InvokeRequired)
            {
                // Same marshalling as ShowMsg. The row list and the pager are cleared together.
                Invoke(new MethodInvoker(ClearFileList));
            }
            else
            {
                // When called on the UI thread, both stores are cleared directly.
                ClearFileList();
            }
        }

        /// <summary>
        /// 清空
        /// </summary>
        private void ClearFileList()
        {
            // Clearing _Rows also restarts the row numbers in AddOneRecord at 1.
            this._Rows.Clear();
            // The pager is cleared after the row list, so nothing is left that a later ShowRecord
            // could reload.
            this.dgvPagesDivController.Clear();
        }

        /// <summary>
        /// 设置控件
        /// </summary>
        internal void EnableControls(bool isEnable)
        {
            // Like ShowMsg and ClearList, this is the entry point for other threads, and the
            // private EnableCtrls does the work.
            if (InvokeRequired)
            {
                // The bool is boxed into the argument array and unboxed as EnableCtrls' parameter
                // on the UI thread.
                Invoke(new DVoidBool(EnableCtrls), new object[] { isEnable });
            }
            else
            {
                // On the UI thread, the controls switch at once.
                EnableCtrls(isEnable);
            }
        }
        /// <summary>
        /// 设置控件可用
        /// </summary>
        private void EnableCtrls(bool isEnable)
        {
            // btnCancel is not in this list, so it stays usable while a query runs. pictureBox1 is
            // shown as the busy sign only while the inputs are disabled.
            btnQuery.Enabled = isEnable;
            // Both date pickers and both time pickers are locked together, so GetSearchConfig
            // cannot see a half-edited range while a query runs.
            dateInputEnd.Enabled = isEnable;
            dateInputStart.Enabled = isEnable;
            dateTimeInputEndTime.Enabled = isEnable;
            dateTimeInputStartTime.Enabled = isEnable;
            // cbLogType is not in this list, so the log type can still change during a query.
            // AddOneRecord and ChangeDataTableColTxt read its current selection each time.
            cbAlarmType.Enabled = isEnable;
            // The picture box appears when the inputs are disabled and hides when they are enabled
            // again.
            pictureBox1.Visible = !isEnable;
            // _bCancel is true while idle and false while a query runs, matching its initial
            // value.
            _bCancel = isEnable;
        }


        /// <summary>
        /// 增加一条记录
        /// </summary>
        public void AddOneRecord(DBResult info)
        {
            // A null record is ignored.
            if (info == null)
                return;

            // info must be a DBLogInfo; any other DBResult makes this cast throw
            // InvalidCastException.
            DBLogInfo logInfo = (DBLogInfo)info;
            // NewRow only gives a row with the table's schema; the row is not added to
            // _DataTable.Rows. It is kept in _Rows until ShowRecord hands the list to the pager.
            DataRow dataRow = _DataTable.NewRow();
            // Row numbers are 1-based over the whole result: the third record received gets 3.
            // Column 0 is ColHeaderTxt.Index.
            dataRow[0] = _Rows.Count + 1;
            // Times are copied as they arrive. The columns are string-typed, and no reformatting
            // is done here.
            dataRow[ColHeaderTxt.StartTime.nIndex] = logInfo.StartTime;
            dataRow[ColHeaderTxt.EndTime.nIndex] = logInfo.EndTime;
            dataRow[ColHeaderTxt.Description.nIndex] = logInfo.Description;
            dataRow[ColHeaderTxt.DeviceName.nIndex] = logInfo.DeviceName;
            // The DeviceID column holds the record's GUID.
            dataRow[ColHeaderTxt.DeviceID.nIndex] = logInfo.GUID;
            dataRow[ColHeaderTxt.PlateNum.nIndex] = logInfo.PlateNum;
            dataRow[ColHeaderTxt.Line.nIndex] = logInfo.Line;
            // Columns 1 to 8 are filled the same way for every log type. Only columns 9 and 10
            // depend on the selections below.
            dataRow[ColHeaderTxt.Driver.nIndex] = logInfo.Driver;
            // Data1 and Data2 are filled according to the log type and event selected when the
            // record arrives.
            ComboItem cbItem =(ComboItem)cbLogType.SelectedItem;
            // The log type comes from the combo at the moment the record arrives. If it changed
            // after the query started, the record is laid out for the new type.
            Log_MainType logType = (Log_MainType)cbItem.Tag;
            // Client logs show the user name in column 9, in step with the "UserName" heading
            // ChangeDataTableColTxt sets for this type.
            if (logType==Log_MainType.LogType_Client)
            {
                dataRow[ColHeaderTxt.Data1.nIndex] = logInfo.UserName;
                // Column 10 gets empty text instead of DBNull, matching its blank heading.
                dataRow[ColHeaderTxt.Data2.nIndex] = "";
            }
            else if (logType == Log_MainType.LogType_Device)
            {
                ComboItem cbItem1 = (ComboItem)cbAlarmType.SelectedItem;
                // The unboxing cast holds while cbAlarmType was filled for the Device type. It
                // throws if Tag is of another type.
                AlarmType alarmtype = (AlarmType)cbItem1.Tag;
                // The enum values are compared as ints. Both online and offline events decode
                // Data1 as a connection type.
                if (((int)alarmtype == (int)AlarmType.AlarmType_Device_Link)||((int)alarmtype == (int)AlarmType.AlarmType_Device_offLink))
                {
                    // Data1 must hold integer text here, or int.Parse throws FormatException and
                    // the method exits without adding the row. A value that matches none of the
                    // three ConnectType values leaves column 9 as DBNull.
                    if(int.Parse(logInfo.Data1)==(int)eDeviceConnectType.ConnectType_3G)
                    {
                        // Data1 is parsed again in each else-if below, so a Wifi value is parsed
                        // twice and a Cable value three times before it matches. A null Data1
                        // makes int.Parse throw ArgumentNullException.
                        dataRow[ColHeaderTxt.Data1.nIndex] = LangMng.DictStrTableMsg.ContainsKey("InfoConnectType3G")?LangMng.DictStrTableMsg["InfoConnectType3G"]:"3G";
                    }
                    else if (int.Parse(logInfo.Data1) == (int)eDeviceConnectType.ConnectType_Wifi)
                    {
                        // Each label comes from LangMng.DictStrTableMsg, with a literal fallback
                        // when the key is missing, so the row never stores a raw number for a
                        // known type.
                        dataRow[ColHeaderTxt.Data1.nIndex] = LangMng.DictStrTableMsg.ContainsKey("InfoConnectTypeWifi")?LangMng.DictStrTableMsg["InfoConnectTypeWifi"]:"Wifi";
                    }
                    else if (int.Parse(logInfo.Data1) == (int)eDeviceConnectType.ConnectType_Cable)
                    {
                        // The key is looked up exactly as written, since dictionary lookups here
                        // are case-sensitive by default.
                        dataRow[ColHeaderTxt.Data1.nIndex] = LangMng.DictStrTableMsg.ContainsKey("infoConnectTypeCable")?LangMng.DictStrTableMsg["infoConnectTypeCable"]:"有线";
                    }
                    // Only the connection type is shown for these alarms, and Data2 stays empty.
                    dataRow[ColHeaderTxt.Data2.nIndex] = "";
                }
                else if (alarmtype== AlarmType.AlarmType_SpeedOut)
                {
                    // Speed-out passes both raw values through unchanged.
                    dataRow[ColHeaderTxt.Data1.nIndex] = logInfo.Data1;
                    // Speed-out is the only case that fills column 10 with data, which matches the
                    // generic Data2 heading kept for it.
                    dataRow[ColHeaderTxt.Data2.nIndex] = logInfo.Data2;
                }
                else
                {
                    // All other device events leave both extra columns as empty text, in step with
                    // the " " and "  " headings.
                    dataRow[ColHeaderTxt.Data1.nIndex] = "";
                    // Column 10 is empty for the same events.
                    dataRow[ColHeaderTxt.Data2.nIndex] = "";
                }
            }
            // Rows only accumulate here; ClearList empties them.
            _Rows.Add(dataRow);
        }

        /// <summary>
        /// 显示记录
        /// </summary>
        public void ShowRecord()
        {
            // With no rows, nothing is loaded and the grid keeps what it showed before.
            if (_Rows.Count < 1)
                return;
            
            /*添加一行*/
            dgvPagesDivController.LoadData(this._Rows);
            
        }

        #endregion

        /// <summary>
        /// Cancel is the only button that EnableCtrls never disables, so this handler can run while
        /// a query is in progress.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The inputs are re-enabled before the cancel command is sent, whatever the handler
            // then does with it.
            EnableControls(true);
            // A fresh argument object is created for each click, so subscribers never share one
            // command instance.
            ArgCmdInternal arg = new ArgCmdInternal();
            arg.eCmd =cmdInternal.cmdQueryCancel;
            // As in btnQuery_Click, this call needs at least one CmdFire subscriber.
            _cmdFire(this, arg);
        }

        /// <summary>
        /// 初始化事件下拉菜单
        /// </summary>
        private void InitCbLog(Log_MainType logType)
        {
            ComboItem comboItem = new ComboItem();
            // Event numbering starts at 1 and counts only the items actually added.
            int nIndex=1;
            // Each branch clears the list itself, so a log type that matches neither branch leaves
            // the previous event list in place.
            if(logType==Log_MainType.LogType_Device)
            {
                //报警
                cbAlarmType.Items.Clear();
                // Enum.GetValues returns the values sorted by numeric value, so the dropdown
                // follows the AlarmType values, not the order of these cases.
                foreach (AlarmType n in Enum.GetValues(typeof(AlarmType)))
                {
                    // Every AlarmType value reaches this switch once, in numeric order.
                    switch (n)
                    {
                        // The invalid type is never offered.
                        case AlarmType.AlarmType_Invalid:
                            //不显示
                            break;
                        // From here on, each named case adds its item only when its own
                        // configuration flag is true.
                        case AlarmType.AlarmType_Acc_Fire:
                            // Each listed alarm appears only when its flag in
                            // AppConfig.ConfigMng.FunConfig.AlarmType is set. nIndex grows only
                            // when an item is added, so the numbers stay contiguous: with the
                            // second kind switched off, the third is shown as "2. ".
                            if(AppConfig.ConfigMng.FunConfig.AlarmType.AccFire)
                            {
                                comboItem = new ComboItem();
                                comboItem.Text = nIndex.ToString() + ". " + CommonHelper.GetAlarmDesc(n);
                                comboItem.Tag = n;
                                cbAlarmType.Items.Add(comboItem);
                                nIndex=nIndex+1;
                            }
                            break;
                        case AlarmType.AlarmType_Acc_ShutDown:
                            if (AppConfig.ConfigMng.FunConfig.AlarmType.AccShutDown)
                            {
                                comboItem = new ComboItem();
                                comboItem.Text = nIndex.ToString() + ". " + CommonHelper.GetAlarmDesc(n);
                                comboItem.Tag = n;
                                cbAlarmType.Items.Add(comboItem);
                                nIndex = nIndex + 1;
                            }
                            break;
                        case AlarmType.AlarmType_BackDoor_Close:
                            if (AppConfig.ConfigMng.FunConfig.AlarmType.BackDoorClose)
                            {
                                comboItem = new ComboItem();
                                comboItem.Text = nIndex.ToString() + ". " + CommonHelper.GetAlarmDesc(n);
                                comboItem.Tag = n;
                                cbAlarmType.Items.Add(comboItem);
                                nIndex = nIndex + 1;
                            }
                            break;
                        case AlarmType.AlarmType_BackDoor_Open:
                            if (AppConfig.ConfigMng.FunConfig.AlarmType.BackDoorOpen)
                            {
                                comboItem = new ComboItem();
                                comboItem.Text = nIndex.ToString() + ". " + CommonHelper.GetAlarmDesc(n);
                                comboItem.Tag = n;
                                cbAlarmType.Items.Add(comboItem);
                                nIndex = nIndex + 1;
                            }
                            break;
                        case AlarmType.AlarmType_Bounder_OutOfRange:
                            if (AppConfig.ConfigMng.FunConfig.AlarmType.BounderOut)
                            {
                                comboItem = new ComboItem();
                                comboItem.Text = nIndex.ToString() + ". " + CommonHelper.GetAlarmDesc(n);
                                comboItem.Tag = n;
                                cbAlarmType.Items.Add(comboItem);
                                nIndex = nIndex + 1;
                            }
                            break;
                        case AlarmType.AlarmType_Bounder_Reset:
                            // The reset event has its own flag, BounderOutCancel, so it can be
                            // listed even when the out-of-range event is hidden.
                            if (AppConfig.ConfigMng.FunConfig.AlarmType.BounderOutCancel)
                            {
                                comboItem = new ComboItem();
                                comboItem.Text = nIndex.ToString() + ". " + CommonHelper.GetAlarmDesc(n);
                                comboItem.Tag = n;
                                cbAlarmType.Items.Add(comboItem);
                                nIndex = nIndex + 1;
                            }
                            break;
                        case AlarmType.AlarmType_BoxDoorAlarm:
                            if (AppConfig.ConfigMng.FunConfig.AlarmType.BoxDoorAlarm)
                            {
                                comboItem = new ComboItem();
                                comboItem.Text = nIndex.ToString() + ". " + CommonHelper.GetAlarmDesc(n);
                                comboItem.Tag = n;
                                cbAlarmType.Items.Add(comboItem);
                                nIndex = nIndex + 1;
                            }
                            break;
                        // Offline events get their column 9 text decoded as a connection type in
                        // AddOneRecord, so hiding them here also hides that layout.
                        case AlarmType.AlarmType_Device_offLink:
                            if (AppConfig.ConfigMng.FunConfig.AlarmType.DeviceOffline)
                            {
                                comboItem = new ComboItem();
                                comboItem.Text = nIndex.ToString() + ". " + CommonHelper.GetAlarmDesc(n);
                                comboItem.Tag = n;
                                cbAlarmType.Items.Add(comboItem);
                                nIndex = nIndex + 1;
                            }
                            break;
                        // Online events share the offline layout, both for headings and for row
                        // data.
                        case AlarmType.AlarmType_Device_Link:
                            if (AppConfig.ConfigMng.FunConfig.AlarmType.DeviceOnline)
                            {
                                comboItem = new ComboItem();
                                comboItem.Text = nIndex.ToString() + ". " + CommonHelper.GetAlarmDesc(n);
                                comboItem.Tag = n;
                                cbAlarmType.Items.Add(comboItem);
                                nIndex = nIndex + 1;
                            }
                            break;
                        case AlarmType.AlarmType_InvalidDoor_OpenClose:
                            if (AppConfig.ConfigMng.FunConfig.AlarmType.DoorOperationInvalid)
                            {
                                comboItem = new ComboItem();
                                comboItem.Text = nIndex.ToString() + ". " + CommonHelper.GetAlarmDesc(n);
                                comboItem.Tag = n;
                                cbAlarmType.Items.Add(comboItem);
                                nIndex = nIndex + 1;
                            }
                            break;
                        case AlarmType.AlarmType_FatigueDriver:
                            if (AppConfig.ConfigMng.FunConfig.AlarmType.DriveTired)
                            {
                                comboItem = new ComboItem();
                                comboItem.Text = nIndex.ToString() + ". " + CommonHelper.GetAlarmDesc(n);
                                comboItem.Tag = n;
                                cbAlarmType.Items.Add(comboItem);
                                nIndex = nIndex + 1;
                            }
                            break;
                        case AlarmType.AlarmType_FatigueDriver_Reset:
                            if (AppConfig.ConfigMng.FunConfig.AlarmType.DriveTiredCancel)
                            {
                                comboItem = new ComboItem();
                                comboItem.Text = nIndex.ToString() + ". " + CommonHelper.GetAlarmDesc(n);
                                comboItem.Tag = n;
                                cbAlarmType.Items.Add(comboItem);
                                nIndex = nIndex + 1;
                            }
                            break;
                        case AlarmType.AlarmType_OpenDoorAndRun:
                            if (AppConfig.ConfigMng.FunConfig.AlarmType.DriveWithDoorOpened)
                            {
                                comboItem = new ComboItem();
                                comboItem.Text = nIndex.ToString() + ". " + CommonHelper.GetAlarmDesc(n);
                                comboItem.Tag = n;
                                cbAlarmType.Items.Add(comboItem);
                                nIndex = nIndex + 1;
                            }
                            break;
                        case AlarmType.AlarmType_ElectronicLockClose:
                            if (AppConfig.ConfigMng.FunConfig.AlarmType.ELockClose)
                            {
                                comboItem = new ComboItem();
                                comboItem.Text = nIndex.ToString() + ". " + CommonHelper.GetAlarmDesc(n);
                                comboItem.Tag = n;
                                cbAlarmType.Items.Add(comboItem);
                                nIndex = nIndex + 1;
                            }
                            break;
                        case AlarmType.AlarmType_ElectronicLockException:
                            if (AppConfig.ConfigMng.FunConfig.AlarmType.ELockExp)
                            {
                                comboItem = new ComboItem();
                                comboItem.Text = nIndex.ToString() + ". " + CommonHelper.GetAlarmDesc(n);
                                comboItem.Tag = n;
                                cbAlarmType.Items.Add(comboItem);
                                nIndex = nIndex + 1;
                            }
                            break;
                        case AlarmType.AlarmType_ElectronicLockOpen:
                            if (AppConfig.ConfigMng.FunConfig.AlarmType.ELockOpen)
                            {
                                comboItem = new ComboItem();
                                comboItem.Text = nIndex.ToString() + ". " + CommonHelper.GetAlarmDesc(n);
                                comboItem.Tag = n;
                                cbAlarmType.Items.Add(comboItem);
                                nIndex = nIndex + 1;
                            }
                            break;
                        case AlarmType.AlarmType_FrontDoor_Close:
                            if (AppConfig.ConfigMng.FunConfig.AlarmType.FrontDoorClose)
                            {
                                comboItem = new ComboItem();
                                comboItem.Text = nIndex.ToString() + ". " + CommonHelper.GetAlarmDesc(n);
                                comboItem.Tag = n;
                                cbAlarmType.Items.Add(comboItem);
                                nIndex = nIndex + 1;
                            }
                            break;
                        case AlarmType.AlarmType_FrontDoor_Open:
                            if (AppConfig.ConfigMng.FunConfig.AlarmType.FrontDoorOpen)
                            {
                                comboItem = new ComboItem();
                                comboItem.Text = nIndex.ToString() + ". " + CommonHelper.GetAlarmDesc(n);
                                comboItem.Tag = n;
                                cbAlarmType.Items.Add(comboItem);
                                nIndex = nIndex + 1;
                            }
                            break;
                        case AlarmType.AlarmType_GDSpeedIn:
                            if (AppConfig.ConfigMng.FunConfig.AlarmType.GDSpeedIn)
                            {
                                comboItem = new ComboItem();
                                comboItem.Text = nIndex.ToString() + ". " + CommonHelper.GetAlarmDesc(n);
                                comboItem.Tag = n;
                                cbAlarmType.Items.Add(comboItem);
                                nIndex = nIndex + 1;
                            }
                            break;
                        case AlarmType.AlarmType_GDSpeedInMove:
                            // Each "Move" or "Cancel" companion has its own flag, separate from
                            // the event it cancels, so either one can appear alone.
                            if (AppConfig.ConfigMng.FunConfig.AlarmType.GDSpeedInCancel)
                            {
                                comboItem = new ComboItem();
                                comboItem.Text = nIndex.ToString() + ". " + CommonHelper.GetAlarmDesc(n);
                                comboItem.Tag = n;
                                cbAlarmType.Items.Add(comboItem);
                                nIndex = nIndex + 1;
                            }
                            break;
                        case AlarmType.AlarmType_GDSpeedOut:
                            if (AppConfig.ConfigMng.FunConfig.AlarmType.GDSpeedOut)
                            {
                                comboItem = new ComboItem();
                                comboItem.Text = nIndex.ToString() + ". " + CommonHelper.GetAlarmDesc(n);
                                comboItem.Tag = n;
                                cbAlarmType.Items.Add(comboItem);
                                nIndex = nIndex + 1;
                            }
                            break;
                        case AlarmType.AlarmType_GDSpeedOutMove:
                            // The same pairing applies to this companion event and its
                            // GDSpeedOutCancel flag.
                            if (AppConfig.ConfigMng.FunConfig.AlarmType.GDSpeedOutCancel)
                            {
                                comboItem = new ComboItem();
                                comboItem.Text = nIndex.ToString() + ". " + CommonHelper.GetAlarmDesc(n);
                                comboItem.Tag = n;
                                cbAlarmType.Items.Add(comboItem);
                                nIndex = nIndex + 1;
                            }
                            break;
                        case AlarmType.AlarmType_GPSModeError:
                            if (AppConfig.ConfigMng.FunConfig.AlarmType.GPSModeError)
                            {
                                comboItem = new ComboItem();
                                comboItem.Text = nIndex.ToString() + ". " + CommonHelper.GetAlarmDesc(n);
                                comboItem.Tag = n;
                                cbAlarmType.Items.Add(comboItem);
                                nIndex = nIndex + 1;
                            }
                            break;
                        case AlarmType.AlarmType_GPSStore_NoDisk:
                            if (AppConfig.ConfigMng.FunConfig.AlarmType.GPSStoreNoDisk)
                            {
                                comboItem = new ComboItem();
                                comboItem.Text = nIndex.ToString() + ". " + CommonHelper.GetAlarmDesc(n);
                                comboItem.Tag = n;
                                cbAlarmType.Items.Add(comboItem);
                                nIndex = nIndex + 1;
                            }
                            break;
                        case AlarmType.AlarmType_GPSStore_StopSave:
                            if (AppConfig.ConfigMng.FunConfig.AlarmType.GPSStoreStopSave)
                            {
                                comboItem = new ComboItem();
                                comboItem.Text = nIndex.ToString() + ". " + CommonHelper.GetAlarmDesc(n);
                                comboItem.Tag = n;
                                cbAlarmType.Items.Add(comboItem);
                                nIndex = nIndex + 1;
                            }
                            break;
                        case AlarmType.AlarmType_GSensor:
                            if (AppConfig.ConfigMng.FunConfig.AlarmType.GSensor)
                            {
                                comboItem = new ComboItem();
                                comboItem.Text = nIndex.ToString() + ". " + CommonHelper.GetAlarmDesc(n);
                                comboItem.Tag = n;
                                cbAlarmType.Items.Add(comboItem);
                                nIndex = nIndex + 1;
                            }
                            break;
                        case AlarmType.AlarmType_GSSpeedIn:
                            if (AppConfig.ConfigMng.FunConfig.AlarmType.GSSpeedIn)
                            {
                                comboItem = new ComboItem();
                                comboItem.Text = nIndex.ToString() + ". " + CommonHelper.GetAlarmDesc(n);
                                comboItem.Tag = n;
                                cbAlarmType.Items.Add(comboItem);
                                nIndex = nIndex + 1;
                            }
                            break;
                        case AlarmType.AlarmType_GSSpeedInMove:
                            // The cancel event for GSSpeedIn is gated by GSSpeedInCancel.
                            if (AppConfig.ConfigMng.FunConfig.AlarmType.GSSpeedInCancel)
                            {
                                comboItem = new ComboItem();
                                comboItem.Text = nIndex.ToString() + ". " + CommonHelper.GetAlarmDesc(n);
                                comboItem.Tag = n;
                                cbAlarmType.Items.Add(comboItem);
                                nIndex = nIndex + 1;
                            }
                            break;
                        case AlarmType.AlarmType_GSSpeedOut:
                            if (AppConfig.ConfigMng.FunConfig.AlarmType.GSSpeedOut)
                            {
                                comboItem = new ComboItem();
                                comboItem.Text = nIndex.ToString() + ". " + CommonHelper.GetAlarmDesc(n);
                                comboItem.Tag = n;
                                cbAlarmType.Items.Add(comboItem);
                                nIndex = nIndex + 1;
                            }
                            break;
                        case AlarmType.AlarmType_GSSpeedOutMove:
                            // The cancel event for GSSpeedOut is gated by GSSpeedOutCancel.
                            if (AppConfig.ConfigMng.FunConfig.AlarmType.GSSpeedOutCancel)
                            {
                                comboItem = new ComboItem();
                                comboItem.Text = nIndex.ToString() + ". " + CommonHelper.GetAlarmDesc(n);
                                comboItem.Tag = n;
                                cbAlarmType.Items.Add(comboItem);
                                nIndex = nIndex + 1;
                            }
                            break;
                        case AlarmType.AlarmType_IllegalParking:
                            if (AppConfig.ConfigMng.FunConfig.AlarmType.IllegalParking)
                            {
                                comboItem = new ComboItem();
                                comboItem.Text = nIndex.ToString() + ". " + CommonHelper.GetAlarmDesc(n);
                                comboItem.Tag = n;
                                cbAlarmType.Items.Add(comboItem);
                                nIndex = nIndex + 1;
                            }
                            break;
                        case AlarmType.AlarmType_IllegalParkingMove:
                            // The parking cancel event is gated by IllegalParkingCancel.
                            if (AppConfig.ConfigMng.FunConfig.AlarmType.IllegalParkingCancel)
                            {
                                comboItem = new ComboItem();
                                comboItem.Text = nIndex.ToString() + ". " + CommonHelper.GetAlarmDesc(n);
                                comboItem.Tag = n;
                                cbAlarmType.Items.Add(comboItem);
                                nIndex = nIndex + 1;
                            }
                            break;
                        // The eight input cases each follow their own InputN flag, so any subset
                        // of inputs can be listed.
                        case AlarmType.AlarmType_Input1:
                            if (AppConfig.ConfigMng.FunConfig.AlarmType.Input1)
                            {
                                comboItem = new ComboItem();
                                comboItem.Text = nIndex.ToString() + ". " + CommonHelper.GetAlarmDesc(n);
                                comboItem.Tag = n;
                                cbAlarmType.Items.Add(comboItem);
                                nIndex = nIndex + 1;
                            }
                            break;
                        case AlarmType.AlarmType_Input2:
                            if (AppConfig.ConfigMng.FunConfig.AlarmType.Input2)
                            {
                                comboItem = new ComboItem();
                                comboItem.Text = nIndex.ToString() + ". " + CommonHelper.GetAlarmDesc(n);
                                comboItem.Tag = n;
                                cbAlarmType.Items.Add(comboItem);
                                nIndex = nIndex + 1;
                            }
                            break;
                        case AlarmType.AlarmType_Input3:
                            if (AppConfig.ConfigMng.FunConfig.AlarmType.Input3)
                            {
                                comboItem = new ComboItem();
                                comboItem.Text = nIndex.ToString() + ". " + CommonHelper.GetAlarmDesc(n);
                                comboItem.Tag = n;
                                cbAlarmType.Items.Add(comboItem);
                                nIndex = nIndex + 1;
                            }
                            break;
                        case AlarmType.AlarmType_Input4:
                            if (AppConfig.ConfigMng.FunConfig.AlarmType.Input4)
                            {
                                comboItem = new ComboItem();
                                comboItem.Text = nIndex.ToString() + ". " + CommonHelper.GetAlarmDesc(n);
                                comboItem.Tag = n;
                                cbAlarmType.Items.Add(comboItem);
                                nIndex = nIndex + 1;
                            }
                            break;
                        case AlarmType.AlarmType_Input5:
                            if (AppConfig.ConfigMng.FunConfig.AlarmType.Input5)
                            {
                                comboItem = new ComboItem();
                                comboItem.Text = nIndex.ToString() + ". " + CommonHelper.GetAlarmDesc(n);
                                comboItem.Tag = n;
                                cbAlarmType.Items.Add(comboItem);
                                nIndex = nIndex + 1;
                            }
                            break;
                        case AlarmType.AlarmType_Input6:
                            if (AppConfig.ConfigMng.FunConfig.AlarmType.Input6)
                            {
                                comboItem = new ComboItem();
                                comboItem.Text = nIndex.ToString() + ". " + CommonHelper.GetAlarmDesc(n);
                                comboItem.Tag = n;
                                cbAlarmType.Items.Add(comboItem);
                                nIndex = nIndex + 1;
                            }
                            break;
                        case AlarmType.AlarmType_Input7:
                            if (AppConfig.ConfigMng.FunConfig.AlarmType.Input7)
                            {
                                comboItem = new ComboItem();
                                comboItem.Text = nIndex.ToString() + ". " + CommonHelper.GetAlarmDesc(n);
                                comboItem.Tag = n;
                                cbAlarmType.Items.Add(comboItem);
                                nIndex = nIndex + 1;
                            }
                            break;
                        case AlarmType.AlarmType_Input8:
                            if (AppConfig.ConfigMng.FunConfig.AlarmType.Input8)
                            {
                                comboItem = new ComboItem();
                                comboItem.Text = nIndex.ToString() + ". " + CommonHelper.GetAlarmDesc(n);
                                comboItem.Tag = n;
                                cbAlarmType.Items.Add(comboItem);
                                nIndex = nIndex + 1;
                            }
                            break;
                        case AlarmType.AlarmType_MiddleDoor_Close:
                            if (AppConfig.ConfigMng.FunConfig.AlarmType.MiddleDoorClose)
                            {
                                comboItem = new ComboItem();
                                comboItem.Text = nIndex.ToString() + ". " + CommonHelper.GetAlarmDesc(n);
                                comboItem.Tag = n;
                                cbAlarmType.Items.Add(comboItem);
                                nIndex = nIndex + 1;
                            }
                            break;
                        case AlarmType.AlarmType_MiddleDoor_Open:
                            if (AppConfig.ConfigMng.FunConfig.AlarmType.MiddleDoorOpen)
                            {
                                comboItem = new ComboItem();
                                comboItem.Text = nIndex.ToString() + ". " + CommonHelper.GetAlarmDesc(n);
                                comboItem.Tag = n;
                                cbAlarmType.Items.Add(comboItem);
                                nIndex = nIndex + 1;
                            }
                            break;
                        case AlarmType.AlarmType_Motion:
                            if (AppConfig.ConfigMng.FunConfig.AlarmType.Motion)
                            {
                                comboItem = new ComboItem();
                                comboItem.Text = nIndex.ToString() + ". " + CommonHelper.GetAlarmDesc(n);
                                comboItem.Tag = n;
                                cbAlarmType.Items.Add(comboItem);
                                nIndex = nIndex + 1;
                            }
                            break;
                        case AlarmType.AlarmType_MidwayOpenDoor:
                            if (AppConfig.ConfigMng.FunConfig.AlarmType.OpenDoorOnWay)
                            {
                                comboItem = new ComboItem();
                                comboItem.Text = nIndex.ToString() + ". " + CommonHelper.GetAlarmDesc(n);
                                comboItem.Tag = n;
                                cbAlarmType.Items.Add(comboItem);
                                nIndex = nIndex + 1;
                            }
                            break;
                        case AlarmType.AlarmType_DepartureLine:
                            if (AppConfig.ConfigMng.FunConfig.AlarmType.OutOfLine)
                            {
                                comboItem = new ComboItem();
                                comboItem.Text = nIndex.ToString() + ". " + CommonHelper.GetAlarmDesc(n);
                                comboItem.Tag = n;
                                cbAlarmType.Items.Add(comboItem);
                                nIndex = nIndex + 1;
                            }
                            break;
                        case AlarmType.AlarmType_RailwayTemperatureHigh:
                            if (AppConfig.ConfigMng.FunConfig.AlarmType.RailwayTempHigh)
                            {
                                comboItem = new ComboItem();
                                comboItem.Text = nIndex.ToString() + ". " + CommonHelper.GetAlarmDesc(n);
                                comboItem.Tag = n;
                                cbAlarmType.Items.Add(comboItem);
                                nIndex = nIndex + 1;
                            }
                            break;
                        case AlarmType.AlarmType_RailwayTemperatureLow:
                            if (AppConfig.ConfigMng.FunConfig.AlarmType.RailwayTempLow)
                            {
                                comboItem = new ComboItem();
                                comboItem.Text = nIndex.ToString() + ". " + CommonHelper.GetAlarmDesc(n);
                                comboItem.Tag = n;
                                cbAlarmType.Items.Add(comboItem);
                                nIndex = nIndex + 1;
                            }
                            break;
                        case AlarmType.AlarmType_ReachStationUnOpenDoor:
                            if (AppConfig.ConfigMng.FunConfig.AlarmType.ReachStationUnOpenDoor)
                            {
                                comboItem = new ComboItem();
                                comboItem.Text = nIndex.ToString() + ". " + CommonHelper.GetAlarmDesc(n);
                                comboItem.Tag = n;
                                cbAlarmType.Items.Add(comboItem);
                                nIndex = nIndex + 1;
                            }
                            break;
                        case AlarmType.AlarmType_SpeedLow:
                            if (AppConfig.ConfigMng.FunConfig.AlarmType.SpeedLow)
                            {
                                comboItem = new ComboItem();
                                comboItem.Text = nIndex.ToString() + ". " + CommonHelper.GetAlarmDesc(n);
                                comboItem.Tag = n;
                                cbAlarmType.Items.Add(comboItem);
                                nIndex = nIndex + 1;
                            }
                            break;
                        case AlarmType.AlarmType_SpeedLowMove:
                            // The SpeedLow cancel event is gated by SpeedLowCancel.
                            if (AppConfig.ConfigMng.FunConfig.AlarmType.SpeedLowCancel)
                            {
                                comboItem = new ComboItem();
                                comboItem.Text = nIndex.ToString() + ". " + CommonHelper.GetAlarmDesc(n);
                                comboItem.Tag = n;
                                cbAlarmType.Items.Add(comboItem);
                                nIndex = nIndex + 1;
                            }
                            break;
                        // Choosing this entry makes AddOneRecord copy raw Data1 and Data2 and
                        // keeps the generic headings for columns 9 and 10.
                        case AlarmType.AlarmType_SpeedOut:
                            if (AppConfig.ConfigMng.FunConfig.AlarmType.SpeedOut)
                            {
                                comboItem = new ComboItem();
                                comboItem.Text = nIndex.ToString() + ". " + CommonHelper.GetAlarmDesc(n);
                                comboItem.Tag = n;
                                cbAlarmType.Items.Add(comboItem);
                                nIndex = nIndex + 1;
                            }
                            break;
                        case AlarmType.AlarmType_SpeedOutMove:
                            // SpeedOutMove has its own flag. It is not the SpeedOut case, so its
                            // rows get empty extra columns.
                            if (AppConfig.ConfigMng.FunConfig.AlarmType.SpeedOutCancel)
                            {
                                comboItem = new ComboItem();
                                comboItem.Text = nIndex.ToString() + ". " + CommonHelper.GetAlarmDesc(n);
                                comboItem.Tag = n;
                                cbAlarmType.Items.Add(comboItem);
                                nIndex = nIndex + 1;
                            }
                            break;
                        case AlarmType.AlarmType_DelayAtStop:
                            if (AppConfig.ConfigMng.FunConfig.AlarmType.StationStayOvertime)
                            {
                                comboItem = new ComboItem();
                                comboItem.Text = nIndex.ToString() + ". " + CommonHelper.GetAlarmDesc(n);
                                comboItem.Tag = n;
                                cbAlarmType.Items.Add(comboItem);
                                nIndex = nIndex + 1;
                            }
                            break;
                        case AlarmType.AlarmType_UnReachStationStop:
                            if (AppConfig.ConfigMng.FunConfig.AlarmType.StationUnStop)
                            {
                                comboItem = new ComboItem();
                                comboItem.Text = nIndex.ToString() + ". " + CommonHelper.GetAlarmDesc(n);
                                comboItem.Tag = n;
                                cbAlarmType.Items.Add(comboItem);
                                nIndex = nIndex + 1;
                            }
                            break;
                        case AlarmType.AlarmType_Stop_OutOfRange:
                            if (AppConfig.ConfigMng.FunConfig.AlarmType.StopOvertime)
                            {
                                comboItem = new ComboItem();
                                comboItem.Text = nIndex.ToString() + ". " + CommonHelper.GetAlarmDesc(n);
                                comboItem.Tag = n;
                                cbAlarmType.Items.Add(comboItem);
                                nIndex = nIndex + 1;
                            }
                            break;
                        case AlarmType.AlarmType_Stop_Reset:
                            // The stop reset event is gated by StopOvertimeCancel.
                            if (AppConfig.ConfigMng.FunConfig.AlarmType.StopOvertimeCancel)
                            {
                                comboItem = new ComboItem();
                                comboItem.Text = nIndex.ToString() + ". " + CommonHelper.GetAlarmDesc(n);
                                comboItem.Tag = n;
                                cbAlarmType.Items.Add(comboItem);
                                nIndex = nIndex + 1;
                            }
                            break;
                        case AlarmType.AlarmType_Storage1:
                            if (AppConfig.ConfigMng.FunConfig.AlarmType.Storage1)
                            {
                                comboItem = new ComboItem();
                                comboItem.Text = nIndex.ToString() + ". " + CommonHelper.GetAlarmDesc(n);
                                comboItem.Tag = n;
                                cbAlarmType.Items.Add(comboItem);
                                nIndex = nIndex + 1;
                            }
                            break;
                        case AlarmType.AlarmType_Storage2:
                            if (AppConfig.ConfigMng.FunConfig.AlarmType.Storage2)
                            {
                                comboItem = new ComboItem();
                                comboItem.Text = nIndex.ToString() + ". " + CommonHelper.GetAlarmDesc(n);
                                comboItem.Tag = n;
                                cbAlarmType.Items.Add(comboItem);
                                nIndex = nIndex + 1;
                            }
                           break;
                        // SystemError is gated by its own flag and uses the same item layout as
                        // the other cases.
                        case  AlarmType.AlarmType_Device_SystemError:
                           if(AppConfig.ConfigMng.FunConfig.AlarmType.SystemError)
                           {
                               comboItem = new ComboItem();
                                comboItem.Text = nIndex.ToString() + ". " + CommonHelper.GetAlarmDesc(n);
                                comboItem.Tag = n;
                                cbAlarmType.Items.Add(comboItem);
                               nIndex=nIndex+1;
                           }
                            break;
                        case AlarmType.AlarmType_UrgentAlarm:
                            if (AppConfig.ConfigMng.FunConfig.AlarmType.UrgentAlarm)
                            {
                                comboItem = new ComboItem();
                                comboItem.Text = nIndex.ToString() + ". " + CommonHelper.GetAlarmDesc(n);
                                comboItem.Tag = n;
                                cbAlarmType.Items.Add(comboItem);
                                nIndex = nIndex + 1;
                            }
                            break;
                        case AlarmType.AlarmType_UrgentBrake:
                            if (AppConfig.ConfigMng.FunConfig.AlarmType.UrgentBrake)
                            {
                                comboItem = new ComboItem();
                                comboItem.Text = nIndex.ToString() + ". " + CommonHelper.GetAlarmDesc(n);
                                comboItem.Tag = n;
                                cbAlarmType.Items.Add(comboItem);
                                nIndex = nIndex + 1;
                            }
                            break;
                        case AlarmType.AlarmType_UrgentSpeedup:
                            if (AppConfig.ConfigMng.FunConfig.AlarmType.UrgentSpeedup)
                            {
                                comboItem = new ComboItem();
                                comboItem.Text = nIndex.ToString() + ". " + CommonHelper.GetAlarmDesc(n);
                                comboItem.Tag = n;
                                cbAlarmType.Items.Add(comboItem);
                                nIndex = nIndex + 1;
                            }
                            break;
                        case AlarmType.AlarmType_VideoLost:
                            if (AppConfig.ConfigMng.FunConfig.AlarmType.VideoLost)
                            {
                                comboItem = new ComboItem();
                                comboItem.Text = nIndex.ToString() + ". " + CommonHelper.GetAlarmDesc(n);
                                comboItem.Tag = n;
                                cbAlarmType.Items.Add(comboItem);
                                nIndex = nIndex + 1;
                            }
                            break;
                        case AlarmType.AlarmType_Device_WIFI_Enter:
                            if(AppConfig.ConfigMng.FunConfig.AlarmType.WIFIEnter)
                            {
                                comboItem = new ComboItem();
                                comboItem.Text = nIndex.ToString() + ". " + CommonHelper.GetAlarmDesc(n);
                                comboItem.Tag = n;
                                cbAlarmType.Items.Add(comboItem);
                                nIndex = nIndex + 1;
                            }
                            break;
                        case AlarmType.AlarmType_Device_WIFI_Leave:
                            if (AppConfig.ConfigMng.FunConfig.AlarmType.WIFILeave)
                            {
                                comboItem = new ComboItem();
                                comboItem.Text = nIndex.ToString() + ". " + CommonHelper.GetAlarmDesc(n);
                                comboItem.Tag = n;
                                cbAlarmType.Items.Add(comboItem);
                                nIndex = nIndex + 1;
                            }
                            break;
                        // Any AlarmType without its own case is always listed, with no
                        // configuration check.
                        default:
                            // Because unlisted values always land here, a new AlarmType value
                            // shows in the list until a case with a flag is added for it.
                            comboItem = new ComboItem();
                            comboItem.Text = nIndex.ToString() + ". " + CommonHelper.GetAlarmDesc(n);
                            comboItem.Tag = n;
                            cbAlarmType.Items.Add(comboItem);
                            nIndex = nIndex + 1;
                            break;
                    }

                }
            }
            else if (logType == Log_MainType.LogType_Client)
            {
                //系统
                cbAlarmType.Items.Clear();

                // Every Log_SubType_System value is offered, in numeric order.
                foreach (Log_SubType_System n in Enum.GetValues(typeof(Log_SubType_System)))
                {
                    // Each system subtype gets a fresh item whose Tag is the boxed enum that
                    // GetSearchConfig and Lang_Changing later cast back.
                    comboItem = new ComboItem();
                    comboItem.Text = nIndex.ToString() + ". " + CommonHelper.GetSysLogTypeDesc(n);
                    comboItem.Tag = n;
                    cbAlarmType.Items.Add(comboItem);
                    // Numbering here has no gaps, because no subtype is filtered out.
                    nIndex++;
                }


            }
            // The first event is selected so that ChangeDataTableColTxt and AddOneRecord always
            // find a selection. If every alarm kind is switched off and no value reaches the
            // default branch, the list is empty and this line throws ArgumentOutOfRangeException.
            cbAlarmType.SelectedIndex = 0;
        }

        /// <summary>
        /// 初始化日志类型下拉菜单
        /// </summary>
        private void InitCbLogType()
        {
            // Clearing first means a repeat call rebuilds the list and does not append a second
            // copy.
            cbLogType.Items.Clear();
            ComboItem comboItem;
            int nIndex = 1;
            // Enum.GetValues returns the values in numeric order, so the numbered list follows the
            // Log_MainType values.
            foreach (Log_MainType t in Enum.GetValues(typeof(Log_MainType)))
            {
                // Log_MainType.LogType_Invalid is never offered, and the numbering counts only the listed
                // types.
                if (t != Log_MainType.LogType_Invalid)
                {
                    // Each item's Tag keeps the boxed Log_MainType, which later code unboxes to
                    // decide layouts and fill SearchConfig.LogType.
                    comboItem = new ComboItem();
                    comboItem.Text = nIndex.ToString() + ". " + CommonHelper.GetLogTypeDesc(t);
                    comboItem.Tag = t;
                    cbLogType.Items.Add(comboItem);
                    // The counter advances only for listed types, so LogType_Invalid leaves no gap
                    // in the numbering.
                    nIndex++;
                }
            }

        }

        /// <summary>
        /// 日志类型发生改变
        /// </summary>
        private void cbLogType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Also raised when the constructor selects index 0. Each change rebuilds the event
            // list and selects its first entry.
            ComboItem comboItem = (ComboItem)cbLogType.SelectedItem;
            // The unboxing cast requires a Log_MainType tag, which every item from InitCbLogType
            // has.
            Log_MainType t = (Log_MainType)comboItem.Tag;
           // Only the event list is rebuilt here. Column headings for the new type appear after
           // the next query or language change, when ChangeDataTableColTxt runs.
           InitCbLog(t);
        }
    }
}
