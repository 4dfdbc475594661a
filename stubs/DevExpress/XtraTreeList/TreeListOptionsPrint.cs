// Stand-in for DevExpress: TreeList.OptionsPrint; the values are only kept.
namespace DevExpress.XtraTreeList
{
	public class TreeListOptionsPrint
	{
		public bool PrintHorzLines { get; set; }
		public bool PrintReportFooter { get; set; }
		public bool PrintVertLines { get; set; }
	}
}
