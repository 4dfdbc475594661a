using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using BrivaNo.Communication;
using BrivaNo.Communication.DataBase;
using BrivaNo.Communication.Functions.AutoInstall;
using BrivaNo.Communication.Functions.Blockers;
using BrivaNo.Communication.Functions.Licences;
using BrivaNo.Communication.PositionLoader;
using BrivaNo.Communication.Printing;
using BrivaNo.Communication.PropertyWindows;
using BrivaNo.Communication.ServerCommunication;
using DevExpress.XtraBars;
using DevExpress.XtraGrid;
using DevExpress.XtraTreeList.Nodes;
using Xunit;

namespace BrivaNo.Tests
{
	/// <summary>
	/// Center tab: network enumeration, printers found, licence activation and host licences,
	/// against the stand-in server and a network listing for the libmpr replacement.
	/// </summary>
	[Collection("Program")]
	public class CenterTests
	{
		ProgramFixture program;

		public CenterTests(ProgramFixture program)
		{
			this.program = program;
			MainWindow.Open(program.Port);
		}

		static string Listing(params string[] lines)
		{
			string file = Path.GetTempFileName();
			File.WriteAllLines(file, lines);
			Environment.SetEnvironmentVariable("BRIVANO_NETWORK", file);
			return file;
		}

		static void WaitFor(Func<bool> done)
		{
			for (int i = 0; i < 100 && !done(); i++)
			{
				System.Windows.Forms.Application.DoEvents();
				Thread.Sleep(50);
			}
		}

		[Fact]
		public void NetworkEnumeratorFillsTheComputerTree()
		{
			string file = Listing("OFFICE\\PC-ANNA", "OFFICE\\PC-NEW");
			LoadTreeList tree = new AutoInstall_ComputerTree().ComputerTreeList;
			NetworkEnumerator enumerator = new NetworkEnumerator(new LoadTreeList[] { tree }, new BarItem[0]);
			enumerator.Start();
			WaitFor(() => tree.Nodes.Count == 1 && tree.Nodes[0].Nodes.Count == 2);
			File.Delete(file);
			Assert.Equal("OFFICE", tree.Nodes[0][0]);
			Assert.Equal(new[] { "PC-ANNA", "PC-NEW" }, tree.Nodes[0].Nodes.Cast<TreeListNode>().Select(n => (string)n[0]).OrderBy(n => n));
		}

		[Fact]
		public void PrintEnumCreatesAFoundPrinterOnce()
		{
			// The main window started the enumeration over MainWindow's listing.
			WaitFor(() => PrintEnum.Printers.Length > 0);
			MainDatabase.RefreshPrinterTargets();
			Assert.Equal(1, MainDatabase.MainData.dataTablePrinters.Select(MainDatabase.MainData.dataColumnPrinterName.ColumnName + "='\\\\PC-ANNA\\Laser'").Length);
		}

		[Fact]
		public void PrintersPanelOpensTheListOfThePrintersFound()
		{
			WaitFor(() => Communication.Functions.Blockers.Dispatcher.printerDispatcher.GetSpecialDevices().Length > 0);
			// The panel's Printer List entry, opened as a double-click on it does.
			DataRowView entry = Main_Begin.main.dP_Printers1.PrinterGrid.BlockerDataView.Cast<DataRowView>().Single(r => (short)r["Type"] == (short)MainDatabase.Types.PrinterList);
			Main_Begin.AddPropertiesWindow((long)entry["ID"], MainDatabase.Types.PrinterList);
			System.Windows.Forms.Control window = (System.Windows.Forms.Control)((PropertyWindowBase)Main_Begin.main.MY_dP_Properties.view_Properties_onPanels1.Controls[0]).getPropertiesWindow();
			DataTable printers = (DataTable)window.Controls.OfType<GridControl>().Single().DataSource;
			Assert.Contains(printers.Rows.Cast<DataRow>(), r => (string)r["Name"] == "\\\\PC-ANNA\\Laser");
		}

		[Fact]
		public void RefusedActivationLeavesTheLicenceUnchanged()
		{
			long[] before = Communication.Functions.Licences.Dispatcher.GetLicenceList();
			string file = Path.GetTempFileName();
			XMLRegistry.XMLRegistry key = new XMLRegistry.XMLRegistry(file);
			key.SetRegString("CHALANGE_RESPONSE", "REGISTRATION_KEY", "0123456789abcdef0123456789abcde");
			key.SaveToFile();
			// A key that is not 32 characters long gives no panel.
			Assert.Null(ActivateLicence.Create(file));
			Assert.False(Communication.Functions.Licences.Dispatcher.sendRegistrationInfo(file, "abcdefghijklmnop", "response", "0123456789abcdef0123456789abcdef"));
			File.Delete(file);
			Assert.Equal(before, Communication.Functions.Licences.Dispatcher.GetLicenceList());
		}

		[Fact]
		public void AssignedLicenceShowsInTheHostTree()
		{
			MainDatabase.RefreshHostData();
			MainDatabase.RefreshLicences();
			AvailableItemLookUpEdit.LookInfo info = new AvailableItemLookUpEdit.LookInfo();
			info.clientType = 134912;
			info.start = new DateTime(2026, 1, 1);
			info.end = new DateTime(2027, 12, 31);
			Assert.True(Communication.Functions.Licences.Dispatcher.ActivateHost(11, info));
			MainDatabase.RefreshLicences();
			Licences_HostTree tree = new Licences_HostTree();
			TreeListNode node = tree.treeList_licences_hosts.Nodes.Cast<TreeListNode>().First(n => Convert.ToInt64(n[tree.colHostID]) == 11);
			Assert.True(Convert.ToInt64(node[tree.colLicenceID]) > 0);
		}

		[Fact]
		public void SearchUpdatesShowsTheServerAndPortOfTheSession()
		{
			string name = RegistryHandler.ServerName;
			string[] list = RegistryHandler.ServerList;
			// As the login to this server keeps it.
			RegistryHandler.ServerName = "127.0.0.1:" + program.Port;
			try
			{
				PropertyWindowBase.CloseAll();
				Main_Begin.AddPropertiesWindow(0, MainDatabase.Types.InternetConnection);
				PropertyWindowBase window = (PropertyWindowBase)Main_Begin.main.MY_dP_Properties.view_Properties_onPanels1.Controls[0];
				DataRow row = ((DataTable)window.getPropertiesWindow().PropertyVGrid.DataSource).Rows[0];
				Assert.Equal(new object[] { "127.0.0.1", program.Port.ToString() }, row.ItemArray);
			}
			finally
			{
				RegistryHandler.ServerName = name;
				RegistryHandler.ServerList = list;
				PropertyWindowBase.CloseAll();
			}
		}
	}
}
