// Stand-in for DevExpress: the child nodes of a TreeList or of a node. In bound mode removing a node
// also deletes its record.
using System.Collections;
using System.Collections.Generic;

namespace DevExpress.XtraTreeList.Nodes
{
	public class TreeListNodes : IEnumerable
	{
		internal readonly List<TreeListNode> List = new List<TreeListNode>();
		TreeList treeList;
		TreeListNode owner;
		object syncRoot = new object();

		internal TreeListNodes(TreeList treeList, TreeListNode owner)
		{
			this.treeList = treeList;
			this.owner = owner;
		}

		public int Count
		{
			get { return List.Count; }
		}

		public object SyncRoot
		{
			get { return syncRoot; }
		}

		public TreeListNode this[int index]
		{
			get { return List[index]; }
		}

		public TreeListNode FirstNode
		{
			get { return List.Count > 0 ? List[0] : null; }
		}

		public TreeListNode LastNode
		{
			get { return List.Count > 0 ? List[List.Count - 1] : null; }
		}

		public int IndexOf(TreeListNode node)
		{
			return List.IndexOf(node);
		}

		public void Clear()
		{
			while (List.Count > 0)
				RemoveAt(List.Count - 1);
		}

		public void Remove(TreeListNode node)
		{
			int i = List.IndexOf(node);
			if (i >= 0)
				RemoveAt(i);
		}

		public void RemoveAt(int index)
		{
			TreeListNode node = List[index];
			List.RemoveAt(index);
			treeList.NodeRemoved(node);
		}

		public IEnumerator GetEnumerator()
		{
			return List.ToArray().GetEnumerator();
		}
	}
}
