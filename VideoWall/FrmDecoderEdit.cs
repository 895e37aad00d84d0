using System;
using System.Drawing;
using System.Net;
using System.Text;
using System.Windows.Forms;

namespace VideoWall
{
    public partial class FrmDecoderEdit : Common.View.VMS_Form
    {
        public FrmDecoderEdit()
        {
            InitializeComponent();
            this.txbPort.Text = "2000";
        }

        private Common.VideoDCoder _vd;
        public Common.VideoDCoder Decoder
        {
            get { return _vd; }
            set { _vd = value; }
        }

        protected override void Lang_Changing(object sender, EventArgs arg)
        {
            base.Lang_Changing(sender, arg);
        }

        /// <summary>
        /// 验证数据是否合法
        /// </summary>
        /// <returns></returns>
        private bool ValidateData()
        {
            IPAddress address;
            int port;
            //验证IP地址是否合法
            if (!IPAddress.TryParse(txbDecIP.Text.Trim(), out address)
                 || txbDecName.Text.Trim() == string.Empty
                || !int.TryParse(txbPort.Text.Trim(), out port))
            {
                // This fails without highlighting a field or showing a message, unlike the
                // local-address checks below.
                return false;
            }
            //本机端口
            if (!int.TryParse(txbLocPort.Text.Trim(),out port))
            {
                this.txbLocPort.BackColor = System.Drawing.Color.Red;
                return false;
            }
            if (this.cbLocIP.Text.ToString().Trim()=="")
            {
                this.cbLocIP.BackColor = System.Drawing.Color.Red;
                return false;
            }
            // Colours are reset only once both local fields pass, so an earlier failure leaves its
            // field red.
            this.cbLocIP.BackColor = System.Drawing.Color.White;
            this.txbLocPort.BackColor = System.Drawing.Color.White;
            //验证IP是否已被其它解码器使用
            if (this._vd == null
                && Common.SysConfig.VideoWall.Config.VideoDecoder.Items.Find(dec => dec.IP == txbDecIP.Text.Trim()) != null)
            {

                // The duplicate-IP check runs only when adding. When editing, the IP field is
                // locked, so the decoder's own address is never reported as already used.
                Common.MsgBox.Warning(DictStrForLang.ContainsKey("msgAddressUsed") ? DictStrForLang["msgAddressUsed"] : "该IP已被其它解码器使用！");
                return false;
            }

            return true;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (!ValidateData())
                return;

            // Adding creates a new decoder. Editing writes into the object passed in through
            // Decoder, so the caller's instance changes in place.
            if (this._vd == null)
                this._vd = new Common.VDecoderLC9301R();
            this._vd.CHCount = iInputDecCHS.Value;
                this._vd.IP = txbDecIP.Text.Trim();
                this._vd.Port = int.Parse(txbPort.Text.Trim());
                this._vd.Name = txbDecName.Text.Trim();
                this._vd.ID = txbID.Text.Trim();
                
                this._vd.ServerIP = this.cbLocIP.Text.Trim();
                this._vd.ServerPort = int.Parse(txbLocPort.Text.Trim());
           
           
            this.DialogResult = DialogResult.OK;
        }
    
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        //测试连接
        private void btnConnectTest_Click(object sender, EventArgs e)
        {
            // The test uses a throwaway decoder, so it never changes the settings being edited.
            Common.VideoDCoder vd = new Common.VDecoderLC9301R();
            vd.IP = txbDecIP.Text.Trim();
            vd.Port = int.Parse(txbPort.Text.Trim());
            vd.ID = txbID.Text.Trim();
            
            Communicate.ETI_FILE_HEAD fileHead = new Communicate.ETI_FILE_HEAD();
            fileHead.m_auchs = 0;
            fileHead.m_audiotag = 0;
            fileHead.m_aurates = 0;
            fileHead.m_ausample = 0;
            fileHead.m_filemask = "LAUNCHDIGITAL";
            fileHead.m_fileversion = 1;
            fileHead.m_firsttick = 0;
            fileHead.m_haveaudio = 0;
            fileHead.m_width = 382;
            fileHead.m_height = 255;
            fileHead.m_lasttick = 0;
            fileHead.m_totalframes = 0;
            fileHead.maskend = 0;
            fileHead.videofoucc = 875967048;
            fileHead.videoid = 0;
            ((Common.VDecoderLC9301R)vd).SetFileHead(fileHead);
            if (vd.Connect() && vd.OpenChannel())
            {
                // The channel is closed straight after a successful open, so the test leaves no
                // channel open.
                vd.CloseChannel();
                Common.MsgBox.OK(DictStrForLang.ContainsKey("msgConnectSuccess") ? DictStrForLang["msgConnectSuccess"] : "连接成功！");
                return;
            }
            else
                Common.MsgBox.OK(DictStrForLang.ContainsKey("msgConnectFailded") ? DictStrForLang["msgConnectFailded"] : "连接失败！");
        }

        private void FrmDecoderEdit_Load(object sender, EventArgs e)
        {
            // The language strings are applied first, before the fields are filled.
            Lang_Changing(null, null);
            if (this._vd != null)
            {
                this.txbDecIP.Text = this._vd.IP;
                // The IP stays fixed once a decoder exists, because it is the key the duplicate
                // check compares.
                this.txbDecIP.Enabled = false;

                this.txbDecName.Text = this._vd.Name;

                this.iInputDecCHS.Value = this._vd.CHCount;

                this.txbPort.Text = this._vd.Port.ToString();
                this.txbID.Text = this._vd.ID;
               
                this.iInputDecCHS.Enabled = false;
            }
            else
                this.iInputDecCHS.Enabled = true; // a new decoder's channel count is chosen here
            // Every address of the local host is offered, and the first is selected by default.
            IPAddress[] addressList = Dns.GetHostEntry(Dns.GetHostName()).AddressList;
            for (int i = 0; i < addressList.Length; i++)
            {
                cbLocIP.Items.Add(addressList[i].ToString ());
            }
            if (addressList.Length>0)
            {
                cbLocIP.SelectedIndex = 0;
            }
            // An edited decoder keeps its local (server) address and port.
            if (this._vd != null && !string.IsNullOrEmpty(this._vd.ServerIP))
            {
                if (!cbLocIP.Items.Contains(this._vd.ServerIP))
                    cbLocIP.Items.Add(this._vd.ServerIP);
                cbLocIP.SelectedItem = this._vd.ServerIP;
                this.txbLocPort.Text = this._vd.ServerPort.ToString();
            }
        }
    }
}
