// Stand-in for DevExpress: DevExpress.XtraTreeList.TreeListHitInfo; what lies under a point.
namespace DevExpress.XtraTreeList
{
	public class TreeListHitInfo
	{
		public TreeListHitInfo(HitInfoType hitInfoType, DevExpress.XtraTreeList.Nodes.TreeListNode node)
		{
			HitInfoType = hitInfoType;
			Node = node;
		}

		public HitInfoType HitInfoType { get; private set; }
		public DevExpress.XtraTreeList.Nodes.TreeListNode Node { get; private set; }
	}
}
