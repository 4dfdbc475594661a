/*
 * Converts an auto report or alert definition between the `AutoReportInfo` structure exchanged
 * with the Dispatcher and the editor's data tables. Those tables are a single main row in
 * `dataTable` plus child tables for paths, users, processes and e-mail recipients. `RefreshData`
 * fills them: a definition not yet in the cached auto report table gets default values, and an
 * existing one is reloaded from the server when its update timestamp changes. `BlockerSave` reads
 * the same row back, builds an `AutoReportInfo` and creates or modifies the definition, clearing
 * `modified` on success. `IsAlert`, set on load from the schedule type, decides which schedule and
 * filter fields are saved. Editor events set `modified`.
 */
using System;
using System.Windows.Forms;
using BrivaNo.Communication;
using BrivaNo.Communication.ServerCommunication;
using BrivaNo.Communication.PositionLoader;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraTreeList;
using DevExpress.XtraBars;
using DevExpress.XtraPrinting;
using DevExpress.XtraVerticalGrid;
using MainDatabase = BrivaNo.Communication.DataBase.MainDatabase;
using AutoReportInfo = BrivaNo.Communication.Functions.AutoReport.Dispatcher.AutoReportInfo;
using BaseInfo = BrivaNo.Communication.Functions.AutoReport.Dispatcher.BaseInfo;
using ScheduleInfo = BrivaNo.Communication.Functions.AutoReport.Dispatcher.ScheduleInfo;

namespace BrivaNo.Communication.Functions.Properties
{
    public partial class AutoReportProperties : LoadXtraUserControl, IPropertyBase, IRunnable
    {
        /// <summary>
        /// Rebuilds the recipient table with one row per operator in the main database, each
        /// unchecked, so that `SetUser` can then tick the saved recipients by ID.
        /// </summary>
        private void InitUsers()
        {
            dataTableEMailUsers.Rows.Clear();
            foreach (System.Data.DataRow row in MainDatabase.MainData.dataTableOperators.Rows)
            {
                long id = (long)row[MainDatabase.MainData.dataColumnOperatorID];
                dataTableEMailUsers.Rows.Add(new object[] { id, false});
            }
        }

        /// <summary>
        /// Finds recipient rows by a `DataTable.Select` filter on the user ID column and ticks
        /// every match. An ID with no operator row matches nothing and is silently ignored.
        /// </summary>
        private void SetUser(long id)
        {
            System.Data.DataRow[] rows = dataTableEMailUsers.Select(dataColumnEMailUser.ColumnName + "=" + id.ToString());
            foreach (System.Data.DataRow row in rows)
            {
                row[dataColumnEMailUserSet] = true;
            }
        }

        /// <summary>
        /// Alert definitions report the Alert type and all others the AutoReport type, following
        /// the current `IsAlert` value.
        /// </summary>
        public virtual MainDatabase.Types GetMyType()
        {
            if (IsAlert)
                return MainDatabase.Types.Alert;
            else
                return MainDatabase.Types.AutoReport;
        }

        /// <summary>
        /// Reads the display name from the main row. It returns an empty string while the table has
        /// no rows, so it can be read before `RefreshData` has added that row.
        /// </summary>
        public string name
        {
            get
            {
                if(dataTable.Rows.Count!=0)
                    return (string)dataTable.Rows[0][dataColumnBaseName];
                else
                    return "";
            } 
        }

        /// <summary>
        /// Exposes `MyID`, which `RefreshData` uses to find the definition and `BlockerSave` sends
        /// as the report ID when modifying.
        /// </summary>
        public long BlockerID 
        {
            get 
            {
                return MyID;
            }

            set 
            {
                MyID = value;
            }
        }

        /// <summary>
        /// Gives callers access to the vertical grid that holds the definition's properties.
        /// </summary>
        public DevExpress.XtraVerticalGrid.VGridControl PropertyVGrid 
        { 
            get 
                {
                    return vGridControlAutoReport;
                }
        }

