// Stand-in for DevExpress: TreeList.Appearance; styling only, the values are kept.
using DevExpress.Utils;

namespace DevExpress.XtraTreeList
{
	public class TreeListAppearanceCollection
	{
		public TreeListAppearanceCollection()
		{
			FocusedCell = new AppearanceObject();
			FocusedRow = new AppearanceObject();
			HideSelectionRow = new AppearanceObject();
			SelectedRow = new AppearanceObject();
		}

		public AppearanceObject FocusedCell { get; private set; }
		public AppearanceObject FocusedRow { get; private set; }
		public AppearanceObject HideSelectionRow { get; private set; }
		public AppearanceObject SelectedRow { get; private set; }
	}
}
