using Common;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.AdvTree;
using GpsTrackAnalyser;

namespace LogManage.View
{
    /// <summary>
    /// An unset LogType defaults to zero, which is None.
    /// </summary>
    enum LogType : byte
    {
        None = 0x00,
        OnOffLine = 0x01,
        OverSpeed = 0x02,
        CarStartup = 0x03
    }
}
