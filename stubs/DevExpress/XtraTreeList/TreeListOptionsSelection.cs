// Stand-in for DevExpress: TreeList.OptionsSelection; MultiSelect takes effect.
namespace DevExpress.XtraTreeList
{
	public class TreeListOptionsSelection
	{
		public bool EnableAppearanceFocusedCell { get; set; }
		public bool EnableAppearanceFocusedRow { get; set; }
		public bool InvertSelection { get; set; }
		public bool MultiSelect { get; set; }
	}
}
