namespace LogManage.View
{
    partial class LogQueryCtrl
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
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LogQueryCtrl));
            this.pnlLogQuery = new System.Windows.Forms.Panel();
            this.dgvPagesDivController = new Common.View.DGVPagesDivController();
            this.vmsDGV = new Common.View.VMSDataGridView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cbLogType = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cbAlarmType = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.dateInputStart = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.dateInputEnd = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.dateTimeInputStartTime = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btnQuery = new DevComponents.DotNetBar.ButtonX();
            this.lblEndTime = new DevComponents.DotNetBar.LabelX();
            this.lblLogType = new DevComponents.DotNetBar.LabelX();
            this.lblMsg = new DevComponents.DotNetBar.LabelX();
            this.lblLogEvent = new DevComponents.DotNetBar.LabelX();
            this.lblStartTime = new DevComponents.DotNetBar.LabelX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.dateTimeInputEndTime = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.pnlLogQuery.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.vmsDGV)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dateInputStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateInputEnd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTimeInputStartTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTimeInputEndTime)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlLogQuery
            // 
            this.pnlLogQuery.Controls.Add(this.dgvPagesDivController);
            this.pnlLogQuery.Controls.Add(this.vmsDGV);
            this.pnlLogQuery.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlLogQuery.Location = new System.Drawing.Point(0, 140);
            this.pnlLogQuery.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlLogQuery.Name = "pnlLogQuery";
            this.pnlLogQuery.Size = new System.Drawing.Size(759, 236);
            this.pnlLogQuery.TabIndex = 1;
            // 
            // dgvPagesDivController
            // 
            this.dgvPagesDivController.AutoSize = true;
            this.dgvPagesDivController.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(87)))), ((int)(((byte)(109)))));
            this.dgvPagesDivController.Dock = System.Windows.Forms.DockStyle.Top;
            this.dgvPagesDivController.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgvPagesDivController.Location = new System.Drawing.Point(0, 0);
            this.dgvPagesDivController.Margin = new System.Windows.Forms.Padding(0);
            this.dgvPagesDivController.Name = "dgvPagesDivController";
            this.dgvPagesDivController.Size = new System.Drawing.Size(759, 26);
            this.dgvPagesDivController.TabIndex = 25;
            // 
            // vmsDGV
            // 
            this.vmsDGV.AllowUserToAddRows = false;
            this.vmsDGV.AllowUserToResizeRows = false;
            this.vmsDGV.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.vmsDGV.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.vmsDGV.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(87)))), ((int)(((byte)(109)))));
            this.vmsDGV.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.vmsDGV.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.vmsDGV.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(87)))), ((int)(((byte)(109)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.vmsDGV.DefaultCellStyle = dataGridViewCellStyle2;
            this.vmsDGV.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.vmsDGV.Location = new System.Drawing.Point(0, 29);
            this.vmsDGV.Margin = new System.Windows.Forms.Padding(0);
            this.vmsDGV.Name = "vmsDGV";
            this.vmsDGV.ReadOnly = true;
            this.vmsDGV.RowHeadersVisible = false;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(87)))), ((int)(((byte)(109)))));
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            this.vmsDGV.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.vmsDGV.RowTemplate.Height = 23;
            this.vmsDGV.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.vmsDGV.Size = new System.Drawing.Size(757, 201);
            this.vmsDGV.TabIndex = 26;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cbLogType);
            this.panel1.Controls.Add(this.cbAlarmType);
            this.panel1.Controls.Add(this.dateInputStart);
            this.panel1.Controls.Add(this.dateInputEnd);
            this.panel1.Controls.Add(this.dateTimeInputStartTime);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Controls.Add(this.btnQuery);
            this.panel1.Controls.Add(this.lblEndTime);
            this.panel1.Controls.Add(this.lblLogType);
            this.panel1.Controls.Add(this.lblMsg);
            this.panel1.Controls.Add(this.lblLogEvent);
            this.panel1.Controls.Add(this.lblStartTime);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.dateTimeInputEndTime);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(759, 140);
            this.panel1.TabIndex = 23;
            // 
            // cbLogType
            // 
            this.cbLogType.DisplayMember = "Text";
            this.cbLogType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbLogType.DropDownHeight = 300;
            this.cbLogType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLogType.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cbLogType.FocusCuesEnabled = false;
            this.cbLogType.FormattingEnabled = true;
            this.cbLogType.IntegralHeight = false;
            this.cbLogType.ItemHeight = 15;
            this.cbLogType.Location = new System.Drawing.Point(184, 15);
            this.cbLogType.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbLogType.Name = "cbLogType";
            this.cbLogType.Size = new System.Drawing.Size(140, 21);
            this.cbLogType.TabIndex = 22;
            this.cbLogType.SelectedIndexChanged += new System.EventHandler(this.cbLogType_SelectedIndexChanged);
            // 
            // cbAlarmType
            // 
            this.cbAlarmType.DisplayMember = "Text";
            this.cbAlarmType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbAlarmType.DropDownHeight = 300;
            this.cbAlarmType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAlarmType.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cbAlarmType.FocusCuesEnabled = false;
            this.cbAlarmType.FormattingEnabled = true;
            this.cbAlarmType.IntegralHeight = false;
            this.cbAlarmType.ItemHeight = 15;
            this.cbAlarmType.Location = new System.Drawing.Point(184, 44);
            this.cbAlarmType.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbAlarmType.Name = "cbAlarmType";
            this.cbAlarmType.Size = new System.Drawing.Size(140, 21);
            this.cbAlarmType.TabIndex = 22;
            // 
            // dateInputStart
            // 
            this.dateInputStart.BackgroundStyle.Class = "DateTimeInputBackground";
            this.dateInputStart.ButtonDropDown.Shortcut = DevComponents.DotNetBar.eShortcut.AltDown;
            this.dateInputStart.ButtonDropDown.Visible = true;
            this.dateInputStart.Location = new System.Drawing.Point(428, 15);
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
            this.dateInputStart.Size = new System.Drawing.Size(124, 21);
            this.dateInputStart.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.dateInputStart.TabIndex = 19;
            this.dateInputStart.Value = new System.DateTime(2010, 12, 4, 0, 0, 0, 0);
            // 
            // dateInputEnd
            // 
            this.dateInputEnd.BackgroundStyle.Class = "DateTimeInputBackground";
            this.dateInputEnd.ButtonDropDown.Shortcut = DevComponents.DotNetBar.eShortcut.AltDown;
            this.dateInputEnd.ButtonDropDown.Visible = true;
            this.dateInputEnd.Location = new System.Drawing.Point(428, 44);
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
            this.dateInputEnd.Size = new System.Drawing.Size(124, 21);
            this.dateInputEnd.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.dateInputEnd.TabIndex = 20;
            this.dateInputEnd.Value = new System.DateTime(2010, 12, 4, 0, 0, 0, 0);
            // 
            // dateTimeInputStartTime
            // 
            this.dateTimeInputStartTime.AutoAdvance = true;
            this.dateTimeInputStartTime.BackgroundStyle.Class = "DateTimeInputBackground";
            this.dateTimeInputStartTime.ButtonDropDown.Shortcut = DevComponents.DotNetBar.eShortcut.AltDown;
            this.dateTimeInputStartTime.Format = DevComponents.Editors.eDateTimePickerFormat.LongTime;
            this.dateTimeInputStartTime.Location = new System.Drawing.Point(552, 15);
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
            this.dateTimeInputStartTime.Size = new System.Drawing.Size(95, 21);
            this.dateTimeInputStartTime.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.dateTimeInputStartTime.TabIndex = 17;
            this.dateTimeInputStartTime.Value = new System.DateTime(2010, 12, 4, 0, 0, 0, 0);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(26, 72);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(36, 34);
            this.pictureBox1.TabIndex = 21;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Visible = false;
            // 
            // btnQuery
            // 
            this.btnQuery.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnQuery.BackColor = System.Drawing.Color.Transparent;
            this.btnQuery.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.btnQuery.FocusCuesEnabled = false;
            this.btnQuery.Font = new System.Drawing.Font("Arial", 9F);
            this.btnQuery.ForeColor = System.Drawing.Color.White;
            this.btnQuery.Location = new System.Drawing.Point(15, 15);
            this.btnQuery.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(70, 23);
            this.btnQuery.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnQuery.TabIndex = 16;
            this.btnQuery.Text = "查询";
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // lblEndTime
            // 
            this.lblEndTime.AutoSize = true;
            this.lblEndTime.BackgroundStyle.Class = "";
            this.lblEndTime.Font = new System.Drawing.Font("Arial", 9F);
            this.lblEndTime.ForeColor = System.Drawing.Color.White;
            this.lblEndTime.Location = new System.Drawing.Point(349, 45);
            this.lblEndTime.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblEndTime.Name = "lblEndTime";
            this.lblEndTime.Size = new System.Drawing.Size(61, 18);
            this.lblEndTime.TabIndex = 12;
            this.lblEndTime.Text = "结束时间";
            // 
            // lblLogType
            // 
            this.lblLogType.AutoSize = true;
            this.lblLogType.BackgroundStyle.Class = "";
            this.lblLogType.Font = new System.Drawing.Font("Arial", 9F);
            this.lblLogType.ForeColor = System.Drawing.Color.White;
            this.lblLogType.Location = new System.Drawing.Point(109, 16);
            this.lblLogType.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblLogType.Name = "lblLogType";
            this.lblLogType.Size = new System.Drawing.Size(61, 18);
            this.lblLogType.TabIndex = 13;
            this.lblLogType.Text = "日志类型";
            // 
            // lblMsg
            // 
            this.lblMsg.AutoSize = true;
            this.lblMsg.BackgroundStyle.Class = "";
            this.lblMsg.Font = new System.Drawing.Font("Arial", 9F);
            this.lblMsg.ForeColor = System.Drawing.Color.Red;
            this.lblMsg.Location = new System.Drawing.Point(15, 114);
            this.lblMsg.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(78, 18);
            this.lblMsg.TabIndex = 13;
            this.lblMsg.Text = "未选择设备!";
            // 
            // lblLogEvent
            // 
            this.lblLogEvent.AutoSize = true;
            this.lblLogEvent.BackgroundStyle.Class = "";
            this.lblLogEvent.Font = new System.Drawing.Font("Arial", 9F);
            this.lblLogEvent.ForeColor = System.Drawing.Color.White;
            this.lblLogEvent.Location = new System.Drawing.Point(109, 45);
            this.lblLogEvent.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblLogEvent.Name = "lblLogEvent";
            this.lblLogEvent.Size = new System.Drawing.Size(61, 18);
            this.lblLogEvent.TabIndex = 13;
            this.lblLogEvent.Text = "日志事件";
            // 
            // lblStartTime
            // 
            this.lblStartTime.AutoSize = true;
            this.lblStartTime.BackgroundStyle.Class = "";
            this.lblStartTime.Font = new System.Drawing.Font("Arial", 9F);
            this.lblStartTime.ForeColor = System.Drawing.Color.White;
            this.lblStartTime.Location = new System.Drawing.Point(349, 16);
            this.lblStartTime.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblStartTime.Name = "lblStartTime";
            this.lblStartTime.Size = new System.Drawing.Size(61, 18);
            this.lblStartTime.TabIndex = 13;
            this.lblStartTime.Text = "开始时间";
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.btnCancel.FocusCuesEnabled = false;
            this.btnCancel.Font = new System.Drawing.Font("Arial", 9F);
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.Location = new System.Drawing.Point(15, 46);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(70, 23);
            this.btnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnCancel.TabIndex = 14;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // dateTimeInputEndTime
            // 
            this.dateTimeInputEndTime.BackgroundStyle.Class = "DateTimeInputBackground";
            this.dateTimeInputEndTime.ButtonDropDown.Shortcut = DevComponents.DotNetBar.eShortcut.AltDown;
            this.dateTimeInputEndTime.Format = DevComponents.Editors.eDateTimePickerFormat.LongTime;
            this.dateTimeInputEndTime.Location = new System.Drawing.Point(552, 44);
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
            this.dateTimeInputEndTime.Size = new System.Drawing.Size(95, 21);
            this.dateTimeInputEndTime.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.dateTimeInputEndTime.TabIndex = 18;
            this.dateTimeInputEndTime.Value = new System.DateTime(2010, 12, 4, 0, 0, 0, 0);
            // 
            // LogQueryCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoScrollMinSize = this.Size;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(87)))), ((int)(((byte)(109)))));
            this.Controls.Add(this.pnlLogQuery);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "LogQueryCtrl";
            this.Size = new System.Drawing.Size(759, 376);
            this.pnlLogQuery.ResumeLayout(false);
            this.pnlLogQuery.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.vmsDGV)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dateInputStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateInputEnd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTimeInputStartTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTimeInputEndTime)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlLogQuery;
        private System.Windows.Forms.Panel panel1;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput dateInputStart;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput dateInputEnd;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput dateTimeInputStartTime;
        private System.Windows.Forms.PictureBox pictureBox1;
        private DevComponents.DotNetBar.ButtonX btnQuery;
        private DevComponents.DotNetBar.LabelX lblEndTime;
        private DevComponents.DotNetBar.LabelX lblStartTime;
        private DevComponents.DotNetBar.ButtonX btnCancel;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput dateTimeInputEndTime;
        private DevComponents.DotNetBar.LabelX lblLogEvent;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbAlarmType;
        private DevComponents.DotNetBar.LabelX lblMsg;
        private Common.View.DGVPagesDivController dgvPagesDivController;
        private Common.View.VMSDataGridView vmsDGV;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbLogType;
        private DevComponents.DotNetBar.LabelX lblLogType;
    }
}
