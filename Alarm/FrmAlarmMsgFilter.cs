using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Common.Data;
using Common;
using Common.SysConfig;
using DevComponents.DotNetBar.Controls;
using Common.View;

namespace Alarm
{
    public partial class FrmAlarmMsgFilter : VMS_Form 
    {
        public FrmAlarmMsgFilter()
        {
            InitializeComponent();

            _selectedTypes = new List<string>();
        }

        private void FrmAlarmMsgFilter_Load(object sender, EventArgs e)
        {
            Lang_Changing(null,null);

            InitUI();
        }

        private void InitUI()
        {
            // AlarmTypeShow is a '|'-separated list of the integer values of AlarmType, for
            // example "3|7". An empty setting splits into one empty string, which matches no box
            // and is written back as "".
            string ss = ConfigMng.FunConfig.AlarmTypeShow;
            string[] aa = ss.Split('|');

            // Entries are kept even when their type gets no box below. This lets selections for
            // hidden types survive OK unchanged.
            _selectedTypes.AddRange(aa);

            // The panel must hold only the checkboxes made here, because the select-all handler
            // casts every child of pnl to CheckBoxX.
            pnl.Controls.Clear();

            int iHeight = 30;
            int iWith = 200;
            int iIndex = 0;

            // Both the form and the panel grow to fit however many rows of checkboxes are built.
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            
            pnl.AutoSize = true;
            pnl.AutoSizeMode = AutoSizeMode.GrowAndShrink;

            // Boxes are laid out in enum declaration order.
            foreach (AlarmType item in Enum.GetValues(typeof(AlarmType)))
            {
                // Invalid is never offered, whatever the feature settings say.
                if (item == AlarmType.AlarmType_Invalid)
                    continue;

                // Each remaining type gets a box only when its switch in FunConfig.AlarmType is
                // on. An AlarmType value with no check in this list is always shown.
                if (item == AlarmType.AlarmType_Acc_Fire && !AppConfig.ConfigMng.FunConfig.AlarmType.AccFire)
                    continue;

                if (item == AlarmType.AlarmType_Acc_ShutDown && !AppConfig.ConfigMng.FunConfig.AlarmType.AccShutDown)
                    continue;

                if (item == AlarmType.AlarmType_BackDoor_Close && !AppConfig.ConfigMng.FunConfig.AlarmType.BackDoorClose)
                    continue;

                if (item == AlarmType.AlarmType_BackDoor_Open && !AppConfig.ConfigMng.FunConfig.AlarmType.BackDoorOpen)
                    continue;

                if (item == AlarmType.AlarmType_Bounder_OutOfRange && !AppConfig.ConfigMng.FunConfig.AlarmType.BounderOut)
                    continue;

                if (item == AlarmType.AlarmType_Bounder_Reset && !AppConfig.ConfigMng.FunConfig.AlarmType.BounderOutCancel)
                    continue;

                if (item == AlarmType.AlarmType_BoxDoorAlarm && !AppConfig.ConfigMng.FunConfig.AlarmType.BoxDoorAlarm)
                    continue;

                if (item == AlarmType.AlarmType_Device_offLink && !AppConfig.ConfigMng.FunConfig.AlarmType.DeviceOffline)
                    continue;

                if (item == AlarmType.AlarmType_Device_Link && !AppConfig.ConfigMng.FunConfig.AlarmType.DeviceOnline)
                    continue;

                if (item == AlarmType.AlarmType_InvalidDoor_OpenClose && !AppConfig.ConfigMng.FunConfig.AlarmType.DoorOperationInvalid)
                    continue;

                if (item == AlarmType.AlarmType_FatigueDriver && !AppConfig.ConfigMng.FunConfig.AlarmType.DriveTired)
                    continue;

                if (item == AlarmType.AlarmType_FatigueDriver_Reset && !AppConfig.ConfigMng.FunConfig.AlarmType.DriveTiredCancel)
                    continue;

                if (item == AlarmType.AlarmType_OpenDoorAndRun && !AppConfig.ConfigMng.FunConfig.AlarmType.DriveWithDoorOpened)
                    continue;

                if (item == AlarmType.AlarmType_ElectronicLockClose && !AppConfig.ConfigMng.FunConfig.AlarmType.ELockClose)
                    continue;

                if (item == AlarmType.AlarmType_ElectronicLockException && !AppConfig.ConfigMng.FunConfig.AlarmType.ELockExp)
                    continue;

                if (item == AlarmType.AlarmType_ElectronicLockOpen && !AppConfig.ConfigMng.FunConfig.AlarmType.ELockOpen)
                    continue;

                if (item == AlarmType.AlarmType_FrontDoor_Close && !AppConfig.ConfigMng.FunConfig.AlarmType.FrontDoorClose)
                    continue;

                if (item == AlarmType.AlarmType_FrontDoor_Open && !AppConfig.ConfigMng.FunConfig.AlarmType.FrontDoorOpen)
                    continue;

                if (item == AlarmType.AlarmType_GDSpeedIn && !AppConfig.ConfigMng.FunConfig.AlarmType.GDSpeedIn)
                    continue;

                if (item == AlarmType.AlarmType_GDSpeedInMove && !AppConfig.ConfigMng.FunConfig.AlarmType.GDSpeedInCancel)
                    continue;

                if (item == AlarmType.AlarmType_GDSpeedOut && !AppConfig.ConfigMng.FunConfig.AlarmType.GDSpeedOut)
                    continue;

                if (item == AlarmType.AlarmType_GDSpeedOutMove && !AppConfig.ConfigMng.FunConfig.AlarmType.GDSpeedOutCancel)
                    continue;

                if (item == AlarmType.AlarmType_GPSModeError && !AppConfig.ConfigMng.FunConfig.AlarmType.GPSModeError)
                    continue;

                if (item == AlarmType.AlarmType_GPSStore_NoDisk && !AppConfig.ConfigMng.FunConfig.AlarmType.GPSStoreNoDisk)
                    continue;

                if (item == AlarmType.AlarmType_GPSStore_StopSave && !AppConfig.ConfigMng.FunConfig.AlarmType.GPSStoreStopSave)
                    continue;

                if (item == AlarmType.AlarmType_GSensor && !AppConfig.ConfigMng.FunConfig.AlarmType.GSensor)
                    continue;

                if (item == AlarmType.AlarmType_GSSpeedIn && !AppConfig.ConfigMng.FunConfig.AlarmType.GSSpeedIn)
                    continue;

                if (item == AlarmType.AlarmType_GSSpeedInMove && !AppConfig.ConfigMng.FunConfig.AlarmType.GSSpeedInCancel)
                    continue;

                if (item == AlarmType.AlarmType_GSSpeedOut && !AppConfig.ConfigMng.FunConfig.AlarmType.GSSpeedOut)
                    continue;

                if (item == AlarmType.AlarmType_GSSpeedOutMove && !AppConfig.ConfigMng.FunConfig.AlarmType.GSSpeedOutCancel)
                    continue;

                if (item == AlarmType.AlarmType_IllegalParking && !AppConfig.ConfigMng.FunConfig.AlarmType.IllegalParking)
                    continue;

                if (item == AlarmType.AlarmType_IllegalParkingMove && !AppConfig.ConfigMng.FunConfig.AlarmType.IllegalParkingCancel)
                    continue;

                if (item == AlarmType.AlarmType_Input1 && !AppConfig.ConfigMng.FunConfig.AlarmType.Input1)
                    continue;

                if (item == AlarmType.AlarmType_Input2 && !AppConfig.ConfigMng.FunConfig.AlarmType.Input2)
                    continue;

                if (item == AlarmType.AlarmType_Input3 && !AppConfig.ConfigMng.FunConfig.AlarmType.Input3)
                    continue;

                if (item == AlarmType.AlarmType_Input4 && !AppConfig.ConfigMng.FunConfig.AlarmType.Input4)
                    continue;

                if (item == AlarmType.AlarmType_Input5 && !AppConfig.ConfigMng.FunConfig.AlarmType.Input5)
                    continue;

                if (item == AlarmType.AlarmType_Input6 && !AppConfig.ConfigMng.FunConfig.AlarmType.Input6)
                    continue;

                if (item == AlarmType.AlarmType_Input7 && !AppConfig.ConfigMng.FunConfig.AlarmType.Input7)
                    continue;

                if (item == AlarmType.AlarmType_Input8 && !AppConfig.ConfigMng.FunConfig.AlarmType.Input8)
                    continue;

                if (item == AlarmType.AlarmType_MiddleDoor_Close && !AppConfig.ConfigMng.FunConfig.AlarmType.MiddleDoorClose)
                    continue;

                if (item == AlarmType.AlarmType_MiddleDoor_Open && !AppConfig.ConfigMng.FunConfig.AlarmType.MiddleDoorOpen)
                    continue;

                if (item == AlarmType.AlarmType_Motion && !AppConfig.ConfigMng.FunConfig.AlarmType.Motion)
                    continue;

                if (item == AlarmType.AlarmType_MidwayOpenDoor && !AppConfig.ConfigMng.FunConfig.AlarmType.OpenDoorOnWay)
                    continue;

                if (item == AlarmType.AlarmType_DepartureLine && !AppConfig.ConfigMng.FunConfig.AlarmType.OutOfLine)
                    continue;

                if (item == AlarmType.AlarmType_RailwayTemperatureHigh && !AppConfig.ConfigMng.FunConfig.AlarmType.RailwayTempHigh)
                    continue;

                if (item == AlarmType.AlarmType_RailwayTemperatureLow && !AppConfig.ConfigMng.FunConfig.AlarmType.RailwayTempLow)
                    continue;

                if (item == AlarmType.AlarmType_ReachStationUnOpenDoor && !AppConfig.ConfigMng.FunConfig.AlarmType.ReachStationUnOpenDoor)
                    continue;

                if (item == AlarmType.AlarmType_SpeedLow && !AppConfig.ConfigMng.FunConfig.AlarmType.SpeedLow)
                    continue;

                if (item == AlarmType.AlarmType_SpeedLowMove && !AppConfig.ConfigMng.FunConfig.AlarmType.SpeedLowCancel)
                    continue;

                if (item == AlarmType.AlarmType_SpeedOut && !AppConfig.ConfigMng.FunConfig.AlarmType.SpeedOut)
                    continue;

                if (item == AlarmType.AlarmType_SpeedOutMove && !AppConfig.ConfigMng.FunConfig.AlarmType.SpeedOutCancel)
                    continue;

                if (item == AlarmType.AlarmType_DelayAtStop && !AppConfig.ConfigMng.FunConfig.AlarmType.StationStayOvertime)
                    continue;

                if (item == AlarmType.AlarmType_UnReachStationStop && !AppConfig.ConfigMng.FunConfig.AlarmType.StationUnStop)
                    continue;

                if (item == AlarmType.AlarmType_Stop_OutOfRange && !AppConfig.ConfigMng.FunConfig.AlarmType.StopOvertime)
                    continue;

                if (item == AlarmType.AlarmType_Stop_Reset && !AppConfig.ConfigMng.FunConfig.AlarmType.StopOvertimeCancel)
                    continue;

                if (item == AlarmType.AlarmType_Storage1 && !AppConfig.ConfigMng.FunConfig.AlarmType.Storage1)
                    continue;

                if (item == AlarmType.AlarmType_Storage2 && !AppConfig.ConfigMng.FunConfig.AlarmType.Storage2)
                    continue;

                if (item == AlarmType.AlarmType_Device_SystemError && !AppConfig.ConfigMng.FunConfig.AlarmType.SystemError)
                    continue;

                if (item == AlarmType.AlarmType_UrgentAlarm && !AppConfig.ConfigMng.FunConfig.AlarmType.UrgentAlarm)
                    continue;

                if (item == AlarmType.AlarmType_UrgentBrake && !AppConfig.ConfigMng.FunConfig.AlarmType.UrgentBrake)
                    continue;

                if (item == AlarmType.AlarmType_UrgentSpeedup && !AppConfig.ConfigMng.FunConfig.AlarmType.UrgentSpeedup)
                    continue;

                if (item == AlarmType.AlarmType_VideoLost && !AppConfig.ConfigMng.FunConfig.AlarmType.VideoLost)
                    continue;

                if (item == AlarmType.AlarmType_Device_WIFI_Enter && !AppConfig.ConfigMng.FunConfig.AlarmType.WIFIEnter)
                    continue;

                if (item == AlarmType.AlarmType_Device_WIFI_Leave && !AppConfig.ConfigMng.FunConfig.AlarmType.WIFILeave)
                    continue;

                CheckBoxX chkb = new CheckBoxX();

                this.pnl.Controls.Add(chkb);

                // Four boxes per row, each cell 200 px wide and 30 px tall, inset 10 px. For
                // example, iIndex 5 gives column 1, row 1, at (210, 40).
                int hindex = iIndex % 4;

                int vindex = iIndex / 4;

                chkb.Text = CommonHelper.GetAlarmDesc(item);
                // The handlers read the enum back from Tag to find which type a box stands for.
                chkb.Tag = (object)item;
                chkb.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.CheckBox;
                chkb.TextColor = Color.White;
                chkb.Location = new Point(hindex * iWith + 10,vindex * iHeight + 10);
                chkb.BackgroundStyle.Class = "";

                chkb.FocusCuesEnabled = false;

                chkb.AutoSize    = true;

                chkb.Style       = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;

                // Checked is set before the handler is attached at 278, so the initial state never
                // runs chkb_CheckedChanged. If the order were swapped, every preselected box would
                // fire it, and any initially unchecked box would untick select-all.
                chkb.Checked = _selectedTypes.Contains(((int)item).ToString());

                chkb.CheckedChanged += chkb_CheckedChanged;

                // The colour is set here by hand because chkb_CheckedChanged, which normally keeps
                // colour in step with Checked, is not yet attached.
                if(chkb.Checked)
                    chkb.TextColor = Color.DodgerBlue;
                else
                    chkb.TextColor = Color.White;

                iIndex++;
            }
        }

