using System;
using System.Runtime.InteropServices;
using Communicate;
using Common;
using Common.View;
using Common.Data;
using Common.Localizable;

namespace Framework.View
{
    /// <summary>
    /// 设备信息: reads and writes the base parameters of one device (DevConfig.TermInfo: device
    /// number, company, plate, driver, line).
    /// </summary>
    public partial class FormDevInfo : VMS_Form
    {
        private string _devID;

        /// <summary>
        /// Set this before the form is shown; every device call uses it.
        /// </summary>
        public string DevID
        {
            get { return _devID; }
            set { _devID = value; }
        }

        public FormDevInfo()
        {
            InitializeComponent();
            _devID = string.Empty;
            AcceptButton = btnExit;
            CancelButton = btnExit;
        }

        private void FormDevInfo_Load(object sender, EventArgs e)
        {
            this.txbDevID.Text = _devID;
            this.Lang_Changing(null, null);
        }

        private void btnGet_Click(object sender, EventArgs e)
        {
            bool success = false;
            DevConfig cfg = GetDevConfig(ref success);
            if (success)
            {
                txbDeviceNum.Text = cfg.TermInfo.Device_Num;
                txbCompany.Text = cfg.TermInfo.Company_Name;
                txbLicenseNum.Text = cfg.TermInfo.License_Num;
                txbDriver.Text = cfg.TermInfo.Driver_Name;
                txbLineNum.Text = cfg.TermInfo.Line_Num;
                MsgBox.OK(LangMng.DictStrTableMsg.ContainsKey("infoGetSuccess") ? LangMng.DictStrTableMsg["infoGetSuccess"] : "获取成功！");
            }
            else
            {
                MsgBox.OK(LangMng.DictStrTableMsg.ContainsKey("infoGetFaild") ? LangMng.DictStrTableMsg["infoGetFaild"] : "获取失败！");
            }
        }

        /// <summary>
        /// The current parameters are read first, so the fields this form does not show (date type,
        /// time zone, ...) go back unchanged. If that read fails, nothing is sent.
        /// </summary>
        private void btnSet_Click(object sender, EventArgs e)
        {
            bool success = false;
            DevConfig cfg = GetDevConfig(ref success);
            if (success)
            {
                cfg.TermInfo.Device_Num = txbDeviceNum.Text.Trim();
                cfg.TermInfo.Company_Name = txbCompany.Text.Trim();
                cfg.TermInfo.License_Num = txbLicenseNum.Text.Trim();
                cfg.TermInfo.Driver_Name = txbDriver.Text.Trim();
                cfg.TermInfo.Line_Num = txbLineNum.Text.Trim();
                int len = Marshal.SizeOf(typeof(DevConfig));
                IntPtr pParam = Marshal.AllocHGlobal(len);
                Marshal.StructureToPtr(cfg, pParam, false);
                success = ConstDefine.DataTransceiver.SetDeviceParam(_devID, 1, DeviceParamType.Base, pParam, len, 30000);
                Marshal.FreeHGlobal(pParam);
            }
            if (success)
            {
                MsgBox.OK(LangMng.DictStrTableMsg.ContainsKey("infoSetSuccess") ? LangMng.DictStrTableMsg["infoSetSuccess"] : "设置成功！");
            }
            else
            {
                MsgBox.OK(LangMng.DictStrTableMsg.ContainsKey("infoSetFaild") ? LangMng.DictStrTableMsg["infoSetFaild"] : "设置失败！");
            }
        }

        /// <summary>
        /// On failure this returns an empty struct, so callers must check success first.
        /// </summary>
        private DevConfig GetDevConfig(ref bool success)
        {
            DevConfig cfg = new DevConfig();
            int len = Marshal.SizeOf(typeof(DevConfig));
            IntPtr pParam = Marshal.AllocHGlobal(len);
            Marshal.StructureToPtr(cfg, pParam, false);
            success = ConstDefine.DataTransceiver.GetDeviceParam(_devID, 1, DeviceParamType.Base, pParam, len, 30000);
            if (success)
            {
                cfg = (DevConfig)Marshal.PtrToStructure(pParam, typeof(DevConfig));
            }
            Marshal.FreeHGlobal(pParam);
            return cfg;
        }
    }
}
