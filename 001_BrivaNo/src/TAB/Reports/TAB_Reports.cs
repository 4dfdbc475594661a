using System.Windows.Forms;
using DevExpress.XtraTab;
using BrivaNo.Communication.PositionLoader;
using BrivaNo.Communication.ServerCommunication;
using BrivaNo.Communication.Functions.FLT;
using BrivaNo.Communication.Functions.Properties;
using BrivaNo.Communication.Functions.Report;

namespace BrivaNo.TAB.Reports
{
	/// <summary>
	/// Tab host of the result pages of a main tab: each page holds one ReportGrid or FLTTree as
	/// its only control, which Main_Begin reaches as SelectedTabPage.Controls[0].
	/// </summary>
	public class TAB_Reports : LoadXtraUserControl
	{
		public XtraTabControl xtraTabControl_TAB_Reports;

		public TAB_Reports()
		{
			this.xtraTabControl_TAB_Reports = new XtraTabControl();
			this.SuspendLayout();
			this.xtraTabControl_TAB_Reports.Dock = DockStyle.Fill;
			this.xtraTabControl_TAB_Reports.Name = "xtraTabControl_TAB_Reports";
			this.xtraTabControl_TAB_Reports.SelectedPageChanged += new TabPageChangedEventHandler(this.xtraTabControl_TAB_Reports_SelectedPageChanged);
			this.Controls.Add(this.xtraTabControl_TAB_Reports);
			this.Name = "TAB_Reports";
			this.ResumeLayout(false);
		}

		/// <summary>
		/// The main window's Print, Export and Close follow the page shown.
		/// </summary>
		private void xtraTabControl_TAB_Reports_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
		{
			Main_Begin.main.tabButtonShowHide();
		}

		/// <summary>
		/// Puts the control on a new page named after the report and shows that page.
		/// </summary>
		private void AddPage(Control control, string name)
		{
			XtraTabPage page = new XtraTabPage();
			page.Text = name;
			page.Tooltip = name;
			control.Dock = DockStyle.Fill;
			page.Controls.Add(control);
			this.xtraTabControl_TAB_Reports.TabPages.Add(page);
			this.xtraTabControl_TAB_Reports.SelectedTabPage = page;
		}

		public void AddReport(CMessage message, string name, ReportProperties props)
		{
			ReportGrid grid = new ReportGrid(props == null ? 0 : props.BlockerID);
			grid.LoadingName = name;
			this.AddPage(grid, name);
			grid.LoadData(message, grid.id);
		}

		public void AddFLT(CMessage message, string name, FLTProperties props)
		{
			FLTTree tree = new FLTTree(props);
			tree.LoadingName = name;
			this.AddPage(tree, name);
			tree.LoadData(message, tree.id);
		}

		/// <summary>
		/// Shows a stored run of an auto report or alert as a report.
		/// </summary>
		public void AddReport(long autoreportID, long reportrunID, string name)
		{
			ReportGrid grid = new ReportGrid(autoreportID);
			grid.LoadingName = name;
			this.AddPage(grid, name);
			grid.LoadData(autoreportID, reportrunID);
		}

		/// <summary>
		/// Shows a stored run of an auto report or alert as an FLT tree.
		/// </summary>
		public void AddFLT(long autoreportID, long reportrunID, string name)
		{
			FLTTree tree = new FLTTree(autoreportID);
			tree.LoadingName = name;
			this.AddPage(tree, name);
			tree.LoadData(autoreportID, reportrunID);
		}
	}
}