        private void chkb_CheckedChanged(object sender, EventArgs e)
        {
            CheckBoxX selChkb = ( CheckBoxX )sender;

            AlarmType type = (AlarmType)selChkb.Tag;
            int typeInt = (int)type;

            string typeStr = typeInt.ToString();

            if (selChkb.Checked)
            {
                // The Contains check keeps each type in the list only once, even if Checked is set
                // repeatedly.
                if (!_selectedTypes.Contains(((int)type).ToString()))
                {
                    _selectedTypes.Add(((int)type).ToString());
                }
                selChkb.TextColor = Color.DodgerBlue;
            }
            else
            {
                if (_selectedTypes.Contains(((int)type).ToString()))
                {
                    _selectedTypes.Remove(((int)type).ToString());
                }
                selChkb.TextColor = Color.White;

                // Unticking select-all would otherwise run chkbSelectAll_CheckedChanged, which
                // would untick every box and clear _selectedTypes. The flag makes that handler
                // return at once, so only this one item is removed.
                this.itemUnChecked = true;

                this.chkbSelectAll.Checked = false;

                this.itemUnChecked = false;
            }
        }

        /// <summary>
        /// Joins the selection with '|', so ["3", "7"] becomes "3|7". The trailing separator is
        /// trimmed, and an empty list saves "".
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            string ss = "";

