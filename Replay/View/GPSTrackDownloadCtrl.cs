using System;





using System.Windows.Forms;
using Window=System.Windows.Forms;

using Common.SysConfig;
using Common.Localizable;
using Common;
using Common.View;

using Replay;
using System.IO;


namespace RePlay.View
{
    /// <summary>
    /// GPS运动轨迹模块
    /// </summary>
    public partial class GPSTrackDownloadCtrl : VMS_Ctrl
    {
        #region data

        /// <summary>
        /// Ctrl与TAB通信事件(命令)
        /// </summary>
        internal event CmdExecute eCmdFire;

        private bool _bCancel = false;
        private bool _bIsLocalSearch = false;
        private eOperationType _eOperationType;

        #endregion

        #region structure

        /// <summary>
        /// Init
        /// </summary>
        public GPSTrackDownloadCtrl()
        {
            InitializeComponent();

            Name = typeof(GPSTrackDownloadCtrl).Name;

            // An empty setting falls back to the default track path. It is persisted only when a
            // later browse or search saves the config.
            if (ConfigMng.FunConfig.Paths.GPSFileLocalSearch==string.Empty)
            {
                ConfigMng.FunConfig.Paths.GPSFileLocalSearch = CommonHelper.sGPSTrackPath;
            }

            txbSavePath.Text = ConfigMng.FunConfig.Paths.GPSFileLocalSearch;

            btnBrowse.Tooltip = txbSavePath.Text;
            cbSearchType.Items.Add(cbiServer);
            cbSearchType.Items.Add(cbiLocal);

            // Items are added in code, so index 0 is cbiServer. Selecting it raises
            // SelectedIndexChanged, which puts the inputs into device mode.
            cbSearchType.SelectedIndex=0;
            btnCancel.Enabled = false;
            this.dateInputStart.Value = DateTime.Today;
            this.dateInputEnd.Value = DateTime.Today;
            // Only the time of day is used later. With the start time at midnight, the default
            // range covers all of today.
            this.dateTimeInputEndTime.Value = DateTime.Parse("23:59:59");
            //注册参数设置改变事件
            CommonEvent.ParamChangedHandler += new EventHandler(CommonEvent_ParamChangedHandler);

            this.Lang_Changing(null, null);
        }

        void CommonEvent_ParamChangedHandler(object sender, EventArgs e)
        {
        }

        #endregion

        #region property
        /// <summary>
        /// 取消标记
        /// </summary>
        internal bool bCancel
        {
            get
            {
                return this._bCancel;
            }
        }

        internal bool bIsLocalSearch
        {
            get
            {
                return _bIsLocalSearch;
            }
        }

        internal eOperationType eOperationType
        {
            get
            {
                return _eOperationType;
            }
            set
            {
                _eOperationType = value;
            }
        }


        internal string sLocalSearchPath
        {
            get
            {
                // The property reads the text box as it is now, which may differ from the saved
                // setting if the box was edited but no search was run.
                return txbSavePath.Text;
            }
        }

        #endregion

        #region func

        /// <summary>
        /// 该控件内Enable控制
        /// </summary>
        /// <param name="isEnable"></param>
        internal void EnableControls(bool isEnable)
        {
            if (this.InvokeRequired)
            {
                // Invoke blocks until the UI thread has applied the change.
                this.Invoke(new DVoidBool(EnableCtrls), new object[] { isEnable });
            }
            else
            {
                EnableCtrls(isEnable);
            }
        }

        private void EnableCtrls(bool isEnable)
        {
            btnSearch.Enabled = isEnable;
            btnDownload.Enabled = isEnable;


            pictureBox1.Visible = !isEnable;

            // The flag follows the enabled state. It is true while idle, so btnCancel_Click
            // ignores clicks. Search and download set it back to false when they start.
            _bCancel = isEnable;
            btnCancel.Enabled = !isEnable;
        }

        protected override void Lang_Changing(object sender, EventArgs arg)
        {
            base.Lang_Changing(sender, arg);

            if (DictStrForLang.ContainsKey("cbiServer"))
            {
                cbiServer.Text = DictStrForLang["cbiServer"];
            }

            if (DictStrForLang.ContainsKey("cbiLocal"))
            {
                cbiLocal.Text = DictStrForLang["cbiLocal"];
            }
        }

        internal void RecieveOrders(object sender, ArgCmdInternal arg)
        {
            // Commands fired by this control itself are ignored.
            if (sender.ToString() == this.ToString())
            {
                return;
            }

        }

        
        
        /// <summary>
        /// 下载
        /// </summary>
        private void btnDownload_Click(object sender, EventArgs e)
        {
            // After a local search, download stays blocked until a device query clears
            // _bIsLocalSearch, even if the search type is switched back.
            if (_bIsLocalSearch)
            {
                return;
            }
            
            

            _bCancel = false;
            _eOperationType =  eOperationType.DownloadVideo;

            try
            {
                ArgCmdInternal arg = new ArgCmdInternal();

                arg.eCmd = cmdInternal.cmdGPSTackDownload;
                
                eCmdFire(this, arg);

            }
            catch (Exception error)
            {
                MsgBox.Error(error.Message);
            }

        }

        /// <summary>
        /// 浏览
        /// </summary>
        private void btnBrowse_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dlg = new FolderBrowserDialog();
            dlg.ShowNewFolderButton = true;

