/*
 * Keeps local DataTables in step with lists fetched from the server: install packages, rule
 * groups, special devices, printer targets and the runs of an auto report. Each refresh method
 * sorts the server IDs, selects the local rows ordered by the same ID, and walks both arrays with
 * two indexes like a merge. Matching IDs may be updated, an ID only on the server is added, and an
 * ID only held locally is removed, sometimes only under a type condition. Trailing loops handle
 * whatever is left once one array runs out. Rows are added and removed through AddRow and
 * RemoveRow, and most in-place edits lock the table's Rows.SyncRoot.
 */
using System;
using BrivaNo.Communication.ServerCommunication;
using BrivaNo.Communication.ServerCommunication.TCPQueries;
using BrivaNo.Communication.DataBase;
using BrivaNo.Communication.Functions.Blockers;
using System.Windows.Forms;

namespace BrivaNo.Communication.DataBase
{
	public partial class MainDatabase : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Runs the merge only when the update checker reports pending package updates. Example:
		/// server IDs [3,5,8] and local rows [3,4,8]. 3 matches and is rewritten only if its
		/// timestamp changed. Next, 5 &gt; 4, so local 4 is removed if its type qualifies. Then 5
		/// &lt; 8, so 5 is added. Finally 8 matches.
		/// </summary>
		public static void RefreshInstallPackage()
		{
			if (Functions.UpdateChecker.updater.NeedsUpdate (MessageTypes.Updates.UPDATEPACKAGE))
			{
				long [] PackageList = Functions.AutoUpdate.Dispatcher.GetPackageList ( );
				// The merge is correct only if both sides are ascending; the rows below are
				// selected already sorted by package ID.
				sort (PackageList);
				
				System.Data.DataRow [] rows = MainData.dataTableInstallPackage.Select ("", MainData.dataColumnInstallPackageId.ColumnName);

				int i = 0, j = 0;
				while (i < PackageList.Length && j < rows.Length)
					try
					{
						// If reading or casting a cell throws, for example on a DBNull, the outer
						// catch advances only j. The same server ID is then compared with the next
						// local row.
						if (PackageList [i] == (long) rows [j] [MainData.dataColumnInstallPackageId])
						{
							// The package info is fetched again only when the server timestamp
							// differs from the stored one. Unchanged packages therefore cost no
							// dispatcher query.
							long timestamp = Functions.UpdateChecker.updater.GetUpdateTime (Communication.ServerCommunication.MessageTypes.Updates.UPDATEPACKAGE, PackageList [i]);
							if (timestamp != (long) rows [j] [MainData.dataColumnInstallPackageTimestamp])
							{
								Communication.Functions.AutoUpdate.Dispatcher.PackageInfo info = Functions.AutoUpdate.Dispatcher.GetPackageInfo (PackageList [i]);
								lock (MainData.dataTableInstallPackage.Rows.SyncRoot)
								{
									rows [j] [MainData.dataColumnInstallPackageType] = info.type;
									rows [j] [MainData.dataColumnInstallPackageRevision] = BuildRevisionString (info.revision);
									rows [j] [MainData.dataColumnInstallPackageTimestamp] = timestamp;
								}
							}
							i++;
							j++;
						}
						else if (PackageList [i] < (long) rows [j] [MainData.dataColumnInstallPackageId])
						{
							System.Data.DataRow row = MainData.dataTableInstallPackage.NewRow();
							long timestamp = Functions.UpdateChecker.updater.GetUpdateTime (Communication.ServerCommunication.MessageTypes.Updates.UPDATEPACKAGE, PackageList [i]);
							Communication.Functions.AutoUpdate.Dispatcher.PackageInfo info = Functions.AutoUpdate.Dispatcher.GetPackageInfo (PackageList [i]);
							// The value order must follow the table's column order: type, package
							// ID, revision string, timestamp.
							row.ItemArray = new object [] { info.type, PackageList [i], BuildRevisionString (info.revision), timestamp };
							AddRow (MainData.dataTableInstallPackage, row);
							i++;
						}
						else
						{
							try
							{
								// Rows whose type is below EOSCCSERVER stay in the table even when
								// the server no longer lists them.
								if ((long) rows [j] [MainData.dataColumnInstallPackageType] >= (short) ServerCommunication.MessageTypes.Header.EOSCCSERVER)
								{
									// All rows with this ID are removed first, then the selected
									// row itself. If that row has already left the table, the
									// RowNotInTableException below is swallowed and the merge
									// moves on.
									DeleteCondition (MainData.dataTableInstallPackage, MainData.dataColumnInstallPackageId.ColumnName + " = " + ((long) rows [j] [MainData.dataColumnInstallPackageId]).ToString ( ));
									RemoveRow (MainData.dataTableInstallPackage, rows [j]);
								}
							}
							catch (System.Data.RowNotInTableException e)
							{
								Logger.DoNothing (e);
							}
							j++;
						}
					}
					catch (System.Exception e)
					{
						Logger.DoNothing (e);
						j++;
					}
				
				// Server IDs greater than every local ID are appended here.
				while (i < PackageList.Length)
				{
					System.Data.DataRow newRow = MainData.dataTableInstallPackage.NewRow ();
					long timestamp = Functions.UpdateChecker.updater.GetUpdateTime (Communication.ServerCommunication.MessageTypes.Updates.UPDATEPACKAGE, PackageList [i]);
					Communication.Functions.AutoUpdate.Dispatcher.PackageInfo info = Functions.AutoUpdate.Dispatcher.GetPackageInfo (PackageList [i]);
					newRow.ItemArray = new object [] { info.type, PackageList [i], BuildRevisionString (info.revision), timestamp};
					AddRow (MainData.dataTableInstallPackage, newRow);
					i++;
				}

				// Local rows beyond the last server ID are removed under the same type rule as
				// inside the merge.
				for (; j < rows.Length; j++)
				{
					try
					{
						if ((long) rows [j] [MainData.dataColumnInstallPackageType] >= (short) ServerCommunication.MessageTypes.Header.EOSCCSERVER)
						{
							DeleteCondition (MainData.dataTableInstallPackage, MainData.dataColumnInstallPackageId.ColumnName + " = " + ((long) rows [j] [MainData.dataColumnInstallPackageId]).ToString ( ));
							RemoveRow (MainData.dataTableInstallPackage, rows [j]);
						}
					}
					catch (System.Data.RowNotInTableException e)
					{
						Logger.DoNothing (e);
					}
				}

				try
				{
					// Refreshes the toolbar's row state after the merge. Any exception is ignored,
					// so a UI failure cannot undo or interrupt the table update.
					Main_Begin.main.autoInstall_toolbars1.refreshRowState ( );
				}
				catch
				{ }
			}
		}

