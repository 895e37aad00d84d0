using System;
using System.Windows.Forms;
using Common;
using DevComponents.DotNetBar;
using Common.View;
using Communicate;
using Common.Data;
using Common.Localizable;

namespace Bus
{
    partial class UCBusCmd
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.btnSend = new DevComponents.DotNetBar.ButtonX();
            this.txbText = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.cbVehicle = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.lblVehicle = new DevComponents.DotNetBar.LabelX();
            this.lblLine = new DevComponents.DotNetBar.LabelX();
            this.cbLine = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.lblText = new DevComponents.DotNetBar.LabelX();
            this.lblDriver = new DevComponents.DotNetBar.LabelX();
            this.lblDevID = new DevComponents.DotNetBar.LabelX();
            this.lblCmdType = new DevComponents.DotNetBar.LabelX();
            this.cbCmdType = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.lblAnswerType = new DevComponents.DotNetBar.LabelX();
            this.cbAnswerType = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.iInputDisplayTimes = new DevComponents.Editors.IntegerInput();
            this.lblCmder = new DevComponents.DotNetBar.LabelX();
            this.lblSMSID = new DevComponents.DotNetBar.LabelX();
            this.lblDesc = new DevComponents.DotNetBar.LabelX();
            this.txbDesc = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblDisplayTimes = new DevComponents.DotNetBar.LabelX();
            this.cbSMSID = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cbDeviceID = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cbDriver = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.lblDisplayPos = new System.Windows.Forms.GroupBox();
            this.chkbPos4 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkbPos7 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkbPos3 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkbPos6 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkbPos2 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkbPos5 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkbPos1 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblVoiceType = new System.Windows.Forms.GroupBox();
            this.chkbVoiceType3 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkbVoiceType2 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkbVoiceType1 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.txbDevID = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txbLine = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txbDriver = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.cbCmder = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            ((System.ComponentModel.ISupportInitialize)(this.iInputDisplayTimes)).BeginInit();
            this.lblDisplayPos.SuspendLayout();
            this.lblVoiceType.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSend
            // 
            this.btnSend.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSend.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnSend.Location = new System.Drawing.Point(24, 13);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(75, 23);
            this.btnSend.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnSend.TabIndex = 0;
            this.btnSend.Text = "发送";
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // txbText
            // 
            this.txbText.Border.Class = "TextBoxBorder";
            this.txbText.ForeColor = System.Drawing.Color.Black;
            this.txbText.Location = new System.Drawing.Point(131, 378);
            this.txbText.Multiline = true;
            this.txbText.Name = "txbText";
            this.txbText.Size = new System.Drawing.Size(485, 120);
            this.txbText.TabIndex = 0;
            // 
            // cbVehicle
            // 
            this.cbVehicle.DisplayMember = "Text";
            this.cbVehicle.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbVehicle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbVehicle.ForeColor = System.Drawing.Color.Black;
            this.cbVehicle.FormattingEnabled = true;
            this.cbVehicle.ItemHeight = 15;
            this.cbVehicle.Location = new System.Drawing.Point(362, 3);
            this.cbVehicle.Name = "cbVehicle";
            this.cbVehicle.Size = new System.Drawing.Size(166, 21);
            this.cbVehicle.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbVehicle.TabIndex = 1;
            this.cbVehicle.Visible = false;
            this.cbVehicle.SelectedIndexChanged += new System.EventHandler(this.cbVehicle_SelectedIndexChanged);
            // 
            // lblVehicle
            // 
            this.lblVehicle.AutoSize = true;
            // 
            // 
            // 
            this.lblVehicle.BackgroundStyle.Class = "";
            this.lblVehicle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lblVehicle.Location = new System.Drawing.Point(24, 57);
            this.lblVehicle.Name = "lblVehicle";
            this.lblVehicle.Size = new System.Drawing.Size(34, 18);
            this.lblVehicle.TabIndex = 2;
            this.lblVehicle.Text = "车辆";
            // 
            // lblLine
            // 
            this.lblLine.AutoSize = true;
            // 
            // 
            // 
            this.lblLine.BackgroundStyle.Class = "";
            this.lblLine.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lblLine.Location = new System.Drawing.Point(24, 84);
            this.lblLine.Name = "lblLine";
            this.lblLine.Size = new System.Drawing.Size(34, 18);
            this.lblLine.TabIndex = 2;
            this.lblLine.Text = "线路";
            // 
            // cbLine
            // 
            this.cbLine.DisplayMember = "Text";
            this.cbLine.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbLine.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLine.ForeColor = System.Drawing.Color.Black;
            this.cbLine.FormattingEnabled = true;
            this.cbLine.ItemHeight = 15;
            this.cbLine.Location = new System.Drawing.Point(190, 0);
            this.cbLine.Name = "cbLine";
            this.cbLine.Size = new System.Drawing.Size(166, 21);
            this.cbLine.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbLine.TabIndex = 1;
            this.cbLine.Visible = false;
            // 
            // lblText
            // 
            this.lblText.AutoSize = true;
            // 
            // 
            // 
            this.lblText.BackgroundStyle.Class = "";
            this.lblText.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lblText.Location = new System.Drawing.Point(24, 378);
            this.lblText.Name = "lblText";
            this.lblText.Size = new System.Drawing.Size(34, 18);
            this.lblText.TabIndex = 2;
            this.lblText.Text = "内容";
            // 
            // lblDriver
            // 
            this.lblDriver.AutoSize = true;
            // 
            // 
            // 
            this.lblDriver.BackgroundStyle.Class = "";
            this.lblDriver.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lblDriver.Location = new System.Drawing.Point(24, 111);
            this.lblDriver.Name = "lblDriver";
            this.lblDriver.Size = new System.Drawing.Size(34, 18);
            this.lblDriver.TabIndex = 2;
            this.lblDriver.Text = "司机";
            // 
            // lblDevID
            // 
            this.lblDevID.AutoSize = true;
            // 
            // 
            // 
            this.lblDevID.BackgroundStyle.Class = "";
            this.lblDevID.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lblDevID.Location = new System.Drawing.Point(291, 30);
            this.lblDevID.Name = "lblDevID";
            this.lblDevID.Size = new System.Drawing.Size(47, 18);
            this.lblDevID.TabIndex = 2;
            this.lblDevID.Text = "设备号";
            this.lblDevID.Visible = false;
            // 
            // lblCmdType
            // 
            this.lblCmdType.AutoSize = true;
            // 
            // 
            // 
            this.lblCmdType.BackgroundStyle.Class = "";
            this.lblCmdType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lblCmdType.Location = new System.Drawing.Point(335, 57);
            this.lblCmdType.Name = "lblCmdType";
            this.lblCmdType.Size = new System.Drawing.Size(61, 18);
            this.lblCmdType.TabIndex = 2;
            this.lblCmdType.Text = "调度类型";
            // 
            // cbCmdType
            // 
            this.cbCmdType.DisplayMember = "Text";
            this.cbCmdType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbCmdType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCmdType.ForeColor = System.Drawing.Color.Black;
            this.cbCmdType.FormattingEnabled = true;
            this.cbCmdType.ItemHeight = 15;
            this.cbCmdType.Location = new System.Drawing.Point(442, 56);
            this.cbCmdType.Name = "cbCmdType";
            this.cbCmdType.Size = new System.Drawing.Size(174, 21);
            this.cbCmdType.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbCmdType.TabIndex = 1;
            // 
            // lblAnswerType
            // 
            this.lblAnswerType.AutoSize = true;
            // 
            // 
            // 
            this.lblAnswerType.BackgroundStyle.Class = "";
            this.lblAnswerType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lblAnswerType.Location = new System.Drawing.Point(335, 84);
            this.lblAnswerType.Name = "lblAnswerType";
            this.lblAnswerType.Size = new System.Drawing.Size(61, 18);
            this.lblAnswerType.TabIndex = 2;
            this.lblAnswerType.Text = "应答类型";
            // 
            // cbAnswerType
            // 
            this.cbAnswerType.DisplayMember = "Text";
            this.cbAnswerType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbAnswerType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAnswerType.ForeColor = System.Drawing.Color.Black;
            this.cbAnswerType.FormattingEnabled = true;
            this.cbAnswerType.ItemHeight = 15;
            this.cbAnswerType.Location = new System.Drawing.Point(442, 83);
            this.cbAnswerType.Name = "cbAnswerType";
            this.cbAnswerType.Size = new System.Drawing.Size(174, 21);
            this.cbAnswerType.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbAnswerType.TabIndex = 1;
            // 
            // iInputDisplayTimes
            // 
            // 
            // 
            // 
            this.iInputDisplayTimes.BackgroundStyle.Class = "DateTimeInputBackground";
            this.iInputDisplayTimes.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.iInputDisplayTimes.ForeColor = System.Drawing.Color.Black;
            this.iInputDisplayTimes.Location = new System.Drawing.Point(131, 137);
            this.iInputDisplayTimes.MinValue = 1;
            this.iInputDisplayTimes.Name = "iInputDisplayTimes";
            this.iInputDisplayTimes.ShowUpDown = true;
            this.iInputDisplayTimes.Size = new System.Drawing.Size(166, 21);
            this.iInputDisplayTimes.TabIndex = 3;
            this.iInputDisplayTimes.Value = 1;
            // 
            // lblCmder
            // 
            this.lblCmder.AutoSize = true;
            // 
            // 
            // 
            this.lblCmder.BackgroundStyle.Class = "";
            this.lblCmder.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lblCmder.Location = new System.Drawing.Point(335, 109);
            this.lblCmder.Name = "lblCmder";
            this.lblCmder.Size = new System.Drawing.Size(47, 18);
            this.lblCmder.TabIndex = 2;
            this.lblCmder.Text = "调度员";
            // 
            // lblSMSID
            // 
            this.lblSMSID.AutoSize = true;
            // 
            // 
            // 
            this.lblSMSID.BackgroundStyle.Class = "";
            this.lblSMSID.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lblSMSID.Location = new System.Drawing.Point(335, 135);
            this.lblSMSID.Name = "lblSMSID";
            this.lblSMSID.Size = new System.Drawing.Size(73, 18);
            this.lblSMSID.TabIndex = 2;
            this.lblSMSID.Text = "上报短信ID";
            // 
            // lblDesc
            // 
            this.lblDesc.AutoSize = true;
            // 
            // 
            // 
            this.lblDesc.BackgroundStyle.Class = "";
            this.lblDesc.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lblDesc.Location = new System.Drawing.Point(24, 165);
            this.lblDesc.Name = "lblDesc";
            this.lblDesc.Size = new System.Drawing.Size(34, 18);
            this.lblDesc.TabIndex = 2;
            this.lblDesc.Text = "备注";
            // 
            // txbDesc
            // 
            this.txbDesc.Border.Class = "TextBoxBorder";
            this.txbDesc.ForeColor = System.Drawing.Color.Black;
            this.txbDesc.Location = new System.Drawing.Point(131, 164);
            this.txbDesc.Name = "txbDesc";
            this.txbDesc.Size = new System.Drawing.Size(166, 21);
            this.txbDesc.TabIndex = 4;
            // 
            // lblDisplayTimes
            // 
            this.lblDisplayTimes.AutoSize = true;
            // 
            // 
            // 
            this.lblDisplayTimes.BackgroundStyle.Class = "";
            this.lblDisplayTimes.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lblDisplayTimes.Location = new System.Drawing.Point(24, 138);
            this.lblDisplayTimes.Name = "lblDisplayTimes";
            this.lblDisplayTimes.Size = new System.Drawing.Size(61, 18);
            this.lblDisplayTimes.TabIndex = 2;
            this.lblDisplayTimes.Text = "显示次数";
            // 
            // cbSMSID
            // 
            this.cbSMSID.DisplayMember = "Text";
            this.cbSMSID.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbSMSID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSMSID.ForeColor = System.Drawing.Color.Black;
            this.cbSMSID.FormattingEnabled = true;
            this.cbSMSID.ItemHeight = 15;
            this.cbSMSID.Location = new System.Drawing.Point(442, 135);
            this.cbSMSID.Name = "cbSMSID";
            this.cbSMSID.Size = new System.Drawing.Size(174, 21);
            this.cbSMSID.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbSMSID.TabIndex = 1;
            // 
            // cbDeviceID
            // 
            this.cbDeviceID.DisplayMember = "Text";
            this.cbDeviceID.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbDeviceID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDeviceID.ForeColor = System.Drawing.Color.Black;
            this.cbDeviceID.FormattingEnabled = true;
            this.cbDeviceID.ItemHeight = 15;
            this.cbDeviceID.Location = new System.Drawing.Point(398, 29);
            this.cbDeviceID.Name = "cbDeviceID";
            this.cbDeviceID.Size = new System.Drawing.Size(166, 21);
            this.cbDeviceID.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbDeviceID.TabIndex = 1;
            this.cbDeviceID.Visible = false;
            // 
            // cbDriver
            // 
            this.cbDriver.DisplayMember = "Text";
            this.cbDriver.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbDriver.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDriver.ForeColor = System.Drawing.Color.Black;
            this.cbDriver.FormattingEnabled = true;
            this.cbDriver.ItemHeight = 15;
            this.cbDriver.Location = new System.Drawing.Point(149, 3);
            this.cbDriver.Name = "cbDriver";
            this.cbDriver.Size = new System.Drawing.Size(166, 21);
            this.cbDriver.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbDriver.TabIndex = 1;
            this.cbDriver.Visible = false;
            // 
            // lblDisplayPos
            // 
            this.lblDisplayPos.Controls.Add(this.chkbPos4);
            this.lblDisplayPos.Controls.Add(this.chkbPos7);
            this.lblDisplayPos.Controls.Add(this.chkbPos3);
            this.lblDisplayPos.Controls.Add(this.chkbPos6);
            this.lblDisplayPos.Controls.Add(this.chkbPos2);
            this.lblDisplayPos.Controls.Add(this.chkbPos5);
            this.lblDisplayPos.Controls.Add(this.chkbPos1);
            this.lblDisplayPos.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lblDisplayPos.Location = new System.Drawing.Point(24, 279);
            this.lblDisplayPos.Name = "lblDisplayPos";
            this.lblDisplayPos.Size = new System.Drawing.Size(592, 83);
            this.lblDisplayPos.TabIndex = 5;
            this.lblDisplayPos.TabStop = false;
            this.lblDisplayPos.Text = "显示位置";
            // 
            // chkbPos4
            // 
            // 
            // 
            // 
            this.chkbPos4.BackgroundStyle.Class = "";
            this.chkbPos4.Location = new System.Drawing.Point(480, 27);
            this.chkbPos4.Name = "chkbPos4";
            this.chkbPos4.Size = new System.Drawing.Size(100, 23);
            this.chkbPos4.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkbPos4.TabIndex = 0;
            this.chkbPos4.Text = "checkBoxX1";
            this.chkbPos4.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            // 
            // chkbPos7
            // 
            // 
            // 
            // 
            this.chkbPos7.BackgroundStyle.Class = "";
            this.chkbPos7.Location = new System.Drawing.Point(324, 56);
            this.chkbPos7.Name = "chkbPos7";
            this.chkbPos7.Size = new System.Drawing.Size(100, 23);
            this.chkbPos7.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkbPos7.TabIndex = 0;
            this.chkbPos7.Text = "checkBoxX1";
            this.chkbPos7.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            // 
            // chkbPos3
            // 
            // 
            // 
            // 
            this.chkbPos3.BackgroundStyle.Class = "";
            this.chkbPos3.Location = new System.Drawing.Point(324, 27);
            this.chkbPos3.Name = "chkbPos3";
            this.chkbPos3.Size = new System.Drawing.Size(100, 23);
            this.chkbPos3.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkbPos3.TabIndex = 0;
            this.chkbPos3.Text = "checkBoxX1";
            this.chkbPos3.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            // 
            // chkbPos6
            // 
            // 
            // 
            // 
            this.chkbPos6.BackgroundStyle.Class = "";
            this.chkbPos6.Location = new System.Drawing.Point(168, 56);
            this.chkbPos6.Name = "chkbPos6";
            this.chkbPos6.Size = new System.Drawing.Size(100, 23);
            this.chkbPos6.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkbPos6.TabIndex = 0;
            this.chkbPos6.Text = "checkBoxX1";
            this.chkbPos6.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            // 
            // chkbPos2
            // 
            // 
            // 
            // 
            this.chkbPos2.BackgroundStyle.Class = "";
            this.chkbPos2.Location = new System.Drawing.Point(168, 27);
            this.chkbPos2.Name = "chkbPos2";
            this.chkbPos2.Size = new System.Drawing.Size(100, 23);
            this.chkbPos2.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkbPos2.TabIndex = 0;
            this.chkbPos2.Text = "checkBoxX1";
            this.chkbPos2.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            // 
            // chkbPos5
            // 
            // 
            // 
            // 
            this.chkbPos5.BackgroundStyle.Class = "";
            this.chkbPos5.Location = new System.Drawing.Point(12, 56);
            this.chkbPos5.Name = "chkbPos5";
            this.chkbPos5.Size = new System.Drawing.Size(100, 23);
            this.chkbPos5.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkbPos5.TabIndex = 0;
            this.chkbPos5.Text = "checkBoxX1";
            this.chkbPos5.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            // 
            // chkbPos1
            // 
            // 
            // 
            // 
            this.chkbPos1.BackgroundStyle.Class = "";
            this.chkbPos1.Location = new System.Drawing.Point(12, 27);
            this.chkbPos1.Name = "chkbPos1";
            this.chkbPos1.Size = new System.Drawing.Size(100, 23);
            this.chkbPos1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkbPos1.TabIndex = 0;
            this.chkbPos1.Text = "checkBoxX1";
            this.chkbPos1.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            // 
            // lblVoiceType
            // 
            this.lblVoiceType.Controls.Add(this.chkbVoiceType3);
            this.lblVoiceType.Controls.Add(this.chkbVoiceType2);
            this.lblVoiceType.Controls.Add(this.chkbVoiceType1);
            this.lblVoiceType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lblVoiceType.Location = new System.Drawing.Point(24, 201);
            this.lblVoiceType.Name = "lblVoiceType";
            this.lblVoiceType.Size = new System.Drawing.Size(592, 63);
            this.lblVoiceType.TabIndex = 5;
            this.lblVoiceType.TabStop = false;
            this.lblVoiceType.Text = "声音类型";
            // 
            // chkbVoiceType3
            // 
            // 
            // 
            // 
            this.chkbVoiceType3.BackgroundStyle.Class = "";
            this.chkbVoiceType3.Location = new System.Drawing.Point(324, 27);
            this.chkbVoiceType3.Name = "chkbVoiceType3";
            this.chkbVoiceType3.Size = new System.Drawing.Size(100, 23);
            this.chkbVoiceType3.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkbVoiceType3.TabIndex = 0;
            this.chkbVoiceType3.Text = "checkBoxX1";
            this.chkbVoiceType3.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            // 
            // chkbVoiceType2
            // 
            // 
            // 
            // 
            this.chkbVoiceType2.BackgroundStyle.Class = "";
            this.chkbVoiceType2.Location = new System.Drawing.Point(168, 27);
            this.chkbVoiceType2.Name = "chkbVoiceType2";
            this.chkbVoiceType2.Size = new System.Drawing.Size(100, 23);
            this.chkbVoiceType2.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkbVoiceType2.TabIndex = 0;
            this.chkbVoiceType2.Text = "checkBoxX1";
            this.chkbVoiceType2.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            // 
            // chkbVoiceType1
            // 
            // 
            // 
            // 
            this.chkbVoiceType1.BackgroundStyle.Class = "";
            this.chkbVoiceType1.Location = new System.Drawing.Point(12, 27);
            this.chkbVoiceType1.Name = "chkbVoiceType1";
            this.chkbVoiceType1.Size = new System.Drawing.Size(100, 23);
            this.chkbVoiceType1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkbVoiceType1.TabIndex = 0;
            this.chkbVoiceType1.Text = "checkBoxX1";
            this.chkbVoiceType1.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            // 
            // txbDevID
            // 
            this.txbDevID.Border.Class = "TextBoxBorder";
            this.txbDevID.ForeColor = System.Drawing.Color.Black;
            this.txbDevID.Location = new System.Drawing.Point(131, 54);
            this.txbDevID.Name = "txbDevID";
            this.txbDevID.ReadOnly = true;
            this.txbDevID.Size = new System.Drawing.Size(166, 21);
            this.txbDevID.TabIndex = 4;
            // 
            // txbLine
            // 
            this.txbLine.Border.Class = "TextBoxBorder";
            this.txbLine.ForeColor = System.Drawing.Color.Black;
            this.txbLine.Location = new System.Drawing.Point(131, 81);
            this.txbLine.Name = "txbLine";
            this.txbLine.ReadOnly = true;
            this.txbLine.Size = new System.Drawing.Size(166, 21);
            this.txbLine.TabIndex = 4;
            // 
            // txbDriver
            // 
            this.txbDriver.Border.Class = "TextBoxBorder";
            this.txbDriver.ForeColor = System.Drawing.Color.Black;
            this.txbDriver.Location = new System.Drawing.Point(131, 108);
            this.txbDriver.Name = "txbDriver";
            this.txbDriver.ReadOnly = true;
            this.txbDriver.Size = new System.Drawing.Size(166, 21);
            this.txbDriver.TabIndex = 4;
            // 
            // cbCmder
            // 
            this.cbCmder.DisplayMember = "Text";
            this.cbCmder.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbCmder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCmder.ForeColor = System.Drawing.Color.Black;
            this.cbCmder.FormattingEnabled = true;
            this.cbCmder.ItemHeight = 15;
            this.cbCmder.Location = new System.Drawing.Point(442, 108);
            this.cbCmder.Name = "cbCmder";
            this.cbCmder.Size = new System.Drawing.Size(174, 21);
            this.cbCmder.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbCmder.TabIndex = 1;
            // 
            // UCBusCmd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(87)))), ((int)(((byte)(109)))));
            this.Controls.Add(this.lblVoiceType);
            this.Controls.Add(this.lblDisplayPos);
            this.Controls.Add(this.txbDriver);
            this.Controls.Add(this.txbLine);
            this.Controls.Add(this.txbDevID);
            this.Controls.Add(this.txbDesc);
            this.Controls.Add(this.iInputDisplayTimes);
            this.Controls.Add(this.txbText);
            this.Controls.Add(this.cbCmder);
            this.Controls.Add(this.cbSMSID);
            this.Controls.Add(this.cbAnswerType);
            this.Controls.Add(this.lblDisplayTimes);
            this.Controls.Add(this.cbCmdType);
            this.Controls.Add(this.lblAnswerType);
            this.Controls.Add(this.lblCmdType);
            this.Controls.Add(this.lblDesc);
            this.Controls.Add(this.lblDevID);
            this.Controls.Add(this.lblSMSID);
            this.Controls.Add(this.cbDeviceID);
            this.Controls.Add(this.cbDriver);
            this.Controls.Add(this.cbLine);
            this.Controls.Add(this.lblCmder);
            this.Controls.Add(this.lblDriver);
            this.Controls.Add(this.lblText);
            this.Controls.Add(this.lblLine);
            this.Controls.Add(this.cbVehicle);
            this.Controls.Add(this.lblVehicle);
            this.Controls.Add(this.btnSend);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "UCBusCmd";
            this.Size = new System.Drawing.Size(640, 507);
            this.Load += new System.EventHandler(this.UCBusCmd_Load);
            ((System.ComponentModel.ISupportInitialize)(this.iInputDisplayTimes)).EndInit();
            this.lblDisplayPos.ResumeLayout(false);
            this.lblVoiceType.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private ButtonX btnSend;
        private DevComponents.DotNetBar.Controls.TextBoxX txbText;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbVehicle;
        private DevComponents.DotNetBar.LabelX lblVehicle;
        private DevComponents.DotNetBar.LabelX lblLine;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbLine;
        private DevComponents.DotNetBar.LabelX lblText;
        private DevComponents.DotNetBar.LabelX lblDriver;
        private DevComponents.DotNetBar.LabelX lblDevID;
        private DevComponents.DotNetBar.LabelX lblCmdType;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbCmdType;
        private DevComponents.DotNetBar.LabelX lblAnswerType;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbAnswerType;
        private DevComponents.Editors.IntegerInput iInputDisplayTimes;
        private DevComponents.DotNetBar.LabelX lblCmder;
        private DevComponents.DotNetBar.LabelX lblSMSID;
        private DevComponents.DotNetBar.LabelX lblDesc;
        private DevComponents.DotNetBar.Controls.TextBoxX txbDesc;
        private DevComponents.DotNetBar.LabelX lblDisplayTimes;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbSMSID;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbDeviceID;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbDriver;
        private System.Windows.Forms.GroupBox lblDisplayPos;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkbPos4;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkbPos7;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkbPos3;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkbPos6;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkbPos2;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkbPos5;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkbPos1;
        private System.Windows.Forms.GroupBox lblVoiceType;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkbVoiceType3;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkbVoiceType2;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkbVoiceType1;
        private DevComponents.DotNetBar.Controls.TextBoxX txbDevID;
        private DevComponents.DotNetBar.Controls.TextBoxX txbLine;
        private DevComponents.DotNetBar.Controls.TextBoxX txbDriver;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbCmder;
    }
}