        /// <summary>
        /// Requires the main row created by `RefreshData`, because it indexes `Rows[0]` directly.
        /// </summary>
        public void BlockerSave()
        {
            AutoReportInfo ari = new AutoReportInfo();
            System.Data.DataRow row = dataTable.Rows[0];
            ari.baseInfo.reportName = (string)row[dataColumnBaseName];
            // The owner-access check box maps to access type 1 when ticked and 0 when cleared.
            ari.baseInfo.accessType = (BaseInfo.AccessTypes)((bool)row[dataColumnBaseOwnerAccess]?1:0);
            ari.baseInfo.reportType = (BaseInfo.ReportTypes)(int)row[dataColumnBaseReportType];

            BaseInfo.ReportTypes real_type;
            // For a saved definition that has already run, the report type stored on the server
            // wins over the edited one, unless the server returns Max. A differing edit is written
            // back to the row, an error message is shown, and the save goes on with the server
            // type.
            if (MyID != 0 && MainDatabase.GetAutoReportRunCount(MyID) > 0)
            {
                real_type = MainDatabase.getReportType(MyID);
                if(ari.baseInfo.reportType != real_type && real_type != BaseInfo.ReportTypes.Max )
                {
                    ari.baseInfo.reportType = real_type;
                    row[dataColumnBaseReportType] = (int)ari.baseInfo.reportType;
                    Comm_Window.Message(267, 268, true, Comm_Window.CheckIndexes.No_Check, Comm_Window.MessageType.Error);
                }
            }

            
            // The nested assignment sets both the start type and the schedule type from `IsAlert`:
            // alerts use EventEventMatch and all others use Time. The switch then copies only the
            // fields of that schedule kind.
            switch(ari.scheduleInfo.schedule_type = (ari.baseInfo.startType = (ScheduleInfo.ScheduleType)(IsAlert?ScheduleInfo.ScheduleType.EventEventMatch:ScheduleInfo.ScheduleType.Time)))
            {
                case ScheduleInfo.ScheduleType.Time :
                    ari.scheduleInfo.mask_dayofmonth = (int)row[dataColumnScheduleDayOfMonth];
                    ari.scheduleInfo.mask_dayofweek = (int)row[dataColumnScheduleDayOfWeek];
                    ari.scheduleInfo.mask_minute = (long)row[dataColumnScheduleMinute];
                    ari.scheduleInfo.mask_month = (int)row[dataColumnScheduleMonth];
                    ari.scheduleInfo.mask_hour = (int)row[dataColumnScheduleHour];
                    // If a cell cannot be cast, for example when it holds `DBNull`, the start and
                    // end thresholds fall back to the current time and the maximum run count falls
                    // back to -1.
                    try
                    {
                        ari.scheduleInfo.startTime_Threshold = Communication.ServerCommunication.Time.toInt64((DateTime)row[dataColumnScheduleStartTime]);
                    }
                    catch
                    {
                        ari.scheduleInfo.startTime_Threshold = Communication.ServerCommunication.Time.toInt64(DateTime.Now);
                    }
                    try
                    {
                        ari.scheduleInfo.endTime_Threshold = Communication.ServerCommunication.Time.toInt64((DateTime)row[dataColumnScheduleEndTime]);
                    }
                    catch
                    {
                        ari.scheduleInfo.endTime_Threshold = Communication.ServerCommunication.Time.toInt64(DateTime.Now);
                    }
                    try
                    {
                        ari.scheduleInfo.maxrunning = (int)row[dataColumnScheduleMaxRuns];
                    }
                    catch
                    {
                        ari.scheduleInfo.maxrunning = -1;
                    }
                    break;

                // The schedule host ID becomes a one-element clients array. Paths, users and
                // processes are taken from the first column of their child tables, and an empty
                // table gives an empty array.
                case ScheduleInfo.ScheduleType.EventEventMatch :
                    ari.scheduleInfo.matchInfo.events = (int)row[dataColumnScheduleEvents];
                    ari.scheduleInfo.matchInfo.results = (int)row[dataColumnScheduleResults];
                    ari.scheduleInfo.matchInfo.clients = new long[]{(long)row[dataColumnScheduleHostID]};
                    ari.scheduleInfo.matchInfo.paths = new string[dataTableSchedulePaths.Rows.Count];
                    for(int c=0;c<ari.scheduleInfo.matchInfo.paths.Length; c++)
                        ari.scheduleInfo.matchInfo.paths[c] = (string)dataTableSchedulePaths.Rows[c][0];
                    ari.scheduleInfo.matchInfo.users = new string[dataTableScheduleUsers.Rows.Count];
                    for(int c=0;c<ari.scheduleInfo.matchInfo.users.Length; c++)
                        ari.scheduleInfo.matchInfo.users[c] = (string)dataTableScheduleUsers.Rows[c][0];
                    ari.scheduleInfo.matchInfo.processes = new string[dataTableScheduleProcesses.Rows.Count];
                    for(int c=0;c<ari.scheduleInfo.matchInfo.processes.Length; c++)
                        ari.scheduleInfo.matchInfo.processes[c] = (string)dataTableScheduleProcesses.Rows[c][0];
                    break;
            }

            switch(ari.baseInfo.reportType)
            {
                case BaseInfo.ReportTypes.Report :
                    // If the report ID cell cannot be cast to `long`, the client list becomes a
                    // single 0 and 0 is written back, so the row holds a value on the next save.
                    try
                    {
                        ari.parameters.clientIDs = new long[]{(long)row[dataColumnReportID]};
                    }
                    catch (Exception ex)
                    {
                        Logger.DoNothing(ex);
                        ari.parameters.clientIDs = new long[1];
                        row[dataColumnReportID] = 0L;
                    }
                    ari.parameters.timeValid = (bool)row[dataColumnReportTimeValid];
                    ari.parameters.toTime = new Communication.Functions.AutoReport.Dispatcher.TimeType((DateTime)row[dataColumnReportEndTime]);
                    ari.parameters.fromTime = new Communication.Functions.AutoReport.Dispatcher.TimeType((DateTime)row[dataColumnReportStartTime]);
                    ari.parameters.events = (int)row[dataColumnReportEvent];
                    ari.parameters.results = (int)row[dataColumnReportResult];
                    ari.parameters.reportPath = new string[dataTableReportPaths.Rows.Count];
                    for (int c = 0; c < ari.parameters.reportPath.Length; c++)
                        ari.parameters.reportPath[c] = (string)dataTableReportPaths.Rows[c][0];
                    ari.parameters.processes = new string[dataTableReportProcesses.Rows.Count];
                    for (int c = 0; c < ari.parameters.processes.Length; c++)
                        ari.parameters.processes[c] = (string)dataTableReportProcesses.Rows[c][0];
                    ari.parameters.users = new string[dataTableReportUsers.Rows.Count];
                    for (int c = 0; c < ari.parameters.users.Length; c++)
                        ari.parameters.users[c] = (string)dataTableReportUsers.Rows[c][0];
                    // The filter bitmask is built only for alerts: host is 1, path is 2, user is 4
                    // and process is 8. For example, host plus process gives 9. `RefreshData`
                    // decodes the same bits, so both places must change together.
                    int such = 0;
                    if(IsAlert)
                    {
                        if((bool)row[dataColumnReportSuchHost]) such |= 1;
                        if((bool)row[dataColumnReportSuchPath]) such |= 2;
                        if((bool)row[dataColumnReportSuchProcess]) such |= 8;
                        if((bool)row[dataColumnReportSuchUser]) such |= 4;
                    }
                    ari.parameters.such = such;
                    break;

                // The alert event type carries no report parameters, so none are filled.
                case BaseInfo.ReportTypes.AlertEvent :
                    break;

                // Every other report type gets one client ID, both times relative to now with zero
                // offset, valid times, and one path from the FLT path cell.
                default:
                    try
                    {
                        ari.parameters.clientIDs = new long[]{(long)row[dataColumnReportID]};
                    }
                    catch (Exception ex)
                    {
                        Logger.DoNothing(ex);
                        ari.parameters.clientIDs = new long[1];
                        row[dataColumnReportID] = 0L;
                    }
                    ari.parameters.fromTime.absolute = Communication.Functions.AutoReport.Dispatcher.TimeType.Time_Type.Relative;
                    ari.parameters.fromTime.start = Communication.Functions.AutoReport.Dispatcher.TimeType.Base_Type.Now;
                    ari.parameters.fromTime.offset = 0;
                    ari.parameters.toTime.absolute = Communication.Functions.AutoReport.Dispatcher.TimeType.Time_Type.Relative;
                    ari.parameters.toTime.start = Communication.Functions.AutoReport.Dispatcher.TimeType.Base_Type.Now;
                    ari.parameters.toTime.offset = 0;
                    ari.parameters.timeValid = true;
                    ari.parameters.reportPath = new string[] { (string)row[dataColumnFLTPath] };
                    // Only the host and path bits apply to these report types, so their mask stays
                    // between 0 and 3.
                    int such2 = 0;
                    if(IsAlert)
                    {
                        if((bool)row[dataColumnReportSuchHost]) such2 |= 1;
                        if((bool)row[dataColumnReportSuchPath]) such2 |= 2;
                    }
                    ari.parameters.such = such2;
                    break;
            }

            // Post-processing flags are sent as 1 or 0. Importance, server, port and recipients
            // are sent only when e-mail is enabled.
            ari.postProcess.delete = (bool)row[dataColumnAfterDelete]?1:0;
            ari.postProcess.email = (bool)row[dataColumnAfterEMail]?1:0;
            if(ari.postProcess.email > 0)
            {
                ari.postProcess.category = (Communication.Functions.AutoReport.Dispatcher.PostProcess.EMailCategory)(int)row[dataColumnAfterEMAilImportance];
                ari.postProcess.emailserver = (string)row[dataColumnAfterEMailServer];
                ari.postProcess.emailport = (int)row[dataColumnAfterServerPort];
                // Using the flag column's name as the filter selects rows whose boolean value is
                // true. The recipient IDs are collected in table order.
                System.Data.DataRow[] userRows = dataTableEMailUsers.Select(dataColumnEMailUserSet.ColumnName);
                ari.postProcess.emailaddresses = new long[userRows.Length];
                for(int i=0;i<ari.postProcess.emailaddresses.Length;i++)
                    ari.postProcess.emailaddresses[i] = (long)userRows[i][dataColumnEMailUser];
            }
            
            // A new definition is created with report ID 0. A nonzero returned ID is kept in
            // `MyID` and clears the new flag, so the next save modifies it instead. An ID of 0
            // leaves both flags unchanged.
            if(isNewAutoReport)
            {
                ari.baseInfo.reportID = 0;
                long id = Communication.Functions.AutoReport.Dispatcher.CreateAutoReport(ari).id;
                if(id != 0)
                {
                    modified = false;
                    isNewAutoReport = false;
                    MyID = id;
                }
            }
            else
            {
                ari.baseInfo.reportID = MyID;
                // Only a result of 1 counts as success. Any other result keeps `modified` set.
                if(Communication.Functions.AutoReport.Dispatcher.ModifyAutoReport(ari).result == 1)
                {
                    modified = false;
                }
            }
        }

