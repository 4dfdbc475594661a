// Stand-in for DevExpress: DevExpress.XtraGrid.FormatConditionEnum.
namespace DevExpress.XtraGrid
{
	public enum FormatConditionEnum
	{
		None,
		Equal,
		NotEqual
	}
}
