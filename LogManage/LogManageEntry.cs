using System;
using System.Text;
using System.Windows.Forms;
using System.Collections.Generic;
using Common.ModuleInterface;
using Common;
using Common.Data;
using Common.SysConfig;
using Communicate;
using System.Threading;
using GpsTrackAnalyser;
using System.IO;
using LogManage.View;


namespace LogManage
{
    /// <summary>
    /// 日志管理接口
    /// </summary>
    public class LogManageEntry : ModuleEntry
    {
        #region 成员
        /// <summary>
        /// Null until Active has run once. WorkControl returns it as is, and the reply handlers use
        /// it without a null check.
        /// </summary>
        private ClientCtrl _clientCtrl;
        private bool _bIsCreateCtrl;

        /// <summary>
        /// 各个TabPage关联
        /// </summary>
        private FlowQueryCtrl _FlowQueryCtrl;
        private LogQueryCtrl _LogQueryCtrl;
        private TabVehicleInfoCtrl _tabVehicleInfoCtrl;
        private MonthlyLog _monthlyLog;
        private OdometerCtrl _odoMeterCtrl;

        //添加插件
        private UCDriving _ucDriving;
        //add the plugin to the Log_query module
        private UCSchoolBus _ucSchoolBus;

        /// <summary>
        /// 所查询的设备
        /// </summary>
        private Device _SelectedDevice;

        /// <summary>
        /// 月志LIST
        /// </summary>
        private List<Device> _SelectDevices;

        /// <summary>
        /// 所选设备的GUID集
        /// </summary>
        private string[] devGUID;
        /// <summary>
        /// 所选设备的名称集
        /// </summary>
        private string[] devName;
        #endregion


        #region 公共函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public LogManageEntry(DataTransceiver dataTCver)
            : base(dataTCver)
        {
            HaveInterface = true;
            _sModuleName = "ModuleLogManage";
            _moduleType = ModuleType.mtLogManage;
        }

        /// <summary>
        /// 重载Active
        /// </summary>
        public override void Active()
        {
            base.Active();

            // Active can be called more than once. The flag keeps the controls from being created
            // again and the CmdFire handlers from being subscribed twice.
            if (!_bIsCreateCtrl)
            {
                //创建显示控件，给成员赋值
                _clientCtrl = new ClientCtrl(this);
                _LogQueryCtrl = new LogQueryCtrl();
                _FlowQueryCtrl = new FlowQueryCtrl();
                _tabVehicleInfoCtrl = new TabVehicleInfoCtrl();
                _monthlyLog = new MonthlyLog();
                _odoMeterCtrl = new OdometerCtrl();
                _ucDriving = new UCDriving();
                _ucSchoolBus = new UCSchoolBus();

                // The school bus tab is given the client control before it is loaded into a tab.
                _ucSchoolBus.UCClientControl = _clientCtrl;

                _clientCtrl.Dock = DockStyle.Fill;

                //给Client添加TabPage
                _clientCtrl.LoadTabItem(0, _LogQueryCtrl);
                // The indexes fix each control's tab position. Tab 0 is filled by the line above.
                _clientCtrl.LoadTabItem(1, _monthlyLog);
                _clientCtrl.LoadTabItem(2, _FlowQueryCtrl);
                _clientCtrl.LoadTabItem(3, _tabVehicleInfoCtrl);
                _clientCtrl.LoadTabItem(4, _odoMeterCtrl);
                _clientCtrl.LoadTabItem(5, _ucDriving);
                _clientCtrl.LoadTabItem(6, _ucSchoolBus);

                //设置与本次使用相关的事件
                _LogQueryCtrl.CmdFire += new CmdExecute(CmdFromLogQueryCtrl);
                _FlowQueryCtrl.CmdFire += new CmdExecute(CmdFromFlowQueryCtrl);
                _tabVehicleInfoCtrl.CmdFire += new CmdExecute(CmdFromVehicleInfoCtrl);
                _monthlyLog.CmdFire += new CmdExecute(CmdFromMonthlyLogCtrl);
                _odoMeterCtrl.CmdFire += new CmdExecute(_odoMeterCtrl_CmdFire);
                _ucDriving.CmdFire += new CmdExecute(_ucDriving_CmdFire);

                _bIsCreateCtrl = true;
            }
        }

        public override void Actived()
        {
            base.Actived();
        }
        /// <summary>
        /// 良性卸载监视接口
        /// </summary>
        /// <returns></returns>
        public override bool DisActive()
        {
            return base.DisActive();
        }

        /// <summary>
        /// 从监视中获取播放视频的GUID，可用于特殊模块中使用视频数据
        /// </summary>
        public override int nPlayingChannelID
        {
            get
            {
                return base.nPlayingChannelID;
            }
        }
        #endregion


        protected override void OnLoad()
        {
            base.OnLoad();
            
        }

        #region 属性
        /// <summary>
        /// 模块的工作界面
        /// </summary>
        public override Control WorkControl { get { return _clientCtrl; } }

        /// <summary>
        /// 本模块可以切换
        /// </summary>
        public override bool bCanSwitched 
        {
            get { return true; }
        }
        #endregion


        #region 主框架与模块交互

