// Stand-in for DevExpress: VGridControl.OptionsBehavior; Editable decides whether values can be
// edited, the rest only keep their value.
namespace DevExpress.XtraVerticalGrid
{
	public class VGridOptionsBehavior
	{
		public VGridOptionsBehavior()
		{
			Editable = true;
		}

		public bool Editable { get; set; }
		public bool ResizeHeaderPanel { get; set; }
		public bool ResizeRowHeaders { get; set; }
		public bool ResizeRowValues { get; set; }
	}
}
