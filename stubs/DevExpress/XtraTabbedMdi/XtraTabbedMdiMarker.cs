// Stand-in for DevExpress: DevExpress.XtraTabbedMdi, which the code only imports; this placeholder only makes the
// namespace exist.
namespace DevExpress.XtraTabbedMdi
{
	internal abstract class XtraTabbedMdiMarker
	{
	}
}
