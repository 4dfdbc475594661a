// Stand-in for DevExpress: DevExpress.XtraGrid.Repository, which the code only imports; this placeholder only makes the
// namespace exist.
namespace DevExpress.XtraGrid.Repository
{
	internal abstract class GridRepositoryMarker
	{
	}
}
