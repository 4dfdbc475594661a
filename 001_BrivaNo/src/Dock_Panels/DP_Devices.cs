/*
 * Dockable panel that shows special devices in a BlockerGrid beneath a fixed top bar.
 * InitializeComponent creates the grid with its Blockers set to the special-device type, and the
 * constructor then attaches the special-device dispatcher. Deleting and exporting, required by
 * IDeletableDockPanel and IExportable, are forwarded unchanged to the grid, so the panel itself
 * holds no device data.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Columns;

using BrivaNo.Communication;
using BrivaNo.Communication.PositionLoader;
using BrivaNo.Communication.Functions.Blockers;
using BrivaNo.Communication.DataBase;
using BrivaNo.Communication.Export;

namespace BrivaNo.Dock_Panels {
	public class DP_Devices : LoadXtraUserControl, IDeletableDockPanel, IExportable {
		private BrivaNo.Communication.Functions.Blockers.BlockerGrid SpecialDevicesGrid;
		private DevExpress.XtraGrid.Columns.GridColumn colID;
		private DevExpress.XtraGrid.Columns.GridColumn colName;
		private DevExpress.XtraGrid.Columns.GridColumn colType;
		private DevExpress.XtraGrid.Columns.GridColumn colLastUpdate;
		/// <summary>
		/// Public so other code can reach the panel's bar. InitializeComponent turns off the bar's
		/// customization, closing and drag border, and the bar fills the whole top row.
		/// </summary>
		public LoadBarManager barManager_DP_Devices;
		private DevExpress.XtraBars.BarDockControl barDockControlTop;
		private DevExpress.XtraBars.BarDockControl barDockControlBottom;
		private DevExpress.XtraBars.BarDockControl barDockControlLeft;
		private DevExpress.XtraBars.BarDockControl barDockControlRight;
		public LoadBar bar_DP_Devices;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public DP_Devices() {
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			// This must follow InitializeComponent, because the grid instance is created there.
			// The grid's Blockers type limits it to the special-device filters.
			SpecialDevicesGrid.SetDispatcher( Dispatcher.specialDeviceDispatcher, MainDatabase.Types.SpecialDevice );
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if( components != null ) {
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
		private void InitializeComponent() {
			this.SpecialDevicesGrid = new BrivaNo.Communication.Functions.Blockers.BlockerGrid();
			this.colID = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colType = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colLastUpdate = new DevExpress.XtraGrid.Columns.GridColumn();
			this.barManager_DP_Devices = new LoadBarManager();
			this.bar_DP_Devices = new LoadBar();
			this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			((System.ComponentModel.ISupportInitialize)(this.barManager_DP_Devices)).BeginInit();
			this.SuspendLayout();
			// 
			// SpecialDevicesGrid
			// 
			this.SpecialDevicesGrid.Blockers = (int)MainDatabase.Types.SpecialDevice;
			this.SpecialDevicesGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.SpecialDevicesGrid.Location = new System.Drawing.Point(0, 24);
			this.SpecialDevicesGrid.Name = "SpecialDevicesGrid";
			this.SpecialDevicesGrid.Size = new System.Drawing.Size(328, 392);
			this.SpecialDevicesGrid.TabIndex = 0;
			// 
			// colID
			// 
			this.colID.Caption = "ID";
			this.colID.FieldName = "ID";
			this.colID.Name = "colID";
			this.colID.Visible = true;
			this.colID.VisibleIndex = 0;
			// 
			// colName
			// 
			this.colName.Caption = "Name";
			this.colName.FieldName = "Name";
			this.colName.Name = "colName";
			this.colName.Visible = true;
			this.colName.VisibleIndex = 1;
			// 
			// colType
			// 
			this.colType.Caption = "Type";
			this.colType.FieldName = "Type";
			this.colType.Name = "colType";
			this.colType.Visible = true;
			this.colType.VisibleIndex = 2;
			// 
			// colLastUpdate
			// 
			this.colLastUpdate.Caption = "LastUpdate";
			this.colLastUpdate.FieldName = "LastUpdate";
			this.colLastUpdate.Name = "colLastUpdate";
			this.colLastUpdate.Visible = true;
			this.colLastUpdate.VisibleIndex = 3;
			// 
			// barManager_DP_Devices
			// 
			this.barManager_DP_Devices.AllowCustomization = false;
			this.barManager_DP_Devices.AllowMoveBarOnToolbar = false;
			this.barManager_DP_Devices.AllowQuickCustomization = false;
			this.barManager_DP_Devices.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
																																							this.bar_DP_Devices});
			this.barManager_DP_Devices.DockControls.Add(this.barDockControlTop);
			this.barManager_DP_Devices.DockControls.Add(this.barDockControlBottom);
			this.barManager_DP_Devices.DockControls.Add(this.barDockControlLeft);
			this.barManager_DP_Devices.DockControls.Add(this.barDockControlRight);
			this.barManager_DP_Devices.Form = this;
			this.barManager_DP_Devices.MaxItemId = 0;
			// 
			// bar_DP_Devices
			// 
			this.bar_DP_Devices.BarName = "Custom 1";
			this.bar_DP_Devices.DockCol = 0;
			this.bar_DP_Devices.DockRow = 0;
			this.bar_DP_Devices.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
			this.bar_DP_Devices.OptionsBar.AllowQuickCustomization = false;
			this.bar_DP_Devices.OptionsBar.DisableClose = true;
			this.bar_DP_Devices.OptionsBar.DisableCustomization = true;
			this.bar_DP_Devices.OptionsBar.DrawDragBorder = false;
			this.bar_DP_Devices.OptionsBar.UseWholeRow = true;
			this.bar_DP_Devices.Text = "Custom 1";
			// 
			// DP_Devices
			// 
			this.Controls.Add(this.SpecialDevicesGrid);
			this.Controls.Add(this.barDockControlLeft);
			this.Controls.Add(this.barDockControlRight);
			this.Controls.Add(this.barDockControlBottom);
			this.Controls.Add(this.barDockControlTop);
			this.Name = "DP_Devices";
			this.Size = new System.Drawing.Size(328, 416);
			((System.ComponentModel.ISupportInitialize)(this.barManager_DP_Devices)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		#region IDeletableDockPanel Members

		/// <summary>
		/// Forwarded unchanged; which rows go depends on the grid's own selection.
		/// </summary>
		public void DeleteSelection() {
			SpecialDevicesGrid.DeleteSelection();
		}

		#endregion

		#region IExportable Members

		/// <summary>
		/// Both export entry points hand the Export object straight to the grid, which decides what
		/// to write.
		/// </summary>
		public void ExportSelection( Export export ) {
			SpecialDevicesGrid.ExportSelection( export );
		}

		public void ExportAll( Export export ) {
			SpecialDevicesGrid.ExportAll( export );
		}

		#endregion
	}
}