		/// <summary>
		/// Runs the same ordered merge for rule groups. Only group rows with a nonzero real ID take
		/// part; the members of a group are merged by RefreshGroupBlockers.
		/// </summary>
		public static void RefreshRuleGroups()
		{
			if (Functions.UpdateChecker.updater.NeedsUpdate(Communication.ServerCommunication.MessageTypes.Updates.RULE_GROUP))
			{
				// The dispatcher is taken from the shared array by index and cast. If a different
				// type is stored there, the cast throws before any row is touched.
				CRuleGroupDispatcher rd = (CRuleGroupDispatcher) Communication.Functions.Blockers.Dispatcher.Discpatchers [(int) Communication.ServerCommunication.MessageTypes.DispatchIndex.RULEGROUP];
				long [] ruleGroups = rd.GetBlockerIDs ( );
				sort (ruleGroups);
				// Only Role rows with a nonzero real ID are selected, ordered by real ID. Groups
				// with real ID 0 are never matched or removed by this merge.
				System.Data.DataRow [] rows = MainData.dataTableRuleGroups.Select (MainData.dataColumnRealID.ColumnName + "<> 0 and " + MainData.dataColumnRuleGroupType.ColumnName + " = " + (short) MainDatabase.Types.Role, MainData.dataColumnRealID.ColumnName);
				int i = 0, j = 0;
				while (i < ruleGroups.Length && j < rows.Length)
					try
					{
						if (ruleGroups [i] == (long) rows [j] [MainData.dataColumnRealID])
						{
							long timestamp = Functions.UpdateChecker.updater.GetUpdateTime (Communication.ServerCommunication.MessageTypes.Updates.RULE_GROUP, ruleGroups [i]);
							if (timestamp != (long) rows [j] [MainData.dataColumnRuleGroupTime])
							{
								string name = rd.GetBlockerName (ruleGroups [i]);
								// The server's parent ID is passed through GetRuleID before it is
								// stored in the parent column.
								long parent = GetRuleID (rd.GetGroupParent (ruleGroups [i]), true);
								lock (MainData.dataTableRuleGroups.Rows.SyncRoot)
								{
									rows [j] [MainData.dataColumnRuleGroupParentID] = parent;
									rows [j] [MainData.dataColumnRuleGroupName] = name;
									rows [j] [MainData.dataColumnRuleGroupTime] = timestamp;
								}
								// Group members are merged again only when the group's timestamp
								// changed, and only after the row itself has been updated.
								RefreshGroupBlockers (ruleGroups [i], rd);
							}
							i++;
							j++;
						}
						else if (ruleGroups [i] < (long) rows [j] [MainData.dataColumnRealID])
						{
							System.Data.DataRow row = MainData.dataTableRuleGroups.NewRow();
							string name = rd.GetBlockerName (ruleGroups [i]);
							long parent = GetRuleID (rd.GetGroupParent (ruleGroups [i]), true);
							long timestamp = Functions.UpdateChecker.updater.GetUpdateTime (Communication.ServerCommunication.MessageTypes.Updates.RULE_GROUP, ruleGroups [i]);
							// Values in column order: local ID from GetRuleID, parent, name, type
							// as short, timestamp, server real ID, and the Role value again as the
							// last column.
							row.ItemArray = new object [] { GetRuleID (ruleGroups [i], true), parent, name, (short) MainDatabase.Types.Role, timestamp, ruleGroups [i], MainDatabase.Types.Role };
							AddRow (MainData.dataTableRuleGroups, row);

							RefreshGroupBlockers (ruleGroups [i], rd);
							i++;
						}
						else
						{
							try
							{
								// Only rows whose type is at least EOSCCSERVER are removed; other
								// stale groups are kept.
								if ((short) rows [j] [MainData.dataColumnRuleGroupType] >= (short) ServerCommunication.MessageTypes.Header.EOSCCSERVER)
									RemoveRuleGroup (rows [j]);
							}
							catch (System.Data.RowNotInTableException e)
							{
								Logger.DoNothing (e);
							}
							j++;
						}
					}
					catch (System.Exception e)
					{
						Logger.DoNothing (e);
						j++;
					}
				// Server groups beyond the last local real ID are added, and their members merged.
				while (i < ruleGroups.Length)
				{
					System.Data.DataRow newRow = MainData.dataTableRuleGroups.NewRow();
					string name = rd.GetBlockerName (ruleGroups [i]);
					long parent = GetRuleID (rd.GetGroupParent (ruleGroups [i]), true);
					long timestamp = Functions.UpdateChecker.updater.GetUpdateTime (Communication.ServerCommunication.MessageTypes.Updates.RULE_GROUP, ruleGroups [i]);
					newRow.ItemArray = new object [] { GetRuleID (ruleGroups [i], true), parent, name, (short) MainDatabase.Types.Role, timestamp, ruleGroups [i], MainDatabase.Types.Role };
					AddRow (MainData.dataTableRuleGroups, newRow);
					RefreshGroupBlockers (ruleGroups [i], rd);
					i++;
				}

				// Leftover local groups are removed under the same type rule.
				for (; j < rows.Length; j++)
				{
					try
					{
						if ((short) rows [j] [MainData.dataColumnRuleGroupType] >= (short) ServerCommunication.MessageTypes.Header.EOSCCSERVER)
							RemoveRuleGroup (rows [j]);
					}
					catch (System.Data.RowNotInTableException e)
					{
						Logger.DoNothing (e);
					}
				}
			}
		}

