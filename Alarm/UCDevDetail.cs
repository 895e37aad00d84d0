using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using Common;
using EMap;
using Common.SysConfig;


namespace Alarm 
{
    /// <summary>
    /// 设备详细内容，用于对设备分组列表的设备信息查看
    /// 因为采用的数据源需要随时更新所有内容都被绑定，这样有利于添加数据和下次启动不会再出现设备重复问题
    /// 每次更新数据都检查是否有当前的所有设备，有的更新，没有就添加新行
    /// </summary>
    public class UCDevDetail : Common.View.VMS_Ctrl
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// datagridview
        /// </summary>
        private Common.View.VMSDataGridView dgv;
        /// <summary>
        /// 表数据区域右键菜单
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip cmenuTable;

        /// <summary>
        /// 关联查询数据的datagridview的表格式
        /// </summary>
        private DataTable dtAllRecord;

        private DataTable dtQueryRs;

        #region 包含dt的项
        /// <summary>
        /// 隐藏的列
        /// </summary>
        private List<string> colsHide;
        /// <summary>
        /// 更新菜单
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem menuiUpdate;
        /// <summary>
        /// 查询菜单
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem menuiQuery;
        /// <summary>
        /// 在地图上显示菜单
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem menuiShowOnMap;
        /// <summary>
        /// 表头菜单
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip cmenuTableHead;
        /// <summary>
        /// 表的列
        /// Index 序号
        /// </summary>
        private DataColumn dcIndex = new DataColumn();
        /// <summary>
        /// 表的列
        /// DevID
        /// </summary>
        private DataColumn dcDevID = new DataColumn();
        /// <summary>
        /// 表的列
        /// DevName
        /// </summary>
        private DataColumn dcDevName = new DataColumn();
        /// <summary>
        /// 表的列
        /// DevState 
        /// </summary>
        private DataColumn dcDevState = new DataColumn();
        /// <summary>
        /// 表的列
        /// DevPath所在组
        /// </summary>
        private DataColumn dcDevPath = new DataColumn();
        /// <summary>
        /// 速度
        /// </summary>
        private DataColumn dcSpeed = new DataColumn();
        /// <summary>
        /// 方向
        /// </summary>
        private DataColumn dcDirection = new DataColumn();
        /// <summary>
        /// 时间
        /// </summary>
        private DataColumn dcGpsTime = new DataColumn();
        /// <summary>
        /// 编号
        /// </summary>
        private DataColumn dcVehicleID = new DataColumn();
        /// <summary>
        /// 类型
        /// </summary>
        private DataColumn dcVehicleType = new DataColumn();
        /// <summary>
        /// 公司
        /// </summary>
        private DataColumn dcCompany = new DataColumn();
        /// <summary>
        /// 线路
        /// </summary>
        private DataColumn dcLine = new DataColumn();
        /// <summary>
        /// 司机
        /// </summary>
        private DataColumn dcDriver = new DataColumn();
        /// <summary>
        /// 性别
        /// </summary>
        private DataColumn dcSex = new DataColumn();
        /// <summary>
        /// 电话
        /// </summary>
        private DataColumn dcPhone = new DataColumn();
        /// <summary>
        /// 车队
        /// </summary>
        private DataColumn dcTeam = new DataColumn();
        /// <summary>
        /// 工号
        /// </summary>
        private DataColumn dcStaffNum = new DataColumn();
        /// <summary>
        /// 车牌号
        /// </summary>
        private DataColumn dcPlateNum = new DataColumn();
        /// <summary>
        /// 网络
        /// </summary>
        private DataColumn dcNet = new DataColumn();
        /// <summary>
        /// 位置
        /// </summary>
        private DataColumn dcPos = new DataColumn();
        /// <summary>
        /// 是否更新
        /// </summary>
        private DataColumn dcEnable = new DataColumn();

        /// <summary>
        /// 是否从数据库更新过车辆信息
        /// </summary>
        private DataColumn dcHaveUpdateVehicle = new DataColumn();

        /// <summary>
        /// 是否已处理过位置逻辑，为了提高程序处理效率，不必每次都判断是否有位置
        /// </summary>
        private DataColumn dcHaveUpdatePos = new DataColumn();
        #endregion


        /// <summary>
        /// datagridview数据与list的不一致问题，导致dgv闪退，添加互斥量
        /// </summary>
        private Mutex _mutexDgv;

        #region 数据更新相关
        /// <summary>
        /// 地图单例
        /// </summary>
        private IMap _gpsMap;

        /// <summary>
        /// 地图信息返回回调函数
        /// </summary>
        private MapGetPositionEventHandle mapGetPosCallbackHandle;

