// Stand-in for DevExpress: GridView.OptionsView; header, indicator, line and new-row settings take
// effect when the view is laid out.
namespace DevExpress.XtraGrid.Views.Grid
{
	public class GridOptionsView
	{
		public GridOptionsView()
		{
			ShowColumnHeaders = true;
			ShowHorzLines = true;
			ShowIndicator = true;
			ShowVertLines = true;
		}

		public NewItemRowPosition NewItemRowPosition { get; set; }
		public bool ShowColumnHeaders { get; set; }
		public bool ShowDetailButtons { get; set; }
		public bool ShowFilterPanel { get; set; }
		public bool ShowGroupPanel { get; set; }
		public bool ShowHorzLines { get; set; }
		public bool ShowIndicator { get; set; }
		public bool ShowVertLines { get; set; }
	}
}
