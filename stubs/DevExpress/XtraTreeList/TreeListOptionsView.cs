// Stand-in for DevExpress: TreeList.OptionsView; columns, indicator, buttons and lines take effect
// when the tree is laid out.
namespace DevExpress.XtraTreeList
{
	public class TreeListOptionsView
	{
		public TreeListOptionsView()
		{
			ShowButtons = true;
			ShowColumns = true;
			ShowHorzLines = true;
			ShowIndicator = true;
			ShowVertLines = true;
		}

		public bool ShowButtons { get; set; }
		public bool ShowColumns { get; set; }
		public bool ShowFocusedFrame { get; set; }
		public bool ShowHorzLines { get; set; }
		public bool ShowIndicator { get; set; }
		public bool ShowVertLines { get; set; }
	}
}
