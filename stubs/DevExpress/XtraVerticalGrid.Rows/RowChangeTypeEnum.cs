// Stand-in for DevExpress: DevExpress.XtraVerticalGrid.Rows.RowChangeTypeEnum; what changed on a row.
namespace DevExpress.XtraVerticalGrid.Rows
{
	public enum RowChangeTypeEnum
	{
		Add,
		Delete,
		Caption,
		FieldName,
		Value,
		Visible,
		Enabled,
		Expanded,
		Height,
		RowEdit
	}
}
