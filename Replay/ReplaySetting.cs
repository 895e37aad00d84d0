using System;
using System.IO;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Common;
using Common.View;
using Common.SysConfig;
using Common.Localizable;
using DevComponents.Editors;
using DevComponents.DotNetBar.Controls;
using Common.Data;

namespace Replay
{
    public partial class ReplaySetting : VMS_Ctrl
    {

        #region 构造

        bool _bCancel = true;
        public ReplaySetting()
        {
            InitializeComponent();
            this.Name = typeof(ReplaySetting).Name;

            dateInputStart.Value = DateTime.Today;
            dateInputEnd.Value = DateTime.Today;
            // The start time picker's designer value is midnight, so the default range covers all
            // of today, 00:00:00 to 23:59:59.
            dateTimeInputEndTime.Value = DateTime.Parse("23:59:59");

            cbRecordSourceType.Items.Clear();

            cbiDeviceAll.Tag = RecordSourceType.Device;
            cbiServerAll.Tag = RecordSourceType.Server;
            cbiWifiServer.Tag = RecordSourceType.Wifi;
            cbiLocal.Tag = RecordSourceType.Local;
            cbiTelVedioPlay.Tag = RecordSourceType.TimePlay;
            cbiTimeVedioDownload.Tag = RecordSourceType.TimeDownload;
            
            cbRecordSourceType.Items.Add(cbiDeviceAll);
            cbRecordSourceType.Items.Add(cbiServerAll);
            cbRecordSourceType.Items.Add(cbiWifiServer);
            cbRecordSourceType.Items.Add(cbiLocal);
            cbRecordSourceType.Items.Add(cbiTelVedioPlay);
            cbRecordSourceType.Items.Add(cbiTimeVedioDownload);

            // An empty path falls back to the download folder. The fallback is written to the
            // config object only; it is saved when a local search or browse saves.
            if (ConfigMng.FunConfig.Paths.RecordLocalSearch == string.Empty)
            {
                ConfigMng.FunConfig.Paths.RecordLocalSearch = CommonHelper.sVideoDownloadPath;
            }

            
            txbSavePath.Text = ConfigMng.FunConfig.Paths.RecordLocalSearch;
            btnBrowse.Tooltip = txbSavePath.Text;

            btnCancel.Enabled = false;

            CommonEvent.ParamChangedHandler += new EventHandler(CommonEvent_ParamChangedHandler);

            // This applies localized texts, and it also builds the record type list, which Load
            // builds again.
            Lang_Changing(null, null);
        }

        private void CommonEvent_ParamChangedHandler(object sender, EventArgs e)
        {
        }
        #endregion
        #region 公共属性
        eOperationType _eOperationType;
        bool _bIsLocalSearch;
        bool _bTelVedioPlay;
        bool _bTimeVedioDownload;
        bool _bTimeVedioDownloading;
        bool _bTelVedioPlaying;

        internal eOperationType eOperationType
        {
            get { return this._eOperationType; }
            set { this._eOperationType = value; }
        }

        internal bool bIsLocalSearch
        {
            get { return this._bIsLocalSearch; }
        }

        public bool TelVideoPlaying
        {
            get { return this._bTelVedioPlaying; }
        }

        internal bool bCancel
        {
            get { return this._bCancel; }
        }

        internal event CmdExecute eCmdFire;

        internal string sLocalSearchPath
        {
            get { return this.txbSavePath.Text; }
        }
        internal RecordSourceType CurRecordSourceType
        {
            get
            {
                // The Tag comes from the constructor mapping. If nothing is selected, SelectedItem
                // is null and this throws NullReferenceException. GetSearchConfig catches that and
                // shows it as an error.
                return (RecordSourceType)(((DevComponents.Editors.ComboItem)this.cbRecordSourceType.SelectedItem).Tag);
            }
        }

        bool _bIsServerVideo = false;
        internal bool bIsServerVideo
        {
            get
            {
                return this._bIsServerVideo;
            }
        }

