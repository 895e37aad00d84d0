using System;
using Common;
using Common.Data;
using Common.SysConfig;
using Common.View;

namespace ParamSet.View
{
    /// <summary>
    /// 用于设置视频参数
    /// </summary>
    public partial class UCItemVideo : VMS_Ctrl
    {
        public UCItemVideo()
        {
            InitializeComponent();

            CommonEvent.UserLogin += new EventHandler(CommonEvent_UserLogin);
            CommonEvent.UserLogout += new EventHandler(CommonEvent_UserLogout);
        }

        void CommonEvent_UserLogout(object sender, EventArgs e)
        {
            // Logout locks the administrator-only options no matter who was logged in.
            chkbRealVideoAutoClose.Enabled = false;
            iInputVideoAutoClose.Enabled = false;
            chkbRealVideoAutoClose.TextColor = System.Drawing.Color.Gray;
            chkbOfflineVideo.Enabled = false;
            chkbOfflineVideo.TextColor = System.Drawing.Color.Gray;
        }

        void CommonEvent_UserLogin(object sender, EventArgs e)
        {
            // Only the top administrator may edit auto-close and offline playback. Disabled
            // options get gray text, enabled ones white.
            chkbRealVideoAutoClose.Enabled = ConstDefine.CurUserType == UserType.Admin;
            iInputVideoAutoClose.Enabled = ConstDefine.CurUserType == UserType.Admin;
            chkbRealVideoAutoClose.TextColor = chkbRealVideoAutoClose.Enabled ? System.Drawing.Color.White : System.Drawing.Color.Gray;
            chkbOfflineVideo.Enabled = ConstDefine.CurUserType == UserType.Admin;
            chkbOfflineVideo.TextColor = chkbOfflineVideo.Enabled ? System.Drawing.Color.White : System.Drawing.Color.Gray;
            // Load the logged-in user's last-video setting as the new baseline for that box.
            chkbOpenLastVideo.Tag = UserConfig.Config.LastLiveVideo.Enable;
            chkbOpenLastVideo.Checked = UserConfig.Config.LastLiveVideo.Enable;
            chkbOpenLastVideo.Enabled = true;
        }

        /// <summary>
        /// 更新界面显示
        /// </summary>
        void UpdateGUIP()
        {
            FunConfig funCfg = ConfigMng.FunConfig;
            FacConfig facCfg = ConfigMng.FacConfig;

            // When the last frame is kept, resuming on device online is forced on and locked. The
            // in-memory config is set to match before it is read back below, so the box stays
            // checked.
            chkbKeepLastFrame.Checked = funCfg.KeepLastFrame;
            if (chkbKeepLastFrame.Checked)
            {
                chkbResumeDevVideoWhenOnline.Checked = true;
                chkbResumeDevVideoWhenOnline.Enabled = false;
                funCfg.ResumeVideoDevOnline = true;
            }
            iInputVideoAutoClose.Value = funCfg.RealVideoTimeUp;
            chkbRealVideoAutoClose.Checked = funCfg.RealVideoAutoClose;
            iInputVideoAutoClose.Enabled = funCfg.RealVideoAutoClose;
            chkbRealVideoAutoClose.Enabled = ConstDefine.CurUserType == UserType.Admin;
            iInputVideoAutoClose.Enabled = ConstDefine.CurUserType == UserType.Admin;
            chkbRealVideoAutoClose.TextColor = chkbRealVideoAutoClose.Enabled ? System.Drawing.Color.White : System.Drawing.Color.Gray;
            chkbOfflineVideo.Enabled = ConstDefine.CurUserType == UserType.Admin;
            chkbOfflineVideo.Checked = Common.Settings1.Default.OfflineVideoPlay;
            chkbOfflineVideo.TextColor = chkbOfflineVideo.Enabled ? System.Drawing.Color.White : System.Drawing.Color.Gray;
            chkbResumeDevVideoWhenOnline.Checked = funCfg.ResumeVideoDevOnline;
            iInputDevVideoRetryTimes.Value = funCfg.ReopenVideoTimeAfterFailded;
            chkbCloseDevVideoPageLeaving.Checked = funCfg.CloseDevVideoPageLeaving;
            chkbResumeDevVideoPageBack.Checked = funCfg.ResumeDevVideoPageBack;
            if (ConstDefine.HadLogined)
            {
                chkbOpenLastVideo.Checked = UserConfig.Config.LastLiveVideo.Enable;
                chkbOpenLastVideo.Enabled = true;
            }
            else
            {
                chkbOpenLastVideo.Checked = false;
                chkbOpenLastVideo.Enabled = false;
            }
            
            // Setting Checked and Value above fires the change handlers, which may have enabled
            // save. Disable it here, then record the loaded values as the new baseline.
            ParamChanged(false);
            SaveParamState();
        }

