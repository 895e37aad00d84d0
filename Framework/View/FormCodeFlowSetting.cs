using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using Common;
using Common.View;
using Common.Localizable;
using Communicate;
using Common.Data;
using Common.SysConfig;

namespace Framework.View
{
    public partial class FormCodeFlowSetting : VMS_Form
    {
        /// <summary>
        /// Maps a quality index (0 low, 1 middle, 2 high, matching cbQuality order) to bitrate →
        /// {frame rate, picture level, GOF}.
        /// </summary>
        Dictionary<int, Dictionary<int, int[]>> dictConfig;
        private bool _hasInited = false;

        public FormCodeFlowSetting()
        {
            InitializeComponent();

        }

        private void FormCodeFlowSetting_Load(object sender, EventArgs e)
        {
            Lang_Changing(null, null); //应用多语言翻译
            // The combos and dictConfig are built only while _hasInited is false. A later Load
            // keeps the current choices.
            if (!_hasInited)
            {
                InitGUI();
            }
        }

        private void InitGUI()
        {
            cbBit.Items.Clear();
            cbQuality.Items.Clear();
            cbSize.Items.Clear();
            dictConfig = new Dictionary<int, Dictionary<int, int[]>>();
            Dictionary<int, int[]> lowDict = new Dictionary<int, int[]>();
            Dictionary<int, int[]> middleDict = new Dictionary<int, int[]>();
            Dictionary<int, int[]> heightDict = new Dictionary<int, int[]>();
            for (int i = 0; i < ConfigMng.FacConfig.codeFlow.Low.Count; i++)
            {
                // When presets repeat a bitrate, the first one wins. Each bitrate then shows only
                // once in cbBit.
                if (!lowDict.ContainsKey(ConfigMng.FacConfig.codeFlow.Low[i].CodeRate))
                {
                    lowDict.Add(ConfigMng.FacConfig.codeFlow.Low[i].CodeRate, new int[] { 
                        ConfigMng.FacConfig.codeFlow.Low[i].FrameRate, 
                        ConfigMng.FacConfig.codeFlow.Low[i].PicLevel, 
                        ConfigMng.FacConfig.codeFlow.Low[i].GOF 
                    });
                }
            }
            for (int i = 0; i < ConfigMng.FacConfig.codeFlow.Middle.Count; i++)
            {
                if (!middleDict.ContainsKey(ConfigMng.FacConfig.codeFlow.Middle[i].CodeRate))
                {
                    middleDict.Add(ConfigMng.FacConfig.codeFlow.Middle[i].CodeRate, new int[] { 
                        ConfigMng.FacConfig.codeFlow.Middle[i].FrameRate, 
                        ConfigMng.FacConfig.codeFlow.Middle[i].PicLevel, 
                        ConfigMng.FacConfig.codeFlow.Middle[i].GOF 
                    });
                }
            }
            for (int i = 0; i < ConfigMng.FacConfig.codeFlow.High.Count; i++)
            {
                if (!heightDict.ContainsKey(ConfigMng.FacConfig.codeFlow.High[i].CodeRate))
                {
                    heightDict.Add(ConfigMng.FacConfig.codeFlow.High[i].CodeRate, new int[] { 
                        ConfigMng.FacConfig.codeFlow.High[i].FrameRate, 
                        ConfigMng.FacConfig.codeFlow.High[i].PicLevel, 
                        ConfigMng.FacConfig.codeFlow.High[i].GOF 
                    });
                }
            }
            dictConfig.Add(0, lowDict);
            dictConfig.Add(1, middleDict);
            dictConfig.Add(2, heightDict);
            cbQuality.Items.AddRange(new object[] { DictStrForLang.ContainsKey("infoLow") ? DictStrForLang["infoLow"] : "低", DictStrForLang.ContainsKey("infoMiddle") ? DictStrForLang["infoMiddle"] : "中", DictStrForLang.ContainsKey("infoHigh") ? DictStrForLang["infoHigh"] : "高" });
            // Setting this index fires cbQuality_SelectedIndexChanged, which fills cbBit from
            // dictConfig and selects its first bitrate. So dictConfig must be filled before this
            // line.
            cbQuality.SelectedIndex = 1;
            cbQuality.DropDownStyle = ComboBoxStyle.DropDownList;
            cbSize.Items.AddRange(new object[] { "D1", "HD1", "CIF" });
            cbSize.SelectedIndex = 0;
            cbSize.DropDownStyle = ComboBoxStyle.DropDownList;
            cbBit.DropDownStyle = ComboBoxStyle.DropDownList;
            _hasInited = true;
        }

