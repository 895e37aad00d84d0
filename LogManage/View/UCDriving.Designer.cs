namespace LogManage.View
{
    partial class UCDriving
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCDriving));
            this.panel1 = new System.Windows.Forms.Panel();
            this.vmsDGV = new Common.View.VMSDataGridView();
            this.dgvPagesDivController = new Common.View.DGVPagesDivController();
            this.panel2 = new System.Windows.Forms.Panel();
            this.cbTeacherKey = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.dateTimeInputStartTime = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.iInputDurationEnd = new DevComponents.Editors.IntegerInput();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.dateInputEnd = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.lblMsg = new DevComponents.DotNetBar.LabelX();
            this.iInputDurationStart = new DevComponents.Editors.IntegerInput();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.dateInputStart = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.btnQuery = new DevComponents.DotNetBar.ButtonX();
            this.label2 = new System.Windows.Forms.Label();
            this.rbtnStat = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.dateTimeInputEndTime = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.rbtnDetail = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.label1 = new System.Windows.Forms.Label();
            this.chkbClass = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.txbStudentValue = new System.Windows.Forms.TextBox();
            this.chkbCar = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cbEventType = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.chkbEventType = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cbClass = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.chkbTime = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.txbTeacherValue = new System.Windows.Forms.TextBox();
            this.chkbTeacher = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.txbCarValue = new System.Windows.Forms.TextBox();
            this.chkbDuration = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cbStudentKey = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.chkbStudent = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.vmsDGV)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dateTimeInputStartTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.iInputDurationEnd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateInputEnd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.iInputDurationStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateInputStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTimeInputEndTime)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(87)))), ((int)(((byte)(109)))));
            this.panel1.Controls.Add(this.vmsDGV);
            this.panel1.Controls.Add(this.dgvPagesDivController);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 140);
            this.panel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(818, 293);
            this.panel1.TabIndex = 0;
            // 
            // vmsDGV
            // 
            this.vmsDGV.AllowUserToAddRows = false;
            this.vmsDGV.AllowUserToResizeRows = false;
            this.vmsDGV.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.vmsDGV.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(87)))), ((int)(((byte)(109)))));
            this.vmsDGV.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.vmsDGV.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle8;
            this.vmsDGV.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(87)))), ((int)(((byte)(109)))));
            dataGridViewCellStyle9.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle9.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.vmsDGV.DefaultCellStyle = dataGridViewCellStyle9;
            this.vmsDGV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.vmsDGV.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.vmsDGV.Location = new System.Drawing.Point(0, 26);
            this.vmsDGV.Margin = new System.Windows.Forms.Padding(0);
            this.vmsDGV.Name = "vmsDGV";
            this.vmsDGV.ReadOnly = true;
            this.vmsDGV.RowHeadersVisible = false;
            dataGridViewCellStyle10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(87)))), ((int)(((byte)(109)))));
            dataGridViewCellStyle10.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.Color.Black;
            this.vmsDGV.RowsDefaultCellStyle = dataGridViewCellStyle10;
            this.vmsDGV.RowTemplate.Height = 23;
            this.vmsDGV.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.vmsDGV.Size = new System.Drawing.Size(818, 267);
            this.vmsDGV.TabIndex = 27;
            this.vmsDGV.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.vmsDGV_CellDoubleClick);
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
            this.dgvPagesDivController.Size = new System.Drawing.Size(818, 26);
            this.dgvPagesDivController.TabIndex = 26;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.cbTeacherKey);
            this.panel2.Controls.Add(this.dateTimeInputStartTime);
            this.panel2.Controls.Add(this.iInputDurationEnd);
            this.panel2.Controls.Add(this.btnCancel);
            this.panel2.Controls.Add(this.dateInputEnd);
            this.panel2.Controls.Add(this.lblMsg);
            this.panel2.Controls.Add(this.iInputDurationStart);
            this.panel2.Controls.Add(this.pictureBox1);
            this.panel2.Controls.Add(this.dateInputStart);
            this.panel2.Controls.Add(this.btnQuery);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.rbtnStat);
            this.panel2.Controls.Add(this.dateTimeInputEndTime);
            this.panel2.Controls.Add(this.rbtnDetail);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.chkbClass);
            this.panel2.Controls.Add(this.txbStudentValue);
            this.panel2.Controls.Add(this.chkbCar);
            this.panel2.Controls.Add(this.cbEventType);
            this.panel2.Controls.Add(this.chkbEventType);
            this.panel2.Controls.Add(this.cbClass);
            this.panel2.Controls.Add(this.chkbTime);
            this.panel2.Controls.Add(this.txbTeacherValue);
            this.panel2.Controls.Add(this.chkbTeacher);
            this.panel2.Controls.Add(this.txbCarValue);
            this.panel2.Controls.Add(this.chkbDuration);
            this.panel2.Controls.Add(this.cbStudentKey);
            this.panel2.Controls.Add(this.chkbStudent);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(818, 140);
            this.panel2.TabIndex = 42;
            // 
            // cbTeacherKey
            // 
            this.cbTeacherKey.DisplayMember = "Text";
            this.cbTeacherKey.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbTeacherKey.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTeacherKey.Enabled = false;
            this.cbTeacherKey.ForeColor = System.Drawing.Color.Black;
            this.cbTeacherKey.FormattingEnabled = true;
            this.cbTeacherKey.ItemHeight = 15;
            this.cbTeacherKey.Location = new System.Drawing.Point(305, 40);
            this.cbTeacherKey.Name = "cbTeacherKey";
            this.cbTeacherKey.Size = new System.Drawing.Size(69, 21);
            this.cbTeacherKey.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbTeacherKey.TabIndex = 42;
            // 
            // dateTimeInputStartTime
            // 
            this.dateTimeInputStartTime.AutoAdvance = true;
            // 
            // 
            // 
            this.dateTimeInputStartTime.BackgroundStyle.Class = "DateTimeInputBackground";
            this.dateTimeInputStartTime.ButtonDropDown.Shortcut = DevComponents.DotNetBar.eShortcut.AltDown;
            this.dateTimeInputStartTime.Enabled = false;
            this.dateTimeInputStartTime.ForeColor = System.Drawing.Color.Black;
            this.dateTimeInputStartTime.Format = DevComponents.Editors.eDateTimePickerFormat.Time;
            this.dateTimeInputStartTime.Location = new System.Drawing.Point(707, 12);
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
            // 
            // 
            // 
            this.dateTimeInputStartTime.MonthCalendar.NavigationBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.dateTimeInputStartTime.MonthCalendar.NavigationBackgroundStyle.BackColorGradientAngle = 90;
            this.dateTimeInputStartTime.MonthCalendar.NavigationBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.dateTimeInputStartTime.MonthCalendar.NavigationBackgroundStyle.Class = "";
            this.dateTimeInputStartTime.MonthCalendar.TodayButtonVisible = true;
            this.dateTimeInputStartTime.MonthCalendar.WeeklyMarkedDays = new System.DayOfWeek[0];
            this.dateTimeInputStartTime.Name = "dateTimeInputStartTime";
            this.dateTimeInputStartTime.ShowUpDown = true;
            this.dateTimeInputStartTime.Size = new System.Drawing.Size(92, 21);
            this.dateTimeInputStartTime.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.dateTimeInputStartTime.TabIndex = 35;
            this.dateTimeInputStartTime.Value = new System.DateTime(2010, 12, 4, 0, 0, 0, 0);
            // 
            // iInputDurationEnd
            // 
            // 
            // 
            // 
            this.iInputDurationEnd.BackgroundStyle.Class = "DateTimeInputBackground";
            this.iInputDurationEnd.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.iInputDurationEnd.Enabled = false;
            this.iInputDurationEnd.ForeColor = System.Drawing.Color.Black;
            this.iInputDurationEnd.Location = new System.Drawing.Point(713, 67);
            this.iInputDurationEnd.MinValue = 1;
            this.iInputDurationEnd.Name = "iInputDurationEnd";
            this.iInputDurationEnd.ShowUpDown = true;
            this.iInputDurationEnd.Size = new System.Drawing.Size(86, 21);
            this.iInputDurationEnd.TabIndex = 44;
            this.iInputDurationEnd.Value = 100;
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
            this.btnCancel.TabIndex = 33;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // dateInputEnd
            // 
            // 
            // 
            // 
            this.dateInputEnd.BackgroundStyle.Class = "DateTimeInputBackground";
            this.dateInputEnd.ButtonDropDown.Shortcut = DevComponents.DotNetBar.eShortcut.AltDown;
            this.dateInputEnd.ButtonDropDown.Visible = true;
            this.dateInputEnd.Enabled = false;
            this.dateInputEnd.ForeColor = System.Drawing.Color.Black;
            this.dateInputEnd.Location = new System.Drawing.Point(582, 40);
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
            // 
            // 
            // 
            this.dateInputEnd.MonthCalendar.NavigationBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.dateInputEnd.MonthCalendar.NavigationBackgroundStyle.BackColorGradientAngle = 90;
            this.dateInputEnd.MonthCalendar.NavigationBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.dateInputEnd.MonthCalendar.NavigationBackgroundStyle.Class = "";
            this.dateInputEnd.MonthCalendar.TodayButtonVisible = true;
            this.dateInputEnd.MonthCalendar.WeeklyMarkedDays = new System.DayOfWeek[0];
            this.dateInputEnd.Name = "dateInputEnd";
            this.dateInputEnd.ShowUpDown = true;
            this.dateInputEnd.Size = new System.Drawing.Size(125, 21);
            this.dateInputEnd.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.dateInputEnd.TabIndex = 38;
            this.dateInputEnd.Value = new System.DateTime(2010, 12, 4, 0, 0, 0, 0);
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
            this.lblMsg.Location = new System.Drawing.Point(14, 120);
            this.lblMsg.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(78, 18);
            this.lblMsg.TabIndex = 29;
            this.lblMsg.Text = "未选择设备!";
            // 
            // iInputDurationStart
            // 
            // 
            // 
            // 
            this.iInputDurationStart.BackgroundStyle.Class = "DateTimeInputBackground";
            this.iInputDurationStart.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.iInputDurationStart.Enabled = false;
            this.iInputDurationStart.ForeColor = System.Drawing.Color.Black;
            this.iInputDurationStart.Location = new System.Drawing.Point(582, 67);
            this.iInputDurationStart.MinValue = 1;
            this.iInputDurationStart.Name = "iInputDurationStart";
            this.iInputDurationStart.ShowUpDown = true;
            this.iInputDurationStart.Size = new System.Drawing.Size(100, 21);
            this.iInputDurationStart.TabIndex = 44;
            this.iInputDurationStart.Value = 1;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(38, 77);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(32, 32);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 39;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Visible = false;
            // 
            // dateInputStart
            // 
            // 
            // 
            // 
            this.dateInputStart.BackgroundStyle.Class = "DateTimeInputBackground";
            this.dateInputStart.ButtonDropDown.Shortcut = DevComponents.DotNetBar.eShortcut.AltDown;
            this.dateInputStart.ButtonDropDown.Visible = true;
            this.dateInputStart.Enabled = false;
            this.dateInputStart.ForeColor = System.Drawing.Color.Black;
            this.dateInputStart.Location = new System.Drawing.Point(582, 12);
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
            // 
            // 
            // 
            this.dateInputStart.MonthCalendar.NavigationBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.dateInputStart.MonthCalendar.NavigationBackgroundStyle.BackColorGradientAngle = 90;
            this.dateInputStart.MonthCalendar.NavigationBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.dateInputStart.MonthCalendar.NavigationBackgroundStyle.Class = "";
            this.dateInputStart.MonthCalendar.TodayButtonVisible = true;
            this.dateInputStart.MonthCalendar.WeeklyMarkedDays = new System.DayOfWeek[0];
            this.dateInputStart.Name = "dateInputStart";
            this.dateInputStart.ShowUpDown = true;
            this.dateInputStart.Size = new System.Drawing.Size(125, 21);
            this.dateInputStart.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.dateInputStart.TabIndex = 37;
            this.dateInputStart.Value = new System.DateTime(2010, 12, 4, 0, 0, 0, 0);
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
            this.btnQuery.TabIndex = 34;
            this.btnQuery.Text = "查询";
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(688, 73);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(19, 15);
            this.label2.TabIndex = 43;
            this.label2.Text = "～";
            // 
            // rbtnStat
            // 
            this.rbtnStat.AutoSize = true;
            // 
            // 
            // 
            this.rbtnStat.BackgroundStyle.Class = "";
            this.rbtnStat.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rbtnStat.Location = new System.Drawing.Point(108, 39);
            this.rbtnStat.Name = "rbtnStat";
            this.rbtnStat.Size = new System.Drawing.Size(54, 18);
            this.rbtnStat.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.rbtnStat.TabIndex = 41;
            this.rbtnStat.Text = "统计";
            this.rbtnStat.TextColor = System.Drawing.Color.White;
            // 
            // dateTimeInputEndTime
            // 
            // 
            // 
            // 
            this.dateTimeInputEndTime.BackgroundStyle.Class = "DateTimeInputBackground";
            this.dateTimeInputEndTime.ButtonDropDown.Shortcut = DevComponents.DotNetBar.eShortcut.AltDown;
            this.dateTimeInputEndTime.Enabled = false;
            this.dateTimeInputEndTime.ForeColor = System.Drawing.Color.Black;
            this.dateTimeInputEndTime.Format = DevComponents.Editors.eDateTimePickerFormat.Time;
            this.dateTimeInputEndTime.Location = new System.Drawing.Point(707, 40);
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
            // 
            // 
            // 
            this.dateTimeInputEndTime.MonthCalendar.NavigationBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.dateTimeInputEndTime.MonthCalendar.NavigationBackgroundStyle.BackColorGradientAngle = 90;
            this.dateTimeInputEndTime.MonthCalendar.NavigationBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.dateTimeInputEndTime.MonthCalendar.NavigationBackgroundStyle.Class = "";
            this.dateTimeInputEndTime.MonthCalendar.TodayButtonVisible = true;
            this.dateTimeInputEndTime.MonthCalendar.WeeklyMarkedDays = new System.DayOfWeek[0];
            this.dateTimeInputEndTime.Name = "dateTimeInputEndTime";
            this.dateTimeInputEndTime.ShowUpDown = true;
            this.dateTimeInputEndTime.Size = new System.Drawing.Size(92, 21);
            this.dateTimeInputEndTime.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.dateTimeInputEndTime.TabIndex = 36;
            this.dateTimeInputEndTime.Value = new System.DateTime(2010, 12, 4, 0, 0, 0, 0);
            // 
            // rbtnDetail
            // 
            this.rbtnDetail.AutoSize = true;
            // 
            // 
            // 
            this.rbtnDetail.BackgroundStyle.Class = "";
            this.rbtnDetail.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rbtnDetail.Checked = true;
            this.rbtnDetail.CheckState = System.Windows.Forms.CheckState.Checked;
            this.rbtnDetail.CheckValue = "Y";
            this.rbtnDetail.Location = new System.Drawing.Point(108, 15);
            this.rbtnDetail.Name = "rbtnDetail";
            this.rbtnDetail.Size = new System.Drawing.Size(81, 18);
            this.rbtnDetail.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.rbtnDetail.TabIndex = 41;
            this.rbtnDetail.Text = "详细查询";
            this.rbtnDetail.TextColor = System.Drawing.Color.White;
            this.rbtnDetail.CheckedChanged += new System.EventHandler(this.rbtnDetail_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(557, 35);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(19, 15);
            this.label1.TabIndex = 43;
            this.label1.Text = "～";
            // 
            // chkbClass
            // 
            this.chkbClass.AutoSize = true;
            // 
            // 
            // 
            this.chkbClass.BackgroundStyle.Class = "";
            this.chkbClass.Location = new System.Drawing.Point(220, 94);
            this.chkbClass.Name = "chkbClass";
            this.chkbClass.Size = new System.Drawing.Size(54, 18);
            this.chkbClass.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkbClass.TabIndex = 41;
            this.chkbClass.Text = "科目";
            this.chkbClass.TextColor = System.Drawing.Color.White;
            this.chkbClass.CheckedChanged += new System.EventHandler(this.chkbClass_CheckedChanged);
            // 
            // txbStudentValue
            // 
            this.txbStudentValue.Enabled = false;
            this.txbStudentValue.ForeColor = System.Drawing.Color.Black;
            this.txbStudentValue.Location = new System.Drawing.Point(375, 12);
            this.txbStudentValue.Name = "txbStudentValue";
            this.txbStudentValue.Size = new System.Drawing.Size(100, 21);
            this.txbStudentValue.TabIndex = 40;
            // 
            // chkbCar
            // 
            this.chkbCar.AutoSize = true;
            // 
            // 
            // 
            this.chkbCar.BackgroundStyle.Class = "";
            this.chkbCar.Location = new System.Drawing.Point(220, 70);
            this.chkbCar.Name = "chkbCar";
            this.chkbCar.Size = new System.Drawing.Size(54, 18);
            this.chkbCar.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkbCar.TabIndex = 41;
            this.chkbCar.Text = "车辆";
            this.chkbCar.TextColor = System.Drawing.Color.White;
            this.chkbCar.CheckedChanged += new System.EventHandler(this.chkbCar_CheckedChanged);
            // 
            // cbEventType
            // 
            this.cbEventType.DisplayMember = "Text";
            this.cbEventType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbEventType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbEventType.Enabled = false;
            this.cbEventType.ForeColor = System.Drawing.Color.Black;
            this.cbEventType.FormattingEnabled = true;
            this.cbEventType.ItemHeight = 15;
            this.cbEventType.Location = new System.Drawing.Point(582, 94);
            this.cbEventType.Name = "cbEventType";
            this.cbEventType.Size = new System.Drawing.Size(170, 21);
            this.cbEventType.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbEventType.TabIndex = 42;
            // 
            // chkbEventType
            // 
            this.chkbEventType.AutoSize = true;
            // 
            // 
            // 
            this.chkbEventType.BackgroundStyle.Class = "";
            this.chkbEventType.Location = new System.Drawing.Point(495, 94);
            this.chkbEventType.Name = "chkbEventType";
            this.chkbEventType.Size = new System.Drawing.Size(54, 18);
            this.chkbEventType.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkbEventType.TabIndex = 41;
            this.chkbEventType.Text = "事件";
            this.chkbEventType.TextColor = System.Drawing.Color.White;
            this.chkbEventType.CheckedChanged += new System.EventHandler(this.chkbEventType_CheckedChanged);
            // 
            // cbClass
            // 
            this.cbClass.DisplayMember = "Text";
            this.cbClass.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbClass.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbClass.Enabled = false;
            this.cbClass.ForeColor = System.Drawing.Color.Black;
            this.cbClass.FormattingEnabled = true;
            this.cbClass.ItemHeight = 15;
            this.cbClass.Location = new System.Drawing.Point(305, 94);
            this.cbClass.Name = "cbClass";
            this.cbClass.Size = new System.Drawing.Size(170, 21);
            this.cbClass.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbClass.TabIndex = 42;
            // 
            // chkbTime
            // 
            this.chkbTime.AutoSize = true;
            // 
            // 
            // 
            this.chkbTime.BackgroundStyle.Class = "";
            this.chkbTime.Location = new System.Drawing.Point(495, 13);
            this.chkbTime.Name = "chkbTime";
            this.chkbTime.Size = new System.Drawing.Size(54, 18);
            this.chkbTime.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkbTime.TabIndex = 41;
            this.chkbTime.Text = "时间";
            this.chkbTime.TextColor = System.Drawing.Color.White;
            this.chkbTime.CheckedChanged += new System.EventHandler(this.chkbTime_CheckedChanged);
            // 
            // txbTeacherValue
            // 
            this.txbTeacherValue.Enabled = false;
            this.txbTeacherValue.ForeColor = System.Drawing.Color.Black;
            this.txbTeacherValue.Location = new System.Drawing.Point(375, 40);
            this.txbTeacherValue.Name = "txbTeacherValue";
            this.txbTeacherValue.Size = new System.Drawing.Size(100, 21);
            this.txbTeacherValue.TabIndex = 40;
            // 
            // chkbTeacher
            // 
            this.chkbTeacher.AutoSize = true;
            // 
            // 
            // 
            this.chkbTeacher.BackgroundStyle.Class = "";
            this.chkbTeacher.Location = new System.Drawing.Point(220, 43);
            this.chkbTeacher.Name = "chkbTeacher";
            this.chkbTeacher.Size = new System.Drawing.Size(54, 18);
            this.chkbTeacher.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkbTeacher.TabIndex = 41;
            this.chkbTeacher.Text = "教练";
            this.chkbTeacher.TextColor = System.Drawing.Color.White;
            this.chkbTeacher.CheckedChanged += new System.EventHandler(this.chkbTeacher_CheckedChanged);
            // 
            // txbCarValue
            // 
            this.txbCarValue.Enabled = false;
            this.txbCarValue.ForeColor = System.Drawing.Color.Black;
            this.txbCarValue.Location = new System.Drawing.Point(305, 67);
            this.txbCarValue.Name = "txbCarValue";
            this.txbCarValue.Size = new System.Drawing.Size(170, 21);
            this.txbCarValue.TabIndex = 40;
            // 
            // chkbDuration
            // 
            this.chkbDuration.AutoSize = true;
            // 
            // 
            // 
            this.chkbDuration.BackgroundStyle.Class = "";
            this.chkbDuration.Location = new System.Drawing.Point(495, 70);
            this.chkbDuration.Name = "chkbDuration";
            this.chkbDuration.Size = new System.Drawing.Size(81, 18);
            this.chkbDuration.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkbDuration.TabIndex = 41;
            this.chkbDuration.Text = "培训时长";
            this.chkbDuration.TextColor = System.Drawing.Color.White;
            this.chkbDuration.CheckedChanged += new System.EventHandler(this.chkbDuration_CheckedChanged);
            // 
            // cbStudentKey
            // 
            this.cbStudentKey.DisplayMember = "Text";
            this.cbStudentKey.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbStudentKey.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbStudentKey.Enabled = false;
            this.cbStudentKey.ForeColor = System.Drawing.Color.Black;
            this.cbStudentKey.FormattingEnabled = true;
            this.cbStudentKey.ItemHeight = 15;
            this.cbStudentKey.Location = new System.Drawing.Point(305, 12);
            this.cbStudentKey.Name = "cbStudentKey";
            this.cbStudentKey.Size = new System.Drawing.Size(69, 21);
            this.cbStudentKey.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbStudentKey.TabIndex = 42;
            // 
            // chkbStudent
            // 
            this.chkbStudent.AutoSize = true;
            // 
            // 
            // 
            this.chkbStudent.BackgroundStyle.Class = "";
            this.chkbStudent.Location = new System.Drawing.Point(220, 13);
            this.chkbStudent.Name = "chkbStudent";
            this.chkbStudent.Size = new System.Drawing.Size(54, 18);
            this.chkbStudent.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkbStudent.TabIndex = 41;
            this.chkbStudent.Text = "学员";
            this.chkbStudent.TextColor = System.Drawing.Color.White;
            this.chkbStudent.CheckedChanged += new System.EventHandler(this.chkbStudent_CheckedChanged);
            // 
            // UCDriving
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoScrollMinSize = new System.Drawing.Size(801, 416);
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(87)))), ((int)(((byte)(109)))));
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "UCDriving";
            this.Size = new System.Drawing.Size(818, 433);
            this.Load += new System.EventHandler(this.UCDriving_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.vmsDGV)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dateTimeInputStartTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.iInputDurationEnd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateInputEnd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.iInputDurationStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateInputStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTimeInputEndTime)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private Common.View.DGVPagesDivController dgvPagesDivController;
        private Common.View.VMSDataGridView vmsDGV;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput dateInputStart;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput dateInputEnd;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput dateTimeInputStartTime;
        private System.Windows.Forms.PictureBox pictureBox1;
        private DevComponents.DotNetBar.ButtonX btnQuery;
        private DevComponents.DotNetBar.LabelX lblMsg;
        private DevComponents.DotNetBar.ButtonX btnCancel;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput dateTimeInputEndTime;
        private System.Windows.Forms.Panel panel2;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkbCar;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkbTeacher;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkbStudent;
        private System.Windows.Forms.TextBox txbCarValue;
        private System.Windows.Forms.TextBox txbTeacherValue;
        private System.Windows.Forms.TextBox txbStudentValue;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbStudentKey;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbTeacherKey;
        private System.Windows.Forms.Label label1;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkbTime;
        private DevComponents.Editors.IntegerInput iInputDurationStart;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkbDuration;
        private DevComponents.Editors.IntegerInput iInputDurationEnd;
        private System.Windows.Forms.Label label2;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbClass;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkbClass;
        private DevComponents.DotNetBar.Controls.CheckBoxX rbtnStat;
        private DevComponents.DotNetBar.Controls.CheckBoxX rbtnDetail;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbEventType;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkbEventType;



    }
}
