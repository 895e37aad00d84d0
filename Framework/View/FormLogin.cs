/*
 * A modal login dialog that validates server address, port, user name and password, then logs in
 * on a BackgroundWorker so the UI stays responsive. The worker only records success or failure: it
 * sets ConstDefine.Online and CurUserType and stores any exception in e.Result. The completion
 * handler, back on the UI thread, then either reports the error or saves the login settings,
 * prepares the per-user config folder and closes with DialogResult.OK. Saved entries from
 * ConfigMng.FacConfig.loginInfo fill the address combo box, and on the first login the dialog can
 * log in by itself from start arguments or saved settings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Resources;
using System.Windows.Forms;
using Common;
using Common.Data;
using Common.Localizable;
using Common.SysConfig;
using Common.View;
using Core;

namespace Framework.View
{
    /// <summary>
    /// Form used for user login.
    /// </summary>
    public class FormLogin : VMS_Form
    {
        /// <summary>
        /// Number of seconds the login button stays disabled after a disconnect; the button caption
        /// counts down from this value.
        /// </summary>
        private const int cnnTotalWaitSecond = 5;
        private System.ComponentModel.IContainer components;		

        #region Properties

        /// <summary>
        /// Localized control captions for this form, looked up by the form's Name when it loads.
        /// </summary>
        private Dictionary<string, string> _dictStringTable;
        private System.Windows.Forms.Panel panel1;
        private DevComponents.DotNetBar.LabelX labelUserName;
        private System.Windows.Forms.TextBox textBoxPassword;
        private System.Windows.Forms.TextBox textBoxUserName;
        private DevComponents.DotNetBar.LabelX labelPassword;
        private DevComponents.DotNetBar.LabelX labelServerPort;
        private System.Windows.Forms.TextBox textBoxServerPort;
        private DevComponents.DotNetBar.LabelX labelServerIP;
        private DevComponents.DotNetBar.ButtonX buttonLogin;
        private DevComponents.DotNetBar.ButtonX buttonCancel;
        private System.Windows.Forms.PictureBox pictureBox1;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbAddress;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkbAutoLogin;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkbSavePwd;

        /// <summary>
        /// Runs bgWorker_OnLogin; a null e.Result from it means the login succeeded.
        /// </summary>
        private BackgroundWorker _bgWorker;
        /// <summary>
        /// When true, FormLogin_Shown disables the login button for cnnTotalWaitSecond seconds and
        /// adds a connection warning to the title.
        /// </summary>
        private bool _bDisconnectedRelogin = false;
        public bool bDisconnectedRelogin
        {
            get { return _bDisconnectedRelogin; }
            set { _bDisconnectedRelogin = value; }
        }
        /// <summary>
        /// Only when true does FormLogin_Load attempt an automatic login.
        /// </summary>
        public bool FirstLogin = false;
        /// <summary>
        /// Mirror of cbAddress.Text, kept current by cbAddress_TextChanged and read by the worker
        /// as the server address.
        /// </summary>
        private string _serverAddress = string.Empty;
        /// <summary>
        /// Saved login entries keyed by server address, with no duplicate addresses; values are the
        /// same objects held in loginInfo.Users, so editing one here also changes the saved
        /// configuration.
        /// </summary>
        private Dictionary<string, LoginInfoItem> _loginInfo;
        private System.Windows.Forms.Timer _waitTimer;
        /// <summary>
        /// Timer ticks counted so far during the reconnect wait.
        /// </summary>
        private int _nWaitSecond;
        #endregion

        #region Ctors.

        /// <summary>
        /// Ctor.
        /// </summary>
        public FormLogin()
        {
            InitializeComponent();
            InitBGWorker();
            InitWaitTimer();
            _loginInfo = new Dictionary<string, LoginInfoItem>();
            // The auto-login and save-password options appear only when the factory configuration
            // allows it.
            chkbAutoLogin.Visible = chkbSavePwd.Visible = ConfigMng.FacConfig.ShowLoginCfgUI;
        }
        
        void InitBGWorker()
        {
            _bgWorker = new BackgroundWorker();
            _bgWorker.WorkerReportsProgress = true;
            _bgWorker.WorkerSupportsCancellation = true;
            _bgWorker.DoWork += new DoWorkEventHandler(bgWorker_OnLogin);
            _bgWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgWorker_RunWorkerCompleted);
        }

        void bgWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // Cancel sets DialogResult before the worker finishes, so this check sees the
                // user's choice even though the worker itself never stops early.
                if (DialogResult == DialogResult.Cancel)
                {
                    // The dialog was cancelled: a login the server accepted meanwhile is undone.
                    if (e.Result == null)
                    {
                        ConstDefine.DataTransceiver.Disconnect();
                        ConstDefine.Online = false;
                        ConstDefine.CurUserType = UserType.Null;
                    }
                    return;
                }
                // The worker puts the caught exception in e.Result, so a non-null result means the
                // login failed and the dialog stays open for another attempt.
                if (e.Result != null)
                {
                    //login failed!
                    String exceptionTxt = ((Exception)(e.Result)).Message;
                    Common.MsgBox.OK(exceptionTxt);
                    return;
                }

                ConfigMng.FacConfig.loginInfo.CurUser.KeepPassword = chkbSavePwd.Checked;
                ConfigMng.FacConfig.loginInfo.AutoLogin = chkbAutoLogin.Checked;
                ConfigMng.FacConfig.loginInfo.CurUser.IP = cbAddress.Text;
                ConfigMng.FacConfig.loginInfo.CurUser.Port = textBoxServerPort.Text;
                ConfigMng.FacConfig.loginInfo.CurUser.UserName = textBoxUserName.Text;
                // The password is written to the configuration only when "keep password" is
                // checked; otherwise an empty string is stored.
                ConfigMng.FacConfig.loginInfo.CurUser.Password = ConfigMng.FacConfig.loginInfo.CurUser.KeepPassword ? textBoxPassword.Text : "";

                Common.Share.CurUser = new DBUserList() { Pwd = textBoxPassword.Text.Trim(), UserName = textBoxUserName.Text.Trim() };
                // For example, address "srv", port "8000" and user "op" give
                // StartupPath\User\Config\srv-8000@op, so each server, port and user combination
                // keeps its own settings.
                Common.CommonHelper.UserConfigDir = string.Format("{0}\\User\\Config\\{1}-{2}@{3}", Application.StartupPath, cbAddress.Text.Trim(), textBoxServerPort.Text.Trim(), textBoxUserName.Text.Trim());//Server address+Login user name
                if (!Directory.Exists(CommonHelper.UserConfigDir))
                {
                    Directory.CreateDirectory(CommonHelper.UserConfigDir);
                }
                UserConfig.ConfigFile = CommonHelper.UserConfigDir + "\\normal.xml";
                // normal.xml is loaded from the per-user folder only after the folder is known to
                // exist.
                UserConfig.LoadConfig(UserConfig.ConfigFile);

                // A new address is appended to the saved Users list but not to _loginInfo; it
                // appears in the combo box after the next LoadLoginInfo. For a known address, the
                // shared entry is updated in place.
                if (!_loginInfo.ContainsKey(cbAddress.Text))
                {
                    LoginInfoItem liItem = new LoginInfoItem();
                    liItem.IP = cbAddress.Text;
                    liItem.Port = textBoxServerPort.Text;
                    liItem.UserName = textBoxUserName.Text;
                    ConfigMng.FacConfig.loginInfo.Users.Add(liItem);
                }
                else
                {
                    _loginInfo[cbAddress.Text].Port = textBoxServerPort.Text;
                    _loginInfo[cbAddress.Text].UserName = textBoxUserName.Text;
                }

                // Real-video auto-close values from the start arguments apply only to Normal
                // users, and the flag is cleared so later logins don't apply them again.
                if (ConstDefine.CurUserType == UserType.Normal && ConstDefine.StartArgs.HaveSetCloseRealVideoParam)
                {
                    ConfigMng.FunConfig.RealVideoAutoClose = ConstDefine.StartArgs.AutoCloseRealVideo;
                    ConfigMng.FunConfig.RealVideoTimeUp = ConstDefine.StartArgs.AutoCloaseRealVideoDelay;
                    ConstDefine.StartArgs.HaveSetCloseRealVideoParam = false;
                }
                ConfigMng.SaveFunConfig();
                ConfigMng.SaveFacConfig();

                ConstDefine.CurUserPassword = textBoxPassword.Text;
                // Once HadLogined is set, buttonLogin_Click refuses any further login attempts.
                ConstDefine.HadLogined = true;
                CommonEvent.UserLoginTrigger();
                // The login event is raised before DialogResult closes the dialog.
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                Common.MsgBox.Error(ex.Message);
            }
            finally
            {
                // This runs on every path, including cancel and failure, so the spinner always
                // hides and the button can be used again.
                pictureBox1.Visible = false;
                buttonLogin.Enabled = true;
            }
        }

        private void bgWorker_OnLogin(object sender, DoWorkEventArgs e)
        {
            try
            {
                int userLevel = 0;
                int userCount = 0;

                // Login returns 0 on success and fills userLevel by reference; any other value is
                // an error code that is turned into text below.
                int nResult = ConstDefine.DataTransceiver.Login(_serverAddress, ServerPort, textBoxUserName.Text.Trim(), textBoxPassword.Text.Trim(),ref userLevel,ref userCount);
                if (nResult != 0)
                {
                    ConstDefine.CurUserType = UserType.Null;
                    ConstDefine.Online = false;
                    string strResult = CommonHelper.ParseErrcode(nResult);

                    // The localized "login failed" prefix is added only when the message table has
                    // that key; otherwise the plain error text is used.
                    if (Common.Localizable.LangMng.DictStrTableMsg.ContainsKey("errorLoginFailed"))
                        strResult = Common.Localizable.LangMng.DictStrTableMsg["errorLoginFailed"] + ":" + strResult;

                    throw new Exception(strResult);
                }
                ConstDefine.Online = true;
                // Level mapping: 0 means Admin, 1 or 2 means Normal, and any other level clears
                // the user type and fails the login even though the server accepted it.
                if (userLevel == 0)
                {
                    ConstDefine.CurUserType = UserType.Admin;
                }
                else if (userLevel == 1 || userLevel == 2)
                {
                    ConstDefine.CurUserType = UserType.Normal;
                }
                else
                {
                    ConstDefine.CurUserType = UserType.Null;
                    throw new Exception("not valid userLevel = " + userLevel);
                }
            }
            catch (Exception ex)
            {
                LoggingService.Info(ex.ToString());
                // The exception is stored rather than rethrown, so the completion handler receives
                // it as e.Result.
                e.Result = ex;
            }
        }

        private void FormLogin_Load(object sender, EventArgs e)
        {
            try
            {
                string curLang = LangMng.LangInfo.CurLang;
                _dictStringTable = LangMng.GetStringResurce(this.Name);
                Common.Localizable.LangMng.EditControlTxt(this, _dictStringTable);

                // Saved entries are loaded first, so the auto-login branches below can overwrite
                // the fields they fill in.
                LoadLoginInfo();
                // If running.gif is missing, this throws and the rest of Load, including
                // auto-login, is skipped; only an error box is shown.
                pictureBox1.Image = Image.FromFile(System.IO.Path.Combine(Application.StartupPath, System.IO.Path.Combine("Resources", System.IO.Path.Combine("Images", "running.gif"))));
                textBoxPassword.Focus();
                chkbAutoLogin.Checked = ConfigMng.FacConfig.loginInfo.AutoLogin;
                chkbSavePwd.Checked = ConfigMng.FacConfig.loginInfo.CurUser.KeepPassword;
                if (FirstLogin)//第一次登录时
                {
                    // Start arguments take priority over the saved auto-login setting.
                    if (ConstDefine.StartArgs.StartUser != null)
                    {
                        #region 根据启动参数自动登录
                        cbAddress.Text = ConstDefine.StartArgs.StartUser.IP;
                        textBoxServerPort.Text = ConstDefine.StartArgs.StartUser.Port;
                        textBoxUserName.Text = ConstDefine.StartArgs.StartUser.UserName;
                        textBoxPassword.Text = ConstDefine.StartArgs.StartUser.Password;
                        // A direct call, so the same HadLogined check and validation apply as for
                        // a button click; the sender is not used.
                        buttonLogin_Click(null, null);
                        // The start user is cleared so a later login dialog doesn't log in with it
                        // again.
                        ConstDefine.StartArgs.StartUser = null;
                        #endregion
                    }
                    else if (ConfigMng.FacConfig.loginInfo.AutoLogin)
                    {
                        #region 根据配置的参数登录
                        cbAddress.Text = ConfigMng.FacConfig.loginInfo.CurUser.IP;
                        textBoxServerPort.Text = ConfigMng.FacConfig.loginInfo.CurUser.Port;
                        textBoxUserName.Text = ConfigMng.FacConfig.loginInfo.CurUser.UserName;
                        textBoxPassword.Text = ConfigMng.FacConfig.loginInfo.CurUser.Password;
                        // Auto-login fills the password from the saved configuration, so "keep
                        // password" is forced on and the password is still kept after this login
                        // saves its settings.
                        ConfigMng.FacConfig.loginInfo.CurUser.KeepPassword = true;
                        buttonLogin_Click(null, null);                        
                        #endregion
                    }
                }
            }
            catch (Exception ex)
            {
                Common.MsgBox.Error(ex.Message);
            }
        }

        private void LoadLoginInfo()
        {
            // When called from another thread, the method posts itself to the UI thread and
            // returns at once, without waiting for the list to load.
            if (this.InvokeRequired)
            {
                MethodInvoker minv = new MethodInvoker(LoadLoginInfo);
                this.BeginInvoke(minv);
                return;
            }
            cbAddress.Items.Clear();
            _loginInfo.Clear();
            for (int i = 0; i < ConfigMng.FacConfig.loginInfo.Users .Count; i++)
            {
                LoginInfoItem liItem = ConfigMng.FacConfig.loginInfo.Users[i];
                // Only the first saved entry for each address is kept; later duplicates are
                // removed from the configuration list itself, and i is stepped back so the item
                // that moves into slot i is not skipped.
                if (_loginInfo.ContainsKey(liItem.IP))
                {
                    ConfigMng.FacConfig.loginInfo.Users.RemoveAt(i);
                    i--;
                    continue;
                }
                cbAddress.Items.Add(liItem.IP);
                _loginInfo.Add(liItem.IP, liItem);
            }
            textBoxUserName.Text = ConfigMng.FacConfig.loginInfo.CurUser.UserName;
            textBoxServerPort.Text = ConfigMng.FacConfig.loginInfo.CurUser.Port;
            cbAddress.Text = ConfigMng.FacConfig.loginInfo.CurUser.IP;
            textBoxPassword.Text = ConfigMng.FacConfig.loginInfo.CurUser.KeepPassword ? ConfigMng.FacConfig.loginInfo.CurUser.Password : "";
        }

        private void cbAddress_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // An address typed by hand may have no saved entry; the KeyNotFoundException is
                // caught below and clears the fields.
                LoginInfoItem liItem = (LoginInfoItem)_loginInfo[cbAddress.Text];
                textBoxUserName.Text = liItem.UserName;
                textBoxServerPort.Text = liItem.Port;
                textBoxPassword.Text = liItem.KeepPassword ? liItem.Password : "";
            }
            catch (Exception ee)
            {
                Common.MsgBox.OK(ee.Message);
                this.textBoxUserName.Text = string.Empty;
                textBoxServerPort.Text = string.Empty;
                textBoxPassword.Text = "";
            }
        }

        private void buttonLogin_Click(object sender, EventArgs e)
        {
            try
            {
                if (ConstDefine.HadLogined)
                {
                    // Falls back to built-in text when the message table has no "HaveLogined"
                    // entry.
                    string haveLogin = LangMng.DictStrTableMsg.ContainsKey("HaveLogined") ? LangMng.DictStrTableMsg["HaveLogined"] : "已有用户登录客户端！";
                    Common.MsgBox.Warning(haveLogin);
                    return;
                }
                // CheckValid throws a localized message on the first bad field; the catch shows
                // it, so the worker never starts.
                CheckValid();
                pictureBox1.Visible = true;
                buttonLogin.Enabled = false;
                _bgWorker.RunWorkerAsync();
            }
            catch (Exception ex)
            {
                Common.MsgBox.Error(ex.Message);
            }
        }

        /// <summary>
        /// Parses the trimmed port text. For example, "8000" gives 8000, while "abc", "0", "-3" or
        /// a value too large for Int32 all throw the same localized "invalid server port" message.
        /// </summary>
        int ServerPort
        {
            get
            {
                int nPort = -1;
                try
                {
                    nPort = Convert.ToInt32(textBoxServerPort.Text.Trim());
                    if (nPort <= 0)
                    {
                        throw new Exception(LangMng.DictStrTableMsg["errorInvalidServerPort"]);
                    }
                }
                catch (Exception)
                {
                    throw new Exception(LangMng.DictStrTableMsg["errorInvalidServerPort"]);
                }
                return nPort;
            }
        }

        /// <summary>
        /// Fields are checked in the order user name, password, server address, port present, then
        /// port numeric and positive; the first failure is the one reported.
        /// </summary>
        void CheckValid()
        {
            if (string.IsNullOrEmpty(textBoxUserName.Text.Trim()))
            {
                throw new Exception(LangMng.DictStrTableMsg["errorInputUserName"]);
            }
            if (string.IsNullOrEmpty(textBoxPassword.Text.Trim()))
            {
                throw new Exception(LangMng.DictStrTableMsg["errorInputPassword"]);
            }
            if (string.IsNullOrEmpty(cbAddress.Text.Trim()))
            {
                throw new Exception(LangMng.DictStrTableMsg["errorInputServerIP"]);
            }
            if (string.IsNullOrEmpty(textBoxServerPort.Text.Trim()))
            {
                throw new Exception(LangMng.DictStrTableMsg["errorInputServerPort"]);
            }
            try
            {
                int nPort = ServerPort;
            }
            catch (Exception)
            {
                throw new Exception(LangMng.DictStrTableMsg["errorInvalidServerPort"]);
            }
            

        }

        private void InitWaitTimer()
        {
            _waitTimer = new System.Windows.Forms.Timer();
            // Ticks once a second to drive the countdown on the login button.
            _waitTimer.Interval = 1000;
            _waitTimer.Tick += new EventHandler(WaitTimer_Tick);
        }

        void WaitTimer_Tick(object sender, EventArgs e)
        {
            _nWaitSecond++;
            // After 5 ticks the button is enabled again and the appended "(n)" is removed. For
            // example, "caption(5)" becomes "caption(4)" on tick 1 and "caption" on tick 5.
            if (_nWaitSecond >= cnnTotalWaitSecond)
            {
                buttonLogin.Enabled = true;
                _waitTimer.Stop();
                // LastIndexOf finds the appended countdown, which comes after any parenthesis
                // already in the caption; a '(' at index 0 is not treated as a countdown.
                int nIndex = buttonLogin.Text.LastIndexOf('(');
                if (nIndex > 0)
                {
                    string btnText = buttonLogin.Text.Substring(0, nIndex);
                    buttonLogin.Text = string.Format("{0}", btnText);
                }

            }
            else
            {
                int nIndex = buttonLogin.Text.LastIndexOf('(');
                if (nIndex > 0)
                {
                    string btnText = buttonLogin.Text.Substring(0, nIndex);
                    buttonLogin.Text = string.Format("{0}({1})", btnText, cnnTotalWaitSecond - _nWaitSecond);
                }
            }
            
        }


        private void FormLogin_Shown(object sender, EventArgs e)
        {
            textBoxPassword.Focus();
            if (_bDisconnectedRelogin)
            {
                buttonLogin.Enabled = false;
                // Appends the starting count, for example "(5)", which WaitTimer_Tick then counts
                // down.
                buttonLogin.Text += string.Format("({0})", cnnTotalWaitSecond);
                _waitTimer.Start();
                this.Text = this.Text + ":" + Common.Localizable.LangMng.DictStrTableMsg["wrnConnectionShutdown"];
            }
            
        }

        private void cbAddress_TextChanged(object sender, EventArgs e)
        {
            _serverAddress = cbAddress.Text;
        }

        #endregion

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // The worker does not check for cancellation; the Cancel result set here is what makes
            // the completion handler undo a login that succeeds anyway.
            _bgWorker.CancelAsync();
            DialogResult = DialogResult.Cancel;
        }

        #region  Disposed

        /// <summary>
        /// dispose
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }       

        #endregion


        #region  Windows from designer.

        /// <summary>
        /// InitializeComponent
        /// </summary>
        private void InitializeComponent()
        {
            this.labelUserName = new DevComponents.DotNetBar.LabelX();
            this.textBoxPassword = new System.Windows.Forms.TextBox();
            this.textBoxUserName = new System.Windows.Forms.TextBox();
            this.labelPassword = new DevComponents.DotNetBar.LabelX();
            this.labelServerPort = new DevComponents.DotNetBar.LabelX();
            this.textBoxServerPort = new System.Windows.Forms.TextBox();
            this.labelServerIP = new DevComponents.DotNetBar.LabelX();
            this.buttonLogin = new DevComponents.DotNetBar.ButtonX();
            this.buttonCancel = new DevComponents.DotNetBar.ButtonX();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cbAddress = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.chkbAutoLogin = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkbSavePwd = new DevComponents.DotNetBar.Controls.CheckBoxX();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelUserName
            // 
            this.labelUserName.AutoSize = true;
            this.labelUserName.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelUserName.BackgroundStyle.Class = "";
            this.labelUserName.Font = new System.Drawing.Font("Arial", 9F);
            this.labelUserName.ForeColor = System.Drawing.Color.White;
            this.labelUserName.Location = new System.Drawing.Point(23, 14);
            this.labelUserName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelUserName.Name = "labelUserName";
            this.labelUserName.Size = new System.Drawing.Size(61, 18);
            this.labelUserName.TabIndex = 0;
            this.labelUserName.Text = "用户名：";
            this.labelUserName.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // textBoxPassword
            // 
            this.textBoxPassword.BackColor = System.Drawing.Color.White;
            this.textBoxPassword.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxPassword.ForeColor = System.Drawing.Color.Black;
            this.textBoxPassword.Location = new System.Drawing.Point(112, 39);
            this.textBoxPassword.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBoxPassword.Name = "textBoxPassword";
            this.textBoxPassword.Size = new System.Drawing.Size(160, 21);
            this.textBoxPassword.TabIndex = 1;
            this.textBoxPassword.UseSystemPasswordChar = true;
            // 
            // textBoxUserName
            // 
            this.textBoxUserName.BackColor = System.Drawing.Color.White;
            this.textBoxUserName.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxUserName.ForeColor = System.Drawing.Color.Black;
            this.textBoxUserName.Location = new System.Drawing.Point(112, 13);
            this.textBoxUserName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBoxUserName.Name = "textBoxUserName";
            this.textBoxUserName.Size = new System.Drawing.Size(160, 21);
            this.textBoxUserName.TabIndex = 0;
            // 
            // labelPassword
            // 
            this.labelPassword.AutoSize = true;
            this.labelPassword.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelPassword.BackgroundStyle.Class = "";
            this.labelPassword.Font = new System.Drawing.Font("Arial", 9F);
            this.labelPassword.ForeColor = System.Drawing.Color.White;
            this.labelPassword.Location = new System.Drawing.Point(23, 40);
            this.labelPassword.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelPassword.Name = "labelPassword";
            this.labelPassword.Size = new System.Drawing.Size(47, 18);
            this.labelPassword.TabIndex = 2;
            this.labelPassword.Text = "密码：";
            this.labelPassword.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labelServerPort
            // 
            this.labelServerPort.AutoSize = true;
            this.labelServerPort.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelServerPort.BackgroundStyle.Class = "";
            this.labelServerPort.Font = new System.Drawing.Font("Arial", 9F);
            this.labelServerPort.ForeColor = System.Drawing.Color.White;
            this.labelServerPort.Location = new System.Drawing.Point(23, 90);
            this.labelServerPort.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelServerPort.Name = "labelServerPort";
            this.labelServerPort.Size = new System.Drawing.Size(47, 18);
            this.labelServerPort.TabIndex = 6;
            this.labelServerPort.Text = "端口：";
            this.labelServerPort.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // textBoxServerPort
            // 
            this.textBoxServerPort.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxServerPort.ForeColor = System.Drawing.Color.Black;
            this.textBoxServerPort.Location = new System.Drawing.Point(112, 89);
            this.textBoxServerPort.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBoxServerPort.Name = "textBoxServerPort";
            this.textBoxServerPort.Size = new System.Drawing.Size(160, 21);
            this.textBoxServerPort.TabIndex = 3;
            // 
            // labelServerIP
            // 
            this.labelServerIP.AutoSize = true;
            this.labelServerIP.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelServerIP.BackgroundStyle.Class = "";
            this.labelServerIP.Font = new System.Drawing.Font("Arial", 9F);
            this.labelServerIP.ForeColor = System.Drawing.Color.White;
            this.labelServerIP.Location = new System.Drawing.Point(23, 65);
            this.labelServerIP.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelServerIP.Name = "labelServerIP";
            this.labelServerIP.Size = new System.Drawing.Size(61, 18);
            this.labelServerIP.TabIndex = 4;
            this.labelServerIP.Text = "服务器：";
            this.labelServerIP.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // buttonLogin
            // 
            this.buttonLogin.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonLogin.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonLogin.FocusCuesEnabled = false;
            this.buttonLogin.Font = new System.Drawing.Font("Arial", 9F);
            this.buttonLogin.ForeColor = System.Drawing.Color.White;
            this.buttonLogin.Location = new System.Drawing.Point(112, 134);
            this.buttonLogin.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonLogin.Name = "buttonLogin";
            this.buttonLogin.Size = new System.Drawing.Size(70, 23);
            this.buttonLogin.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonLogin.TabIndex = 4;
            this.buttonLogin.Text = "登录(&L)";
            this.buttonLogin.Click += new System.EventHandler(this.buttonLogin_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonCancel.FocusCuesEnabled = false;
            this.buttonCancel.Font = new System.Drawing.Font("Arial", 9F);
            this.buttonCancel.ForeColor = System.Drawing.Color.White;
            this.buttonCancel.Location = new System.Drawing.Point(202, 134);
            this.buttonCancel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(70, 23);
            this.buttonCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonCancel.TabIndex = 5;
            this.buttonCancel.Text = "取消(&C)";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(23, 116);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(49, 42);
            this.pictureBox1.TabIndex = 10;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Visible = false;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(87)))), ((int)(((byte)(109)))));
            this.panel1.Controls.Add(this.cbAddress);
            this.panel1.Controls.Add(this.labelUserName   );
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Controls.Add(this.labelPassword);
            this.panel1.Controls.Add(this.buttonCancel);
            this.panel1.Controls.Add(this.textBoxUserName);
            this.panel1.Controls.Add(this.buttonLogin);
            this.panel1.Controls.Add(this.labelServerPort);
            this.panel1.Controls.Add(this.labelServerIP);
            this.panel1.Controls.Add(this.textBoxPassword);
            this.panel1.Controls.Add(this.textBoxServerPort);
            this.panel1.Controls.Add(this.chkbAutoLogin);
            this.panel1.Controls.Add(this.chkbSavePwd);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(303, 161);
            this.panel1.TabIndex = 11;
            // 
            // cbAddress
            // 
            this.cbAddress.DisplayMember = "Text";
            this.cbAddress.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbAddress.FocusCuesEnabled = false;
            this.cbAddress.FocusHighlightColor = System.Drawing.Color.White;
            this.cbAddress.Font = new System.Drawing.Font("Arial", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.cbAddress.ForeColor = System.Drawing.Color.Black;
            this.cbAddress.FormattingEnabled = true;
            this.cbAddress.ItemHeight = 15;
            this.cbAddress.Location = new System.Drawing.Point(112, 64);
            this.cbAddress.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbAddress.Name = "cbAddress";
            this.cbAddress.Size = new System.Drawing.Size(160, 21);
            this.cbAddress.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbAddress.TabIndex = 2;
            this.cbAddress.SelectedIndexChanged += new System.EventHandler(this.cbAddress_SelectedIndexChanged);
            this.cbAddress.TextChanged += new System.EventHandler(this.cbAddress_TextChanged);
            // 
            // chkbAutoLogin
            // 
            this.chkbAutoLogin.AutoSize = true;
            // 
            // 
            // 
            this.chkbAutoLogin.BackgroundStyle.Class = "";
            this.chkbAutoLogin.Location = new System.Drawing.Point(199, 113);
            this.chkbAutoLogin.Name = "chkbAutoLogin";
            this.chkbAutoLogin.Size = new System.Drawing.Size(81, 18);
            this.chkbAutoLogin.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkbAutoLogin.TabIndex = 11;
            this.chkbAutoLogin.Text = "自动登录";
            this.chkbAutoLogin.TextColor = System.Drawing.Color.White;
            this.chkbAutoLogin.CheckedChanged += new System.EventHandler(this.chkbAutoLogin_CheckedChanged);
            // 
            // chkbSavePwd
            // 
            this.chkbSavePwd.AutoSize = true;
            // 
            // 
            // 
            this.chkbSavePwd.BackgroundStyle.Class = "";
            this.chkbSavePwd.Location = new System.Drawing.Point(110, 113);
            this.chkbSavePwd.Name = "chkbSavePwd";
            this.chkbSavePwd.Size = new System.Drawing.Size(81, 18);
            this.chkbSavePwd.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkbSavePwd.TabIndex = 11;
            this.chkbSavePwd.Text = "保存密码";
            this.chkbSavePwd.TextColor = System.Drawing.Color.White;
            // 
            // FormLogin
            // 
            this.AcceptButton = this.buttonLogin;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(87)))), ((int)(((byte)(109)))));
            this.ClientSize = new System.Drawing.Size(303, 161);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormLogin";
            this.ShowIcon = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FormLogin";
            this.Load += new System.EventHandler(this.FormLogin_Load);
            this.Shown += new System.EventHandler(this.FormLogin_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion              

        /// <summary>
        /// Checking auto-login also checks "save password", because auto-login needs the stored
        /// password; unchecking it leaves "save password" as it was.
        /// </summary>
        private void chkbAutoLogin_CheckedChanged(object sender, EventArgs e)
        {
            chkbSavePwd.Checked = chkbAutoLogin.Checked || chkbSavePwd.Checked;
        }
    }
}
