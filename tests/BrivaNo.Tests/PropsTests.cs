using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BrivaNo.Communication;
using BrivaNo.Communication.DataBase;
using BrivaNo.Communication.Functions.Blockers;
using BrivaNo.Communication.Functions.Hostgroup;
using BrivaNo.Communication.Localization;
using BrivaNo.Communication.PropertyWindows;
using DevExpress.XtraBars;
using DevExpress.XtraVerticalGrid.Events;
using DevExpress.XtraVerticalGrid.Rows;
using Xunit;

namespace BrivaNo.Tests
{
	/// <summary>
	/// Applying blockers to hosts, the Properties panel's save buttons and the generic delete,
	/// through the main window against the stand-in server.
	/// </summary>
	[Collection("Program")]
	public class PropsTests
	{
		static CFilterDispatcher Filters
		{
			get { return Communication.Functions.Blockers.Dispatcher.filterDispatcher; }
		}

		public PropsTests(ProgramFixture program)
		{
			MainWindow.Open(program.Port);
		}

		/// <summary>Runs a private handler of the main window as its menu item does.</summary>
		static DataTable Properties(Control window)
		{
			return (DataTable)((PropertyWindowBase)window).getPropertiesWindow().PropertyVGrid.DataSource;
		}

		[Fact]
		public void FilterDroppedOnEveryHostAppliesToEveryHost()
		{
			long id = Filters.AddBlocker("Every host rule");
			using (Form form = new Form())
			{
				// A Hosts panel of its own, shown, so that the drop point finds its node.
				BrivaNo.Dock_Panels.DP_Hosts hosts = new BrivaNo.Dock_Panels.DP_Hosts();
				hosts.Dock = DockStyle.Fill;
				form.Controls.Add(hosts);
				form.Show();
				Application.DoEvents();
				HostTreeList tree = hosts.hostTreeList1;
				Point p = Enumerable.Range(0, tree.Height).Select(y => new Point(20, y)).First(pt => tree.CalcHitInfo(pt).Node != null && tree.GetNodeType(tree.CalcHitInfo(pt).Node) == MainDatabase.Types.EveryHost);
				Point screen = tree.PointToScreen(p);
				DragEventArgs drop = new DragEventArgs((IDataObject)CDragDropHandler.CreateDragData(new long[] { id }, MainDatabase.Types.Filter), 0, screen.X, screen.Y, DragDropEffects.Copy, DragDropEffects.Copy);
				typeof(HostTreeList).GetMethod("OnDragDrop", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(tree, new object[] { drop });
			}
			Assert.Contains(id, Filters.GetBlockerListOfEveryHost());
			Filters.DeleteBlocker(id);
		}

		[Fact]
		public void ClearTakesTheSelectedDependencyOffTheHost()
		{
			long id = Filters.AddBlocker("Host rule"), group = Communication.Functions.Blockers.Dispatcher.ruleDispatcher.AddBlocker("Host rule group");
			Filters.AddBlockerToHost(12, id);
			Communication.Functions.Blockers.Dispatcher.ruleDispatcher.AddBlockerToHost(12, group);
			Main_Begin.AddPropertiesWindow(12, MainDatabase.Types.Host);
			PropertyWindowBase window = (PropertyWindowBase)Main_Begin.main.MY_dP_Properties.view_Properties_onPanels1.Controls[0];
			window.ShowWindow(PropertyWindowBase.SubItems.Dependency);
			DevExpress.XtraGrid.GridControl list = (DevExpress.XtraGrid.GridControl)window.Controls.Find("gridControlDependencies", true)[0];
			DevExpress.XtraGrid.Views.Base.ColumnView rows = (DevExpress.XtraGrid.Views.Base.ColumnView)list.MainView;
			rows.FocusedRowHandle = Enumerable.Range(0, rows.RowCount).First(r => (long)rows.GetDataRow(r)["ID"] == id);
			// The Clear button of the Properties panel's bar.
			BarItem clear = Main_Begin.main.barButtonItem_MBME_Clear;
			BarItemLink link = clear.Links.Cast<BarItemLink>().First(l => l.Bar == Main_Begin.main.bar_MB_Properties || l.Bar == Main_Begin.main.MY_dP_Properties.bar_DPProp_ToolBar);
			typeof(Main_Begin).GetMethod("barButtonItem_MBME_Clear_ItemClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Main_Begin.main, new object[] { clear, new ItemClickEventArgs(clear, link) });
			Assert.DoesNotContain(id, Filters.GetBlockerListOfHost(12));
			// The rule group stays, listed by the name rule groups have.
			Assert.Equal("Rule Groups", rows.GetDataRow(Enumerable.Range(0, rows.RowCount).Single(r => (long)rows.GetDataRow(r)["ID"] == group))["Type"]);
			PropertyWindowBase.CloseAll();
			Filters.DeleteBlocker(id);
			Communication.Functions.Blockers.Dispatcher.ruleDispatcher.DeleteBlocker(group);
		}

		[Fact]
		public void SaveAllSavesEveryWindowAndSaveAndCloseShowsTheNextOne()
		{
			PropertyWindowBase.CloseAll();
			long[] ids = { Filters.AddBlocker("A"), Filters.AddBlocker("B"), Filters.AddBlocker("C") };
			foreach (long id in ids)
				Main_Begin.AddPropertiesWindow(id, MainDatabase.Types.Filter);
			Control.ControlCollection windows = Main_Begin.main.MY_dP_Properties.view_Properties_onPanels1.Controls;
			Properties(windows[0]).Rows[0]["Name"] = "C renamed";
			Properties(windows[2]).Rows[0]["Name"] = "A renamed";
			MainWindow.Click("ButtonSaveAll_ItemClick", Main_Begin.main.ButtonSaveAll);
			Assert.Equal("A renamed", Filters.GetBlockerName(ids[0]));
			Assert.Equal("C renamed", Filters.GetBlockerName(ids[2]));

			// The chooser names the window that the panel shows after the front one is closed.
			MainWindow.Click("ButtonSave_ItemClick", Main_Begin.main.barButtonItem_MBFM_SaveAndClose);
			Assert.DoesNotContain(windows.Cast<Control>(), w => w is PropertyWindowBase && PropertyWindowBase.getWindowID((PropertyWindowBase)w).id == ids[2]);
			Assert.Equal(PropertyWindowBase.getWindowID((PropertyWindowBase)windows[0]), Main_Begin.main.MY_dP_Properties.barEditItem_DPProp_ImageComboBoxEdit.EditValue);
			PropertyWindowBase.CloseAll();
			foreach (long id in ids)
				Filters.DeleteBlocker(id);
		}

		[Fact]
		public void DeleteRemovesOnlyTheSelectedFilter()
		{
			long keep = Filters.AddBlocker("Keep"), gone = Filters.AddBlocker("Gone");
			MainDatabase.RefreshData();
			BlockerGrid grid = (BlockerGrid)Main_Begin.main.My_dP_Filters.Controls.Cast<Control>().First(c => c is BlockerGrid);
			int row = Enumerable.Range(0, grid.BlockerGridView.RowCount).First(r => (long)grid.BlockerGridView.GetDataRow(r)[MainDatabase.MainData.dataColumnBlockerID] == gone);
			grid.BlockerGridView.FocusedRowHandle = row;
			Main_Begin.main.My_dP_Filters.DeleteSelection();
			Assert.DoesNotContain(gone, Filters.GetBlockerIDs());
			Assert.Contains(keep, Filters.GetBlockerIDs());
			Filters.DeleteBlocker(keep);
		}

		static IEnumerable<BaseRow> AllRows(VGridRows rows)
		{
			return rows.Cast<BaseRow>().SelectMany(r => new[] { r }.Concat(AllRows(r.ChildRows)));
		}

		[Fact]
		public void RowsOfTheFilterFLTAndAutoReportWindowsTakeTheFocusWithoutAnError()
		{
			PropertyWindowBase.CloseAll();
			long id = Filters.AddBlocker("Focused rows");
			Main_Begin.AddPropertiesWindow(id, MainDatabase.Types.Filter);
			MainWindow.Click("barButtonItem_MBPF_StandardFLT_New_ItemClick", null);
			MainWindow.Click("barButtonItem_MBPAR_AutoReport_New_ItemClick", null);
			string log = Logger.LogFile;
			Logger.LogFile = Path.GetTempFileName();
			try
			{
				// Each row as it takes the focus: the panel shows its description.
				foreach (PropertyWindowBase window in Main_Begin.main.MY_dP_Properties.view_Properties_onPanels1.Controls.OfType<PropertyWindowBase>())
				{
					LocalizableVgridControl grid = (LocalizableVgridControl)window.getPropertiesWindow().PropertyVGrid;
					foreach (BaseRow row in AllRows(grid.Rows))
						grid.LocalizableVgridControl_FocusedRowChanged(grid, new FocusedRowChangedEventArgs(row, null));
				}
				Assert.Equal("", File.ReadAllText(Logger.LogFile));
			}
			finally
			{
				File.Delete(Logger.LogFile);
				Logger.LogFile = log;
				PropertyWindowBase.CloseAll();
				Filters.DeleteBlocker(id);
			}
		}
	}
}
