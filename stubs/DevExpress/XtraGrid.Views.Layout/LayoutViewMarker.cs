// Stand-in for DevExpress: DevExpress.XtraGrid.Views.Layout, which the code only imports; this placeholder only makes the
// namespace exist.
namespace DevExpress.XtraGrid.Views.Layout
{
	internal abstract class LayoutViewMarker
	{
	}
}
