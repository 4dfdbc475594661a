using System;
using System.Windows.Forms;
using DevExpress.XtraVerticalGrid;

namespace BrivaNo.Views
{
	/// <summary>
	/// The holder of the open property windows: the front control is the one shown. The empty
	/// grid stands in while no window is open.
	/// </summary>
	public class View_Properties_onPanels : DevExpress.XtraEditors.XtraUserControl
	{
		public DevExpress.XtraVerticalGrid.VGridControl vGridControl_VProponP;

		public View_Properties_onPanels()
		{
			InitializeComponent();
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.vGridControl_VProponP = new DevExpress.XtraVerticalGrid.VGridControl();
			((System.ComponentModel.ISupportInitialize)(this.vGridControl_VProponP)).BeginInit();
			this.SuspendLayout();
			// 
			// vGridControl_VProponP
			// 
			this.vGridControl_VProponP.Dock = System.Windows.Forms.DockStyle.Fill;
			this.vGridControl_VProponP.Name = "vGridControl_VProponP";
			this.vGridControl_VProponP.Visible = false;
			// 
			// View_Properties_onPanels
			// 
			this.Controls.Add(this.vGridControl_VProponP);
			this.Name = "View_Properties_onPanels";
			this.Size = new System.Drawing.Size(304, 400);
			((System.ComponentModel.ISupportInitialize)(this.vGridControl_VProponP)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
