using System;
using System.Windows.Forms;
using BrivaNo.Communication.PositionLoader;

namespace BrivaNo.Dock_Panels
{
	/// <summary>
	/// Dock_Panel of the log of one agent installation.
	/// </summary>
	public class DP_InstallLog : LoadXtraUserControl
	{
		private System.Windows.Forms.ListBox listBox_DPIL_Log;
		private System.ComponentModel.Container components = null;

		public DP_InstallLog()
		{
			InitializeComponent();
		}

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
		private void InitializeComponent()
		{
			this.listBox_DPIL_Log = new System.Windows.Forms.ListBox();
			this.SuspendLayout();
			// 
			// listBox_DPIL_Log
			// 
			this.listBox_DPIL_Log.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listBox_DPIL_Log.HorizontalScrollbar = true;
			this.listBox_DPIL_Log.IntegralHeight = false;
			this.listBox_DPIL_Log.Name = "listBox_DPIL_Log";
			this.listBox_DPIL_Log.TabIndex = 0;
			// 
			// DP_InstallLog
			// 
			this.Controls.Add(this.listBox_DPIL_Log);
			this.Name = "DP_InstallLog";
			this.Size = new System.Drawing.Size(320, 296);
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Shows the log lines the server keeps for the given installation.
		/// </summary>
		public void InitDataFrom(long installID)
		{
			listBox_DPIL_Log.BeginUpdate();
			listBox_DPIL_Log.Items.Clear();
			listBox_DPIL_Log.Items.AddRange(BrivaNo.Communication.Functions.AutoInstall.Dispatcher.GetTargetLog(installID));
			listBox_DPIL_Log.EndUpdate();
		}
	}
}
