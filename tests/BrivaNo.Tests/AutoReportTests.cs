using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BrivaNo.Communication.DataBase;
using BrivaNo.Communication.Functions.Operators;
using BrivaNo.Communication.Functions.Properties;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using AutoReportDispatcher = BrivaNo.Communication.Functions.AutoReport.Dispatcher;
using Xunit;

namespace BrivaNo.Tests
{
	/// <summary>
	/// Auto reports, alerts and operators through the main window's pages against the stand-in server.
	/// </summary>
	[Collection("Program")]
	public class AutoReportTests
	{
		/// <summary>An auto report or alert page that the test fills in like a user.</summary>
		class EditableAutoReport : AutoReportProperties
		{
			public EditableAutoReport(long id, bool autoReport) : base(id, autoReport) { }
			public void Set(string name, AutoReportDispatcher.BaseInfo.ReportTypes type, long host)
			{
				DataRow row = dataTable.Rows[0];
				row[dataColumnBaseName] = name;
				row[dataColumnBaseReportType] = (int)type;
				row[dataColumnReportID] = host;
				row[dataColumnScheduleHostID] = host;
			}
			public object StartTime { get { return dataTable.Rows[0][dataColumnReportStartTime]; } }
			/// <summary>Clicks the value cell of the named row, as the user does; the editor that opens there.</summary>
			public BaseEdit Click(string name)
			{
				object row = typeof(AutoReportProperties).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(this);
				DataGridView cells = vGridControlAutoReport.Controls.OfType<DataGridView>().First();
				DataGridViewRow shown = cells.Rows.Cast<DataGridViewRow>().First(r => r.Tag == row);
				cells.CurrentCell = shown.Cells[1];
				typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(cells, new object[] { new DataGridViewCellEventArgs(1, shown.Index) });
				return vGridControlAutoReport.ActiveEditor;
			}
		}

		ProgramFixture program;

		public AutoReportTests(ProgramFixture program)
		{
			this.program = program;
			MainWindow.Open(program.Port);
		}

		/// <summary>The rows of a table that the main window's refresh brings (10 s at most).</summary>
		static DataRow[] WaitFor(DataTable table, string filter, int count)
		{
			MainWindow.Refresh(() => table.Select(filter).Length >= count);
			return table.Select(filter);
		}

