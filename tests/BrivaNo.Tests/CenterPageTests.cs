using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Xml;
using BrivaNo.Communication.DataBase;
using BrivaNo.Communication.Functions.AutoInstall;
using BrivaNo.Communication.Functions.Licences;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using Xunit;
using InstallDispatcher = BrivaNo.Communication.Functions.AutoInstall.Dispatcher;
using LicenceDispatcher = BrivaNo.Communication.Functions.Licences.Dispatcher;
using UpdateDispatcher = BrivaNo.Communication.Functions.AutoUpdate.Dispatcher;

namespace BrivaNo.Tests
{
	/// <summary>
	/// The Center tab's Licence, Install and Upgrade pages worked through their own bar items, as the
	/// user works them, against the stand-in server.
	/// </summary>
	[Collection("Program")]
	public class CenterPageTests
	{
		AutoInstall_toolbars center;
		string dataFile;

		public CenterPageTests(ProgramFixture program)
		{
			MainWindow.Open(program.Port);
			dataFile = program.DataFile;
			center = Main_Begin.main.autoInstall_toolbars1;
		}

		static void Click(BarItem item)
		{
			typeof(BarItem).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(item, new object[] { item.Links[0] });
		}

		static TreeListNode Node(TreeList tree, TreeListColumn column, object value)
		{
			return tree.Nodes.Cast<TreeListNode>().First(n => Equals(n[column], value));
		}

		[Fact]
		public void FocusedHostShowsItsLicenceOverTheProductAndTransfersIt()
		{
			center.xtraTabControl_Help.SelectedTabPage = center.xtraTabPage_Licence;
			center.RefreshLicenceInfo();
			Licences_HostTree tree = center.licences_Main1.licences_HostTree1;
			tree.treeList_licences_hosts.FocusedNode = Node(tree.treeList_licences_hosts, tree.colHostID, 10L);
			PanelControl licence = center.licences_Main1.panelControl3;
			Assert.Equal(0, licence.Parent.Controls.GetChildIndex(licence));
			Assert.Contains(licence.Controls.OfType<TextEdit>(), t => t.Text == "2026.01.01");
			Assert.Contains(licence.Controls.OfType<TextEdit>(), t => t.Text == "Full");

			center.barEditItemLicenceTransfer.EditValue = 12L;
			Assert.Equal(0, LicenceDispatcher.GetHostLicence(10));
			// The pane shows the host without its licence or a licence type, and a message tells how it went.
			Assert.DoesNotContain(licence.Controls.OfType<TextEdit>(), t => t.Text == "2026.01.01" || t.Text == "Full");
			Assert.Contains("The licence was transferred.", LoginTests.Shown());
			center.barEditItemLicenceTransfer.EditValue = 12L;
			Assert.Contains("The licence could not be transferred!", LoginTests.Shown());
			long moved = LicenceDispatcher.GetHostLicence(12);
			tree.treeList_licences_hosts.FocusedNode = Node(tree.treeList_licences_hosts, tree.colHostID, 12L);
			center.barEditItemLicenceTransfer.EditValue = 10L;
			Assert.Equal(moved, LicenceDispatcher.GetHostLicence(10));
			LoginTests.Shown();
		}

		[Fact]
		public void InstallOnATypedComputerThenAbortIt()
		{
			center.xtraTabControl_Help.SelectedTabPage = center.xtraTabPage_Install;
			center.AutoInstall_lookupEdit.EditValue = 1L;
			center.AutoInstall_textedit.EditValue = "PC-TYPED";
			Click(center.barButtonItemInstall);
			long id = InstallDispatcher.GetTargetInstallation("PC-TYPED");
			Assert.NotEqual(0, id);
			Click(center.AutoUpdate_undoButton);
			center.AutoInstall_textedit.EditValue = null;
			Assert.Equal(InstallDispatcher.TASK_PROCESS.FAILED, InstallDispatcher.GetInstallStatus(id).process);
			InstallDispatcher.DeleteInstallation(id);
		}

		[Fact]
		public void NewPackageInstallsOnAHostOfTheUpgradePage()
		{
			Assert.True(UpdateDispatcher.CreateUpdatePackage(UpdateDispatcher.Update.Client, 0x01090000));
			MainDatabase.RefreshInstallPackage();
			DataRow package = MainDatabase.MainData.dataTableInstallPackage.Select(MainDatabase.MainData.dataColumnInstallPackageRevision.ColumnName + "='1.9-hotfix#0'")[0];
			// What showing the page does (the window of the tests has no handle to raise it).
			center.xtraTabControl_Help.SelectedTabPage = center.xtraTabPage_Upgrade;
			center.autoUpdate_HostTree1.RefreshData();
			TreeList tree = center.autoUpdate_HostTree1.treeList_hostTree;
			TreeListColumn name = center.autoUpdate_HostTree1.treeListColumnName;
			Assert.Equal("1.1-hotfix#0 first install", Node(tree, name, "PC-ANNA").Nodes[0][name]);

			center.AutoInstall_lookupEdit.EditValue = package[MainDatabase.MainData.dataColumnInstallPackageId];
			// A click on a host that has versions, or on one of its versions, picks the host.
			for (int level = 0; level < 2; level++)
			{
				TreeListNode host = Node(tree, name, "PC-ANNA");
				tree.FocusedNode = level == 0 ? host : host.Nodes[0];
				Click(center.barButtonItemInstall);
				long id = InstallDispatcher.GetTargetInstallation("PC-ANNA");
				Assert.NotEqual(0, id);
				Assert.NotEqual("", Node(tree, name, "PC-ANNA")[2]);
				InstallDispatcher.DeleteInstallation(id);
			}
		}

		[Fact]
		public void PackageGoneFromTheServerLeavesThePackageList()
		{
			Assert.True(UpdateDispatcher.CreateUpdatePackage(UpdateDispatcher.Update.Client, 0x01080000));
			MainDatabase.RefreshInstallPackage();
			string revision = MainDatabase.MainData.dataColumnInstallPackageRevision.ColumnName + "='1.8-hotfix#0'";
			Assert.Single(MainDatabase.MainData.dataTableInstallPackage.Select(revision));
			// The user takes the package out of the server's data file.
			XmlDocument data = new XmlDocument();
			data.Load(dataFile);
			XmlNode package = data.SelectSingleNode("/Server/Package[@revision='" + 0x01080000 + "']");
			package.ParentNode.RemoveChild(package);
			data.Save(dataFile);
			for (int i = 0; i < 50 && MainDatabase.MainData.dataTableInstallPackage.Select(revision).Length > 0; i++)
			{
				Thread.Sleep(100);
				MainDatabase.RefreshInstallPackage();
			}
			Assert.Empty(MainDatabase.MainData.dataTableInstallPackage.Select(revision));
		}
	}
}
