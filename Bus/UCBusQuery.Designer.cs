namespace Bus
{
    partial class UCBusQuery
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.lblLogType = new DevComponents.DotNetBar.LabelX();
            this.cbLogType = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.btnQuery = new DevComponents.DotNetBar.ButtonX();
            this.dgv = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.lblLine = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cbLine = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.lblVehicle = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cbVehicle = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.lblDriver = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cbDriver = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.lblBanci = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cbBanci = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.dateInputStart = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.dateInputEnd = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.dateTimeInputStartTime = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.lblEndTime = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblStartTime = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.dateTimeInputEndTime = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.iInputBanci = new DevComponents.Editors.IntegerInput();
            this.cbCmdType = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cbSMSID = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cbWeiguiType = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cbCmder = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cbSMSType = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cbStationEnd = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cbStationStart = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.lblCmder = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblSMSType = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblStationEnd = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblStationStart = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblCmdType = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblSMSNo = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblWeiguiType = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.btnExport = new DevComponents.DotNetBar.ButtonX();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateInputStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateInputEnd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTimeInputStartTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTimeInputEndTime)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.iInputBanci)).BeginInit();
            this.SuspendLayout();
            // 
            // lblLogType
            // 
            this.lblLogType.AutoSize = true;
            // 
            // 
            // 
            this.lblLogType.BackgroundStyle.Class = "";
            this.lblLogType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lblLogType.Location = new System.Drawing.Point(113, 25);
            this.lblLogType.Name = "lblLogType";
            this.lblLogType.Size = new System.Drawing.Size(61, 18);
            this.lblLogType.TabIndex = 0;
            this.lblLogType.Text = "日志类型";
            // 
            // cbLogType
            // 
            this.cbLogType.DisplayMember = "Text";
            this.cbLogType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbLogType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLogType.FormattingEnabled = true;
            this.cbLogType.ItemHeight = 15;
            this.cbLogType.Location = new System.Drawing.Point(180, 22);
            this.cbLogType.Name = "cbLogType";
            this.cbLogType.Size = new System.Drawing.Size(121, 21);
            this.cbLogType.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbLogType.TabIndex = 1;
            this.cbLogType.SelectedIndexChanged += new System.EventHandler(this.cbLogType_SelectedIndexChanged);
            // 
            // btnQuery
            // 
            this.btnQuery.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnQuery.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnQuery.Location = new System.Drawing.Point(22, 22);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(75, 23);
            this.btnQuery.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnQuery.TabIndex = 2;
            this.btnQuery.Text = "查询";
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // dgv
            // 
            this.dgv.AllowUserToAddRows = false;
            this.dgv.AllowUserToResizeRows = false;
            this.dgv.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgv.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgv.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(87)))), ((int)(((byte)(109)))));
            this.dgv.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgv.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dgv.Location = new System.Drawing.Point(22, 213);
            this.dgv.Name = "dgv";
            this.dgv.RowHeadersVisible = false;
            this.dgv.RowTemplate.Height = 23;
            this.dgv.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv.Size = new System.Drawing.Size(807, 275);
            this.dgv.TabIndex = 3;
            // 
            // lblLine
            // 
            this.lblLine.AutoSize = true;
            // 
            // 
            // 
            this.lblLine.BackgroundStyle.Class = "";
            this.lblLine.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lblLine.Location = new System.Drawing.Point(340, 22);
            this.lblLine.Name = "lblLine";
            this.lblLine.Size = new System.Drawing.Size(54, 18);
            this.lblLine.TabIndex = 0;
            this.lblLine.Text = "线路";
            this.lblLine.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            // 
            // cbLine
            // 
            this.cbLine.DisplayMember = "Text";
            this.cbLine.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbLine.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLine.FormattingEnabled = true;
            this.cbLine.ItemHeight = 15;
            this.cbLine.Location = new System.Drawing.Point(440, 21);
            this.cbLine.Name = "cbLine";
            this.cbLine.Size = new System.Drawing.Size(121, 21);
            this.cbLine.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbLine.TabIndex = 1;
            this.cbLine.SelectedIndexChanged += new System.EventHandler(this.cbLine_SelectedIndexChanged);
            // 
            // lblVehicle
            // 
            this.lblVehicle.AutoSize = true;
            // 
            // 
            // 
            this.lblVehicle.BackgroundStyle.Class = "";
            this.lblVehicle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lblVehicle.Location = new System.Drawing.Point(340, 127);
            this.lblVehicle.Name = "lblVehicle";
            this.lblVehicle.Size = new System.Drawing.Size(54, 18);
            this.lblVehicle.TabIndex = 0;
            this.lblVehicle.Text = "车辆";
            this.lblVehicle.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lblVehicle.Visible = false;
            // 
            // cbVehicle
            // 
            this.cbVehicle.DisplayMember = "Text";
            this.cbVehicle.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbVehicle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbVehicle.FormattingEnabled = true;
            this.cbVehicle.ItemHeight = 15;
            this.cbVehicle.Location = new System.Drawing.Point(440, 126);
            this.cbVehicle.Name = "cbVehicle";
            this.cbVehicle.Size = new System.Drawing.Size(121, 21);
            this.cbVehicle.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbVehicle.TabIndex = 1;
            this.cbVehicle.Visible = false;
            this.cbVehicle.SelectedIndexChanged += new System.EventHandler(this.cbLogType_SelectedIndexChanged);
            // 
            // lblDriver
            // 
            this.lblDriver.AutoSize = true;
            // 
            // 
            // 
            this.lblDriver.BackgroundStyle.Class = "";
            this.lblDriver.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lblDriver.Location = new System.Drawing.Point(567, 53);
            this.lblDriver.Name = "lblDriver";
            this.lblDriver.Size = new System.Drawing.Size(54, 18);
            this.lblDriver.TabIndex = 0;
            this.lblDriver.Text = "司机";
            this.lblDriver.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            // 
            // cbDriver
            // 
            this.cbDriver.DisplayMember = "Text";
            this.cbDriver.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbDriver.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDriver.FormattingEnabled = true;
            this.cbDriver.ItemHeight = 15;
            this.cbDriver.Location = new System.Drawing.Point(674, 50);
            this.cbDriver.Name = "cbDriver";
            this.cbDriver.Size = new System.Drawing.Size(121, 21);
            this.cbDriver.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbDriver.TabIndex = 1;
            this.cbDriver.SelectedIndexChanged += new System.EventHandler(this.cbLogType_SelectedIndexChanged);
            // 
            // lblBanci
            // 
            this.lblBanci.AutoSize = true;
            // 
            // 
            // 
            this.lblBanci.BackgroundStyle.Class = "";
            this.lblBanci.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lblBanci.Location = new System.Drawing.Point(567, 24);
            this.lblBanci.Name = "lblBanci";
            this.lblBanci.Size = new System.Drawing.Size(54, 18);
            this.lblBanci.TabIndex = 0;
            this.lblBanci.Text = "班次";
            this.lblBanci.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            // 
            // cbBanci
            // 
            this.cbBanci.DisplayMember = "Text";
            this.cbBanci.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbBanci.FormattingEnabled = true;
            this.cbBanci.ItemHeight = 15;
            this.cbBanci.Location = new System.Drawing.Point(708, 19);
            this.cbBanci.Name = "cbBanci";
            this.cbBanci.Size = new System.Drawing.Size(121, 21);
            this.cbBanci.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbBanci.TabIndex = 1;
            this.cbBanci.Visible = false;
            this.cbBanci.SelectedIndexChanged += new System.EventHandler(this.cbLogType_SelectedIndexChanged);
            // 
            // dateInputStart
            // 
            // 
            // 
            // 
            this.dateInputStart.BackgroundStyle.Class = "DateTimeInputBackground";
            this.dateInputStart.ButtonDropDown.Shortcut = DevComponents.DotNetBar.eShortcut.AltDown;
            this.dateInputStart.ButtonDropDown.Visible = true;
            this.dateInputStart.Location = new System.Drawing.Point(86, 21);
            this.dateInputStart.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            // 
            // 
            // 
            // 
            // 
            // 
            this.dateInputStart.MonthCalendar.AnnuallyMarkedDates = new System.DateTime[0];
            // 
            // 
            // 
            this.dateInputStart.MonthCalendar.BackgroundStyle.BackColor = System.Drawing.SystemColors.Window;
            this.dateInputStart.MonthCalendar.BackgroundStyle.Class = "";
            this.dateInputStart.MonthCalendar.ClearButtonVisible = true;
            // 
            // 
            // 
            this.dateInputStart.MonthCalendar.CommandsBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.dateInputStart.MonthCalendar.CommandsBackgroundStyle.BackColorGradientAngle = 90;
            this.dateInputStart.MonthCalendar.CommandsBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.dateInputStart.MonthCalendar.CommandsBackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.dateInputStart.MonthCalendar.CommandsBackgroundStyle.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.dateInputStart.MonthCalendar.CommandsBackgroundStyle.BorderTopWidth = 1;
            this.dateInputStart.MonthCalendar.CommandsBackgroundStyle.Class = "";
            this.dateInputStart.MonthCalendar.DaySize = new System.Drawing.Size(30, 15);
            this.dateInputStart.MonthCalendar.DisplayMonth = new System.DateTime(2010, 12, 1, 0, 0, 0, 0);
            this.dateInputStart.MonthCalendar.MarkedDates = new System.DateTime[0];
            this.dateInputStart.MonthCalendar.MonthlyMarkedDates = new System.DateTime[0];
            // 
            // 
            // 
            this.dateInputStart.MonthCalendar.NavigationBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground2;
            this.dateInputStart.MonthCalendar.NavigationBackgroundStyle.BackColorGradientAngle = 90;
            this.dateInputStart.MonthCalendar.NavigationBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground;
            this.dateInputStart.MonthCalendar.NavigationBackgroundStyle.Class = "";
            this.dateInputStart.MonthCalendar.TodayButtonVisible = true;
            this.dateInputStart.MonthCalendar.WeeklyMarkedDays = new System.DayOfWeek[0];
            this.dateInputStart.Name = "dateInputStart";
            this.dateInputStart.ShowUpDown = true;
            this.dateInputStart.Size = new System.Drawing.Size(135, 21);
            this.dateInputStart.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.dateInputStart.TabIndex = 25;
            this.dateInputStart.Value = new System.DateTime(2010, 12, 4, 0, 0, 0, 0);
            // 
            // dateInputEnd
            // 
            // 
            // 
            // 
            this.dateInputEnd.BackgroundStyle.Class = "DateTimeInputBackground";
            this.dateInputEnd.ButtonDropDown.Shortcut = DevComponents.DotNetBar.eShortcut.AltDown;
            this.dateInputEnd.ButtonDropDown.Visible = true;
            this.dateInputEnd.Location = new System.Drawing.Point(86, 46);
            this.dateInputEnd.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            // 
            // 
            // 
            // 
            // 
            // 
            this.dateInputEnd.MonthCalendar.AnnuallyMarkedDates = new System.DateTime[0];
            // 
            // 
            // 
            this.dateInputEnd.MonthCalendar.BackgroundStyle.BackColor = System.Drawing.SystemColors.Window;
            this.dateInputEnd.MonthCalendar.BackgroundStyle.Class = "";
            this.dateInputEnd.MonthCalendar.ClearButtonVisible = true;
            // 
            // 
            // 
            this.dateInputEnd.MonthCalendar.CommandsBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.dateInputEnd.MonthCalendar.CommandsBackgroundStyle.BackColorGradientAngle = 90;
            this.dateInputEnd.MonthCalendar.CommandsBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.dateInputEnd.MonthCalendar.CommandsBackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.dateInputEnd.MonthCalendar.CommandsBackgroundStyle.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.dateInputEnd.MonthCalendar.CommandsBackgroundStyle.BorderTopWidth = 1;
            this.dateInputEnd.MonthCalendar.CommandsBackgroundStyle.Class = "";
            this.dateInputEnd.MonthCalendar.DaySize = new System.Drawing.Size(30, 15);
            this.dateInputEnd.MonthCalendar.DisplayMonth = new System.DateTime(2010, 12, 1, 0, 0, 0, 0);
            this.dateInputEnd.MonthCalendar.MarkedDates = new System.DateTime[0];
            this.dateInputEnd.MonthCalendar.MonthlyMarkedDates = new System.DateTime[0];
            // 
            // 
            // 
            this.dateInputEnd.MonthCalendar.NavigationBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground2;
            this.dateInputEnd.MonthCalendar.NavigationBackgroundStyle.BackColorGradientAngle = 90;
            this.dateInputEnd.MonthCalendar.NavigationBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground;
            this.dateInputEnd.MonthCalendar.NavigationBackgroundStyle.Class = "";
            this.dateInputEnd.MonthCalendar.TodayButtonVisible = true;
            this.dateInputEnd.MonthCalendar.WeeklyMarkedDays = new System.DayOfWeek[0];
            this.dateInputEnd.Name = "dateInputEnd";
            this.dateInputEnd.ShowUpDown = true;
            this.dateInputEnd.Size = new System.Drawing.Size(135, 21);
            this.dateInputEnd.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.dateInputEnd.TabIndex = 26;
            this.dateInputEnd.Value = new System.DateTime(2010, 12, 4, 0, 0, 0, 0);
            // 
            // dateTimeInputStartTime
            // 
            this.dateTimeInputStartTime.AutoAdvance = true;
            // 
            // 
            // 
            this.dateTimeInputStartTime.BackgroundStyle.Class = "DateTimeInputBackground";
            this.dateTimeInputStartTime.ButtonDropDown.Shortcut = DevComponents.DotNetBar.eShortcut.AltDown;
            this.dateTimeInputStartTime.Format = DevComponents.Editors.eDateTimePickerFormat.Time;
            this.dateTimeInputStartTime.Location = new System.Drawing.Point(221, 21);
            this.dateTimeInputStartTime.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            // 
            // 
            // 
            // 
            // 
            // 
            this.dateTimeInputStartTime.MonthCalendar.AnnuallyMarkedDates = new System.DateTime[0];
            // 
            // 
            // 
            this.dateTimeInputStartTime.MonthCalendar.BackgroundStyle.BackColor = System.Drawing.SystemColors.Window;
            this.dateTimeInputStartTime.MonthCalendar.BackgroundStyle.Class = "";
            this.dateTimeInputStartTime.MonthCalendar.ClearButtonVisible = true;
            // 
            // 
            // 
            this.dateTimeInputStartTime.MonthCalendar.CommandsBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.dateTimeInputStartTime.MonthCalendar.CommandsBackgroundStyle.BackColorGradientAngle = 90;
            this.dateTimeInputStartTime.MonthCalendar.CommandsBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.dateTimeInputStartTime.MonthCalendar.CommandsBackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.dateTimeInputStartTime.MonthCalendar.CommandsBackgroundStyle.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.dateTimeInputStartTime.MonthCalendar.CommandsBackgroundStyle.BorderTopWidth = 1;
            this.dateTimeInputStartTime.MonthCalendar.CommandsBackgroundStyle.Class = "";
            this.dateTimeInputStartTime.MonthCalendar.DisplayMonth = new System.DateTime(2010, 12, 1, 0, 0, 0, 0);
            this.dateTimeInputStartTime.MonthCalendar.MarkedDates = new System.DateTime[0];
            this.dateTimeInputStartTime.MonthCalendar.MonthlyMarkedDates = new System.DateTime[0];
            // 
            // 
            // 
            this.dateTimeInputStartTime.MonthCalendar.NavigationBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground2;
            this.dateTimeInputStartTime.MonthCalendar.NavigationBackgroundStyle.BackColorGradientAngle = 90;
            this.dateTimeInputStartTime.MonthCalendar.NavigationBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground;
            this.dateTimeInputStartTime.MonthCalendar.NavigationBackgroundStyle.Class = "";
            this.dateTimeInputStartTime.MonthCalendar.TodayButtonVisible = true;
            this.dateTimeInputStartTime.MonthCalendar.WeeklyMarkedDays = new System.DayOfWeek[0];
            this.dateTimeInputStartTime.Name = "dateTimeInputStartTime";
            this.dateTimeInputStartTime.ShowUpDown = true;
            this.dateTimeInputStartTime.Size = new System.Drawing.Size(103, 21);
            this.dateTimeInputStartTime.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.dateTimeInputStartTime.TabIndex = 23;
            this.dateTimeInputStartTime.Value = new System.DateTime(2010, 12, 4, 0, 0, 0, 0);
            // 
            // lblEndTime
            // 
            this.lblEndTime.AutoSize = true;
            // 
            // 
            // 
            this.lblEndTime.BackgroundStyle.Class = "";
            this.lblEndTime.Font = new System.Drawing.Font("Arial", 9F);
            this.lblEndTime.ForeColor = System.Drawing.Color.White;
            this.lblEndTime.Location = new System.Drawing.Point(7, 47);
            this.lblEndTime.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblEndTime.Name = "lblEndTime";
            this.lblEndTime.Size = new System.Drawing.Size(81, 18);
            this.lblEndTime.TabIndex = 21;
            this.lblEndTime.Text = "结束时间";
            this.lblEndTime.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lblEndTime.CheckedChanged += new System.EventHandler(this.lblEndTime_CheckedChanged);
            // 
            // lblStartTime
            // 
            this.lblStartTime.AutoSize = true;
            // 
            // 
            // 
            this.lblStartTime.BackgroundStyle.Class = "";
            this.lblStartTime.Font = new System.Drawing.Font("Arial", 9F);
            this.lblStartTime.ForeColor = System.Drawing.Color.White;
            this.lblStartTime.Location = new System.Drawing.Point(7, 22);
            this.lblStartTime.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblStartTime.Name = "lblStartTime";
            this.lblStartTime.Size = new System.Drawing.Size(81, 18);
            this.lblStartTime.TabIndex = 22;
            this.lblStartTime.Text = "开始时间";
            this.lblStartTime.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lblStartTime.CheckedChanged += new System.EventHandler(this.lblStartTime_CheckedChanged);
            // 
            // dateTimeInputEndTime
            // 
            // 
            // 
            // 
            this.dateTimeInputEndTime.BackgroundStyle.Class = "DateTimeInputBackground";
            this.dateTimeInputEndTime.ButtonDropDown.Shortcut = DevComponents.DotNetBar.eShortcut.AltDown;
            this.dateTimeInputEndTime.Format = DevComponents.Editors.eDateTimePickerFormat.Time;
            this.dateTimeInputEndTime.Location = new System.Drawing.Point(221, 46);
            this.dateTimeInputEndTime.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            // 
            // 
            // 
            // 
            // 
            // 
            this.dateTimeInputEndTime.MonthCalendar.AnnuallyMarkedDates = new System.DateTime[0];
            // 
            // 
            // 
            this.dateTimeInputEndTime.MonthCalendar.BackgroundStyle.BackColor = System.Drawing.SystemColors.Window;
            this.dateTimeInputEndTime.MonthCalendar.BackgroundStyle.Class = "";
            this.dateTimeInputEndTime.MonthCalendar.ClearButtonVisible = true;
            // 
            // 
            // 
            this.dateTimeInputEndTime.MonthCalendar.CommandsBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.dateTimeInputEndTime.MonthCalendar.CommandsBackgroundStyle.BackColorGradientAngle = 90;
            this.dateTimeInputEndTime.MonthCalendar.CommandsBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.dateTimeInputEndTime.MonthCalendar.CommandsBackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.dateTimeInputEndTime.MonthCalendar.CommandsBackgroundStyle.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.dateTimeInputEndTime.MonthCalendar.CommandsBackgroundStyle.BorderTopWidth = 1;
            this.dateTimeInputEndTime.MonthCalendar.CommandsBackgroundStyle.Class = "";
            this.dateTimeInputEndTime.MonthCalendar.DisplayMonth = new System.DateTime(2010, 12, 1, 0, 0, 0, 0);
            this.dateTimeInputEndTime.MonthCalendar.MarkedDates = new System.DateTime[0];
            this.dateTimeInputEndTime.MonthCalendar.MonthlyMarkedDates = new System.DateTime[0];
            // 
            // 
            // 
            this.dateTimeInputEndTime.MonthCalendar.NavigationBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground2;
            this.dateTimeInputEndTime.MonthCalendar.NavigationBackgroundStyle.BackColorGradientAngle = 90;
            this.dateTimeInputEndTime.MonthCalendar.NavigationBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground;
            this.dateTimeInputEndTime.MonthCalendar.NavigationBackgroundStyle.Class = "";
            this.dateTimeInputEndTime.MonthCalendar.TodayButtonVisible = true;
            this.dateTimeInputEndTime.MonthCalendar.WeeklyMarkedDays = new System.DayOfWeek[0];
            this.dateTimeInputEndTime.Name = "dateTimeInputEndTime";
            this.dateTimeInputEndTime.ShowUpDown = true;
            this.dateTimeInputEndTime.Size = new System.Drawing.Size(103, 21);
            this.dateTimeInputEndTime.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.dateTimeInputEndTime.TabIndex = 24;
            this.dateTimeInputEndTime.Value = new System.DateTime(2010, 12, 4, 0, 0, 0, 0);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.iInputBanci);
            this.groupBox1.Controls.Add(this.dateTimeInputStartTime);
            this.groupBox1.Controls.Add(this.dateInputStart);
            this.groupBox1.Controls.Add(this.dateInputEnd);
            this.groupBox1.Controls.Add(this.cbLine);
            this.groupBox1.Controls.Add(this.cbCmdType);
            this.groupBox1.Controls.Add(this.cbSMSID);
            this.groupBox1.Controls.Add(this.cbWeiguiType);
            this.groupBox1.Controls.Add(this.cbCmder);
            this.groupBox1.Controls.Add(this.cbSMSType);
            this.groupBox1.Controls.Add(this.cbStationEnd);
            this.groupBox1.Controls.Add(this.cbDriver);
            this.groupBox1.Controls.Add(this.dateTimeInputEndTime);
            this.groupBox1.Controls.Add(this.cbStationStart);
            this.groupBox1.Controls.Add(this.cbVehicle);
            this.groupBox1.Controls.Add(this.lblLine);
            this.groupBox1.Controls.Add(this.lblCmder);
            this.groupBox1.Controls.Add(this.lblSMSType);
            this.groupBox1.Controls.Add(this.lblStationEnd);
            this.groupBox1.Controls.Add(this.lblDriver);
            this.groupBox1.Controls.Add(this.lblEndTime);
            this.groupBox1.Controls.Add(this.lblStartTime);
            this.groupBox1.Controls.Add(this.lblStationStart);
            this.groupBox1.Controls.Add(this.lblVehicle);
            this.groupBox1.Controls.Add(this.lblCmdType);
            this.groupBox1.Controls.Add(this.lblBanci);
            this.groupBox1.Controls.Add(this.lblSMSNo);
            this.groupBox1.Controls.Add(this.lblWeiguiType);
            this.groupBox1.Location = new System.Drawing.Point(22, 46);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(807, 161);
            this.groupBox1.TabIndex = 27;
            this.groupBox1.TabStop = false;
            // 
            // iInputBanci
            // 
            // 
            // 
            // 
            this.iInputBanci.BackgroundStyle.Class = "DateTimeInputBackground";
            this.iInputBanci.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.iInputBanci.ForeColor = System.Drawing.Color.Black;
            this.iInputBanci.Location = new System.Drawing.Point(674, 22);
            this.iInputBanci.MinValue = 0;
            this.iInputBanci.Name = "iInputBanci";
            this.iInputBanci.ShowUpDown = true;
            this.iInputBanci.Size = new System.Drawing.Size(121, 21);
            this.iInputBanci.TabIndex = 27;
            this.iInputBanci.Value = 1;
            // 
            // cbCmdType
            // 
            this.cbCmdType.DisplayMember = "Text";
            this.cbCmdType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbCmdType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCmdType.FormattingEnabled = true;
            this.cbCmdType.ItemHeight = 15;
            this.cbCmdType.Location = new System.Drawing.Point(674, 103);
            this.cbCmdType.Name = "cbCmdType";
            this.cbCmdType.Size = new System.Drawing.Size(121, 21);
            this.cbCmdType.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbCmdType.TabIndex = 1;
            this.cbCmdType.SelectedIndexChanged += new System.EventHandler(this.cbLogType_SelectedIndexChanged);
            // 
            // cbSMSID
            // 
            this.cbSMSID.DisplayMember = "Text";
            this.cbSMSID.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbSMSID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSMSID.FormattingEnabled = true;
            this.cbSMSID.ItemHeight = 15;
            this.cbSMSID.Location = new System.Drawing.Point(440, 103);
            this.cbSMSID.Name = "cbSMSID";
            this.cbSMSID.Size = new System.Drawing.Size(121, 21);
            this.cbSMSID.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbSMSID.TabIndex = 1;
            this.cbSMSID.SelectedIndexChanged += new System.EventHandler(this.cbLogType_SelectedIndexChanged);
            // 
            // cbWeiguiType
            // 
            this.cbWeiguiType.DisplayMember = "Text";
            this.cbWeiguiType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbWeiguiType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbWeiguiType.FormattingEnabled = true;
            this.cbWeiguiType.ItemHeight = 15;
            this.cbWeiguiType.Location = new System.Drawing.Point(440, 48);
            this.cbWeiguiType.Name = "cbWeiguiType";
            this.cbWeiguiType.Size = new System.Drawing.Size(121, 21);
            this.cbWeiguiType.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbWeiguiType.TabIndex = 1;
            this.cbWeiguiType.SelectedIndexChanged += new System.EventHandler(this.cbLogType_SelectedIndexChanged);
            // 
            // cbCmder
            // 
            this.cbCmder.DisplayMember = "Text";
            this.cbCmder.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbCmder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCmder.FormattingEnabled = true;
            this.cbCmder.ItemHeight = 15;
            this.cbCmder.Location = new System.Drawing.Point(674, 77);
            this.cbCmder.Name = "cbCmder";
            this.cbCmder.Size = new System.Drawing.Size(121, 21);
            this.cbCmder.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbCmder.TabIndex = 1;
            this.cbCmder.SelectedIndexChanged += new System.EventHandler(this.cbLogType_SelectedIndexChanged);
            // 
            // cbSMSType
            // 
            this.cbSMSType.DisplayMember = "Text";
            this.cbSMSType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbSMSType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSMSType.FormattingEnabled = true;
            this.cbSMSType.ItemHeight = 15;
            this.cbSMSType.Location = new System.Drawing.Point(440, 77);
            this.cbSMSType.Name = "cbSMSType";
            this.cbSMSType.Size = new System.Drawing.Size(121, 21);
            this.cbSMSType.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbSMSType.TabIndex = 1;
            this.cbSMSType.SelectedIndexChanged += new System.EventHandler(this.cbLogType_SelectedIndexChanged);
            // 
            // cbStationEnd
            // 
            this.cbStationEnd.DisplayMember = "Text";
            this.cbStationEnd.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbStationEnd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbStationEnd.FormattingEnabled = true;
            this.cbStationEnd.ItemHeight = 15;
            this.cbStationEnd.Location = new System.Drawing.Point(174, 99);
            this.cbStationEnd.Name = "cbStationEnd";
            this.cbStationEnd.Size = new System.Drawing.Size(150, 21);
            this.cbStationEnd.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbStationEnd.TabIndex = 1;
            this.cbStationEnd.SelectedIndexChanged += new System.EventHandler(this.cbLogType_SelectedIndexChanged);
            // 
            // cbStationStart
            // 
            this.cbStationStart.DisplayMember = "Text";
            this.cbStationStart.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbStationStart.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbStationStart.FormattingEnabled = true;
            this.cbStationStart.ItemHeight = 15;
            this.cbStationStart.Location = new System.Drawing.Point(174, 72);
            this.cbStationStart.Name = "cbStationStart";
            this.cbStationStart.Size = new System.Drawing.Size(150, 21);
            this.cbStationStart.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbStationStart.TabIndex = 1;
            this.cbStationStart.SelectedIndexChanged += new System.EventHandler(this.cbLogType_SelectedIndexChanged);
            // 
            // lblCmder
            // 
            this.lblCmder.AutoSize = true;
            // 
            // 
            // 
            this.lblCmder.BackgroundStyle.Class = "";
            this.lblCmder.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lblCmder.Location = new System.Drawing.Point(567, 80);
            this.lblCmder.Name = "lblCmder";
            this.lblCmder.Size = new System.Drawing.Size(67, 18);
            this.lblCmder.TabIndex = 0;
            this.lblCmder.Text = "调度员";
            this.lblCmder.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            // 
            // lblSMSType
            // 
            this.lblSMSType.AutoSize = true;
            // 
            // 
            // 
            this.lblSMSType.BackgroundStyle.Class = "";
            this.lblSMSType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lblSMSType.Location = new System.Drawing.Point(340, 78);
            this.lblSMSType.Name = "lblSMSType";
            this.lblSMSType.Size = new System.Drawing.Size(81, 18);
            this.lblSMSType.TabIndex = 0;
            this.lblSMSType.Text = "短信类型";
            this.lblSMSType.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            // 
            // lblStationEnd
            // 
            this.lblStationEnd.AutoSize = true;
            // 
            // 
            // 
            this.lblStationEnd.BackgroundStyle.Class = "";
            this.lblStationEnd.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lblStationEnd.Location = new System.Drawing.Point(8, 104);
            this.lblStationEnd.Name = "lblStationEnd";
            this.lblStationEnd.Size = new System.Drawing.Size(67, 18);
            this.lblStationEnd.TabIndex = 0;
            this.lblStationEnd.Text = "终点站";
            this.lblStationEnd.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            // 
            // lblStationStart
            // 
            this.lblStationStart.AutoSize = true;
            // 
            // 
            // 
            this.lblStationStart.BackgroundStyle.Class = "";
            this.lblStationStart.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lblStationStart.Location = new System.Drawing.Point(8, 75);
            this.lblStationStart.Name = "lblStationStart";
            this.lblStationStart.Size = new System.Drawing.Size(67, 18);
            this.lblStationStart.TabIndex = 0;
            this.lblStationStart.Text = "出发站";
            this.lblStationStart.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            // 
            // lblCmdType
            // 
            this.lblCmdType.AutoSize = true;
            // 
            // 
            // 
            this.lblCmdType.BackgroundStyle.Class = "";
            this.lblCmdType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lblCmdType.Location = new System.Drawing.Point(567, 106);
            this.lblCmdType.Name = "lblCmdType";
            this.lblCmdType.Size = new System.Drawing.Size(81, 18);
            this.lblCmdType.TabIndex = 0;
            this.lblCmdType.Text = "调度类型";
            this.lblCmdType.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            // 
            // lblSMSNo
            // 
            this.lblSMSNo.AutoSize = true;
            // 
            // 
            // 
            this.lblSMSNo.BackgroundStyle.Class = "";
            this.lblSMSNo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lblSMSNo.Location = new System.Drawing.Point(340, 104);
            this.lblSMSNo.Name = "lblSMSNo";
            this.lblSMSNo.Size = new System.Drawing.Size(81, 18);
            this.lblSMSNo.TabIndex = 0;
            this.lblSMSNo.Text = "短信编号";
            this.lblSMSNo.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            // 
            // lblWeiguiType
            // 
            this.lblWeiguiType.AutoSize = true;
            // 
            // 
            // 
            this.lblWeiguiType.BackgroundStyle.Class = "";
            this.lblWeiguiType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lblWeiguiType.Location = new System.Drawing.Point(340, 47);
            this.lblWeiguiType.Name = "lblWeiguiType";
            this.lblWeiguiType.Size = new System.Drawing.Size(81, 18);
            this.lblWeiguiType.TabIndex = 0;
            this.lblWeiguiType.Text = "违规类型";
            this.lblWeiguiType.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            // 
            // btnExport
            // 
            this.btnExport.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnExport.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnExport.Location = new System.Drawing.Point(321, 22);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(75, 23);
            this.btnExport.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnExport.TabIndex = 2;
            this.btnExport.Text = "导出...";
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // UCBusQuery
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoScrollMinSize = new System.Drawing.Size(830, 484);
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(87)))), ((int)(((byte)(109)))));
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.dgv);
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.btnQuery);
            this.Controls.Add(this.cbLogType);
            this.Controls.Add(this.lblLogType);
            this.Controls.Add(this.cbBanci);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "UCBusQuery";
            this.Size = new System.Drawing.Size(847, 501);
            this.Load += new System.EventHandler(this.UCQuery_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateInputStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateInputEnd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTimeInputStartTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTimeInputEndTime)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.iInputBanci)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevComponents.DotNetBar.LabelX lblLogType;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbLogType;
        private DevComponents.DotNetBar.ButtonX btnQuery;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgv;
        private DevComponents.DotNetBar.Controls.CheckBoxX lblLine;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbLine;
        private DevComponents.DotNetBar.Controls.CheckBoxX lblVehicle;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbVehicle;
        private DevComponents.DotNetBar.Controls.CheckBoxX lblDriver;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbDriver;
        private DevComponents.DotNetBar.Controls.CheckBoxX lblBanci;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbBanci;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput dateInputStart;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput dateInputEnd;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput dateTimeInputStartTime;
        private DevComponents.DotNetBar.Controls.CheckBoxX lblEndTime;
        private DevComponents.DotNetBar.Controls.CheckBoxX lblStartTime;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput dateTimeInputEndTime;
        private System.Windows.Forms.GroupBox groupBox1;
        private DevComponents.DotNetBar.Controls.CheckBoxX lblStationEnd;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbStationEnd;
        private DevComponents.DotNetBar.Controls.CheckBoxX lblStationStart;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbStationStart;
        private DevComponents.DotNetBar.Controls.CheckBoxX lblSMSType;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbSMSID;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbWeiguiType;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbSMSType;
        private DevComponents.DotNetBar.Controls.CheckBoxX lblSMSNo;
        private DevComponents.DotNetBar.Controls.CheckBoxX lblWeiguiType;
        private DevComponents.DotNetBar.Controls.CheckBoxX lblCmder;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbCmdType;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbCmder;
        private DevComponents.DotNetBar.Controls.CheckBoxX lblCmdType;
        private DevComponents.Editors.IntegerInput iInputBanci;
        private DevComponents.DotNetBar.ButtonX btnExport;

    }
}