        //改变画质
        private void cbQuality_SelectedIndexChanged(object sender, EventArgs e)
        {
            cbBit.Items.Clear();
            // A quality with no presets leaves cbBit empty and the frame label unchanged.
            if (dictConfig[cbQuality.SelectedIndex].Count < 1)
            {
                return;
            }
            int[] bitRate = new int[dictConfig[cbQuality.SelectedIndex].Count];
            dictConfig[cbQuality.SelectedIndex].Keys.CopyTo(bitRate, 0);
            for (int i = 0; i < bitRate.Length; i++)
            {
                cbBit.Items.Add(bitRate[i]);
            }
            cbBit.SelectedIndex = 0;
        }

        //改变比特率
        private void cbBit_SelectedIndexChanged(object sender, EventArgs e)
        {
            // cbBit.Text must parse to a bitrate key of the current quality. Element 0 of the
            // preset is its frame rate.
            lblFrameValue.Text = dictConfig[cbQuality.SelectedIndex][int.Parse(cbBit.Text)][0].ToString();
        }

        private void FormCodeFlowSetting_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        //取消
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        //设置
        private void btnSet_Click(object sender, EventArgs e)
        {
            try
            {
                if (ConstDefine.CurSelectedCH == null)
                {
                    MsgBox.Warning(LangMng.DictStrTableMsg.ContainsKey("WrnSelectOnlineCH") ? LangMng.DictStrTableMsg["WrnSelectOnlineCH"] : "请选择一个在线通道！");
                    return;
                }
                // A device that is still connecting gets the same warning as a missing or offline
                // channel.
                if (ConstDefine.CurSelectedCH.Device.DeviceState == DeviceState.none || ConstDefine.CurSelectedCH.Device.DeviceState == DeviceState.offline)
                {
                    MsgBox.Warning(LangMng.DictStrTableMsg.ContainsKey("WrnSelectOnlineCH") ? LangMng.DictStrTableMsg["WrnSelectOnlineCH"] : "请选择一个在线通道！");
                    return;
                }
                if (!ValidateData())
                {
                    return; //验证失败
                }
                SubStream subStream = new SubStream();
                SubStreamAttribute streamAttribute = new SubStreamAttribute();
                streamAttribute.BitRate = short.Parse(cbBit.Text);
                streamAttribute.Frame = short.Parse(lblFrameValue.Text);
                // Element 2 is the GOF and element 1 the picture level, both narrowed from int to
                // short.
                streamAttribute.Gop = short.Parse(dictConfig[cbQuality.SelectedIndex][int.Parse(cbBit.Text)][2].ToString());
                streamAttribute.PicLevel = short.Parse(dictConfig[cbQuality.SelectedIndex][int.Parse(cbBit.Text)][1].ToString());
                // Quality goes to the device 1-based: combo index 0 (low) is sent as 1 and high as
                // 3. The read path subtracts 1 to get back to the combo index.
                subStream.Quality = (char)(cbQuality.SelectedIndex + 1);
                // Resolution is sent as the combo index (D1 = 0, HD1 = 1, CIF = 2). The read path
                // assigns the device value straight back to SelectedIndex.
                subStream.Resolution = short.Parse(cbSize.SelectedIndex.ToString());
                subStream.StreamAttrib = streamAttribute; //由于结构体嵌套，因此需要复制结构
                // The buffer and the length passed to the device cover the outer structure plus
                // the nested attribute structure.
                int ParamLen = Marshal.SizeOf(subStream);
                int ParamLen_child = Marshal.SizeOf(streamAttribute);
                IntPtr pParaInfo = Marshal.AllocHGlobal(ParamLen + ParamLen_child);
                Marshal.StructureToPtr(subStream, pParaInfo, true);
                // The channel number sent is the local channel ID plus one. The timeout is entered
                // in seconds and passed in milliseconds, e.g. 10 becomes 10000.
                if (ConstDefine.DataTransceiver.SetDeviceParam(ConstDefine.CurSelectedCH.Device.ID, ConstDefine.CurSelectedCH.ID + 1, DeviceParamType.SubStream, pParaInfo, ParamLen + ParamLen_child, intInputTimeout.Value * 1000))
                {
                    MsgBox.OK(LangMng.DictStrTableMsg.ContainsKey("infoSetSuccess") ? LangMng.DictStrTableMsg["infoSetSuccess"] : "设置成功！");
                }
                else
                {
                    MsgBox.OK(LangMng.DictStrTableMsg.ContainsKey("infoSetFaild") ? LangMng.DictStrTableMsg["infoSetFaild"] : "设置失败！");
                }

                Marshal.FreeHGlobal(pParaInfo);
            }
            catch (Exception ex)
            {
                MsgBox.Exp(ex, true);
            }
        }
        private bool ValidateData() { return true; }
        private void btnGet_Click(object sender, EventArgs e)
        {
            try
            {
                if (ConstDefine.CurSelectedCH == null)
                {
                    MsgBox.Warning(LangMng.DictStrTableMsg.ContainsKey("WrnSelectOnlineCH") ? LangMng.DictStrTableMsg["WrnSelectOnlineCH"] : "请选择一个在线通道！");
                    return;
                }
                if (ConstDefine.CurSelectedCH.Device.DeviceState == DeviceState.none || ConstDefine.CurSelectedCH.Device.DeviceState == DeviceState.offline)
                {
                    MsgBox.Warning(LangMng.DictStrTableMsg.ContainsKey("WrnSelectOnlineCH") ? LangMng.DictStrTableMsg["WrnSelectOnlineCH"] : "请选择一个在线通道！");
                    return;
                }
                SubStream subStream = new SubStream();
                int nLen = Marshal.SizeOf(subStream);
                int nLen_child = Marshal.SizeOf(Marshal.SizeOf(typeof(SubStreamAttribute)));
                IntPtr ptPara = Marshal.AllocHGlobal(nLen + nLen_child);
                Marshal.StructureToPtr(subStream, ptPara, true);
                if (ConstDefine.DataTransceiver.GetDeviceParam
                (ConstDefine.CurSelectedCH.Device.ID, ConstDefine.CurSelectedCH.ID + 1, DeviceParamType.SubStream, ptPara,
                nLen + nLen_child,
                intInputTimeout.Value * 1000))
                {
                    subStream = (SubStream)Marshal.PtrToStructure(ptPara, typeof(SubStream));
                    int quality = subStream.Quality;
                    // Only values from 1 to the item count move the quality combo. Zero or a
                    // larger value keeps the current selection.
                    if (quality > 0 && quality <= cbQuality.Items.Count)
                    {
                        // Changing quality here refills cbBit and picks its first preset. The
                        // bitrate and frame rate from the device are applied after this so the
                        // refill does not overwrite them.
                        cbQuality.SelectedIndex = subStream.Quality - 1;
                    }
                    cbSize.SelectedIndex = subStream.Resolution;
                    cbBit.Text = subStream.StreamAttrib.BitRate.ToString();
                    // The frame rate shown here comes from the device, not from the preset for
                    // that bitrate.
                    lblFrameValue.Text = subStream.StreamAttrib.Frame.ToString();
                    MsgBox.OK(LangMng.DictStrTableMsg.ContainsKey("infoGetSuccess") ? LangMng.DictStrTableMsg["infoGetSuccess"] : "获取成功！");
                }
                Marshal.FreeHGlobal(ptPara);
            }
            catch (Exception ex)
            {
                MsgBox.Exp(ex, true);
            }

        }
    }
}
