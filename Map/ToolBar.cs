/*
 * Two buttons that drive the map page's layout through the ClientCtrl given by the write-only
 * property. The position button flips the stored video-window layout setting between bottom and
 * right, updates its caption, then has ClientCtrl lay the page out again. The float button asks
 * ClientCtrl to float the map. Captions come from the language dictionary with built-in fallback
 * text, and are refreshed on load and on each language change. Handlers subscribed to eCmdFire are
 * kept in _cmdFire.
 */
using System;
using System.Collections.Generic;
using Common.View;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using System.Drawing;
using Common.Localizable;
using Common.SysConfig;
using Common;
using Map.Controller;
using System.ComponentModel;
using System.Threading;

namespace Map.View
{
    public class ToolBar : VMS_Ctrl
    {
        #region  声明
        private System.ComponentModel.IContainer components;
        private ButtonX btnVideoWinPosition;
        private ButtonX btnMapFloat;
        ClientCtrl _clientCtrl;
        CmdExecute _cmdFire;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Designer layout: two 69×25 buttons side by side on a 286×28 strip. The second starts at
        /// x = 81, which is the first button's x of 6 plus its width of 69 plus a 6-pixel gap.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnVideoWinPosition = new DevComponents.DotNetBar.ButtonX();
            this.btnMapFloat = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            // 
            // btnVideoWinPosition
            // 
            this.btnVideoWinPosition.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnVideoWinPosition.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btnVideoWinPosition.FocusCuesEnabled = false;
            this.btnVideoWinPosition.Font = new System.Drawing.Font("Arial", 9);
            this.btnVideoWinPosition.ForeColor = System.Drawing.Color.White;
            this.btnVideoWinPosition.Location = new System.Drawing.Point(6, 1);
            this.btnVideoWinPosition.Name = "btnVideoWinPosition";
            this.btnVideoWinPosition.PopupSide = DevComponents.DotNetBar.ePopupSide.Left;
            this.btnVideoWinPosition.Size = new System.Drawing.Size(69, 25);
            this.btnVideoWinPosition.TabIndex = 10;
            this.btnVideoWinPosition.Text = "横";
            this.btnVideoWinPosition.Click += new System.EventHandler(this.buttonXHor_Click);
            // 
            // btnMapFloat
            // 
            this.btnMapFloat.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btnMapFloat.FocusCuesEnabled = false;
            this.btnMapFloat.Font = new System.Drawing.Font("Arial", 9);
            this.btnMapFloat.ForeColor = System.Drawing.Color.White;
            this.btnMapFloat.Location = new System.Drawing.Point(81, 1);
            this.btnMapFloat.Name = "btnMapFloat";
            this.btnMapFloat.Size = new System.Drawing.Size(69, 25);
            this.btnMapFloat.TabIndex = 11;
            this.btnMapFloat.Text = "浮动";
            this.btnMapFloat.Click += new System.EventHandler(this.btnMapFloat_Click);
            // 
            // ToolBar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(79, 87, 109);
            this.Controls.Add(this.btnVideoWinPosition);
            this.Controls.Add(this.btnMapFloat);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "ToolBar";
            this.Size = new System.Drawing.Size(286, 28);
            this.Load += new System.EventHandler(this.ToolBar_Load);
            this.ResumeLayout(false);

        }
        #endregion

        #region 消息钩子
        /// <summary>
        /// Same compare-and-swap subscription as ClientCtrl.eCmdFire: it retries until no other
        /// thread has changed the handler list in between.
        /// </summary>
        internal event CmdExecute eCmdFire
        {
            add
            {
                CmdExecute current = _cmdFire;
                CmdExecute previous;
                do
                {
                    previous = current;
                    CmdExecute combined = (CmdExecute)Delegate.Combine(previous, value);
                    // CompareExchange stores combined only if _cmdFire still holds previous, and
                    // returns what it found. If the return differs from previous, another
                    // subscription landed in between, so the loop combines again from that newer
                    // list.
                    current = Interlocked.CompareExchange(ref _cmdFire, combined, previous);
                } while (current != previous);
            }
            remove
            {
                CmdExecute current = _cmdFire;
                CmdExecute previous;
                do
                {
                    previous = current;
                    // Delegate.Remove returns the list unchanged when value is not subscribed, so
                    // removing an unknown handler just swaps in the same list and exits.
                    CmdExecute reduced = (CmdExecute)Delegate.Remove(previous, value);
                    current = Interlocked.CompareExchange(ref _cmdFire, reduced, previous);
                } while (current != previous);
            }
        } 
        #endregion

