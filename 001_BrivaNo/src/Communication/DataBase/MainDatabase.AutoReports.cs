/*
 * Brings the auto-report rows in MainData into line with the report IDs the dispatcher returns, by
 * walking two ID-ordered sequences side by side. A row whose ID is in both has its fields
 * refreshed when its update time has changed, a new ID becomes a new row, and a row whose ID is
 * gone is removed. Each added or refreshed report is also passed to GetAutoReport with its ID,
 * name and start type. Two small helpers read and copy new-device-action names.
 */
using System;
using System.Data;
using System.Windows.Forms;
using BrivaNo;
using BrivaNo.Communication.Functions;
using BrivaNo.Communication.ServerCommunication;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList;


namespace BrivaNo.Communication.DataBase
{
	public partial class MainDatabase : UserControl
	{
		public static void RefreshAutoReports()
		{
			
			// Nothing is queried or changed unless the updater reports pending auto-report
			// changes.
			if (!UpdateChecker.updater.NeedsUpdate(MessageTypes.Updates.AUTOREPORT))
			{
				return;
			}


			long[] arAutoReportID;

			long newTimeStamp = 0;
			
			arAutoReportID = Functions.AutoReport.Dispatcher.GetAutoReports();
			sort(arAutoReportID);
			// An empty filter selects all rows, and the sort string orders them by the ID column.
			// The merge below assumes both sequences are ascending. Because the rows are a
			// snapshot array, removing rows during the merge does not shift the indices.
			DataRow[] rowsAutoReport = MainData.dataTableAutoReports.Select("",MainData.dataColumnAutoReportID.ColumnName);

			int control = 0;
			int counter2 = 0;
			int rowsAutoReportLen = rowsAutoReport.Length;
			
			// Example with IDs [2,5,7] and rows [2,3,7]: 2 matches and both indices advance; 5 is
			// greater than 3, so row 3 is removed; 5 is less than 7, so a row for 5 is added; then
			// 7 matches.
			while (control < arAutoReportID.Length && counter2 < rowsAutoReportLen)
			{
				if (arAutoReportID[control] == (long)rowsAutoReport[counter2] [MainData.dataColumnAutoReportID])
				{
					newTimeStamp = UpdateChecker.updater.GetUpdateTime(MessageTypes.Updates.AUTOREPORT, arAutoReportID[control]);
					// An unchanged update time skips the query entirely.
					if (newTimeStamp != (long)rowsAutoReport[counter2] [MainData.dataColumnAutoReportTimeStamp])
					{
						// The new time is stored before the query runs. If the query's reportID
						// does not match, the row keeps the new time but its old fields.
						rowsAutoReport[counter2] [MainData.dataColumnAutoReportTimeStamp] = newTimeStamp;
						
						Functions.AutoReport.Dispatcher.BaseInfo temp = Functions.AutoReport.Dispatcher.QueryBaseInfo(arAutoReportID[control]);
						
						// Returned info whose reportID differs from the requested one is ignored.
						if (temp.reportID == arAutoReportID[control])
						{
							// Only the field writes are made under the table's Rows.SyncRoot lock.
							// The timestamp write above happens outside it.
							lock (MainData.dataTableAutoReports.Rows.SyncRoot)
							{
								rowsAutoReport[counter2] [MainData.dataColumnAutoReportState] = (int)temp.state;
								rowsAutoReport[counter2] [MainData.dataColumnAutoReportStartType] = (int)temp.startType;
								rowsAutoReport[counter2] [MainData.dataColumnAutoReportName] = temp.reportName;
								rowsAutoReport[counter2] [MainData.dataColumnAutoReportModified] = temp.modified;
								rowsAutoReport[counter2] [MainData.dataColumnAutoReportLastRun] = temp.lastStartedTime;
								rowsAutoReport[counter2] [MainData.dataColumnAutoReportCreator] = temp.ownerName;
								rowsAutoReport[counter2] [MainData.dataColumnAutoReportCreated] = temp.creationTime;
								rowsAutoReport[counter2] [MainData.dataColumnAutoReportReportType] = (int)temp.reportType;
							}
							GetAutoReport(temp.reportID,temp.reportName,(int)temp.startType);
						}
					}
					control ++;
					counter2 ++;
				}
				else if (arAutoReportID[control] < (long)rowsAutoReport[counter2] [MainData.dataColumnAutoReportID])
				{
					// This ID is smaller than the current row's ID, so the table has no row for
					// it. Only the ID index advances, so the same row is compared with the next
					// ID.
					newTimeStamp = UpdateChecker.updater.GetUpdateTime(MessageTypes.Updates.AUTOREPORT,arAutoReportID[control]);
					
					DataRow tempRow = MainData.dataTableAutoReports.NewRow();
					
					tempRow[MainData.dataColumnAutoReportTimeStamp] = newTimeStamp;

					Functions.AutoReport.Dispatcher.BaseInfo temp = Functions.AutoReport.Dispatcher.QueryBaseInfo(arAutoReportID[control]);
						
					
					if (temp.reportID == arAutoReportID[control])
					{
						tempRow[MainData.dataColumnAutoReportID] = arAutoReportID[control];
						tempRow[MainData.dataColumnAutoReportState] = (int)temp.state;
						tempRow[MainData.dataColumnAutoReportStartType] = (int)temp.startType;
						tempRow[MainData.dataColumnAutoReportName] = temp.reportName;
						tempRow[MainData.dataColumnAutoReportModified] = temp.modified;
						tempRow[MainData.dataColumnAutoReportLastRun] = temp.lastStartedTime;
						tempRow[MainData.dataColumnAutoReportCreator] = temp.ownerName;
						tempRow[MainData.dataColumnAutoReportCreated] = temp.creationTime;
						tempRow[MainData.dataColumnAutoReportReportType] = (int)temp.reportType;
						
						AddRow(MainData.dataTableAutoReports, tempRow);
						
						GetAutoReport(temp.reportID,temp.reportName,(int)temp.startType);
					}

					control ++;
				}
				else
				{

					try
					{
						// This row's ID is smaller than the current ID, so the ID is absent from
						// the dispatcher list. Exceptions go to Logger.DoNothing so the merge
						// carries on.
						RemoveAutoReportRow(rowsAutoReport[counter2]);
					}
					catch (Exception ee)
					{
						Logger.DoNothing(ee);
					}
					counter2 ++;
				}
				
			}
			
			// Once the rows are exhausted, every remaining ID is new and is added in the same way.
			while (control < arAutoReportID.Length)
			{
				
				newTimeStamp = UpdateChecker.updater.GetUpdateTime(MessageTypes.Updates.AUTOREPORT,arAutoReportID[control]);
					
				DataRow tempRow = MainData.dataTableAutoReports.NewRow();
					
				tempRow[MainData.dataColumnAutoReportTimeStamp] = newTimeStamp;

				Functions.AutoReport.Dispatcher.BaseInfo temp = Functions.AutoReport.Dispatcher.QueryBaseInfo(arAutoReportID[control]);
						
					
				if (temp.reportID == arAutoReportID[control])
				{
					tempRow[MainData.dataColumnAutoReportID] = arAutoReportID[control];
					tempRow[MainData.dataColumnAutoReportState] = (int)temp.state;
					tempRow[MainData.dataColumnAutoReportStartType] = (int)temp.startType;
					tempRow[MainData.dataColumnAutoReportName] = temp.reportName;
					tempRow[MainData.dataColumnAutoReportModified] = temp.modified;
					tempRow[MainData.dataColumnAutoReportLastRun] = temp.lastStartedTime;
					tempRow[MainData.dataColumnAutoReportCreator] = temp.ownerName;
					tempRow[MainData.dataColumnAutoReportCreated] = temp.creationTime;
					tempRow[MainData.dataColumnAutoReportReportType] = (int)temp.reportType;
						
					AddRow(MainData.dataTableAutoReports, tempRow);
						
					GetAutoReport(temp.reportID,temp.reportName,(int)temp.startType);
				}

				control ++;
			}
			
			
			// Once the IDs are exhausted, every remaining row has no matching ID and is removed.
			for (;counter2 < rowsAutoReportLen;counter2 ++)
			{
				try
				{
					RemoveAutoReportRow(rowsAutoReport[counter2]);
				}
				catch (Exception ee)
				{
					Logger.DoNothing(ee);
				}
			}
			
		}


		#region getstrings

		public static string GetItemString(int id)
		{
			// The filter matches rows that have both this ID and the NewDeviceAction string type.
			// The name of the first match is returned, or an empty string if there is none.
			DataRow[] rds = MainData.dataTableNewDeviceAction.Select("(" + MainData.dataColumnNewDeviceActionID.ColumnName + " = " + id + ") and (" + MainData.dataColumnStringType.ColumnName + " = " + ((int)StringTypes.NewDeviceAction).ToString() + ")");
			if (rds.Length > 0)
				return (string)rds[0][MainData.dataColumnNewDeviceActionName];
			return "";

		}
		#endregion

		#region init names
		private static void InitDefaultNames()
		{
			// Overwrites every row's default name with its current name.
			foreach (DataRow rd in MainData.dataTableNewDeviceAction.Rows)
			{
				rd[MainData.dataColumnNewDeviceActionDefaultName] = rd[MainData.dataColumnNewDeviceActionName];
			}
		}
		#endregion

	}
}
