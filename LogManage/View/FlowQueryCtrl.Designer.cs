namespace LogManage.View
{
    partial class FlowQueryCtrl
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FlowQueryCtrl));
            this.pnlFlowQuery = new System.Windows.Forms.Panel();
            this.dgvPagesDivController = new Common.View.DGVPagesDivController();
            this.vmsDGVFlow = new Common.View.VMSDataGridView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblMsg = new DevComponents.DotNetBar.LabelX();
            this.dateInputStart = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.dateInputEnd = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.dateTimeInputStartTime = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btnQuery = new DevComponents.DotNetBar.ButtonX();
            this.lblEndTime = new DevComponents.DotNetBar.LabelX();
            this.lblTotalFlowValue = new DevComponents.DotNetBar.LabelX();
            this.lblTotalFlow = new DevComponents.DotNetBar.LabelX();
            this.lblStartTime = new DevComponents.DotNetBar.LabelX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.dateTimeInputEndTime = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.pnlFlowQuery.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.vmsDGVFlow)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dateInputStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateInputEnd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTimeInputStartTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTimeInputEndTime)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlFlowQuery
            // 
            this.pnlFlowQuery.Controls.Add(this.dgvPagesDivController);
            this.pnlFlowQuery.Controls.Add(this.vmsDGVFlow);
            this.pnlFlowQuery.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFlowQuery.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.pnlFlowQuery.Location = new System.Drawing.Point(0, 140);
            this.pnlFlowQuery.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlFlowQuery.Name = "pnlFlowQuery";
            this.pnlFlowQuery.Size = new System.Drawing.Size(752, 258);
            this.pnlFlowQuery.TabIndex = 0;
            // 
            // dgvPagesDivController
            // 
            this.dgvPagesDivController.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvPagesDivController.AutoSize = true;
            this.dgvPagesDivController.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(87)))), ((int)(((byte)(109)))));
            this.dgvPagesDivController.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgvPagesDivController.Location = new System.Drawing.Point(0, 0);
            this.dgvPagesDivController.Margin = new System.Windows.Forms.Padding(0);
            this.dgvPagesDivController.Name = "dgvPagesDivController";
            this.dgvPagesDivController.Size = new System.Drawing.Size(752, 32);
            this.dgvPagesDivController.TabIndex = 24;
            // 
            // vmsDGVFlow
            // 
            this.vmsDGVFlow.AllowUserToAddRows = false;
            this.vmsDGVFlow.AllowUserToResizeRows = false;
            this.vmsDGVFlow.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.vmsDGVFlow.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.vmsDGVFlow.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(87)))), ((int)(((byte)(109)))));
            this.vmsDGVFlow.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.vmsDGVFlow.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.vmsDGVFlow.DefaultCellStyle = dataGridViewCellStyle1;
            this.vmsDGVFlow.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.vmsDGVFlow.Location = new System.Drawing.Point(3, 30);
            this.vmsDGVFlow.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.vmsDGVFlow.Name = "vmsDGVFlow";
            this.vmsDGVFlow.ReadOnly = true;
            this.vmsDGVFlow.RowHeadersVisible = false;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(87)))), ((int)(((byte)(109)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            this.vmsDGVFlow.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.vmsDGVFlow.RowTemplate.Height = 23;
            this.vmsDGVFlow.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.vmsDGVFlow.Size = new System.Drawing.Size(744, 222);
            this.vmsDGVFlow.TabIndex = 25;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblMsg);
            this.panel1.Controls.Add(this.dateInputStart);
            this.panel1.Controls.Add(this.dateInputEnd);
            this.panel1.Controls.Add(this.dateTimeInputStartTime);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Controls.Add(this.btnQuery);
            this.panel1.Controls.Add(this.lblEndTime);
            this.panel1.Controls.Add(this.lblTotalFlowValue);
            this.panel1.Controls.Add(this.lblTotalFlow);
            this.panel1.Controls.Add(this.lblStartTime);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.dateTimeInputEndTime);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(752, 140);
            this.panel1.TabIndex = 22;
            // 
            // lblMsg
            // 
            this.lblMsg.AutoSize = true;
            // 
            // 
            // 
            this.lblMsg.BackgroundStyle.Class = "";
            this.lblMsg.Font = new System.Drawing.Font("Arial", 9F);
            this.lblMsg.ForeColor = System.Drawing.Color.Red;
            this.lblMsg.Location = new System.Drawing.Point(15, 114);
            this.lblMsg.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(78, 18);
            this.lblMsg.TabIndex = 22;
            this.lblMsg.Text = "未选择设备!";
            // 
            // dateInputStart
            // 
            this.dateInputStart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            // 
            // 
            // 
            this.dateInputStart.BackgroundStyle.Class = "DateTimeInputBackground";
            this.dateInputStart.ButtonDropDown.Shortcut = DevComponents.DotNetBar.eShortcut.AltDown;
            this.dateInputStart.ButtonDropDown.Visible = true;
            this.dateInputStart.Location = new System.Drawing.Point(320, 14);
            this.dateInputStart.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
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
            this.dateInputStart.MonthCalendar.CommandsBackgroundStyle.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.dateInputStart.MonthCalendar.CommandsBackgroundStyle.BorderTopWidth = 1;
            this.dateInputStart.MonthCalendar.CommandsBackgroundStyle.Class = "";
            this.dateInputStart.MonthCalendar.DaySize = new System.Drawing.Size(30, 15);
            this.dateInputStart.MonthCalendar.DisplayMonth = new System.DateTime(2010, 12, 1, 0, 0, 0, 0);
            this.dateInputStart.MonthCalendar.MarkedDates = new System.DateTime[0];
            this.dateInputStart.MonthCalendar.MonthlyMarkedDates = new System.DateTime[0];
            // 
            // 
            // 
            this.dateInputStart.MonthCalendar.NavigationBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBackground2;
            this.dateInputStart.MonthCalendar.NavigationBackgroundStyle.BackColorGradientAngle = 90;
            this.dateInputStart.MonthCalendar.NavigationBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBackground;
            this.dateInputStart.MonthCalendar.NavigationBackgroundStyle.Class = "";
            this.dateInputStart.MonthCalendar.TodayButtonVisible = true;
            this.dateInputStart.MonthCalendar.WeeklyMarkedDays = new System.DayOfWeek[0];
            this.dateInputStart.Name = "dateInputStart";
            this.dateInputStart.ShowUpDown = true;
            this.dateInputStart.Size = new System.Drawing.Size(128, 21);
            this.dateInputStart.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.dateInputStart.TabIndex = 19;
            this.dateInputStart.Value = new System.DateTime(2010, 12, 4, 0, 0, 0, 0);
            // 
            // dateInputEnd
            // 
            this.dateInputEnd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            // 
            // 
            // 
            this.dateInputEnd.BackgroundStyle.Class = "DateTimeInputBackground";
            this.dateInputEnd.ButtonDropDown.Shortcut = DevComponents.DotNetBar.eShortcut.AltDown;
            this.dateInputEnd.ButtonDropDown.Visible = true;
            this.dateInputEnd.Location = new System.Drawing.Point(320, 43);
            this.dateInputEnd.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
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
            this.dateInputEnd.MonthCalendar.CommandsBackgroundStyle.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.dateInputEnd.MonthCalendar.CommandsBackgroundStyle.BorderTopWidth = 1;
            this.dateInputEnd.MonthCalendar.CommandsBackgroundStyle.Class = "";
            this.dateInputEnd.MonthCalendar.DaySize = new System.Drawing.Size(30, 15);
            this.dateInputEnd.MonthCalendar.DisplayMonth = new System.DateTime(2010, 12, 1, 0, 0, 0, 0);
            this.dateInputEnd.MonthCalendar.MarkedDates = new System.DateTime[0];
            this.dateInputEnd.MonthCalendar.MonthlyMarkedDates = new System.DateTime[0];
            // 
            // 
            // 
            this.dateInputEnd.MonthCalendar.NavigationBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBackground2;
            this.dateInputEnd.MonthCalendar.NavigationBackgroundStyle.BackColorGradientAngle = 90;
            this.dateInputEnd.MonthCalendar.NavigationBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBackground;
            this.dateInputEnd.MonthCalendar.NavigationBackgroundStyle.Class = "";
            this.dateInputEnd.MonthCalendar.TodayButtonVisible = true;
            this.dateInputEnd.MonthCalendar.WeeklyMarkedDays = new System.DayOfWeek[0];
            this.dateInputEnd.Name = "dateInputEnd";
            this.dateInputEnd.ShowUpDown = true;
            this.dateInputEnd.Size = new System.Drawing.Size(128, 21);
            this.dateInputEnd.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.dateInputEnd.TabIndex = 20;
            this.dateInputEnd.Value = new System.DateTime(2010, 12, 4, 0, 0, 0, 0);
            // 
            // dateTimeInputStartTime
            // 
            this.dateTimeInputStartTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.dateTimeInputStartTime.AutoAdvance = true;
            // 
            // 
            // 
            this.dateTimeInputStartTime.BackgroundStyle.Class = "DateTimeInputBackground";
            this.dateTimeInputStartTime.ButtonDropDown.Shortcut = DevComponents.DotNetBar.eShortcut.AltDown;
            this.dateTimeInputStartTime.Format = DevComponents.Editors.eDateTimePickerFormat.Time;
            this.dateTimeInputStartTime.Location = new System.Drawing.Point(448, 14);
            this.dateTimeInputStartTime.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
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
            this.dateTimeInputStartTime.MonthCalendar.CommandsBackgroundStyle.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.dateTimeInputStartTime.MonthCalendar.CommandsBackgroundStyle.BorderTopWidth = 1;
            this.dateTimeInputStartTime.MonthCalendar.CommandsBackgroundStyle.Class = "";
            this.dateTimeInputStartTime.MonthCalendar.DisplayMonth = new System.DateTime(2010, 12, 1, 0, 0, 0, 0);
            this.dateTimeInputStartTime.MonthCalendar.MarkedDates = new System.DateTime[0];
            this.dateTimeInputStartTime.MonthCalendar.MonthlyMarkedDates = new System.DateTime[0];
            // 
            // 
            // 
            this.dateTimeInputStartTime.MonthCalendar.NavigationBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBackground2;
            this.dateTimeInputStartTime.MonthCalendar.NavigationBackgroundStyle.BackColorGradientAngle = 90;
            this.dateTimeInputStartTime.MonthCalendar.NavigationBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBackground;
            this.dateTimeInputStartTime.MonthCalendar.NavigationBackgroundStyle.Class = "";
            this.dateTimeInputStartTime.MonthCalendar.TodayButtonVisible = true;
            this.dateTimeInputStartTime.MonthCalendar.WeeklyMarkedDays = new System.DayOfWeek[0];
            this.dateTimeInputStartTime.Name = "dateTimeInputStartTime";
            this.dateTimeInputStartTime.ShowUpDown = true;
            this.dateTimeInputStartTime.Size = new System.Drawing.Size(96, 21);
            this.dateTimeInputStartTime.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.dateTimeInputStartTime.TabIndex = 17;
            this.dateTimeInputStartTime.Value = new System.DateTime(2010, 12, 4, 0, 0, 0, 0);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(30, 69);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(36, 38);
            this.pictureBox1.TabIndex = 21;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Visible = false;
            // 
            // btnQuery
            // 
            this.btnQuery.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnQuery.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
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
            this.lblEndTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblEndTime.AutoSize = true;
            // 
            // 
            // 
            this.lblEndTime.BackgroundStyle.Class = "";
            this.lblEndTime.Font = new System.Drawing.Font("Arial", 9F);
            this.lblEndTime.ForeColor = System.Drawing.Color.White;
            this.lblEndTime.Location = new System.Drawing.Point(241, 44);
            this.lblEndTime.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblEndTime.Name = "lblEndTime";
            this.lblEndTime.Size = new System.Drawing.Size(61, 18);
            this.lblEndTime.TabIndex = 12;
            this.lblEndTime.Text = "结束时间";
            // 
            // lblTotalFlowValue
            // 
            this.lblTotalFlowValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblTotalFlowValue.AutoSize = true;
            // 
            // 
            // 
            this.lblTotalFlowValue.BackgroundStyle.Class = "";
            this.lblTotalFlowValue.Font = new System.Drawing.Font("Arial", 9F);
            this.lblTotalFlowValue.ForeColor = System.Drawing.Color.White;
            this.lblTotalFlowValue.Location = new System.Drawing.Point(183, 15);
            this.lblTotalFlowValue.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblTotalFlowValue.Name = "lblTotalFlowValue";
            this.lblTotalFlowValue.Size = new System.Drawing.Size(33, 17);
            this.lblTotalFlowValue.TabIndex = 13;
            this.lblTotalFlowValue.Text = "0 KB";
            this.lblTotalFlowValue.MouseEnter += new System.EventHandler(this.lblTotalFlow_MouseEnter);
            this.lblTotalFlowValue.MouseLeave += new System.EventHandler(this.lblTotalFlow_MouseLeave);
            // 
            // lblTotalFlow
            // 
            this.lblTotalFlow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblTotalFlow.AutoSize = true;
            // 
            // 
            // 
            this.lblTotalFlow.BackgroundStyle.Class = "";
            this.lblTotalFlow.Font = new System.Drawing.Font("Arial", 9F);
            this.lblTotalFlow.ForeColor = System.Drawing.Color.White;
            this.lblTotalFlow.Location = new System.Drawing.Point(120, 15);
            this.lblTotalFlow.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblTotalFlow.Name = "lblTotalFlow";
            this.lblTotalFlow.Size = new System.Drawing.Size(51, 18);
            this.lblTotalFlow.TabIndex = 13;
            this.lblTotalFlow.Text = "总流量:";
            // 
            // lblStartTime
            // 
            this.lblStartTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblStartTime.AutoSize = true;
            // 
            // 
            // 
            this.lblStartTime.BackgroundStyle.Class = "";
            this.lblStartTime.Font = new System.Drawing.Font("Arial", 9F);
            this.lblStartTime.ForeColor = System.Drawing.Color.White;
            this.lblStartTime.Location = new System.Drawing.Point(241, 15);
            this.lblStartTime.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblStartTime.Name = "lblStartTime";
            this.lblStartTime.Size = new System.Drawing.Size(61, 18);
            this.lblStartTime.TabIndex = 13;
            this.lblStartTime.Text = "开始时间";
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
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
            this.dateTimeInputEndTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            // 
            // 
            // 
            this.dateTimeInputEndTime.BackgroundStyle.Class = "DateTimeInputBackground";
            this.dateTimeInputEndTime.ButtonDropDown.Shortcut = DevComponents.DotNetBar.eShortcut.AltDown;
            this.dateTimeInputEndTime.Format = DevComponents.Editors.eDateTimePickerFormat.Time;
            this.dateTimeInputEndTime.Location = new System.Drawing.Point(448, 43);
            this.dateTimeInputEndTime.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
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
            this.dateTimeInputEndTime.MonthCalendar.CommandsBackgroundStyle.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.dateTimeInputEndTime.MonthCalendar.CommandsBackgroundStyle.BorderTopWidth = 1;
            this.dateTimeInputEndTime.MonthCalendar.CommandsBackgroundStyle.Class = "";
            this.dateTimeInputEndTime.MonthCalendar.DisplayMonth = new System.DateTime(2010, 12, 1, 0, 0, 0, 0);
            this.dateTimeInputEndTime.MonthCalendar.MarkedDates = new System.DateTime[0];
            this.dateTimeInputEndTime.MonthCalendar.MonthlyMarkedDates = new System.DateTime[0];
            // 
            // 
            // 
            this.dateTimeInputEndTime.MonthCalendar.NavigationBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBackground2;
            this.dateTimeInputEndTime.MonthCalendar.NavigationBackgroundStyle.BackColorGradientAngle = 90;
            this.dateTimeInputEndTime.MonthCalendar.NavigationBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBackground;
            this.dateTimeInputEndTime.MonthCalendar.NavigationBackgroundStyle.Class = "";
            this.dateTimeInputEndTime.MonthCalendar.TodayButtonVisible = true;
            this.dateTimeInputEndTime.MonthCalendar.WeeklyMarkedDays = new System.DayOfWeek[0];
            this.dateTimeInputEndTime.Name = "dateTimeInputEndTime";
            this.dateTimeInputEndTime.ShowUpDown = true;
            this.dateTimeInputEndTime.Size = new System.Drawing.Size(96, 21);
            this.dateTimeInputEndTime.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.dateTimeInputEndTime.TabIndex = 18;
            this.dateTimeInputEndTime.Value = new System.DateTime(2010, 12, 4, 0, 0, 0, 0);
            // 
            // FlowQueryCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoScrollMinSize = this.Size;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(87)))), ((int)(((byte)(109)))));
            this.Controls.Add(this.pnlFlowQuery);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "FlowQueryCtrl";
            this.Size = new System.Drawing.Size(752, 398);
            this.Load += new System.EventHandler(this.FlowQueryCtrl_Load);
            this.pnlFlowQuery.ResumeLayout(false);
            this.pnlFlowQuery.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.vmsDGVFlow)).EndInit();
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

        private System.Windows.Forms.Panel pnlFlowQuery;

        private System.Windows.Forms.PictureBox pictureBox1;
        private DevComponents.DotNetBar.LabelX lblTotalFlow;

        private DevComponents.Editors.DateTimeAdv.DateTimeInput dateTimeInputEndTime;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput dateTimeInputStartTime;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput dateInputEnd;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput dateInputStart;
        private DevComponents.DotNetBar.ButtonX btnCancel;
        private DevComponents.DotNetBar.ButtonX btnQuery;
        private DevComponents.DotNetBar.LabelX lblEndTime;
        private DevComponents.DotNetBar.LabelX lblStartTime;
        private System.Windows.Forms.Panel panel1;
        private DevComponents.DotNetBar.LabelX lblMsg;
        private Common.View.DGVPagesDivController dgvPagesDivController;
        private Common.View.VMSDataGridView vmsDGVFlow;
        private DevComponents.DotNetBar.LabelX lblTotalFlowValue;
    }
}
