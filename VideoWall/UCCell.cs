/*
 * A video-wall tile control. Dropping a channel node from the device tree onto the tile opens a
 * live stream for that channel through ConstDefine.DataTransceiver and moves the tile to Starting.
 * Frames for that stream are then fed to ProcessVideoFlow. The first header frame connects the
 * host-assigned Decoder and moves the tile to Running, and audio and video frames are forwarded to
 * the decoder. StopVideo closes the stream, clears the device and returns the tile to Stoped,
 * whether it is called from the menu, a failed connect or logout. The State setter is the one
 * place that updates the background, the Stop menu and the StartWork/StopWork events. Decoder must
 * be set before frames arrive or ShowBaseInfo is called.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using Communicate;
using Common;
using Common.Data;
using Common.SysConfig;
using Common.Localizable;

namespace VideoWall
{
    /// <summary>
    /// Holds at most one live stream at a time, identified by _realVideoHandle, and forwards it to
    /// one decoder channel given by Decoder and DecoderCH.
    /// </summary>
    public class UCCell : Common.View.VMS_Ctrl
    {
        private IContainer components = null;
        private ContextMenuStrip menu;
        private ToolStripMenuItem menuiStop;
        private Panel pnlCell;
        private ToolTip toolTip1;
        private Label lblDecCHT;
        private Label lblDecAddressT;
        private Label lblState;
        private Label lblFrameSize;
        private Label lblDecCH;
        private Label lblDecAddress;
        private Label lblDec;
        private Label lblDecT;
        private Label lblStateT;
        private Label lblFrameSizeT;
        private Label lblDevCHT;
        private Label lblDevT;
        private Label lblDevCH;
        private Label lblDev;

        /// <summary>
        /// Tells ProcessVideoFlow whether success has already been reported for the current stream.
        /// Without it, every header frame on a connected decoder would raise Running and the
        /// success message again. StopVideo clears it.
        /// </summary>
        private bool _sendDataToWallSuccess;

        /// <summary>
        /// Each tile subscribes to the static CommonEvent events here, and only Dispose removes
        /// them, so a tile that is never disposed keeps receiving them.
        /// </summary>
        public UCCell()
        {
            InitializeComponent();
            // Going through the setter applies the stopped background and disables Stop from the
            // start.
            State = WallCellState.Stoped;

            // The designer texts of these labels are blanked, so a new tile shows no decoder or
            // stream details until ShowBaseInfo or a drop fills them.
            lblState.Text = "";
            lblDec.Text = "";
            lblDecAddress.Text = "";
            lblDecCH.Text = "";
            lblFrameSize.Text = "";

            CommonEvent.DeviceOffline += new EventHandler(CommonEvent_DeviceOffline);
            CommonEvent.DeviceOnline += new EventHandler(CommonEvent_DeviceOnline);
            CommonEvent.UserLogout += new EventHandler(CommonEvent_UserLogout);
        }

        protected override void Dispose(bool disposing)
        {
            // A removed tile ends its live stream and no longer follows the device events.
            if (disposing)
            {
                // A nonzero handle means a live stream is still open, so it is stopped before the
                // tile goes away.
                if (_realVideoHandle != 0)
                    StopVideo();
                // Removing with a new delegate instance works because delegates compare equal when
                // their target and method match.
                CommonEvent.DeviceOffline -= new EventHandler(CommonEvent_DeviceOffline);
                CommonEvent.DeviceOnline -= new EventHandler(CommonEvent_DeviceOnline);
                CommonEvent.UserLogout -= new EventHandler(CommonEvent_UserLogout);
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Left-column captions sit at x 3 and value labels at x 92 in matching rows. The context
        /// menu is attached to the panel, which fills the control except for a 2 px margin.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuiStop = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlCell = new System.Windows.Forms.Panel();
            this.lblDecCHT = new System.Windows.Forms.Label();
            this.lblDecAddressT = new System.Windows.Forms.Label();
            this.lblState = new System.Windows.Forms.Label();
            this.lblFrameSize = new System.Windows.Forms.Label();
            this.lblDecCH = new System.Windows.Forms.Label();
            this.lblDecAddress = new System.Windows.Forms.Label();
            this.lblDec = new System.Windows.Forms.Label();
            this.lblDecT = new System.Windows.Forms.Label();
            this.lblStateT = new System.Windows.Forms.Label();
            this.lblFrameSizeT = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.lblDev = new System.Windows.Forms.Label();
            this.lblDevCH = new System.Windows.Forms.Label();
            this.lblDevT = new System.Windows.Forms.Label();
            this.lblDevCHT = new System.Windows.Forms.Label();
            this.menu.SuspendLayout();
            this.pnlCell.SuspendLayout();
            this.SuspendLayout();
            // 
            // menu
            // 
            this.menu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuiStop});
            this.menu.Name = "menu";
            this.menu.Size = new System.Drawing.Size(95, 26);
            // 
            // menuiStop
            // 
            this.menuiStop.Name = "menuiStop";
            this.menuiStop.Size = new System.Drawing.Size(94, 22);
            this.menuiStop.Text = "停止";
            this.menuiStop.Click += new System.EventHandler(this.menuiStop_Click);
            // 
            // pnlCell
            // 
            this.pnlCell.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(87)))), ((int)(((byte)(109)))));
            this.pnlCell.BackgroundImage = global::VideoWall.Properties.Resources.wallCell;
            this.pnlCell.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pnlCell.ContextMenuStrip = this.menu;
            this.pnlCell.Controls.Add(this.lblDevCHT);
            this.pnlCell.Controls.Add(this.lblDevT);
            this.pnlCell.Controls.Add(this.lblDecCHT);
            this.pnlCell.Controls.Add(this.lblDecAddressT);
            this.pnlCell.Controls.Add(this.lblState);
            this.pnlCell.Controls.Add(this.lblDevCH);
            this.pnlCell.Controls.Add(this.lblFrameSize);
            this.pnlCell.Controls.Add(this.lblDev);
            this.pnlCell.Controls.Add(this.lblDecCH);
            this.pnlCell.Controls.Add(this.lblDecAddress);
            this.pnlCell.Controls.Add(this.lblDec);
            this.pnlCell.Controls.Add(this.lblDecT);
            this.pnlCell.Controls.Add(this.lblStateT);
            this.pnlCell.Controls.Add(this.lblFrameSizeT);
            this.pnlCell.Location = new System.Drawing.Point(2, 2);
            this.pnlCell.Name = "pnlCell";
            this.pnlCell.Size = new System.Drawing.Size(246, 246);
            this.pnlCell.TabIndex = 3;
            this.pnlCell.Click += new System.EventHandler(this.pnlCell_Click);
            // 
            // lblDecCHT
            // 
            this.lblDecCHT.BackColor = System.Drawing.Color.Transparent;
            this.lblDecCHT.ForeColor = System.Drawing.Color.White;
            this.lblDecCHT.Location = new System.Drawing.Point(3, 40);
            this.lblDecCHT.Name = "lblDecCHT";
            this.lblDecCHT.Size = new System.Drawing.Size(86, 15);
            this.lblDecCHT.TabIndex = 1;
            this.lblDecCHT.Text = "解码通道：";
            this.lblDecCHT.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDecAddressT
            // 
            this.lblDecAddressT.BackColor = System.Drawing.Color.Transparent;
            this.lblDecAddressT.ForeColor = System.Drawing.Color.White;
            this.lblDecAddressT.Location = new System.Drawing.Point(3, 22);
            this.lblDecAddressT.Name = "lblDecAddressT";
            this.lblDecAddressT.Size = new System.Drawing.Size(86, 15);
            this.lblDecAddressT.TabIndex = 1;
            this.lblDecAddressT.Text = "解码器地址：";
            this.lblDecAddressT.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblState
            // 
            this.lblState.AutoSize = true;
            this.lblState.BackColor = System.Drawing.Color.Transparent;
            this.lblState.ForeColor = System.Drawing.Color.White;
            this.lblState.Location = new System.Drawing.Point(92, 121);
            this.lblState.Name = "lblState";
            this.lblState.Size = new System.Drawing.Size(43, 15);
            this.lblState.TabIndex = 1;
            this.lblState.Text = "未启动";
            // 
            // lblFrameSize
            // 
            this.lblFrameSize.AutoSize = true;
            this.lblFrameSize.BackColor = System.Drawing.Color.Transparent;
            this.lblFrameSize.ForeColor = System.Drawing.Color.White;
            this.lblFrameSize.Location = new System.Drawing.Point(92, 104);
            this.lblFrameSize.Name = "lblFrameSize";
            this.lblFrameSize.Size = new System.Drawing.Size(52, 15);
            this.lblFrameSize.TabIndex = 1;
            this.lblFrameSize.Text = "555.231";
            // 
            // lblDecCH
            // 
            this.lblDecCH.AutoSize = true;
            this.lblDecCH.BackColor = System.Drawing.Color.Transparent;
            this.lblDecCH.ForeColor = System.Drawing.Color.White;
            this.lblDecCH.Location = new System.Drawing.Point(92, 40);
            this.lblDecCH.Name = "lblDecCH";
            this.lblDecCH.Size = new System.Drawing.Size(14, 15);
            this.lblDecCH.TabIndex = 1;
            this.lblDecCH.Text = "1";
            // 
            // lblDecAddress
            // 
            this.lblDecAddress.AutoSize = true;
            this.lblDecAddress.BackColor = System.Drawing.Color.Transparent;
            this.lblDecAddress.ForeColor = System.Drawing.Color.White;
            this.lblDecAddress.Location = new System.Drawing.Point(92, 22);
            this.lblDecAddress.Name = "lblDecAddress";
            this.lblDecAddress.Size = new System.Drawing.Size(117, 15);
            this.lblDecAddress.TabIndex = 1;
            this.lblDecAddress.Text = "192.168.3.222:2000";
            // 
            // lblDec
            // 
            this.lblDec.AutoSize = true;
            this.lblDec.BackColor = System.Drawing.Color.Transparent;
            this.lblDec.ForeColor = System.Drawing.Color.White;
            this.lblDec.Location = new System.Drawing.Point(92, 4);
            this.lblDec.Name = "lblDec";
            this.lblDec.Size = new System.Drawing.Size(68, 15);
            this.lblDec.TabIndex = 1;
            this.lblDec.Text = "朗驰9301R";
            // 
            // lblDecT
            // 
            this.lblDecT.BackColor = System.Drawing.Color.Transparent;
            this.lblDecT.ForeColor = System.Drawing.Color.White;
            this.lblDecT.Location = new System.Drawing.Point(3, 4);
            this.lblDecT.Name = "lblDecT";
            this.lblDecT.Size = new System.Drawing.Size(86, 15);
            this.lblDecT.TabIndex = 1;
            this.lblDecT.Text = "解码器：";
            this.lblDecT.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblStateT
            // 
            this.lblStateT.BackColor = System.Drawing.Color.Transparent;
            this.lblStateT.ForeColor = System.Drawing.Color.White;
            this.lblStateT.Location = new System.Drawing.Point(3, 121);
            this.lblStateT.Name = "lblStateT";
            this.lblStateT.Size = new System.Drawing.Size(86, 15);
            this.lblStateT.TabIndex = 1;
            this.lblStateT.Text = "状态：";
            this.lblStateT.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblFrameSizeT
            // 
            this.lblFrameSizeT.BackColor = System.Drawing.Color.Transparent;
            this.lblFrameSizeT.ForeColor = System.Drawing.Color.White;
            this.lblFrameSizeT.Location = new System.Drawing.Point(3, 104);
            this.lblFrameSizeT.Name = "lblFrameSizeT";
            this.lblFrameSizeT.Size = new System.Drawing.Size(86, 15);
            this.lblFrameSizeT.TabIndex = 1;
            this.lblFrameSizeT.Text = "帧大小（b）：";
            this.lblFrameSizeT.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDev
            // 
            this.lblDev.AutoSize = true;
            this.lblDev.BackColor = System.Drawing.Color.Transparent;
            this.lblDev.ForeColor = System.Drawing.Color.White;
            this.lblDev.Location = new System.Drawing.Point(92, 58);
            this.lblDev.Name = "lblDev";
            this.lblDev.Size = new System.Drawing.Size(42, 15);
            this.lblDev.TabIndex = 1;
            this.lblDev.Text = "10010";
            // 
            // lblDevCH
            // 
            this.lblDevCH.AutoSize = true;
            this.lblDevCH.BackColor = System.Drawing.Color.Transparent;
            this.lblDevCH.ForeColor = System.Drawing.Color.White;
            this.lblDevCH.Location = new System.Drawing.Point(92, 76);
            this.lblDevCH.Name = "lblDevCH";
            this.lblDevCH.Size = new System.Drawing.Size(14, 15);
            this.lblDevCH.TabIndex = 1;
            this.lblDevCH.Text = "1";
            // 
            // lblDevT
            // 
            this.lblDevT.BackColor = System.Drawing.Color.Transparent;
            this.lblDevT.ForeColor = System.Drawing.Color.White;
            this.lblDevT.Location = new System.Drawing.Point(3, 58);
            this.lblDevT.Name = "lblDevT";
            this.lblDevT.Size = new System.Drawing.Size(86, 15);
            this.lblDevT.TabIndex = 1;
            this.lblDevT.Text = "设备：";
            this.lblDevT.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDevCHT
            // 
            this.lblDevCHT.BackColor = System.Drawing.Color.Transparent;
            this.lblDevCHT.ForeColor = System.Drawing.Color.White;
            this.lblDevCHT.Location = new System.Drawing.Point(3, 76);
            this.lblDevCHT.Name = "lblDevCHT";
            this.lblDevCHT.Size = new System.Drawing.Size(86, 15);
            this.lblDevCHT.TabIndex = 1;
            this.lblDevCHT.Text = "设备通道：";
            this.lblDevCHT.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // UCCell
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Lime;
            this.Controls.Add(this.pnlCell);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "UCCell";
            this.Size = new System.Drawing.Size(250, 250);
            this.Load += new System.EventHandler(this.UCCell_Load);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.UCCell_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.UCCell_DragEnter);
            this.menu.ResumeLayout(false);
            this.pnlCell.ResumeLayout(false);
            this.pnlCell.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Runs on every tile subscribed to UserLogout, whatever device it shows.
        /// </summary>
        void CommonEvent_UserLogout(object sender, EventArgs e)
        {
            // Only a running tile is stopped on logout. A tile in Starting or Stoped is left as it
            // is.
            if (State == WallCellState.Running)
            {
                // The text comes from the shared LangMng message table instead of the per-control
                // DictStrForLang used elsewhere. The literal is used when the key is missing.
                string wrnConnectionShutdown = LangMng.DictStrTableMsg.ContainsKey("wrnConnectionShutdown") ? LangMng.DictStrTableMsg["wrnConnectionShutdown"] : "与服务器连接已断开！";
                // Stopping clears the info line, so the warning is shown after it.
                StopVideo();
                ShowLiveInfo(wrnConnectionShutdown);
            }
        }

        #region 自定义事件

        /// <summary>
        /// Backing delegate for NewMessage. The explicit accessors keep it as a field that
        /// PoPMessage can invoke directly, and removing a handler that was never added leaves it
        /// unchanged.
        /// </summary>
        private EventHandler UartMessage;
        /// <summary>
        /// 新的信息
        /// </summary>
        public event EventHandler NewMessage
        {
            add
            {
                UartMessage = (EventHandler)Delegate.Combine(UartMessage, value);
            }
            remove
            {
                UartMessage = (EventHandler)Delegate.Remove(UartMessage, value);
            }
        }

        /// <summary>
        /// Invoked by the State setter when the state changes to Running.
        /// </summary>
        private EventHandler RelStartWork;
        /// <summary>
        /// 开始工作
        /// </summary>
        public event EventHandler StartWork
        {
            add
            {
                RelStartWork = (EventHandler)Delegate.Combine(RelStartWork, value);
            }
            remove
            {
                RelStartWork = (EventHandler)Delegate.Remove(RelStartWork, value);
            }
        }

        /// <summary>
        /// Invoked by the State setter when the state changes to Stoped, including through
        /// StopVideo.
        /// </summary>
        private EventHandler RelStopWork;
        /// <summary>
        /// 结束工作
        /// </summary>
        public event EventHandler StopWork
        {
            add
            {
                RelStopWork = (EventHandler)Delegate.Combine(RelStopWork, value);
            }
            remove
            {
                RelStopWork = (EventHandler)Delegate.Remove(RelStopWork, value);
            }
        }

        #endregion

        /// <summary>
        /// Called once from UCCell_Load, so the base runs its language handling for this tile after
        /// loading.
        /// </summary>
        protected override void Lang_Changing(object sender, EventArgs arg)
        {
            // The base call runs under the fixed name "UCCell", so every tile uses the same name
            // during it. The instance name is restored afterwards, even when the base call throws.
            string name = Name;
            Name = "UCCell";
            try
            {
                base.Lang_Changing(sender, arg);
            }
            catch { }
            Name = name;
        }

        private bool _haveReceiveIFrame;//是否收到I帧

        /// <summary>
        /// Set by a drop and cleared by StopVideo, so it is non-null only while a stream has been
        /// started on this tile.
        /// </summary>
        private Device _dev;
        /// <summary>
        /// 设备指针
        /// </summary>
        public Device Device
        {
            get { return _dev; }
        }

        /// <summary>
        /// One-based channel number, set on a drop from the tree node's zero-based channel.
        /// </summary>
        private int _channelID;
        /// <summary>
        /// 通道号
        /// </summary>
        public int ChannelID
        {
            get { return _channelID; }
        }

        /// <summary>
        /// Zero means no live stream is open. A drop sets it, and StopVideo closes the stream and
        /// resets it to 0.
        /// </summary>
        private int _realVideoHandle;
        /// <summary>
        /// 视频句柄
        /// </summary>
        public int VideoHandle
        {
            get { return _realVideoHandle; }
        }

        /// <summary>
        /// ProcessVideoFlow and ShowBaseInfo both dereference this, so the host must assign it
        /// before streaming or showing info.
        /// </summary>
        private VideoDCoder _decoder;
        /// <summary>
        /// 指向的解码器
        /// </summary>
        public VideoDCoder Decoder
        {
            get { return _decoder; }
            set { _decoder = value; }
        }

        /// <summary>
        /// Zero-based here, while ShowBaseInfo shows it plus one.
        /// </summary>
        private int _decoderCH;
        /// <summary>
        /// 指向的解码器通道（0开始）
        /// </summary>
        public int DecoderCH
        {
            get { return _decoderCH; }
            set { _decoderCH = value; }
        }

        private int _index;
        /// <summary>
        /// 索引（0开始）
        /// </summary>
        public int Index
        {
            get { return _index; }
            set { _index = value; }
        }
        
        private WallCellState _state;
        /// <summary>
        /// 当前状态
        /// </summary>
        public WallCellState State
        {
            get { return _state; }
            set
            {
                // The comparison is taken before the assignment. The menu and background are
                // refreshed on every set, but the events fire only on an actual change: setting
                // Stoped twice raises StopWork once.
                bool changed = _state != value;
                _state = value;
                SetMenuState(value);
                // Going on the wall and leaving it are told to the host.
                EventHandler work = value == WallCellState.Running ? RelStartWork : value == WallCellState.Stoped ? RelStopWork : null;
                if (changed && work != null)
                    work(this, EventArgs.Empty);
            }
        }
        /// <summary>
        /// 处理设备上线
        /// </summary>
        private void CommonEvent_DeviceOnline(object sender, EventArgs e)
        {
            // The device events carry the device ID as their sender, so it is compared with
            // _dev.ID as a string.
            string id = sender.ToString();
            // Only the device on this tile reacts. After StopVideo, _dev is null and every device
            // event is ignored.
            if (_dev != null && _dev.ID == id)
            {
                string s = DictStrForLang.ContainsKey("msgDevOnConnect") ? DictStrForLang["msgDevOnConnect"] : "设备上线";
                // The ID is appended directly to the text with no separator, and the same string
                // goes to both the popup and the state label.
                string msg = s + id;
                PoPMessage(msg);
                ShowStateInfo(msg);
            }
        }
        /// <summary>
        /// 处理设备掉线
        /// </summary>
        private void CommonEvent_DeviceOffline(object sender, EventArgs e)
        {
            string id = sender.ToString();
            if (_dev != null && _dev.ID == id)
            {
                // Going offline uses one text for the popup and a second text for the state label.
                string s = DictStrForLang.ContainsKey("msgDevOnDisConnect") ? DictStrForLang["msgDevOnDisConnect"] : "设备下线";
                string msg = s + id;
                PoPMessage(msg);
                s = DictStrForLang.ContainsKey("msgDevStateOffline") ? DictStrForLang["msgDevStateOffline"] : "设备不在线";
                msg = s + id;
                ShowStateInfo(msg);
            }
        }

        /// <summary>
        /// 设置菜单状态
        /// </summary>
        /// <param name="state"></param>
        private void SetMenuState(WallCellState state)
        {
            // State may be set off the UI thread, for example from ProcessVideoFlow. BeginInvoke
            // queues the visual update and returns at once, so _state changes before the menu and
            // background do.
            if (InvokeRequired)
            {
                DSetMenuState ds = new DSetMenuState(SetMenuState);
                BeginInvoke(ds, new object[] { state });
                return;
            }
            // Starting keeps whichever background and Stop setting are already showing, normally
            // those of Stoped after a drop.
            switch (state)
            {
                case WallCellState.Running:
                    pnlCell.BackgroundImage = Properties.Resources.wallCell;
                    menuiStop.Enabled = true;
                    break;
                case WallCellState.Starting:
                    break;
                case WallCellState.Stoped:
                    pnlCell.BackgroundImage = Properties.Resources.wallCellDis;
                    menuiStop.Enabled = false;
                    break;
            }
        }
        /// <summary>
        /// Lets SetMenuState pass itself to BeginInvoke with the state as its only argument.
        /// </summary>
        private delegate void DSetMenuState(WallCellState state);

        /// <summary>
        /// 弹出消息
        /// </summary>
        private void PoPMessage(string msg)
        {
            // With no NewMessage subscribers, the message is dropped.
            if (UartMessage != null)
            {
                // The message text is passed as the sender and the EventArgs is null, so
                // NewMessage handlers read the text from sender.
                UartMessage(msg, null);
            }
        }

        /// <summary>
        /// 设置边框颜色（同时会用来表示状态灯）
        /// </summary>
        public void SetBorderColor(Color clr)
        {
            // The panel sits 2 px inside the 250x250 control, so this colour shows only as a 2 px
            // frame around it.
            BackColor = clr;
        }
        /// <summary>
        /// 显示视频信息(帧大小)
        /// </summary>
        public void ShowLiveInfo(string info)
        {
            // Marshalled the same way as SetMenuState, because frame sizes are reported from
            // ProcessVideoFlow.
            if (InvokeRequired)
            {
                // The queued call re-enters ShowLiveInfo on the UI thread, where InvokeRequired is
                // false and the label is set.
                DVoidStr ds = new DVoidStr(ShowLiveInfo);
                BeginInvoke(ds, new object[] { info });
                return;
            }
            lblFrameSize.Text = info;
        }
        /// <summary>
        /// 显示基本信息
        /// </summary>
        public void ShowBaseInfo()
        {
            // Must run on the UI thread with Decoder set. The decoder channel is shown from 1:
            // DecoderCH 0 shows "1".
            lblDec.Text = _decoder.Name;
            lblDecAddress.Text = _decoder.IP + ":" + _decoder.Port.ToString();
            lblDecCH.Text = (_decoderCH + 1).ToString();
            // Shows "(ID)Name" when a device is on the tile and an empty text otherwise, and the
            // device channel is shown as the one-based _channelID.
            lblDev.Text = _dev == null ? "" : "(" + _dev.ID + ")" + _dev.Name;
            lblDevCH.Text = _dev == null ? "" : _channelID.ToString();

            // The tooltip copies the label texts as they are now. Later frame-size or state
            // changes don't update it until ShowBaseInfo runs again.
            string tool = string.Format("{0}{1}\n{2}{3}\n{4}{5}\n{6}{7}\n{8}{9}",
                    lblDecT.Text,
                    lblDec.Text, lblDecAddressT.Text, lblDecAddress.Text, lblDecCHT.Text, lblDecCH.Text, 
                    lblFrameSizeT.Text, lblFrameSize.Text, lblStateT.Text, lblState.Text);
            this.toolTip1.SetToolTip(pnlCell, tool);
        }

        /// <summary>
        /// Sets the state line. It can be called from any thread, because the update is queued on
        /// the UI thread like ShowLiveInfo.
        /// </summary>
        public void ShowStateInfo(string info)
        {
            if (InvokeRequired)
            {
                DVoidStr ds = new DVoidStr(ShowStateInfo);
                BeginInvoke(ds, new object[] { info });
                return;
            }
            lblState.Text = info;
        }

        /// <summary>
        /// 处理视频流
        /// </summary>
        public void ProcessVideoFlow(FrameType ft, IntPtr buffer, int bufferSize)
        {
            // No exception ever leaves this method, so a frame that fails is dropped without
            // reaching the caller.
            try
            {
                // Only embedded audio and video frames go to the decoder. A header frame sets up
                // the decoder instead, and every other frame type is dropped.
                if (ft == FrameType.Audio || ft == FrameType.VideoI || ft == FrameType.VideoV)
                {
                    // Shown as (bufferSize - 8) / 8 in floating point, so a 1032-byte buffer shows
                    // "128" and an 8-byte buffer shows "0".
                    ShowLiveInfo(((bufferSize - 8.0f) / 8.0f).ToString());
                    // A failed send only updates the state line. The stream stays open, and the
                    // next frame is tried again.
                    if (!_decoder.SendData(buffer, bufferSize, ft))
                    {
                        string msgSendDataFailded = DictStrForLang.ContainsKey("msgSendDataFailded") ? DictStrForLang["msgSendDataFailded"] : "发送数据到解码器失败！";
                        ShowStateInfo(msgSendDataFailded);
                    }
                }
                else if (ft == FrameType.Heard)
                {
                    string msg = "";
                    // The decoder is connected only on the first header frame it sees. The file
                    // head must be set before Connect, and the channel is opened only after the
                    // connection succeeds.
                    if (!_decoder.Connected)
                    {
                        // The header frame is read as a HeaderFrame structure straight from the
                        // native buffer, so the buffer must hold at least that structure's size.
                        HeaderFrame hf = new HeaderFrame();
                        hf = (HeaderFrame)Marshal.PtrToStructure(buffer, hf.GetType());

                        ETI_FILE_HEAD etiHead = new ETI_FILE_HEAD();
                        etiHead.m_auchs = 0;
                        etiHead.m_audiotag = 0;
                        etiHead.m_aurates = 0;
                        etiHead.m_ausample = 0;
                        etiHead.m_filemask = "GALLADOR";
                        etiHead.m_fileversion = 1;
                        etiHead.m_firsttick = 0;
                        etiHead.m_haveaudio = 0;
                        // The frame width and height are narrowed to short to fill the file head
                        // fields.
                        etiHead.m_width = (short)hf.nWidth;
                        etiHead.m_height = (short)hf.nHeight;
                        etiHead.m_lasttick = 0;
                        etiHead.m_totalframes = 0;
                        etiHead.maskend = 0;
                        etiHead.videofoucc = 875967048;
                        etiHead.videoid = 0;
                        (_decoder as VDecoderLC9301R).SetFileHead(etiHead);

                        // On either failure StopVideo ends the live stream and returns the tile to
                        // Stoped, so no more frames reach the decoder.
                        if (!_decoder.Connect())//连接失败
                        {
                            StopVideo();
                            msg = DictStrForLang.ContainsKey("msgDecConnectFailded") ? DictStrForLang["msgDecConnectFailded"] : "连接解码器失败！";
                            ShowStateInfo(msg);
                            PoPMessage(_decoder.Name + " " + msg);
                        }
                        else if (!_decoder.OpenChannel())
                        {
                            StopVideo();
                            msg = DictStrForLang.ContainsKey("msgDecOpenCHFailded") ? DictStrForLang["msgDecOpenCHFailded"] : "打开解码通道失败！";
                            ShowStateInfo(msg);
                            PoPMessage(_decoder.Name + " " + msg);
                        }
                        else
                        {
                            // Set before State, so a later header frame on the now connected
                            // decoder is not reported a second time.
                            _sendDataToWallSuccess = true;
                            State = WallCellState.Running;
                            msg = DictStrForLang.ContainsKey("msgDecodeSuccess") ? DictStrForLang["msgDecodeSuccess"] : "上墙成功！";
                            ShowStateInfo(msg);
                            // The popup reads "ID-CHn", the message, and then the decoder IP and
                            // port.
                            PoPMessage(string.Format("{0}-CH{1} {2} {3}：{4}", _dev.ID, _channelID, msg, _decoder.IP, _decoder.Port));
                        }

                    }
                    else if (!_sendDataToWallSuccess)
                    {
                        _sendDataToWallSuccess = true;
                        State = WallCellState.Running;
                        msg = DictStrForLang.ContainsKey("msgDecodeSuccess") ? DictStrForLang["msgDecodeSuccess"] : "上墙成功！";
                        ShowStateInfo(msg);
                        PoPMessage(string.Format("{0}-CH{1} {2} {3}：{4}", _dev.ID, _channelID, msg, _decoder.IP, _decoder.Port));
                    }
                }
            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// Starts a live stream for the dropped channel, replacing any stream this tile already
        /// has.
        /// </summary>
        private void UCCell_DragDrop(object sender, DragEventArgs e)
        {
            if (DesignMode) return;
            // Only the first data format is read. Anything that isn't DragDropData is ignored.
            Common.View.DragDropData data = e.Data.GetData(e.Data.GetFormats()[0]) as Common.View.DragDropData;
            if (data == null) return;
            // The type must match exactly, so a subclass of ChannelTreeNode is not accepted here.
            if (data.treeNode.GetType() == typeof(ChannelTreeNode))
            {
                ChannelTreeNode node = data.treeNode as ChannelTreeNode;
                // The indexer throws if the node's device ID isn't in DictAllDev.
                Device dev = DeviceManage.DictAllDev[node.sDeviceID];
                // Tree nodes number channels from 0, and the live stream and the label use numbers
                // from 1: node channel 0 becomes channel 1.
                _channelID = node.nChannelID + 1;

                // Stop before assigning _dev and the handle. StopVideo sets both to null/0, so
                // doing it afterwards would wipe the new values.
                if (State != WallCellState.Stoped)
                {
                    StopVideo();
                }

                _dev = dev;
                // Opens the stream by device ID and the one-based channel. Frames reach the tile
                // only through ProcessVideoFlow, which is called from outside this class.
                _realVideoHandle = ConstDefine.DataTransceiver.StartRealPlay(node.sDeviceID, _channelID, IntPtr.Zero);
                // A zero handle counts as failure. Nothing more is set up, and State is left as it
                // was.
                if (_realVideoHandle != 0)
                {
                    s_VMS_DecoderParameter dp = new s_VMS_DecoderParameter();
                    dp.bIsKeepLastFrame = 0;
                    // The real-time and remote-playback cache lengths come from the function
                    // configuration, and the last frame is not kept.
                    dp.RealAVCacheSecond = ConfigMng.FunConfig.DelayBeforeRealVideo;
                    dp.RemotePlayBackCacheSecond = ConfigMng.FunConfig.DelayBeforeTelReplay;
                    // If the cache parameters can't be applied, the error is ignored and the
                    // stream stays open.
                    try
                    {
                        ConstDefine.DataTransceiver.RealVideoParamSet(_realVideoHandle, dp);
                    }
                    catch { }

                    string msgDecStart = DictStrForLang.ContainsKey("msgDecodeStart") ? DictStrForLang["msgDecodeStart"] : "正在上墙...";
                    ShowStateInfo(msgDecStart);

                    lblDev.Text = _dev == null ? "" : "(" + _dev.ID + ")" + _dev.Name;
                    lblDevCH.Text = _dev == null ? "" : _channelID.ToString();
                    PoPMessage(string.Format("{0}-CH{1} {2}", _dev.ID, _channelID, msgDecStart));
                    // Starting leaves the background and Stop menu unchanged. The tile becomes
                    // Running only when ProcessVideoFlow handles a header frame.
                    State = WallCellState.Starting;  
                }
            }
        }
        /// <summary>
        /// Decides which cursor effect a drag over the tile shows.
        /// </summary>
        private void UCCell_DragEnter(object sender, DragEventArgs e)
        {
            if (DesignMode) return;

            Common.View.DragDropData data = e.Data.GetData(e.Data.GetFormats()[0]) as Common.View.DragDropData;

            // DeviceTreeNode is accepted here too, but DragDrop acts only on ChannelTreeNode, so a
            // dropped device node does nothing.
            if (data != null && data.treeNode != null)
            {
                if (data.treeNode.GetType() == typeof(ChannelTreeNode) || data.treeNode.GetType() == typeof(DeviceTreeNode))
                {
                    // Data with a tree node of some other type falls through without setting
                    // Effect, since only the outer else clears it.
                    e.Effect = DragDropEffects.Move;
                }
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// The menu item is enabled only while the tile is Running, so this stops a running stream.
        /// </summary>
        private void menuiStop_Click(object sender, EventArgs e)
        {
            StopVideo();
        }

        /// <summary>
        /// Can be called from any thread, because label changes are either queued on the UI thread
        /// or made directly. Any exception is shown through MsgBox.Exp instead of being thrown to
        /// the caller.
        /// </summary>
        private void StopVideo()
        {
            try
            {
                // Cleared first so that after a restart the next header frame reports success
                // again.
                _sendDataToWallSuccess = false;
                if (_realVideoHandle != 0)
                {
                    // The handle is reset only after StopRealPlay returns, so if it throws, the
                    // handle stays nonzero and the catch below reports the error.
                    ConstDefine.DataTransceiver.StopRealPlay(_realVideoHandle);
                    _realVideoHandle = 0;
                }
                // This raises StopWork only if the tile was not already Stoped, so stopping from
                // Starting also reports it.
                State = WallCellState.Stoped;
                // With _dev null, later online/offline events for the old device no longer reach
                // this tile.
                _dev = null;
                ShowLiveInfo("");
                // Unlike the frame-size and state labels, these two have no marshalling helper, so
                // the same InvokeRequired check is done inline.
                if (InvokeRequired)
                {
                    BeginInvoke(new MethodInvoker(delegate { lblDev.Text = ""; lblDevCH.Text = ""; }));
                }
                else
                {
                    lblDev.Text = "";
                    lblDevCH.Text = "";
                }
                // The state line goes back to its not-started text, whose fallback matches the
                // designer's initial state label.
                ShowStateInfo(DictStrForLang.ContainsKey("msgUnStart") ? DictStrForLang["msgUnStart"] : "未启动");
            }
            catch (Exception exp)
            {
                MsgBox.Exp(exp, true);
            }
        }

        /// <summary>
        /// Without this, clicks would go to the panel and the host would not see them on the tile.
        /// </summary>
        private void pnlCell_Click(object sender, EventArgs e)
        {
            // The panel covers all but the border, so its click is raised as the tile's own Click.
            OnClick(e);
        }

        /// <summary>
        /// The Load event runs once, when the control is first shown.
        /// </summary>
        private void UCCell_Load(object sender, EventArgs e)
        {
            // Applies the current language once, after the control is loaded.
            Lang_Changing(null, null);
        }

    }
}
