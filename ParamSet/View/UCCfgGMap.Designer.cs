namespace ParamSet.View
{
    partial class UCCfgGMap
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.chkbLatlngRedressEnable = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.clrcbLabelBorder = new colorPick.ColorCombobox(this.components);
            this.lblLabelBorderColor = new DevComponents.DotNetBar.LabelX();
            this.clrcbLabelForeColor = new colorPick.ColorCombobox(this.components);
            this.clrcbTrackColor = new colorPick.ColorCombobox(this.components);
            this.clrcbLabelBackground = new colorPick.ColorCombobox(this.components);
            this.intInputTrackMaxNum = new Common.IntInputCtrl();
            this.intInputTrackWidth = new Common.IntInputCtrl();
            this.intInputTrackOpacity = new Common.IntInputCtrl();
            this.lblTrackMaxNum = new DevComponents.DotNetBar.LabelX();
            this.lblTrackWidth = new DevComponents.DotNetBar.LabelX();
            this.lblTrackOpacity = new DevComponents.DotNetBar.LabelX();
            this.lblTrackColor = new DevComponents.DotNetBar.LabelX();
            this.lblLabelBackColor = new DevComponents.DotNetBar.LabelX();
            this.lblLabelForeColor = new DevComponents.DotNetBar.LabelX();
            this.btnSave = new DevComponents.DotNetBar.ButtonX();
            this.iInputCarSzieX = new DevComponents.Editors.IntegerInput();
            this.iInputCarSzieY = new DevComponents.Editors.IntegerInput();
            this.lblCarSizeX = new DevComponents.DotNetBar.LabelX();
            this.lblCarSizeY = new DevComponents.DotNetBar.LabelX();
            ((System.ComponentModel.ISupportInitialize)(this.intInputTrackMaxNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.intInputTrackWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.intInputTrackOpacity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.iInputCarSzieX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.iInputCarSzieY)).BeginInit();
            this.SuspendLayout();
            // 
            // chkbLatlngRedressEnable
            // 
            this.chkbLatlngRedressEnable.AutoSize = true;
            this.chkbLatlngRedressEnable.BackgroundStyle.Class = "";
            this.chkbLatlngRedressEnable.FocusCuesEnabled = false;
            this.chkbLatlngRedressEnable.Location = new System.Drawing.Point(15, 218);
            this.chkbLatlngRedressEnable.Name = "chkbLatlngRedressEnable";
            this.chkbLatlngRedressEnable.Size = new System.Drawing.Size(298, 18);
            this.chkbLatlngRedressEnable.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkbLatlngRedressEnable.TabIndex = 51;
            this.chkbLatlngRedressEnable.Text = "允许经纬度矫正（中国地区经纬度必须允许）";
            this.chkbLatlngRedressEnable.TextColor = System.Drawing.Color.White;
            this.chkbLatlngRedressEnable.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // clrcbLabelBorder
            // 
            this.clrcbLabelBorder.DisplayMember = "Text";
            this.clrcbLabelBorder.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.clrcbLabelBorder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.clrcbLabelBorder.FormattingEnabled = true;
            this.clrcbLabelBorder.ItemHeight = 15;
            this.clrcbLabelBorder.Location = new System.Drawing.Point(390, 79);
            this.clrcbLabelBorder.Name = "clrcbLabelBorder";
            this.clrcbLabelBorder.SelectColorName = "";
            this.clrcbLabelBorder.Size = new System.Drawing.Size(178, 21);
            this.clrcbLabelBorder.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.clrcbLabelBorder.TabIndex = 50;
            this.clrcbLabelBorder.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
            // 
            // lblLabelBorderColor
            // 
            this.lblLabelBorderColor.AutoSize = true;
            this.lblLabelBorderColor.BackColor = System.Drawing.Color.Transparent;
            this.lblLabelBorderColor.BackgroundStyle.Class = "";
            this.lblLabelBorderColor.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLabelBorderColor.ForeColor = System.Drawing.Color.White;
            this.lblLabelBorderColor.Location = new System.Drawing.Point(384, 59);
            this.lblLabelBorderColor.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblLabelBorderColor.Name = "lblLabelBorderColor";
            this.lblLabelBorderColor.Size = new System.Drawing.Size(88, 18);
            this.lblLabelBorderColor.TabIndex = 49;
            this.lblLabelBorderColor.Text = "标签边框颜色";
            this.lblLabelBorderColor.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // clrcbLabelForeColor
            // 
            this.clrcbLabelForeColor.DisplayMember = "Text";
            this.clrcbLabelForeColor.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.clrcbLabelForeColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.clrcbLabelForeColor.FormattingEnabled = true;
            this.clrcbLabelForeColor.ItemHeight = 15;
            this.clrcbLabelForeColor.Location = new System.Drawing.Point(15, 79);
            this.clrcbLabelForeColor.Name = "clrcbLabelForeColor";
            this.clrcbLabelForeColor.SelectColorName = "";
            this.clrcbLabelForeColor.Size = new System.Drawing.Size(174, 21);
            this.clrcbLabelForeColor.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.clrcbLabelForeColor.TabIndex = 43;
            this.clrcbLabelForeColor.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
            // 
            // clrcbTrackColor
            // 
            this.clrcbTrackColor.DisplayMember = "Text";
            this.clrcbTrackColor.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.clrcbTrackColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.clrcbTrackColor.FormattingEnabled = true;
            this.clrcbTrackColor.ItemHeight = 15;
            this.clrcbTrackColor.Location = new System.Drawing.Point(15, 130);
            this.clrcbTrackColor.Name = "clrcbTrackColor";
            this.clrcbTrackColor.SelectColorName = "";
            this.clrcbTrackColor.Size = new System.Drawing.Size(174, 21);
            this.clrcbTrackColor.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.clrcbTrackColor.TabIndex = 45;
            this.clrcbTrackColor.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
            // 
            // clrcbLabelBackground
            // 
            this.clrcbLabelBackground.DisplayMember = "Text";
            this.clrcbLabelBackground.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.clrcbLabelBackground.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.clrcbLabelBackground.FormattingEnabled = true;
            this.clrcbLabelBackground.ItemHeight = 15;
            this.clrcbLabelBackground.Location = new System.Drawing.Point(206, 79);
            this.clrcbLabelBackground.Name = "clrcbLabelBackground";
            this.clrcbLabelBackground.SelectColorName = "";
            this.clrcbLabelBackground.Size = new System.Drawing.Size(169, 21);
            this.clrcbLabelBackground.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.clrcbLabelBackground.TabIndex = 44;
            this.clrcbLabelBackground.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
            // 
            // intInputTrackMaxNum
            // 
            this.intInputTrackMaxNum.BackgroundStyle.Class = "DateTimeInputBackground";
            this.intInputTrackMaxNum.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.intInputTrackMaxNum.Location = new System.Drawing.Point(390, 180);
            this.intInputTrackMaxNum.MinValue = -1;
            this.intInputTrackMaxNum.Name = "intInputTrackMaxNum";
            this.intInputTrackMaxNum.ShowUpDown = true;
            this.intInputTrackMaxNum.Size = new System.Drawing.Size(178, 21);
            this.intInputTrackMaxNum.TabIndex = 48;
            this.intInputTrackMaxNum.Visible = false;
            this.intInputTrackMaxNum.ValueChanged += new System.EventHandler(this.intInput_ValueChanged);
            // 
            // intInputTrackWidth
            // 
            this.intInputTrackWidth.BackgroundStyle.Class = "DateTimeInputBackground";
            this.intInputTrackWidth.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.intInputTrackWidth.Location = new System.Drawing.Point(390, 130);
            this.intInputTrackWidth.MaxValue = 20;
            this.intInputTrackWidth.MinValue = 1;
            this.intInputTrackWidth.Name = "intInputTrackWidth";
            this.intInputTrackWidth.ShowUpDown = true;
            this.intInputTrackWidth.Size = new System.Drawing.Size(178, 21);
            this.intInputTrackWidth.TabIndex = 46;
            this.intInputTrackWidth.Value = 3;
            this.intInputTrackWidth.ValueChanged += new System.EventHandler(this.intInput_ValueChanged);
            // 
            // intInputTrackOpacity
            // 
            this.intInputTrackOpacity.BackgroundStyle.Class = "DateTimeInputBackground";
            this.intInputTrackOpacity.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.intInputTrackOpacity.Location = new System.Drawing.Point(206, 130);
            this.intInputTrackOpacity.MaxValue = 10;
            this.intInputTrackOpacity.MinValue = 0;
            this.intInputTrackOpacity.Name = "intInputTrackOpacity";
            this.intInputTrackOpacity.ShowUpDown = true;
            this.intInputTrackOpacity.Size = new System.Drawing.Size(169, 21);
            this.intInputTrackOpacity.TabIndex = 47;
            this.intInputTrackOpacity.Value = 10;
            this.intInputTrackOpacity.ValueChanged += new System.EventHandler(this.intInput_ValueChanged);
            // 
            // lblTrackMaxNum
            // 
            this.lblTrackMaxNum.AutoSize = true;
            this.lblTrackMaxNum.BackColor = System.Drawing.Color.Transparent;
            this.lblTrackMaxNum.BackgroundStyle.Class = "";
            this.lblTrackMaxNum.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTrackMaxNum.ForeColor = System.Drawing.Color.White;
            this.lblTrackMaxNum.Location = new System.Drawing.Point(382, 160);
            this.lblTrackMaxNum.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblTrackMaxNum.Name = "lblTrackMaxNum";
            this.lblTrackMaxNum.Size = new System.Drawing.Size(194, 18);
            this.lblTrackMaxNum.TabIndex = 37;
            this.lblTrackMaxNum.Text = "轨迹最大点数（-1表示无限制）";
            this.lblTrackMaxNum.TextAlignment = System.Drawing.StringAlignment.Far;
            this.lblTrackMaxNum.Visible = false;
            // 
            // lblTrackWidth
            // 
            this.lblTrackWidth.AutoSize = true;
            this.lblTrackWidth.BackColor = System.Drawing.Color.Transparent;
            this.lblTrackWidth.BackgroundStyle.Class = "";
            this.lblTrackWidth.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTrackWidth.ForeColor = System.Drawing.Color.White;
            this.lblTrackWidth.Location = new System.Drawing.Point(382, 112);
            this.lblTrackWidth.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblTrackWidth.Name = "lblTrackWidth";
            this.lblTrackWidth.Size = new System.Drawing.Size(140, 18);
            this.lblTrackWidth.TabIndex = 39;
            this.lblTrackWidth.Text = "轨迹宽度（像素1-20）";
            this.lblTrackWidth.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // lblTrackOpacity
            // 
            this.lblTrackOpacity.AutoSize = true;
            this.lblTrackOpacity.BackColor = System.Drawing.Color.Transparent;
            this.lblTrackOpacity.BackgroundStyle.Class = "";
            this.lblTrackOpacity.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTrackOpacity.ForeColor = System.Drawing.Color.White;
            this.lblTrackOpacity.Location = new System.Drawing.Point(200, 112);
            this.lblTrackOpacity.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblTrackOpacity.Name = "lblTrackOpacity";
            this.lblTrackOpacity.Size = new System.Drawing.Size(126, 18);
            this.lblTrackOpacity.TabIndex = 38;
            this.lblTrackOpacity.Text = "轨迹透明度（0-10）";
            this.lblTrackOpacity.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // lblTrackColor
            // 
            this.lblTrackColor.AutoSize = true;
            this.lblTrackColor.BackColor = System.Drawing.Color.Transparent;
            this.lblTrackColor.BackgroundStyle.Class = "";
            this.lblTrackColor.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTrackColor.ForeColor = System.Drawing.Color.White;
            this.lblTrackColor.Location = new System.Drawing.Point(9, 112);
            this.lblTrackColor.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblTrackColor.Name = "lblTrackColor";
            this.lblTrackColor.Size = new System.Drawing.Size(61, 18);
            this.lblTrackColor.TabIndex = 42;
            this.lblTrackColor.Text = "轨迹颜色";
            this.lblTrackColor.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // lblLabelBackColor
            // 
            this.lblLabelBackColor.AutoSize = true;
            this.lblLabelBackColor.BackColor = System.Drawing.Color.Transparent;
            this.lblLabelBackColor.BackgroundStyle.Class = "";
            this.lblLabelBackColor.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLabelBackColor.ForeColor = System.Drawing.Color.White;
            this.lblLabelBackColor.Location = new System.Drawing.Point(200, 59);
            this.lblLabelBackColor.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblLabelBackColor.Name = "lblLabelBackColor";
            this.lblLabelBackColor.Size = new System.Drawing.Size(74, 18);
            this.lblLabelBackColor.TabIndex = 41;
            this.lblLabelBackColor.Text = "标签背景色";
            this.lblLabelBackColor.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // lblLabelForeColor
            // 
            this.lblLabelForeColor.AutoSize = true;
            this.lblLabelForeColor.BackColor = System.Drawing.Color.Transparent;
            this.lblLabelForeColor.BackgroundStyle.Class = "";
            this.lblLabelForeColor.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLabelForeColor.ForeColor = System.Drawing.Color.White;
            this.lblLabelForeColor.Location = new System.Drawing.Point(9, 59);
            this.lblLabelForeColor.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblLabelForeColor.Name = "lblLabelForeColor";
            this.lblLabelForeColor.Size = new System.Drawing.Size(74, 18);
            this.lblLabelForeColor.TabIndex = 40;
            this.lblLabelForeColor.Text = "标签前景色";
            this.lblLabelForeColor.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // btnSave
            // 
            this.btnSave.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSave.BackColor = System.Drawing.Color.Transparent;
            this.btnSave.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btnSave.FocusCuesEnabled = false;
            this.btnSave.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.ForeColor = System.Drawing.Color.White;
            this.btnSave.Location = new System.Drawing.Point(15, 15);
            this.btnSave.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(70, 23);
            this.btnSave.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnSave.TabIndex = 52;
            this.btnSave.Text = "保存";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // iInputCarSzieX
            // 
            this.iInputCarSzieX.BackgroundStyle.Class = "DateTimeInputBackground";
            this.iInputCarSzieX.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.iInputCarSzieX.ForeColor = System.Drawing.Color.Black;
            this.iInputCarSzieX.Location = new System.Drawing.Point(15, 180);
            this.iInputCarSzieX.MaxValue = 100;
            this.iInputCarSzieX.MinValue = 10;
            this.iInputCarSzieX.Name = "iInputCarSzieX";
            this.iInputCarSzieX.ShowUpDown = true;
            this.iInputCarSzieX.Size = new System.Drawing.Size(174, 21);
            this.iInputCarSzieX.TabIndex = 54;
            this.iInputCarSzieX.Value = 10;
            this.iInputCarSzieX.ValueChanged += new System.EventHandler(this.intInput_ValueChanged);
            // 
            // iInputCarSzieY
            // 
            this.iInputCarSzieY.BackgroundStyle.Class = "DateTimeInputBackground";
            this.iInputCarSzieY.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.iInputCarSzieY.ForeColor = System.Drawing.Color.Black;
            this.iInputCarSzieY.Location = new System.Drawing.Point(206, 180);
            this.iInputCarSzieY.MaxValue = 100;
            this.iInputCarSzieY.MinValue = 10;
            this.iInputCarSzieY.Name = "iInputCarSzieY";
            this.iInputCarSzieY.ShowUpDown = true;
            this.iInputCarSzieY.Size = new System.Drawing.Size(169, 21);
            this.iInputCarSzieY.TabIndex = 53;
            this.iInputCarSzieY.Value = 10;
            this.iInputCarSzieY.ValueChanged += new System.EventHandler(this.intInput_ValueChanged);
            // 
            // lblCarSizeX
            // 
            this.lblCarSizeX.AutoSize = true;
            this.lblCarSizeX.BackgroundStyle.Class = "";
            this.lblCarSizeX.ForeColor = System.Drawing.Color.White;
            this.lblCarSizeX.Location = new System.Drawing.Point(15, 160);
            this.lblCarSizeX.Name = "lblCarSizeX";
            this.lblCarSizeX.Size = new System.Drawing.Size(69, 18);
            this.lblCarSizeX.TabIndex = 56;
            this.lblCarSizeX.Text = "车辆尺寸X";
            // 
            // lblCarSizeY
            // 
            this.lblCarSizeY.AutoSize = true;
            this.lblCarSizeY.BackgroundStyle.Class = "";
            this.lblCarSizeY.ForeColor = System.Drawing.Color.White;
            this.lblCarSizeY.Location = new System.Drawing.Point(206, 160);
            this.lblCarSizeY.Name = "lblCarSizeY";
            this.lblCarSizeY.Size = new System.Drawing.Size(69, 18);
            this.lblCarSizeY.TabIndex = 55;
            this.lblCarSizeY.Text = "车辆尺寸Y";
            // 
            // UCCfgGMap
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(87)))), ((int)(((byte)(109)))));
            this.Controls.Add(this.iInputCarSzieX);
            this.Controls.Add(this.iInputCarSzieY);
            this.Controls.Add(this.lblCarSizeX);
            this.Controls.Add(this.lblCarSizeY);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.chkbLatlngRedressEnable);
            this.Controls.Add(this.clrcbLabelBorder);
            this.Controls.Add(this.lblLabelBorderColor);
            this.Controls.Add(this.clrcbLabelForeColor);
            this.Controls.Add(this.clrcbTrackColor);
            this.Controls.Add(this.clrcbLabelBackground);
            this.Controls.Add(this.intInputTrackMaxNum);
            this.Controls.Add(this.intInputTrackWidth);
            this.Controls.Add(this.intInputTrackOpacity);
            this.Controls.Add(this.lblTrackMaxNum);
            this.Controls.Add(this.lblTrackWidth);
            this.Controls.Add(this.lblTrackOpacity);
            this.Controls.Add(this.lblTrackColor);
            this.Controls.Add(this.lblLabelBackColor);
            this.Controls.Add(this.lblLabelForeColor);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "UCCfgGMap";
            this.Size = new System.Drawing.Size(601, 338);
            this.Load += new System.EventHandler(this.UCCfgGMap_Load);
            ((System.ComponentModel.ISupportInitialize)(this.intInputTrackMaxNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.intInputTrackWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.intInputTrackOpacity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.iInputCarSzieX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.iInputCarSzieY)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevComponents.DotNetBar.Controls.CheckBoxX chkbLatlngRedressEnable;
        private colorPick.ColorCombobox clrcbLabelBorder;
        private DevComponents.DotNetBar.LabelX lblLabelBorderColor;
        private colorPick.ColorCombobox clrcbLabelForeColor;
        private colorPick.ColorCombobox clrcbTrackColor;
        private colorPick.ColorCombobox clrcbLabelBackground;
        private Common.IntInputCtrl intInputTrackMaxNum;
        private Common.IntInputCtrl intInputTrackWidth;
        private Common.IntInputCtrl intInputTrackOpacity;
        private DevComponents.DotNetBar.LabelX lblTrackMaxNum;
        private DevComponents.DotNetBar.LabelX lblTrackWidth;
        private DevComponents.DotNetBar.LabelX lblTrackOpacity;
        private DevComponents.DotNetBar.LabelX lblTrackColor;
        private DevComponents.DotNetBar.LabelX lblLabelBackColor;
        private DevComponents.DotNetBar.LabelX lblLabelForeColor;
        private DevComponents.DotNetBar.ButtonX btnSave;
        private DevComponents.Editors.IntegerInput iInputCarSzieX;
        private DevComponents.Editors.IntegerInput iInputCarSzieY;
        private DevComponents.DotNetBar.LabelX lblCarSizeX;
        private DevComponents.DotNetBar.LabelX lblCarSizeY;
    }
}
