// Stand-in for DevExpress: TreeList.OptionsBehavior; Editable decides whether cells can be edited.
namespace DevExpress.XtraTreeList
{
	public class TreeListOptionsBehavior
	{
		public TreeListOptionsBehavior()
		{
			Editable = true;
		}

		public bool Editable { get; set; }
	}
}
