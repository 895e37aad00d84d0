using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Xml;
using Common;
using Common.Data;
using Common.Localizable;
using Common.View;
using Communicate;
using DevComponents.Editors;

namespace Bus
{
    public partial class UCBusQuery : Common.View.VMS_Ctrl
    {
        #region 构造函数

        public UCBusQuery()
        {
            InitializeComponent();
            // Only the time part of this value is used later in GetCfg, so the end time defaults
            // to 23:59:59.
            dateTimeInputEndTime.Value = DateTime.Parse("23:59:59");
            // The designer sets the start time to midnight, so by default the range covers the
            // whole current day.
            dateInputEnd.Value = dateInputStart.Value = DateTime.Now;
        }

        protected override void Lang_Changing(object sender, EventArgs arg)
        {
            base.Lang_Changing(sender, arg);
        }
        #region 表格初始化

        private DataTable dtDriver = null;
        private DataTable dtWorker = null;
        private DataTable dtVehicle = null;
        private DataTable dtLine = null;
        private DataTable dtSMS = null;
        private DataTable dtStationReport = null;
        private DataTable dtBanci = null;
        private DataTable dtWeiGui = null;
        private DataTable dtSMSReport = null;
        private DataTable dtVehicleCmd = null;
        private DataTable dtVehicleEx = null;
        private DataTable dtStation = null;
        /// <summary>
        /// This is the table currently bound to the grid, and the one the export button hands over.
        /// </summary>
        private DataTable dtCur = null;

        /// <summary>
        /// The tables must exist and be filled before InitUI. Setting the first log type there
        /// binds the grid to dtDriver straight away.
        /// </summary>
        private void UCQuery_Load(object sender, EventArgs e)
        {
            // This runs before the tables and lists are built, since both read DictStrForLang.
            Lang_Changing(null, null);
            CreateTables();
            InitTables();

            InitUI();
        }

        #endregion

