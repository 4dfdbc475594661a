using System;
using System.Windows.Forms;

namespace BrivaNo.Communication.Functions.ServerUser
{
	/// <summary>
	/// The servers of the settings' server list; the one in use is marked and cannot be deleted.
	/// A double-click opens a server's properties.
	/// </summary>
	public class ServerInfo : DevExpress.XtraEditors.XtraUserControl
	{
		private System.Windows.Forms.ListBox listBoxServers;

		public ServerInfo()
		{
			this.listBoxServers = new System.Windows.Forms.ListBox();
			this.listBoxServers.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listBoxServers.IntegralHeight = false;
			this.listBoxServers.Name = "listBoxServers";
			this.listBoxServers.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.listBoxServers.DoubleClick += new EventHandler(listBoxServers_DoubleClick);
			this.Controls.Add(this.listBoxServers);
			this.Name = "ServerInfo";
			RefreshList();
		}

		private void listBoxServers_DoubleClick(object sender, EventArgs e)
		{
			if (listBoxServers.SelectedIndex >= 0)
				Main_Begin.AddPropertiesWindow(listBoxServers.SelectedIndex, DataBase.MainDatabase.Types.Server);
		}

		public void RefreshList()
		{
			listBoxServers.Items.Clear();
			foreach (string server in RegistryHandler.ServerList)
				listBoxServers.Items.Add(server == RegistryHandler.ServerName ? server + " *" : server);
		}

		/// <summary>
		/// Takes the selected servers, but the one in use, off the server list.
		/// </summary>
		public void DeleteSelection()
		{
			System.Collections.ArrayList servers = new System.Collections.ArrayList(RegistryHandler.ServerList);
			foreach (int i in listBoxServers.SelectedIndices)
				if ((string)servers[i] != RegistryHandler.ServerName)
					servers[i] = null;
			while (servers.Contains(null))
				servers.Remove(null);
			RegistryHandler.ServerList = (string[])servers.ToArray(typeof(string));
			RefreshList();
			Main_Begin.main.buildConnectTo();
		}
	}
}
