// Stand-in for DevExpress: GridColumn.OptionsColumn; AllowEdit, ReadOnly and AllowSort take
// effect on the grid, the rest only keep their value.
using DevExpress.Utils;

namespace DevExpress.XtraGrid.Columns
{
	public class OptionsColumn
	{
		public OptionsColumn()
		{
			AllowEdit = true;
			AllowFocus = true;
			AllowMove = true;
			AllowSize = true;
			ShowCaption = true;
			ShowInCustomizationForm = true;
		}

		public bool AllowEdit { get; set; }
		public bool AllowFocus { get; set; }
		public DefaultBoolean AllowGroup { get; set; }
		public bool AllowIncrementalSearch { get; set; }
		public DefaultBoolean AllowMerge { get; set; }
		public bool AllowMove { get; set; }
		public bool AllowSize { get; set; }
		public DefaultBoolean AllowSort { get; set; }
		public bool FixedWidth { get; set; }
		public bool ReadOnly { get; set; }
		public bool ShowCaption { get; set; }
		public bool ShowInCustomizationForm { get; set; }
	}
}
