using TreeViewEx;

namespace Common.View
{
    /// <summary>
    /// The device tree of the main window: nodes (channels) can be dragged out of it onto players.
    /// </summary>
    public class DragDrogTreeView : TreeViewExtent
    {
    }
}
