using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BrivaNo.Communication;
using BrivaNo.Communication.DataBase;
using BrivaNo.Communication.Export;
using BrivaNo.Communication.Functions.Blockers;
using BrivaNo.Communication.Functions.Properties;
using BrivaNo.Communication.PropertyWindows;
using DevExpress.XtraBars;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Xunit;
using Blockers = BrivaNo.Communication.Functions.Blockers.Dispatcher;

namespace BrivaNo.Tests
{
	/// <summary>
	/// New filters, log filters, device and printer filters, quarantines and rule groups from the
	/// main window's buttons, against the stand-in server.
	/// </summary>
	[Collection("Program")]
	public class BlockerTests
	{
		public BlockerTests(ProgramFixture program)
		{
			MainWindow.Open(program.Port);
		}

		static object Call(object target, string method, params object[] args)
		{
			return target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(target, args);
		}

		static object Field(object target, string name)
		{
			for (Type t = target.GetType(); t != null; t = t.BaseType)
			{
				FieldInfo f = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
				if (f != null)
					return f.GetValue(target);
			}
			return null;
		}

		/// <summary>Clicks the button as the tool bar does; the id of the blocker it made and its open property window.</summary>
		static long Click(BarItem button, IBlockerDispatcher kind, out IPropertyBase window)
		{
			long[] before = kind.GetBlockerIDs();
			typeof(BarItem).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(button, new object[] { null });
			long id = kind.GetBlockerIDs().Except(before).Single();
			window = ((PropertyWindowBase)Main_Begin.main.MY_dP_Properties.view_Properties_onPanels1.Controls[0]).getPropertiesWindow();
			Assert.Equal(id, window.BlockerID);
			return id;
		}

		[Fact]
		public void NewFilterSavesAPathAddedToItsList()
		{
			IPropertyBase window;
			long id = Click(Main_Begin.main.barButtonItem_MBTBFI_NewFilter, Blockers.filterDispatcher, out window);
			Assert.Equal("New Filter", window.name);
			// A row added in the path popup's grid is the only change.
			((DataTable)Field(window, "dataTablePath")).Rows.Add(new object[] { "C:\\Secret\\*", true });
			Assert.True(window.Modified());
			window.BlockerSave();
			Assert.Equal(new[] { "-C:\\Secret\\*" }, Blockers.filterDispatcher.GetFilterInfo(id).Path);
			Blockers.filterDispatcher.DeleteBlocker(id);
		}

		[Fact]
		public void FilterStoresTheTickedEventsAsTheirBits()
		{
			IPropertyBase window;
			long id = Click(Main_Begin.main.barButtonItem_MBTBFI_NewFilter, Blockers.filterDispatcher, out window);
			// Delete and Copy ticked in the Security popup.
			CheckedListBox events = (CheckedListBox)Field(Field(window, "securityEditor"), "checkedListBoxEvents");
			events.SetItemChecked(events.Items.IndexOf("Delete"), true);
			events.SetItemChecked(events.Items.IndexOf("Copy"), true);
			window.BlockerSave();
			Assert.Equal(6, Blockers.filterDispatcher.GetFilterInfo(id).Security);
			// Opened again, the window shows those two ticked.
			events = (CheckedListBox)Field(Field(FilterProperties.Create(id), "securityEditor"), "checkedListBoxEvents");
			Assert.Equal(new object[] { "Delete", "Copy" }, events.CheckedItems.Cast<object>());
			Blockers.filterDispatcher.DeleteBlocker(id);
		}

		[Fact]
		public void FilterKeepsItsDescriptionAndShowsItsListsWithoutFlags()
		{
			long id = Blockers.filterDispatcher.AddBlocker("Imported");
			CFilterDispatcher.FilterInfo info = new CFilterDispatcher.FilterInfo();
			info.name = "Imported";
			info.desctiprion = "From the old server";
			info.Processes = new[] { "+notepad.exe" };
			info.Path = new[] { "-E:\\Data" };
			Blockers.filterDispatcher.SetFilterInfo(id, info);
			FilterProperties window = FilterProperties.Create(id);
			DataRow row = ((DataTable)Field(window, "dataTableProperties")).Rows[0];
			Assert.Equal(new object[] { "", "notepad.exe", "E:\\Data" }, new[] { row["Users"], row["Processes"], row["Paths"] });
			// A user added to its list shows at once; the save keeps the description.
			((DataTable)Field(window, "dataTableUsers")).Rows.Add(new object[] { "anna" });
			Assert.Equal("anna", row["Users"]);
			window.BlockerSave();
			Assert.Equal("From the old server", Blockers.filterDispatcher.GetFilterInfo(id).desctiprion);
			Blockers.filterDispatcher.DeleteBlocker(id);
		}

