using System;
using Common;

namespace Framework.View
{
    /// <summary>
    /// Raised when an alarm video window closes: the device and whether its alarm is to be
    /// removed.
    /// </summary>
    public class AlarmVideoCloseEventArg : EventArgs
    {
        public Device AlarmDevice;
        public bool NeedRemoveAlarm;
    }

    public delegate void DAlarmVideoClosed(object sender, AlarmVideoCloseEventArg e);

    /// <summary>
    /// One pane of the alarm video window: its number, the open video and its sound and listen
    /// state.
    /// </summary>
    public class VPlayer
    {
        public string ID;
        public int VideoHandle;
        public bool SoundOpened;
        public bool Listening;
    }
}
