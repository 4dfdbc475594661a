// Stand-in for DevExpress: DevExpress.XtraTreeList.Nodes.TreeListNode; a node of a TreeList holding
// either a record of the bound list or its own values (one per column).
using System;
using DevExpress.XtraTreeList.Columns;

namespace DevExpress.XtraTreeList.Nodes
{
	public class TreeListNode
	{
		internal object[] Values;
		internal object Record;
		bool expanded;

		internal TreeListNode(TreeList treeList, TreeListNode parent, int id)
		{
			TreeList = treeList;
			ParentNode = parent;
			Id = id;
			Nodes = new TreeListNodes(treeList, this);
			ImageIndex = SelectImageIndex = StateImageIndex = -1;
		}

		public TreeList TreeList { get; private set; }
		public TreeListNode ParentNode { get; internal set; }
		public TreeListNodes Nodes { get; private set; }
		public int Id { get; internal set; }
		public int ImageIndex { get; set; }
		public int SelectImageIndex { get; set; }
		public int StateImageIndex { get; set; }
		public object Tag { get; set; }

		public int Level
		{
			get { return ParentNode == null ? 0 : ParentNode.Level + 1; }
		}

		public bool HasChildren
		{
			get { return Nodes.Count > 0; }
		}

		public bool Expanded
		{
			get { return expanded; }
			set
			{
				if (value == expanded || (value && !TreeList.RaiseBeforeExpand(this)))
					return;
				expanded = value;
				TreeList.RefreshView();
			}
		}

		public bool Selected
		{
			get { return TreeList.Selection.Contains(this); }
			set { TreeList.SetSelected(this, value); }
		}

		// A column, a column index or a field name.
		public object this[object column]
		{
			get { return GetValue(column); }
			set { SetValue(column, value); }
		}

		public object GetValue(object column)
		{
			if (Record != null)
				return TreeList.GetRecordValue(Record, FieldOf(column));
			int i = IndexOf(column);
			return Values != null && i >= 0 && i < Values.Length ? Values[i] : null;
		}

		public void SetValue(object column, object value)
		{
			if (Record != null)
				TreeList.SetRecordValue(Record, FieldOf(column), value);
			else
			{
				int i = IndexOf(column);
				if (i < 0)
					return;
				if (Values == null || Values.Length <= i)
					Array.Resize(ref Values, Math.Max(i + 1, TreeList.Columns.Count));
				Values[i] = value;
			}
			TreeList.RefreshView();
		}

		int IndexOf(object column)
		{
			if (column is TreeListColumn)
				return TreeList.Columns.IndexOf((TreeListColumn)column);
			if (column is int)
				return (int)column;
			TreeListColumn c = TreeList.Columns[Convert.ToString(column)];
			return c == null ? -1 : TreeList.Columns.IndexOf(c);
		}

		string FieldOf(object column)
		{
			if (column is TreeListColumn)
				return ((TreeListColumn)column).FieldName;
			if (column is int)
				return (int)column >= 0 && (int)column < TreeList.Columns.Count ? TreeList.Columns[(int)column].FieldName : null;
			return Convert.ToString(column);
		}
	}
}
