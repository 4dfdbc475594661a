/*
 * Hosts a quarantine table inside a dockable panel: a BlockerGrid fills the area under a single
 * locked top toolbar, and the panel's delete and export commands are passed straight to that grid.
 * The constructor builds the controls first and then binds the grid to the quarantine dispatcher
 * and the Quarantine database type, so the grid is bound only after it exists.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraBars;
using BrivaNo.Communication.Functions.Blockers;
using BrivaNo.Communication.DataBase;
using BrivaNo.Communication.PositionLoader;
using BrivaNo.Communication.Export;
using BrivaNo.Communication.Localization;

namespace BrivaNo.Dock_Panels
{
	/// <summary>
	/// Dock_Panel for Quarantine Mode table
	/// </summary>	
	public class DP_Quarantines : LoadXtraUserControl, IDeletableDockPanel, IExportable
	{
		#region Local_Variables
		/// <summary>
		/// Public, so code outside the panel can reach the toolbar manager and its bar.
		/// </summary>
		public LoadBarManager barManager_DP_Quarantines;
		private DevExpress.XtraBars.BarDockControl barDockControlTop;
		private DevExpress.XtraBars.BarDockControl barDockControlBottom;
		private DevExpress.XtraBars.BarDockControl barDockControlLeft;
		private DevExpress.XtraBars.BarDockControl barDockControlRight;
		public LoadBar bar_DP_Quarantines;
        /// <summary>
        /// QuarantineGrid
        /// </summary>
		public BlockerGrid QuarantineGrid;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		#endregion Local_Variables

		public DP_Quarantines()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			// Must follow InitializeComponent, because that call is what creates QuarantineGrid;
			// if it ran earlier, the field would still be null.
			QuarantineGrid.SetDispatcher(Dispatcher.quarantineDispatcher, MainDatabase.Types.Quarantine);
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
			this.QuarantineGrid = new BrivaNo.Communication.Functions.Blockers.BlockerGrid();
			this.barManager_DP_Quarantines = new BrivaNo.Communication.PositionLoader.LoadBarManager();
			this.bar_DP_Quarantines = new BrivaNo.Communication.PositionLoader.LoadBar();
			this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			((System.ComponentModel.ISupportInitialize)(this.barManager_DP_Quarantines)).BeginInit();
			this.SuspendLayout();
			// 
			// QuarantineGrid
			// 
			this.QuarantineGrid.Blockers = 7;
			this.QuarantineGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.QuarantineGrid.Location = new System.Drawing.Point(0, 19);
			this.QuarantineGrid.Name = "QuarantineGrid";
			this.QuarantineGrid.Size = new System.Drawing.Size(456, 421);
			this.QuarantineGrid.TabIndex = 1;
			// 
			// barManager_DP_Quarantines
			// 
			this.barManager_DP_Quarantines.AllowCustomization = false;
			this.barManager_DP_Quarantines.AllowMoveBarOnToolbar = false;
			this.barManager_DP_Quarantines.AllowQuickCustomization = false;
			this.barManager_DP_Quarantines.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
			                                         	this.bar_DP_Quarantines});
			this.barManager_DP_Quarantines.DockControls.Add(this.barDockControlTop);
			this.barManager_DP_Quarantines.DockControls.Add(this.barDockControlBottom);
			this.barManager_DP_Quarantines.DockControls.Add(this.barDockControlLeft);
			this.barManager_DP_Quarantines.DockControls.Add(this.barDockControlRight);
			this.barManager_DP_Quarantines.Form = this;
			this.barManager_DP_Quarantines.MaxItemId = 0;
			// 
			// bar_DP_Quarantines
			// 
			this.bar_DP_Quarantines.BarName = "Custom 1";
			this.bar_DP_Quarantines.DockCol = 0;
			this.bar_DP_Quarantines.DockRow = 0;
			this.bar_DP_Quarantines.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
			this.bar_DP_Quarantines.OptionsBar.AllowQuickCustomization = false;
			this.bar_DP_Quarantines.OptionsBar.DisableClose = true;
			this.bar_DP_Quarantines.OptionsBar.DisableCustomization = true;
			this.bar_DP_Quarantines.OptionsBar.DrawDragBorder = false;
			this.bar_DP_Quarantines.OptionsBar.UseWholeRow = true;
			this.bar_DP_Quarantines.Text = "Custom 1";
			// 
			// DP_Quarantines
			// 
			this.Controls.Add(this.QuarantineGrid);
			this.Controls.Add(this.barDockControlLeft);
			this.Controls.Add(this.barDockControlRight);
			this.Controls.Add(this.barDockControlBottom);
			this.Controls.Add(this.barDockControlTop);
			this.Name = "DP_Quarantines";
			this.Size = new System.Drawing.Size(456, 440);
			((System.ComponentModel.ISupportInitialize)(this.barManager_DP_Quarantines)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		
		#region IDeletableDockPanel Members

		public void DeleteSelection()
		{
			// Deletion is handled entirely by the grid; the panel adds no checks of its own.
			QuarantineGrid.DeleteSelection();
		}

		#endregion

		#region IExportable Members

		public void ExportSelection(Export export)
		{
			QuarantineGrid.ExportSelection(export);
		}

		public void ExportAll(Export export)
		{
			QuarantineGrid.ExportAll(export);
		}

		#endregion
	}
}