		[Fact]
		public void NewLogFilterSavesItsProcessesWithoutFlags()
		{
			IPropertyBase window;
			long id = Click(Main_Begin.main.barButtonItem_MBTBLF_NewLogFilter, Blockers.logfilterDispatcher, out window);
			Assert.IsType<LogFilterProperties>(window);
			((DataTable)Field(window, "dataTableProcess")).Rows.Add(new object[] { "winword.exe" });
			window.BlockerSave();
			Assert.Equal(new[] { "winword.exe" }, Blockers.logfilterDispatcher.GetFilterInfo(id).Processes);
			Blockers.logfilterDispatcher.DeleteBlocker(id);
		}

		[Fact]
		public void DeviceMenuMakesADeviceFilter()
		{
			IPropertyBase window;
			long id = Click(Main_Begin.main.barButtonItem_MBTBDE_NewUSBcont, Blockers.specialDeviceDispatcher, out window);
			Assert.IsType<SpecialDeviceProperties>(window);
			Assert.Equal("New Special Device Filter", Blockers.specialDeviceDispatcher.GetBlockerName(id));
			// The filter blocks the kind's device.
			CSpecialDeviceDispatcher.SpecialDeviceInfo device = new CSpecialDeviceDispatcher.SpecialDeviceInfo();
			device.id = Blockers.specialDeviceDispatcher.GetSpecialDeviceFilterSpecialDeviceList(id).Single();
			Blockers.specialDeviceDispatcher.GetSpecialDeviceInfo(device);
			Assert.Equal(@"\Device\USBPDO-0", device.name);
			Blockers.specialDeviceDispatcher.DeleteBlocker(id);
		}

		static string DeviceName(long device)
		{
			CSpecialDeviceDispatcher.SpecialDeviceInfo info = new CSpecialDeviceDispatcher.SpecialDeviceInfo();
			info.id = device;
			Blockers.specialDeviceDispatcher.GetSpecialDeviceInfo(info);
			return info.name;
		}

		[Fact]
		public void ImportedDeviceFiltersBlockTheDeviceThatIsThere()
		{
			IPropertyBase window;
			long id = Click(Main_Begin.main.barButtonItem_MBTBDE_NewUSBcont, Blockers.specialDeviceDispatcher, out window);
			// The import looks the device up among those the window has loaded.
			MainWindow.Refresh(() => MainDatabase.GetDeviceByName(@"\Device\USBPDO-0") != 0);
			long[] devices = Blockers.specialDeviceDispatcher.GetSpecialDevices();
			long[] filters = Blockers.specialDeviceDispatcher.GetBlockerIDs();
			for (int i = 0; i < 2; i++)
			{
				Export export = new Export();
				Assert.True(Blockers.specialDeviceDispatcher.ExportToExport(export, 1, id, -1));
				new ImportHandler().Import(export);
			}
			Assert.Equal(devices, Blockers.specialDeviceDispatcher.GetSpecialDevices());
			long[] imported = Blockers.specialDeviceDispatcher.GetBlockerIDs().Except(filters).ToArray();
			Assert.Equal(2, imported.Length);
			Assert.All(imported, f => Assert.Equal(@"\Device\USBPDO-0", DeviceName(Blockers.specialDeviceDispatcher.GetSpecialDeviceFilterSpecialDeviceList(f).Single())));
			foreach (long f in imported.Concat(new[] { id }))
				Blockers.specialDeviceDispatcher.DeleteBlocker(f);
		}

		[Fact]
		public void NewPrinterFilterKeepsItsNewName()
		{
			IPropertyBase window;
			long id = Click(Main_Begin.main.barButtonItem_MBTBPRI_NewPrinter, Blockers.printerDispatcher, out window);
			((DataTable)Field(window, "dataTableProperties")).Rows[0]["Name"] = "Laser only";
			window.BlockerSave();
			Assert.Equal("Laser only", Blockers.printerDispatcher.GetBlockerName(id));
			Blockers.printerDispatcher.DeleteBlocker(id);
		}

		[Fact]
		public void NewQuarantineOpensItsWindow()
		{
			IPropertyBase window;
			long id = Click(Main_Begin.main.barButtonItem_MBTBQ_NewQuarantines, Blockers.quarantineDispatcher, out window);
			Assert.IsType<QuarantineProperties>(window);
			Assert.Equal("New Quarantine", window.name);
			Blockers.quarantineDispatcher.DeleteBlocker(id);
		}

