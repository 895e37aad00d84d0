using System;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar;
using Common;
using Common.SysConfig;

namespace ParamSet.View
{
    /// <summary>
    /// 设备树
    /// </summary>
    public partial class UCCfgDevTree : Common.View.VMS_Ctrl
    {
        #region 构造函数
        private FunConfig cfg;
        private FacConfig facCfg;
        public UCCfgDevTree()
        {
            InitializeComponent();
            cfg = ConfigMng.FunConfig;
            facCfg = ConfigMng.FacConfig;

            // Without GPS, the speed, speed-limit and interval controls are hidden. Their values
            // are still loaded and written back.
            if (AppConfig.ConfigMng.FunConfig.GPS == false)
            {
                this.chkbNodeInfoDevSpeed.Visible = this.chkbNodeInfoSpeedLimit.Visible = this.lblNodeTxtUpdateInterval.Visible = this.iInputNodeTxtUpdateInterval.Visible = false;
            }
        } 
        #endregion

        #region 外观时间刷新
        /// <summary>
        /// Loads facCfg's device tree settings into the controls and resets the change state.
        /// </summary>
        private void UpdateGUIP()
        {
            chkbRNAllDev.Checked = facCfg.devTreeCfg.ShowDevGrpAll;
            chkbRNLowSpeedDev.Checked = facCfg.devTreeCfg.ShowDevGrpLowSpeed;
            chkbRNOnlineDev.Checked = facCfg.devTreeCfg.ShowDevGrpOnline;
            chkbRNOverSpeedDev.Checked = facCfg.devTreeCfg.ShowDevGrpOverSpeed;

            chkbNodeInfoDevName.Checked = facCfg.devTreeCfg.NodeTextIncludeDevName;
            chkbNodeInfoDevSpeed.Checked = facCfg.devTreeCfg.NodeTextIncludeDevSpeed;
            chkbNodeInfoDevWifiMarker.Checked = facCfg.devTreeCfg.NodeTextIncludeDevWifi;
            chkbNodeInfoSpeedLimit.Checked = facCfg.devTreeCfg.NodeTextIncludeDevSpeedLimit;
            chkbNodeInfoDevID.Checked = facCfg.devTreeCfg.NodeTextIncludeDevID;

            clrcbNormal.SelectColorName = facCfg.devTreeCfg.ColorDevNormal;
            clrcbLowspeedPT.SelectColorName = facCfg.devTreeCfg.ColorDevLowspeedPT;
            clrcbLowspeedGD.SelectColorName = facCfg.devTreeCfg.ColorDevLowspeedGD;
            clrcbLowspeedGS.SelectColorName = facCfg.devTreeCfg.ColorDevLowspeedGS;           
            clrcbOffline.SelectColorName = facCfg.devTreeCfg.ColorDevOffline;
            clrcbOnline.SelectColorName = facCfg.devTreeCfg.ColorDevOnline;
            clrcbOverspeedPT.SelectColorName = facCfg.devTreeCfg.ColorDevOverspeedPT;
            clrcbOverspeedGD.SelectColorName = facCfg.devTreeCfg.ColorDevOverspeedGD;
            clrcbOverspeedGS.SelectColorName = facCfg.devTreeCfg.ColorDevOverspeedGS;

            iInputNodeTxtUpdateInterval.Value = facCfg.devTreeCfg.DevcieTreeRefreshInternal;
            // Follows the same rule as checkBox_CheckedChanged: the interval applies only when
            // speed is shown.
            iInputNodeTxtUpdateInterval.Enabled = chkbNodeInfoDevSpeed.Checked;
            chkbShowOtherAlarmDevGrp.Checked = facCfg.devTreeCfg.ShowOtherAlarm; //显示其它报警组
            // A node must show at least its ID or its name. If the stored config has neither, the
            // name is switched on, which matches the rule in CheckValid.
            if (!facCfg.devTreeCfg.NodeTextIncludeDevID && !facCfg.devTreeCfg.NodeTextIncludeDevName)
            {
                facCfg.devTreeCfg.NodeTextIncludeDevName = true;
                ConfigMng.SaveFacConfig();
            }

            //参数改变
            ParamChanged(false);
            // The current control values become the baseline that the change handlers compare
            // against. This must run after every control has been set, or the Save button would
            // light up for unchanged values.
            SaveParamState();
        }