		/// <summary>
		/// Removes a group row that the server no longer has.
		/// </summary>
		static void RemoveRuleGroup (System.Data.DataRow group)
		{
			// The order matters because every step reads the group's ID from the row. First, rows
			// under this group that are not Role (its members) are deleted. Next, child groups are
			// detached. Only then is the group row removed.
			DeleteCondition (MainData.dataTableRuleGroups, "(" + MainData.dataColumnRuleGroupParentID.ColumnName + " = " + ((long) group [MainData.dataColumnRuleGroupID]).ToString ( ) + ")and(" +
															MainData.dataColumnRuleGroupType.ColumnName + " <> " + ((short) (MainDatabase.Types.Role)).ToString ( ) + ")");
			lock (MainData.dataTableRuleGroups)
			{
				System.Data.DataRow [] children = MainData.dataTableRuleGroups.Select ("(" + MainData.dataColumnRuleGroupParentID.ColumnName + " = " + ((long) group [MainData.dataColumnRuleGroupID]).ToString ( ) + ")and(" +
																						MainData.dataColumnRuleGroupType.ColumnName + " = " + ((short) (MainDatabase.Types.Role)).ToString ( ) + ")");
				foreach (System.Data.DataRow child in children)
				{
					// A child group is kept rather than deleted and moves to the root by taking
					// parent 0.
					child [MainData.dataColumnRuleGroupParentID] = 0;   // root node
				}
			}
			RemoveRow (MainData.dataTableRuleGroups, group);
		}

