using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BrivaNo.Communication;
using BrivaNo.Communication.Functions.FLT;
using BrivaNo.Communication.Functions.Monitor;
using BrivaNo.Communication.Functions.Properties;
using BrivaNo.Communication.Functions.ServerConsole;
using BrivaNo.Communication.PropertyWindows;
using BrivaNo.Communication.Functions.Report;
using BrivaNo.Communication.PositionLoader;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraTreeList;
using Xunit;

namespace BrivaNo.Tests
{
	/// <summary>
	/// Monitor, report, FLT, server log and print/export, through the main window against the stand-in server.
	/// </summary>
	[Collection("Program")]
	public class TabsJobsTests
	{
		ProgramFixture program;

		public TabsJobsTests(ProgramFixture program)
		{
			this.program = program;
			MainWindow.Open(program.Port);
		}

		/// <summary>Pumps the window's messages until done holds (or 10 s pass).</summary>
		static void Wait(Func<bool> done)
		{
			for (int i = 0; i < 200 && !done(); i++)
			{
				Application.DoEvents();
				Thread.Sleep(50);
			}
			Application.DoEvents();
		}

		/// <summary>Clicks a bar item of the main window: runs its handler.</summary>
		[Fact]
		public void PrintAndExportFollowWhetherTheFLTPageHoldsAResult()
		{
			Main_Begin main = Main_Begin.main;
			main.xtraTabControl_MT.SelectedTabPageIndex = 3;
			ContextMenuBuilder.CreateFLT((int)MonitorPage.FLTType.CraeteAll, new DateTime(2026, 12, 13), 10, "E:\\report.doc");
			FLTTree found = (FLTTree)main.taB_FLT_Toolbar1.taB_FLT_DockPanel1.taB_Reports1.xtraTabControl_TAB_Reports.SelectedTabPage.Controls[0];
			Wait(() => found.isResult && main.barButtonItem_Export.Enabled);
			Assert.True(main.barButtonItem_MBMF_Print.Enabled && main.barButtonItem_MBMF_PrintPreview.Enabled);
			ContextMenuBuilder.CreateFLT((int)MonitorPage.FLTType.CraeteAll, new DateTime(2026, 12, 13), 10, "E:\\nothing.doc");
			Wait(() => !main.barButtonItem_Export.Enabled);
			Assert.False(main.barButtonItem_MBMF_Print.Enabled || main.barButtonItem_MBMF_PrintPreview.Enabled);
			// Closing the page without a result shows the one with it; closing every page leaves nothing to print or close.
			MainWindow.Click("barButtonItem_MBMF_Close_ItemClick", main.barButtonItem_MBMF_Close);
			Assert.True(main.barButtonItem_Export.Enabled && main.barButtonItem_MBMF_Print.Enabled);
			MainWindow.Click("barButtonItem_MBMF_CloseAll_ItemClick", main.barButtonItem_MBMF_CloseAll);
			Assert.False(main.barButtonItem_Export.Enabled || main.barButtonItem_MBMF_Print.Enabled || main.barButtonItem_MBMF_Close.Enabled);
		}

		[Fact]
		public void FLTPrintTakesARowWithoutAnEventImage()
		{
			// PC-BELA's storage connect on F:\ has no event image (-1); a failed print tells it in a message box.
			Main_Begin main = Main_Begin.main;
			ContextMenuBuilder.CreateFLT((int)MonitorPage.FLTType.CraeteAll, new DateTime(2026, 12, 13), 11, "F:\\");
			FLTTree found = (FLTTree)main.taB_FLT_Toolbar1.taB_FLT_DockPanel1.taB_Reports1.xtraTabControl_TAB_Reports.SelectedTabPage.Controls[0];
			TreeList tree = found.Controls.OfType<TreeList>().First();
			Wait(() => tree.Nodes.Count > 0);
			bool told = false;
			System.Windows.Forms.Timer close = new System.Windows.Forms.Timer { Interval = 500 };
			close.Tick += (s, e) => { foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList()) { told = true; box.Close(); } };
			close.Start();
			new DevExpress.XtraPrinting.PrintableComponentLink { Component = (DevExpress.XtraPrinting.IPrintable)tree }.CreateDocument(new DevExpress.XtraPrinting.PrintingSystem());
			close.Stop();
			Assert.Contains(((DataTable)tree.DataSource).Rows.Cast<DataRow>(), r => (int)r["ImageIndex"] == -1);
			Assert.False(told);
		}

