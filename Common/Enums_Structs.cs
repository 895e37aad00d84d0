using System;
using System.Runtime.InteropServices;

namespace Common
{
    public enum TreeNodeType : byte
    {
        DeviceGroup = 0,
        Device = 1,
        Channel = 2,
        None = 3
    }
    public enum StreamType : byte
    {
        StreamHead = 0,
        StreamBody = 1,
    }


    public enum PlayState
    {
        Playing = 0,
        Pause = 1,
        Stoped = 2
    }

    public enum VideoDecoderState
    {
        Online = 0,
        Offline = 1,
        Unkown = 2
    }

    /// <summary>
    /// There is no StructLayout attribute, but C# structs default to sequential layout: eight uint
    /// fields, 32 bytes, in declaration order.
    /// </summary>
    public struct MEMORY_INFO
    {
        public uint dwLength;                //实际使用的大小
        public uint dwMemoryLoad;            //自上一次刷新后内存被使用的进度
        public uint dwTotalPhys;             //可用的物理内存数量
        public uint dwAvailPhys;             //未使用Memory大小
        public uint dwTotalPageFile;         //已提交的内存数量
        public uint dwAvailPageFile;         //当前使用的大小
        public uint dwTotalVirtual;          //进程上下文可用堆的数量
        public uint dwAvailVirtual;          //没有保留和提交的字节数
    };

    /// <summary>
    /// The system information GetSystemInfo fills.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct CPU_INFO
    {
        public uint dwOemId;
        public uint dwPageSize;
        public IntPtr lpMinimumApplicationAddress;
        public IntPtr lpMaximumApplicationAddress;
        public UIntPtr dwActiveProcessorMask;
        public uint dwNumberOfProcessors;
        public uint dwProcessorType;
        public uint dwAllocationGranularity;
        public ushort wProcessorLevel;
        public ushort wProcessorRevision;
    }

    /// <summary>
    /// Byte-sized. None is 2, after Line and Sideline, so 0 is a real line type.
    /// </summary>
    public enum LineType : byte
    {
        Line = 0,
        Sideline = 1,
        None = 2
    };

    public enum MapMarkerType
    {
        None=0,
        Device = 1,
        UserMarker = 2,
        LineNode = 3,
        LineStartMarker = 4,
        SidelineStartMarker = 5,
        GPSTrackCar = 6
    }
    public enum TeltaTroMarkerType : byte
    {
        Bmp = 0,
        Font = 1,
    }

}
