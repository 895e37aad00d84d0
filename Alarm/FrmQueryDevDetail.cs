/*
 * A filter dialog that turns three sets of controls into a QueryCfg. On Load, the form first
 * applies language strings and then InitGUI fills the group, state and detail lists with
 * ComboItems whose Tag carries the value. btnOK_Click reads those tags and the two check boxes
 * into a new QueryCfg, stores it in Condition and sets DialogResult to OK. The tag types set in
 * InitGUI must match the casts in btnOK_Click: strings for the group and detail lists, DeviceState
 * for the state list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Common;
using Common.View;
using Common.Localizable;
using DevComponents.Editors;

namespace Alarm
{
    /// <summary>
    /// Filter dialog. Condition stays null until OK is pressed, so callers must check DialogResult
    /// before reading it.
    /// </summary>
    public class FrmQueryDevDetail : VMS_Form
    {
        /// <summary>
        /// A new object replaces this on every OK press, so a reference taken earlier keeps the
        /// older filter.
        /// </summary>
        internal QueryCfg Condition;

        private IContainer components;

        private DevComponents.DotNetBar.ButtonX btnOK;

        private DevComponents.DotNetBar.ButtonX btnCancel;

        private DevComponents.DotNetBar.LabelX lblDevGrp;

        private DevComponents.DotNetBar.Controls.TextBoxX txbDesc;

        private DevComponents.DotNetBar.Controls.ComboBoxEx cbDevGrp;

        private DevComponents.DotNetBar.Controls.CheckBoxX chkbState;

        private DevComponents.DotNetBar.Controls.ComboBoxEx cbState;

        private DevComponents.DotNetBar.Controls.CheckBoxX chkbInfo;

        private DevComponents.DotNetBar.Controls.ComboBoxEx cbInfo;

        public FrmQueryDevDetail()
        {
            this.InitializeComponent();
            base.Name = "FrmQueryDevDetail";
            // The keyword box follows chkbInfo from the start, and chkbInfo_CheckedChanged keeps
            // it in step afterwards.
            this.txbDesc.Enabled = this.chkbInfo.Checked;
            this.txbDesc.WatermarkText = Common.Localizable.LangMng.DictStrTableMsg["KeywordInput"];
        }
        private void InitGUI()
        {
            // Clearing first keeps a repeated call from adding duplicate items.
            this.cbDevGrp.Items.Clear();
            this.cbInfo.Items.Clear();
            this.cbState.Items.Clear();
            DevComponents.Editors.ComboItem comboItem = new DevComponents.Editors.ComboItem(Common.Localizable.LangMng.DictStrTableMsg["All"]);
            // The empty-string tag means "All" and yields an empty DevGroupID. It must stay first
            // because SelectedIndex 0 selects it.
            comboItem.Tag = "";
            this.cbDevGrp.Items.Add(comboItem);
            // Groups appear in the dictionary's enumeration order after "All". Each tag is the
            // group's ID, which btnOK_Click turns into a string with ToString.
            foreach (Common.DeviceGroup current in Common.DeviceManage.DictDevGrp.Values)
            {
                comboItem = new DevComponents.Editors.ComboItem(current.Name);
                comboItem.Tag = current.ID;
                this.cbDevGrp.Items.Add(comboItem);
            }
            this.cbDevGrp.SelectedIndex = 0;
            // DropDownList allows only listed items, so SelectedItem is always a ComboItem, which
            // btnOK_Click casts without a check.
            this.cbDevGrp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // The state list has no "All" item, because leaving chkbState unchecked already means
            // "any state".
            comboItem = new DevComponents.Editors.ComboItem(Common.Localizable.LangMng.DictStrTableMsg["DevStateOnline"]);
            // btnOK_Click unboxes these tags as DeviceState, so every tag in this list must stay
            // of that type.
            comboItem.Tag = Common.DeviceState.online_normal;
            this.cbState.Items.Add(comboItem);
            comboItem = new DevComponents.Editors.ComboItem(Common.Localizable.LangMng.DictStrTableMsg["DevStateOffline"]);
            comboItem.Tag = Common.DeviceState.offline;
            this.cbState.Items.Add(comboItem);
            comboItem = new DevComponents.Editors.ComboItem(Common.Localizable.LangMng.DictStrTableMsg["DevStateOverspeed"]);
            comboItem.Tag = Common.DeviceState.online_speedout;
            this.cbState.Items.Add(comboItem);
            comboItem = new DevComponents.Editors.ComboItem(Common.Localizable.LangMng.DictStrTableMsg["DevStateLowspeed"]);
            comboItem.Tag = Common.DeviceState.online_lowspeed;
            this.cbState.Items.Add(comboItem);
            // Index 0 is the online-normal item, so ticking the state box without choosing an item
            // filters on online_normal.
            this.cbState.SelectedIndex = 0;
            this.cbState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // The detail labels are the texts from the "VehicleInfoCtrl" string table. A key
            // missing from that dictionary throws when the list is built.
            Dictionary<string, string> stringResurce = Common.Localizable.LangMng.GetStringResurce("VehicleInfoCtrl");
            comboItem = new DevComponents.Editors.ComboItem(stringResurce["lblDeviceID"]);
            // These tags, not the localized labels, become DevInfo.
            comboItem.Tag = "devID";
            this.cbInfo.Items.Add(comboItem);
            comboItem = new DevComponents.Editors.ComboItem(stringResurce["lblDeviceName"]);
            comboItem.Tag = "devName";
            this.cbInfo.Items.Add(comboItem);
            comboItem = new DevComponents.Editors.ComboItem(stringResurce["lblCompany"]);
            comboItem.Tag = "company";
            this.cbInfo.Items.Add(comboItem);
            comboItem = new DevComponents.Editors.ComboItem(stringResurce["lblDriver"]);
            comboItem.Tag = "driver";
            this.cbInfo.Items.Add(comboItem);
            comboItem = new DevComponents.Editors.ComboItem(stringResurce["lblLine"]);
            comboItem.Tag = "plateNum";
            this.cbInfo.Items.Add(comboItem);
            this.cbInfo.SelectedIndex = 0;
            this.cbInfo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        }
        /// <summary>
        /// Every selection is read whether or not its box is ticked. For example, with the state
        /// box ticked on Offline, the detail box unticked and "  abc " typed, the result is
        /// DevState offline, DevInfo null and DevInfoDesc "abc". DevGroupID is always set, and it
        /// is empty for "All".
        /// </summary>
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            this.Condition = new QueryCfg();
            this.Condition.DevGroupID = ((DevComponents.Editors.ComboItem)this.cbDevGrp.SelectedItem).Tag.ToString();
            // An unchecked state box gives DeviceState.none, meaning no state filter.
            this.Condition.DevState = (this.chkbState.Checked ? ((Common.DeviceState)((DevComponents.Editors.ComboItem)this.cbState.SelectedItem).Tag) : Common.DeviceState.none);
            // A null DevInfo marks the detail filter as off. DevInfoDesc below is filled either
            // way.
            this.Condition.DevInfo = (this.chkbInfo.Checked ? ((DevComponents.Editors.ComboItem)this.cbInfo.SelectedItem).Tag.ToString() : null);
            // Input made only of spaces becomes an empty string.
            this.Condition.DevInfoDesc = this.txbDesc.Text.Trim();
            // Setting DialogResult closes a modal dialog and reports OK to the code that called
            // ShowDialog.
            base.DialogResult = System.Windows.Forms.DialogResult.OK;
        }
        private void FrmQuery_Load(object sender, System.EventArgs e)
        {
            // Language strings are applied before the lists are filled.
            this.Lang_Changing(null, null);
            // The lists are rebuilt on each Load, and each selection is reset to index 0.
            this.InitGUI();
        }
        /// <summary>
        /// This override adds nothing to the base handler, but the Load handler calls it with null
        /// arguments.
        /// </summary>
        protected override void Lang_Changing(object sender, System.EventArgs arg)
        {
            base.Lang_Changing(sender, arg);
           
        }

        private void chkbInfo_CheckedChanged(object sender, System.EventArgs e)
        {
            this.txbDesc.Enabled = this.chkbInfo.Checked;
        }
        /// <summary>
        /// Standard dispose pattern: the container is released only when disposing is true and one
        /// exists.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// AcceptButton makes Enter run btnOK_Click. CancelButton makes Esc close the dialog with
        /// Cancel, and Condition is then left as it was.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.lblDevGrp = new DevComponents.DotNetBar.LabelX();
            this.txbDesc = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.cbDevGrp = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.chkbState = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cbState = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.chkbInfo = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cbInfo = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            base.SuspendLayout();
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnOK.Location = new System.Drawing.Point(311, 106);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(392, 106);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnCancel.TabIndex = 0;
            this.btnCancel.Text = "取消";
            this.lblDevGrp.AutoSize = true;
            this.lblDevGrp.BackgroundStyle.Class = "";
            this.lblDevGrp.Location = new System.Drawing.Point(9, 12);
            this.lblDevGrp.Name = "lblDevGrp";
            this.lblDevGrp.Size = new System.Drawing.Size(74, 18);
            this.lblDevGrp.TabIndex = 1;
            this.lblDevGrp.Text = "所属设备组";
            this.txbDesc.Border.Class = "TextBoxBorder";
            this.txbDesc.Location = new System.Drawing.Point(246, 70);
            this.txbDesc.Name = "txbDesc";
            this.txbDesc.Size = new System.Drawing.Size(221, 21);
            this.txbDesc.TabIndex = 2;
            this.cbDevGrp.DisplayMember = "Text";
            this.cbDevGrp.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbDevGrp.FormattingEnabled = true;
            this.cbDevGrp.ItemHeight = 15;
            this.cbDevGrp.Location = new System.Drawing.Point(119, 12);
            this.cbDevGrp.Name = "cbDevGrp";
            this.cbDevGrp.Size = new System.Drawing.Size(121, 21);
            this.cbDevGrp.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbDevGrp.TabIndex = 3;
            this.chkbState.BackgroundStyle.Class = "";
            this.chkbState.Location = new System.Drawing.Point(9, 41);
            this.chkbState.Name = "chkbState";
            this.chkbState.Size = new System.Drawing.Size(100, 23);
            this.chkbState.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkbState.TabIndex = 4;
            this.chkbState.Text = "状态";
            this.cbState.DisplayMember = "Text";
            this.cbState.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbState.FormattingEnabled = true;
            this.cbState.ItemHeight = 15;
            this.cbState.Location = new System.Drawing.Point(119, 41);
            this.cbState.Name = "cbState";
            this.cbState.Size = new System.Drawing.Size(121, 21);
            this.cbState.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbState.TabIndex = 3;
            this.chkbInfo.BackgroundStyle.Class = "";
            this.chkbInfo.Location = new System.Drawing.Point(9, 70);
            this.chkbInfo.Name = "chkbInfo";
            this.chkbInfo.Size = new System.Drawing.Size(100, 23);
            this.chkbInfo.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkbInfo.TabIndex = 4;
            this.chkbInfo.Text = "资料";
            this.chkbInfo.CheckedChanged += new System.EventHandler(this.chkbInfo_CheckedChanged);
            this.cbInfo.DisplayMember = "Text";
            this.cbInfo.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbInfo.FormattingEnabled = true;
            this.cbInfo.ItemHeight = 15;
            this.cbInfo.Location = new System.Drawing.Point(119, 70);
            this.cbInfo.Name = "cbInfo";
            this.cbInfo.Size = new System.Drawing.Size(121, 21);
            this.cbInfo.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbInfo.TabIndex = 3;
            base.AcceptButton = this.btnOK;
            base.AutoScaleDimensions = new System.Drawing.SizeF(7f, 15f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.CancelButton = this.btnCancel;
            base.ClientSize = new System.Drawing.Size(476, 137);
            base.Controls.Add(this.chkbInfo);
            base.Controls.Add(this.cbInfo);
            base.Controls.Add(this.cbState);
            base.Controls.Add(this.chkbState);
            base.Controls.Add(this.cbDevGrp);
            base.Controls.Add(this.txbDesc);
            base.Controls.Add(this.lblDevGrp);
            base.Controls.Add(this.btnCancel);
            base.Controls.Add(this.btnOK);
            this.Font = new System.Drawing.Font("Arial", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            base.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            base.MaximizeBox = false;
            base.Name = "FrmQueryDevDetail";
            base.ShowIcon = true;
            base.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "筛选";
            base.Load += new System.EventHandler(this.FrmQuery_Load);
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
