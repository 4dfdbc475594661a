// Stand-in for DevExpress: DevExpress.XtraPrinting.IPrintingSystem.
namespace DevExpress.XtraPrinting
{
	public interface IPrintingSystem
	{
	}
}
