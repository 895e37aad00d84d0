namespace ParamSet.View
{
    partial class UCCfgDevTree
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCCfgDevTree));
            this.chkbShowOtherAlarmDevGrp = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.iInputNodeTxtUpdateInterval = new DevComponents.Editors.IntegerInput();
            this.lblNodeTxtUpdateInterval = new DevComponents.DotNetBar.LabelX();
            this.chkbNodeInfoSpeedLimit = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkbNodeInfoDevWifiMarker = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkbNodeInfoDevSpeed = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkbNodeInfoDevID = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkbNodeInfoDevName = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.clrcbNormal = new colorPick.ColorCombobox(this.components);
            this.clrcbLowspeedPT = new colorPick.ColorCombobox(this.components);
            this.lblClrNormal = new DevComponents.DotNetBar.LabelX();
            this.lblOffline = new DevComponents.DotNetBar.LabelX();
            this.lblClrOnline = new DevComponents.DotNetBar.LabelX();
            this.clrcbOverspeedPT = new colorPick.ColorCombobox(this.components);
            this.clrcbOffline = new colorPick.ColorCombobox(this.components);
            this.clrcbOnline = new colorPick.ColorCombobox(this.components);
            this.lblRoadPT = new DevComponents.DotNetBar.LabelX();
            this.lblTip = new DevComponents.DotNetBar.LabelX();
            this.chkbRNLowSpeedDev = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkbRNOverSpeedDev = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkbRNOnlineDev = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkbRNAllDev = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.btnSave = new DevComponents.DotNetBar.ButtonX();
            this.highlighter1 = new DevComponents.DotNetBar.Validator.Highlighter();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.grpBoxNodeColor = new System.Windows.Forms.GroupBox();
            this.clrcbOverspeedGS = new colorPick.ColorCombobox(this.components);
            this.lblRoadGS = new DevComponents.DotNetBar.LabelX();
            this.clrcbOverspeedGD = new colorPick.ColorCombobox(this.components);
            this.lblRoadGD = new DevComponents.DotNetBar.LabelX();
            this.clrcbLowspeedGS = new colorPick.ColorCombobox(this.components);
            this.clrcbLowspeedGD = new colorPick.ColorCombobox(this.components);
            this.lblLowspeed = new DevComponents.DotNetBar.LabelX();
            this.lblOverspeed = new DevComponents.DotNetBar.LabelX();
            this.grpBoxNodeText = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.iInputNodeTxtUpdateInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.grpBoxNodeColor.SuspendLayout();
            this.grpBoxNodeText.SuspendLayout();
            this.SuspendLayout();
            // 
            // chkbShowOtherAlarmDevGrp
            // 
            this.chkbShowOtherAlarmDevGrp.AutoSize = true;
            this.chkbShowOtherAlarmDevGrp.BackgroundStyle.Class = "";
            this.chkbShowOtherAlarmDevGrp.Checked = true;
            this.chkbShowOtherAlarmDevGrp.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkbShowOtherAlarmDevGrp.CheckValue = "Y";
            this.chkbShowOtherAlarmDevGrp.FocusCuesEnabled = false;
            this.chkbShowOtherAlarmDevGrp.Location = new System.Drawing.Point(316, 83);
            this.chkbShowOtherAlarmDevGrp.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkbShowOtherAlarmDevGrp.Name = "chkbShowOtherAlarmDevGrp";
            this.chkbShowOtherAlarmDevGrp.Size = new System.Drawing.Size(122, 18);
            this.chkbShowOtherAlarmDevGrp.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkbShowOtherAlarmDevGrp.TabIndex = 21;
            this.chkbShowOtherAlarmDevGrp.Text = "其它告警设备组";
            this.chkbShowOtherAlarmDevGrp.TextColor = System.Drawing.Color.White;
            this.chkbShowOtherAlarmDevGrp.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // iInputNodeTxtUpdateInterval
            // 
            this.iInputNodeTxtUpdateInterval.BackgroundStyle.Class = "DateTimeInputBackground";
            this.iInputNodeTxtUpdateInterval.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.iInputNodeTxtUpdateInterval.ForeColor = System.Drawing.Color.Black;
            this.iInputNodeTxtUpdateInterval.Location = new System.Drawing.Point(166, 69);
            this.iInputNodeTxtUpdateInterval.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.iInputNodeTxtUpdateInterval.MinValue = 1;
            this.iInputNodeTxtUpdateInterval.Name = "iInputNodeTxtUpdateInterval";
            this.iInputNodeTxtUpdateInterval.ShowUpDown = true;
            this.iInputNodeTxtUpdateInterval.Size = new System.Drawing.Size(93, 21);
            this.iInputNodeTxtUpdateInterval.TabIndex = 34;
            this.iInputNodeTxtUpdateInterval.Value = 5;
            this.iInputNodeTxtUpdateInterval.ValueChanged += new System.EventHandler(this.intInput_ValueChanged);
            // 
            // lblNodeTxtUpdateInterval
            // 
            this.lblNodeTxtUpdateInterval.AutoSize = true;
            this.lblNodeTxtUpdateInterval.BackColor = System.Drawing.Color.Transparent;
            this.lblNodeTxtUpdateInterval.BackgroundStyle.Class = "";
            this.lblNodeTxtUpdateInterval.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNodeTxtUpdateInterval.ForeColor = System.Drawing.Color.White;
            this.lblNodeTxtUpdateInterval.Location = new System.Drawing.Point(37, 72);
            this.lblNodeTxtUpdateInterval.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.lblNodeTxtUpdateInterval.Name = "lblNodeTxtUpdateInterval";
            this.lblNodeTxtUpdateInterval.Size = new System.Drawing.Size(88, 18);
            this.lblNodeTxtUpdateInterval.TabIndex = 35;
            this.lblNodeTxtUpdateInterval.Text = "更新时间间隔";
            this.lblNodeTxtUpdateInterval.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // chkbNodeInfoSpeedLimit
            // 
            this.chkbNodeInfoSpeedLimit.AutoSize = true;
            this.chkbNodeInfoSpeedLimit.BackgroundStyle.Class = "";
            this.chkbNodeInfoSpeedLimit.Checked = true;
            this.chkbNodeInfoSpeedLimit.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkbNodeInfoSpeedLimit.CheckValue = "Y";
            this.chkbNodeInfoSpeedLimit.FocusCuesEnabled = false;
            this.chkbNodeInfoSpeedLimit.Location = new System.Drawing.Point(627, 34);
            this.chkbNodeInfoSpeedLimit.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkbNodeInfoSpeedLimit.Name = "chkbNodeInfoSpeedLimit";
            this.chkbNodeInfoSpeedLimit.Size = new System.Drawing.Size(67, 18);
            this.chkbNodeInfoSpeedLimit.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkbNodeInfoSpeedLimit.TabIndex = 9;
            this.chkbNodeInfoSpeedLimit.Text = "限速值";
            this.chkbNodeInfoSpeedLimit.TextColor = System.Drawing.Color.White;
            this.chkbNodeInfoSpeedLimit.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // chkbNodeInfoDevWifiMarker
            // 
            this.chkbNodeInfoDevWifiMarker.AutoSize = true;
            this.chkbNodeInfoDevWifiMarker.BackgroundStyle.Class = "";
            this.chkbNodeInfoDevWifiMarker.Checked = true;
            this.chkbNodeInfoDevWifiMarker.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkbNodeInfoDevWifiMarker.CheckValue = "Y";
            this.chkbNodeInfoDevWifiMarker.FocusCuesEnabled = false;
            this.chkbNodeInfoDevWifiMarker.Location = new System.Drawing.Point(316, 34);
            this.chkbNodeInfoDevWifiMarker.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkbNodeInfoDevWifiMarker.Name = "chkbNodeInfoDevWifiMarker";
            this.chkbNodeInfoDevWifiMarker.Size = new System.Drawing.Size(72, 18);
            this.chkbNodeInfoDevWifiMarker.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkbNodeInfoDevWifiMarker.TabIndex = 9;
            this.chkbNodeInfoDevWifiMarker.Text = "wifi标识";
            this.chkbNodeInfoDevWifiMarker.TextColor = System.Drawing.Color.White;
            this.chkbNodeInfoDevWifiMarker.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // chkbNodeInfoDevSpeed
            // 
            this.chkbNodeInfoDevSpeed.AutoSize = true;
            this.chkbNodeInfoDevSpeed.BackgroundStyle.Class = "";
            this.chkbNodeInfoDevSpeed.Checked = true;
            this.chkbNodeInfoDevSpeed.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkbNodeInfoDevSpeed.CheckValue = "Y";
            this.chkbNodeInfoDevSpeed.FocusCuesEnabled = false;
            this.chkbNodeInfoDevSpeed.Location = new System.Drawing.Point(492, 34);
            this.chkbNodeInfoDevSpeed.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkbNodeInfoDevSpeed.Name = "chkbNodeInfoDevSpeed";
            this.chkbNodeInfoDevSpeed.Size = new System.Drawing.Size(54, 18);
            this.chkbNodeInfoDevSpeed.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkbNodeInfoDevSpeed.TabIndex = 9;
            this.chkbNodeInfoDevSpeed.Text = "速度";
            this.chkbNodeInfoDevSpeed.TextColor = System.Drawing.Color.White;
            this.chkbNodeInfoDevSpeed.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // chkbNodeInfoDevID
            // 
            this.chkbNodeInfoDevID.AutoSize = true;
            this.chkbNodeInfoDevID.BackgroundStyle.Class = "";
            this.chkbNodeInfoDevID.Checked = true;
            this.chkbNodeInfoDevID.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkbNodeInfoDevID.CheckValue = "Y";
            this.chkbNodeInfoDevID.FocusCuesEnabled = false;
            this.chkbNodeInfoDevID.Location = new System.Drawing.Point(43, 34);
            this.chkbNodeInfoDevID.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkbNodeInfoDevID.Name = "chkbNodeInfoDevID";
            this.chkbNodeInfoDevID.Size = new System.Drawing.Size(66, 18);
            this.chkbNodeInfoDevID.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkbNodeInfoDevID.TabIndex = 9;
            this.chkbNodeInfoDevID.Text = "设备ID";
            this.chkbNodeInfoDevID.TextColor = System.Drawing.Color.White;
            this.chkbNodeInfoDevID.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // chkbNodeInfoDevName
            // 
            this.chkbNodeInfoDevName.AutoSize = true;
            this.chkbNodeInfoDevName.BackgroundStyle.Class = "";
            this.chkbNodeInfoDevName.Checked = true;
            this.chkbNodeInfoDevName.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkbNodeInfoDevName.CheckValue = "Y";
            this.chkbNodeInfoDevName.FocusCuesEnabled = false;
            this.chkbNodeInfoDevName.Location = new System.Drawing.Point(174, 34);
            this.chkbNodeInfoDevName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkbNodeInfoDevName.Name = "chkbNodeInfoDevName";
            this.chkbNodeInfoDevName.Size = new System.Drawing.Size(81, 18);
            this.chkbNodeInfoDevName.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkbNodeInfoDevName.TabIndex = 9;
            this.chkbNodeInfoDevName.Text = "设备名称";
            this.chkbNodeInfoDevName.TextColor = System.Drawing.Color.White;
            this.chkbNodeInfoDevName.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // clrcbNormal
            // 
            this.clrcbNormal.DisplayMember = "Text";
            this.clrcbNormal.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.clrcbNormal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.clrcbNormal.FormattingEnabled = true;
            this.clrcbNormal.ItemHeight = 15;
            this.clrcbNormal.Location = new System.Drawing.Point(91, 43);
            this.clrcbNormal.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.clrcbNormal.Name = "clrcbNormal";
            this.clrcbNormal.SelectColorName = "";
            this.clrcbNormal.Size = new System.Drawing.Size(164, 21);
            this.clrcbNormal.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.clrcbNormal.TabIndex = 9;
            this.clrcbNormal.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
            // 
            // clrcbLowspeedPT
            // 
            this.clrcbLowspeedPT.DisplayMember = "Text";
            this.clrcbLowspeedPT.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.clrcbLowspeedPT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.clrcbLowspeedPT.FormattingEnabled = true;
            this.clrcbLowspeedPT.ItemHeight = 15;
            this.clrcbLowspeedPT.Location = new System.Drawing.Point(95, 122);
            this.clrcbLowspeedPT.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.clrcbLowspeedPT.Name = "clrcbLowspeedPT";
            this.clrcbLowspeedPT.SelectColorName = "";
            this.clrcbLowspeedPT.Size = new System.Drawing.Size(164, 21);
            this.clrcbLowspeedPT.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.clrcbLowspeedPT.TabIndex = 12;
            this.clrcbLowspeedPT.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
            // 
            // lblClrNormal
            // 
            this.lblClrNormal.AutoSize = true;
            this.lblClrNormal.BackColor = System.Drawing.Color.Transparent;
            this.lblClrNormal.BackgroundStyle.Class = "";
            this.lblClrNormal.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblClrNormal.ForeColor = System.Drawing.Color.White;
            this.lblClrNormal.Location = new System.Drawing.Point(91, 22);
            this.lblClrNormal.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.lblClrNormal.Name = "lblClrNormal";
            this.lblClrNormal.Size = new System.Drawing.Size(34, 18);
            this.lblClrNormal.TabIndex = 17;
            this.lblClrNormal.Text = "普通";
            this.lblClrNormal.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // lblOffline
            // 
            this.lblOffline.AutoSize = true;
            this.lblOffline.BackColor = System.Drawing.Color.Transparent;
            this.lblOffline.BackgroundStyle.Class = "";
            this.lblOffline.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOffline.ForeColor = System.Drawing.Color.White;
            this.lblOffline.Location = new System.Drawing.Point(455, 22);
            this.lblOffline.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.lblOffline.Name = "lblOffline";
            this.lblOffline.Size = new System.Drawing.Size(34, 18);
            this.lblOffline.TabIndex = 17;
            this.lblOffline.Text = "离线";
            this.lblOffline.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // lblClrOnline
            // 
            this.lblClrOnline.AutoSize = true;
            this.lblClrOnline.BackColor = System.Drawing.Color.Transparent;
            this.lblClrOnline.BackgroundStyle.Class = "";
            this.lblClrOnline.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblClrOnline.ForeColor = System.Drawing.Color.White;
            this.lblClrOnline.Location = new System.Drawing.Point(285, 23);
            this.lblClrOnline.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.lblClrOnline.Name = "lblClrOnline";
            this.lblClrOnline.Size = new System.Drawing.Size(34, 18);
            this.lblClrOnline.TabIndex = 17;
            this.lblClrOnline.Text = "在线";
            this.lblClrOnline.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // clrcbOverspeedPT
            // 
            this.clrcbOverspeedPT.DisplayMember = "Text";
            this.clrcbOverspeedPT.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.clrcbOverspeedPT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.clrcbOverspeedPT.FormattingEnabled = true;
            this.clrcbOverspeedPT.ItemHeight = 15;
            this.clrcbOverspeedPT.Location = new System.Drawing.Point(95, 98);
            this.clrcbOverspeedPT.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.clrcbOverspeedPT.Name = "clrcbOverspeedPT";
            this.clrcbOverspeedPT.SelectColorName = "";
            this.clrcbOverspeedPT.Size = new System.Drawing.Size(164, 21);
            this.clrcbOverspeedPT.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.clrcbOverspeedPT.TabIndex = 10;
            this.clrcbOverspeedPT.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
            // 
            // clrcbOffline
            // 
            this.clrcbOffline.DisplayMember = "Text";
            this.clrcbOffline.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.clrcbOffline.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.clrcbOffline.FormattingEnabled = true;
            this.clrcbOffline.ItemHeight = 15;
            this.clrcbOffline.Location = new System.Drawing.Point(468, 43);
            this.clrcbOffline.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.clrcbOffline.Name = "clrcbOffline";
            this.clrcbOffline.SelectColorName = "";
            this.clrcbOffline.Size = new System.Drawing.Size(164, 21);
            this.clrcbOffline.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.clrcbOffline.TabIndex = 13;
            this.clrcbOffline.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
            // 
            // clrcbOnline
            // 
            this.clrcbOnline.DisplayMember = "Text";
            this.clrcbOnline.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.clrcbOnline.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.clrcbOnline.FormattingEnabled = true;
            this.clrcbOnline.ItemHeight = 15;
            this.clrcbOnline.Location = new System.Drawing.Point(285, 43);
            this.clrcbOnline.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.clrcbOnline.Name = "clrcbOnline";
            this.clrcbOnline.SelectColorName = "";
            this.clrcbOnline.Size = new System.Drawing.Size(164, 21);
            this.clrcbOnline.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.clrcbOnline.TabIndex = 11;
            this.clrcbOnline.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
            // 
            // lblRoadPT
            // 
            this.lblRoadPT.AutoSize = true;
            this.lblRoadPT.BackColor = System.Drawing.Color.Transparent;
            this.lblRoadPT.BackgroundStyle.Class = "";
            this.lblRoadPT.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRoadPT.ForeColor = System.Drawing.Color.White;
            this.lblRoadPT.Location = new System.Drawing.Point(91, 79);
            this.lblRoadPT.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.lblRoadPT.Name = "lblRoadPT";
            this.lblRoadPT.Size = new System.Drawing.Size(61, 18);
            this.lblRoadPT.TabIndex = 17;
            this.lblRoadPT.Text = "普通道路";
            this.lblRoadPT.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // lblTip
            // 
            this.lblTip.AutoSize = true;
            this.lblTip.BackColor = System.Drawing.Color.Transparent;
            this.lblTip.BackgroundStyle.Class = "";
            this.lblTip.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTip.ForeColor = System.Drawing.Color.LightGray;
            this.lblTip.Location = new System.Drawing.Point(16, 52);
            this.lblTip.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.lblTip.Name = "lblTip";
            this.lblTip.Size = new System.Drawing.Size(224, 18);
            this.lblTip.TabIndex = 16;
            this.lblTip.Text = "温馨提示：此组参数下次登录生效。";
            this.lblTip.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // chkbRNLowSpeedDev
            // 
            this.chkbRNLowSpeedDev.AutoSize = true;
            this.chkbRNLowSpeedDev.BackgroundStyle.Class = "";
            this.chkbRNLowSpeedDev.Checked = true;
            this.chkbRNLowSpeedDev.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkbRNLowSpeedDev.CheckValue = "Y";
            this.chkbRNLowSpeedDev.FocusCuesEnabled = false;
            this.chkbRNLowSpeedDev.Location = new System.Drawing.Point(652, 83);
            this.chkbRNLowSpeedDev.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkbRNLowSpeedDev.Name = "chkbRNLowSpeedDev";
            this.chkbRNLowSpeedDev.Size = new System.Drawing.Size(108, 18);
            this.chkbRNLowSpeedDev.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkbRNLowSpeedDev.TabIndex = 8;
            this.chkbRNLowSpeedDev.Text = "低速告警设备";
            this.chkbRNLowSpeedDev.TextColor = System.Drawing.Color.White;
            this.chkbRNLowSpeedDev.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // chkbRNOverSpeedDev
            // 
            this.chkbRNOverSpeedDev.AutoSize = true;
            this.chkbRNOverSpeedDev.BackgroundStyle.Class = "";
            this.chkbRNOverSpeedDev.Checked = true;
            this.chkbRNOverSpeedDev.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkbRNOverSpeedDev.CheckValue = "Y";
            this.chkbRNOverSpeedDev.FocusCuesEnabled = false;
            this.chkbRNOverSpeedDev.Location = new System.Drawing.Point(484, 83);
            this.chkbRNOverSpeedDev.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkbRNOverSpeedDev.Name = "chkbRNOverSpeedDev";
            this.chkbRNOverSpeedDev.Size = new System.Drawing.Size(108, 18);
            this.chkbRNOverSpeedDev.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkbRNOverSpeedDev.TabIndex = 7;
            this.chkbRNOverSpeedDev.Text = "超速告警设备";
            this.chkbRNOverSpeedDev.TextColor = System.Drawing.Color.White;
            this.chkbRNOverSpeedDev.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // chkbRNOnlineDev
            // 
            this.chkbRNOnlineDev.AutoSize = true;
            this.chkbRNOnlineDev.BackgroundStyle.Class = "";
            this.chkbRNOnlineDev.Checked = true;
            this.chkbRNOnlineDev.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkbRNOnlineDev.CheckValue = "Y";
            this.chkbRNOnlineDev.FocusCuesEnabled = false;
            this.chkbRNOnlineDev.Location = new System.Drawing.Point(167, 83);
            this.chkbRNOnlineDev.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkbRNOnlineDev.Name = "chkbRNOnlineDev";
            this.chkbRNOnlineDev.Size = new System.Drawing.Size(81, 18);
            this.chkbRNOnlineDev.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkbRNOnlineDev.TabIndex = 6;
            this.chkbRNOnlineDev.Text = "在线设备";
            this.chkbRNOnlineDev.TextColor = System.Drawing.Color.White;
            this.chkbRNOnlineDev.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // chkbRNAllDev
            // 
            this.chkbRNAllDev.AutoSize = true;
            this.chkbRNAllDev.BackgroundStyle.Class = "";
            this.chkbRNAllDev.Checked = true;
            this.chkbRNAllDev.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkbRNAllDev.CheckValue = "Y";
            this.chkbRNAllDev.FocusCuesEnabled = false;
            this.chkbRNAllDev.Location = new System.Drawing.Point(27, 83);
            this.chkbRNAllDev.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkbRNAllDev.Name = "chkbRNAllDev";
            this.chkbRNAllDev.Size = new System.Drawing.Size(81, 18);
            this.chkbRNAllDev.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkbRNAllDev.TabIndex = 5;
            this.chkbRNAllDev.Text = "所有设备";
            this.chkbRNAllDev.TextColor = System.Drawing.Color.White;
            this.chkbRNAllDev.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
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
            this.btnSave.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(70, 23);
            this.btnSave.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnSave.TabIndex = 22;
            this.btnSave.Text = "保存(&S)";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // highlighter1
            // 
            this.highlighter1.ContainerControl = this;
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            this.errorProvider1.Icon = ((System.Drawing.Icon)(resources.GetObject("errorProvider1.Icon")));
            // 
            // grpBoxNodeColor
            // 
            this.grpBoxNodeColor.Controls.Add(this.clrcbOverspeedGS);
            this.grpBoxNodeColor.Controls.Add(this.lblRoadGS);
            this.grpBoxNodeColor.Controls.Add(this.clrcbNormal);
            this.grpBoxNodeColor.Controls.Add(this.clrcbOverspeedGD);
            this.grpBoxNodeColor.Controls.Add(this.lblClrNormal);
            this.grpBoxNodeColor.Controls.Add(this.lblRoadGD);
            this.grpBoxNodeColor.Controls.Add(this.clrcbOnline);
            this.grpBoxNodeColor.Controls.Add(this.clrcbLowspeedGS);
            this.grpBoxNodeColor.Controls.Add(this.clrcbOffline);
            this.grpBoxNodeColor.Controls.Add(this.clrcbOverspeedPT);
            this.grpBoxNodeColor.Controls.Add(this.clrcbLowspeedGD);
            this.grpBoxNodeColor.Controls.Add(this.lblOffline);
            this.grpBoxNodeColor.Controls.Add(this.lblClrOnline);
            this.grpBoxNodeColor.Controls.Add(this.lblLowspeed);
            this.grpBoxNodeColor.Controls.Add(this.lblOverspeed);
            this.grpBoxNodeColor.Controls.Add(this.lblRoadPT);
            this.grpBoxNodeColor.Controls.Add(this.clrcbLowspeedPT);
            this.grpBoxNodeColor.ForeColor = System.Drawing.Color.White;
            this.grpBoxNodeColor.Location = new System.Drawing.Point(16, 129);
            this.grpBoxNodeColor.Name = "grpBoxNodeColor";
            this.grpBoxNodeColor.Size = new System.Drawing.Size(744, 158);
            this.grpBoxNodeColor.TabIndex = 23;
            this.grpBoxNodeColor.TabStop = false;
            this.grpBoxNodeColor.Text = "节点颜色";
            // 
            // clrcbOverspeedGS
            // 
            this.clrcbOverspeedGS.DisplayMember = "Text";
            this.clrcbOverspeedGS.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.clrcbOverspeedGS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.clrcbOverspeedGS.FormattingEnabled = true;
            this.clrcbOverspeedGS.ItemHeight = 15;
            this.clrcbOverspeedGS.Location = new System.Drawing.Point(468, 98);
            this.clrcbOverspeedGS.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.clrcbOverspeedGS.Name = "clrcbOverspeedGS";
            this.clrcbOverspeedGS.SelectColorName = "";
            this.clrcbOverspeedGS.Size = new System.Drawing.Size(164, 21);
            this.clrcbOverspeedGS.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.clrcbOverspeedGS.TabIndex = 10;
            this.clrcbOverspeedGS.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
            // 
            // lblRoadGS
            // 
            this.lblRoadGS.AutoSize = true;
            this.lblRoadGS.BackColor = System.Drawing.Color.Transparent;
            this.lblRoadGS.BackgroundStyle.Class = "";
            this.lblRoadGS.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRoadGS.ForeColor = System.Drawing.Color.White;
            this.lblRoadGS.Location = new System.Drawing.Point(468, 78);
            this.lblRoadGS.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.lblRoadGS.Name = "lblRoadGS";
            this.lblRoadGS.Size = new System.Drawing.Size(34, 18);
            this.lblRoadGS.TabIndex = 17;
            this.lblRoadGS.Text = "高速";
            this.lblRoadGS.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // clrcbOverspeedGD
            // 
            this.clrcbOverspeedGD.DisplayMember = "Text";
            this.clrcbOverspeedGD.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.clrcbOverspeedGD.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.clrcbOverspeedGD.FormattingEnabled = true;
            this.clrcbOverspeedGD.ItemHeight = 15;
            this.clrcbOverspeedGD.Location = new System.Drawing.Point(285, 98);
            this.clrcbOverspeedGD.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.clrcbOverspeedGD.Name = "clrcbOverspeedGD";
            this.clrcbOverspeedGD.SelectColorName = "";
            this.clrcbOverspeedGD.Size = new System.Drawing.Size(164, 21);
            this.clrcbOverspeedGD.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.clrcbOverspeedGD.TabIndex = 10;
            this.clrcbOverspeedGD.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
            // 
            // lblRoadGD
            // 
            this.lblRoadGD.AutoSize = true;
            this.lblRoadGD.BackColor = System.Drawing.Color.Transparent;
            this.lblRoadGD.BackgroundStyle.Class = "";
            this.lblRoadGD.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRoadGD.ForeColor = System.Drawing.Color.White;
            this.lblRoadGD.Location = new System.Drawing.Point(285, 78);
            this.lblRoadGD.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.lblRoadGD.Name = "lblRoadGD";
            this.lblRoadGD.Size = new System.Drawing.Size(34, 18);
            this.lblRoadGD.TabIndex = 17;
            this.lblRoadGD.Text = "国道";
            this.lblRoadGD.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // clrcbLowspeedGS
            // 
            this.clrcbLowspeedGS.DisplayMember = "Text";
            this.clrcbLowspeedGS.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.clrcbLowspeedGS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.clrcbLowspeedGS.FormattingEnabled = true;
            this.clrcbLowspeedGS.ItemHeight = 15;
            this.clrcbLowspeedGS.Location = new System.Drawing.Point(468, 122);
            this.clrcbLowspeedGS.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.clrcbLowspeedGS.Name = "clrcbLowspeedGS";
            this.clrcbLowspeedGS.SelectColorName = "";
            this.clrcbLowspeedGS.Size = new System.Drawing.Size(164, 21);
            this.clrcbLowspeedGS.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.clrcbLowspeedGS.TabIndex = 12;
            this.clrcbLowspeedGS.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
            // 
            // clrcbLowspeedGD
            // 
            this.clrcbLowspeedGD.DisplayMember = "Text";
            this.clrcbLowspeedGD.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.clrcbLowspeedGD.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.clrcbLowspeedGD.FormattingEnabled = true;
            this.clrcbLowspeedGD.ItemHeight = 15;
            this.clrcbLowspeedGD.Location = new System.Drawing.Point(285, 122);
            this.clrcbLowspeedGD.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.clrcbLowspeedGD.Name = "clrcbLowspeedGD";
            this.clrcbLowspeedGD.SelectColorName = "";
            this.clrcbLowspeedGD.Size = new System.Drawing.Size(164, 21);
            this.clrcbLowspeedGD.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.clrcbLowspeedGD.TabIndex = 12;
            this.clrcbLowspeedGD.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
            // 
            // lblLowspeed
            // 
            this.lblLowspeed.AutoSize = true;
            this.lblLowspeed.BackColor = System.Drawing.Color.Transparent;
            this.lblLowspeed.BackgroundStyle.Class = "";
            this.lblLowspeed.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLowspeed.ForeColor = System.Drawing.Color.White;
            this.lblLowspeed.Location = new System.Drawing.Point(19, 122);
            this.lblLowspeed.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.lblLowspeed.Name = "lblLowspeed";
            this.lblLowspeed.Size = new System.Drawing.Size(34, 18);
            this.lblLowspeed.TabIndex = 17;
            this.lblLowspeed.Text = "低速";
            this.lblLowspeed.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // lblOverspeed
            // 
            this.lblOverspeed.AutoSize = true;
            this.lblOverspeed.BackColor = System.Drawing.Color.Transparent;
            this.lblOverspeed.BackgroundStyle.Class = "";
            this.lblOverspeed.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOverspeed.ForeColor = System.Drawing.Color.White;
            this.lblOverspeed.Location = new System.Drawing.Point(19, 98);
            this.lblOverspeed.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.lblOverspeed.Name = "lblOverspeed";
            this.lblOverspeed.Size = new System.Drawing.Size(34, 18);
            this.lblOverspeed.TabIndex = 17;
            this.lblOverspeed.Text = "超速";
            this.lblOverspeed.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // grpBoxNodeText
            // 
            this.grpBoxNodeText.Controls.Add(this.iInputNodeTxtUpdateInterval);
            this.grpBoxNodeText.Controls.Add(this.lblNodeTxtUpdateInterval);
            this.grpBoxNodeText.Controls.Add(this.chkbNodeInfoDevName);
            this.grpBoxNodeText.Controls.Add(this.chkbNodeInfoSpeedLimit);
            this.grpBoxNodeText.Controls.Add(this.chkbNodeInfoDevID);
            this.grpBoxNodeText.Controls.Add(this.chkbNodeInfoDevWifiMarker);
            this.grpBoxNodeText.Controls.Add(this.chkbNodeInfoDevSpeed);
            this.grpBoxNodeText.ForeColor = System.Drawing.Color.White;
            this.grpBoxNodeText.Location = new System.Drawing.Point(16, 310);
            this.grpBoxNodeText.Name = "grpBoxNodeText";
            this.grpBoxNodeText.Size = new System.Drawing.Size(744, 103);
            this.grpBoxNodeText.TabIndex = 24;
            this.grpBoxNodeText.TabStop = false;
            this.grpBoxNodeText.Text = "节点信息";
            // 
            // UCCfgDevTree
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoScrollMinSize = new System.Drawing.Size(772, 430);
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(87)))), ((int)(((byte)(109)))));
            this.Controls.Add(this.grpBoxNodeText);
            this.Controls.Add(this.grpBoxNodeColor);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.chkbShowOtherAlarmDevGrp);
            this.Controls.Add(this.lblTip);
            this.Controls.Add(this.chkbRNAllDev);
            this.Controls.Add(this.chkbRNOnlineDev);
            this.Controls.Add(this.chkbRNLowSpeedDev);
            this.Controls.Add(this.chkbRNOverSpeedDev);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "UCCfgDevTree";
            this.Size = new System.Drawing.Size(772, 430);
            this.Load += new System.EventHandler(this.UCCfgDevTree_Load);
            ((System.ComponentModel.ISupportInitialize)(this.iInputNodeTxtUpdateInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.grpBoxNodeColor.ResumeLayout(false);
            this.grpBoxNodeColor.PerformLayout();
            this.grpBoxNodeText.ResumeLayout(false);
            this.grpBoxNodeText.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevComponents.DotNetBar.Controls.CheckBoxX chkbShowOtherAlarmDevGrp;
        private DevComponents.Editors.IntegerInput iInputNodeTxtUpdateInterval;
        private DevComponents.DotNetBar.LabelX lblNodeTxtUpdateInterval;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkbNodeInfoSpeedLimit;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkbNodeInfoDevWifiMarker;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkbNodeInfoDevSpeed;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkbNodeInfoDevID;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkbNodeInfoDevName;
        private colorPick.ColorCombobox clrcbNormal;
        private colorPick.ColorCombobox clrcbLowspeedPT;
        private DevComponents.DotNetBar.LabelX lblClrNormal;
        private DevComponents.DotNetBar.LabelX lblOffline;
        private DevComponents.DotNetBar.LabelX lblClrOnline;
        private colorPick.ColorCombobox clrcbOverspeedPT;
        private colorPick.ColorCombobox clrcbOffline;
        private colorPick.ColorCombobox clrcbOnline;
        private DevComponents.DotNetBar.LabelX lblRoadPT;
        private DevComponents.DotNetBar.LabelX lblTip;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkbRNLowSpeedDev;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkbRNOverSpeedDev;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkbRNOnlineDev;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkbRNAllDev;
        private DevComponents.DotNetBar.ButtonX btnSave;
        private DevComponents.DotNetBar.Validator.Highlighter highlighter1;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.GroupBox grpBoxNodeText;
        private System.Windows.Forms.GroupBox grpBoxNodeColor;
        private colorPick.ColorCombobox clrcbOverspeedGS;
        private DevComponents.DotNetBar.LabelX lblRoadGS;
        private colorPick.ColorCombobox clrcbOverspeedGD;
        private DevComponents.DotNetBar.LabelX lblRoadGD;
        private colorPick.ColorCombobox clrcbLowspeedGS;
        private colorPick.ColorCombobox clrcbLowspeedGD;
        private DevComponents.DotNetBar.LabelX lblLowspeed;
        private DevComponents.DotNetBar.LabelX lblOverspeed;
    }
}
