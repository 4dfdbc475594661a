// Stand-in for DevExpress: DevExpress.XtraGrid.Views.BandedGrid, which the code only imports; this placeholder only makes the
// namespace exist.
namespace DevExpress.XtraGrid.Views.BandedGrid
{
	internal abstract class BandedGridViewMarker
	{
	}
}
