// Stand-in for DevExpress: DevExpress.XtraTreeList.CalcNodeDragImageIndexEventArgs and its handler;
// raised while something is dragged over a node.
using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
	public class CalcNodeDragImageIndexEventArgs : NodeEventArgs
	{
		public CalcNodeDragImageIndexEventArgs(TreeListNode node, DragEventArgs dragArgs) : base(node)
		{
			DragArgs = dragArgs;
			ImageIndex = -1;
		}

		public DragEventArgs DragArgs { get; private set; }
		public int ImageIndex { get; set; }
	}

	public delegate void CalcNodeDragImageIndexEventHandler(object sender, CalcNodeDragImageIndexEventArgs e);
}
