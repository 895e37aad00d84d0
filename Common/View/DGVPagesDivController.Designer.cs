namespace Common.View
{
	partial class DGVPagesDivController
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

		#region Component Designer generated code

		private void InitializeComponent()
		{
			this.bar1 = new DevComponents.DotNetBar.Bar();
			this.lbliTotalRecord = new DevComponents.DotNetBar.LabelItem();
			this.btniFirstPage = new DevComponents.DotNetBar.ButtonItem();
			this.btniPrevPage = new DevComponents.DotNetBar.ButtonItem();
			this.lbliCurPage = new DevComponents.DotNetBar.LabelItem();
			this.btniNextPage = new DevComponents.DotNetBar.ButtonItem();
			this.btniLastPage = new DevComponents.DotNetBar.ButtonItem();
			this.cboPageNum = new DevComponents.DotNetBar.ComboBoxItem();
			this.lbliPageSize = new DevComponents.DotNetBar.LabelItem();
			this.txbiPageSize = new DevComponents.DotNetBar.TextBoxItem();
			this.btniExport = new DevComponents.DotNetBar.ButtonItem();
			((System.ComponentModel.ISupportInitialize)(this.bar1)).BeginInit();
			this.SuspendLayout();
			// 
			// bar1
			// 
			this.bar1.AccessibleDescription = "DotNetBar Bar (bar1)";
			this.bar1.AccessibleName = "DotNetBar Bar";
			this.bar1.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
			this.bar1.BackColor = System.Drawing.Color.DimGray;
			this.bar1.Dock = System.Windows.Forms.DockStyle.Top;
			this.bar1.Font = new System.Drawing.Font("Arial", 9F);
			this.bar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.lbliTotalRecord,
            this.btniFirstPage,
            this.btniPrevPage,
            this.lbliCurPage,
            this.btniNextPage,
            this.btniLastPage,
            this.cboPageNum,
            this.lbliPageSize,
            this.txbiPageSize,
            this.btniExport});
			this.bar1.Location = new System.Drawing.Point(0, 0);
			this.bar1.Margin = new System.Windows.Forms.Padding(0);
			this.bar1.Name = "bar1";
			this.bar1.Size = new System.Drawing.Size(745, 26);
			this.bar1.Stretch = true;
			this.bar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.bar1.TabIndex = 0;
			this.bar1.TabStop = false;
			// 
			// lbliTotalRecord
			// 
			this.lbliTotalRecord.ForeColor = System.Drawing.Color.White;
			this.lbliTotalRecord.Name = "lbliTotalRecord";
			this.lbliTotalRecord.Text = "记录总数：";
			this.lbliTotalRecord.Width = 130;
			// 
			// btniFirstPage
			// 
			this.btniFirstPage.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
			this.btniFirstPage.FixedSize = new System.Drawing.Size(70, 20);
			this.btniFirstPage.ForeColor = System.Drawing.Color.White;
			this.btniFirstPage.Name = "btniFirstPage";
			this.btniFirstPage.PopupType = DevComponents.DotNetBar.ePopupType.ToolBar;
			this.btniFirstPage.Text = "第一页";
			this.btniFirstPage.Click += new System.EventHandler(this.btniFirstPage_Click);
			// 
			// btniPrevPage
			// 
			this.btniPrevPage.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
			this.btniPrevPage.FixedSize = new System.Drawing.Size(70, 20);
			this.btniPrevPage.ForeColor = System.Drawing.Color.White;
			this.btniPrevPage.Name = "btniPrevPage";
			this.btniPrevPage.Text = "上一页";
			this.btniPrevPage.Click += new System.EventHandler(this.btniPrevPage_Click);
			// 
			// lbliCurPage
			// 
			this.lbliCurPage.ForeColor = System.Drawing.Color.White;
			this.lbliCurPage.Name = "lbliCurPage";
			this.lbliCurPage.Text = "0 / 0";
			this.lbliCurPage.TextAlignment = System.Drawing.StringAlignment.Center;
			this.lbliCurPage.Width = 80;
			// 
			// btniNextPage
			// 
			this.btniNextPage.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
			this.btniNextPage.FixedSize = new System.Drawing.Size(70, 20);
			this.btniNextPage.ForeColor = System.Drawing.Color.White;
			this.btniNextPage.Name = "btniNextPage";
			this.btniNextPage.Text = "下一页";
			this.btniNextPage.Click += new System.EventHandler(this.btniNextPage_Click);
			// 
			// btniLastPage
			// 
			this.btniLastPage.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
			this.btniLastPage.FixedSize = new System.Drawing.Size(70, 20);
			this.btniLastPage.ForeColor = System.Drawing.Color.White;
			this.btniLastPage.Name = "btniLastPage";
			this.btniLastPage.Text = "最后一页";
			this.btniLastPage.Click += new System.EventHandler(this.btniLastPage_Click);
			// 
			// cboPageNum
			// 
			this.cboPageNum.ComboWidth = 50;
			this.cboPageNum.DropDownHeight = 106;
			this.cboPageNum.Name = "cboPageNum";
			this.cboPageNum.SelectedIndexChanged += new System.EventHandler(this.cboPageNum_SelectedIndexChanged);
			// 
			// lbliPageSize
			// 
			this.lbliPageSize.ForeColor = System.Drawing.Color.White;
			this.lbliPageSize.Name = "lbliPageSize";
			this.lbliPageSize.Text = "分页大小:";
			this.lbliPageSize.TextAlignment = System.Drawing.StringAlignment.Far;
			this.lbliPageSize.Width = 72;
			// 
			// txbiPageSize
			// 
			this.txbiPageSize.Caption = "20";
			this.txbiPageSize.Name = "txbiPageSize";
			this.txbiPageSize.Text = "20";
			this.txbiPageSize.TextBoxWidth = 40;
			this.txbiPageSize.WatermarkColor = System.Drawing.SystemColors.GrayText;
			// 
			// btniExport
			// 
			this.btniExport.AccessibleRole = System.Windows.Forms.AccessibleRole.ButtonMenu;
			this.btniExport.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
			this.btniExport.FixedSize = new System.Drawing.Size(70, 20);
			this.btniExport.ForeColor = System.Drawing.Color.White;
			this.btniExport.Name = "btniExport";
			this.btniExport.StopPulseOnMouseOver = false;
			this.btniExport.SubItemsExpandWidth = 15;
			this.btniExport.Text = "导出";
			this.btniExport.Click += new System.EventHandler(this.btniExport_Click);
			// 
			// DGVPagesDivController
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(87)))), ((int)(((byte)(109)))));
			this.Controls.Add(this.bar1);
			this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Margin = new System.Windows.Forms.Padding(0);
			this.Name = "DGVPagesDivController";
			this.Size = new System.Drawing.Size(745, 28);
			this.Load += new System.EventHandler(this.DGVPagesDivController_Load);
			((System.ComponentModel.ISupportInitialize)(this.bar1)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private DevComponents.DotNetBar.Bar bar1;
		private DevComponents.DotNetBar.ButtonItem btniFirstPage;
		private DevComponents.DotNetBar.ButtonItem btniPrevPage;
		private DevComponents.DotNetBar.LabelItem lbliCurPage;
		private DevComponents.DotNetBar.ButtonItem btniNextPage;
		private DevComponents.DotNetBar.ButtonItem btniLastPage;
		private DevComponents.DotNetBar.ComboBoxItem cboPageNum;
		private DevComponents.DotNetBar.LabelItem lbliPageSize;
		private DevComponents.DotNetBar.LabelItem lbliTotalRecord;
		private DevComponents.DotNetBar.TextBoxItem txbiPageSize;
		private DevComponents.DotNetBar.ButtonItem btniExport;
	}
}
