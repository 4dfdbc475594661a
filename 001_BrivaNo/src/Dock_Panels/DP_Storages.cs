/*
 * Builds a dockable panel holding only one locked top toolbar and its four dock areas, with no
 * content control added. It implements neither deletion nor export, and its toolbar fields are
 * private, so outside code has no handle on its bar.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraBars;
using BrivaNo.Communication.PositionLoader;
using BrivaNo.Communication.Localization;

namespace BrivaNo.Dock_Panels
{
	/// <summary>
	/// DP_Storages
	/// </summary>	
	public class DP_Storages : LoadXtraUserControl
	{
		/// <summary>
		/// Private here, unlike the matching fields of the other panels, so only this class can add
		/// items to the bar.
		/// </summary>
		private LoadBarManager barManager_DP_Storages;
		private DevExpress.XtraBars.BarDockControl barDockControlTop;
		private DevExpress.XtraBars.BarDockControl barDockControlBottom;
		private DevExpress.XtraBars.BarDockControl barDockControlLeft;
		private DevExpress.XtraBars.BarDockControl barDockControlRight;
		private LoadBar bar_DP_Storages;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public DP_Storages()
		{
			// This call is required by the Windows.Forms Designer.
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
			// Runs on both paths, so base cleanup is never skipped.
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.barManager_DP_Storages = new BrivaNo.Communication.PositionLoader.LoadBarManager();
			this.bar_DP_Storages = new BrivaNo.Communication.PositionLoader.LoadBar();
			this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			((System.ComponentModel.ISupportInitialize)(this.barManager_DP_Storages)).BeginInit();
			this.SuspendLayout();
			// 
			// barManager_DP_Storages
			// 
			this.barManager_DP_Storages.AllowCustomization = false;
			this.barManager_DP_Storages.AllowMoveBarOnToolbar = false;
			this.barManager_DP_Storages.AllowQuickCustomization = false;
			this.barManager_DP_Storages.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
			                                      	this.bar_DP_Storages});
			this.barManager_DP_Storages.DockControls.Add(this.barDockControlTop);
			this.barManager_DP_Storages.DockControls.Add(this.barDockControlBottom);
			this.barManager_DP_Storages.DockControls.Add(this.barDockControlLeft);
			this.barManager_DP_Storages.DockControls.Add(this.barDockControlRight);
			this.barManager_DP_Storages.Form = this;
			this.barManager_DP_Storages.MaxItemId = 0;
			// 
			// bar_DP_Storages
			// 
			this.bar_DP_Storages.BarName = "Custom 1";
			this.bar_DP_Storages.DockCol = 0;
			this.bar_DP_Storages.DockRow = 0;
			this.bar_DP_Storages.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
			this.bar_DP_Storages.OptionsBar.AllowQuickCustomization = false;
			this.bar_DP_Storages.OptionsBar.DisableClose = true;
			this.bar_DP_Storages.OptionsBar.DisableCustomization = true;
			this.bar_DP_Storages.OptionsBar.DrawDragBorder = false;
			this.bar_DP_Storages.OptionsBar.UseWholeRow = true;
			this.bar_DP_Storages.Text = "Custom 1";
			// 
			// DP_Storages
			// 
			this.Controls.Add(this.barDockControlTop);
			this.Controls.Add(this.barDockControlBottom);
			this.Controls.Add(this.barDockControlLeft);
			this.Controls.Add(this.barDockControlRight);
			this.Name = "DP_Storages";
			this.Size = new System.Drawing.Size(512, 352);
			((System.ComponentModel.ISupportInitialize)(this.barManager_DP_Storages)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