        /// <summary>
        /// Columns are filled by position in InitTables and OnDBQueryDone, so changing the column
        /// order here changes what ends up under each header. Names come from DictStrForLang,
        /// falling back to Chinese text. Two keys that translate to the same text in one table
        /// would make Columns.Add throw.
        /// </summary>
        private void CreateTables()
        {
            DataColumn colser;
            #region 司机

            dtDriver = new DataTable();
            colser = new DataColumn();
            colser.ColumnName = DictStrForLang.ContainsKey("strIndex") ? DictStrForLang["strIndex"] : "序号";
            dtDriver.Columns.Add(colser);
            colser = new DataColumn();
            colser.ColumnName = DictStrForLang.ContainsKey("strName") ? DictStrForLang["strName"] : "姓名";
            dtDriver.Columns.Add(colser);
            colser = new DataColumn();
            colser.ColumnName = DictStrForLang.ContainsKey("strSex") ? DictStrForLang["strSex"] : "性别";
            dtDriver.Columns.Add(colser);
            colser = new DataColumn();
            colser.ColumnName = DictStrForLang.ContainsKey("strTel") ? DictStrForLang["strTel"] : "电话";
            dtDriver.Columns.Add(colser);
            colser = new DataColumn();
            colser.ColumnName = DictStrForLang.ContainsKey("strDriveAge") ? DictStrForLang["strDriveAge"] : "驾龄";
            dtDriver.Columns.Add(colser);
            colser = new DataColumn();
            colser.ColumnName = DictStrForLang.ContainsKey("strLicense") ? DictStrForLang["strLicense"] : "驾驶证号";
            dtDriver.Columns.Add(colser);

            #endregion

            #region 线路

            dtLine = new DataTable();
            colser = new DataColumn();
            colser.ColumnName = DictStrForLang.ContainsKey("strIndex") ? DictStrForLang["strIndex"] : "序号";
            dtLine.Columns.Add(colser);
            colser = new DataColumn();
            colser.ColumnName = DictStrForLang.ContainsKey("strLine") ? DictStrForLang["strLine"] : "线路名";
            dtLine.Columns.Add(colser);
            colser = new DataColumn();
            colser.ColumnName = DictStrForLang.ContainsKey("strStationNum") ? DictStrForLang["strStationNum"] : "站点数";
            dtLine.Columns.Add(colser);
            colser = new DataColumn();
            colser.ColumnName = DictStrForLang.ContainsKey("strLucheng") ? DictStrForLang["strLucheng"] : "路程";
            dtLine.Columns.Add(colser);
            colser = new DataColumn();
            colser.ColumnName = DictStrForLang.ContainsKey("strUpTime") ? DictStrForLang["strUpTime"] : "上行车程";
            dtLine.Columns.Add(colser);
            colser = new DataColumn();
            colser.ColumnName = DictStrForLang.ContainsKey("strDownTime") ? DictStrForLang["strDownTime"] : "下行车程";
            dtLine.Columns.Add(colser);

            #endregion

            #region 人员

            dtWorker = new DataTable();
            colser = new DataColumn();
            colser.ColumnName = DictStrForLang.ContainsKey("strIndex") ? DictStrForLang["strIndex"] : "序号";
            dtWorker.Columns.Add(colser);
            colser = new DataColumn();
            colser.ColumnName = DictStrForLang.ContainsKey("strName") ? DictStrForLang["strName"] : "姓名";
            dtWorker.Columns.Add(colser);
            colser = new DataColumn();
            colser.ColumnName = DictStrForLang.ContainsKey("strSex") ? DictStrForLang["strSex"] : "性别";
            dtWorker.Columns.Add(colser);
            colser = new DataColumn();
            colser.ColumnName = DictStrForLang.ContainsKey("strIDCard") ? DictStrForLang["strIDCard"] : "身份证";
            dtWorker.Columns.Add(colser);
            colser = new DataColumn();
            colser.ColumnName = DictStrForLang.ContainsKey("strAddr") ? DictStrForLang["strAddr"] : "地址";
            dtWorker.Columns.Add(colser);
            colser = new DataColumn();
            colser.ColumnName = DictStrForLang.ContainsKey("strTel") ? DictStrForLang["strTel"] : "电话";
            dtWorker.Columns.Add(colser);
            colser = new DataColumn();
            colser.ColumnName = DictStrForLang.ContainsKey("strWorkID") ? DictStrForLang["strWorkID"] : "工号";
            dtWorker.Columns.Add(colser);

            #endregion

            #region 车辆

            dtVehicle = new DataTable();
            //序号	车牌号，线路，设备ID
            colser = new DataColumn();
            colser.ColumnName = DictStrForLang.ContainsKey("strIndex") ? DictStrForLang["strIndex"] : "序号";
            dtVehicle.Columns.Add(colser);
            colser = new DataColumn();
            colser.ColumnName = DictStrForLang.ContainsKey("strPlateNum") ? DictStrForLang["strPlateNum"] : "车牌号";
            dtVehicle.Columns.Add(colser);
            colser = new DataColumn();
            colser.ColumnName = DictStrForLang.ContainsKey("strLine") ? DictStrForLang["strLine"] : "线路";
            dtVehicle.Columns.Add(colser);
            colser = new DataColumn();
            colser.ColumnName = DictStrForLang.ContainsKey("strDevice") ? DictStrForLang["strDevice"] : "车载设备";
            dtVehicle.Columns.Add(colser);

            #endregion

            #region 短信

            dtSMS = new DataTable();
            colser = new DataColumn();
            colser.ColumnName = DictStrForLang.ContainsKey("strIndex") ? DictStrForLang["strIndex"] : "序号";
            dtSMS.Columns.Add(colser);
            colser = new DataColumn();
            colser.ColumnName = DictStrForLang.ContainsKey("strType") ? DictStrForLang["strType"] : "类型";
            dtSMS.Columns.Add(colser);
            colser = new DataColumn();
            colser.ColumnName = DictStrForLang.ContainsKey("strContent") ? DictStrForLang["strContent"] : "内容";
            dtSMS.Columns.Add(colser);

            #endregion

            #region 站名

            dtStationReport = new DataTable();
            //序号	线路，班次，车牌，司机，站名，时间
            colser = new DataColumn();
            colser.ColumnName = DictStrForLang.ContainsKey("strIndex") ? DictStrForLang["strIndex"] : "序号";
            dtStationReport.Columns.Add(colser);
            colser = new DataColumn();
            colser.ColumnName = DictStrForLang.ContainsKey("strLine") ? DictStrForLang["strLine"] : "线路";
            dtStationReport.Columns.Add(colser);
            colser = new DataColumn();
            colser.ColumnName = DictStrForLang.ContainsKey("strBanci") ? DictStrForLang["strBanci"] : "班次";
            dtStationReport.Columns.Add(colser);
            colser = new DataColumn();
            colser.ColumnName = DictStrForLang.ContainsKey("strPlateNum") ? DictStrForLang["strPlateNum"] : "车牌";
            dtStationReport.Columns.Add(colser);
            colser = new DataColumn();
            colser.ColumnName = DictStrForLang.ContainsKey("strDriver") ? DictStrForLang["strDriver"] : "司机";
            dtStationReport.Columns.Add(colser);
            colser = new DataColumn();
            colser.ColumnName = DictStrForLang.ContainsKey("strStation") ? DictStrForLang["strStation"] : "站名";
            dtStationReport.Columns.Add(colser);
            colser = new DataColumn();
            colser.ColumnName = DictStrForLang.ContainsKey("strTime") ? DictStrForLang["strTime"] : "时间";
            dtStationReport.Columns.Add(colser);

            #endregion

            #region 班次

            dtBanci = new DataTable();
            colser = new DataColumn();
            colser.ColumnName = DictStrForLang.ContainsKey("strIndex") ? DictStrForLang["strIndex"] : "序号";
            dtBanci.Columns.Add(colser);
            colser = new DataColumn();
            colser.ColumnName = DictStrForLang.ContainsKey("strBanci") ? DictStrForLang["strBanci"] : "班次";
            dtBanci.Columns.Add(colser);
            colser = new DataColumn();
            colser.ColumnName = DictStrForLang.ContainsKey("strDriver") ? DictStrForLang["strDriver"] : "司机";
            dtBanci.Columns.Add(colser);
            colser = new DataColumn();
            colser.ColumnName = DictStrForLang.ContainsKey("strLine") ? DictStrForLang["strLine"] : "线路";
            dtBanci.Columns.Add(colser);
            colser = new DataColumn();
            colser.ColumnName = DictStrForLang.ContainsKey("strPlateNum") ? DictStrForLang["strPlateNum"] : "车牌";
            dtBanci.Columns.Add(colser);
            colser = new DataColumn();
            colser.ColumnName = DictStrForLang.ContainsKey("strStartTime") ? DictStrForLang["strStartTime"] : "开始时间";
            dtBanci.Columns.Add(colser);
            colser = new DataColumn();
            colser.ColumnName = DictStrForLang.ContainsKey("strEndTime") ? DictStrForLang["strEndTime"] : "结束时间";
            dtBanci.Columns.Add(colser);

            #endregion

            #region 违规

            dtWeiGui = new DataTable();
            colser = new DataColumn();
            colser.ColumnName = DictStrForLang.ContainsKey("strIndex") ? DictStrForLang["strIndex"] : "序号";
            dtWeiGui.Columns.Add(colser);
            colser = new DataColumn();
            colser.ColumnName = DictStrForLang.ContainsKey("strDriver") ? DictStrForLang["strDriver"] : "司机";
            dtWeiGui.Columns.Add(colser);
            colser = new DataColumn();
            colser.ColumnName = DictStrForLang.ContainsKey("strLine") ? DictStrForLang["strLine"] : "线路";
            dtWeiGui.Columns.Add(colser);
            colser = new DataColumn();
            colser.ColumnName = DictStrForLang.ContainsKey("strPlateNum") ? DictStrForLang["strPlateNum"] : "车牌";
            dtWeiGui.Columns.Add(colser);
            colser = new DataColumn();
            colser.ColumnName = DictStrForLang.ContainsKey("strWeiguiContent") ? DictStrForLang["strWeiguiContent"] : "违规项目";
            dtWeiGui.Columns.Add(colser);
            colser = new DataColumn();
            colser.ColumnName = DictStrForLang.ContainsKey("strTime") ? DictStrForLang["strTime"] : "时间";
            dtWeiGui.Columns.Add(colser);

            #endregion

            #region 短信上报

            dtSMSReport = new DataTable();
            //序号	司机，线路，车牌，内容，时间
            colser = new DataColumn();
            colser.ColumnName = DictStrForLang.ContainsKey("strIndex") ? DictStrForLang["strIndex"] : "序号";
            dtSMSReport.Columns.Add(colser);
            colser = new DataColumn();
            colser.ColumnName = DictStrForLang.ContainsKey("strDriver") ? DictStrForLang["strDriver"] : "司机";
            dtSMSReport.Columns.Add(colser);
            colser = new DataColumn();
            colser.ColumnName = DictStrForLang.ContainsKey("strLine") ? DictStrForLang["strLine"] : "线路";
            dtSMSReport.Columns.Add(colser);
            colser = new DataColumn();
            colser.ColumnName = DictStrForLang.ContainsKey("strPlateNum") ? DictStrForLang["strPlateNum"] : "车牌";
            dtSMSReport.Columns.Add(colser);
            colser = new DataColumn();
            colser.ColumnName = DictStrForLang.ContainsKey("strContent") ? DictStrForLang["strContent"] : "内容";
            dtSMSReport.Columns.Add(colser);
            colser = new DataColumn();
            colser.ColumnName = DictStrForLang.ContainsKey("strTime") ? DictStrForLang["strTime"] : "时间";
            dtSMSReport.Columns.Add(colser);

            #endregion

            #region 调度命令

            dtVehicleCmd = new DataTable();
            //序号	司机，线路，车牌，操作员，内容，时间
            colser = new DataColumn();
            colser.ColumnName = DictStrForLang.ContainsKey("strIndex") ? DictStrForLang["strIndex"] : "序号";
            dtVehicleCmd.Columns.Add(colser);
            colser = new DataColumn();
            colser.ColumnName = DictStrForLang.ContainsKey("strDriver") ? DictStrForLang["strDriver"] : "司机";
            dtVehicleCmd.Columns.Add(colser);
            colser = new DataColumn();
            colser.ColumnName = DictStrForLang.ContainsKey("strLine") ? DictStrForLang["strLine"] : "线路";
            dtVehicleCmd.Columns.Add(colser);
            colser = new DataColumn();
            colser.ColumnName = DictStrForLang.ContainsKey("strPlateNum") ? DictStrForLang["strPlateNum"] : "车牌";
            dtVehicleCmd.Columns.Add(colser);
            colser = new DataColumn();
            colser.ColumnName = DictStrForLang.ContainsKey("strOperator") ? DictStrForLang["strOperator"] : "操作员";
            dtVehicleCmd.Columns.Add(colser);
            colser = new DataColumn();
            colser.ColumnName = DictStrForLang.ContainsKey("strContent") ? DictStrForLang["strContent"] : "内容";
            dtVehicleCmd.Columns.Add(colser);
            colser = new DataColumn();
            colser.ColumnName = DictStrForLang.ContainsKey("strTime") ? DictStrForLang["strTime"] : "时间";
            dtVehicleCmd.Columns.Add(colser);

            #endregion

            #region 站点

            dtStation = new DataTable();
            //序号	线路，站点序号，站名
            colser = new DataColumn();
            colser.ColumnName = DictStrForLang.ContainsKey("strIndex") ? DictStrForLang["strIndex"] : "序号";
            dtStation.Columns.Add(colser);
            colser = new DataColumn();
            colser.ColumnName = DictStrForLang.ContainsKey("strLine") ? DictStrForLang["strLine"] : "线路";
            dtStation.Columns.Add(colser);
            colser = new DataColumn();
            colser.ColumnName = DictStrForLang.ContainsKey("strStationIndex") ? DictStrForLang["strStationIndex"] : "站点序号";
            dtStation.Columns.Add(colser);
            colser = new DataColumn();
            colser.ColumnName = DictStrForLang.ContainsKey("strStation") ? DictStrForLang["strStation"] : "站名";
            dtStation.Columns.Add(colser);

            #endregion
        }

