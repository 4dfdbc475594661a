using System;
using System.Data;
using System.Windows.Forms;
using BrivaNo.Communication.Localization;
using BrivaNo.Communication.ServerCommunication;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using DevExpress.XtraVerticalGrid.Rows;

namespace BrivaNo.Communication.Functions.Properties
{
	/// <summary>
	/// The designer part of AutoReportProperties: the data set behind the grid, the grid rows and
	/// editors, the recurrence popup, and the small state members the other three parts use.
	/// </summary>
	public partial class AutoReportProperties
	{
		/// <summary>
		/// The ID the page was opened with; the caller reads it after a save to rename the entry.
		/// </summary>
		public long createdID = 0;

		/// <summary>
		/// True while the shown definition is not yet stored on the server.
		/// </summary>
		public bool isNewAutoReport = false;

		// Counters for the numbered default names of new pages.
		static int alertCounter = 0;
		static int autoReportCounter = 0;

		// The server update time of the last load; 0 means never loaded.
		long TimeStamp = 0;

		public static AutoReportProperties Create(long id, bool type)
		{
			return new AutoReportProperties(id, type);
		}

		/// <summary>
		/// The report type editor; an auto report leaves the alert-only type out of the list.
		/// </summary>
		protected class ReportTypeLookUpEditAuto : DataBase.ReportTypeLookUpEditAlert
		{
			public void ChangeToAutoReport()
			{
				DataView view = DataSource as DataView;
				if (view != null)
				{
					view.RowFilter = "(" + view.RowFilter + ") AND " + ValueMember + " <> "
						+ ((int)AutoReport.Dispatcher.BaseInfo.ReportTypes.AlertEvent).ToString();
				}
			}
		}

		protected DataSet dataSetAutoReport;
		protected DataTable dataTableReportPaths;
		protected DataTable dataTableReportProcesses;
		protected DataTable dataTableReportUsers;
		protected DataTable dataTableSchedulePaths;
		protected DataTable dataTableScheduleProcesses;
		protected DataTable dataTableScheduleUsers;

		protected DataColumn dataColumnBaseName;
		protected DataColumn dataColumnBaseOwnerAccess;
		protected DataColumn dataColumnBaseScheduleType;
		protected DataColumn dataColumnReportStartTime;
		protected DataColumn dataColumnReportEndTime;
		protected DataColumn dataColumnReportEvent;
		protected DataColumn dataColumnReportResult;
		protected DataColumn dataColumnReportSuchHost;
		protected DataColumn dataColumnReportSuchPath;
		protected DataColumn dataColumnReportSuchProcess;
		protected DataColumn dataColumnReportSuchUser;
		protected DataColumn dataColumnFLTPath;
		protected DataColumn dataColumnScheduleEvents;
		protected DataColumn dataColumnScheduleResults;
		protected DataColumn dataColumnAfterDelete;
		protected DataColumn dataColumnAfterEMailServer;
		protected DataColumn dataColumnAfterServerPort;
		protected DataColumn dataColumnAfterEMAilImportance;

		protected LocalizableVGridColumn editorRowBaseName;
		protected LocalizableVGridColumn editorRowBaseOwnerAccess;
		protected LocalizableVGridColumn editorRowBaseReportType;
		protected LocalizableVGridColumn editorRowSchedule;
		protected LocalizableVGridColumn editorRowScheduleEvents;
		protected LocalizableVGridColumn editorRowScheduleResults;
		protected LocalizableVGridColumn editorRowSchedulePaths;
		protected LocalizableVGridColumn editorRowScheduleUsers;
		protected LocalizableVGridColumn editorRowScheduleProcesses;
		protected LocalizableVGridColumn editorRowReportTimeValid;
		protected LocalizableVGridColumn editorRowReportEvent;
		protected LocalizableVGridColumn editorRowReportResult;
		protected LocalizableVGridColumn editorRowReportFLTPath;
		protected LocalizableVGridColumn editorRowReportSuchHost;
		protected LocalizableVGridColumn editorRowReportSuchPath;
		protected LocalizableVGridColumn editorRowReportSuchProcess;
		protected LocalizableVGridColumn editorRowReportSuchUser;
		protected LocalizableVGridColumn editorRowReportPaths;
		protected LocalizableVGridColumn editorRowReportUsers;
		protected LocalizableVGridColumn editorRowReportProcesses;
		protected LocalizableVGridColumn editorRowAutoReportAfterDelete;
		protected LocalizableVGridColumn editorRowAutoReportAfterEMail;

