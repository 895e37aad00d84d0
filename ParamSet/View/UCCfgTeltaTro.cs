using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;
using Common.Localizable;
using Common.View;
using DevComponents.DotNetBar;
using Core;
namespace ParamSet.View
{
    public partial class UCCfgTeltaTro : VMS_Ctrl
    {
        Common.SysConfig.FunConfig cfg;
        Common.SysConfig.BaiduMapCfg bdCfg;

        /// <summary>
        /// 打开并显示对应的地图参数
        /// </summary>
        private void UpdateGUIP()
        {
            #region TeltaTro
            Common.SysConfig.MapXCfg cfgTeltaTro = Common.SysConfig.ConfigMng.FunConfig.TeltaTro;
            // If the stored map file no longer exists, the path is blanked in the loaded config
            // and shown empty.
            if (!File.Exists(Common.SysConfig.ConfigMng.FunConfig.TeltaTro.MapDataFile))
            {
                cfgTeltaTro.MapDataFile = "";
            }
            txbTeltaTroPath.Text = cfgTeltaTro.MapDataFile;
            txbTeltaTroPath.Text = cfgTeltaTro.MapDataFile;
            cbDevOverspeedClrMapx.SelectColorName = cfgTeltaTro.ColorAlarm;
            cbDevClrLowspeedMapx.SelectColorName = cfgTeltaTro.ColorLowspeed;
            cbDevOnlineClrMapx.SelectColorName = cfgTeltaTro.ColorOnLine;
            cbDevOfflineClrMapx.SelectColorName = cfgTeltaTro.ColorOffLine;
            cblblClrMapx.SelectColorName = cfgTeltaTro.LabelColor;
            cbTrackClrMapx.SelectColorName = cfgTeltaTro.LineColor;
            iInputTrackWidthMapx.Value = cfgTeltaTro.LineWidth;
            // -1 means no point limit, which is why the control's MinValue is -1.
            iInputTrackMaxPointMapx.Value = cfgTeltaTro.MaxLinePoints;
            // Any marker type other than BMP is shown as Font.
            this.cbMarkerType.SelectedItem = (cfgTeltaTro.MarkerType == Common.TeltaTroMarkerType.Bmp) ? this.cbiBMP : this.cbiFont;
            #endregion

            // After loading, Save starts disabled and the Tags record the values later edits are
            // compared against.
            ParamChanged(false);
            SaveParamState();
        }

        /// <summary>
        /// 设定配置文件中对应地图参数
        /// </summary>
        private void UpdateCfgP()
        {
            #region TeltaTro
            Common.SysConfig.MapXCfg teltatro = Common.SysConfig.ConfigMng.FunConfig.TeltaTro;
            teltatro.MapDataFile = this.txbTeltaTroPath.Text.Trim();
            teltatro.ColorAlarm = cbDevOverspeedClrMapx.SelectColorName;
            teltatro.ColorLowspeed = cbDevClrLowspeedMapx.SelectColorName;
            teltatro.ColorOnLine = cbDevOnlineClrMapx.SelectColorName;
            teltatro.ColorOffLine = cbDevOfflineClrMapx.SelectColorName;
            teltatro.LabelColor = cblblClrMapx.SelectColorName;
            teltatro.LineColor = cbTrackClrMapx.SelectColorName;
            teltatro.LineWidth = iInputTrackWidthMapx.Value;
            teltatro.MaxLinePoints = iInputTrackMaxPointMapx.Value;
            teltatro.MarkerType = (this.cbMarkerType.SelectedItem == this.cbiBMP) ? Common.TeltaTroMarkerType.Bmp : Common.TeltaTroMarkerType.Font;
            #endregion

            // The file is written before the baseline is reset. If SaveFunConfig throws, the Tags
            // keep the old values and the error is shown by btnSave_Click.
            Common.SysConfig.ConfigMng.SaveFunConfig();
            ParamChanged(false);
            SaveParamState();
        }

        /// <summary>
        /// 各参数有效性判断
        /// </summary>
        /// <returns></returns>
        private bool CheckValid()
        {
            bool bRet = true;
            string str = "";
            if (!File.Exists(txbTeltaTroPath.Text.Trim()))
            {
                // The localised message is used when the language table has it, otherwise a
                // built-in text.
                if (LangMng.DictStrTableMsg.ContainsKey(LangKey.Msg.BDK_FileNotExist.ToString()))
                {
                    str = LangMng.DictStrTableMsg[LangKey.Msg.BDK_FileNotExist.ToString()];
                }
                else
                {
                    str = "地图文件不存在！";
                }
                Common.MsgBox.Warning(str);
                // On a missing file the box reverts to the configured path and CheckValid still
                // returns true. The save that follows therefore writes the previous map file.
                txbTeltaTroPath.Text =  Common.SysConfig.ConfigMng.FunConfig.TeltaTro.MapDataFile;
            }
            return bRet;
        }