		[Fact]
		public void StartedMonitorShowsAnEventTheServerGets()
		{
			Main_Begin main = Main_Begin.main;
			MainWindow.Click("barButtonItem_MBPM_Start_ItemClick", main.barButtonItem_MBPM_Start);
			try
			{
				Thread.Sleep(500);
				string data = File.ReadAllText(program.DataFile);
				File.WriteAllText(program.DataFile, data.Replace("</Server>", "<Event time=\"2026-12-13T10:00:00\" host=\"11\" code=\"1\" result=\"2\" user=\"bela\" newentry=\"C:\\monitored.txt\" />\n</Server>"));
				DataTable events = MonitorCollector.Collector.dataTable;
				Wait(() => events.Rows.Cast<DataRow>().Any(r => (string)r["New Entry"] == "C:\\monitored.txt"));
				Assert.Contains(events.Rows.Cast<DataRow>(), r => (string)r["New Entry"] == "C:\\monitored.txt" && (long)r["ClientID"] == 11);
				Assert.False(main.barButtonItem_MBPM_Start.Enabled);
				// The read menu's "FLT from this item" traces a one-path event's own file.
				MonitorPage monitor = main.taB_Monitors1.monitorPage1;
				ColumnView view = (ColumnView)monitor.Controls.OfType<LoadGridControl>().First().MainView;
				view.FocusedRowHandle = Enumerable.Range(0, view.RowCount).First(i => (string)view.GetDataRow(i)["New Entry"] == "C:\\monitored.txt");
				typeof(MonitorPage).GetMethod("barButtonItemReadFromThis_ItemClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(monitor, new object[] { null, null });
				Assert.Equal("C:\\monitored.txt", main.taB_FLT_Toolbar1.taB_FLT_DockPanel1.taB_Reports1.xtraTabControl_TAB_Reports.SelectedTabPage.Text);
			}
			finally
			{
				MainWindow.Click("barButtonItem_MBPM_Stop_ItemClick", main.barButtonItem_MBPM_Stop);
			}
			Assert.False(MonitorCollector.Collector.Running);
		}

		[Fact]
		public void MonitorDepthBelowThirtyIsRaisedToThirty()
		{
			Main_Begin main = Main_Begin.main;
			int depth = RegistryHandler.MonitorMaxDepth;
			try
			{
				main.MonitorDepthEdit.EditValue = "12";
				Assert.Equal(30, RegistryHandler.MonitorMaxDepth);
				Assert.Equal("30", main.MonitorDepthEdit.EditValue);
			}
			finally
			{
				main.MonitorDepthEdit.EditValue = depth.ToString();
			}
		}

		[Fact]
		public void ServerLogShowsTheLoginAsAuthSuccess()
		{
			ServerConsolePage page = Main_Begin.main.serverConsolePage1;
			page.ClearData();
			// The window's own loading after the login logs more lines than the default tail holds.
			RegistryHandler.TailOfSystemLog = 1000;
			page.Init();
			Func<DataRow> login = () => page.ConsoleTable.Rows.Cast<DataRow>().LastOrDefault(r => (string)r["Description"] == "login: admin");
			Wait(() => login() != null);
			Assert.Equal(ServerConsolePage.Categories.AuthSuccess, (ServerConsolePage.Categories)login()["Category"]);
			// Its Reset Column shows a hidden column again.
			ColumnView view = (ColumnView)page.Controls.OfType<LoadGridControl>().First().MainView;
			view.Columns["Time"].Visible = false;
			MainWindow.Click("barButtonItem_MB_DefCol_ItemClick", Main_Begin.main.barButtonItem_MB_ResetCol);
			Assert.Equal(0, view.Columns["Time"].VisibleIndex);
		}

		[Fact]
		public void RunOfANewReportShowsTheChosenHostsEvents()
		{
			Main_Begin main = Main_Begin.main;
			MainWindow.Click("barButtonItem_MBReports_New_ItemClick", main.barButtonItem_MBReports_New);
			IPropertyBase report = ((PropertyWindowBase)main.MY_dP_Properties.view_Properties_onPanels1.Controls[0]).getPropertiesWindow();
			DataRow parameters = ((DataTable)report.PropertyVGrid.DataSource).Rows[0];
			parameters["From"] = new DateTime(2026, 12, 13);
			parameters["To"] = new DateTime(2026, 12, 14);
			parameters["Host"] = "PC-ANNA";
			MainWindow.Click("barButtonItem_MBPAR_RunNow_ItemClick", main.barButtonItem_MBPAR_RunNow);
			ReportGrid grid = (ReportGrid)main.taB_Reports_ToolBars1.taB_Reports_DockPanels1.taB_Reports1.xtraTabControl_TAB_Reports.SelectedTabPage.Controls[0];
			Wait(() => grid.isResult);
			LoadGridControl control = grid.Controls.OfType<LoadGridControl>().First();
			DataTable rows = (DataTable)control.DataSource;
			Assert.Equal(new[] { "E:\\plan.xls", "E:\\report.doc" }, rows.Rows.Cast<DataRow>().Select(r => (string)r["New Entry"]).OrderBy(n => n));
			// The FLT bar traces a one-path event's own file.
			ColumnView view = (ColumnView)control.MainView;
			view.FocusedRowHandle = Enumerable.Range(0, rows.Rows.Count).First(i => (string)view.GetDataRow(i)["New Entry"] == "E:\\report.doc");
			main.xtraTabControl_MT.SelectedTabPageIndex = 2;
			MainWindow.Click("barButtonItem_MBPF_FLTCreate_ItemClick", main.barButtonItem_MBPF_FLTCreate);
			DevExpress.XtraTab.XtraTabPage page = main.taB_FLT_Toolbar1.taB_FLT_DockPanel1.taB_Reports1.xtraTabControl_TAB_Reports.SelectedTabPage;
			Assert.Equal("E:\\report.doc", page.Text);
			DataTable traced = (DataTable)page.Controls[0].Controls.OfType<LoadTreeList>().First().DataSource;
			Wait(() => traced.Rows.Count > 0);
			Assert.Equal("E:\\report.doc", Assert.Single(traced.Rows.Cast<DataRow>())["NewEntry"]);
		}

		[Fact]
		public void SeekOriginFromTheMonitorShowsTheFileInTheFLTTab()
		{
			Main_Begin main = Main_Begin.main;
			main.xtraTabControl_MT.SelectedTabPageIndex = 1;
			ContextMenuBuilder.CreateFLT((int)MonitorPage.FLTType.SeekOrigin, new DateTime(2026, 12, 13, 8, 20, 0), 10, "E:\\plan.xls");
			FLTTree tree = (FLTTree)main.taB_FLT_Toolbar1.taB_FLT_DockPanel1.taB_Reports1.xtraTabControl_TAB_Reports.SelectedTabPage.Controls[0];
			TreeList list = tree.Controls.OfType<TreeList>().First();
			Wait(() => list.Nodes.Count > 0);
			Assert.Equal("E:\\plan.xls", list.Nodes[0].GetValue(list.Columns["NewEntry"]));
		}

		[Fact]
		public void FLTStandardTracesThePathFromItsFromTimeOn()
		{
			Main_Begin main = Main_Begin.main;
			// E:\report.doc was created on PC-ANNA at 08:15.
			foreach (int hour in new[] { 8, 9 })
			{
				MainWindow.Click("barButtonItem_MBPF_StandardFLT_New_ItemClick", main.barButtonItem_MBPF_StandardFLT_New);
				IPropertyBase flt = ((PropertyWindowBase)main.MY_dP_Properties.view_Properties_onPanels1.Controls[0]).getPropertiesWindow();
				DataRow parameters = ((DataTable)flt.PropertyVGrid.DataSource).Rows[0];
				parameters["From"] = new DateTime(2026, 12, 13, hour, 0, 0);
				parameters["Host"] = "PC-ANNA";
				parameters["Path"] = "E:\\report.doc";
				MainWindow.Click("barButtonItem_MBPAR_RunNow_ItemClick", main.barButtonItem_MBPAR_RunNow);
				FLTTree tree = (FLTTree)main.taB_FLT_Toolbar1.taB_FLT_DockPanel1.taB_Reports1.xtraTabControl_TAB_Reports.SelectedTabPage.Controls[0];
				Wait(() => tree.MayPrint());
				Assert.Equal(hour == 8, tree.isResult);
			}
		}
	}
}
