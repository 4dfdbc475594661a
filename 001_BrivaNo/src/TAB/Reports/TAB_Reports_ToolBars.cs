using System.Windows.Forms;
using DevExpress.XtraBars;
using BrivaNo.Communication.PositionLoader;

namespace BrivaNo.TAB.Reports
{
	/// <summary>
	/// Reports tab: its tool bar above the report result pages.
	/// </summary>
	public class TAB_Reports_ToolBars : LoadXtraUserControl
	{
		public LoadBarManager barManager_TAB_Reports;
		public LoadBar bar_Tab_Reports;
		private BarDockControl barDockControlTop;
		public TAB_Reports_DockPanels taB_Reports_DockPanels1;

		public TAB_Reports_ToolBars()
		{
			this.InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.barManager_TAB_Reports = new LoadBarManager();
			this.bar_Tab_Reports = new LoadBar();
			this.barDockControlTop = new BarDockControl();
			this.taB_Reports_DockPanels1 = new TAB_Reports_DockPanels();
			((System.ComponentModel.ISupportInitialize)(this.barManager_TAB_Reports)).BeginInit();
			this.SuspendLayout();
			// 
			// barManager_TAB_Reports: Main_Begin links its own tab tool bar's items into bar_Tab_Reports
			// 
			this.barManager_TAB_Reports.AllowCustomization = false;
			this.barManager_TAB_Reports.AllowQuickCustomization = false;
			this.barManager_TAB_Reports.Bars.AddRange(new Bar[] { this.bar_Tab_Reports });
			this.barManager_TAB_Reports.DockControls.Add(this.barDockControlTop);
			this.barManager_TAB_Reports.Form = this;
			this.bar_Tab_Reports.BarName = "TAB Reports";
			this.bar_Tab_Reports.DockStyle = BarDockStyle.Top;
			this.bar_Tab_Reports.OptionsBar.DrawDragBorder = false;
			this.bar_Tab_Reports.OptionsBar.UseWholeRow = true;
			this.bar_Tab_Reports.Text = "TAB Reports";
			this.taB_Reports_DockPanels1.Dock = DockStyle.Fill;
			this.taB_Reports_DockPanels1.Name = "taB_Reports_DockPanels1";
			this.Controls.Add(this.taB_Reports_DockPanels1);
			this.Controls.Add(this.barDockControlTop);
			this.Name = "TAB_Reports_ToolBars";
			((System.ComponentModel.ISupportInitialize)(this.barManager_TAB_Reports)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