		protected ReportTypeLookUpEditAuto repositoryItemLookUpEditReportType;
		protected RepositoryItemCheckEdit repositoryItemCheckEditTimeValid;
		protected RepositoryItemCheckEdit repositoryItemCheckEditPostEMail;
		protected RepositoryItemCheckEdit repositoryItemCheckEditSuch;
		protected RepositoryItemCheckEdit repositoryItemCheckEdit;
		protected RepositoryItemTextEdit repositoryItemTextEdit;
		protected RepositoryItemDateEdit repositoryItemDateEdit;
		protected RepositoryItemPopupContainerEdit repositoryItemPopupContainerEditMAsk;
		protected RepositoryItemPopupContainerEdit repositoryItemPopupContainerEditEvent;
		protected RepositoryItemPopupContainerEdit repositoryItemPopupContainerEditResult;
		protected RepositoryItemPopupContainerEdit repositoryItemPopupContainerEditEditHost;
		protected RepositoryItemPopupContainerEdit repositoryItemPopupContainerEditPath;
		protected RepositoryItemPopupContainerEdit repositoryItemPopupContainerEditList;
		protected RepositoryItemPopupContainerEdit repositoryItemPopupContainerEditOperators;
		protected RepositoryItemPopupContainerEdit repositoryItemPopupContainerEditFilterPath;

		protected PopupContainerControl popupContainerControlEvent;
		protected PopupContainerControl popupContainerControlResult;
		protected PopupContainerControl popupContainerControlHost;
		protected PopupContainerControl popupContainerControlPath;
		protected PopupContainerControl popupContainerControlFilterPath;
		protected PopupContainerControl popupContainerControlList;
		protected PopupContainerControl popupContainerControlOperators;
		protected SecurityEditor securityEditor;
		protected SecurityEditor securityEditor_Editor;
		// The result popup's editor; it edits the result bits the same way.
		protected SecurityEditor resultEditor1;
		protected TreeSelect treeSelectPath;
		protected TreeSelect treeSelectFilterPath;
		protected GridView gridViewList;
		protected DevExpress.XtraGrid.GridControl gridControlOperators;
		protected GridView gridViewOperators;
		protected DevExpress.XtraGrid.Columns.GridColumn colOperatorSet;
		protected DevExpress.XtraGrid.Columns.GridColumn colOperator;
		protected PanelControl panelControl_daily;
		protected PanelControl panelControl_weekly;
		protected PanelControl panelControl_monthly;
		protected PanelControl panelControl_yearly;

		/// <summary>
		/// Makes an editor row bound to the column, with the given caption and editor.
		/// </summary>
		private LocalizableVGridColumn NewRow(DataColumn column, string caption, RepositoryItem edit)
		{
			LocalizableVGridColumn row = new LocalizableVGridColumn();
			row.Properties.FieldName = column == null ? "" : column.ColumnName;
			row.Properties.Caption = caption;
			row.Description = "";
			row.Properties.RowEdit = edit;
			vGridControlAutoReport.Rows.Add(row);
			return row;
		}

		private DataColumn NewColumn(DataTable table, string name, Type type, object def)
		{
			DataColumn column = new DataColumn(name, type);
			column.DefaultValue = def;
			table.Columns.Add(column);
			return column;
		}

		private DataTable NewListTable(string name)
		{
			DataTable table = new DataTable(name);
			NewColumn(table, name + "Value", typeof(string), "");
			dataSetAutoReport.Tables.Add(table);
			return table;
		}

		private PopupContainerControl NewPopup(Control content, RepositoryItemPopupContainerEdit edit)
		{
			PopupContainerControl popup = new PopupContainerControl();
			content.Dock = DockStyle.Fill;
			popup.Controls.Add(content);
			popup.Size = new System.Drawing.Size(300, 200);
			edit.PopupControl = popup;
			Controls.Add(popup);
			return popup;
		}

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			DateTime unset = Time.toDateTime(0);

