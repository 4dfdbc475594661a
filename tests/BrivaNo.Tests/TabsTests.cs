using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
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
		}
	}

	/// <summary>
	/// The Auto Reports tab against a loopback answerer holding auto reports 7 and 8 (the stand-in server keeps
	/// none yet): it answers a delete (0xFFFF0713 [Q id]) with 1 and every other request with 0.
	/// </summary>
	[Collection("Program")]
	public class AutoReportTabTests : IDisposable
	{
		private TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
		private HashSet<long> reports = new HashSet<long> { 7, 8 };

		public AutoReportTabTests()
		{
			listener.Start();
			new Thread(Serve) { IsBackground = true }.Start();
			Dispatcher.SetConnectInfo("127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port);
		}

		public void Dispose()
		{
			listener.Stop();
		}

		private void Serve()
		{
			try
			{
				while (true)
				{
					TcpClient client = listener.AcceptTcpClient();
					new Thread(delegate()
					{
						try
						{
							Stream stream = client.GetStream();
							while (true)
							{
								CMessage request = CMessage.ReadFrom(stream);
								CMessage reply = new CMessage(request.Type);
								if (request.Type == 0xFFFF0713)
									lock (reports)
										reply.addDWord(reports.Remove(request.getDWord64()) ? 1 : 0);
								else
									reply.addDWord(0);
								reply.WriteTo(stream);
							}
						}
						catch (Exception)
						{
						}
					}) { IsBackground = true }.Start();
				}
			}
			catch (Exception)
			{
			}
		}

		[Fact(Skip = "the main window's refresh polls this listener; moves to the stand-in server's auto-report handlers")]
		public void DeleteActiveRemovesTheSelectedAutoReport()
		{
			DataTable table = MainDatabase.MainData.dataTableAutoReports;
			DataRow row = table.NewRow();
			row[MainDatabase.MainData.dataColumnAutoReportID] = 7L;
			row[MainDatabase.MainData.dataColumnAutoReportName] = "daily";
			row[MainDatabase.MainData.dataColumnAutoReportStartType] = 1;
			foreach (DataColumn c in table.Columns)
				if (row.IsNull(c) && !c.AllowDBNull)
					row[c] = c.DataType == typeof(DateTime) ? DateTime.Now : c.DataType == typeof(string) ? "" : Convert.ChangeType(0, c.DataType);
			table.Rows.Add(row);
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
			if (row.RowState != DataRowState.Detached)
				table.Rows.Remove(row);
			Assert.Equal(new long[] { 8 }, reports.ToArray());
		}
	}
}
