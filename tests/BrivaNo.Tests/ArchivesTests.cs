using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using BrivaNo.Communication;
using BrivaNo.Communication.DataBase;
using BrivaNo.Communication.Functions.Archive;
using BrivaNo.Communication.Functions.Properties;
using BrivaNo.Communication.Functions.ServerUser;
using BrivaNo.Communication.Functions.Statistics;
using BrivaNo.Communication.PropertyWindows;
using DevExpress.XtraVerticalGrid;
using Xunit;

namespace BrivaNo.Tests
{
	/// <summary>
	/// Servers, archives and statistics through the main window's handlers against the stand-in server.
	/// </summary>
	[Collection("Program")]
	public class ArchivesTests
	{
		ProgramFixture program;

		public ArchivesTests(ProgramFixture program)
		{
			this.program = program;
			MainWindow.Open(program.Port);
		}

		/// <summary>Clicks a bar item of the main window: runs its handler.</summary>
		/// <summary>The control the last opened properties window shows.</summary>
		static T Shown<T>() where T : Control
		{
			Control window = Main_Begin.main.MY_dP_Properties.view_Properties_onPanels1.Controls.OfType<PropertyWindowBase>().First();
			return window.Controls.OfType<T>().First();
		}

		/// <summary>Writes an archive of the given events' time into the server's data file and loads afresh.</summary>
		Archives WithArchive(long id, string name, string from, string to)
		{
			XmlDocument doc = new XmlDocument();
			doc.Load(program.DataFile);
			if (doc.SelectSingleNode("/Server/Archive[@id='" + id + "']") == null)
			{
				XmlElement a = doc.CreateElement("Archive");
				a.SetAttribute("id", id.ToString());
				a.SetAttribute("name", name);
				a.SetAttribute("from", from);
				a.SetAttribute("to", to);
				doc.DocumentElement.AppendChild(a);
				doc.Save(program.DataFile);
			}
			// The server reads its file again within a second.
			for (int i = 0; i < 50 && Array.IndexOf(Communication.Functions.Archive.Dispatcher.GetArchiveList(), id) < 0; i++)
				System.Threading.Thread.Sleep(100);
			MainWindow.Open(program.Port);
			Archives list = Main_Begin.main.dP_Archives1.Controls.OfType<Archives>().First();
			for (int i = 0; i < list.gridView.RowCount; i++)
				if ((long)list.gridView.GetDataRow(i)[MainDatabase.MainData.dataColumnArchiveID] == id)
					list.gridView.FocusedRowHandle = i;
			return list;
		}

		[Fact]
		public void NewServerIsAddedToTheServerList()
		{
			string[] before = RegistryHandler.ServerList;
			try
			{
				MainWindow.Click("barSubItem_MB_Servers_ItemClick", null);
				ServerProperties server = Shown<ServerProperties>();
				((DataTable)server.PropertyVGrid.DataSource).Rows[0]["Name"] = "backup:4870";
				MainWindow.Click("ButtonSave_ItemClick", Main_Begin.main.ButtonSave);
				Assert.Equal(before.Concat(new[] { "backup:4870" }), RegistryHandler.ServerList);
				Assert.Contains("backup:4870", Main_Begin.main.MY_dP_Properties.repositoryItemImageComboBox_DPProp.Items.Cast<DevExpress.XtraEditors.Controls.ImageComboBoxItem>().Select(i => i.Description));
				Assert.Contains("backup:4870", Main_Begin.main.dP_Servers1.serverInfo1.Controls.OfType<ListBox>().First().Items.Cast<string>());
				Assert.Contains("backup:4870", Main_Begin.main.barSubItem_MBMF_Connectto.ItemLinks.Cast<DevExpress.XtraBars.BarItemLink>().Select(l => l.Item.Caption));
			}
			finally
			{
				RegistryHandler.ServerList = before;
			}
		}

		[Fact]
		public void TheServerInUseStaysOnDelete()
		{
			string[] before = RegistryHandler.ServerList;
			try
			{
				RegistryHandler.ServerList = new[] { RegistryHandler.ServerName, "old-server" };
				ServerInfo info = Main_Begin.main.dP_Servers1.serverInfo1;
				info.RefreshList();
				typeof(Main_Begin).GetMethod("buildConnectTo", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(Main_Begin.main, null);
				ListBox list = info.Controls.OfType<ListBox>().First();
				list.SetSelected(0, true);
				list.SetSelected(1, true);
				Main_Begin.main.dP_Servers1.DeleteSelection();
				Assert.Equal(new[] { RegistryHandler.ServerName }, RegistryHandler.ServerList);
				// File > Connect to follows the list.
				Assert.Equal(new[] { RegistryHandler.ServerName }, Main_Begin.main.barSubItem_MBMF_Connectto.ItemLinks.Cast<DevExpress.XtraBars.BarItemLink>().Select(l => l.Item.Caption));
			}
			finally
			{
				RegistryHandler.ServerList = before;
			}
		}

		[Fact]
		public void ChangeSourceSwitchesToTheFocusedArchive()
		{
			WithArchive(40, "November 2026", "2026-11-01T00:00:00", "2026-11-30T23:59:59");
			try
			{
				MainWindow.Click("barButtonItem2_ItemClick", null);
				Assert.Equal(40, Archives.selectedID);
				Assert.Contains("November 2026", Main_Begin.main.barStaticItem1.Caption);
				XmlDocument doc = new XmlDocument();
				doc.Load(program.DataFile);
				Assert.Equal("40", doc.SelectSingleNode("/Server/Setting[@name='datasource']/@value").Value);
			}
			finally
			{
				Communication.Functions.Archive.Dispatcher.SetDataSource(0);
			}
		}

		[Fact]
		public void HomeStatisticsCountTheServersObjects()
		{
			long group = Communication.Functions.Blockers.Dispatcher.ruleDispatcher.AddBlocker("Counted group");
			MainDatabase.RefreshData();
			Main_Begin.main.statWrite();
			DataRow row = Main_Begin.main.dataTableStat.Rows[0];
			Assert.Equal(MainDatabase.MainData.dataTableHosts.Rows.Count, row["Hosts"]);
			Assert.Equal(1, row["Operators"]);
			// The rule groups' root row is not counted.
			Assert.Equal(Communication.Functions.Blockers.Dispatcher.ruleDispatcher.GetBlockerIDs().Length, row["Rules"]);
			Communication.Functions.Blockers.Dispatcher.ruleDispatcher.DeleteBlocker(group);
		}

		[Fact]
		public void ArchiveStatisticsCountTheElementsOfEachHost()
		{
			// The example's events of PC-ANNA (10) in the morning of 13 December; PC-BELA's come later.
			WithArchive(41, "Morning", "2026-12-13T08:00:00", "2026-12-13T08:59:59");
			MainWindow.Click("barButtonItem_MB_ArchiveStat_ItemClick", null);
			VGridControl grid = Shown<ArchiveStatistics>().Controls.OfType<VGridControl>().First();
			DataTable table = ((DataSet)grid.DataSource).Tables[grid.DataMember];
			Assert.Equal("Morning", table.Rows[0]["Name"]);
			string[] hosts = table.Columns.Cast<DataColumn>().Where(c => c.ColumnName.StartsWith("infocol")).Select(c => table.Rows[0][c].ToString()).ToArray();
			Assert.Equal(new[] { "2" }, hosts);
		}
	}
}
