using System;
namespace ParamSet.View
{
    partial class UCCfgBDMap : Common.View.VMS_Ctrl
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
            this.cbClrCarTextBorder = new colorPick.ColorCombobox(this.components);
            this.iInputTrackIntervalSingle = new DevComponents.Editors.IntegerInput();
            this.lblCarTrackIntervalSingle = new DevComponents.DotNetBar.LabelX();
            this.lblUnitSecond = new DevComponents.DotNetBar.LabelX();
            this.btnSave = new DevComponents.DotNetBar.ButtonX();
            this.iInputTrackIntervalMul = new DevComponents.Editors.IntegerInput();
            this.lblCarTrackIntervalMul = new DevComponents.DotNetBar.LabelX();
            this.iInputCarSzieX = new DevComponents.Editors.IntegerInput();
            this.lblCarSizeX = new DevComponents.DotNetBar.LabelX();
            this.lblUnitPix = new DevComponents.DotNetBar.LabelX();
            this.iInputCarSzieY = new DevComponents.Editors.IntegerInput();
            this.lblCarSizeY = new DevComponents.DotNetBar.LabelX();
            this.iInputTrackWidth = new DevComponents.Editors.IntegerInput();
            this.iInputTrackOpacity = new DevComponents.Editors.IntegerInput();
            this.lblCarTrackWidth = new DevComponents.DotNetBar.LabelX();
            this.lblCarTrackOpacity = new DevComponents.DotNetBar.LabelX();
            this.lblCarTextColor = new DevComponents.DotNetBar.LabelX();
            this.lblCarTextBackColor = new DevComponents.DotNetBar.LabelX();
            this.lblOpacityRange = new DevComponents.DotNetBar.LabelX();
            this.lblUnitSecond1 = new DevComponents.DotNetBar.LabelX();
            this.lblUnitPix1 = new DevComponents.DotNetBar.LabelX();
            this.lblCarBorderColor = new DevComponents.DotNetBar.LabelX();
            this.lblUnitPix2 = new DevComponents.DotNetBar.LabelX();
            this.cbClrCarTextBack = new colorPick.ColorCombobox(this.components);
            this.cbClrCarText = new colorPick.ColorCombobox(this.components);
            this.lblTrackColor = new DevComponents.DotNetBar.LabelX();
            this.cbClrTrackColor = new colorPick.ColorCombobox(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.iInputTrackIntervalSingle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.iInputTrackIntervalMul)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.iInputCarSzieX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.iInputCarSzieY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.iInputTrackWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.iInputTrackOpacity)).BeginInit();
            this.SuspendLayout();
            // 
            // cbClrCarTextBorder
            // 
            this.cbClrCarTextBorder.DisplayMember = "Text";
            this.cbClrCarTextBorder.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbClrCarTextBorder.FormattingEnabled = true;
            this.cbClrCarTextBorder.ItemHeight = 15;
            this.cbClrCarTextBorder.Location = new System.Drawing.Point(401, 114);
            this.cbClrCarTextBorder.Name = "cbClrCarTextBorder";
            this.cbClrCarTextBorder.SelectColorName = "";
            this.cbClrCarTextBorder.Size = new System.Drawing.Size(171, 21);
            this.cbClrCarTextBorder.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbClrCarTextBorder.TabIndex = 0;
            this.cbClrCarTextBorder.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
            // 
            // iInputTrackIntervalSingle
            // 
            // 
            // 
            // 
            this.iInputTrackIntervalSingle.BackgroundStyle.Class = "DateTimeInputBackground";
            // 
            // 
            // 
            this.iInputTrackIntervalSingle.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.iInputTrackIntervalSingle.ForeColor = System.Drawing.Color.Black;
            this.iInputTrackIntervalSingle.Location = new System.Drawing.Point(489, 151);
            this.iInputTrackIntervalSingle.Name = "iInputTrackIntervalSingle";
            this.iInputTrackIntervalSingle.ShowUpDown = true;
            this.iInputTrackIntervalSingle.Size = new System.Drawing.Size(83, 21);
            this.iInputTrackIntervalSingle.TabIndex = 1;
            this.iInputTrackIntervalSingle.ValueChanged += new System.EventHandler(this.intInput_ValueChanged);
            // 
            // lblCarTrackIntervalSingle
            // 
            this.lblCarTrackIntervalSingle.AutoSize = true;
            // 
            // 
            // 
            this.lblCarTrackIntervalSingle.BackgroundStyle.Class = "";
            this.lblCarTrackIntervalSingle.ForeColor = System.Drawing.Color.White;
            this.lblCarTrackIntervalSingle.Location = new System.Drawing.Point(287, 154);
            this.lblCarTrackIntervalSingle.Name = "lblCarTrackIntervalSingle";
            this.lblCarTrackIntervalSingle.Size = new System.Drawing.Size(170, 18);
            this.lblCarTrackIntervalSingle.TabIndex = 2;
            this.lblCarTrackIntervalSingle.Text = "轨迹更新时间间隔（单车）";
            // 
            // lblUnitSecond
            // 
            this.lblUnitSecond.AutoSize = true;
            // 
            // 
            // 
            this.lblUnitSecond.BackgroundStyle.Class = "";
            this.lblUnitSecond.ForeColor = System.Drawing.Color.White;
            this.lblUnitSecond.Location = new System.Drawing.Point(578, 152);
            this.lblUnitSecond.Name = "lblUnitSecond";
            this.lblUnitSecond.Size = new System.Drawing.Size(20, 18);
            this.lblUnitSecond.TabIndex = 2;
            this.lblUnitSecond.Text = "秒";
            // 
            // btnSave
            // 
            this.btnSave.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSave.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnSave.Location = new System.Drawing.Point(15, 15);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(70, 23);
            this.btnSave.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnSave.TabIndex = 3;
            this.btnSave.Text = "保存";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // iInputTrackIntervalMul
            // 
            // 
            // 
            // 
            this.iInputTrackIntervalMul.BackgroundStyle.Class = "DateTimeInputBackground";
            // 
            // 
            // 
            this.iInputTrackIntervalMul.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.iInputTrackIntervalMul.ForeColor = System.Drawing.Color.Black;
            this.iInputTrackIntervalMul.Location = new System.Drawing.Point(489, 178);
            this.iInputTrackIntervalMul.Name = "iInputTrackIntervalMul";
            this.iInputTrackIntervalMul.ShowUpDown = true;
            this.iInputTrackIntervalMul.Size = new System.Drawing.Size(83, 21);
            this.iInputTrackIntervalMul.TabIndex = 1;
            this.iInputTrackIntervalMul.ValueChanged += new System.EventHandler(this.intInput_ValueChanged);
            // 
            // lblCarTrackIntervalMul
            // 
            this.lblCarTrackIntervalMul.AutoSize = true;
            // 
            // 
            // 
            this.lblCarTrackIntervalMul.BackgroundStyle.Class = "";
            this.lblCarTrackIntervalMul.ForeColor = System.Drawing.Color.White;
            this.lblCarTrackIntervalMul.Location = new System.Drawing.Point(287, 181);
            this.lblCarTrackIntervalMul.Name = "lblCarTrackIntervalMul";
            this.lblCarTrackIntervalMul.Size = new System.Drawing.Size(170, 18);
            this.lblCarTrackIntervalMul.TabIndex = 2;
            this.lblCarTrackIntervalMul.Text = "轨迹更新时间间隔（多车）";
            // 
            // iInputCarSzieX
            // 
            // 
            // 
            // 
            this.iInputCarSzieX.BackgroundStyle.Class = "DateTimeInputBackground";
            // 
            // 
            // 
            this.iInputCarSzieX.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.iInputCarSzieX.ForeColor = System.Drawing.Color.Black;
            this.iInputCarSzieX.Location = new System.Drawing.Point(130, 59);
            this.iInputCarSzieX.MaxValue = 100;
            this.iInputCarSzieX.MinValue = 10;
            this.iInputCarSzieX.Name = "iInputCarSzieX";
            this.iInputCarSzieX.ShowUpDown = true;
            this.iInputCarSzieX.Size = new System.Drawing.Size(80, 21);
            this.iInputCarSzieX.TabIndex = 1;
            this.iInputCarSzieX.Value = 10;
            this.iInputCarSzieX.ValueChanged += new System.EventHandler(this.intInput_ValueChanged);
            // 
            // lblCarSizeX
            // 
            this.lblCarSizeX.AutoSize = true;
            // 
            // 
            // 
            this.lblCarSizeX.BackgroundStyle.Class = "";
            this.lblCarSizeX.ForeColor = System.Drawing.Color.White;
            this.lblCarSizeX.Location = new System.Drawing.Point(16, 60);
            this.lblCarSizeX.Name = "lblCarSizeX";
            this.lblCarSizeX.Size = new System.Drawing.Size(69, 18);
            this.lblCarSizeX.TabIndex = 2;
            this.lblCarSizeX.Text = "车辆尺寸X";
            // 
            // lblUnitPix
            // 
            this.lblUnitPix.AutoSize = true;
            // 
            // 
            // 
            this.lblUnitPix.BackgroundStyle.Class = "";
            this.lblUnitPix.ForeColor = System.Drawing.Color.White;
            this.lblUnitPix.Location = new System.Drawing.Point(216, 60);
            this.lblUnitPix.Name = "lblUnitPix";
            this.lblUnitPix.Size = new System.Drawing.Size(34, 18);
            this.lblUnitPix.TabIndex = 2;
            this.lblUnitPix.Text = "像素";
            // 
            // iInputCarSzieY
            // 
            // 
            // 
            // 
            this.iInputCarSzieY.BackgroundStyle.Class = "DateTimeInputBackground";
            // 
            // 
            // 
            this.iInputCarSzieY.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.iInputCarSzieY.ForeColor = System.Drawing.Color.Black;
            this.iInputCarSzieY.Location = new System.Drawing.Point(130, 86);
            this.iInputCarSzieY.MaxValue = 100;
            this.iInputCarSzieY.MinValue = 10;
            this.iInputCarSzieY.Name = "iInputCarSzieY";
            this.iInputCarSzieY.ShowUpDown = true;
            this.iInputCarSzieY.Size = new System.Drawing.Size(80, 21);
            this.iInputCarSzieY.TabIndex = 1;
            this.iInputCarSzieY.Value = 10;
            this.iInputCarSzieY.ValueChanged += new System.EventHandler(this.intInput_ValueChanged);
            // 
            // lblCarSizeY
            // 
            this.lblCarSizeY.AutoSize = true;
            // 
            // 
            // 
            this.lblCarSizeY.BackgroundStyle.Class = "";
            this.lblCarSizeY.ForeColor = System.Drawing.Color.White;
            this.lblCarSizeY.Location = new System.Drawing.Point(16, 87);
            this.lblCarSizeY.Name = "lblCarSizeY";
            this.lblCarSizeY.Size = new System.Drawing.Size(69, 18);
            this.lblCarSizeY.TabIndex = 2;
            this.lblCarSizeY.Text = "车辆尺寸Y";
            // 
            // iInputTrackWidth
            // 
            // 
            // 
            // 
            this.iInputTrackWidth.BackgroundStyle.Class = "DateTimeInputBackground";
            // 
            // 
            // 
            this.iInputTrackWidth.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.iInputTrackWidth.ForeColor = System.Drawing.Color.Black;
            this.iInputTrackWidth.Location = new System.Drawing.Point(130, 153);
            this.iInputTrackWidth.Name = "iInputTrackWidth";
            this.iInputTrackWidth.ShowUpDown = true;
            this.iInputTrackWidth.Size = new System.Drawing.Size(80, 21);
            this.iInputTrackWidth.TabIndex = 1;
            this.iInputTrackWidth.ValueChanged += new System.EventHandler(this.intInput_ValueChanged);
            // 
            // iInputTrackOpacity
            // 
            // 
            // 
            // 
            this.iInputTrackOpacity.BackgroundStyle.Class = "DateTimeInputBackground";
            // 
            // 
            // 
            this.iInputTrackOpacity.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.iInputTrackOpacity.ForeColor = System.Drawing.Color.Black;
            this.iInputTrackOpacity.Location = new System.Drawing.Point(130, 180);
            this.iInputTrackOpacity.MaxValue = 10;
            this.iInputTrackOpacity.MinValue = 1;
            this.iInputTrackOpacity.Name = "iInputTrackOpacity";
            this.iInputTrackOpacity.ShowUpDown = true;
            this.iInputTrackOpacity.Size = new System.Drawing.Size(80, 21);
            this.iInputTrackOpacity.TabIndex = 1;
            this.iInputTrackOpacity.Value = 1;
            this.iInputTrackOpacity.ValueChanged += new System.EventHandler(this.intInput_ValueChanged);
            // 
            // lblCarTrackWidth
            // 
            this.lblCarTrackWidth.AutoSize = true;
            // 
            // 
            // 
            this.lblCarTrackWidth.BackgroundStyle.Class = "";
            this.lblCarTrackWidth.ForeColor = System.Drawing.Color.White;
            this.lblCarTrackWidth.Location = new System.Drawing.Point(16, 154);
            this.lblCarTrackWidth.Name = "lblCarTrackWidth";
            this.lblCarTrackWidth.Size = new System.Drawing.Size(61, 18);
            this.lblCarTrackWidth.TabIndex = 2;
            this.lblCarTrackWidth.Text = "轨迹宽度";
            // 
            // lblCarTrackOpacity
            // 
            this.lblCarTrackOpacity.AutoSize = true;
            // 
            // 
            // 
            this.lblCarTrackOpacity.BackgroundStyle.Class = "";
            this.lblCarTrackOpacity.ForeColor = System.Drawing.Color.White;
            this.lblCarTrackOpacity.Location = new System.Drawing.Point(16, 181);
            this.lblCarTrackOpacity.Name = "lblCarTrackOpacity";
            this.lblCarTrackOpacity.Size = new System.Drawing.Size(74, 18);
            this.lblCarTrackOpacity.TabIndex = 2;
            this.lblCarTrackOpacity.Text = "轨迹透明度";
            // 
            // lblCarTextColor
            // 
            this.lblCarTextColor.AutoSize = true;
            // 
            // 
            // 
            this.lblCarTextColor.BackgroundStyle.Class = "";
            this.lblCarTextColor.ForeColor = System.Drawing.Color.White;
            this.lblCarTextColor.Location = new System.Drawing.Point(287, 60);
            this.lblCarTextColor.Name = "lblCarTextColor";
            this.lblCarTextColor.Size = new System.Drawing.Size(88, 18);
            this.lblCarTextColor.TabIndex = 2;
            this.lblCarTextColor.Text = "车辆文本颜色";
            // 
            // lblCarTextBackColor
            // 
            this.lblCarTextBackColor.AutoSize = true;
            // 
            // 
            // 
            this.lblCarTextBackColor.BackgroundStyle.Class = "";
            this.lblCarTextBackColor.ForeColor = System.Drawing.Color.White;
            this.lblCarTextBackColor.Location = new System.Drawing.Point(287, 87);
            this.lblCarTextBackColor.Name = "lblCarTextBackColor";
            this.lblCarTextBackColor.Size = new System.Drawing.Size(102, 18);
            this.lblCarTextBackColor.TabIndex = 2;
            this.lblCarTextBackColor.Text = "车辆文本背景色";
            // 
            // lblOpacityRange
            // 
            this.lblOpacityRange.AutoSize = true;
            // 
            // 
            // 
            this.lblOpacityRange.BackgroundStyle.Class = "";
            this.lblOpacityRange.ForeColor = System.Drawing.Color.White;
            this.lblOpacityRange.Location = new System.Drawing.Point(216, 181);
            this.lblOpacityRange.Name = "lblOpacityRange";
            this.lblOpacityRange.Size = new System.Drawing.Size(41, 18);
            this.lblOpacityRange.TabIndex = 2;
            this.lblOpacityRange.Text = "1～10";
            // 
            // lblUnitSecond1
            // 
            this.lblUnitSecond1.AutoSize = true;
            // 
            // 
            // 
            this.lblUnitSecond1.BackgroundStyle.Class = "";
            this.lblUnitSecond1.ForeColor = System.Drawing.Color.White;
            this.lblUnitSecond1.Location = new System.Drawing.Point(578, 179);
            this.lblUnitSecond1.Name = "lblUnitSecond1";
            this.lblUnitSecond1.Size = new System.Drawing.Size(20, 18);
            this.lblUnitSecond1.TabIndex = 2;
            this.lblUnitSecond1.Text = "秒";
            // 
            // lblUnitPix1
            // 
            this.lblUnitPix1.AutoSize = true;
            // 
            // 
            // 
            this.lblUnitPix1.BackgroundStyle.Class = "";
            this.lblUnitPix1.ForeColor = System.Drawing.Color.White;
            this.lblUnitPix1.Location = new System.Drawing.Point(216, 87);
            this.lblUnitPix1.Name = "lblUnitPix1";
            this.lblUnitPix1.Size = new System.Drawing.Size(34, 18);
            this.lblUnitPix1.TabIndex = 2;
            this.lblUnitPix1.Text = "像素";
            // 
            // lblCarBorderColor
            // 
            this.lblCarBorderColor.AutoSize = true;
            // 
            // 
            // 
            this.lblCarBorderColor.BackgroundStyle.Class = "";
            this.lblCarBorderColor.ForeColor = System.Drawing.Color.White;
            this.lblCarBorderColor.Location = new System.Drawing.Point(287, 115);
            this.lblCarBorderColor.Name = "lblCarBorderColor";
            this.lblCarBorderColor.Size = new System.Drawing.Size(115, 18);
            this.lblCarBorderColor.TabIndex = 2;
            this.lblCarBorderColor.Text = "车辆文本边框颜色";
            // 
            // lblUnitPix2
            // 
            this.lblUnitPix2.AutoSize = true;
            // 
            // 
            // 
            this.lblUnitPix2.BackgroundStyle.Class = "";
            this.lblUnitPix2.ForeColor = System.Drawing.Color.White;
            this.lblUnitPix2.Location = new System.Drawing.Point(216, 154);
            this.lblUnitPix2.Name = "lblUnitPix2";
            this.lblUnitPix2.Size = new System.Drawing.Size(34, 18);
            this.lblUnitPix2.TabIndex = 2;
            this.lblUnitPix2.Text = "像素";
            // 
            // cbClrCarTextBack
            // 
            this.cbClrCarTextBack.DisplayMember = "Text";
            this.cbClrCarTextBack.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbClrCarTextBack.FormattingEnabled = true;
            this.cbClrCarTextBack.ItemHeight = 15;
            this.cbClrCarTextBack.Location = new System.Drawing.Point(401, 86);
            this.cbClrCarTextBack.Name = "cbClrCarTextBack";
            this.cbClrCarTextBack.SelectColorName = "";
            this.cbClrCarTextBack.Size = new System.Drawing.Size(171, 21);
            this.cbClrCarTextBack.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbClrCarTextBack.TabIndex = 0;
            this.cbClrCarTextBack.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
            // 
            // cbClrCarText
            // 
            this.cbClrCarText.DisplayMember = "Text";
            this.cbClrCarText.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbClrCarText.FormattingEnabled = true;
            this.cbClrCarText.ItemHeight = 15;
            this.cbClrCarText.Location = new System.Drawing.Point(401, 59);
            this.cbClrCarText.Name = "cbClrCarText";
            this.cbClrCarText.SelectColorName = "";
            this.cbClrCarText.Size = new System.Drawing.Size(171, 21);
            this.cbClrCarText.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbClrCarText.TabIndex = 0;
            this.cbClrCarText.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
            // 
            // lblTrackColor
            // 
            this.lblTrackColor.AutoSize = true;
            // 
            // 
            // 
            this.lblTrackColor.BackgroundStyle.Class = "";
            this.lblTrackColor.ForeColor = System.Drawing.Color.White;
            this.lblTrackColor.Location = new System.Drawing.Point(287, 210);
            this.lblTrackColor.Name = "lblTrackColor";
            this.lblTrackColor.Size = new System.Drawing.Size(61, 18);
            this.lblTrackColor.TabIndex = 2;
            this.lblTrackColor.Text = "轨迹颜色";
            // 
            // cbClrTrackColor
            // 
            this.cbClrTrackColor.DisplayMember = "Text";
            this.cbClrTrackColor.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbClrTrackColor.FormattingEnabled = true;
            this.cbClrTrackColor.ItemHeight = 15;
            this.cbClrTrackColor.Location = new System.Drawing.Point(401, 207);
            this.cbClrTrackColor.Name = "cbClrTrackColor";
            this.cbClrTrackColor.SelectColorName = "";
            this.cbClrTrackColor.Size = new System.Drawing.Size(171, 21);
            this.cbClrTrackColor.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbClrTrackColor.TabIndex = 0;
            this.cbClrTrackColor.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
            // 
            // UCCfgBDMap
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoScrollMinSize = new System.Drawing.Size(636, 278);
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(87)))), ((int)(((byte)(109)))));
            this.Controls.Add(this.lblCarTextColor);
            this.Controls.Add(this.cbClrTrackColor);
            this.Controls.Add(this.cbClrCarTextBorder);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.lblUnitPix1);
            this.Controls.Add(this.lblUnitPix2);
            this.Controls.Add(this.cbClrCarTextBack);
            this.Controls.Add(this.lblOpacityRange);
            this.Controls.Add(this.cbClrCarText);
            this.Controls.Add(this.lblUnitSecond1);
            this.Controls.Add(this.lblUnitPix);
            this.Controls.Add(this.lblUnitSecond);
            this.Controls.Add(this.iInputCarSzieX);
            this.Controls.Add(this.iInputCarSzieY);
            this.Controls.Add(this.lblCarTrackOpacity);
            this.Controls.Add(this.lblCarSizeX);
            this.Controls.Add(this.lblCarTrackIntervalMul);
            this.Controls.Add(this.lblCarSizeY);
            this.Controls.Add(this.lblCarTrackWidth);
            this.Controls.Add(this.lblCarTextBackColor);
            this.Controls.Add(this.lblTrackColor);
            this.Controls.Add(this.lblCarTrackIntervalSingle);
            this.Controls.Add(this.lblCarBorderColor);
            this.Controls.Add(this.iInputTrackOpacity);
            this.Controls.Add(this.iInputTrackIntervalMul);
            this.Controls.Add(this.iInputTrackWidth);
            this.Controls.Add(this.iInputTrackIntervalSingle);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "UCCfgBDMap";
            this.Size = new System.Drawing.Size(636, 278);
            this.Load += new System.EventHandler(this.UCCfgBDMap_Load);
            ((System.ComponentModel.ISupportInitialize)(this.iInputTrackIntervalSingle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.iInputTrackIntervalMul)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.iInputCarSzieX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.iInputCarSzieY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.iInputTrackWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.iInputTrackOpacity)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private colorPick.ColorCombobox cbClrCarTextBorder;
        private DevComponents.Editors.IntegerInput iInputTrackIntervalSingle;
        private DevComponents.DotNetBar.LabelX lblCarTrackIntervalSingle;
        private DevComponents.DotNetBar.LabelX lblUnitSecond;
        private DevComponents.DotNetBar.ButtonX btnSave;
        private DevComponents.Editors.IntegerInput iInputTrackIntervalMul;
        private DevComponents.DotNetBar.LabelX lblCarTrackIntervalMul;
        private DevComponents.Editors.IntegerInput iInputCarSzieX;
        private DevComponents.DotNetBar.LabelX lblCarSizeX;
        private DevComponents.DotNetBar.LabelX lblUnitPix;
        private DevComponents.Editors.IntegerInput iInputCarSzieY;
        private DevComponents.DotNetBar.LabelX lblCarSizeY;
        private DevComponents.Editors.IntegerInput iInputTrackWidth;
        private DevComponents.Editors.IntegerInput iInputTrackOpacity;
        private DevComponents.DotNetBar.LabelX lblCarTrackWidth;
        private DevComponents.DotNetBar.LabelX lblCarTrackOpacity;
        private DevComponents.DotNetBar.LabelX lblCarTextColor;
        private DevComponents.DotNetBar.LabelX lblCarTextBackColor;
        private DevComponents.DotNetBar.LabelX lblOpacityRange;
        private DevComponents.DotNetBar.LabelX lblUnitSecond1;
        private DevComponents.DotNetBar.LabelX lblUnitPix1;
        private DevComponents.DotNetBar.LabelX lblCarBorderColor;
        private DevComponents.DotNetBar.LabelX lblUnitPix2;
        private colorPick.ColorCombobox cbClrCarTextBack;
        private colorPick.ColorCombobox cbClrCarText;
        private DevComponents.DotNetBar.LabelX lblTrackColor;
        private colorPick.ColorCombobox cbClrTrackColor;
    }
}
