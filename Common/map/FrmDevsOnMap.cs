using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Common.View;
using System.Resources;
using Common.Localizable;

namespace Common.map
{
    /// <summary>
    /// Lists the vehicles currently on the map and stays in step with the map's DeviceAdd and
    /// DeviceRemove events. Selecting a row raises DeviceSelectedChanged with that row's device ID.
    /// </summary>
    public class FrmDevsOnMap : VMS_Form 
    {       
        UCEMap ucmap;
        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.Controls.ListViewEx lv;
        private System.Windows.Forms.ColumnHeader colID;
        private System.Windows.Forms.ColumnHeader colName;
        private System.Windows.Forms.ColumnHeader colGroupName;
        private System.Windows.Forms.ColumnHeader colSpeed;
        private string vehicleCount = "车辆数目";
        #region 构造函数
        public FrmDevsOnMap(UCEMap map)
        {
            InitializeComponent();           

            ucmap = map;
            // Only this constructor sets ucmap and subscribes. Load reads ucmap.DevsOnMap, so the
            // form must be built through here.
            map.DeviceAdd += new DVoidStr(map_DeviceAdd);
            map.DeviceRemove += new DVoidStr(map_DeviceRemove);
        }

        public event DVoidStr DeviceSelectedChanged;
        #endregion

        void map_DeviceRemove(string devID)
        {
            for (int i = 0; i < lv.Items.Count; i++)
            {
                // The first column holds the device ID. Only the first matching row is removed.
                if (lv.Items[i].SubItems[0].Text == devID)
                {
                    lv.Items.RemoveAt(i);
                    // The title count comes from ucmap.DevsOnMap, not from the list rows.
                    this.Text = vehicleCount+" " + ucmap.DevsOnMap.Count.ToString();
                    break;
                }
            }
        }

        void map_DeviceAdd(string devID)
        {
            AddDev(devID);
        }

        private FrmDevsOnMap()
        {
            InitializeComponent();           
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #region 事件响应,选择车辆列表前往地图定位
        private void lv_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lv.SelectedItems.Count > 0)
            {
                // MultiSelect is off, so at most one row is selected. Deselection also fires this
                // event with no items selected.
                string strDevID = lv.SelectedItems[0].SubItems[0].Text;
                DeviceSelectedChanged(strDevID);
            }
        }
        #endregion
        private void FrmDevsOnMap_Load(object sender, EventArgs e)
        {
            // Loads labels before adding rows, so the title uses the localized vehicle-count text.
            Lang_Changing(null,null);
            for (int i = 0; i < ucmap.DevsOnMap.Count; i++)
            {
                AddDev(ucmap.DevsOnMap[i]);
            }

            this.Text = vehicleCount + " " + ucmap.DevsOnMap.Count.ToString();
        }
        /// <summary>
        /// devID must be present in DeviceManage.DictAllDev. Subitems follow the column order: ID,
        /// name, group, speed.
        /// </summary>
        public void AddDev(string devID)
        {
            ListViewItem item = new ListViewItem(devID);
            item.SubItems.Add(DeviceManage.DictAllDev[devID].Name);
            item.SubItems.Add(DeviceManage.DictAllDev[devID].GrpPath[0]);
            item.SubItems.Add(DeviceManage.DictAllDev[devID].GPSInfo.Speed.ToString());
            this.Text = vehicleCount + " " + ucmap.DevsOnMap.Count.ToString();
            lv.Items.Add(item);
        }

        #region 多语言
        protected override void Lang_Changing(object sender,EventArgs arg)
        {
            base.Lang_Changing(sender,arg);
            // Column headers are not in Controls, so the base tree walk misses them. They are
            // matched by Name here.
            for (int i = 0; i < lv.Columns.Count; i++)
            {
                if (DictStrForLang.ContainsKey(lv.Columns[i].Name))
                {
                    lv.Columns[i].Text = DictStrForLang[lv.Columns[i].Name];
                }
            }
            // Falls back to built-in text when the table has no strVehicleCount key.
            vehicleCount = DictStrForLang.ContainsKey("strVehicleCount")?DictStrForLang["strVehicleCount"]:"车辆数量";
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && ucmap != null)
            {
                ucmap.DeviceAdd -= new DVoidStr(map_DeviceAdd);
                ucmap.DeviceRemove -= new DVoidStr(map_DeviceRemove);
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lv = new DevComponents.DotNetBar.Controls.ListViewEx();
            this.colID = new System.Windows.Forms.ColumnHeader();
            this.colName = new System.Windows.Forms.ColumnHeader();
            this.colGroupName = new System.Windows.Forms.ColumnHeader();
            this.colSpeed = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // lv
            // 
            this.lv.Border.Class = "ListViewBorder";
            this.lv.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colID,
            this.colName,
            this.colGroupName,
            this.colSpeed});
            this.lv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lv.FullRowSelect = true;
            this.lv.Location = new System.Drawing.Point(0, 0);
            this.lv.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lv.MultiSelect = false;
            this.lv.Name = "lv";
            this.lv.Size = new System.Drawing.Size(486, 240);
            this.lv.TabIndex = 0;
            this.lv.UseCompatibleStateImageBehavior = false;
            this.lv.View = System.Windows.Forms.View.Details;
            this.lv.SelectedIndexChanged += new System.EventHandler(this.lv_SelectedIndexChanged);
            // 
            // colID
            // 
            this.colID.Name = "colID";
            this.colID.Text = "ID";
            // 
            // colName
            // 
            this.colName.Name = "colName";
            this.colName.Text = "名称";
            this.colName.Width = 87;
            // 
            // colGroupName
            // 
            this.colGroupName.Name = "colGroupName";
            this.colGroupName.Text = "所属组";
            this.colGroupName.Width = 206;
            // 
            // colSpeed
            // 
            this.colSpeed.Name = "colSpeed";
            this.colSpeed.Text = "速度";
            this.colSpeed.Width = 104;
            // 
            // FrmDevsOnMap
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(486, 240);
            this.Controls.Add(this.lv);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.Name = "FrmDevsOnMap";
            this.ShowIcon = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmDevsOnMap";
            this.Load += new System.EventHandler(this.FrmDevsOnMap_Load);
            this.ResumeLayout(false);

        }
    }
}
