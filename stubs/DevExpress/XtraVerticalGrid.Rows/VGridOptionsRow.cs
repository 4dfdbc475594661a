// Stand-in for DevExpress: BaseRow.OptionsRow; AllowFocus takes effect, the rest only keep their value.
namespace DevExpress.XtraVerticalGrid.Rows
{
	public class VGridOptionsRow
	{
		public VGridOptionsRow()
		{
			AllowFocus = true;
			AllowMove = true;
			AllowMoveToCustomizationForm = true;
			AllowSize = true;
			DblClickExpanding = true;
			ShowInCustomizationForm = true;
		}

		public bool AllowFocus { get; set; }
		public bool AllowMove { get; set; }
		public bool AllowMoveToCustomizationForm { get; set; }
		public bool AllowSize { get; set; }
		public bool DblClickExpanding { get; set; }
		public bool ShowInCustomizationForm { get; set; }
	}
}