            for (int i = 0; i < _selectedTypes.Count; i++)
            {
                ss += _selectedTypes[i] + "|";
            }

            if (ss != string.Empty)
            {
                ss = ss.Substring(0,ss.Length - 1);
            }

            ConfigMng.FunConfig.AlarmTypeShow = ss;

            ConfigMng.SaveFunConfig();

            // Setting DialogResult closes the modal dialog. Cancel closes it without saving, so
            // the edited _selectedTypes is discarded.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// True only while an item handler unticks select-all. It stops that change from cascading
        /// to every item.
        /// </summary>
        private bool itemUnChecked;

        private void chkbSelectAll_CheckedChanged(object sender, EventArgs e)
        {
            if(itemUnChecked)
                return;

            // Setting each box's Checked runs chkb_CheckedChanged, which adds or removes that
            // box's type and sets its colour.
            if (((CheckBoxX)sender).Checked)
            {
                for (int i = 0; i < pnl.Controls.Count; i++)
                {
                    ((CheckBoxX)pnl.Controls[i]).Checked = true;
                }
            }
            else
            {
                for (int i = 0; i < pnl.Controls.Count; i++)
                {
                    ((CheckBoxX)pnl.Controls[i]).Checked = false;
                }

                // Clear also drops types kept from the config that have no box here, such as types
                // turned off in the feature settings. Ticking select-all again does not restore
                // them.
                _selectedTypes.Clear();
            }
        }

        private List<string> _selectedTypes;
    }
}
