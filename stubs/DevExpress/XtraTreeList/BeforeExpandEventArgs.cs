// Stand-in for DevExpress: DevExpress.XtraTreeList.BeforeExpandEventArgs and its handler.
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
	public class BeforeExpandEventArgs : NodeEventArgs
	{
		public BeforeExpandEventArgs(TreeListNode node) : base(node)
		{
			CanExpand = true;
		}

		public bool CanExpand { get; set; }
	}

	public delegate void BeforeExpandEventHandler(object sender, BeforeExpandEventArgs e);
}
