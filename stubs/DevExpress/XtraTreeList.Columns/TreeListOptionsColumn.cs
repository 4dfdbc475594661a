// Stand-in for DevExpress: TreeListColumn.OptionsColumn; AllowEdit, ReadOnly and AllowSort take effect.
namespace DevExpress.XtraTreeList.Columns
{
	public class TreeListOptionsColumn
	{
		public TreeListOptionsColumn()
		{
			AllowEdit = true;
			AllowFocus = true;
			AllowSize = true;
			AllowSort = true;
		}

		public bool AllowEdit { get; set; }
		public bool AllowFocus { get; set; }
		public bool AllowSize { get; set; }
		public bool AllowSort { get; set; }
		public bool ReadOnly { get; set; }
	}
}