		/// <summary>
		/// Appends the counter in parentheses to the text from `MainDatabase.GetString`, unless the
		/// counter is 0. For example, num 2 gives the text followed by " (2)".
		/// </summary>
		public static string Buildstring(string s, int num)
		{
			if(num == 0)
				return MainDatabase.GetString(s);
			else
				return MainDatabase.GetString(s) + " (" + 
					num.ToString() + ")";
		}

		/// <summary>
		/// Makes sure the single main row exists. It then either fills defaults for a definition
		/// not yet in the cached auto report table, or reloads an existing one from the server.
		/// </summary>
		public void RefreshData()
		{
            System.Data.DataRow[] rows = MainDatabase.MainData.dataTableAutoReports.Select(MainDatabase.MainData.dataColumnAutoReportID.ColumnName + "=" + MyID);
            if (dataTable.Rows.Count <= 0)
                dataTable.Rows.Add(dataTable.NewRow());
            System.Data.DataRow row = dataTable.Rows[0];

            // A definition counts as new only when no cached auto report row has this ID, whatever
            // the value of `MyID` is.
            isNewAutoReport = rows.Length == 0;

            // Both report times default to now for a new definition and at each server load. A
            // loaded Report or other type overwrites them below.
            if (isNewAutoReport)
                row[dataColumnReportEndTime] = row[dataColumnReportStartTime] = DateTime.Now;

            // The name counters are post-incremented, so each new definition uses the current
            // value and advances it, and a value of 0 adds no suffix. New alerts also get the
            // AlertEvent report type.
            if(isNewAutoReport)
            {
                if(IsAlert)
                {
                    row[dataColumnBaseName] = Buildstring("New Alert", alertCounter++); 
                    row[dataColumnBaseReportType] = (int) BaseInfo.ReportTypes.AlertEvent;
                }
                else
                    row[dataColumnBaseName] = Buildstring("New Auto Report", autoReportCounter++); 

                // Both host cells start at the every-host name. Mail server and port are copied
                // from the server's e-mail settings. The early return skips the server query.
                row[dataColumnReportHostName] = row[dataColumnScheduleHostName] = MainDatabase.GetEveryHostName();

                ServerUser.Dispatcher.ServerInfo.EmailStruct es = ServerUser.Dispatcher.getEMailParams();
                row[dataColumnAfterEMailServer] = es.SMTP;
                row[dataColumnAfterServerPort] = es.port;

                return;
            }

            // The definition is reloaded only when its update timestamp differs from the stored
            // one. Otherwise the row, including any unsaved edits, is left as it is.
            long newTimeStamp = UpdateChecker.updater.GetUpdateTime(ServerCommunication.MessageTypes.Updates.AUTOREPORT, MyID);
            if(newTimeStamp != TimeStamp) 
            {
                TimeStamp = newTimeStamp;
                row[dataColumnReportEndTime] = row[dataColumnReportStartTime] = DateTime.Now;
                AutoReportInfo ari = Communication.Functions.AutoReport.Dispatcher.QueryAutoReport(MyID);
                // A query result that is not valid raises an exception. At that point only the
                // report times and `TimeStamp` have been changed.
                if(!ari.valid)
                {
                    throw new Exception("No rights");
                }
                row[dataColumnBaseName] = (ari.baseInfo.reportName); 
                row[dataColumnBaseOwnerAccess] = (ari.baseInfo.accessType == BrivaNo.Communication.Functions.AutoReport.Dispatcher.BaseInfo.AccessTypes.Owner);
                row[dataColumnBaseReportType] = (int)(ari.baseInfo.reportType);
                row[dataColumnBaseScheduleType] = (int)(ari.baseInfo.startType);
                
                // The loaded schedule type sets `IsAlert` (Time clears it, EventEventMatch sets
                // it), so a later `BlockerSave` writes back the same schedule kind.
                switch(ari.baseInfo.startType)
                {
                    case BrivaNo.Communication.Functions.AutoReport.Dispatcher.ScheduleInfo.ScheduleType.Time :
                        IsAlert = false;
                        row[dataColumnScheduleDayOfMonth] = ari.scheduleInfo.mask_dayofmonth;
                        row[dataColumnScheduleDayOfWeek] = ari.scheduleInfo.mask_dayofweek;
                        row[dataColumnScheduleMinute] = ari.scheduleInfo.mask_minute;
                        row[dataColumnScheduleMonth] = ari.scheduleInfo.mask_month;
                        row[dataColumnScheduleHour] = ari.scheduleInfo.mask_hour;
                        row[dataColumnScheduleStartTime] = Communication.ServerCommunication.Time.toDateTime(ari.scheduleInfo.startTime_Threshold);
                        row[dataColumnScheduleEndTime] = Communication.ServerCommunication.Time.toDateTime(ari.scheduleInfo.endTime_Threshold);
                        row[dataColumnScheduleMaxRuns] = ari.scheduleInfo.maxrunning;   
                        break;
                    case BrivaNo.Communication.Functions.AutoReport.Dispatcher.ScheduleInfo.ScheduleType.EventEventMatch :
                        IsAlert = true;
                        row[dataColumnScheduleEvents] = ari.scheduleInfo.matchInfo.events;
                        row[dataColumnScheduleResults] = ari.scheduleInfo.matchInfo.results;
                        // An empty client list gives host 0, which is shown as the every-host
                        // name. Any other ID is shown by its looked-up name.
                        long hostid = ari.scheduleInfo.matchInfo.clients.Length>0 ? 
                            ari.scheduleInfo.matchInfo.clients[0] : 0;
                        row[dataColumnScheduleHostID] = hostid;
                        if(hostid == 0)
                            row[dataColumnScheduleHostName] = MainDatabase.GetEveryHostName();
                        else
                            row[dataColumnScheduleHostName] = MainDatabase.findIDName(hostid);
                        // Each child table is cleared before it is refilled, so it mirrors the
                        // server's list exactly instead of adding to earlier rows.
                        dataTableSchedulePaths.Rows.Clear();
                        for(int i=0;i<ari.scheduleInfo.matchInfo.paths.Length;i++)
                        {
                            System.Data.DataRow pr = dataTableSchedulePaths.NewRow();
                            pr.ItemArray = new object[]{ari.scheduleInfo.matchInfo.paths[i]};
                            dataTableSchedulePaths.Rows.Add(pr);
                        }
                        dataTableScheduleUsers.Rows.Clear();
                        for(int i=0;i<ari.scheduleInfo.matchInfo.users.Length;i++)
                        {
                            System.Data.DataRow ur = dataTableScheduleUsers.NewRow();
                            ur.ItemArray = new object[]{ari.scheduleInfo.matchInfo.users[i]};
                            dataTableScheduleUsers.Rows.Add(ur);
                        }
                        dataTableScheduleProcesses.Rows.Clear();
                        for(int i=0;i<ari.scheduleInfo.matchInfo.processes.Length;i++)
                        {
                            System.Data.DataRow ur = dataTableScheduleProcesses.NewRow();
                            ur.ItemArray = new object[]{ari.scheduleInfo.matchInfo.processes[i]};
                            dataTableScheduleProcesses.Rows.Add(ur);
                        }
                        break;
                }

                switch(ari.baseInfo.reportType)
                {
                    case BrivaNo.Communication.Functions.AutoReport.Dispatcher.BaseInfo.ReportTypes.Report :
                        // The first client ID, or 0 when the list is empty, becomes the report ID,
                        // and its name fills the host cell.
                        long l_reportid = ari.parameters.clientIDs.Length>0 ? 
                            ari.parameters.clientIDs[0] : 0;
                        row[dataColumnReportTimeValid] = ari.parameters.timeValid;
                        row[dataColumnReportEndTime] = ari.parameters.toTime.time;
                        row[dataColumnReportStartTime] = ari.parameters.fromTime.time;
                        row[dataColumnReportEvent] = ari.parameters.events;
                        row[dataColumnReportResult] = ari.parameters.results;
                        row[dataColumnReportID] = l_reportid;
                        row[dataColumnReportHostName] = MainDatabase.findIDName(l_reportid);
                        dataTableReportPaths.Rows.Clear();
                        for(int i=0;i<ari.parameters.reportPath.Length;i++)
                        {
                            System.Data.DataRow pr = dataTableReportPaths.NewRow();
                            pr.ItemArray = new object[]{ari.parameters.reportPath[i]};
                            dataTableReportPaths.Rows.Add(pr);
                        }
                        dataTableReportProcesses.Rows.Clear();
                        for(int i=0;i<ari.parameters.processes.Length;i++)
                        {
                            System.Data.DataRow ur = dataTableReportProcesses.NewRow();
                            ur.ItemArray = new object[]{ari.parameters.processes[i]};
                            dataTableReportProcesses.Rows.Add(ur);
                        }
                        dataTableReportUsers.Rows.Clear();
                        for(int i=0;i<ari.parameters.users.Length;i++)
                        {
                            System.Data.DataRow ur = dataTableReportUsers.NewRow();
                            ur.ItemArray = new object[]{ari.parameters.users[i]};
                            dataTableReportUsers.Rows.Add(ur);
                        }

                        // Decodes the same bit layout that `BlockerSave` builds: 1 for host, 2 for
                        // path, 8 for process, 4 for user.
                        row[dataColumnReportSuchHost] = (((ari.parameters.such & 1) != 0));
                        row[dataColumnReportSuchPath] = (((ari.parameters.such & 2) != 0));
                        row[dataColumnReportSuchProcess] = (((ari.parameters.such & 8) != 0));
                        row[dataColumnReportSuchUser] = (((ari.parameters.such & 4) != 0));
                        break;

                    case BrivaNo.Communication.Functions.AutoReport.Dispatcher.BaseInfo.ReportTypes.AlertEvent :
                        break;
                        
                    default: 
                        // Other report types restore only the start time, so the end time keeps
                        // the current time set above. The FLT path takes the first path, or an
                        // empty string when there is none.
                        long reportid = ari.parameters.clientIDs.Length>0 ? 
                            ari.parameters.clientIDs[0] : 0;
                        row[dataColumnReportID] = reportid;
                        row[dataColumnReportHostName] = MainDatabase.findIDName(reportid);
                        row[dataColumnReportStartTime] = ari.parameters.fromTime.time;
                        row[dataColumnFLTPath] = ari.parameters.reportPath.Length>0 ? 
                            ari.parameters.reportPath[0] : "";
                        row[dataColumnReportSuchHost] = (((ari.parameters.such & 1) != 0));
                        row[dataColumnReportSuchPath] = (((ari.parameters.such & 2) != 0));
                        break;
                }

                // E-mail details and recipient ticks are restored only when e-mail is enabled.
                // Otherwise the recipient table keeps its previous contents.
                row[dataColumnAfterDelete] = ari.postProcess.delete!=0;
                row[dataColumnAfterEMail] = ari.postProcess.email!=0;
                if(ari.postProcess.email > 0)
                {
                    row[dataColumnAfterEMAilImportance] = (int)ari.postProcess.category;
                    row[dataColumnAfterEMailServer] = ari.postProcess.emailserver;
                    row[dataColumnAfterServerPort] = ari.postProcess.emailport;
                    // `InitUsers` clears all ticks before `SetUser` marks each saved recipient, so
                    // recipients from an earlier load do not remain ticked.
                    InitUsers();
                    for(int i = 0; i < ari.postProcess.emailaddresses.Length; i++)
                    {
                        SetUser(ari.postProcess.emailaddresses[i]);
                    }
                }
            }
		}