            if (Directory.Exists(txbSavePath.Text))
            {
                dlg.SelectedPath = txbSavePath.Text;
            }

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // A trailing backslash is removed, except from a drive root. "D:\tracks\" becomes
                // "D:\tracks", but "C:\" (length 3) is kept. The tooltip below gets the path as
                // the dialog returned it.
                if (dlg.SelectedPath.Substring(dlg.SelectedPath.Length - 1, 1) == @"\" && (dlg.SelectedPath.Length > 3))
                {
                    txbSavePath.Text = dlg.SelectedPath.Substring(0, dlg.SelectedPath.Length - 1);
                }
                else
                {
                    txbSavePath.Text = dlg.SelectedPath;
                }
                btnBrowse.Tooltip = dlg.SelectedPath;

                ConfigMng.FunConfig.Paths.GPSFileLocalSearch = txbSavePath.Text;
                ConfigMng.SaveFunConfig();

            }

        }

        /// <summary>
        /// 查询
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {



            _bCancel = false;

            ArgCmdInternal arg = new ArgCmdInternal();

            // A local search needs an existing folder. The folder is saved to config before the
            // command fires. No time range is attached, so cmdData stays unset.
            if (cbSearchType.SelectedItem == cbiLocal)
            {
                if (Directory.Exists(txbSavePath.Text))
                {
                    btnBrowse.Tooltip = txbSavePath.Text;

                    ConfigMng.FunConfig.Paths.GPSFileLocalSearch = txbSavePath.Text;
                    ConfigMng.SaveFunConfig();


                    _eOperationType = eOperationType.LocalSearch;
                    _bIsLocalSearch = true;

                    arg.eCmd = cmdInternal.cmdGPSTackLocalSearch;

                    eCmdFire(this, arg);
                    return;
                }

                MsgBox.Warning(LangMng.DictStrTableMsg[LangKey.Msg.Path_Not_Valid.ToString()]);

                return;
            }
            else
            {
                _eOperationType = eOperationType.QueryVideo;
                _bIsLocalSearch = false;

                arg.eCmd = cmdInternal.cmdGPSTackQuery;

                arg.cmdData = GetSearchConfig();
                if (arg.cmdData == null)
                {
                    return;
                }

            }


            eCmdFire(this, arg);
        }
        #endregion


        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Cancel does nothing while the controls are enabled, and nothing after a query or
            // local search has already been cancelled.
            if (_bCancel)
            {
                return;
            }

            ArgCmdInternal arg = new ArgCmdInternal();
            switch (_eOperationType)
            {
                case eOperationType.Null:

                    return;
                    
                case eOperationType.DownloadVideo:
                    //cancel
                    arg.eCmd = cmdInternal.cmdGPSTackCancelDownload;
                    eCmdFire(this, arg);

                    break;
                    
                case eOperationType.QueryVideo:
                    //cancel
                    EnableControls(true);
                    arg.eCmd = cmdInternal.cmdCancelQuery;
                    eCmdFire(this, arg);
                    

                    break;
                case eOperationType.LocalSearch:

                    EnableControls(true);
                    arg.eCmd = cmdInternal.cmdGPSTackLocalSearchCancel;
                    eCmdFire(this, arg);

                    break;
                
            }

            // The Null case returns above, so only a real cancel reaches this reset.
            _eOperationType = eOperationType.Null;
        }

        private void cbSearchType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbSearchType.SelectedItem == cbiLocal)
            {
                dateInputEnd.Enabled=false;
                dateInputStart.Enabled = false;
                dateTimeInputEndTime.Enabled = false;
                dateTimeInputStartTime.Enabled = false;

                btnBrowse.Enabled = true;
                txbSavePath.Enabled = true;

                btnDownload.Enabled = false;

            }
            else
            {
                dateInputEnd.Enabled = true;
                dateInputStart.Enabled = true;
                dateTimeInputEndTime.Enabled = true;
                dateTimeInputStartTime.Enabled = true;
                btnBrowse.Enabled = false;
                txbSavePath.Enabled = false;
                btnDownload.Enabled = true;

            }

        }

        internal SearchConfig GetSearchConfig()
        {
            try
            {
                SearchConfig config = new SearchConfig();

                // The date comes from one picker and the time of day from the other, joined
                // through the current culture's text form. A parse failure is shown by the catch
                // below, which returns null.
                DateTime start = DateTime.Parse(string.Format("{0} {1}",
                    dateInputStart.Value.ToShortDateString(),
                    dateTimeInputStartTime.Value.ToLongTimeString()));


                DateTime end = DateTime.Parse(string.Format("{0} {1}",
                    dateInputEnd.Value.ToShortDateString(),
                    dateTimeInputEndTime.Value.ToLongTimeString()));


                config.sSavePath= txbSavePath.Text;


                // If neither item is selected, RecordSourceType is left at its default.
                if (cbSearchType.SelectedItem == cbiLocal)
                {
                    config.RecordSourceType = RecordSourceType.Local;
                }
                else if (cbSearchType.SelectedItem == cbiServer)
                {
                    config.RecordSourceType = RecordSourceType.Server;
                }

                // An equal start and end is rejected too. Returning null makes btnSearch_Click
                // stop without firing a command.
                if (end <= start)
                {

                    MsgBox.Warning(LangMng.DictStrTableMsg["errorTimeErr"]);

                    return null;
                }


                // The "u" format gives "yyyy-MM-dd HH:mm:ss" followed by 'Z'. Dropping the last
                // character removes the 'Z', so 2010-12-04 23:59:59 becomes "2010-12-04 23:59:59".
                string sTemp = string.Format("{0:u}", start);
                config.sStartTime = sTemp.Substring(0, sTemp.Length - 1);

                sTemp = string.Format("{0:u}", end);
                config.sEndTime = sTemp.Substring(0, sTemp.Length - 1);

                return config;
           
            }
            catch (Exception err)
            {
                MsgBox.Error(err.Message);

                return null;
            }
            
        }




        internal void OperationFinished()
        {
        }

    }
}
