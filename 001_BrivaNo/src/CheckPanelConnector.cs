using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;

namespace BrivaNo
{
	/// <summary>
	/// Ties a View > Panels check item to its dock panel: checking shows the panel, unchecking
	/// hides it, and closing the panel clears the check.
	/// </summary>
	public class CheckPanelConnector
	{
		public BarCheckItem item;
		public DockPanel panel;

		public CheckPanelConnector(BarCheckItem item, DockPanel panel)
		{
			this.item=item;
			this.panel=panel;
			item.Checked=panel.Visibility!=DockVisibility.Hidden;
			item.CheckedChanged+=new ItemClickEventHandler(item_CheckedChanged);
		}

		private void item_CheckedChanged(object sender, ItemClickEventArgs e)
		{
			if (item.Checked)
				Main_Begin.ShowDockPanel(panel);
			else
				panel.Visibility=DockVisibility.Hidden;
		}

		public void ClosedPanel(object sender, DockPanelEventArgs e)
		{
			item.Checked=false;
		}
	}
}
