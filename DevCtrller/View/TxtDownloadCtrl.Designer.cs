using Common;
namespace DevCtrller.View
{
    partial class TxtDownloadCtrl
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
            this.btnExecute = new DevComponents.DotNetBar.ButtonX();
            this.lblMsg = new DevComponents.DotNetBar.LabelX();
            this.txbMsg = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.chkbScreen = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkbChannelWindow = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.grpbSetting = new System.Windows.Forms.GroupBox();
            this.intInputCHWindowY = new Common.IntInputCtrl();
            this.intInputCHWindowX = new Common.IntInputCtrl();
            this.intInputStaytime = new Common.IntInputCtrl();
            this.intInputScreenY = new Common.IntInputCtrl();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.intInputScreenX = new Common.IntInputCtrl();
            this.lblStayTime = new DevComponents.DotNetBar.LabelX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.chkbCH4 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkbCH3 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkbCH2 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkbCH1 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkbTTS = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rtxbMsg = new System.Windows.Forms.RichTextBox();
            this.cMenuState = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsMenuiClearMsg = new System.Windows.Forms.ToolStripMenuItem();
            this.lblStateMsg = new DevComponents.DotNetBar.LabelX();
            this.highlighter = new DevComponents.DotNetBar.Validator.Highlighter();
            this.grpbSetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.intInputCHWindowY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.intInputCHWindowX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.intInputStaytime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.intInputScreenY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.intInputScreenX)).BeginInit();
            this.cMenuState.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnExecute
            // 
            this.btnExecute.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnExecute.BackColor = System.Drawing.Color.Transparent;
            this.btnExecute.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnExecute.FocusCuesEnabled = false;
            this.btnExecute.Font = new System.Drawing.Font("Arial", 9F);
            this.btnExecute.ForeColor = System.Drawing.Color.White;
            this.btnExecute.Location = new System.Drawing.Point(14, 16);
            this.btnExecute.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnExecute.Name = "btnExecute";
            this.btnExecute.Size = new System.Drawing.Size(65, 23);
            this.btnExecute.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnExecute.TabIndex = 0;
            this.btnExecute.Text = "执行";
            this.btnExecute.Click += new System.EventHandler(this.btnExecute_Click);
            // 
            // lblMsg
            // 
            this.lblMsg.AutoSize = true;
            this.lblMsg.BackgroundStyle.Class = "";
            this.lblMsg.ForeColor = System.Drawing.Color.White;
            this.lblMsg.Location = new System.Drawing.Point(14, 114);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(133, 18);
            this.lblMsg.TabIndex = 14;
            this.lblMsg.Text = "文本信息（0/120）：";
            // 
            // txbMsg
            // 
            // 
            // 
            // 
            this.txbMsg.Border.Class = "TextBoxBorder";
            this.txbMsg.Location = new System.Drawing.Point(14, 134);
            this.txbMsg.MaxLength = 120;
            this.txbMsg.Multiline = true;
            this.txbMsg.Name = "txbMsg";
            this.txbMsg.Size = new System.Drawing.Size(649, 202);
            this.txbMsg.TabIndex = 5;
            this.txbMsg.TextChanged += new System.EventHandler(this.txbMsg_TextChanged);
            // 
            // chkbScreen
            // 
            this.chkbScreen.AutoSize = true;
            this.chkbScreen.BackgroundStyle.Class = "";
            // 
            // 
            // 
            this.chkbScreen.Checked = true;
            this.chkbScreen.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkbScreen.CheckValue = "Y";
            this.chkbScreen.Location = new System.Drawing.Point(166, 167);
            this.chkbScreen.Name = "chkbScreen";
            this.chkbScreen.Size = new System.Drawing.Size(54, 18);
            this.chkbScreen.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.chkbScreen.TabIndex = 1;
            this.chkbScreen.Text = "屏幕";
            this.chkbScreen.TextColor = System.Drawing.Color.White;
            this.chkbScreen.Visible = false;
            // 
            // chkbChannelWindow
            // 
            this.chkbChannelWindow.AutoSize = true;
            this.chkbChannelWindow.BackgroundStyle.Class = "";
            // 
            // 
            // 
            this.chkbChannelWindow.Location = new System.Drawing.Point(26, 100);
            this.chkbChannelWindow.Name = "chkbChannelWindow";
            this.chkbChannelWindow.Size = new System.Drawing.Size(81, 18);
            this.chkbChannelWindow.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.chkbChannelWindow.TabIndex = 17;
            this.chkbChannelWindow.Text = "通道窗口";
            this.chkbChannelWindow.TextColor = System.Drawing.Color.White;
            this.chkbChannelWindow.Visible = false;
            this.chkbChannelWindow.CheckedChanged += new System.EventHandler(this.chkbChannelWindow_CheckedChanged);
            // 
            // grpbSetting
            // 
            this.grpbSetting.Controls.Add(this.intInputCHWindowY);
            this.grpbSetting.Controls.Add(this.intInputCHWindowX);
            this.grpbSetting.Controls.Add(this.intInputStaytime);
            this.grpbSetting.Controls.Add(this.intInputScreenY);
            this.grpbSetting.Controls.Add(this.labelX4);
            this.grpbSetting.Controls.Add(this.intInputScreenX);
            this.grpbSetting.Controls.Add(this.lblStayTime);
            this.grpbSetting.Controls.Add(this.labelX3);
            this.grpbSetting.Controls.Add(this.labelX2);
            this.grpbSetting.Controls.Add(this.labelX1);
            this.grpbSetting.Controls.Add(this.chkbCH4);
            this.grpbSetting.Controls.Add(this.chkbCH3);
            this.grpbSetting.Controls.Add(this.chkbCH2);
            this.grpbSetting.Controls.Add(this.chkbCH1);
            this.grpbSetting.Controls.Add(this.chkbChannelWindow);
            this.grpbSetting.Controls.Add(this.chkbTTS);
            this.grpbSetting.Controls.Add(this.chkbScreen);
            this.grpbSetting.ForeColor = System.Drawing.Color.White;
            this.grpbSetting.Location = new System.Drawing.Point(14, 45);
            this.grpbSetting.Name = "grpbSetting";
            this.grpbSetting.Size = new System.Drawing.Size(649, 57);
            this.grpbSetting.TabIndex = 18;
            this.grpbSetting.TabStop = false;
            this.grpbSetting.Text = "参数设定";
            // 
            // intInputCHWindowY
            // 
            // 
            // 
            // 
            this.intInputCHWindowY.BackgroundStyle.Class = "DateTimeInputBackground";
            this.intInputCHWindowY.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.intInputCHWindowY.ForeColor = System.Drawing.Color.Black;
            this.intInputCHWindowY.Location = new System.Drawing.Point(499, 123);
            this.intInputCHWindowY.MinValue = 0;
            this.intInputCHWindowY.Name = "intInputCHWindowY";
            this.intInputCHWindowY.ShowUpDown = true;
            this.intInputCHWindowY.Size = new System.Drawing.Size(80, 21);
            this.intInputCHWindowY.TabIndex = 18;
            this.intInputCHWindowY.Value = 10;
            this.intInputCHWindowY.Visible = false;
            // 
            // intInputCHWindowX
            // 
            // 
            // 
            // 
            this.intInputCHWindowX.BackgroundStyle.Class = "DateTimeInputBackground";
            this.intInputCHWindowX.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.intInputCHWindowX.ForeColor = System.Drawing.Color.Black;
            this.intInputCHWindowX.Location = new System.Drawing.Point(376, 123);
            this.intInputCHWindowX.MinValue = 0;
            this.intInputCHWindowX.Name = "intInputCHWindowX";
            this.intInputCHWindowX.ShowUpDown = true;
            this.intInputCHWindowX.Size = new System.Drawing.Size(80, 21);
            this.intInputCHWindowX.TabIndex = 18;
            this.intInputCHWindowX.Value = 10;
            this.intInputCHWindowX.Visible = false;
            // 
            // intInputStaytime
            // 
            // 
            // 
            // 
            this.intInputStaytime.BackgroundStyle.Class = "DateTimeInputBackground";
            this.intInputStaytime.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.intInputStaytime.ForeColor = System.Drawing.Color.Black;
            this.intInputStaytime.Location = new System.Drawing.Point(140, 22);
            this.intInputStaytime.MinValue = 1;
            this.intInputStaytime.Name = "intInputStaytime";
            this.intInputStaytime.ShowUpDown = true;
            this.intInputStaytime.Size = new System.Drawing.Size(80, 21);
            this.intInputStaytime.TabIndex = 4;
            this.intInputStaytime.Value = 10;
            // 
            // intInputScreenY
            // 
            // 
            // 
            // 
            this.intInputScreenY.BackgroundStyle.Class = "DateTimeInputBackground";
            this.intInputScreenY.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.intInputScreenY.ForeColor = System.Drawing.Color.Black;
            this.intInputScreenY.Location = new System.Drawing.Point(365, 164);
            this.intInputScreenY.MinValue = 0;
            this.intInputScreenY.Name = "intInputScreenY";
            this.intInputScreenY.ShowUpDown = true;
            this.intInputScreenY.Size = new System.Drawing.Size(80, 21);
            this.intInputScreenY.TabIndex = 3;
            this.intInputScreenY.Value = 10;
            this.intInputScreenY.Visible = false;
            // 
            // labelX4
            // 
            this.labelX4.AutoSize = true;
            this.labelX4.BackgroundStyle.Class = "";
            this.labelX4.ForeColor = System.Drawing.Color.White;
            this.labelX4.Location = new System.Drawing.Point(478, 125);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(15, 17);
            this.labelX4.TabIndex = 14;
            this.labelX4.Text = "Y";
            this.labelX4.Visible = false;
            // 
            // intInputScreenX
            // 
            // 
            // 
            // 
            this.intInputScreenX.BackgroundStyle.Class = "DateTimeInputBackground";
            this.intInputScreenX.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.intInputScreenX.ForeColor = System.Drawing.Color.Black;
            this.intInputScreenX.Location = new System.Drawing.Point(242, 164);
            this.intInputScreenX.MinValue = 0;
            this.intInputScreenX.Name = "intInputScreenX";
            this.intInputScreenX.ShowUpDown = true;
            this.intInputScreenX.Size = new System.Drawing.Size(80, 21);
            this.intInputScreenX.TabIndex = 2;
            this.intInputScreenX.Value = 10;
            this.intInputScreenX.Visible = false;
            // 
            // lblStayTime
            // 
            this.lblStayTime.AutoSize = true;
            this.lblStayTime.BackgroundStyle.Class = "";
            this.lblStayTime.ForeColor = System.Drawing.Color.White;
            this.lblStayTime.Location = new System.Drawing.Point(44, 23);
            this.lblStayTime.Name = "lblStayTime";
            this.lblStayTime.Size = new System.Drawing.Size(102, 18);
            this.lblStayTime.TabIndex = 14;
            this.lblStayTime.Text = "显示时间（秒）";
            // 
            // labelX3
            // 
            this.labelX3.AutoSize = true;
            this.labelX3.BackgroundStyle.Class = "";
            this.labelX3.ForeColor = System.Drawing.Color.White;
            this.labelX3.Location = new System.Drawing.Point(355, 125);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(15, 17);
            this.labelX3.TabIndex = 14;
            this.labelX3.Text = "X";
            this.labelX3.Visible = false;
            // 
            // labelX2
            // 
            this.labelX2.AutoSize = true;
            this.labelX2.BackgroundStyle.Class = "";
            this.labelX2.ForeColor = System.Drawing.Color.White;
            this.labelX2.Location = new System.Drawing.Point(344, 166);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(15, 17);
            this.labelX2.TabIndex = 14;
            this.labelX2.Text = "Y";
            this.labelX2.Visible = false;
            // 
            // labelX1
            // 
            this.labelX1.AutoSize = true;
            this.labelX1.BackgroundStyle.Class = "";
            this.labelX1.ForeColor = System.Drawing.Color.White;
            this.labelX1.Location = new System.Drawing.Point(221, 166);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(15, 17);
            this.labelX1.TabIndex = 14;
            this.labelX1.Text = "X";
            this.labelX1.Visible = false;
            // 
            // chkbCH4
            // 
            this.chkbCH4.AutoSize = true;
            this.chkbCH4.BackgroundStyle.Class = "";
            // 
            // 
            // 
            this.chkbCH4.Location = new System.Drawing.Point(277, 124);
            this.chkbCH4.Name = "chkbCH4";
            this.chkbCH4.Size = new System.Drawing.Size(61, 18);
            this.chkbCH4.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.chkbCH4.TabIndex = 17;
            this.chkbCH4.Text = "通道4";
            this.chkbCH4.TextColor = System.Drawing.Color.White;
            this.chkbCH4.Visible = false;
            // 
            // chkbCH3
            // 
            this.chkbCH3.AutoSize = true;
            this.chkbCH3.BackgroundStyle.Class = "";
            // 
            // 
            // 
            this.chkbCH3.Location = new System.Drawing.Point(210, 124);
            this.chkbCH3.Name = "chkbCH3";
            this.chkbCH3.Size = new System.Drawing.Size(61, 18);
            this.chkbCH3.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.chkbCH3.TabIndex = 17;
            this.chkbCH3.Text = "通道3";
            this.chkbCH3.TextColor = System.Drawing.Color.White;
            this.chkbCH3.Visible = false;
            // 
            // chkbCH2
            // 
            this.chkbCH2.AutoSize = true;
            this.chkbCH2.BackgroundStyle.Class = "";
            // 
            // 
            // 
            this.chkbCH2.Location = new System.Drawing.Point(143, 124);
            this.chkbCH2.Name = "chkbCH2";
            this.chkbCH2.Size = new System.Drawing.Size(61, 18);
            this.chkbCH2.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.chkbCH2.TabIndex = 17;
            this.chkbCH2.Text = "通道2";
            this.chkbCH2.TextColor = System.Drawing.Color.White;
            this.chkbCH2.Visible = false;
            // 
            // chkbCH1
            // 
            this.chkbCH1.AutoSize = true;
            this.chkbCH1.BackgroundStyle.Class = "";
            // 
            // 
            // 
            this.chkbCH1.Location = new System.Drawing.Point(76, 124);
            this.chkbCH1.Name = "chkbCH1";
            this.chkbCH1.Size = new System.Drawing.Size(61, 18);
            this.chkbCH1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.chkbCH1.TabIndex = 17;
            this.chkbCH1.Text = "通道1";
            this.chkbCH1.TextColor = System.Drawing.Color.White;
            this.chkbCH1.Visible = false;
            // 
            // chkbTTS
            // 
            this.chkbTTS.AutoSize = true;
            this.chkbTTS.BackgroundStyle.Class = "";
            // 
            // 
            // 
            this.chkbTTS.Location = new System.Drawing.Point(26, 148);
            this.chkbTTS.Name = "chkbTTS";
            this.chkbTTS.Size = new System.Drawing.Size(50, 17);
            this.chkbTTS.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.chkbTTS.TabIndex = 17;
            this.chkbTTS.Text = "TTS";
            this.chkbTTS.TextColor = System.Drawing.Color.White;
            this.chkbTTS.Visible = false;
            // 
            // rtxbMsg
            // 
            this.rtxbMsg.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.rtxbMsg.BackColor = System.Drawing.Color.White;
            this.rtxbMsg.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtxbMsg.ContextMenuStrip = this.cMenuState;
            this.rtxbMsg.Location = new System.Drawing.Point(14, 363);
            this.rtxbMsg.Name = "rtxbMsg";
            this.rtxbMsg.ReadOnly = true;
            this.rtxbMsg.Size = new System.Drawing.Size(649, 128);
            this.rtxbMsg.TabIndex = 6;
            this.rtxbMsg.Text = "";
            // 
            // cMenuState
            // 
            this.cMenuState.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsMenuiClearMsg});
            this.cMenuState.Name = "cMenuState";
            this.cMenuState.Size = new System.Drawing.Size(119, 26);
            // 
            // tsMenuiClearMsg
            // 
            this.tsMenuiClearMsg.Name = "tsMenuiClearMsg";
            this.tsMenuiClearMsg.Size = new System.Drawing.Size(118, 22);
            this.tsMenuiClearMsg.Text = "清空信息";
            this.tsMenuiClearMsg.Click += new System.EventHandler(this.tsMenuiClearMsg_Click);
            // 
            // lblStateMsg
            // 
            this.lblStateMsg.AutoSize = true;
            this.lblStateMsg.BackgroundStyle.Class = "";
            this.lblStateMsg.ForeColor = System.Drawing.Color.White;
            this.lblStateMsg.Location = new System.Drawing.Point(14, 342);
            this.lblStateMsg.Name = "lblStateMsg";
            this.lblStateMsg.Size = new System.Drawing.Size(47, 18);
            this.lblStateMsg.TabIndex = 14;
            this.lblStateMsg.Text = "状态：";
            // 
            // highlighter
            // 
            this.highlighter.ContainerControl = this;
            // 
            // TxtDownloadCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoScrollMinSize = new System.Drawing.Size(678, 500);
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(87)))), ((int)(((byte)(109)))));
            this.Controls.Add(this.rtxbMsg);
            this.Controls.Add(this.grpbSetting);
            this.Controls.Add(this.txbMsg);
            this.Controls.Add(this.lblStateMsg);
            this.Controls.Add(this.lblMsg);
            this.Controls.Add(this.btnExecute);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "TxtDownloadCtrl";
            this.Size = new System.Drawing.Size(678, 500);
            this.grpbSetting.ResumeLayout(false);
            this.grpbSetting.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.intInputCHWindowY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.intInputCHWindowX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.intInputStaytime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.intInputScreenY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.intInputScreenX)).EndInit();
            this.cMenuState.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private DevComponents.DotNetBar.ButtonX btnExecute;
        private DevComponents.DotNetBar.LabelX lblMsg;
        private DevComponents.DotNetBar.Controls.TextBoxX txbMsg;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkbScreen;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkbChannelWindow;
        private System.Windows.Forms.GroupBox grpbSetting;
        private IntInputCtrl intInputScreenY;
        private IntInputCtrl intInputScreenX;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.LabelX labelX1;
        private IntInputCtrl intInputCHWindowY;
        private IntInputCtrl intInputCHWindowX;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkbCH4;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkbCH3;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkbCH2;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkbCH1;
        private System.Windows.Forms.RichTextBox rtxbMsg;
        private DevComponents.DotNetBar.LabelX lblStateMsg;
        private DevComponents.DotNetBar.Validator.Highlighter highlighter;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkbTTS;
        private IntInputCtrl intInputStaytime;
        private DevComponents.DotNetBar.LabelX lblStayTime;
        private System.Windows.Forms.ContextMenuStrip cMenuState;
        private System.Windows.Forms.ToolStripMenuItem tsMenuiClearMsg;

    }
}
