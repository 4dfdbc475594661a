using System.Windows.Forms;
using DevExpress.XtraBars;
using BrivaNo.Communication.PositionLoader;
using BrivaNo.Communication.Functions.Monitor;

namespace BrivaNo.TAB.Monitors
{
	/// <summary>
	/// Monitor tab: its tool bar above the live monitor page (the only host of MonitorPage).
	/// </summary>
	public class TAB_Monitors : LoadXtraUserControl
	{
		public LoadBarManager barManager_TAB_Monitor;
		public LoadBar bar_TAB_Monitor;
		private BarDockControl barDockControlTop;
		public MonitorPage monitorPage1;

		public TAB_Monitors()
		{
			this.InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.barManager_TAB_Monitor = new LoadBarManager();
			this.bar_TAB_Monitor = new LoadBar();
			this.barDockControlTop = new BarDockControl();
			this.monitorPage1 = new MonitorPage();
			((System.ComponentModel.ISupportInitialize)(this.barManager_TAB_Monitor)).BeginInit();
			this.SuspendLayout();
			// 
			// barManager_TAB_Monitor: Main_Begin links its own tab tool bar's items into bar_TAB_Monitor
			// 
			this.barManager_TAB_Monitor.AllowCustomization = false;
			this.barManager_TAB_Monitor.AllowQuickCustomization = false;
			this.barManager_TAB_Monitor.Bars.AddRange(new Bar[] { this.bar_TAB_Monitor });
			this.barManager_TAB_Monitor.DockControls.Add(this.barDockControlTop);
			this.barManager_TAB_Monitor.Form = this;
			this.bar_TAB_Monitor.BarName = "TAB Monitor";
			this.bar_TAB_Monitor.DockStyle = BarDockStyle.Top;
			this.bar_TAB_Monitor.OptionsBar.DrawDragBorder = false;
			this.bar_TAB_Monitor.OptionsBar.UseWholeRow = true;
			this.bar_TAB_Monitor.Text = "TAB Monitor";
			this.monitorPage1.Dock = DockStyle.Fill;
			this.monitorPage1.Name = "monitorPage1";
			this.Controls.Add(this.monitorPage1);
			this.Controls.Add(this.barDockControlTop);
			this.Name = "TAB_Monitors";
			((System.ComponentModel.ISupportInitialize)(this.barManager_TAB_Monitor)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
