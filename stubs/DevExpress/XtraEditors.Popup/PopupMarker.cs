// Stand-in for DevExpress: DevExpress.XtraEditors.Popup, which the code only imports; this placeholder only makes the
// namespace exist.
namespace DevExpress.XtraEditors.Popup
{
	internal abstract class PopupMarker
	{
	}
}
