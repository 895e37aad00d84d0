using Common.Data;
using System.Windows.Forms;

namespace Common
{
    /// <summary>
    /// Both members are getters only; callers cannot change the ID or name through this interface.
    /// </summary>
    public interface IGpsDevice
    {
        string sGpsTrackID { get; }
        string sGpsTrackName { get; }
    }
}