        /// <summary>
        /// 保存已被修改参数的状态
        /// </summary>
        private void SaveParamState()
        {
            #region 保存地图参数状态
            // The baseline is the text for the path box, SelectedIndex for the combo boxes and
            // Value for the integer inputs. The change handlers cast Tag back to exactly these
            // types.
            this.txbTeltaTroPath.Tag = txbTeltaTroPath.Text;
            this.cbDevOverspeedClrMapx.Tag = this.cbDevOverspeedClrMapx.SelectedIndex;
            this.cbDevClrLowspeedMapx.Tag = this.cbDevClrLowspeedMapx.SelectedIndex;
            this.cbDevOnlineClrMapx.Tag = this.cbDevOnlineClrMapx.SelectedIndex;
            this.cbDevOfflineClrMapx.Tag = this.cbDevOfflineClrMapx.SelectedIndex;
            this.cblblClrMapx.Tag = this.cblblClrMapx.SelectedIndex;
            this.cbTrackClrMapx.Tag = this.cbTrackClrMapx.SelectedIndex;
            this.iInputTrackWidthMapx.Tag = this.iInputTrackWidthMapx.Value;
            this.iInputTrackMaxPointMapx.Tag = this.iInputTrackMaxPointMapx.Value;
            this.cbMarkerType.Tag = this.cbMarkerType.SelectedIndex;
            #endregion
            
        }

        public UCCfgTeltaTro()
        {
            InitializeComponent();
            this.cfg = Common.SysConfig.ConfigMng.FunConfig;
            this.bdCfg = Common.SysConfig.ConfigMng.FunConfig.BDMap;
        }

        #region ValueChanged Event
        private void comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                ComboBoxEx control = (ComboBoxEx)sender;
                // Tag stays null until SaveParamState runs, so the unboxing cast throws and the
                // empty catch swallows it. This means events raised while the panel is being built
                // or filled never enable Save.
                if ((int)control.Tag != control.SelectedIndex)
                {
                    ParamChanged(true);
                }
            }
            catch (Exception)
            {
            }
        }

        private void textBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                TextBox control = (TextBox)sender;
                // The Tag is null before the baseline is taken, and ToString then throws into the
                // empty catch.
                if (control.Tag.ToString() != control.Text)
                {
                    ParamChanged(true);
                }
            }
            catch (Exception)
            {
            }
        }

        private void checkBox_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                CheckBoxX control = (CheckBoxX)sender;
                if ((bool)control.Tag != control.Checked)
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
                IntegerInput control = (IntegerInput)sender;
                if ((int)control.Tag != control.Value)
                {
                    ParamChanged(true);
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion ValueChanged Event

        private void ParamChanged(bool bChanged)
        {
            btnSave.Enabled = bChanged;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // 各参数有效性判断
                if (!CheckValid())
                {
                    return;
                }
                // Save is disabled before writing so a second click cannot start another save.
                btnSave.Enabled = false;
                //保存配置文件
                UpdateCfgP();
            }
            catch (Exception ex)
            {
                Common.MsgBox.Error(ex.Message);
            }
        }

        // 初始化界面多语言设置
        protected override void Lang_Changing(object sender, EventArgs arg)
        {
            base.Lang_Changing(sender, arg);
            if (DictStrForLang.ContainsKey("cbiBMP"))
            {
                this.cbiBMP.Text = DictStrForLang["cbiBMP"];
            }
            if (DictStrForLang.ContainsKey("cbiFont"))
            {
                this.cbiFont.Text = DictStrForLang["cbiFont"];
            }
        }

        private void UCCfgTeltaTro_Load(object sender, EventArgs e)
        {
            // 获取界面控件需要使用的语言文本
            cbDevClrLowspeedMapx.InitItems();
            // The colour lists are filled before UpdateGUIP selects colours from the config.
            cbDevOfflineClrMapx.InitItems();
            cbDevOnlineClrMapx.InitItems();
            cbDevOverspeedClrMapx.InitItems();
            cblblClrMapx.InitItems();
            cbTrackClrMapx.InitItems();
            UpdateGUIP();
            // This runs after the values are loaded so the marker items get their localised text;
            // sender and args are unused here.
            Lang_Changing(null, null);
        }

        private void btnBrowseTeltaTroPath_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog odLog = new OpenFileDialog();
                odLog.RestoreDirectory = true;
                odLog.Filter = "*.gst|*.gst";
                odLog.RestoreDirectory = true;
                if (odLog.ShowDialog() == DialogResult.OK)
                {
                    string logPath = odLog.FileName;
                    // Only a non-empty, trimmed file name replaces the current path.
                    if (string.Empty != logPath)
                    {
                        txbTeltaTroPath.Text = logPath.Trim();
                    }
                }
            }
            catch (Exception ex)
            {
                Common.MsgBox.Error(ex.ToString());
                LoggingService.Info(ex.ToString());
            }
        }

        private void cbMarkerType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This handler has no try/catch, so it checks for a null Tag itself. It still has to
            // run during loading so that the colour pickers get the right enabled state.
            if ((this.cbMarkerType.Tag != null) && ((int)cbMarkerType.Tag != cbMarkerType.SelectedIndex))
            {
                this.ParamChanged(true);
            }
            // With BMP markers the four device-state colours are disabled; label and track colours
            // stay editable.
            if (this.cbMarkerType.SelectedItem == this.cbiBMP)
            {
                this.cbDevClrLowspeedMapx.Enabled = false;
                this.cbDevOfflineClrMapx.Enabled = false;
                this.cbDevOnlineClrMapx.Enabled = false;
                this.cbDevOverspeedClrMapx.Enabled = false;
            }
            else if (this.cbMarkerType.SelectedItem == this.cbiFont)
            {
                this.cbDevClrLowspeedMapx.Enabled = true;
                this.cbDevOfflineClrMapx.Enabled = true;
                this.cbDevOnlineClrMapx.Enabled = true;
                this.cbDevOverspeedClrMapx.Enabled = true;
            }
        }
    }
}
