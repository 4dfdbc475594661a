// Stand-in for DevExpress: DevExpress.XtraGrid.Export, which the code only imports; this placeholder only makes the
// namespace exist.
namespace DevExpress.XtraGrid.Export
{
	internal abstract class GridExportMarker
	{
	}
}
