namespace ParamSet.View
{
    partial class UCCfgTeltaTro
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
            this.components = new System.ComponentModel.Container();
            this.cbMarkerType = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cbiBMP = new DevComponents.Editors.ComboItem();
            this.cbiFont = new DevComponents.Editors.ComboItem();
            this.btnBrowseTeltaTroPath = new DevComponents.DotNetBar.ButtonX();
            this.txbTeltaTroPath = new System.Windows.Forms.TextBox();
            this.lblTeltaTroPath = new DevComponents.DotNetBar.LabelX();
            this.cbDevOfflineClrMapx = new colorPick.ColorCombobox(this.components);
            this.cbTrackClrMapx = new colorPick.ColorCombobox(this.components);
            this.cbDevOverspeedClrMapx = new colorPick.ColorCombobox(this.components);
            this.lblOverspeedDevClrMapx = new DevComponents.DotNetBar.LabelX();
            this.cblblClrMapx = new colorPick.ColorCombobox(this.components);
            this.cbDevClrLowspeedMapx = new colorPick.ColorCombobox(this.components);
            this.cbDevOnlineClrMapx = new colorPick.ColorCombobox(this.components);
            this.iInputTrackMaxPointMapx = new Common.IntInputCtrl();
            this.iInputTrackWidthMapx = new Common.IntInputCtrl();
            this.lblTrackMaxPointMapx = new DevComponents.DotNetBar.LabelX();
            this.lblTrackWidthMapx = new DevComponents.DotNetBar.LabelX();
            this.lblDevClrOfflineMapx = new DevComponents.DotNetBar.LabelX();
            this.lblTrackClrMapx = new DevComponents.DotNetBar.LabelX();
            this.lblDevClrLowspeedMapx = new DevComponents.DotNetBar.LabelX();
            this.lblDevClrOnlineMapx = new DevComponents.DotNetBar.LabelX();
            this.lblMarkerType = new DevComponents.DotNetBar.LabelX();
            this.lblForeClrMapx = new DevComponents.DotNetBar.LabelX();
            this.btnSave = new DevComponents.DotNetBar.ButtonX();
            ((System.ComponentModel.ISupportInitialize)(this.iInputTrackMaxPointMapx)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.iInputTrackWidthMapx)).BeginInit();
            this.SuspendLayout();
            // 
            // cbMarkerType
            // 
            this.cbMarkerType.DisplayMember = "Text";
            this.cbMarkerType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbMarkerType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMarkerType.FocusCuesEnabled = false;
            this.cbMarkerType.FormattingEnabled = true;
            this.cbMarkerType.ItemHeight = 15;
            this.cbMarkerType.Items.AddRange(new object[] {
            this.cbiBMP,
            this.cbiFont});
            this.cbMarkerType.Location = new System.Drawing.Point(402, 218);
            this.cbMarkerType.Name = "cbMarkerType";
            this.cbMarkerType.Size = new System.Drawing.Size(181, 21);
            this.cbMarkerType.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbMarkerType.TabIndex = 47;
            this.cbMarkerType.SelectedIndexChanged += new System.EventHandler(this.cbMarkerType_SelectedIndexChanged);
            // 
            // cbiBMP
            // 
            this.cbiBMP.Text = "图片";
            // 
            // cbiFont
            // 
            this.cbiFont.Text = "字体";
            // 
            // btnBrowseTeltaTroPath
            // 
            this.btnBrowseTeltaTroPath.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnBrowseTeltaTroPath.BackColor = System.Drawing.Color.Transparent;
            this.btnBrowseTeltaTroPath.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnBrowseTeltaTroPath.FocusCuesEnabled = false;
            this.btnBrowseTeltaTroPath.ForeColor = System.Drawing.Color.White;
            this.btnBrowseTeltaTroPath.Location = new System.Drawing.Point(547, 57);
            this.btnBrowseTeltaTroPath.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnBrowseTeltaTroPath.Name = "btnBrowseTeltaTroPath";
            this.btnBrowseTeltaTroPath.Size = new System.Drawing.Size(36, 25);
            this.btnBrowseTeltaTroPath.TabIndex = 46;
            this.btnBrowseTeltaTroPath.Text = "...";
            this.btnBrowseTeltaTroPath.Click += new System.EventHandler(this.btnBrowseTeltaTroPath_Click);
            // 
            // txbTeltaTroPath
            // 
            this.txbTeltaTroPath.Location = new System.Drawing.Point(104, 61);
            this.txbTeltaTroPath.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txbTeltaTroPath.Name = "txbTeltaTroPath";
            this.txbTeltaTroPath.Size = new System.Drawing.Size(433, 21);
            this.txbTeltaTroPath.TabIndex = 45;
            this.txbTeltaTroPath.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            // 
            // lblTeltaTroPath
            // 
            this.lblTeltaTroPath.AutoSize = true;
            this.lblTeltaTroPath.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.lblTeltaTroPath.BackgroundStyle.Class = "";
            this.lblTeltaTroPath.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTeltaTroPath.ForeColor = System.Drawing.Color.White;
            this.lblTeltaTroPath.Location = new System.Drawing.Point(15, 62);
            this.lblTeltaTroPath.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblTeltaTroPath.Name = "lblTeltaTroPath";
            this.lblTeltaTroPath.Size = new System.Drawing.Size(61, 18);
            this.lblTeltaTroPath.TabIndex = 44;
            this.lblTeltaTroPath.Text = "地图文件";
            this.lblTeltaTroPath.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // cbDevOfflineClrMapx
            // 
            this.cbDevOfflineClrMapx.DisplayMember = "Text";
            this.cbDevOfflineClrMapx.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbDevOfflineClrMapx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDevOfflineClrMapx.FormattingEnabled = true;
            this.cbDevOfflineClrMapx.ItemHeight = 15;
            this.cbDevOfflineClrMapx.Location = new System.Drawing.Point(15, 114);
            this.cbDevOfflineClrMapx.Name = "cbDevOfflineClrMapx";
            this.cbDevOfflineClrMapx.SelectColorName = "";
            this.cbDevOfflineClrMapx.Size = new System.Drawing.Size(175, 21);
            this.cbDevOfflineClrMapx.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbDevOfflineClrMapx.TabIndex = 42;
            this.cbDevOfflineClrMapx.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
            // 
            // cbTrackClrMapx
            // 
            this.cbTrackClrMapx.DisplayMember = "Text";
            this.cbTrackClrMapx.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbTrackClrMapx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTrackClrMapx.FormattingEnabled = true;
            this.cbTrackClrMapx.ItemHeight = 15;
            this.cbTrackClrMapx.Location = new System.Drawing.Point(209, 164);
            this.cbTrackClrMapx.Name = "cbTrackClrMapx";
            this.cbTrackClrMapx.SelectColorName = "";
            this.cbTrackClrMapx.Size = new System.Drawing.Size(173, 21);
            this.cbTrackClrMapx.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbTrackClrMapx.TabIndex = 43;
            this.cbTrackClrMapx.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
            // 
            // cbDevOverspeedClrMapx
            // 
            this.cbDevOverspeedClrMapx.DisplayMember = "Text";
            this.cbDevOverspeedClrMapx.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbDevOverspeedClrMapx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDevOverspeedClrMapx.FormattingEnabled = true;
            this.cbDevOverspeedClrMapx.ItemHeight = 15;
            this.cbDevOverspeedClrMapx.Location = new System.Drawing.Point(402, 114);
            this.cbDevOverspeedClrMapx.Name = "cbDevOverspeedClrMapx";
            this.cbDevOverspeedClrMapx.SelectColorName = "";
            this.cbDevOverspeedClrMapx.Size = new System.Drawing.Size(181, 21);
            this.cbDevOverspeedClrMapx.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbDevOverspeedClrMapx.TabIndex = 41;
            this.cbDevOverspeedClrMapx.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
            // 
            // lblOverspeedDevClrMapx
            // 
            this.lblOverspeedDevClrMapx.AutoSize = true;
            this.lblOverspeedDevClrMapx.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.lblOverspeedDevClrMapx.BackgroundStyle.Class = "";
            this.lblOverspeedDevClrMapx.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOverspeedDevClrMapx.ForeColor = System.Drawing.Color.White;
            this.lblOverspeedDevClrMapx.Location = new System.Drawing.Point(396, 94);
            this.lblOverspeedDevClrMapx.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblOverspeedDevClrMapx.Name = "lblOverspeedDevClrMapx";
            this.lblOverspeedDevClrMapx.Size = new System.Drawing.Size(88, 18);
            this.lblOverspeedDevClrMapx.TabIndex = 40;
            this.lblOverspeedDevClrMapx.Text = "超速设备颜色";
            this.lblOverspeedDevClrMapx.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // cblblClrMapx
            // 
            this.cblblClrMapx.DisplayMember = "Text";
            this.cblblClrMapx.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cblblClrMapx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cblblClrMapx.FormattingEnabled = true;
            this.cblblClrMapx.ItemHeight = 15;
            this.cblblClrMapx.Location = new System.Drawing.Point(209, 218);
            this.cblblClrMapx.Name = "cblblClrMapx";
            this.cblblClrMapx.SelectColorName = "";
            this.cblblClrMapx.Size = new System.Drawing.Size(173, 21);
            this.cblblClrMapx.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cblblClrMapx.TabIndex = 35;
            this.cblblClrMapx.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
            // 
            // cbDevClrLowspeedMapx
            // 
            this.cbDevClrLowspeedMapx.DisplayMember = "Text";
            this.cbDevClrLowspeedMapx.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbDevClrLowspeedMapx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDevClrLowspeedMapx.FormattingEnabled = true;
            this.cbDevClrLowspeedMapx.ItemHeight = 15;
            this.cbDevClrLowspeedMapx.Location = new System.Drawing.Point(15, 164);
            this.cbDevClrLowspeedMapx.Name = "cbDevClrLowspeedMapx";
            this.cbDevClrLowspeedMapx.SelectColorName = "";
            this.cbDevClrLowspeedMapx.Size = new System.Drawing.Size(175, 21);
            this.cbDevClrLowspeedMapx.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbDevClrLowspeedMapx.TabIndex = 37;
            this.cbDevClrLowspeedMapx.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
            // 
            // cbDevOnlineClrMapx
            // 
            this.cbDevOnlineClrMapx.DisplayMember = "Text";
            this.cbDevOnlineClrMapx.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbDevOnlineClrMapx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDevOnlineClrMapx.FormattingEnabled = true;
            this.cbDevOnlineClrMapx.ItemHeight = 15;
            this.cbDevOnlineClrMapx.Location = new System.Drawing.Point(209, 114);
            this.cbDevOnlineClrMapx.Name = "cbDevOnlineClrMapx";
            this.cbDevOnlineClrMapx.SelectColorName = "";
            this.cbDevOnlineClrMapx.Size = new System.Drawing.Size(173, 21);
            this.cbDevOnlineClrMapx.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbDevOnlineClrMapx.TabIndex = 36;
            this.cbDevOnlineClrMapx.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
            // 
            // iInputTrackMaxPointMapx
            // 
            // 
            // 
            // 
            this.iInputTrackMaxPointMapx.BackgroundStyle.Class = "DateTimeInputBackground";
            this.iInputTrackMaxPointMapx.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.iInputTrackMaxPointMapx.Location = new System.Drawing.Point(15, 218);
            this.iInputTrackMaxPointMapx.MinValue = -1;
            this.iInputTrackMaxPointMapx.Name = "iInputTrackMaxPointMapx";
            this.iInputTrackMaxPointMapx.ShowUpDown = true;
            this.iInputTrackMaxPointMapx.Size = new System.Drawing.Size(100, 21);
            this.iInputTrackMaxPointMapx.TabIndex = 39;
            this.iInputTrackMaxPointMapx.Value = 10000;
            this.iInputTrackMaxPointMapx.ValueChanged += new System.EventHandler(this.intInput_ValueChanged);
            // 
            // iInputTrackWidthMapx
            // 
            // 
            // 
            // 
            this.iInputTrackWidthMapx.BackgroundStyle.Class = "DateTimeInputBackground";
            this.iInputTrackWidthMapx.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.iInputTrackWidthMapx.Location = new System.Drawing.Point(402, 164);
            this.iInputTrackWidthMapx.MaxValue = 7;
            this.iInputTrackWidthMapx.MinValue = 1;
            this.iInputTrackWidthMapx.Name = "iInputTrackWidthMapx";
            this.iInputTrackWidthMapx.ShowUpDown = true;
            this.iInputTrackWidthMapx.Size = new System.Drawing.Size(100, 21);
            this.iInputTrackWidthMapx.TabIndex = 38;
            this.iInputTrackWidthMapx.Value = 5;
            this.iInputTrackWidthMapx.ValueChanged += new System.EventHandler(this.intInput_ValueChanged);
            // 
            // lblTrackMaxPointMapx
            // 
            this.lblTrackMaxPointMapx.AutoSize = true;
            this.lblTrackMaxPointMapx.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.lblTrackMaxPointMapx.BackgroundStyle.Class = "";
            this.lblTrackMaxPointMapx.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTrackMaxPointMapx.ForeColor = System.Drawing.Color.White;
            this.lblTrackMaxPointMapx.Location = new System.Drawing.Point(15, 198);
            this.lblTrackMaxPointMapx.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblTrackMaxPointMapx.Name = "lblTrackMaxPointMapx";
            this.lblTrackMaxPointMapx.Size = new System.Drawing.Size(194, 18);
            this.lblTrackMaxPointMapx.TabIndex = 29;
            this.lblTrackMaxPointMapx.Text = "轨迹最大点数（-1表示无限制）";
            this.lblTrackMaxPointMapx.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // lblTrackWidthMapx
            // 
            this.lblTrackWidthMapx.AutoSize = true;
            this.lblTrackWidthMapx.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.lblTrackWidthMapx.BackgroundStyle.Class = "";
            this.lblTrackWidthMapx.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTrackWidthMapx.ForeColor = System.Drawing.Color.White;
            this.lblTrackWidthMapx.Location = new System.Drawing.Point(394, 146);
            this.lblTrackWidthMapx.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblTrackWidthMapx.Name = "lblTrackWidthMapx";
            this.lblTrackWidthMapx.Size = new System.Drawing.Size(133, 18);
            this.lblTrackWidthMapx.TabIndex = 30;
            this.lblTrackWidthMapx.Text = "轨迹宽度（像素1-7）";
            this.lblTrackWidthMapx.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // lblDevClrOfflineMapx
            // 
            this.lblDevClrOfflineMapx.AutoSize = true;
            this.lblDevClrOfflineMapx.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.lblDevClrOfflineMapx.BackgroundStyle.Class = "";
            this.lblDevClrOfflineMapx.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDevClrOfflineMapx.ForeColor = System.Drawing.Color.White;
            this.lblDevClrOfflineMapx.Location = new System.Drawing.Point(15, 96);
            this.lblDevClrOfflineMapx.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblDevClrOfflineMapx.Name = "lblDevClrOfflineMapx";
            this.lblDevClrOfflineMapx.Size = new System.Drawing.Size(88, 18);
            this.lblDevClrOfflineMapx.TabIndex = 27;
            this.lblDevClrOfflineMapx.Text = "离线设备颜色";
            this.lblDevClrOfflineMapx.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // lblTrackClrMapx
            // 
            this.lblTrackClrMapx.AutoSize = true;
            this.lblTrackClrMapx.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.lblTrackClrMapx.BackgroundStyle.Class = "";
            this.lblTrackClrMapx.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTrackClrMapx.ForeColor = System.Drawing.Color.White;
            this.lblTrackClrMapx.Location = new System.Drawing.Point(203, 146);
            this.lblTrackClrMapx.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblTrackClrMapx.Name = "lblTrackClrMapx";
            this.lblTrackClrMapx.Size = new System.Drawing.Size(61, 18);
            this.lblTrackClrMapx.TabIndex = 28;
            this.lblTrackClrMapx.Text = "轨迹颜色";
            this.lblTrackClrMapx.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // lblDevClrLowspeedMapx
            // 
            this.lblDevClrLowspeedMapx.AutoSize = true;
            this.lblDevClrLowspeedMapx.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.lblDevClrLowspeedMapx.BackgroundStyle.Class = "";
            this.lblDevClrLowspeedMapx.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDevClrLowspeedMapx.ForeColor = System.Drawing.Color.White;
            this.lblDevClrLowspeedMapx.Location = new System.Drawing.Point(15, 146);
            this.lblDevClrLowspeedMapx.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblDevClrLowspeedMapx.Name = "lblDevClrLowspeedMapx";
            this.lblDevClrLowspeedMapx.Size = new System.Drawing.Size(88, 18);
            this.lblDevClrLowspeedMapx.TabIndex = 33;
            this.lblDevClrLowspeedMapx.Text = "低速设备颜色";
            this.lblDevClrLowspeedMapx.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // lblDevClrOnlineMapx
            // 
            this.lblDevClrOnlineMapx.AutoSize = true;
            this.lblDevClrOnlineMapx.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.lblDevClrOnlineMapx.BackgroundStyle.Class = "";
            this.lblDevClrOnlineMapx.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDevClrOnlineMapx.ForeColor = System.Drawing.Color.White;
            this.lblDevClrOnlineMapx.Location = new System.Drawing.Point(203, 94);
            this.lblDevClrOnlineMapx.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblDevClrOnlineMapx.Name = "lblDevClrOnlineMapx";
            this.lblDevClrOnlineMapx.Size = new System.Drawing.Size(88, 18);
            this.lblDevClrOnlineMapx.TabIndex = 34;
            this.lblDevClrOnlineMapx.Text = "在线设备颜色";
            this.lblDevClrOnlineMapx.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // lblMarkerType
            // 
            this.lblMarkerType.AutoSize = true;
            this.lblMarkerType.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.lblMarkerType.BackgroundStyle.Class = "";
            this.lblMarkerType.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMarkerType.ForeColor = System.Drawing.Color.White;
            this.lblMarkerType.Location = new System.Drawing.Point(394, 198);
            this.lblMarkerType.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblMarkerType.Name = "lblMarkerType";
            this.lblMarkerType.Size = new System.Drawing.Size(61, 18);
            this.lblMarkerType.TabIndex = 31;
            this.lblMarkerType.Text = "标记类型";
            this.lblMarkerType.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // lblForeClrMapx
            // 
            this.lblForeClrMapx.AutoSize = true;
            this.lblForeClrMapx.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.lblForeClrMapx.BackgroundStyle.Class = "";
            this.lblForeClrMapx.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblForeClrMapx.ForeColor = System.Drawing.Color.White;
            this.lblForeClrMapx.Location = new System.Drawing.Point(203, 198);
            this.lblForeClrMapx.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblForeClrMapx.Name = "lblForeClrMapx";
            this.lblForeClrMapx.Size = new System.Drawing.Size(61, 18);
            this.lblForeClrMapx.TabIndex = 32;
            this.lblForeClrMapx.Text = "标签颜色";
            this.lblForeClrMapx.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // btnSave
            // 
            this.btnSave.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSave.BackColor = System.Drawing.Color.Transparent;
            this.btnSave.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnSave.FocusCuesEnabled = false;
            this.btnSave.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.ForeColor = System.Drawing.Color.White;
            this.btnSave.Location = new System.Drawing.Point(15, 15);
            this.btnSave.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(70, 23);
            this.btnSave.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnSave.TabIndex = 53;
            this.btnSave.Text = "保存";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // UCCfgTeltaTro
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoScrollMinSize = new System.Drawing.Size(598, 267);
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(87)))), ((int)(((byte)(109)))));
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.cbMarkerType);
            this.Controls.Add(this.btnBrowseTeltaTroPath);
            this.Controls.Add(this.txbTeltaTroPath);
            this.Controls.Add(this.lblTeltaTroPath);
            this.Controls.Add(this.cbDevOfflineClrMapx);
            this.Controls.Add(this.cbTrackClrMapx);
            this.Controls.Add(this.cbDevOverspeedClrMapx);
            this.Controls.Add(this.lblOverspeedDevClrMapx);
            this.Controls.Add(this.cblblClrMapx);
            this.Controls.Add(this.cbDevClrLowspeedMapx);
            this.Controls.Add(this.cbDevOnlineClrMapx);
            this.Controls.Add(this.iInputTrackMaxPointMapx);
            this.Controls.Add(this.iInputTrackWidthMapx);
            this.Controls.Add(this.lblTrackMaxPointMapx);
            this.Controls.Add(this.lblTrackWidthMapx);
            this.Controls.Add(this.lblDevClrOfflineMapx);
            this.Controls.Add(this.lblTrackClrMapx);
            this.Controls.Add(this.lblDevClrLowspeedMapx);
            this.Controls.Add(this.lblDevClrOnlineMapx);
            this.Controls.Add(this.lblMarkerType);
            this.Controls.Add(this.lblForeClrMapx);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "UCCfgTeltaTro";
            this.Size = new System.Drawing.Size(598, 267);
            this.Load += new System.EventHandler(this.UCCfgTeltaTro_Load);
            ((System.ComponentModel.ISupportInitialize)(this.iInputTrackMaxPointMapx)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.iInputTrackWidthMapx)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevComponents.DotNetBar.ButtonX btnBrowseTeltaTroPath;
        private System.Windows.Forms.TextBox txbTeltaTroPath;
        private DevComponents.DotNetBar.LabelX lblTeltaTroPath;
        private colorPick.ColorCombobox cbDevOfflineClrMapx;
        private colorPick.ColorCombobox cbTrackClrMapx;
        private colorPick.ColorCombobox cbDevOverspeedClrMapx;
        private DevComponents.DotNetBar.LabelX lblOverspeedDevClrMapx;
        private colorPick.ColorCombobox cblblClrMapx;
        private colorPick.ColorCombobox cbDevClrLowspeedMapx;
        private colorPick.ColorCombobox cbDevOnlineClrMapx;
        private Common.IntInputCtrl iInputTrackMaxPointMapx;
        private Common.IntInputCtrl iInputTrackWidthMapx;
        private DevComponents.DotNetBar.LabelX lblTrackMaxPointMapx;
        private DevComponents.DotNetBar.LabelX lblTrackWidthMapx;
        private DevComponents.DotNetBar.LabelX lblDevClrOfflineMapx;
        private DevComponents.DotNetBar.LabelX lblTrackClrMapx;
        private DevComponents.DotNetBar.LabelX lblDevClrLowspeedMapx;
        private DevComponents.DotNetBar.LabelX lblDevClrOnlineMapx;
        private DevComponents.DotNetBar.LabelX lblMarkerType;
        private DevComponents.DotNetBar.LabelX lblForeClrMapx;
		private DevComponents.DotNetBar.ButtonX btnSave;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbMarkerType;
        private DevComponents.Editors.ComboItem cbiBMP;
        private DevComponents.Editors.ComboItem cbiFont;
    }
}
