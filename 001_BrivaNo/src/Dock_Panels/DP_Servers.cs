/*
 * Places a ServerInfo control in a dockable panel beneath one locked toolbar and forwards the
 * panel's delete command to it. The panel supports deletion but does not implement export, so it
 * offers no export entry points.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraBars;
using BrivaNo.Communication.PositionLoader;
using BrivaNo.Communication.Localization;
using BrivaNo.Communication.Functions.ServerUser;

namespace BrivaNo.Dock_Panels
{
	/// <summary>
	/// Dock Panel for Servers
	/// </summary>
	public class DP_Servers : LoadXtraUserControl, IDeletableDockPanel
	{
		public LoadBarManager barManager_DP_Servers;
		private DevExpress.XtraBars.BarDockControl barDockControlTop;
		private DevExpress.XtraBars.BarDockControl barDockControlBottom;
		private DevExpress.XtraBars.BarDockControl barDockControlLeft;
		private DevExpress.XtraBars.BarDockControl barDockControlRight;
		public LoadBar bar_DP_Servers;
		/// <summary>
		/// Created by InitializeComponent and docked to fill the panel, so it takes whatever space
		/// the toolbar leaves.
		/// </summary>
		public ServerInfo serverInfo1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public DP_Servers()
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
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.barManager_DP_Servers = new BrivaNo.Communication.PositionLoader.LoadBarManager();
			this.bar_DP_Servers = new BrivaNo.Communication.PositionLoader.LoadBar();
			this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			this.serverInfo1 = new BrivaNo.Communication.Functions.ServerUser.ServerInfo();
			((System.ComponentModel.ISupportInitialize)(this.barManager_DP_Servers)).BeginInit();
			this.SuspendLayout();
			// 
			// barManager_DP_Servers
			// 
			this.barManager_DP_Servers.AllowCustomization = false;
			this.barManager_DP_Servers.AllowMoveBarOnToolbar = false;
			this.barManager_DP_Servers.AllowQuickCustomization = false;
			this.barManager_DP_Servers.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
			                                     	this.bar_DP_Servers});
			this.barManager_DP_Servers.DockControls.Add(this.barDockControlTop);
			this.barManager_DP_Servers.DockControls.Add(this.barDockControlBottom);
			this.barManager_DP_Servers.DockControls.Add(this.barDockControlLeft);
			this.barManager_DP_Servers.DockControls.Add(this.barDockControlRight);
			this.barManager_DP_Servers.Form = this;
			this.barManager_DP_Servers.MaxItemId = 0;
			// 
			// bar_DP_Servers
			// 
			this.bar_DP_Servers.BarName = "Custom 1";
			this.bar_DP_Servers.DockCol = 0;
			this.bar_DP_Servers.DockRow = 1;
			this.bar_DP_Servers.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
			this.bar_DP_Servers.OptionsBar.AllowQuickCustomization = false;
			this.bar_DP_Servers.OptionsBar.DisableClose = true;
			this.bar_DP_Servers.OptionsBar.DisableCustomization = true;
			this.bar_DP_Servers.OptionsBar.DrawDragBorder = false;
			this.bar_DP_Servers.OptionsBar.UseWholeRow = true;
			this.bar_DP_Servers.Text = "Custom 1";
			// 
			// serverInfo1
			// 
			this.serverInfo1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.serverInfo1.Location = new System.Drawing.Point(0, 19);
			this.serverInfo1.Name = "serverInfo1";
			this.serverInfo1.Size = new System.Drawing.Size(408, 405);
			this.serverInfo1.TabIndex = 4;
			// 
			// DP_Servers
			// 
			this.Controls.Add(this.serverInfo1);
			this.Controls.Add(this.barDockControlLeft);
			this.Controls.Add(this.barDockControlRight);
			this.Controls.Add(this.barDockControlBottom);
			this.Controls.Add(this.barDockControlTop);
			this.Name = "DP_Servers";
			this.Size = new System.Drawing.Size(408, 424);
			((System.ComponentModel.ISupportInitialize)(this.barManager_DP_Servers)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		#region IDeletableDockPanel Members

		public void DeleteSelection()
		{
			// Forwards without any check, so the ServerInfo control alone decides what a delete
			// removes and what happens when nothing is selected.
			serverInfo1.DeleteSelection();
		}

		#endregion
	}
}
