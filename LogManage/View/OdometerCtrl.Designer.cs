namespace LogManage.View
{
    partial class OdometerCtrl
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

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OdometerCtrl));
            this.btnStart = new DevComponents.DotNetBar.ButtonX();
            this.dgvPagesDivController = new Common.View.DGVPagesDivController();
            this.dgv = new Common.View.VMSDataGridView();
            this.chkbDataFromLocalFile = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkbDataFromServer = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.dateInputStart = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.dateInputEnd = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.dateTimeInputStartTime = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblEndTime = new DevComponents.DotNetBar.LabelX();
            this.lblMsg = new DevComponents.DotNetBar.LabelX();
            this.lblStartTime = new DevComponents.DotNetBar.LabelX();
            this.dateTimeInputEndTime = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.lblInterval = new DevComponents.DotNetBar.LabelX();
            this.intInputCtrlInterval = new Common.IntInputCtrl();
            this.lblTip = new DevComponents.DotNetBar.LabelX();
            this.chkbKM = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkbMeter = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateInputStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateInputEnd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTimeInputStartTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTimeInputEndTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.intInputCtrlInterval)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnStart
            // 
            this.btnStart.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnStart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnStart.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnStart.Location = new System.Drawing.Point(15, 15);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(70, 23);
            this.btnStart.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnStart.TabIndex = 0;
            this.btnStart.Text = "开始统计";
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // dgvPagesDivController
            // 
            this.dgvPagesDivController.AutoSize = true;
            this.dgvPagesDivController.BackColor = System.Drawing.Color.FromArgb(79, 87, 109);
            this.dgvPagesDivController.Dock = System.Windows.Forms.DockStyle.Top;
            this.dgvPagesDivController.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgvPagesDivController.Location = new System.Drawing.Point(0, 0);
            this.dgvPagesDivController.Margin = new System.Windows.Forms.Padding(0);
            this.dgvPagesDivController.Name = "dgvPagesDivController";
            this.dgvPagesDivController.Size = new System.Drawing.Size(819, 26);
            this.dgvPagesDivController.TabIndex = 1;
            // 
            // dgv
            // 
            this.dgv.AllowUserToAddRows = false;
            this.dgv.AllowUserToDeleteRows = false;
            this.dgv.AllowUserToResizeRows = false;
            this.dgv.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgv.BackgroundColor = System.Drawing.Color.FromArgb(79, 87, 109);
            this.dgv.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv.DefaultCellStyle = dataGridViewCellStyle1;
            this.dgv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv.GridColor = System.Drawing.Color.FromArgb(208, 215, 229);
            this.dgv.Location = new System.Drawing.Point(0, 26);
            this.dgv.Name = "dgv";
            this.dgv.ReadOnly = true;
            this.dgv.RowHeadersVisible = false;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(79, 87, 109);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            this.dgv.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dgv.RowTemplate.Height = 23;
            this.dgv.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv.Size = new System.Drawing.Size(819, 387);
            this.dgv.TabIndex = 2;
            // 
            // chkbDataFromLocalFile
            // 
            this.chkbDataFromLocalFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkbDataFromLocalFile.BackgroundStyle.Class = "";
            this.chkbDataFromLocalFile.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkbDataFromLocalFile.Checked = true;
            this.chkbDataFromLocalFile.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkbDataFromLocalFile.CheckValue = "Y";
            this.chkbDataFromLocalFile.FocusCuesEnabled = false;
            this.chkbDataFromLocalFile.Location = new System.Drawing.Point(2, 39);
            this.chkbDataFromLocalFile.Name = "chkbDataFromLocalFile";
            this.chkbDataFromLocalFile.Size = new System.Drawing.Size(100, 23);
            this.chkbDataFromLocalFile.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkbDataFromLocalFile.TabIndex = 3;
            this.chkbDataFromLocalFile.Text = "精细统计";
            this.chkbDataFromLocalFile.TextColor = System.Drawing.Color.White;
            this.chkbDataFromLocalFile.CheckedChanged += new System.EventHandler(this.chkbDataFromLocalFile_CheckedChanged);
            // 
            // chkbDataFromServer
            // 
            this.chkbDataFromServer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkbDataFromServer.BackgroundStyle.Class = "";
            this.chkbDataFromServer.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkbDataFromServer.FocusCuesEnabled = false;
            this.chkbDataFromServer.Location = new System.Drawing.Point(2, 15);
            this.chkbDataFromServer.Name = "chkbDataFromServer";
            this.chkbDataFromServer.Size = new System.Drawing.Size(100, 23);
            this.chkbDataFromServer.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkbDataFromServer.TabIndex = 4;
            this.chkbDataFromServer.Text = "按天统计";
            this.chkbDataFromServer.TextColor = System.Drawing.Color.White;
            this.chkbDataFromServer.CheckedChanged += new System.EventHandler(this.chkbDataFromServer_CheckedChanged);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCancel.Location = new System.Drawing.Point(15, 46);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(70, 23);
            this.btnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnCancel.TabIndex = 0;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // dateInputStart
            // 
            this.dateInputStart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.dateInputStart.BackgroundStyle.Class = "DateTimeInputBackground";
            this.dateInputStart.ButtonDropDown.Shortcut = DevComponents.DotNetBar.eShortcut.AltDown;
            this.dateInputStart.ButtonDropDown.Visible = true;
            this.dateInputStart.Location = new System.Drawing.Point(550, 49);
            this.dateInputStart.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dateInputStart.MonthCalendar.AnnuallyMarkedDates = new System.DateTime[0];
            this.dateInputStart.MonthCalendar.BackgroundStyle.BackColor = System.Drawing.SystemColors.Window;
            this.dateInputStart.MonthCalendar.BackgroundStyle.Class = "";
            this.dateInputStart.MonthCalendar.ClearButtonVisible = true;
            this.dateInputStart.MonthCalendar.CommandsBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
            this.dateInputStart.MonthCalendar.CommandsBackgroundStyle.BackColorGradientAngle = 90;
            this.dateInputStart.MonthCalendar.CommandsBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.dateInputStart.MonthCalendar.CommandsBackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.dateInputStart.MonthCalendar.CommandsBackgroundStyle.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.dateInputStart.MonthCalendar.CommandsBackgroundStyle.BorderTopWidth = 1;
            this.dateInputStart.MonthCalendar.CommandsBackgroundStyle.Class = "";
            this.dateInputStart.MonthCalendar.DaySize = new System.Drawing.Size(30, 15);
            this.dateInputStart.MonthCalendar.DisplayMonth = new System.DateTime(2010, 12, 1, 0, 0, 0, 0);
            this.dateInputStart.MonthCalendar.MarkedDates = new System.DateTime[0];
            this.dateInputStart.MonthCalendar.MonthlyMarkedDates = new System.DateTime[0];
            this.dateInputStart.MonthCalendar.NavigationBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.dateInputStart.MonthCalendar.NavigationBackgroundStyle.BackColorGradientAngle = 90;
            this.dateInputStart.MonthCalendar.NavigationBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.dateInputStart.MonthCalendar.NavigationBackgroundStyle.Class = "";
            this.dateInputStart.MonthCalendar.TodayButtonVisible = true;
            this.dateInputStart.MonthCalendar.WeeklyMarkedDays = new System.DayOfWeek[0];
            this.dateInputStart.Name = "dateInputStart";
            this.dateInputStart.ShowUpDown = true;
            this.dateInputStart.Size = new System.Drawing.Size(123, 21);
            this.dateInputStart.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.dateInputStart.TabIndex = 27;
            this.dateInputStart.Value = new System.DateTime(2010, 12, 4, 0, 0, 0, 0);
            this.dateInputStart.ValueChanged += new System.EventHandler(this.dateInputStart_ValueChanged);
            // 
            // dateInputEnd
            // 
            this.dateInputEnd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.dateInputEnd.BackgroundStyle.Class = "DateTimeInputBackground";
            this.dateInputEnd.ButtonDropDown.Shortcut = DevComponents.DotNetBar.eShortcut.AltDown;
            this.dateInputEnd.ButtonDropDown.Visible = true;
            this.dateInputEnd.Location = new System.Drawing.Point(550, 73);
            this.dateInputEnd.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dateInputEnd.MonthCalendar.AnnuallyMarkedDates = new System.DateTime[0];
            this.dateInputEnd.MonthCalendar.BackgroundStyle.BackColor = System.Drawing.SystemColors.Window;
            this.dateInputEnd.MonthCalendar.BackgroundStyle.Class = "";
            this.dateInputEnd.MonthCalendar.ClearButtonVisible = true;
            this.dateInputEnd.MonthCalendar.CommandsBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
            this.dateInputEnd.MonthCalendar.CommandsBackgroundStyle.BackColorGradientAngle = 90;
            this.dateInputEnd.MonthCalendar.CommandsBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.dateInputEnd.MonthCalendar.CommandsBackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.dateInputEnd.MonthCalendar.CommandsBackgroundStyle.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.dateInputEnd.MonthCalendar.CommandsBackgroundStyle.BorderTopWidth = 1;
            this.dateInputEnd.MonthCalendar.CommandsBackgroundStyle.Class = "";
            this.dateInputEnd.MonthCalendar.DaySize = new System.Drawing.Size(30, 15);
            this.dateInputEnd.MonthCalendar.DisplayMonth = new System.DateTime(2010, 12, 1, 0, 0, 0, 0);
            this.dateInputEnd.MonthCalendar.MarkedDates = new System.DateTime[0];
            this.dateInputEnd.MonthCalendar.MonthlyMarkedDates = new System.DateTime[0];
            this.dateInputEnd.MonthCalendar.NavigationBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.dateInputEnd.MonthCalendar.NavigationBackgroundStyle.BackColorGradientAngle = 90;
            this.dateInputEnd.MonthCalendar.NavigationBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.dateInputEnd.MonthCalendar.NavigationBackgroundStyle.Class = "";
            this.dateInputEnd.MonthCalendar.TodayButtonVisible = true;
            this.dateInputEnd.MonthCalendar.WeeklyMarkedDays = new System.DayOfWeek[0];
            this.dateInputEnd.Name = "dateInputEnd";
            this.dateInputEnd.ShowUpDown = true;
            this.dateInputEnd.Size = new System.Drawing.Size(123, 21);
            this.dateInputEnd.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.dateInputEnd.TabIndex = 28;
            this.dateInputEnd.Value = new System.DateTime(2010, 12, 4, 0, 0, 0, 0);
            // 
            // dateTimeInputStartTime
            // 
            this.dateTimeInputStartTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.dateTimeInputStartTime.AutoAdvance = true;
            this.dateTimeInputStartTime.BackgroundStyle.Class = "DateTimeInputBackground";
            this.dateTimeInputStartTime.ButtonDropDown.Shortcut = DevComponents.DotNetBar.eShortcut.AltDown;
            this.dateTimeInputStartTime.Format = DevComponents.Editors.eDateTimePickerFormat.LongTime;
            this.dateTimeInputStartTime.Location = new System.Drawing.Point(673, 49);
            this.dateTimeInputStartTime.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dateTimeInputStartTime.MonthCalendar.AnnuallyMarkedDates = new System.DateTime[0];
            this.dateTimeInputStartTime.MonthCalendar.BackgroundStyle.BackColor = System.Drawing.SystemColors.Window;
            this.dateTimeInputStartTime.MonthCalendar.BackgroundStyle.Class = "";
            this.dateTimeInputStartTime.MonthCalendar.ClearButtonVisible = true;
            this.dateTimeInputStartTime.MonthCalendar.CommandsBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
            this.dateTimeInputStartTime.MonthCalendar.CommandsBackgroundStyle.BackColorGradientAngle = 90;
            this.dateTimeInputStartTime.MonthCalendar.CommandsBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.dateTimeInputStartTime.MonthCalendar.CommandsBackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.dateTimeInputStartTime.MonthCalendar.CommandsBackgroundStyle.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.dateTimeInputStartTime.MonthCalendar.CommandsBackgroundStyle.BorderTopWidth = 1;
            this.dateTimeInputStartTime.MonthCalendar.CommandsBackgroundStyle.Class = "";
            this.dateTimeInputStartTime.MonthCalendar.DisplayMonth = new System.DateTime(2010, 12, 1, 0, 0, 0, 0);
            this.dateTimeInputStartTime.MonthCalendar.MarkedDates = new System.DateTime[0];
            this.dateTimeInputStartTime.MonthCalendar.MonthlyMarkedDates = new System.DateTime[0];
            this.dateTimeInputStartTime.MonthCalendar.NavigationBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.dateTimeInputStartTime.MonthCalendar.NavigationBackgroundStyle.BackColorGradientAngle = 90;
            this.dateTimeInputStartTime.MonthCalendar.NavigationBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.dateTimeInputStartTime.MonthCalendar.NavigationBackgroundStyle.Class = "";
            this.dateTimeInputStartTime.MonthCalendar.TodayButtonVisible = true;
            this.dateTimeInputStartTime.MonthCalendar.WeeklyMarkedDays = new System.DayOfWeek[0];
            this.dateTimeInputStartTime.Name = "dateTimeInputStartTime";
            this.dateTimeInputStartTime.ShowUpDown = true;
            this.dateTimeInputStartTime.Size = new System.Drawing.Size(93, 21);
            this.dateTimeInputStartTime.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.dateTimeInputStartTime.TabIndex = 25;
            this.dateTimeInputStartTime.Value = new System.DateTime(2010, 12, 4, 0, 0, 0, 0);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(29, 74);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(35, 35);
            this.pictureBox1.TabIndex = 29;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Visible = false;
            // 
            // lblEndTime
            // 
            this.lblEndTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblEndTime.AutoSize = true;
            this.lblEndTime.BackgroundStyle.Class = "";
            this.lblEndTime.Font = new System.Drawing.Font("Arial", 9F);
            this.lblEndTime.ForeColor = System.Drawing.Color.White;
            this.lblEndTime.Location = new System.Drawing.Point(471, 74);
            this.lblEndTime.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblEndTime.Name = "lblEndTime";
            this.lblEndTime.Size = new System.Drawing.Size(61, 18);
            this.lblEndTime.TabIndex = 22;
            this.lblEndTime.Text = "结束时间";
            // 
            // lblMsg
            // 
            this.lblMsg.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblMsg.AutoSize = true;
            this.lblMsg.BackgroundStyle.Class = "";
            this.lblMsg.Font = new System.Drawing.Font("Arial", 9F);
            this.lblMsg.ForeColor = System.Drawing.Color.Red;
            this.lblMsg.Location = new System.Drawing.Point(15, 117);
            this.lblMsg.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(78, 18);
            this.lblMsg.TabIndex = 23;
            this.lblMsg.Text = "未选择设备!";
            // 
            // lblStartTime
            // 
            this.lblStartTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblStartTime.AutoSize = true;
            this.lblStartTime.BackgroundStyle.Class = "";
            this.lblStartTime.Font = new System.Drawing.Font("Arial", 9F);
            this.lblStartTime.ForeColor = System.Drawing.Color.White;
            this.lblStartTime.Location = new System.Drawing.Point(471, 50);
            this.lblStartTime.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblStartTime.Name = "lblStartTime";
            this.lblStartTime.Size = new System.Drawing.Size(61, 18);
            this.lblStartTime.TabIndex = 24;
            this.lblStartTime.Text = "开始时间";
            // 
            // dateTimeInputEndTime
            // 
            this.dateTimeInputEndTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.dateTimeInputEndTime.BackgroundStyle.Class = "DateTimeInputBackground";
            this.dateTimeInputEndTime.ButtonDropDown.Shortcut = DevComponents.DotNetBar.eShortcut.AltDown;
            this.dateTimeInputEndTime.Format = DevComponents.Editors.eDateTimePickerFormat.LongTime;
            this.dateTimeInputEndTime.Location = new System.Drawing.Point(673, 73);
            this.dateTimeInputEndTime.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dateTimeInputEndTime.MonthCalendar.AnnuallyMarkedDates = new System.DateTime[0];
            this.dateTimeInputEndTime.MonthCalendar.BackgroundStyle.BackColor = System.Drawing.SystemColors.Window;
            this.dateTimeInputEndTime.MonthCalendar.BackgroundStyle.Class = "";
            this.dateTimeInputEndTime.MonthCalendar.ClearButtonVisible = true;
            this.dateTimeInputEndTime.MonthCalendar.CommandsBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
            this.dateTimeInputEndTime.MonthCalendar.CommandsBackgroundStyle.BackColorGradientAngle = 90;
            this.dateTimeInputEndTime.MonthCalendar.CommandsBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.dateTimeInputEndTime.MonthCalendar.CommandsBackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.dateTimeInputEndTime.MonthCalendar.CommandsBackgroundStyle.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.dateTimeInputEndTime.MonthCalendar.CommandsBackgroundStyle.BorderTopWidth = 1;
            this.dateTimeInputEndTime.MonthCalendar.CommandsBackgroundStyle.Class = "";
            this.dateTimeInputEndTime.MonthCalendar.DisplayMonth = new System.DateTime(2010, 12, 1, 0, 0, 0, 0);
            this.dateTimeInputEndTime.MonthCalendar.MarkedDates = new System.DateTime[0];
            this.dateTimeInputEndTime.MonthCalendar.MonthlyMarkedDates = new System.DateTime[0];
            this.dateTimeInputEndTime.MonthCalendar.NavigationBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.dateTimeInputEndTime.MonthCalendar.NavigationBackgroundStyle.BackColorGradientAngle = 90;
            this.dateTimeInputEndTime.MonthCalendar.NavigationBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.dateTimeInputEndTime.MonthCalendar.NavigationBackgroundStyle.Class = "";
            this.dateTimeInputEndTime.MonthCalendar.TodayButtonVisible = true;
            this.dateTimeInputEndTime.MonthCalendar.WeeklyMarkedDays = new System.DayOfWeek[0];
            this.dateTimeInputEndTime.Name = "dateTimeInputEndTime";
            this.dateTimeInputEndTime.ShowUpDown = true;
            this.dateTimeInputEndTime.Size = new System.Drawing.Size(93, 21);
            this.dateTimeInputEndTime.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.dateTimeInputEndTime.TabIndex = 26;
            this.dateTimeInputEndTime.Value = new System.DateTime(2010, 12, 4, 0, 0, 0, 0);
            // 
            // lblInterval
            // 
            this.lblInterval.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblInterval.AutoSize = true;
            this.lblInterval.BackgroundStyle.Class = "";
            this.lblInterval.Font = new System.Drawing.Font("Arial", 9F);
            this.lblInterval.ForeColor = System.Drawing.Color.White;
            this.lblInterval.Location = new System.Drawing.Point(124, 16);
            this.lblInterval.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblInterval.Name = "lblInterval";
            this.lblInterval.Size = new System.Drawing.Size(94, 18);
            this.lblInterval.TabIndex = 24;
            this.lblInterval.Text = "时间间隔（s）";
            // 
            // intInputCtrlInterval
            // 
            this.intInputCtrlInterval.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.intInputCtrlInterval.BackgroundStyle.Class = "DateTimeInputBackground";
            this.intInputCtrlInterval.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.intInputCtrlInterval.Location = new System.Drawing.Point(124, 39);
            this.intInputCtrlInterval.MaxValue = 3600;
            this.intInputCtrlInterval.MinValue = 1;
            this.intInputCtrlInterval.Name = "intInputCtrlInterval";
            this.intInputCtrlInterval.ShowUpDown = true;
            this.intInputCtrlInterval.Size = new System.Drawing.Size(80, 21);
            this.intInputCtrlInterval.TabIndex = 30;
            this.intInputCtrlInterval.Value = 600;
            // 
            // lblTip
            // 
            this.lblTip.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblTip.AutoSize = true;
            this.lblTip.BackgroundStyle.Class = "";
            this.lblTip.Font = new System.Drawing.Font("Arial", 9F);
            this.lblTip.ForeColor = System.Drawing.Color.DarkGray;
            this.lblTip.Location = new System.Drawing.Point(122, 15);
            this.lblTip.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblTip.Name = "lblTip";
            this.lblTip.Size = new System.Drawing.Size(448, 18);
            this.lblTip.TabIndex = 24;
            this.lblTip.Text = "温馨提示：精细统计需要用户先手动将设备相应时间的gps轨迹文件下载。";
            // 
            // chkbKM
            // 
            this.chkbKM.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkbKM.AutoSize = true;
            this.chkbKM.BackgroundStyle.Class = "";
            this.chkbKM.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkbKM.FocusCuesEnabled = false;
            this.chkbKM.Location = new System.Drawing.Point(17, 19);
            this.chkbKM.Name = "chkbKM";
            this.chkbKM.Size = new System.Drawing.Size(54, 18);
            this.chkbKM.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkbKM.TabIndex = 4;
            this.chkbKM.Text = "千米";
            this.chkbKM.TextColor = System.Drawing.Color.White;
            // 
            // chkbMeter
            // 
            this.chkbMeter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkbMeter.AutoSize = true;
            this.chkbMeter.BackgroundStyle.Class = "";
            this.chkbMeter.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkbMeter.Checked = true;
            this.chkbMeter.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkbMeter.CheckValue = "Y";
            this.chkbMeter.FocusCuesEnabled = false;
            this.chkbMeter.Location = new System.Drawing.Point(17, 43);
            this.chkbMeter.Name = "chkbMeter";
            this.chkbMeter.Size = new System.Drawing.Size(40, 18);
            this.chkbMeter.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkbMeter.TabIndex = 4;
            this.chkbMeter.Text = "米";
            this.chkbMeter.TextColor = System.Drawing.Color.White;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox1.Controls.Add(this.chkbMeter);
            this.groupBox1.Controls.Add(this.chkbKM);
            this.groupBox1.Location = new System.Drawing.Point(348, 36);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(115, 70);
            this.groupBox1.TabIndex = 31;
            this.groupBox1.TabStop = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox2.Controls.Add(this.chkbDataFromServer);
            this.groupBox2.Controls.Add(this.chkbDataFromLocalFile);
            this.groupBox2.Controls.Add(this.intInputCtrlInterval);
            this.groupBox2.Controls.Add(this.lblInterval);
            this.groupBox2.Location = new System.Drawing.Point(122, 36);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(220, 71);
            this.groupBox2.TabIndex = 32;
            this.groupBox2.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnStart);
            this.panel1.Controls.Add(this.dateInputStart);
            this.panel1.Controls.Add(this.dateInputEnd);
            this.panel1.Controls.Add(this.lblTip);
            this.panel1.Controls.Add(this.groupBox2);
            this.panel1.Controls.Add(this.dateTimeInputStartTime);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Controls.Add(this.lblEndTime);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.lblStartTime);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Controls.Add(this.dateTimeInputEndTime);
            this.panel1.Controls.Add(this.lblMsg);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(819, 140);
            this.panel1.TabIndex = 33;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.dgv);
            this.panel2.Controls.Add(this.dgvPagesDivController);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 140);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(819, 413);
            this.panel2.TabIndex = 34;
            // 
            // OdometerCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoScrollMinSize = new System.Drawing.Size(802, 273);
            this.BackColor = System.Drawing.Color.FromArgb(79, 87, 109);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "OdometerCtrl";
            this.Size = new System.Drawing.Size(819, 553);
            this.Load += new System.EventHandler(this.OdometerCtrl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateInputStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateInputEnd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTimeInputStartTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTimeInputEndTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.intInputCtrlInterval)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.ButtonX btnStart;
        private Common.View.DGVPagesDivController dgvPagesDivController;
        private Common.View.VMSDataGridView dgv;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkbDataFromLocalFile;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkbDataFromServer;
        private DevComponents.DotNetBar.ButtonX btnCancel;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput dateInputStart;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput dateInputEnd;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput dateTimeInputStartTime;
        private System.Windows.Forms.PictureBox pictureBox1;
        private DevComponents.DotNetBar.LabelX lblEndTime;
        private DevComponents.DotNetBar.LabelX lblMsg;
        private DevComponents.DotNetBar.LabelX lblStartTime;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput dateTimeInputEndTime;
        private DevComponents.DotNetBar.LabelX lblInterval;
        private Common.IntInputCtrl intInputCtrlInterval;
        private DevComponents.DotNetBar.LabelX lblTip;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkbKM;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkbMeter;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
    }
}
