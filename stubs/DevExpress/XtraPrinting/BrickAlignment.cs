// Stand-in for DevExpress: DevExpress.XtraPrinting.BrickAlignment.
namespace DevExpress.XtraPrinting
{
	public enum BrickAlignment
	{
		None,
		Near,
		Center,
		Far
	}
}
