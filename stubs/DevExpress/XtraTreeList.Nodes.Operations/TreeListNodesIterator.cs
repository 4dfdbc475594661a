// Stand-in for DevExpress: TreeList.NodesIterator; runs an operation on every node, depth first.
namespace DevExpress.XtraTreeList.Nodes.Operations
{
	public class TreeListNodesIterator
	{
		TreeList treeList;

		internal TreeListNodesIterator(TreeList treeList)
		{
			this.treeList = treeList;
		}

		public void DoOperation(TreeListOperation operation)
		{
			DoOperation(treeList.Nodes, operation);
		}

		public void DoOperation(TreeListNodes nodes, TreeListOperation operation)
		{
			foreach (TreeListNode n in nodes)
			{
				operation.Execute(n);
				DoOperation(n.Nodes, operation);
			}
		}
	}
}
