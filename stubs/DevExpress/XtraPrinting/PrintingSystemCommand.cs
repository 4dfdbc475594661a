// Stand-in for DevExpress: DevExpress.XtraPrinting.PrintingSystemCommand.
namespace DevExpress.XtraPrinting
{
	public enum PrintingSystemCommand
	{
		None
	}
}
