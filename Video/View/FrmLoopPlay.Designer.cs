namespace Video.View
{
    partial class FrmLoopPlay
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlPlayList = new System.Windows.Forms.Panel();
            this.lvListContent = new DevComponents.DotNetBar.Controls.ListViewEx();
            this.colPlayItemIndex = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.colDevName = new System.Windows.Forms.ColumnHeader();
            this.colDevID = new System.Windows.Forms.ColumnHeader();
            this.colCH = new System.Windows.Forms.ColumnHeader();
            this.colViewPos = new System.Windows.Forms.ColumnHeader();
            this.menuListContent = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuiListContentDel = new System.Windows.Forms.ToolStripMenuItem();
            this.expandableSplitterPlayListLeft = new DevComponents.DotNetBar.ExpandableSplitter();
            this.lvPlayList = new DevComponents.DotNetBar.Controls.ListViewEx();
            this.colPlayListIndex = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.colPlayListName = new System.Windows.Forms.ColumnHeader();
            this.colInterVal = new System.Windows.Forms.ColumnHeader();
            this.colPlayListViewPosEnable = new System.Windows.Forms.ColumnHeader();
            this.menuPlayList = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuiNewList = new System.Windows.Forms.ToolStripMenuItem();
            this.menuiDelList = new System.Windows.Forms.ToolStripMenuItem();
            this.menuiPlayListSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlPlayList.SuspendLayout();
            this.menuListContent.SuspendLayout();
            this.menuPlayList.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlPlayList
            // 
            this.pnlPlayList.Controls.Add(this.lvListContent);
            this.pnlPlayList.Controls.Add(this.expandableSplitterPlayListLeft);
            this.pnlPlayList.Controls.Add(this.lvPlayList);
            this.pnlPlayList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPlayList.Location = new System.Drawing.Point(0, 0);
            this.pnlPlayList.Name = "pnlPlayList";
            this.pnlPlayList.Size = new System.Drawing.Size(792, 568);
            this.pnlPlayList.TabIndex = 0;
            // 
            // lvListContent
            // 
            this.lvListContent.AllowDrop = true;
            // 
            // 
            // 
            this.lvListContent.Border.Class = "ListViewBorder";
            this.lvListContent.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colPlayItemIndex,
            this.colDevName,
            this.colDevID,
            this.colCH,
            this.colViewPos});
            this.lvListContent.ContextMenuStrip = this.menuListContent;
            this.lvListContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvListContent.FullRowSelect = true;
            this.lvListContent.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvListContent.Location = new System.Drawing.Point(360, 0);
            this.lvListContent.MultiSelect = false;
            this.lvListContent.Name = "lvListContent";
            this.lvListContent.Size = new System.Drawing.Size(432, 568);
            this.lvListContent.TabIndex = 0;
            this.lvListContent.UseCompatibleStateImageBehavior = false;
            this.lvListContent.View = System.Windows.Forms.View.Details;
            this.lvListContent.SelectedIndexChanged += new System.EventHandler(this.lvListContent_SelectedIndexChanged);
            this.lvListContent.DragDrop += new System.Windows.Forms.DragEventHandler(this.lvListContent_DragDrop);
            this.lvListContent.DragEnter += new System.Windows.Forms.DragEventHandler(this.lvListContent_DragEnter);
            // 
            // colPlayItemIndex
            // 
            this.colPlayItemIndex.Name = "colPlayItemIndex";
            this.colPlayItemIndex.Text = "序号";
            // 
            // colDevName
            // 
            this.colDevName.Name = "colDevName";
            this.colDevName.Text = "设备名称";
            this.colDevName.Width = 127;
            // 
            // colDevID
            // 
            this.colDevID.Name = "colDevID";
            this.colDevID.Text = "设备ID";
            this.colDevID.Width = 71;
            // 
            // colCH
            // 
            this.colCH.Name = "colCH";
            this.colCH.Text = "通道";
            // 
            // colViewPos
            // 
            this.colViewPos.Name = "colViewPos";
            this.colViewPos.Text = "预置位";
            this.colViewPos.Width = 90;
            // 
            // menuListContent
            // 
            this.menuListContent.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuiListContentDel});
            this.menuListContent.Name = "menuListContent";
            this.menuListContent.Size = new System.Drawing.Size(99, 26);
            this.menuListContent.Opening += new System.ComponentModel.CancelEventHandler(this.menuListContent_Opening);
            // 
            // menuiListContentDel
            // 
            this.menuiListContentDel.Name = "menuiListContentDel";
            this.menuiListContentDel.Size = new System.Drawing.Size(98, 22);
            this.menuiListContentDel.Text = "移除";
            this.menuiListContentDel.Click += new System.EventHandler(this.menuiListContentDel_Click);
            // 
            // expandableSplitterPlayListLeft
            // 
            this.expandableSplitterPlayListLeft.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
            this.expandableSplitterPlayListLeft.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.expandableSplitterPlayListLeft.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandableSplitterPlayListLeft.ExpandFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
            this.expandableSplitterPlayListLeft.ExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.expandableSplitterPlayListLeft.ExpandLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.expandableSplitterPlayListLeft.ExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitterPlayListLeft.GripDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.expandableSplitterPlayListLeft.GripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitterPlayListLeft.GripLightColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.expandableSplitterPlayListLeft.GripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.expandableSplitterPlayListLeft.HotBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(151)))), ((int)(((byte)(61)))));
            this.expandableSplitterPlayListLeft.HotBackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(184)))), ((int)(((byte)(94)))));
            this.expandableSplitterPlayListLeft.HotBackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground2;
            this.expandableSplitterPlayListLeft.HotBackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground;
            this.expandableSplitterPlayListLeft.HotExpandFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
            this.expandableSplitterPlayListLeft.HotExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.expandableSplitterPlayListLeft.HotExpandLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.expandableSplitterPlayListLeft.HotExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitterPlayListLeft.HotGripDarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
            this.expandableSplitterPlayListLeft.HotGripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.expandableSplitterPlayListLeft.HotGripLightColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.expandableSplitterPlayListLeft.HotGripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.expandableSplitterPlayListLeft.Location = new System.Drawing.Point(356, 0);
            this.expandableSplitterPlayListLeft.Name = "expandableSplitterPlayListLeft";
            this.expandableSplitterPlayListLeft.Size = new System.Drawing.Size(4, 568);
            this.expandableSplitterPlayListLeft.Style = DevComponents.DotNetBar.eSplitterStyle.Office2007;
            this.expandableSplitterPlayListLeft.TabIndex = 2;
            this.expandableSplitterPlayListLeft.TabStop = false;
            // 
            // lvPlayList
            // 
            // 
            // 
            // 
            this.lvPlayList.Border.Class = "ListViewBorder";
            this.lvPlayList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colPlayListIndex,
            this.colPlayListName,
            this.colInterVal,
            this.colPlayListViewPosEnable});
            this.lvPlayList.ContextMenuStrip = this.menuPlayList;
            this.lvPlayList.Dock = System.Windows.Forms.DockStyle.Left;
            this.lvPlayList.FullRowSelect = true;
            this.lvPlayList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvPlayList.Location = new System.Drawing.Point(0, 0);
            this.lvPlayList.MultiSelect = false;
            this.lvPlayList.Name = "lvPlayList";
            this.lvPlayList.Size = new System.Drawing.Size(356, 568);
            this.lvPlayList.TabIndex = 0;
            this.lvPlayList.UseCompatibleStateImageBehavior = false;
            this.lvPlayList.View = System.Windows.Forms.View.Details;
            this.lvPlayList.SelectedIndexChanged += new System.EventHandler(this.lvPlayList_SelectedIndexChanged);
            // 
            // colPlayListIndex
            // 
            this.colPlayListIndex.Name = "colPlayListIndex";
            this.colPlayListIndex.Text = "序号";
            // 
            // colPlayListName
            // 
            this.colPlayListName.Name = "colPlayListName";
            this.colPlayListName.Text = "名称";
            // 
            // colInterVal
            // 
            this.colInterVal.Name = "colInterVal";
            this.colInterVal.Text = "时间间隔（秒）";
            this.colInterVal.Width = 102;
            // 
            // colPlayListViewPosEnable
            // 
            this.colPlayListViewPosEnable.Name = "colPlayListViewPosEnable";
            this.colPlayListViewPosEnable.Text = "预置位";
            // 
            // menuPlayList
            // 
            this.menuPlayList.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuiNewList,
            this.menuiDelList,
            this.menuiPlayListSetting});
            this.menuPlayList.Name = "menuPlayList";
            this.menuPlayList.Size = new System.Drawing.Size(123, 70);
            this.menuPlayList.Opening += new System.ComponentModel.CancelEventHandler(this.menuPlayList_Opening);
            // 
            // menuiNewList
            // 
            this.menuiNewList.Name = "menuiNewList";
            this.menuiNewList.Size = new System.Drawing.Size(122, 22);
            this.menuiNewList.Text = "新建队列";
            this.menuiNewList.Click += new System.EventHandler(this.menuiNewList_Click);
            // 
            // menuiDelList
            // 
            this.menuiDelList.Name = "menuiDelList";
            this.menuiDelList.Size = new System.Drawing.Size(122, 22);
            this.menuiDelList.Text = "删除队列";
            this.menuiDelList.Click += new System.EventHandler(this.menuiDelList_Click);
            // 
            // menuiPlayListSetting
            // 
            this.menuiPlayListSetting.Name = "menuiPlayListSetting";
            this.menuiPlayListSetting.Size = new System.Drawing.Size(122, 22);
            this.menuiPlayListSetting.Text = "设置...";
            this.menuiPlayListSetting.Click += new System.EventHandler(this.menuiPlayListSetting_Click);
            // 
            // FrmLoopPlay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 568);
            this.Controls.Add(this.pnlPlayList);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "FrmLoopPlay";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "轮巡播放";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.FrmLoopPlay_Load);
            this.pnlPlayList.ResumeLayout(false);
            this.menuListContent.ResumeLayout(false);
            this.menuPlayList.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlPlayList;
        private DevComponents.DotNetBar.Controls.ListViewEx lvPlayList;
        private System.Windows.Forms.ColumnHeader colPlayListIndex;
        private DevComponents.DotNetBar.Controls.ListViewEx lvListContent;
        private System.Windows.Forms.ColumnHeader colPlayItemIndex;
        private DevComponents.DotNetBar.ExpandableSplitter expandableSplitterPlayListLeft;
        private System.Windows.Forms.ContextMenuStrip menuPlayList;
        private System.Windows.Forms.ToolStripMenuItem menuiNewList;
        private System.Windows.Forms.ToolStripMenuItem menuiDelList;
        private System.Windows.Forms.ContextMenuStrip menuListContent;
        private System.Windows.Forms.ToolStripMenuItem menuiListContentDel;
        private System.Windows.Forms.ToolStripMenuItem menuiPlayListSetting;
        private System.Windows.Forms.ColumnHeader colPlayListName;
        private System.Windows.Forms.ColumnHeader colInterVal;
        private System.Windows.Forms.ColumnHeader colPlayListViewPosEnable;
        private System.Windows.Forms.ColumnHeader colDevID;
        private System.Windows.Forms.ColumnHeader colCH;
        private System.Windows.Forms.ColumnHeader colViewPos;
        private System.Windows.Forms.ColumnHeader colDevName;
    }
}
