using Common.ModuleInterface;
using Communicate;
using System.Windows.Forms;
using Common;
using Common.Localizable;
using AppConfig;
namespace Alarm
{
    /// <summary>
    /// Registers the alarm module as "ModuleAlarm" with HaveInterface set to false.
    /// </summary>
    public class AlarmEntry : ModuleEntry
    {
        public AlarmEntry(DataTransceiver dataTCver)
            : base(dataTCver)
        {
            _sModuleName = "ModuleAlarm";
            _moduleType = ModuleType.mtAlarmMng;

            this.HaveInterface = false;

 
        }


        public override void MainFrmCmdHandler(CmdEventArgs cmd)
        {
            // Every command type falls to default, so main-form commands are ignored here.
            switch (cmd.cmdType)
            {
                default:
                    break;
            }
        }

        public override bool Quit()
        {
            return base.Quit();
        }
    }
}
