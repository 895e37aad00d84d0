/*
 * Each of the four entry points only pairs its payload with a matching CmdType and funnels it into
 * SendBusData, which switches threads if needed and then wraps the pair in a CmdEventArgs for the
 * module manager.
 */
using System.Windows.Forms;
using Common;
using Common.ModuleInterface;
using Communicate;
using Common.Data;

namespace Framework
{
    // The bus data from the server, handed on the UI thread to the bus module.
    public partial class MainForm
    {
        internal void BusStationReport(Bus_ReportStation report)
        {
            SendBusData(CmdType.BusStationReport, report);
        }

        internal void BusSMSReport(Bus_TranMsg msg)
        {
            SendBusData(CmdType.BusSMSReport, msg);
        }

        internal void OnBusCmdResult(Bus_TranCommand_Answer answer)
        {
            SendBusData(CmdType.BusCmdResult, answer);
        }

        internal void BusDBData(Bus_TranDbQueryAnswer answer)
        {
            SendBusData(CmdType.BusDBData, answer);
        }

        private void SendBusData(CmdType cmdType, object data)
        {
            if (InvokeRequired)
            {
                // BeginInvoke queues the same call without blocking the calling thread; when it
                // runs, InvokeRequired is false, so it goes straight to dispatch.
                BeginInvoke((MethodInvoker)(() => SendBusData(cmdType, data)));
                return;
            }
            CmdEventArgs cmd = new CmdEventArgs();
            cmd.cmdType = cmdType;
            cmd.cmdData = data;
            _moduleMng.SendCmd2Module(ModuleType.mtBus, cmd);
        }
    }
}