			// The single settings row and the list tables.
			dataSetAutoReport = new DataSet("AutoReport");
			dataTable = new DataTable("AutoReport");
			dataColumnBaseName = NewColumn(dataTable, "BaseName", typeof(string), "");
			dataColumnBaseOwnerAccess = NewColumn(dataTable, "BaseOwnerAccess", typeof(bool), false);
			dataColumnBaseReportType = NewColumn(dataTable, "BaseReportType", typeof(int), 0);
			dataColumnBaseScheduleType = NewColumn(dataTable, "BaseScheduleType", typeof(int), 0);
			dataColumnScheduleMonth = NewColumn(dataTable, "ScheduleMonth", typeof(int), 0);
			dataColumnScheduleDayOfMonth = NewColumn(dataTable, "ScheduleDayOfMonth", typeof(int), 0);
			dataColumnScheduleDayOfWeek = NewColumn(dataTable, "ScheduleDayOfWeek", typeof(int), 0);
			dataColumnScheduleHour = NewColumn(dataTable, "ScheduleHour", typeof(int), 0);
			dataColumnScheduleMinute = NewColumn(dataTable, "ScheduleMinute", typeof(long), 0L);
			dataColumnScheduleStartTime = NewColumn(dataTable, "ScheduleStartTime", typeof(DateTime), unset);
			dataColumnScheduleEndTime = NewColumn(dataTable, "ScheduleEndTime", typeof(DateTime), unset);
			dataColumnScheduleMaxRuns = NewColumn(dataTable, "ScheduleMaxRuns", typeof(int), 0);
			dataColumnScheduleEvents = NewColumn(dataTable, "ScheduleEvents", typeof(int), 0);
			dataColumnScheduleResults = NewColumn(dataTable, "ScheduleResults", typeof(int), 0);
			dataColumnScheduleHostID = NewColumn(dataTable, "ScheduleHostID", typeof(long), 0L);
			dataColumnScheduleHostName = NewColumn(dataTable, "ScheduleHostName", typeof(string), "");
			dataColumnReportID = NewColumn(dataTable, "ReportID", typeof(long), 0L);
			dataColumnReportHostName = NewColumn(dataTable, "ReportHostName", typeof(string), "");
			dataColumnReportTimeValid = NewColumn(dataTable, "ReportTimeValid", typeof(bool), false);
			dataColumnReportStartTime = NewColumn(dataTable, "ReportStartTime", typeof(DateTime), unset);
			dataColumnReportEndTime = NewColumn(dataTable, "ReportEndTime", typeof(DateTime), unset);
			dataColumnReportEvent = NewColumn(dataTable, "ReportEvent", typeof(int), 0);
			dataColumnReportResult = NewColumn(dataTable, "ReportResult", typeof(int), 0);
			dataColumnReportSuchHost = NewColumn(dataTable, "ReportSuchHost", typeof(bool), false);
			dataColumnReportSuchPath = NewColumn(dataTable, "ReportSuchPath", typeof(bool), false);
			dataColumnReportSuchProcess = NewColumn(dataTable, "ReportSuchProcess", typeof(bool), false);
			dataColumnReportSuchUser = NewColumn(dataTable, "ReportSuchUser", typeof(bool), false);
			dataColumnFLTPath = NewColumn(dataTable, "FLTPath", typeof(string), "");
			dataColumnAfterDelete = NewColumn(dataTable, "AfterDelete", typeof(bool), false);
			dataColumnAfterEMail = NewColumn(dataTable, "AfterEMail", typeof(bool), false);
			dataColumnAfterEMailServer = NewColumn(dataTable, "AfterEMailServer", typeof(string), "");
			dataColumnAfterServerPort = NewColumn(dataTable, "AfterServerPort", typeof(int), 25);
			dataColumnAfterEMAilImportance = NewColumn(dataTable, "AfterEMailImportance", typeof(int), 0);
			dataSetAutoReport.Tables.Add(dataTable);
			dataTableEMailUsers = new DataTable("EMailUsers");
			dataColumnEMailUser = NewColumn(dataTableEMailUsers, "EMailUser", typeof(long), 0L);
			dataColumnEMailUserSet = NewColumn(dataTableEMailUsers, "EMailUserSet", typeof(bool), false);
			dataSetAutoReport.Tables.Add(dataTableEMailUsers);
			dataTableReportPaths = NewListTable("ReportPaths");
			dataTableReportProcesses = NewListTable("ReportProcesses");
			dataTableReportUsers = NewListTable("ReportUsers");
			dataTableSchedulePaths = NewListTable("SchedulePaths");
			dataTableScheduleProcesses = NewListTable("ScheduleProcesses");
			dataTableScheduleUsers = NewListTable("ScheduleUsers");

