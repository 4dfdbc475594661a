/*
 * Shows an OperatorGrid in a dockable panel under a single locked toolbar and exposes only a
 * delete command, which it passes to that grid. The grid field is private, so DeleteSelection is
 * the only way this class lets callers act on it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraBars;
using BrivaNo.Communication.Functions.Operators;
using BrivaNo.Communication.PositionLoader;
using BrivaNo.Communication.Localization;

namespace BrivaNo.Dock_Panels
{
	/// <summary>
	/// Dock_Panel_Users
	/// </summary>	
	public class DP_Users : LoadXtraUserControl, IDeletableDockPanel
	{
		public LoadBarManager barManager_DP_Users;
		private DevExpress.XtraBars.BarDockControl barDockControlTop;
		private DevExpress.XtraBars.BarDockControl barDockControlBottom;
		private DevExpress.XtraBars.BarDockControl barDockControlLeft;
		private DevExpress.XtraBars.BarDockControl barDockControlRight;
		public LoadBar bar_DP_Users;
		private OperatorGrid operatorGrid1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public DP_Users()
		{
			// Also subscribes DP_Users_Load to the Load event.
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
			this.barManager_DP_Users = new BrivaNo.Communication.PositionLoader.LoadBarManager();
			this.bar_DP_Users = new BrivaNo.Communication.PositionLoader.LoadBar();
			this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			this.operatorGrid1 = new BrivaNo.Communication.Functions.Operators.OperatorGrid();
			((System.ComponentModel.ISupportInitialize)(this.barManager_DP_Users)).BeginInit();
			this.SuspendLayout();
			// 
			// barManager_DP_Users
			// 
			this.barManager_DP_Users.AllowCustomization = false;
			this.barManager_DP_Users.AllowMoveBarOnToolbar = false;
			this.barManager_DP_Users.AllowQuickCustomization = false;
			this.barManager_DP_Users.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
			                                   	this.bar_DP_Users});
			this.barManager_DP_Users.DockControls.Add(this.barDockControlTop);
			this.barManager_DP_Users.DockControls.Add(this.barDockControlBottom);
			this.barManager_DP_Users.DockControls.Add(this.barDockControlLeft);
			this.barManager_DP_Users.DockControls.Add(this.barDockControlRight);
			this.barManager_DP_Users.Form = this;
			this.barManager_DP_Users.MaxItemId = 0;
			// 
			// bar_DP_Users
			// 
			this.bar_DP_Users.BarName = "Custom 1";
			this.bar_DP_Users.DockCol = 0;
			this.bar_DP_Users.DockRow = 0;
			this.bar_DP_Users.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
			this.bar_DP_Users.OptionsBar.AllowQuickCustomization = false;
			this.bar_DP_Users.OptionsBar.DisableClose = true;
			this.bar_DP_Users.OptionsBar.DisableCustomization = true;
			this.bar_DP_Users.OptionsBar.DrawDragBorder = false;
			this.bar_DP_Users.OptionsBar.UseWholeRow = true;
			this.bar_DP_Users.Text = "Custom 1";
			// 
			// operatorGrid1
			// 
			this.operatorGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.operatorGrid1.Location = new System.Drawing.Point(0, 24);
			this.operatorGrid1.Name = "operatorGrid1";
			this.operatorGrid1.Size = new System.Drawing.Size(320, 272);
			this.operatorGrid1.TabIndex = 4;
			// 
			// DP_Users
			// 
			this.Controls.Add(this.operatorGrid1);
			this.Controls.Add(this.barDockControlLeft);
			this.Controls.Add(this.barDockControlRight);
			this.Controls.Add(this.barDockControlBottom);
			this.Controls.Add(this.barDockControlTop);
			this.Name = "DP_Users";
			this.Size = new System.Drawing.Size(320, 296);
			this.Load += new System.EventHandler(this.DP_Users_Load);
			((System.ComponentModel.ISupportInitialize)(this.barManager_DP_Users)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Attached to Load inside InitializeComponent; deleting this method without removing that
		/// subscription breaks the build.
		/// </summary>
		private void DP_Users_Load(object sender, System.EventArgs e)
		{
		}

		#region IDeletableDockPanel Members

		public void DeleteSelection()
		{
			// The grid decides which rows count as selected and what removing them does.
			operatorGrid1.DeleteSelection();
		}

		#endregion
	}
}
