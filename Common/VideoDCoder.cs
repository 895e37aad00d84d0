using System;
using Common;
using System.Windows.Forms;
using Communicate;
using System.Threading;
using System.Runtime.InteropServices;
using Common.Data;
using Common.MessageBoxes;
using Common.SysConfig;

namespace Common
{
    /// <summary>
    /// Persisted settings for one decoder, kept in VideoDecoderCfg.Items. Every public property,
    /// State included, is written to the XML file. The server port defaults to 3009 here, while
    /// VideoDCoder leaves it at 0.
    /// </summary>
    public class VideoDCoderXml
    {
        public VideoDCoderXml()
        {
            _name = "";
            _ip = "";
            _port = 2000;
            _user = "";
            _pwd = "";
            _state = VideoDecoderState.Unkown;

            _guid = "";
            _serIP = "";
            _serPort = 3009;
        }

        private string _name;
        private string _guid;
        private string _ip;
        private int _port;
        private string _serIP;
        private int _serPort;
        private int _chCount;
        private int _curCH;
        private string _user;
        private string _pwd;
        private VideoDecoderState _state;

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public string GUID
        {
            get { return _guid; }
            set { _guid = value; }
        }

        public string IP
        {
            get { return _ip; }
            set { _ip = value; }
        }

        public int Port
        {
            get { return _port; }
            set { _port = value; }
        }

        public string ServerIP
        {
            get { return _serIP; }
            set { _serIP = value; }
        }

        public int ServerPort
        {
            get { return _serPort; }
            set { _serPort = value; }
        }

        public int CHCount
        {
            get { return _chCount; }
            set { _chCount = value; }
        }

        public int CurCH
        {
            get { return _curCH; }
            set { _curCH = value; }
        }

        public string User
        {
            get { return _user; }
            set { _user = value; }
        }

        public string Pwd
        {
            get { return _pwd; }
            set { _pwd = value; }
        }

        public VideoDecoderState State
        {
            get { return _state; }
            set { _state = value; }
        }
    }




    /// <summary>
    /// Base decoder. Each operation is a no-op that reports success until a subclass overrides it.
    /// </summary>
    public abstract class VideoDCoder
    {
        public VideoDCoder()
        {
            _id = "";
            _name = "";
            _ip = "";
            _port = 2000;
            _user = "";
            _pwd = "";
            _state = VideoDecoderState.Unkown;
        }

        private string _id;
        private string _name;
        private string _ip;
        private int _port;
        private string _serIP;
        private int _serPort;
        private int _chCount;
        private int _curCH;
        private string _user;
        private string _pwd;
        private VideoDecoderState _state;
        protected bool _connected;

        /// <summary>
        /// In VDecoderLC9301R this is both the server name given to the decoder and the key for
        /// DecTrans_OpenChannel, so the two must stay equal.
        /// </summary>
        public string ID
        {
            get { return _id; }
            set { _id = value; }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public string IP
        {
            get { return _ip; }
            set { _ip = value; }
        }

        public int Port
        {
            get { return _port; }
            set { _port = value; }
        }

        public string ServerIP
        {
            get { return _serIP; }
            set { _serIP = value; }
        }

        public int ServerPort
        {
            get { return _serPort; }
            set { _serPort = value; }
        }

        public int CHCount
        {
            get { return _chCount; }
            set { _chCount = value; }
        }

        public int CurCH
        {
            get { return _curCH; }
            set { _curCH = value; }
        }

        public string User
        {
            get { return _user; }
            set { _user = value; }
        }

        public string Pwd
        {
            get { return _pwd; }
            set { _pwd = value; }
        }

        public VideoDecoderState State
        {
            get { return _state; }
            set { _state = value; }
        }


        public virtual bool Init()
        {
            return true;
        }

        public virtual bool Connect()
        {
            return true;
        }

        public virtual bool OpenChannel()
        {
            return true;
        }

        public virtual bool CloseChannel()
        {
            return true;
        }

        public virtual bool SendData(IntPtr buffer, int bufferSize, FrameType ft)
        {
            return true;
        }

        public bool Connected
        {
            set { _connected = value; }
            get { return _connected; }
        }

    }

    public class VDecoderLC9301R : VideoDCoder
    {
        int _decConnected;
        const int ConnectWaitSeconds = 10;
        int _chHandle = -1;
        int _decHandle;
        ETI_FILE_HEAD _videoFileHead;
        bool _haveSetFileHead;
        int _frameHeadSize;

        public VDecoderLC9301R()
        {
            Name = "LC9301R";
            User = "888888";
            Pwd = "888888";
            Port = 2000;
            _videoFileHead = new ETI_FILE_HEAD();
            _frameHeadSize = Marshal.SizeOf(_videoFileHead);
            // Every instance listens to the shared SDK event. The handler filters on _decHandle so
            // it ignores other decoders' messages.
            DecoderSDKLC.DecMsgEventHandle += new DMessageCallback(DecoderSDKLC_DecMsgEventHandle);
        }

        /// <summary>
        /// _decConnected: 0 means pending, 1 means connected, -1 means failed. Any wparam other
        /// than 1 counts as failure.
        /// </summary>
        private void DecoderSDKLC_DecMsgEventHandle(int handle, int wparam, int lparam, IntPtr context)
        {
            if (handle != _decHandle)
            {
                return;
            }
            if (wparam == 1)
            {
                _decConnected = 1;
            }
            else
            {
                _decConnected = -1;
            }
        }

