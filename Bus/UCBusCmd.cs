using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Common;
using Common.Data;
using Common.View;
using Communicate;
using DevComponents.DotNetBar;
using Common.Localizable;

namespace Bus
{
    public partial class UCBusCmd : VMS_Ctrl
    {
        public UCBusCmd()
        {
            InitializeComponent();
            CommonEvent.TreeNodeSelectedChaned += new CommonEvent.TreeNodeSelectedChanedHandler(CommonEvent_TreeNodeSelectedChaned);
        }

        void CommonEvent_TreeNodeSelectedChaned(CommonEvent.TreeNodeSelectedChangedEventArgs nodeType)
        {
            // Only device nodes refresh the read-only fields. Other node types leave the previous
            // vehicle's values shown.
            if (nodeType.NodeType == TreeNodeType.Device)
            {
                txbDevID.Text = ConstDefine.CurSelectedDevice.Name;
                // If the ID is not in the dictionary, the raw ID is shown instead of a name.
                txbDriver.Text = VehicleMng.Core.DictDriver.ContainsKey(ConstDefine.CurSelectedDevice.DBVehicleInfo.DriverID) ?
                    VehicleMng.Core.DictDriver[ConstDefine.CurSelectedDevice.DBVehicleInfo.DriverID].Name : ConstDefine.CurSelectedDevice.DBVehicleInfo.DriverID;
                txbLine.Text = VehicleMng.Core.DictLine.ContainsKey(ConstDefine.CurSelectedDevice.DBVehicleInfo.LineID) ?
                    VehicleMng.Core.DictLine[ConstDefine.CurSelectedDevice.DBVehicleInfo.LineID].Name : ConstDefine.CurSelectedDevice.DBVehicleInfo.LineID;
            }
        }
        
        protected override void Lang_Changing(object sender, EventArgs arg)
        {
            base.Lang_Changing(sender, arg);
        }

        private void UCBusCmd_Load(object sender, EventArgs e)
        {
            Lang_Changing(null, null);
            InitUI();
        }

        private void InitUI()
        {
            // The item order sets the numeric command type that GetConfig sends.
            cbCmdType.Items.AddRange(new object[] {                
                DictStrForLang["strCmdType1"],
                DictStrForLang["strCmdType2"],
                DictStrForLang["strCmdType3"],
                DictStrForLang["strCmdType4"],
                DictStrForLang["strCmdType5"],
                DictStrForLang["strCmdType6"],
            });
            cbCmdType.SelectedIndex = 0;

            // These Tag values repeat the bits that GetConfig hard-codes, so a change to one has
            // to be made in both places.
            chkbPos1.Text = DictStrForLang["strPos1"];
            chkbPos1.Tag = 1;
            chkbPos2.Text = DictStrForLang["strPos2"];
            chkbPos2.Tag = 2;
            chkbPos3.Text = DictStrForLang["strPos3"];
            chkbPos3.Tag = 4;
            chkbPos4.Text = DictStrForLang["strPos4"];
            chkbPos4.Tag = 8;
            chkbPos5.Text = DictStrForLang["strPos5"];
            chkbPos5.Tag = 16;
            chkbPos6.Text = DictStrForLang["strPos6"];
            chkbPos6.Tag = 32;
            chkbPos7.Text = DictStrForLang["strPos7"];
            chkbPos7.Tag = 64;

            chkbVoiceType1.Text = DictStrForLang["strVoice1"];
            chkbVoiceType2.Text = DictStrForLang["strVoice2"];
            chkbVoiceType3.Text = DictStrForLang["strVoice3"];

            cbCmder.Items.Clear();

            foreach (var item in VehicleMng.Core.ListWorker)
            {
                var ci = new DevComponents.Editors.ComboItem(item.Name);
                ci.Tag = item;
                cbCmder.Items.Add(ci);
            }

            if (cbCmder.Items.Count > 0)
            {
                cbCmder.SelectedIndex = 0;
            }
            

            cbAnswerType.Items.AddRange(new object[] { 
                DictStrForLang["strAnswerType1"],
                DictStrForLang["strAnswerType2"],
            });

            cbAnswerType.SelectedIndex = 0;

            cbLine.Items.Clear();
            if (VehicleMng.Core.DictLine.Count > 0)
            {
                // Keys are copied into an array before the loop, and items follow the dictionary's
                // enumeration order.
                var arrKeys = new string[VehicleMng.Core.DictLine.Count];
                VehicleMng.Core.DictLine.Keys.CopyTo(arrKeys, 0);
                for (int i = 0; i < arrKeys.Length; i++)
                {
                    var item = new DevComponents.Editors.ComboItem(VehicleMng.Core.DictLine[arrKeys[i]].Name);
                    item.Tag = VehicleMng.Core.DictLine[arrKeys[i]];

                    cbLine.Items.Add(item);
                }
                if (cbLine.Items.Count > 0)
                    cbLine.SelectedIndex = 0;
            }

            cbDriver.Items.Clear();
            if (VehicleMng.Core.DictDriver.Count > 0)
            {
                var arrKeys = new string[VehicleMng.Core.DictDriver.Count];
                VehicleMng.Core.DictDriver.Keys.CopyTo(arrKeys, 0);
                for (int i = 0; i < arrKeys.Length; i++)
                {
                    var item = new DevComponents.Editors.ComboItem(VehicleMng.Core.DictDriver[arrKeys[i]].Name);
                    item.Tag = VehicleMng.Core.DictDriver[arrKeys[i]];

                    cbDriver.Items.Add(item);
                }

                if(cbDriver.Items.Count > 0)
                    cbDriver.SelectedIndex = 0;
            }

            cbSMSID.Items.Clear();
            if (VehicleMng.Core.DictSMS.Count > 0)
            {
                var arrKeys = new string[VehicleMng.Core.DictSMS.Count];
                VehicleMng.Core.DictSMS.Keys.CopyTo(arrKeys, 0);
                for (int i = 0; i < arrKeys.Length; i++)
                {
                    var item = new DevComponents.Editors.ComboItem(arrKeys[i]);
                    item.Tag = VehicleMng.Core.DictSMS[arrKeys[i]];

                    cbSMSID.Items.Add(item);
                }
                if (cbSMSID.Items.Count > 0)
                    cbSMSID.SelectedIndex = 0;
            }
        }

