// Stand-in for DevExpress: DevExpress.XtraTreeList.CompareNodeValuesEventArgs and its handler;
// Result comes preset with the default comparison of the two values.
using System;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
	public class CompareNodeValuesEventArgs : EventArgs
	{
		public CompareNodeValuesEventArgs(TreeListNode node1, TreeListNode node2, TreeListColumn column, int result)
		{
			Node1 = node1;
			Node2 = node2;
			Column = column;
			Result = result;
		}

		public TreeListNode Node1 { get; private set; }
		public TreeListNode Node2 { get; private set; }
		public TreeListColumn Column { get; private set; }
		public int Result { get; set; }
	}

	public delegate void CompareNodeValuesEventHandler(object sender, CompareNodeValuesEventArgs e);
}
