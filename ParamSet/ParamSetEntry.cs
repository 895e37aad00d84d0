using System.Windows.Forms;
using Common.ModuleInterface;
using ParamSet.View;
using Common;
using Communicate;

namespace ParamSet
{
    public class ParamSetEntry : ModuleEntry
    {
        ClientCtrl _clientCtrl;

        bool _bIsCreateCtrl;

        public ParamSetEntry(DataTransceiver dataTCver) : base(dataTCver)
        {
            _sModuleName = "ModuleParamSet";
            _moduleType = ModuleType.mtParaSet;
            HaveInterface = true;
        }


        public override void Active()
        {
            base.Active();
            // The view is created only on the first activation. Later calls reuse the same control
            // and its single CmdFire subscription.
            if (!_bIsCreateCtrl)
            {
                _clientCtrl = new ClientCtrl(this);
                _clientCtrl.Dock = DockStyle.Fill;
                _clientCtrl.CmdFire += _clientCtrl_CmdFire;
                _bIsCreateCtrl = true;
            }
        }

        /// <summary>
        /// Commands raised by the view end here with no effect.
        /// </summary>
        void _clientCtrl_CmdFire(object sender, ArgCmdInternal arg)
        {
        }

        public override Control WorkControl
        {
            // This is null until Active has run once.
            get { return _clientCtrl; }
        }

        public override void MainFrmCmdHandler(CmdEventArgs cmd)
        {
            // Every host command falls to default, so none is handled.
            switch (cmd.cmdType)
            {
                // Sent once after login: apply the saved settings that live in the server link.
                case CmdType.ASYNC_CMD_SYSTEM_CONFIG:
                    _dataTCver.SetListenMode(Common.SysConfig.ConfigMng.FunConfig.DevListen.IsListenMode);
                    break;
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
