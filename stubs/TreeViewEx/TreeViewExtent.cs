// Stand-in for the TreeViewEx tree control library (TreeViewExtent, TreeNodeEx and the event
// arguments), written from the project's callers on a WinForms TreeView.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace TreeViewEx
{
    public class TreeNodeEx : Aga.Controls.Tree.Node
    {
        private bool _indeterminate;

        public TreeNodeEx()
        {
        }

        public TreeNodeEx(string text) : base(text)
        {
        }

        // Checked and Unchecked are kept in TreeNode.Checked; Indeterminate is remembered until
        // the user clicks the box.
        public CheckState CheckState
        {
            get
            {
                if (Checked)
                {
                    return CheckState.Checked;
                }
                return _indeterminate ? CheckState.Indeterminate : CheckState.Unchecked;
            }
            set
            {
                _indeterminate = value == CheckState.Indeterminate;
                Checked = value == CheckState.Checked;
            }
        }

        public bool IsChecked
        {
            get { return Checked; }
        }

        public new TreeNodeEx NextNode
        {
            get { return base.NextNode as TreeNodeEx; }
        }

        internal void ClearIndeterminate()
        {
            _indeterminate = false;
        }
    }

    public class TreeViewExEventArgs : EventArgs
    {
        public TreeViewExEventArgs(TreeNodeEx node)
        {
            Node = node;
        }

        public TreeNodeEx Node { get; private set; }
    }

    public class AfterNodeCheckedChangeEventArg : EventArgs
    {
        public AfterNodeCheckedChangeEventArg(TreeNodeEx node)
        {
            Node = node;
        }

        public TreeNodeEx Node { get; private set; }
    }

    public class BeforeNodeCheckedChangeEventArg : CancelEventArgs
    {
        public BeforeNodeCheckedChangeEventArg(TreeNodeEx node, bool cancel) : base(cancel)
        {
            Node = node;
        }

        public TreeNodeEx Node { get; private set; }
    }

    // The tree's top-level nodes, read as TreeNodeEx.
    public class TreeNodeExCollection : IEnumerable
    {
        private readonly TreeNodeCollection _nodes;

        internal TreeNodeExCollection(TreeNodeCollection nodes)
        {
            _nodes = nodes;
        }

        public TreeNodeEx this[int index]
        {
            get { return _nodes[index] as TreeNodeEx; }
        }

        public int Count
        {
            get { return _nodes.Count; }
        }

        public int Add(TreeNode node)
        {
            return _nodes.Add(node);
        }

        public void Clear()
        {
            _nodes.Clear();
        }

        public IEnumerator GetEnumerator()
        {
            return _nodes.GetEnumerator();
        }
    }

    public class TreeViewExtent : TreeView
    {
        // Nodes whose check handlers are running: a handler that changes the same node again
        // gets the change applied without a second round of events.
        private readonly HashSet<TreeNode> _beforeCheckBusy = new HashSet<TreeNode>();
        private readonly HashSet<TreeNode> _afterCheckBusy = new HashSet<TreeNode>();

        public new event EventHandler<BeforeNodeCheckedChangeEventArg> BeforeCheck;
        public new event EventHandler<AfterNodeCheckedChangeEventArg> AfterCheck;
        public new event EventHandler<TreeViewExEventArgs> NodeMouseClick;
        public new event EventHandler<TreeViewExEventArgs> AfterSelect;
        public new event EventHandler<TreeViewExEventArgs> AfterExpand;

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new TreeNodeExCollection Nodes
        {
            get { return new TreeNodeExCollection(base.Nodes); }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new TreeNodeEx SelectedNode
        {
            get { return base.SelectedNode as TreeNodeEx; }
            set { base.SelectedNode = value; }
        }

        // Sort() and inserts order sibling nodes with this comparer.
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IComparer Comparer
        {
            get { return TreeViewNodeSorter; }
            set { TreeViewNodeSorter = value; }
        }

        // Appearance options of a drag; the drag itself is DoDragDropSelectedNodes.
        [DefaultValue(false)]
        public bool DisplayDraggingNodes { get; set; }

        [DefaultValue(false)]
        public bool HighlightDropPosition { get; set; }

        public DragDropEffects DoDragDropSelectedNodes(object data, DragDropEffects allowedEffects)
        {
            return DoDragDrop(data, allowedEffects);
        }

        protected override void OnBeforeCheck(TreeViewCancelEventArgs e)
        {
            base.OnBeforeCheck(e);
            if (BeforeCheck == null || !_beforeCheckBusy.Add(e.Node))
            {
                return;
            }
            try
            {
                BeforeNodeCheckedChangeEventArg args = new BeforeNodeCheckedChangeEventArg(e.Node as TreeNodeEx, e.Cancel);
                BeforeCheck(this, args);
                e.Cancel = args.Cancel;
            }
            finally
            {
                _beforeCheckBusy.Remove(e.Node);
            }
        }

        protected override void OnAfterCheck(TreeViewEventArgs e)
        {
            TreeNodeEx node = e.Node as TreeNodeEx;
            if (node != null && e.Action != TreeViewAction.Unknown)
            {
                node.ClearIndeterminate();
            }
            base.OnAfterCheck(e);
            if (AfterCheck == null || !_afterCheckBusy.Add(e.Node))
            {
                return;
            }
            try
            {
                AfterCheck(this, new AfterNodeCheckedChangeEventArg(node));
            }
            finally
            {
                _afterCheckBusy.Remove(e.Node);
            }
        }

        protected override void OnNodeMouseClick(TreeNodeMouseClickEventArgs e)
        {
            base.OnNodeMouseClick(e);
            if (NodeMouseClick != null)
            {
                NodeMouseClick(this, new TreeViewExEventArgs(e.Node as TreeNodeEx));
            }
        }

        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            base.OnAfterSelect(e);
            if (AfterSelect != null)
            {
                AfterSelect(this, new TreeViewExEventArgs(e.Node as TreeNodeEx));
            }
        }

        protected override void OnAfterExpand(TreeViewEventArgs e)
        {
            base.OnAfterExpand(e);
            if (AfterExpand != null)
            {
                AfterExpand(this, new TreeViewExEventArgs(e.Node as TreeNodeEx));
            }
        }
    }
}
