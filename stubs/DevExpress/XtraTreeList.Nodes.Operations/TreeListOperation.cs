// Stand-in for DevExpress: DevExpress.XtraTreeList.Nodes.Operations.TreeListOperation; an operation
// that TreeList.NodesIterator runs on every node.
namespace DevExpress.XtraTreeList.Nodes.Operations
{
	public abstract class TreeListOperation
	{
		public abstract void Execute(TreeListNode node);
	}
}
