using System;
using System.IO;
using System.Windows.Forms;

using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;

using Common;
using Common.SysConfig;
using Common.Localizable;
using Common.View;

using Replay;

namespace RePlay.View
{
    /// <summary>
    /// 作 用：查询图片控制类
    /// </summary>
    public partial class ImageCtrl : VMS_Ctrl
    {
        #region 变量
        
            ComboItem cbiServer; /*服务器*/
            ComboItem cbiLocal;  /*本地*/
            ComboItem cbiDevice; /*设备端*/

            private enum OperationType : byte
            {
                Query,
                Download,
                LocalSearch,
                None,
            };
            private OperationType _curOperation; /*当前操作类型*/

            bool _isServerQuery;     /*是否是服务器查询*/
            /// <summary>
            /// 是否是服务器查询
            /// </summary>
            public bool IsServerQuery
            {
                get { return _isServerQuery; }
            }

            private bool _IsLocalSearch;        /*是否本地图片*/
            public bool IsLocalSearch
            {
                get { return _IsLocalSearch; }
                set { _IsLocalSearch = value; }
            }
            internal event CmdExecute eCmdFire;/*事件触发*/
        #endregion

            #region Init

            public ImageCtrl()
            {
                InitializeComponent();

                cbiLocal = new ComboItem();
                cbiLocal.Text = "本地图片";
                cbiServer = new ComboItem();
                cbiServer.Text = "服务器图片";
                cbiDevice = new ComboItem();
                cbiDevice.Text = "设备图片";

                // The order matters: index 0 is the device item, which is the initial selection.
                this.cbSearchType.Items.Add(cbiDevice);
                this.cbSearchType.Items.Add(cbiServer);
                this.cbSearchType.Items.Add(cbiLocal);
                this.cbSearchType.SelectedIndex = 0;

                this._curOperation = OperationType.None;
                // An empty configured folder falls back to the picture download path, and that
                // fallback is written into the settings.
                if (ConfigMng.FunConfig.Paths.ImageLocalSearch == string.Empty)
                {
                    ConfigMng.FunConfig.Paths.ImageLocalSearch = CommonHelper.sPictureDownloadPath;
                }

                btnBrowse.Tooltip = this.txbSearchPath.Text = ConfigMng.FunConfig.Paths.ImageLocalSearch;
                this.btnCancel.Enabled = false;

                // Called once with nulls so the combo items pick up localized text at
                // construction.
                Lang_Changing(null, null);
            }

            public void EnableControls(bool isEnable)
            {
                // The job's progress may be reported off the UI thread. Invoke blocks until the
                // controls are updated on the thread that owns them.
                if (InvokeRequired)
                {
                    Invoke(new DVoidBool(EnableCtrls), isEnable);
                }
                else
                {
                    EnableCtrls(isEnable);
                }
            }
            private void EnableCtrls(bool isEnable)
            {
                this.btnSearch.Enabled = isEnable;
                // The download button follows the busy state only for query and download jobs.
                // After a local search it stays disabled, as the type selector left it.
                if (this._curOperation == OperationType.Download || this._curOperation == OperationType.Query)
                {
                    this.btnDownload.Enabled = isEnable;
                }

                // The busy picture is shown exactly while the search button is disabled, and
                // Cancel is enabled only during that time.
                this.pictureBox1.Visible = !isEnable;
                this.btnCancel.Enabled = !isEnable;
            }