        /// <summary>
        /// 主框架通过CmdEventArgs传递给模块的指令
        /// </summary>
        /// <param name="cmd"></param>
        public override void MainFrmCmdHandler(CmdEventArgs cmd)
        {
            try
            {
                if (cmd.cmdType == CmdType.RESPONSE_DBQUERY)
                {
                    DBQueryType cmdType = (DBQueryType)cmd.cmdDataEx;

                    // These three types carry their result as text, not as a List<DBResult>. They
                    // must be routed before the cast below.
                    if (cmdType == DBQueryType.SBTeacherEvents || cmdType == DBQueryType.SBDriverEvents
                     || cmdType == DBQueryType.SchoolBus)
                    {
                        string schoolbus = cmd.cmdData.ToString();
                        _ucSchoolBus.ShowRecords(cmdType, schoolbus);
                    }
                    else
                    {
                        // A null result means no rows. Every branch below checks for null before
                        // iterating.
                        List<DBResult> results = (List<DBResult>)cmd.cmdData;

                        if (cmdType == DBQueryType.Log)
                        {
                            #region LOG_QUERY
                            // The list is cleared before a null check, so an empty answer also
                            // removes the previous rows.
                            _LogQueryCtrl.ClearList();
                            if (results == null)
                            {
                                _LogQueryCtrl.ShowMsg(Common.Localizable.LangMng.DictStrTableMsg[Common.Localizable.LangKey.Msg.SearchNoRecord.ToString()]);
                            }
                            else
                            {
                                foreach (DBResult log in results)
                                {
                                    _LogQueryCtrl.AddOneRecord(log);
                                }

                                _LogQueryCtrl.ShowRecord();
                            }

                            _LogQueryCtrl.EnableControls(true);

                            #endregion
                        }
                        else if (cmdType == DBQueryType.Flow)
                        {
                            #region WORK_FLOW_QUERY
                            _FlowQueryCtrl.ClearList();
                            if (results == null)
                            {
                                _FlowQueryCtrl.ShowMsg(Common.Localizable.LangMng.DictStrTableMsg[Common.Localizable.LangKey.Msg.SearchNoRecord.ToString()]);
                            }
                            else
                            {
                                _FlowQueryCtrl.ShowMsg("");
                                foreach (DBResult flow in results)
                                {
                                    _FlowQueryCtrl.AddOneRecord(flow);
                                }

                                _FlowQueryCtrl.ShowRecord();
                            }

                            _FlowQueryCtrl.EnableControls(true);

                            #endregion
                        }
                        else if (cmdType == DBQueryType.Vehicle)
                        {
                            #region VIHECLEINFO_QUERY
                            _tabVehicleInfoCtrl.Clear();

                            if (results == null)
                            {
                                _tabVehicleInfoCtrl.ShowVehicleInfo(null);
                            }
                            else
                            {
                                // Only the first row is shown. A non-null result is taken to hold
                                // at least one row.
                                _tabVehicleInfoCtrl.ShowVehicleInfo(results[0]);
                            }

                            _tabVehicleInfoCtrl.EnableControls(true);
                            #endregion
                        }
                        else if (cmdType == DBQueryType.MonthlyLog)
                        {
                            //月志
                            #region ModuleMonthlyLog
                            if (results == null)
                            {
                                _monthlyLog.ShowMsg(Common.Localizable.LangMng.DictStrTableMsg[Common.Localizable.LangKey.Msg.SearchNoRecord.ToString()]);
                            }
                            else
                            {
                                _monthlyLog.ShowMsg("");
                                foreach (DBResult mLog in results)
                                {
                                    _monthlyLog.AddOneRecord(mLog);
                                }

                                _monthlyLog.ShowRecord();
                            }

                            _monthlyLog.EnableControls(true);
                            #endregion
                        }
                        else if (cmdType == DBQueryType.Odometer)
                        {
                            #region MILEAGE_QUERY
                            if (results == null)
                            {
                                _odoMeterCtrl.ShowMsg(Common.Localizable.LangMng.DictStrTableMsg[Common.Localizable.LangKey.Msg.SearchNoRecord.ToString()]);
                            }
                            else
                            {
                                _odoMeterCtrl.ShowMsg("");
                                foreach (DBResult odometer in results)
                                {
                                    _odoMeterCtrl.AddRecord(odometer);
                                }

                                _odoMeterCtrl.ShowRecord();
                            }

                            _odoMeterCtrl.SetCtrlState(true);
                            #endregion
                        }
                        else if(cmdType==DBQueryType.Driving)
                        {
                            #region DRIVING_BEHAVIOR
                            if (results == null)
                            {
                                _ucDriving.ShowMsg(Common.Localizable.LangMng.DictStrTableMsg[Common.Localizable.LangKey.Msg.SearchNoRecord.ToString()]);
                            }
                            else
                            {
                                _ucDriving.ShowMsg("");
                                foreach (Common.DBResult Driving in results)
                                {
                                    _ucDriving.AddOneRecord(Driving);
                                }

                                _ucDriving.ShowRecord();
                            }

                            _ucDriving.EnableControls(true);

                            #endregion
                        }
                    }

                    // Any RESPONSE_DBQUERY, even of a type not handled above, unlocks tab
                    // switching again.
                    _clientCtrl.bCanChangeTab = true; 
                }
                else if (cmd.cmdType == CmdType.ERROR_DBQUERY)
                {
                    #region ERROR_DBQUERY

                    DBQueryType cmdType = (DBQueryType)cmd.cmdDataEx;
                    string strErr = Common.Localizable.LangMng.DictStrTableMsg[Common.Localizable.LangKey.Msg.QueryError.ToString()];

                    if (cmdType == DBQueryType.Flow)
                    {
                        _FlowQueryCtrl.ShowMsg(strErr);
                        _FlowQueryCtrl.EnableControls(true);
                        // Each handled error type re-enables its own tab's controls and unlocks
                        // the tabs. An unhandled type leaves the tab lock as it was.
                        _clientCtrl.bCanChangeTab = true;
                    }
                    else if (cmdType == DBQueryType.Log)
                    {
                        _LogQueryCtrl.ShowMsg(strErr);
                        _LogQueryCtrl.EnableControls(true);
                        _clientCtrl.bCanChangeTab = true;
                    }
                    else if (cmdType == DBQueryType.Vehicle)
                    {
                        _tabVehicleInfoCtrl.ShowMsg(strErr);
                        _tabVehicleInfoCtrl.EnableControls(true);
                        _clientCtrl.bCanChangeTab = true;
                    }
                    else if (cmdType == DBQueryType.MonthlyLog)
                    {
                        _monthlyLog.ShowMsg(strErr);
                        _monthlyLog.EnableControls(true);
                        _clientCtrl.bCanChangeTab = true;
                    }
                    else if (cmdType == DBQueryType.Odometer)
                    {
                        _odoMeterCtrl.ShowMsg(strErr);
                        _odoMeterCtrl.SetCtrlState(true);
                        _clientCtrl.bCanChangeTab = true;
                    }
                    else if (cmdType == DBQueryType.Driving)
                    {
                        _ucDriving.ShowMsg(strErr);
                        _ucDriving.EnableControls(true);
                        _clientCtrl.bCanChangeTab = true ;
                    }
                    else if (cmdType == DBQueryType.SchoolBus || cmdType == DBQueryType.SBDriverEvents || cmdType == DBQueryType.SBTeacherEvents)
                    {
                        _ucSchoolBus.ShowMsg(strErr);
                        _ucSchoolBus.SetCtrlState(true);
                        _clientCtrl.bCanChangeTab = true;
                    }
                    #endregion
                }
                else if (cmd.cmdType == CmdType.DBQueryNoRecordResult)
                {
                    #region CANCEL_DBQUERY
                    DBQueryType cmdType = (DBQueryType)cmd.cmdDataEx;
                    if (cmdType == DBQueryType.Flow)
                    {
                        _FlowQueryCtrl.ShowMsg(Common.Localizable.LangMng.DictStrTableMsg[Common.Localizable.LangKey.Msg.SearchNoRecord.ToString()]);
                        _FlowQueryCtrl.EnableControls(true);
                        _FlowQueryCtrl.ClearList();
                        _clientCtrl.bCanChangeTab = true;
                    }
                    else if (cmdType == DBQueryType.Log)
                    {
                        _LogQueryCtrl.ShowMsg(Common.Localizable.LangMng.DictStrTableMsg[Common.Localizable.LangKey.Msg.SearchNoRecord.ToString()]);
                        _LogQueryCtrl.EnableControls(true);
                        _LogQueryCtrl.ClearList();
                        _clientCtrl.bCanChangeTab = true;
                    }
                    else if (cmdType == DBQueryType.Vehicle)
                    {
                        _tabVehicleInfoCtrl.ShowMsg(Common.Localizable.LangMng.DictStrTableMsg[Common.Localizable.LangKey.Msg.SearchNoRecord.ToString()]);
                        _tabVehicleInfoCtrl.EnableControls(true);
                        _tabVehicleInfoCtrl.Clear();
                        _clientCtrl.bCanChangeTab = true;
                    }
                    else if (cmdType == DBQueryType.MonthlyLog)
                    {
                        // Unlike the other tabs, the monthly table is not cleared on cancel.
                        _monthlyLog.ShowMsg(Common.Localizable.LangMng.DictStrTableMsg[Common.Localizable.LangKey.Msg.SearchNoRecord.ToString()]);
                        _monthlyLog.EnableControls(true);
                        _clientCtrl.bCanChangeTab = true;
                    }
                    else if (cmdType == DBQueryType.Odometer)
                    {
                        _odoMeterCtrl.ShowMsg(Common.Localizable.LangMng.DictStrTableMsg[Common.Localizable.LangKey.Msg.SearchNoRecord.ToString()]);
                        _odoMeterCtrl.SetCtrlState(true);
                        _clientCtrl.bCanChangeTab = true;
                    }
                    else if (cmdType == DBQueryType.Driving)
                    {
                        _ucDriving.ShowMsg(Common.Localizable.LangMng.DictStrTableMsg[Common.Localizable.LangKey.Msg.SearchNoRecord.ToString()]);
                        _ucDriving.EnableControls(true);
                        _clientCtrl.bCanChangeTab = true ;
                    }
                    else if (cmdType == DBQueryType.SchoolBus || cmdType == DBQueryType.SBDriverEvents || cmdType == DBQueryType.SBTeacherEvents)
                    {
                        _ucSchoolBus.ShowMsg(Common.Localizable.LangMng.DictStrTableMsg[Common.Localizable.LangKey.Msg.SearchNoRecord.ToString()]);
                        _ucSchoolBus.SetCtrlState(true);
                        _clientCtrl.bCanChangeTab = true;
                    }
                    #endregion
                }
                else if (cmd.cmdType == CmdType.ImageDownLoadSuccess)
                {
                    
                    // The downloaded item's index is passed to both image-showing tabs. The null
                    // checks allow for this command arriving before Active has created the
                    // controls.
                    int index = (int)cmd.cmdData;
                    if (_ucDriving != null)
                    {
                        _ucDriving.OnImageDownloadDone(index);
                    }
                    if (_ucSchoolBus != null)
                    {
                        _ucSchoolBus.OnImageDownloadDone(index);
                    }
                }
                else if (cmd.cmdType == CmdType.LogoutSuccess)
                {
                    // A general recovery step: every tab that exists is re-enabled and tab
                    // switching is unlocked. The school bus and driving tabs are not included.
                    if (_tabVehicleInfoCtrl != null)
                        _tabVehicleInfoCtrl.EnableControls(true);
                    if (_FlowQueryCtrl != null)
                        _FlowQueryCtrl.EnableControls(true);
                    if (_LogQueryCtrl != null)
                        _LogQueryCtrl.EnableControls(true);
                    if (_clientCtrl != null)
                        _clientCtrl.bCanChangeTab = true;
                    if (_monthlyLog != null)
                        _monthlyLog.EnableControls(true); 
                    if (_odoMeterCtrl != null)
                        _odoMeterCtrl.SetCtrlState(true);
                }
            }
            catch (Exception e)
            {
                // Any failure while dispatching is shown to the user, and tab switching is
                // unlocked so the window does not stay locked on a half-handled reply.
                MsgBox.Error(e.Message);
                if (_clientCtrl != null)
                    _clientCtrl.bCanChangeTab = true;
            }
        }


