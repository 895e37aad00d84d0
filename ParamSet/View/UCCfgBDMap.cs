using System;
using System.Windows.Forms;

namespace ParamSet.View
{
    public partial class UCCfgBDMap : Common.View.VMS_Ctrl
    {
        Common.SysConfig.FunConfig cfg = null;
        Common.SysConfig.BaiduMapCfg bdCfg = null;
        public UCCfgBDMap()
        {
            InitializeComponent();
            // Both references are taken once here, and all later edits and saves go to these
            // objects.
            this.cfg = Common.SysConfig.ConfigMng.FunConfig;
            this.bdCfg = Common.SysConfig.ConfigMng.FunConfig.BDMap;
        }
        private void UpdateGUIP()
        {
            this.iInputCarSzieX.Value = this.bdCfg.DevSizeX;
            this.iInputCarSzieY.Value = this.bdCfg.DevSizeY;
            this.cbClrCarText.SelectColorName = this.bdCfg.DevTextColor;
            this.cbClrCarTextBack.SelectColorName =  this.bdCfg.DevTextBackColor;
            this.cbClrCarTextBorder.SelectColorName = this.bdCfg.DevTextBorderColor;
            this.iInputTrackWidth.Value = this.bdCfg.DevTrackWidth;
            this.iInputTrackOpacity.Value = this.bdCfg.DevTrackOpacity;
            this.iInputTrackIntervalMul.Value = this.bdCfg.DevGpsUpdateIntervalMultity;
            this.iInputTrackIntervalSingle.Value = this.bdCfg.DevGpsUpdateIntervalSingle;
            this.cbClrTrackColor.SelectColorName = this.bdCfg.DevTrackColor;

            // Setting the controls above raises the change handlers, which may enable Save.
            // Disabling Save and then refreshing the baseline makes the loaded values count as
            // unchanged.
            ParamChanged(false);
            SaveParamState();
        }
        private void UpdateCfgP()
        {
            this.bdCfg.DevSizeX = this.iInputCarSzieX.Value;
            this.bdCfg.DevSizeY = this.iInputCarSzieY.Value;
            this.bdCfg.DevTextColor = this.cbClrCarText.SelectColorName;
            this.bdCfg.DevTextBackColor = this.cbClrCarTextBack.SelectColorName;
            this.bdCfg.DevTextBorderColor = this.cbClrCarTextBorder.SelectColorName;
            this.bdCfg.DevTrackWidth = this.iInputTrackWidth.Value;
            this.bdCfg.DevTrackOpacity = this.iInputTrackOpacity.Value;
            this.bdCfg.DevGpsUpdateIntervalMultity = this.iInputTrackIntervalMul.Value;
            this.bdCfg.DevGpsUpdateIntervalSingle = this.iInputTrackIntervalSingle.Value;
            this.bdCfg.DevTrackColor = this.cbClrTrackColor.SelectColorName;

            // bdCfg is the BDMap object taken from the shared FunConfig, so this call persists the
            // assignments above.
            Common.SysConfig.ConfigMng.SaveFunConfig();
            // The saved values become the new baseline, and Save stays disabled until another edit
            // differs from them.
            ParamChanged(false);
            SaveParamState();
        }
        private bool CheckValid()
        {
            bool bValid = true;

            return bValid;
        }

        /// <summary>
        /// Records each control's current value in its Tag as the baseline that the change handlers
        /// compare against. Colour boxes keep their SelectedIndex, not the colour name, so their
        /// comparison is by list position.
        /// </summary>
        private void SaveParamState()
        {
            this.iInputCarSzieX.Tag = this.iInputCarSzieX.Value;
            this.iInputCarSzieY.Tag = this.iInputCarSzieY.Value;
            this.cbClrCarText.Tag = this.cbClrCarText.SelectedIndex;
            this.cbClrCarTextBack.Tag = this.cbClrCarTextBack.SelectedIndex;
            this.cbClrCarTextBorder.Tag = this.cbClrCarTextBorder.SelectedIndex;
            this.iInputTrackWidth.Tag = this.iInputTrackWidth.Value;
            this.iInputTrackOpacity.Tag = this.iInputTrackOpacity.Value;
            this.iInputTrackIntervalMul.Tag = this.iInputTrackIntervalMul.Value;
            this.iInputTrackIntervalSingle.Tag = this.iInputTrackIntervalSingle.Value;
            this.cbClrTrackColor.Tag = this.cbClrTrackColor.SelectedIndex;
        }
        private void comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                DevComponents.DotNetBar.Controls.ComboBoxEx cb = (DevComponents.DotNetBar.Controls.ComboBoxEx)sender;
                // Before SaveParamState first runs, Tag is null and the unboxing cast throws. The
                // empty catch ignores that, so selections made while loading do not enable Save.
                if ((int)cb.Tag != cb.SelectedIndex)
                {
                    this.ParamChanged(true);
                }
            }
            catch (Exception) { }
        }
        private void textBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                TextBox tb = (TextBox)sender;
                if (tb.Tag.ToString() != tb.Text)
                {
                    this.ParamChanged(true);
                }
            }
            catch (Exception) { }
        }
        private void checkBox_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                DevComponents.DotNetBar.Controls.CheckBoxX cb = (DevComponents.DotNetBar.Controls.CheckBoxX)sender;
                if ((bool)cb.Tag != cb.Checked)
                {
                    this.ParamChanged(true);
                }
            }
            catch (Exception) { }
        }
        private void intInput_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                DevComponents.Editors.IntegerInput intInput = (DevComponents.Editors.IntegerInput)sender;
                if ((int)intInput.Tag != intInput.Value)
                {
                    this.ParamChanged(true);
                }
            }
            catch (Exception) { }
        }
        private void ParamChanged(bool bChanged)
        {
            this.btnSave.Enabled = bChanged;
        }
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                if (!CheckValid())
                { return; }
                this.btnSave.Enabled = false;

                UpdateCfgP();
            }
            catch (Exception ex)
            {
                Common.MsgBox.Error(ex.Message);
            }
        }

        private void UCCfgBDMap_Load(object sender, EventArgs e)
        {
            // Runs before UpdateGUIP, which selects colours in these boxes by name.
            this.cbClrCarText.InitItems();
            this.cbClrCarTextBack.InitItems();
            this.cbClrCarTextBorder.InitItems();
            this.cbClrTrackColor.InitItems();
            UpdateGUIP();

            // Applies the current language once on load, not only when the language changes.
            Lang_Changing(null, null);
        }
        protected override void Lang_Changing(object sender, EventArgs arg)
        {
            base.Lang_Changing(sender, arg);
            // When the dictionary has no entry for a key, the label keeps the same Chinese text
            // the designer sets.
            this.lblUnitPix.Text = this.lblUnitPix1.Text = this.lblUnitPix2.Text = DictStrForLang.ContainsKey("strPix") ? DictStrForLang["strPix"] : "像素";
            this.lblUnitSecond.Text = this.lblUnitSecond1.Text = DictStrForLang.ContainsKey("strSecond") ? DictStrForLang["strSecond"] : "秒";
        }
    }

}