        private int UserCheckCallbackHandle(string m_url, string username, string password)
        {
            return 0;
        }

        private int UserConnectCallbackHandle(string m_sername, int channel, byte bStart, string m_userurl,
            string username, string password,
            int transtype, int handle)
        {
            return 0;
        }

        public override bool Init()
        {
            base.Init();

            return true;
        }

        public override bool Connect()
        {
            try
            {
                // Cleared before connecting so the wait below can only end on a message for this
                // attempt.
                _decConnected = 0;
                _decHandle = -1;
                _connected = false;
                _decHandle = DecoderSDKLC.Dec_Connect(IP, User, Pwd, (ushort)Port, 0, IntPtr.Zero, IntPtr.Zero);
                if (_decHandle == -1)
                {
                    return false;
                }

                // Blocks the calling thread, polling once a second, until the SDK callback sets
                // the flag. With no answer within ConnectWaitSeconds the connect fails.
                for (int i = 0; _decConnected == 0 && i < ConnectWaitSeconds; i++)
                {
                    Thread.Sleep(1000);
                }
                if (_decConnected != 1)
                {
                    return false;
                }

                DEC_VIEWINFO vinfo = new DEC_VIEWINFO();
                vinfo.bAudioTalk = 0;
                vinfo.m_bstart = 1;
                vinfo.m_buserinfo = 0;
                vinfo.m_decch = 0;
                vinfo.m_password = Pwd;
                vinfo.m_serch = 0;
                // Uses ID, the same key later passed to DecTrans_OpenChannel.
                vinfo.m_sername = ID;
                vinfo.m_serport = (ushort)ServerPort;
                vinfo.m_serurl = ServerIP;
                vinfo.m_trantype = 3;
                vinfo.m_username = User;


                if (!DecoderSDKLC.Dec_StartView(_decHandle, ref vinfo, 0))
                {
                    return false;
                }
                // The control connection is dropped once the view has started. Connected therefore
                // means the view was started, not that _decHandle is still open.
                DecoderSDKLC.Dec_DisConnect(_decHandle);
                _connected = true;
                return true;
            }
            catch (Exception ex)
            {
                // Errors are shown to the user and reported as a failed connect.
                MsgBox.Exp(ex, true);
                return false;
            }
        }

        /// <summary>
        /// Opens only once. The channel takes _videoFileHead as it is at that moment, so
        /// SetFileHead must come first.
        /// </summary>
        public override bool OpenChannel()
        {
            if (_chHandle == -1)
            {
                _chHandle = DecoderSDKLC.DecTrans_OpenChannel(ID, ref _videoFileHead);
                if (_chHandle == -1)
                {
                    return false;
                }
            }
            return true;
        }

        public override bool CloseChannel()
        {
            if (_chHandle != -1)
            {
                DecoderSDKLC.DecTrans_CloseChannel(_chHandle);
            }
            // A closed channel is opened again by the next OpenChannel.
            _chHandle = -1;

            return base.CloseChannel();
        }

        /// <summary>
        /// Buffer layout: an 8-byte timestamp, then bufferSize - 8 bytes of video. The frame head
        /// is built in place so it ends exactly where the payload begins, which means the caller
        /// must own the H - 8 bytes before buffer, where H is the head size. Example: bufferSize
        /// 1008 gives a 1000-byte payload, and H + 1000 bytes are sent starting at buffer - (H -
        /// 8).
        /// </summary>
        public override bool SendData(IntPtr buffer, int bufferSize, FrameType ft)
        {
            if (_chHandle == -1)
            {
                return false;
            }

            int headSize = Marshal.SizeOf(typeof(ETI_FRAME_HEAD)) + bufferSize - 8;
            // Must be read before StructureToPtr overwrites these 8 bytes with the end of the
            // head.
            Int64 ts = Marshal.ReadInt64(buffer);
            ETI_FRAME_HEAD head = new ETI_FRAME_HEAD();
            head.nAudioSize = 0;
            head.nID = DecoderSDKLC.ETI_FRAME_HEAD_ID;
            // Only I-frames carry the key-frame flag.
            head.nMuxData = (ft == FrameType.VideoI ? (ushort)DecoderSDKLC.ETI_FRAME_KEY_MASK : (ushort)0);
            // TickCount turns negative after about 24.9 days of uptime. The uint cast keeps its
            // bits.
            head.nTimeTick = (uint)Environment.TickCount;
            head.nVideoSize = bufferSize - 8;
            IntPtr frameHead = buffer - Marshal.SizeOf(head) + 8;
            Marshal.StructureToPtr(head, frameHead, true);
            // The timestamp is cast unchecked to int, so only its low 32 bits are sent.
            bool rs = DecoderSDKLC.DecTrans_SendData(_chHandle, frameHead, headSize, (int)ts, 1, 1);
            return rs;
        }

        /// <summary>
        /// Only the first call takes effect. Later heads are ignored, even after the channel is
        /// opened.
        /// </summary>
        public void SetFileHead(ETI_FILE_HEAD head)
        {
            if (_haveSetFileHead)
            {
                return;
            }
            _videoFileHead = head;
            _haveSetFileHead = true;
        }

    }
}
