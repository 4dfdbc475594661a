// Stand-in for DevExpress: DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.
namespace DevExpress.XtraGrid.Views.Grid
{
	public enum NewItemRowPosition
	{
		None,
		Top,
		Bottom
	}
}
