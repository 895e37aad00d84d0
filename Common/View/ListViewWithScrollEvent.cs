using System.Windows.Forms;

namespace Common.View
{
    /// <summary>
    /// The list of the GPS panel.
    /// </summary>
    public class ListViewWithScrollEvent : ListView
    {
    }
}