        /// <summary>
        /// 更新配置
        /// </summary>
        void UpdateCfgP()
        {
            try
            {
                FunConfig funCfg = ConfigMng.FunConfig;
                FacConfig facCfg = ConfigMng.FacConfig;
                funCfg.KeepLastFrame = chkbKeepLastFrame.Checked;
                funCfg.RealVideoTimeUp = iInputVideoAutoClose.Value;
                funCfg.RealVideoAutoClose = chkbRealVideoAutoClose.Checked;
                // Offline playback is kept in application settings, not in FunConfig. It is saved
                // at once, so it stays stored even if a later step throws.
                Common.Settings1.Default.OfflineVideoPlay = chkbOfflineVideo.Checked;
                Common.Settings1.Default.Save();
                // Both flags are the inverse of keeping the last frame. With it checked, neither
                // failure handling nor close-after-offline applies.
                funCfg.DeviceVideoRequestFaildHandle = !chkbKeepLastFrame.Checked;
                funCfg.ResumeVideoDevOnline = chkbResumeDevVideoWhenOnline.Checked;
                funCfg.CloseVideoAfterDeviceOffline = !chkbKeepLastFrame.Checked;
                funCfg.ReopenVideoTimeAfterFailded = iInputDevVideoRetryTimes.Value;
                funCfg.CloseDevVideoPageLeaving = chkbCloseDevVideoPageLeaving.Checked;
                funCfg.ResumeDevVideoPageBack = chkbResumeDevVideoPageBack.Checked;

                ConfigMng.SaveFunConfig();

                // Restoring the last live video is a per-user setting. It is written only after
                // login, matching the disabled, unchecked box shown before login.
                if (ConstDefine.HadLogined)
                {
                    UserConfig.Config.LastLiveVideo.Enable = chkbOpenLastVideo.Checked;
                    UserConfig.SaveConfig();
                }

                // Rebase after saving so that later edits are compared with the stored values.
                ParamChanged(false);
                SaveParamState();

                //触发参数更改事件
                CommonEvent.ParamChanged();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 参数已更改
        /// </summary>
        /// <param name="bChanged"></param>
        void ParamChanged(bool bChanged)
        {
            btnSave.Enabled = bChanged;
        }

        void SaveParamState()
        {
            // These Tags are the baseline that the change handlers compare against by casting to
            // bool or int. Until this runs, a Tag is null, the cast throws, the handler swallows
            // it, and the save button stays disabled.
            chkbKeepLastFrame.Tag = chkbKeepLastFrame.Checked;
            iInputVideoAutoClose.Tag = iInputVideoAutoClose.Value;
            chkbRealVideoAutoClose.Tag = chkbRealVideoAutoClose.Checked;
            chkbOfflineVideo.Tag = chkbOfflineVideo.Checked;
            chkbOpenLastVideo.Tag = chkbOpenLastVideo.Checked;
            iInputDevVideoRetryTimes.Tag = iInputDevVideoRetryTimes.Value;
            chkbResumeDevVideoPageBack.Tag = chkbResumeDevVideoPageBack.Checked;
            chkbCloseDevVideoPageLeaving.Tag = chkbCloseDevVideoPageLeaving.Checked;
            chkbResumeDevVideoWhenOnline.Tag = chkbResumeDevVideoWhenOnline.Checked;
        }

        private void chkbRealVideoAutoClose_CheckedChanged(object sender, EventArgs e)
        {
            // The timeout input follows the checkbox, then the usual change tracking runs.
            iInputVideoAutoClose.Enabled = chkbRealVideoAutoClose.Checked;
            checkBox_CheckedChanged(sender, e);
        }

        private void comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                DevComponents.DotNetBar.Controls.ComboBoxEx comboBox = (DevComponents.DotNetBar.Controls.ComboBoxEx)sender;
                if ((int)comboBox.Tag != comboBox.SelectedIndex)
                {
                    ParamChanged(true);
                }
            }
            catch (Exception ex)
            { }
        }

        /// <summary>
        /// textbox内容改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                System.Windows.Forms.TextBox textBox = (System.Windows.Forms.TextBox)sender;
                if (textBox.Tag.ToString() != textBox.Text)
                {
                    ParamChanged(true);
                }
            }
            catch (Exception ex)
            { }
        }

        /// <summary>
        /// checkbox选择变化
        /// </summary>
        private void checkBox_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                DevComponents.DotNetBar.Controls.CheckBoxX checkBox = (DevComponents.DotNetBar.Controls.CheckBoxX)sender;
                // Any difference from the baseline enables save. Changing a box back never
                // disables it again.
                if ((bool)checkBox.Tag != checkBox.Checked)
                {
                    ParamChanged(true);
                }
                if (checkBox == chkbKeepLastFrame)
                {
                    if (chkbKeepLastFrame.Checked)
                    {
                        // This programmatic check raises this handler again for the locked box,
                        // which can enable save on its own.
                        chkbResumeDevVideoWhenOnline.Checked = true;
                        chkbResumeDevVideoWhenOnline.Enabled = false;
                    }
                    else
                    {
                        chkbResumeDevVideoWhenOnline.Enabled = true;
                    }
                }
                else if (checkBox == chkbCloseDevVideoPageLeaving)
                {
                    // Clearing close-on-leave also clears resume-on-return. Checking it again does
                    // not restore resume-on-return.
                    if (!checkBox.Checked)
                    {
                        chkbResumeDevVideoPageBack.Checked = false;
                    }
                }
            }
            catch (Exception ex)
            { }
        }

        /// <summary>
        /// 数值输入改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void intInput_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                IntInputCtrl intInput = (IntInputCtrl)sender;
                if ((int)intInput.Tag != intInput.Value)
                {
                    ParamChanged(true);
                }
            }
            catch (Exception ex)
            { }
        }

        private void UCItemVideo_Load(object sender, EventArgs e)
        {
            // Apply the language before loading values into the controls.
            Lang_Changing(null, null);
            UpdateGUIP();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // CheckValid returns true for any input. Ranges come from the inputs themselves:
                // retry count 0 to 10, timeout at least 10.
                if (!CheckValid())
                {
                    return;
                }

                UpdateCfgP();
            }
            catch (Exception ex)
            {
                // Any failure while saving is shown as a message. Settings already written before
                // the failure stay written.
                MsgBox.Error(ex.Message);
            }
        }

        bool CheckValid()
        {
            bool bValid = true;
            
            return bValid;
        }

        protected override void Lang_Changing(object sender, EventArgs arg)
        {
            base.Lang_Changing(sender, arg);
        }
    }
}
