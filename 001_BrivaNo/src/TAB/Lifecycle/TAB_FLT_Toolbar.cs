using System.Windows.Forms;
using DevExpress.XtraBars;
using BrivaNo.Communication.PositionLoader;

namespace BrivaNo.TAB.Lifecycle
{
	/// <summary>
	/// FLT tab: its tool bar above the FLT result pages.
	/// </summary>
	public class TAB_FLT_Toolbar : LoadXtraUserControl
	{
		public LoadBarManager barManager_TAB_FLT;
		public LoadBar bar_TAB_FLT;
		private BarDockControl barDockControlTop;
		public BrivaNo.TAB.Reports.TAB_Reports_DockPanels taB_FLT_DockPanel1;

		public TAB_FLT_Toolbar()
		{
			this.InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.barManager_TAB_FLT = new LoadBarManager();
			this.bar_TAB_FLT = new LoadBar();
			this.barDockControlTop = new BarDockControl();
			this.taB_FLT_DockPanel1 = new BrivaNo.TAB.Reports.TAB_Reports_DockPanels();
			((System.ComponentModel.ISupportInitialize)(this.barManager_TAB_FLT)).BeginInit();
			this.SuspendLayout();
			// 
			// barManager_TAB_FLT: Main_Begin links its own tab tool bar's items into bar_TAB_FLT
			// 
			this.barManager_TAB_FLT.AllowCustomization = false;
			this.barManager_TAB_FLT.AllowQuickCustomization = false;
			this.barManager_TAB_FLT.Bars.AddRange(new Bar[] { this.bar_TAB_FLT });
			this.barManager_TAB_FLT.DockControls.Add(this.barDockControlTop);
			this.barManager_TAB_FLT.Form = this;
			this.bar_TAB_FLT.BarName = "TAB FLT";
			this.bar_TAB_FLT.DockStyle = BarDockStyle.Top;
			this.bar_TAB_FLT.OptionsBar.DrawDragBorder = false;
			this.bar_TAB_FLT.OptionsBar.UseWholeRow = true;
			this.bar_TAB_FLT.Text = "TAB FLT";
			this.taB_FLT_DockPanel1.Dock = DockStyle.Fill;
			this.taB_FLT_DockPanel1.Name = "taB_FLT_DockPanel1";
			this.Controls.Add(this.taB_FLT_DockPanel1);
			this.Controls.Add(this.barDockControlTop);
			this.Name = "TAB_FLT_Toolbar";
			((System.ComponentModel.ISupportInitialize)(this.barManager_TAB_FLT)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