            internal ImageSearchConfig GetSearchConfig()
            {
                try
                {
                    ImageSearchConfig config = new ImageSearchConfig();

                    // Joins the date from one picker with the time from another by round-tripping
                    // through text. The same current culture formats and parses the text, so it
                    // reads back; any parse failure lands in the catch below.
                    DateTime startTime = DateTime.Parse(string.Format("{0} {1}", this.dateInputStart.Value.ToShortDateString(),
                         this.dateTimeInputStartTime.Value.ToLongTimeString()));
                    DateTime endTime = DateTime.Parse(string.Format("{0} {1}", this.dateInputEnd.Value.ToShortDateString(),
                        this.dateTimeInputEndTime.Value.ToLongTimeString()));

                    // An equal start and end is rejected as well. Returning null tells
                    // btnSearch_Click to abort without sending a command.
                    if (endTime <= startTime)
                    {
                        Common.MsgBox.Warning(LangMng.DictStrTableMsg["errorTimeErr"]);
                        return null;
                    }

                    // The "u" format gives "yyyy-MM-dd HH:mm:ss" followed by a literal 'Z', and
                    // the Substring drops that last character. For example, 2010-12-04 23:59:59
                    // becomes "2010-12-04 23:59:59Z", which is trimmed to "2010-12-04 23:59:59".
                    // The value is only formatted, not converted to UTC.
                    string str = string.Format("{0:u}", startTime);
                    config.sStartTime = str.Substring(0, str.Length - 1);
                    str = string.Format("{0:u}", endTime);
                    config.sEndTime = str.Substring(0, str.Length - 1);

                    config.bServer = false;
                    // This is set as a side effect of building the config, so a device query
                    // leaves it false. It is not updated when validation fails and null is
                    // returned.
                    _isServerQuery = false;
                    if (cbSearchType.SelectedItem == this.cbiServer)
                    {
                        config.bServer = true;
                        _isServerQuery = true;
                    }

                    return config;
                }
                catch (Exception ex)
                {
                    Common.MsgBox.Error(ex.Message);
                    return null;
                }
            }
            protected override void Lang_Changing(object sender, EventArgs arg)
            {
                base.Lang_Changing(sender, arg);

                // Each key is optional; when it is missing, the item keeps its Chinese default
                // text.
                if (this.DictStrForLang.ContainsKey("cbiServer"))
                {
                    this.cbiServer.Text = DictStrForLang["cbiServer"];
                }
                if (this.DictStrForLang.ContainsKey("cbiLocal"))
                {
                    this.cbiLocal.Text = DictStrForLang["cbiLocal"];
                }
                if (this.DictStrForLang.ContainsKey("cbiDevice"))
                {
                    this.cbiDevice.Text = DictStrForLang["cbiDevice"];
                }
            }

            #endregion

            private void btnSearch_Click(object sender, EventArgs e)
            {
                try
                {
                    // With no subscriber, nothing is sent and the operation state is left
                    // unchanged.
                    if (this.eCmdFire == null)
                    {
                        return;
                    }

                    ArgCmdInternal arg = new ArgCmdInternal();

                    if (cbSearchType.SelectedItem == this.cbiServer || cbSearchType.SelectedItem == this.cbiDevice)
                    {
                        arg.eCmd = cmdInternal.cmdImageQuery;
                        arg.cmdData = this.GetSearchConfig();

                        if (arg.cmdData == null)
                        {
                            return; /*取消*/
                        }
                        this._curOperation = OperationType.Query;
                        this._IsLocalSearch = false;
                    }
                    else if (cbSearchType.SelectedItem == cbiLocal)
                    {
                        arg.eCmd = cmdInternal.cmdImageLocalSearch;

                        // The folder is checked before it is saved, so the settings receive only a
                        // path that existed at search time.
                        if (!Directory.Exists(this.txbSearchPath.Text))
                        {
                            Common.MsgBox.Warning(LangMng.DictStrTableMsg[LangKey.Msg.PathNotExist.ToString()]);
                            return;
                        }
                        btnBrowse.Tooltip = this.txbSearchPath.Text;
                        ConfigMng.FunConfig.Paths.ImageLocalSearch = this.txbSearchPath.Text;
                        ConfigMng.SaveFunConfig();

                        arg.cmdData = this.txbSearchPath.Text;
                        if (arg.cmdData == null)
                        {
                            return; /*取消*/
                        }
                        this._curOperation = OperationType.LocalSearch;
                        this._IsLocalSearch = true;
                    }

                    this.eCmdFire(this, arg);
                }
                catch { }
            }

