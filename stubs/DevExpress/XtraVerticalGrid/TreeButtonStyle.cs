// Stand-in for DevExpress: DevExpress.XtraVerticalGrid.TreeButtonStyle.
namespace DevExpress.XtraVerticalGrid
{
	public enum TreeButtonStyle
	{
		Default,
		ExplorerBar,
		Office
	}
}