        #region ModuleLogManageCtrl

        void _odoMeterCtrl_CmdFire(object sender, ArgCmdInternal arg)
        {
            if (arg.eCmd == cmdInternal.cmdQueryOdometer)
            {
                // A device must be selected before the worker starts. Both the local file path and
                // the database filter use its ID.
                if (ConstDefine.CurSelectedDevice == null)
                {
                    _odoMeterCtrl.ShowMsg(Common.Localizable.LangMng.DictStrTableMsg[Common.Localizable.LangKey.Msg.NoDevice.ToString()]);
                    return;
                }
                SearchConfig oSchCfg = new SearchConfig();
                if (!_odoMeterCtrl.GetSearchConfig(ref oSchCfg))
                {
                    return;
                }

                StartOdometerThread(oSchCfg);

            }
            else if (arg.eCmd == cmdInternal.cmdQueryOdometerCancel)
            {
                // Tag is the control's "data from local file" box. A local count runs on the worker
                // thread, which is aborted (its catch re-enables the controls). A server query is
                // only waited for, so the controls and the tabs are freed here.
                bool bLocal = (bool)arg.Tag;
                if (bLocal)
                {
                    if (_threadOdometer != null)
                    {
                        if (_threadOdometer.IsAlive)
                        {
                            _threadOdometer.Abort();
                        }
                    }
                }
                else
                {
                    _odoMeterCtrl.SetCtrlState(true);
                    _clientCtrl.bCanChangeTab = true;
                }
            }
        }


