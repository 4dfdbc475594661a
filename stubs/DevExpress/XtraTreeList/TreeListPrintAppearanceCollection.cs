// Stand-in for DevExpress: TreeList.AppearancePrint; styling only, the values are kept.
using DevExpress.Utils;

namespace DevExpress.XtraTreeList
{
	public class TreeListPrintAppearanceCollection
	{
		public TreeListPrintAppearanceCollection()
		{
			EvenRow = new AppearanceObject();
			FooterPanel = new AppearanceObject();
			GroupFooter = new AppearanceObject();
			HeaderPanel = new AppearanceObject();
			Lines = new AppearanceObject();
			OddRow = new AppearanceObject();
			Preview = new AppearanceObject();
			Row = new AppearanceObject();
		}

		public AppearanceObject EvenRow { get; private set; }
		public AppearanceObject FooterPanel { get; private set; }
		public AppearanceObject GroupFooter { get; private set; }
		public AppearanceObject HeaderPanel { get; private set; }
		public AppearanceObject Lines { get; private set; }
		public AppearanceObject OddRow { get; private set; }
		public AppearanceObject Preview { get; private set; }
		public AppearanceObject Row { get; private set; }
	}
}
