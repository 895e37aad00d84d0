namespace RePlay.View
{
    partial class ImageFileList
    {
        private System.ComponentModel.IContainer components = null;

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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgv = new Common.View.VMSDataGridView();
            this.contextMenuStripDgv = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsMenuiOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuiOpenFolder = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuiDownload = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuiSelectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuiSelectNone = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
            this.contextMenuStripDgv.SuspendLayout();
            this.SuspendLayout();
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
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv.GridColor = System.Drawing.Color.FromArgb(208, 215, 229);
            this.dgv.Location = new System.Drawing.Point(0, 0);
            this.dgv.Name = "dgv";
            this.dgv.RowHeadersVisible = false;
            this.dgv.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(79, 87, 109);
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            this.dgv.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dgv.RowTemplate.Height = 23;
            this.dgv.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv.Size = new System.Drawing.Size(636, 70);
            this.dgv.TabIndex = 2;
            this.dgv.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_CellDoubleClick);
            this.dgv.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgv_CellMouseDown);
            // 
            // contextMenuStripDgv
            // 
            this.contextMenuStripDgv.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsMenuiOpen,
            this.tsMenuiOpenFolder,
            this.tsMenuiDownload,
            this.tsMenuiSelectAll,
            this.tsMenuiSelectNone});
            this.contextMenuStripDgv.Name = "contextMenuStripDgv";
            this.contextMenuStripDgv.Size = new System.Drawing.Size(143, 114);
            this.contextMenuStripDgv.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripDgv_Opening);
            // 
            // tsMenuiOpen
            // 
            this.tsMenuiOpen.Name = "tsMenuiOpen";
            this.tsMenuiOpen.Size = new System.Drawing.Size(142, 22);
            this.tsMenuiOpen.Text = "打开";
            this.tsMenuiOpen.Click += new System.EventHandler(this.tsMenuiOpen_Click);
            // 
            // tsMenuiOpenFolder
            // 
            this.tsMenuiOpenFolder.Name = "tsMenuiOpenFolder";
            this.tsMenuiOpenFolder.Size = new System.Drawing.Size(142, 22);
            this.tsMenuiOpenFolder.Text = "打开所在目录";
            this.tsMenuiOpenFolder.Click += new System.EventHandler(this.tsMenuiOpenFolder_Click);
            // 
            // tsMenuiDownload
            // 
            this.tsMenuiDownload.Name = "tsMenuiDownload";
            this.tsMenuiDownload.Size = new System.Drawing.Size(142, 22);
            this.tsMenuiDownload.Text = "下载";
            this.tsMenuiDownload.Click += new System.EventHandler(this.tsMenuiDownload_Click);
            // 
            // tsMenuiSelectAll
            // 
            this.tsMenuiSelectAll.Name = "tsMenuiSelectAll";
            this.tsMenuiSelectAll.Size = new System.Drawing.Size(142, 22);
            this.tsMenuiSelectAll.Text = "全选";
            this.tsMenuiSelectAll.Click += new System.EventHandler(this.tsMenuiSelectAll_Click);
            // 
            // tsMenuiSelectNone
            // 
            this.tsMenuiSelectNone.Name = "tsMenuiSelectNone";
            this.tsMenuiSelectNone.Size = new System.Drawing.Size(142, 22);
            this.tsMenuiSelectNone.Text = "全不选";
            this.tsMenuiSelectNone.Click += new System.EventHandler(this.tsMenuiSelectNone_Click);
            // 
            // ImageFileList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dgv);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "ImageFileList";
            this.Size = new System.Drawing.Size(636, 70);
            this.Load += new System.EventHandler(this.ImageFileList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            this.contextMenuStripDgv.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private Common.View.VMSDataGridView dgv;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripDgv;
        private System.Windows.Forms.ToolStripMenuItem tsMenuiOpen;
        private System.Windows.Forms.ToolStripMenuItem tsMenuiOpenFolder;
        private System.Windows.Forms.ToolStripMenuItem tsMenuiDownload;
        private System.Windows.Forms.ToolStripMenuItem tsMenuiSelectAll;
        private System.Windows.Forms.ToolStripMenuItem tsMenuiSelectNone;
    }
}
