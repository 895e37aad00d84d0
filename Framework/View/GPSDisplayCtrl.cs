using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using Common;
using Core;

using Common.Localizable;
using LogManage;
using DeviceConfigInfo;
using Common.SysConfig;
using Alarm;
using Common.View;
using DevComponents.DotNetBar;
using RePlay;
using DevCtrller;
using Communicate;
using Common.Data;

namespace Framework.View
{
    public partial class GPSDisplayCtrl : Common.View.VMS_Ctrl
    {
        /// <summary>
        /// Keys into the "GPSInfoItems" string table loaded in Lang_Changing. A key missing from
        /// the table falls back to the built-in Chinese label.
        /// </summary>
        private const string cnsSpeedKey = @"Speed";
        private const string cnsLongKey = @"Lng";
        private const string cnsLatKey = @"Lat";
        private const string cnsDevIDKey = @"DeviceIDKey";
        private const string cnsAccStatusKey = @"AccStatus";
        private const string cnsBrakeKey = @"Brake";
        private const string cnsCarWinkerKey = @"CarWinker";
        private const string cnsUpdateTimeKey = @"Time";

        private const string cnsElevationKey = @"Elevation";
        private const string cnsSatelliteNumKey = @"SatelliteNum";
        /// <summary>
        /// The last device shown, kept so that a language switch can redraw its values under the
        /// new labels.
        /// </summary>
        Common.Device _lastDevice;
        /// <summary>
        /// Localized strings, replaced as a whole on every language change. It starts empty, so
        /// every label uses its fallback until the first load.
        /// </summary>
        Dictionary<string, string> dict = new Dictionary<string, string>();

        #region 构造函数

        public GPSDisplayCtrl()
        {
            InitializeComponent();
        }

        #endregion

        public void ClearAllData()
        {
            if (this.listViewInfo.Items.Count < 8)
            {
                return;
            }
            // BeginUpdate/EndUpdate batch the blanking so the list repaints once instead of once
            // per row.
            this.listViewInfo.BeginUpdate();

            try
            {
                this.listViewInfo.Items[0].SubItems[1].Text = "";
                this.listViewInfo.Items[1].SubItems[1].Text = "";
                this.listViewInfo.Items[2].SubItems[1].Text = "";
                this.listViewInfo.Items[3].SubItems[1].Text = "";
                this.listViewInfo.Items[4].SubItems[1].Text = "";
                this.listViewInfo.Items[5].SubItems[1].Text = "";
                this.listViewInfo.Items[6].SubItems[1].Text = "";
                this.listViewInfo.Items[7].SubItems[1].Text = "";
                this.listViewInfo.Items[8].SubItems[1].Text = "";

            }
            catch (Exception ex) { MsgBox.Exp(ex, true); }

            this.listViewInfo.EndUpdate();
        }
        public delegate void UpdateListEventHandler(Common.Device device, bool bShowTime);
        /// <summary>
        /// Can be called from any thread. Off the UI thread it re-posts itself with BeginInvoke and
        /// returns at once, so the caller never waits. A null device leaves both the panel and
        /// _lastDevice unchanged, and any exception while drawing is swallowed.
        /// </summary>
        public void UpdateList(Common.Device device, bool bShowTime)
        {
            if (InvokeRequired)
            {
                UpdateListEventHandler handler = new UpdateListEventHandler(UpdateList); BeginInvoke(handler, device, bShowTime);
                return;
            }

            try
            {
                if (device != null)
                {
                    _lastDevice = device;
                    UpdateDate(device, bShowTime);
                }
            }
            catch (Exception ) { }
        }