		/// <summary>
		/// Reports unsaved changes: grid validation and popup close-ups set the flag, and a
		/// successful `BlockerSave` clears it.
		/// </summary>
		public bool Modified()
		{ 
			return modified;
		}
		public void Close()
		{		
		}

		/// <summary>
		/// Each validated grid edit marks the definition as changed.
		/// </summary>
		protected void vGridControlAutoReport_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
		{
            modified = true;
        }

		protected void vGridControlAutoReport_Click(object sender, System.EventArgs e)
		{
		
		}

		/// <summary>
		/// Hides all four schedule panels, then shows one by selected index: 0 daily, 1 weekly, 2
		/// monthly, 3 yearly. Any other value leaves all of them hidden.
		/// </summary>
		protected void radioGroup1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			panelControl_yearly.Visible = false;
			panelControl_monthly.Visible = false;
			panelControl_weekly.Visible = false;
			panelControl_daily.Visible = false;
			switch((int)radioGroup1.EditValue)
			{
				case 0:
					panelControl_daily.Visible = true;
					break;

				case 1:
					panelControl_weekly.Visible = true;
					break;

				case 2:
					panelControl_monthly.Visible = true;
					break;

				case 3:
					panelControl_yearly.Visible = true;
					break;
			}
		}

        /// <summary>
        /// Writes the event editor's attributes into the grid cell, accepts the value and marks the
        /// definition changed. The matching Popup handler loads the cell value into the editor
        /// first.
        /// </summary>
        protected void repositoryItemPopupContainerEditEvent_CloseUp(object sender, DevExpress.XtraEditors.Controls.CloseUpEventArgs e)
        {
            e.Value = securityEditor_Editor.Attribs;
            e.AcceptValue = true;
            modified = true;
        }

