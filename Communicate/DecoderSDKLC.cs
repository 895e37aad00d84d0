using System;
using System.Collections.Generic;
using System.Threading;
using System.Runtime.InteropServices;

namespace Communicate
{
    /// <summary>
    /// Static wrapper over DecTrans.dll (stream forwarding) and DecNetCtrl.dll (decoder control).
    /// The static constructor calls Init, so both native libraries start on the first use of any
    /// member of this class.
    /// </summary>
    public class DecoderSDKLC
    
    {
        private const string DllDecNetCtrl = "DecNetCtrl.dll";
        private const string DllDecTrans = "DecTrans.dll";
        
        /// <summary>
        /// These are set only in the static constructor. ETI_FRAME_KEY_MASK is the single bit 0x20
        /// (bit 5), meant to be tested with a bitwise and.
        /// </summary>
        public static uint ETI_FRAME_HEAD_ID;
        public static uint ETI_FRAME_KEY_MASK;
        static private bool _inited;

        /// <summary>
        /// Init's result is ignored here, so a failed startup does not throw. It only leaves Inited
        /// false, and callers must check Inited or call Init again.
        /// </summary>
        static DecoderSDKLC()
        {
            ETI_FRAME_HEAD_ID = 0xB2010000;
            ETI_FRAME_KEY_MASK = 0x00000020;
            _inited = false;
            Init();
        }

        static public bool Inited
        {
            get { return _inited; }
        }
        [DllImport(DllDecTrans)]
        static extern bool DECTRANS_ClientStartup();
        [DllImport(DllDecTrans)]
        static extern bool DECTRANS_ClientWaitTime(int m_waitnum = 6, int m_trynum = 3);
        [DllImport(DllDecTrans)]
        static extern bool DECTRANS_ClientCleanup();
        [DllImport(DllDecTrans)]
        static extern bool DECTRANS_SetRedirectorInfo(ref VSNET_REDIRECTORINFO m_pRedirect);
        [DllImport(DllDecTrans)]
        static extern int DECTRANS_StartListenClient(string/*wchar[16]*/ m_localAddrIP = null);
        [DllImport(DllDecTrans)]
        static extern bool DECTRANS_StopListenClient();
        [DllImport(DllDecTrans)]
        static extern int DECTRANS_Open(string/*wchar[20]*/ servername, ref ETI_FILE_HEAD phead);
        [DllImport(DllDecTrans)]
        static extern bool DECTRANS_Close(int chHandle);
        [DllImport(DllDecTrans)]
        static extern bool DECTRANS_SendData(int chHandle, IntPtr pbuff, int size, int timetick, int biskeyframe, Byte IsVideoOrAudio);
        //DEC CTRL
        [DllImport(DllDecNetCtrl)]
        static extern bool DEC_ClientStartup();
        [DllImport(DllDecNetCtrl)]
        static extern bool DEC_ClientCleanup();
        [DllImport(DllDecNetCtrl)]
        static extern int DEC_ClientCtrlStart(/*wchar[128]*/string lpurl, string username, string password, ushort decport, uint msgid, IntPtr msgwnd, DMessageCallback msgCallback, IntPtr context);
        [DllImport(DllDecNetCtrl)]
        static extern bool DEC_ClientCtrlStop(int decHandle);
        [DllImport(DllDecNetCtrl)]
        static extern bool DEC_ClientStartView(int decHandle, ref DEC_VIEWINFO m_pSetPara, int m_decch = 0);

        //消息事件
        private static DMessageCallback _decMsgHandler;
        /// <summary>
        /// Add and remove swap the delegate with a compare-and-swap loop. The loop retries until no
        /// other thread changed the field in between, so concurrent subscribers are not lost.
        /// </summary>
        public static event DMessageCallback DecMsgEventHandle
        {
            add
            {
                DMessageCallback handler = _decMsgHandler;
                DMessageCallback comparand;
                do
                {
                    comparand = handler;
                    DMessageCallback value2 = (DMessageCallback)Delegate.Combine(comparand, value);
                    handler = Interlocked.CompareExchange(ref _decMsgHandler, value2, comparand);
                }
                while (handler != comparand);
            }
            remove
            {
                DMessageCallback handler = _decMsgHandler;
                DMessageCallback comparand;
                do
                {
                    comparand = handler;
                    DMessageCallback value2 = (DMessageCallback)Delegate.Remove(comparand, value);
                    handler = Interlocked.CompareExchange(ref _decMsgHandler, value2, comparand);
                }
                while (handler != comparand);
            }
        }
        #region Callback
        /// <summary>
        /// The delegate passed to DEC_ClientCtrlStart is held in a static field. This keeps it
        /// reachable for the garbage collector while native code still holds its function pointer.
        /// </summary>
        private static DMessageCallback _decCallback;

        /// <summary>
        /// Native code calls this for every decoder message. When nobody is subscribed to
        /// DecMsgEventHandle, the message is dropped.
        /// </summary>
        private static void DecCallback(int handle, int wparam, int lparam, IntPtr context)
        {
            DMessageCallback handler = _decMsgHandler;
            if (handler != null)
            {
                handler(handle, wparam, lparam, context);
            }
        }

        private static DUserCheckCallback _userCheckCallback;
        private static DUserConnectCallback _userConnectCallback;

