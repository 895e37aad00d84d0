/*
 * Shows one shared set of field checkboxes for two stored key strings in ConfigMng.FunConfig,
 * VehicleInfoOnMap and MapDevTitleItems, and writes the ticked keys back. Two radio-style boxes
 * pick which string the checkboxes show and which one Save writes. On load and on every show,
 * UpdateGUIP selects the popup target, parses its string into the boxes, disables Save and records
 * each box's state in its Tag. checkBox_CheckedChanged compares each box with that Tag to enable
 * Save. Saving rebuilds the string, stores it for the chosen target, resets the Tag baseline and
 * raises CommonEvent.ParamChanged.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Common;
using Common.View;
using Common.SysConfig;
using Common.Localizable;

namespace ParamSet.View
{
    /// <summary>
    /// Settings page that chooses which vehicle, driver and GPS fields appear in the map's device
    /// popup or in the device title. The checked boxes are stored as a '|'-separated key string per
    /// target.
    /// </summary>
    public class MapCfgCtrl :VMS_Ctrl
    {
        #region 控件

        /// <summary>
        /// Designer container; Dispose releases it only when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevComponents.DotNetBar.ButtonX btnSave;
        private DevComponents.DotNetBar.Validator.Highlighter highlighter1;
        /// <summary>
        /// Parent panel holding every field checkbox and both target selectors.
        /// </summary>
        private DevComponents.DotNetBar.Controls.GroupPanel grpMapMsgBox;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkbVehicleNum;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkbDevName;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkbVehicleType;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkbCompany;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkbLine;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkbDriver;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkbSex;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkbTeam;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkbNet;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkbPlateNum;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkbStaffNum;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkbTel;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkbDevID;
        /// <summary>
        /// checkBoxX5, checkBoxX4, checkBoxX7 and checkBoxX6 are created hidden and get no Tag from
        /// SaveParamState, so their CheckedChanged always ends in the empty catch of
        /// checkBox_CheckedChanged.
        /// </summary>
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX5;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX4;
        /// <summary>
        /// Hidden in the designer, but still cleared, loaded, saved and given a Tag, so a Direction
        /// key already in a stored string is kept when the page is saved.
        /// </summary>
        private DevComponents.DotNetBar.Controls.CheckBoxX chkbDir;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX7;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkbSpeed;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX6;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkbLnglat;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkbOfflineTime;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkbPos;
        /// <summary>
        /// Radio-style selector for the device-title target; checking or unchecking it reloads the
        /// boxes from MapDevTitleItems.
        /// </summary>
        private DevComponents.DotNetBar.Controls.CheckBoxX rchkbDevTitleItem;
        /// <summary>
        /// Radio-style selector for the popup target. The designer sets Checked before attaching
        /// its CheckedChanged handler, so building the control does not load any config.
        /// </summary>
        private DevComponents.DotNetBar.Controls.CheckBoxX rchkbMapMsgBoxItem;

        /// <summary>
        /// Releases the designer container only on an explicit dispose, then lets the base class
        /// release the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each field checkbox's CheckedChanged goes to checkBox_CheckedChanged, and the two
        /// selectors go to their own reload handlers. Load and VisibleChanged are attached last, so
        /// the config is not touched until the control is loaded or shown.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnSave = new DevComponents.DotNetBar.ButtonX();
            this.highlighter1 = new DevComponents.DotNetBar.Validator.Highlighter();
            this.grpMapMsgBox = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.chkbVehicleNum = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkbDevName = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkbVehicleType = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkbCompany = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkbLine = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkbDriver = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkbSex = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkbTeam = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkbNet = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxX5 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkbOfflineTime = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxX4 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkbPos = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkbDir = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxX7 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkbSpeed = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkbPlateNum = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxX6 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkbLnglat = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkbStaffNum = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkbTel = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rchkbDevTitleItem = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rchkbMapMsgBoxItem = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkbDevID = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.grpMapMsgBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSave
            // 
            this.btnSave.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSave.BackColor = System.Drawing.Color.Transparent;
            this.btnSave.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.btnSave.FocusCuesEnabled = false;
            this.btnSave.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.ForeColor = System.Drawing.Color.White;
            this.btnSave.Location = new System.Drawing.Point(15, 15);
            this.btnSave.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(70, 23);
            this.btnSave.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnSave.TabIndex = 21;
            this.btnSave.Text = "保存";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // highlighter1
            // 
            this.highlighter1.ContainerControl = this;
            // 
            // grpMapMsgBox
            // 
            this.grpMapMsgBox.BackColor = System.Drawing.Color.Transparent;
            this.grpMapMsgBox.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpMapMsgBox.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpMapMsgBox.Controls.Add(this.chkbVehicleNum);
            this.grpMapMsgBox.Controls.Add(this.chkbDevName);
            this.grpMapMsgBox.Controls.Add(this.chkbVehicleType);
            this.grpMapMsgBox.Controls.Add(this.chkbCompany);
            this.grpMapMsgBox.Controls.Add(this.chkbLine);
            this.grpMapMsgBox.Controls.Add(this.chkbDriver);
            this.grpMapMsgBox.Controls.Add(this.chkbSex);
            this.grpMapMsgBox.Controls.Add(this.chkbTeam);
            this.grpMapMsgBox.Controls.Add(this.chkbNet);
            this.grpMapMsgBox.Controls.Add(this.checkBoxX5);
            this.grpMapMsgBox.Controls.Add(this.chkbOfflineTime);
            this.grpMapMsgBox.Controls.Add(this.checkBoxX4);
            this.grpMapMsgBox.Controls.Add(this.chkbPos);
            this.grpMapMsgBox.Controls.Add(this.chkbDir);
            this.grpMapMsgBox.Controls.Add(this.checkBoxX7);
            this.grpMapMsgBox.Controls.Add(this.chkbSpeed);
            this.grpMapMsgBox.Controls.Add(this.chkbPlateNum);
            this.grpMapMsgBox.Controls.Add(this.checkBoxX6);
            this.grpMapMsgBox.Controls.Add(this.chkbLnglat);
            this.grpMapMsgBox.Controls.Add(this.chkbStaffNum);
            this.grpMapMsgBox.Controls.Add(this.chkbTel);
            this.grpMapMsgBox.Controls.Add(this.rchkbDevTitleItem);
            this.grpMapMsgBox.Controls.Add(this.rchkbMapMsgBoxItem);
            this.grpMapMsgBox.Controls.Add(this.chkbDevID);
            this.grpMapMsgBox.Location = new System.Drawing.Point(18, 56);
            this.grpMapMsgBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grpMapMsgBox.Name = "grpMapMsgBox";
            this.grpMapMsgBox.Size = new System.Drawing.Size(657, 189);
            this.grpMapMsgBox.Style.BackColor = System.Drawing.Color.Transparent;
            this.grpMapMsgBox.Style.BackColor2 = System.Drawing.Color.Transparent;
            this.grpMapMsgBox.Style.BackColorGradientAngle = 90;
            this.grpMapMsgBox.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpMapMsgBox.Style.BorderBottomWidth = 1;
            this.grpMapMsgBox.Style.BorderColor = System.Drawing.SystemColors.AppWorkspace;
            this.grpMapMsgBox.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpMapMsgBox.Style.BorderLeftWidth = 1;
            this.grpMapMsgBox.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpMapMsgBox.Style.BorderRightWidth = 1;
            this.grpMapMsgBox.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpMapMsgBox.Style.BorderTopWidth = 1;
            this.grpMapMsgBox.Style.Class = "";
            this.grpMapMsgBox.Style.CornerDiameter = 4;
            this.grpMapMsgBox.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.grpMapMsgBox.Style.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.grpMapMsgBox.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.grpMapMsgBox.StyleMouseDown.Class = "";
            this.grpMapMsgBox.StyleMouseOver.Class = "";
            this.grpMapMsgBox.TabIndex = 22;
            // 
            // chkbVehicleNum
            // 
            this.chkbVehicleNum.AutoSize = true;
            this.chkbVehicleNum.BackgroundStyle.Class = "";
            this.chkbVehicleNum.FocusCuesEnabled = false;
            this.chkbVehicleNum.Location = new System.Drawing.Point(27, 96);
            this.chkbVehicleNum.Name = "chkbVehicleNum";
            this.chkbVehicleNum.Size = new System.Drawing.Size(81, 18);
            this.chkbVehicleNum.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkbVehicleNum.TabIndex = 48;
            this.chkbVehicleNum.Text = "车辆编号";
            this.chkbVehicleNum.TextColor = System.Drawing.Color.White;
            this.chkbVehicleNum.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // chkbDevName
            // 
            this.chkbDevName.AutoSize = true;
            this.chkbDevName.BackgroundStyle.Class = "";
            this.chkbDevName.FocusCuesEnabled = false;
            this.chkbDevName.Location = new System.Drawing.Point(27, 72);
            this.chkbDevName.Name = "chkbDevName";
            this.chkbDevName.Size = new System.Drawing.Size(81, 18);
            this.chkbDevName.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkbDevName.TabIndex = 47;
            this.chkbDevName.Text = "设备名称";
            this.chkbDevName.TextColor = System.Drawing.Color.White;
            this.chkbDevName.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // chkbVehicleType
            // 
            this.chkbVehicleType.AutoSize = true;
            this.chkbVehicleType.BackgroundStyle.Class = "";
            this.chkbVehicleType.FocusCuesEnabled = false;
            this.chkbVehicleType.Location = new System.Drawing.Point(160, 48);
            this.chkbVehicleType.Name = "chkbVehicleType";
            this.chkbVehicleType.Size = new System.Drawing.Size(54, 18);
            this.chkbVehicleType.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkbVehicleType.TabIndex = 46;
            this.chkbVehicleType.Text = "车型";
            this.chkbVehicleType.TextColor = System.Drawing.Color.White;
            this.chkbVehicleType.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // chkbCompany
            // 
            this.chkbCompany.AutoSize = true;
            this.chkbCompany.BackgroundStyle.Class = "";
            this.chkbCompany.FocusCuesEnabled = false;
            this.chkbCompany.Location = new System.Drawing.Point(160, 72);
            this.chkbCompany.Name = "chkbCompany";
            this.chkbCompany.Size = new System.Drawing.Size(54, 18);
            this.chkbCompany.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkbCompany.TabIndex = 45;
            this.chkbCompany.Text = "公司";
            this.chkbCompany.TextColor = System.Drawing.Color.White;
            this.chkbCompany.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // chkbLine
            // 
            this.chkbLine.AutoSize = true;
            this.chkbLine.BackgroundStyle.Class = "";
            this.chkbLine.FocusCuesEnabled = false;
            this.chkbLine.Location = new System.Drawing.Point(160, 96);
            this.chkbLine.Name = "chkbLine";
            this.chkbLine.Size = new System.Drawing.Size(54, 18);
            this.chkbLine.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkbLine.TabIndex = 44;
            this.chkbLine.Text = "线路";
            this.chkbLine.TextColor = System.Drawing.Color.White;
            this.chkbLine.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // chkbDriver
            // 
            this.chkbDriver.AutoSize = true;
            this.chkbDriver.BackgroundStyle.Class = "";
            this.chkbDriver.FocusCuesEnabled = false;
            this.chkbDriver.Location = new System.Drawing.Point(282, 48);
            this.chkbDriver.Name = "chkbDriver";
            this.chkbDriver.Size = new System.Drawing.Size(54, 18);
            this.chkbDriver.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkbDriver.TabIndex = 43;
            this.chkbDriver.Text = "司机";
            this.chkbDriver.TextColor = System.Drawing.Color.White;
            this.chkbDriver.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // chkbSex
            // 
            this.chkbSex.AutoSize = true;
            this.chkbSex.BackgroundStyle.Class = "";
            this.chkbSex.FocusCuesEnabled = false;
            this.chkbSex.Location = new System.Drawing.Point(282, 72);
            this.chkbSex.Name = "chkbSex";
            this.chkbSex.Size = new System.Drawing.Size(54, 18);
            this.chkbSex.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkbSex.TabIndex = 42;
            this.chkbSex.Text = "性别";
            this.chkbSex.TextColor = System.Drawing.Color.White;
            this.chkbSex.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // chkbTeam
            // 
            this.chkbTeam.AutoSize = true;
            this.chkbTeam.BackgroundStyle.Class = "";
            this.chkbTeam.FocusCuesEnabled = false;
            this.chkbTeam.Location = new System.Drawing.Point(415, 48);
            this.chkbTeam.Name = "chkbTeam";
            this.chkbTeam.Size = new System.Drawing.Size(54, 18);
            this.chkbTeam.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkbTeam.TabIndex = 41;
            this.chkbTeam.Text = "车队";
            this.chkbTeam.TextColor = System.Drawing.Color.White;
            this.chkbTeam.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // chkbNet
            // 
            this.chkbNet.AutoSize = true;
            this.chkbNet.BackgroundStyle.Class = "";
            this.chkbNet.FocusCuesEnabled = false;
            this.chkbNet.Location = new System.Drawing.Point(531, 48);
            this.chkbNet.Name = "chkbNet";
            this.chkbNet.Size = new System.Drawing.Size(54, 18);
            this.chkbNet.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkbNet.TabIndex = 39;
            this.chkbNet.Text = "网络";
            this.chkbNet.TextColor = System.Drawing.Color.White;
            this.chkbNet.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // checkBoxX5
            // 
            this.checkBoxX5.AutoSize = true;
            this.checkBoxX5.BackgroundStyle.Class = "";
            this.checkBoxX5.FocusCuesEnabled = false;
            this.checkBoxX5.Location = new System.Drawing.Point(531, 129);
            this.checkBoxX5.Name = "checkBoxX5";
            this.checkBoxX5.Size = new System.Drawing.Size(54, 18);
            this.checkBoxX5.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxX5.TabIndex = 40;
            this.checkBoxX5.Text = "高度";
            this.checkBoxX5.TextColor = System.Drawing.Color.White;
            this.checkBoxX5.Visible = false;
            this.checkBoxX5.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // chkbOfflineTime
            // 
            this.chkbOfflineTime.AutoSize = true;
            this.chkbOfflineTime.BackgroundStyle.Class = "";
            this.chkbOfflineTime.FocusCuesEnabled = false;
            this.chkbOfflineTime.Location = new System.Drawing.Point(282, 129);
            this.chkbOfflineTime.Name = "chkbOfflineTime";
            this.chkbOfflineTime.Size = new System.Drawing.Size(108, 18);
            this.chkbOfflineTime.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkbOfflineTime.TabIndex = 40;
            this.chkbOfflineTime.Text = "最后离线时间";
            this.chkbOfflineTime.TextColor = System.Drawing.Color.White;
            this.chkbOfflineTime.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // checkBoxX4
            // 
            this.checkBoxX4.AutoSize = true;
            this.checkBoxX4.BackgroundStyle.Class = "";
            this.checkBoxX4.FocusCuesEnabled = false;
            this.checkBoxX4.Location = new System.Drawing.Point(282, 153);
            this.checkBoxX4.Name = "checkBoxX4";
            this.checkBoxX4.Size = new System.Drawing.Size(67, 18);
            this.checkBoxX4.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxX4.TabIndex = 40;
            this.checkBoxX4.Text = "卫星数";
            this.checkBoxX4.TextColor = System.Drawing.Color.White;
            this.checkBoxX4.Visible = false;
            this.checkBoxX4.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // chkbPos
            // 
            this.chkbPos.AutoSize = true;
            this.chkbPos.BackgroundStyle.Class = "";
            this.chkbPos.FocusCuesEnabled = false;
            this.chkbPos.Location = new System.Drawing.Point(415, 129);
            this.chkbPos.Name = "chkbPos";
            this.chkbPos.Size = new System.Drawing.Size(81, 18);
            this.chkbPos.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkbPos.TabIndex = 40;
            this.chkbPos.Text = "当前位置";
            this.chkbPos.TextColor = System.Drawing.Color.White;
            this.chkbPos.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // chkbDir
            // 
            this.chkbDir.AutoSize = true;
            this.chkbDir.BackgroundStyle.Class = "";
            this.chkbDir.FocusCuesEnabled = false;
            this.chkbDir.Location = new System.Drawing.Point(415, 153);
            this.chkbDir.Name = "chkbDir";
            this.chkbDir.Size = new System.Drawing.Size(54, 18);
            this.chkbDir.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkbDir.TabIndex = 40;
            this.chkbDir.Text = "方向";
            this.chkbDir.TextColor = System.Drawing.Color.White;
            this.chkbDir.Visible = false;
            this.chkbDir.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // checkBoxX7
            // 
            this.checkBoxX7.AutoSize = true;
            this.checkBoxX7.BackgroundStyle.Class = "";
            this.checkBoxX7.FocusCuesEnabled = false;
            this.checkBoxX7.Location = new System.Drawing.Point(159, 153);
            this.checkBoxX7.Name = "checkBoxX7";
            this.checkBoxX7.Size = new System.Drawing.Size(81, 18);
            this.checkBoxX7.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxX7.TabIndex = 40;
            this.checkBoxX7.Text = "刹车信号";
            this.checkBoxX7.TextColor = System.Drawing.Color.White;
            this.checkBoxX7.Visible = false;
            this.checkBoxX7.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // chkbSpeed
            // 
            this.chkbSpeed.AutoSize = true;
            this.chkbSpeed.BackgroundStyle.Class = "";
            this.chkbSpeed.FocusCuesEnabled = false;
            this.chkbSpeed.Location = new System.Drawing.Point(160, 129);
            this.chkbSpeed.Name = "chkbSpeed";
            this.chkbSpeed.Size = new System.Drawing.Size(54, 18);
            this.chkbSpeed.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkbSpeed.TabIndex = 40;
            this.chkbSpeed.Text = "速度";
            this.chkbSpeed.TextColor = System.Drawing.Color.White;
            this.chkbSpeed.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // chkbPlateNum
            // 
            this.chkbPlateNum.AutoSize = true;
            this.chkbPlateNum.BackgroundStyle.Class = "";
            this.chkbPlateNum.FocusCuesEnabled = false;
            this.chkbPlateNum.Location = new System.Drawing.Point(531, 72);
            this.chkbPlateNum.Name = "chkbPlateNum";
            this.chkbPlateNum.Size = new System.Drawing.Size(67, 18);
            this.chkbPlateNum.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkbPlateNum.TabIndex = 40;
            this.chkbPlateNum.Text = "车牌号";
            this.chkbPlateNum.TextColor = System.Drawing.Color.White;
            this.chkbPlateNum.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // checkBoxX6
            // 
            this.checkBoxX6.AutoSize = true;
            this.checkBoxX6.BackgroundStyle.Class = "";
            this.checkBoxX6.FocusCuesEnabled = false;
            this.checkBoxX6.Location = new System.Drawing.Point(26, 153);
            this.checkBoxX6.Name = "checkBoxX6";
            this.checkBoxX6.Size = new System.Drawing.Size(54, 18);
            this.checkBoxX6.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxX6.TabIndex = 39;
            this.checkBoxX6.Text = "转向";
            this.checkBoxX6.TextColor = System.Drawing.Color.White;
            this.checkBoxX6.Visible = false;
            this.checkBoxX6.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // chkbLnglat
            // 
            this.chkbLnglat.AutoSize = true;
            this.chkbLnglat.BackgroundStyle.Class = "";
            this.chkbLnglat.FocusCuesEnabled = false;
            this.chkbLnglat.Location = new System.Drawing.Point(27, 129);
            this.chkbLnglat.Name = "chkbLnglat";
            this.chkbLnglat.Size = new System.Drawing.Size(67, 18);
            this.chkbLnglat.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkbLnglat.TabIndex = 39;
            this.chkbLnglat.Text = "经纬度";
            this.chkbLnglat.TextColor = System.Drawing.Color.White;
            this.chkbLnglat.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // chkbStaffNum
            // 
            this.chkbStaffNum.AutoSize = true;
            this.chkbStaffNum.BackgroundStyle.Class = "";
            this.chkbStaffNum.FocusCuesEnabled = false;
            this.chkbStaffNum.Location = new System.Drawing.Point(415, 72);
            this.chkbStaffNum.Name = "chkbStaffNum";
            this.chkbStaffNum.Size = new System.Drawing.Size(54, 18);
            this.chkbStaffNum.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkbStaffNum.TabIndex = 39;
            this.chkbStaffNum.Text = "工号";
            this.chkbStaffNum.TextColor = System.Drawing.Color.White;
            this.chkbStaffNum.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // chkbTel
            // 
            this.chkbTel.AutoSize = true;
            this.chkbTel.BackgroundStyle.Class = "";
            this.chkbTel.FocusCuesEnabled = false;
            this.chkbTel.Location = new System.Drawing.Point(282, 96);
            this.chkbTel.Name = "chkbTel";
            this.chkbTel.Size = new System.Drawing.Size(54, 18);
            this.chkbTel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkbTel.TabIndex = 38;
            this.chkbTel.Text = "电话";
            this.chkbTel.TextColor = System.Drawing.Color.White;
            this.chkbTel.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // rchkbDevTitleItem
            // 
            this.rchkbDevTitleItem.AutoSize = true;
            this.rchkbDevTitleItem.BackgroundStyle.Class = "";
            this.rchkbDevTitleItem.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rchkbDevTitleItem.FocusCuesEnabled = false;
            this.rchkbDevTitleItem.Location = new System.Drawing.Point(209, 13);
            this.rchkbDevTitleItem.Name = "rchkbDevTitleItem";
            this.rchkbDevTitleItem.Size = new System.Drawing.Size(108, 18);
            this.rchkbDevTitleItem.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.rchkbDevTitleItem.TabIndex = 37;
            this.rchkbDevTitleItem.Text = "设备标题内容";
            this.rchkbDevTitleItem.TextColor = System.Drawing.Color.White;
            this.rchkbDevTitleItem.CheckedChanged += new System.EventHandler(this.rchkbDevTitleItem_CheckedChanged);
            // 
            // rchkbMapMsgBoxItem
            // 
            this.rchkbMapMsgBoxItem.AutoSize = true;
            this.rchkbMapMsgBoxItem.BackgroundStyle.Class = "";
            this.rchkbMapMsgBoxItem.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rchkbMapMsgBoxItem.Checked = true;
            this.rchkbMapMsgBoxItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.rchkbMapMsgBoxItem.CheckValue = "Y";
            this.rchkbMapMsgBoxItem.FocusCuesEnabled = false;
            this.rchkbMapMsgBoxItem.Location = new System.Drawing.Point(27, 13);
            this.rchkbMapMsgBoxItem.Name = "rchkbMapMsgBoxItem";
            this.rchkbMapMsgBoxItem.Size = new System.Drawing.Size(135, 18);
            this.rchkbMapMsgBoxItem.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.rchkbMapMsgBoxItem.TabIndex = 37;
            this.rchkbMapMsgBoxItem.Text = "设备信息窗口内容";
            this.rchkbMapMsgBoxItem.TextColor = System.Drawing.Color.White;
            this.rchkbMapMsgBoxItem.CheckedChanged += new System.EventHandler(this.rchkbMapMsgBoxItem_CheckedChanged);
            // 
            // chkbDevID
            // 
            this.chkbDevID.AutoSize = true;
            this.chkbDevID.BackgroundStyle.Class = "";
            this.chkbDevID.FocusCuesEnabled = false;
            this.chkbDevID.Location = new System.Drawing.Point(27, 48);
            this.chkbDevID.Name = "chkbDevID";
            this.chkbDevID.Size = new System.Drawing.Size(66, 18);
            this.chkbDevID.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkbDevID.TabIndex = 37;
            this.chkbDevID.Text = "设备ID";
            this.chkbDevID.TextColor = System.Drawing.Color.White;
            this.chkbDevID.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // MapCfgCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoScrollMinSize = new System.Drawing.Size(696, 619);
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(87)))), ((int)(((byte)(109)))));
            this.Controls.Add(this.grpMapMsgBox);
            this.Controls.Add(this.btnSave);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "MapCfgCtrl";
            this.Size = new System.Drawing.Size(696, 619);
            this.Load += new System.EventHandler(this.MapCfgCtrl_Load);
            this.VisibleChanged += new System.EventHandler(this.MapCfgCtrl_VisibleChanged);
            this.grpMapMsgBox.ResumeLayout(false);
            this.grpMapMsgBox.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        #region 构造

        /// <summary>
        /// Only builds the controls; labels are localized and the config is loaded later, from the
        /// Load handler.
        /// </summary>
        public MapCfgCtrl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs when the language changes and is also called directly from MapCfgCtrl_Load with
        /// null arguments. It renames the boxes and leaves their checked states unchanged.
        /// </summary>
        protected override void Lang_Changing(object sender, EventArgs arg)
        {
            // The base handler runs first, then this page relabels its own boxes.
            base.Lang_Changing(sender, arg);
            // Each label falls back to its built-in Chinese text when the resource table lacks the
            // key.
            Dictionary<string, string> dictDevCfgLang = LangMng.GetStringResurce("VehicleInfoCtrl");
            chkbCompany.Text = dictDevCfgLang.ContainsKey("lblCompany") ? dictDevCfgLang["lblCompany"] : "公司";
            this.chkbDevID.Text = dictDevCfgLang.ContainsKey("lblDeviceID") ? dictDevCfgLang["lblDeviceID"] : "设备ID";
            this.chkbDevName.Text = dictDevCfgLang.ContainsKey("lblDeviceName") ? dictDevCfgLang["lblDeviceName"] : "设备名称";
            this.chkbDriver.Text = dictDevCfgLang.ContainsKey("lblDriver") ? dictDevCfgLang["lblDriver"] : "司机";
            this.chkbLine.Text = dictDevCfgLang.ContainsKey("lblLine") ? dictDevCfgLang["lblLine"] : "线路";
            chkbNet.Text = dictDevCfgLang.ContainsKey("lblNet") ? dictDevCfgLang["lblNet"] : "网络";
            this.chkbPlateNum.Text = dictDevCfgLang.ContainsKey("lblPlateNum") ? dictDevCfgLang["lblPlateNum"] : "车牌号";
            this.chkbSex.Text = dictDevCfgLang.ContainsKey("lblSex") ? dictDevCfgLang["lblSex"] : "性别";
            this.chkbStaffNum.Text = dictDevCfgLang.ContainsKey("lblStaffNum") ? dictDevCfgLang["lblStaffNum"] : "工号";
            this.chkbTeam.Text = dictDevCfgLang.ContainsKey("lblTeam") ? dictDevCfgLang["lblTeam"] : "车队";
            this.chkbTel.Text = dictDevCfgLang.ContainsKey("lblPhone") ? dictDevCfgLang["lblPhone"] : "电话";
            chkbVehicleNum.Text = dictDevCfgLang.ContainsKey("lblVehicleID") ? dictDevCfgLang["lblVehicleID"] : "车辆编号";
            chkbVehicleType.Text = dictDevCfgLang.ContainsKey("lblVehicleType") ? dictDevCfgLang["lblVehicleType"] : "车型";

            // GPS-related labels come from a separate resource table from the vehicle fields.
            Dictionary<string, string> dictGPSLang = LangMng.GetStringResurce("GPSInfoItems");
            this.chkbLnglat.Text = dictGPSLang.ContainsKey("Lnglat") ? dictGPSLang["Lnglat"] : "经纬度";
            this.chkbSpeed.Text = dictGPSLang.ContainsKey("Speed") ? dictGPSLang["Speed"] : "速度";
            // Relabelled even though the box is hidden, so its text is current if it is shown
            // again.
            this.chkbDir.Text = dictGPSLang.ContainsKey("Direction") ? dictGPSLang["Direction"] : "方向";
            // Offline time comes from the shared message table, not from GPSInfoItems.
            chkbOfflineTime.Text = LangMng.DictStrTableMsg.ContainsKey("LastOffTime") ? LangMng.DictStrTableMsg["LastOffTime"] : "最后离线时间";
        }

        #endregion

        #region UI
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Errors from UpdateCfgP, including ones it rethrows, end up in the catch below.
            try{
                // CheckValid returns true in every case, so saving always proceeds to UpdateCfgP.
                if (!CheckValid())return;
                // Called directly rather than through UpdateCfg because a click handler already
                // runs on the UI thread.
                UpdateCfgP();
            }
            catch (Exception exp){
                // Any failure while saving is shown to the operator instead of propagating out of
                // the click handler.
                MsgBox.Error(exp.Message);
            }
        }

        #endregion

        #region 参数值显示处理
        /// <summary>
        /// Public refresh entry point that can be called from a worker thread; the work runs on the
        /// UI thread.
        /// </summary>
        public void UpdateGUI()
        {
            // Invoke is synchronous, so callers on other threads wait until the UI has been
            // refreshed.
            if (this.InvokeRequired){
                this.Invoke(new MethodInvoker(UpdateGUIP));
                return;
            }

            // Already on the UI thread, so the refresh runs inline.
            UpdateGUIP();
        }
        private void UpdateGUIP()
        {
            // Every refresh returns to the popup target. The baseline and the disabled Save button
            // are set only after the boxes hold their loaded state.
            this.rchkbMapMsgBoxItem.Checked = true;
            // Checked is usually true already, so no CheckedChanged loads the boxes: load them here.
            ShowMapMsgBoxCfg();
            ParamChanged(false);
            SaveParamState();
        }
        /// <summary>
        /// Public save entry point; it has no CheckValid step and no error dialog, so exceptions
        /// reach the caller.
        /// </summary>
        public void UpdateCfg()
        {
            // Marshals the save onto the UI thread because UpdateCfgP reads checkbox state.
            if (this.InvokeRequired){
                this.Invoke(new MethodInvoker(UpdateCfgP));
                return;
            }
            // UI-thread path: saves inline.
            UpdateCfgP();
        }
        /// <summary>
        /// Writes the selection only to the target chosen by the radio buttons; if neither is
        /// checked, the config is still saved and the change is still broadcast.
        /// </summary>
        private void UpdateCfgP()
        {
            try{
                // The popup target wins if both selectors report Checked. The other stored string
                // is left untouched.
                if (this.rchkbMapMsgBoxItem.Checked)
                    ConfigMng.FunConfig.VehicleInfoOnMap = GetVehicleGpsItemSelected();
                else if (this.rchkbDevTitleItem.Checked)
                    ConfigMng.FunConfig.MapDevTitleItems = GetVehicleGpsItemSelected();

                // The config is saved before the baseline is reset and before
                // CommonEvent.ParamChanged, so listeners read the newly stored values.
                ConfigMng.SaveFunConfig();

                // Save is disabled again and the new state becomes the baseline, so a later tick
                // is compared against what was just stored.
                ParamChanged(false);
                SaveParamState();

                // This is the app-wide CommonEvent.ParamChanged broadcast, which is separate from
                // this page's private ParamChanged that only toggles the Save button.
                CommonEvent.ParamChanged();
            }
            catch (Exception exp){
                // Rethrown to the caller; from the Save button it ends up in MsgBox.Error.
                throw exp;
            }
        }
        /// <summary>
        /// Builds the stored value as the selected keys joined by '|', always in this fixed order
        /// rather than click order, e.g. device ID and speed ticked gives "&lt;DeviceID
        /// key&gt;|&lt;Speed key&gt;". Nothing ticked gives an empty string.
        /// </summary>
        private string GetVehicleGpsItemSelected()
        {
            // Each ticked box appends its key plus '|'. Unticked boxes add nothing, so the result
            // holds only the keys of ticked boxes.
            string itemValue = string.Empty;
            // Keys are the ToString of LangKey values. ShowMapMsgBoxCfg and ShowDevTitleCfg
            // compare against the same expressions, so changing one side alone breaks loading.
            itemValue += this.chkbDevID.Checked ? (LangKey.VehicleInfo.lblDeviceID).ToString() + "|" : "";
            itemValue += this.chkbDevName.Checked ? (LangKey.VehicleInfo.lblDeviceName).ToString() + "|" : "";
            itemValue += this.chkbCompany.Checked ? (LangKey.VehicleInfo.lblCompany).ToString() + "|" : "";
            itemValue += this.chkbVehicleNum.Checked ? (LangKey.VehicleInfo.lblVehicleID).ToString() + "|" : "";
            itemValue += this.chkbDriver.Checked ? (LangKey.VehicleInfo.lblDriver).ToString() + "|" : "";
            itemValue += this.chkbLine.Checked ? (LangKey.VehicleInfo.lblLine).ToString() + "|" : "";
            itemValue += this.chkbTeam.Checked ? (LangKey.VehicleInfo.lblTeam).ToString() + "|" : "";
            itemValue += this.chkbNet.Checked ? (LangKey.VehicleInfo.lblNet).ToString() + "|" : "";
            itemValue += this.chkbPlateNum.Checked ? (LangKey.VehicleInfo.lblPlateNum).ToString() + "|" : "";
            itemValue += this.chkbSex.Checked ? (LangKey.VehicleInfo.lblSex).ToString() + "|" : "";
            itemValue += this.chkbStaffNum.Checked ? (LangKey.VehicleInfo.lblStaffNum).ToString() + "|" : "";
            itemValue += this.chkbTel.Checked ? (LangKey.VehicleInfo.lblPhone).ToString() + "|" : "";
            itemValue += this.chkbVehicleType.Checked ? (LangKey.VehicleInfo.lblVehicleType).ToString() + "|" : "";


            // GPS keys are appended after all vehicle keys. For example, ticking
            // longitude/latitude and company gives "<Company key>|<Lnglat key>".
            itemValue += this.chkbLnglat.Checked ? (LangKey.GpsInfo.Lnglat).ToString() + "|" : "";
            itemValue += this.chkbSpeed.Checked ? (LangKey.GpsInfo.Speed).ToString() + "|" : "";
            itemValue += this.chkbDir.Checked ? (LangKey.GpsInfo.Direction).ToString() + "|" : "";
            // Offline time and position use literal keys, so the same literals in ShowMapMsgBoxCfg
            // and ShowDevTitleCfg must match exactly; the comparison there is case-sensitive.
            itemValue += this.chkbOfflineTime.Checked ? ("lastOfflineTime").ToString() + "|" : "";
            // Position is the last key appended.
            itemValue += this.chkbPos.Checked ? ("position").ToString() + "|" : "";

            // Only the trailing separator is removed; the string has no leading or doubled '|'
            // because each key brings its own.
            if (itemValue.EndsWith("|"))
                itemValue = itemValue.Substring(0, itemValue.Length - 1);

            // For example, "A|B|" is trimmed to "A|B", and an all-unticked page returns ""
            // unchanged.
            return itemValue;
        }
        /// <summary>
        /// Every box is cleared before parsing so keys missing from the stored string end up
        /// unchecked. Each clear and set raises checkBox_CheckedChanged against the old Tag, so
        /// after switching targets Save becomes enabled when the two stored sets differ.
        /// </summary>
        private void ShowMapMsgBoxCfg()
        {
            chkbCompany.Checked = false;
            this.chkbDevID.Checked = false;
            this.chkbDevName.Checked = false;
            this.chkbDriver.Checked = false;
            this.chkbLine.Checked = false;
            chkbNet.Checked = false;
            this.chkbTel.Checked = false;
            this.chkbPlateNum.Checked = false;
            this.chkbSex.Checked = false;
            this.chkbStaffNum.Checked = false;
            this.chkbTeam.Checked = false;
            this.chkbVehicleNum.Checked = false;
            this.chkbVehicleType.Checked = false;
            this.chkbLnglat.Checked = false;
            this.chkbSpeed.Checked = false;
            this.chkbDir.Checked = false;
            this.chkbOfflineTime.Checked = false;
            this.chkbPos.Checked = false;

            // If the stored value is null, Split throws and the exception leaves this method. An
            // empty string splits into one empty token that matches no key, so every box stays
            // cleared.
            string sArr = ConfigMng.FunConfig.VehicleInfoOnMap;
            // For example, "A|B" yields the tokens "A" and "B". Consecutive separators yield empty
            // tokens, which match no key.
            string[] arr = sArr.Split('|');
            // Tokens matching no key are ignored and a repeated key just sets the same box again.
            // This key list must stay in step with GetVehicleGpsItemSelected.
            for (int i = 0; i < arr.Length; i++)
            {
                // Tokens are not trimmed, so a stored " A" with a space does not match key "A" and
                // its box stays unchecked.
                if (arr[i] == (LangKey.VehicleInfo.lblCompany).ToString())
                    chkbCompany.Checked = true;
                else if (arr[i] == (LangKey.VehicleInfo.lblDeviceID).ToString())
                    this.chkbDevID.Checked = true;
                else if (arr[i] == (LangKey.VehicleInfo.lblDeviceName).ToString())
                    this.chkbDevName.Checked = true;
                else if (arr[i] == (LangKey.VehicleInfo.lblDriver).ToString())
                    this.chkbDriver.Checked = true;
                else if (arr[i] == (LangKey.VehicleInfo.lblLine).ToString())
                    this.chkbLine.Checked = true;
                else if (arr[i] == (LangKey.VehicleInfo.lblNet).ToString())
                    chkbNet.Checked = true;
                else if (arr[i] == (LangKey.VehicleInfo.lblPhone).ToString())
                    this.chkbTel.Checked = true;
                else if (arr[i] == (LangKey.VehicleInfo.lblPlateNum).ToString())
                    this.chkbPlateNum.Checked = true;
                else if (arr[i] == (LangKey.VehicleInfo.lblSex).ToString())
                    this.chkbSex.Checked = true;
                else if (arr[i] == (LangKey.VehicleInfo.lblStaffNum).ToString())
                    this.chkbStaffNum.Checked = true;
                else if (arr[i] == (LangKey.VehicleInfo.lblTeam).ToString())
                    this.chkbTeam.Checked = true;
                else if (arr[i] == (LangKey.VehicleInfo.lblVehicleID).ToString())
                    this.chkbVehicleNum.Checked = true;
                else if (arr[i] == (LangKey.VehicleInfo.lblVehicleType).ToString())
                    this.chkbVehicleType.Checked = true;
                else if (arr[i] == (LangKey.GpsInfo.Lnglat).ToString())
                    this.chkbLnglat.Checked = true;
                else if (arr[i] == (LangKey.GpsInfo.Speed).ToString())
                    this.chkbSpeed.Checked = true;
                else if (arr[i] == (LangKey.GpsInfo.Direction).ToString())
                    this.chkbDir.Checked = true;
                else if (arr[i] == ("lastOfflineTime").ToString())
                    this.chkbOfflineTime.Checked = true;
                else if (arr[i] == ("position").ToString())
                    this.chkbPos.Checked = true;
            }
        }
        /// <summary>
        /// Same parsing as ShowMapMsgBoxCfg but reads MapDevTitleItems; keep the two key lists
        /// identical.
        /// </summary>
        private void ShowDevTitleCfg()
        {
            chkbCompany.Checked = false;
            this.chkbDevID.Checked = false;
            this.chkbDevName.Checked = false;
            this.chkbDriver.Checked = false;
            this.chkbLine.Checked = false;
            chkbNet.Checked = false;
            this.chkbTel.Checked = false;
            this.chkbPlateNum.Checked = false;
            this.chkbSex.Checked = false;
            this.chkbStaffNum.Checked = false;
            this.chkbTeam.Checked = false;
            this.chkbVehicleNum.Checked = false;
            this.chkbVehicleType.Checked = false;
            this.chkbLnglat.Checked = false;
            this.chkbSpeed.Checked = false;
            this.chkbDir.Checked = false;
            this.chkbOfflineTime.Checked = false;
            this.chkbPos.Checked = false;

            // Null and empty values behave as in ShowMapMsgBoxCfg: null throws, and empty leaves
            // all boxes cleared.
            string sArr = ConfigMng.FunConfig.MapDevTitleItems;
            string[] arr = sArr.Split('|');
            // Tokens that match no key are skipped in the same way as for the popup string.
            for (int i = 0; i < arr.Length; i++)
            {
                if (arr[i] == (LangKey.VehicleInfo.lblCompany).ToString())
                    chkbCompany.Checked = true;
                else if (arr[i] == (LangKey.VehicleInfo.lblDeviceID).ToString())
                    this.chkbDevID.Checked = true;
                else if (arr[i] == (LangKey.VehicleInfo.lblDeviceName).ToString())
                    this.chkbDevName.Checked = true;
                else if (arr[i] == (LangKey.VehicleInfo.lblDriver).ToString())
                    this.chkbDriver.Checked = true;
                else if (arr[i] == (LangKey.VehicleInfo.lblLine).ToString())
                    this.chkbLine.Checked = true;
                else if (arr[i] == (LangKey.VehicleInfo.lblNet).ToString())
                    chkbNet.Checked = true;
                else if (arr[i] == (LangKey.VehicleInfo.lblPhone).ToString())
                    this.chkbTel.Checked = true;
                else if (arr[i] == (LangKey.VehicleInfo.lblPlateNum).ToString())
                    this.chkbPlateNum.Checked = true;
                else if (arr[i] == (LangKey.VehicleInfo.lblSex).ToString())
                    this.chkbSex.Checked = true;
                else if (arr[i] == (LangKey.VehicleInfo.lblStaffNum).ToString())
                    this.chkbStaffNum.Checked = true;
                else if (arr[i] == (LangKey.VehicleInfo.lblTeam).ToString())
                    this.chkbTeam.Checked = true;
                else if (arr[i] == (LangKey.VehicleInfo.lblVehicleID).ToString())
                    this.chkbVehicleNum.Checked = true;
                else if (arr[i] == (LangKey.VehicleInfo.lblVehicleType).ToString())
                    this.chkbVehicleType.Checked = true;
                else if (arr[i] == (LangKey.GpsInfo.Lnglat).ToString())
                    this.chkbLnglat.Checked = true;
                else if (arr[i] == (LangKey.GpsInfo.Speed).ToString())
                    this.chkbSpeed.Checked = true;
                else if (arr[i] == (LangKey.GpsInfo.Direction).ToString())
                    this.chkbDir.Checked = true;
                else if (arr[i] == ("lastOfflineTime").ToString())
                    this.chkbOfflineTime.Checked = true;
                else if (arr[i] == ("position").ToString())
                    this.chkbPos.Checked = true;
            }
        }
        /// <summary>
        /// Save is enabled only while the page differs from the last loaded or saved state.
        /// </summary>
        private void ParamChanged(bool bChanged)
        {
            // Called with false after every load and save, and with true only from the change
            // handlers.
            this.btnSave.Enabled = bChanged;
        }
        /// <summary>
        /// Records each box's current state in its Tag as the baseline that checkBox_CheckedChanged
        /// compares against. Only these 18 boxes get a Tag.
        /// </summary>
        private void SaveParamState()
        {
            // Stores a boxed bool, which is the type checkBox_CheckedChanged unboxes with (bool).
            // Any other Tag type would throw there and be swallowed.
            this.chkbCompany.Tag = this.chkbCompany.Checked;
            this.chkbDevID.Tag = this.chkbDevID.Checked;
            this.chkbDevName.Tag = this.chkbDevName.Checked;
            this.chkbDriver.Tag = this.chkbDriver.Checked;
            this.chkbLine.Tag = this.chkbLine.Checked;
            this.chkbNet.Tag = this.chkbNet.Checked;
            this.chkbPlateNum.Tag = this.chkbPlateNum.Checked;
            this.chkbSex.Tag = this.chkbSex.Checked;
            this.chkbStaffNum.Tag = this.chkbStaffNum.Checked;
            this.chkbTeam.Tag = this.chkbTeam.Checked;
            this.chkbTel.Tag = this.chkbTel.Checked;
            this.chkbVehicleNum.Tag = this.chkbVehicleNum.Checked;
            this.chkbVehicleType.Tag = this.chkbVehicleType.Checked;
            this.chkbLnglat.Tag = this.chkbLnglat.Checked;
            this.chkbSpeed.Tag = this.chkbSpeed.Checked;
            this.chkbDir.Tag = this.chkbDir.Checked;
            this.chkbOfflineTime.Tag = this.chkbOfflineTime.Checked;
            this.chkbPos.Tag = this.chkbPos.Checked;
        }
     
        /// <summary>
        /// Compares the control's Tag, cast to int, with SelectedIndex. A null or non-int Tag
        /// throws, the catch swallows it, and Save is left unchanged.
        /// </summary>
        private void comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try{
                DevComponents.DotNetBar.Controls.ComboBoxEx comboBox = (DevComponents.DotNetBar.Controls.ComboBoxEx)sender;
                if ((int)comboBox.Tag != comboBox.SelectedIndex)
                    ParamChanged(true);
            }
            catch (Exception){
            }
        }

        /// <summary>
        /// Compares the string form of Tag with the current text. A null Tag throws in ToString and
        /// is swallowed, leaving Save unchanged.
        /// </summary>
        private void textBox_TextChanged(object sender, EventArgs e)
        {
            try{
                TextBox textBox = (TextBox)sender;
                if (textBox.Tag.ToString() != textBox.Text)
                    ParamChanged(true);
            }
            catch (Exception){
            }
        }

        private void checkBox_CheckedChanged(object sender, EventArgs e)
        {
            try{
                // The cast applies to every box wired to this handler, including the hidden ones.
                DevComponents.DotNetBar.Controls.CheckBoxX checkBox = (DevComponents.DotNetBar.Controls.CheckBoxX)sender;
                // Tag holds the checked state recorded by SaveParamState and is the baseline for
                // enabling Save. Until SaveParamState has run, Tag is null, the unboxing throws,
                // and the empty catch swallows it, so Save is left unchanged. Returning a box to
                // its saved state does not disable Save again.
                if ((bool)checkBox.Tag != checkBox.Checked)
                    ParamChanged(true);
            }
            catch (Exception){
            }
        }

        /// <summary>
        /// Compares the control's Tag, cast to int, with Value. A missing or non-int Tag is
        /// swallowed in the same way as in the other change handlers.
        /// </summary>
        private void intInput_ValueChanged(object sender, EventArgs e)
        {
            try{
                Common.IntInputCtrl it = (Common.IntInputCtrl)sender;
                if ((int)it.Tag != it.Value)
                    ParamChanged(true);
            }
            catch (Exception){
            }
        }

     
        /// <summary>
        /// 输入检查，合法返回true
        /// </summary>
        /// <returns></returns>
        private bool CheckValid()
        {
            // If this returned false, btnSave_Click would return before UpdateCfgP without showing
            // any message.
            return true;
        }
        #endregion

        /// <summary>
        /// Runs on every show, so edits that were never saved are dropped and the page reloads from
        /// the config.
        /// </summary>
        private void MapCfgCtrl_VisibleChanged(object sender, EventArgs e)
        {
            // VisibleChanged also fires when the page is hidden; only becoming visible reloads.
            if (this.Visible)
                UpdateGUIP();
        }

        private void MapCfgCtrl_Load(object sender, EventArgs e)
        {
            // Labels are localized before the first refresh so the boxes appear with translated
            // text.
            Lang_Changing(null, null);
            // Load runs on the UI thread, so this reaches UpdateGUIP without Invoke.
            UpdateGUI();
        }

        /// <summary>
        /// Runs on both check and uncheck, so any change to this radio button reloads the boxes
        /// from VehicleInfoOnMap.
        /// </summary>
        private void rchkbMapMsgBoxItem_CheckedChanged(object sender, EventArgs e)
        {
            // The boxes are overwritten from the stored string, so ticks made for the other target
            // and not yet saved are lost when the target is switched.
            ShowMapMsgBoxCfg();
        }

        /// <summary>
        /// Runs on both check and uncheck, so any change to this radio button reloads the boxes
        /// from MapDevTitleItems.
        /// </summary>
        private void rchkbDevTitleItem_CheckedChanged(object sender, EventArgs e)
        {
            // Switching back to the title target likewise replaces any unsaved popup ticks with
            // the stored MapDevTitleItems.
            ShowDevTitleCfg();
        }
    }
}
