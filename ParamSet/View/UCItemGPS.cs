using System;
#region using Namespace
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;
using Common;
using Common.View;
using Common.SysConfig;
#endregion



namespace ParamSet.View
{
    /// <summary>
    /// GPS设置页面
    /// </summary>
    public partial class UCItemGPS : VMS_Ctrl
    {
         #region Constructed Function
        public UCItemGPS()
        
        {
            InitializeComponent();
        }

        #endregion

        #region methods
       /// <summary>
       /// 更新界面
       /// </summary>
        private void UpdateGUIP()
        {
            FunConfig funCfg = ConfigMng.FunConfig;
            FacConfig facCfg = ConfigMng.FacConfig;
            txbGPSInfoStorePathTime.Text = funCfg.GPSInfoExport.StorePathTime;
            txbGPSInfoStorePathDev.Text = funCfg.GPSInfoExport.StorePathDev;
            iInputGPSWriteInterval.Value = funCfg.GPSInfoExport.Interval;
            chkbWriteGpsInfoByDev.Checked = (funCfg.GPSInfoExport.Mode == GPSExportMode.Device);
            chkbWriteGpsInfoByTime.Checked = (funCfg.GPSInfoExport.Mode == GPSExportMode.Time);
            chkbGpsInfoExportEnable.Checked = funCfg.GPSInfoExport.ExportEnable;
            // On first load the Tags are still null, so checkBox_CheckedChanged fails before it
            // updates this panel, and it has to be set here.
            grpboxGPSExport.Enabled = chkbGpsInfoExportEnable.Checked;
            chkbVelUnitKMH.Checked = (funCfg.SpeedUnit == VelUnit.KMH);
            chkbVelUnitMH.Checked = (funCfg.SpeedUnit == VelUnit.MH);
            // Setting the controls above fires their change handlers and can turn the Save button
            // on, so it is turned off again after loading.
            ParamChanged(false);
            // This must run after the controls are filled: the change handlers compare each
            // control with the value stored in its Tag here.
            SaveParamState();
        }

        /// <summary>
        /// 更新应用配置参数
        /// </summary>
        private void UpdateCfgP()
        {
            try
            {
                FunConfig funCfg = ConfigMng.FunConfig;
                FacConfig facCfg = ConfigMng.FacConfig;
                funCfg.GPSInfoExport.Interval = iInputGPSWriteInterval.Value;
                // Any state other than "by device" is stored as Time, including neither option
                // being checked.
                funCfg.GPSInfoExport.Mode = chkbWriteGpsInfoByDev.Checked ? GPSExportMode.Device : GPSExportMode.Time;
                funCfg.GPSInfoExport.StorePathTime = txbGPSInfoStorePathTime.Text.Trim();
                funCfg.GPSInfoExport.StorePathDev = txbGPSInfoStorePathDev.Text.Trim();
                funCfg.GPSInfoExport.ExportEnable = this.chkbGpsInfoExportEnable.Checked;

                // If neither unit is checked, SpeedUnit keeps its previous value.
                if (chkbVelUnitKMH.Checked)
                {
                    funCfg.SpeedUnit = VelUnit.KMH;
                }
                else if (chkbVelUnitMH.Checked)
                {
                    funCfg.SpeedUnit = VelUnit.MH;
                }

                //保存参数
                ConfigMng.SaveFunConfig();

                //界面恢复
                this.ParamChanged(false);
                // The current values become the new baseline, so later edits are measured against
                // what was just saved.
                this.SaveParamState();

                // Other parts are notified only after the settings have been saved.
                CommonEvent.ParamChanged();
            }
            catch (System.Exception ex)
            {
                throw ex;
            }

        }
        #endregion

