// Stand-in for the Aga.Controls.Tree node type: the project only casts tree nodes to Node and
// uses TreeNode members on it, so Node is a WinForms TreeNode.
using System.Windows.Forms;

namespace Aga.Controls.Tree
{
    public class Node : TreeNode
    {
        public Node()
        {
        }

        public Node(string text) : base(text)
        {
        }
    }
}

namespace Aga.Controls.Tree.NodeControls
{
    // The project only names this namespace in using lines; a type makes it exist.
    internal static class NamespacePlaceholder
    {
    }
}
