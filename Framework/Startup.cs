#region

using System;
using System.Threading;
using System.Windows.Forms;
using Common;
using Common.Data;
using Common.Localizable;
using Common.SysConfig;

#endregion

namespace Framework 
{
    static class Startup
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // This must run before any window or control is created. CatchException sends
            // UI-thread exceptions to Application_ThreadException instead of the default error
            // dialog.
            System.Windows.Forms.Application.SetUnhandledExceptionMode(System.Windows.Forms.UnhandledExceptionMode.CatchException);   //处理UI线程异常
            System.Windows.Forms.Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(Application_ThreadException);
            // This handler sees exceptions from non-UI threads. It cannot keep the process from
            // ending.
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);//处理未被捕获的异常
            Application.EnableVisualStyles();
            // This must also be called before the first window is created.
            Application.SetCompatibleTextRenderingDefault(false);

            // FileName is set before LoadFunConfig runs, which reads the function settings from
            // this path in the startup folder.
            AppConfig.ConfigMng.FileName = Application.StartupPath + "\\Function.dll";
            AppConfig.ConfigMng.LoadFunConfig();

            ConstDefine.AppPath = Application.StartupPath;
            LangMng.LoadLangXml(LangMng.LangInfo.CurLang);
            LangMng.LoadDictStrTableMsg(LangMng.LangInfo.CurLang);

            // If either configuration failed to load, the program exits here without connecting or
            // showing a window.
            if (ConfigMng.FunConfig == null || ConfigMng.FacConfig == null)
                return;
            
            bool haveUserName = false;
            bool havePassword = false;
            bool haveIP = false;
            bool havePort = false;
            // Each argument has the form name, one separator character, value. The value is what
            // follows name length + 1, so "Port=6000" gives "6000".
            if (args.Length >= 1)
            {
                ConstDefine.StartArgs.StartUser = new LoginInfoItem();
                for (int i = 0; i < args.Length; i++)
                {
                    if (args[i].ToString().StartsWith("UserName"))
                    {
                        ConstDefine.StartArgs.StartUser.UserName = args[i].ToString().Substring("UserName".Length + 1);
                        haveUserName = true;
                    }
                    else if (args[i].ToString().StartsWith("Password"))
                    {
                        ConstDefine.StartArgs.StartUser.Password = args[i].ToString().Substring("Password".Length + 1);
                        havePassword = true;
                    }
                    else if (args[i].ToString().StartsWith("Server"))
                    {
                        ConstDefine.StartArgs.StartUser.IP = args[i].ToString().Substring("Server".Length + 1);
                        haveIP = true;
                    }
                    else if (args[i].ToString().StartsWith("Port"))
                    {
                        ConstDefine.StartArgs.StartUser.Port = args[i].ToString().Substring("Port".Length + 1);
                        havePort = true;
                    }
                    else if (args[i].ToString().StartsWith("DeviceID"))
                    {
                        ConstDefine.StartArgs.DeviceID = args[i].ToString().Substring("DeviceID".Length + 1);
                    }
                    else if (args[i].ToString().StartsWith("Channel"))
                    {
                        ConstDefine.StartArgs.Channels = args[i].ToString().Substring("Channel".Length + 1);
                    }
                    else if (args[i].ToString().StartsWith("RealVideoTimeUp"))
                    {
                        int AutoCloaseRealVideoDelay = 0;
                        try
                        {
                            // A value that is not a number is swallowed here, and
                            // AutoCloaseRealVideoDelay keeps the value it already had.
                            AutoCloaseRealVideoDelay = Int32.Parse(args[i].ToString().Substring("RealVideoTimeUp".Length + 1));
                            ConstDefine.StartArgs.AutoCloaseRealVideoDelay = AutoCloaseRealVideoDelay;
                        }
                        catch (Exception)
                        {
                        }
                    }
                    else if (args[i].ToString().StartsWith("RealVideoAutoClose"))
                    {
                        bool AutoCloaseRealVideo = false;
                        try
                        {
                            // bool.Parse accepts only "true" or "false", ignoring case. Any other
                            // text leaves both the flag and HaveSetCloseRealVideoParam untouched.
                            AutoCloaseRealVideo = bool.Parse(args[i].ToString().Substring("RealVideoAutoClose".Length + 1));
                            ConstDefine.StartArgs.AutoCloseRealVideo = AutoCloaseRealVideo;
                            ConstDefine.StartArgs.HaveSetCloseRealVideoParam = true;
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
                // Auto-login needs all four of user name, password, server and port. With only
                // some of them, StartUser is dropped, but DeviceID and Channel are kept.
                if (!(havePassword && havePort && haveIP && haveUserName))
                {
                    ConstDefine.StartArgs.StartUser = null;
                }
            }
            Communicate.DataTransceiver DataTransceiver = null;
            try
            {
                int protocalType = ConfigMng.FunConfig.ProtocalType;
                // The protocol is set on the class before any transceiver instance is built.
                Communicate.DataTransceiver.SetProtocal(protocalType);
                int requestTimeout = ConfigMng.FunConfig.RequestTimeout;
                CommunicationConfig communicationConfig = ConfigMng.FunConfig.CommuniConfig;
                DataTransceiver = new Communicate.DataTransceiver(requestTimeout, communicationConfig.bReceivedTimeoutControl, communicationConfig.dwReceivedTimeOutMilliSecond, communicationConfig.bSendHeartBeat, communicationConfig.dwHeartBeatInterval, communicationConfig.nRecvBufLen, communicationConfig.nSendBufLen);
                // This is published globally because the forms reach the connection through
                // ConstDefine.DataTransceiver.
                ConstDefine.DataTransceiver = DataTransceiver;
                MainForm Form = new MainForm();
                Form.ApplyLayout(ConstDefine.StartModule);
                ApplicatioController Manage = new ApplicatioController(Form, DataTransceiver);
                Form.AppManage = Manage;
                Form.DataTranscever = DataTransceiver;
                // This blocks until the main form closes, so the lines after it run only on a
                // normal exit.
                Application.Run(Form);
                //保存配置文件
                ConfigMng.SaveAll();
                if (DataTransceiver != null)
                {
                    DataTransceiver.Disconnect();
                }
                Communicate.DataTransceiver.Release();
            }
            catch (Exception ex)
            {
                // If setup or Run throws, the message is shown and Main returns, and SaveAll,
                // Disconnect and Release are skipped.
                MsgBox.Error(ex.Message);
            }
        }
        #region 程序异常事件捕获
        /// <summary>
        /// 处理UI线程异常
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        static void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            System.Exception ex = e.Exception;
            if (ex != null)
            {
                string error = string.Format("出现应用程序未处理的异常\n异常类型：{0}\n异常消息：{1}\n异常位置：{2}\n", ex.GetType().Name, ex.Message, ex.StackTrace);
                Core.LoggingService.Error(error);
            }
            else
            {
                System.String error = String.Format("应用程序线程错误:{0}", e);
                Core.LoggingService.Error(error);
            }
        }

        /// <summary>
        /// 处理未捕获的异常
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            System.Exception ex = e.ExceptionObject as System.Exception;
            if (ex != null)
            {
                System.String errormsg = String.Format("Application UnhandledException:{0};\n堆栈信息:{1}", ex.Message, ex.StackTrace);
                Core.LoggingService.Error(errormsg);
            }
            else
            {
                System.String errormsg = String.Format("Application UnhandledError:{0}", e);
                Core.LoggingService.Error(errormsg);
            }
        }
        #endregion
    }
}
