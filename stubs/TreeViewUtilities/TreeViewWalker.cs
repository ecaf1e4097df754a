// Stand-in for TreeViewUtilities.TreeViewWalker, which DBImport's value-list mapping (uc_map2template)
// uses to visit every node of a TreeView. Written from its callers: ProcessTree raises ProcessNode for
// every node at every level, synchronously, pre-order (a node, then its descendants, then its next sibling).
using System;
using System.Windows.Forms;

namespace TreeViewUtilities
{
    public delegate void ProcessNodeEventHandler(object sender, ProcessNodeEventArgs e);

    public class ProcessNodeEventArgs : EventArgs
    {
        private readonly TreeNode node;

        public ProcessNodeEventArgs(TreeNode node)
        {
            this.node = node;
        }

        public TreeNode Node
        {
            get { return node; }
        }
    }

    public class TreeViewWalker
    {
        private readonly TreeView treeView;

        public event ProcessNodeEventHandler ProcessNode;

        public TreeViewWalker(TreeView treeView)
        {
            this.treeView = treeView;
        }

        public void ProcessTree()
        {
            ProcessNodes(treeView.Nodes);
        }

        private void ProcessNodes(TreeNodeCollection nodes)
        {
            foreach (TreeNode node in nodes)
            {
                if (ProcessNode != null)
                    ProcessNode(this, new ProcessNodeEventArgs(node));
                ProcessNodes(node.Nodes);
            }
        }
    }
}
