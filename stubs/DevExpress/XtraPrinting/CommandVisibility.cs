// Stand-in for DevExpress: DevExpress.XtraPrinting.CommandVisibility.
namespace DevExpress.XtraPrinting
{
	public enum CommandVisibility
	{
		None,
		Menu,
		Toolbar,
		All
	}
}
