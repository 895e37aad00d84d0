/*
 * Presents a small filter dialog for alarm records. The user ticks criteria (device ID, device
 * name, alarm type, time range), and the Query button turns the ticked ones into a QueryWStr of
 * strings and passes it to the OnQuery handler. Unticked criteria become empty strings. Nothing is
 * sent when no handler is attached, the time range is not increasing, or no criterion is set. On
 * load the alarm-type list is filled from the AlarmType enum. Closing hides the window, and when
 * an OnQueryFinished handler is attached it is notified and the close is cancelled, so the same
 * instance can be shown again.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevComponents.Editors;
using Common;
using Common.Data;
using Common.View;

namespace Alarm
{
    public class FormQuery : VMS_Form
    {
        /// <summary>
        /// Backing delegate for OnQuery. Null means no subscriber, and in that case the Query
        /// button does nothing at all.
        /// </summary>
        DOnQuery m_eOnQuery;
        /// <summary>
        /// Backing delegate for OnQueryFinished. Whether it is null decides if closing only hides
        /// the form or really closes it.
        /// </summary>
        private EventHandler m_eOnQueryFinished;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel1;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkbAlarmType;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkbDevName;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkbDevID;
        private DevComponents.DotNetBar.Controls.TextBoxX txbDevID;
        private DevComponents.DotNetBar.ButtonX btnQuery;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput dtInputStartTime;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput dtInputStartDate;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkbAlarmTime;
        private DevComponents.DotNetBar.Controls.TextBoxX txbDevName;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbAlarmType;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput dtInputEndTime;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput dtInputEndDate;

        public FormQuery()
        {
            InitializeComponent();

            // The start time is left at its designer value of midnight, so the default range runs
            // from 00:00 today until now.
            dtInputStartDate.Value = DateTime.Now;
            dtInputEndDate.Value = DateTime.Now;
            // The end time takes the current time of day, seconds included, even though the
            // control shows only short time. These defaults are set once in the constructor and
            // are not refreshed when a hidden form is shown again.
            dtInputEndTime.Value = DateTime.Now;
        }

        /// <summary>
        /// 告警查询
        /// </summary>
        public event DOnQuery OnQuery
        {
            add
            {
                DOnQuery _OnQueryOld;
                DOnQuery _OnQueryNew;

                // Lock-free update that retries if another thread swapped the delegate between the
                // read and the compare-exchange.
                do
                {
                    _OnQueryOld = m_eOnQuery;
                    _OnQueryNew = (DOnQuery)Delegate.Combine(_OnQueryOld, value);
                } while (System.Threading.Interlocked.CompareExchange(ref m_eOnQuery, _OnQueryNew, _OnQueryOld) != _OnQueryOld);
            }
            // Uses the same compare-exchange loop as add. Removing a handler that was never added
            // leaves the delegate unchanged, and removing the last one sets the field back to
            // null.
            remove
            {
                DOnQuery _OnQueryOld;
                DOnQuery _OnQueryNew;

                do
                {
                    _OnQueryOld = m_eOnQuery;
                    _OnQueryNew = (DOnQuery)Delegate.Remove(_OnQueryOld, value);
                } while (System.Threading.Interlocked.CompareExchange(ref m_eOnQuery, _OnQueryNew, _OnQueryOld) != _OnQueryOld);
            }
        }

        /// <summary>
        /// 窗口关闭后的通知
        /// </summary>
        public event EventHandler OnQueryFinished
        {
            // Uses the same lock-free pattern as OnQuery, applied to the close notification
            // delegate.
            add
            {
                EventHandler _OnQueryFinishedOld;
                EventHandler _OnQueryFinishedNew;

                do
                {
                    _OnQueryFinishedOld = m_eOnQueryFinished;
                    _OnQueryFinishedNew = (EventHandler)Delegate.Combine(_OnQueryFinishedOld, value);
                } while (System.Threading.Interlocked.CompareExchange(ref m_eOnQueryFinished, _OnQueryFinishedNew, _OnQueryFinishedOld) != _OnQueryFinishedOld);
            }
            remove
            {
                EventHandler _OnQueryFinishedOld;
                EventHandler _OnQueryFinishedNew;

                do
                {
                    _OnQueryFinishedOld = m_eOnQueryFinished;
                    _OnQueryFinishedNew = (EventHandler)Delegate.Remove(_OnQueryFinishedOld, value);
                    
                } while (System.Threading.Interlocked.CompareExchange(ref m_eOnQueryFinished, _OnQueryFinishedNew, _OnQueryFinishedOld) != _OnQueryFinishedOld);
            }
        }

        /// <summary>
        /// Runs three checks in order, each ending the click without sending: no subscriber, an
        /// invalid time range (the only case with a message), and no criterion set.
        /// </summary>
        private void btnQuery_Click(object sender, EventArgs e)
        {
            if (m_eOnQuery == null)
            {
                return;
            }

            // Validation runs before the query is built, so an invalid range never reaches the
            // handler.
            if (ValidateData() == false)
            {
                return;
            }

            QueryWStr query = new QueryWStr();

            // A ticked box sends the text exactly as typed, untrimmed, so text made only of spaces
            // is still sent as a criterion.
            query.DevID = chkbDevID.Checked ? txbDevID.Text : string.Empty;
            query.DevName = chkbDevName.Checked ? txbDevName.Text : string.Empty;
            // The query carries the displayed description, not the AlarmType held in the item's
            // Tag.
            query.Type = chkbAlarmType.Checked ? cbAlarmType.Text : string.Empty;
            // Dates use the current culture's short date pattern and times its long time pattern,
            // for example 9/20/2011 and 8:30:00 AM under en-US. Seconds come from the control's
            // value, not from what it displays.
            query.StartD = chkbAlarmTime.Checked ? dtInputStartDate.Value.ToShortDateString() : string.Empty;
            query.StartT = chkbAlarmTime.Checked ? dtInputStartTime.Value.ToLongTimeString() : string.Empty;
            query.EndD = chkbAlarmTime.Checked ? dtInputEndDate.Value.ToShortDateString() : string.Empty;
            query.EndT = chkbAlarmTime.Checked ? dtInputEndTime.Value.ToLongTimeString() : string.Empty;

            // StartD alone stands for the whole time range, since all four date and time fields
            // are filled or left empty together. A ticked box with empty text also counts as
            // unset, so nothing is sent.
            if (query.Type == string.Empty && query.DevID == string.Empty &&
                query.DevName == string.Empty && query.StartD == string.Empty)
            {
                return;
            }

            // Criteria go out as current-culture strings, so the handler must parse them with the
            // same culture.
            m_eOnQuery(query);
        }

        /// <summary>
        /// 验证数据。如果失败返回false，成功返回true
        /// </summary>
        /// <returns></returns>
        private bool ValidateData()
        {
            // With the time range unticked there is nothing to check, and the data passes.
            if (chkbAlarmTime.Checked)
            {
                // Converting to strings drops the date control's time of day and the time
                // control's date, along with any fraction of a second. Only the parts shown below
                // are compared.
                string szSD = dtInputStartDate.Value.ToShortDateString();   //开始日期
                string szSTime = dtInputStartTime.Value.ToLongTimeString();//开始时间
                string szET = dtInputEndDate.Value.ToShortDateString();    //结束日期
                string szETime = dtInputEndTime.Value.ToLongTimeString();  //结束时间

                // The date comes from the date control and the time of day from the time control.
                // For example, a start date of 20 Sep 2011 and a start time of 08:30:00 give
                // 2011-09-20 08:30:00. The strings are built and parsed in the same culture.
                DateTime dtS = DateTime.Parse(szSD + " " + szSTime);
                DateTime dtE = DateTime.Parse(szET + " " + szETime);

                // An equal start and end counts as an invalid range, not an empty one.
                if (dtS >= dtE)
                {
                    // Uses the localized message when the language table has the key, or the
                    // built-in text otherwise.
                    MsgBox.Warning(Common.Localizable.LangMng.DictStrTableMsg.ContainsKey("errorTimeErr") ?
                        Common.Localizable.LangMng.DictStrTableMsg["errorTimeErr"] : "时间设置有误！");
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Only reached when FormClosing let the close go ahead, which happens only when no
        /// OnQueryFinished handler is attached.
        /// </summary>
        private void FormQuery_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (m_eOnQueryFinished == null)
            {
                return;
            }

            // Raised with null EventArgs, so handlers must not read the second argument.
            m_eOnQueryFinished(this, null);
        }

        /// <summary>
        /// Load fires once, when the form is first shown. Because closing normally only hides the
        /// form, the alarm-type list is filled a single time and is not duplicated on later shows.
        /// Lang_Changing runs before the list is filled.
        /// </summary>
        private void FormQuery_Load(object sender, EventArgs e)
        {
            Lang_Changing(null, null);
            InitAlarmType();
        }


        private void InitAlarmType()
        {
            // Enum.GetValues returns values sorted by their numeric value. Each item shows the
            // text from GetAlarmDesc and keeps the enum value in its Tag.
            foreach (AlarmType iAlarmType in Enum.GetValues(typeof(AlarmType)))
            {
                AlarmInfo AlarmInfo = null;
                switch (iAlarmType)
                {
                    // These types are never offered as filter choices.
                    case AlarmType.AlarmType_Invalid:
                        continue;
                    default:
                        break;
                }

                AlarmInfo = new AlarmInfo();
                AlarmInfo.eAlarmType = iAlarmType;
                DevComponents.Editors.ComboItem item = new DevComponents.Editors.ComboItem();
                item.Text = CommonHelper.GetAlarmDesc(iAlarmType);
                item.Tag = iAlarmType;
                cbAlarmType.Items.Add(item);
            }

            // Throws if every AlarmType value was skipped and the list is empty.
            cbAlarmType.SelectedIndex = 0;
            
        }

        /// <summary>
        /// The window is hidden first either way, but the close is cancelled only when an
        /// OnQueryFinished handler is attached; with none, the form really closes.
        /// </summary>
        private void FormQuery_FormClosing(object sender, FormClosingEventArgs e)
        {
            Visible = false;

            if (m_eOnQueryFinished == null)
            {
                return;
            }
            // The handler runs before Cancel is set, again with null EventArgs. Because the close
            // is then cancelled, FormClosed does not fire and the handler is not called a second
            // time.
            m_eOnQueryFinished(this, null);
            e.Cancel = true; //关闭时只隐藏而已。
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.cbAlarmType = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.dtInputEndTime = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.dtInputStartTime = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.dtInputEndDate = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.dtInputStartDate = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.txbDevName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txbDevID = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnQuery = new DevComponents.DotNetBar.ButtonX();
            this.chkbAlarmTime = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkbAlarmType = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkbDevName = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkbDevID = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtInputEndTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtInputStartTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtInputEndDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtInputStartDate)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(87)))), ((int)(((byte)(109)))));
            this.panel1.Controls.Add(this.cbAlarmType);
            this.panel1.Controls.Add(this.dtInputEndTime);
            this.panel1.Controls.Add(this.dtInputStartTime);
            this.panel1.Controls.Add(this.dtInputEndDate);
            this.panel1.Controls.Add(this.dtInputStartDate);
            this.panel1.Controls.Add(this.txbDevName);
            this.panel1.Controls.Add(this.txbDevID);
            this.panel1.Controls.Add(this.btnQuery);
            this.panel1.Controls.Add(this.chkbAlarmTime);
            this.panel1.Controls.Add(this.chkbAlarmType);
            this.panel1.Controls.Add(this.chkbDevName);
            this.panel1.Controls.Add(this.chkbDevID);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(263, 216);
            this.panel1.TabIndex = 0;
            // 
            // cbAlarmType
            // 
            this.cbAlarmType.DisplayMember = "Text";
            this.cbAlarmType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbAlarmType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAlarmType.FocusCuesEnabled = false;
            this.cbAlarmType.FormattingEnabled = true;
            this.cbAlarmType.ItemHeight = 15;
            this.cbAlarmType.Location = new System.Drawing.Point(100, 36);
            this.cbAlarmType.Name = "cbAlarmType";
            this.cbAlarmType.Size = new System.Drawing.Size(149, 21);
            this.cbAlarmType.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbAlarmType.TabIndex = 3;
            // 
            // dtInputEndTime
            // 
            // 
            // 
            // 
            this.dtInputEndTime.BackgroundStyle.Class = "DateTimeInputBackground";
            // 
            // 
            // 
            this.dtInputEndTime.ButtonDropDown.Shortcut = DevComponents.DotNetBar.eShortcut.AltDown;
            this.dtInputEndTime.ButtonDropDown.Visible = true;
            this.dtInputEndTime.Format = DevComponents.Editors.eDateTimePickerFormat.ShortTime;
            this.dtInputEndTime.Location = new System.Drawing.Point(100, 160);
            // 
            // 
            // 
            this.dtInputEndTime.MonthCalendar.AnnuallyMarkedDates = new System.DateTime[0];
            this.dtInputEndTime.MonthCalendar.BackgroundStyle.BackColor = System.Drawing.SystemColors.Window;
            this.dtInputEndTime.MonthCalendar.BackgroundStyle.Class = "";
            this.dtInputEndTime.MonthCalendar.ClearButtonVisible = true;
            // 
            // 
            // 
            this.dtInputEndTime.MonthCalendar.CommandsBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.dtInputEndTime.MonthCalendar.CommandsBackgroundStyle.BackColorGradientAngle = 90;
            this.dtInputEndTime.MonthCalendar.CommandsBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.dtInputEndTime.MonthCalendar.CommandsBackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.dtInputEndTime.MonthCalendar.CommandsBackgroundStyle.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.dtInputEndTime.MonthCalendar.CommandsBackgroundStyle.BorderTopWidth = 1;
            this.dtInputEndTime.MonthCalendar.CommandsBackgroundStyle.Class = "";
            this.dtInputEndTime.MonthCalendar.DisplayMonth = new System.DateTime(2011, 9, 1, 0, 0, 0, 0);
            this.dtInputEndTime.MonthCalendar.MarkedDates = new System.DateTime[0];
            this.dtInputEndTime.MonthCalendar.MonthlyMarkedDates = new System.DateTime[0];
            // 
            // 
            // 
            this.dtInputEndTime.MonthCalendar.NavigationBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground2;
            this.dtInputEndTime.MonthCalendar.NavigationBackgroundStyle.BackColorGradientAngle = 90;
            this.dtInputEndTime.MonthCalendar.NavigationBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground;
            this.dtInputEndTime.MonthCalendar.NavigationBackgroundStyle.Class = "";
            this.dtInputEndTime.MonthCalendar.TodayButtonVisible = true;
            this.dtInputEndTime.MonthCalendar.WeeklyMarkedDays = new System.DayOfWeek[0];
            this.dtInputEndTime.Name = "dtInputEndTime";
            this.dtInputEndTime.Size = new System.Drawing.Size(150, 21);
            this.dtInputEndTime.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.dtInputEndTime.TabIndex = 2;
            this.dtInputEndTime.Value = new System.DateTime(2011, 9, 20, 0, 0, 0, 0);
            // 
            // dtInputStartTime
            // 
            // 
            // 
            // 
            this.dtInputStartTime.BackgroundStyle.Class = "DateTimeInputBackground";
            // 
            // 
            // 
            this.dtInputStartTime.ButtonDropDown.Shortcut = DevComponents.DotNetBar.eShortcut.AltDown;
            this.dtInputStartTime.ButtonDropDown.Visible = true;
            this.dtInputStartTime.Format = DevComponents.Editors.eDateTimePickerFormat.ShortTime;
            this.dtInputStartTime.Location = new System.Drawing.Point(100, 112);
            // 
            // 
            // 
            this.dtInputStartTime.MonthCalendar.AnnuallyMarkedDates = new System.DateTime[0];
            this.dtInputStartTime.MonthCalendar.BackgroundStyle.BackColor = System.Drawing.SystemColors.Window;
            this.dtInputStartTime.MonthCalendar.BackgroundStyle.Class = "";
            this.dtInputStartTime.MonthCalendar.ClearButtonVisible = true;
            // 
            // 
            // 
            this.dtInputStartTime.MonthCalendar.CommandsBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.dtInputStartTime.MonthCalendar.CommandsBackgroundStyle.BackColorGradientAngle = 90;
            this.dtInputStartTime.MonthCalendar.CommandsBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.dtInputStartTime.MonthCalendar.CommandsBackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.dtInputStartTime.MonthCalendar.CommandsBackgroundStyle.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.dtInputStartTime.MonthCalendar.CommandsBackgroundStyle.BorderTopWidth = 1;
            this.dtInputStartTime.MonthCalendar.CommandsBackgroundStyle.Class = "";
            this.dtInputStartTime.MonthCalendar.DisplayMonth = new System.DateTime(2011, 9, 1, 0, 0, 0, 0);
            this.dtInputStartTime.MonthCalendar.MarkedDates = new System.DateTime[0];
            this.dtInputStartTime.MonthCalendar.MonthlyMarkedDates = new System.DateTime[0];
            // 
            // 
            // 
            this.dtInputStartTime.MonthCalendar.NavigationBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground2;
            this.dtInputStartTime.MonthCalendar.NavigationBackgroundStyle.BackColorGradientAngle = 90;
            this.dtInputStartTime.MonthCalendar.NavigationBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground;
            this.dtInputStartTime.MonthCalendar.NavigationBackgroundStyle.Class = "";
            this.dtInputStartTime.MonthCalendar.TodayButtonVisible = true;
            this.dtInputStartTime.MonthCalendar.WeeklyMarkedDays = new System.DayOfWeek[0];
            this.dtInputStartTime.Name = "dtInputStartTime";
            this.dtInputStartTime.Size = new System.Drawing.Size(150, 21);
            this.dtInputStartTime.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.dtInputStartTime.TabIndex = 2;
            this.dtInputStartTime.Value = new System.DateTime(2011, 9, 20, 0, 0, 0, 0);
            // 
            // dtInputEndDate
            // 
            // 
            // 
            // 
            this.dtInputEndDate.BackgroundStyle.Class = "DateTimeInputBackground";
            // 
            // 
            // 
            this.dtInputEndDate.ButtonDropDown.Shortcut = DevComponents.DotNetBar.eShortcut.AltDown;
            this.dtInputEndDate.ButtonDropDown.Visible = true;
            this.dtInputEndDate.Location = new System.Drawing.Point(100, 138);
            // 
            // 
            // 
            this.dtInputEndDate.MonthCalendar.AnnuallyMarkedDates = new System.DateTime[0];
            this.dtInputEndDate.MonthCalendar.BackgroundStyle.BackColor = System.Drawing.SystemColors.Window;
            this.dtInputEndDate.MonthCalendar.BackgroundStyle.Class = "";
            this.dtInputEndDate.MonthCalendar.ClearButtonVisible = true;
            // 
            // 
            // 
            this.dtInputEndDate.MonthCalendar.CommandsBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.dtInputEndDate.MonthCalendar.CommandsBackgroundStyle.BackColorGradientAngle = 90;
            this.dtInputEndDate.MonthCalendar.CommandsBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.dtInputEndDate.MonthCalendar.CommandsBackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.dtInputEndDate.MonthCalendar.CommandsBackgroundStyle.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.dtInputEndDate.MonthCalendar.CommandsBackgroundStyle.BorderTopWidth = 1;
            this.dtInputEndDate.MonthCalendar.CommandsBackgroundStyle.Class = "";
            this.dtInputEndDate.MonthCalendar.DisplayMonth = new System.DateTime(2011, 9, 1, 0, 0, 0, 0);
            this.dtInputEndDate.MonthCalendar.MarkedDates = new System.DateTime[0];
            this.dtInputEndDate.MonthCalendar.MonthlyMarkedDates = new System.DateTime[0];
            // 
            // 
            // 
            this.dtInputEndDate.MonthCalendar.NavigationBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground2;
            this.dtInputEndDate.MonthCalendar.NavigationBackgroundStyle.BackColorGradientAngle = 90;
            this.dtInputEndDate.MonthCalendar.NavigationBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground;
            this.dtInputEndDate.MonthCalendar.NavigationBackgroundStyle.Class = "";
            this.dtInputEndDate.MonthCalendar.TodayButtonVisible = true;
            this.dtInputEndDate.MonthCalendar.WeeklyMarkedDays = new System.DayOfWeek[0];
            this.dtInputEndDate.Name = "dtInputEndDate";
            this.dtInputEndDate.Size = new System.Drawing.Size(150, 21);
            this.dtInputEndDate.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.dtInputEndDate.TabIndex = 2;
            this.dtInputEndDate.Value = new System.DateTime(2011, 9, 20, 0, 0, 0, 0);
            // 
            // dtInputStartDate
            // 
            // 
            // 
            // 
            this.dtInputStartDate.BackgroundStyle.Class = "DateTimeInputBackground";
            // 
            // 
            // 
            this.dtInputStartDate.ButtonDropDown.Shortcut = DevComponents.DotNetBar.eShortcut.AltDown;
            this.dtInputStartDate.ButtonDropDown.Visible = true;
            this.dtInputStartDate.Location = new System.Drawing.Point(100, 90);
            // 
            // 
            // 
            this.dtInputStartDate.MonthCalendar.AnnuallyMarkedDates = new System.DateTime[0];
            this.dtInputStartDate.MonthCalendar.BackgroundStyle.BackColor = System.Drawing.SystemColors.Window;
            this.dtInputStartDate.MonthCalendar.BackgroundStyle.Class = "";
            this.dtInputStartDate.MonthCalendar.CommandsBackgroundStyle.Class = "";
            this.dtInputStartDate.MonthCalendar.DisplayMonth = new System.DateTime(2011, 9, 1, 0, 0, 0, 0);
            this.dtInputStartDate.MonthCalendar.MarkedDates = new System.DateTime[0];
            this.dtInputStartDate.MonthCalendar.MonthlyMarkedDates = new System.DateTime[0];
            // 
            // 
            // 
            this.dtInputStartDate.MonthCalendar.NavigationBackgroundStyle.Class = "";
            this.dtInputStartDate.MonthCalendar.WeeklyMarkedDays = new System.DayOfWeek[0];
            this.dtInputStartDate.Name = "dtInputStartDate";
            this.dtInputStartDate.Size = new System.Drawing.Size(150, 21);
            this.dtInputStartDate.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.dtInputStartDate.TabIndex = 2;
            this.dtInputStartDate.Value = new System.DateTime(2011, 9, 20, 0, 0, 0, 0);
            // 
            // txbDevName
            // 
            // 
            // 
            // 
            this.txbDevName.Border.Class = "TextBoxBorder";
            this.txbDevName.Location = new System.Drawing.Point(100, 63);
            this.txbDevName.Name = "txbDevName";
            this.txbDevName.Size = new System.Drawing.Size(149, 21);
            this.txbDevName.TabIndex = 1;
            // 
            // txbDevID
            // 
            // 
            // 
            // 
            this.txbDevID.Border.Class = "TextBoxBorder";
            this.txbDevID.Location = new System.Drawing.Point(100, 9);
            this.txbDevID.Name = "txbDevID";
            this.txbDevID.Size = new System.Drawing.Size(149, 21);
            this.txbDevID.TabIndex = 1;
            // 
            // btnQuery
            // 
            this.btnQuery.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnQuery.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.btnQuery.FocusCuesEnabled = false;
            this.btnQuery.Location = new System.Drawing.Point(120, 187);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(75, 23);
            this.btnQuery.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnQuery.TabIndex = 0;
            this.btnQuery.Text = "筛选";
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // chkbAlarmTime
            // 
            this.chkbAlarmTime.AutoSize = true;
            // 
            // 
            // 
            this.chkbAlarmTime.BackgroundStyle.Class = "";
            this.chkbAlarmTime.FocusCuesEnabled = false;
            this.chkbAlarmTime.Location = new System.Drawing.Point(7, 91);
            this.chkbAlarmTime.Name = "chkbAlarmTime";
            this.chkbAlarmTime.Size = new System.Drawing.Size(81, 18);
            this.chkbAlarmTime.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkbAlarmTime.TabIndex = 0;
            this.chkbAlarmTime.Text = "告警时间";
            this.chkbAlarmTime.TextColor = System.Drawing.Color.White;
            // 
            // chkbAlarmType
            // 
            this.chkbAlarmType.AutoSize = true;
            // 
            // 
            // 
            this.chkbAlarmType.BackgroundStyle.Class = "";
            this.chkbAlarmType.FocusCuesEnabled = false;
            this.chkbAlarmType.Location = new System.Drawing.Point(7, 37);
            this.chkbAlarmType.Name = "chkbAlarmType";
            this.chkbAlarmType.Size = new System.Drawing.Size(81, 18);
            this.chkbAlarmType.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkbAlarmType.TabIndex = 0;
            this.chkbAlarmType.Text = "告警类型";
            this.chkbAlarmType.TextColor = System.Drawing.Color.White;
            // 
            // chkbDevName
            // 
            this.chkbDevName.AutoSize = true;
            // 
            // 
            // 
            this.chkbDevName.BackgroundStyle.Class = "";
            this.chkbDevName.FocusCuesEnabled = false;
            this.chkbDevName.Location = new System.Drawing.Point(7, 64);
            this.chkbDevName.Name = "chkbDevName";
            this.chkbDevName.Size = new System.Drawing.Size(81, 18);
            this.chkbDevName.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkbDevName.TabIndex = 0;
            this.chkbDevName.Text = "设备名称";
            this.chkbDevName.TextColor = System.Drawing.Color.White;
            // 
            // chkbDevID
            // 
            this.chkbDevID.AutoSize = true;
            // 
            // 
            // 
            this.chkbDevID.BackgroundStyle.Class = "";
            this.chkbDevID.Checked = true;
            this.chkbDevID.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkbDevID.CheckValue = "Y";
            this.chkbDevID.FocusCuesEnabled = false;
            this.chkbDevID.Location = new System.Drawing.Point(7, 10);
            this.chkbDevID.Name = "chkbDevID";
            this.chkbDevID.Size = new System.Drawing.Size(66, 18);
            this.chkbDevID.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkbDevID.TabIndex = 0;
            this.chkbDevID.Text = "设备ID";
            this.chkbDevID.TextColor = System.Drawing.Color.White;
            // 
            // FormQuery
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(263, 216);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(271, 242);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(271, 242);
            this.Name = "FormQuery";
            this.ShowIcon = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "告警记录筛选";
            this.Load += new System.EventHandler(this.FormQuery_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormQuery_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormQuery_FormClosing);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtInputEndTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtInputStartTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtInputEndDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtInputStartDate)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }

    /// <summary>
    /// Criteria sent to the host. An unused criterion is an empty string, never null.
    /// </summary>
    public class QueryWStr
    {
        /// <summary>
        /// Device ID text when its box is ticked, otherwise empty.
        /// </summary>
        public string DevID = string.Empty;
        public string DevName = string.Empty;
        /// <summary>
        /// Alarm type as the description text shown in the list. A receiver needing the enum value
        /// has to map the text back.
        /// </summary>
        public string Type = string.Empty;

        /// <summary>
        /// The start instant is split into a date string and a time string. ValidateData joins such
        /// a pair with a single space and parses it in the current culture, so a receiver doing the
        /// same join gets the same instant.
        /// </summary>
        public string StartD = string.Empty;
        public string StartT = string.Empty;

        /// <summary>
        /// End date and time follow the same format as the start pair. When sent, the end is
        /// strictly later than the start.
        /// </summary>
        public string EndD = string.Empty;
        public string EndT = string.Empty;
    }
}
