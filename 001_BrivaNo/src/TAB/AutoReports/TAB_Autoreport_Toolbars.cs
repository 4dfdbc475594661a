using System.Windows.Forms;
using DevExpress.XtraBars;
using BrivaNo.Communication.PositionLoader;
using BrivaNo.Communication.Functions.AutoReport;

namespace BrivaNo.TAB.AutoReports
{
	/// <summary>
	/// Auto Reports tab: the scheduled auto reports and their runs (AutoReportView) over the
	/// pages of the opened runs, under the tab's tool bar.
	/// </summary>
	public class TAB_Autoreport_Toolbars : LoadXtraUserControl
	{
		public LoadBarManager barManager_TAB_AutoReport;
		public LoadBar bar_TAB_AutoReport;
		private BarDockControl barDockControlTop;
		public TAB_Autoreport_DockPanel taB_Autoreport_DockPanel1;
		private AutoReportView autoReportView1;
		private Splitter splitter1;

		public TAB_Autoreport_Toolbars()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// Deletes the reports selected in the list.
		/// </summary>
		public void DeleteActive()
		{
			this.autoReportView1.DeleteActive();
		}

		private void InitializeComponent()
		{
			this.barManager_TAB_AutoReport = new LoadBarManager();
			this.bar_TAB_AutoReport = new LoadBar();
			this.barDockControlTop = new BarDockControl();
			this.taB_Autoreport_DockPanel1 = new TAB_Autoreport_DockPanel();
			this.autoReportView1 = new AutoReportView();
			this.splitter1 = new Splitter();
			((System.ComponentModel.ISupportInitialize)(this.barManager_TAB_AutoReport)).BeginInit();
			this.SuspendLayout();
			// 
			// barManager_TAB_AutoReport: Main_Begin links its own tab tool bar's items into bar_TAB_AutoReport
			// 
			this.barManager_TAB_AutoReport.AllowCustomization = false;
			this.barManager_TAB_AutoReport.AllowQuickCustomization = false;
			this.barManager_TAB_AutoReport.Bars.AddRange(new Bar[] { this.bar_TAB_AutoReport });
			this.barManager_TAB_AutoReport.DockControls.Add(this.barDockControlTop);
			this.barManager_TAB_AutoReport.Form = this;
			this.bar_TAB_AutoReport.BarName = "TAB AutoReports";
			this.bar_TAB_AutoReport.DockStyle = BarDockStyle.Top;
			this.bar_TAB_AutoReport.OptionsBar.DrawDragBorder = false;
			this.bar_TAB_AutoReport.OptionsBar.UseWholeRow = true;
			this.bar_TAB_AutoReport.Text = "TAB AutoReports";
			this.autoReportView1.AutoReportMode = true;
			this.autoReportView1.Dock = DockStyle.Top;
			this.autoReportView1.Height = 400;
			this.autoReportView1.Name = "autoReportView1";
			this.splitter1.Dock = DockStyle.Top;
			this.taB_Autoreport_DockPanel1.Dock = DockStyle.Fill;
			this.taB_Autoreport_DockPanel1.Name = "taB_Autoreport_DockPanel1";
			this.Controls.Add(this.taB_Autoreport_DockPanel1);
			this.Controls.Add(this.splitter1);
			this.Controls.Add(this.autoReportView1);
			this.Controls.Add(this.barDockControlTop);
			this.Name = "TAB_Autoreport_Toolbars";
			((System.ComponentModel.ISupportInitialize)(this.barManager_TAB_AutoReport)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
