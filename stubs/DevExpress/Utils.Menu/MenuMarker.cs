// Stand-in for DevExpress: DevExpress.Utils.Menu, which the code only imports; this placeholder only makes the
// namespace exist.
namespace DevExpress.Utils.Menu
{
	internal abstract class MenuMarker
	{
	}
}
