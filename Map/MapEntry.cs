using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Common;
using Common.Data;
using Common.ModuleInterface;
using Common.SysConfig;
using Communicate;
using Map.View;

namespace Map
{
    /// <summary>
    /// Map module: the vehicles checked in the device tree on a large map that follows their GPS,
    /// with a video panel beside or below it (Map.View.ClientCtrl). The main window's commands are
    /// routed to the control; the control's requests go up to the main window.
    /// </summary>
    public class MapEntry : ModuleEntry
    {
        private ClientCtrl _clientCtrl;

        /// <summary>
        /// Devices flashing for an alarm linkage. While any flashes the players are locked, as the
        /// main window locks its device tree.
        /// </summary>
        private readonly List<string> _winking = new List<string>();

        public MapEntry(DataTransceiver dataTCver)
            : base(dataTCver)
        {
            _sModuleName = "ModuleMap";
            _moduleType = ModuleType.mtMapGis;
            _bShowPTZ = true;
            // Vehicles are put on the map by checking them in the tree.
            _bShowCheckBox = true;
            HaveInterface = true;
        }

        public override void Active()
        {
            base.Active();
            if (_clientCtrl == null)
            {
                _clientCtrl = new ClientCtrl(this);
                _clientCtrl.Dock = DockStyle.Fill;
                _clientCtrl.eCmdFire += new CmdExecute(ClientCtrl_eCmdFire);
            }
        }

        public override Control WorkControl
        {
            get { return _clientCtrl; }
        }

        /// <summary>
        /// The main window's tooltip over the map follows the floating map window and closes when
        /// the map floats out or comes back.
        /// </summary>
        private void ClientCtrl_eCmdFire(object sender, ArgCmdInternal arg)
        {
            CmdEventArgs cmd = new CmdEventArgs();
            if (arg.eCmd == cmdInternal.cmdMapFloatMove)
            {
                cmd.cmdType = CmdType.APP_SET_MAPTOOLTIP_LOCATION;
                cmd.cmdData = arg.cmdData;
            }
            else
            {
                cmd.cmdType = CmdType.APP_REMOVE_MAP_TOOLTIP;
            }
            Request(cmd);
        }

        public override void MainFrmCmdHandler(CmdEventArgs cmd)
        {
            // The logout notice comes also to a module never shown.
            if (_clientCtrl == null)
            {
                return;
            }
            Device dev = cmd.cmdData as Device;
            switch (cmd.cmdType)
            {
                case CmdType.CMD_TreeNode_DBClick:
                    // A channel plays in a free pane; a device plays all its channels.
                    if (cmd.cmdData is ChannelTreeNode)
                    {
                        _clientCtrl.Play((ChannelTreeNode)cmd.cmdData);
                    }
                    else if (cmd.cmdData is DeviceTreeNode)
                    {
                        List<ChannelTreeNode> channels = new List<ChannelTreeNode>();
                        foreach (object node in ((DeviceTreeNode)cmd.cmdData).Nodes)
                        {
                            if (node is ChannelTreeNode)
                            {
                                channels.Add((ChannelTreeNode)node);
                            }
                        }
                        _clientCtrl.PlayGroupFrom(channels);
                    }
                    break;
                case CmdType.Cmd_AddDeviceToMap:
                    _clientCtrl.AddNewDevice(dev);
                    break;
                case CmdType.Cmd_RemoveDeviceFromMap:
                    _clientCtrl.RemoveDeviceFromMap(dev);
                    break;
                case CmdType.MapCenterDevPos:
                case CmdType.CmdDev2VideoWall:
                    // "Show on map" from the position list or the tree menu.
                    if (dev != null)
                    {
                        _clientCtrl.AddNewDevice(dev);
                        _clientCtrl.CenterCar(dev);
                    }
                    break;
                case CmdType.AlarmWink:
                    if (dev != null)
                    {
                        _clientCtrl.AddNewDevice(dev);
                        _clientCtrl.Flash(dev, true);
                        if (!_winking.Contains(dev.ID))
                        {
                            _winking.Add(dev.ID);
                        }
                        AlarmTactic(true);
                    }
                    break;
                case CmdType.StopDevMapWink:
                    StopWink(dev);
                    break;
                case CmdType.StopMapWink:
                    foreach (Device d in ((Dictionary<string, Device>)cmd.cmdData).Values)
                    {
                        StopWink(d);
                    }
                    break;
                case CmdType.LogoutSuccess:
                    _clientCtrl.ClearAllResource();
                    _clientCtrl.playerContainer1.ClearAllSave();
                    _winking.Clear();
                    AlarmTactic(false);
                    break;
                case CmdType.VideoRequstFaild:
                    _clientCtrl.VideoRequstFaildHandle((int)cmd.cmdDataEx, cmd.cmdData.ToString(), Color.Red);
                    break;
                case CmdType.VideoOnFluxCount:
                    _clientCtrl.playerContainer1.ShowVideoFlow((int)cmd.cmdData, (int)cmd.cmdDataEx);
                    break;
                case CmdType.VideoOnDeviceOffline:
                    _clientCtrl.playerContainer1.OnDeviceOffline(cmd.cmdData.ToString());
                    break;
            }
        }

        /// <summary>
        /// Stops a device's alarm flash; a device the alarm put on the map, not checked in the
        /// tree, leaves it again.
        /// </summary>
        private void StopWink(Device dev)
        {
            if (dev == null || !_winking.Remove(dev.ID))
            {
                return;
            }
            _clientCtrl.Flash(dev, false);
            if (!ConstDefine.CheckedDevices.Contains(dev))
            {
                _clientCtrl.RemoveDeviceFromMap(dev);
            }
            AlarmTactic(_winking.Count > 0);
        }

        private void AlarmTactic(bool running)
        {
            _clientCtrl.bIsAlarmTacticExe = running;
            _clientCtrl.EnablePlayerContainer(!running);
        }

        /// <summary>
        /// Leaving the page keeps or closes the players as the live-video settings say.
        /// </summary>
        public override bool DisActive()
        {
            if (ConfigMng.FunConfig.CloseDevVideoPageLeaving)
            {
                if (ConfigMng.FunConfig.ResumeDevVideoPageBack)
                {
                    _clientCtrl.Save();
                }
                else
                {
                    _clientCtrl.CloseAllVideo();
                }
            }
            _clientCtrl.DisActive();
            return base.DisActive();
        }

        public override void Actived()
        {
            if (ConfigMng.FunConfig.CloseDevVideoPageLeaving && ConfigMng.FunConfig.ResumeDevVideoPageBack)
            {
                _clientCtrl.Restore();
            }
            _clientCtrl.Actived();
        }

        public override bool Quit()
        {
            // Quit can come before the page was ever shown.
            if (_clientCtrl != null)
            {
                _clientCtrl.Exit();
            }
            return base.Quit();
        }
    }
}
