namespace Common
{
    partial class UCEMap
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCEMap));
            this.barMenu = new DevComponents.DotNetBar.Bar();
            this.cbMapType = new DevComponents.DotNetBar.ComboBoxItem();
            this.cbiGMap = new DevComponents.Editors.ComboItem();
            this.cbiBDMap = new DevComponents.Editors.ComboItem();
            this.cbiTeltaTro = new DevComponents.Editors.ComboItem();
            this.btniClearDev = new DevComponents.DotNetBar.ButtonItem();
            this.btniRefreshMap = new DevComponents.DotNetBar.ButtonItem();
            this.btniAddLine = new DevComponents.DotNetBar.ButtonItem();
            this.btniDrag = new DevComponents.DotNetBar.ButtonItem();
            this.btniSelectTeltaTro = new DevComponents.DotNetBar.ButtonItem();
            this.btniZoomIn = new DevComponents.DotNetBar.ButtonItem();
            this.btniZoomOut = new DevComponents.DotNetBar.ButtonItem();
            this.btniRangeFinder = new DevComponents.DotNetBar.ButtonItem();
            this.btniFullSrc = new DevComponents.DotNetBar.ButtonItem();
            this.btniFloat = new DevComponents.DotNetBar.ButtonItem();
            this.btniShot = new DevComponents.DotNetBar.ButtonItem();
            this.btniCaptureBrowse = new DevComponents.DotNetBar.ButtonItem();
            this.btniPrint = new DevComponents.DotNetBar.ButtonItem();
            this.btniVehicleList = new DevComponents.DotNetBar.ButtonItem();
            this.pnlMap = new System.Windows.Forms.Panel();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.printPreviewDialog1 = new System.Windows.Forms.PrintPreviewDialog();
            ((System.ComponentModel.ISupportInitialize)(this.barMenu)).BeginInit();
            this.SuspendLayout();
            // 
            // barMenu
            // 
            this.barMenu.AccessibleDescription = "bar1 (barMenu)";
            this.barMenu.AccessibleName = "bar1";
            this.barMenu.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            this.barMenu.Dock = System.Windows.Forms.DockStyle.Top;
            this.barMenu.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.barMenu.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.cbMapType,
            this.btniClearDev,
            this.btniRefreshMap,
            this.btniAddLine,
            this.btniDrag,
            this.btniSelectTeltaTro,
            this.btniZoomIn,
            this.btniZoomOut,
            this.btniRangeFinder,
            this.btniFullSrc,
            this.btniFloat,
            this.btniShot,
            this.btniPrint,
            this.btniVehicleList});
            this.barMenu.ItemSpacing = 5;
            this.barMenu.Location = new System.Drawing.Point(0, 0);
            this.barMenu.Margin = new System.Windows.Forms.Padding(0);
            this.barMenu.Name = "barMenu";
            this.barMenu.Size = new System.Drawing.Size(580, 29);
            this.barMenu.Stretch = true;
            this.barMenu.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.barMenu.TabIndex = 1;
            this.barMenu.TabStop = false;
            this.barMenu.Text = "bar1";
            // 
            // cbMapType
            // 
            this.cbMapType.ComboWidth = 100;
            this.cbMapType.DropDownHeight = 106;
            this.cbMapType.Items.AddRange(new object[] {
            this.cbiGMap,
            this.cbiBDMap,
            this.cbiTeltaTro});
            this.cbMapType.Name = "cbMapType";
            this.cbMapType.SelectedIndexChanged += new System.EventHandler(this.cbMapType_SelectedIndexChanged);
            // 
            // cbiGMap
            // 
            this.cbiGMap.Image = global::Common.Properties.Resources.google;
            this.cbiGMap.Text = "谷歌地图";
            // 
            // cbiBDMap
            // 
            this.cbiBDMap.Image = global::Common.Properties.Resources.baidu;
            this.cbiBDMap.Text = "百度地图";
            // 
            // cbiTeltaTro
            // 
            this.cbiTeltaTro.Image = global::Common.Properties.Resources.teltaTro;
            this.cbiTeltaTro.Text = "TeltaTro";
            // 
            // btniClearDev
            // 
            this.btniClearDev.FixedSize = new System.Drawing.Size(22, 22);
            this.btniClearDev.ForeColor = System.Drawing.Color.Black;
            this.btniClearDev.Image = global::Common.Properties.Resources.clear;
            this.btniClearDev.ImageFixedSize = new System.Drawing.Size(22, 22);
            this.btniClearDev.Name = "btniClearDev";
            this.btniClearDev.Tooltip = "清空车辆";
            this.btniClearDev.Click += new System.EventHandler(this.btniClearDev_Click);
            // 
            // btniRefreshMap
            // 
            this.btniRefreshMap.FixedSize = new System.Drawing.Size(22, 22);
            this.btniRefreshMap.ForeColor = System.Drawing.Color.Black;
            this.btniRefreshMap.Image = global::Common.Properties.Resources.refresh;
            this.btniRefreshMap.ImageFixedSize = new System.Drawing.Size(22, 22);
            this.btniRefreshMap.Name = "btniRefreshMap";
            this.btniRefreshMap.Tooltip = "刷新";
            this.btniRefreshMap.Click += new System.EventHandler(this.btniRefreshMap_Click);
            // 
            // btniAddLine
            // 
            this.btniAddLine.FixedSize = new System.Drawing.Size(22, 22);
            this.btniAddLine.ForeColor = System.Drawing.Color.Black;
            this.btniAddLine.Image = global::Common.Properties.Resources.mapLine;
            this.btniAddLine.ImageFixedSize = new System.Drawing.Size(22, 22);
            this.btniAddLine.Name = "btniAddLine";
            this.btniAddLine.Tooltip = "加载线路";
            this.btniAddLine.Click += new System.EventHandler(this.btniAddLine_Click);
            // 
            // btniDrag
            // 
            this.btniDrag.FixedSize = new System.Drawing.Size(22, 22);
            this.btniDrag.ForeColor = System.Drawing.Color.Black;
            this.btniDrag.Image = global::Common.Properties.Resources.hand;
            this.btniDrag.ImageFixedSize = new System.Drawing.Size(22, 22);
            this.btniDrag.Name = "btniDrag";
            this.btniDrag.Tooltip = "拖动地图";
            this.btniDrag.Click += new System.EventHandler(this.btniDrag_Click);
            // 
            // btniSelectTeltaTro
            // 
            this.btniSelectTeltaTro.FixedSize = new System.Drawing.Size(22, 22);
            this.btniSelectTeltaTro.ForeColor = System.Drawing.Color.Black;
            this.btniSelectTeltaTro.Image = global::Common.Properties.Resources.select;
            this.btniSelectTeltaTro.ImageFixedSize = new System.Drawing.Size(22, 22);
            this.btniSelectTeltaTro.Name = "btniSelectTeltaTro";
            this.btniSelectTeltaTro.Tooltip = "打印地图";
            this.btniSelectTeltaTro.Click += new System.EventHandler(this.btniSelectTeltaTro_Click);
            // 
            // btniZoomIn
            // 
            this.btniZoomIn.FixedSize = new System.Drawing.Size(22, 22);
            this.btniZoomIn.ForeColor = System.Drawing.Color.Black;
            this.btniZoomIn.Image = global::Common.Properties.Resources.zoomIn;
            this.btniZoomIn.ImageFixedSize = new System.Drawing.Size(22, 22);
            this.btniZoomIn.Name = "btniZoomIn";
            this.btniZoomIn.Tooltip = "放大";
            this.btniZoomIn.Click += new System.EventHandler(this.btniZoomIn_Click);
            // 
            // btniZoomOut
            // 
            this.btniZoomOut.FixedSize = new System.Drawing.Size(22, 22);
            this.btniZoomOut.ForeColor = System.Drawing.Color.Black;
            this.btniZoomOut.Image = global::Common.Properties.Resources.zoomOut;
            this.btniZoomOut.ImageFixedSize = new System.Drawing.Size(22, 22);
            this.btniZoomOut.Name = "btniZoomOut";
            this.btniZoomOut.Tooltip = "缩小";
            this.btniZoomOut.Click += new System.EventHandler(this.btniZoomOut_Click);
            // 
            // btniRangeFinder
            // 
            this.btniRangeFinder.FixedSize = new System.Drawing.Size(22, 22);
            this.btniRangeFinder.ForeColor = System.Drawing.Color.Black;
            this.btniRangeFinder.Image = global::Common.Properties.Resources.ruler;
            this.btniRangeFinder.ImageFixedSize = new System.Drawing.Size(22, 22);
            this.btniRangeFinder.Name = "btniRangeFinder";
            this.btniRangeFinder.Tooltip = "测距";
            this.btniRangeFinder.Click += new System.EventHandler(this.btniRangeFinder_Click);
            // 
            // btniFullSrc
            // 
            this.btniFullSrc.FixedSize = new System.Drawing.Size(22, 22);
            this.btniFullSrc.ForeColor = System.Drawing.Color.Black;
            this.btniFullSrc.Image = global::Common.Properties.Resources.fullSrc;
            this.btniFullSrc.ImageFixedSize = new System.Drawing.Size(22, 22);
            this.btniFullSrc.Name = "btniFullSrc";
            this.btniFullSrc.Click += new System.EventHandler(this.btniFullSrc_Click);
            // 
            // btniFloat
            // 
            this.btniFloat.FixedSize = new System.Drawing.Size(22, 22);
            this.btniFloat.ForeColor = System.Drawing.Color.Black;
            this.btniFloat.Image = global::Common.Properties.Resources._float;
            this.btniFloat.ImageFixedSize = new System.Drawing.Size(22, 22);
            this.btniFloat.Name = "btniFloat";
            this.btniFloat.Click += new System.EventHandler(this.btniFloat_Click);
            // 
            // btniShot
            // 
            this.btniShot.FixedSize = new System.Drawing.Size(30, 22);
            this.btniShot.ForeColor = System.Drawing.Color.Black;
            this.btniShot.Image = global::Common.Properties.Resources.capture;
            this.btniShot.ImageFixedSize = new System.Drawing.Size(22, 22);
            this.btniShot.Name = "btniShot";
            this.btniShot.SplitButton = true;
            this.btniShot.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btniCaptureBrowse});
            this.btniShot.Tooltip = "抓图";
            this.btniShot.Click += new System.EventHandler(this.btniShot_Click);
            // 
            // btniCaptureBrowse
            // 
            this.btniCaptureBrowse.Image = global::Common.Properties.Resources.folder;
            this.btniCaptureBrowse.Name = "btniCaptureBrowse";
            this.btniCaptureBrowse.Text = "浏览";
            this.btniCaptureBrowse.Click += new System.EventHandler(this.btniCaptureBrowse_Click);
            // 
            // btniPrint
            // 
            this.btniPrint.FixedSize = new System.Drawing.Size(22, 22);
            this.btniPrint.ForeColor = System.Drawing.Color.Black;
            this.btniPrint.Image = global::Common.Properties.Resources.printer;
            this.btniPrint.ImageFixedSize = new System.Drawing.Size(22, 22);
            this.btniPrint.Name = "btniPrint";
            this.btniPrint.Tooltip = "打印地图";
            this.btniPrint.Click += new System.EventHandler(this.btniPrint_Click);
            // 
            // btniVehicleList
            // 
            this.btniVehicleList.FixedSize = new System.Drawing.Size(22, 22);
            this.btniVehicleList.ForeColor = System.Drawing.Color.Black;
            this.btniVehicleList.Image = global::Common.Properties.Resources.list;
            this.btniVehicleList.ImageFixedSize = new System.Drawing.Size(22, 22);
            this.btniVehicleList.Name = "btniVehicleList";
            this.btniVehicleList.Tooltip = "车辆列表";
            this.btniVehicleList.Click += new System.EventHandler(this.btniVehicleList_Click);
            // 
            // pnlMap
            // 
            this.pnlMap.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMap.Location = new System.Drawing.Point(0, 29);
            this.pnlMap.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlMap.Name = "pnlMap";
            this.pnlMap.Size = new System.Drawing.Size(580, 329);
            this.pnlMap.TabIndex = 2;
            // 
            // printDocument1
            // 
            this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
            // 
            // printPreviewDialog1
            // 
            this.printPreviewDialog1.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.printPreviewDialog1.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.printPreviewDialog1.ClientSize = new System.Drawing.Size(400, 300);
            this.printPreviewDialog1.Document = this.printDocument1;
            this.printPreviewDialog1.Enabled = true;
            this.printPreviewDialog1.Icon = ((System.Drawing.Icon)(resources.GetObject("printPreviewDialog1.Icon")));
            this.printPreviewDialog1.Name = "printPreviewDialog1";
            this.printPreviewDialog1.Visible = false;
            // 
            // UCEMap
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlMap);
            this.Controls.Add(this.barMenu);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "UCEMap";
            this.Size = new System.Drawing.Size(580, 358);
            this.Load += new System.EventHandler(this.UCEMap_Load);
            ((System.ComponentModel.ISupportInitialize)(this.barMenu)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.Bar barMenu;
        private DevComponents.DotNetBar.ComboBoxItem cbMapType;
        private DevComponents.Editors.ComboItem cbiGMap;
        private DevComponents.Editors.ComboItem cbiBDMap;
        private DevComponents.Editors.ComboItem cbiTeltaTro;
        private DevComponents.DotNetBar.ButtonItem btniClearDev;
        private DevComponents.DotNetBar.ButtonItem btniRefreshMap;
        private System.Windows.Forms.Panel pnlMap;
        private DevComponents.DotNetBar.ButtonItem btniAddLine;
        private DevComponents.DotNetBar.ButtonItem btniDrag;
        private DevComponents.DotNetBar.ButtonItem btniZoomIn;
        private DevComponents.DotNetBar.ButtonItem btniZoomOut;
        private DevComponents.DotNetBar.ButtonItem btniRangeFinder;
        private DevComponents.DotNetBar.ButtonItem btniFullSrc;
        private DevComponents.DotNetBar.ButtonItem btniFloat;
        private DevComponents.DotNetBar.ButtonItem btniShot;
        private DevComponents.DotNetBar.ButtonItem btniPrint;
        private System.Drawing.Printing.PrintDocument printDocument1;
        private System.Windows.Forms.PrintPreviewDialog printPreviewDialog1;
        private DevComponents.DotNetBar.ButtonItem btniSelectTeltaTro;
        private DevComponents.DotNetBar.ButtonItem btniCaptureBrowse;
        private DevComponents.DotNetBar.ButtonItem btniVehicleList;
    }
}
