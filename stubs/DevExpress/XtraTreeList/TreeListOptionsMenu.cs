// Stand-in for DevExpress: TreeList.OptionsMenu; the values are only kept.
namespace DevExpress.XtraTreeList
{
	public class TreeListOptionsMenu
	{
		public bool EnableColumnMenu { get; set; }
		public bool EnableFooterMenu { get; set; }
	}
}