		/// <summary>
		/// Here i walks the local rows and j walks the server IDs. This is the reverse of the two
		/// methods above.
		/// </summary>
		public static void RefreshSpecialDevices()
		{
			if(Functions.UpdateChecker.updater.NeedsUpdate(Communication.ServerCommunication.MessageTypes.Updates.SPECIALDEVICE))
			{
				CSpecialDeviceDispatcher switchDispatcher = (CSpecialDeviceDispatcher) Communication.Functions.Blockers.Dispatcher.Discpatchers [(int) Communication.ServerCommunication.MessageTypes.DispatchIndex.SPECIAL_DEVICE];
				long [] switches = switchDispatcher.GetSpecialDevices();
				sort(switches);
				System.Data.DataRow [] rows = MainData.dataTableSpecialDevices.Select("", MainData.dataColumnSpecialDeviceID.ColumnName);
				int i = 0, j = 0;
				// Unlike the install package and rule group merges, there is no timestamp or type
				// check here. Every matched row is rewritten and every local-only row is removed.
				while(i < rows.Length && j < switches.Length)
					if((long) rows [i] [MainData.dataColumnSpecialDeviceID] == switches[j])
					{
						CSpecialDeviceDispatcher.SpecialDeviceInfo info = new CSpecialDeviceDispatcher.SpecialDeviceInfo();
						info.id = switches[j];
						// Name and description are preset to empty strings before the dispatcher
						// fills the info. Any field the call leaves unset is then written as ""
						// rather than null.
						info.name = info.description = "";
						switchDispatcher.GetSpecialDeviceInfo(info);
						lock(MainData.dataTableSpecialDevices.Rows.SyncRoot)
							rows [i].ItemArray = new object [] {info.id, info.name, info.description, info.capability};
						i++;
						j++;
					}
					else if((long) rows [i] [MainData.dataColumnSpecialDeviceID] < switches[j])
					{
						// A local ID smaller than the current server ID cannot appear later in the
						// sorted server list, so the row is stale. Example: local [2,7] against
						// server [7] removes 2 and then matches 7.
						RemoveRow(MainData.dataTableSpecialDevices, rows [i]);
						i++;
					}
					else
					{
						// A server ID smaller than the current local ID has no row yet, so a row
						// is built from the dispatcher's info and added.
						System.Data.DataRow row = MainData.dataTableSpecialDevices.NewRow();
						CSpecialDeviceDispatcher.SpecialDeviceInfo info = new CSpecialDeviceDispatcher.SpecialDeviceInfo();
						info.id = switches[j];
						info.name = "";
						info.description = "";
						info.capability = 0;
						switchDispatcher.GetSpecialDeviceInfo(info);
						row.ItemArray = new object [] { info.id, info.name, info.description, info.capability };
						AddRow(MainData.dataTableSpecialDevices, row);
						j++;
					}
				// Local rows left after the server list ends are all stale.
				while(i < rows.Length)
				{
					RemoveRow(MainData.dataTableSpecialDevices, rows [i]);
					i++;
				}
				// Server IDs left after the local rows end are all new.
				for(; j < switches.Length; j++)
				{
					System.Data.DataRow row = MainData.dataTableSpecialDevices.NewRow();
					CSpecialDeviceDispatcher.SpecialDeviceInfo info = new CSpecialDeviceDispatcher.SpecialDeviceInfo();
					info.id = switches[j];
					info.name = "";
					info.description = "";
					info.capability = 0;
					switchDispatcher.GetSpecialDeviceInfo(info);
					row.ItemArray = new object [] { info.id, info.name, info.description, info.capability };
					AddRow(MainData.dataTableSpecialDevices, row);
				}
			}
		}

