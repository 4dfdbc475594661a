// Stand-in for DevExpress: DevExpress.XtraGrid.StyleFormatCondition; the grid paints the rows (or
// cells) whose Column value equals Value1 with the condition's back and fore colours.
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid
{
	public class StyleFormatCondition
	{
		AppearanceObject appearance = new AppearanceObject();

		public AppearanceObject Appearance
		{
			get { return appearance; }
		}

		public bool ApplyToRow { get; set; }
		public GridColumn Column { get; set; }
		public FormatConditionEnum Condition { get; set; }
		public object Value1 { get; set; }
	}
}
