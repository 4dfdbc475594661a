/*
 * Wraps a RuleTree in a dockable panel that fills the space below one fixed top toolbar. The panel
 * answers the panel-level delete and export commands by handing each one straight to that tree.
 * The constructor only builds the controls; no data source is attached here.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraBars;
using BrivaNo.Communication.Functions.Blockers;
using BrivaNo.Communication.PositionLoader;
using BrivaNo.Communication.Export;
using BrivaNo.Communication.Localization;

namespace BrivaNo.Dock_Panels
{
	/// <summary>
	/// Dock_Panel for Rules
	/// </summary>	
	public class DP_Rules : LoadXtraUserControl, IDeletableDockPanel, IExportable
	{
		#region Local_Variables
		public LoadBarManager barManager_DP_Rules;
		private DevExpress.XtraBars.BarDockControl barDockControlTop;
		private DevExpress.XtraBars.BarDockControl barDockControlBottom;
		private DevExpress.XtraBars.BarDockControl barDockControlLeft;
		private DevExpress.XtraBars.BarDockControl barDockControlRight;
		public LoadBar bar_DP_Rules;
		/// <summary>
		/// Public and created in InitializeComponent, so it is null until the constructor has run.
		/// </summary>
		public RuleTree ruleTree1;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		#endregion Local_Variables

		public DP_Rules()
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
			// Called on both paths, so base cleanup runs whether disposing is true or false.
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.ruleTree1 = new BrivaNo.Communication.Functions.Blockers.RuleTree();
			this.barManager_DP_Rules = new BrivaNo.Communication.PositionLoader.LoadBarManager();
			this.bar_DP_Rules = new BrivaNo.Communication.PositionLoader.LoadBar();
			this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			((System.ComponentModel.ISupportInitialize)(this.barManager_DP_Rules)).BeginInit();
			this.SuspendLayout();
			// 
			// ruleTree1
			// 
			this.ruleTree1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ruleTree1.Location = new System.Drawing.Point(0, 24);
			this.ruleTree1.Name = "ruleTree1";
			this.ruleTree1.Size = new System.Drawing.Size(328, 126);
			this.ruleTree1.TabIndex = 0;
			// 
			// barManager_DP_Rules
			// 
			this.barManager_DP_Rules.AllowCustomization = false;
			this.barManager_DP_Rules.AllowMoveBarOnToolbar = false;
			this.barManager_DP_Rules.AllowQuickCustomization = false;
			this.barManager_DP_Rules.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
			                                   	this.bar_DP_Rules});
			this.barManager_DP_Rules.DockControls.Add(this.barDockControlTop);
			this.barManager_DP_Rules.DockControls.Add(this.barDockControlBottom);
			this.barManager_DP_Rules.DockControls.Add(this.barDockControlLeft);
			this.barManager_DP_Rules.DockControls.Add(this.barDockControlRight);
			this.barManager_DP_Rules.Form = this;
			this.barManager_DP_Rules.MaxItemId = 0;
			// 
			// bar_DP_Rules
			// 
			this.bar_DP_Rules.BarName = "Custom 1";
			this.bar_DP_Rules.DockCol = 0;
			this.bar_DP_Rules.DockRow = 0;
			this.bar_DP_Rules.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
			this.bar_DP_Rules.OptionsBar.AllowQuickCustomization = false;
			this.bar_DP_Rules.OptionsBar.DisableClose = true;
			this.bar_DP_Rules.OptionsBar.DisableCustomization = true;
			this.bar_DP_Rules.OptionsBar.DrawDragBorder = false;
			this.bar_DP_Rules.OptionsBar.UseWholeRow = true;
			this.bar_DP_Rules.Text = "Custom 1";
			// 
			// DP_Rules
			// 
			this.Controls.Add(this.ruleTree1);
			this.Controls.Add(this.barDockControlLeft);
			this.Controls.Add(this.barDockControlRight);
			this.Controls.Add(this.barDockControlBottom);
			this.Controls.Add(this.barDockControlTop);
			this.Name = "DP_Rules";
			this.Size = new System.Drawing.Size(328, 150);
			((System.ComponentModel.ISupportInitialize)(this.barManager_DP_Rules)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		#region IDeletableDockPanel Members

		public void DeleteSelection()
		{
			ruleTree1.DeleteSelection();
		}

		#endregion

		#region IExportable Members

		public void ExportSelection(Export export)
		{
			// Whatever the tree treats as its selection decides what is written to the export.
			ruleTree1.ExportSelection(export);
		}

		public void ExportAll(Export export)
		{
			ruleTree1.ExportAll(export);
		}

		#endregion
	}

}
