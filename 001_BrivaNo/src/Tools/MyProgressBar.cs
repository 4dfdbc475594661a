using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using BrivaNo.Communication.Localization;

namespace BrivaNo.Tools
{
	/// <summary>
	/// Bar item holding a progress bar. Start runs it without a known end (the value walks from 0
	/// to 100 and over again); Stop halts it, and then EditValue shows a real percentage.
	/// </summary>
	public class MyProgressBar : LocalizableBarEditItem
	{
		private Timer timer = new Timer();

		public MyProgressBar()
		{
			this.Edit = new RepositoryItemProgressBar();
			this.timer.Interval = 100;
			this.timer.Tick += new EventHandler(this.timer_Tick);
		}

		public void Start()
		{
			this.timer.Start();
		}

		public void Stop()
		{
			this.timer.Stop();
		}

		private void timer_Tick(object sender, EventArgs e)
		{
			int value = this.EditValue is int ? (int)this.EditValue : 0;
			this.EditValue = (value + 5) % 105;
		}
	}
}
