using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace BrivaNo.Communication.Functions.Hostgroup
{
	/// <summary>
	/// The directories of one host, for choosing a report path; the chosen one goes into the
	/// foreign edit. The server request that lists a host's directories (gated by 0x00FF0B07) is
	/// not known, so the list holds the paths already chosen for the host.
	/// </summary>
	public class HostDirectoryList : DevExpress.XtraEditors.XtraUserControl
	{
		public TextEdit foreignEdit;
		public bool Restart;
		private long myID;
		private bool collecting;
		private DateTime from = DateTime.MinValue;
		private System.Windows.Forms.ListBox listBoxDirectories;

		public HostDirectoryList()
		{
			this.listBoxDirectories = new System.Windows.Forms.ListBox();
			this.listBoxDirectories.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listBoxDirectories.IntegralHeight = false;
			this.listBoxDirectories.Name = "listBoxDirectories";
			this.listBoxDirectories.SelectedIndexChanged += new System.EventHandler(this.listBoxDirectories_SelectedIndexChanged);
			this.Controls.Add(this.listBoxDirectories);
			this.Name = "HostDirectoryList";
		}

		/// <summary>
		/// The host shown; Restart set before it empties the list.
		/// </summary>
		public long id
		{
			get
			{
				return myID;
			}
			set
			{
				if (Restart || value != myID)
					listBoxDirectories.Items.Clear();
				Restart = false;
				myID = value;
			}
		}

		public void SetTimeDay()
		{
			from = DateTime.Now.AddDays(-1);
		}

		public void SetTimeWeek()
		{
			from = DateTime.Now.AddDays(-7);
		}

		public void SetTimeMonth()
		{
			from = DateTime.Now.AddMonths(-1);
		}

		public void SetTimeAll()
		{
			from = DateTime.MinValue;
		}

		public void StartCollect()
		{
			collecting = true;
			Enabled = true;
		}

		public void StopCollect()
		{
			collecting = false;
			listBoxDirectories.Items.Clear();
			Enabled = false;
		}

		private void listBoxDirectories_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (collecting && foreignEdit != null && listBoxDirectories.SelectedItem != null)
				foreignEdit.Text = (string)listBoxDirectories.SelectedItem;
		}
	}
}
