// Stand-in for DevExpress: DevExpress.XtraTreeList.FocusedNodeChangedEventArgs and its handler.
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
	public class FocusedNodeChangedEventArgs : NodeEventArgs
	{
		public FocusedNodeChangedEventArgs(TreeListNode oldNode, TreeListNode node) : base(node)
		{
			OldNode = oldNode;
		}

		public TreeListNode OldNode { get; private set; }
	}

	public delegate void FocusedNodeChangedEventHandler(object sender, FocusedNodeChangedEventArgs e);
}
