// Stand-in for DevExpress: DevExpress.XtraEditors.DXErrorProvider, which the code only imports; this placeholder only makes the
// namespace exist.
namespace DevExpress.XtraEditors.DXErrorProvider
{
	internal abstract class DXErrorProviderMarker
	{
	}
}
