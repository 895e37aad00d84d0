using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using Common;
using Common.Data;
using Common.SysConfig;
using Common.View;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.Validator;

namespace ParamSet.View
{
    public class NormalCfgCtrl : VMS_Ctrl
    {


        #region  窗体自动生成代码
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Panel pnl;

        private DevComponents.DotNetBar.ButtonX btnSaveNormalCfg;

        private System.Windows.Forms.Label lblLangSelect;

        private DevComponents.DotNetBar.Controls.GroupPanel grpboxPath;

        private DevComponents.DotNetBar.LabelX lblSavePath;

        private DevComponents.DotNetBar.ButtonX btnBrowseSavePath;

        private System.Windows.Forms.TextBox txbSavePath;

        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxLanguageList;

        private DevComponents.DotNetBar.Validator.Highlighter highlighter1;

        private ErrorProvider errorProvider1;

        private DevComponents.DotNetBar.Controls.CheckBoxX chkbDevTalkRequestHandleManual;

        private DevComponents.DotNetBar.Controls.CheckBoxX chkbDevTalkRequestHandleAuto;

        private DevComponents.DotNetBar.Controls.CheckBoxX chkbDevTalkListen;

        private DevComponents.DotNetBar.Controls.CheckBoxX chkbDevStateNotify;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NormalCfgCtrl));
            this.pnl = new System.Windows.Forms.Panel();
            this.chkbDevStateNotify = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkbDevTalkRequestHandleManual = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkbDevTalkRequestHandleAuto = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkbDevTalkListen = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.comboBoxLanguageList = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.btnSaveNormalCfg = new DevComponents.DotNetBar.ButtonX();
            this.lblLangSelect = new System.Windows.Forms.Label();
            this.grpboxPath = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.lblSavePath = new DevComponents.DotNetBar.LabelX();
            this.btnBrowseSavePath = new DevComponents.DotNetBar.ButtonX();
            this.txbSavePath = new System.Windows.Forms.TextBox();
            this.highlighter1 = new DevComponents.DotNetBar.Validator.Highlighter();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.pnl.SuspendLayout();
            this.grpboxPath.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();			// 
            // pnl
            // 
            this.pnl.AutoScroll = true;
            this.pnl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(87)))), ((int)(((byte)(109)))));
            this.pnl.Controls.Add(this.chkbDevStateNotify);
            this.pnl.Controls.Add(this.chkbDevTalkRequestHandleManual);
            this.pnl.Controls.Add(this.chkbDevTalkRequestHandleAuto);
            this.pnl.Controls.Add(this.chkbDevTalkListen);
            this.pnl.Controls.Add(this.comboBoxLanguageList);
            this.pnl.Controls.Add(this.btnSaveNormalCfg);
            this.pnl.Controls.Add(this.lblLangSelect);
            this.pnl.Controls.Add(this.grpboxPath);
            this.pnl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl.Location = new System.Drawing.Point(0, 0);
            this.pnl.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnl.Name = "pnl";
            this.pnl.Size = new System.Drawing.Size(638, 292);
            this.pnl.TabIndex = 0;
            // 
            // chkbDevStateNotify
            // 
            this.chkbDevStateNotify.AutoSize = true;
            // 
            // 
            // 
            this.chkbDevStateNotify.BackgroundStyle.Class = "";
            this.chkbDevStateNotify.Checked = true;
            this.chkbDevStateNotify.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkbDevStateNotify.CheckValue = "Y";
            this.chkbDevStateNotify.FocusCuesEnabled = false;
            this.chkbDevStateNotify.Location = new System.Drawing.Point(27, 197);
            this.chkbDevStateNotify.Name = "chkbDevStateNotify";
            this.chkbDevStateNotify.Size = new System.Drawing.Size(122, 18);
            this.chkbDevStateNotify.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkbDevStateNotify.TabIndex = 38;
            this.chkbDevStateNotify.Text = "设备上下线提示";
            this.chkbDevStateNotify.TextColor = System.Drawing.Color.White;
            this.chkbDevStateNotify.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // chkbDevTalkRequestHandleManual
            // 
            this.chkbDevTalkRequestHandleManual.AutoSize = true;
            // 
            // 
            // 
            this.chkbDevTalkRequestHandleManual.BackgroundStyle.Class = "";
            this.chkbDevTalkRequestHandleManual.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkbDevTalkRequestHandleManual.FocusCuesEnabled = false;
            this.chkbDevTalkRequestHandleManual.Location = new System.Drawing.Point(311, 173);
            this.chkbDevTalkRequestHandleManual.Name = "chkbDevTalkRequestHandleManual";
            this.chkbDevTalkRequestHandleManual.Size = new System.Drawing.Size(81, 18);
            this.chkbDevTalkRequestHandleManual.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkbDevTalkRequestHandleManual.TabIndex = 35;
            this.chkbDevTalkRequestHandleManual.Text = "手动处理";
            this.chkbDevTalkRequestHandleManual.TextColor = System.Drawing.Color.White;
            this.chkbDevTalkRequestHandleManual.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // chkbDevTalkRequestHandleAuto
            // 
            this.chkbDevTalkRequestHandleAuto.AutoSize = true;
            // 
            // 
            // 
            this.chkbDevTalkRequestHandleAuto.BackgroundStyle.Class = "";
            this.chkbDevTalkRequestHandleAuto.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkbDevTalkRequestHandleAuto.FocusCuesEnabled = false;
            this.chkbDevTalkRequestHandleAuto.Location = new System.Drawing.Point(195, 173);
            this.chkbDevTalkRequestHandleAuto.Name = "chkbDevTalkRequestHandleAuto";
            this.chkbDevTalkRequestHandleAuto.Size = new System.Drawing.Size(81, 18);
            this.chkbDevTalkRequestHandleAuto.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkbDevTalkRequestHandleAuto.TabIndex = 35;
            this.chkbDevTalkRequestHandleAuto.Text = "自动处理";
            this.chkbDevTalkRequestHandleAuto.TextColor = System.Drawing.Color.White;
            this.chkbDevTalkRequestHandleAuto.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // chkbDevTalkListen
            // 
            this.chkbDevTalkListen.AutoSize = true;
            // 
            // 
            // 
            this.chkbDevTalkListen.BackgroundStyle.Class = "";
            this.chkbDevTalkListen.FocusCuesEnabled = false;
            this.chkbDevTalkListen.Location = new System.Drawing.Point(27, 173);
            this.chkbDevTalkListen.Name = "chkbDevTalkListen";
            this.chkbDevTalkListen.Size = new System.Drawing.Size(162, 18);
            this.chkbDevTalkListen.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkbDevTalkListen.TabIndex = 35;
            this.chkbDevTalkListen.Text = "允许监听设备对讲请求";
            this.chkbDevTalkListen.TextColor = System.Drawing.Color.White;
            this.chkbDevTalkListen.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // comboBoxLanguageList
            // 
            this.comboBoxLanguageList.DisplayMember = "Text";
            this.comboBoxLanguageList.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxLanguageList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLanguageList.FocusCuesEnabled = false;
            this.comboBoxLanguageList.FormattingEnabled = true;
            this.comboBoxLanguageList.ItemHeight = 15;
            this.comboBoxLanguageList.Location = new System.Drawing.Point(91, 54);
            this.comboBoxLanguageList.Name = "comboBoxLanguageList";
            this.comboBoxLanguageList.Size = new System.Drawing.Size(121, 21);
            this.comboBoxLanguageList.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.comboBoxLanguageList.TabIndex = 0;
            this.comboBoxLanguageList.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
            // 
            // btnSaveNormalCfg
            // 
            this.btnSaveNormalCfg.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSaveNormalCfg.BackColor = System.Drawing.Color.Transparent;
            this.btnSaveNormalCfg.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnSaveNormalCfg.FocusCuesEnabled = false;
            this.btnSaveNormalCfg.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSaveNormalCfg.ForeColor = System.Drawing.Color.White;
            this.btnSaveNormalCfg.Location = new System.Drawing.Point(15, 15);
            this.btnSaveNormalCfg.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnSaveNormalCfg.Name = "btnSaveNormalCfg";
            this.btnSaveNormalCfg.Size = new System.Drawing.Size(70, 23);
            this.btnSaveNormalCfg.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnSaveNormalCfg.TabIndex = 20;
            this.btnSaveNormalCfg.Text = "保存(&S)";
            this.btnSaveNormalCfg.Click += new System.EventHandler(this.btnSaveNormalCfg_Click);
            // 
            // lblLangSelect
            // 
            this.lblLangSelect.AutoSize = true;
            this.lblLangSelect.BackColor = System.Drawing.Color.Transparent;
            this.lblLangSelect.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLangSelect.ForeColor = System.Drawing.Color.White;
            this.lblLangSelect.Location = new System.Drawing.Point(27, 57);
            this.lblLangSelect.Name = "lblLangSelect";
            this.lblLangSelect.Size = new System.Drawing.Size(55, 15);
            this.lblLangSelect.TabIndex = 11;
            this.lblLangSelect.Text = "语言选择";
            // 
            // grpboxPath
            // 
            this.grpboxPath.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.grpboxPath.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpboxPath.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpboxPath.Controls.Add(this.lblSavePath);
            this.grpboxPath.Controls.Add(this.btnBrowseSavePath);
            this.grpboxPath.Controls.Add(this.txbSavePath);
            this.grpboxPath.Location = new System.Drawing.Point(27, 81);
            this.grpboxPath.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grpboxPath.Name = "grpboxPath";
            this.grpboxPath.ShowFocusRectangle = true;
            this.grpboxPath.Size = new System.Drawing.Size(604, 75);
            // 
            // 
            // 
            this.grpboxPath.Style.BackColor = System.Drawing.Color.Transparent;
            this.grpboxPath.Style.BackColor2 = System.Drawing.Color.Transparent;
            this.grpboxPath.Style.BackColorGradientAngle = 90;
            this.grpboxPath.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpboxPath.Style.BorderBottomWidth = 1;
            this.grpboxPath.Style.BorderColor = System.Drawing.SystemColors.AppWorkspace;
            this.grpboxPath.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpboxPath.Style.BorderLeftWidth = 1;
            this.grpboxPath.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpboxPath.Style.BorderRightWidth = 1;
            this.grpboxPath.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpboxPath.Style.BorderTopWidth = 1;
            this.grpboxPath.Style.Class = "";
            this.grpboxPath.Style.CornerDiameter = 4;
            this.grpboxPath.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.grpboxPath.Style.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.grpboxPath.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.grpboxPath.StyleMouseDown.Class = "";
            // 
            // 
            // 
            this.grpboxPath.StyleMouseOver.Class = "";
            this.grpboxPath.TabIndex = 9;
            this.grpboxPath.Text = "路径";
            // 
            // lblSavePath
            // 
            this.lblSavePath.AutoSize = true;
            this.lblSavePath.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.lblSavePath.BackgroundStyle.Class = "";
            this.lblSavePath.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSavePath.ForeColor = System.Drawing.Color.White;
            this.lblSavePath.Location = new System.Drawing.Point(17, 16);
            this.lblSavePath.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblSavePath.Name = "lblSavePath";
            this.lblSavePath.Size = new System.Drawing.Size(61, 18);
            this.lblSavePath.TabIndex = 4;
            this.lblSavePath.Text = "存储路径";
            this.lblSavePath.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // btnBrowseSavePath
            // 
            this.btnBrowseSavePath.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnBrowseSavePath.BackColor = System.Drawing.Color.Transparent;
            this.btnBrowseSavePath.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnBrowseSavePath.FocusCuesEnabled = false;
            this.btnBrowseSavePath.ForeColor = System.Drawing.Color.White;
            this.btnBrowseSavePath.Location = new System.Drawing.Point(554, 11);
            this.btnBrowseSavePath.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnBrowseSavePath.Name = "btnBrowseSavePath";
            this.btnBrowseSavePath.Size = new System.Drawing.Size(36, 29);
            this.btnBrowseSavePath.TabIndex = 2;
            this.btnBrowseSavePath.Text = "...";
            this.btnBrowseSavePath.Click += new System.EventHandler(this.btnBrowseSavePath_Click);
            // 
            // txbSavePath
            // 
            this.txbSavePath.BackColor = System.Drawing.Color.White;
            this.txbSavePath.Location = new System.Drawing.Point(115, 15);
            this.txbSavePath.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txbSavePath.Name = "txbSavePath";
            this.txbSavePath.Size = new System.Drawing.Size(433, 21);
            this.txbSavePath.TabIndex = 1;
            this.txbSavePath.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            // 
            // highlighter1
            // 
            this.highlighter1.ContainerControl = this;
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            this.errorProvider1.Icon = ((System.Drawing.Icon)(resources.GetObject("errorProvider1.Icon")));
            // 
            // NormalCfgCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoScrollMinSize = new System.Drawing.Size(621, 275);
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(87)))), ((int)(((byte)(109)))));
            this.Controls.Add(this.pnl);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "NormalCfgCtrl";
            this.Size = new System.Drawing.Size(638, 292);
            this.Load += new System.EventHandler(this.NormalCfgCtrl_Load);
            this.VisibleChanged += new System.EventHandler(this.NormalCfgCtrl_VisibleChanged);
            this.pnl.ResumeLayout(false);
            this.pnl.PerformLayout();
            this.grpboxPath.ResumeLayout(false);
            this.grpboxPath.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
        FunConfig _cfg;

        FacConfig _facCfg;
        public NormalCfgCtrl()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();


            _cfg        = ConfigMng.FunConfig;
            _facCfg     = ConfigMng.FacConfig;


            CommonEvent.UserLogin  += new EventHandler(CommonEvent_UserLogin);
            CommonEvent.UserLogout += new EventHandler(CommonEvent_UserLogout);
        }
        void CommonEvent_UserLogout(object sender, EventArgs e)
        {

        }
        void CommonEvent_UserLogin(object sender, EventArgs e)
        {

        }

        private void btnSaveNormalCfg_Click(object sender, System.EventArgs e)
        {
            try
            {
                // If the check fails, nothing is saved and the Save button keeps its state.
                if (!CheckValid())
                {
                    return;
                }
                //保存配置文件
                UpdateCfgP();

            }
            catch (Exception ex)
            {
                MsgBox.Error(ex.Message);
            }
        }
        /// <summary>
        /// 输入参数合法性检测
        /// </summary>
        /// <returns></returns>
        bool CheckValid()
        {
            bool bCheckOk = true;
            // A blank or whitespace-only path fails the check without touching the file system.
            if (string.Empty == this.txbSavePath.Text.Trim())
            {
                this.highlighter1.SetHighlightColor(this.txbSavePath, eHighlightColor.Red);
                bCheckOk = false;
            }
            else
            {
                string showPath = string.Empty;
                string savePath = this.txbSavePath.Text.Trim();
                // Drops one trailing backslash, e.g. "D:\Rec\" becomes "D:\Rec". Setting Text here
                // also fires textBox_TextChanged.
                if (savePath.Substring(savePath.Length - 1, 1) == "\\")
                {
                    this.txbSavePath.Text = savePath.Substring(0, savePath.Length - 1);
                }
                if (!System.IO.Directory.Exists(this.txbSavePath.Text.Trim()))
                {
                    if (Common.Localizable.LangMng.DictStrTableMsg.ContainsKey(Common.Localizable.LangKey.Msg.errorNoLangPath.ToString()))
                    {
                        showPath = Common.Localizable.LangMng.DictStrTableMsg[Common.Localizable.LangKey.Msg.errorNoLangPath.ToString()];
                    }
                    this.highlighter1.SetHighlightColor(this.txbSavePath, eHighlightColor.Red);
                    // A folder that does not exist puts the stored path back in the box and blocks
                    // the save.
                    this.txbSavePath.Text = _cfg.Paths.Files;
                    bCheckOk = false;
                }
                else
                {
                    this.highlighter1.SetHighlightColor(this.txbSavePath, eHighlightColor.None);
                }

            }

            return bCheckOk;
        }

        /// <summary>
        /// Each read opens a folder dialog and returns an empty string if it is cancelled.
        /// </summary>
        private string sGetPath
        {
            get
            {
                string sGetPath = string.Empty;

                FolderBrowserDialog dialog = new FolderBrowserDialog();
                dialog.ShowNewFolderButton = true;
                if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    sGetPath = dialog.SelectedPath;
                }

                return sGetPath;
            }
        }

        private void btnBrowseSavePath_Click(object sender, System.EventArgs e)
        {
            try
            {
                string sPath = this.sGetPath.Trim();
                // A cancelled dialog leaves the current path unchanged.
                if (string.Empty != sPath)
                {
                    this.txbSavePath.Text = sPath.Trim();
                }
            }
            catch (Exception ex)
            {
                MsgBox.Error(ex.ToString());
                Core.LoggingService.Info(ex.ToString());
            }
        }
        public void UpdateGUI()
        {
            // Invoke blocks until the UI thread has refreshed the controls.
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(UpdateGUIP));
                return;
            }

            UpdateGUIP();
        }
        void UpdateGUIP()
        {
            FunConfig cfg = ConfigMng.FunConfig;

            //设置路径
            if (!System.IO.Directory.Exists(ConfigMng.FunConfig.Paths.Files))
            {
                ConfigMng.FunConfig.Paths.Files = CommonHelper.sDefaulSavePath;
            }

            this.txbSavePath.Text = ConfigMng.FunConfig.Paths.Files;

            //加载语言列表

            InitLangList();
            this.chkbDevTalkListen.Checked              = cfg.DevListen.IsListenMode;
            this.chkbDevTalkRequestHandleAuto.Checked   = cfg.DevListen.AutoPickUp;
            // The two radio-style boxes are set as complements, so exactly one of them is checked.
            this.chkbDevTalkRequestHandleManual.Checked = !cfg.DevListen.AutoPickUp;
            this.chkbDevStateNotify.Checked             = cfg.DevOnOffNotify;

            // Filling the controls above fires the change handlers, so Save is disabled and the
            // baseline is reset only after all values are set.
            ParamChanged(false);
            SaveParamState();
        }
        void InitLangList()
        {
            List<string> langStrLstTemp = Common.Localizable.LangMng.GetLangList(Common.Localizable.LangMng.LangInfo.CurLang);
            string sSelectLang = string.Empty;
            this.comboBoxLanguageList.Items.Clear();
            foreach (string langStrTemp in langStrLstTemp)
            {
                string sCode = Common.Localizable.LangMng.GetLangFromDesc(langStrTemp);
                if (string.Empty != sCode)
                {
                    if (sCode == Common.Localizable.LangMng.LangInfo.CurLang)
                    {
                        sSelectLang = langStrTemp;
                    }
                }
                else
                {
                    // Any list entry that maps to no language code aborts building the list.
                    throw new Exception("不正确的语言列表配置文件");
                }
                this.comboBoxLanguageList.Items.Add(langStrTemp);
            }

            // If the current language is not in the list, nothing is selected.
            if (string.Empty != sSelectLang)
            {
                this.comboBoxLanguageList.SelectedItem = sSelectLang;
            }
        }
        public void UpdateCfg()
        {
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(UpdateCfgP));
                return;
            }

            UpdateCfgP();
        }
        void UpdateCfgP()
        {
            try
            {
                // Throws if no language is selected; the exception reaches the caller, and the
                // Save button shows its message.
                string sLang = Common.Localizable.LangMng.GetLangFromDesc(this.comboBoxLanguageList.SelectedItem.ToString());

                // If switching the language fails, only a warning is shown and the list is
                // rebuilt; the other settings below are still saved.
                if (!Common.Localizable.LangMng.ModifyCurLang(sLang))
                {
                    MsgBox.Warning(Common.Localizable.LangMng.DictStrTableMsg.ContainsKey("errorNoLangFile") ? Common.Localizable.LangMng.DictStrTableMsg["errorNoLangFile"] : "语言文件不存在！");
                    InitLangList();
                }

                _cfg.Paths.Files                = txbSavePath.Text.Trim();
                _cfg.DevListen.AutoPickUp       = chkbDevTalkRequestHandleAuto.Checked;
                _cfg.DevListen.IsListenMode     = chkbDevTalkListen.Checked;
                _cfg.DevOnOffNotify             = chkbDevStateNotify.Checked;

                // The listen mode is applied at runtime before the config file is written.
                ConstDefine.DataTransceiver.SetListenMode(chkbDevTalkListen.Checked);
                ConfigMng.SaveFunConfig();

                // The saved values become the new baseline, so Save is disabled until the next
                // edit.
                ParamChanged(false);
                SaveParamState();

                // Other parts of the client are notified only after the config has been saved.
                CommonEvent.ParamChanged();// 通知事件
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        protected override void Lang_Changing(object sender, EventArgs arg)
        {
            base.Lang_Changing(sender, arg);
            InitLangList();
        }

        private void comboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                ComboBoxEx comb = (ComboBoxEx)sender;
                // Until SaveParamState has run, Tag is null, so this cast throws and the empty
                // catch leaves the Save button as it is.
                if ((int)comb.Tag != comb.SelectedIndex)
                {
                    ParamChanged(true);
                }
            }
            catch (System.Exception)
            {
            }
        }

        private void textBox_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                TextBox tbx = (TextBox)sender;
                // The baseline is stored trimmed but compared with the raw text, so adding only a
                // trailing space still enables Save.
                if (tbx.Tag.ToString() != tbx.Text)
                {
                    ParamChanged(true);
                }
            }
            catch (System.Exception)
            {
            }
        }
        private void checkBox_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                CheckBoxX chk = (CheckBoxX)sender;
                if ((bool)chk.Tag != chk.Checked)
                {
                    ParamChanged(true);
                }
            }
            catch (System.Exception)
            {
            }
        }
        private void intInput_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                IntInputCtrl txt = (IntInputCtrl)sender;
                if ((int)txt.Tag != txt.Value)
                {
                    ParamChanged(true);
                }
            }
            catch (System.Exception)
            {
            }
        }

        void ParamChanged(bool bChanged)
        {
            // 控制保存按钮
            btnSaveNormalCfg.Enabled = bChanged;
        }
        /// <summary>
        /// Records the current value of each control in its Tag as the baseline that the change
        /// handlers compare against. It must run after the controls are filled and after each save,
        /// or Save stays enabled for values that are already stored.
        /// </summary>
        void SaveParamState()
        {
            this.comboBoxLanguageList.Tag               = this.comboBoxLanguageList.SelectedIndex;
            this.txbSavePath.Tag                        = this.txbSavePath.Text.Trim();
            this.chkbDevTalkListen.Tag                  = chkbDevTalkListen.Checked;
            this.chkbDevTalkRequestHandleAuto.Tag       = chkbDevTalkRequestHandleAuto.Checked;
            this.chkbDevTalkRequestHandleManual.Tag     = chkbDevTalkRequestHandleManual.Checked;
            this.chkbDevStateNotify.Tag                 = chkbDevStateNotify.Checked;
        }

        private void NormalCfgCtrl_VisibleChanged(object sender, EventArgs e)
        {
            // The controls are reloaded from the config each time the panel is shown, so edits
            // that were not saved are discarded.
            if (Visible)
            {
                UpdateGUI();
            }
        }

        private void NormalCfgCtrl_Load(object sender, EventArgs e)
        {
            // Applies the current language texts before the values are loaded.
            Lang_Changing(null, null);
            UpdateGUI();
        }
    }
}