        internal Common.Data.RecordType CurRecordType
        {
            get
            {
                return (Common.Data.RecordType)(((DevComponents.Editors.ComboItem)this.cbRecordType.SelectedItem).Tag);
            }
        }
        #endregion
        #region 公共操作方法

        /// <summary>
        /// 播放录像按钮事件
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                _bCancel = false;
                ArgCmdInternal arg = new ArgCmdInternal();

                // A local search sends no cmdData and returns before _bIsServerVideo is touched.
                // The host reads the folder through sLocalSearchPath.
                if (this.cbRecordSourceType.SelectedItem == this.cbiLocal)
                {
                    if (Directory.Exists(this.txbSavePath.Text))
                    {
                        btnBrowse.Tooltip = this.txbSavePath.Text;
                        ConfigMng.FunConfig.Paths.RecordLocalSearch = this.txbSavePath.Text;
                        ConfigMng.SaveFunConfig();
                        _eOperationType = eOperationType.LocalSearch;

                        _bIsLocalSearch = true;

                        arg.eCmd = cmdInternal.cmdSearchLocalVideoFile;
                        // eCmdFire is raised without a null check, so the host must subscribe
                        // before any button is used.
                        eCmdFire(this, arg);
                    }
                    else
                    {
                        // 不存在指定的文件夹
                        MsgBox.Warning(LangMng.DictStrTableMsg[LangKey.Msg.errorPathNoExist.ToString()]);
                    }

                    return;
                }


                if (this.cbRecordSourceType.SelectedItem != this.cbiServerAll)
                {
                    _bIsServerVideo = false;
                }
                else if (this.cbRecordSourceType.SelectedItem == this.cbiServerAll)
                {
                    _bIsServerVideo = true;
                }

                _eOperationType = eOperationType.QueryVideo;
                _bIsLocalSearch = false;

                arg.eCmd = cmdInternal.cmdVideoQuery;


                SearchConfig searchConfig = GetSearchConfig();
                if(searchConfig == null)
                {
                    return;
                }
                arg.cmdData = searchConfig;