		[Fact]
		public void NewRuleGroupKeepsADroppedFilterOverARefresh()
		{
			long filter = Blockers.filterDispatcher.AddBlocker("Member of a group");
			// The window's refresh thread may be loading the change already; the drop needs the filter's row.
			MainWindow.Refresh(() => MainDatabase.MainData.dataTableBlockers.Select(MainDatabase.MainData.dataColumnBlockerID.ColumnName + "=" + filter).Length > 0);
			IPropertyBase window;
			long group = Click(Main_Begin.main.barButtonItem_MBTBRG_NewGroup, Blockers.ruleDispatcher, out window);
			RuleTree tree = Main_Begin.main.dP_Rules1.ruleTree1;
			// What a drop from the Filters panel onto the group does.
			Call(tree, "AddBlocker", MainDatabase.GetRuleID(group, true), filter);
			Assert.Equal(new[] { filter }, Blockers.ruleDispatcher.GetGroupBlockers(group));
			MainDatabase.RefreshData();
			// Another group changes; this one does not.
			long other = Blockers.ruleDispatcher.AddBlocker("Other group");
			MainDatabase.RefreshData();
			Assert.Single(MainDatabase.MainData.dataTableRuleGroups.Select(MainDatabase.MainData.dataColumnRealID.ColumnName + "=" + filter + " and " +
				MainDatabase.MainData.dataColumnRuleGroupParentID.ColumnName + "=" + MainDatabase.GetRuleID(group, true)));
			Blockers.ruleDispatcher.DeleteBlocker(other);
			Blockers.ruleDispatcher.DeleteBlocker(group);
			Blockers.filterDispatcher.DeleteBlocker(filter);
		}

		[Fact]
		public void RuleTreeTakesTheDragInProgressOnly()
		{
			RuleTree tree = Main_Begin.main.dP_Rules1.ruleTree1;
			// A filter dragged before; a click on Root starts a drag of its own, which Mono drops at once with the earlier data.
			object earlier = CDragDropHandler.CreateDragData(new long[] { 1 }, MainDatabase.Types.Filter);
			object click = CDragDropHandler.CreateDragData(new long[] { 0 }, MainDatabase.Types.Role, CDragDropHandler.Source.RuleGroup);
			foreach (object data in new[] { earlier, click })
			{
				DragEventArgs e = new DragEventArgs((IDataObject)data, 0, 0, 0, DragDropEffects.All, DragDropEffects.None);
				Call(tree, "ruleTreeBase1_DragEnter", tree, e);
				Assert.Equal(data == click ? DragDropEffects.Move : DragDropEffects.None, e.Effect);
			}
		}

		[Fact]
		public void DeleteRemovesARuleGroupLoadedFromTheServer()
		{
			long group = Blockers.ruleDispatcher.AddBlocker("Loaded group");
			MainDatabase.DeleteAllTableRows();
			MainDatabase.RefreshData();
			RuleTree tree = Main_Begin.main.dP_Rules1.ruleTree1;
			TreeList list = (TreeList)Field(tree, "ruleTreeBase1");
			TreeListNode node = (TreeListNode)Call(tree, "findNode", group);
			list.Selection.Clear();
			list.Selection.Add(node);
			tree.DeleteSelection();
			Assert.DoesNotContain(group, Blockers.ruleDispatcher.GetBlockerIDs());
		}

		[Fact]
		public void DeletingTheNewestGroupLeavesItsSubgroupAtRoot()
		{
			MainDatabase db = MainDatabase.MainData;
			Func<long, DataRow[]> group = id => db.dataTableRuleGroups.Select(db.dataColumnRealID.ColumnName + "=" + id + " and " + db.dataColumnRuleGroupType.ColumnName + "=" + (short)MainDatabase.Types.Role);
			long sub = Blockers.ruleDispatcher.AddBlocker("GrpSub");
			long newest = Blockers.ruleDispatcher.AddBlocker("GrpTemp");
			Assert.True(Blockers.ruleDispatcher.SetParent(newest, sub));
			MainWindow.Refresh(() => group(sub).Any(r => (long)r[db.dataColumnRuleGroupParentID] == MainDatabase.GetRuleID(newest, true)));
			Assert.True(Blockers.ruleDispatcher.DeleteBlocker(newest));
			MainWindow.Refresh(() => group(newest).Length == 0);
			Assert.Equal(new[] { 0L }, group(sub).Select(r => (long)r[db.dataColumnRuleGroupParentID]));
			Blockers.ruleDispatcher.DeleteBlocker(sub);
		}
	}
}