			// Editors used by the rows.
			repositoryItemLookUpEditReportType = new ReportTypeLookUpEditAuto();
			repositoryItemLookUpEditReportType.EditValueChanging += new ChangingEventHandler(repositoryItemLookUpEditReportType_EditValueChanging);
			repositoryItemLookUpEditOperatorListItem = new DataBase.OperatorsLookUpEdit();
			repositoryItemCheckEdit = new RepositoryItemCheckEdit();
			repositoryItemCheckEditTimeValid = new RepositoryItemCheckEdit();
			repositoryItemCheckEditTimeValid.EditValueChanging += delegate(object s, ChangingEventArgs e) { repositoryItemCheckEditTimeValid_CheckedChanged(s, e); };
			repositoryItemCheckEditPostEMail = new RepositoryItemCheckEdit();
			repositoryItemCheckEditPostEMail.EditValueChanging += delegate(object s, ChangingEventArgs e) { repositoryItemCheckEditPostEMail_CheckedChanged(s, e); };
			repositoryItemCheckEditSuch = new RepositoryItemCheckEdit();
			repositoryItemCheckEditSuch.CheckedChanged += new EventHandler(repositoryItemCheckEditSuch_CheckedChanged);
			repositoryItemTextEdit = new RepositoryItemTextEdit();
			repositoryItemDateEdit = new RepositoryItemDateEdit();
			repositoryItemPopupContainerEditFilterPath = new RepositoryItemPopupContainerEdit();
			repositoryItemPopupContainerEditFilterPath.Buttons.Clear();
			repositoryItemPopupContainerEditFilterPath.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo), new EditorButton(ButtonPredefines.Delete) });
			repositoryItemPopupContainerEditFilterPath.Popup += new EventHandler(repositoryItemPopupContainerEditPath_Popup);
			repositoryItemPopupContainerEditFilterPath.CloseUp += new CloseUpEventHandler(repositoryItemPopupContainerEditPath_CloseUp);
			repositoryItemPopupContainerEditFilterPath.ButtonClick += new ButtonPressedEventHandler(repositoryItemPopupContainerEditFilterPath_ButtonClick);
			repositoryItemPopupContainerEditMAsk = new RepositoryItemPopupContainerEdit();
			repositoryItemPopupContainerEditMAsk.Popup += new EventHandler(repositoryItemPopupContainerEditMAsk_Popup);
			repositoryItemPopupContainerEditMAsk.CloseUp += new CloseUpEventHandler(repositoryItemPopupContainerEditMAsk_CloseUp);
			repositoryItemPopupContainerEditEvent = new RepositoryItemPopupContainerEdit();
			repositoryItemPopupContainerEditEvent.Popup += new EventHandler(repositoryItemPopupContainerEditEvent_Popup);
			repositoryItemPopupContainerEditEvent.CloseUp += new CloseUpEventHandler(repositoryItemPopupContainerEditEvent_CloseUp);
			repositoryItemPopupContainerEditResult = new RepositoryItemPopupContainerEdit();
			repositoryItemPopupContainerEditResult.Popup += new EventHandler(repositoryItemPopupContainerEditResult_Popup);
			repositoryItemPopupContainerEditResult.CloseUp += new CloseUpEventHandler(repositoryItemPopupContainerEditResult_CloseUp);
			repositoryItemPopupContainerEditEditHost = new RepositoryItemPopupContainerEdit();
			repositoryItemPopupContainerEditEditHost.CloseUp += new CloseUpEventHandler(repositoryItemPopupContainerEditEditHost_CloseUp);
			repositoryItemPopupContainerEditPath = new RepositoryItemPopupContainerEdit();
			repositoryItemPopupContainerEditPath.Popup += new EventHandler(repositoryItemPopupContainerEditPath_Popup);
			repositoryItemPopupContainerEditPath.CloseUp += new CloseUpEventHandler(repositoryItemPopupContainerEditPath_CloseUp);
			repositoryItemPopupContainerEditList = new RepositoryItemPopupContainerEdit();
			repositoryItemPopupContainerEditList.Popup += new EventHandler(repositoryItemPopupContainerEditList_Popup);
			repositoryItemPopupContainerEditList.CloseUp += new CloseUpEventHandler(repositoryItemPopupContainerEditList_CloseUp);
			repositoryItemPopupContainerEditOperators = new RepositoryItemPopupContainerEdit();
			repositoryItemPopupContainerEditOperators.CloseUp += new CloseUpEventHandler(repositoryItemPopupContainerEditOperators_CloseUp);

			// The vertical grid, bound to the single settings row.
			vGridControlAutoReport = new LocalizableVgridControl();
			vGridControlAutoReport.Dock = DockStyle.Fill;
			vGridControlAutoReport.DataSource = dataSetAutoReport;
			vGridControlAutoReport.DataMember = dataTable.TableName;
			vGridControlAutoReport.ValidatingEditor += new BaseContainerValidateEditorEventHandler(vGridControlAutoReport_ValidatingEditor);
			vGridControlAutoReport.Click += new EventHandler(vGridControlAutoReport_Click);
			editorRowBaseName = NewRow(dataColumnBaseName, "Name", repositoryItemTextEdit);
			editorRowBaseOwnerAccess = NewRow(dataColumnBaseOwnerAccess, "Owner access only", repositoryItemCheckEdit);
			editorRowBaseReportType = NewRow(dataColumnBaseReportType, "Report type", repositoryItemLookUpEditReportType);
			editorRowSchedule = NewRow(null, "Schedule", repositoryItemPopupContainerEditMAsk);
			editorRowAutoReportHostOrGroup = NewRow(dataColumnScheduleHostName, "Host or group", repositoryItemPopupContainerEditEditHost);
			editorRowScheduleEvents = NewRow(dataColumnScheduleEvents, "Events", repositoryItemPopupContainerEditEvent);
			editorRowScheduleResults = NewRow(dataColumnScheduleResults, "Results", repositoryItemPopupContainerEditResult);
			editorRowSchedulePaths = NewRow(null, "Paths", repositoryItemPopupContainerEditList);
			editorRowScheduleUsers = NewRow(null, "Users", repositoryItemPopupContainerEditList);
			editorRowScheduleProcesses = NewRow(null, "Processes", repositoryItemPopupContainerEditList);
			editorRowReportSettingHost = NewRow(dataColumnReportHostName, "Host or group", repositoryItemPopupContainerEditEditHost);
			editorRowReportFLTPath = NewRow(dataColumnFLTPath, "Path", repositoryItemPopupContainerEditPath);
			editorRowReportTimeValid = NewRow(dataColumnReportTimeValid, "Time range", repositoryItemCheckEditTimeValid);
			editorRowReportTimeStart = NewRow(dataColumnReportStartTime, "Start time", repositoryItemDateEdit);
			editorRowReportTimeEnd = NewRow(dataColumnReportEndTime, "End time", repositoryItemDateEdit);
			editorRowAutoReportTimeStart = editorRowReportTimeStart;
			editorRowAutoReportTimeEnd = editorRowReportTimeEnd;
			editorRowReportEvent = NewRow(dataColumnReportEvent, "Events", repositoryItemPopupContainerEditEvent);
			editorRowReportResult = NewRow(dataColumnReportResult, "Results", repositoryItemPopupContainerEditResult);
			editorRowReportSuchHost = NewRow(dataColumnReportSuchHost, "Search host", repositoryItemCheckEditSuch);
			editorRowReportSuchPath = NewRow(dataColumnReportSuchPath, "Search path", repositoryItemCheckEditSuch);
			editorRowReportSuchProcess = NewRow(dataColumnReportSuchProcess, "Search process", repositoryItemCheckEditSuch);
			editorRowReportSuchUser = NewRow(dataColumnReportSuchUser, "Search user", repositoryItemCheckEditSuch);
			editorRowReportPaths = NewRow(null, "Paths", repositoryItemPopupContainerEditList);
			editorRowReportUsers = NewRow(null, "Users", repositoryItemPopupContainerEditList);
			editorRowReportProcesses = NewRow(null, "Processes", repositoryItemPopupContainerEditList);
			editorRowAutoReportAfterDelete = NewRow(dataColumnAfterDelete, "Delete after run", repositoryItemCheckEdit);
			editorRowAutoReportAfterEMail = NewRow(dataColumnAfterEMail, "Send e-mail", repositoryItemCheckEditPostEMail);
			editorRowAutoReportAfterRunMailServer = NewRow(dataColumnAfterEMailServer, "Mail server", repositoryItemTextEdit);
			editorRowAutoReportAfterRunSMTPPort = NewRow(dataColumnAfterServerPort, "SMTP port", repositoryItemTextEdit);
			editorRowAutoReportAfterRunImportance = NewRow(dataColumnAfterEMAilImportance, "Importance", repositoryItemTextEdit);
			editorRowAutoReportAfterRunUsers = NewRow(null, "Recipients", repositoryItemPopupContainerEditOperators);
			editorRowAutoReportAfterRunUserList = editorRowAutoReportAfterRunUsers;

			// The popups: event and result bits, host tree, path tree, list grid and recipients.
			securityEditor = new SecurityEditor();
			securityEditor_Editor = new SecurityEditor();
			resultEditor1 = new SecurityEditor(DataBase.MainDatabase.StringTypes.Result);
			popupContainerControlEvent = NewPopup(securityEditor_Editor, repositoryItemPopupContainerEditEvent);
			popupContainerControlResult = NewPopup(resultEditor1, repositoryItemPopupContainerEditResult);
			hostTreeList = new Hostgroup.HostTreeList();
			popupContainerControlHost = NewPopup(hostTreeList, repositoryItemPopupContainerEditEditHost);
			treeSelectPath = new TreeSelect();
			popupContainerControlPath = NewPopup(treeSelectPath, repositoryItemPopupContainerEditPath);
			treeSelectFilterPath = new TreeSelect();
			popupContainerControlFilterPath = NewPopup(treeSelectFilterPath, repositoryItemPopupContainerEditFilterPath);
			gridControlList = new DevExpress.XtraGrid.GridControl();
			gridViewList = new GridView();
			colEMailUsers = new DevExpress.XtraGrid.Columns.GridColumn();
			colEMailUsers.Visible = true;
			gridViewList.Columns.Add(colEMailUsers);
			gridViewList.OptionsView.NewItemRowPosition = NewItemRowPosition.Bottom;
			gridViewList.BeforeLeaveRow += new DevExpress.XtraGrid.Views.Base.RowAllowEventHandler(gridViewPath_BeforeLeaveRow);
			gridControlList.MainView = gridViewList;
			gridControlList.DataSource = dataSetAutoReport;
			popupContainerControlList = NewPopup(gridControlList, repositoryItemPopupContainerEditList);
			gridControlOperators = new DevExpress.XtraGrid.GridControl();
			gridViewOperators = new GridView();
			colOperatorSet = new DevExpress.XtraGrid.Columns.GridColumn();
			colOperatorSet.FieldName = dataColumnEMailUserSet.ColumnName;
			colOperatorSet.ColumnEdit = repositoryItemCheckEdit;
			colOperatorSet.Visible = true;
			colOperator = new DevExpress.XtraGrid.Columns.GridColumn();
			colOperator.FieldName = dataColumnEMailUser.ColumnName;
			colOperator.ColumnEdit = repositoryItemLookUpEditOperatorListItem;
			colOperator.OptionsColumn.AllowEdit = false;
			colOperator.Visible = true;
			gridViewOperators.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { colOperatorSet, colOperator });
			gridControlOperators.MainView = gridViewOperators;
			gridControlOperators.DataSource = dataSetAutoReport;
			gridControlOperators.DataMember = dataTableEMailUsers.TableName;
			popupContainerControlOperators = NewPopup(gridControlOperators, repositoryItemPopupContainerEditOperators);

			// The recurrence popup: interval choice, one panel per interval, start time and range.
			popupContainerControlMask = new PopupContainerControl();
			popupContainerControlMask.Size = new System.Drawing.Size(360, 220);
			repositoryItemPopupContainerEditMAsk.PopupControl = popupContainerControlMask;
			TabControl_AutoReportRecurrence = new LocalizableTabControl();
			TabControl_AutoReportRecurrence.Dock = DockStyle.Fill;
			XtraTabPage pageRecurrence = new XtraTabPage();
			XtraTabPage pageRange = new XtraTabPage();
			TabControl_AutoReportRecurrence.TabPages.Add(pageRecurrence);
			TabControl_AutoReportRecurrence.TabPages.Add(pageRange);
			popupContainerControlMask.Controls.Add(TabControl_AutoReportRecurrence);
			radioGroup1 = new LocalizableRadioGroup();
			radioGroup1.Dock = DockStyle.Left;
			radioGroup1.Properties.Items.AddRange(new RadioGroupItem[] { new RadioGroupItem(0, "Daily"), new RadioGroupItem(1, "Weekly"), new RadioGroupItem(2, "Monthly"), new RadioGroupItem(3, "Yearly") });
			radioGroup1.EditValueChanged += new EventHandler(radioGroup1_SelectedIndexChanged);
			AutoReport_Mask_StartTime = new LocalizableComboBoxEdit();
			AutoReport_Mask_StartTime.Dock = DockStyle.Top;
			for (int h = 0; h < 24; h++)
			{
				AutoReport_Mask_StartTime.Properties.Items.Add(h.ToString() + ":00");
			}
			panelControl_daily = new PanelControl();
			panelControl_weekly = new PanelControl();
			panelControl_monthly = new PanelControl();
			panelControl_yearly = new PanelControl();
			checkEdit_weekday_monday = new LocalizableCheckEdit();
			checkEdit_weekday_tuesday = new LocalizableCheckEdit();
			checkEdit_weekday_wednesday = new LocalizableCheckEdit();
			checkEdit_weekday_thrusday = new LocalizableCheckEdit();
			checkEdit_weekday_friday = new LocalizableCheckEdit();
			checkEdit_weekday_saturday = new LocalizableCheckEdit();
			checkEdit_weekday_sunday = new LocalizableCheckEdit();
			CheckEdit[] days = new CheckEdit[] { checkEdit_weekday_monday, checkEdit_weekday_tuesday, checkEdit_weekday_wednesday,
				checkEdit_weekday_thrusday, checkEdit_weekday_friday, checkEdit_weekday_saturday, checkEdit_weekday_sunday };
			string[] dayNames = new string[] { "Monday", "Tuesday", "Wednesday", "Thursday", "Friday", "Saturday", "Sunday" };
			for (int d = 0; d < days.Length; d++)
			{
				days[d].Properties.Caption = dayNames[d];
				days[d].Location = new System.Drawing.Point(8 + (d % 2) * 110, 8 + (d / 2) * 24);
				panelControl_weekly.Controls.Add(days[d]);
			}
			textEditEveryMonth = new TextEdit();
			textEditEveryMonth.Location = new System.Drawing.Point(8, 8);
			textEdit_monthly_day = new TextEdit();
			textEdit_monthly_day.Location = new System.Drawing.Point(8, 32);
			panelControl_monthly.Controls.Add(textEditEveryMonth);
			panelControl_monthly.Controls.Add(textEdit_monthly_day);
			comboBoxEdit1 = new LocalizableComboBoxEdit();
			comboBoxEdit1.Location = new System.Drawing.Point(8, 8);
			comboBoxEdit1.Properties.Items.AddRange(System.Globalization.CultureInfo.InvariantCulture.DateTimeFormat.MonthNames);
			textEdit2 = new TextEdit();
			textEdit2.Location = new System.Drawing.Point(8, 32);
			panelControl_yearly.Controls.Add(comboBoxEdit1);
			panelControl_yearly.Controls.Add(textEdit2);
			foreach (PanelControl panel in new PanelControl[] { panelControl_daily, panelControl_weekly, panelControl_monthly, panelControl_yearly })
			{
				panel.Dock = DockStyle.Fill;
				panel.Visible = false;
				pageRecurrence.Controls.Add(panel);
			}
			pageRecurrence.Controls.Add(AutoReport_Mask_StartTime);
			pageRecurrence.Controls.Add(radioGroup1);
			dateEdit_rangeStart = new DateEdit();
			dateEdit_rangeStart.Location = new System.Drawing.Point(8, 8);
			radioGroup2 = new LocalizableRadioGroup();
			radioGroup2.Location = new System.Drawing.Point(8, 32);
			radioGroup2.Size = new System.Drawing.Size(200, 72);
			radioGroup2.Properties.Items.AddRange(new RadioGroupItem[] { new RadioGroupItem(0, "Run once"), new RadioGroupItem(1, "No end date"), new RadioGroupItem(null, "End by") });
			dateEdit1 = new DateEdit();
			dateEdit1.Location = new System.Drawing.Point(8, 108);
			pageRange.Controls.Add(dateEdit_rangeStart);
			pageRange.Controls.Add(radioGroup2);
			pageRange.Controls.Add(dateEdit1);
			Controls.Add(popupContainerControlMask);

			Controls.Add(vGridControlAutoReport);
			Name = "AutoReportProperties";
			Size = new System.Drawing.Size(400, 500);
		}

		/// <summary>
		/// Lists the path, user and process rows of the mode: the alert's event filter or the
		/// report's parameters. Each list row opens the list grid and shows its entries as child rows.
		/// </summary>
		private void InitRows(bool alert)
		{
			if (alert)
			{
				rowitems = new RowItemStruct[] {
					new RowItemStruct(editorRowSchedulePaths, editorRowSchedulePaths, repositoryItemPopupContainerEditFilterPath, dataTableSchedulePaths, null, typeof(string), ""),
					new RowItemStruct(editorRowScheduleUsers, editorRowScheduleUsers, repositoryItemTextEdit, dataTableScheduleUsers, null, typeof(string), ""),
					new RowItemStruct(editorRowScheduleProcesses, editorRowScheduleProcesses, repositoryItemTextEdit, dataTableScheduleProcesses, null, typeof(string), "") };
			}
			else
			{
				rowitems = new RowItemStruct[] {
					new RowItemStruct(editorRowReportPaths, editorRowReportPaths, repositoryItemPopupContainerEditFilterPath, dataTableReportPaths, null, typeof(string), ""),
					new RowItemStruct(editorRowReportUsers, editorRowReportUsers, repositoryItemTextEdit, dataTableReportUsers, null, typeof(string), ""),
					new RowItemStruct(editorRowReportProcesses, editorRowReportProcesses, repositoryItemTextEdit, dataTableReportProcesses, null, typeof(string), "") };
			}
		}

		/// <summary>
		/// Rebuilds the child rows of every list and of the recipients from the loaded tables.
		/// </summary>
		private void RefreshAllRows()
		{
			foreach (RowItemStruct item in rowitems)
			{
				RefreshRows(item.focus);
			}
			RefreshUserRows();
			SetSuch();
		}

		/// <summary>
		/// Alert mode: the event filter rows are shown, the recurrence row is hidden.
		/// </summary>
		private void InitAlert()
		{
			IsAlert = true;
			editorRowSchedule.Visible = false;
			editorRowAutoReportHostOrGroup.Visible = editorRowScheduleEvents.Visible = editorRowScheduleResults.Visible = true;
			editorRowSchedulePaths.Visible = editorRowScheduleUsers.Visible = editorRowScheduleProcesses.Visible = true;
		}

		/// <summary>
		/// Auto report mode: the recurrence row is shown, the event filter rows are hidden.
		/// </summary>
		private void InitAutoReport()
		{
			IsAlert = false;
			InitRepositoryAsAutoReport();
			editorRowSchedule.Visible = true;
			editorRowAutoReportHostOrGroup.Visible = editorRowScheduleEvents.Visible = editorRowScheduleResults.Visible = false;
			editorRowSchedulePaths.Visible = editorRowScheduleUsers.Visible = editorRowScheduleProcesses.Visible = false;
		}

		/// <summary>
		/// Shows the report parameter rows that belong to the kind: 0 file list, 1 event report,
		/// 2 alert event (no parameters).
		/// </summary>
		private void SetReportRows(int kind)
		{
			editorRowReportSettingHost.Visible = editorRowReportSuchHost.Visible = editorRowReportSuchPath.Visible = kind != 2;
			editorRowReportFLTPath.Visible = kind == 0;
			editorRowReportTimeValid.Visible = editorRowReportTimeStart.Visible = editorRowReportTimeEnd.Visible = kind == 1;
			editorRowReportEvent.Visible = editorRowReportResult.Visible = kind == 1;
			editorRowReportSuchProcess.Visible = editorRowReportSuchUser.Visible = kind == 1;
			editorRowReportPaths.Visible = editorRowReportUsers.Visible = editorRowReportProcesses.Visible = kind == 1;
		}

		private void SetFLT()
		{
			SetReportRows(0);
		}

		private void SetReport()
		{
			SetReportRows(1);
		}

		private void SetAlertEvent()
		{
			SetReportRows(2);
		}

		/// <summary>
		/// The path, user and process lists of a report are editable only while their search flag is on.
		/// </summary>
		private void SetSuch()
		{
			DataRow row = dataTable.Rows[0];
			editorRowReportPaths.Enabled = (bool)row[dataColumnReportSuchPath];
			editorRowReportUsers.Enabled = (bool)row[dataColumnReportSuchUser];
			editorRowReportProcesses.Enabled = (bool)row[dataColumnReportSuchProcess];
		}
	}
}