		public static void RefreshPrinterTargets()
		{
			if(Functions.UpdateChecker.updater.NeedsUpdate(Communication.ServerCommunication.MessageTypes.Updates.PRINTER_RULE_TARGET))
			{
				// The printer dispatcher is a static field rather than an entry in the dispatcher
				// array. Its GetSpecialDevices call supplies the printer IDs for this merge.
				CPrinterDispatcher PrinterDispatcher = Functions.Blockers.Dispatcher.printerDispatcher;
				long [] Printers = PrinterDispatcher.GetSpecialDevices();
				sort(Printers);
				System.Data.DataRow [] rows = MainData.dataTablePrinters.Select("", MainData.dataColumnPrinterID.ColumnName);
				int i = 0, j = 0;
				// Same merge as for special devices, with three columns and no capability. Here a
				// failed removal is logged and skipped instead of ending the refresh.
				while(i < rows.Length && j < Printers.Length)
					if((long) rows [i] [MainData.dataColumnPrinterID] == Printers [j])
					{
						CPrinterDispatcher.CPrinterInfo info = new CPrinterDispatcher.CPrinterInfo();
						info.id = Printers [j];
						info.name = "";
						info.description = "";
						PrinterDispatcher.GetPrinterTargetInfo(info);
						lock(MainData.dataTablePrinters.Rows.SyncRoot)
							rows [i].ItemArray = new object [] { info.id, info.name, info.description };
						i++;
						j++;
					}
					else if((long) rows [i] [MainData.dataColumnPrinterID] < Printers [j])
					{
						try
						{
							RemoveRow(MainData.dataTablePrinters, rows [i]);
						}
						catch (System.Exception e)
						{
							Logger.DoNothing(e);
						}
						
						i++;
					}
					else
					{
						System.Data.DataRow row = MainData.dataTablePrinters.NewRow();
						CPrinterDispatcher.CPrinterInfo info = new CPrinterDispatcher.CPrinterInfo();
						info.id = Printers [j];
						info.name = "";
						info.description = "";
						PrinterDispatcher.GetPrinterTargetInfo(info);
						row.ItemArray = new object[] {info.id, info.name, info.description};
						AddRow(MainData.dataTablePrinters, row);
						j++;
					}
				// Stale printer rows left after the server list ends are removed one by one. A
				// failure on one row does not stop the others.
				while(i < rows.Length)
				{
					try
					{
						RemoveRow(MainData.dataTablePrinters, rows [i]);
					}
					catch (System.Exception e)
					{ 
						Logger.DoNothing(e);
					}
					
					i++;
				}
				for(; j < Printers.Length; j++)
				{
					System.Data.DataRow row = MainData.dataTablePrinters.NewRow();
					CPrinterDispatcher.CPrinterInfo info = new CPrinterDispatcher.CPrinterInfo();
					info.id = Printers [j];
					info.name = "";
					info.description = "";
					PrinterDispatcher.GetPrinterTargetInfo(info);
					row.ItemArray = new object[] { info.id, info.name, info.description};
					AddRow(MainData.dataTablePrinters, row);
				}
			}
		}

