using System.Drawing;
using BrivaNo.Communication.PositionLoader;

namespace BrivaNo.Tools.UC_TAB_Loading
{
	/// <summary>
	/// The framed loading box that LoadingPage keeps centred while a report or FLT loads.
	/// </summary>
	public class UC_TL_Border : LoadXtraUserControl
	{
		public UC_TL_Loading uC_TL_Loading1;
		private LoadPanelControl panelControl_UCTLB_Border;

		public UC_TL_Border()
		{
			this.InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.panelControl_UCTLB_Border = new LoadPanelControl();
			this.uC_TL_Loading1 = new UC_TL_Loading();
			this.panelControl_UCTLB_Border.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelControl_UCTLB_Border
			// 
			this.panelControl_UCTLB_Border.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.panelControl_UCTLB_Border.Controls.Add(this.uC_TL_Loading1);
			this.panelControl_UCTLB_Border.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelControl_UCTLB_Border.Name = "panelControl_UCTLB_Border";
			this.panelControl_UCTLB_Border.Size = new Size(340, 160);
			// 
			// uC_TL_Loading1
			// 
			this.uC_TL_Loading1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.uC_TL_Loading1.Name = "uC_TL_Loading1";
			this.uC_TL_Loading1.Size = new Size(338, 158);
			// 
			// UC_TL_Border
			// 
			this.Controls.Add(this.panelControl_UCTLB_Border);
			this.Name = "UC_TL_Border";
			this.Size = new Size(340, 160);
			this.panelControl_UCTLB_Border.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
