namespace Replay
{
    partial class VideoFileList
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle headerStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle cellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle rowsStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.contextMenuStripRow = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripMenuItemDownload = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemPlay = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemOpenFolder = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemSelectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemClearSelected = new System.Windows.Forms.ToolStripMenuItem();
            this.dgv = new Common.View.VMSDataGridView();
            this.contextMenuStripRow.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
            this.SuspendLayout();
            // 
            // contextMenuStripRow
            // 
            this.contextMenuStripRow.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemDownload,
            this.ToolStripMenuItemPlay,
            this.ToolStripMenuItemOpenFolder,
            this.ToolStripMenuItemSelectAll,
            this.ToolStripMenuItemClearSelected});
            this.contextMenuStripRow.Name = "contextMenuStripRow";
            this.contextMenuStripRow.Size = new System.Drawing.Size(143, 114);
            this.contextMenuStripRow.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripRow_Opening);
            this.contextMenuStripRow.Opened += new System.EventHandler(this.contextMenuStripRow_Opened);
            // 
            // ToolStripMenuItemDownload
            // 
            this.ToolStripMenuItemDownload.Name = "ToolStripMenuItemDownload";
            this.ToolStripMenuItemDownload.Size = new System.Drawing.Size(142, 22);
            this.ToolStripMenuItemDownload.Text = "下载";
            this.ToolStripMenuItemDownload.Click += new System.EventHandler(this.ToolStripMenuItemDownload_Click);
            // 
            // ToolStripMenuItemPlay
            // 
            this.ToolStripMenuItemPlay.Name = "ToolStripMenuItemPlay";
            this.ToolStripMenuItemPlay.Size = new System.Drawing.Size(142, 22);
            this.ToolStripMenuItemPlay.Text = "播放";
            this.ToolStripMenuItemPlay.Click += new System.EventHandler(this.ToolStripMenuItemPlay_Click);
            // 
            // ToolStripMenuItemOpenFolder
            // 
            this.ToolStripMenuItemOpenFolder.Name = "ToolStripMenuItemOpenFolder";
            this.ToolStripMenuItemOpenFolder.Size = new System.Drawing.Size(142, 22);
            this.ToolStripMenuItemOpenFolder.Text = "打开所在目录";
            this.ToolStripMenuItemOpenFolder.Click += new System.EventHandler(this.ToolStripMenuItemOpenFolder_Click);
            // 
            // ToolStripMenuItemSelectAll
            // 
            this.ToolStripMenuItemSelectAll.Name = "ToolStripMenuItemSelectAll";
            this.ToolStripMenuItemSelectAll.Size = new System.Drawing.Size(142, 22);
            this.ToolStripMenuItemSelectAll.Text = "全选";
            this.ToolStripMenuItemSelectAll.Click += new System.EventHandler(this.ToolStripMenuItemSelectAll_Click);
            // 
            // ToolStripMenuItemClearSelected
            // 
            this.ToolStripMenuItemClearSelected.Name = "ToolStripMenuItemClearSelected";
            this.ToolStripMenuItemClearSelected.Size = new System.Drawing.Size(142, 22);
            this.ToolStripMenuItemClearSelected.Text = "清除选择";
            this.ToolStripMenuItemClearSelected.Click += new System.EventHandler(this.ToolStripMenuItemClearSelected_Click);
            // 
            // dgv
            // 
            this.dgv.AllowUserToAddRows = false;
            this.dgv.AllowUserToDeleteRows = false;
            this.dgv.AllowUserToResizeColumns = false;
            this.dgv.AllowUserToResizeRows = false;
            this.dgv.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgv.BackgroundColor = System.Drawing.Color.FromArgb(79, 87, 109);
            this.dgv.BorderStyle = System.Windows.Forms.BorderStyle.None;
            headerStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            headerStyle.BackColor = System.Drawing.SystemColors.Control;
            headerStyle.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            headerStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            headerStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            headerStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            headerStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv.ColumnHeadersDefaultCellStyle = headerStyle;
            this.dgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            cellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            cellStyle.BackColor = System.Drawing.SystemColors.Window;
            cellStyle.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            cellStyle.ForeColor = System.Drawing.SystemColors.ButtonFace;
            cellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            cellStyle.SelectionForeColor = System.Drawing.SystemColors.ButtonFace;
            cellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv.DefaultCellStyle = cellStyle;
            this.dgv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv.GridColor = System.Drawing.Color.FromArgb(208, 215, 229);
            this.dgv.Location = new System.Drawing.Point(0, 0);
            this.dgv.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dgv.Name = "dgv";
            this.dgv.RowHeadersVisible = false;
            this.dgv.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            rowsStyle.BackColor = System.Drawing.Color.FromArgb(79, 87, 109);
            rowsStyle.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            rowsStyle.ForeColor = System.Drawing.Color.White;
            rowsStyle.SelectionBackColor = System.Drawing.Color.Silver;
            rowsStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.dgv.RowsDefaultCellStyle = rowsStyle;
            this.dgv.RowTemplate.Height = 23;
            this.dgv.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv.Size = new System.Drawing.Size(449, 108);
            this.dgv.TabIndex = 1;
            this.dgv.TabStop = false;
            this.dgv.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvVideoFileList_CellDoubleClick);
            this.dgv.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvVideoFileList_CellMouseDown);
            this.dgv.SelectionChanged += new System.EventHandler(this.dgvVideoFileList_SelectionChanged);
            this.dgv.Sorted += new System.EventHandler(this.dgvVideoFileList_Sorted);
            // 
            // VideoFileList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(79, 87, 109);
            this.Controls.Add(this.dgv);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "VideoFileList";
            this.Size = new System.Drawing.Size(449, 108);
            this.Tag = "视频文件";
            this.contextMenuStripRow.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ContextMenuStrip contextMenuStripRow;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemDownload;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemPlay;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemOpenFolder;
        private Common.View.VMSDataGridView dgv;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemSelectAll;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemClearSelected;
    }
}
