using System;
using System.Runtime.InteropServices;

namespace Communicate
{
    /// <summary>
    /// Lng comes before Lat, so code that fills this by position must keep that order.
    /// </summary>
    public struct LatLng
    {
        public double Lng;
        public double Lat;
    }

    /// <summary>
    /// 子参数流
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct SubStreamAttribute
    {
        public Int16 BitRate;
        public Int16 Frame;
        public Int16 PicLevel;
        public Int16 Gop;
    }
    /// <summary>
    /// Under CharSet.Ansi each char field marshals as one byte, so Quality and Reserve take one
    /// byte each.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct SubStream
    {
        public SubStreamAttribute StreamAttrib;
        public Int16 Resolution;
        public char Quality;
        public char Reserve;
    }

    /// <summary>
    /// 单参数流
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct s_VMS_DecoderParameter
    {
        /// <summary>
        /// With default packing, RealAVCacheSecond is aligned to offset 4. That leaves two padding
        /// bytes after reserved1.
        /// </summary>
        public byte bIsKeepLastFrame;

        [MarshalAs(UnmanagedType.U1)]
        public byte reserved1;

        public uint RealAVCacheSecond;

        public uint RemotePlayBackCacheSecond;   
    }

}
