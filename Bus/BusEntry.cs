using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Common;
using Common.Data;
using Common.Localizable;
using Common.ModuleInterface;
using Communicate;

namespace Bus
{
    /// <summary>
    /// The bus dispatch module: the live line board, dispatch commands and bus queries are tabs of
    /// the work area, the SMS reports a bottom tab. The controls are made with the entry, so bus
    /// data that arrives before the tab is first shown is kept. After each login the entry loads
    /// the base data and subscribes to the SMS reports.
    /// </summary>
    public class BusEntry : ModuleEntry
    {
        private readonly TabControl _work = new TabControl();
        private readonly UCBusLive _ucLive = new UCBusLive();
        private readonly UCBusCmd _ucCmd = new UCBusCmd();
        private readonly UCBusQuery _ucQuery = new UCBusQuery();
        private readonly UCBusSMSReport _ucSMS = new UCBusSMSReport();

        public BusEntry(DataTransceiver dataTCver)
            : base(dataTCver)
        {
            _sModuleName = "ModuleBus";
            _moduleType = ModuleType.mtBus;
            HaveInterface = true;

            // Tab titles come from the main window's strings, keyed by the control names.
            Dictionary<string, string> texts = LangMng.GetStringResurce("MainForm");
            _work.Dock = DockStyle.Fill;
            foreach (Control c in new Control[] { _ucLive, _ucCmd, _ucQuery })
            {
                TabPage page = new TabPage(texts.ContainsKey(c.Name) ? texts[c.Name] : c.Name);
                c.Dock = DockStyle.Fill;
                page.Controls.Add(c);
                _work.TabPages.Add(page);
            }
            CommonEvent.UserLogin += CommonEvent_UserLogin;
        }

        private void CommonEvent_UserLogin(object sender, EventArgs e)
        {
            // Lines last: their answer rebuilds the line menu and asks for the SMS templates.
            _dataTCver.BusQueryBaseInfo(Bus_DBQueryType.Driver);
            _dataTCver.BusQueryBaseInfo(Bus_DBQueryType.Worker);
            _dataTCver.BusQueryBaseInfo(Bus_DBQueryType.Station);
            _dataTCver.BusQueryBaseInfo(Bus_DBQueryType.Line);
            _dataTCver.BusBookSMS(true);
        }

        public override Control WorkControl
        {
            get { return _work; }
        }

        public override Dictionary<string, Control> BottomTabControls
        {
            get
            {
                Dictionary<string, Control> ctrls = new Dictionary<string, Control>();
                ctrls.Add(_ucSMS.Name, _ucSMS);
                return ctrls;
            }
        }

        public override bool bShowPTZControl
        {
            get { return false; }
        }

        /// <summary>
        /// The bus data from the server (MainForm.Bus.cs), on the UI thread.
        /// </summary>
        public override void MainFrmCmdHandler(CmdEventArgs cmd)
        {
            switch (cmd.cmdType)
            {
                case CmdType.BusStationReport:
                    _ucLive.OnStationReport((Bus_ReportStation)cmd.cmdData);
                    break;
                case CmdType.BusSMSReport:
                    _ucSMS.OnSMSReport((Bus_TranMsg)cmd.cmdData);
                    break;
                case CmdType.BusCmdResult:
                    _ucCmd.OnResult((Bus_TranCommand_Answer)cmd.cmdData);
                    break;
                case CmdType.BusDBData:
                    // The base data first, so the views read the new tables.
                    Bus_TranDbQueryAnswer data = (Bus_TranDbQueryAnswer)cmd.cmdData;
                    VehicleMng.Core.OnDBData(data);
                    _ucLive.OnDBQueryDone(data);
                    _ucQuery.OnDBQueryDone(data);
                    break;
                default:
                    break;
            }
        }

        public override bool Quit()
        {
            CommonEvent.UserLogin -= CommonEvent_UserLogin;
            return base.Quit();
        }
    }
}
