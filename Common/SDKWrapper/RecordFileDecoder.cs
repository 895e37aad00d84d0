using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Common.SDKWrapper
{
    public class RecordFileDecoder
    {

        /// <summary>
        /// Every entry point below is resolved from this DLL on its first call, so the file must be
        /// loadable by then or that call throws.
        /// </summary>
        private const string cnsDllName = @"MVS_Replay_File.dll";
        [DllImport(cnsDllName, EntryPoint = "VMS_Replay_File_GetAsfFileInfo")]
        private static extern bool VMS_Replay_File_GetAsfFileInfo(IntPtr DecoderHandle, ref GpsInfoInFile asfFileInfo);

        [DllImport(cnsDllName, EntryPoint = "VMS_Replay_File_IsSystemSupport")]
        private static extern bool VMS_Replay_File_IsSystemSupport();

        [DllImport(cnsDllName, EntryPoint = "VMS_Replay_File_SetDrawWindowMode")]
        private static extern bool VMS_Replay_File_SetDrawWindowMode(IntPtr DecoderHandle, bool bDrawMode);

        [DllImport(cnsDllName, EntryPoint = "VMS_Replay_File_OpenFileDecoderEx")]
        private static extern int VMS_Replay_File_OpenFileDecoderEx(string sFileName);

        [DllImport(cnsDllName, EntryPoint = "VMS_Replay_File_CloseFileDecoder")]
        private static extern bool VMS_Replay_File_CloseFileDecoder(IntPtr DecoderHandle);

        [DllImport(cnsDllName, EntryPoint = "VMS_Replay_File_FileStartPlayEx")]
        private static extern bool VMS_Replay_File_FileStartPlayEx(IntPtr DecodeHandle, IntPtr Wnd);

        [DllImport(cnsDllName, EntryPoint = "VMS_Replay_File_FileStopPlayEx")]
        private static extern bool VMS_Replay_File_FileStopPlayEx(IntPtr DecoderHandle);

        [DllImport(cnsDllName, EntryPoint = "VMS_Replay_File_PausePlay")]
        private static extern bool VMS_Replay_File_PausePlay(IntPtr DecoderHandle, bool Pause);

        [DllImport(cnsDllName, EntryPoint = "VMS_Replay_File_PauseLocalSound")]
        private static extern bool VMS_Replay_File_PauseLocalSound(IntPtr DecoderHandle, bool bAudioPause);

        [DllImport(cnsDllName, EntryPoint = "VMS_Replay_File_OpenFileSoundEx")]
        private static extern bool VMS_Replay_File_OpenFileSoundEx(IntPtr DecoderHandle, int ch);

        [DllImport(cnsDllName, EntryPoint = "VMS_Replay_File_CloseFileSoundEx")]
        private static extern bool VMS_Replay_File_CloseFileSoundEx(IntPtr DecoderHandle, int ch);

        [DllImport(cnsDllName, EntryPoint = "VMS_Replay_File_SetFileVolumeEx")]
        private static extern bool VMS_Replay_File_SetFileVolumeEx(IntPtr DecoderHandle, int ch, int iValue);

        [DllImport(cnsDllName, EntryPoint = "VMS_Replay_File_SetPlayRate")]
        private static extern bool VMS_Replay_File_SetPlayRate(IntPtr DecoderHandle, int Rate);

        [DllImport(cnsDllName, EntryPoint = "VMS_Replay_File_GetPlayRate")]
        private static extern bool VMS_Replay_File_GetPlayRate(IntPtr DecoderHandle, ref int Rate, ref bool bPlayBack);

        [DllImport(cnsDllName, EntryPoint = "VMS_Replay_File_GetFileTimeRange")]
        private static extern bool VMS_Replay_File_GetFileTimeRange(IntPtr DecoderHandle, ref TimeInfo StartTime, ref TimeInfo EndTime,
            ref int FileRate);

        [DllImport(cnsDllName, EntryPoint = "VMS_Replay_File_SetFilePlayTimePos")]
        private static extern bool VMS_Replay_File_SetFilePlayTimePos(IntPtr DecoderHandle, ref TimeInfo PosTime);

        [DllImport(cnsDllName, EntryPoint = "VMS_Replay_File_SetFileTime")]
        private static extern bool VMS_Replay_File_SetFileTime(IntPtr hMulDecoder, int nTimePos);

        [DllImport(cnsDllName, EntryPoint = "VMS_Replay_File_RegistFilePlayInfoCallBack")]
        private static extern bool VMS_Replay_File_RegistFilePlayInfoCallBack(IntPtr DecoderHandle, int dwUserData, PLAYCALLBACK playCallback);

        [DllImport(cnsDllName, EntryPoint = "VMS_Replay_File_SetBFrameCallBack")]
        private static extern void VMS_Replay_File_SetBFrameCallBack(IntPtr DecoderHandle, int dwBUserData, BFRAMEPROC fnBproc);

        [DllImport(cnsDllName, EntryPoint = "VMS_Replay_File_CaptureImage")]
        private static extern bool VMS_Replay_File_CaptureImage(IntPtr DecodeHandle, int ch_id, String Filename, int iQuality, byte flag, bool Reduce);

        [DllImport(cnsDllName, EntryPoint = "VMS_Replay_File_SetDecoderParameter")]
        private static extern bool VMS_Replay_File_SetDecoderParameter(IntPtr DecoderHandle, ref ReplayParam replayParam);

        private static PLAYCALLBACK _PlayFileCallbackEventHandler;
        private static BFRAMEPROC _GPSFrameCallbackEventHandler;
        public static event PLAYCALLBACK PlayFileCallbackEventHandler
        {
            // Lock-free subscribe. If another thread changes the field between the read and the
            // CompareExchange, the swap fails and the loop retries with the fresh value, so no
            // concurrent subscription is lost.
            add
            {
                PLAYCALLBACK old_handler;
                PLAYCALLBACK current_handler;
                do
                {
                    old_handler = _PlayFileCallbackEventHandler;
                    PLAYCALLBACK new_handler = (PLAYCALLBACK)System.Delegate.Combine(old_handler, value);
                    current_handler = System.Threading.Interlocked.CompareExchange(ref _PlayFileCallbackEventHandler,
                        new_handler, old_handler);
                } while (current_handler != old_handler);
            }
            // Same retry loop as add. Removing a handler that was never added leaves the list as
            // it was.
            remove
            {
                PLAYCALLBACK old_handler;
                PLAYCALLBACK current_handler;
                do
                {
                    old_handler = _PlayFileCallbackEventHandler;
                    PLAYCALLBACK new_handler = (PLAYCALLBACK)System.Delegate.Remove(old_handler, value);
                    current_handler = System.Threading.Interlocked.CompareExchange(ref _PlayFileCallbackEventHandler,
                        new_handler, old_handler);
                } while (current_handler != old_handler);
            }
        }

        public static event BFRAMEPROC GPSFrameCallbackEventHandler
        {
            add
            {
                BFRAMEPROC old_handler;
                BFRAMEPROC current_handler;
                do
                {
                    old_handler = _GPSFrameCallbackEventHandler;
                    BFRAMEPROC new_handler = (BFRAMEPROC)System.Delegate.Combine(old_handler, value);
                    current_handler = System.Threading.Interlocked.CompareExchange(ref _GPSFrameCallbackEventHandler,
                        new_handler, old_handler);
                } while (current_handler != old_handler);
            }
            remove
            {
                BFRAMEPROC old_handler;
                BFRAMEPROC current_handler;
                do
                {
                    old_handler = _GPSFrameCallbackEventHandler;
                    BFRAMEPROC new_handler = (BFRAMEPROC)System.Delegate.Remove(old_handler, value);
                    current_handler = System.Threading.Interlocked.CompareExchange(ref _GPSFrameCallbackEventHandler,
                        new_handler, old_handler);
                } while (current_handler != old_handler);
            }
        }

        public delegate void PLAYCALLBACK(int dwUserData, int lFileLen, int lCurPos);
        /// <summary>
        /// The native library keeps calling this delegate after registration, so it is held in a
        /// static field to stay reachable. Without that reference the garbage collector could
        /// reclaim it and a later callback would run into a collected delegate.
        /// </summary>
        static PLAYCALLBACK glbPlayFileCallbackProcess;

        public delegate void BFRAMEPROC(int dwUserData, IntPtr pInfo, int lenth, int ch_id);
        static BFRAMEPROC glbGpsFrameCallbackProcess;
        /// <summary>
        /// Creates both native-facing delegates once, before any static member runs, so every
        /// decoder registers the same long-lived instances rather than temporary ones.
        /// </summary>
        static RecordFileDecoder()
        {
            glbGpsFrameCallbackProcess = new BFRAMEPROC(OnGpsFrameCallback);
            glbPlayFileCallbackProcess = new PLAYCALLBACK(OnPlayFileCallback);
        }

        #region Attribute

        /// <summary>
        /// Asks the native library on every read. The result is not cached.
        /// </summary>
        public static bool IsSystemSupport
        {
            get
            {
                return VMS_Replay_File_IsSystemSupport();
            }
        }

        #endregion Attribute

        public static void SetPlayerMode(int nPlayHandle, bool bStretch)
        {
            if (nPlayHandle != 0)
            {
                // bStretch is passed as the native draw-mode flag.
                VMS_Replay_File_SetDrawWindowMode((IntPtr)nPlayHandle, bStretch);
            }
        }


        /// <summary>
        /// 视频文件的播放回调函数
        /// </summary>
        /// <param name="dwUserData"></param>
        /// <param name="lFileLen"></param>
        /// <param name="lCurPos"></param>
        private static void OnPlayFileCallback(int dwUserData, int lFileLen, int lCurPos)
        {
            // Forwards native progress reports to all subscribers. With no subscribers the report
            // is dropped.
            if (_PlayFileCallbackEventHandler != null)
            {
                _PlayFileCallbackEventHandler(dwUserData, lFileLen, lCurPos);
            }
        }

        /// <summary>
        /// GPS帧回调关调函数
        /// </summary>
        /// <param name="dwUserData"></param>
        /// <param name="pInfo"></param>
        /// <param name="lenth"></param>
        /// <param name="ch_id"></param>
        public static void OnGpsFrameCallback(int dwUserData, IntPtr pInfo, int lenth, int ch_id)
        {
            // Forwards native GPS frames to subscribers. The arguments are passed through
            // unchanged, so their meaning is whatever the native library supplies.
            if (_GPSFrameCallbackEventHandler != null)
            {
                _GPSFrameCallbackEventHandler(dwUserData, pInfo, lenth, ch_id);
            }
        }
        /// <summary>
        /// 播放文件
        /// </summary>
        /// <param name="sFileName">播放文件</param>
        /// <param name="hWnd">播放窗口句柄</param>
        /// <returns></returns>
        public static int StartFilePlay(string sFileName, IntPtr hWnd, int dwUserData)
        {
            int nRet = 0;
            //打开文件解码器
            nRet = VMS_Replay_File_OpenFileDecoderEx(sFileName);
            // A zero return means the file could not be opened. Nothing is registered or started
            // then, and the zero goes back to the caller, which every other method here treats as
            // "no decoder" and ignores.
            if (nRet != 0)
            {
                // The decoder handle itself is passed as the GPS callback's user data, so GPS
                // subscribers receive the handle in dwUserData, while play-progress subscribers
                // receive the caller's dwUserData.
                VMS_Replay_File_SetBFrameCallBack((IntPtr)nRet, nRet, glbGpsFrameCallbackProcess);

                //注册观察者
                VMS_Replay_File_RegistFilePlayInfoCallBack((IntPtr)nRet, dwUserData, glbPlayFileCallbackProcess);

                //设置播放参数
                ReplayParam replayParam = new ReplayParam();
                replayParam.bIsKeepLastFrame = 1;
                VMS_Replay_File_SetDecoderParameter((IntPtr)nRet, ref replayParam);
                //播放 
                VMS_Replay_File_FileStartPlayEx((IntPtr)nRet, hWnd);
                //视频文件同步播放声音
                //播放声音
                VMS_Replay_File_OpenFileSoundEx((IntPtr)nRet, 0);
            }
            // This value is the handle for all later calls. It stays valid until StopFilePlay
            // closes the decoder and must not be used after that.
            return nRet;
        }

        /// <summary>
        /// 停止播放文件
        /// </summary>
        /// <param name="nPlayHandle"></param>
        public static void StopFilePlay(int nPlayHandle)
        {
            //停止播放
            if (nPlayHandle != 0)
            {
                // Undoes StartFilePlay in reverse order: sound channel 0, then playback, then the
                // decoder, so the handle is released last.
                VMS_Replay_File_CloseFileSoundEx((IntPtr)nPlayHandle, 0);
                VMS_Replay_File_FileStopPlayEx((IntPtr)nPlayHandle);
                VMS_Replay_File_CloseFileDecoder((IntPtr)nPlayHandle);
            }
        }

        /// <summary>
        /// 声音控制
        /// </summary>
        /// <param name="bPause">是否静音:</param>
        public static void SoundControl(int nPlayHandle, bool bPause)
        {
            if (nPlayHandle != 0)
            {
                VMS_Replay_File_PauseLocalSound((IntPtr)nPlayHandle, bPause);
            }
        }

        /// <summary>
        /// 设置播放位置
        /// </summary>
        /// <param name="nPos">播放位置</param>
        public static void SetPlayPosition(int nPlayHandle, int nPos)
        {
            if (nPlayHandle != 0)
            {
                // nPos is passed unchanged to the native seek call; no range check is made here.
                VMS_Replay_File_SetFileTime((IntPtr)nPlayHandle, nPos);
            }
        }


        /// <summary>
        /// 获取文件信息
        /// </summary>
        /// <param name="nPlayHandle"></param>
        /// <returns></returns>
        public static int GetFileTime(int nPlayHandle)
        {
            int nFileTime = 0;
            if (nPlayHandle != 0)
            {
                TimeInfo sTime = new TimeInfo();
                TimeInfo eTime = new TimeInfo();
                int nRate = 0;
                VMS_Replay_File_GetFileTimeRange((IntPtr)nPlayHandle, ref sTime, ref eTime, ref nRate);
            }
            return nFileTime;
        }

        /// <summary>
        /// 设置音量
        /// </summary>
        /// <param name="nVolume"></param>
        public static void SetVolume(int nPlayHandle, int nVolume)
        {
            if (nPlayHandle != 0)
            {
                // Volume goes to channel 0, the same channel StartFilePlay opens for sound.
                VMS_Replay_File_SetFileVolumeEx((IntPtr)nPlayHandle, 0, nVolume);
            }
        }

        /// <summary>
        /// 设置速率
        /// </summary>
        /// <param name="nRate"></param>
        public static void PlayRateControl(int nPlayHandle, int nRate, bool bIsBack)
        {
            if (nPlayHandle != 0)
            {
                VMS_Replay_File_SetPlayRate((IntPtr)nPlayHandle, nRate);
            }
        }

        /// <summary>
        /// 暂停或继续播放
        /// </summary>
        /// <param name="nPlayHandle"></param>
        /// <param name="bPause"></param>
        public static void PauseFilePlay(int nPlayHandle, bool bPause)
        {
            if (nPlayHandle != 0)
            {
                VMS_Replay_File_PausePlay((IntPtr)nPlayHandle, bPause);
            }
        }

        /// <summary>
        /// 抓拍图片
        /// </summary>
        /// <param name="nPlayHandle"></param>
        /// <param name="Filename"></param>
        /// <param name="iQuality"></param>
        /// <param name="reduce"></param>
        /// <returns></returns>
        public static bool CaptureImage(int nPlayHandle, string Filename, int iQuality, bool reduce)
        {
            if (nPlayHandle != 0)
            {
                // The native capture call is given only a file path, so the target folder is
                // created first if it does not exist.
                string strPath = System.IO.Path.GetDirectoryName(Filename);
                if (!System.IO.Directory.Exists(strPath))
                {
                    System.IO.Directory.CreateDirectory(strPath);
                }
                // Always captures channel 1 with flag 1. Returns the native result, or false for a
                // zero handle.
                return VMS_Replay_File_CaptureImage((IntPtr)nPlayHandle, 1, Filename, iQuality, 1, reduce);
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 获取文件中的GPS信息
        /// </summary>
        /// <param name="nPlayHandle">文件解码句柄</param>
        /// <param name="asfFileInfo">GPS信息的引用对象</param>
        /// <returns></returns>
        public static bool GetGpsInfoInFile(int nPlayHandle, ref GpsInfoInFile asfFileInfo)
        {
            // Short-circuit: with a zero handle the native call is skipped, false is returned and
            // asfFileInfo keeps whatever the caller put in it.
            return nPlayHandle != 0 && VMS_Replay_File_GetAsfFileInfo((IntPtr)nPlayHandle, ref asfFileInfo);
        }

        /// <summary>
        /// Filled by the native library by reference, so field order and types must match the
        /// native layout. Structs default to sequential layout, so reordering or retyping a field
        /// would shift every value after it.
        /// </summary>
        public struct TimeInfo
        {
            private Int32 Year;
            private Int32 Month;
            private Int32 Day;
            private Int32 Hour;
            private Int32 Minute;
            private Int32 Second;
            private Int64 Pts;
        }
    }
}
