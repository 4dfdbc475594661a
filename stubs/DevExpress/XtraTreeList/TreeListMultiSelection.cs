// Stand-in for DevExpress: TreeList.Selection, the selected nodes; kept in step with the tree's rows.
using System.Collections;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
	public class TreeListMultiSelection : CollectionBase
	{
		TreeList treeList;

		internal TreeListMultiSelection(TreeList treeList)
		{
			this.treeList = treeList;
		}

		public TreeListNode this[int index]
		{
			get { return (TreeListNode)InnerList[index]; }
		}

		public bool Contains(TreeListNode node)
		{
			return InnerList.Contains(node);
		}

		public new void Clear()
		{
			InnerList.Clear();
			treeList.ShowSelection();
		}

		public void Add(TreeListNode node)
		{
			if (!InnerList.Contains(node))
				InnerList.Add(node);
			treeList.ShowSelection();
		}

		public void Remove(TreeListNode node)
		{
			InnerList.Remove(node);
			treeList.ShowSelection();
		}

		internal void Drop(TreeListNode node)
		{
			InnerList.Remove(node);
		}

		internal void Set(ArrayList nodes)
		{
			InnerList.Clear();
			InnerList.AddRange(nodes);
		}
	}
}