        /// <summary>
        /// Write-only. ClientCtrl's constructor sets it to itself so the button can re-run its
        /// layout.
        /// </summary>
        public ClientCtrl ClientCtrl
        {
            set 
            {
                _clientCtrl = value;
            }
        }


        public ToolBar()
        {
            InitializeComponent();
            Name = typeof(ToolBar).Name;
            // Hidden without real video, matching ClientCtrl, which hides the video panel in the
            // same case.
            this.btnVideoWinPosition.Visible = AppConfig.ConfigMng.FunConfig.RealVideo;
        }

        #region 切换视频窗口放置方式
        /// <summary>
        /// Toggles between bottom and right. Any value other than "B", including an unset one,
        /// switches to bottom. _clientCtrl must be assigned before the first click.
        /// </summary>
        private void buttonXHor_Click(object sender, EventArgs e)
        {
            // The setting is compared as the enum member's name. For example, a stored "R" (or an
            // empty value) fails this test and takes the else branch, becoming "B" with the
            // videoWinX caption.
            if (ConfigMng.FacConfig.FormLayoutCfg.Map.VideoWinLayout == VideoWinDock.B.ToString())
            {
                ConfigMng.FacConfig.FormLayoutCfg.Map.VideoWinLayout = VideoWinDock.R.ToString();

                // When the current language has no entry for the key, the built-in caption is
                // shown instead of throwing on the dictionary lookup.
                btnVideoWinPosition.Text = DictStrForLang.ContainsKey("videoWinY") ? DictStrForLang["videoWinY"] : "竖";

            }
            else
            {
                ConfigMng.FacConfig.FormLayoutCfg.Map.VideoWinLayout = VideoWinDock.B.ToString();

                btnVideoWinPosition.Text = DictStrForLang.ContainsKey("videoWinX") ? DictStrForLang["videoWinX"] : "横";

            }

            // Applies the new setting at once; LayoutMap does nothing when real video is off.
            _clientCtrl.LayoutMap();
        } 
        #endregion

        #region 多语言选择
        /// <summary>
        /// The caption follows the stored layout. For a value that is neither "B" nor "R", it keeps
        /// its previous text.
        /// </summary>
        protected override void Lang_Changing(object sender, EventArgs arg)
        {
            base.Lang_Changing(sender, arg);

            // Read again here rather than cached, so the caption follows a change made by the
            // click handler or loaded from saved settings.
            if (ConfigMng.FacConfig.FormLayoutCfg.Map.VideoWinLayout == VideoWinDock.B.ToString())
            {
                btnVideoWinPosition.Text = DictStrForLang.ContainsKey("videoWinX") ? DictStrForLang["videoWinX"] : "横";
            }
            else if (ConfigMng.FacConfig.FormLayoutCfg.Map.VideoWinLayout == VideoWinDock.R.ToString())
            {
                btnVideoWinPosition.Text = DictStrForLang.ContainsKey("videoWinY") ? DictStrForLang["videoWinY"] : "竖";
            }
        } 
        #endregion


        private void btnMapFloat_Click(object sender, EventArgs e)
        {
            // Depends on the ClientCtrl property having been set, in the same way as the position
            // button.
            _clientCtrl.MapFloat();
        }

        private void ToolBar_Load(object sender, EventArgs e)
        {
            // Runs once on load so the caption matches the saved layout rather than the designer
            // default.
            Lang_Changing(null, null);
        }

     
    }
}
