using System.Windows.Forms;
using BrivaNo.Communication.PositionLoader;
using BrivaNo.TAB.Reports;

namespace BrivaNo.TAB.AutoReports
{
	/// <summary>
	/// Auto report run results of the Auto Reports tab. An empty panel stands in front of the pages while none is open;
	/// Main_Begin toggles its Visible.
	/// </summary>
	public class TAB_Autoreport_DockPanel : LoadXtraUserControl
	{
		public LoadPanelControl panelControl_emptyReport;
		public TAB_Reports taB_Reports;

		public TAB_Autoreport_DockPanel()
		{
			this.panelControl_emptyReport = new LoadPanelControl();
			this.taB_Reports = new TAB_Reports();
			this.SuspendLayout();
			this.panelControl_emptyReport.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelControl_emptyReport.Dock = DockStyle.Fill;
			this.panelControl_emptyReport.Name = "panelControl_emptyReport";
			this.taB_Reports.Dock = DockStyle.Fill;
			this.taB_Reports.Name = "taB_Reports";
			this.Controls.Add(this.panelControl_emptyReport);
			this.Controls.Add(this.taB_Reports);
			this.Name = "TAB_Autoreport_DockPanel";
			this.ResumeLayout(false);
		}
	}
}
