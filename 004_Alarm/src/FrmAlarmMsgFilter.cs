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
                // None and VideoStotage are never offered, whatever the feature settings say.
                if (item == AlarmType.None)
                    continue;

                if (item == AlarmType.VideoStotage)
                    continue;

                // Each remaining type gets a box only when its switch in FunConfig.AlarmType is
                // on. An AlarmType value with no check in this list is always shown.
                if (item == AlarmType.AccFire && !AppConfig.ConfigMng.FunConfig.AlarmType.AccFire)
                    continue;

                if (item == AlarmType.AccShutDown && !AppConfig.ConfigMng.FunConfig.AlarmType.AccShutDown)
                    continue;

                if (item == AlarmType.BackDoorClose && !AppConfig.ConfigMng.FunConfig.AlarmType.BackDoorClose)
                    continue;

                if (item == AlarmType.BackDoorOpen && !AppConfig.ConfigMng.FunConfig.AlarmType.BackDoorOpen)
                    continue;

                if (item == AlarmType.BounderOut && !AppConfig.ConfigMng.FunConfig.AlarmType.BounderOut)
                    continue;

                if (item == AlarmType.BounderOutCancel && !AppConfig.ConfigMng.FunConfig.AlarmType.BounderOutCancel)
                    continue;

                if (item == AlarmType.BoxDoorAlarm && !AppConfig.ConfigMng.FunConfig.AlarmType.BoxDoorAlarm)
                    continue;

                if (item == AlarmType.DeviceOffline && !AppConfig.ConfigMng.FunConfig.AlarmType.DeviceOffline)
                    continue;

                if (item == AlarmType.DeviceOnline && !AppConfig.ConfigMng.FunConfig.AlarmType.DeviceOnline)
                    continue;

                if (item == AlarmType.DoorOperationInvalid && !AppConfig.ConfigMng.FunConfig.AlarmType.DoorOperationInvalid)
                    continue;

                if (item == AlarmType.DriveTired && !AppConfig.ConfigMng.FunConfig.AlarmType.DriveTired)
                    continue;

                if (item == AlarmType.DriveTiredCancel && !AppConfig.ConfigMng.FunConfig.AlarmType.DriveTiredCancel)
                    continue;

                if (item == AlarmType.DriveWithDoorOpened && !AppConfig.ConfigMng.FunConfig.AlarmType.DriveWithDoorOpened)
                    continue;

                if (item == AlarmType.ELockClose && !AppConfig.ConfigMng.FunConfig.AlarmType.ELockClose)
                    continue;

                if (item == AlarmType.ELockExp && !AppConfig.ConfigMng.FunConfig.AlarmType.ELockExp)
                    continue;

                if (item == AlarmType.ELockOpen && !AppConfig.ConfigMng.FunConfig.AlarmType.ELockOpen)
                    continue;

                if (item == AlarmType.FrontDoorClose && !AppConfig.ConfigMng.FunConfig.AlarmType.FrontDoorClose)
                    continue;

                if (item == AlarmType.FrontDoorOpen && !AppConfig.ConfigMng.FunConfig.AlarmType.FrontDoorOpen)
                    continue;

                if (item == AlarmType.GDSpeedIn && !AppConfig.ConfigMng.FunConfig.AlarmType.GDSpeedIn)
                    continue;

                if (item == AlarmType.GDSpeedInCancel && !AppConfig.ConfigMng.FunConfig.AlarmType.GDSpeedInCancel)
                    continue;

                if (item == AlarmType.GDSpeedOut && !AppConfig.ConfigMng.FunConfig.AlarmType.GDSpeedOut)
                    continue;

                if (item == AlarmType.GDSpeedOutCancel && !AppConfig.ConfigMng.FunConfig.AlarmType.GDSpeedOutCancel)
                    continue;

                if (item == AlarmType.GPSModeError && !AppConfig.ConfigMng.FunConfig.AlarmType.GPSModeError)
                    continue;

                if (item == AlarmType.GPSStoreNoDisk && !AppConfig.ConfigMng.FunConfig.AlarmType.GPSStoreNoDisk)
                    continue;

                if (item == AlarmType.GPSStoreStopSave && !AppConfig.ConfigMng.FunConfig.AlarmType.GPSStoreStopSave)
                    continue;

                if (item == AlarmType.GSensor && !AppConfig.ConfigMng.FunConfig.AlarmType.GSensor)
                    continue;

                if (item == AlarmType.GSSpeedIn && !AppConfig.ConfigMng.FunConfig.AlarmType.GSSpeedIn)
                    continue;

                if (item == AlarmType.GSSpeedInCancel && !AppConfig.ConfigMng.FunConfig.AlarmType.GSSpeedInCancel)
                    continue;

                if (item == AlarmType.GSSpeedOut && !AppConfig.ConfigMng.FunConfig.AlarmType.GSSpeedOut)
                    continue;

                if (item == AlarmType.GSSpeedOutCancel && !AppConfig.ConfigMng.FunConfig.AlarmType.GSSpeedOutCancel)
                    continue;

                if (item == AlarmType.IllegalParking && !AppConfig.ConfigMng.FunConfig.AlarmType.IllegalParking)
                    continue;

                if (item == AlarmType.IllegalParkingCancel && !AppConfig.ConfigMng.FunConfig.AlarmType.IllegalParkingCancel)
                    continue;

                if (item == AlarmType.Input1 && !AppConfig.ConfigMng.FunConfig.AlarmType.Input1)
                    continue;

                if (item == AlarmType.Input2 && !AppConfig.ConfigMng.FunConfig.AlarmType.Input2)
                    continue;

                if (item == AlarmType.Input3 && !AppConfig.ConfigMng.FunConfig.AlarmType.Input3)
                    continue;

                if (item == AlarmType.Input4 && !AppConfig.ConfigMng.FunConfig.AlarmType.Input4)
                    continue;

                if (item == AlarmType.Input5 && !AppConfig.ConfigMng.FunConfig.AlarmType.Input5)
                    continue;

                if (item == AlarmType.Input6 && !AppConfig.ConfigMng.FunConfig.AlarmType.Input6)
                    continue;

                if (item == AlarmType.Input7 && !AppConfig.ConfigMng.FunConfig.AlarmType.Input7)
                    continue;

                if (item == AlarmType.Input8 && !AppConfig.ConfigMng.FunConfig.AlarmType.Input8)
                    continue;

                if (item == AlarmType.MiddleDoorClose && !AppConfig.ConfigMng.FunConfig.AlarmType.MiddleDoorClose)
                    continue;

                if (item == AlarmType.MiddleDoorOpen && !AppConfig.ConfigMng.FunConfig.AlarmType.MiddleDoorOpen)
                    continue;

                if (item == AlarmType.Motion && !AppConfig.ConfigMng.FunConfig.AlarmType.Motion)
                    continue;

                if (item == AlarmType.OpenDoorOnWay && !AppConfig.ConfigMng.FunConfig.AlarmType.OpenDoorOnWay)
                    continue;

                if (item == AlarmType.OutOfLine && !AppConfig.ConfigMng.FunConfig.AlarmType.OutOfLine)
                    continue;

                if (item == AlarmType.RailwayTempHigh && !AppConfig.ConfigMng.FunConfig.AlarmType.RailwayTempHigh)
                    continue;

                if (item == AlarmType.RailwayTempLow && !AppConfig.ConfigMng.FunConfig.AlarmType.RailwayTempLow)
                    continue;

                if (item == AlarmType.ReachStationUnOpenDoor && !AppConfig.ConfigMng.FunConfig.AlarmType.ReachStationUnOpenDoor)
                    continue;

                if (item == AlarmType.SpeedLow && !AppConfig.ConfigMng.FunConfig.AlarmType.SpeedLow)
                    continue;

                if (item == AlarmType.SpeedLowCancel && !AppConfig.ConfigMng.FunConfig.AlarmType.SpeedLowCancel)
                    continue;

                if (item == AlarmType.SpeedOut && !AppConfig.ConfigMng.FunConfig.AlarmType.SpeedOut)
                    continue;

                if (item == AlarmType.SpeedOutCancel && !AppConfig.ConfigMng.FunConfig.AlarmType.SpeedOutCancel)
                    continue;

                if (item == AlarmType.StationStayOvertime && !AppConfig.ConfigMng.FunConfig.AlarmType.StationStayOvertime)
                    continue;

                if (item == AlarmType.StationUnStop && !AppConfig.ConfigMng.FunConfig.AlarmType.StationUnStop)
                    continue;

                if (item == AlarmType.StopOvertime && !AppConfig.ConfigMng.FunConfig.AlarmType.StopOvertime)
                    continue;

                if (item == AlarmType.StopOvertimeCancel && !AppConfig.ConfigMng.FunConfig.AlarmType.StopOvertimeCancel)
                    continue;

                if (item == AlarmType.Storage1 && !AppConfig.ConfigMng.FunConfig.AlarmType.Storage1)
                    continue;

                if (item == AlarmType.Storage2 && !AppConfig.ConfigMng.FunConfig.AlarmType.Storage2)
                    continue;

                if (item == AlarmType.SystemError && !AppConfig.ConfigMng.FunConfig.AlarmType.SystemError)
                    continue;

                if (item == AlarmType.UrgentAlarm && !AppConfig.ConfigMng.FunConfig.AlarmType.UrgentAlarm)
                    continue;

                if (item == AlarmType.UrgentBrake && !AppConfig.ConfigMng.FunConfig.AlarmType.UrgentBrake)
                    continue;

                if (item == AlarmType.UrgentSpeedup && !AppConfig.ConfigMng.FunConfig.AlarmType.UrgentSpeedup)
                    continue;

                if (item == AlarmType.VideoLost && !AppConfig.ConfigMng.FunConfig.AlarmType.VideoLost)
                    continue;

                if (item == AlarmType.WIFIEnter && !AppConfig.ConfigMng.FunConfig.AlarmType.WIFIEnter)
                    continue;

                if (item == AlarmType.WIFILeave && !AppConfig.ConfigMng.FunConfig.AlarmType.WIFILeave)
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