        private static int UserCheckCallbackHandle(string m_url, string username, string password)
        {
            return 0;
        }

        private static int UserConnectCallbackHandle(string m_sername, int channel, byte bStart, string m_userurl, string username, string password, int transtype, int handle)
        {
            return 0;
        }
        #endregion

        #region API
        /// <summary>
        /// Listening stops before both libraries are cleaned up. Inited is reset, so a later Init
        /// runs the whole startup again.
        /// </summary>
        public static void Release()
        {
            try
            {
                DECTRANS_StopListenClient();
                DECTRANS_ClientCleanup();
                DEC_ClientCleanup();
                _inited = false;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        
        /// <summary>
        /// The order is: start both libraries, set the redirector parameters, then start listening.
        /// Inited becomes true only when all three succeed, so any failure returns false and a
        /// retry repeats every step.
        /// </summary>
        public static bool Init()
        {
            if (_inited)
                return true;

            //初始化変数
            _decCallback = new DMessageCallback(DecCallback);
            _userCheckCallback = new DUserCheckCallback(UserCheckCallbackHandle);
            _userConnectCallback = new DUserConnectCallback(UserConnectCallbackHandle);


            //初始化相应DLL
            bool bRet = (DEC_ClientStartup() && DECTRANS_ClientStartup());
            // The && short-circuits, so when DEC_ClientStartup fails, DECTRANS_ClientStartup is
            // never called.
            if (!bRet)
            {
                return false;
            }


            //设定参数
            VSNET_REDIRECTORINFO r = new VSNET_REDIRECTORINFO();
            r.m_audiobuff = 50;
            r.m_channuser = 100;
            r.m_multiip = "233.11.14.16";
            r.m_totaluser = 100;
            // Both hooks are null, so the native side receives null function pointers for user
            // check and connect.
            r.m_userCheckCallBack = null;
            r.m_userConnectCallback = null;
            r.m_videobuff = 50;
            r.m_wLocaport = 3009;
            r.m_wMultiPort = 8045;
            if (!DecTrans_SetParam(ref r))
            {
                return false;
            }

            //开启服务
            if (!DecTrans_StartService(null))
            {
                return false;
            }

            _inited = bRet;

            return bRet;
        }

        /// <summary>
        /// 设置超时信息
        /// </summary>
        /// <param name="waitNum">超时时间单位ms</param>
        /// <param name="tryNum">重连次数</param>
        /// <returns></returns>
        static public bool DecTrans_SetOverTime(int waitNum, int tryNum)
        {
            return DECTRANS_ClientWaitTime(waitNum, tryNum);
        }
        static public bool DecTrans_SetParam(ref VSNET_REDIRECTORINFO param)
        {
            return DECTRANS_SetRedirectorInfo(ref param);
        }
        static public bool DecTrans_StartService(string localIP)
        {
            // Only a native return of 0 counts as success; any other value gives false.
            int r = DECTRANS_StartListenClient(localIP);
            return r==0;
        }

        /// <summary>
        /// 打开服务器流
        /// </summary>
        /// <param name="servername">设备或用户名称,是CMS下的名称</param>
        /// <param name="phead"></param>
        /// <returns></returns>
        static public int DecTrans_OpenChannel(string servername, ref ETI_FILE_HEAD phead)
        {
            return DECTRANS_Open(servername, ref phead);
        }
        /// <summary>
        /// 关闭流
        /// </summary>
        /// <param name="chHandle"></param>
        /// <returns></returns>
        static public bool DecTrans_CloseChannel(int chHandle)
        {
            return DECTRANS_Close(chHandle);
        }
        static public bool DecTrans_SendData(int chHandle, IntPtr pbuff, int size, int timetick, int biskeyframe, byte IsVideoOrAudio)
        {
            bool b = DECTRANS_SendData(chHandle, pbuff, size, timetick, biskeyframe, IsVideoOrAudio);
            return b;
        }

        /// <summary>
        ///  建立链接
        /// </summary>
        /// <param name="lpurl"></param>
        /// <param name="username"></param>
        /// <param name="password"></param>
        /// <param name="decport"></param>
        /// <param name="msgid"></param>
        /// <param name="msgwnd"></param>
        /// <param name="context"></param>
        /// <returns></returns>
        static public int Dec_Connect(string lpurl, string username, string password, ushort decport, uint msgid, IntPtr msgwnd, IntPtr context)
        {
            int i = DEC_ClientCtrlStart(lpurl, username, password, decport, msgid, msgwnd, _decCallback, context);
            return i;
        }
        /// <summary>
        /// 结束连接
        /// </summary>
        /// <param name="decHandle"></param>
        /// <returns></returns>
        static public bool Dec_DisConnect(int decHandle)
        {
            return DEC_ClientCtrlStop(decHandle);
        }
        /// <summary>
        /// 启动
        /// </summary>
        /// <param name="decHandle"></param>
        /// <param name="m_pSetPara"></param>
        /// <param name="m_decch"></param>
        /// <returns></returns>
        static public bool Dec_StartView(int decHandle, ref DEC_VIEWINFO m_pSetPara, int m_decch)
        {
            return DEC_ClientStartView(decHandle, ref m_pSetPara, m_decch);
        }

        #endregion
    }
}
