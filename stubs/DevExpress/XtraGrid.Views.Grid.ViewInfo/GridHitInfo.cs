// Stand-in for DevExpress: DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo; the row under a point.
using DevExpress.XtraGrid.Views.Base.ViewInfo;

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
	public class GridHitInfo : BaseHitInfo
	{
		public GridHitInfo(int rowHandle)
		{
			RowHandle = rowHandle;
		}

		public int RowHandle { get; private set; }

		public bool InRow
		{
			get { return RowHandle >= 0; }
		}
	}
}