        /// <summary>
        /// 用本地缓存的数据填充表格
        /// </summary>
        private void InitTables()
        {
            #region 司机

            // This rebuilds the cached-data tables from VehicleMng.Core. Clearing first keeps a
            // second call from duplicating rows.
            dtDriver.Rows.Clear();
            DataRow r;
            foreach (VehicleDriver vd in VehicleMng.Core.DictDriver.Values)
            {
                //序号	姓名，性别，电话，驾龄，驾驶证号

                r = dtDriver.NewRow();
                // The row number is taken before the row is added, so it is 1-based: the first row
                // gets 1.
                r[0] = dtDriver.Rows.Count + 1;
                r[1] = vd.Name;
                // Only "0" means male; any other value, including null, is shown as female.
                r[2] = vd.Sex == "0" ? DictStrForLang["strMale"] : DictStrForLang["strFemale"];
                r[3] = vd.Tel;
                r[4] = vd.DrivingAge;
                r[5] = vd.License;

                dtDriver.Rows.Add(r);
            }

            #endregion

            #region 人员

            dtWorker.Rows.Clear();
            DataRow r2;
            foreach (VehicleWorker vw in VehicleMng.Core.ListWorker)
            {
                //序号	姓名，性别，身份证，地址，电话，工号

                r2 = dtWorker.NewRow();
                r2[0] = dtWorker.Rows.Count + 1;
                r2[1] = vw.Name;
                r2[2] = vw.Sex == "0" ? DictStrForLang["strMale"] : DictStrForLang["strFemale"];
                r2[3] = vw.IDCard;
                r2[4] = vw.Addr;
                r2[5] = vw.Tel;
                r2[6] = vw.WorkNum;

                dtWorker.Rows.Add(r2);
            }

            #endregion

            #region 线路

            dtLine.Rows.Clear();
            DataRow r3;
            foreach (VehicleLine vl in VehicleMng.Core.DictLine.Values)
            {
                //序号	线路名，站点数，路程，上行车程，下行车程

                r3 = dtLine.NewRow();
                r3[0] = dtLine.Rows.Count + 1;
                r3[1] = vl.Name;
                r3[2] = vl.Stations.Count;
                r3[3] = vl.Mileage;
                r3[4] = vl.UpRunTime;
                r3[5] = vl.DownRunTime;

                dtLine.Rows.Add(r3);
            }

            #endregion

            #region 短信模板

            dtSMS.Rows.Clear();
            DataRow r4;
            foreach (VehicleSMS vs in VehicleMng.Core.DictSMS.Values)
            {
                //序号	类型、内容

                r4 = dtSMS.NewRow();
                r4[0] = dtSMS.Rows.Count + 1;
                r4[1] = vs.Type;
                r4[2] = vs.Text;

                dtSMS.Rows.Add(r4);
            }

            #endregion

            #region 站名

            dtStation.Rows.Clear();
            DataRow r5;
            foreach (VehicleStation vd in VehicleMng.Core.ListStation)
            {

                //序号	线路，站点序号，站名
                r5 = dtStation.NewRow();
                r5[0] = dtStation.Rows.Count + 1;
                // A station whose line is not in DictLine shows the raw LineID instead of a name.
                r5[1] = VehicleMng.Core.DictLine.ContainsKey(vd.LineID)
                            ? VehicleMng.Core.DictLine[vd.LineID].Name
                            : vd.LineID;
                r5[2] = vd.ID;
                r5[3] = vd.Name;
                dtStation.Rows.Add(r5);
            }

            #endregion
        }

