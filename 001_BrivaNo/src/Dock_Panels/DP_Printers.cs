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
	/// Dock_Panel for the Printer table
	/// </summary>	
	public class DP_Printers : LoadXtraUserControl, IDeletableDockPanel, IExportable
	{
		#region Local_Variables
		public LoadBarManager barManager_DP_Printer;
		private DevExpress.XtraBars.BarDockControl barDockControlTop;
		private DevExpress.XtraBars.BarDockControl barDockControlBottom;
		private DevExpress.XtraBars.BarDockControl barDockControlLeft;
		private DevExpress.XtraBars.BarDockControl barDockControlRight;
		public LoadBar bar_DP_Printer;
        /// <summary>
        /// PrinterGrid
        /// </summary>
		public BlockerGrid PrinterGrid;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		#endregion Local_Variables

		public DP_Printers()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			// Must follow InitializeComponent, which creates PrinterGrid. Binds the grid to the
			// printer dispatcher and the Printer database type.
			PrinterGrid.SetDispatcher(Dispatcher.printerDispatcher, MainDatabase.Types.Printer);
			// The grid also shows the Printer List entry, which opens the list of the printers found.
			PrinterGrid.BlockerDataView.RowFilter += " or Type=" + (short)MainDatabase.Types.PrinterList;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The designer container is released only on an explicit Dispose; base.Dispose runs in
			// both cases.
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
			this.PrinterGrid = new BrivaNo.Communication.Functions.Blockers.BlockerGrid();
			this.barManager_DP_Printer = new BrivaNo.Communication.PositionLoader.LoadBarManager();
			this.bar_DP_Printer = new BrivaNo.Communication.PositionLoader.LoadBar();
			this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			((System.ComponentModel.ISupportInitialize)(this.barManager_DP_Printer)).BeginInit();
			this.SuspendLayout();
			// 
			// PrinterGrid
			// 
			this.PrinterGrid.Blockers = 6;
			this.PrinterGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.PrinterGrid.Location = new System.Drawing.Point(0, 19);
			this.PrinterGrid.Name = "PrinterGrid";
			this.PrinterGrid.Size = new System.Drawing.Size(456, 421);
			this.PrinterGrid.TabIndex = 1;
			// 
			// barManager_DP_Printer
			// 
			this.barManager_DP_Printer.AllowCustomization = false;
			this.barManager_DP_Printer.AllowMoveBarOnToolbar = false;
			this.barManager_DP_Printer.AllowQuickCustomization = false;
			this.barManager_DP_Printer.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
			                                         	this.bar_DP_Printer});
			this.barManager_DP_Printer.DockControls.Add(this.barDockControlTop);
			this.barManager_DP_Printer.DockControls.Add(this.barDockControlBottom);
			this.barManager_DP_Printer.DockControls.Add(this.barDockControlLeft);
			this.barManager_DP_Printer.DockControls.Add(this.barDockControlRight);
			this.barManager_DP_Printer.Form = this;
			this.barManager_DP_Printer.MaxItemId = 0;
			// 
			// bar_DP_Printer
			// 
			this.bar_DP_Printer.BarName = "Custom 1";
			this.bar_DP_Printer.DockCol = 0;
			this.bar_DP_Printer.DockRow = 0;
			this.bar_DP_Printer.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
			this.bar_DP_Printer.OptionsBar.AllowQuickCustomization = false;
			this.bar_DP_Printer.OptionsBar.DisableClose = true;
			this.bar_DP_Printer.OptionsBar.DisableCustomization = true;
			this.bar_DP_Printer.OptionsBar.DrawDragBorder = false;
			this.bar_DP_Printer.OptionsBar.UseWholeRow = true;
			this.bar_DP_Printer.Text = "Custom 1";
			// 
			// DP_Printers
			// 
			this.Controls.Add(this.PrinterGrid);
			this.Controls.Add(this.barDockControlLeft);
			this.Controls.Add(this.barDockControlRight);
			this.Controls.Add(this.barDockControlBottom);
			this.Controls.Add(this.barDockControlTop);
			this.Name = "DP_Printers";
			this.Size = new System.Drawing.Size(456, 440);
			((System.ComponentModel.ISupportInitialize)(this.barManager_DP_Printer)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		
		#region IDeletableDockPanel Members

		/// <summary>
		/// Deletes whatever rows the grid has selected; the panel keeps no selection of its own.
		/// </summary>
		public void DeleteSelection()
		{
			PrinterGrid.DeleteSelection();
		}

		#endregion

		#region IExportable Members

		/// <summary>
		/// Both exports go straight to the grid; this panel adds no filtering or formatting.
		/// </summary>
		public void ExportSelection(Export export)
		{
			PrinterGrid.ExportSelection(export);
		}

		public void ExportAll(Export export)
		{
			PrinterGrid.ExportAll(export);
		}

		#endregion
	}
}
