// Stand-in for DevExpress: DevExpress.XtraEditors.ViewInfo, which the code only imports; this placeholder only makes the
// namespace exist.
namespace DevExpress.XtraEditors.ViewInfo
{
	internal abstract class ViewInfoMarker
	{
	}
}
