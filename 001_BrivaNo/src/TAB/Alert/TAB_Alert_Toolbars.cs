using System.Windows.Forms;
using DevExpress.XtraBars;
using BrivaNo.Communication.PositionLoader;
using BrivaNo.Communication.Functions.AutoReport;

namespace BrivaNo.TAB.Alert
{
	/// <summary>
	/// Alerts tab: the alerts (event-triggered reports) and their runs (AutoReportView) over the
	/// pages of the opened runs, under the tab's tool bar.
	/// </summary>
	public class TAB_Alert_Toolbars : LoadXtraUserControl
	{
		public LoadBarManager barManager_TAB_Alert;
		public LoadBar bar_TAB_Alert;
		private BarDockControl barDockControlTop;
		public BrivaNo.TAB.Reports.TAB_Reports_DockPanels taB_Alert_Dockpanel1;
		private AutoReportView autoReportView1;
		private Splitter splitter1;

		public TAB_Alert_Toolbars()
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
			this.barManager_TAB_Alert = new LoadBarManager();
			this.bar_TAB_Alert = new LoadBar();
			this.barDockControlTop = new BarDockControl();
			this.taB_Alert_Dockpanel1 = new BrivaNo.TAB.Reports.TAB_Reports_DockPanels();
			this.autoReportView1 = new AutoReportView();
			this.splitter1 = new Splitter();
			((System.ComponentModel.ISupportInitialize)(this.barManager_TAB_Alert)).BeginInit();
			this.SuspendLayout();
			// 
			// barManager_TAB_Alert: Main_Begin links its own tab tool bar's items into bar_TAB_Alert
			// 
			this.barManager_TAB_Alert.AllowCustomization = false;
			this.barManager_TAB_Alert.AllowQuickCustomization = false;
			this.barManager_TAB_Alert.Bars.AddRange(new Bar[] { this.bar_TAB_Alert });
			this.barManager_TAB_Alert.DockControls.Add(this.barDockControlTop);
			this.barManager_TAB_Alert.Form = this;
			this.bar_TAB_Alert.BarName = "TAB Alert";
			this.bar_TAB_Alert.DockStyle = BarDockStyle.Top;
			this.bar_TAB_Alert.OptionsBar.DrawDragBorder = false;
			this.bar_TAB_Alert.OptionsBar.UseWholeRow = true;
			this.bar_TAB_Alert.Text = "TAB Alert";
			this.autoReportView1.AutoReportMode = false;
			this.autoReportView1.Dock = DockStyle.Top;
			this.autoReportView1.Height = 400;
			this.autoReportView1.Name = "autoReportView1";
			this.splitter1.Dock = DockStyle.Top;
			this.taB_Alert_Dockpanel1.Dock = DockStyle.Fill;
			this.taB_Alert_Dockpanel1.Name = "taB_Alert_Dockpanel1";
			this.Controls.Add(this.taB_Alert_Dockpanel1);
			this.Controls.Add(this.splitter1);
			this.Controls.Add(this.autoReportView1);
			this.Controls.Add(this.barDockControlTop);
			this.Name = "TAB_Alert_Toolbars";
			((System.ComponentModel.ISupportInitialize)(this.barManager_TAB_Alert)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