        /// <summary>
        /// Writes the page into facCfg's device tree settings, then takes the new values as the
        /// baseline.
        /// </summary>
        private void UpdateCfgP()
        {
            facCfg.devTreeCfg.ShowDevGrpAll = chkbRNAllDev.Checked;
            facCfg.devTreeCfg.ShowDevGrpLowSpeed = chkbRNLowSpeedDev.Checked;
            facCfg.devTreeCfg.ShowDevGrpOnline = chkbRNOnlineDev.Checked;
            facCfg.devTreeCfg.ShowDevGrpOverSpeed = chkbRNOverSpeedDev.Checked;

            facCfg.devTreeCfg.NodeTextIncludeDevName = chkbNodeInfoDevName.Checked;
            facCfg.devTreeCfg.NodeTextIncludeDevSpeed = chkbNodeInfoDevSpeed.Checked;
            facCfg.devTreeCfg.NodeTextIncludeDevWifi = chkbNodeInfoDevWifiMarker.Checked;
            facCfg.devTreeCfg.NodeTextIncludeDevSpeedLimit = chkbNodeInfoSpeedLimit.Checked;
            facCfg.devTreeCfg.NodeTextIncludeDevID = chkbNodeInfoDevID.Checked;

            facCfg.devTreeCfg.ColorDevNormal = clrcbNormal.SelectColorName;
            facCfg.devTreeCfg.ColorDevLowspeedPT = clrcbLowspeedPT.SelectColorName;
            facCfg.devTreeCfg.ColorDevLowspeedGD = clrcbLowspeedGD.SelectColorName;
            facCfg.devTreeCfg.ColorDevLowspeedGS = clrcbLowspeedGS.SelectColorName;
            facCfg.devTreeCfg.ColorDevOffline = clrcbOffline.SelectColorName;
            facCfg.devTreeCfg.ColorDevOnline = clrcbOnline.SelectColorName;
            facCfg.devTreeCfg.ColorDevOverspeedPT = clrcbOverspeedPT.SelectColorName;
            facCfg.devTreeCfg.ColorDevOverspeedGD = clrcbOverspeedGD.SelectColorName;
            facCfg.devTreeCfg.ColorDevOverspeedGS = clrcbOverspeedGS.SelectColorName;
            facCfg.devTreeCfg.ShowOtherAlarm = chkbShowOtherAlarmDevGrp.Checked;
            facCfg.devTreeCfg.DevcieTreeRefreshInternal = iInputNodeTxtUpdateInterval.Value;
            ConfigMng.SaveFacConfig();

            //参数改变
            ParamChanged(false);
            SaveParamState();
        } 
        #endregion

        private void UCCfgDevTree_Load(object sender, EventArgs e)
        {
            clrcbLowspeedPT.InitItems();
            clrcbNormal.InitItems();
            clrcbOffline.InitItems();
            clrcbOnline.InitItems();
            clrcbOverspeedPT.InitItems();
            clrcbOverspeedGD.InitItems();
            clrcbOverspeedGS.InitItems();
            clrcbLowspeedGD.InitItems();
            clrcbLowspeedGS.InitItems();
            clrcbLowspeedPT.InitItems();
            // Fill the colour lists first, because UpdateGUIP then picks each list's entry by
            // colour name.
            UpdateGUIP();
            Lang_Changing(null, null);
        }

        // 输入验证
        private bool CheckValid()
        {
            bool validOK = true;

            // At least one device group must stay selected. This case highlights no control and
            // only blocks the save.
            if (!chkbRNAllDev.Checked && !chkbRNLowSpeedDev.Checked && !chkbRNOnlineDev.Checked && !chkbRNOverSpeedDev.Checked)
            {
                validOK = false; 
            }

            if (!chkbNodeInfoDevID.Checked && !chkbNodeInfoDevName.Checked)
            {
                highlighter1.SetHighlightColor(chkbNodeInfoDevID, DevComponents.DotNetBar.Validator.eHighlightColor.Red);
                highlighter1.SetHighlightColor(chkbNodeInfoDevName, DevComponents.DotNetBar.Validator.eHighlightColor.Red);
                validOK = false;
            }
            else
            {
                highlighter1.SetHighlightColor(chkbNodeInfoDevID, DevComponents.DotNetBar.Validator.eHighlightColor.None);
                highlighter1.SetHighlightColor(chkbNodeInfoDevName, DevComponents.DotNetBar.Validator.eHighlightColor.None);
            }

            return validOK;
        }

