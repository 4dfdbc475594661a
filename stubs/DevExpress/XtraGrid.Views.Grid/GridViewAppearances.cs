// Stand-in for DevExpress: GridView.Appearance; styling only, the values are kept.
using DevExpress.Utils;

namespace DevExpress.XtraGrid.Views.Grid
{
	public class GridViewAppearances
	{
		public GridViewAppearances()
		{
			FocusedCell = new AppearanceObject();
			FocusedRow = new AppearanceObject();
			GroupPanel = new AppearanceObject();
			HideSelectionRow = new AppearanceObject();
			SelectedRow = new AppearanceObject();
		}

		public AppearanceObject FocusedCell { get; private set; }
		public AppearanceObject FocusedRow { get; private set; }
		public AppearanceObject GroupPanel { get; private set; }
		public AppearanceObject HideSelectionRow { get; private set; }
		public AppearanceObject SelectedRow { get; private set; }
	}
}