        #region 内部函数
        private void InitListView()
        {
            // Clear first so that a language switch rebuilds the rows instead of appending a
            // second set.
            this.listViewInfo.Items.Clear();


            string item;

            // Row order is fixed: UpdateDate and ClearAllData address rows by index (0 ID, 1
            // speed, 2 longitude, 3 latitude, 4 altitude, 5 satellites, 6 turn signal, 7 brake, 8
            // time). Adding or moving a row means changing those indexes too.
            item = DictStrForLang.ContainsKey(cnsDevIDKey) ? DictStrForLang[cnsDevIDKey] : "设备ID";
            ListViewItem itemn = new ListViewItem(new string[] { item, "" });
            this.listViewInfo.Items.Add(itemn);

            item = dict.ContainsKey(cnsSpeedKey) ? dict[cnsSpeedKey] : "速度";
            itemn = new ListViewItem(new string[] { item, "" });
            this.listViewInfo.Items.Add(itemn);

            item = dict.ContainsKey(cnsLongKey) ? dict[cnsLongKey] : "经度";
            itemn = new ListViewItem(new string[] { item, "" });
            this.listViewInfo.Items.Add(itemn);

            item = dict.ContainsKey(cnsLatKey) ? dict[cnsLatKey] : "纬度";
            itemn = new ListViewItem(new string[] { item, "" });
            this.listViewInfo.Items.Add(itemn);

            item = dict.ContainsKey(cnsElevationKey) ? dict[cnsElevationKey] : "高度";
            itemn = new ListViewItem(new string[] { item, "" });
            this.listViewInfo.Items.Add(itemn);

            item = dict.ContainsKey(cnsSatelliteNumKey) ? dict[cnsSatelliteNumKey] : "卫星数";
            itemn = new ListViewItem(new string[] { item, "" });
            this.listViewInfo.Items.Add(itemn);

            item = dict.ContainsKey(cnsCarWinkerKey) ? dict[cnsCarWinkerKey] : "转向";
            itemn = new ListViewItem(new string[] { item, "" });
            this.listViewInfo.Items.Add(itemn);

            item = dict.ContainsKey(cnsBrakeKey) ? dict[cnsBrakeKey] : "刹车信号";
            itemn = new ListViewItem(new string[] { item, "" });
            this.listViewInfo.Items.Add(itemn);



            item = dict.ContainsKey(cnsUpdateTimeKey) ? dict[cnsUpdateTimeKey] : "更新时间";
            itemn = new ListViewItem(new string[] { item, "" });
            this.listViewInfo.Items.Add(itemn);


            // Shades the even rows gray (0, 2, 4, 6, 8) to give alternating stripes.
            for (int i = 0; i < this.listViewInfo.Items.Count; i++)
            {
                if (i % 2 == 0)
                {
                    listViewInfo.Items[i].BackColor = System.Drawing.Color.Gray;
                }
            }
        }
        /// <summary>
        /// 更新列表
        /// </summary>
        /// <param name="bShowTime">是否显示设备GPS时间</param>
        private void UpdateDate(Common.Device device, bool bShowTime)
        {
            // A field whose Effect flag is false shows this "Invalid" text instead of its value.
            // All nine rows from InitListView must exist, or the indexed writes below throw.
            string Newitem = dict.ContainsKey("Invalid") ? dict["Invalid"] : "无效";
            //速度单位
            string cnsSpeedUnit = CommonHelper.GetVelUnitDesc(ConfigMng.FunConfig.SpeedUnit);


            string StrCarWinker;
            if (!device.GPSInfo.EffectTurning)
            {
                StrCarWinker = Newitem;
            }
            else
            {
                // CarWinker codes: 1 is left, 2 is right, 3 is both and 0 is none. Any other value
                // shows an empty cell.
                if (device.GPSInfo.CarWinker == 1)
                {
                    if (dict.ContainsKey("CarWinkerL"))
                    {
                        StrCarWinker = dict["CarWinkerL"];
                    }
                    else
                    {
                        StrCarWinker = @"左转";
                    }
                }
                else if (device.GPSInfo.CarWinker == 2)
                {
                    if (dict.ContainsKey("CarWinkerR"))
                    {
                        StrCarWinker = dict["CarWinkerR"];
                    }
                    else
                    {
                        StrCarWinker = @"右转";
                    }
                }
                else if (device.GPSInfo.CarWinker == 3)
                {
                    if (dict.ContainsKey("CarWinkerLR"))
                    {
                        StrCarWinker = dict["CarWinkerLR"];
                    }
                    else
                    {
                        StrCarWinker = @"左/右转";
                    }
                }
                else if (device.GPSInfo.CarWinker == 0)
                {
                    StrCarWinker = dict.ContainsKey("NoSignal") ? dict["NoSignal"] : @"无";
                }
                else
                {
                    StrCarWinker = @"";
                }
            }
            string StrBrake = string.Empty;
            if (!device.GPSInfo.EffectBrake)
            {
                StrBrake = Newitem;
            }
            else
            {
                // Brake 0 means no signal. Any non-zero value counts as braking.
                if (device.GPSInfo.Brake == 0)
                {
                    if (dict.ContainsKey("NoSignal"))
                    {
                        StrBrake = dict["NoSignal"];
                    }
                    else
                    {
                        StrBrake = @"无";
                    }
                }
                else
                {
                    if (dict.ContainsKey("Signal"))
                    {
                        StrBrake = dict["Signal"];
                    }
                    else
                    {
                        StrBrake = @"有";
                    }
                }
            }
            this.listViewInfo.BeginUpdate();
            this.listViewInfo.Items[0].SubItems[1].Text = device.ID;
            // The speed text is SpeedUser with the configured unit text appended and no space
            // between them. For example, 60 with a unit text of "km/h" gives "60km/h".
            this.listViewInfo.Items[1].SubItems[1].Text = (device.GPSInfo.EffectSpeed) ? (device.GPSInfo.SpeedUser.ToString() + cnsSpeedUnit) : Newitem;
            // Longitude and latitude are shown as the strings they arrive in, with no formatting.
            this.listViewInfo.Items[2].SubItems[1].Text = device.GPSInfo.EffectLng ? device.GPSInfo.Lng : Newitem;
            this.listViewInfo.Items[3].SubItems[1].Text = device.GPSInfo.EffectLat ? device.GPSInfo.Lat : Newitem;
            this.listViewInfo.Items[4].SubItems[1].Text = device.GPSInfo.EffectElevation ? device.GPSInfo.Elevation.ToString() : Newitem;
            this.listViewInfo.Items[5].SubItems[1].Text = device.GPSInfo.EffectSatelliteNum ? device.GPSInfo.SatelliteNum.ToString() : Newitem;
            this.listViewInfo.Items[6].SubItems[1].Text = StrCarWinker;
            this.listViewInfo.Items[7].SubItems[1].Text = StrBrake;
            this.listViewInfo.Items[8].SubItems[1].Text = device.GPSInfo.EffectTime ? device.GPSInfo.Time.ToString() : Newitem;
            this.listViewInfo.EndUpdate();
        }
        #endregion

        #region 实现多语言切换
        protected override void Lang_Changing(object sender, EventArgs arg)
        {
            base.Lang_Changing(sender, arg);
            // Reload the table before rebuilding, so that InitListView picks up the new labels.
            dict = LangMng.GetStringResurce("GPSInfoItems");
            ChangeListText(_lastDevice);
        }
        private void ChangeListText(Common.Device device)
        {
            try
            {
                // Rows are rebuilt rather than relabelled, and then the values of the same device
                // are redrawn. If no device has arrived yet, the null device makes UpdateDate
                // throw. That exception is swallowed, leaving rows that show labels only.
                _lastDevice = device;

                //通过此方式改变时间数据中的文本
                InitListView();
                UpdateDate(device, true);// 更新数据       
            }
            catch (Exception)
            {

            }
        }
        #endregion


        private void GPSDisplayCtrl_Load(object sender, EventArgs e)
        {
            // Load the language table first so that the rows built below carry localized labels.
            Lang_Changing(null, null);

            InitListView();
        }
    }
}
