// Stand-in for DevExpress: GridView.OptionsSelection; MultiSelect takes effect, the rest only keep
// their value.
namespace DevExpress.XtraGrid.Views.Grid
{
	public class GridOptionsSelection
	{
		public bool EnableAppearanceFocusedCell { get; set; }
		public bool EnableAppearanceHideSelection { get; set; }
		public bool InvertSelection { get; set; }
		bool multiSelect;
		internal System.Action Changed;

		public bool MultiSelect
		{
			get { return multiSelect; }
			set { multiSelect = value; if (Changed != null) Changed(); }
		}
	}
}