        /// <summary>
        /// Copies the cell's integer value into the event editor before it opens, so the popup
        /// starts from the saved selection.
        /// </summary>
        protected void repositoryItemPopupContainerEditEvent_Popup(object sender, EventArgs e)
        {
            securityEditor_Editor.Attribs = (int)((PopupContainerEdit)sender).EditValue;
        }

        /// <summary>
        /// Result counterpart of the event close-up: the result editor's attributes become the cell
        /// value, and the definition is marked changed.
        /// </summary>
        protected void repositoryItemPopupContainerEditResult_CloseUp(object sender, DevExpress.XtraEditors.Controls.CloseUpEventArgs e)
        {
            e.Value = resultEditor1.Attribs;
            e.AcceptValue = true;
            modified = true;
        }

        protected void repositoryItemPopupContainerEditResult_Popup(object sender, EventArgs e)
        {
            resultEditor1.Attribs = (int)((PopupContainerEdit)sender).EditValue;
        }

        #region log2
        /// <summary>
        /// Returns the index of the lowest set bit by shifting a one-bit mask left until it meets a
        /// set bit. For example, 12 (binary 1100) gives 2. For 0 the mask shifts out after 32 steps
        /// and the method returns -1.
        /// </summary>
        private int getFirstBitLog2(int val)
        {
            int mask = 1;
            int val2 = 0;
            while (mask != 0)
            {
                if ((mask & val) != 0)
                    return val2;
                mask <<= 1;
                val2 += 1;
            }
            return -1;
        }

