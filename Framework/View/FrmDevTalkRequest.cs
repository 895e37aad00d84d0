/*
 * Runs the dialog for a device's incoming audio talk request, letting the user accept, reject or
 * later stop the talk, with every answer sent through the shared ConstDefine.DataTransceiver.
 * DevID and RequestID should be set before the form loads, since Load puts the device ID into the
 * message. Load raises DevListen.IsWorking and, when auto pick-up is configured, starts a timer
 * that accepts the request after the delay. FormClosed clears that flag and disposes the timer.
 * The _done and _talking fields decide what closing the form sends: a stop of the audio talk, a
 * rejection, or nothing. ReceiveStopRequest and DevOffline let other code update the open dialog.
 */
#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Common;
using Common.Data;
using Common.Localizable;
using Common.SysConfig;
using Common.View;

#endregion

namespace Framework.View
{
    public partial class FrmDevTalkRequest : VMS_Form
    {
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
            this.btnStartTalk = new DevComponents.DotNetBar.ButtonX();
            this.btnReject = new DevComponents.DotNetBar.ButtonX();
            this.lblMsg = new DevComponents.DotNetBar.LabelX();
            this.btnStopTalk = new DevComponents.DotNetBar.ButtonX();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnStartTalk
            // 
            this.btnStartTalk.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnStartTalk.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btnStartTalk.FocusCuesEnabled = false;
            this.btnStartTalk.Location = new System.Drawing.Point(85, 95);
            this.btnStartTalk.Name = "btnStartTalk";
            this.btnStartTalk.Size = new System.Drawing.Size(75, 23);
            this.btnStartTalk.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnStartTalk.TabIndex = 0;
            this.btnStartTalk.Text = "开始对讲";
            this.btnStartTalk.Click += new System.EventHandler(this.btnStartTalk_Click);
            // 
            // btnReject
            // 
            this.btnReject.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnReject.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btnReject.FocusCuesEnabled = false;
            this.btnReject.Location = new System.Drawing.Point(247, 95);
            this.btnReject.Name = "btnReject";
            this.btnReject.Size = new System.Drawing.Size(75, 23);
            this.btnReject.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnReject.TabIndex = 0;
            this.btnReject.Text = "拒绝请求";
            this.btnReject.Click += new System.EventHandler(this.btnReject_Click);
            // 
            // lblMsg
            // 
            // 
            // 
            // 
            this.lblMsg.BackgroundStyle.Class = "";
            this.lblMsg.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblMsg.ForeColor = System.Drawing.Color.White;
            this.lblMsg.Location = new System.Drawing.Point(0, 0);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(326, 50);
            this.lblMsg.TabIndex = 1;
            this.lblMsg.Text = "msg";
            // 
            // btnStopTalk
            // 
            this.btnStopTalk.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnStopTalk.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btnStopTalk.FocusCuesEnabled = false;
            this.btnStopTalk.Location = new System.Drawing.Point(166, 95);
            this.btnStopTalk.Name = "btnStopTalk";
            this.btnStopTalk.Size = new System.Drawing.Size(75, 23);
            this.btnStopTalk.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnStopTalk.TabIndex = 0;
            this.btnStopTalk.Text = "停止对讲";
            this.btnStopTalk.Click += new System.EventHandler(this.btnStopTalk_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(79,87,109);
            this.panel1.Controls.Add(this.btnReject);
            this.panel1.Controls.Add(this.lblMsg);
            this.panel1.Controls.Add(this.btnStartTalk);
            this.panel1.Controls.Add(this.btnStopTalk);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(326, 122);
            this.panel1.TabIndex = 2;
            // 
            // FrmDevTalkRequest
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(326, 122);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmDevTalkRequest";
            this.ShowIcon = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "设备0000请求对讲！";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmDevTalkRequest_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmDevTalkRequest_FormClosed);
            this.Load += new System.EventHandler(this.FrmDevTalkRequest_Load);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.ButtonX btnStartTalk;
        private DevComponents.DotNetBar.ButtonX btnReject;
        private DevComponents.DotNetBar.LabelX lblMsg;
        private DevComponents.DotNetBar.ButtonX btnStopTalk;
        private System.Windows.Forms.Panel panel1;

        /// <summary>
        /// Device ID shown in the message texts and passed to StartAudioTalk.
        /// </summary>
        private string _devID = string.Empty;       
        /// <summary>
        /// Request ID passed back in HandleDevTalkRequest when answering.
        /// </summary>
        private int _requestID;
        /// <summary>
        /// _talking is true only between starting the talk and stopping it, or until the device
        /// goes offline.
        /// </summary>
        private bool _talking;
        /// <summary>
        /// _done becomes true once the request has been answered, by accepting or rejecting.
        /// Closing the form then sends no second answer.
        /// </summary>
        private bool _done;
        private Timer _timer;

        public FrmDevTalkRequest()
        {
            InitializeComponent();
            this.StartPosition = FormStartPosition.CenterParent;
        }

        public string DevID
        {
            get { return this._devID; }
            set { this._devID = value; }
        }

        public int RequestID
        {
            get { return this._requestID; }
            set { this._requestID = value; }
        }

        public bool Talking
        {
            get { return this._talking; }
        }

