using System.Windows.Forms;
using BrivaNo.Communication.PositionLoader;

namespace BrivaNo.TAB.Reports
{
	/// <summary>
	/// Result pages of the Reports, FLT and Alerts tabs. An empty panel stands in front of the pages while none is open;
	/// Main_Begin toggles its Visible.
	/// </summary>
	public class TAB_Reports_DockPanels : LoadXtraUserControl
	{
		public LoadPanelControl panelControl_emptyReport;
		public TAB_Reports taB_Reports1;

		public TAB_Reports_DockPanels()
		{
			this.panelControl_emptyReport = new LoadPanelControl();
			this.taB_Reports1 = new TAB_Reports();
			this.SuspendLayout();
			this.panelControl_emptyReport.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelControl_emptyReport.Dock = DockStyle.Fill;
			this.panelControl_emptyReport.Name = "panelControl_emptyReport";
			this.taB_Reports1.Dock = DockStyle.Fill;
			this.taB_Reports1.Name = "taB_Reports1";
			this.Controls.Add(this.panelControl_emptyReport);
			this.Controls.Add(this.taB_Reports1);
			this.Name = "TAB_Reports_DockPanels";
			this.ResumeLayout(false);
		}
	}
}
