using System;
using System.Collections.Generic;
using Common;
using SysConfig = Common.SysConfig;
using Communicate;
using Common.ModuleInterface;

namespace VideoWall
{
    /// <summary>
    /// Module entry for the video wall; its client control is built on first activation.
    /// </summary>
    public class VideoWallEntry : Common.ModuleInterface.ModuleEntry
    {
        private UCClientCtrl _clientCtrl;

        public VideoWallEntry(DataTransceiver dataTCver):base(dataTCver)
        {
            this._sModuleName = "ModuleVideoWall";
            _moduleType = ModuleType.mtVideoWall;
            _bShowPTZ = false;
            HaveInterface = true;

            this._nSelctedBottomTabIndex = 0;
            this._nSelctedLeftBottomTabIndex = 0;
        }

        /// <summary>
        /// Guards the single creation of _clientCtrl; until the first Active call, ClientCtrl and
        /// WorkControl return null.
        /// </summary>
        bool _controlCreated = false;
        public override void Active()
        {
            base.Active();
            if (!_controlCreated)
            {
                _controlCreated = true;
                _clientCtrl = new UCClientCtrl();
                _clientCtrl.Name = "ClientCtrl";
                _clientCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            }
        }
        public override void Actived()
        {
            base.Actived();
        }

        public override bool bCanSwitched
        {
            get
            {
                return base.bCanSwitched;
            }
        }
        public override bool bIsFullClient
        {
            get
            {
                return base.bIsFullClient;
            }
        }
        /// <summary>
        /// A new empty dictionary on each call, so the module adds no bottom tabs.
        /// </summary>
        public override Dictionary<string, System.Windows.Forms.Control> BottomTabControls
        {
            get
            {
                Dictionary<string, System.Windows.Forms.Control> dict = new Dictionary<string, System.Windows.Forms.Control>();
                return dict;
            }
        }
        public override bool bShowPTZControl
        {
            get
            {
                return base.bShowPTZControl;
            }
        }
        public override System.Windows.Forms.Control ClientCtrl
        {
            get
            {
                return _clientCtrl;
            }
        }
        public override bool DisActive()
        {
            return base.DisActive();
        }
        public override Dictionary<string, System.Windows.Forms.Control> LeftBottomTabControls
        {
            get
            {
                Dictionary<string, System.Windows.Forms.Control> dict = new Dictionary<string, System.Windows.Forms.Control>();
                return dict;
            }
        }
        protected override void OnLoad()
        {
            base.OnLoad();
        }
        /// <summary>
        /// The config is saved before the decoder SDK is released and the base quit runs.
        /// </summary>
        public override bool Quit()
        {
            // The settings are loaded with the work control; unloaded ones are not written over.
            if (_controlCreated)
                SysConfig.VideoWall.SaveConfig();
            DecoderSDKLC.Release();
            return base.Quit();
        }
        public override System.Windows.Forms.Control WorkControl
        {
            get 
            { 
                return _clientCtrl; 
            }
        }

        public override void MainFrmCmdHandler(CmdEventArgs cmd)
        {
            // Only this command type is handled; all others are ignored.
            if (cmd.cmdType == CmdType.PlayBackVideoFlow)
            {
                // The payload is the main window's object array of the live video callback, in
                // fixed order: video handle, device ID, channel, media type (a FrameType value),
                // data pointer, length. A different shape makes the casts throw.
                object[] objs = cmd.cmdData as object[];
                int nVideoHandle = (int)objs[0];
                string strDeviceID = objs[1].ToString();
                string strChannel = objs[2].ToString();
                Common.Data.FrameType frameType = (Common.Data.FrameType)(int)objs[3];
                IntPtr dataAddr = (IntPtr)objs[4];
                int length = (int)objs[5];

                // Data arriving before the control exists is dropped.
                if (_clientCtrl != null)
                    _clientCtrl.OnVideoFlowData(nVideoHandle,strDeviceID,strChannel,frameType,dataAddr,length);
            }
        }

    }
}