        internal void CmdFromLogQueryCtrl(object sender, ArgCmdInternal arg)
        {
            try
            {
                SearchConfig oSchCfg = new SearchConfig();
                if (!_LogQueryCtrl.GetSearchConfig(ref oSchCfg))
                {
                    return;
                }                

                // Device logs need the frame's current selection, fetched through Request before
                // the query is built. Without a device, the query stops with a message.
                if (oSchCfg.LogType == Log_MainType.LogType_Device)
                {
                    CmdEventArgs cmdGetDev = new CmdEventArgs();
                    cmdGetDev.cmdType = CmdType.APPLICATION_GET_SELECTED_DEVICE;

                    base.Request(cmdGetDev);
                    if (cmdGetDev.cmdData != null)
                    {
                        _SelectedDevice = cmdGetDev.cmdData as Device;
                        _LogQueryCtrl.ShowMsg("");
                    }
                    else
                    {
                        _LogQueryCtrl.ShowMsg(Common.Localizable.LangMng.DictStrTableMsg[Common.Localizable.LangKey.Msg.NoDevice.ToString()]);
                        return;
                    }
                }

                if (arg.eCmd == cmdInternal.cmdQueryLog)
                {
                    string sLogQueryCmd = "";
                    
                    if (oSchCfg.LogType == Log_MainType.LogType_Device)
                    {
                        // The builder holds the field list, FROM and WHERE. The Format below only
                        // adds the leading SELECT and the SubType filter, which works because the
                        // builder ends inside the WHERE clause.
                        StringBuilder queryFiled = new StringBuilder(" DeviceInfo.DeviceName,[GUID],MainType,SubType,StartTime,StopTime,Description,PlateNum,Line,Driver,Reserved1,Reserved2");
                        queryFiled.Append(" from ((LogInfo LEFT JOIN DeviceInfo ON LogInfo.DeviceID = DeviceInfo.DeviceID ) LEFT JOIN VehicleInfo ON LogInfo.DeviceID = VehicleInfo.DeviceID)");
                        queryFiled.AppendFormat(" WHERE StartTime >= '{0}' AND StopTime <='{1}'  AND [GUID]='{2}'", EscapeSql(oSchCfg.sStartTime), EscapeSql(oSchCfg.sEndTime), EscapeSql(_SelectedDevice.ID));
                        queryFiled.AppendFormat(" AND MainType ={0} ", (int)oSchCfg.LogType);
                        sLogQueryCmd = string.Format("SELECT {0}  AND SubType= {1} ORDER BY StartTime",queryFiled,oSchCfg.LogEvent);
                     
                    }
                    //根据日志类型选择对应的查询语句字符串
                    else if (oSchCfg.LogType == Log_MainType.LogType_Client)
                    {
                        // Operator logs are limited to the logged-in user's own name.
                        sLogQueryCmd = string.Format("Select StartTime,StopTime,Description,UserInfo.UserName from (LogInfo LEFT JOIN UserInfo ON LogInfo.UserID = UserInfo.UserID ) where MainType={0} and SubType={1} and StartTime >= '{2}' and StopTime <='{3}' and UserInfo.UserName='{4}'", (int)oSchCfg.LogType, oSchCfg.LogEvent, EscapeSql(oSchCfg.sStartTime), EscapeSql(oSchCfg.sEndTime), EscapeSql(ConfigMng.FacConfig.loginInfo.CurUser.UserName));
                    }
                    else
                    {
                        // Log types other than device and operator build no query. Controls and
                        // tabs are restored here because no reply will come.
                        _LogQueryCtrl.EnableControls(true);
                        _clientCtrl.bCanChangeTab = true;
                        return;
                    }
                    // Controls and tabs are locked only when the query was accepted for sending. A
                    // rejected query leaves them usable.
                    if (_dataTCver.OperationDB(sLogQueryCmd, CommonHelper.Combine2Int((int)DBQueryType.Log, (int)ModuleType.mtLogManage)))
                    {
                        _LogQueryCtrl.EnableControls(false);
                        _clientCtrl.bCanChangeTab = false;
                    }
                }
                else if (arg.eCmd == cmdInternal.cmdQueryCancel)
                {
                    _clientCtrl.bCanChangeTab = true;
                }
            }
            catch (Exception e)
            {
                MsgBox.Error(e.Message);
                _LogQueryCtrl.EnableControls(true);
                _clientCtrl.bCanChangeTab = true;
            }
        }

