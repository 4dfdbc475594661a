// Stand-in for DevExpress: TreeList.Columns; adding or removing a column re-lays the tree's grid.
using System.Collections;

namespace DevExpress.XtraTreeList.Columns
{
	public class TreeListColumnCollection : CollectionBase
	{
		TreeList treeList;

		public TreeListColumnCollection(TreeList treeList)
		{
			this.treeList = treeList;
		}

		public TreeListColumn this[int index]
		{
			get { return (TreeListColumn)List[index]; }
		}

		public TreeListColumn this[string fieldName]
		{
			get
			{
				foreach (TreeListColumn c in List)
					if (c.FieldName == fieldName)
						return c;
				return null;
			}
		}

		public int IndexOf(TreeListColumn column)
		{
			return List.IndexOf(column);
		}

		public void Add(TreeListColumn column)
		{
			List.Add(column);
		}

		public void AddRange(TreeListColumn[] columns)
		{
			foreach (TreeListColumn c in columns)
				List.Add(c);
		}

		protected override void OnInsertComplete(int index, object value)
		{
			((TreeListColumn)value).TreeList = treeList;
			treeList.RefreshColumns();
		}

		protected override void OnRemoveComplete(int index, object value)
		{
			((TreeListColumn)value).TreeList = null;
			treeList.RefreshColumns();
		}

		protected override void OnClearComplete()
		{
			treeList.RefreshColumns();
		}
	}
}
