/*
 * Reads and writes a device's network settings (address type, 3G domain name, 3G and Wi-Fi IPs and
 * ports) through DataTransceiver, for the device whose ID is set in DevID before the form loads.
 * Get fetches the config into unmanaged memory and unpacks it into the text boxes, turning each
 * stored 32-bit IP into dotted text with IPFromX2. Set runs ValidateData first, which marks bad
 * fields red. It then re-reads the current config, lays the form values over it (IPs packed back
 * by X2FromIP) and sends the whole struct. Results are shown through MsgBox, using LangMng text or
 * a built-in fallback.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Communicate;
using Common;
using Common.View;
using static Common.Data.ConstDefine;
using Common.Localizable;
using System.Net;

namespace Framework.View
{
    public partial class FormDevNet : VMS_Form
    {
        private string _devID;

        /// <summary>
        /// Set this before the form loads, because Load copies it into the read-only box and every
        /// device call uses it.
        /// </summary>
        public string DevID
        {
            get { return _devID; }
            set { _devID = value; }
        }

        public FormDevNet()
        {
            InitializeComponent();
            _devID = string.Empty;
            // Both Enter and Esc go to the close button.
            AcceptButton = btnExit;
            CancelButton = btnExit;
            // The default address type is IP.
            cbAddressType.SelectedIndex = 0;
        }

        #region 窗口事件

        private void FormDevNet_Load(object sender, EventArgs e)
        {
            this.txbDevID.Text = _devID;
            this.Lang_Changing(null, null);//初始化文本，如语言不止一种，需注意触发此函数 
        }

        /// <summary>
        /// Fills the form from the device. On failure the fields keep their previous text and only
        /// a failure message is shown.
        /// </summary>
        private void btnGet_Click(object sender, EventArgs e)
        {
            // This clears any red marks left by an earlier ValidateData.
            txb3GIP.BackColor = Color.White;
            txb3GPort.BackColor = Color.White;
            txbDomainName.BackColor = Color.White;
            txbWifiIP.BackColor = Color.White;
            txbWifiPort.BackColor = Color.White;

            this.btnGet.Enabled = false;
            this.btnSet.Enabled = false;
            this.btnExit.Enabled = false;
            this.btnGet.Enabled = true;
            this.btnSet.Enabled = true;
            this.btnExit.Enabled = true;

            bool success = false;
            Communicate.DevNetConfig devNetInfo = this.GetDevNetInfo(ref success);
            if (success)
            {
                // CenterType 0 selects the IP item, and any other value selects the domain-name
                // item.
                cbAddressType.SelectedItem = devNetInfo.CenterNetWork.CenterType==0 ? cbiIP: cbiDomainName;
                txbDomainName.Text = devNetInfo.CenterNetWork.DomainName_3G;
                // ToString("X2") writes the uint in hex with no padding past two digits, so
                // 0x0100A8C0 becomes "100A8C0", which IPFromX2 pads and splits into 192.168.0.1.
                txb3GIP.Text = IPFromX2(devNetInfo.CenterNetWork.CenterIP_3G.ToString("X2"));
                txb3GPort.Text = devNetInfo.CenterNetWork.Port_3G.ToString();
                txbWifiIP.Text = IPFromX2(devNetInfo.CenterNetWork.CenterIP_Wifi.ToString("X2"));
                txbWifiPort.Text = devNetInfo.CenterNetWork.Port_Wifi.ToString();
                // If the language table lacks the key, the built-in text is shown instead; every
                // message below follows the same pattern.
                MsgBox.OK(LangMng.DictStrTableMsg.ContainsKey("infoGetSuccess") ? LangMng.DictStrTableMsg["infoGetSuccess"] : "获取成功！");

            }
            else
            {
                MsgBox.OK(LangMng.DictStrTableMsg.ContainsKey("infoGetFaild") ? LangMng.DictStrTableMsg["infoGetFaild"] : "获取失败！");
            }
        }

        /// <summary>
        /// Nothing is sent unless every field passes validation, and the failing fields stay red.
        /// </summary>
        private void btnSet_Click(object sender, EventArgs e)
        {
            if (!ValidateData())
            {
                return;
            }
            this.SetDevNetInfo();
        }
        #endregion

        #region 自定义函数

        /// <summary>
        /// On failure this returns a default struct, so callers must check success before using it.
        /// </summary>
        private Communicate.DevNetConfig GetDevNetInfo(ref bool success)
        {
            // The zeroed struct is marshalled into the buffer before the call, so the device call
            // gets an initialised buffer of the stated length. The buffer is read back only after
            // a successful call.
            Communicate.DevNetConfig devNet1 = new Communicate.DevNetConfig();
            int len = Marshal.SizeOf(devNet1);
            len += Marshal.SizeOf(System.Runtime.InteropServices.Marshal.SizeOf(typeof(Communicate.DevNetServer)));
            len += Marshal.SizeOf(System.Runtime.InteropServices.Marshal.SizeOf(typeof(Communicate.DevNetLocal)));
            // The buffer is the struct size plus 8 bytes, and the same length is given to the
            // device call.
            IntPtr pParam = System.Runtime.InteropServices.Marshal.AllocHGlobal(len);
            System.Runtime.InteropServices.Marshal.StructureToPtr(devNet1, pParam, true);
            if (Common.Data.ConstDefine.DataTransceiver.GetDeviceParam(_devID, 1, DeviceParamType.Network, pParam, len, 30000))
            {
                // Reads the filled buffer back as a DevNetConfig; any bytes past the struct size
                // are ignored.
                devNet1 = (Communicate.DevNetConfig)Marshal.PtrToStructure(pParam, typeof(Communicate.DevNetConfig));
                success = true;
            }
            else
            {
                success = false;
            }
            // The struct has already been copied out, so freeing the buffer here does not affect
            // the returned value.
            Marshal.FreeHGlobal(pParam);
            return devNet1;
        }

        /// <summary>
        /// Call this only after ValidateData has passed, because the ushort.Parse calls below rely
        /// on it. It reads the current config first so that fields not shown on this form are
        /// written back unchanged. If that read fails, nothing is sent.
        /// </summary>
        private void SetDevNetInfo()
        {
            var success=false;
            Communicate.DevNetConfig devNet1 = this.GetDevNetInfo(ref success);
            if (!success)
            {
                MsgBox.OK(LangMng.DictStrTableMsg.ContainsKey("infoSetFaild") ? LangMng.DictStrTableMsg["infoSetFaild"] : "设置失败！");
                return;
            }

            // 0 means IP and 1 means domain name, matching how btnGet_Click reads CenterType.
            devNet1.CenterNetWork.CenterType = (ushort)(cbAddressType.SelectedItem == (object)cbiIP ? 0 : 1);
            devNet1.CenterNetWork.CenterIP_3G = X2FromIP(txb3GIP.Text);
            devNet1.CenterNetWork.CenterIP_Wifi = X2FromIP(txbWifiIP.Text);
            devNet1.CenterNetWork.DomainName_3G = txbDomainName.Text;
            devNet1.CenterNetWork.Port_3G = ushort.Parse(txb3GPort.Text);
            devNet1.CenterNetWork.Port_Wifi = ushort.Parse(txbWifiPort.Text); 

            // The length is built the same way as in GetDevNetInfo, so the get and set calls pass
            // the same size.
            int len = Marshal.SizeOf(typeof(Communicate.DevNetConfig));
            len += Marshal.SizeOf(System.Runtime.InteropServices.Marshal.SizeOf(typeof(Communicate.DevNetServer)));
            len += Marshal.SizeOf(System.Runtime.InteropServices.Marshal.SizeOf(typeof(Communicate.DevNetLocal)));
            IntPtr pParam = System.Runtime.InteropServices.Marshal.AllocHGlobal(len);
            System.Runtime.InteropServices.Marshal.StructureToPtr(devNet1, pParam, true);
            if (Common.Data.ConstDefine.DataTransceiver.SetDeviceParam(_devID, 1, DeviceParamType.Network, pParam, len, 30000))
            {
                MsgBox.OK(LangMng.DictStrTableMsg.ContainsKey("infoSetSuccess") ? LangMng.DictStrTableMsg["infoSetSuccess"] : "设置成功！");
            }
            Marshal.FreeHGlobal(pParam);
        }

        /// <summary>
        /// Treats the hex text as a 32-bit value whose lowest byte is the first octet. Shorter text
        /// is left-padded to 8 digits, so "A" becomes "0000000A" and yields 10.0.0.0. Text longer
        /// than 8 digits is returned unchanged rather than as an address.
        /// </summary>
        private string IPFromX2(string x2)
        {
            if (x2.Length < 8)
            {
                x2 = x2.PadLeft(8,'0');
            }
            else if (x2.Length>8)
            {
                return x2;
            }
            // The last two hex digits are the low byte and become the first octet; the first two
            // become the last octet.
            int num1 = int.Parse(x2.Substring(6, 2), System.Globalization.NumberStyles.HexNumber);
            int num2 = int.Parse(x2.Substring(4, 2), System.Globalization.NumberStyles.HexNumber);
            int num3 = int.Parse(x2.Substring(2, 2), System.Globalization.NumberStyles.HexNumber);
            int num4 = int.Parse(x2.Substring(0, 2), System.Globalization.NumberStyles.HexNumber);

            return string.Format("{0}.{1}.{2}.{3}", num1, num2, num3, num4);
        }

        private UInt32 X2FromIP(string ip)
        {
            UInt32 uintIP;
            try
            {
                string[] ips = ip.Split('.');
                var string1 = int.Parse(ips[0]).ToString("X2");
                var string2 = int.Parse(ips[1]).ToString("X2");
                var string3 = int.Parse(ips[2]).ToString("X2");
                var string4 = int.Parse(ips[3]).ToString("X2");
                // Joining in reverse order is what makes the result match the byte order IPFromX2
                // reads.
                string hex = string4 + string3 + string2 + string1;
                uintIP = Convert.ToUInt32(hex, 16);
            }
            catch (Exception)
            {
                uintIP = 0;
            }
            return uintIP;
        }

        /// <summary>
        /// Requires exactly four dot-separated parts, each parseable as a byte (0–255).
        /// IPAddress.TryParse alone also accepts shorter forms such as "10.1", and IPv6 text, which
        /// X2FromIP cannot pack.
        /// </summary>
        private bool IsDottedIPv4(string text)
        {
            string[] parts = text.Split('.');
            if (parts.Length != 4)
            {
                return false;
            }
            foreach (string part in parts)
            {
                byte value;
                if (!byte.TryParse(part, out value))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Every field is checked instead of stopping at the first error, so all bad fields are
        /// marked red at once. The domain name is required even when the address type is IP.
        /// </summary>
        private bool ValidateData()
        {
            var retbool = true;

            IPAddress ipa;
            ushort port;
            // A field that passes is reset to white, so running Set again after corrections clears
            // old marks.
            if (!IPAddress.TryParse(txb3GIP.Text, out ipa) || !IsDottedIPv4(txb3GIP.Text))
            {
                txb3GIP.BackColor = Color.Red;
                retbool = false;
            }
            else
            {
                txb3GIP.BackColor = Color.White;
            }

            if (!IPAddress.TryParse(txbWifiIP.Text, out ipa) || !IsDottedIPv4(txbWifiIP.Text))
            {
                txbWifiIP.BackColor = Color.Red;
                retbool = false;
            }
            else
            {
                txbWifiIP.BackColor = Color.White;
            }

            // ushort.TryParse limits the port to 0–65535.
            if (this.txb3GPort.Text.Trim() == string.Empty ||
                CommonHelper.GetNumFromStr(this.txb3GPort.Text.Trim()).Length !=
                this.txb3GPort.Text.Trim().Length ||
                !ushort.TryParse(this.txb3GPort.Text.Trim(), out port))
            {
                // Marked red when the trimmed text is empty, when GetNumFromStr returns text of a
                // different length than the trimmed input, or when it does not parse as a ushort.
                txb3GPort.BackColor = Color.Red;
                retbool = false;
            }
            else
            {
                txb3GPort.BackColor = Color.White;
            }

            // Only blankness is checked, so any non-blank text is accepted as a domain name.
            if (this.txbDomainName.Text.Trim() == string.Empty)
            {
                txbDomainName.BackColor = Color.Red;
                retbool = false;
            }
            else
            {
                txbDomainName.BackColor = Color.White;
            }

            // The Wi-Fi port goes through the same three checks as the 3G port.
            if (this.txbWifiPort.Text.Trim() == string.Empty ||
                CommonHelper.GetNumFromStr(this.txbWifiPort.Text.Trim()).Length !=
                this.txbWifiPort.Text.Trim().Length ||
                !ushort.TryParse(this.txbWifiPort.Text.Trim(), out port))
            {
                txbWifiPort.BackColor = Color.Red;
                retbool = false;
            }
            else
            {
                txbWifiPort.BackColor = Color.White;
            }

            // Returns false if any field failed, and btnSet_Click then returns without sending.
            return retbool;
        }

        #endregion
    }
}
