using Common;
namespace DevCtrller.View
{
    partial class MapLineCtrl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnlmap = new System.Windows.Forms.Panel();
            this.expandableSplitter1 = new DevComponents.DotNetBar.ExpandableSplitter();
            this.pnlLeft = new System.Windows.Forms.Panel();
            this.tabCtrlLine = new DevComponents.DotNetBar.TabControl();
            this.tabCtrlPnlBroadcast = new DevComponents.DotNetBar.TabControlPanel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.txbFindKey = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnFind = new DevComponents.DotNetBar.ButtonX();
            this.dgvLocalLineList = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.colLocalLineName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLocalLineIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLocalLineTriggerMode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLocalLineType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLocalLinePointCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLocalLineWidth = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLocalLineLength = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLocalLineEnable = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.btnImport = new DevComponents.DotNetBar.ButtonX();
            this.btnSaveNo = new DevComponents.DotNetBar.ButtonX();
            this.btnSetAll = new DevComponents.DotNetBar.ButtonX();
            this.tabiLocalLine = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel1 = new DevComponents.DotNetBar.TabControlPanel();
            this.pnlLineState = new System.Windows.Forms.Panel();
            this.dgvLineState = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.colLineStateIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLineStateType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLineStateEnable = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.btnSetState = new DevComponents.DotNetBar.ButtonX();
            this.btnGetState = new DevComponents.DotNetBar.ButtonX();
            this.tabiLineState = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabCtrlPnlLED = new DevComponents.DotNetBar.TabControlPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.dgvDevLineList = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.colDevID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDevLineIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDevLineTriggerMode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDevLineType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDevLinePointCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDevLineWidth = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDevLineEnable = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.btnGetDevSideline = new DevComponents.DotNetBar.ButtonX();
            this.btnGetDevLine = new DevComponents.DotNetBar.ButtonX();
            this.tabiDevLine = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel2 = new DevComponents.DotNetBar.TabControlPanel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.btnExportMarker = new DevComponents.DotNetBar.ButtonX();
            this.btnImportMarker = new DevComponents.DotNetBar.ButtonX();
            this.dgvMarker = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.colMarkerIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMarkerFile = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMarkerNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMarkerEnable = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.tabiMarker = new DevComponents.DotNetBar.TabItem(this.components);
            this.lblStateList = new DevComponents.DotNetBar.LabelX();
            this.rhbState = new System.Windows.Forms.RichTextBox();
            this.cMenuState = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsMenuiClearMsg = new System.Windows.Forms.ToolStripMenuItem();
            this.epnlSetting = new DevComponents.DotNetBar.ExpandablePanel();
            this.cbTriggerMode = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cbNo = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.intInputRadius = new Common.IntInputCtrl();
            this.chkbMarker = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkbLange = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkbLine = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.btnClear = new DevComponents.DotNetBar.ButtonX();
            this.lblTriggerMode = new DevComponents.DotNetBar.LabelX();
            this.btnStart = new DevComponents.DotNetBar.ButtonX();
            this.lblNo = new DevComponents.DotNetBar.LabelX();
            this.lblRadius = new DevComponents.DotNetBar.LabelX();
            this.lblName = new DevComponents.DotNetBar.LabelX();
            this.btnSave = new DevComponents.DotNetBar.ButtonX();
            this.txbLineFileName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.menuLineList = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuiSendToDevice = new System.Windows.Forms.ToolStripMenuItem();
            this.menuiShowOnMap = new System.Windows.Forms.ToolStripMenuItem();
            this.menuiRemoveFromMap = new System.Windows.Forms.ToolStripMenuItem();
            this.menuiDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuiLineModify = new System.Windows.Forms.ToolStripMenuItem();
            this.cmenuDevlineList = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsMenuiShowDevlineOnMap = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuiRemoveDevLineFromMap = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuiSaveDevLineAs = new System.Windows.Forms.ToolStripMenuItem();
            this.cmenuMarkerList = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsMenuiMarkerShowOnMap = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmenuiMarkerEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmenuiMarkerDel = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmenuiMarkerEnable = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1.SuspendLayout();
            this.pnlLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabCtrlLine)).BeginInit();
            this.tabCtrlLine.SuspendLayout();
            this.tabCtrlPnlBroadcast.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLocalLineList)).BeginInit();
            this.tabControlPanel1.SuspendLayout();
            this.pnlLineState.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLineState)).BeginInit();
            this.tabCtrlPnlLED.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDevLineList)).BeginInit();
            this.tabControlPanel2.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMarker)).BeginInit();
            this.cMenuState.SuspendLayout();
            this.epnlSetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.intInputRadius)).BeginInit();
            this.menuLineList.SuspendLayout();
            this.cmenuDevlineList.SuspendLayout();
            this.cmenuMarkerList.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.pnlmap);
            this.panel1.Controls.Add(this.expandableSplitter1);
            this.panel1.Controls.Add(this.pnlLeft);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(980, 655);
            this.panel1.TabIndex = 4;
            // 
            // pnlmap
            // 
            this.pnlmap.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlmap.Location = new System.Drawing.Point(355, 0);
            this.pnlmap.Name = "pnlmap";
            this.pnlmap.Size = new System.Drawing.Size(625, 655);
            this.pnlmap.TabIndex = 5;
            // 
            // expandableSplitter1
            // 
            this.expandableSplitter1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(132)))), ((int)(((byte)(130)))), ((int)(((byte)(132)))));
            this.expandableSplitter1.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(87)))), ((int)(((byte)(109)))));
            this.expandableSplitter1.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.expandableSplitter1.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.expandableSplitter1.ExpandableControl = this.pnlLeft;
            this.expandableSplitter1.ExpandFillColor = System.Drawing.Color.Gray;
            this.expandableSplitter1.ExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.expandableSplitter1.ExpandLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.expandableSplitter1.ExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.expandableSplitter1.GripDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(87)))), ((int)(((byte)(109)))));
            this.expandableSplitter1.GripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.expandableSplitter1.GripLightColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(87)))), ((int)(((byte)(109)))));
            this.expandableSplitter1.GripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.expandableSplitter1.HotBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(151)))), ((int)(((byte)(61)))));
            this.expandableSplitter1.HotBackColor2 = System.Drawing.Color.Blue;
            this.expandableSplitter1.HotBackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.expandableSplitter1.HotBackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground;
            this.expandableSplitter1.HotExpandFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(110)))), ((int)(((byte)(121)))));
            this.expandableSplitter1.HotExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.expandableSplitter1.HotExpandLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.expandableSplitter1.HotExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitter1.HotGripDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(110)))), ((int)(((byte)(121)))));
            this.expandableSplitter1.HotGripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.expandableSplitter1.HotGripLightColor = System.Drawing.Color.White;
            this.expandableSplitter1.HotGripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.expandableSplitter1.Location = new System.Drawing.Point(350, 0);
            this.expandableSplitter1.Name = "expandableSplitter1";
            this.expandableSplitter1.Size = new System.Drawing.Size(5, 655);
            this.expandableSplitter1.Style = DevComponents.DotNetBar.eSplitterStyle.Office2007;
            this.expandableSplitter1.TabIndex = 6;
            this.expandableSplitter1.TabStop = false;
            // 
            // pnlLeft
            // 
            this.pnlLeft.AutoScroll = true;
            this.pnlLeft.AutoScrollMinSize = new System.Drawing.Size(280, 627);
            this.pnlLeft.Controls.Add(this.tabCtrlLine);
            this.pnlLeft.Controls.Add(this.lblStateList);
            this.pnlLeft.Controls.Add(this.rhbState);
            this.pnlLeft.Controls.Add(this.epnlSetting);
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLeft.Location = new System.Drawing.Point(0, 0);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Size = new System.Drawing.Size(350, 655);
            this.pnlLeft.TabIndex = 4;
            // 
            // tabCtrlLine
            // 
            this.tabCtrlLine.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabCtrlLine.AutoHideSystemBox = false;
            this.tabCtrlLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(87)))), ((int)(((byte)(109)))));
            this.tabCtrlLine.CanReorderTabs = false;
            // 
            // 
            // 
            this.tabCtrlLine.ColorScheme.TabBackground = System.Drawing.Color.DarkGray;
            this.tabCtrlLine.ColorScheme.TabBackground2 = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(87)))), ((int)(((byte)(109)))));
            this.tabCtrlLine.ColorScheme.TabItemBackground = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(87)))), ((int)(((byte)(109)))));
            this.tabCtrlLine.ColorScheme.TabItemBackground2 = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(87)))), ((int)(((byte)(109)))));
            this.tabCtrlLine.ColorScheme.TabItemBorder = System.Drawing.Color.FromArgb(((int)(((byte)(145)))), ((int)(((byte)(150)))), ((int)(((byte)(162)))));
            this.tabCtrlLine.ColorScheme.TabItemHotBackground = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(87)))), ((int)(((byte)(109)))));
            this.tabCtrlLine.ColorScheme.TabItemHotBackground2 = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(87)))), ((int)(((byte)(109)))));
            this.tabCtrlLine.ColorScheme.TabItemHotText = System.Drawing.Color.DodgerBlue;
            this.tabCtrlLine.ColorScheme.TabItemSelectedBackground = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(87)))), ((int)(((byte)(109)))));
            this.tabCtrlLine.ColorScheme.TabItemSelectedBackground2 = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(87)))), ((int)(((byte)(109)))));
            this.tabCtrlLine.ColorScheme.TabItemSelectedText = System.Drawing.Color.White;
            this.tabCtrlLine.ColorScheme.TabItemText = System.Drawing.Color.White;
            this.tabCtrlLine.ColorScheme.TabPanelBackground = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(87)))), ((int)(((byte)(109)))));
            this.tabCtrlLine.ColorScheme.TabPanelBackground2 = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(87)))), ((int)(((byte)(109)))));
            this.tabCtrlLine.Controls.Add(this.tabCtrlPnlBroadcast);
            this.tabCtrlLine.Controls.Add(this.tabControlPanel1);
            this.tabCtrlLine.Controls.Add(this.tabCtrlPnlLED);
            this.tabCtrlLine.Controls.Add(this.tabControlPanel2);
            this.tabCtrlLine.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tabCtrlLine.Location = new System.Drawing.Point(0, 190);
            this.tabCtrlLine.Name = "tabCtrlLine";
            this.tabCtrlLine.SelectedTabFont = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.tabCtrlLine.SelectedTabIndex = 0;
            this.tabCtrlLine.ShowFocusRectangle = false;
            this.tabCtrlLine.Size = new System.Drawing.Size(350, 345);
            this.tabCtrlLine.Style = DevComponents.DotNetBar.eTabStripStyle.VisualStudio2010Dock;
            this.tabCtrlLine.TabIndex = 21;
            this.tabCtrlLine.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.SingleLineFit;
            this.tabCtrlLine.Tabs.Add(this.tabiLocalLine);
            this.tabCtrlLine.Tabs.Add(this.tabiDevLine);
            this.tabCtrlLine.Tabs.Add(this.tabiLineState);
            this.tabCtrlLine.Tabs.Add(this.tabiMarker);
            this.tabCtrlLine.Text = "tabControl2";
            // 
            // tabCtrlPnlBroadcast
            // 
            this.tabCtrlPnlBroadcast.CanvasColor = System.Drawing.Color.Gray;
            this.tabCtrlPnlBroadcast.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.tabCtrlPnlBroadcast.Controls.Add(this.panel3);
            this.tabCtrlPnlBroadcast.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabCtrlPnlBroadcast.Location = new System.Drawing.Point(0, 47);
            this.tabCtrlPnlBroadcast.Name = "tabCtrlPnlBroadcast";
            this.tabCtrlPnlBroadcast.Padding = new System.Windows.Forms.Padding(1);
            this.tabCtrlPnlBroadcast.Size = new System.Drawing.Size(350, 298);
            // 
            // 
            // 
            this.tabCtrlPnlBroadcast.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.tabCtrlPnlBroadcast.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(87)))), ((int)(((byte)(109)))));
            this.tabCtrlPnlBroadcast.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabCtrlPnlBroadcast.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(141)))), ((int)(((byte)(147)))), ((int)(((byte)(160)))));
            this.tabCtrlPnlBroadcast.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Bottom) 
            | DevComponents.DotNetBar.eBorderSide.Right)));
            this.tabCtrlPnlBroadcast.Style.GradientAngle = -90;
            this.tabCtrlPnlBroadcast.TabIndex = 3;
            this.tabCtrlPnlBroadcast.TabItem = this.tabiLocalLine;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(87)))), ((int)(((byte)(109)))));
            this.panel3.Controls.Add(this.txbFindKey);
            this.panel3.Controls.Add(this.btnFind);
            this.panel3.Controls.Add(this.dgvLocalLineList);
            this.panel3.Controls.Add(this.btnImport);
            this.panel3.Controls.Add(this.btnSaveNo);
            this.panel3.Controls.Add(this.btnSetAll);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(1, 1);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(348, 296);
            this.panel3.TabIndex = 14;
            // 
            // txbFindKey
            // 
            this.txbFindKey.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            // 
            // 
            // 
            this.txbFindKey.Border.Class = "TextBoxBorder";
            this.txbFindKey.Location = new System.Drawing.Point(192, 269);
            this.txbFindKey.Name = "txbFindKey";
            this.txbFindKey.Size = new System.Drawing.Size(89, 21);
            this.txbFindKey.TabIndex = 15;
            // 
            // btnFind
            // 
            this.btnFind.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnFind.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnFind.BackColor = System.Drawing.Color.Transparent;
            this.btnFind.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnFind.FocusCuesEnabled = false;
            this.btnFind.Font = new System.Drawing.Font("Arial", 9F);
            this.btnFind.ForeColor = System.Drawing.Color.White;
            this.btnFind.Location = new System.Drawing.Point(283, 269);
            this.btnFind.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnFind.Name = "btnFind";
            this.btnFind.Size = new System.Drawing.Size(60, 23);
            this.btnFind.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnFind.TabIndex = 14;
            this.btnFind.Text = "查找";
            this.btnFind.Click += new System.EventHandler(this.btnFind_Click);
            // 
            // dgvLocalLineList
            // 
            this.dgvLocalLineList.AllowUserToAddRows = false;
            this.dgvLocalLineList.AllowUserToDeleteRows = false;
            this.dgvLocalLineList.AllowUserToResizeRows = false;
            this.dgvLocalLineList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvLocalLineList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgvLocalLineList.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(87)))), ((int)(((byte)(109)))));
            this.dgvLocalLineList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvLocalLineList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Arial", 9F);
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvLocalLineList.DefaultCellStyle = dataGridViewCellStyle5;
            this.dgvLocalLineList.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dgvLocalLineList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colLocalLineName,
            this.colLocalLineIndex,
            this.colLocalLineTriggerMode,
            this.colLocalLineType,
            this.colLocalLinePointCount,
            this.colLocalLineWidth,
            this.colLocalLineLength,
            this.colLocalLineEnable});
            this.dgvLocalLineList.Location = new System.Drawing.Point(0, 0);
            this.dgvLocalLineList.Name = "dgvLocalLineList";
            this.dgvLocalLineList.RowHeadersVisible = false;
            this.dgvLocalLineList.RowTemplate.Height = 23;
            this.dgvLocalLineList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvLocalLineList.Size = new System.Drawing.Size(349, 263);
            this.dgvLocalLineList.TabIndex = 1;
            this.dgvLocalLineList.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvLineList_CellMouseDown);
            // 
            // colLocalLineName
            // 
            this.colLocalLineName.HeaderText = "名称";
            this.colLocalLineName.Name = "colLocalLineName";
            this.colLocalLineName.ReadOnly = true;
            this.colLocalLineName.Width = 56;
            // 
            // colLocalLineIndex
            // 
            this.colLocalLineIndex.HeaderText = "编号";
            this.colLocalLineIndex.Name = "colLocalLineIndex";
            this.colLocalLineIndex.Width = 56;
            // 
            // colLocalLineTriggerMode
            // 
            this.colLocalLineTriggerMode.HeaderText = "触发模式";
            this.colLocalLineTriggerMode.Name = "colLocalLineTriggerMode";
            this.colLocalLineTriggerMode.ReadOnly = true;
            this.colLocalLineTriggerMode.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colLocalLineTriggerMode.Width = 80;
            // 
            // colLocalLineType
            // 
            this.colLocalLineType.HeaderText = "类型";
            this.colLocalLineType.Name = "colLocalLineType";
            this.colLocalLineType.ReadOnly = true;
            this.colLocalLineType.Width = 56;
            // 
            // colLocalLinePointCount
            // 
            this.colLocalLinePointCount.HeaderText = "点数";
            this.colLocalLinePointCount.Name = "colLocalLinePointCount";
            this.colLocalLinePointCount.ReadOnly = true;
            this.colLocalLinePointCount.Width = 56;
            // 
            // colLocalLineWidth
            // 
            this.colLocalLineWidth.HeaderText = "宽度";
            this.colLocalLineWidth.Name = "colLocalLineWidth";
            this.colLocalLineWidth.ReadOnly = true;
            this.colLocalLineWidth.Width = 56;
            // 
            // colLocalLineLength
            // 
            this.colLocalLineLength.HeaderText = "长度（米）";
            this.colLocalLineLength.Name = "colLocalLineLength";
            this.colLocalLineLength.ReadOnly = true;
            this.colLocalLineLength.Visible = false;
            this.colLocalLineLength.Width = 92;
            // 
            // colLocalLineEnable
            // 
            this.colLocalLineEnable.HeaderText = "启动";
            this.colLocalLineEnable.Name = "colLocalLineEnable";
            this.colLocalLineEnable.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colLocalLineEnable.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.colLocalLineEnable.Width = 56;
            // 
            // btnImport
            // 
            this.btnImport.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnImport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnImport.BackColor = System.Drawing.Color.Transparent;
            this.btnImport.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnImport.FocusCuesEnabled = false;
            this.btnImport.Font = new System.Drawing.Font("Arial", 9F);
            this.btnImport.ForeColor = System.Drawing.Color.White;
            this.btnImport.Location = new System.Drawing.Point(126, 269);
            this.btnImport.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(60, 23);
            this.btnImport.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnImport.TabIndex = 13;
            this.btnImport.Text = "导入...";
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // btnSaveNo
            // 
            this.btnSaveNo.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSaveNo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSaveNo.BackColor = System.Drawing.Color.Transparent;
            this.btnSaveNo.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnSaveNo.FocusCuesEnabled = false;
            this.btnSaveNo.Font = new System.Drawing.Font("Arial", 9F);
            this.btnSaveNo.ForeColor = System.Drawing.Color.White;
            this.btnSaveNo.Location = new System.Drawing.Point(65, 269);
            this.btnSaveNo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnSaveNo.Name = "btnSaveNo";
            this.btnSaveNo.Size = new System.Drawing.Size(60, 23);
            this.btnSaveNo.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnSaveNo.TabIndex = 13;
            this.btnSaveNo.Text = "保存编号";
            this.btnSaveNo.Click += new System.EventHandler(this.btnSaveNo_Click);
            // 
            // btnSetAll
            // 
            this.btnSetAll.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSetAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSetAll.BackColor = System.Drawing.Color.Transparent;
            this.btnSetAll.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnSetAll.FocusCuesEnabled = false;
            this.btnSetAll.Font = new System.Drawing.Font("Arial", 9F);
            this.btnSetAll.ForeColor = System.Drawing.Color.White;
            this.btnSetAll.Location = new System.Drawing.Point(4, 269);
            this.btnSetAll.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnSetAll.Name = "btnSetAll";
            this.btnSetAll.Size = new System.Drawing.Size(60, 23);
            this.btnSetAll.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnSetAll.TabIndex = 13;
            this.btnSetAll.Text = "设置";
            this.btnSetAll.Click += new System.EventHandler(this.btnSetAll_Click);
            // 
            // tabiLocalLine
            // 
            this.tabiLocalLine.AttachedControl = this.tabCtrlPnlBroadcast;
            this.tabiLocalLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.tabiLocalLine.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(87)))), ((int)(((byte)(109)))));
            this.tabiLocalLine.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(87)))), ((int)(((byte)(109)))));
            this.tabiLocalLine.DarkBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(87)))), ((int)(((byte)(109)))));
            this.tabiLocalLine.LightBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(87)))), ((int)(((byte)(109)))));
            this.tabiLocalLine.Name = "tabiLocalLine";
            this.tabiLocalLine.Text = "本地线路";
            this.tabiLocalLine.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(87)))), ((int)(((byte)(109)))));
            // 
            // tabControlPanel1
            // 
            this.tabControlPanel1.Controls.Add(this.pnlLineState);
            this.tabControlPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel1.Location = new System.Drawing.Point(0, 47);
            this.tabControlPanel1.Name = "tabControlPanel1";
            this.tabControlPanel1.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel1.Size = new System.Drawing.Size(350, 298);
            // 
            // 
            // 
            this.tabControlPanel1.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.tabControlPanel1.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(87)))), ((int)(((byte)(109)))));
            this.tabControlPanel1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel1.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(165)))), ((int)(((byte)(199)))));
            this.tabControlPanel1.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Bottom) 
            | DevComponents.DotNetBar.eBorderSide.Right)));
            this.tabControlPanel1.Style.GradientAngle = -90;
            this.tabControlPanel1.TabIndex = 7;
            this.tabControlPanel1.TabItem = this.tabiLineState;
            // 
            // pnlLineState
            // 
            this.pnlLineState.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(87)))), ((int)(((byte)(109)))));
            this.pnlLineState.Controls.Add(this.dgvLineState);
            this.pnlLineState.Controls.Add(this.btnSetState);
            this.pnlLineState.Controls.Add(this.btnGetState);
            this.pnlLineState.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlLineState.Location = new System.Drawing.Point(1, 1);
            this.pnlLineState.Name = "pnlLineState";
            this.pnlLineState.Size = new System.Drawing.Size(348, 296);
            this.pnlLineState.TabIndex = 0;
            // 
            // dgvLineState
            // 
            this.dgvLineState.AllowUserToAddRows = false;
            this.dgvLineState.AllowUserToDeleteRows = false;
            this.dgvLineState.AllowUserToResizeRows = false;
            this.dgvLineState.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvLineState.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgvLineState.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(87)))), ((int)(((byte)(109)))));
            this.dgvLineState.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvLineState.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Arial", 9F);
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvLineState.DefaultCellStyle = dataGridViewCellStyle6;
            this.dgvLineState.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dgvLineState.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colLineStateIndex,
            this.colLineStateType,
            this.colLineStateEnable});
            this.dgvLineState.Location = new System.Drawing.Point(0, 0);
            this.dgvLineState.Name = "dgvLineState";
            this.dgvLineState.RowHeadersVisible = false;
            this.dgvLineState.RowTemplate.Height = 23;
            this.dgvLineState.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvLineState.Size = new System.Drawing.Size(348, 262);
            this.dgvLineState.TabIndex = 19;
            // 
            // colLineStateIndex
            // 
            this.colLineStateIndex.HeaderText = "编号";
            this.colLineStateIndex.Name = "colLineStateIndex";
            this.colLineStateIndex.ReadOnly = true;
            this.colLineStateIndex.Width = 56;
            // 
            // colLineStateType
            // 
            this.colLineStateType.HeaderText = "类型";
            this.colLineStateType.Name = "colLineStateType";
            this.colLineStateType.ReadOnly = true;
            this.colLineStateType.Width = 56;
            // 
            // colLineStateEnable
            // 
            this.colLineStateEnable.HeaderText = "启用";
            this.colLineStateEnable.Name = "colLineStateEnable";
            this.colLineStateEnable.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colLineStateEnable.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.colLineStateEnable.Width = 56;
            // 
            // btnSetState
            // 
            this.btnSetState.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSetState.BackColor = System.Drawing.Color.Transparent;
            this.btnSetState.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnSetState.FocusCuesEnabled = false;
            this.btnSetState.Font = new System.Drawing.Font("Arial", 9F);
            this.btnSetState.Location = new System.Drawing.Point(81, 270);
            this.btnSetState.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnSetState.Name = "btnSetState";
            this.btnSetState.Size = new System.Drawing.Size(70, 23);
            this.btnSetState.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnSetState.TabIndex = 14;
            this.btnSetState.Text = "设置状态";
            this.btnSetState.Click += new System.EventHandler(this.btnSetState_Click);
            // 
            // btnGetState
            // 
            this.btnGetState.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnGetState.BackColor = System.Drawing.Color.Transparent;
            this.btnGetState.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnGetState.FocusCuesEnabled = false;
            this.btnGetState.Font = new System.Drawing.Font("Arial", 9F);
            this.btnGetState.Location = new System.Drawing.Point(5, 270);
            this.btnGetState.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnGetState.Name = "btnGetState";
            this.btnGetState.Size = new System.Drawing.Size(70, 23);
            this.btnGetState.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnGetState.TabIndex = 14;
            this.btnGetState.Text = "获取状态";
            this.btnGetState.Click += new System.EventHandler(this.btnGetState_Click);
            // 
            // tabiLineState
            // 
            this.tabiLineState.AttachedControl = this.tabControlPanel1;
            this.tabiLineState.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.tabiLineState.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(87)))), ((int)(((byte)(109)))));
            this.tabiLineState.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(87)))), ((int)(((byte)(109)))));
            this.tabiLineState.DarkBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(87)))), ((int)(((byte)(109)))));
            this.tabiLineState.LightBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(87)))), ((int)(((byte)(109)))));
            this.tabiLineState.Name = "tabiLineState";
            this.tabiLineState.Text = "线路状态";
            this.tabiLineState.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(87)))), ((int)(((byte)(109)))));
            // 
            // tabCtrlPnlLED
            // 
            this.tabCtrlPnlLED.Controls.Add(this.panel2);
            this.tabCtrlPnlLED.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabCtrlPnlLED.Location = new System.Drawing.Point(0, 47);
            this.tabCtrlPnlLED.Name = "tabCtrlPnlLED";
            this.tabCtrlPnlLED.Padding = new System.Windows.Forms.Padding(1);
            this.tabCtrlPnlLED.Size = new System.Drawing.Size(350, 298);
            // 
            // 
            // 
            this.tabCtrlPnlLED.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.tabCtrlPnlLED.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(87)))), ((int)(((byte)(109)))));
            this.tabCtrlPnlLED.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabCtrlPnlLED.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(165)))), ((int)(((byte)(199)))));
            this.tabCtrlPnlLED.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Bottom) 
            | DevComponents.DotNetBar.eBorderSide.Right)));
            this.tabCtrlPnlLED.Style.GradientAngle = -90;
            this.tabCtrlPnlLED.TabIndex = 6;
            this.tabCtrlPnlLED.TabItem = this.tabiDevLine;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(87)))), ((int)(((byte)(109)))));
            this.panel2.Controls.Add(this.dgvDevLineList);
            this.panel2.Controls.Add(this.btnGetDevSideline);
            this.panel2.Controls.Add(this.btnGetDevLine);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(1, 1);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(348, 296);
            this.panel2.TabIndex = 13;
            // 
            // dgvDevLineList
            // 
            this.dgvDevLineList.AllowUserToAddRows = false;
            this.dgvDevLineList.AllowUserToDeleteRows = false;
            this.dgvDevLineList.AllowUserToResizeRows = false;
            this.dgvDevLineList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvDevLineList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgvDevLineList.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(87)))), ((int)(((byte)(109)))));
            this.dgvDevLineList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvDevLineList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Arial", 9F);
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvDevLineList.DefaultCellStyle = dataGridViewCellStyle7;
            this.dgvDevLineList.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dgvDevLineList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colDevID,
            this.colDevLineIndex,
            this.colDevLineTriggerMode,
            this.colDevLineType,
            this.colDevLinePointCount,
            this.colDevLineWidth,
            this.colDevLineEnable});
            this.dgvDevLineList.Location = new System.Drawing.Point(0, 0);
            this.dgvDevLineList.Name = "dgvDevLineList";
            this.dgvDevLineList.RowHeadersVisible = false;
            this.dgvDevLineList.RowTemplate.Height = 23;
            this.dgvDevLineList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvDevLineList.Size = new System.Drawing.Size(348, 262);
            this.dgvDevLineList.TabIndex = 2;
            this.dgvDevLineList.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvDevLineList_CellMouseDown);
            // 
            // colDevID
            // 
            this.colDevID.HeaderText = "设备ID";
            this.colDevID.Name = "colDevID";
            this.colDevID.ReadOnly = true;
            this.colDevID.Width = 68;
            // 
            // colDevLineIndex
            // 
            this.colDevLineIndex.HeaderText = "编号";
            this.colDevLineIndex.Name = "colDevLineIndex";
            this.colDevLineIndex.ReadOnly = true;
            this.colDevLineIndex.Width = 56;
            // 
            // colDevLineTriggerMode
            // 
            this.colDevLineTriggerMode.HeaderText = "触发模式";
            this.colDevLineTriggerMode.Name = "colDevLineTriggerMode";
            this.colDevLineTriggerMode.ReadOnly = true;
            this.colDevLineTriggerMode.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colDevLineTriggerMode.Width = 80;
            // 
            // colDevLineType
            // 
            this.colDevLineType.HeaderText = "类型";
            this.colDevLineType.Name = "colDevLineType";
            this.colDevLineType.ReadOnly = true;
            this.colDevLineType.Width = 56;
            // 
            // colDevLinePointCount
            // 
            this.colDevLinePointCount.HeaderText = "点数";
            this.colDevLinePointCount.Name = "colDevLinePointCount";
            this.colDevLinePointCount.ReadOnly = true;
            this.colDevLinePointCount.Width = 56;
            // 
            // colDevLineWidth
            // 
            this.colDevLineWidth.HeaderText = "宽度";
            this.colDevLineWidth.Name = "colDevLineWidth";
            this.colDevLineWidth.ReadOnly = true;
            this.colDevLineWidth.Width = 56;
            // 
            // colDevLineEnable
            // 
            this.colDevLineEnable.HeaderText = "启用";
            this.colDevLineEnable.Name = "colDevLineEnable";
            this.colDevLineEnable.ReadOnly = true;
            this.colDevLineEnable.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colDevLineEnable.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.colDevLineEnable.Width = 56;
            // 
            // btnGetDevSideline
            // 
            this.btnGetDevSideline.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnGetDevSideline.BackColor = System.Drawing.Color.Transparent;
            this.btnGetDevSideline.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnGetDevSideline.FocusCuesEnabled = false;
            this.btnGetDevSideline.Font = new System.Drawing.Font("Arial", 9F);
            this.btnGetDevSideline.Location = new System.Drawing.Point(141, 270);
            this.btnGetDevSideline.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnGetDevSideline.Name = "btnGetDevSideline";
            this.btnGetDevSideline.Size = new System.Drawing.Size(70, 23);
            this.btnGetDevSideline.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnGetDevSideline.TabIndex = 12;
            this.btnGetDevSideline.Text = "获取围界";
            this.btnGetDevSideline.Click += new System.EventHandler(this.btnGetDevSideline_Click);
            // 
            // btnGetDevLine
            // 
            this.btnGetDevLine.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnGetDevLine.BackColor = System.Drawing.Color.Transparent;
            this.btnGetDevLine.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnGetDevLine.FocusCuesEnabled = false;
            this.btnGetDevLine.Font = new System.Drawing.Font("Arial", 9F);
            this.btnGetDevLine.Location = new System.Drawing.Point(65, 270);
            this.btnGetDevLine.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnGetDevLine.Name = "btnGetDevLine";
            this.btnGetDevLine.Size = new System.Drawing.Size(70, 23);
            this.btnGetDevLine.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnGetDevLine.TabIndex = 12;
            this.btnGetDevLine.Text = "获取线路";
            this.btnGetDevLine.Click += new System.EventHandler(this.btnGetDevLine_Click);
            // 
            // tabiDevLine
            // 
            this.tabiDevLine.AttachedControl = this.tabCtrlPnlLED;
            this.tabiDevLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.tabiDevLine.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(87)))), ((int)(((byte)(109)))));
            this.tabiDevLine.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(87)))), ((int)(((byte)(109)))));
            this.tabiDevLine.DarkBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(87)))), ((int)(((byte)(109)))));
            this.tabiDevLine.LightBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(87)))), ((int)(((byte)(109)))));
            this.tabiDevLine.Name = "tabiDevLine";
            this.tabiDevLine.Text = "设备线路";
            this.tabiDevLine.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(87)))), ((int)(((byte)(109)))));
            // 
            // tabControlPanel2
            // 
            this.tabControlPanel2.Controls.Add(this.panel4);
            this.tabControlPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel2.Location = new System.Drawing.Point(0, 47);
            this.tabControlPanel2.Name = "tabControlPanel2";
            this.tabControlPanel2.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel2.Size = new System.Drawing.Size(350, 298);
            // 
            // 
            // 
            this.tabControlPanel2.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.tabControlPanel2.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(87)))), ((int)(((byte)(109)))));
            this.tabControlPanel2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel2.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(165)))), ((int)(((byte)(199)))));
            this.tabControlPanel2.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Bottom) 
            | DevComponents.DotNetBar.eBorderSide.Right)));
            this.tabControlPanel2.Style.GradientAngle = -90;
            this.tabControlPanel2.TabIndex = 8;
            this.tabControlPanel2.TabItem = this.tabiMarker;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(87)))), ((int)(((byte)(109)))));
            this.panel4.Controls.Add(this.btnExportMarker);
            this.panel4.Controls.Add(this.btnImportMarker);
            this.panel4.Controls.Add(this.dgvMarker);
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(350, 298);
            this.panel4.TabIndex = 21;
            // 
            // btnExportMarker
            // 
            this.btnExportMarker.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnExportMarker.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnExportMarker.BackColor = System.Drawing.Color.Transparent;
            this.btnExportMarker.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnExportMarker.FocusCuesEnabled = false;
            this.btnExportMarker.Font = new System.Drawing.Font("Arial", 9F);
            this.btnExportMarker.ForeColor = System.Drawing.Color.White;
            this.btnExportMarker.Location = new System.Drawing.Point(171, 271);
            this.btnExportMarker.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnExportMarker.Name = "btnExportMarker";
            this.btnExportMarker.Size = new System.Drawing.Size(70, 23);
            this.btnExportMarker.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnExportMarker.TabIndex = 21;
            this.btnExportMarker.Text = "导出...";
            this.btnExportMarker.Click += new System.EventHandler(this.btnExportMarker_Click);
            // 
            // btnImportMarker
            // 
            this.btnImportMarker.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnImportMarker.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnImportMarker.BackColor = System.Drawing.Color.Transparent;
            this.btnImportMarker.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnImportMarker.FocusCuesEnabled = false;
            this.btnImportMarker.Font = new System.Drawing.Font("Arial", 9F);
            this.btnImportMarker.ForeColor = System.Drawing.Color.White;
            this.btnImportMarker.Location = new System.Drawing.Point(95, 271);
            this.btnImportMarker.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnImportMarker.Name = "btnImportMarker";
            this.btnImportMarker.Size = new System.Drawing.Size(70, 23);
            this.btnImportMarker.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnImportMarker.TabIndex = 21;
            this.btnImportMarker.Text = "导入...";
            this.btnImportMarker.Click += new System.EventHandler(this.btnImportMarker_Click);
            // 
            // dgvMarker
            // 
            this.dgvMarker.AllowUserToAddRows = false;
            this.dgvMarker.AllowUserToDeleteRows = false;
            this.dgvMarker.AllowUserToResizeRows = false;
            this.dgvMarker.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvMarker.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgvMarker.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(87)))), ((int)(((byte)(109)))));
            this.dgvMarker.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvMarker.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Arial", 9F);
            dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvMarker.DefaultCellStyle = dataGridViewCellStyle8;
            this.dgvMarker.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dgvMarker.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colMarkerIndex,
            this.colMarkerFile,
            this.colMarkerNum,
            this.colMarkerEnable});
            this.dgvMarker.Location = new System.Drawing.Point(0, 0);
            this.dgvMarker.MultiSelect = false;
            this.dgvMarker.Name = "dgvMarker";
            this.dgvMarker.ReadOnly = true;
            this.dgvMarker.RowHeadersVisible = false;
            this.dgvMarker.RowTemplate.Height = 23;
            this.dgvMarker.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvMarker.Size = new System.Drawing.Size(349, 264);
            this.dgvMarker.TabIndex = 20;
            this.dgvMarker.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvMarker_CellMouseDown);
            // 
            // colMarkerIndex
            // 
            this.colMarkerIndex.HeaderText = "序号";
            this.colMarkerIndex.Name = "colMarkerIndex";
            this.colMarkerIndex.ReadOnly = true;
            this.colMarkerIndex.Width = 56;
            // 
            // colMarkerFile
            // 
            this.colMarkerFile.HeaderText = "文件";
            this.colMarkerFile.Name = "colMarkerFile";
            this.colMarkerFile.ReadOnly = true;
            this.colMarkerFile.Width = 56;
            // 
            // colMarkerNum
            // 
            this.colMarkerNum.HeaderText = "标注数目";
            this.colMarkerNum.Name = "colMarkerNum";
            this.colMarkerNum.ReadOnly = true;
            this.colMarkerNum.Width = 80;
            // 
            // colMarkerEnable
            // 
            this.colMarkerEnable.HeaderText = "启用";
            this.colMarkerEnable.Name = "colMarkerEnable";
            this.colMarkerEnable.ReadOnly = true;
            this.colMarkerEnable.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colMarkerEnable.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.colMarkerEnable.Width = 56;
            // 
            // tabiMarker
            // 
            this.tabiMarker.AttachedControl = this.tabControlPanel2;
            this.tabiMarker.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.tabiMarker.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(87)))), ((int)(((byte)(109)))));
            this.tabiMarker.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(87)))), ((int)(((byte)(109)))));
            this.tabiMarker.DarkBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(87)))), ((int)(((byte)(109)))));
            this.tabiMarker.LightBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(87)))), ((int)(((byte)(109)))));
            this.tabiMarker.Name = "tabiMarker";
            this.tabiMarker.Text = "用户标注";
            this.tabiMarker.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(87)))), ((int)(((byte)(109)))));
            // 
            // lblStateList
            // 
            this.lblStateList.AutoSize = true;
            // 
            // 
            // 
            this.lblStateList.BackgroundStyle.Class = "";
            this.lblStateList.ForeColor = System.Drawing.Color.White;
            this.lblStateList.Location = new System.Drawing.Point(3, 541);
            this.lblStateList.Name = "lblStateList";
            this.lblStateList.Size = new System.Drawing.Size(34, 18);
            this.lblStateList.TabIndex = 20;
            this.lblStateList.Text = "状态";
            // 
            // rhbState
            // 
            this.rhbState.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rhbState.BackColor = System.Drawing.Color.White;
            this.rhbState.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rhbState.ContextMenuStrip = this.cMenuState;
            this.rhbState.Location = new System.Drawing.Point(1, 561);
            this.rhbState.Name = "rhbState";
            this.rhbState.ReadOnly = true;
            this.rhbState.Size = new System.Drawing.Size(349, 93);
            this.rhbState.TabIndex = 19;
            this.rhbState.TabStop = false;
            this.rhbState.Text = "";
            // 
            // cMenuState
            // 
            this.cMenuState.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsMenuiClearMsg});
            this.cMenuState.Name = "cMenuState";
            this.cMenuState.Size = new System.Drawing.Size(121, 26);
            // 
            // tsMenuiClearMsg
            // 
            this.tsMenuiClearMsg.Font = new System.Drawing.Font("Arial", 9F);
            this.tsMenuiClearMsg.Name = "tsMenuiClearMsg";
            this.tsMenuiClearMsg.Size = new System.Drawing.Size(120, 22);
            this.tsMenuiClearMsg.Text = "清空信息";
            this.tsMenuiClearMsg.Click += new System.EventHandler(this.tsMenuiClearMsg_Click);
            // 
            // epnlSetting
            // 
            this.epnlSetting.CanvasColor = System.Drawing.SystemColors.Control;
            this.epnlSetting.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.epnlSetting.Controls.Add(this.cbTriggerMode);
            this.epnlSetting.Controls.Add(this.cbNo);
            this.epnlSetting.Controls.Add(this.intInputRadius);
            this.epnlSetting.Controls.Add(this.chkbMarker);
            this.epnlSetting.Controls.Add(this.chkbLange);
            this.epnlSetting.Controls.Add(this.chkbLine);
            this.epnlSetting.Controls.Add(this.btnClear);
            this.epnlSetting.Controls.Add(this.lblTriggerMode);
            this.epnlSetting.Controls.Add(this.btnStart);
            this.epnlSetting.Controls.Add(this.lblNo);
            this.epnlSetting.Controls.Add(this.lblRadius);
            this.epnlSetting.Controls.Add(this.lblName);
            this.epnlSetting.Controls.Add(this.btnSave);
            this.epnlSetting.Controls.Add(this.txbLineFileName);
            this.epnlSetting.Dock = System.Windows.Forms.DockStyle.Top;
            this.epnlSetting.ExpandButtonVisible = false;
            this.epnlSetting.Location = new System.Drawing.Point(0, 0);
            this.epnlSetting.Name = "epnlSetting";
            this.epnlSetting.Size = new System.Drawing.Size(350, 191);
            this.epnlSetting.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.epnlSetting.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(87)))), ((int)(((byte)(109)))));
            this.epnlSetting.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(87)))), ((int)(((byte)(109)))));
            this.epnlSetting.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.epnlSetting.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.None;
            this.epnlSetting.Style.BorderWidth = 0;
            this.epnlSetting.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.epnlSetting.Style.GradientAngle = 90;
            this.epnlSetting.TabIndex = 16;
            this.epnlSetting.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
            this.epnlSetting.TitleStyle.BackColor1.Color = System.Drawing.Color.Silver;
            this.epnlSetting.TitleStyle.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(87)))), ((int)(((byte)(109)))));
            this.epnlSetting.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
            this.epnlSetting.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.epnlSetting.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.epnlSetting.TitleStyle.GradientAngle = 90;
            this.epnlSetting.TitleText = "设定";
            // 
            // cbTriggerMode
            // 
            this.cbTriggerMode.DisplayMember = "Text";
            this.cbTriggerMode.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbTriggerMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTriggerMode.FocusCuesEnabled = false;
            this.cbTriggerMode.ForeColor = System.Drawing.Color.Black;
            this.cbTriggerMode.FormattingEnabled = true;
            this.cbTriggerMode.ItemHeight = 15;
            this.cbTriggerMode.Location = new System.Drawing.Point(87, 132);
            this.cbTriggerMode.Name = "cbTriggerMode";
            this.cbTriggerMode.Size = new System.Drawing.Size(154, 21);
            this.cbTriggerMode.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbTriggerMode.TabIndex = 18;
            // 
            // cbNo
            // 
            this.cbNo.DisplayMember = "Text";
            this.cbNo.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbNo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbNo.FocusCuesEnabled = false;
            this.cbNo.ForeColor = System.Drawing.Color.Black;
            this.cbNo.FormattingEnabled = true;
            this.cbNo.ItemHeight = 15;
            this.cbNo.Location = new System.Drawing.Point(87, 107);
            this.cbNo.Name = "cbNo";
            this.cbNo.Size = new System.Drawing.Size(154, 21);
            this.cbNo.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbNo.TabIndex = 18;
            // 
            // intInputRadius
            // 
            // 
            // 
            // 
            this.intInputRadius.BackgroundStyle.Class = "DateTimeInputBackground";
            this.intInputRadius.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.intInputRadius.Location = new System.Drawing.Point(87, 82);
            this.intInputRadius.MaxValue = 1000;
            this.intInputRadius.MinValue = 1;
            this.intInputRadius.Name = "intInputRadius";
            this.intInputRadius.ShowUpDown = true;
            this.intInputRadius.Size = new System.Drawing.Size(154, 21);
            this.intInputRadius.TabIndex = 16;
            this.intInputRadius.Value = 50;
            // 
            // chkbMarker
            // 
            this.chkbMarker.AutoSize = true;
            // 
            // 
            // 
            this.chkbMarker.BackgroundStyle.Class = "";
            this.chkbMarker.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkbMarker.FocusCuesEnabled = false;
            this.chkbMarker.Location = new System.Drawing.Point(206, 36);
            this.chkbMarker.Name = "chkbMarker";
            this.chkbMarker.Size = new System.Drawing.Size(54, 18);
            this.chkbMarker.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkbMarker.TabIndex = 13;
            this.chkbMarker.Text = "标注";
            this.chkbMarker.TextColor = System.Drawing.Color.White;
            this.chkbMarker.CheckedChanged += new System.EventHandler(this.chkbMarker_CheckedChanged);
            // 
            // chkbLange
            // 
            this.chkbLange.AutoSize = true;
            // 
            // 
            // 
            this.chkbLange.BackgroundStyle.Class = "";
            this.chkbLange.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkbLange.FocusCuesEnabled = false;
            this.chkbLange.Location = new System.Drawing.Point(142, 36);
            this.chkbLange.Name = "chkbLange";
            this.chkbLange.Size = new System.Drawing.Size(54, 18);
            this.chkbLange.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkbLange.TabIndex = 13;
            this.chkbLange.Text = "围界";
            this.chkbLange.TextColor = System.Drawing.Color.White;
            this.chkbLange.CheckedChanged += new System.EventHandler(this.chkbLange_CheckedChanged);
            // 
            // chkbLine
            // 
            this.chkbLine.AutoSize = true;
            // 
            // 
            // 
            this.chkbLine.BackgroundStyle.Class = "";
            this.chkbLine.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkbLine.Checked = true;
            this.chkbLine.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkbLine.CheckValue = "Y";
            this.chkbLine.FocusCuesEnabled = false;
            this.chkbLine.Location = new System.Drawing.Point(82, 36);
            this.chkbLine.Name = "chkbLine";
            this.chkbLine.Size = new System.Drawing.Size(54, 18);
            this.chkbLine.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkbLine.TabIndex = 13;
            this.chkbLine.Text = "线路";
            this.chkbLine.TextColor = System.Drawing.Color.White;
            this.chkbLine.CheckedChanged += new System.EventHandler(this.chkbLine_CheckedChanged);
            // 
            // btnClear
            // 
            this.btnClear.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnClear.BackColor = System.Drawing.Color.Transparent;
            this.btnClear.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnClear.FocusCuesEnabled = false;
            this.btnClear.Font = new System.Drawing.Font("Arial", 9F);
            this.btnClear.ForeColor = System.Drawing.Color.White;
            this.btnClear.Location = new System.Drawing.Point(172, 160);
            this.btnClear.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(70, 23);
            this.btnClear.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnClear.TabIndex = 12;
            this.btnClear.Text = "清除";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // lblTriggerMode
            // 
            this.lblTriggerMode.AutoSize = true;
            // 
            // 
            // 
            this.lblTriggerMode.BackgroundStyle.Class = "";
            this.lblTriggerMode.ForeColor = System.Drawing.Color.White;
            this.lblTriggerMode.Location = new System.Drawing.Point(14, 132);
            this.lblTriggerMode.Name = "lblTriggerMode";
            this.lblTriggerMode.Size = new System.Drawing.Size(61, 18);
            this.lblTriggerMode.TabIndex = 15;
            this.lblTriggerMode.Text = "触发模式";
            // 
            // btnStart
            // 
            this.btnStart.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnStart.BackColor = System.Drawing.Color.Transparent;
            this.btnStart.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnStart.FocusCuesEnabled = false;
            this.btnStart.Font = new System.Drawing.Font("Arial", 9F);
            this.btnStart.ForeColor = System.Drawing.Color.White;
            this.btnStart.Location = new System.Drawing.Point(14, 160);
            this.btnStart.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(70, 23);
            this.btnStart.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnStart.TabIndex = 12;
            this.btnStart.Text = "开始";
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // lblNo
            // 
            this.lblNo.AutoSize = true;
            // 
            // 
            // 
            this.lblNo.BackgroundStyle.Class = "";
            this.lblNo.ForeColor = System.Drawing.Color.White;
            this.lblNo.Location = new System.Drawing.Point(14, 107);
            this.lblNo.Name = "lblNo";
            this.lblNo.Size = new System.Drawing.Size(34, 18);
            this.lblNo.TabIndex = 15;
            this.lblNo.Text = "编号";
            // 
            // lblRadius
            // 
            this.lblRadius.AutoSize = true;
            // 
            // 
            // 
            this.lblRadius.BackgroundStyle.Class = "";
            this.lblRadius.ForeColor = System.Drawing.Color.White;
            this.lblRadius.Location = new System.Drawing.Point(14, 85);
            this.lblRadius.Name = "lblRadius";
            this.lblRadius.Size = new System.Drawing.Size(34, 18);
            this.lblRadius.TabIndex = 15;
            this.lblRadius.Text = "半径";
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            // 
            // 
            // 
            this.lblName.BackgroundStyle.Class = "";
            this.lblName.ForeColor = System.Drawing.Color.White;
            this.lblName.Location = new System.Drawing.Point(14, 57);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(34, 18);
            this.lblName.TabIndex = 15;
            this.lblName.Text = "名称";
            // 
            // btnSave
            // 
            this.btnSave.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSave.BackColor = System.Drawing.Color.Transparent;
            this.btnSave.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnSave.FocusCuesEnabled = false;
            this.btnSave.Font = new System.Drawing.Font("Arial", 9F);
            this.btnSave.ForeColor = System.Drawing.Color.White;
            this.btnSave.Location = new System.Drawing.Point(93, 160);
            this.btnSave.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(70, 23);
            this.btnSave.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnSave.TabIndex = 12;
            this.btnSave.Text = "保存";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // txbLineFileName
            // 
            // 
            // 
            // 
            this.txbLineFileName.Border.Class = "TextBoxBorder";
            this.txbLineFileName.Location = new System.Drawing.Point(87, 57);
            this.txbLineFileName.Name = "txbLineFileName";
            this.txbLineFileName.Size = new System.Drawing.Size(154, 21);
            this.txbLineFileName.TabIndex = 14;
            // 
            // menuLineList
            // 
            this.menuLineList.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuiSendToDevice,
            this.menuiShowOnMap,
            this.menuiRemoveFromMap,
            this.menuiDelete,
            this.tsMenuiLineModify});
            this.menuLineList.Name = "contextMenuStripLineList";
            this.menuLineList.Size = new System.Drawing.Size(145, 114);
            this.menuLineList.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripLineList_Opening);
            // 
            // menuiSendToDevice
            // 
            this.menuiSendToDevice.Font = new System.Drawing.Font("Arial", 9F);
            this.menuiSendToDevice.Name = "menuiSendToDevice";
            this.menuiSendToDevice.Size = new System.Drawing.Size(144, 22);
            this.menuiSendToDevice.Text = "下载到设备";
            this.menuiSendToDevice.Click += new System.EventHandler(this.menuiSendToDevice_Click);
            // 
            // menuiShowOnMap
            // 
            this.menuiShowOnMap.Font = new System.Drawing.Font("Arial", 9F);
            this.menuiShowOnMap.Name = "menuiShowOnMap";
            this.menuiShowOnMap.Size = new System.Drawing.Size(144, 22);
            this.menuiShowOnMap.Text = "在地图上显示";
            this.menuiShowOnMap.Click += new System.EventHandler(this.menuiShowOnMap_Click);
            // 
            // menuiRemoveFromMap
            // 
            this.menuiRemoveFromMap.Font = new System.Drawing.Font("Arial", 9F);
            this.menuiRemoveFromMap.Name = "menuiRemoveFromMap";
            this.menuiRemoveFromMap.Size = new System.Drawing.Size(144, 22);
            this.menuiRemoveFromMap.Text = "从地图上移除";
            this.menuiRemoveFromMap.Click += new System.EventHandler(this.menuiRemoveFromMap_Click);
            // 
            // menuiDelete
            // 
            this.menuiDelete.Font = new System.Drawing.Font("Arial", 9F);
            this.menuiDelete.Name = "menuiDelete";
            this.menuiDelete.Size = new System.Drawing.Size(144, 22);
            this.menuiDelete.Text = "删除该文件";
            this.menuiDelete.Click += new System.EventHandler(this.menuiDelete_Click);
            // 
            // tsMenuiLineModify
            // 
            this.tsMenuiLineModify.Font = new System.Drawing.Font("Arial", 9F);
            this.tsMenuiLineModify.Name = "tsMenuiLineModify";
            this.tsMenuiLineModify.Size = new System.Drawing.Size(144, 22);
            this.tsMenuiLineModify.Text = "修改";
            this.tsMenuiLineModify.Click += new System.EventHandler(this.tsMenuiModify_Click);
            // 
            // cmenuDevlineList
            // 
            this.cmenuDevlineList.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsMenuiShowDevlineOnMap,
            this.tsMenuiRemoveDevLineFromMap,
            this.tsMenuiSaveDevLineAs});
            this.cmenuDevlineList.Name = "cmenuDevlineList";
            this.cmenuDevlineList.Size = new System.Drawing.Size(145, 70);
            this.cmenuDevlineList.Opening += new System.ComponentModel.CancelEventHandler(this.cmenuDevlineList_Opening);
            // 
            // tsMenuiShowDevlineOnMap
            // 
            this.tsMenuiShowDevlineOnMap.Font = new System.Drawing.Font("Arial", 9F);
            this.tsMenuiShowDevlineOnMap.Name = "tsMenuiShowDevlineOnMap";
            this.tsMenuiShowDevlineOnMap.Size = new System.Drawing.Size(144, 22);
            this.tsMenuiShowDevlineOnMap.Text = "在地图上显示";
            this.tsMenuiShowDevlineOnMap.Click += new System.EventHandler(this.tsMenuiShowDevlineOnMap_Click);
            // 
            // tsMenuiRemoveDevLineFromMap
            // 
            this.tsMenuiRemoveDevLineFromMap.Font = new System.Drawing.Font("Arial", 9F);
            this.tsMenuiRemoveDevLineFromMap.Name = "tsMenuiRemoveDevLineFromMap";
            this.tsMenuiRemoveDevLineFromMap.Size = new System.Drawing.Size(144, 22);
            this.tsMenuiRemoveDevLineFromMap.Text = "从地图上移除";
            this.tsMenuiRemoveDevLineFromMap.Click += new System.EventHandler(this.tsMenuiRemoveDevLineFromMap_Click);
            // 
            // tsMenuiSaveDevLineAs
            // 
            this.tsMenuiSaveDevLineAs.Font = new System.Drawing.Font("Arial", 9F);
            this.tsMenuiSaveDevLineAs.Name = "tsMenuiSaveDevLineAs";
            this.tsMenuiSaveDevLineAs.Size = new System.Drawing.Size(144, 22);
            this.tsMenuiSaveDevLineAs.Text = "保存到本地...";
            this.tsMenuiSaveDevLineAs.Click += new System.EventHandler(this.tsMenuiSaveAs_Click);
            // 
            // cmenuMarkerList
            // 
            this.cmenuMarkerList.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsMenuiMarkerShowOnMap,
            this.tsmenuiMarkerEdit,
            this.tsmenuiMarkerDel,
            this.tsmenuiMarkerEnable});
            this.cmenuMarkerList.Name = "cmenuMarkerList";
            this.cmenuMarkerList.Size = new System.Drawing.Size(145, 92);
            this.cmenuMarkerList.Opening += new System.ComponentModel.CancelEventHandler(this.cmenuMarkerList_Opening);
            // 
            // tsMenuiMarkerShowOnMap
            // 
            this.tsMenuiMarkerShowOnMap.Font = new System.Drawing.Font("Arial", 9F);
            this.tsMenuiMarkerShowOnMap.Name = "tsMenuiMarkerShowOnMap";
            this.tsMenuiMarkerShowOnMap.Size = new System.Drawing.Size(144, 22);
            this.tsMenuiMarkerShowOnMap.Text = "在地图上显示";
            this.tsMenuiMarkerShowOnMap.Click += new System.EventHandler(this.tsMenuiMarkerShowOnMap_Click);
            // 
            // tsmenuiMarkerEdit
            // 
            this.tsmenuiMarkerEdit.Font = new System.Drawing.Font("Arial", 9F);
            this.tsmenuiMarkerEdit.Name = "tsmenuiMarkerEdit";
            this.tsmenuiMarkerEdit.Size = new System.Drawing.Size(144, 22);
            this.tsmenuiMarkerEdit.Text = "修改";
            this.tsmenuiMarkerEdit.Click += new System.EventHandler(this.tsmenuiMarkerEdit_Click);
            // 
            // tsmenuiMarkerDel
            // 
            this.tsmenuiMarkerDel.Font = new System.Drawing.Font("Arial", 9F);
            this.tsmenuiMarkerDel.Name = "tsmenuiMarkerDel";
            this.tsmenuiMarkerDel.Size = new System.Drawing.Size(144, 22);
            this.tsmenuiMarkerDel.Text = "删除";
            this.tsmenuiMarkerDel.Click += new System.EventHandler(this.tsmenuiMarkerDel_Click);
            // 
            // tsmenuiMarkerEnable
            // 
            this.tsmenuiMarkerEnable.Font = new System.Drawing.Font("Arial", 9F);
            this.tsmenuiMarkerEnable.Name = "tsmenuiMarkerEnable";
            this.tsmenuiMarkerEnable.Size = new System.Drawing.Size(144, 22);
            this.tsmenuiMarkerEnable.Text = "启用";
            this.tsmenuiMarkerEnable.Click += new System.EventHandler(this.tsmenuiMarkerEnable_Click);
            // 
            // MapLineCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoScrollMinSize = new System.Drawing.Size(660, 500);
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(87)))), ((int)(((byte)(109)))));
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Arial", 9F);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "MapLineCtrl";
            this.Size = new System.Drawing.Size(980, 655);
            this.Load += new System.EventHandler(this.MapLineCtrl_Load);
            this.panel1.ResumeLayout(false);
            this.pnlLeft.ResumeLayout(false);
            this.pnlLeft.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabCtrlLine)).EndInit();
            this.tabCtrlLine.ResumeLayout(false);
            this.tabCtrlPnlBroadcast.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvLocalLineList)).EndInit();
            this.tabControlPanel1.ResumeLayout(false);
            this.pnlLineState.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvLineState)).EndInit();
            this.tabCtrlPnlLED.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvDevLineList)).EndInit();
            this.tabControlPanel2.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvMarker)).EndInit();
            this.cMenuState.ResumeLayout(false);
            this.epnlSetting.ResumeLayout(false);
            this.epnlSetting.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.intInputRadius)).EndInit();
            this.menuLineList.ResumeLayout(false);
            this.cmenuDevlineList.ResumeLayout(false);
            this.cmenuMarkerList.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.Panel panel1;
        private DevComponents.DotNetBar.ExpandableSplitter expandableSplitter1;
        private System.Windows.Forms.Panel pnlmap;
        private System.Windows.Forms.Panel pnlLeft;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkbLange;
        private DevComponents.DotNetBar.ButtonX btnStart;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkbLine;
        private DevComponents.DotNetBar.LabelX lblName;
        private DevComponents.DotNetBar.Controls.TextBoxX txbLineFileName;
        private DevComponents.DotNetBar.ButtonX btnSave;
        private DevComponents.DotNetBar.ExpandablePanel epnlSetting;
        private DevComponents.DotNetBar.ButtonX btnClear;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgvLocalLineList;
        private System.Windows.Forms.ContextMenuStrip menuLineList;
        private System.Windows.Forms.ToolStripMenuItem menuiShowOnMap;
        private System.Windows.Forms.ToolStripMenuItem menuiRemoveFromMap;
        private System.Windows.Forms.ToolStripMenuItem menuiDelete;
        private System.Windows.Forms.ToolStripMenuItem menuiSendToDevice;
        private DevComponents.DotNetBar.LabelX lblRadius;
        private IntInputCtrl intInputRadius;
        private DevComponents.DotNetBar.LabelX lblStateList;
        private System.Windows.Forms.RichTextBox rhbState;
        private Common.View.TeltaTroCtrl teltaTroCtrl;
        private DevComponents.DotNetBar.TabControl tabCtrlLine;
        private DevComponents.DotNetBar.TabControlPanel tabCtrlPnlBroadcast;
        private DevComponents.DotNetBar.TabItem tabiLocalLine;
        private DevComponents.DotNetBar.TabControlPanel tabCtrlPnlLED;
        private DevComponents.DotNetBar.TabItem tabiDevLine;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgvDevLineList;
        private DevComponents.DotNetBar.ButtonX btnGetDevLine;
        private System.Windows.Forms.ContextMenuStrip cmenuDevlineList;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.ToolStripMenuItem tsMenuiShowDevlineOnMap;
        private System.Windows.Forms.ToolStripMenuItem tsMenuiRemoveDevLineFromMap;
        private DevComponents.DotNetBar.ButtonX btnGetDevSideline;
        private System.Windows.Forms.ContextMenuStrip cMenuState;
        private System.Windows.Forms.ToolStripMenuItem tsMenuiClearMsg;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel1;
        private DevComponents.DotNetBar.TabItem tabiLineState;
        private System.Windows.Forms.Panel pnlLineState;
        private DevComponents.DotNetBar.ButtonX btnGetState;
        private DevComponents.DotNetBar.ButtonX btnSetState;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgvLineState;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLineStateIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLineStateType;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colLineStateEnable;
        private System.Windows.Forms.Panel panel3;
        private DevComponents.DotNetBar.ButtonX btnSetAll;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbNo;
        private DevComponents.DotNetBar.LabelX lblNo;
        private DevComponents.DotNetBar.ButtonX btnSaveNo;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbTriggerMode;
        private DevComponents.DotNetBar.LabelX lblTriggerMode;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDevID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDevLineIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDevLineTriggerMode;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDevLineType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDevLinePointCount;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDevLineWidth;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colDevLineEnable;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLocalLineName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLocalLineIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLocalLineTriggerMode;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLocalLineType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLocalLinePointCount;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLocalLineWidth;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLocalLineLength;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colLocalLineEnable;
        private System.Windows.Forms.ToolStripMenuItem tsMenuiSaveDevLineAs;
        private System.Windows.Forms.ToolStripMenuItem tsMenuiLineModify;
        private DevComponents.DotNetBar.ButtonX btnImport;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkbMarker;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel2;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgvMarker;
        private DevComponents.DotNetBar.TabItem tabiMarker;
        private System.Windows.Forms.ContextMenuStrip cmenuMarkerList;
        private System.Windows.Forms.ToolStripMenuItem tsMenuiMarkerShowOnMap;
        private System.Windows.Forms.ToolStripMenuItem tsmenuiMarkerEdit;
        private System.Windows.Forms.ToolStripMenuItem tsmenuiMarkerDel;
        private System.Windows.Forms.ToolStripMenuItem tsmenuiMarkerEnable;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMarkerIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMarkerFile;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMarkerNum;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colMarkerEnable;
        private System.Windows.Forms.Panel panel4;
        private DevComponents.DotNetBar.ButtonX btnExportMarker;
        private DevComponents.DotNetBar.ButtonX btnImportMarker;
        private DevComponents.DotNetBar.ButtonX btnFind;
        private DevComponents.DotNetBar.Controls.TextBoxX txbFindKey;
        private UCEMap ucEMap;
    }
}
