using Common;
using Common.SysConfig;
using Common.View;
using Communicate;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;
using System;
using System.Windows.Forms;

namespace ParamSet.View
{
    public partial class UCCfgGMap : VMS_Ctrl
    {
        FunConfig cfg;
        BaiduMapCfg bdCfg;
        public UCCfgGMap()
        {
            InitializeComponent();
            this.cfg = ConfigMng.FunConfig;
            this.bdCfg = ConfigMng.FunConfig.BDMap;
        }

        #region private common func

        /// <summary>
        /// Fills every control from the stored map settings, then records them as the baseline that
        /// the change handlers compare against.
        /// </summary>
        private void UpdateGUIP()
        {
            GoogleMapCfg gMap = ConfigMng.FunConfig.GMap;

            clrcbLabelBorder.SelectColorName = gMap.DevLabelBorderColor;
            clrcbLabelBackground.SelectColorName = gMap.DevLabelBackgroundColor;
            clrcbLabelForeColor.SelectColorName = gMap.DeviceLabelColor;
            clrcbTrackColor.SelectColorName = gMap.DevTrackColor;
            // This input and its label are hidden, but the value is still loaded and saved; its
            // label gives -1 as no limit.
            intInputTrackMaxNum.Value = gMap.DevTrackMaxPointNum;
            intInputTrackOpacity.Value = gMap.DevTrackOpacity;
            intInputTrackWidth.Value = gMap.DevTrackWidth;
            chkbLatlngRedressEnable.Checked = ConfigMng.FunConfig.GMap.LatLngRedress;
            iInputCarSzieX.Value = gMap.DevSizeX;
            iInputCarSzieY.Value = gMap.DevSizeY;
                        
            //界面状态：未修改任何地方，保存状态设为不可用
            ParamChanged(false);
            // The baseline must be taken after all values are assigned; taken earlier, the loaded
            // values would count as user changes.
            SaveParamState();
        }

        private void UpdateCfgP()
        {
            GoogleMapCfg gMap = ConfigMng.FunConfig.GMap;
            gMap.DevLabelBackgroundColor = clrcbLabelBackground.SelectColorName;
            gMap.DeviceLabelColor = clrcbLabelForeColor.SelectColorName;
            gMap.DevTrackColor = clrcbTrackColor.SelectColorName;
            gMap.DevTrackMaxPointNum = intInputTrackMaxNum.Value;
            gMap.DevTrackOpacity = intInputTrackOpacity.Value;
            gMap.DevTrackWidth = intInputTrackWidth.Value;
            gMap.DevLabelBorderColor = clrcbLabelBorder.SelectColorName;
            gMap.DevSizeX = iInputCarSzieX.Value;
            gMap.DevSizeY = iInputCarSzieY.Value;
            // Save the baseline again so Save is enabled only by later edits, not by the values
            // just written.
            ConfigMng.FunConfig.GMap.LatLngRedress = chkbLatlngRedressEnable.Checked;

            //保存文件
            ConfigMng.SaveFunConfig();

            //界面状态：未修改任何地方，保存状态设为不可用
            ParamChanged(false);
            SaveParamState();
        }

        /// <summary>
        /// 检查输入是否合法
        /// </summary>
        /// <returns></returns>
        private bool CheckValid()
        {
            bool bValid = true;

            return bValid;
        }

        #endregion

        #region GUI related
        /// <summary>
        /// 保存当前参数状态，用于检测保存按钮是否可用
        /// </summary>
        private void SaveParamState()
        {
            //地图设置
            clrcbLabelBackground.Tag = clrcbLabelBackground.SelectedIndex;
            clrcbLabelForeColor.Tag = clrcbLabelForeColor.SelectedIndex;
            clrcbTrackColor.Tag = clrcbTrackColor.SelectedIndex;
            clrcbLabelBorder.Tag = clrcbLabelBorder.SelectedIndex;
            intInputTrackMaxNum.Tag = intInputTrackMaxNum.Value;
            intInputTrackOpacity.Tag = intInputTrackOpacity.Value;
            intInputTrackWidth.Tag = intInputTrackWidth.Value;
            chkbLatlngRedressEnable.Tag = chkbLatlngRedressEnable.Checked;
            iInputCarSzieX.Tag = iInputCarSzieX.Value;
            iInputCarSzieY.Tag = iInputCarSzieY.Value;
        }

        /// <summary>
        /// 参数修改事件：下拉框选中项与保存状态不同即认为是修改
        /// </summary>
        private void comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                ComboBoxEx cb = (ComboBoxEx)sender;
                int nNewIndex = cb.SelectedIndex;
                // Before the first SaveParamState the Tag is null, so the cast throws and the
                // catch ignores it; changes made during loading never enable Save.
                if (((int)cb.Tag) != nNewIndex)
                {
                    // Save is only ever enabled here; putting a control back to its saved value
                    // does not disable it again.
                    ParamChanged(true);
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// 文本框内容改变事件
        /// </summary>
        private void textBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                TextBox txt = (TextBox)sender;
                if (txt.Tag.ToString() != txt.Text)
                {
                    ParamChanged(true);
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// 检测框状态改变事件
        /// </summary>
        private void checkBox_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                CheckBoxX chkB = (CheckBoxX)sender;
                if (((bool)chkB.Tag) != chkB.Checked)
                {
                    ParamChanged(true);
                }
            }
            catch (Exception)
            {

            }
        }

        private void intInput_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                IntegerInput intInput = (IntegerInput)sender;
                // The Tag holds a boxed int, so the unboxing cast needs the exact int type.
                if (((int)intInput.Tag) != intInput.Value)
                {
                    ParamChanged(true);
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// 通过是否改变检测保存按钮状态
        /// </summary>
        private void ParamChanged(bool bChanged)
        {
            btnSave.Enabled = bChanged;
        }
        #endregion

        #region button click
        /// <summary>
        /// 保存按钮
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                if (!CheckValid())
                {
                    return;
                }
                // If saving throws, the error is shown and Save stays disabled until the next
                // change from the old baseline.
                btnSave.Enabled = false;
                UpdateCfgP();
            }
            catch (Exception ex)
            {
                MsgBox.Error(ex.Message);
            }
        }
        #endregion
      
        protected override void Lang_Changing(object sender, EventArgs arg)
        {
            base.Lang_Changing(sender, arg);
        }

        #region init and free

        private void UCCfgGMap_Load(object sender, EventArgs e)
        {
            // The colour lists must be filled before UpdateGUIP, so that assigning SelectColorName
            // can find a matching item.
            clrcbLabelBackground.InitItems();
            clrcbLabelBorder.InitItems();
            clrcbLabelForeColor.InitItems();
            clrcbTrackColor.InitItems();
            UpdateGUIP();
            // Applies the language text once the controls hold their values.
            Lang_Changing(null, null);
        }

        #endregion
    }
}