        internal void CmdFromFlowQueryCtrl(object sender, ArgCmdInternal arg)
        {
            try
            {
                if (arg.eCmd == cmdInternal.cmdQueryFlow)
                {
                    SearchConfig oSchCfg = new SearchConfig();
                    if (!_FlowQueryCtrl.GetSearchConfig(ref oSchCfg))
                    {
                        return;
                    }

                    string UserName = ConfigMng.FacConfig.loginInfo.CurUser.UserName;
                    string sFlowQueryCmd = "SELECT  StartTime,StopTime,MainType,SubType,Reserved1 ,Description  ";
                    sFlowQueryCmd += " from LogInfo";
                    // Workflow records are limited to the logged-in user through a subquery on
                    // UserName.
                    sFlowQueryCmd += string.Format(" WHERE UserID=(SELECT UserInfo.UserID from UserInfo WHERE UserName='{0}')", EscapeSql(UserName));
                    sFlowQueryCmd += string.Format("AND StartTime >= '{0}' AND StopTime <='{1}'", EscapeSql(oSchCfg.sStartTime), EscapeSql(oSchCfg.sEndTime));
                    sFlowQueryCmd = string.Format("{0} AND MainType ={1} AND SubType= {2} ORDER BY StartTime", sFlowQueryCmd, oSchCfg.nMainType, oSchCfg.nSubType);

                    if (_dataTCver.OperationDB(sFlowQueryCmd, CommonHelper.Combine2Int(
                          (int)DBQueryType.Flow, (int)ModuleType.mtLogManage)))
                    {
                        _FlowQueryCtrl.EnableControls(false);
                        _clientCtrl.bCanChangeTab = false;
                    }
                }
                else if (arg.eCmd == cmdInternal.cmdQueryCancel)
                {
                    _clientCtrl.bCanChangeTab = true;
                }
            }
            catch (Exception e)
            {
                MsgBox.Error(e.Message);
                _FlowQueryCtrl.EnableControls(true);
                _clientCtrl.bCanChangeTab = true;
            }
        }

        internal void CmdFromVehicleInfoCtrl(object sender, ArgCmdInternal arg)
        {
            try
            {
                CmdEventArgs cmdGetDev = new CmdEventArgs();
                cmdGetDev.cmdType = CmdType.APPLICATION_GET_SELECTED_DEVICE;

                base.Request(cmdGetDev);
                // The selected device is fetched before the command type is checked. Without a
                // device, the method returns before either branch.
                if (cmdGetDev.cmdData != null)
                {
                    _SelectedDevice = cmdGetDev.cmdData as Device;
                    _tabVehicleInfoCtrl.ShowMsg("");                   
                }
                else
                {
                    _tabVehicleInfoCtrl.ShowMsg(Common.Localizable.LangMng.DictStrTableMsg[Common.Localizable.LangKey.Msg.NoDevice.ToString()]);
                    return;
                }

                if (arg.eCmd == cmdInternal.cmdQueryGetVehicleInfo)
                {
                    _tabVehicleInfoCtrl.ShowMsg("");

                    string sCmd = "SELECT DeviceName,[GUID],VehicleID,PlateNum,Model,Network,Company,Team,Line,Driver,Sex,StaffNum,Telphone ";
                    sCmd += " FROM VehicleInfo LEFT OUTER JOIN DeviceInfo ON VehicleInfo.DeviceID=DeviceInfo.DeviceID ";
                    // The device is matched by GUID, and the reply is routed as ASSET_QUERY.
                    sCmd += string.Format(" WHERE DeviceInfo.[GUID]='{0}'", EscapeSql(_SelectedDevice.ID));

                    if (_dataTCver.OperationDB(sCmd, CommonHelper.Combine2Int(
                      (int)DBQueryType.Vehicle, (int)ModuleType.mtLogManage)))
                    {
                        _clientCtrl.bCanChangeTab = false;
                        _tabVehicleInfoCtrl.EnableControls(false);
                    }
                }
                else if (arg.eCmd == cmdInternal.cmdQueryCancel)
                {
                    _clientCtrl.bCanChangeTab = true;
                }
            }
            catch (Exception e)
            {
                MsgBox.Error(e.Message);
                _clientCtrl.bCanChangeTab = true;
                _tabVehicleInfoCtrl.EnableControls(true);
            }
        }