        /// <summary>
        /// 更新数据线城
        /// </summary>
        private Thread _threadForUpdate;
        /// <summary>
        /// 主线程休眠，更新线程唤醒
        /// </summary>
        private AutoResetEvent _signal;
        #endregion
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgv = new Common.View.VMSDataGridView();
            this.cmenuTable = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuiUpdate = new System.Windows.Forms.ToolStripMenuItem();
            this.menuiQuery = new System.Windows.Forms.ToolStripMenuItem();
            this.menuiShowOnMap = new System.Windows.Forms.ToolStripMenuItem();
            this.cmenuTableHead = new System.Windows.Forms.ContextMenuStrip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
            this.cmenuTable.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgv
            // 
            this.dgv.AllowUserToAddRows = false;
            this.dgv.AllowUserToDeleteRows = false;
            this.dgv.AllowUserToResizeColumns = false;
            this.dgv.AllowUserToResizeRows = false;
            this.dgv.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgv.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(87)))), ((int)(((byte)(109)))));
            this.dgv.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgv.ContextMenuStrip = this.cmenuTable;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.DodgerBlue;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.DodgerBlue;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv.DefaultCellStyle = dataGridViewCellStyle1;
            this.dgv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dgv.Location = new System.Drawing.Point(0, 0);
            this.dgv.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dgv.MultiSelect = false;
            this.dgv.Name = "dgv";
            this.dgv.ReadOnly = true;
            this.dgv.RowHeadersVisible = false;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(87)))), ((int)(((byte)(109)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            this.dgv.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dgv.RowTemplate.Height = 23;
            this.dgv.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv.Size = new System.Drawing.Size(369, 123);
            this.dgv.TabIndex = 2;
            this.dgv.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_CellDoubleClick);
            this.dgv.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgv_CellMouseDown);
            this.dgv.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgv_MouseDown);
            // 
            // cmenuTable
            // 
            this.cmenuTable.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuiUpdate,
            this.menuiQuery,
            this.menuiShowOnMap});
            this.cmenuTable.Name = "contextMenuStrip1";
            this.cmenuTable.Size = new System.Drawing.Size(153, 92);
            // 
            // menuiUpdate
            // 
            this.menuiUpdate.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.menuiUpdate.Name = "menuiUpdate";
            this.menuiUpdate.Size = new System.Drawing.Size(152, 22);
            this.menuiUpdate.Text = "更新";
            this.menuiUpdate.Click += new System.EventHandler(this.menuiUpdate_Click);
            // 
            // menuiQuery
            // 
            this.menuiQuery.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.menuiQuery.Name = "menuiQuery";
            this.menuiQuery.Size = new System.Drawing.Size(152, 22);
            this.menuiQuery.Text = "查找...";
            this.menuiQuery.Click += new System.EventHandler(this.menuiQuery_Click);
            // 
            // menuiShowOnMap
            // 
            this.menuiShowOnMap.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.menuiShowOnMap.Name = "menuiShowOnMap";
            this.menuiShowOnMap.Size = new System.Drawing.Size(152, 22);
            this.menuiShowOnMap.Text = "在地图上显示";
            this.menuiShowOnMap.Click += new System.EventHandler(this.menuiShowOnMap_Click);
            // 
            // cmenuTableHead
            // 
            this.cmenuTableHead.Name = "cmenuTableHead";
            this.cmenuTableHead.Size = new System.Drawing.Size(61, 4);
            // 
            // UCDevDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(87)))), ((int)(((byte)(109)))));
            this.Controls.Add(this.dgv);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "UCDevDetail";
            this.Size = new System.Drawing.Size(369, 123);
            this.Load += new System.EventHandler(this.UCDevPosMsg_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            this.cmenuTable.ResumeLayout(false);
            this.ResumeLayout(false);

        }


        #region Construct
        /// <summary>
        /// Construct
        /// </summary>
        public UCDevDetail()
        {
            InitializeComponent();
            _gpsMap = MapLib.GetMap(EMap.MapType.Google);
            _mutexDgv = new Mutex();
            // One delegate is kept, so every address request reuses the same callback.
            mapGetPosCallbackHandle = new MapGetPositionEventHandle(mapGetPosCallback);
            // CreateDT binds the grid, so it must run after InitializeComponent has created dgv.
            CreateDT();
        }
        /// <summary>
        /// 地图返回信息
        /// </summary>
        /// <param name="pos"></param>
        private void mapGetPosCallback(string key, string pos)
        {
            // An address can arrive after its device has left DictAllDev; that address is dropped.
            if (DeviceManage.DictAllDev.ContainsKey(key))
            {
                DeviceManage.DictAllDev[key].Position = pos;
            }
        }

        /// <summary>
        /// 点击在地图上显示某设备
        /// </summary>
        public event EventHandler ShowDevOnMap;
        #endregion
        /// <summary>
        /// 创建数据表
        /// </summary>
        private void CreateDT()
        {
            dtAllRecord = new DataTable();

            dcIndex.ColumnName = "ColIndex";
            dcIndex.DataType = typeof(int);
            dcIndex.Caption = "序号";

            dcDevID.ColumnName = "ColDevID";
            dcDevID.Caption = "设备ID";

            dcDevName.ColumnName = "ColDevName";
            dcDevName.Caption = "设备名称";

            dcDevState.ColumnName = "ColDevState";
            dcDevState.Caption = "设备状态";

            dcDevPath.ColumnName = "ColDevPath";
            dcDevPath.Caption = "所在组";

            dcSpeed.ColumnName = "Speed";
            dcSpeed.Caption = "速度";
            dcSpeed.DataType = typeof(int);

            dcDirection.ColumnName = "Direction";
            dcDirection.Caption = "方向";

            dcGpsTime.ColumnName = "Time";
            dcGpsTime.Caption = "gps时间";

            dcVehicleID.ColumnName = "lblVehicleID";
            dcVehicleID.Caption = "车辆编号";

            dcVehicleType.ColumnName = "lblVehicleType";
            dcVehicleType.Caption = "车辆类型";

            dcCompany.ColumnName = "lblCompany";
            dcCompany.Caption = "公司";

            dcLine.ColumnName = "lblLine";
            dcLine.Caption = "线路";

            dcDriver.ColumnName = "lblDriver";
            dcDriver.Caption = "司机";

            dcSex.ColumnName = "lblSex";
            dcSex.Caption = "性别";

            dcPhone.ColumnName = "lblPhone";
            dcPhone.Caption = "电话";

            dcTeam.ColumnName = "lblTeam";
            dcTeam.Caption = "车队";

            dcStaffNum.ColumnName = "lblStaffNum";
            dcStaffNum.Caption = "工号";

            dcPlateNum.ColumnName = "lblPlateNum";
            dcPlateNum.Caption = "车牌号";

            dcNet.ColumnName = "lblNet";
            dcNet.Caption = "网络";

            dcPos.ColumnName = "ColPos";
            dcPos.Caption = "位置";

            dcEnable.ColumnName = "ColEnable";
            dcEnable.Caption = "是否更新";

            dcHaveUpdateVehicle.ColumnName = "ColHaveUpdateVehicle";
            dcHaveUpdateVehicle.Caption = "是否更新车辆信息";

            dcHaveUpdatePos.ColumnName = "ColHaveUpdatePos";
            dcHaveUpdatePos.Caption = "是否已更新位置";

            // The order here is the grid column order. FocusDev reads column 1 as the device ID,
            // so ColDevID must stay second.
            dtAllRecord.Columns.AddRange(new DataColumn[]{
                dcIndex, 
                dcDevID, 
                dcDevName, 
                dcDevPath,
                dcDevState,               
                dcSpeed,     
                dcDirection,
                dcGpsTime,
                dcPos,            
                dcVehicleID,dcVehicleType,dcCompany,dcLine,dcDriver,dcSex,dcPhone,dcTeam,
                dcStaffNum,dcPlateNum,dcNet,
                dcHaveUpdateVehicle,dcHaveUpdatePos});
            // Binding creates one grid column per DataColumn, named by its ColumnName. Lookups
            // like dgv.Columns[dcSpeed.ColumnName] depend on this.
            dgv.DataSource = dtAllRecord;
            // The setting holds column names joined by '|' with a trailing '|', as Exit writes it.
            // For example, "Speed|lblSex|" splits into "Speed", "lblSex" and an empty entry that
            // matches no column.
            string[] arrHides = ConfigMng.FunConfig.DevDetailColsHide.Split('|');
            //隐藏字段
            colsHide = new List<string>();
            colsHide.AddRange(arrHides);
            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                if (colsHide.Contains(dgv.Columns[i].Name))
                {
                    dgv.Columns[i].Visible = false;
                }
            }
            // The two flag columns are bookkeeping for the update filter. They are always hidden,
            // whatever the saved setting says.
            dgv.Columns[dcHaveUpdateVehicle.ColumnName].Visible = false;
            dgv.Columns[dcHaveUpdatePos.ColumnName].Visible = false;

            dgv.DataError += new DataGridViewDataErrorEventHandler(dgv_DataError);
        }
        /// <summary>
        /// 数据绑定错误
        /// </summary>
        private void dgv_DataError(object sender, DataGridViewDataErrorEventArgs anError)
        {
            MsgBox.DebugMsgBox("Error happened " + anError.Context.ToString());

            if (anError.Context == DataGridViewDataErrorContexts.Commit)
            {
                MsgBox.DebugMsgBox("Commit error\n");
            }
            if (anError.Context == DataGridViewDataErrorContexts.CurrentCellChange)
            {
                MsgBox.DebugMsgBox("Cell change\n");
            }
            if (anError.Context == DataGridViewDataErrorContexts.Parsing)
            {
                MsgBox.DebugMsgBox("parsing error\n");
            }
            if (anError.Context == DataGridViewDataErrorContexts.LeaveControl)
            {
                MsgBox.DebugMsgBox("leave control error\n");
            }

            // A ConstraintException is explicitly not rethrown. Every error is still passed to
            // MsgBox.Exp.
            if ((anError.Exception) is ConstraintException)
            {
                anError.ThrowException = false;
            }
            MsgBox.Exp(anError.Exception, true);
        }
        /// <summary>
        /// 初始化DataTable，将当前所有设备添加进表，并开启更新线程
        /// </summary>
        public void InitDT()
        {
            // Headers are localized before the rows are loaded, and this also rebuilds the header
            // menu.
            Lang_Changing(null, null);
            _mutexDgv.WaitOne();
            try
            {
            dtAllRecord.Rows.Clear();
            for (int i = 0; i < DeviceManage.AllDevList.Count; i++)
            {
                string sDevPath = string.Empty;
                Device dev = DeviceManage.AllDevList[i];
                //防止gps更新线程在主界面隐藏情况下continue而可能导致最后显示位置错误工作
                //在后台更新线程保存的时候重新赋值地址，更否则dgv绑定数据时会取到null
                dev.ShowPosInfo = false;
                //初始化时将所有设备加入表
                DataRow dr = dtAllRecord.NewRow();
                dr[dcIndex] = i + 1;
                dr[dcDevID] = dev.ID;
                dr[dcDevName] = dev.Name;
                for (int j = 0; j < dev.GrpPath.Count; j++)
                {
                    // Group names are joined with a trailing separator, so "A" and "B" give "A; B;
                    // ".
                    sDevPath = sDevPath + dev.GrpPath[j] + "; ";
                }
                dr[dcDevPath] = sDevPath;
                dr[dcDevState] = dev.StateDesc;
                // Vehicle cells stay DBNull until the info is loaded. The false flag lets the
                // update thread fill them later.
                if (dev.DBVehicleInfo.bHaveUpdate)
                {
                    dr[dcPlateNum] = dev.DBVehicleInfo.PlateNum;
                    dr[dcVehicleID] = dev.DBVehicleInfo.sVehicleID;
                    dr[dcVehicleType] = dev.DBVehicleInfo.sVehicleType;
                    dr[dcTeam] = dev.DBVehicleInfo.sTeam;
                    dr[dcStaffNum] = dev.DBVehicleInfo.sStaffNum;
                    dr[dcSex] = dev.DBVehicleInfo.sSex;
                    dr[dcPhone] = dev.DBVehicleInfo.sTelphone;
                    dr[dcNet] = dev.DBVehicleInfo.sNet;
                    dr[dcLine] = dev.DBVehicleInfo.LineName;
                    dr[dcDriver] = dev.DBVehicleInfo.sDriver;
                    dr[dcCompany] = dev.DBVehicleInfo.sCompany;
                    dr[dcHaveUpdateVehicle] = true;
                }
                else
                {
                    dr[dcHaveUpdateVehicle] = false;
                }

                dr[dcHaveUpdatePos] = (dev.Position == null ? false : true);

                dtAllRecord.Rows.Add(dr);
            }
            // Rebinding dtAllRecord puts back the full list after a query result was shown.
            dgv.DataSource = dtAllRecord;
            }
            finally
            {
                _mutexDgv.ReleaseMutex();
            }

            //更新界面
            if (ConfigMng.FunConfig.UpdateDevDetail)
            {
                StartUpdate();
                menuiUpdate.Checked = true;
            }
        }
        /// <summary>
        /// 初始化右键菜单
        /// </summary>
        private void InitMenu()
        {
            //先清空
            cmenuTableHead.Items.Clear();
            //添加菜单
            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                // The flag columns get no menu item, so they cannot be shown from the header menu.
                if (dgv.Columns[i].Name == dcHaveUpdateVehicle.ColumnName || dgv.Columns[i].Name == dcHaveUpdatePos.ColumnName)
                {
                    continue;
                }
                ToolStripMenuItem menu = new ToolStripMenuItem();
                menu.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
                menu.Name = dgv.Columns[i].Name;
                menu.Text = dgv.Columns[i].HeaderText;
                // A checked item means the column is visible.
                menu.Checked = !colsHide.Contains(menu.Name);
                menu.Click += new EventHandler(menui_Click);
                cmenuTableHead.Items.Add(menu);
            }
        }
        /// <summary>
        /// 右键隐藏显示某列
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menui_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem tsmItem = (ToolStripMenuItem)sender;
            string colName = tsmItem.Name;
            tsmItem.Checked = !tsmItem.Checked;
            dgv.Columns[colName].Visible = tsmItem.Checked;
            if (tsmItem.Checked == false)
            {
                // This check keeps colsHide free of duplicates when a column is hidden again.
                if (!colsHide.Contains(colName))
                {
                    colsHide.Add(colName);
                }
            }
            else
            {
                colsHide.Remove(colName);
            }
        }
        /// <summary>
        /// 多语言转换调用
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="arg"></param>
        protected override void Lang_Changing(object sender, EventArgs arg)
        {
            base.Lang_Changing(sender, arg);

            Dictionary<string, string> dictVehInfoCtrl = Common.Localizable.LangMng.GetStringResurce("VehicleInfoCtrl");

            Dictionary<string, string> dictGPSInfo = Common.Localizable.LangMng.GetStringResurce("GPSInfoItems");
            foreach (DataGridViewColumn dgvColumn in dgv.Columns)
            {
                // The control's own strings win, then the vehicle-info resources, then the
                // GPS-item resources. A column found in none keeps its current header.
                if (DictStrForLang.ContainsKey(dgvColumn.Name))
                {
                    dgvColumn.HeaderText = DictStrForLang[dgvColumn.Name];
                }
                else if (dictVehInfoCtrl.ContainsKey(dgvColumn.Name))
                {
                    dgvColumn.HeaderText = dictVehInfoCtrl[dgvColumn.Name];
                }
                else if (dictGPSInfo.ContainsKey(dgvColumn.Name))
                {
                    dgvColumn.HeaderText = dictGPSInfo[dgvColumn.Name];
                }
            }

            DataGridViewColumn column = dgv.Columns[dcSpeed.ColumnName];
            // The speed unit is appended after the header text is set from resources, giving "速度("
            // + unit + ")".
            column.HeaderText = column.HeaderText + "(" + CommonHelper.GetVelUnitDesc(ConfigMng.FunConfig.SpeedUnit) + ")";
            for (int i = 0; i < cmenuTable.Items.Count; i++)
            {
                if (DictStrForLang.ContainsKey(cmenuTable.Items[i].Name))
                {
                    cmenuTable.Items[i].Text = DictStrForLang[cmenuTable.Items[i].Name];
                }
            }
            // The header menu is rebuilt last, so its item texts take the headers just localized.
            InitMenu();
        }
        /// <summary>
        /// 窗体加载时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UCDevPosMsg_Load(object sender, EventArgs e)
        {
            Lang_Changing(null, null);
            menuiUpdate.Checked = ConfigMng.FunConfig.UpdateDevDetail;
        }

        #region 数据更新

        /// <summary>
        /// 开启更新线程线程
        /// </summary>
        public void StartUpdate()
        {
            // A Thread object cannot be started twice, so a new thread and a new event are made
            // and started only when there is none yet or the old one has finished or is aborting.
            if (_threadForUpdate == null || !_threadForUpdate.IsAlive || (_threadForUpdate.ThreadState & ThreadState.AbortRequested) != 0)
            {
                _threadForUpdate = new Thread(UpdateInfo);
                _signal = new AutoResetEvent(false);
                _threadForUpdate.Start();
            }
        }
        /// <summary>
        /// 结束线程
        /// </summary>
        public void StopUpdate()
        {
            try
            {
                if (_threadForUpdate != null)
                {
                    // Setting the event wakes the loop from its one-second wait. Errors from
                    // stopping are swallowed, so StopUpdate can be called when no thread is
                    // running.
                    _signal.Set();
                    _threadForUpdate.Abort();
                    _signal.Set();
                }
            }
            catch
            { }
        }
        /// <summary>
        /// 更新dgv数据
        /// 在线程中更新，显示位置时加互斥保护防止size变化
        /// </summary>
        private void UpdateInfo()
        {
            try
            {
                Device dev = null;

                // Each pass starts after the one-second timeout or as soon as _signal is set.
                while (true)
                {
                    //最多等待一秒后处理一次
                    _signal.WaitOne(1000, false);

                    try
                    {
                        // The mutex is shared with ClearList, so clearing the tables waits for a
                        // pass in progress, and a pass never runs while rows are being cleared. It
                        // is released in the finally block below on every exit, including a thread
                        // abort.
                        _mutexDgv.WaitOne();
                        //在线程中更新，显示位置时加互斥保护防止size变化
                        DataRow[] rows = ((DataTable)dgv.DataSource).Select(string.Format("{0} <> '{1}' or {2}='{3}' or {4}='{5}'",
                            dcDevState.ColumnName,
                            Common.Localizable.LangMng.DictStrTableMsg.ContainsKey("infoDeviceOff") ? Common.Localizable.LangMng.DictStrTableMsg["infoDeviceOff"] : "离线",
                            dcHaveUpdateVehicle.ColumnName, false,
                            dcHaveUpdatePos.ColumnName, false));
                        // The filter reads whichever table is bound to the grid, so after a query
                        // it refreshes the query result rather than dtAllRecord. It selects rows
                        // whose state text differs from the offline text, or whose vehicle info or
                        // position is not yet filled. An offline row with vehicle info and a
                        // position already set is skipped on every pass.
                        foreach (DataRow row in rows)
                        {
                            // A row whose ID is missing from DictAllDev is skipped, and the pass
                            // goes on with the next row.
                            if (!DeviceManage.DictAllDev.ContainsKey(row[dcDevID.ColumnName].ToString()))
                            {
                                continue;
                            }
                            dev = DeviceManage.DictAllDev[row[dcDevID.ColumnName].ToString()];
                            //根据网络数据更新的过程只有在第一次接收到网络数据时才会执行，所以放在online判断之外。同理位置信息
                            if (dev.DBVehicleInfo.bHaveUpdate && Convert.ToBoolean(row[dcHaveUpdateVehicle.ColumnName].ToString()) == false)
                            {
                                row[dcPlateNum.ColumnName] = dev.DBVehicleInfo.PlateNum;
                                row[dcVehicleID.ColumnName] = dev.DBVehicleInfo.sVehicleID;
                                row[dcVehicleType.ColumnName] = dev.DBVehicleInfo.sVehicleType;
                                row[dcTeam.ColumnName] = dev.DBVehicleInfo.sTeam;
                                row[dcStaffNum.ColumnName] = dev.DBVehicleInfo.sStaffNum;
                                row[dcSex.ColumnName] = dev.DBVehicleInfo.sSex;
                                row[dcPhone.ColumnName] = dev.DBVehicleInfo.sTelphone;
                                row[dcNet.ColumnName] = dev.DBVehicleInfo.sNet;
                                row[dcLine.ColumnName] = dev.DBVehicleInfo.LineName;
                                row[dcDriver.ColumnName] = dev.DBVehicleInfo.sDriver;
                                row[dcCompany.ColumnName] = dev.DBVehicleInfo.sCompany;
                                row[dcHaveUpdateVehicle.ColumnName] = true;
                            }

                            //需判断是否是离线状态，如果不改变，只添加经度维度
                            if (dev.DeviceState != DeviceState.offline)
                            {
                                row[dcSpeed.ColumnName] = dev.GPSInfo.SpeedUser;
                                row[dcGpsTime.ColumnName] = dev.GPSInfo.Time;
                                row[dcDirection.ColumnName] = dev.GPSInfo.DirDesc;
                                row[dcDevState.ColumnName] = dev.StateDesc;
                                //调用地图接口获取地址信息
                                if (_gpsMap != null)
                                {
                                    // The map call returns before the address is known.
                                    // mapGetPosCallback later stores it in dev.Position, and a
                                    // later pass copies it into the row. Online devices ask for an
                                    // address on every pass because they keep moving.
                                    _gpsMap.MapPositionInfo(dev.ID, dev.GPSInfo.Lng, dev.GPSInfo.Lat, mapGetPosCallbackHandle);//返回不是同步的，如果处理很慢，而这个数据及时性要求不高
                                }
                            }
                            else if (_gpsMap != null && dev.Position == null)
                            {
                                // An offline device asks for an address only while it has none.
                                // Once one arrives, the row falls out of the filter above.
                                _gpsMap.MapPositionInfo(dev.ID, dev.GPSInfo.Lng, dev.GPSInfo.Lat, mapGetPosCallbackHandle);
                            }
                            // The cell is written only when a non-empty address differs from the
                            // shown one, so an unchanged address raises no row change in the bound
                            // grid.
                            if (!String.IsNullOrEmpty(dev.Position) && dev.Position != row[dcPos.ColumnName].ToString())
                            {
                                row[dcPos.ColumnName] = dev.Position;
                            }
                            // Only null counts as missing. An empty string sets the flag, and the
                            // row stops being picked for a position update.
                            row[dcHaveUpdatePos.ColumnName] = (dev.Position == null ? false : true);

                            dev.UpdateVehicleInfo();
                        }
                    }
                    catch (ThreadAbortException)
                    { return; }
                    catch (Exception)
                    {
                        //容易报错，主要是多线程处理，所以改变多线程处理逻辑，这里屏蔽
                    }
                    finally
                    {
                        _mutexDgv.ReleaseMutex();
                    }
                }
            }
            catch (Exception)
            {
                //主要是最后退出程序更新时的线程异常强退，无所谓了
            }
        }
        /// <summary>
        /// 上下文菜单更新数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuiUpdate_Click(object sender, EventArgs e)
        {
            // The toggle is ignored while the table has no rows, so no thread is started for an
            // empty list.
            if (dtAllRecord.Rows.Count < 1)
            {
                return;
            }

            menuiUpdate.Checked = !menuiUpdate.Checked;
            // The saved setting always follows the menu check.
            ConfigMng.FunConfig.UpdateDevDetail = menuiUpdate.Checked;//是否实时更新控制以菜单为准
            if (!menuiUpdate.Checked)
            {
                StopUpdate();
            }
            else
            {
                StartUpdate();
            }
        }
        #endregion


        /// <summary>
        /// 释放资源
        /// </summary>
        public void ReleaseResource()
        {
            // The thread is stopped before the rows are cleared, so the update loop no longer
            // touches them.
            StopUpdate();
            menuiUpdate.Checked = false;
            ClearList();
        }
        /// <summary>
        /// 清除列表
        /// </summary>
        private void ClearList()
        {
            //清空数据
            try
            {
                // This waits for any update pass in progress before the rows are emptied.
                _mutexDgv.WaitOne();
                dtAllRecord.Rows.Clear();
                if (dtQueryRs != null)
                {
                    dtQueryRs.Rows.Clear();
                }
            }
            catch (Exception)
            { }
            finally
            {
                _mutexDgv.ReleaseMutex();
            }
        }
        /// <summary>
        /// 主窗体调用通知列表设备焦点
        /// </summary>
        /// <param name="devID"></param>
        public void FocusDev(string devID)
        {
            for (int i = 0; i < dgv.RowCount; i++)
            {
                // Column 1 is ColDevID because of the column order set in CreateDT. Only rows of
                // the currently bound table are searched.
                if (dgv[1, i].Value.ToString() == devID)
                {
                    //滚动条最佳位置
                    this.dgv.FirstDisplayedScrollingRowIndex = i;
                    //选中  
                    this.dgv.Rows[i].Selected = true;
                    return;
                }
            }
        }
        /// <summary>
        /// 主窗体调用，通知是否是否更新数据
        /// </summary>
        /// <param name="devID"></param>
        /// <param name="enable"></param>
        public void EditUpdateState(string devID, bool enable)
        {
            // Only true changes anything. It marks updating as on and saves the setting, but it
            // does not start the thread.
            if (enable)
            {
                menuiUpdate.Checked = true;
                ConfigMng.FunConfig.UpdateDevDetail = true;
            }
        }
        /// <summary>
        /// 设备上线
        /// </summary>
        /// <param name="devID"></param>
        public void OnDevOnline(string devID)
        {
            // Single quotes are doubled for the Select expression, so "a'b" becomes 'a''b'. Only
            // dtAllRecord is searched, not a shown query result.
            _mutexDgv.WaitOne();
            try
            {
                DataRow[] rows = dtAllRecord.Select(string.Format("{0}='{1}'", dcDevID.ColumnName, devID == null ? null : devID.Replace("'", "''")));
                foreach (DataRow row in rows)
                {
                    row[dcDevState] = DeviceManage.DictAllDev[devID].StateDesc;
                }
            }
            finally
            {
                _mutexDgv.ReleaseMutex();
            }
        }

        /// <summary>
        /// 设备离线
        /// </summary>
        /// <param name="devID"></param>
        public void OnDevOffline(string devID)
        {
            _mutexDgv.WaitOne();
            try
            {
                DataRow[] rows = dtAllRecord.Select(string.Format("{0}='{1}'", dcDevID.ColumnName, devID == null ? null : devID.Replace("'", "''")));
                foreach (DataRow row in rows)
                {
                    row[dcDevState] = DeviceManage.DictAllDev[devID].StateDesc;
                }
            }
            finally
            {
                _mutexDgv.ReleaseMutex();
            }
        }

        #region 退出


        /// <summary>
        /// 多产品需求需要确定用户可能不会在其退出时想更新数据
        /// 当用户点击主界面退出时，要确认是否需要更新
        /// </summary>
        public void Exit()
        {
            // The thread is stopped before the hidden-column setting is saved.
            StopUpdate();

            //退出时保存隐藏的字段
            ConfigMng.FunConfig.DevDetailColsHide = "";
            // The setting is rebuilt from the columns that are really hidden, not from colsHide.
            // The always-hidden flag columns are saved too, which CreateDT hides anyway.
            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                if (dgv.Columns[i].Visible == false)
                {
                    ConfigMng.FunConfig.DevDetailColsHide += dgv.Columns[i].Name + "|";
                }
            }
        }
      #endregion



        #region 响应鼠标
        private void dgv_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            //如果右键点击的行与列都为-1即点击的是列标题
            if (e.RowIndex == -1 || e.ColumnIndex == -1)
            {
                // A click on a column header or a row header switches to the column show/hide
                // menu. A click on a cell switches back to the table menu.
                dgv.ContextMenuStrip = cmenuTableHead;
                return;
            }
            //设置菜单
            dgv.ContextMenuStrip = cmenuTable;
            //右击一行后质它为选中状态
            dgv[e.ColumnIndex, e.RowIndex].Selected = true;
        }
        /// <summary>
        /// 鼠标按下事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgv_MouseDown(object sender, MouseEventArgs e)
        {
            dgv.ContextMenuStrip = cmenuTable;
        }
        /// <summary>
        /// 双击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgv_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == -1 || e.ColumnIndex == -1)
            {
                return;
            }
            dgv[dcDevID.ColumnName, e.RowIndex].Value.ToString();
        }
        /// <summary>
        /// 右键菜单在地图上显示对应的设备
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuiShowOnMap_Click(object sender, EventArgs e)
        {
            // With no subscriber, nothing happens.
            if (ShowDevOnMap == null)
            {
                return;
            }
            if (dgv.SelectedRows == null || dgv.SelectedRows.Count == 0)
            {
                return;
            }
            // MultiSelect is off, so at most one row is selected.
            string devid = dgv[dcDevID.ColumnName, dgv.SelectedRows[0].Index].Value.ToString();
            // The device ID string is passed as sender and the event args are null, so handlers
            // must read the ID from sender.
            ShowDevOnMap(devid, null);
        }

        #endregion

        #region 菜单查询
        /// <summary>
        /// 上下文菜单查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuiQuery_Click(object sender, EventArgs e)
        {
            FrmQueryDevDetail frmQuery = new FrmQueryDevDetail();
            {
                if (frmQuery.ShowDialog() == DialogResult.OK)
                {
                    List<Device> list;
                    if (!string.IsNullOrEmpty(frmQuery.Condition.DevGroupID))
                    {
                        // The group ID is parsed as an int and looked up in DictDevGrp.
                        DeviceGroup grp = DeviceManage.DictDevGrp[int.Parse(frmQuery.Condition.DevGroupID)];
                        list = grp.SubDeviceList;
                    }
                    else
                    {
                        list = DeviceManage.AllDevList;
                    }
                    List<Device> listRs = list.FindAll(delegate(Device dev)
                    {
                        bool bRs = true;
                        bool bRs1 = true;
                        // Unkwnon means any state matches.
                        if (frmQuery.Condition.DevState != DeviceState.none)
                        {
                            bRs = frmQuery.Condition.DevState == dev.DeviceState;
                        }
                        // DevInfo picks the field to search. The match is a case-sensitive
                        // substring test, and an unrecognised field name leaves every device
                        // matching.
                        if (frmQuery.Condition.DevInfo != null)
                        {
                            if (frmQuery.Condition.DevInfo == "devID")
                            {
                                bRs1 = dev.ID.Contains(frmQuery.Condition.DevInfoDesc);
                            }
                            else if (frmQuery.Condition.DevInfo == "devName")
                            {
                                bRs1 = dev.Name.Contains(frmQuery.Condition.DevInfoDesc);
                            }
                            else if (frmQuery.Condition.DevInfo == "company")
                            {
                                bRs1 = dev.DBVehicleInfo.sCompany.Contains(frmQuery.Condition.DevInfoDesc);
                            }
                            else if (frmQuery.Condition.DevInfo == "driver")
                            {
                                bRs1 = dev.DBVehicleInfo.sDriver.Contains(frmQuery.Condition.DevInfoDesc);
                            }
                            else if (frmQuery.Condition.DevInfo == "plateNum")
                            {
                                bRs1 = dev.DBVehicleInfo.PlateNum.Contains(frmQuery.Condition.DevInfoDesc);
                            }
                        }

                        // A device is kept only when both the state test and the field test pass.
                        if (bRs)
                        {
                            return bRs1;
                        }
                        return false;
                    }
                    );

                    //更新界面
                    DataTable allClone = dtAllRecord.Clone();
                    // Clone copies only the schema. Rows are rebuilt from the Device objects, and
                    // the index restarts at 1 within the result.
                    for (int i = 0; i < listRs.Count; i++)
                    {
                        string sDevPath = string.Empty;
                        Device dev = listRs[i];
                        dev.ShowPosInfo = false;
                        //将查询结果加入表
                        DataRow dr = allClone.NewRow();
                        dr[dcIndex.ColumnName] = (i + 1);
                        dr[dcDevID.ColumnName] = dev.ID;
                        dr[dcDevName.ColumnName] = dev.Name;
                        for (int j = 0; j < dev.GrpPath.Count; j++)
                        {
                            sDevPath = sDevPath + dev.GrpPath[j] + "; ";
                        }
                        dr[dcDevPath.ColumnName] = sDevPath;
                        dr[dcDevState.ColumnName] = dev.StateDesc;

                        if (dev.DBVehicleInfo.bHaveUpdate)
                        {
                            dr[dcPlateNum.ColumnName] = dev.DBVehicleInfo.PlateNum;
                            dr[dcVehicleID.ColumnName] = dev.DBVehicleInfo.sVehicleID;
                            dr[dcVehicleType.ColumnName] = dev.DBVehicleInfo.sVehicleType;
                            dr[dcTeam.ColumnName] = dev.DBVehicleInfo.sTeam;
                            dr[dcStaffNum.ColumnName] = dev.DBVehicleInfo.sStaffNum;
                            dr[dcSex.ColumnName] = dev.DBVehicleInfo.sSex;
                            dr[dcPhone.ColumnName] = dev.DBVehicleInfo.sTelphone;
                            dr[dcNet.ColumnName] = dev.DBVehicleInfo.sNet;
                            dr[dcLine.ColumnName] = dev.DBVehicleInfo.LineName;
                            dr[dcDriver.ColumnName] = dev.DBVehicleInfo.sDriver;
                            dr[dcCompany.ColumnName] = dev.DBVehicleInfo.sCompany;
                            dr[dcHaveUpdateVehicle.ColumnName] = true;
                        }
                        else
                        {
                            dr[dcHaveUpdateVehicle.ColumnName] = false;
                        }

                        dr[dcHaveUpdatePos.ColumnName] = (dev.Position == null ? false : true);

                        allClone.Rows.Add(dr);
                    }
                    // Binding the result also redirects the update thread to it, because that
                    // thread selects from dgv.DataSource.
                    _mutexDgv.WaitOne();
                    try
                    {
                        dgv.DataSource = allClone;
                        // The result table is kept so ClearList can empty it.
                        dtQueryRs = allClone;
                    }
                    finally
                    {
                        _mutexDgv.ReleaseMutex();
                    }
                }
            }
        }
        #endregion
    }
}