        #endregion

        #region 静态UI初始化

        /// <summary>
        /// Each entry links display text, the table to show and the query type. Selecting entry 0
        /// at the end fires the change handler, which binds dtDriver.
        /// </summary>
        private void InitLogType()
        {
            BusQueryCbi cbi = new BusQueryCbi();

            // 司机
            cbi.Text = DictStrForLang["strLogType1"];
            cbi.Table = dtDriver;
            cbi.QueryType = Bus_DBQueryType.Driver;

            cbLogType.Items.Add(cbi);

            // 线路
            cbi = new BusQueryCbi();
            cbi.Text = DictStrForLang["strLogType2"];
            cbi.Table = dtLine;
            cbi.QueryType = Bus_DBQueryType.Line;

            cbLogType.Items.Add(cbi);

            // 人员
            cbi = new BusQueryCbi();
            cbi.Text = DictStrForLang["strLogType3"];
            cbi.Table = dtWorker;
            cbi.QueryType = Bus_DBQueryType.Worker;

            cbLogType.Items.Add(cbi);

            // 短信
            cbi = new BusQueryCbi();
            cbi.Text = DictStrForLang["strLogType5"];
            cbi.Table = dtSMS;
            cbi.QueryType = Bus_DBQueryType.SMS;

            cbLogType.Items.Add(cbi);

            // 站名
            cbi = new BusQueryCbi();
            cbi.Text = DictStrForLang["strLogType6"];
            // Station reports use dtStationReport, while the station list entry further down uses
            // dtStation.
            cbi.Table = dtStationReport;
            cbi.QueryType = Bus_DBQueryType.StationReport;

            cbLogType.Items.Add(cbi);

            // 班次
            cbi = new BusQueryCbi();
            cbi.Text = DictStrForLang["strLogType7"];
            cbi.Table = dtBanci;
            cbi.QueryType = Bus_DBQueryType.Shedule;

            cbLogType.Items.Add(cbi);

            // 违规
            cbi = new BusQueryCbi();
            cbi.Text = DictStrForLang["strLogType8"];
            cbi.Table = dtWeiGui;
            cbi.QueryType = Bus_DBQueryType.Peccancy;

            cbLogType.Items.Add(cbi);

            // 短信上报
            cbi = new BusQueryCbi();
            cbi.Text = DictStrForLang["strLogType9"];
            cbi.Table = dtSMSReport;
            cbi.QueryType = Bus_DBQueryType.SMSReport;

            cbLogType.Items.Add(cbi);

            // 调度命令
            cbi = new BusQueryCbi();
            cbi.Text = DictStrForLang["strLogType10"];
            cbi.Table = dtVehicleCmd;
            cbi.QueryType = Bus_DBQueryType.TranCmd;

            cbLogType.Items.Add(cbi);

            // 站点
            cbi = new BusQueryCbi();
            cbi.Text = DictStrForLang["strLogType11"];
            cbi.Table = dtStation;
            cbi.QueryType = Bus_DBQueryType.Station;

            cbLogType.Items.Add(cbi);

            cbLogType.SelectedIndex = 0;
        }

