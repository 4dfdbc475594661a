/*
 * Fills the shared lookup table MainData.dataTableNewDeviceAction with rows that each pair a code
 * with a display label and a category from MainDatabase.StringTypes. The one static method,
 * InitNewDeviceAction, builds every row the same way. It calls NewRow on that table, assigns a
 * three-item ItemArray in the order code, label, category, and passes the table and row to AddRow.
 * Codes come from literals, enum members of several dispatchers, bitwise combinations of update
 * flags and loop indexes. Labels are literals, entries of DefaultStringTable.items, enum names, or
 * one entry picked by the current language. Because the same code repeats across categories, code
 * and category together identify a row, and InitDefaultNames runs once the last row is handed
 * over.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;



using BrivaNo.Communication;



namespace BrivaNo.Communication.DataBase
{
    public partial class MainDatabase : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Being static, this method can use only static state, so AddRow and InitDefaultNames,
        /// called here without a receiver, must also be static members reachable from this class.
        /// It expects dataTableNewDeviceAction to exist already with columns that take a code, a
        /// string and a category in that order. ItemArray is assigned by position, and DataRow
        /// throws ArgumentException when the array has more items than the table has columns. A
        /// second call hands AddRow a second full set of the same rows.
        /// </summary>
        private static void InitNewDeviceAction()
        {
			#region Temporary Solutions for Multi Message

			// NewRow returns a detached row with the table's schema. It reaches the table only
			// through what AddRow does with it, so a row built here but never passed on has no
			// effect.
			DataRow dr = MainData.dataTableNewDeviceAction.NewRow ();
			// Code 0 under NewDeviceAction. The same 0 comes back under DeviceInit, ArmorState,
			// ClientMode, Boolean, Locked and the first Default and ProductVersion rows, so a
			// lookup by code alone cannot tell these apart.
			dr.ItemArray = new object [] {0, "Normal", MainDatabase.StringTypes.NewDeviceAction};
			AddRow (MainData.dataTableNewDeviceAction, dr); 
			
			// Reusing dr does not touch the row already handed to AddRow, because each NewRow call
			// returns a new row object and only the variable is reassigned.
			dr = MainData.dataTableNewDeviceAction.NewRow ();
			dr.ItemArray = new object [] {1, "Read Only", MainDatabase.StringTypes.NewDeviceAction};
			AddRow (MainData.dataTableNewDeviceAction, dr);
			
			dr = MainData.dataTableNewDeviceAction.NewRow ();
			// Code 2 is shown as Blocked here. RESULT_FAULT further down also reads Blocked under
			// the Result category, so this text alone does not say which category a value came
			// from.
			dr.ItemArray = new object [] {2, "Blocked", MainDatabase.StringTypes.NewDeviceAction};
			AddRow (MainData.dataTableNewDeviceAction, dr);

			dr = MainData.dataTableNewDeviceAction.NewRow ();
			// DeviceInit starts again at 0. For example, code 1 with DeviceInit reads Host Boot
			// Time, while code 1 reads Read Only with NewDeviceAction and Off with ArmorState.
			dr.ItemArray = new object [] {0, "Agent Install Time", MainDatabase.StringTypes.DeviceInit};
			AddRow (MainData.dataTableNewDeviceAction, dr);
			
			dr = MainData.dataTableNewDeviceAction.NewRow ();
			dr.ItemArray = new object [] {1, "Host Boot Time", MainDatabase.StringTypes.DeviceInit};
			AddRow (MainData.dataTableNewDeviceAction, dr);

			dr = MainData.dataTableNewDeviceAction.NewRow ();
			// ArmorState maps 0 to On and 1 to Off, the reverse of the Boolean rows below where 0
			// is False and 1 is True. The category, not the number, decides what a stored 0 or 1
			// means.
			dr.ItemArray = new object [] {0, "On", MainDatabase.StringTypes.ArmorState};
			AddRow (MainData.dataTableNewDeviceAction, dr);

			dr = MainData.dataTableNewDeviceAction.NewRow ();
			dr.ItemArray = new object [] {1, "Off", MainDatabase.StringTypes.ArmorState};
			AddRow (MainData.dataTableNewDeviceAction, dr);	
			
			dr = MainData.dataTableNewDeviceAction.NewRow ();
			// From here the codes are ServerCommunication.MessageTypes.Event constants rather than
			// literals. The stored numbers follow whatever those constants hold, so a change there
			// changes these rows without any edit in this method.
			dr.ItemArray = new object [] {ServerCommunication.MessageTypes.Event.EVENT_CREATE, "Create", MainDatabase.StringTypes.Event};
			AddRow (MainData.dataTableNewDeviceAction, dr);	
	
			dr = MainData.dataTableNewDeviceAction.NewRow ();
			dr.ItemArray = new object [] {ServerCommunication.MessageTypes.Event.EVENT_READ, "Read", MainDatabase.StringTypes.Event};
			AddRow (MainData.dataTableNewDeviceAction, dr);
				
			dr = MainData.dataTableNewDeviceAction.NewRow ();
			dr.ItemArray = new object [] {ServerCommunication.MessageTypes.Event.EVENT_MODIFY, "Modify", MainDatabase.StringTypes.Event};
			AddRow (MainData.dataTableNewDeviceAction, dr);
		   
			dr = MainData.dataTableNewDeviceAction.NewRow ();
			dr.ItemArray = new object [] {ServerCommunication.MessageTypes.Event.EVENT_COPY, "Copy", MainDatabase.StringTypes.Event};
			AddRow (MainData.dataTableNewDeviceAction, dr);
			
			dr = MainData.dataTableNewDeviceAction.NewRow ();
			dr.ItemArray = new object [] {ServerCommunication.MessageTypes.Event.EVENT_MOVE, "Move", MainDatabase.StringTypes.Event};
			AddRow (MainData.dataTableNewDeviceAction, dr);
		  
			dr = MainData.dataTableNewDeviceAction.NewRow ();
			dr.ItemArray = new object [] {ServerCommunication.MessageTypes.Event.EVENT_DELETE, "Delete", MainDatabase.StringTypes.Event};
			AddRow (MainData.dataTableNewDeviceAction, dr);
		 
			dr = MainData.dataTableNewDeviceAction.NewRow ();
			// The label need not echo the constant: EVENT_EXEC is shown as Process Start, and
			// EVENT_PROCESS_END below as Process End. Code that searches by label must use the
			// text written here.
			dr.ItemArray = new object [] {ServerCommunication.MessageTypes.Event.EVENT_EXEC, "Process Start", MainDatabase.StringTypes.Event};
			AddRow (MainData.dataTableNewDeviceAction, dr);
			
			dr = MainData.dataTableNewDeviceAction.NewRow ();
			dr.ItemArray = new object [] {ServerCommunication.MessageTypes.Event.EVENT_PROCESS_END, "Process End", MainDatabase.StringTypes.Event};
			AddRow (MainData.dataTableNewDeviceAction, dr);
			
			dr = MainData.dataTableNewDeviceAction.NewRow ();
			// EVENT_COPYPASTE gets its own row next to EVENT_COPY. The two constants are kept
			// apart, Copy and Copy and Paste, and neither label stands for the other.
			dr.ItemArray = new object [] {ServerCommunication.MessageTypes.Event.EVENT_COPYPASTE, "Copy and Paste", MainDatabase.StringTypes.Event};
			AddRow (MainData.dataTableNewDeviceAction, dr);	
			
			dr = MainData.dataTableNewDeviceAction.NewRow ();
			dr.ItemArray = new object [] {ServerCommunication.MessageTypes.Event.EVENT_PRINT, "Print", MainDatabase.StringTypes.Event};
			AddRow (MainData.dataTableNewDeviceAction, dr);
	

			dr = MainData.dataTableNewDeviceAction.NewRow ();
			// EVENT_DEVRELEASE is labelled Storage Connect and EVENT_DEVDETACH Storage Remove.
			// When editing, keep the pairing: swapping the texts would show each event under the
			// other's wording.
			dr.ItemArray = new object [] {ServerCommunication.MessageTypes.Event.EVENT_DEVRELEASE, "Storage Connect", MainDatabase.StringTypes.Event};
			AddRow (MainData.dataTableNewDeviceAction, dr);	
			
			dr = MainData.dataTableNewDeviceAction.NewRow ();
			dr.ItemArray = new object [] {ServerCommunication.MessageTypes.Event.EVENT_DEVDETACH, "Storage Remove", MainDatabase.StringTypes.Event};
			AddRow (MainData.dataTableNewDeviceAction, dr);	
			
			dr = MainData.dataTableNewDeviceAction.NewRow ();
			// Alert appears here under Event and again below under Result with RESULT_ALERT. The
			// two rows share a label but belong to different categories and constant groups.
			dr.ItemArray = new object [] {ServerCommunication.MessageTypes.Event.EVENT_ALERT, "Alert", MainDatabase.StringTypes.Event};
			AddRow (MainData.dataTableNewDeviceAction, dr);
			
			dr = MainData.dataTableNewDeviceAction.NewRow ();
			dr.ItemArray = new object [] {ServerCommunication.MessageTypes.Event.EVENT_SYSTEM, "System", MainDatabase.StringTypes.Event};
			AddRow (MainData.dataTableNewDeviceAction, dr);			

			dr = MainData.dataTableNewDeviceAction.NewRow ();
			// The copy and move events each have source and destination variants with separate
			// constants and separate rows. A reader shows Copy Source or Copy Destination only for
			// the matching constant, not for plain EVENT_COPY.
			dr.ItemArray = new object [] {ServerCommunication.MessageTypes.Event.EVENT_COPYDESTINATION, "Copy Destination", MainDatabase.StringTypes.Event};
			AddRow (MainData.dataTableNewDeviceAction, dr);	
			
			dr = MainData.dataTableNewDeviceAction.NewRow ();
			dr.ItemArray = new object [] {ServerCommunication.MessageTypes.Event.EVENT_COPYSOURCE, "Copy Source", MainDatabase.StringTypes.Event};
			AddRow (MainData.dataTableNewDeviceAction, dr);	
			
			dr = MainData.dataTableNewDeviceAction.NewRow ();
			dr.ItemArray = new object [] {ServerCommunication.MessageTypes.Event.EVENT_DIRECTORY, "Directory", MainDatabase.StringTypes.Event};
			AddRow (MainData.dataTableNewDeviceAction, dr);				
			
			dr = MainData.dataTableNewDeviceAction.NewRow ();
			dr.ItemArray = new object [] {ServerCommunication.MessageTypes.Event.EVENT_MOVEDESTINATION, "Move Destination", MainDatabase.StringTypes.Event};
			AddRow (MainData.dataTableNewDeviceAction, dr);	
		
			dr = MainData.dataTableNewDeviceAction.NewRow ();
			dr.ItemArray = new object [] {ServerCommunication.MessageTypes.Event.EVENT_MOVESOURCE, "Move Source", MainDatabase.StringTypes.Event};
			AddRow (MainData.dataTableNewDeviceAction, dr);	
			
			dr = MainData.dataTableNewDeviceAction.NewRow ();
			// Result rows switch to ServerCommunication.MessageTypes.Result constants. Their
			// numbers may overlap the Event constants above, which is harmless here because the
			// category column keeps the two groups apart.
			dr.ItemArray = new object [] {ServerCommunication.MessageTypes.Result.RESULT_OK, "OK", MainDatabase.StringTypes.Result};
			AddRow (MainData.dataTableNewDeviceAction, dr);				
			
			dr = MainData.dataTableNewDeviceAction.NewRow ();
			dr.ItemArray = new object [] {ServerCommunication.MessageTypes.Result.RESULT_FAULT, "Blocked", MainDatabase.StringTypes.Result};
			AddRow (MainData.dataTableNewDeviceAction, dr);					
			
			dr = MainData.dataTableNewDeviceAction.NewRow ();
			dr.ItemArray = new object [] {ServerCommunication.MessageTypes.Result.RESULT_ERROR, "Error", MainDatabase.StringTypes.Result};
			AddRow (MainData.dataTableNewDeviceAction, dr);				
			
			dr = MainData.dataTableNewDeviceAction.NewRow ();
			dr.ItemArray = new object [] {ServerCommunication.MessageTypes.Result.RESULT_INACTIVE, "Inactive", MainDatabase.StringTypes.Result};
			AddRow (MainData.dataTableNewDeviceAction, dr);
			
			dr = MainData.dataTableNewDeviceAction.NewRow ();
			// RESULT_RECONNECTION and RESULT_LOSTCONNECTION read Connection Start and Connection
			// End, and the power constants below read Agent On and Agent Off. The display wording
			// is set only by these literals.
			dr.ItemArray = new object [] {ServerCommunication.MessageTypes.Result.RESULT_RECONNECTION, "Connection Start", MainDatabase.StringTypes.Result};
			AddRow (MainData.dataTableNewDeviceAction, dr);			
			
			dr = MainData.dataTableNewDeviceAction.NewRow ();
			dr.ItemArray = new object [] {ServerCommunication.MessageTypes.Result.RESULT_LOSTCONNECTION, "Connection End", MainDatabase.StringTypes.Result};
			AddRow (MainData.dataTableNewDeviceAction, dr);
						
			dr = MainData.dataTableNewDeviceAction.NewRow ();
			// Log In and Log Out are two separate Result codes, not one code with a Boolean flag.
			// Each state has its own row.
			dr.ItemArray = new object [] {ServerCommunication.MessageTypes.Result.RESULT_LOGIN, "Log In", MainDatabase.StringTypes.Result};
			AddRow (MainData.dataTableNewDeviceAction, dr);				
			
			dr = MainData.dataTableNewDeviceAction.NewRow ();
			dr.ItemArray = new object [] {ServerCommunication.MessageTypes.Result.RESULT_LOGOUT, "Log Out", MainDatabase.StringTypes.Result};
			AddRow (MainData.dataTableNewDeviceAction, dr);			
			
			dr = MainData.dataTableNewDeviceAction.NewRow ();
			dr.ItemArray = new object [] {ServerCommunication.MessageTypes.Result.RESULT_POWERON, "Agent On", MainDatabase.StringTypes.Result};
			AddRow (MainData.dataTableNewDeviceAction, dr);				
			
			dr = MainData.dataTableNewDeviceAction.NewRow ();
			dr.ItemArray = new object [] {ServerCommunication.MessageTypes.Result.RESULT_POWEROFF, "Agent Off", MainDatabase.StringTypes.Result};
			AddRow (MainData.dataTableNewDeviceAction, dr);	
			
			dr = MainData.dataTableNewDeviceAction.NewRow ();
			dr.ItemArray = new object [] {ServerCommunication.MessageTypes.Result.RESULT_ALERT, "Alert", MainDatabase.StringTypes.Result};
			AddRow (MainData.dataTableNewDeviceAction, dr);		
			
			dr = MainData.dataTableNewDeviceAction.NewRow ();
			// Report schedule kinds from ScheduleInfo.ScheduleType go under ReportStartType. The
			// statement spans two lines only for layout, and the ItemArray still holds exactly
			// three items.
			dr.ItemArray = new object [] {Functions.AutoReport.Dispatcher.ScheduleInfo.ScheduleType.Time, "Time", 
				MainDatabase.StringTypes.ReportStartType};
			AddRow (MainData.dataTableNewDeviceAction, dr);				
								
			dr = MainData.dataTableNewDeviceAction.NewRow ();
			dr.ItemArray = new object [] {Functions.AutoReport.Dispatcher.ScheduleInfo.ScheduleType.EventThresHold, "Threshold", 
				MainDatabase.StringTypes.ReportStartType};
			AddRow (MainData.dataTableNewDeviceAction, dr);		
						
			dr = MainData.dataTableNewDeviceAction.NewRow ();
			dr.ItemArray = new object [] {Functions.AutoReport.Dispatcher.ScheduleInfo.ScheduleType.EventEventMatch, "Event", 
				MainDatabase.StringTypes.ReportStartType};
			AddRow (MainData.dataTableNewDeviceAction, dr);			
					
			dr = MainData.dataTableNewDeviceAction.NewRow ();
			// EventMaual is used exactly as the member is spelled. Its label, Manual, is a
			// separate literal, so the shown text is correct whatever the member is called.
			dr.ItemArray = new object [] {Functions.AutoReport.Dispatcher.ScheduleInfo.ScheduleType.EventMaual, "Manual", 
				MainDatabase.StringTypes.ReportStartType};
			AddRow (MainData.dataTableNewDeviceAction, dr);					
			
			dr = MainData.dataTableNewDeviceAction.NewRow ();
			// ReportType rows take BaseInfo.ReportTypes members. Some labels keep the member's
			// wording, such as FLT From Time, while AlertEvent below becomes Cause of Alert.
			dr.ItemArray = new object [] {Functions.AutoReport.Dispatcher.BaseInfo.ReportTypes.FLT_FromTime, "FLT From Time", 
				MainDatabase.StringTypes.ReportType};
			AddRow (MainData.dataTableNewDeviceAction, dr);			
		
			dr = MainData.dataTableNewDeviceAction.NewRow ();
			dr.ItemArray = new object [] {Functions.AutoReport.Dispatcher.BaseInfo.ReportTypes.FLT_FromTime_Or_Create, "FLT From Time or Creation", 
				MainDatabase.StringTypes.ReportType};
			AddRow (MainData.dataTableNewDeviceAction, dr);					
			
			dr = MainData.dataTableNewDeviceAction.NewRow ();
			dr.ItemArray = new object [] {Functions.AutoReport.Dispatcher.BaseInfo.ReportTypes.Report, "Report", 
				MainDatabase.StringTypes.ReportType};
			AddRow (MainData.dataTableNewDeviceAction, dr);						
			
			dr = MainData.dataTableNewDeviceAction.NewRow ();
			dr.ItemArray = new object [] {Functions.AutoReport.Dispatcher.BaseInfo.ReportTypes.FLT_GetOrigin, "Get Origin", 
				MainDatabase.StringTypes.ReportType};
			AddRow (MainData.dataTableNewDeviceAction, dr);					
			
			dr = MainData.dataTableNewDeviceAction.NewRow ();
			// FLT_GetOrigin_FLT has its own code rather than an OR of FLT_GetOrigin with another
			// member. Its label spells out both steps, Get Origin and Generate FLT.
			dr.ItemArray = new object [] {Functions.AutoReport.Dispatcher.BaseInfo.ReportTypes.FLT_GetOrigin_FLT, "Get Origin and Generate FLT", 
				MainDatabase.StringTypes.ReportType};
			AddRow (MainData.dataTableNewDeviceAction, dr);		
			
			dr = MainData.dataTableNewDeviceAction.NewRow ();
			dr.ItemArray = new object [] {Functions.AutoReport.Dispatcher.BaseInfo.ReportTypes.AlertEvent, "Cause of Alert", 
				MainDatabase.StringTypes.ReportType};
			AddRow (MainData.dataTableNewDeviceAction, dr);		
				
			dr = MainData.dataTableNewDeviceAction.NewRow ();
			// ReportState rows are added in the order Finished, Pending, Running. Nothing in this
			// method sorts them, so any other order a reader sees comes from the table or the code
			// that reads it.
			dr.ItemArray = new object [] {Functions.AutoReport.Dispatcher.BaseInfo.StateTypes.Finished, "Finished", 
				MainDatabase.StringTypes.ReportState};
			AddRow (MainData.dataTableNewDeviceAction, dr);		
		
			dr = MainData.dataTableNewDeviceAction.NewRow ();
			dr.ItemArray = new object [] {Functions.AutoReport.Dispatcher.BaseInfo.StateTypes.Pending, "Pending", 
				MainDatabase.StringTypes.ReportState};
			AddRow (MainData.dataTableNewDeviceAction, dr);				
			
			dr = MainData.dataTableNewDeviceAction.NewRow ();
			dr.ItemArray = new object [] {Functions.AutoReport.Dispatcher.BaseInfo.StateTypes.Running, "Running", 
				MainDatabase.StringTypes.ReportState};
			AddRow (MainData.dataTableNewDeviceAction, dr);				
			
			dr = MainData.dataTableNewDeviceAction.NewRow ();
			// TASK_STATUS members of the AutoInstall dispatcher give eight AutoInstallStatus rows.
			// FINISHED and FAILED here share their labels with TASK_PROCESS rows of the same names
			// below, and only the category separates them.
			dr.ItemArray = new object [] {Functions.AutoInstall.Dispatcher.TASK_STATUS.NONE, "None", 
				MainDatabase.StringTypes.AutoInstallStatus};
			AddRow (MainData.dataTableNewDeviceAction, dr);						
			
			dr = MainData.dataTableNewDeviceAction.NewRow ();
			dr.ItemArray = new object [] {Functions.AutoInstall.Dispatcher.TASK_STATUS.DNSREFUSED, "DNS Refused", 
				MainDatabase.StringTypes.AutoInstallStatus};
			AddRow (MainData.dataTableNewDeviceAction, dr);	

			dr = MainData.dataTableNewDeviceAction.NewRow ();
			dr.ItemArray = new object [] {Functions.AutoInstall.Dispatcher.TASK_STATUS.ACCESSDENIED, "Access Denied", 
				MainDatabase.StringTypes.AutoInstallStatus};
			AddRow (MainData.dataTableNewDeviceAction, dr);						

			dr = MainData.dataTableNewDeviceAction.NewRow ();
			dr.ItemArray = new object [] {Functions.AutoInstall.Dispatcher.TASK_STATUS.NOENDPOINT, "No Endpoint", 
				MainDatabase.StringTypes.AutoInstallStatus};
			AddRow (MainData.dataTableNewDeviceAction, dr);			

			dr = MainData.dataTableNewDeviceAction.NewRow ();
			dr.ItemArray = new object [] {Functions.AutoInstall.Dispatcher.TASK_STATUS.RETRYABLEFAIL, "Retryable Fail", 
				MainDatabase.StringTypes.AutoInstallStatus};
			AddRow (MainData.dataTableNewDeviceAction, dr);					

			dr = MainData.dataTableNewDeviceAction.NewRow ();
			// INPROGRESS is labelled In progress, with a lowercase p, unlike the capitalised
			// labels around it. The text is stored exactly as written.
			dr.ItemArray = new object [] {Functions.AutoInstall.Dispatcher.TASK_STATUS.INPROGRESS, "In progress", 
				MainDatabase.StringTypes.AutoInstallStatus};
			AddRow (MainData.dataTableNewDeviceAction, dr);			
				
			dr = MainData.dataTableNewDeviceAction.NewRow ();
			dr.ItemArray = new object [] {Functions.AutoInstall.Dispatcher.TASK_STATUS.FINISHED, "Finished", 
				MainDatabase.StringTypes.AutoInstallStatus};
			AddRow (MainData.dataTableNewDeviceAction, dr);						

			dr = MainData.dataTableNewDeviceAction.NewRow ();
			dr.ItemArray = new object [] {Functions.AutoInstall.Dispatcher.TASK_STATUS.FAILED, "Failed", 
				MainDatabase.StringTypes.AutoInstallStatus};
			AddRow (MainData.dataTableNewDeviceAction, dr);					
				
			dr = MainData.dataTableNewDeviceAction.NewRow ();
			// TASK_PROCESS members give five AutoInstallProcess rows: First Start, Before Connect,
			// Wait Response, Finished and Failed. They describe steps of a task, while the rows
			// above describe its status.
			dr.ItemArray = new object [] {Functions.AutoInstall.Dispatcher.TASK_PROCESS.FIRSTSTART, "First Start", 
				MainDatabase.StringTypes.AutoInstallProcess};
			AddRow (MainData.dataTableNewDeviceAction, dr);	
			
			dr = MainData.dataTableNewDeviceAction.NewRow ();
			dr.ItemArray = new object [] {Functions.AutoInstall.Dispatcher.TASK_PROCESS.BEFORECONNECT, "Before Connect", 
				MainDatabase.StringTypes.AutoInstallProcess};
			AddRow (MainData.dataTableNewDeviceAction, dr);					
			
			dr = MainData.dataTableNewDeviceAction.NewRow ();
			dr.ItemArray = new object [] {Functions.AutoInstall.Dispatcher.TASK_PROCESS.WAITRESPONSE, "Wait Response", 
				MainDatabase.StringTypes.AutoInstallProcess};
			AddRow (MainData.dataTableNewDeviceAction, dr);					
	
			dr = MainData.dataTableNewDeviceAction.NewRow ();
			dr.ItemArray = new object [] {Functions.AutoInstall.Dispatcher.TASK_PROCESS.FINISHED, "Finished", 
				MainDatabase.StringTypes.AutoInstallProcess};
			AddRow (MainData.dataTableNewDeviceAction, dr);				
				
			dr = MainData.dataTableNewDeviceAction.NewRow ();
			dr.ItemArray = new object [] {Functions.AutoInstall.Dispatcher.TASK_PROCESS.FAILED, "Failed", 
				MainDatabase.StringTypes.AutoInstallProcess};
			AddRow (MainData.dataTableNewDeviceAction, dr);										

			dr = MainData.dataTableNewDeviceAction.NewRow ();
			// RemoteAccessMode rows come from CQuarantineDispatcher. Normal is shown as Both
			// Access, but the stored code is the Normal member itself, not an OR of Local and
			// Network.
			dr.ItemArray = new object [] {Functions.Blockers.CQuarantineDispatcher.RemoteAccessMode.Local, "Local Access", 
				MainDatabase.StringTypes.RemoteAccess};
			AddRow (MainData.dataTableNewDeviceAction, dr);			
			
			dr = MainData.dataTableNewDeviceAction.NewRow ();
			dr.ItemArray = new object [] {Functions.Blockers.CQuarantineDispatcher.RemoteAccessMode.Network, "Network Access", 
				MainDatabase.StringTypes.RemoteAccess};
			AddRow (MainData.dataTableNewDeviceAction, dr);				
			
			dr = MainData.dataTableNewDeviceAction.NewRow ();
			dr.ItemArray = new object [] {Functions.Blockers.CQuarantineDispatcher.RemoteAccessMode.Normal, "Both Access", 
				MainDatabase.StringTypes.RemoteAccess};
			AddRow (MainData.dataTableNewDeviceAction, dr);				
			
			dr = MainData.dataTableNewDeviceAction.NewRow ();
			// The CopyPaste category gets five CopyPasteFlags rows. Default is shown as Only
			// Inside Quarantine, so the label describes the behaviour, not the member name.
			dr.ItemArray = new object [] {Functions.Blockers.CQuarantineDispatcher.CopyPasteFlags.AllowAll, "Allow All", 
				MainDatabase.StringTypes.CopyPaste};
			AddRow (MainData.dataTableNewDeviceAction, dr);
				
			dr = MainData.dataTableNewDeviceAction.NewRow ();
			dr.ItemArray = new object [] {Functions.Blockers.CQuarantineDispatcher.CopyPasteFlags.Default, "Only Inside Quarantine", 
				MainDatabase.StringTypes.CopyPaste};
			AddRow (MainData.dataTableNewDeviceAction, dr);				
		
			dr = MainData.dataTableNewDeviceAction.NewRow ();
			dr.ItemArray = new object [] {Functions.Blockers.CQuarantineDispatcher.CopyPasteFlags.In_Process, "Only Inside Processes", 
				MainDatabase.StringTypes.CopyPaste};
			AddRow (MainData.dataTableNewDeviceAction, dr);					
											
			dr = MainData.dataTableNewDeviceAction.NewRow ();
			// Excepted_Process reads Outside Only Processes, and In_Process above reads Only
			// Inside Processes. The two labels describe opposite scopes for process lists.
			dr.ItemArray = new object [] {Functions.Blockers.CQuarantineDispatcher.CopyPasteFlags.Excepted_Process, "Outside Only Processes", 
				MainDatabase.StringTypes.CopyPaste};
			AddRow (MainData.dataTableNewDeviceAction, dr);			
				
			dr = MainData.dataTableNewDeviceAction.NewRow ();
			dr.ItemArray = new object [] {Functions.Blockers.CQuarantineDispatcher.CopyPasteFlags.Deny, "Deny All", 
				MainDatabase.StringTypes.CopyPaste};
			AddRow (MainData.dataTableNewDeviceAction, dr);			
			
			// Drag & Drop
			dr = MainData.dataTableNewDeviceAction.NewRow ();
			// Drag and drop reuses the same five CopyPasteFlags codes and labels as the CopyPaste
			// rows, and only the category differs. Editing the labels in one set but not the other
			// makes the two options read differently for the same code.
			dr.ItemArray = new object [] {Functions.Blockers.CQuarantineDispatcher.CopyPasteFlags.AllowAll, "Allow All", 
				MainDatabase.StringTypes.DragDrop};
			AddRow (MainData.dataTableNewDeviceAction, dr);
				
			dr = MainData.dataTableNewDeviceAction.NewRow ();
			dr.ItemArray = new object [] {Functions.Blockers.CQuarantineDispatcher.CopyPasteFlags.Default, "Only Inside Quarantine", 
				MainDatabase.StringTypes.DragDrop};
			AddRow (MainData.dataTableNewDeviceAction, dr);				
		
			dr = MainData.dataTableNewDeviceAction.NewRow ();
			dr.ItemArray = new object [] {Functions.Blockers.CQuarantineDispatcher.CopyPasteFlags.In_Process, "Only Inside Processes", 
				MainDatabase.StringTypes.DragDrop};
			AddRow (MainData.dataTableNewDeviceAction, dr);					
											
			dr = MainData.dataTableNewDeviceAction.NewRow ();
			dr.ItemArray = new object [] {Functions.Blockers.CQuarantineDispatcher.CopyPasteFlags.Excepted_Process, "Outside Only Processes", 
				MainDatabase.StringTypes.DragDrop};
			AddRow (MainData.dataTableNewDeviceAction, dr);			
				
			dr = MainData.dataTableNewDeviceAction.NewRow ();
			dr.ItemArray = new object [] {Functions.Blockers.CQuarantineDispatcher.CopyPasteFlags.Deny, "Deny All", 
				MainDatabase.StringTypes.DragDrop};
			AddRow (MainData.dataTableNewDeviceAction, dr);				
			
			dr = MainData.dataTableNewDeviceAction.NewRow ();
			// PrinterFlags contributes three rows. Deny reads Deny All like the CopyPaste and
			// DragDrop Deny rows, but it is a member of a different enum type and is matched under
			// PrinterFlags.
			dr.ItemArray = new object [] {Functions.Blockers.CQuarantineDispatcher.PrinterFlags.Excepted_Printer, "Only Excepted Printers", 
				MainDatabase.StringTypes.PrinterFlags};
			AddRow (MainData.dataTableNewDeviceAction, dr);			
				
			dr = MainData.dataTableNewDeviceAction.NewRow ();
			dr.ItemArray = new object [] {Functions.Blockers.CQuarantineDispatcher.PrinterFlags.Filter_Printer, "Only Printer Rules", 
				MainDatabase.StringTypes.PrinterFlags};
			AddRow (MainData.dataTableNewDeviceAction, dr);	
				
			dr = MainData.dataTableNewDeviceAction.NewRow ();
			dr.ItemArray = new object [] {Functions.Blockers.CQuarantineDispatcher.PrinterFlags.Deny, "Deny All", 
				MainDatabase.StringTypes.PrinterFlags};
			AddRow (MainData.dataTableNewDeviceAction, dr);			
			
			dr = MainData.dataTableNewDeviceAction.NewRow ();
			// EventControl members go under the EventHandler category. Normal is shown as Only
			// Inside Quarantine, the same text the CopyPaste and DragDrop Default rows use.
			dr.ItemArray = new object [] {Functions.Blockers.CQuarantineDispatcher.EventControl.Normal, "Only Inside Quarantine", 
				MainDatabase.StringTypes.EventHandler};
			AddRow (MainData.dataTableNewDeviceAction, dr);	
				
			dr = MainData.dataTableNewDeviceAction.NewRow ();
			dr.ItemArray = new object [] {Functions.Blockers.CQuarantineDispatcher.EventControl.Except_User, "Outside Only Users", 
				MainDatabase.StringTypes.EventHandler};
			AddRow (MainData.dataTableNewDeviceAction, dr);		
						
			dr = MainData.dataTableNewDeviceAction.NewRow ();
			dr.ItemArray = new object [] {Functions.Blockers.CQuarantineDispatcher.EventControl.Except_Process, "Outside Only Processes", 
				MainDatabase.StringTypes.EventHandler};
			AddRow (MainData.dataTableNewDeviceAction, dr);				
				
			dr = MainData.dataTableNewDeviceAction.NewRow ();
			dr.ItemArray = new object [] {Functions.Blockers.CQuarantineDispatcher.EventControl.Except_Target, "Outside Only Paths", 
				MainDatabase.StringTypes.EventHandler};
			AddRow (MainData.dataTableNewDeviceAction, dr);			
			
			dr = MainData.dataTableNewDeviceAction.NewRow ();
			// Except_Target_Process is labelled as the union of the process and path wordings. The
			// stored code is still this single member, not an OR of Except_Process and
			// Except_Target.
			dr.ItemArray = new object [] {Functions.Blockers.CQuarantineDispatcher.EventControl.Except_Target_Process, "Outside Only Processes and Paths", 
				MainDatabase.StringTypes.EventHandler};
			AddRow (MainData.dataTableNewDeviceAction, dr);

			// Adds one Default row per entry of DefaultStringTable.items, using the array index as
			// the code and the entry as the label. With three entries the codes are 0, 1 and 2,
			// and an empty array adds nothing. Because codes follow position, inserting an entry
			// in the middle shifts the code of every entry after it.
			for (int i = 0; i < BrivaNo.Communication.StringLoader.DefaultStringTable.items.Length; i++)	// default 추가할 때
			{
				dr = MainData.dataTableNewDeviceAction.NewRow ();
				dr.ItemArray = new object [] {i, BrivaNo.Communication.StringLoader.DefaultStringTable.items [i], 
					MainDatabase.StringTypes.Default};
				AddRow (MainData.dataTableNewDeviceAction, dr);
			}
			
			dr = MainData.dataTableNewDeviceAction.NewRow ();
			// ClientType rows take the three ServerCommunication.MessageTypes.ClientTypes members,
			// Client Agent, Cluster Agent and Server Agent. Each member gets exactly one row.
			dr.ItemArray = new object [] {ServerCommunication.MessageTypes.ClientTypes.ClientAgent, "Client Agent",
				MainDatabase.StringTypes.ClientType};
			AddRow (MainData.dataTableNewDeviceAction, dr);				
		
			dr = MainData.dataTableNewDeviceAction.NewRow ();
			dr.ItemArray = new object [] {ServerCommunication.MessageTypes.ClientTypes.ClusterAgent, "Cluster Agent",
				MainDatabase.StringTypes.ClientType};
			AddRow (MainData.dataTableNewDeviceAction, dr);				
			
			dr = MainData.dataTableNewDeviceAction.NewRow ();
			dr.ItemArray = new object [] {ServerCommunication.MessageTypes.ClientTypes.ServerAgent, "Server Agent", 
				MainDatabase.StringTypes.ClientType};
			AddRow (MainData.dataTableNewDeviceAction, dr);		
			
			dr = MainData.dataTableNewDeviceAction.NewRow ();
			// LicenceType has two rows, Full and Remain. Their codes come from
			// MessageTypes.LicenceTypes, not from the literal 0 and 1 used by the option rows.
			dr.ItemArray = new object [] {ServerCommunication.MessageTypes.LicenceTypes.Full, "Full", 
				MainDatabase.StringTypes.LicenceType};
			AddRow (MainData.dataTableNewDeviceAction, dr);				
			
			dr = MainData.dataTableNewDeviceAction.NewRow ();
			dr.ItemArray = new object [] {ServerCommunication.MessageTypes.LicenceTypes.Remain, "Remain", 
				MainDatabase.StringTypes.LicenceType};
			AddRow (MainData.dataTableNewDeviceAction, dr);		
			
			dr = MainData.dataTableNewDeviceAction.NewRow ();
			// Type rows come from MainDatabase.Types. Most labels are plural display names, and
			// some differ from the member: Role is shown as Rule Groups and SpecialDevice as
			// Devices.
			dr.ItemArray = new object [] {MainDatabase.Types.Alert, "Alert", MainDatabase.StringTypes.Type};
			AddRow (MainData.dataTableNewDeviceAction, dr);						
			
			dr = MainData.dataTableNewDeviceAction.NewRow ();
			dr.ItemArray = new object [] {MainDatabase.Types.Archive, "Archive", MainDatabase.StringTypes.Type};
			AddRow (MainData.dataTableNewDeviceAction, dr);	
			
			dr = MainData.dataTableNewDeviceAction.NewRow ();
			dr.ItemArray = new object [] {MainDatabase.Types.AutoReport, "Auto Report", MainDatabase.StringTypes.Type};
			AddRow (MainData.dataTableNewDeviceAction, dr);				
		
			dr = MainData.dataTableNewDeviceAction.NewRow ();
			dr.ItemArray = new object [] {MainDatabase.Types.EveryHost, "Every Host", MainDatabase.StringTypes.Type};
			AddRow (MainData.dataTableNewDeviceAction, dr);				
				
			dr = MainData.dataTableNewDeviceAction.NewRow ();
			dr.ItemArray = new object [] {MainDatabase.Types.Filter, "Filter", MainDatabase.StringTypes.Type};
			AddRow (MainData.dataTableNewDeviceAction, dr);	
			
			dr = MainData.dataTableNewDeviceAction.NewRow ();
			dr.ItemArray = new object [] {MainDatabase.Types.FLT, "FLT", MainDatabase.StringTypes.Type};
			AddRow (MainData.dataTableNewDeviceAction, dr);	
			
			dr = MainData.dataTableNewDeviceAction.NewRow ();
			dr.ItemArray = new object [] {MainDatabase.Types.Host, "Hosts", MainDatabase.StringTypes.Type};
			AddRow (MainData.dataTableNewDeviceAction, dr);		
			
			dr = MainData.dataTableNewDeviceAction.NewRow ();
			dr.ItemArray = new object [] {MainDatabase.Types.HostGroup, "Host Groups", MainDatabase.StringTypes.Type};
			AddRow (MainData.dataTableNewDeviceAction, dr);			
		
			dr = MainData.dataTableNewDeviceAction.NewRow ();
			dr.ItemArray = new object [] {MainDatabase.Types.InternetConnection, "Internet Connection", MainDatabase.StringTypes.Type};
			AddRow (MainData.dataTableNewDeviceAction, dr);				
		
			dr = MainData.dataTableNewDeviceAction.NewRow ();
			dr.ItemArray = new object [] {MainDatabase.Types.LogFilter, "Log Filters", MainDatabase.StringTypes.Type};
			AddRow (MainData.dataTableNewDeviceAction, dr);			
			
			dr = MainData.dataTableNewDeviceAction.NewRow ();
			dr.ItemArray = new object [] {MainDatabase.Types.Operator, "Operators", MainDatabase.StringTypes.Type};
			AddRow (MainData.dataTableNewDeviceAction, dr);		
			
			dr = MainData.dataTableNewDeviceAction.NewRow ();
			dr.ItemArray = new object [] {MainDatabase.Types.Printer, "Printers", MainDatabase.StringTypes.Type};
			AddRow (MainData.dataTableNewDeviceAction, dr);			
			
			dr = MainData.dataTableNewDeviceAction.NewRow ();
			dr.ItemArray = new object [] {MainDatabase.Types.Quarantine, "Quarantines", MainDatabase.StringTypes.Type};
			AddRow (MainData.dataTableNewDeviceAction, dr);				
		
			dr = MainData.dataTableNewDeviceAction.NewRow ();
			dr.ItemArray = new object [] {MainDatabase.Types.Report, "Report", MainDatabase.StringTypes.Type};
			AddRow (MainData.dataTableNewDeviceAction, dr);			
		
			dr = MainData.dataTableNewDeviceAction.NewRow ();
			dr.ItemArray = new object [] {MainDatabase.Types.Role, "Rule Groups", MainDatabase.StringTypes.Type};
			AddRow (MainData.dataTableNewDeviceAction, dr);						
			
			dr = MainData.dataTableNewDeviceAction.NewRow ();
			dr.ItemArray = new object [] {MainDatabase.Types.SpecialDevice, "Devices", MainDatabase.StringTypes.Type};
			AddRow (MainData.dataTableNewDeviceAction, dr);				

			dr = MainData.dataTableNewDeviceAction.NewRow ();
			// StorageType rows take HostGroupDispatcher.Devices members. CDRom and CDRomCDRom both
			// read CD-Rom, so two codes show the same text, and a lookup from that text back to a
			// code cannot choose between them.
			dr.ItemArray = new object [] {Functions.Hostgroup.HostGroupDispatcher.Devices.CDRom, "CD-Rom", MainDatabase.StringTypes.StorageType};
			AddRow (MainData.dataTableNewDeviceAction, dr);

			dr = MainData.dataTableNewDeviceAction.NewRow ();
			dr.ItemArray = new object [] {Functions.Hostgroup.HostGroupDispatcher.Devices.CDRomCD_R, "CD-R", MainDatabase.StringTypes.StorageType};
			AddRow (MainData.dataTableNewDeviceAction, dr);

			dr = MainData.dataTableNewDeviceAction.NewRow ();
			dr.ItemArray = new object [] {Functions.Hostgroup.HostGroupDispatcher.Devices.CDRomCD_RW, "CD-RW", MainDatabase.StringTypes.StorageType};
			AddRow (MainData.dataTableNewDeviceAction, dr);

			dr = MainData.dataTableNewDeviceAction.NewRow ();
			dr.ItemArray = new object [] {Functions.Hostgroup.HostGroupDispatcher.Devices.CDRomCDRom, "CD-Rom", MainDatabase.StringTypes.StorageType};
			AddRow (MainData.dataTableNewDeviceAction, dr);

			dr = MainData.dataTableNewDeviceAction.NewRow ();
			dr.ItemArray = new object [] {Functions.Hostgroup.HostGroupDispatcher.Devices.CDRomDVD_R, "DVD-R", MainDatabase.StringTypes.StorageType};
			AddRow (MainData.dataTableNewDeviceAction, dr);

			dr = MainData.dataTableNewDeviceAction.NewRow ();
			// CDRomDVDCDRW reads CD,DVD-RW, with the comma in the text itself. As with every label
			// here, the string is stored as written and never split or formatted.
			dr.ItemArray = new object [] {Functions.Hostgroup.HostGroupDispatcher.Devices.CDRomDVDCDRW, "CD,DVD-RW", MainDatabase.StringTypes.StorageType};
			AddRow (MainData.dataTableNewDeviceAction, dr);

			dr = MainData.dataTableNewDeviceAction.NewRow ();
			dr.ItemArray = new object [] {Functions.Hostgroup.HostGroupDispatcher.Devices.CDRomDVDROM, "DVD-Rom", MainDatabase.StringTypes.StorageType};
			AddRow (MainData.dataTableNewDeviceAction, dr);

			dr = MainData.dataTableNewDeviceAction.NewRow ();
			dr.ItemArray = new object [] {Functions.Hostgroup.HostGroupDispatcher.Devices.Fixed, "Fixed", MainDatabase.StringTypes.StorageType};
			AddRow (MainData.dataTableNewDeviceAction, dr);

			dr = MainData.dataTableNewDeviceAction.NewRow ();
			dr.ItemArray = new object [] {Functions.Hostgroup.HostGroupDispatcher.Devices.No_Root_Dir, "No Root directory", MainDatabase.StringTypes.StorageType};
			AddRow (MainData.dataTableNewDeviceAction, dr);

			dr = MainData.dataTableNewDeviceAction.NewRow ();
			dr.ItemArray = new object [] {Functions.Hostgroup.HostGroupDispatcher.Devices.RamDisk, "RAM Disk", MainDatabase.StringTypes.StorageType};
			AddRow (MainData.dataTableNewDeviceAction, dr);

			dr = MainData.dataTableNewDeviceAction.NewRow ();
			dr.ItemArray = new object [] {Functions.Hostgroup.HostGroupDispatcher.Devices.Remote, "Remote", MainDatabase.StringTypes.StorageType};
			AddRow (MainData.dataTableNewDeviceAction, dr);

			dr = MainData.dataTableNewDeviceAction.NewRow ();
			dr.ItemArray = new object [] {Functions.Hostgroup.HostGroupDispatcher.Devices.RemovableFloppy, "Floppy", MainDatabase.StringTypes.StorageType};
			AddRow (MainData.dataTableNewDeviceAction, dr);

			dr = MainData.dataTableNewDeviceAction.NewRow ();
			// Floppy 1,2M and Floppy 1,44M use a comma as the decimal mark. These are literal
			// texts, so the current culture does not change how they appear.
			dr.ItemArray = new object [] {Functions.Hostgroup.HostGroupDispatcher.Devices.RemovableFloppy120, "Floppy 1,2M", MainDatabase.StringTypes.StorageType};
			AddRow (MainData.dataTableNewDeviceAction, dr);

			dr = MainData.dataTableNewDeviceAction.NewRow ();
			dr.ItemArray = new object [] {Functions.Hostgroup.HostGroupDispatcher.Devices.RemovableFloppy144, "Floppy 1,44M", MainDatabase.StringTypes.StorageType};
			AddRow (MainData.dataTableNewDeviceAction, dr);

			dr = MainData.dataTableNewDeviceAction.NewRow ();
			dr.ItemArray = new object [] {Functions.Hostgroup.HostGroupDispatcher.Devices.Removeble, "Removable", MainDatabase.StringTypes.StorageType};
			AddRow (MainData.dataTableNewDeviceAction, dr);

			dr = MainData.dataTableNewDeviceAction.NewRow ();
			dr.ItemArray = new object [] {Functions.Hostgroup.HostGroupDispatcher.Devices.Unknown, "Unknown", MainDatabase.StringTypes.StorageType};
			AddRow (MainData.dataTableNewDeviceAction, dr);

			dr = MainData.dataTableNewDeviceAction.NewRow ();
			// UpdateType rows take UdpateSearcher.updateTypes members. UPDATE_CLIENT,
			// UPDATE_CLIENT_ALL and UPDATE_CLIENT_SERVICE all read Agent, and the GUI and server
			// pairs further down also share labels, so within UpdateType one label can stand for
			// several codes.
			dr.ItemArray = new object [] {UpdateManager.UdpateSearcher.updateTypes.UPDATE_CLIENT, "Agent", MainDatabase.StringTypes.UpdateType};
			AddRow (MainData.dataTableNewDeviceAction, dr);

			dr = MainData.dataTableNewDeviceAction.NewRow ();
			dr.ItemArray = new object [] {UpdateManager.UdpateSearcher.updateTypes.UPDATE_CLIENT_ALL, "Agent", MainDatabase.StringTypes.UpdateType};
			AddRow (MainData.dataTableNewDeviceAction, dr);

			dr = MainData.dataTableNewDeviceAction.NewRow ();
			dr.ItemArray = new object [] {UpdateManager.UdpateSearcher.updateTypes.UPDATE_CLIENT_EAGLEGLUE, "EagleGlue", MainDatabase.StringTypes.UpdateType};
			AddRow (MainData.dataTableNewDeviceAction, dr);

			dr = MainData.dataTableNewDeviceAction.NewRow ();
			dr.ItemArray = new object [] {UpdateManager.UdpateSearcher.updateTypes.UPDATE_CLIENT_KERNEL, "Driver", MainDatabase.StringTypes.UpdateType};
			AddRow (MainData.dataTableNewDeviceAction, dr);

			dr = MainData.dataTableNewDeviceAction.NewRow ();
			dr.ItemArray = new object [] {UpdateManager.UdpateSearcher.updateTypes.UPDATE_CLIENT_SERVICE, "Agent", MainDatabase.StringTypes.UpdateType};
			AddRow (MainData.dataTableNewDeviceAction, dr);

			dr = MainData.dataTableNewDeviceAction.NewRow ();
			// The code is the bitwise OR of two updateTypes members stored as one value; for
			// members worth 2 and 4 it would be 6. An equality lookup matches this row only for
			// that exact combination, while each member alone matches its own row above.
			dr.ItemArray = new object [] {UpdateManager.UdpateSearcher.updateTypes.UPDATE_CLIENT_EAGLEGLUE | UpdateManager.UdpateSearcher.updateTypes.UPDATE_CLIENT_KERNEL,
				"EagleGlue + Driver", MainDatabase.StringTypes.UpdateType};
			AddRow (MainData.dataTableNewDeviceAction, dr);

			dr = MainData.dataTableNewDeviceAction.NewRow ();
			// Another OR combination: the kernel member with the service member, shown as Driver +
			// Agent. Because the operands differ, its code differs from the combination in the row
			// before.
			dr.ItemArray = new object [] {UpdateManager.UdpateSearcher.updateTypes.UPDATE_CLIENT_KERNEL | UpdateManager.UdpateSearcher.updateTypes.UPDATE_CLIENT_SERVICE,
				"Driver + Agent", MainDatabase.StringTypes.UpdateType};
			AddRow (MainData.dataTableNewDeviceAction, dr);

			dr = MainData.dataTableNewDeviceAction.NewRow ();
			// The last of the three pairwise combinations joins the first and third client
			// members. No row combines all three, so a code carrying all three bits has no row in
			// this table.
			dr.ItemArray = new object [] {UpdateManager.UdpateSearcher.updateTypes.UPDATE_CLIENT_EAGLEGLUE | UpdateManager.UdpateSearcher.updateTypes.UPDATE_CLIENT_SERVICE,
				"EagleGlue + Agent", MainDatabase.StringTypes.UpdateType};
			AddRow (MainData.dataTableNewDeviceAction, dr);

			dr = MainData.dataTableNewDeviceAction.NewRow ();
			// GUI updates: UPDATE_GUI and UPDATE_GUI_ALL both read Control Center, and
			// UPDATE_GUI_LANGUAGE has its own label, Language Pack.
			dr.ItemArray = new object [] {UpdateManager.UdpateSearcher.updateTypes.UPDATE_GUI, "Control Center", MainDatabase.StringTypes.UpdateType};
			AddRow (MainData.dataTableNewDeviceAction, dr);

			dr = MainData.dataTableNewDeviceAction.NewRow ();
			dr.ItemArray = new object [] {UpdateManager.UdpateSearcher.updateTypes.UPDATE_GUI_LANGUAGE, "Language Pack", MainDatabase.StringTypes.UpdateType};
			AddRow (MainData.dataTableNewDeviceAction, dr);

			dr = MainData.dataTableNewDeviceAction.NewRow ();
			dr.ItemArray = new object [] {UpdateManager.UdpateSearcher.updateTypes.UPDATE_GUI_ALL, "Control Center", MainDatabase.StringTypes.UpdateType};
			AddRow (MainData.dataTableNewDeviceAction, dr);

			dr = MainData.dataTableNewDeviceAction.NewRow ();
			// UPDATE_SERVER and UPDATE_SERVER_ALL both read Server, the same pattern as the client
			// and GUI groups above.
			dr.ItemArray = new object [] {UpdateManager.UdpateSearcher.updateTypes.UPDATE_SERVER, "Server", MainDatabase.StringTypes.UpdateType};
			AddRow (MainData.dataTableNewDeviceAction, dr);

			dr = MainData.dataTableNewDeviceAction.NewRow ();
			dr.ItemArray = new object [] {UpdateManager.UdpateSearcher.updateTypes.UPDATE_SERVER_ALL, "Server", MainDatabase.StringTypes.UpdateType};
			AddRow (MainData.dataTableNewDeviceAction, dr);

			#endregion

			#region Options
			
			// ClientMode uses the literal codes 0 for Visible and 1 for Silent. Whatever stores a
			// client mode elsewhere must use these same numbers for the labels to match.
			dr = MainData.dataTableNewDeviceAction.NewRow ();
			dr.ItemArray = new object [] {0, "Visible", MainDatabase.StringTypes.ClientMode};
			AddRow (MainData.dataTableNewDeviceAction, dr);			
		
			dr = MainData.dataTableNewDeviceAction.NewRow ();
			dr.ItemArray = new object [] {1, "Silent", MainDatabase.StringTypes.ClientMode};
			AddRow (MainData.dataTableNewDeviceAction, dr);	
				
			dr = MainData.dataTableNewDeviceAction.NewRow ();
			// EMailCategory labels give a priority wording rather than the member name: Alert
			// reads High, Report reads Normal and Warning reads Low.
			dr.ItemArray = new object [] {Functions.AutoReport.Dispatcher.PostProcess.EMailCategory.Alert, "High", 
				MainDatabase.StringTypes.EMailCategory};
			AddRow (MainData.dataTableNewDeviceAction, dr);			
			
			dr = MainData.dataTableNewDeviceAction.NewRow ();
			dr.ItemArray = new object [] {Functions.AutoReport.Dispatcher.PostProcess.EMailCategory.Report, "Normal", 
				MainDatabase.StringTypes.EMailCategory};
			AddRow (MainData.dataTableNewDeviceAction, dr);					
			
			dr = MainData.dataTableNewDeviceAction.NewRow ();
			dr.ItemArray = new object [] {Functions.AutoReport.Dispatcher.PostProcess.EMailCategory.Warning, "Low", 
				MainDatabase.StringTypes.EMailCategory};
			AddRow (MainData.dataTableNewDeviceAction, dr);
				
			dr = MainData.dataTableNewDeviceAction.NewRow ();
			// Boolean maps 0 to False and 1 to True. Any stored value other than 0 or 1 has no row
			// in this category.
			dr.ItemArray = new object [] {0, "False", MainDatabase.StringTypes.Boolean};
			AddRow (MainData.dataTableNewDeviceAction, dr);				
		
			dr = MainData.dataTableNewDeviceAction.NewRow ();
			dr.ItemArray = new object [] {1, "True", MainDatabase.StringTypes.Boolean};
			AddRow (MainData.dataTableNewDeviceAction, dr);						

			dr = MainData.dataTableNewDeviceAction.NewRow ();
			// Locked is added with 1, For Ever, before 0, One Time. Only the code ties a label to
			// its meaning, not its position in the table.
			dr.ItemArray = new object [] {1, "For Ever", MainDatabase.StringTypes.Locked};
			AddRow (MainData.dataTableNewDeviceAction, dr);		
			
			dr = MainData.dataTableNewDeviceAction.NewRow ();
			dr.ItemArray = new object [] {0, "One Time", MainDatabase.StringTypes.Locked};
			AddRow (MainData.dataTableNewDeviceAction, dr);							
			
			// The bound 8 is fixed here rather than taken from productTypes, so ProductVersion
			// gets codes 0 through 7. A productTypes member with a higher value gets no row until
			// this bound changes.
			for (int i = 0; i < 8; i++)
			{
				dr = MainData.dataTableNewDeviceAction.NewRow ();
				// Enum.ToString returns the member name for a defined value and the number as text
				// otherwise. If productTypes had members only for 0 to 4, codes 5, 6 and 7 would
				// be labelled "5", "6" and "7".
				dr.ItemArray = new object [] {i, ((Functions.Licences.Dispatcher.productTypes) i).ToString (), 
					MainDatabase.StringTypes.ProductVersion};
				AddRow (MainData.dataTableNewDeviceAction, dr);			
			}		
			
			dr = MainData.dataTableNewDeviceAction.NewRow ();
			// ServerlogCategory rows take ServerConsolePage.Categories members, and their labels
			// mostly spell the member name with spaces, such as AuthFailed as Auth Failed.
			dr.ItemArray = new object [] {Functions.ServerConsole.ServerConsolePage.Categories.AuthFailed, "Auth Failed", 
				MainDatabase.StringTypes.ServerlogCategory};
			AddRow (MainData.dataTableNewDeviceAction, dr);			
			
			dr = MainData.dataTableNewDeviceAction.NewRow ();
			dr.ItemArray = new object [] {Functions.ServerConsole.ServerConsolePage.Categories.AuthSuccess, "Auth Success", 
				MainDatabase.StringTypes.ServerlogCategory};
			AddRow (MainData.dataTableNewDeviceAction, dr);				
			
			dr = MainData.dataTableNewDeviceAction.NewRow ();
			dr.ItemArray = new object [] {Functions.ServerConsole.ServerConsolePage.Categories.Error, "Error", 
				MainDatabase.StringTypes.ServerlogCategory};
			AddRow (MainData.dataTableNewDeviceAction, dr);		
			
			dr = MainData.dataTableNewDeviceAction.NewRow ();
			dr.ItemArray = new object [] {Functions.ServerConsole.ServerConsolePage.Categories.Info, "Info", 
				MainDatabase.StringTypes.ServerlogCategory};
			AddRow (MainData.dataTableNewDeviceAction, dr);				
			
			dr = MainData.dataTableNewDeviceAction.NewRow ();
			dr.ItemArray = new object [] {Functions.ServerConsole.ServerConsolePage.Categories.Install, "Install", 
				MainDatabase.StringTypes.ServerlogCategory};
			AddRow (MainData.dataTableNewDeviceAction, dr);				
			
			dr = MainData.dataTableNewDeviceAction.NewRow ();
			dr.ItemArray = new object [] {Functions.ServerConsole.ServerConsolePage.Categories.NetLog, "Net Log", 
				MainDatabase.StringTypes.ServerlogCategory};
			AddRow (MainData.dataTableNewDeviceAction, dr);			
			
			dr = MainData.dataTableNewDeviceAction.NewRow ();
			// For No_Category the label comes from LanguageTable.items. The index is ENGLISH.NULL
			// when g_Language equals Language.ENGLISH and KOREAN.NULL for any other value. The row
			// keeps the string read at this moment, so changing the language later does not change
			// this label unless the method runs again.
			dr.ItemArray = new object [] {Functions.ServerConsole.ServerConsolePage.Categories.No_Category, BrivaNo.Communication.StringLoader.LanguageTable.items[ (int)
				(MainData.g_Language == Language.ENGLISH ? StringIndexLanguage.ENGLISH.NULL : StringIndexLanguage.KOREAN.NULL) ], 
				MainDatabase.StringTypes.ServerlogCategory};
			AddRow (MainData.dataTableNewDeviceAction, dr);		
			
			dr = MainData.dataTableNewDeviceAction.NewRow ();
			// Unknown and No_Category are separate codes. Only No_Category gets the language-table
			// text, while Unknown keeps a fixed literal.
			dr.ItemArray = new object [] {Functions.ServerConsole.ServerConsolePage.Categories.Unknown, "Unknown", 
				MainDatabase.StringTypes.ServerlogCategory};
			AddRow (MainData.dataTableNewDeviceAction, dr);				
			
			dr = MainData.dataTableNewDeviceAction.NewRow ();
			dr.ItemArray = new object [] {Functions.ServerConsole.ServerConsolePage.Categories.UtilLog, "Util Log", 
				MainDatabase.StringTypes.ServerlogCategory};
			AddRow (MainData.dataTableNewDeviceAction, dr);					
			
			dr = MainData.dataTableNewDeviceAction.NewRow ();
			// Warning is the last ServerlogCategory row and the last row added before
			// InitDefaultNames.
			dr.ItemArray = new object [] {Functions.ServerConsole.ServerConsolePage.Categories.Warning, "Warning", 
				MainDatabase.StringTypes.ServerlogCategory};
			AddRow (MainData.dataTableNewDeviceAction, dr);

			#endregion

			// Runs only after every row above has been passed to AddRow. Anything InitDefaultNames
			// does can therefore see the complete set of rows built here.
			InitDefaultNames();
        }
    }
}
