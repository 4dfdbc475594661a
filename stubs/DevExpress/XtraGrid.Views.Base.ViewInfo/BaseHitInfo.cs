// Stand-in for DevExpress: DevExpress.XtraGrid.Views.Base.ViewInfo.BaseHitInfo.
namespace DevExpress.XtraGrid.Views.Base.ViewInfo
{
	public class BaseHitInfo
	{
	}
}