                eCmdFire(this, arg);

            }
            catch (Exception ex)
            {
                MsgBox.Error(ex.Message);

            }
        }

        /// <summary>
        /// 下载指定录像按钮事件
        /// </summary>
        private void btnDownload_Click(object sender, EventArgs e)
        {
            ArgCmdInternal arg = new ArgCmdInternal();

            // After a local search the download button does nothing. _bIsLocalSearch is cleared
            // only by a later device or server search, or by selecting timed playback or timed
            // download.
            if (_bIsLocalSearch)
            {
                return;
            }

            if (this._bTelVedioPlay)
            {
                // The panel never sets _bTelVedioPlaying itself; only the host's call to
                // TelReplayCtrlEnable flips it. Until that call, the button keeps sending start.
                if (this._bTelVedioPlaying)
                {
                    arg.eCmd = cmdInternal.cmdStopTelReplay;
                    this.eCmdFire(this, arg);
                    return;
                }

                arg.eCmd = cmdInternal.cmdStartTelReplay;

                SearchConfig searchConfig = GetSearchConfig();
                if (searchConfig == null)
                {
                    return;
                }

                arg.cmdData = searchConfig;

                eCmdFire(this, arg);
                return;
            }

            if (this._bTimeVedioDownload)
            {
                if (this._bTimeVedioDownloading)
                {
                    arg.eCmd = cmdInternal.cmdStopTimeVedioDownload;
                    this.eCmdFire(this, arg);
                    return;
                }

                arg.eCmd = cmdInternal.cmdStartTimeVedioDownload;

                SearchConfig searchConfig = GetSearchConfig();
                if (searchConfig == null)
                {
                    return;
                }

                arg.cmdData = searchConfig;

                eCmdFire(this, arg);
                return;
            }

            // Plain download sends no cmdData. The host reads the current state through this
            // panel's properties.
            _bCancel = false;
            _eOperationType = eOperationType.DownloadVideo;
            arg.eCmd = cmdInternal.cmdVideoDownload;

            eCmdFire(this, arg);
        }

        /// <summary>
        /// 取消事件
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // _bCancel is true whenever nothing is running. It is set false when a search or
            // download starts or controls are disabled, and true by OperationFinished or
            // EnableCtrls(true).
            if (this._bCancel)
            {
                return;
            }

            ArgCmdInternal arg = new ArgCmdInternal();

            switch (this._eOperationType)
            {
                case eOperationType.Null:
                    return;
                case eOperationType.DownloadVideo:
                    arg.eCmd = cmdInternal.cmdCancelDownload;
                    this.eCmdFire(this, arg);
                    break;
                // This case returns before the reset below, so _eOperationType stays QueryVideo
                // until the host calls OperationFinished.
                case eOperationType.QueryVideo:
                    this.EnableControls(true);
                    arg.eCmd = cmdInternal.cmdCancelQuery;
                    this.eCmdFire(this, arg);
                    return;
                case eOperationType.LocalSearch:
                    this.EnableControls(true);
                    arg.eCmd = cmdInternal.cmdSearchLocalVideoFileCancel;
                    this.eCmdFire(this, arg);
                    break;
                case eOperationType.DownloadWifiVideo:
                    this.EnableControls(true);
                    arg.eCmd = cmdInternal.cmdCancelDownload;
                    this.eCmdFire(this, arg);
                    break;
                default:
                    break;
            }

            // Resetting to Null makes a repeated cancel click fall into the Null case and return.
            this._eOperationType = eOperationType.Null;
        }

        /// <summary>
        /// The host calls this when an operation ends, which clears the mode and marks nothing as
        /// cancellable.
        /// </summary>
        internal void OperationFinished()
        {
            this._eOperationType = eOperationType.Null;
            this._bCancel = true;
        }

        /// <summary>
        /// 主界面调用接口函数
        /// </summary>
        internal void RecieveOrders(object sender, ArgCmdInternal arg)
        {
            // Commands this panel raised itself are ignored. The match is by ToString, so any
            // sender whose string equals this control's counts as self. No other command is
            // handled here.
            if (sender.ToString() == this.ToString())
            {
                return;

            }

        }

        #endregion
        #region 界面
        private void ReplaySetting_Load(object sender, EventArgs e)
        {
            InitRecordType();
            // Setting the index raises cbVideoType_SelectedIndexChanged, which configures the
            // controls for the first source, the device.
            this.cbRecordSourceType.SelectedIndex = 0;
        }

        private void InitRecordType()
        {
            // The selection is kept by position across the rebuild done on language change. This
            // holds because the enum yields the same items in the same order every time.
            int curIndex = this.cbRecordType.SelectedIndex == -1 ? 0 : this.cbRecordType.SelectedIndex;

            this.cbRecordType.Items.Clear();


            int index = 1;
            foreach (Common.Data.RecordType type in Enum.GetValues(typeof(Common.Data.RecordType)))
            {
                switch (type)
                {
                    case Common.Data.RecordType.NULL:
                        continue;
                    default:
                        {
                            DevComponents.Editors.ComboItem item = new DevComponents.Editors.ComboItem();
                            // Items are numbered from 1 in enum order, skipping NULL,
                            // e.g. "1. " plus the description.
                            item.Text = index.ToString() + ". " + CommonHelper.GetRecordTypeDesc(type);
                            item.Tag = type;
                            this.cbRecordType.Items.Add(item);
                            index++;
                        }
                        break;
                }
            }
            // index > 1 means at least one item was added. When none were, SelectedIndex is left
            // unset.
            if (index > 1)
            {
                this.cbRecordType.SelectedIndex = curIndex;
            }
        }

        private void ChangeTxtPath(bool nouse)
        {
            this.txbSavePath.Text = CommonHelper.sSavePath;
        }



        /// <summary>
        /// 程序开始或者结束播放时使用
        /// 查询或下载结束时使用
        /// </summary>
        /// <param name="hasFinished">为true 恢复控件可用</param>
        internal void EnableControls(bool hasFinished)
        {
            // Invoke blocks the calling thread until the UI thread has applied the change. The two
            // Tel* methods use BeginInvoke, so their flags change later, asynchronously.
            if (this.InvokeRequired)
            {
                this.Invoke(new DVoidBool(EnableCtrls), new object[] { hasFinished });
            }
            else
            {
                EnableCtrls(hasFinished);
            }
        }

        private void EnableCtrls(bool isEnable)
        {

            this.btnSearch.Enabled = isEnable;

            // Disabling the controls arms cancel, and re-enabling them disarms it.
            _bCancel = isEnable;
            

            this.pictureBox1.Visible = !isEnable;
            // Only device, server and Wi-Fi sources toggle the time inputs here. Local toggles
            // just the cancel button. Timed playback and timed download are driven by
            // TelReplayCtrlEnable and TelVideoDownloadCtrlEnable.
            if (this.cbRecordSourceType.SelectedItem == this.cbiDeviceAll || this.cbRecordSourceType.SelectedItem == this.cbiServerAll || this.cbRecordSourceType.SelectedItem == this.cbiWifiServer)
            {
                this.dateInputEnd.Enabled = isEnable;
                this.dateInputStart.Enabled = isEnable;
                this.dateTimeInputEndTime.Enabled = isEnable;
                this.dateTimeInputStartTime.Enabled = isEnable;
                this.btnDownload.Enabled = isEnable;
                this.checkBoxIFrame.Enabled = isEnable;
                this.cbRecordType.Enabled = isEnable;

                this.btnCancel.Enabled = !isEnable;
                
            }
            else if(this.cbRecordSourceType.SelectedItem == this.cbiLocal)
            {
                
                this.btnCancel.Enabled = !isEnable;

            }
        }


        #endregion

        internal SearchConfig GetSearchConfig()
        {
            try
            {
                SearchConfig config = new SearchConfig();

                // This is true only for the server source. Every other source sends false.
                config.bIsServerVideo = false;

                config.RecordType = CurRecordType;
                config.RecordSourceType = CurRecordSourceType;

                if (this.cbRecordSourceType.SelectedItem == this.cbiServerAll)
                {
                    config.bIsServerVideo = true;
                }

                // A Local source skips all time checks, and sStartTime and sEndTime are left
                // unset.
                if (config.RecordSourceType != RecordSourceType.Local)
                {
                    // Each value joins the date of one picker with the time of another. It goes
                    // through the current culture's short date and long time text, so the parse
                    // must run under the same culture that formatted it.
                    DateTime startDateTime = DateTime.Parse(string.Format("{0} {1}", dateInputStart.Value.ToShortDateString(), dateTimeInputStartTime.Value.ToLongTimeString()));
                    DateTime endDateTime = DateTime.Parse(string.Format("{0} {1}", dateInputEnd.Value.ToShortDateString(), dateTimeInputEndTime.Value.ToLongTimeString()));
                    TimeSpan ts = endDateTime - startDateTime;

                    // The end must be strictly after the start, so an empty range (start equal to
                    // end) is rejected.
                    if (endDateTime <= startDateTime)
                    {
                        MsgBox.Warning(LangMng.DictStrTableMsg["errorTimeErr"]);
                        return null;
                    }

                    uint iMax = ConfigMng.FunConfig.MaxVedioSearchDays;

                    // The limit is inclusive. With MaxVedioSearchDays = 3 the cap is 72 hours, so
                    // a 72:00:00 range passes and 72:00:01 is rejected. A setting of 0 rejects
                    // every range.
                    if (ts.TotalHours > iMax * 24)
                    {
                        MsgBox.Warning(string.Format(LangMng.DictStrTableMsg[LangKey.Msg.errorVedioTime.ToString()], iMax));
                        return null;
                    }

                    // The "u" format yields "yyyy-MM-dd HH:mm:ssZ" without converting to UTC, so
                    // dropping the last character leaves "yyyy-MM-dd HH:mm:ss" in local time.
                    string sDate = string.Format("{0:u}", startDateTime);
                    config.sStartTime = sDate.Substring(0, sDate.Length - 1);
                    sDate = string.Format("{0:u}", endDateTime);
                    config.sEndTime = sDate.Substring(0, sDate.Length - 1);
                }

                // The save path and the I-frame flag are sent for every source, including Local.
                config.sSavePath = this.txbSavePath.Text;
                config.bIFrame = this.checkBoxIFrame.Checked;

                return config;
            }
            catch (Exception e)
            {
                MsgBox.Error(e.Message);
                return null;
            }
        }

        #region 语言
        protected override void Lang_Changing(object sender, EventArgs arg)
        {
            base.Lang_Changing(this, arg);

            if (this.DictStrForLang.ContainsKey("cbiDeviceAll"))
            {
                this.cbiDeviceAll.Text = base.DictStrForLang["cbiDeviceAll"];
            }

            if (this.DictStrForLang.ContainsKey("cbiServerAll"))
            {
                this.cbiServerAll.Text = base.DictStrForLang["cbiServerAll"];
            }

            if (this.DictStrForLang.ContainsKey("cbiWifiServer"))
            {
                this.cbiWifiServer.Text = base.DictStrForLang["cbiWifiServer"];
            }

            if (this.DictStrForLang.ContainsKey("cbiLocal"))
            {
                cbiLocal.Text = base.DictStrForLang["cbiLocal"];
            }

            if (this.DictStrForLang.ContainsKey("cbiTelVedioPlay"))
            {
                cbiTelVedioPlay.Text = base.DictStrForLang["cbiTelVedioPlay"];
            }

            if (this.DictStrForLang.ContainsKey("cbiTimeVedioDownload"))
            {
                cbiTimeVedioDownload.Text = base.DictStrForLang["cbiTimeVedioDownload"];
            }

            // After a language change the button label is recomputed from the current play or
            // download state. The literal texts are used when the dictionary lacks a key.
            if (this._bTelVedioPlay)
            {
                if (this._bTelVedioPlaying)
                {
                    btnDownload.Text = this.DictStrForLang.ContainsKey("StopPlay") ? this.DictStrForLang["StopPlay"] : "停止";
                }
                else
                {
                    btnDownload.Text = this.DictStrForLang.ContainsKey("StartPlay") ? this.DictStrForLang["StartPlay"] : "播放";
                }
            }
            else
            {
                if (this._bTimeVedioDownloading)
                {
                    btnDownload.Text = this.DictStrForLang.ContainsKey("StopPlay") ? this.DictStrForLang["StopPlay"] : "停止";
                }
                else
                {
                    btnDownload.Text = this.DictStrForLang.ContainsKey(btnDownload.Name) ? this.DictStrForLang[btnDownload.Name] : "下载";
                }
            }
            
            InitRecordType();
        }
        #endregion

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folderDlg = new FolderBrowserDialog();
            folderDlg.ShowNewFolderButton = true;
            if (Directory.Exists(this.txbSavePath.Text))
            {
                folderDlg.SelectedPath = this.txbSavePath.Text;
            }

            if (folderDlg.ShowDialog() == DialogResult.OK)
            {
                // A trailing backslash is dropped except on a drive root, e.g. "D:\video\" becomes
                // "D:\video" while "C:\" (length 3) stays as is.
                if (folderDlg.SelectedPath.Substring(folderDlg.SelectedPath.Length - 1, 1) == "\\" && folderDlg.SelectedPath.Length > 3)
                {
                    this.txbSavePath.Text = folderDlg.SelectedPath.Substring(0, folderDlg.SelectedPath.Length - 1);
                }
                else
                {
                    this.txbSavePath.Text = folderDlg.SelectedPath;
                }

                // The tooltip gets the raw selected path, while the text box and config get the
                // trimmed one.
                btnBrowse.Tooltip = folderDlg.SelectedPath;
                ConfigMng.FunConfig.Paths.RecordLocalSearch = this.txbSavePath.Text;
                ConfigMng.SaveFunConfig();
            }
        }

        private void cbVideoType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // All mode flags are cleared first, then the branch below sets only the one for the
            // selected source.
            this._bTelVedioPlay = false;
            this._bTimeVedioDownload = false;
            this._bWifiRecordDownload = false;
            this.checkBoxIFrame.Visible = false;
            this.cbRecordType.Enabled = false;

           
            this.btnSearch.Visible = true;
            this.btnCancel.Visible = true;

            this.btnDownload.Text = this.DictStrForLang.ContainsKey(btnDownload.Name) ? this.DictStrForLang[btnDownload.Name] : "下载";
            this.btnDownload.Enabled = true;

            if (this.cbRecordSourceType.SelectedItem == this.cbiLocal)
            {
                this.dateInputEnd.Enabled = false;
                this.dateInputStart.Enabled = false;
                this.dateTimeInputEndTime.Enabled = false;
                this.dateTimeInputStartTime.Enabled = false;
                this.btnDownload.Enabled = false;

                this.btnBrowse.Enabled = true;
                this.txbSavePath.Enabled = true;
            }
            else
            {
                this.dateInputEnd.Enabled = true;
                this.dateInputStart.Enabled = true;
                this.dateTimeInputEndTime.Enabled = true;
                this.dateTimeInputStartTime.Enabled = true;

                this.btnBrowse.Enabled = false;
                this.txbSavePath.Enabled = false;

                if (this.cbRecordSourceType.SelectedItem == this.cbiTelVedioPlay)
                {
                    this.checkBoxIFrame.Visible = true;
                    this.cbRecordType.Enabled = true;
                    this._bTelVedioPlay = true;
                    this.btnSearch.Visible = false;
                    this._bIsLocalSearch = false;
                    this.dateInputEnd.Enabled = false;
                    this.btnCancel.Visible = false;
                    // Timed playback and timed download cover a single day. The end date mirrors
                    // the start date and is locked, and dateInputStart_ValueChanged keeps the two
                    // in step.
                    this.dateInputEnd.Value = this.dateInputStart.Value;

                    // The label reflects playback that is still running when the user switches
                    // back to this source.
                    if (this._bTelVedioPlaying)
                    {
                        btnDownload.Text = this.DictStrForLang.ContainsKey("StopPlay") ? this.DictStrForLang["StopPlay"] : "停止";
                    }
                    else
                    {
                        btnDownload.Text = this.DictStrForLang.ContainsKey("StartPlay") ? this.DictStrForLang["StartPlay"] : "播放";
                    }
                }
                else if (this.cbRecordSourceType.SelectedItem == this.cbiTimeVedioDownload)
                {
                    this.checkBoxIFrame.Visible = true;
                    this.cbRecordType.Enabled = true;

                    this.btnSearch.Visible = false;
                    this.btnCancel.Visible = false;

                    this._bTimeVedioDownload = true;
                    this.dateInputEnd.Enabled = false;
                    this._bIsLocalSearch = false;
                    this.dateInputEnd.Value = this.dateInputStart.Value;

                }
                else if(this.cbRecordSourceType.SelectedItem == cbiServerAll)
                {
                    this.cbRecordType.Enabled = true;
                }
                else if (this.cbRecordSourceType.SelectedItem == this.cbiDeviceAll)
                {
                    this.cbRecordType.Enabled = true;
                }
                else if (this.cbRecordSourceType.SelectedItem == this.cbiWifiServer)
                {
                    this._bWifiRecordDownload = true;
                    this.cbRecordType.Enabled = true;
                }
            }
        }

        bool _bWifiRecordDownload;
        internal void TelReplayCtrlEnable(bool enable)
        {
            if (this.InvokeRequired)
            {
                DVoidBool proc = new DVoidBool(this.TelReplayCtrlEnable);
                this.BeginInvoke(proc, enable);
            }
            else
            {
                // Both branches return early when already in the requested state, so repeated
                // calls from the host change nothing. The end date stays disabled on re-enable
                // because the range is a single day.
                if (enable)
                {
                    if (!this._bTelVedioPlaying)
                    {
                        return;
                    }

                    this.btnDownload.Text = this.DictStrForLang.ContainsKey("StartPlay") ? this.DictStrForLang["StartPlay"] : "播放";
                    this.dateInputStart.Enabled = true;
                    this.dateTimeInputEndTime.Enabled = true;
                    this.dateTimeInputStartTime.Enabled = true;

                    this.cbRecordSourceType.Enabled = true;
                    this.checkBoxIFrame.Enabled = true;
                    this.cbRecordType.Enabled = true;

                    this._bTelVedioPlaying = false;
                }
                else
                {

                    if (this._bTelVedioPlaying)
                    {
                        return;
                    }

                    this.btnDownload.Text = this.DictStrForLang.ContainsKey("StopPlay") ? this.DictStrForLang["StopPlay"] : "停止";
                    // The source combo is locked while playback runs, so the mode cannot change
                    // underneath it.
                    this.cbRecordSourceType.Enabled = false;
                    this.checkBoxIFrame.Enabled = false;
                    this.cbRecordType.Enabled = false;
                    this.dateInputEnd.Enabled = false;
                    this.dateInputStart.Enabled = false;
                    this.dateTimeInputEndTime.Enabled = false;
                    this.dateTimeInputStartTime.Enabled = false;

                    this._bTelVedioPlaying = true;
                }
            }
        }



        internal void TelVideoDownloadCtrlEnable(bool enable)
        {
            if (this.InvokeRequired)
            {
                DVoidBool proc = new DVoidBool(this.TelVideoDownloadCtrlEnable);
                this.BeginInvoke(proc, enable);
            }
            else
            {
                if (enable)
                {
                    if (!this._bTimeVedioDownloading)
                    {
                        return;
                    }

                    // The end date stays locked after download ends because this mode always uses
                    // the start date.
                    this.dateInputEnd.Enabled = false;
                    this.btnDownload.Text = this.DictStrForLang.ContainsKey(btnDownload.Name) ? this.DictStrForLang[btnDownload.Name] : "下载";
                    this.dateInputStart.Enabled = true;
                    this.dateTimeInputEndTime.Enabled = true;
                    this.dateTimeInputStartTime.Enabled = true;

                    this.cbRecordSourceType.Enabled = true;
                    this.checkBoxIFrame.Enabled = true;
                    this.cbRecordType.Enabled = true;

                    this._bTimeVedioDownloading = false;
                }
                else
                {

                    if (this._bTimeVedioDownloading)
                    {
                        return;
                    }

                    this.btnDownload.Text = this.DictStrForLang.ContainsKey("StopPlay") ? this.DictStrForLang["StopPlay"] : "停止";
                    this.cbRecordSourceType.Enabled = false;
                    this.checkBoxIFrame.Enabled = false;
                    this.cbRecordType.Enabled = false;
                    this.dateInputEnd.Enabled = false;
                    this.dateInputStart.Enabled = false;
                    this.dateTimeInputEndTime.Enabled = false;
                    this.dateTimeInputStartTime.Enabled = false;

                    this._bTimeVedioDownloading = true;
                }
            }
        }

        private void dateInputStart_ValueChanged(object sender, EventArgs e)
        {
            if (this.cbRecordSourceType.SelectedItem == this.cbiTimeVedioDownload || this.cbRecordSourceType.SelectedItem == this.cbiTelVedioPlay)
            {
                this.dateInputEnd.Value = this.dateInputStart.Value;
            }
        }
    }
}