        internal void CmdFromMonthlyLogCtrl(object sender, ArgCmdInternal arg)
        {
            try
            {
                if (arg.eCmd == cmdInternal.cmdQueryMonthlyLog)
                {
                    SearchConfig oSchCfg = new SearchConfig();
                    if (!_monthlyLog.GetSearchConfig(ref oSchCfg))
                    {
                        return;
                    }
                    #region 选项判断
                    // Group takes precedence over a single device when both are set. The SQL
                    // branches below test in the same order, so the table rows and the query scope
                    // always describe the same devices.
                    if (oSchCfg.bQueryAllDevices)
                    {
                        _SelectDevices = DeviceManage.AllDevList;
                    }
                    else
                    {
                        //获得设备组列表
                        if (ConstDefine.CurSelectedDevGroup != null)
                        {
                            _SelectDevices = ConstDefine.CurSelectedDevGroup.SubDeviceList;
                        }
                        else if (ConstDefine.CurSelectedDevice != null)
                        {
                            _SelectDevices = new List<Device>();
                            _SelectDevices.Add(ConstDefine.CurSelectedDevice);
                        }
                        else
                        {
                            MsgBox.Warning("请选择“所有设备”下面的设备或设备组！");
                            return;
                        }
                    }
                    #endregion

                    /*如果指定组或设备有效*/
                    if (_SelectDevices.Count < 1)
                    {
                        // An empty selection submits no query and leaves the controls enabled.
                        _monthlyLog.ShowMsg(Common.Localizable.LangMng.DictStrTableMsg[Common.Localizable.LangKey.Msg.GroupNoDevice.ToString()]);
                        return;
                    }

                    _monthlyLog.ShowMsg("");

                    // devGUID and devName are rebuilt in the order of _SelectDevices on every
                    // query. The monthly table is initialised from devGUID before the query, which
                    // is why the MONTH_LOG reply does not clear the list.
                    int count = _SelectDevices.Count;
                    devGUID = new string[count];
                    devName = new string[count];
                    //初始化查询的变量
                    for (int i = 0; i < count; i++)
                    {
                        devGUID[i] = _SelectDevices[i].ID;
                        devName[i] = _SelectDevices[i].Name;
                    }
                    //初始化月志表格
                    _monthlyLog.InitLogTableWithDevList(devGUID);
                    /*给数据库操作引擎提交日志查询信息*/
                    string sMonthlyLogQueryCmd = string.Empty;

                    //所有设备
                    if (oSchCfg.bQueryAllDevices)
                    {
                        // For each device and each group of the first ten characters of StartTime,
                        // the first half takes the smallest log id and the second half the
                        // largest. The same group filter and time range are used in both halves. A
                        // group with only one matching row yields that row twice, because UNION
                        // ALL keeps duplicates. Devices are limited to those visible to the
                        // current user's group.
                        sMonthlyLogQueryCmd = string.Format(" select deviceinfo.guid,loginfo.subtype, loginfo.description, loginfo.starttime "
                                                          + " from loginfo inner join deviceinfo on loginfo.deviceid = deviceinfo.deviceid"
                                                          + " where loginfo.id in "
                                                          + " (  select min(loginfo.id)"
                                                          + " from loginfo inner join deviceinfo "
                                                          + " on  loginfo.deviceid = deviceinfo.deviceid "
                                                          + " where  deviceinfo.DeviceID in (select distinct(DeviceID) from DeviceGroupUnderUserGroup where UserGroupID={0}) and "
                                                          + " loginfo.starttime >='{1}' and loginfo.starttime <='{2}' and loginfo.maintype={3} and (loginfo.subtype={4} or loginfo.subtype={5}) "
                                                          + " group by loginfo.deviceid, left(loginfo.starttime,10) ) "
                                                          + " union all "
                                                          + " select deviceinfo.guid,loginfo.subtype, loginfo.description,loginfo.starttime from loginfo inner join deviceinfo on loginfo.deviceid = deviceinfo.deviceid"
                                                          + " where loginfo.id in "
                                                          + "  (  select max(loginfo.id) from loginfo inner join deviceinfo on "
                                                          + " loginfo.deviceid = deviceinfo.deviceid "
                                                          + " where  deviceinfo.DeviceID in (select distinct(DeviceID) from DeviceGroupUnderUserGroup where UserGroupID={0} ) and "
                                                          + " loginfo.starttime >='{1}' and loginfo.starttime <='{2}'and loginfo.maintype={3} and (loginfo.subtype={4} or loginfo.subtype={5}) "
                                                          + " group by loginfo.deviceid, left(loginfo.starttime,10) ) ",
                                                          Share.CurUser.UserGroupID, EscapeSql(oSchCfg.sStartTime), EscapeSql(oSchCfg.sEndTime), (int)oSchCfg.LogType, 4096, 8192);
                    }
                    //选中组
                    else if (ConstDefine.CurSelectedDevGroup != null)
                    {
                        // Same shape as the all-devices query, with devices further limited to the
                        // selected group by parentID.
                        sMonthlyLogQueryCmd = string.Format(" select deviceinfo.guid,loginfo.subtype, loginfo.description, loginfo.starttime "
                                                  + " from loginfo inner join deviceinfo on loginfo.deviceid = deviceinfo.deviceid"
                                                  + " where loginfo.id in "
                                                  + " (  select min(loginfo.id)"
                                                  + " from loginfo inner join deviceinfo "
                                                  + " on  loginfo.deviceid = deviceinfo.deviceid "
                                                  + " where  deviceinfo.DeviceID in (select distinct(DeviceID) from DeviceGroupUnderUserGroup where UserGroupID={0} and parentID={1}) and "
                                                  + " loginfo.starttime >='{2}' and loginfo.starttime <='{3}' and loginfo.maintype={4} and (loginfo.subtype={5} or loginfo.subtype={6}) "
                                                  + " group by loginfo.deviceid, left(loginfo.starttime,10) ) "
                                                  + " union all "
                                                  + " select deviceinfo.guid,loginfo.subtype, loginfo.description,loginfo.starttime from loginfo inner join deviceinfo on loginfo.deviceid = deviceinfo.deviceid"
                                                  + " where loginfo.id in "
                                                  + "  (  select max(loginfo.id) from loginfo inner join deviceinfo on "
                                                  + " loginfo.deviceid = deviceinfo.deviceid "
                                                  + " where  deviceinfo.DeviceID in (select distinct(DeviceID) from DeviceGroupUnderUserGroup where UserGroupID={0} and parentID={1}) and "
                                                  + " loginfo.starttime >='{2}' and loginfo.starttime <='{3}'and loginfo.maintype={4} and (loginfo.subtype={5} or loginfo.subtype={6}) "
                                                  + " group by loginfo.deviceid, left(loginfo.starttime,10) ) ",
                                                  Share.CurUser.UserGroupID, ConstDefine.CurSelectedDevGroup.ID, EscapeSql(oSchCfg.sStartTime), EscapeSql(oSchCfg.sEndTime), (int)oSchCfg.LogType, 4096, 8192);
                    }
                    //选中车辆
                    else if (ConstDefine.CurSelectedDevice != null)
                    {
                        // Same shape again, filtered on the selected device's GUID instead of
                        // group membership.
                        sMonthlyLogQueryCmd = string.Format(" select deviceinfo.guid,loginfo.subtype, loginfo.description, loginfo.starttime "
                                                  + " from loginfo inner join deviceinfo on loginfo.deviceid = deviceinfo.deviceid"
                                                  + " where loginfo.id in "
                                                  + " (  select min(loginfo.id)"
                                                  + " from loginfo inner join deviceinfo "
                                                  + " on  loginfo.deviceid = deviceinfo.deviceid "
                                                  + " where deviceinfo.guid='{0}' and "
                                                  + " loginfo.starttime >='{1}' and loginfo.starttime <='{2}' and loginfo.maintype={3} and (loginfo.subtype={4} or loginfo.subtype={5}) "
                                                  + " group by loginfo.deviceid, left(loginfo.starttime,10) ) "
                                                  + " union all "
                                                  + " select deviceinfo.guid,loginfo.subtype, loginfo.description,loginfo.starttime from loginfo inner join deviceinfo on loginfo.deviceid = deviceinfo.deviceid"
                                                  + " where loginfo.id in "
                                                  + "  (  select max(loginfo.id) from loginfo inner join deviceinfo on "
                                                  + " loginfo.deviceid = deviceinfo.deviceid "
                                                  + " where deviceinfo.guid='{0}' and "
                                                  + " loginfo.starttime >='{1}' and loginfo.starttime <='{2}'and loginfo.maintype={3} and (loginfo.subtype={4} or loginfo.subtype={5}) "
                                                  + " group by loginfo.deviceid, left(loginfo.starttime,10) ) ",
                                                  EscapeSql(ConstDefine.CurSelectedDevice.ID), EscapeSql(oSchCfg.sStartTime), EscapeSql(oSchCfg.sEndTime), (int)oSchCfg.LogType, 4096, 8192);
                    }

                    // The query type given here decides which branch of MainFrmCmdHandler receives
                    // the rows. It must stay MONTH_LOG for this control to be filled.
                    if (_dataTCver.OperationDB(sMonthlyLogQueryCmd, CommonHelper.Combine2Int((int)DBQueryType.MonthlyLog, (int)ModuleType.mtLogManage)))
                    {
                        _monthlyLog.EnableControls(false);
                        _clientCtrl.bCanChangeTab = false;
                    }
                }
                else if (arg.eCmd == cmdInternal.cmdQueryCancel)
                {
                    _clientCtrl.bCanChangeTab = true;
                }
            }
            catch (Exception e)
            {
                MsgBox.Error(e.Message);
                _monthlyLog.EnableControls(true);
                _clientCtrl.bCanChangeTab = true;
            }
        }

