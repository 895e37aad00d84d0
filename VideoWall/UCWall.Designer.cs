namespace VideoWall
{
    partial class UCWall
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
            this.pnl = new System.Windows.Forms.Panel();
            this.cbColCount = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.lblColNum = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // pnl
            // 
            this.pnl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnl.Location = new System.Drawing.Point(3, 26);
            this.pnl.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnl.Name = "pnl";
            this.pnl.Size = new System.Drawing.Size(341, 262);
            this.pnl.TabIndex = 0;
            // 
            // cbColCount
            // 
            this.cbColCount.DisplayMember = "Text";
            this.cbColCount.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbColCount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbColCount.FormattingEnabled = true;
            this.cbColCount.ItemHeight = 15;
            this.cbColCount.Location = new System.Drawing.Point(96, 3);
            this.cbColCount.Name = "cbColCount";
            this.cbColCount.Size = new System.Drawing.Size(73, 21);
            this.cbColCount.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.cbColCount.TabIndex = 1;
            this.cbColCount.SelectedIndexChanged += new System.EventHandler(this.cbColCount_SelectedIndexChanged);
            // 
            // lblColNum
            // 
            this.lblColNum.AutoSize = true;
            this.lblColNum.ForeColor = System.Drawing.Color.White;
            this.lblColNum.Location = new System.Drawing.Point(3, 7);
            this.lblColNum.Name = "lblColNum";
            this.lblColNum.Size = new System.Drawing.Size(31, 15);
            this.lblColNum.TabIndex = 2;
            this.lblColNum.Text = "列数";
            // 
            // UCWall
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(87)))), ((int)(((byte)(109)))));
            this.Controls.Add(this.cbColCount);
            this.Controls.Add(this.pnl);
            this.Controls.Add(this.lblColNum);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "UCWall";
            this.Size = new System.Drawing.Size(348, 291);
            this.Load += new System.EventHandler(this.UCWall_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel pnl;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbColCount;
        private System.Windows.Forms.Label lblColNum;
    }
}
