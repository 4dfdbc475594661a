using System;
using System.Drawing;
using System.Windows.Forms;

namespace BrivaNo.Communication.Authentication
{
	/// <summary>
	/// The window that shows the loading steps while the data come from the server; the latest one is progress.
	/// </summary>
	public class progressBar : BrivaNo.Communication.PositionLoader.LoadXtraForm
	{
		public static progressBar progress;
		private Label label_State;
		private ProgressBar progressBar_State;

		public progressBar()
		{
			label_State = new Label();
			progressBar_State = new ProgressBar();
			label_State.Location = new Point(12, 12);
			label_State.Size = new Size(300, 20);
			progressBar_State.Location = new Point(12, 40);
			progressBar_State.Size = new Size(300, 20);
			progressBar_State.Maximum = 17;
			ClientSize = new Size(324, 72);
			Controls.AddRange(new Control[] { label_State, progressBar_State });
			ControlBox = false;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			Name = "progressBar";
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.Manual;
			Text = "Loading";
			progress = this;
		}

		/// <summary>
		/// Shows loading step state (0-16) with its text.
		/// </summary>
		public void SetState(int state, string text)
		{
			label_State.Text = text;
			progressBar_State.Value = Math.Max(0, Math.Min(state, progressBar_State.Maximum));
			Refresh();
		}
	}
}