        /// <summary>
        /// 窗体加载时收语言变化的消息，避免其他窗体打开时偶发加载了此窗体，从而收到其他窗体语言消息的情况。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmDevTalkRequest_Load(object sender, EventArgs e)
        {
            // Called before the text below is formatted, since that line reads msgRequesting from
            // DictStrForLang.
            Lang_Changing(null, null);
            this.lblMsg.Text = string.Format(this.DictStrForLang["msgRequesting"],this._devID);
            this.btnStopTalk.Enabled = false;
            // IsWorking stays true while this form is open and is cleared in FormClosed.
            ConfigMng.FunConfig.DevListen.IsWorking = true;
            if (ConfigMng.FunConfig.DevListen.AutoPickUp )
            {
                this._timer = new Timer();
                // Interval is in milliseconds, so an AutoDelaySeconds of 2.5 gives 2500. The cast
                // drops any fraction of a millisecond.
                this._timer.Interval = (int)(ConfigMng.FunConfig.DevListen.AutoDelaySeconds * 1000);
                this._timer.Tick +=new EventHandler(_timer_Tick);
                this._timer.Enabled = true;
                this._timer.Start();
            }
        }

        /// <summary>
        /// The timer is disabled before accepting, so the automatic pick-up fires only once.
        /// </summary>
        private void _timer_Tick(object sender, EventArgs e)
        {
            this._timer.Enabled = false;
            btnStartTalk_Click(null, null);
        }

        private void FrmDevTalkRequest_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing during a talk asks for confirmation. Answering No cancels the close and the
            // talk goes on.
            if (this._talking)
            {
                if (MsgBox.YesNo(this.DictStrForLang["msgSureExit"]) == DialogResult.Yes)
                {
                    // Yes passes false to StartAudioTalk to end the talk, and the close then goes
                    // ahead.
                    Common.Data.ConstDefine.DataTransceiver.StartAudioTalk(this._devID, false);
                }
                else
                {
                    e.Cancel = true;
                }
            }
            else
            {
                if (!this._done)
                {
                    // Closing an unanswered request rejects it. The handler sets _done before
                    // Close, so the nested close sends nothing more.
                    btnReject_Click(null, null);
                }
            }      
        }
        private void FrmDevTalkRequest_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The timer exists only when auto pick-up was on at load.
            if (this._timer != null)
            {
                this._timer.Dispose();
            }
            // Runs on every way the form closes, so the flag set in Load is always cleared here.
            ConfigMng.FunConfig.DevListen.IsWorking = false;
        }
        private void btnStartTalk_Click(object sender, EventArgs e)
        {
            // A manual accept stops any pending automatic pick-up, so the request is answered only
            // once.
            if (this._timer != null && this._timer.Enabled)
            {
                this._timer.Stop();
                this._timer.Enabled = false;
            }

            // The request is answered before the audio talk is started.
            Common.Data.ConstDefine.DataTransceiver.HandleDevTalkRequest(this._requestID, true);
            // true starts the audio talk with the device; the same call with false stops it.
            Common.Data.ConstDefine.DataTransceiver.StartAudioTalk(this._devID, true);
            this.lblMsg.Text = string.Format(this.DictStrForLang["msgTalking"],this._devID);
            this.btnStartTalk.Enabled = false;
            this.btnReject.Enabled = false;
            this.btnStopTalk.Enabled = true;
            // Both flags are set last. From here on, closing the form asks for confirmation
            // instead of rejecting.
            this._done = true;
            this._talking = true;
        }

        private void btnStopTalk_Click(object sender, EventArgs e)
        {
            Common.Data.ConstDefine.DataTransceiver.StartAudioTalk(this._devID, false);
            this.btnStopTalk.Enabled = false;
            // _talking is cleared before Close, so FormClosing does not ask again. _done is
            // already true, so nothing is rejected.
            this._talking = false;
            this.Close();
        }

        private void btnReject_Click(object sender, EventArgs e)
        {
            // false sends the rejection for this request ID.
            Common.Data.ConstDefine.DataTransceiver.HandleDevTalkRequest(this._requestID, false);
            this._done = true;
            // Close runs FormClosing, which sees _done already true and sends no second rejection.
            this.Close();
        }

        /// <summary>
        /// Updates the text when the device withdraws its request, while the dialog stays open.
        /// </summary>
        internal void ReceiveStopRequest()
        {
            // Only the text changes; the buttons keep their state.
            this.lblMsg.Text = string.Format(this.DictStrForLang["msgRequestingStop"], this._devID);
        }

        internal void DevOffline()
        {
            // Uses the localized message when the table has the key, and falls back to built-in
            // text otherwise.
            this.lblMsg.Text = LangMng.DictStrTableMsg.ContainsKey("infoDeviceOff") ? LangMng.DictStrTableMsg["infoDeviceOff"] : "设备已离线！";
            this.btnStartTalk.Enabled = false;
            this.btnReject.Enabled = false;
            this.btnStartTalk.Enabled = false;
            // _done is left as it is, so closing an unanswered request after this still sends a
            // rejection.
            if (this._talking)
            {
                // An ongoing talk is stopped at once. Clearing _talking means a later close no
                // longer asks for confirmation.
                Common.Data.ConstDefine.DataTransceiver.StartAudioTalk(this._devID, false);
                this.btnStopTalk.Enabled = false;
                this._talking = false;
            }
        } 
    }

}
