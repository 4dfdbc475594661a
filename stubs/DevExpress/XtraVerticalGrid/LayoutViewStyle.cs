// Stand-in for DevExpress: DevExpress.XtraVerticalGrid.LayoutViewStyle; MultiRecordView shows every
// record in a value column of its own.
namespace DevExpress.XtraVerticalGrid
{
	public enum LayoutViewStyle
	{
		BandsView,
		SingleRecordView,
		MultiRecordView
	}
}
