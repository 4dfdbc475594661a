using System;
using System.Data;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BrivaNo.Communication;
using BrivaNo.Communication.DataBase;
using BrivaNo.Communication.Functions.FLT;
using BrivaNo.Communication.Functions.Report;
using BrivaNo.Communication.PositionLoader;
using BrivaNo.Communication.ServerCommunication;
using BrivaNo.TAB.AutoReports;
using BrivaNo.TAB.Reports;
using Xunit;

namespace BrivaNo.Tests
{
	/// <summary>
	/// Report and FLT result pages against the stand-in server's example events.
	/// </summary>
	[Collection("Program")]
	public class TabsTests
	{
		public TabsTests(ProgramFixture program)
		{
			MainWindow.Open(program.Port);
		}

		/// <summary>
		/// The table bound to the first control of type T under the page, once it holds rows (or after 10 s).
		/// </summary>
		static DataTable Bound<T>(Control page, Func<T, object> source) where T : Control
		{
			T control = page.Controls.OfType<T>().First();
			DataTable table = (DataTable)source(control);
			for (int i = 0; i < 100 && table.Rows.Count == 0; i++)
				Thread.Sleep(100);
			Thread.Sleep(200);
			return table;
		}

		[Fact]
		public void ReportGridShowsOnlyTheMatchingStoredEvents()
		{
			// Report request: [T from][T to][Q host][S path][D event mask]; host 10's events only.
			CMessage request = new CMessage(0x00FF0701);
			request.addDWord64(Time.toInt64(new DateTime(2026, 12, 13)));
			request.addDWord64(Time.toInt64(new DateTime(2026, 12, 14)));
			request.addDWord64(10);
			request.addStringLength("");
			request.addDWord(0);
			ReportGrid grid = new ReportGrid(0);
			grid.LoadData(request, 0);
			DataTable rows = Bound<LoadGridControl>(grid, g => g.DataSource);
			Assert.Equal(new[] { "E:\\plan.xls", "E:\\report.doc" }, rows.Rows.Cast<DataRow>().Select(r => (string)r["New Entry"]).OrderBy(s => s));
			Assert.All(rows.Rows.Cast<DataRow>(), r => Assert.Equal(10L, r["ClientID"]));
			Assert.True(grid.isResult);
		}

		[Fact]
		public void FLTPageShowsTheFilesLifeCycle()
		{
			TAB_Reports tabs = new TAB_Reports();
			CMessage request = ReportGrid.builtMessage(ReportGrid.FLT_TYPES.Cycle, new DateTime(2026, 12, 13), 10, "E:\\plan.xls");
			tabs.AddFLT(request, "E:\\plan.xls", null);
			Assert.Equal("E:\\plan.xls", tabs.xtraTabControl_TAB_Reports.SelectedTabPage.Text);
			FLTTree tree = (FLTTree)tabs.xtraTabControl_TAB_Reports.SelectedTabPage.Controls[0];
			DataTable rows = Bound<LoadTreeList>(tree, t => t.DataSource);
			DataRow copy = Assert.Single(rows.Rows.Cast<DataRow>());
			Assert.Equal(4, copy["Event"]);
			Assert.Equal("E:\\plan.xls", copy["NewEntry"]);
			// The tree and its print draw the row's event image from the tree's image list.
			Assert.InRange((int)copy["ImageIndex"], 0, tree.Controls.OfType<LoadTreeList>().First().SelectImageList.Images.Count - 1);
		}
	}

	/// <summary>
	/// The Auto Reports tab against the stand-in server.
	/// </summary>
	[Collection("Program")]
	public class AutoReportTabTests
	{
		public AutoReportTabTests(ProgramFixture program)
		{
			MainWindow.Open(program.Port);
		}

		[Fact]
		public void DeleteActiveRemovesTheSelectedAutoReport()
		{
			Communication.Functions.AutoReport.Dispatcher.AutoReportInfo info = new Communication.Functions.AutoReport.Dispatcher.AutoReportInfo();
			info.baseInfo.reportName = "daily";
			info.baseInfo.startType = Communication.Functions.AutoReport.Dispatcher.ScheduleInfo.ScheduleType.Time;
			long id = Communication.Functions.AutoReport.Dispatcher.CreateAutoReport(info).id;
			DataTable table = MainDatabase.MainData.dataTableAutoReports;
			MainWindow.Refresh(() => table.Select(MainDatabase.MainData.dataColumnAutoReportID.ColumnName + "=" + id).Length > 0);
			using (Form form = new Form())
			{
				TAB_Autoreport_Toolbars tab = new TAB_Autoreport_Toolbars();
				tab.Dock = DockStyle.Fill;
				form.Controls.Add(tab);
				form.Show();
				Application.DoEvents();
				// The list's only row counts as selected; the delete acts on the list that has the focus.
				ContainerControl view = (ContainerControl)tab.Controls.Find("autoReportView1", true)[0];
				view.ActiveControl = view.Controls.Find("gridControlAutoReports", true)[0];
				tab.DeleteActive();
			}
			Assert.DoesNotContain(id, Communication.Functions.AutoReport.Dispatcher.GetAutoReports());
		}

		[Fact]
		public void DeleteIsEnabledOnTheAutoReportsAndAlertsTabs()
		{
			Main_Begin main = Main_Begin.main;
			// The main tabs' pages 5 and 6, whose lists Edit > Delete and the tab bar's Delete act on.
			foreach (int page in new[] { 5, 6 })
			{
				main.xtraTabControl_MT.SelectedTabPageIndex = 0;
				main.SetDeleteButtonState(null);
				main.xtraTabControl_MT.SelectedTabPageIndex = page;
				// As the tab control does on a change of page (the window is not shown).
				typeof(Main_Begin).GetMethod("xtraTabControl_MT_SelectedPageChanged", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(main, new object[] { main.xtraTabControl_MT, null });
				Assert.True(main.barButtonItem_MBME_Delete.Enabled);
			}
		}
	}
}
