using System;
using System.Collections.Generic;
using Common;
using Common.View;
using Common.Localizable;

namespace Framework.View
{
    /// <summary>
    /// 车辆信息: shows one VehicleInfo record read-only. Opened from the device tree menu with the
    /// device's cached record, or with null while MainForm waits for the database answer, which
    /// then arrives through UpdateUI or OnQueryResultNoRecord.
    /// </summary>
    public partial class FormVehicleInfo : VMS_Form
    {
        private string _caption;
        private VehicleInfo _vehicleInfo;

        public FormVehicleInfo(string caption, VehicleInfo vi)
        {
            InitializeComponent();
            AcceptButton = btnClose;
            CancelButton = btnClose;
            _caption = caption;
            _vehicleInfo = vi;
        }

        private void FormVehicleInfo_Load(object sender, EventArgs e)
        {
            this.Lang_Changing(null, null);
            ShowInfo();
        }

        /// <summary>
        /// The labels carry the same names as the vehicle columns of the device detail table, so a
        /// label missing from this form's table takes its text from "VehicleInfoCtrl".
        /// </summary>
        protected override void Lang_Changing(object sender, EventArgs arg)
        {
            base.Lang_Changing(sender, arg);
            Dictionary<string, string> dictVehInfo = LangMng.GetStringResurce("VehicleInfoCtrl");
            foreach (System.Windows.Forms.Control ctrl in panel1.Controls)
            {
                if (!DictStrForLang.ContainsKey(ctrl.Name) && dictVehInfo.ContainsKey(ctrl.Name))
                {
                    ctrl.Text = dictVehInfo[ctrl.Name];
                }
            }
        }

        /// <summary>
        /// The database has no record of the device: the fields stay empty.
        /// </summary>
        public void OnQueryResultNoRecord()
        {
            _vehicleInfo = null;
            ShowInfo();
            lblStatus.Text = LangMng.DictStrTableMsg.ContainsKey("wrnNoRecord") ? LangMng.DictStrTableMsg["wrnNoRecord"] : "没有记录！";
        }

        public void UpdateUI(string caption, VehicleInfo vi)
        {
            _caption = caption;
            _vehicleInfo = vi;
            ShowInfo();
        }

        private void ShowInfo()
        {
            // An empty caption keeps the title the language table (or the designer) gave.
            if (!string.IsNullOrEmpty(_caption))
            {
                this.Text = _caption;
            }
            VehicleInfo vi = _vehicleInfo ?? new VehicleInfo();
            txbDevName.Text = vi.sDeviceName;
            txbDevID.Text = vi.sGUID;
            txbPlateNum.Text = vi.PlateNum;
            txbVehicleID.Text = vi.sVehicleID;
            txbVehicleType.Text = vi.sVehicleType;
            txbCompany.Text = vi.sCompany;
            txbTeam.Text = vi.sTeam;
            txbLine.Text = vi.LineName;
            txbDriver.Text = vi.sDriver;
            txbSex.Text = vi.sSex;
            txbStaffNum.Text = vi.sStaffNum;
            txbPhone.Text = vi.sTelphone;
            txbNet.Text = vi.sNet;
            // With no record yet the dialog is waiting for the database answer.
            lblStatus.Text = _vehicleInfo != null ? string.Empty :
                (LangMng.DictStrTableMsg.ContainsKey("infoQuerying") ? LangMng.DictStrTableMsg["infoQuerying"] : "正在查询...");
        }
    }
}