		[Fact]
		public void AutoReportIsSavedRunAndItsRunListed()
		{
			EditableAutoReport page = new EditableAutoReport(0, true);
			page.Set("Files of PC-ANNA", AutoReportDispatcher.BaseInfo.ReportTypes.Report, 10);
			page.BlockerSave();
			Assert.False(page.Modified());
			long id = page.MyID;
			MainDatabase data = MainDatabase.MainData;
			Assert.Single(WaitFor(data.dataTableAutoReports, data.dataColumnAutoReportID.ColumnName + "=" + id, 1));

			// Opened from the list and run with Properties ▸ Run.
			Main_Begin.AddPropertiesWindow(id, MainDatabase.Types.CProduct_AutoReport_PassiveReport);
			Assert.Equal(DevExpress.XtraBars.BarItemVisibility.Always, Main_Begin.main.barButtonItem_MBPAR_RunNow.Visibility);
			typeof(Main_Begin).GetMethod("barButtonItem_MBPAR_RunNow_ItemClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Main_Begin.main, new object[] { null, new ItemClickEventArgs(Main_Begin.main.barButtonItem_MBPAR_RunNow, null) });
			// PC-ANNA's two events, one of them blocked.
			DataRow run = Assert.Single(WaitFor(data.dataTableAutoReportRuns, data.dataColumnAutoReportReportID.ColumnName + "=" + id, 1));
			Assert.Equal(2, run[data.dataColumnAutoReportRunElements]);
			Assert.Equal(1, run[data.dataColumnAutoReportRunBlocks]);
			AutoReportDispatcher.DeleteAutoReport(new AutoReportDispatcher.OperationResult(id));
		}

		[Fact]
		public void ReportPathListTakesAnEntryOnceItsSearchIsSwitchedOn()
		{
			EditableAutoReport created = new EditableAutoReport(0, true);
			created.Set("Work paths", AutoReportDispatcher.BaseInfo.ReportTypes.Report, 10);
			created.BlockerSave();
			MainDatabase data = MainDatabase.MainData;
			WaitFor(data.dataTableAutoReports, data.dataColumnAutoReportID.ColumnName + "=" + created.MyID, 1);
			// Opened again, it shows an event report's rows.
			EditableAutoReport page = new EditableAutoReport(created.MyID, true);
			// Shown again, as a switch to its dependencies and back does, it keeps its times.
			object start = page.StartTime;
			page.RefreshData();
			Assert.Equal(start, page.StartTime);
			using (Form form = new Form())
			{
				page.Dock = DockStyle.Fill;
				form.Controls.Add(page);
				form.Show();
				Application.DoEvents();
				// Search path ticked; the Paths row opens.
				page.Click("editorRowReportSuchPath").Controls.OfType<CheckBox>().First().Checked = true;
				page.PropertyVGrid.CloseEditor();
				Application.DoEvents();
				// A path typed into the new item row of its list.
				PopupContainerEdit paths = (PopupContainerEdit)page.Click("editorRowReportPaths");
				paths.ShowPopup();
				GridControl list = paths.Properties.PopupControl.Controls.OfType<GridControl>().First();
				list.Controls.OfType<DataGridView>().First(g => g.Dock == DockStyle.Bottom).Rows[0].Cells[0].Value = "C:\\Work";
				list.FindForm().Close();
			}
			page.BlockerSave();
			Assert.Equal(new[] { "C:\\Work" }, AutoReportDispatcher.QueryAutoReport(page.MyID).parameters.reportPath);
			AutoReportDispatcher.DeleteAutoReport(new AutoReportDispatcher.OperationResult(page.MyID));
		}

		[Fact]
		public void RefusedAutoReportIsCreatedByTheNextSave()
		{
			EditableAutoReport page = new EditableAutoReport(0, true);
			page.Set("", AutoReportDispatcher.BaseInfo.ReportTypes.Report, 10);
			page.BlockerSave();
			Assert.True(page.isNewAutoReport);
			Assert.Equal(0, page.MyID);
			page.Set("Named", AutoReportDispatcher.BaseInfo.ReportTypes.Report, 10);
			page.BlockerSave();
			Assert.False(page.isNewAutoReport);
			AutoReportDispatcher.DeleteAutoReport(new AutoReportDispatcher.OperationResult(page.MyID));
		}

		[Fact]
		public void AlertRunsWhenItsEventArrives()
		{
			EditableAutoReport page = new EditableAutoReport(0, false);
			// Its Results popup lists the results of an event, not the events.
			object results = typeof(AutoReportProperties).GetField("resultEditor1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(page);
			Assert.Contains("Blocked", ((CheckedListBox)typeof(SecurityEditor).GetField("checkedListBoxEvents", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(results)).Items.Cast<object>());
			page.Set("Storage on PC-BELA", AutoReportDispatcher.BaseInfo.ReportTypes.AlertEvent, 11);
			page.BlockerSave();
			long id = page.MyID;
			// The agent's event, as the user writes it into the server's data file.
			File.WriteAllText(program.DataFile, File.ReadAllText(program.DataFile).Replace("</Server>",
				"<Event time=\"2026-12-13T11:00:00\" host=\"11\" code=\"4096\" result=\"2\" user=\"bela\" newentry=\"G:\\\" /></Server>"));
			MainDatabase data = MainDatabase.MainData;
			DataRow run = Assert.Single(WaitFor(data.dataTableAutoReportRuns, data.dataColumnAutoReportReportID.ColumnName + "=" + id, 1));
			Assert.Equal(1, run[data.dataColumnAutoReportRunBlocks]);
			AutoReportDispatcher.DeleteAutoReport(new AutoReportDispatcher.OperationResult(id));
		}

		[Fact]
		public void NewOperatorGetsNameAndEMail()
		{
			MainWindow.Click("barButtonItem_MBTBOP_NewOperator_ItemClick", null);
			IPropertyBase page = ((Communication.PropertyWindows.PropertyWindowBase)Main_Begin.main.MY_dP_Properties.view_Properties_onPanels1.Controls[0]).getPropertiesWindow();
			Assert.IsType<OperatorProperties>(page);
			long id = page.BlockerID;
			// Typed into the page's name and e-mail rows, then File ▸ Save.
			DataTable properties = (DataTable)typeof(NameProperties).GetField("dataTableProperties", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(page);
			properties.Rows[0]["Name"] = "carl";
			properties.Rows[0]["Description"] = "carl@example.com";
			Assert.True(page.Modified());
			MainWindow.Click("ButtonSave_ItemClick", Main_Begin.main.ButtonSave);
			MainDatabase data = MainDatabase.MainData;
			Assert.Single(WaitFor(data.dataTableOperators, data.dataColumnOperatorName.ColumnName + "='carl'", 1));
			Assert.Equal("carl@example.com", Dispatcher.GetEmail(id));
			Assert.True(Dispatcher.DeleteUser(id));
		}
	}
}
