using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraBars;
using BrivaNo.Communication.Functions.Archive;
using BrivaNo.Communication.PositionLoader;
using BrivaNo.Communication.Localization;

namespace BrivaNo.Dock_Panels
{
	/// <summary>
	/// Dock_Panel_Archives
	/// </summary>	
	public class DP_Archives : LoadXtraUserControl
	{
		public LoadBarManager barManager_DP_Archives;
		private DevExpress.XtraBars.BarDockControl barDockControlTop;
		private DevExpress.XtraBars.BarDockControl barDockControlBottom;
		private DevExpress.XtraBars.BarDockControl barDockControlLeft;
		private DevExpress.XtraBars.BarDockControl barDockControlRight;
		public LoadBar bar_DP_Archives;
		/// <summary>
		/// The archive list; its own grid picks the data source.
		/// </summary>
		private Archives archives1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public DP_Archives()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.barManager_DP_Archives = new BrivaNo.Communication.PositionLoader.LoadBarManager();
			this.bar_DP_Archives = new BrivaNo.Communication.PositionLoader.LoadBar();
			this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			this.archives1 = new BrivaNo.Communication.Functions.Archive.Archives();
			((System.ComponentModel.ISupportInitialize)(this.barManager_DP_Archives)).BeginInit();
			this.SuspendLayout();
			// 
			// barManager_DP_Archives
			// 
			this.barManager_DP_Archives.AllowCustomization = false;
			this.barManager_DP_Archives.AllowMoveBarOnToolbar = false;
			this.barManager_DP_Archives.AllowQuickCustomization = false;
			this.barManager_DP_Archives.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
			                                   	this.bar_DP_Archives});
			this.barManager_DP_Archives.DockControls.Add(this.barDockControlTop);
			this.barManager_DP_Archives.DockControls.Add(this.barDockControlBottom);
			this.barManager_DP_Archives.DockControls.Add(this.barDockControlLeft);
			this.barManager_DP_Archives.DockControls.Add(this.barDockControlRight);
			this.barManager_DP_Archives.Form = this;
			this.barManager_DP_Archives.MaxItemId = 0;
			// 
			// bar_DP_Archives
			// 
			this.bar_DP_Archives.BarName = "Custom 1";
			this.bar_DP_Archives.DockCol = 0;
			this.bar_DP_Archives.DockRow = 0;
			this.bar_DP_Archives.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
			this.bar_DP_Archives.OptionsBar.AllowQuickCustomization = false;
			this.bar_DP_Archives.OptionsBar.DisableClose = true;
			this.bar_DP_Archives.OptionsBar.DisableCustomization = true;
			this.bar_DP_Archives.OptionsBar.DrawDragBorder = false;
			this.bar_DP_Archives.OptionsBar.UseWholeRow = true;
			this.bar_DP_Archives.Text = "Custom 1";
			// 
			// archives1
			// 
			this.archives1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.archives1.Location = new System.Drawing.Point(0, 24);
			this.archives1.Name = "archives1";
			this.archives1.Size = new System.Drawing.Size(320, 272);
			this.archives1.TabIndex = 4;
			// 
			// DP_Archives
			// 
			this.Controls.Add(this.archives1);
			this.Controls.Add(this.barDockControlLeft);
			this.Controls.Add(this.barDockControlRight);
			this.Controls.Add(this.barDockControlBottom);
			this.Controls.Add(this.barDockControlTop);
			this.Name = "DP_Archives";
			this.Size = new System.Drawing.Size(320, 296);
			((System.ComponentModel.ISupportInitialize)(this.barManager_DP_Archives)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