        private bool ValidateData()
        {
            var result = true;

            // Only the device selection is checked here. Other bad input surfaces as exceptions in
            // GetConfig.
            if (ConstDefine.CurSelectedDevice == null)
            {
                MsgBox.Warning(LangMng.DictStrTableMsg[LangKey.Msg.mbsg35.ToString()]);
                return false;
            }

            return result;
        }

        private Bus_TranCommand GetConfig()
        {
            var result = new Bus_TranCommand();

            // Each display position is one bit, so the positions combine into a single byte. With
            // positions 1 and 3 checked the value is 1 | 4 = 5; all seven give 127.
            byte showPos = Convert.ToByte(
                (chkbPos1.Checked ? 1 : 0) |
                (chkbPos2.Checked ? 2 : 0) |
                (chkbPos3.Checked ? 4 : 0) |
                (chkbPos4.Checked ? 8 : 0) |
                (chkbPos5.Checked ? 16 : 0) |
                (chkbPos6.Checked ? 32 : 0) |
                (chkbPos7.Checked ? 64 : 0)
                );


            // Same bit layout as the positions: sound types 1 and 3 give 1 | 4 = 5, and all three
            // give 7.
            byte audioType = Convert.ToByte(
                (chkbVoiceType1.Checked ? 1 : 0) |
                (chkbVoiceType2.Checked ? 2 : 0) |
                (chkbVoiceType3.Checked ? 4 : 0)
                );

            result.cAudioType = audioType;
            // The spinner's minimum is 1. Casting to byte keeps only the low 8 bits, so 300 would
            // send 44.
            result.cShowCount = (byte)iInputDisplayTimes.Value;
            result.cShowPos = showPos;
            // The answer type is sent as the zero-based list index.
            result.nAnswerType = cbAnswerType.SelectedIndex;
            // The command type code is the list index plus one, so the first entry sends 1. The
            // order of the strCmdType items in InitUI fixes these codes.
            result.nCommandType = cbCmdType.SelectedIndex + 1;
            // int.Parse throws on an empty or non-numeric ID. btnSend_Click catches it and shows
            // the message.
            result.nDeviceID = int.Parse(ConstDefine.CurSelectedDevice.ID);
            result.nLineID = int.Parse(ConstDefine.CurSelectedDevice.DBVehicleInfo.LineID);
            // The SMS combo shows dictionary keys, so this parse only succeeds if those keys are
            // numeric. With no SMS entries the text is empty and the parse throws.
            result.nMsgID = int.Parse(cbSMSID.Text);

            result.nVehicleID = 0;

            result.szCommandText = txbText.Text;
            // With no workers loaded, SelectedItem is null and this line throws, which ends up in
            // the warning box.
            result.szControllerID = ((VehicleWorker)((DevComponents.Editors.ComboItem)cbCmder.SelectedItem).Tag).ID;

            result.szDriverID = ConstDefine.CurSelectedDevice.DBVehicleInfo.DriverID;

            result.szLogTime = "";
            result.szNote = txbDesc.Text;

            return result;
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            try
            {
                if (!ValidateData())
                    return;

                var data = GetConfig();
                ConstDefine.DataTransceiver.BusSendCmd(data);
            }
            catch (Exception ex)
            {
                MsgBox.Warning(ex.Message);
            }
        }

        internal void OnResult(Bus_TranCommand_Answer data)
        {
            // A return code of 0 means success, and any other code is reported.
            if (data.nRet == 0)
            {
                MsgBox.OK(DictStrForLang["msgCmdSuccess"]);
            }
            else
            {
                // The code is shown in hex, so 255 appears as FF.
                MsgBox.Warning(string.Format("{0}\n{1}\n{2}:{3}", DictStrForLang["msgCmdFailed"], CommonHelper.ParseErrcode(data.nRet), DictStrForLang["strErrCode"], data.nRet.ToString("X")));
            }
        }

        private void cbVehicle_SelectedIndexChanged(object sender, EventArgs e)
        {
            var item = (DevComponents.Editors.ComboItem)cbVehicle.SelectedItem;
            var veh = (Vehicle)item.Tag;
            cbDeviceID.Items.Clear();
            for (int i = 0; i < veh.DeviceID.Count; i++)
            {
                cbDeviceID.Items.Add(veh.DeviceID[i]);
            }
            if (cbDeviceID.Items.Count > 0)
                cbDeviceID.SelectedIndex = 0;
        }
    }
}
