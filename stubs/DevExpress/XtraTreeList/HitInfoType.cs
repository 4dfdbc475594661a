// Stand-in for DevExpress: DevExpress.XtraTreeList.HitInfoType.
namespace DevExpress.XtraTreeList
{
	public enum HitInfoType
	{
		None,
		Button,
		Cell,
		EditBox,
		Column
	}
}