        private void _ucDriving_CmdFire(object sender, ArgCmdInternal arg)
        {

        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string EscapeSql(string value)
        {
            // Null passes through unchanged. string.Format then writes it as empty text inside the
            // quotes.
            if (value == null)
            {
                return value;
            }
            // Doubling the quote keeps the value inside its quoted literal: a'b becomes a''b.
            return value.Replace("'", "''");
        }
        #endregion
        #endregion

        #region 里程表处理
        Thread _threadOdometer;

        /// <summary>
        /// 启动线程
        /// </summary>
        private void StartOdometerThread(SearchConfig cfg)
        {
            // A Thread object can be started only once. Any thread not in the Running state is
            // replaced by a new Thread before Start, and aborted first unless already Aborted.
            if (_threadOdometer == null)
            {
                _threadOdometer = new Thread(OdometerDoWork);
            }
            else
            {
                if (_threadOdometer.ThreadState == System.Threading.ThreadState.Running)
                {
                    // A query already running is left alone, and the new request is dropped.
                    return;
                }
                else
                {
                    if (_threadOdometer.ThreadState != System.Threading.ThreadState.Aborted)
                    {
                        _threadOdometer.Abort();
                        // Gives the aborted thread a short time to unwind before the replacement
                        // starts.
                        Thread.Sleep(200);
                    }
                    _threadOdometer = new Thread(OdometerDoWork);
                }
            }
            // The config is wrapped in an object array because the thread takes a single object
            // parameter.
            _threadOdometer.Start(new object[]{cfg});
        }

        /// <summary>
        /// 里程数据线程
        /// </summary>
        /// <param name="param">查询条件</param>
        private void OdometerDoWork(object param)
        {
            try
            {
                // Unwraps the single-element array built in StartOdometerThread.
                SearchConfig cfg = (SearchConfig)((object[])param)[0];
                // A zero or negative interval is raised to 1, which keeps every node in the
                // window.
                if (cfg.Interval < 1)
                {
                    cfg.Interval = 1;
                }
                // Controls are disabled and old records cleared before either branch runs. In the
                // database branch they are re-enabled only when the MILEAGE_QUERY reply, error or
                // cancel arrives in MainFrmCmdHandler.
                _odoMeterCtrl.SetCtrlState(false);
                _odoMeterCtrl.ClearRecords();

                if (cfg.CalculateLocal)
                {
                    // Reads the current selection again on this thread. It was checked for null
                    // only when the query was fired.
                    string strDevGUID = ConstDefine.CurSelectedDevice.ID;

                    #region Local
                    try
                    {
                        //获取选择的设备
                        bool bValidData = false;
                        string[] files;
                        //查找符合条件的文件
                        if (Directory.Exists(CommonHelper.sGPSTrackPath + "\\" + strDevGUID))
                        {
                            files = Directory.GetFiles(CommonHelper.sGPSTrackPath + "\\" + strDevGUID);

                            foreach (string file in files)
                            {
                                // The extension check is case-sensitive. Files ending in ".GPX" or
                                // another casing are skipped.
                                if (Path.GetExtension(file) == ".gpx")
                                {
                                    FileInfo info = new FileInfo(file);
                                    string DevGuid = "", StartTime = "", EndTime = "";
                                    // The file name must parse into a device GUID and a start and
                                    // end time. Files whose names do not parse are ignored.
                                    if (CommonHelper.ParseGPXFileName(Path.GetFileName(info.FullName), ref DevGuid, ref StartTime, ref EndTime))
                                    {
                                        //匹配文件
                                        if (strDevGUID == DevGuid)
                                        {
                                            {
                                                // The window starts at the later of the file's start
                                                // and the query start. Its end is the earlier of
                                                // the file's end and the query end.
                                                DateTime searchStart = DateTime.Parse(StartTime);
                                                if (DateTime.Parse(cfg.sStartTime) > searchStart)
                                                    searchStart = DateTime.Parse(cfg.sStartTime);
                                                DateTime searchEnd = DateTime.Parse(EndTime);
                                                // A file is used only if the query start is before
                                                // the file's end. Files that ended before the query
                                                // began are skipped.
                                                if (DateTime.Parse(cfg.sStartTime) < searchEnd)
                                                {
                                                    if (DateTime.Parse(cfg.sEndTime) <= searchEnd)
                                                        searchEnd = DateTime.Parse(cfg.sEndTime);
                                                    GpsTrack track = new GpsTrack();
                                                    track.Init(info.FullName);
                                                    if (track.Nodes != null)
                                                    {
                                                        if (track.Nodes.Count > 1)
                                                        {
                                                            //里程表
                                                            List<GPSNodeEX> nodesFind = track.Nodes.FindAll
                                                                (delegate(GPSNodeEX gi)
                                                                {
                                                                    DateTime dtTemp;

                                                                    // Nodes whose time text does not parse are dropped
                                                                    // here, so the DateTime.Parse calls below never see
                                                                    // them.
                                                                    if (!DateTime.TryParse(gi.Node.Time, out dtTemp))
                                                                        return false;

                                                                    return (DateTime.Parse(gi.Node.Time) >= searchStart
                                                                                && DateTime.Parse(gi.Node.Time) <= searchEnd);
                                                                });
                                                            // Counts nodes since the last added record. It
                                                            // starts at 0 so that the first node passes the
                                                            // count == 0 test.
                                                            int count = 0;
                                                            // One node gives no distance span, so at least two
                                                            // nodes in the window are needed before the result
                                                            // counts as valid.
                                                            if (nodesFind.Count > 1)
                                                            {
                                                                bValidData = true;
                                                            }
                                                            for (int i = 0; i < nodesFind.Count; i++)
                                                            {
                                                                //生成记录Record
                                                                DBOdometer odometer = new DBOdometer();
                                                                odometer.Time = nodesFind[i].Node.Time;// GPS时间
                                                                // N2 formats with the current culture's separators,
                                                                // so 1234.5 shows as "1,234.50" under en-US.
                                                                odometer.Odometer = string.Format("{0:N2}", nodesFind[i].Mileage);//记录里程
                                                                odometer.DevID = strDevGUID;
                                                                // Sampling rule: the first node is always added,
                                                                // then one node every Interval nodes, and the last
                                                                // node is added even when it falls between samples.
                                                                // With Interval = 3 and 8 nodes (0 to 7), nodes 0,
                                                                // 3, 6 and 7 are added. With 10 nodes (0 to 9),
                                                                // nodes 0, 3, 6 and 9 are added, and 9 is added only
                                                                // once.
                                                                if (((count >= cfg.Interval) || (count == 0)))
                                                                {
                                                                    _odoMeterCtrl.AddRecord(odometer);
                                                                    count = 0;
                                                                }
                                                                else if (i == nodesFind.Count - 1)
                                                                {
                                                                    _odoMeterCtrl.AddRecord(odometer);
                                                                }
                                                                count += 1;
                                                            }

                                                            // A file without enough nodes in the window is
                                                            // skipped and the search goes on. The first file with
                                                            // valid data ends the search, and only that one file's
                                                            // records are shown.
                                                            if (bValidData == false)
                                                            {
                                                                _odoMeterCtrl.ClearRecords();
                                                                continue;
                                                            }
                                                            else
                                                            {
                                                                _odoMeterCtrl.ShowRecord();
                                                                break;
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // Covers three cases: no track folder, no matching file, or no matching
                        // file with two or more nodes in the window.
                        if (bValidData == false)
                        {
                            _odoMeterCtrl.ShowMsg(Common.Localizable.LangMng.DictStrTableMsg[Common.Localizable.LangKey.Msg.SearchNoRecord.ToString()]);
                        }
                    }
                    catch (Exception e1)
                    {
                        // Errors in the local branch are only written to the debug output. The
                        // user sees no message, and the controls are re-enabled below.
                        System.Diagnostics.Debug.WriteLine("查询里程错误：" + e1.Message);
                    }
                    // Runs after both success and caught failure, so the odometer tab never stays
                    // disabled after a local calculation.
                    _odoMeterCtrl.SetCtrlState(true);
                    #endregion
                }
                else
                {
                    // The database branch only submits the query. Rows arrive later through
                    // MainFrmCmdHandler under MILEAGE_QUERY.
                    string sOdometerCmd = "select DeviceInfo.DeviceName,DeviceInfo.[GUID],Distance,Time";
                    sOdometerCmd += " from (GpsMileage LEFT JOIN DeviceInfo ON GpsMileage.DeviceID = DeviceInfo.DeviceID ) ";
                    sOdometerCmd += string.Format("where GpsMileage.Time >= '{0}' and GpsMileage.Time <= '{1}' and [GUID]='{2}'", EscapeSql(cfg.sStartTime), EscapeSql(cfg.sEndTime), EscapeSql(ConstDefine.CurSelectedDevice.ID));

                    if (_dataTCver.OperationDB(sOdometerCmd, CommonHelper.Combine2Int((int)DBQueryType.Odometer, (int)ModuleType.mtLogManage)))
                    {
                        // Tabs are locked only when the query was accepted. The matching unlock
                        // happens on the reply, error or cancel.
                        _clientCtrl.bCanChangeTab = false;
                    }
                    else
                    {
                        _odoMeterCtrl.SetCtrlState(true);
                    }
                }
            }
            catch (Exception e)
            {
                System.Diagnostics.Debug.WriteLine("里程数据线程退出..." + e.ToString());
                _odoMeterCtrl.SetCtrlState(true);
            }
        }

        #endregion
    }
}
