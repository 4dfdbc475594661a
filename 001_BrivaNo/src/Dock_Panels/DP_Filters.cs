/*
 * Shows filter records in a grid that fills this dock panel, with one bar on the left. The
 * constructor first builds the controls, then binds the grid to the filter dispatcher and the
 * Filter record type. Delete and export requests from outside go straight to the grid.
 */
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
	#region Class DP_Filters
	public class DP_Filters : BrivaNo.Communication.PositionLoader.LoadXtraUserControl, IDeletableDockPanel, IExportable
	{
		private BrivaNo.Communication.Functions.Blockers.BlockerGrid FilterGrid;
		private DevExpress.XtraGrid.Columns.GridColumn colID;
		private DevExpress.XtraGrid.Columns.GridColumn colName;
		private DevExpress.XtraGrid.Columns.GridColumn colType;
		private DevExpress.XtraGrid.Columns.GridColumn colLastUpdate;
		private DevExpress.XtraBars.BarDockControl barDockControlTop;
		private DevExpress.XtraBars.BarDockControl barDockControlBottom;
		private DevExpress.XtraBars.BarDockControl barDockControlLeft;
		private DevExpress.XtraBars.BarDockControl barDockControlRight;

		public BrivaNo.Communication.PositionLoader.LoadBarManager barManager_DP_Filter;
		public BrivaNo.Communication.PositionLoader.LoadBar bar_DP_Filter;
		private System.ComponentModel.Container components = null;
		
		public DP_Filters()
			{
			InitializeComponent();

			// This must run after InitializeComponent, because that call creates FilterGrid;
			// calling it earlier would hit a null field.
			FilterGrid.SetDispatcher (BrivaNo.Communication.Functions.Blockers.Dispatcher.filterDispatcher, MainDatabase.Types.Filter);
			}

		protected override void Dispose (bool disposing)
			{
			// Child components are released only on an explicit Dispose, not from the finalizer
			// path; the base call runs in both cases.
			if (disposing) 
				if( components != null ) components.Dispose();
			base.Dispose (disposing);
			}

		#region Component Designer generated code
		private void InitializeComponent()
			{
			this.FilterGrid = new BrivaNo.Communication.Functions.Blockers.BlockerGrid();
			this.colID = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colType = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colLastUpdate = new DevExpress.XtraGrid.Columns.GridColumn();
			this.barManager_DP_Filter = new BrivaNo.Communication.PositionLoader.LoadBarManager();
			this.bar_DP_Filter = new BrivaNo.Communication.PositionLoader.LoadBar();
			this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			((System.ComponentModel.ISupportInitialize)(this.barManager_DP_Filter)).BeginInit();
			this.SuspendLayout();
			// 
			// FilterGrid
			// 
			this.FilterGrid.Blockers = 3;
			this.FilterGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.FilterGrid.Location = new System.Drawing.Point(0, 19);
			this.FilterGrid.Name = "FilterGrid";
			this.FilterGrid.Size = new System.Drawing.Size(312, 493);
			this.FilterGrid.TabIndex = 0;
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
			// barManager_DP_Filter
			// 
			this.barManager_DP_Filter.AllowCustomization = false;
			this.barManager_DP_Filter.AllowMoveBarOnToolbar = false;
			this.barManager_DP_Filter.AllowQuickCustomization = false;
			this.barManager_DP_Filter.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
																			 this.bar_DP_Filter});
			this.barManager_DP_Filter.DockControls.Add(this.barDockControlTop);
			this.barManager_DP_Filter.DockControls.Add(this.barDockControlBottom);
			this.barManager_DP_Filter.DockControls.Add(this.barDockControlLeft);
			this.barManager_DP_Filter.DockControls.Add(this.barDockControlRight);
			this.barManager_DP_Filter.Form = this;
			this.barManager_DP_Filter.MaxItemId = 0;
			this.bar_DP_Filter.BarName = "Custom 1";
			this.bar_DP_Filter.DockCol = 0;
			this.bar_DP_Filter.DockRow = 0;
			this.bar_DP_Filter.DockStyle = DevExpress.XtraBars.BarDockStyle.Left;
			this.bar_DP_Filter.OptionsBar.AllowQuickCustomization = false;
			this.bar_DP_Filter.OptionsBar.DisableClose = true;
			this.bar_DP_Filter.OptionsBar.DisableCustomization = true;
			this.bar_DP_Filter.OptionsBar.DrawDragBorder = false;
			this.bar_DP_Filter.OptionsBar.UseWholeRow = true;
			this.bar_DP_Filter.Text = "";
			// 
			// DP_Filters
			// 
			this.Controls.Add(this.FilterGrid);
			this.Controls.Add(this.barDockControlLeft);
			this.Controls.Add(this.barDockControlRight);
			this.Controls.Add(this.barDockControlBottom);
			this.Controls.Add(this.barDockControlTop);
			this.Name = "DP_Filters";
			this.Size = new System.Drawing.Size(312, 512);
			((System.ComponentModel.ISupportInitialize)(this.barManager_DP_Filter)).EndInit();
			this.ResumeLayout(false);

			}
            
		#endregion

		#region IDeletableDockPanel Members

		public void DeleteSelection()
			{
			// The grid works out what is selected and removes it; this panel adds nothing of its
			// own.
			FilterGrid.DeleteSelection();
			}

		#endregion

		#region IExportable Members

		/// <summary>
		/// Only the grid's current selection is passed to the given Export target.
		/// </summary>
		public void ExportSelection(Export export)
			{
			FilterGrid.ExportSelection(export);
			}

		/// <summary>
		/// Unlike ExportSelection, this hands every grid row to the Export target.
		/// </summary>
		public void ExportAll(Export export)
			{
			FilterGrid.ExportAll(export);
			}

		#endregion


		}
	#endregion
	}