        // 保存参数状态
        private void SaveParamState()
        {
            chkbRNAllDev.Tag = chkbRNAllDev.Checked;
            chkbRNLowSpeedDev.Tag = chkbRNLowSpeedDev.Checked;
            chkbRNOnlineDev.Tag = chkbRNOnlineDev.Checked;
            chkbRNOverSpeedDev.Tag = chkbRNOverSpeedDev.Checked;
            chkbNodeInfoDevID.Tag = chkbNodeInfoDevID.Checked;
            chkbNodeInfoDevName.Tag = chkbNodeInfoDevName.Checked;
            chkbNodeInfoDevSpeed.Tag = chkbNodeInfoDevSpeed.Checked;
            chkbNodeInfoDevWifiMarker.Tag = chkbNodeInfoDevWifiMarker.Checked;
            chkbNodeInfoSpeedLimit.Tag = chkbNodeInfoSpeedLimit.Checked;
            chkbNodeInfoDevID.Tag = chkbNodeInfoDevID.Checked;
            // Colours are compared by list index here, but UpdateCfgP stores them by colour name.
            clrcbLowspeedPT.Tag = clrcbLowspeedPT.SelectedIndex;
            clrcbLowspeedGD.Tag = clrcbLowspeedGD.SelectedIndex;
            clrcbLowspeedGS.Tag = clrcbLowspeedGS.SelectedIndex;
            clrcbNormal.Tag = clrcbNormal.SelectedIndex;
            clrcbOffline.Tag = clrcbOffline.SelectedIndex;
            clrcbOnline.Tag = clrcbOnline.SelectedIndex;
            clrcbOverspeedPT.Tag = clrcbOverspeedPT.SelectedIndex;
            clrcbOverspeedGD.Tag = clrcbOverspeedGD.SelectedIndex;
            clrcbOverspeedGS.Tag = clrcbOverspeedGS.SelectedIndex;
            iInputNodeTxtUpdateInterval.Tag = iInputNodeTxtUpdateInterval.Value;
            chkbShowOtherAlarmDevGrp.Tag = chkbShowOtherAlarmDevGrp.Checked;
            
        }

        private void comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                ComboBoxEx o = (ComboBoxEx)sender;
                // Until SaveParamState has run, Tag is null, so this cast throws and the catch
                // swallows it. Events raised while the page is being filled therefore never enable
                // Save.
                if ((int)o.Tag != o.SelectedIndex)
                {
                    ParamChanged(true);
                }
            }
            catch (Exception) { }
        }

        private void textBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                TextBox o = (TextBox)sender;
                if (!o.Tag.ToString().Equals(o.Text))
                {
                    ParamChanged(true);
                }
            }
            catch (Exception) { }
        }

        private void checkBox_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                CheckBoxX o = (CheckBoxX)sender;
                // Save is only ever enabled here. Setting a box back to its stored value does not
                // disable it again.
                if ((bool)o.Tag != o.Checked) ParamChanged(true);
                // The interval input is enabled only while speed is shown. If the Tag cast above
                // throws, this line is skipped.
                iInputNodeTxtUpdateInterval.Enabled = chkbNodeInfoDevSpeed.Checked;
            }
            catch (Exception) { }
        }

        private void intInput_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                DevComponents.Editors.IntegerInput o = (DevComponents.Editors.IntegerInput)sender;
                // Tag holds the boxed int from SaveParamState, and the designer sets MinValue to
                // 1.
                if ((int)o.Tag != o.Value) ParamChanged(true);
            }
            catch (Exception) { }
        }

        // 修改参数
        private void ParamChanged(bool bChanged)
        {
            btnSave.Enabled = bChanged;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                //1、效验输入是否有效
                //3、更新，保存，提交
                if (!CheckValid())
                {
                    return;
                }
                // Save is disabled before the config is written. If UpdateCfgP throws, the message
                // is shown and the button stays disabled.
                btnSave.Enabled = false;

                UpdateCfgP();
            }
            catch (Exception ex)
            {
                MsgBox.Error(ex.Message);
            }
        }
    }
}