        private void InitUI()
        {
            InitLogType();

            cbLine.Items.Clear();
            foreach (VehicleLine line in VehicleMng.Core.DictLine.Values)
            {
                ComboItem ci = new ComboItem(line.Name);
                ci.Tag = line;
                cbLine.Items.Add(ci);
            }
            // Setting the index fires cbLine_SelectedIndexChanged, which fills the start and end
            // station lists.
            if (cbLine.Items.Count > 0)
                cbLine.SelectedIndex = 0;

            cbBanci.Items.Clear();
            foreach (var banci in VehicleMng.Core.ListBanci)
            {
                ComboItem ci = new ComboItem(banci.ID);
                ci.Tag = banci;
                cbBanci.Items.Add(ci);
            }
            if (cbBanci.Items.Count > 0)
                cbBanci.SelectedIndex = 0;

            cbDriver.Items.Clear();
            foreach (var drivers in VehicleMng.Core.DictDriver.Values)
            {
                ComboItem ci = new ComboItem(drivers.Name);
                ci.Tag = drivers;
                cbDriver.Items.Add(ci);
            }
            if (cbDriver.Items.Count > 0)
                cbDriver.SelectedIndex = 0;

            cbCmder.Items.Clear();
            foreach (var cmders in VehicleMng.Core.ListWorker)
            {
                ComboItem ci = new ComboItem(cmders.Name);
                ci.Tag = cmders;
                cbCmder.Items.Add(ci);
            }
            if (cbCmder.Items.Count > 0)
                cbCmder.SelectedIndex = 0;

            cbSMSID.Items.Clear();
            foreach (var sms in VehicleMng.Core.DictSMS.Values)
            {
                ComboItem ci = new ComboItem(sms.ID);
                ci.Tag = sms;
                cbSMSID.Items.Add(ci);
            }
            if (cbSMSID.Items.Count > 0)
                cbSMSID.SelectedIndex = 0;

            // The position in this list, plus one, becomes the SMS type code sent with the query.
            cbSMSType.Items.AddRange(new string[]{
                DictStrForLang["strCmdType1"]
                ,DictStrForLang["strCmdType2"]
                ,DictStrForLang["strCmdType3"]
                ,DictStrForLang["strCmdType4"]
                ,DictStrForLang["strCmdType5"]
                ,DictStrForLang["strCmdType6"]});
            cbSMSType.SelectedIndex = 0;

            // The two entries map to violation type codes 1 and 2.
            cbWeiguiType.Items.AddRange(new string[]{
                DictStrForLang["strWGType1"]
                ,DictStrForLang["strWGType2"]});
            cbWeiguiType.SelectedIndex = 0;

            // The position in this list, plus one, becomes the command type code.
            cbCmdType.Items.AddRange(new string[]{
                DictStrForLang["strCmdType1"]
                ,DictStrForLang["strCmdType2"]
                ,DictStrForLang["strCmdType3"]
                ,DictStrForLang["strCmdType4"]
                ,DictStrForLang["strCmdType5"]
                ,DictStrForLang["strCmdType6"]});
            cbCmdType.SelectedIndex = 0;
        }

        #endregion

        #region 查询UI事件响应

        /// <summary>
        /// The designer wires this handler to most filter combo boxes as well as cbLogType, so it
        /// runs on any of those changes. It always rebinds the grid to the selected log type's
        /// table.
        /// </summary>
        private void cbLogType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This cast assumes cbLogType already has a selection. InitUI calls InitLogType before
            // filling the other combo boxes, because their SelectedIndex changes reach this
            // handler.
            BusQueryCbi ci = (BusQueryCbi)cbLogType.SelectedItem;
            if (ci.Table == null)
            {
                // An empty table is substituted so the grid and dtCur are never bound to null.
                ci.Table = new DataTable();
            }
            dgv.DataSource = ci.Table;
            dtCur = ci.Table;

            int nType = (int)ci.QueryType;
            // Only logs held on the device are queried. Drivers, lines, staff, SMS templates and
            // stations are filled from the local cache in InitTables.
            if (
                nType == (int)Bus_DBQueryType.StationReport
                || nType == (int)Bus_DBQueryType.Shedule
                || nType == (int)Bus_DBQueryType.Peccancy
                || nType == (int)Bus_DBQueryType.SMSReport
                || nType == (int)Bus_DBQueryType.TranCmd)
            {
                btnQuery.Enabled = true;
            }
            else
            {
                btnQuery.Enabled = false;
            }
            // Export is offered only when the table being shown already has rows.
            if (dtCur == null || dtCur.Rows.Count == 0)
            {
                btnExport.Enabled = false;
            }
            else
            {
                btnExport.Enabled = true;
            }
        }