		/// <summary>
		/// Removes every row matching a DataTable filter expression. No match does nothing. A
		/// failure on one row goes to Logger.DoNothing and the loop continues with the rest.
		/// </summary>
		public static void DeleteCondition(System.Data.DataTable table, string condition)
		{
			System.Data.DataRow [] rows = table.Select(condition);
			foreach(System.Data.DataRow row in rows)
			{
				try
				{
					RemoveRow(table, row);
				}
				catch (System.Exception e)
				{
					Logger.DoNothing(e);
				}
			}
		}

		/// <summary>
		/// Returns the first host row with this ID, or null if none exists.
		/// </summary>
		public static System.Data.DataRow findHostRow(long id)
		{
			System.Data.DataRow [] rows = MainData.dataTableHosts.Select (MainData.dataColumnHostID.ColumnName + "=" + id.ToString ( ));
			if (rows.Length > 0)
				return rows [0];
			return null;
		}

		/// <summary>
		/// Returns the first host group row with this ID, or null if none exists.
		/// </summary>
		public static System.Data.DataRow findHostGroupRow(long id)
		{
			System.Data.DataRow [] rows = MainData.dataTableHostGroups.Select (MainData.dataColumnHostGroupID.ColumnName + "=" + id.ToString ( ));
			if(rows.Length > 0)
				return rows [0];
			return null;
		}

		public static string GetHostName(long id)
		{
			// Adding the DataColumn to a string uses its ToString, which gives the column name
			// when the column has no expression. The method returns "" both when no host matches
			// and when the name cell cannot be read as a string.
			System.Data.DataRow [] rows = MainData.dataTableHosts.Select (MainData.dataColumnHostID + " = " + id.ToString ( ));
			if(rows.Length > 0)
			{
				string name = "";
				try
				{
					lock(MainData.dataTableHosts.Rows.SyncRoot)
						name = (string) rows [0] [MainData.dataColumnHostName];
				}
				catch (System.Exception e)
				{ 
					Logger.DoNothing(e);
				}
				return name;
			}
			return "";
		}

		/// <summary>
		/// Unlike GetHostName, nothing is caught here. A name cell that is not a string throws to
		/// the caller.
		/// </summary>
		public static string GetHostGroupName(long id)
		{
			System.Data.DataRow [] rows = MainData.dataTableHostGroups.Select (MainData.dataColumnHostGroupID + " = " + id.ToString ( ));
			if(rows.Length > 0)
				return (string) rows [0] [MainData.dataColumnHostGroupName];
			return "";
		}

		/// <summary>
		/// Adds one client row per client ID of the run: run ID, client ID, and the host name,
		/// which is "" for an unknown host.
		/// </summary>
		private static void GetReportRunClients(Functions.AutoReport.Dispatcher.RunInfo info)
		{
			for(int j = 0; j < info.clients.Length; j++)
			{
				System.Data.DataRow newRow = MainData.dataTableAutoReportRunClients.NewRow();
				newRow.ItemArray = new object [] {info.ID, info.clients [j], GetHostName(info.clients [j])};
				AddRow(MainData.dataTableAutoReportRunClients, newRow);
			}
		}

		/// <summary>
		/// Each run's client rows are deleted before the run row, while the run ID can still be
		/// read from it. The run row is then taken out directly with Rows.Remove, inside the lock.
		/// </summary>
		private static void DeleteAutoReportRun(long id)
		{
		    lock (MainData.dataTableAutoReportRuns.Rows.SyncRoot)
		    {

                System.Data.DataRow[] rows = MainData.dataTableAutoReportRuns.Select(MainData.dataColumnAutoReportReportID.ColumnName + "=" + id.ToString());
                foreach (System.Data.DataRow row in rows)
                {
                    long runId = (long) row[MainData.dataColumnAutoReportRunID];
                    DeleteCondition(MainData.dataTableAutoReportRunClients,
                                    MainData.dataColumnAutoReportRunClientRunID.ColumnName + "=" + runId);
                    MainData.dataTableAutoReportRuns.Rows.Remove(row);
                }
		    }
		}

