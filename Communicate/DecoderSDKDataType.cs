using System;
using System.Runtime.InteropServices;

namespace Communicate
{
    #region 解码器SDK所需数据结构

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct ETI_FILE_HEAD
    {
        /// <summary>
        /// This is a fixed 16-byte field, so at most 15 characters go out.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string m_filemask;			//文件掩码信息		4
        public int m_fileversion;			//文件版本信息		4
        public int videofoucc;				// FOURCC='VIEO' 		4
        public int videoid; //ETI_VIDEOID_H264、ETI_VIDEOTAG_MPEG2、ETI_VIDEOID_PART10、MAKEFOURCC('C', 'T', 'V', '4);
        public Int16 m_width;				//视频宽度			2
        public Int16 m_height;				//视频高度			2

        public Int16 m_audiotag;			//音频标志FOURCC='AUDI'		2
        public Int16 m_haveaudio;//是否拥有音频信息 0-没有音频;1-PCM_8Bit单声道编码;WAVE_FORMAT_ADPCM;WAVE_FORMAT_PCM;WAVE_FORMAT_BYD 		2
        public Int16 m_auchs;				//通道数目;单通道 - 双通道		2
        public Int16 m_aurates;				//采样速率		2
        public int m_ausample;				//采样大小		4
        public UInt32 m_totalframes;		//文件的总帧数		4
        public UInt32 m_firsttick;			//文件开始时间(秒)		4
        public UInt32 m_lasttick;			//帧结束时间(秒)		4
        public int maskend;                 //文件掩码结束信息0xff00fe3e		4
    }
    //视频标示枚举
    public enum FileVer
    {
        ETI_DVS_FILE_VERSION = 0x00000001,  // ETI DVS视频文件版本 
        ETI_DVR_FILE_VERSION = 0x00000002,  // ETI DVR视频文件版本 
    }
    public enum VideoFoucc
    {
        ETI_VIDEOTAG_H264 = 0x34363248,        //解码标志 
    }
    /// <summary>
    /// The delegate fields marshal as function pointers, and null gives a null pointer. A non-null
    /// delegate must stay referenced for as long as native code may call it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct VSNET_REDIRECTORINFO
    {
        //文件服务器ip
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string m_multiip;
        public ushort m_wMultiPort;					//文件服务器端口
        public ushort m_wLocaport;					//负载均衡服务端口
        public Int32 m_videobuff;					//播放器video通道缓冲大小
        public Int32 m_audiobuff;					//播放器audio通道缓冲大小
        public Int32 m_channuser;					//单通道支持最大用户数量
        public Int32 m_totaluser;					//总支持最大用户数量
        public DUserCheckCallback m_userCheckCallBack;		//用户校验
        public DUserConnectCallback m_userConnectCallback;	//用户连接
    }
    /// <summary>
    /// This struct has no StructLayout attribute, but structs default to sequential layout. An
    /// example for nTimeTick: time 1000 s and frame index 1234 give 1000*1000 + 234 = 1000234.
    /// </summary>
    public struct ETI_FRAME_HEAD
    {
        public UInt32 nID;			//帧 ID
        public UInt32 nTimeTick;		//时间 TICK = time(NULL)*1000 + 帧顺序索引 % 1000
        public Int32 nVideoSize;		//该帧视频数据大小
        public UInt16 nAudioSize;		//该帧音频数据大小
        public UInt16 nMuxData;		//该帧其他数据大小
    }
    #endregion


    #region Message
    public delegate int DUserCheckCallback(string m_url, string username, string password);
    public delegate int DUserConnectCallback(string m_sername, int channel, byte bStart, string m_userurl, string username, string password, int transtype, int handle);
    public delegate void DMessageCallback(int hHandle, int wParam, int lParam, IntPtr context);
    public enum DecoderMsg
    {
        LINKOK=1,
        LINERROR=2,
        SHUT=3,
        LINSERVEROK=4,
        LINSERVERERROR=5,
    }
    /// <summary>
    /// The string fields are fixed at 24, 40, 20 and 20 bytes. Longer values are cut to one
    /// character less than each size.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct DEC_VIEWINFO
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 24)]
        public string m_sername;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 40)]
        public string m_serurl;
        public byte m_bstart;			//0->通道参数里的值, 1-主码流, 2-子码流
        public byte m_decch;			//第几个解码通道
        public byte m_serch;			//服务器通道，如大巴车8通道
        public byte m_trantype;		//0---tcp 1---udp 2-nat
        public byte m_buserinfo;		//为1 使用下边的用户名和密码
        public byte bAudioTalk;		//会话方式1-会话 2-单向	
        public UInt16 m_serport;		//服务器端口 0---8090 
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
        public string m_username;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
        public string m_password;
    }
    #endregion
}