        /// <summary>
        /// This fills the table for a device reply. Each child element of the XML file's root
        /// becomes one row, added after the rows that are already there. btnQuery_Click clears the
        /// table first, so numbering restarts at 1.
        /// </summary>
        internal void OnDBQueryDone(Bus_TranDbQueryAnswer data)
        {
            // Before the first Load there are no tables; Load fills them from VehicleMng.
            if (dtDriver == null)
            {
                return;
            }
            try
            {
                switch (data.nQueryType)
                {
                    case (int)Bus_DBQueryType.Driver:
                        {
                            dtDriver.Rows.Clear();
                            foreach (VehicleDriver vd in VehicleMng.Core.DictDriver.Values)
                            {
                                //序号	姓名，性别，电话，驾龄，驾驶证号

                                DataRow r = dtDriver.NewRow();
                                r[0] = dtDriver.Rows.Count + 1;
                                r[1] = vd.Name;
                                r[2] = vd.Sex == "0" ? DictStrForLang["strMale"] : DictStrForLang["strFemale"];
                                r[3] = vd.Tel;
                                r[4] = vd.DrivingAge;
                                r[5] = vd.License;
                                dtDriver.Rows.Add(r);
                            }
                        }
                        break;
                    case (int)Bus_DBQueryType.Peccancy:
                        {
                            XmlDocument xmlDoc = new XmlDocument();
                            // With no resolver, loading the file does not fetch external DTDs or
                            // entities.
                            xmlDoc.XmlResolver = null;
                            xmlDoc.Load(data.xmlFileName);

                            XmlNode root = xmlDoc.DocumentElement;
                            foreach (XmlNode child in root.ChildNodes)
                            {
                                DataRow r = dtWeiGui.NewRow();
                                r[0] = dtWeiGui.Rows.Count + 1;
                                // If an attribute is missing, its cell is left as DBNull rather
                                // than failing the row.
                                if (child.Attributes["DriverName"] != null)
                                {
                                    r[1] = child.Attributes["DriverName"].InnerText;
                                }
                                if (child.Attributes["LineName"] != null)
                                {
                                    r[2] = child.Attributes["LineName"].InnerText;
                                }
                                if (child.Attributes["PlateNum"] != null)
                                {
                                    r[3] = child.Attributes["PlateNum"].InnerText;
                                }
                                if (child.Attributes["IllegalText"] != null)
                                {
                                    r[4] = child.Attributes["IllegalText"].InnerText;
                                }
                                if (child.Attributes["LogTime"] != null)
                                {
                                    r[5] = child.Attributes["LogTime"].InnerText;
                                }
                                dtWeiGui.Rows.Add(r);
                            }
                        }
                        break;
                    case (int)Bus_DBQueryType.Shedule:
                        {
                            XmlDocument xmlDoc = new XmlDocument();
                            xmlDoc.XmlResolver = null;
                            xmlDoc.Load(data.xmlFileName);
                            XmlNode root = xmlDoc.DocumentElement;
                            foreach (XmlNode child in root.ChildNodes)
                            {
                                DataRow r = dtBanci.NewRow();
                                r[0] = dtBanci.Rows.Count + 1;
                                if (child.Attributes["ScheduleID"] != null)
                                {
                                    r[1] = child.Attributes["ScheduleID"].InnerText;
                                }
                                if (child.Attributes["DriverName"] != null)
                                {
                                    r[2] = child.Attributes["DriverName"].InnerText;
                                }
                                if (child.Attributes["LineName"] != null)
                                {
                                    r[3] = child.Attributes["LineName"].InnerText;
                                }
                                if (child.Attributes["PlateNum"] != null)
                                {
                                    r[4] = child.Attributes["PlateNum"].InnerText;
                                }
                                if (child.Attributes["StartTime"] != null)
                                {
                                    r[5] = child.Attributes["StartTime"].InnerText;
                                }
                                if (child.Attributes["EndTime"] != null)
                                {
                                    r[6] = child.Attributes["EndTime"].InnerText;
                                }
                                dtBanci.Rows.Add(r);
                            }
                        }
                        break;
                    case (int)Bus_DBQueryType.SMSReport:
                        {
                            XmlDocument xmlDoc = new XmlDocument();
                            xmlDoc.XmlResolver = null;
                            xmlDoc.Load(data.xmlFileName);
                            XmlNode root = xmlDoc.DocumentElement;
                            foreach (XmlNode child in root.ChildNodes)
                            {
                                DataRow r = dtSMSReport.NewRow();
                                r[0] = dtSMSReport.Rows.Count + 1;
                                if (child.Attributes["DriverName"] != null)
                                {
                                    r[1] = child.Attributes["DriverName"].InnerText;
                                }
                                if (child.Attributes["LineName"] != null)
                                {
                                    r[2] = child.Attributes["LineName"].InnerText;
                                }
                                if (child.Attributes["PlateNum"] != null)
                                {
                                    r[3] = child.Attributes["PlateNum"].InnerText;
                                }
                                if (child.Attributes["MsgText"] != null)
                                {
                                    r[4] = child.Attributes["MsgText"].InnerText;
                                }
                                if (child.Attributes["ReportTime"] != null)
                                {
                                    r[5] = child.Attributes["ReportTime"].InnerText;
                                }
                                dtSMSReport.Rows.Add(r);
                            }
                        }
                        break;
                    case (int)Bus_DBQueryType.StationReport:
                        {
                            XmlDocument xmlDoc = new XmlDocument();
                            xmlDoc.XmlResolver = null;
                            xmlDoc.Load(data.xmlFileName);
                            XmlNode root = xmlDoc.DocumentElement;
                            foreach (XmlNode child in root.ChildNodes)
                            {
                                DataRow r = dtStationReport.NewRow();
                                r[0] = dtStationReport.Rows.Count + 1;
                                if (child.Attributes["LineName"] != null)
                                {
                                    r[1] = child.Attributes["LineName"].InnerText;
                                }
                                if (child.Attributes["ScheduleID"] != null)
                                {
                                    r[2] = child.Attributes["ScheduleID"].InnerText;
                                }
                                if (child.Attributes["PlateNum"] != null)
                                {
                                    r[3] = child.Attributes["PlateNum"].InnerText;
                                }
                                if (child.Attributes["DriverName"] != null)
                                {
                                    r[4] = child.Attributes["DriverName"].InnerText;
                                }
                                // The station report writes StartStation into the station column
                                // and StartTime into the time column.
                                if (child.Attributes["StartStation"] != null)
                                {
                                    r[5] = child.Attributes["StartStation"].InnerText;
                                }
                                if (child.Attributes["StartTime"] != null)
                                {
                                    r[6] = child.Attributes["StartTime"].InnerText;
                                }
                                dtStationReport.Rows.Add(r);
                            }
                        }
                        break;
                    case (int)Bus_DBQueryType.TranCmd:
                        {
                            XmlDocument xmlDoc = new XmlDocument();
                            xmlDoc.XmlResolver = null;
                            xmlDoc.Load(data.xmlFileName);
                            XmlNode root = xmlDoc.DocumentElement;
                            foreach (XmlNode child in root.ChildNodes)
                            {
                                DataRow r = dtVehicleCmd.NewRow();
                                r[0] = dtVehicleCmd.Rows.Count + 1;
                                if (child.Attributes["DriverName"] != null)
                                {
                                    r[1] = child.Attributes["DriverName"].InnerText;
                                }
                                if (child.Attributes["LineName"] != null)
                                {
                                    r[2] = child.Attributes["LineName"].InnerText;
                                }
                                if (child.Attributes["PlateNum"] != null)
                                {
                                    r[3] = child.Attributes["PlateNum"].InnerText;
                                }
                                if (child.Attributes["Controller"] != null)
                                {
                                    r[4] = child.Attributes["Controller"].InnerText;
                                }
                                if (child.Attributes["CommandText"] != null)
                                {
                                    r[5] = child.Attributes["CommandText"].InnerText;
                                }
                                if (child.Attributes["LogTime"] != null)
                                {
                                    r[6] = child.Attributes["LogTime"].InnerText;
                                }
                                dtVehicleCmd.Rows.Add(r);
                            }
                        }
                        break;
                    default:
                        // The other base data (lines, workers, SMS templates, stations) arrived.
                        InitTables();
                        break;
                }
                // Export is enabled after any handled reply, even one that added no rows.
                btnExport.Enabled = true;
            }
            catch (Exception ex)
            {
                // Missing files, unreadable XML and unexpected content all end here. Rows added
                // before the failure remain in the table.
                MsgBox.Exp(ex, true);
            }
        }
        /// <summary>
        /// These are query settings kept as strings. Numeric filters hold "-1" when off and are
        /// later passed through int.Parse. Driver, dispatcher and the times hold null when off.
        /// </summary>
        private class QueryCfg
        {
            public string StartTime = "";
            public string EndTime = "";
            public string Driver = "";
            public string DevGUID = "";
            public string Line = "";
            public string Banci = "";
            public string WGType = "";
            public string SMSID = "";
            public string SMSType = "";
            public string Cmder = "";
            public string CmdType = "";
            public string StationIndexStart = "";
            public string StationIndexEnd = "";
        }
        private QueryCfg GetCfg()
        {
            QueryCfg cfg = new QueryCfg();
            // Any exception here, such as a checked filter with no selected item, makes the method
            // return null. The caller treats that as bad settings.
            try
            {
                if (lblStartTime.Checked)
                {
                    // The date comes from one input and the time from another. Each is turned into
                    // text with the current culture and parsed back, so both must use the same
                    // culture settings. Example: date 2010-12-04 and time 08:30:00 give 2010-12-04
                    // 08:30.
                    DateTime dtStart = DateTime.Parse(string.Format(
                         "{0} {1}"
                         , dateInputStart.Value.ToShortDateString()
                         , dateTimeInputStartTime.Value.ToLongTimeString())
                         );
                    DateTime dtEnd = DateTime.Parse(string.Format(
                         "{0} {1}"
                         , dateInputEnd.Value.ToShortDateString()
                         , dateTimeInputEndTime.Value.ToLongTimeString())
                         );
                    // An equal start and end is rejected as well as a reversed range. The warning
                    // shown here is followed by the caller's generic warning, because null is
                    // returned.
                    if (dtEnd <= dtStart)
                    {
                        MsgBox.Warning(LangMng.DictStrTableMsg[LangKey.Msg.tt_begintime_error.ToString()]);
                        return null;
                    }

                    // The "u" pattern writes "yyyy-MM-dd HH:mm:ssZ" without converting the value.
                    // Removing the last character drops the "Z", so 2010-12-04 08:30:00Z is sent
                    // as "2010-12-04 08:30:00".
                    string s = string.Format("{0:u}", dtStart);
                    cfg.StartTime = s.Remove(s.Length - 1);
                    s = string.Format("{0:u}", dtEnd);
                    cfg.EndTime = s.Remove(s.Length - 1);
                }
                else
                {
                    // Null means no time filter. Only lblStartTime is read; lblEndTime is kept in
                    // step with it by the CheckedChanged handlers.
                    cfg.StartTime = cfg.EndTime = null;
                }
                cfg.SMSID = !lblSMSNo.Checked ? "-1" : ((VehicleSMS)((ComboItem)cbSMSID.SelectedItem).Tag).ID;
                // The shift number comes from iInputBanci, whose minimum is 0, not from the hidden
                // cbBanci list.
                cfg.Banci = !lblBanci.Checked ? "-1" : iInputBanci.Value.ToString();
                cfg.DevGUID = ConstDefine.CurSelectedDevice.ID;
                // Driver and dispatcher use null, not "-1", when unchecked. Each cast expects a
                // selected ComboItem whose Tag holds the matching type.
                cfg.Driver = !lblDriver.Checked ? null : ((VehicleDriver)((ComboItem)cbDriver.SelectedItem).Tag).ID;
                cfg.Cmder = !lblCmder.Checked ? null : ((VehicleWorker)((ComboItem)cbCmder.SelectedItem).Tag).ID;
                // Command, violation and SMS types are sent as 1-based codes, so the first list
                // entry becomes "1". An unchecked box sends "-1".
                cfg.CmdType = !lblCmdType.Checked ? "-1" : (cbCmdType.SelectedIndex + 1).ToString();
                cfg.WGType = !lblWeiguiType.Checked ? "-1" : (cbWeiguiType.SelectedIndex + 1).ToString();
                cfg.SMSType = !lblSMSType.Checked ? "-1" : (cbSMSType.SelectedIndex + 1).ToString();
                // Station positions are sent 0-based, unlike the type codes. When the list has no
                // selection, SelectedIndex is -1, which sends the same "-1" as an unchecked box.
                cfg.StationIndexEnd = !lblStationEnd.Checked ? "-1" : cbStationEnd.SelectedIndex.ToString();
                cfg.StationIndexStart = !lblStationStart.Checked ? "-1" : cbStationStart.SelectedIndex.ToString();
                cfg.Line = !lblLine.Checked ? "-1" : ((VehicleLine)((ComboItem)cbLine.SelectedItem).Tag).ID;
            }
            catch (Exception)
            {
                return null;
            }
            return cfg;
        }
        /// <summary>
        /// This handler sends the query request only. Rows are added later by OnDBQueryDone.
        /// </summary>
        private void btnQuery_Click(object sender, EventArgs e)
        {
            try
            {
                // GetCfg reads the device ID, so a device must be selected first.
                if (ConstDefine.CurSelectedDevice == null)
                {
                    MsgBox.Warning(LangMng.DictStrTableMsg[LangKey.Msg.tt_no_device_warning.ToString()]);
                    return;
                }

                if (cbLogType.SelectedItem == null)
                {
                    return;
                }
                BusQueryCbi ci = (BusQueryCbi)cbLogType.SelectedItem;
                int logType = (int)ci.QueryType;
                QueryCfg cfg = GetCfg();
                if (cfg == null)
                {
                    MsgBox.Warning("参数设置有误！");
                    return;
                }
                // Log types not listed here send nothing; their query button is disabled anyway.
                switch (logType)
                {
                    case (int)Bus_DBQueryType.SMSReport:
                        {
                            // The table is cleared before the request so the reply does not add to
                            // older results.
                            dtSMSReport.Rows.Clear();
                            // Every "-1" in cfg is parsed to the integer -1 here. A null time
                            // range or driver is passed on as null.
                            ConstDefine.DataTransceiver.BusQueryReportMsg(
                                  cfg.DevGUID
                                  , int.Parse(cfg.Line)
                                  , int.Parse(cfg.Banci)
                                  , cfg.Driver
                                  , cfg.StartTime
                                  , cfg.EndTime
                                  , int.Parse(cfg.SMSType), int.Parse(cfg.SMSID));
                        }
                        break;
                    case (int)Bus_DBQueryType.TranCmd:
                        {
                            dtVehicleCmd.Rows.Clear();
                            ConstDefine.DataTransceiver.BusQueryCmd(
                                cfg.DevGUID
                                , int.Parse(cfg.Line)
                                , int.Parse(cfg.Banci)
                                , cfg.Driver
                                , cfg.StartTime
                                , cfg.EndTime
                                , cfg.Cmder
                                , int.Parse(cfg.CmdType));
                        }
                        break;
                    case (int)Bus_DBQueryType.StationReport:
                        {
                            dtStationReport.Rows.Clear();
                            ConstDefine.DataTransceiver.BusQueryRunningDetail(
                                cfg.DevGUID
                                , int.Parse(cfg.Line)
                                , int.Parse(cfg.Banci)
                                , cfg.Driver
                                , cfg.StartTime
                                , cfg.EndTime
                                , int.Parse(cfg.StationIndexStart),
                                int.Parse(cfg.StationIndexEnd));
                        }
                        break;
                    case (int)Bus_DBQueryType.Peccancy:
                        {
                            dtWeiGui.Rows.Clear();
                            ConstDefine.DataTransceiver.BusQueryPeccancy(
                                  cfg.DevGUID
                                  , int.Parse(cfg.Line)
                                  , int.Parse(cfg.Banci)
                                  , cfg.Driver
                                  , cfg.StartTime
                                  , cfg.EndTime
                                  , int.Parse(cfg.WGType));
                        }
                        break;
                    case (int)Bus_DBQueryType.Shedule:
                        {
                            dtBanci.Rows.Clear();
                            ConstDefine.DataTransceiver.BusQuerySchedule(
                                  cfg.DevGUID
                                  , int.Parse(cfg.Line)
                                  , int.Parse(cfg.Banci)
                                  , cfg.Driver
                                  , cfg.StartTime
                                  , cfg.EndTime);
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                MsgBox.Exp(ex, true);
            }
        }

        /// <summary>
        /// The station lists are rebuilt for the chosen line. By default the start is the first
        /// station and the end is the last, so the whole line is covered.
        /// </summary>
        private void cbLine_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This cast assumes a selection exists. InitUI sets SelectedIndex only when the list
            // has items.
            ComboItem ci = (ComboItem)cbLine.SelectedItem;
            VehicleLine line = (VehicleLine)ci.Tag;
            cbStationEnd.Items.Clear();
            cbStationStart.Items.Clear();
            for (int i = 0; i < line.Stations.Count; i++)
            {
                cbStationStart.Items.Add(line.Stations[i].Name);
                cbStationEnd.Items.Add(line.Stations[i].Name);
            }
            // A line with no stations leaves both station lists with no selection, and GetCfg then
            // sends -1 for them.
            if (line.Stations.Count > 0)
            {
                cbStationEnd.SelectedIndex = cbStationEnd.Items.Count - 1;
                cbStationStart.SelectedIndex = 0;
            }
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            // The current table is passed for both arguments.
            FrmExport form = new FrmExport(dtCur, dtCur);
            form.ShowDialog();
        }

        private void lblStartTime_CheckedChanged(object sender, EventArgs e)
        {
            // The two time checkboxes always toggle together, because the date range is used only
            // as a pair.
            lblEndTime.Checked = lblStartTime.Checked;
        }

        private void lblEndTime_CheckedChanged(object sender, EventArgs e)
        {
            lblStartTime.Checked = lblEndTime.Checked;
        }

        #endregion
    }
}
