// Stand-in for DevExpress: GridView.OptionsBehavior; Editable decides whether cells can be edited.
namespace DevExpress.XtraGrid.Views.Grid
{
	public class GridOptionsBehavior
	{
		public GridOptionsBehavior()
		{
			Editable = true;
		}

		public bool Editable { get; set; }
	}
}
