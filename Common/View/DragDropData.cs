using TreeViewEx;

namespace Common.View
{
    /// <summary>
    /// What a drag from the device tree carries: the dragged node.
    /// </summary>
    public class DragDropData
    {
        public TreeNodeEx treeNode;
    }
}
