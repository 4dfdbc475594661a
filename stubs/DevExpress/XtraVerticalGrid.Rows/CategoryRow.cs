// Stand-in for DevExpress: DevExpress.XtraVerticalGrid.Rows.CategoryRow; a caption row over its children.
namespace DevExpress.XtraVerticalGrid.Rows
{
	public class CategoryRow : BaseRow
	{
		public CategoryRow()
		{
		}

		public CategoryRow(string caption)
		{
			Properties.Caption = caption;
		}
	}
}
