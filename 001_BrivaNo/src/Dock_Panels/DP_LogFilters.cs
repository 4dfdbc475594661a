using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraBars;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

using BrivaNo.Communication.DataBase;
using BrivaNo.Communication.Export;
using BrivaNo.Communication.Functions.Blockers;
using BrivaNo.Communication.Localization;
	
namespace BrivaNo.Dock_Panels
{
	#region Class DP_LogFilters
	public class DP_LogFilters : BrivaNo.Communication.PositionLoader.LoadXtraUserControl, IDeletableDockPanel, IExportable
	{
		private BrivaNo.Communication.Functions.Blockers.BlockerGrid LogFilterGrid;
		private DevExpress.XtraGrid.Columns.GridColumn colID;
		private DevExpress.XtraGrid.Columns.GridColumn colName;
		private DevExpress.XtraGrid.Columns.GridColumn colType;
		private DevExpress.XtraGrid.Columns.GridColumn colLastUpdate;
		private DevExpress.XtraBars.BarDockControl barDockControlTop;
		private DevExpress.XtraBars.BarDockControl barDockControlBottom;
		private DevExpress.XtraBars.BarDockControl barDockControlLeft;
		private DevExpress.XtraBars.BarDockControl barDockControlRight;

		public BrivaNo.Communication.PositionLoader.LoadBarManager barManager_DP_Logfilter;
		public BrivaNo.Communication.PositionLoader.LoadBar bar_DP_Logfilter;
		private System.ComponentModel.Container components = null;
		
		public DP_LogFilters()
			{
			InitializeComponent();

			// The grid has to exist before the dispatcher is bound, so this must follow
			// InitializeComponent; it ties the grid to the log filter dispatcher and the LogFilter
			// database type.
			LogFilterGrid.SetDispatcher (BrivaNo.Communication.Functions.Blockers.Dispatcher.logfilterDispatcher, MainDatabase.Types.LogFilter);
			}

		protected override void Dispose (bool disposing)
			{
			// Only the designer container is released here; the grid and bar manager are not
			// disposed in this method.
			if (disposing) 
				if( components != null ) components.Dispose();
			base.Dispose (disposing);
			}

		#region Component Designer generated code
		private void InitializeComponent()
			{
			this.LogFilterGrid = new BrivaNo.Communication.Functions.Blockers.BlockerGrid();
			this.colID = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colType = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colLastUpdate = new DevExpress.XtraGrid.Columns.GridColumn();
			this.barManager_DP_Logfilter = new BrivaNo.Communication.PositionLoader.LoadBarManager();
			this.bar_DP_Logfilter = new BrivaNo.Communication.PositionLoader.LoadBar();
			this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			((System.ComponentModel.ISupportInitialize)(this.barManager_DP_Logfilter)).BeginInit();
			this.SuspendLayout();
			// 
			// LogFilterGrid
			// 
			this.LogFilterGrid.Blockers = 4;
			this.LogFilterGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.LogFilterGrid.Location = new System.Drawing.Point(0, 19);
			this.LogFilterGrid.Name = "LogFilterGrid";
			this.LogFilterGrid.Size = new System.Drawing.Size(312, 493);
			this.LogFilterGrid.TabIndex = 0;
			// 
			// colID
			// 
			this.colID.Caption = "ID";
			this.colID.FieldName = "ID";
			this.colID.Name = "colID";
			// 
			// colName
			// 
			this.colName.Caption = "Name";
			this.colName.FieldName = "Name";
			this.colName.Name = "colName";
			this.colName.Visible = true;
			this.colName.VisibleIndex = 0;
			// 
			// colType
			// 
			this.colType.Caption = "Type";
			this.colType.FieldName = "Type";
			this.colType.Name = "colType";
			// 
			// colLastUpdate
			// 
			this.colLastUpdate.Caption = "LastUpdate";
			this.colLastUpdate.FieldName = "LastUpdate";
			this.colLastUpdate.Name = "colLastUpdate";
			// 
			// barManager_DP_Logfilter
			// 
			this.barManager_DP_Logfilter.AllowCustomization = false;
			this.barManager_DP_Logfilter.AllowMoveBarOnToolbar = false;
			this.barManager_DP_Logfilter.AllowQuickCustomization = false;
			this.barManager_DP_Logfilter.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
																			 this.bar_DP_Logfilter});
			this.barManager_DP_Logfilter.DockControls.Add(this.barDockControlTop);
			this.barManager_DP_Logfilter.DockControls.Add(this.barDockControlBottom);
			this.barManager_DP_Logfilter.DockControls.Add(this.barDockControlLeft);
			this.barManager_DP_Logfilter.DockControls.Add(this.barDockControlRight);
			this.barManager_DP_Logfilter.Form = this;
			this.barManager_DP_Logfilter.MaxItemId = 0;
			this.bar_DP_Logfilter.BarName = "Custom 1";
			this.bar_DP_Logfilter.DockCol = 0;
			this.bar_DP_Logfilter.DockRow = 0;
			this.bar_DP_Logfilter.DockStyle = DevExpress.XtraBars.BarDockStyle.Left;
			this.bar_DP_Logfilter.OptionsBar.AllowQuickCustomization = false;
			this.bar_DP_Logfilter.OptionsBar.DisableClose = true;
			this.bar_DP_Logfilter.OptionsBar.DisableCustomization = true;
			this.bar_DP_Logfilter.OptionsBar.DrawDragBorder = false;
			this.bar_DP_Logfilter.OptionsBar.UseWholeRow = true;
			this.bar_DP_Logfilter.Text = "";
			// 
			// DP_LogFilters
			// 
			this.Controls.Add(this.LogFilterGrid);
			this.Controls.Add(this.barDockControlLeft);
			this.Controls.Add(this.barDockControlRight);
			this.Controls.Add(this.barDockControlBottom);
			this.Controls.Add(this.barDockControlTop);
			this.Name = "DP_LogFilters";
			this.Size = new System.Drawing.Size(312, 512);
			((System.ComponentModel.ISupportInitialize)(this.barManager_DP_Logfilter)).EndInit();
			this.ResumeLayout(false);

			}
            
		#endregion

		#region IDeletableDockPanel Members

		/// <summary>
		/// Deletion is left entirely to the grid, so what counts as the selection is decided there.
		/// </summary>
		public void DeleteSelection()
			{
			LogFilterGrid.DeleteSelection();
			}

		#endregion

		#region IExportable Members

		/// <summary>
		/// Export goes through the grid, so the rows written out are whatever the grid reports as
		/// selected.
		/// </summary>
		public void ExportSelection(Export export)
			{
			LogFilterGrid.ExportSelection(export);
			}

		/// <summary>
		/// Same path as ExportSelection, but covering every row in the grid.
		/// </summary>
		public void ExportAll(Export export)
			{
			LogFilterGrid.ExportAll(export);
			}

		#endregion


		}
	#endregion
	}
