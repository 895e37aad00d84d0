using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Common;
using Common.Data;
using Common.SysConfig;
using Common.View;
using Communicate;

namespace Framework.View
{
    public class FormAlarmVideo : VMS_Form
    {
        #region 变量定义
        private IContainer components;
        private Panel pnlPlayContainer;
        private Panel pnlCtrlRoom;
        private DevComponents.DotNetBar.ButtonX btnRecord;
        private DevComponents.DotNetBar.ButtonX btnClose;
        private DevComponents.DotNetBar.ButtonX btnBrowse;
        private DevComponents.DotNetBar.ButtonX btnSound;

        private DevComponents.DotNetBar.ButtonX btnListen;

        private List<Panel> _wins;
        private List<Label> _lbls;
        private DAlarmVideoClosed _videoClosed;
        private Panel _selectedWin;
        private AlarmCfgItem _AlarmCfg;
        private Common.Device _dev;
        private bool _autoRecord;
        private bool _needRemoveAlarmAfterCloseVideo;
        private int _winNum = 4;
        private int CHS;
        public Common.Data.AlarmType AlarmType;
        private bool _fullScreen;
        private Panel _fullPnl;
        private bool _recording;


        #endregion

        #region 初始化
        /// <summary>
        /// 构造函数
        /// </summary>
        public FormAlarmVideo()
        {
            _wins = new List<Panel>();
            _lbls = new List<Label>();
            InitializeComponent();
        }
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
            this.pnlPlayContainer = new System.Windows.Forms.Panel();
            this.pnlCtrlRoom = new System.Windows.Forms.Panel();
            this.btnSound = new DevComponents.DotNetBar.ButtonX();
            this.btnBrowse = new DevComponents.DotNetBar.ButtonX();
            this.btnRecord = new DevComponents.DotNetBar.ButtonX();
            this.btnClose = new DevComponents.DotNetBar.ButtonX();
            this.btnListen = new DevComponents.DotNetBar.ButtonX();
            this.pnlCtrlRoom.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlPlayContainer
            // 
            this.pnlPlayContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlPlayContainer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(87)))), ((int)(((byte)(109)))));
            this.pnlPlayContainer.Location = new System.Drawing.Point(0, 0);
            this.pnlPlayContainer.Name = "pnlPlayContainer";
            this.pnlPlayContainer.Size = new System.Drawing.Size(581, 403);
            this.pnlPlayContainer.TabIndex = 0;
            this.pnlPlayContainer.SizeChanged += new System.EventHandler(this.pnlPlayContainer_SizeChanged);
            // 
            // pnlCtrlRoom
            // 
            this.pnlCtrlRoom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlCtrlRoom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(87)))), ((int)(((byte)(109)))));
            this.pnlCtrlRoom.Controls.Add(this.btnListen);
            this.pnlCtrlRoom.Controls.Add(this.btnSound);
            this.pnlCtrlRoom.Controls.Add(this.btnBrowse);
            this.pnlCtrlRoom.Controls.Add(this.btnRecord);
            this.pnlCtrlRoom.Controls.Add(this.btnClose);
            this.pnlCtrlRoom.Location = new System.Drawing.Point(0, 403);
            this.pnlCtrlRoom.Name = "pnlCtrlRoom";
            this.pnlCtrlRoom.Size = new System.Drawing.Size(581, 36);
            this.pnlCtrlRoom.TabIndex = 0;
            // 
            // btnSound
            // 
            this.btnSound.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSound.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnSound.FocusCuesEnabled = false;
            this.btnSound.Location = new System.Drawing.Point(251, 6);
            this.btnSound.Name = "btnSound";
            this.btnSound.Size = new System.Drawing.Size(75, 23);
            this.btnSound.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnSound.TabIndex = 1;
            this.btnSound.Text = "打开声音";
            this.btnSound.Click += new System.EventHandler(this.btnSound_Click);
            // 
            // btnBrowse
            // 
            this.btnBrowse.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnBrowse.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnBrowse.FocusCuesEnabled = false;
            this.btnBrowse.Location = new System.Drawing.Point(332, 6);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(75, 23);
            this.btnBrowse.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnBrowse.TabIndex = 0;
            this.btnBrowse.Text = "浏览...";
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // btnRecord
            // 
            this.btnRecord.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnRecord.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnRecord.FocusCuesEnabled = false;
            this.btnRecord.Location = new System.Drawing.Point(413, 6);
            this.btnRecord.Name = "btnRecord";
            this.btnRecord.Size = new System.Drawing.Size(75, 23);
            this.btnRecord.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnRecord.TabIndex = 0;
            this.btnRecord.Text = "停止录像";
            this.btnRecord.Click += new System.EventHandler(this.btnRecord_Click);
            // 
            // btnClose
            // 
            this.btnClose.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnClose.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnClose.FocusCuesEnabled = false;
            this.btnClose.Location = new System.Drawing.Point(494, 6);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "关闭";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnListen
            // 
            this.btnListen.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnListen.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnListen.FocusCuesEnabled = false;
            this.btnListen.Location = new System.Drawing.Point(170, 6);
            this.btnListen.Name = "btnListen";
            this.btnListen.Size = new System.Drawing.Size(75, 23);
            this.btnListen.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnListen.TabIndex = 1;
            this.btnListen.Text = "监听";
            this.btnListen.Click += new System.EventHandler(this.btnListen_Click);
            // 
            // FormAlarmVideo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(581, 439);
            this.Controls.Add(this.pnlCtrlRoom);
            this.Controls.Add(this.pnlPlayContainer);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "FormAlarmVideo";
            this.ShowIcon = true;
            this.ShowInTaskbar = false;
            this.Text = "告警视频";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormAlarmVideo_FormClosing);
            this.Load += new System.EventHandler(this.FormAlarmVideo_Load);
            this.pnlCtrlRoom.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        public event DAlarmVideoClosed VideoClosed
        {
            add { _videoClosed += value; }
            remove { _videoClosed -= value; }
        }
        /// <summary>
        /// 窗口显示数量数量
        /// </summary>
        public int WinNum
        {
            get
            {
                return _winNum;
            }
            set
            {
                int temp = (int)Math.Sqrt(value);
                if (value == temp * temp && value > 0 && value <= 36)
                {
                    _winNum = value;
                }
                else
                {
                    _winNum = 4;
                }
            }
        }

        public AlarmCfgItem AlarmCfg
        {
            get
            {
                return _AlarmCfg;
            }
            set
            {
                _AlarmCfg = value;
            }
        }

        public Common.Device Device
        {
            set
            {
                _dev = value;
            }
        }
        /// <summary>
        /// 自动录像
        /// </summary>
        public bool AutoRecord
        {
            get { return _autoRecord; }

            set { _autoRecord = value; }
        }

        /// <summary>
        /// 关闭时是否响应关闭告警请求
        /// </summary>
        public bool NeedRemoveAlarmAfterClosed
        {
            get
            {
                return _needRemoveAlarmAfterCloseVideo;
            }
            set
            {
                _needRemoveAlarmAfterCloseVideo = value;
            }
        }

        private string CreateAlarmRecordFileName(Common.Device dev, int CHIndex)
        {
            string stime = string.Format("{0}{1}{2}_{3}{4}{5}", DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second);
            string path = string.Format("{0}\\{1}", CommonHelper.sVideoRecordPath, dev.ID);
            if (!System.IO.Directory.Exists(path))
            {
                System.IO.Directory.CreateDirectory(path);
            }
            return string.Format("{0}\\{1}_CH{2}_{3}Alarm.asf", path, dev.ID, CHIndex, stime);
        }

        #endregion
        protected override void Lang_Changing(object sender, EventArgs arg)
        {
            base.Lang_Changing(sender, arg);
            if (_autoRecord)
            {
                btnRecord.Text = DictStrForLang.ContainsKey("StopRecord") ? DictStrForLang["StopRecord"] : "停止录像";
            }
            else
            {
                btnRecord.Text = DictStrForLang.ContainsKey("StartRecord") ? DictStrForLang["StartRecord"] : "启动录像";
            }
        }

        #region 窗口布局操作
        /// <summary>
        /// 窗口大小改变后改变视频窗口的布局
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pnlPlayContainer_SizeChanged(object sender, EventArgs e)
        {
            if (_fullScreen && _fullPnl != null)
            {
                _fullPnl.Width = pnlPlayContainer.Width;
                _fullPnl.Height = pnlPlayContainer.Height;
            }
            else
            {
                PlaceAllVideoWin();
            }
        }
        private void FormAlarmVideo_Load(object sender, EventArgs e)
        {
            CreateVideoWin(_winNum);
            TitleText = Text = _dev.ID + "(" + _dev.Name + ")" + CommonHelper.GetAlarmDesc(AlarmType);
            CHS = _AlarmCfg.VideoCHEnable;
            this.Lang_Changing(null, null);
            OperateDevVideo(_dev, true);
            SelectWin(_wins[0]);
        }
        /// <summary>
        /// 创建视频播放窗口
        /// </summary>
        private void CreateVideoWin(int winNum)//创建视频播放窗口
        {
            pnlPlayContainer.Controls.Clear();
            _wins.Clear();
            int temp = (int)Math.Sqrt(winNum);
            if (winNum != temp * temp || winNum <= 0 || winNum > 36)
            {
                return;
            }

            for (int i = 0; i < winNum; i++)
            {
                Panel pnlWin = new Panel();
                Label lblDesc = new Label();
                lblDesc.Dock = DockStyle.Bottom;
                lblDesc.Text = Convert.ToString(i + 1);
                lblDesc.ForeColor = System.Drawing.Color.White;
                lblDesc.BackColor = pnlPlayContainer.BackColor;
                pnlWin.Controls.Add(lblDesc);
                pnlWin.BorderStyle = BorderStyle.FixedSingle;
                pnlWin.BackColor = Color.Black;
                pnlWin.DoubleClick += new EventHandler(pnl_DoubleClick);
                pnlWin.Click += new EventHandler(pnl_Click);
                pnlWin.Leave += new EventHandler(pnl_Leave);
                pnlPlayContainer.Controls.Add(pnlWin);

                VPlayer player = new VPlayer();
                player.ID = ((int)(i + 1)).ToString();
                pnlWin.Tag = player;

                _wins.Add(pnlWin);
                _lbls.Add(lblDesc);
            }

            PlaceAllVideoWin();
        }
        private void pnl_Leave(object sender, EventArgs e)
        {

        }
        private void pnl_Click(object sender, EventArgs e)
        {
            Panel pnl = (Panel)sender;
            SelectWin(pnl);
        }
        private void pnl_DoubleClick(object sender, EventArgs e)
        {
            if (_fullScreen)
            {
                PlaceAllVideoWin();
                _fullScreen = false;
                _fullPnl = null;
            }
            else
            {
                _fullPnl = (Panel)sender;
                _fullPnl.BringToFront();
                _fullPnl.Width = pnlPlayContainer.Width;
                _fullPnl.Height = pnlPlayContainer.Height;
                _fullPnl.Location = new System.Drawing.Point(0, 0);
                _fullScreen = true;
            }

        }
        /// <summary>
        /// 布局窗口
        /// </summary>
        private void PlaceAllVideoWin()//设置所有视频窗口大小和位置
        {
            for (int i = 0; i < _wins.Count; i++)
            {
                Point loc = new Point();
                Point size = new Point();
                CalculateWinPos(_winNum, i, ref loc, ref size);
                _wins[i].Location = loc;
                _wins[i].Size = new System.Drawing.Size(size);
            }
        }

        private void SelectWin(Panel pnl)
        {
            for (int i = 0; i < _wins.Count; i++)
            {
                if (pnl == _wins[i])
                {
                    _wins[i].BorderStyle = BorderStyle.Fixed3D;
                }
                else
                {
                    _wins[i].BorderStyle = BorderStyle.None;
                }
            }
            _selectedWin = pnl;
            if (((VPlayer)pnl.Tag).SoundOpened)
            {
                btnSound.Text = DictStrForLang.ContainsKey("TurnoffSound") ? DictStrForLang["TurnoffSound"] : "关闭声音";
            }
            else
            {
                btnSound.Text = DictStrForLang.ContainsKey("TurnonSound") ? DictStrForLang["TurnonSound"] : "打开声音";
            }
            if (((VPlayer)pnl.Tag).Listening)
            {
                this.btnListen.Text = DictStrForLang.ContainsKey("StopListen") ? DictStrForLang["StopListen"] : "关闭监听";
            }
            else
            {
                this.btnListen.Text = DictStrForLang.ContainsKey("StartListen") ? DictStrForLang["StartListen"] : "打开监听";
            }
        }

        /// <summary>
        /// 根据一个窗口的序号计算该窗口在容器中的位置和大小
        /// </summary>
        /// <param name="winNum">窗口列表的窗口数目</param>
        /// <param name="index">所求窗口的index</param>
        /// <param name="loc">输出值，在容器中的位置</param>
        /// <param name="size">输出值，窗口的尺寸</param>
        private void CalculateWinPos(int winNum, int index, ref Point loc, ref Point size)//计算视频窗口布局
        {
            int temp = (int)Math.Sqrt(winNum);
            if (winNum != temp * temp || winNum <= 0 || winNum > 36)
            {
                return;
            }
            int widthPerWin = pnlPlayContainer.Width / temp;
            int heightPerWin = pnlPlayContainer.Height / temp;

            int i = index / temp;
            int j = index % temp;
            loc.X = j * widthPerWin + 2 * j;
            loc.Y = i * heightPerWin;
            size.X = widthPerWin - 2;
            size.Y = heightPerWin;
        }
        #endregion

        private void FormAlarmVideo_FormClosing(object sender, FormClosingEventArgs e)
        {
            OperateDevVideo(_dev, false);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            try
            {
                OperateDevVideo(_dev, false);
                this.Close();
            }
            catch (Exception ex)
            {
                Common.MsgBox.Error(ex.Message);
            }
        }
        private string CreatePlayTitle(int CHIndex, int playerState)
        {
            if (playerState == 0)//表示通道已经成功开启
            {
                return string.Format("{0}. ", CHIndex);
            }
            else if (playerState == 1)//表示通道已经成功开启，并在录像
            {
                return string.Format("{0}. {1}", CHIndex, DictStrForLang.ContainsKey("Recording") ? DictStrForLang["Recording"] : "正在录像...");
            }
            else if (playerState == 2)//表示通道未配置
            {
                return string.Format("{0}. {1}", CHIndex, DictStrForLang.ContainsKey("NotSet") ? DictStrForLang["NotSet"] : "未配置");
            }
            return string.Empty;
        }
        /// <summary>
        /// 开启或者关闭告警联动的视频
        /// </summary>
        /// <param name="dev">发生告警的设备</param>
        /// <param name="open">ture为开启</param>
        private void OperateDevVideo(Common.Device dev, bool open)//开启或停止告警视频
        {
            if (dev == null)
            {
                return;
            }
            if (open)
            {
                int iRet = 0;
                for (int i = 0; i < _dev.nChannelCount; i++)
                {
                    if ((CHS & (int)Math.Pow(2, i)) == 0)
                    {
                        _lbls[i].Text = CreatePlayTitle(i + 1, 2);
                        continue;
                    }
                    iRet = ConstDefine.DataTransceiver.StartRealPlay(_dev.ID, i + 1, _wins[i].Handle);
                    if (iRet > 0)
                    {
                        s_VMS_DecoderParameter param = new s_VMS_DecoderParameter();
                        param.bIsKeepLastFrame = (byte)(ConfigMng.FunConfig.KeepLastFrame ? 1 : 0);
                        param.RealAVCacheSecond = ConfigMng.FunConfig.DelayBeforeRealVideo;
                        param.RemotePlayBackCacheSecond = ConfigMng.FunConfig.DelayBeforeTelReplay;
                        try
                        {
                            ConstDefine.DataTransceiver.RealVideoParamSet(iRet, param);
                        }
                        catch (Exception)
                        {
                        }
                    }
                    ((VPlayer)_wins[i].Tag).VideoHandle = iRet;
                    if (_autoRecord)
                    {
                        ConstDefine.DataTransceiver.StartRecord(CreateAlarmRecordFileName(_dev, i + 1), iRet);
                        _lbls[i].Text = CreatePlayTitle(i + 1, 1);
                        _recording = true;
                    }
                    else
                    {
                        _lbls[i].Text = CreatePlayTitle(i + 1, 0);
                    }
                }
            }
            else
            {
                for (int i = 0; i < _dev.nChannelCount; i++)
                {
                    if ((CHS & (int)Math.Pow(2, i)) != 0)
                    {
                        if (_recording)
                        {
                            ConstDefine.DataTransceiver.StopRecord(((VPlayer)_wins[i].Tag).VideoHandle);
                        }
                        ConstDefine.DataTransceiver.StopRealPlay(((VPlayer)_wins[i].Tag).VideoHandle);
                    }
                }
                _recording = false;
                if (_videoClosed != null)
                {
                    AlarmVideoCloseEventArg arg = new AlarmVideoCloseEventArg();
                    arg.AlarmDevice = _dev;
                    arg.NeedRemoveAlarm = _needRemoveAlarmAfterCloseVideo;
                    _videoClosed(this, arg);
                }
                _dev = null;
            }
        }
        /// <summary>
        /// 不通知告警窗口未加回告警列表
        /// </summary>
        public void CloseQuiet()
        {
            if (_dev != null)
            {
                for (int i = 0; i < _dev.nChannelCount; i++)
                {
                    if ((CHS & (int)Math.Pow(2, i)) != 0)
                    {
                        if (_recording)
                        {
                            ConstDefine.DataTransceiver.StopRecord(((VPlayer)_wins[i].Tag).VideoHandle);
                        }
                        ConstDefine.DataTransceiver.StopRealPlay(((VPlayer)_wins[i].Tag).VideoHandle);
                    }
                }
            }
            _dev = null;
            this.Close();
        }

        private void btnRecord_Click(object sender, EventArgs e)
        {
            try
            {
                if (_dev == null)
                {
                    return;
                }
                if (_recording)
                {
                    for (int i = 0; i < _dev.nChannelCount; i++)
                    {
                        if ((CHS & (int)Math.Pow(2, i)) != 0)
                        {
                            ConstDefine.DataTransceiver.StopRecord(((VPlayer)_wins[i].Tag).VideoHandle);
                            _lbls[i].Text = CreatePlayTitle(i + 1, 0);
                        }
                    }
                    _recording = false;
                }
                else
                {
                    for (int i = 0; i < _dev.nChannelCount; i++)
                    {
                        if ((CHS & (int)Math.Pow(2, i)) != 0)
                        {
                            ConstDefine.DataTransceiver.StartRecord(CreateAlarmRecordFileName(_dev, i + 1), ((VPlayer)_wins[i].Tag).VideoHandle);
                            _lbls[i].Text = CreatePlayTitle(i + 1, 1);
                        }
                    }
                    _recording = true;
                }
                if (_recording)
                {
                    btnRecord.Text = DictStrForLang.ContainsKey("StopRecord") ? DictStrForLang["StopRecord"] : "停止录像";
                }
                else
                {
                    btnRecord.Text = DictStrForLang.ContainsKey("StartRecord") ? DictStrForLang["StartRecord"] : "启动录像";
                }
            }
            catch (Exception ex)
            {
                Common.MsgBox.Error(ex.Message);
            }
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            string PathStr = _dev == null ? CommonHelper.sVideoRecordPath : string.Format("{0}\\{1}", CommonHelper.sVideoRecordPath, _dev.ID);
            if (System.IO.Directory.Exists(PathStr))
            {
                System.Diagnostics.Process.Start(PathStr);
            }
        }

        private void btnSound_Click(object sender, EventArgs e)
        {
            if (_selectedWin == null)
            {
                return;
            }
            if (((VPlayer)_selectedWin.Tag).SoundOpened)
            {
                btnSound.Text = DictStrForLang.ContainsKey("TurnonSound") ? DictStrForLang["TurnonSound"] : "打开声音";
                ConstDefine.DataTransceiver.CloseSound(((VPlayer)_selectedWin.Tag).VideoHandle);
                ((VPlayer)_selectedWin.Tag).SoundOpened = false;
            }
            else
            {
                btnSound.Text = DictStrForLang.ContainsKey("TurnoffSound") ? DictStrForLang["TurnoffSound"] : "关闭声音";
                ((VPlayer)_selectedWin.Tag).SoundOpened = true;
                ConstDefine.DataTransceiver.OpenSound(((VPlayer)_selectedWin.Tag).VideoHandle);
            }

        }

        private void btnListen_Click(object sender, EventArgs e)
        {
            if (_selectedWin == null)
            {
                return;
            }
            if (((VPlayer)_selectedWin.Tag).Listening)
            {
                btnListen.Text = DictStrForLang.ContainsKey("StartListen") ? DictStrForLang["StartListen"] : "打开监听";
                ConstDefine.DataTransceiver.AudioListen(_dev.ID, Int32.Parse(((VPlayer)_selectedWin.Tag).ID), false);
                ((VPlayer)_selectedWin.Tag).Listening = false;
            }
            else
            {
                btnListen.Text = DictStrForLang.ContainsKey("StopListen") ? DictStrForLang["StopListen"] : "关闭监听";
                ((VPlayer)_selectedWin.Tag).Listening = true;
                ConstDefine.DataTransceiver.AudioListen(_dev.ID, Int32.Parse(((VPlayer)_selectedWin.Tag).ID), true);
            }
        }
    }
}
