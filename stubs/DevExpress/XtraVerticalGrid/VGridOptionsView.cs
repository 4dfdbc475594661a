// Stand-in for DevExpress: VGridControl.OptionsView; styling only, the values are kept.
namespace DevExpress.XtraVerticalGrid
{
	public class VGridOptionsView
	{
		public bool AutoScaleBands { get; set; }
		public bool ShowButtons { get; set; }
		public bool ShowFocusedFrame { get; set; }
		public bool ShowHorzLines { get; set; }
		public bool ShowVertLines { get; set; }
	}
}
