// Stand-in for DevExpress: VGridControl.Appearance; styling only, the values are kept.
using DevExpress.Utils;

namespace DevExpress.XtraVerticalGrid
{
	public class VGridAppearanceCollection
	{
		public VGridAppearanceCollection()
		{
			BandBorder = new AppearanceObject();
			Category = new AppearanceObject();
			DisabledRecordValue = new AppearanceObject();
			DisabledRow = new AppearanceObject();
			Empty = new AppearanceObject();
			FocusedCell = new AppearanceObject();
			FocusedRecord = new AppearanceObject();
			FocusedRow = new AppearanceObject();
			HideSelectionRow = new AppearanceObject();
			HorzLine = new AppearanceObject();
			PressedRow = new AppearanceObject();
			RecordValue = new AppearanceObject();
			RowHeaderPanel = new AppearanceObject();
			VertLine = new AppearanceObject();
		}

		public AppearanceObject BandBorder { get; private set; }
		public AppearanceObject Category { get; private set; }
		public AppearanceObject DisabledRecordValue { get; private set; }
		public AppearanceObject DisabledRow { get; private set; }
		public AppearanceObject Empty { get; private set; }
		public AppearanceObject FocusedCell { get; private set; }
		public AppearanceObject FocusedRecord { get; private set; }
		public AppearanceObject FocusedRow { get; private set; }
		public AppearanceObject HideSelectionRow { get; private set; }
		public AppearanceObject HorzLine { get; private set; }
		public AppearanceObject PressedRow { get; private set; }
		public AppearanceObject RecordValue { get; private set; }
		public AppearanceObject RowHeaderPanel { get; private set; }
		public AppearanceObject VertLine { get; private set; }
	}
}
