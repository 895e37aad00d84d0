using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Common.Localizable;
using DevComponents.DotNetBar;

namespace DevCtrller.View
{
    public partial class UCELock : Common.View.VMS_Ctrl
    {
        Dictionary<string, string> _dictStr;

        #region init

        public UCELock()
        {
            InitializeComponent();
            rtxbMsg.Text = @"   ";            

            _dictStr = new Dictionary<string, string>();
        }

        private void UCELock_Load(object sender, EventArgs e)
        {
            // Called once on load so labels follow the current language before the page is shown.
            Lang_Changing(null, null);            
        }       

        protected override void Lang_Changing(object sender, EventArgs arg)
        {
            base.Lang_Changing(sender, arg);
            _dictStr = Common.Localizable.LangMng.GetStringResurce("ObjELock");

            // Only columns and menu items whose Name is a key get new text; the rest keep their
            // designer text.
            for (int i = 0; i < lvLockInfo.Columns.Count; i++)
            {
                if (DictStrForLang.ContainsKey(lvLockInfo.Columns[i].Name))
                {
                    lvLockInfo.Columns[i].Text = DictStrForLang[lvLockInfo.Columns[i].Name];
                }
            }

            for (int i = 0; i < this.menuMsg.Items.Count; i++)
            {
                if (DictStrForLang.ContainsKey(menuMsg.Items[i].Name))
                {
                    menuMsg.Items[i].Text = DictStrForLang[menuMsg.Items[i].Name];
                }
            }
        }
        #endregion

        #region MyRegion
        // 逻辑校验
        bool ValidateData()
        {
            // Every check runs even after one fails, so all bad fields are highlighted at once.
            bool b = true;

            if (!Common.DeviceManage.DictAllDev.ContainsKey(txbDevID.Text.Trim()))
            {
                highlighter1.SetHighlightColor(txbDevID, DevComponents.DotNetBar.Validator.eHighlightColor.Red);
                b = false;
            }
            if (txbBillNum.Text.Trim() == string.Empty)
            {
                highlighter1.SetHighlightColor(txbBillNum, DevComponents.DotNetBar.Validator.eHighlightColor.Red);
                b = false;
            }
            if (txbLockID.Text.Trim() == string.Empty)
            {
                highlighter1.SetHighlightColor(txbLockID, DevComponents.DotNetBar.Validator.eHighlightColor.Red);
                b = false;
            }
            if (txbPwd.Text.Trim() == string.Empty)
            {
                highlighter1.SetHighlightColor(txbPwd, DevComponents.DotNetBar.Validator.eHighlightColor.Red);
                b = false;
            }
            if (txbLine.Text.Trim() == string.Empty)
            {
                highlighter1.SetHighlightColor(txbLine, DevComponents.DotNetBar.Validator.eHighlightColor.Red);
                b = false;
            }

            // Checked only when the device exists, since indexing a missing key would throw.
            // Unlike the field checks, this shows a message box.
            if (Common.DeviceManage.DictAllDev.ContainsKey(txbDevID.Text.Trim()) &&
                Common.DeviceManage.DictAllDev[txbDevID.Text.Trim()].DeviceState ==
                    Common.DeviceState.offline)
            {
                Common.MsgBox.Warning(Common.Localizable.LangMng.DictStrTableMsg[Common.Localizable.LangKey.Msg.FAILED_DEVOFFLINE.ToString()]);
                b = false;
            }

            return b;
        }                

        private void btnLock_Click(object sender, EventArgs e)
        {
            if (!ValidateData())
            {
                return;
            }

            // The number passed is the only thing that sets this button's request apart from the
            // other four, which pass 2 to 5. True means the command was sent, not that the lock
            // acted, so it is logged as pending.
            if (Common.Data.ConstDefine.DataTransceiver.ELockOperate(
                    txbDevID.Text.Trim(), 1, txbLockID.Text.Trim(),
                        txbPwd.Text.Trim(), txbLine.Text.Trim(), txbBillNum.Text.Trim()))
            {
                AddStateMsg("正在请求...");
            }
            else
            {
                AddStateMsg("发送命令失败");
            }
        }

        private void btnUnlock_Click(object sender, EventArgs e)
        {
            if (!ValidateData())
            {
                return;
            }

            if (Common.Data.ConstDefine.DataTransceiver.ELockOperate(
                    txbDevID.Text.Trim(), 2, txbLockID.Text.Trim(),
                        txbPwd.Text.Trim(), txbLine.Text.Trim(), txbBillNum.Text.Trim()))
            {
                AddStateMsg("正在请求...");
            }
            else
            {
                AddStateMsg("发送命令失败");
            }
        }

        private void btnRemoveAlarm_Click(object sender, EventArgs e)
        {
            if (!ValidateData())
            {
                return;
            }

            if (Common.Data.ConstDefine.DataTransceiver.ELockOperate(
                    txbDevID.Text.Trim(), 5, txbLockID.Text.Trim(),
                        txbPwd.Text.Trim(), txbLine.Text.Trim(), txbBillNum.Text.Trim()))
            {
                AddStateMsg("正在请求...");
            }
            else
            {
                AddStateMsg("发送命令失败");
            }
        }

        private void btnGetState_Click(object sender, EventArgs e)
        {
            if (!ValidateData())
            {
                return;
            }

            if (Common.Data.ConstDefine.DataTransceiver.ELockOperate(
                    txbDevID.Text.Trim(), 3, txbLockID.Text.Trim(),
                        txbPwd.Text.Trim(), txbLine.Text.Trim(), txbBillNum.Text.Trim()))
            {
                AddStateMsg("正在请求...");
            }
            else
            {
                AddStateMsg("发送命令失败");
            }
        }