        #region 事件
        //下拉框参数变更
        private void comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                ComboBoxEx combx = (ComboBoxEx)sender;
                if ((int)combx.Tag != combx.SelectedIndex)
                {
                    ParamChanged(true);
                }
            }
            catch (System.Exception err)
            {
            	
            }
        }

        //文本参数变更
        private void textBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                TextBox tb = (TextBox)sender;
                // The Tag holds the trimmed text, so adding only leading or trailing spaces still
                // counts as a change.
                if (tb.Tag.ToString() != tb.Text)
                {
                    ParamChanged(true);
                }
            }
            catch (System.Exception err)
            {

            }
        }

        //选择框参数变更
        private void checkBox_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                CheckBoxX ckb = (CheckBoxX)sender;
                if ((System.Boolean)ckb.Tag != ckb.Checked)
                {
                    ParamChanged(true);
                }
                // This runs for every check box, so the export panel always follows the export
                // switch, even when another box fired the event.
                grpboxGPSExport.Enabled = chkbGpsInfoExportEnable.Checked;
            }
            catch (System.Exception err)
            {

            }
        }

        //整数输入框参数变更
        private void intInput_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                IntegerInput iic = (IntegerInput)sender;
                if ((int)iic.Tag != iic.Value)
                {
                    ParamChanged(true);
                }
            }
            catch (System.Exception err)
            {

            }
        }

        //参数变更
        private void ParamChanged(bool bChanged)
        {
            btnSave.Enabled = bChanged;
        }

        //保存界面参数值状态
        private void SaveParamState()
        {
            
            // Each Tag keeps the value last loaded or saved; the change handlers cast it back to
            // the control's own value type.
            chkbWriteGpsInfoByDev.Tag = chkbWriteGpsInfoByDev.Checked;
            chkbWriteGpsInfoByTime.Tag = chkbWriteGpsInfoByTime.Checked;
            txbGPSInfoStorePathTime.Tag = txbGPSInfoStorePathTime.Text.Trim();
            txbGPSInfoStorePathDev.Tag = txbGPSInfoStorePathDev.Text.Trim();
            iInputGPSWriteInterval.Tag = iInputGPSWriteInterval.Value;
            chkbGpsInfoExportEnable.Tag = this.chkbGpsInfoExportEnable.Checked;
            chkbVelUnitMH.Tag = chkbVelUnitMH.Checked;
            chkbVelUnitKMH.Tag = chkbVelUnitKMH.Checked;
        }


        /// <summary>
        /// 窗口初始化事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UCItemGPS_Load(object sender, System.EventArgs e)
        {
            // Language texts are applied before the values are loaded.
            this.Lang_Changing(null, null);
            this.UpdateGUIP();
        }

        private void btnSelectGPSInfoStorePath_Click(object sender, System.EventArgs e)
        {
            try
            {
                string sPath = sGetPath.Trim();
                // A cancelled dialog leaves the current path unchanged.
                if (string.Empty != sPath)
                {
                    txbGPSInfoStorePathTime.Text = sPath.Trim();

                }
            }
            catch (System.Exception ex)
            {
                MsgBox.Error(ex.ToString());
            }

        }


        private void btnSelectGPSInfoStorePathDev_Click(object sender, System.EventArgs e)
        {
            try
            {
                string sPath = sGetPath.Trim();
                if (string.Empty != sPath)
                {
                    txbGPSInfoStorePathDev.Text = sPath.Trim();

                }
            }
            catch (System.Exception ex)
            {
                MsgBox.Error(ex.ToString());
            }

        }


        /// <summary>
        /// Each read opens a modal folder dialog and returns an empty string when it is not
        /// confirmed with OK.
        /// </summary>
        private string sGetPath
        {
            get
            {
                string sPath = string.Empty;
                FolderBrowserDialog fbd = new FolderBrowserDialog();
                fbd.ShowNewFolderButton = true;
                if (DialogResult.OK == fbd.ShowDialog())
                {
                    sPath = fbd.SelectedPath;
                }
                return sPath;

            }
        }

        private void btnSave_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Saving stops here when CheckValid returns false.
                if (!CheckValid())
                {
                    return;
                }
                UpdateCfgP();

            }
            catch (System.Exception ex)
            {
                // Errors from saving are shown to the user and the page stays as it is.
                MsgBox.Error(ex.Message);
            }

        }

        private bool CheckValid()
        {
            bool bRet = true;

            return bRet;

            
        }
        /// <summary>
        /// 重载响应语言变更事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="arg"></param>
        protected override void Lang_Changing(object sender, EventArgs arg)
        {
            base.Lang_Changing(sender, arg);
        }
        #endregion

    }
}
