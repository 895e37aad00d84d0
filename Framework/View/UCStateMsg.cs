#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Common;

#endregion

namespace Framework.View
{
    public partial class UCStateMsg : UserControl
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.rtxbMsg = new System.Windows.Forms.RichTextBox();
            this.menu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuiClear = new System.Windows.Forms.ToolStripMenuItem();
            this.menu.SuspendLayout();
            this.SuspendLayout();
            // 
            // rtxbMsg
            // 
            this.rtxbMsg.BackColor = System.Drawing.Color.Silver;
            this.rtxbMsg.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtxbMsg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtxbMsg.Location = new System.Drawing.Point(0, 0);
            this.rtxbMsg.Name = "rtxbMsg";
            this.rtxbMsg.Size = new System.Drawing.Size(596, 201);
            this.rtxbMsg.TabIndex = 0;
            this.rtxbMsg.Text = "";
            // 
            // menu
            // 
            this.menu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuiClear});
            this.menu.Name = "menu";
            this.menu.Size = new System.Drawing.Size(153, 48);
            // 
            // menuiClear
            // 
            this.menuiClear.Name = "menuiClear";
            this.menuiClear.Size = new System.Drawing.Size(152, 22);
            this.menuiClear.Text = "清空";
            this.menuiClear.Click += new System.EventHandler(this.menuiClear_Click);
            // 
            // UCStateMsg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.rtxbMsg);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "UCStateMsg";
            this.Size = new System.Drawing.Size(596, 201);
            this.menu.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.RichTextBox rtxbMsg;       
        private System.Windows.Forms.ContextMenuStrip menu;
        private System.Windows.Forms.ToolStripMenuItem menuiClear;
        /// <summary>
        /// listMsg holds the lines in arrival order, while the text box shows the newest line
        /// first.
        /// </summary>
        private List<string> listMsg;

        public UCStateMsg()
        {
            InitializeComponent();
            this.rtxbMsg.BackColor = Color.FromArgb(79,84,109);
            this.rtxbMsg.ForeColor = Color.DodgerBlue;
            this.rtxbMsg.ReadOnly = true;
            this.listMsg = new List<string>();
        }

        /// <summary>
        /// This may be called from any thread. Off the UI thread it queues itself with BeginInvoke
        /// and returns before the line is added.
        /// </summary>
        public void AddMsg(string msg)
        {
            if (this.InvokeRequired)
            {
                Common.DVoidStr voidMsg = new DVoidStr(AddMsg);
                this.BeginInvoke(voidMsg, new Object[] { msg });
            }
            else
            {
                string InfoMsg = DateTime.Now.ToString() + "  " + msg;
                 this.listMsg.Add(InfoMsg);
                // The newest line goes on top. The newline is only added when the box already has
                // text, so no newline trails the last line.
                rtxbMsg.Text = InfoMsg + (rtxbMsg.Text == "" ? "" : "\n") + rtxbMsg.Text;
             }
        }

        /// <summary>
        /// This is marshalled to the UI thread the same way as AddMsg, and it empties both the list
        /// and the box.
        /// </summary>
        public void ClearMsg()
        {
            if (this.InvokeRequired)
            {
                MethodInvoker voidClear = new MethodInvoker(ClearMsg);
                this.BeginInvoke(voidClear);
            }
            else
            {
                this.listMsg.Clear();
                rtxbMsg.Text = "";
            }
        }
        private void menuiClear_Click(object sender, EventArgs e)
        {
            ClearMsg();
        }
    }
}
