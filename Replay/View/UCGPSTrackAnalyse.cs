/*
 * Loads a GPS track file into a list of sampled rows and replays those rows on a timer.
 * GPSTrackAnalyse parses the file through GpsTrack.Init and fills the list through AddGPSNodeToLV;
 * playback then walks list rows, not every node. A single Windows Forms timer, created by the
 * first StartPlay, fires _timerForPlayTrack_Tick, which raises GpsTrackPlaying with each row's
 * node and row index and raises PlayEnd after the last row. _playState, _curNodeIndex and
 * _lastFocusRowIndex are shared by StartPlay, Pause, ContinuePlay, StopPlay and the tick handler,
 * and the Play button picks among them by state. Picking a row by hand sets the current node and
 * raises SelectedNodeChanged.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using GpsTrackAnalyser;
using Common.Localizable;

namespace RePlay.View
{
    /// <summary>
    /// 远程回放，GPS轨迹解析 用户控件;
    /// 分析CarPlatform发来的GPS xml文件，并回放轨迹
    /// 输入参数：文件名（全路径）
    /// 输出参数：由于回放轨迹从容器内选中并跟踪的一个或多个节点，节点的信息(类型：GPSNodeEX)可作为事件的参数返回
    /// </summary>
    public class UCGpsTrackAnalyse : Common.View.VMS_Ctrl
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel pnlGPSTrack;
        private DevComponents.DotNetBar.LabelX lblMileage;
        private DevComponents.DotNetBar.Controls.ListViewEx lvGPSTrackDetail;
        private System.Windows.Forms.ColumnHeader colGPSTrackIndex;
        private System.Windows.Forms.ColumnHeader colGPSTrackTime;
        private System.Windows.Forms.ColumnHeader colGPSTrackSpeed;
        private System.Windows.Forms.ColumnHeader colGPSTrackMileage;
        private System.Windows.Forms.Panel pnlMapPlayBar;
        private System.Windows.Forms.Label labelCurrentCar;
        private DevComponents.DotNetBar.ButtonX btnStop;
        private DevComponents.DotNetBar.ButtonX btnPlay;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbSpeed;
        private System.Windows.Forms.Timer _timerForPlayTrack;
        /// <summary>
        /// Index of the next list row the tick handler will raise. StartPlay, StopPlay and the
        /// end-of-track branch set it to 0; Pause leaves it as is so ContinuePlay can resume from
        /// it.
        /// </summary>
        private int _curNodeIndex;
        /// <summary>
        /// Row last highlighted by RowFocus with focus true, so StopPlay can clear that row's
        /// highlight.
        /// </summary>
        private int _lastFocusRowIndex;
        /// <summary>
        /// Null until GPSTrackAnalyse succeeds, and StartPlay refuses to play while it is null. A
        /// failed load leaves the previous track here.
        /// </summary>
        private GpsTrack gt;
        /// <summary>
        /// Set by each normal tick, by the end-of-track branch and by a manual row pick. It stays
        /// null until one of those runs.
        /// </summary>
        private GPSNodeEX _curPlayingNode;

        /// <summary>
        /// Playback multiplier from 1 to 4; the timer interval is 1000 divided by this value.
        /// </summary>
        private int _playSpeed = 1;
        /// <summary>
        /// Starts as Stoped. StartPlay and ContinuePlay move it to Playing, Pause moves it to
        /// Pause, and StopPlay or the end of the track moves it back to Stoped.
        /// </summary>
        Common.PlayState _playState = Common.PlayState.Stoped;

        public UCGpsTrackAnalyse()
        {
            InitializeComponent();
            // With single selection, SelectedIndices[0] in the selection handler is the one picked
            // row.
            this.lvGPSTrackDetail.MultiSelect = false;
            // Both buttons stay disabled until a track file loads successfully.
            this.btnStop.Enabled = false;
            this.btnPlay.Enabled = false;

            // The items are boxed ints, so cbSpeed_SelectedIndexChanged can cast SelectedItem to
            // int. Selecting index 0 here sets the speed to 1.
            cbSpeed.Items.AddRange(new object[] { 1, 2, 3, 4 });
            cbSpeed.DropDownStyle = ComboBoxStyle.DropDownList;
            cbSpeed.SelectedIndex = 0;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Besides layout, this wires the handlers the control depends on: Play and Stop clicks,
        /// list selection, speed change and Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlGPSTrack = new System.Windows.Forms.Panel();
            this.pnlMapPlayBar = new System.Windows.Forms.Panel();
            this.labelCurrentCar = new System.Windows.Forms.Label();
            this.btnStop = new DevComponents.DotNetBar.ButtonX();
            this.btnPlay = new DevComponents.DotNetBar.ButtonX();
            this.lblMileage = new DevComponents.DotNetBar.LabelX();
            this.lvGPSTrackDetail = new DevComponents.DotNetBar.Controls.ListViewEx();
            this.colGPSTrackIndex = new System.Windows.Forms.ColumnHeader();
            this.colGPSTrackTime = new System.Windows.Forms.ColumnHeader();
            this.colGPSTrackSpeed = new System.Windows.Forms.ColumnHeader();
            this.colGPSTrackMileage = new System.Windows.Forms.ColumnHeader();
            this.cbSpeed = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.pnlGPSTrack.SuspendLayout();
            this.pnlMapPlayBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlGPSTrack
            // 
            this.pnlGPSTrack.Controls.Add(this.pnlMapPlayBar);
            this.pnlGPSTrack.Controls.Add(this.lblMileage);
            this.pnlGPSTrack.Controls.Add(this.lvGPSTrackDetail);
            this.pnlGPSTrack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlGPSTrack.Location = new System.Drawing.Point(0, 0);
            this.pnlGPSTrack.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlGPSTrack.Name = "pnlGPSTrack";
            this.pnlGPSTrack.Size = new System.Drawing.Size(464, 397);
            this.pnlGPSTrack.TabIndex = 1;
            // 
            // pnlMapPlayBar
            // 
            this.pnlMapPlayBar.BackColor = System.Drawing.Color.FromArgb(79, 87, 109);
            this.pnlMapPlayBar.Controls.Add(this.cbSpeed);
            this.pnlMapPlayBar.Controls.Add(this.labelCurrentCar);
            this.pnlMapPlayBar.Controls.Add(this.btnStop);
            this.pnlMapPlayBar.Controls.Add(this.btnPlay);
            this.pnlMapPlayBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlMapPlayBar.Location = new System.Drawing.Point(0, 364);
            this.pnlMapPlayBar.Name = "pnlMapPlayBar";
            this.pnlMapPlayBar.Size = new System.Drawing.Size(464, 33);
            this.pnlMapPlayBar.TabIndex = 3;
            // 
            // labelCurrentCar
            // 
            this.labelCurrentCar.AutoSize = true;
            this.labelCurrentCar.Location = new System.Drawing.Point(176, 13);
            this.labelCurrentCar.Name = "labelCurrentCar";
            this.labelCurrentCar.Size = new System.Drawing.Size(0, 15);
            this.labelCurrentCar.TabIndex = 12;
            // 
            // btnStop
            // 
            this.btnStop.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnStop.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.btnStop.FocusCuesEnabled = false;
            this.btnStop.Font = new System.Drawing.Font("Arial", 9F);
            this.btnStop.ForeColor = System.Drawing.Color.White;
            this.btnStop.Location = new System.Drawing.Point(57, 3);
            this.btnStop.Name = "btnStop";
            this.btnStop.PopupSide = DevComponents.DotNetBar.ePopupSide.Left;
            this.btnStop.Size = new System.Drawing.Size(48, 23);
            this.btnStop.TabIndex = 11;
            this.btnStop.Text = "停止";
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // btnPlay
            // 
            this.btnPlay.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnPlay.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.btnPlay.FocusCuesEnabled = false;
            this.btnPlay.Font = new System.Drawing.Font("Arial", 9F);
            this.btnPlay.ForeColor = System.Drawing.Color.White;
            this.btnPlay.Location = new System.Drawing.Point(3, 3);
            this.btnPlay.Name = "btnPlay";
            this.btnPlay.PopupSide = DevComponents.DotNetBar.ePopupSide.Left;
            this.btnPlay.Size = new System.Drawing.Size(48, 23);
            this.btnPlay.TabIndex = 11;
            this.btnPlay.Text = "播放";
            this.btnPlay.Click += new System.EventHandler(this.btnPlay_Click);
            // 
            // lblMileage
            // 
            this.lblMileage.AutoSize = true;
            this.lblMileage.BackgroundStyle.Class = "";
            this.lblMileage.ForeColor = System.Drawing.Color.White;
            this.lblMileage.Location = new System.Drawing.Point(3, 5);
            this.lblMileage.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblMileage.Name = "lblMileage";
            this.lblMileage.Size = new System.Drawing.Size(61, 18);
            this.lblMileage.TabIndex = 1;
            this.lblMileage.Text = "轨迹里程";
            // 
            // lvGPSTrackDetail
            // 
            this.lvGPSTrackDetail.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvGPSTrackDetail.BackColor = System.Drawing.Color.White;
            this.lvGPSTrackDetail.Border.Class = "ListViewBorder";
            this.lvGPSTrackDetail.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colGPSTrackIndex,
            this.colGPSTrackTime,
            this.colGPSTrackSpeed,
            this.colGPSTrackMileage});
            this.lvGPSTrackDetail.ForeColor = System.Drawing.Color.Black;
            this.lvGPSTrackDetail.FullRowSelect = true;
            this.lvGPSTrackDetail.Location = new System.Drawing.Point(0, 24);
            this.lvGPSTrackDetail.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lvGPSTrackDetail.Name = "lvGPSTrackDetail";
            this.lvGPSTrackDetail.Size = new System.Drawing.Size(464, 338);
            this.lvGPSTrackDetail.TabIndex = 0;
            this.lvGPSTrackDetail.UseCompatibleStateImageBehavior = false;
            this.lvGPSTrackDetail.View = System.Windows.Forms.View.Details;
            this.lvGPSTrackDetail.SelectedIndexChanged += new System.EventHandler(this.lvGPSTrackDetail_SelectedIndexChanged);
            // 
            // colGPSTrackIndex
            // 
            this.colGPSTrackIndex.Name = "colGPSTrackIndex";
            this.colGPSTrackIndex.Text = "序号";
            // 
            // colGPSTrackTime
            // 
            this.colGPSTrackTime.Name = "colGPSTrackTime";
            this.colGPSTrackTime.Text = "时间";
            this.colGPSTrackTime.Width = 141;
            // 
            // colGPSTrackSpeed
            // 
            this.colGPSTrackSpeed.Name = "colGPSTrackSpeed";
            this.colGPSTrackSpeed.Text = "速度";
            this.colGPSTrackSpeed.Width = 65;
            // 
            // colGPSTrackMileage
            // 
            this.colGPSTrackMileage.Name = "colGPSTrackMileage";
            this.colGPSTrackMileage.Text = "里程";
            // 
            // cbSpeed
            // 
            this.cbSpeed.DisplayMember = "Text";
            this.cbSpeed.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbSpeed.FormattingEnabled = true;
            this.cbSpeed.ItemHeight = 15;
            this.cbSpeed.Location = new System.Drawing.Point(111, 5);
            this.cbSpeed.Name = "cbSpeed";
            this.cbSpeed.Size = new System.Drawing.Size(75, 21);
            this.cbSpeed.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbSpeed.TabIndex = 15;
            this.cbSpeed.SelectedIndexChanged += new System.EventHandler(this.cbSpeed_SelectedIndexChanged);
            // 
            // UCGpsTrackAnalyse
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(79, 87, 109);
            this.Controls.Add(this.pnlGPSTrack);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "UCGpsTrackAnalyse";
            this.Size = new System.Drawing.Size(464, 397);
            this.Load += new System.EventHandler(this.UCGpsTrackAnalyse_Load);
            this.pnlGPSTrack.ResumeLayout(false);
            this.pnlGPSTrack.PerformLayout();
            this.pnlMapPlayBar.ResumeLayout(false);
            this.pnlMapPlayBar.PerformLayout();
            this.ResumeLayout(false);
        }

        //GPS数据回放速度
        public int PlaySpeed
        {
            get { return this._playSpeed; }
            set
            {
                // Only 1 to 4 is accepted; other values are ignored without changing the speed.
                if (value < 1 || value > 4)
                    return;

                this._playSpeed = value;
                // The interval is 1000 / speed ms: 1000, 500, 333 or 250. A running timer picks up
                // the new speed at once. Before the first play the timer does not exist yet, and
                // StartPlay applies the speed instead.
                if (this._timerForPlayTrack != null)
                    this._timerForPlayTrack.Interval = 1000 / this._playSpeed;
            }
        }
        /// <summary>
        /// Read-only; only the playback methods and the tick handler change the state.
        /// </summary>
        public Common.PlayState PlayState
        {
            get { return this._playState; }
        }
        //回放轨迹的事件，用户响应该事件，根据当前回放点的信息改变界面的样子
        public event DTrackPlaying GpsTrackPlaying;
        //回放轨迹结束的事件，用户响应该事件，执行某些善后工作，如按钮灰化等
        public event EventHandler PlayEnd;
        //用户手动点选了其他的节点的事件，用户响应该时间，应当重建地图的显示
        public event EventHandler SelectedNodeChanged;
        //该控件分析的GPS轨迹
        public GpsTrack GpsTrack
        {
            // Null before the first successful GPSTrackAnalyse.
            get { return this.gt; }
        }
        //从控件中返回当前正在播放的节点
        public GPSNodeEX CurPlayingNode
        {
            // Null until the first tick or manual row pick.
            get { return this._curPlayingNode; }
        }
        /// <summary>
        /// 语言转换
        /// </summary>
        Dictionary<string, string> _dictGPSInfo = new Dictionary<string, string>();

        private void UCGpsTrackAnalyse_Load(object sender, EventArgs e)
        {
            // Captions are applied once on load, using the same path a language switch takes.
            Lang_Changing(null, null);
            //播放按钮文字重置
            btnPlay.Text = LangMng.DictStrTableMsg.ContainsKey("infoPlay") ? LangMng.DictStrTableMsg["infoPlay"] : "播放";
        }
        /// <summary>
        /// Loads the GPS info string table, then translates every column whose Name is a key in
        /// DictStrForLang. The two lines after the loop run last, so their text with a unit suffix
        /// replaces the plain text the loop set. Unlike the loop, they index the dictionaries
        /// without a ContainsKey check, so the column names and the Kilometer and kMH keys must be
        /// present.
        /// </summary>
        protected override void Lang_Changing(object sender, EventArgs arg)
        {
            base.Lang_Changing(sender, arg);
            _dictGPSInfo = LangMng.GetStringResurce("GPSInfoItems");
            foreach (ColumnHeader item in this.lvGPSTrackDetail.Columns)
            {
                if (this.DictStrForLang.ContainsKey(item.Name))
                {
                    item.Text = this.DictStrForLang[item.Name];
                }
            }
            //里程单位
            colGPSTrackMileage.Text = this.DictStrForLang[colGPSTrackMileage.Name] + "(" + LangMng.DictStrTableMsg["Kilometer"] + ")";
            //速度单位
            colGPSTrackSpeed.Text = this.DictStrForLang[colGPSTrackSpeed.Name] + "(" + _dictGPSInfo[LangKey.GpsInfo.kMH.ToString()] + ")";

        }
        //备用：分析GPS轨迹
        internal void GPSTrackAnalyse(string fileName)
        {
            // A new file cannot be loaded while a track is playing or paused.
            if (this._playState != Common.PlayState.Stoped)
            {
                Common.MsgBox.Warning("请先停止播放。");
                return;
            }
            // A fresh track object is parsed, so gt is replaced only after Init succeeds.
            GpsTrackAnalyser.GpsTrack track = new GpsTrackAnalyser.GpsTrack();
            // The track, list, mileage label and Play button are updated only when Init succeeds.
            if (track.Init(fileName))
            {
                this.gt = track;
                // Mileage is divided by 1000 and shown in kilometres with two decimals, e.g. 12345
                // becomes "12.35".
                this.lblMileage.Text = string.Format("{0}：{1}{2}",
                    this.DictStrForLang[this.lblMileage.Name],
                    string.Format("{0:N2}", (this.gt.Mileage / 1000d)),
                    LangMng.DictStrTableMsg.ContainsKey("Kilometer") ? LangMng.DictStrTableMsg["Kilometer"] : "千米");
                // Clearing must come first, because AddGPSNodeToLV numbers new rows from
                // Items.Count + 1.
                this.lvGPSTrackDetail.Items.Clear();
                AddGPSNodeToLV(this.gt.Nodes);
                this.btnPlay.Enabled = true;
            }

        }
        //备用：添加GPS轨迹节点到容器中
        private void AddGPSNodeToLV(List<GPSNodeEX> nodes)
        {
            // BeginUpdate and EndUpdate keep the list from repainting once per added row.
            this.lvGPSTrackDetail.BeginUpdate();
            // Only every 60th node becomes a row, starting at node 0, so the list stays short for
            // long tracks. An empty list adds no rows.
            for (int j = 0; j < nodes.Count; j += 60)
            {
                // Row numbers are 1-based and count list rows, not node indices.
                var index = this.lvGPSTrackDetail.Items.Count + 1;
                ListViewItem item = new ListViewItem(index.ToString());
                item.SubItems.Add(nodes[j].Node.Time);//time
                item.SubItems.Add(string.Format("{0:N2}", nodes[j].Node.BaseInfo.Speed.ToString()));//速度
                item.SubItems.Add(string.Format("{0:N2}", nodes[j].Mileage / 1000d));//里程
                // The node is kept in Tag; the selection handler, the tick handler and StopPlay
                // read it back by casting to GPSNodeEX.
                item.Tag = nodes[j];
                this.lvGPSTrackDetail.Items.Add(item);
            }
            // Appends the final node unless the sampling already reached it. With 125 nodes the
            // rows are 0, 60, 120 and then 124; with 121 nodes, node 120 is already the last one
            // and nothing is appended.
            if (nodes.Count > 0 && (nodes.Count - 1) % 60 != 0)
            {
                // Same four columns as the rows in the loop: row number, time, speed and mileage
                // in kilometres.
                ListViewItem item = new ListViewItem((this.lvGPSTrackDetail.Items.Count + 1).ToString());
                item.SubItems.Add(nodes[nodes.Count - 1].Node.Time);//time
                item.SubItems.Add(string.Format("{0:N2}", nodes[nodes.Count - 1].Node.BaseInfo.Speed.ToString()));//速度
                item.SubItems.Add(string.Format("{0:N2}", nodes[nodes.Count - 1].Mileage / 1000d));//里程
                item.Tag = nodes[nodes.Count - 1];
                this.lvGPSTrackDetail.Items.Add(item);
            }
            this.lvGPSTrackDetail.EndUpdate();
        }
        //从容器中选中某一个节点，产生SelectedNodeChanged事件-用户响应该事件(根据选中的节点的数据重建地图显示）
        private void lvGPSTrackDetail_SelectedIndexChanged(object sender, EventArgs e)//备用
        {
            try
            {
                // When the selection is cleared, SelectedIndices is empty and the exception is
                // swallowed by the catch.
                ListViewItem selectItem = this.lvGPSTrackDetail.Items[this.lvGPSTrackDetail.SelectedIndices[0]];
                // A manual pick also becomes the current playing node. The event sender is the
                // node itself.
                GPSNodeEX node = this._curPlayingNode = (GPSNodeEX)selectItem.Tag;
                // The event is raised only when there is a subscriber; the second argument is
                // always null.
                if (this.SelectedNodeChanged != null)
                    this.SelectedNodeChanged(node, null);
            }
            catch
            { }
        }
        //定时器，每个记录Tick一次，产生GpsTrackPlaying事件-用户响应该事件(根据当前GPS点的数据重建地图显示）
        private void _timerForPlayTrack_Tick(object sender, EventArgs e)
        {
            // The timer stays off while this handler runs. It is switched back on only at the end
            // of the normal path, so the next interval starts after the map has handled the point.
            // On the end-of-track path it stays off.
            _timerForPlayTrack.Enabled = false;
            // The last row is raised by this branch, not by the normal path. Afterwards the index
            // resets to 0 and the state becomes stop.
            if (this._curNodeIndex >= this.lvGPSTrackDetail.Items.Count - 1)//播放完成时当前节点切换到第一个
            {
                // With 4 rows, normal ticks raise rows 0, 1 and 2. On the fourth tick the index is
                // 3, so this branch raises row 3. With a single row, the very first tick lands
                // here.
                this.GpsTrackPlaying(this.gt,
                   (GPSNodeEX)this.lvGPSTrackDetail.Items[this.lvGPSTrackDetail.Items.Count - 1].Tag,//播放结束时处理
                    this.lvGPSTrackDetail.Items.Count - 1);
                this._curPlayingNode = (GPSNodeEX)this.lvGPSTrackDetail.Items[this.lvGPSTrackDetail.Items.Count - 1].Tag;

                // Clears the row before the last and highlights the last. With a single row the
                // clearing call gets -1 and does nothing.
                this.RowFocus(this.lvGPSTrackDetail.Items.Count - 2, false);
                this.RowFocus(this.lvGPSTrackDetail.Items.Count - 1, true);
                // Resets the buttons like StopPlay does, but it raises no event for node 0, so the
                // subscriber is left at the last node. The Stop button is disabled; Play stays
                // enabled with its play caption.
                this._curNodeIndex = 0;
                this._playState = Common.PlayState.Stoped;
                this.btnStop.Enabled = false;
                btnPlay.Text = LangMng.DictStrTableMsg.ContainsKey("infoPlay") ? LangMng.DictStrTableMsg["infoPlay"] : "播放";
                if (this.PlayEnd != null)
                    this.PlayEnd(this, null);
                return;
            }
            // On the first tick the index is -1; RowFocus ignores out-of-range rows.
            RowFocus(_curNodeIndex - 1, false);
            RowFocus(_curNodeIndex, true);
            // Reads the node from the row's Tag, so playback steps through the sampled rows and
            // not through every node of the track.
            this._curPlayingNode = (GPSNodeEX)this.lvGPSTrackDetail.Items[this._curNodeIndex].Tag;
            // StartPlay starts the timer only when GpsTrackPlaying has a subscriber.
            this.GpsTrackPlaying(this.gt, this._curPlayingNode, this._curNodeIndex);
            _curNodeIndex++;
            this._timerForPlayTrack.Enabled = true;
        }

        /// <summary>
        /// The highlight is done by painting each sub-item's background rather than by list
        /// selection, so playback never changes the selection and never raises
        /// SelectedIndexChanged.
        /// </summary>
        private void RowFocus(int rowIndex, bool focus)
        {
            // Indexes outside the list are ignored, so callers may pass -1 or Count.
            if (rowIndex < 0 || rowIndex > this.lvGPSTrackDetail.Items.Count - 1)
                return;
            if (focus)
            {
                for (int i = 0; i < this.lvGPSTrackDetail.Items[rowIndex].SubItems.Count; i++)
                {
                    this.lvGPSTrackDetail.Items[rowIndex].SubItems[i].BackColor = Color.RoyalBlue;
                }
                lvGPSTrackDetail.Items[rowIndex].EnsureVisible();
                // StopPlay uses this to clear the highlight wherever playback stopped.
                this._lastFocusRowIndex = rowIndex;
            }
            else
            {
                for (int i = 0; i < this.lvGPSTrackDetail.Items[rowIndex].SubItems.Count; i++)
                {
                    this.lvGPSTrackDetail.Items[rowIndex].SubItems[i].BackColor = Color.White;
                }
            }
        }
        //停止回放轨迹,由用户调用
        public void StopPlay()
        {
            // Does nothing when already stopped, so repeated calls are harmless.
            if (this._playState == Common.PlayState.Playing || this._playState == Common.PlayState.Pause)
            {
                if (this._timerForPlayTrack != null)
                {
                    this._timerForPlayTrack.Stop();
                    this._timerForPlayTrack.Enabled = false;
                }
                this._curNodeIndex = 0;

                // Raising the event for node 0 moves the map back to the start. StartPlay
                // guarantees at least one row.
                this.GpsTrackPlaying(this.gt, (GPSNodeEX)this.lvGPSTrackDetail.Items[_curNodeIndex].Tag, _curNodeIndex);
                this._playState = Common.PlayState.Stoped;

                // Clears wherever the highlight was left, then highlights row 0 to match the event
                // just raised for node 0.
                RowFocus(_lastFocusRowIndex, false);
                RowFocus(0, true);
                this.btnStop.Enabled = false;
                btnPlay.Text = LangMng.DictStrTableMsg.ContainsKey("infoPlay") ? LangMng.DictStrTableMsg["infoPlay"] : "播放";
            }
        }
        //播放回放轨迹，由用户调用
        public bool StartPlay()
        {
            // Returns false and changes nothing when there is no track, no row or no
            // GpsTrackPlaying subscriber. The state stays Stoped, so the Play button keeps
            // offering play.
            if (this.gt == null || this.lvGPSTrackDetail.Items.Count < 1 || this.GpsTrackPlaying == null)
            {
                return false;
            }
            // The timer is created once and reused on later plays, so the Tick handler is attached
            // only once.
            if (this._timerForPlayTrack == null)
            {
                this._timerForPlayTrack = new System.Windows.Forms.Timer();
                this._timerForPlayTrack.Interval = 1000 / this._playSpeed;
                this._timerForPlayTrack.Tick += new EventHandler(_timerForPlayTrack_Tick);
            }
            // StartPlay always restarts from the first row; ContinuePlay resumes from the current
            // index.
            this._curNodeIndex = 0;
            this._playState = Common.PlayState.Playing;
            this._timerForPlayTrack.Enabled = true;
            this._timerForPlayTrack.Start();

            // The Play button now shows the pause caption, because btnPlay_Click calls Pause while
            // the state is Playing.
            btnPlay.Text = LangMng.DictStrTableMsg.ContainsKey("infoPause") ? LangMng.DictStrTableMsg["infoPause"] : "暂停";
            this.btnStop.Enabled = true;
            return true;
        }

        /// <summary>
        /// 暂停回放播放轨迹，由用户调用
        /// </summary>
        public void Pause()
        {
            // Only a playing track can be paused.
            if (this._playState != Common.PlayState.Playing)
                return;
            // Stopping the timer does not touch _curNodeIndex, so the next row to raise is kept
            // for ContinuePlay.
            if (this._timerForPlayTrack != null)
            {
                this._timerForPlayTrack.Stop();
                this._timerForPlayTrack.Enabled = false;
            }
            this._playState = Common.PlayState.Pause;
            btnPlay.Text = LangMng.DictStrTableMsg.ContainsKey("infoContinue") ? LangMng.DictStrTableMsg["infoContinue"] : "继续";
        }


        /// <summary>
        /// 继续回放播放轨迹，由用户调用
        /// </summary>
        public void ContinuePlay()
        {
            // Only a paused track can be resumed, and it continues from the row after the last one
            // shown.
            if (this._playState != Common.PlayState.Pause)
                return;
            if (this._timerForPlayTrack != null)
            {
                // The interval may have changed through PlaySpeed while paused; the restarted
                // timer uses the current value.
                this._timerForPlayTrack.Enabled = true;
                this._timerForPlayTrack.Start();
            }
            this._playState = Common.PlayState.Playing;
            // Back to the pause caption, since the next Play click will pause again.
            btnPlay.Text = LangMng.DictStrTableMsg.ContainsKey("infoPause") ? LangMng.DictStrTableMsg["infoPause"] : "暂停";
        }
        //播放按钮，依照不同的状态调用不同的播放控制
        private void btnPlay_Click(object sender, EventArgs e)
        {
            // One button cycles through play, pause and continue, depending on the state.
            switch (this._playState)
            {
                case Common.PlayState.Playing:
                    this.Pause();
                    break;
                case Common.PlayState.Pause:
                    this.ContinuePlay();
                    break;
                case Common.PlayState.Stoped:
                    // The bool result is ignored here; a failed start leaves the state and the
                    // buttons as they were.
                    StartPlay();
                    break;
                default:
                    break;
            }
        }
        //停止播放按钮
        private void btnStop_Click(object sender, EventArgs e)
        {
            this.StopPlay();
        }
        private void cbSpeed_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Every item in the list is between 1 and 4, so the setter always accepts the value.
            PlaySpeed = (int)this.cbSpeed.SelectedItem;
        }

    }
}