        private void btnGetData_Click(object sender, EventArgs e)
        {
            if (!ValidateData())
            {
                return;
            }

            if (Common.Data.ConstDefine.DataTransceiver.ELockOperate(
                    txbDevID.Text.Trim(), 4, txbLockID.Text.Trim(),
                        txbPwd.Text.Trim(), txbLine.Text.Trim(), txbBillNum.Text.Trim()))
            {
                AddStateMsg("正在请求...");
            }
            else
            {
                AddStateMsg("请求失败");
            }
        }

        private void txbDevID_TextChanged(object sender, EventArgs e)
        {
            // Shared by all five text boxes; editing a field clears its red highlight.
            highlighter1.SetHighlightColor((Control)sender, DevComponents.DotNetBar.Validator.eHighlightColor.None);
        }

        /// <summary>
        /// 展现数据
        /// </summary>
        private delegate void DVoidELockData(Common.Data.ELockData data);
        public void ShowData(Common.Data.ELockData data)
        {
            // Replies may arrive off the UI thread; BeginInvoke re-enters this method on the UI
            // thread and returns without waiting for the row to be added.
            if (this.InvokeRequired)
            {
                DVoidELockData d = new DVoidELockData(ShowData);
                this.BeginInvoke(d, new object[] { data });
            }
            else
            {
                AddStateMsg(DictStrForLang.ContainsKey("msgOperateSuccess") ? DictStrForLang["msgOperateSuccess"] : "操作成功！");

                // Each state value is looked up under "State" plus its enum name; a missing key
                // shows the raw number instead.
                string s1 = _dictStr.ContainsKey("State" + ((Common.Data.ELockState1)data.ELockState.State1).ToString()) ? _dictStr["State" + ((Common.Data.ELockState1)data.ELockState.State1).ToString()]
                    : data.ELockState.State1.ToString();
                string s2 = _dictStr.ContainsKey("State" + ((Common.Data.ELockState1)data.ELockState.State2).ToString()) ? _dictStr["State" + ((Common.Data.ELockState1)data.ELockState.State2).ToString()]
                    : data.ELockState.State2.ToString();
                string sState = s1 + ":" + s2;

                string sOperater = string.Empty;
                sOperater = data.Operater.ToString();

                string sType = _dictStr.ContainsKey("RdType"+((Common.Data.ELockRecordType)data.RecordType).ToString()) ? _dictStr["RdType"+((Common.Data.ELockRecordType)data.RecordType).ToString()] :
                    data.RecordType.ToString();

                string sV = _dictStr.ContainsKey("Vol"+((Common.Data.ELockVol)data.Vol).ToString()) ? _dictStr["Vol"+((Common.Data.ELockVol)data.Vol).ToString()] :
                    data.Vol.ToString();

                // The order here must match the column order set in the designer (device, lock,
                // state, operator, record type, voltage, firmware, bill, line, password, absolute
                // time, relative time). Firmware is shown as the raw value divided by ten, e.g. 23
                // becomes "2.3".
                string[] sArr = new string[] { txbDevID.Text.Trim(), data.ELockID, sState, sOperater,
                    sType,sV, ((double)data.HardwareVer/10).ToString(), data.BillNum.ToString(),data.LineNum.ToString(),data.Password, data.AbsTime, data.RelTime};
                ListViewItem li = new ListViewItem();
                li.SubItems.AddRange(sArr);
                // A new ListViewItem starts with one empty subitem for its own text; AddRange
                // appends after it, so removing index 0 puts the device ID in the first column
                // instead of shifting every value one column right.
                li.SubItems.RemoveAt(0);
                lvLockInfo.Items.Add(li);
            }
        }
        public void AddStateMsg(string msg)
        {
            if (this.InvokeRequired)
            {
                Common.DVoidStr d = new Common.DVoidStr(AddStateMsg);
                this.BeginInvoke(d, new object[] { msg });
            }
            else
            {
                // Newest message goes on top. A newline is added only when the log already holds
                // text; the constructor's three spaces count as text, so even the first message
                // gets one.
                rtxbMsg.Text = System.DateTime.Now.ToLongTimeString() + "  " + msg + (rtxbMsg.Text == "" ? "" : "\n") + rtxbMsg.Text;
            }
        }
        public void SetDevice(string devID)
        {
            // Setting Text raises TextChanged, which also clears any highlight on this field.
            txbDevID.Text = devID;
        }

        private void menuiClear_Click(object sender, EventArgs e)
        {
            rtxbMsg.Text = "";
        }
        #endregion

        #region 电子锁操作结果处理
        internal void OnOperateLockFailded(int nerrcode)
        {
            // The error code is turned into uppercase hex with no leading zeros, e.g. 26 becomes
            // "1A", and used as the lookup key; an unknown code is shown as "error code: 0x1A".
            string serr = (DictStrForLang.ContainsKey("msgOperateELockFailded") ? DictStrForLang["msgOperateELockFailded"] : "操作失败！")
                + ((LangMng.DictStrTableServerErrCode.ContainsKey(nerrcode.ToString("X"))) ? LangMng.DictStrTableServerErrCode[nerrcode.ToString("X")] : "error code: 0x" + nerrcode.ToString("X"));

            this.AddStateMsg(serr);
        }
        #endregion
    }
}
