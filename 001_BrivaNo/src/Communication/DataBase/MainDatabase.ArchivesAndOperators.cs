using System;
using System.Collections.Generic;
using System.Data;

using BrivaNo.Communication.Functions.ServerConsole;

namespace BrivaNo.Communication.DataBase
{
	/// <summary>
	/// The archive and operator refreshers, the reset before a full reload, and the notices of
	/// blocker changes.
	/// </summary>
	public partial class MainDatabase
	{
		/// <summary>
		/// Merges the server's archives into the archive table; row 0 ("Real-time Logs") stays.
		/// </summary>
		public static void RefreshArchives()
		{
			if (!Functions.UpdateChecker.updater.NeedsUpdate(ServerCommunication.MessageTypes.Updates.ARCHIVE))
			{
				return;
			}
			long[] ids = Functions.Archive.Dispatcher.GetArchiveList();
			List<long> known = new List<long>();
			foreach (DataRow row in MainData.dataTableArchives.Select())
			{
				long id = (long)row[MainData.dataColumnArchiveID];
				if (id == 0)
				{
					continue;
				}
				if (Array.IndexOf(ids, id) < 0)
				{
					RemoveRow(MainData.dataTableArchives, row);
				}
				else
				{
					SetRowItemArray_Safe(row, id, Functions.Archive.Dispatcher.GetArchiveName(id));
					known.Add(id);
				}
			}
			foreach (long id in ids)
			{
				if (id == 0 || known.Contains(id))
				{
					continue;
				}
				DataRow row = MainData.dataTableArchives.NewRow();
				row.ItemArray = new object[] { id, Functions.Archive.Dispatcher.GetArchiveName(id) };
				AddRow(MainData.dataTableArchives, row);
			}
		}

		/// <summary>
		/// Merges the server's operators into the operator table; name and e-mail are asked again
		/// only when the operator's update time changed.
		/// </summary>
		public static void RefreshOperators()
		{
			if (!Functions.UpdateChecker.updater.NeedsUpdate(ServerCommunication.MessageTypes.Updates.OPERATOR))
			{
				return;
			}
			long[] ids = Functions.Operators.Dispatcher.GetIDs();
			Dictionary<long, DataRow> rows = new Dictionary<long, DataRow>();
			foreach (DataRow row in MainData.dataTableOperators.Select())
			{
				long id = (long)row[MainData.dataColumnOperatorID];
				if (Array.IndexOf(ids, id) < 0)
				{
					RemoveRow(MainData.dataTableOperators, row);
				}
				else
				{
					rows[id] = row;
				}
			}
			foreach (long id in ids)
			{
				long time = Functions.UpdateChecker.updater.GetUpdateTime(ServerCommunication.MessageTypes.Updates.OPERATOR, id);
				DataRow row;
				if (rows.TryGetValue(id, out row))
				{
					if (!(row[MainData.dataColumnOperatorTimeStamp] is long) || (long)row[MainData.dataColumnOperatorTimeStamp] != time)
					{
						SetRowItemArray_Safe(row, id, Functions.Operators.Dispatcher.GetName(id), Functions.Operators.Dispatcher.GetEmail(id), time);
					}
				}
				else
				{
					row = MainData.dataTableOperators.NewRow();
					row.ItemArray = new object[] { id, Functions.Operators.Dispatcher.GetName(id), Functions.Operators.Dispatcher.GetEmail(id), time };
					AddRow(MainData.dataTableOperators, row);
				}
			}
		}

		/// <summary>
		/// Empties the tables the server fills (children first) and forgets the update times, so the
		/// next RefreshData loads everything again; the fixed rows are put back. The language and
		/// code-to-label tables stay.
		/// </summary>
		public static void DeleteAllTableRows()
		{
			DataTable[] tables = new DataTable[] {
				MainData.dataTableAutoReportRunClients,
				MainData.dataTableAutoReportRuns,
				MainData.dataTableAutoReports,
				MainData.dataTableHostGroupHosts,
				MainData.dataTableHostBlockers,
				MainData.dataTableHostGroupBlockers,
				MainData.HostTreeListTable,
				MainData.dataTableHosts,
				MainData.dataTableHostGroups,
				MainData.dataTableRuleGroups,
				MainData.dataTableBlockers,
				MainData.dataTableSpecialDevices,
				MainData.dataTablePrinters,
				MainData.dataTableArchives,
				MainData.dataTableOperators,
				MainData.dataTableInstallPackage,
				MainData.dataTableLicenses,
				MainData.dataTableDeniedCommands
			};
			foreach (DataTable table in tables)
			{
				ServerConsolePage.SafeClear(table);
			}
			MainData.DeniedCommandsSet = false;
			RuleIDCollector = null;
			Functions.UpdateChecker.nullUpdates();
			MainData.InitTreeListData();
		}

		/// <summary>
		/// Translates the labels of the code-to-label table again from their default names (after
		/// the language changed).
		/// </summary>
		public static void RefreshNewDeviceActionTable()
		{
			foreach (DataRow row in MainData.dataTableNewDeviceAction.Select())
			{
				if (row[MainData.dataColumnNewDeviceActionDefaultName] is string)
				{
					row[MainData.dataColumnNewDeviceActionName] = GetString((string)row[MainData.dataColumnNewDeviceActionDefaultName]);
				}
			}
		}

		/// <summary>
		/// Tells the user that a blocker of this type was created or deleted on the server.
		/// </summary>
		public void blockerCommWindow(Types type, ItemCollectionCommWindow.MessageTypes kind, string name)
		{
			ItemCollectionCommWindow.Show(type, kind, name);
		}
	}
}
