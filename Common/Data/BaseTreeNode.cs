using Common.Properties;
using TreeViewEx;

namespace Common.Data
{
    public class BaseTreeNode : TreeNodeEx,IPlayableTreeNode
    {
        private NodeType _nodeType;
        /// <summary>
        /// Sorting is allowed unless set to false.
        /// </summary>
        private bool _canSort=true;
        public BaseTreeNode(string sText) : base(sText)
        {
        }

        public bool CanSort
        {
            get { return _canSort; }
            set { _canSort = value; }
        }

        public NodeType NodeType
        {
            get { return _nodeType; }
            // Only subclasses assign this; until then it holds the enum's default.
            protected set { _nodeType = value; }
        }


        /// <summary>
        /// The base node never plays. Subclasses override this and Player, and the base setter
        /// discards its value.
        /// </summary>
        public virtual bool bCanPlay
        {
            get { return false; }
        }

        public virtual IVideoPlayer Player { get { return null; } set { } }
    }
}