            private void btnCancel_Click(object sender, EventArgs e)
            {
                if (this.eCmdFire == null)
                {
                    return;
                }
                ArgCmdInternal arg = new ArgCmdInternal();
                this.EnableControls(true);

                if (this._curOperation == OperationType.Query)
                {
                    arg.eCmd = cmdInternal.cmdImageQueryCancel;
                }
                else if (this._curOperation == OperationType.LocalSearch)
                {
                    arg.eCmd = cmdInternal.cmdImageLocalSearchCancel;
                }
                else if (this._curOperation == OperationType.Download)
                {
                    arg.eCmd = cmdInternal.cmdImageDownloadCancel;
                }

                this.eCmdFire(this, arg);
            }

            private void ImageCtrl_Load(object sender, EventArgs e)
            {
                this.dateInputStart.Value = System.DateTime.Today;
                this.dateInputEnd.Value = System.DateTime.Today;
                // Only the time part of this picker is used, so the default range covers all of
                // today, from midnight to 23:59:59.
                this.dateTimeInputEndTime.Value = System.DateTime.Parse("23:59:59");
            }

            private void btnDownload_Click(object sender, EventArgs e)
            {
                if (this.eCmdFire == null)
                {
                    return;
                }
                ArgCmdInternal arg = new ArgCmdInternal();
                arg.eCmd = cmdInternal.cmdImageDownload;
                // Recording Download makes Cancel send the download cancel command and lets
                // EnableCtrls toggle the download button.
                this._curOperation = OperationType.Download;
                this.eCmdFire(this, arg);
            }

            private void btnBrowse_Click(object sender, EventArgs e)
            {
                FolderBrowserDialog folderBrower = new FolderBrowserDialog();
                folderBrower.ShowNewFolderButton = true;
                if (Directory.Exists(this.txbSearchPath.Text))
                {
                    folderBrower.SelectedPath = this.txbSearchPath.Text;
                }

                if (folderBrower.ShowDialog() == DialogResult.OK)
                {
                    // Drops a trailing backslash except on a drive root. For example, "D:\pics\"
                    // becomes "D:\pics", while "C:\" (length 3) is kept as is.
                    if (folderBrower.SelectedPath.Substring(folderBrower.SelectedPath.Length - 1, 1) == @"\" && folderBrower.SelectedPath.Length > 3)
                    {
                        this.txbSearchPath.Text = folderBrower.SelectedPath.Substring(0, folderBrower.SelectedPath.Length - 1);
                    }
                    else
                    {
                        this.txbSearchPath.Text = folderBrower.SelectedPath;
                    }
                    btnBrowse.Tooltip = folderBrower.SelectedPath;
                    ConfigMng.FunConfig.Paths.ImageLocalSearch = this.txbSearchPath.Text;
                    ConfigMng.SaveFunConfig();
                }
            }

            private void cbSearchType_SelectedIndexChanged(object sender, EventArgs e)
            {
                // Local search ignores the time range and cannot download, so those inputs are
                // disabled in that mode.
                if (this.cbSearchType.SelectedItem == this.cbiLocal)
                {
                    this.btnDownload.Enabled = false;
                    this.dateInputEnd.Enabled = false;
                    this.dateInputStart.Enabled = false;
                    this.dateTimeInputEndTime.Enabled = false;
                    this.dateTimeInputStartTime.Enabled = false;
                    this.txbSearchPath.Enabled = true;
                    this.btnBrowse.Enabled = true;
                }
                else if (this.cbSearchType.SelectedItem == this.cbiServer || this.cbSearchType.SelectedItem == this.cbiDevice)
                {
                    this.btnDownload.Enabled = true;
                    this.dateInputEnd.Enabled = true;
                    this.dateInputStart.Enabled = true;
                    this.dateTimeInputEndTime.Enabled = true;
                    this.dateTimeInputStartTime.Enabled = true;
                    this.txbSearchPath.Enabled = false;
                    this.btnBrowse.Enabled = false;
                }
            }

            #region 公共属性
            /// <summary>
            /// 本地图片搜索路径
            /// </summary>
            public string sLocalSearchPath
            {
                get { return txbSearchPath.Text; }
            }
            #endregion

        
        
    }
}