		/// <summary>
		/// Merges the stored runs of one auto report with the server's run list. If the server
		/// reports the info as invalid, the method returns and leaves the tables untouched.
		/// </summary>
		private static void GetAutoReport(long autoReport, string reportname, int startType)
		{
			System.Data.DataRow [] rows = MainData.dataTableAutoReportRuns.Select(MainData.dataColumnAutoReportReportID.ColumnName + " = " + autoReport.ToString(), MainData.dataColumnAutoReportRunID.ColumnName);
			Communication.Functions.AutoReport.Dispatcher.AutoReportInfo info = Communication.Functions.AutoReport.Dispatcher.QueryAutoReport(autoReport);
			if(!info.valid)
				return;
			// The merge relies on the runs being in ascending ID order, matching the rows selected
			// by run ID above.
			Sorter.Sort(info.runsInfo.runs);
			int i = 0, j = 0;
			while(i < rows.Length && j < info.runsInfo.runs.Length)
				if((long) rows [i] [MainData.dataColumnAutoReportRunID] == info.runsInfo.runs [j].ID)
				{
					// Runs present on both sides are left as they are; existing run rows are never
					// rewritten.
					i++;
					j++;
				}
				else if((long) rows [i] [MainData.dataColumnAutoReportRunID] < info.runsInfo.runs [j].ID)
				{
					// A stale run loses its client rows first, then its run row.
					DeleteCondition(MainData.dataTableAutoReportRunClients, MainData.dataColumnAutoReportRunClientRunID.ColumnName + "=" + ((long) rows [i] [MainData.dataColumnAutoReportRunID]).ToString());
					RemoveRow(MainData.dataTableAutoReportRuns, rows [i]);
					i++;
				}
				else
				{
					System.Data.DataRow row = MainData.dataTableAutoReportRuns.NewRow();
					// Values in column order: run ID, report ID, report name, elements, blocked
					// elements, start time, stop time, start type. The run's clients are added
					// right after.
					row.ItemArray = new object [] { info.runsInfo.runs [j].ID, autoReport, reportname, info.runsInfo.runs [j].elements, info.runsInfo.runs [j].blockedElements, info.runsInfo.runs [j].startTime, info.runsInfo.runs [j].stopTime, startType};
					AddRow (MainData.dataTableAutoReportRuns, row);
					GetReportRunClients(info.runsInfo.runs [j]);
					j++;
				}

			// Local runs beyond the server's last run ID are stale and are removed together with
			// their clients.
			while(i < rows.Length)
			{
				DeleteCondition (MainData.dataTableAutoReportRunClients, MainData.dataColumnAutoReportRunClientRunID.ColumnName + "=" + ((long) rows [i] [MainData.dataColumnAutoReportRunID]).ToString ( ));
				RemoveRow(MainData.dataTableAutoReportRuns, rows [i]);
				i++;
			}

			// Server runs beyond the last local run ID are added together with their clients.
			for(; j < info.runsInfo.runs.Length; j++)
			{
				System.Data.DataRow row = MainData.dataTableAutoReportRuns.NewRow();
				row.ItemArray = new object [] { info.runsInfo.runs [j].ID, autoReport, reportname, info.runsInfo.runs [j].elements, info.runsInfo.runs [j].blockedElements, info.runsInfo.runs [j].startTime, info.runsInfo.runs [j].stopTime, startType};
				AddRow(MainData.dataTableAutoReportRuns, row);
				GetReportRunClients(info.runsInfo.runs [j]);
			}
		}

		/// <summary>
		/// The runs are found by the report's ID, so they are deleted before the report row is
		/// removed.
		/// </summary>
		public static void RemoveAutoReportRow(System.Data.DataRow row)
		{
			DeleteAutoReportRun((long) row [MainData.dataColumnAutoReportID]);
			RemoveRow (MainData.dataTableAutoReports, row);
		}
	}
}