        /// <summary>
        /// Same search over 64 bits. A zero value ends after 64 shifts and returns -1.
        /// </summary>
        private int getFirstBitLog2(long val)
        {
            long mask = 1;
            int val2 = 0;
            while (mask != 0)
            {
                if ((mask & val) != 0)
                    return val2;
                mask <<= 1;
                val2 += 1;
            }
            return -1;
        }

        /// <summary>
        /// Masks `val` with 1 shifted left by `bit`. For example, val 5 and bit 2 give 4, which is
        /// greater than 0, so the result is true.
        /// </summary>
        private bool IsBitSet(int val, int bit)
        {
            return (val & (1 << bit)) > 0;
        }
        #endregion

        /// <summary>
        /// Resets the schedule editor controls. The weekly option is selected, all weekday boxes
        /// are cleared, the start time is set to midnight, the month interval and monthly day are
        /// set to 1, the combo box shows its first item, and both date editors show the current
        /// time.
        /// </summary>
        private void InitEditor()
        {
            radioGroup1.EditValue = 1;
            this.checkEdit_weekday_friday.Checked
                = this.checkEdit_weekday_monday.Checked
                = this.checkEdit_weekday_saturday.Checked
                = this.checkEdit_weekday_sunday.Checked
                = this.checkEdit_weekday_thrusday.Checked
                = this.checkEdit_weekday_tuesday.Checked
                = this.checkEdit_weekday_wednesday.Checked = false;
            AutoReport_Mask_StartTime.EditValue = "0:00";

            textEditEveryMonth.EditValue = "1";
            textEdit_monthly_day.EditValue = "1";

            textEdit2.EditValue = "1";

            comboBoxEdit1.EditValue = comboBoxEdit1.Properties.Items[0];
            dateEdit_rangeStart.EditValue = DateTime.Now;

            dateEdit1.EditValue = DateTime.Now;
        }
    }
}
