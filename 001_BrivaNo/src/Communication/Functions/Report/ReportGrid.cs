using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraTab;
using BrivaNo.Communication.DataBase;
using BrivaNo.Communication.Functions.Monitor;
using BrivaNo.Communication.Localization;
using BrivaNo.Communication.PositionLoader;
using BrivaNo.Communication.Printing;
using BrivaNo.Communication.ServerCommunication;

namespace BrivaNo.Communication.Functions.Report
{
	/// <summary>
	/// Result page of a report: sends the request through Dispatcher.CreateReport and fills its
	/// grid from the report stream, one row per event. The sibling of FLTTree, which shows the
	/// same stream as a tree.
	/// </summary>
	public class ReportGrid : LoadXtraUserControl, iReportHandler, IPrintable
	{
		/// <summary>
		/// FLT request kinds; the value is the first field of the request, so the order counts.
		/// </summary>
		public enum FLT_TYPES
		{
			FromTime = 0,
			Creation,
			Cycle,
			Origin,
			OriginAndFLT
		}

		/// <summary>
		/// message type of a stored auto report run.
		/// </summary>
		const uint ReportMessageType = 0xFFFF0714;
		/// <summary>
		/// message type of an FLT request.
		/// </summary>
		const uint FLTMessageType = 0x00FF0B01;

		public long id;
		public bool isResult = false;
		bool loadFinished = false;
		bool showWindow = true;
		int eventnum = 0;

		public GridColumn colProcessSum;
		public GridColumn colDescSum;
		private GridColumn colTime;
		private GridColumn colEvent;
		private GridColumn colClient;
		private GridColumn colOldEntry;
		private GridColumn colNewEntry;
		private GridColumn colUser;
		private GridColumn colResult;
		private EventLookUpEdit repositoryItemLookUpEditEvent;
		private ResultLookUpEdit repositoryItemLookUpEditResult;
		private LoadGridControl gridControl;
		private LoadDataGrid gridView;
		private DataTable dataTable;
		private LoadingPage loadingPage;
		private LocalizablePanelControl panelControl_noResult;
		private LocalizableLabel label_noresult;

		public ReportGrid(long id)
		{
			this.id = id;
			this.InitializeComponent();
		}

		public string LoadingName
		{
			set
			{
				this.loadingPage.uC_TL_BorderLoading.uC_TL_Loading1.buttonEdit__UCTLL_ReportName.Text = this.loadingPage.uC_TL_BorderLoading.uC_TL_Loading1.buttonEdit__UCTLL_ReportName.DefaultString = value;
			}
		}

		#region requests
		/// <summary>
		/// Loads a stored run of an auto report or alert.
		/// </summary>
		public void LoadData(long autoreportID, long runID)
		{
			CMessage message = new CMessage();
			message.Type = ReportMessageType;
			message.addDWord64(autoreportID);
			message.addDWord64(runID);
			this.loadingPage.index = Dispatcher.CreateReport(message, this);
		}

		public void LoadData(CMessage message, long id)
		{
			this.id = id;
			this.loadingPage.index = Dispatcher.CreateReport(message, this);
		}

		/// <summary>
		/// The FLT request of a file: [D type][T time][Q agent][S path].
		/// </summary>
		public static CMessage builtMessage(FLT_TYPES type, DateTime time, long clientId, string path)
		{
			CMessage message = new CMessage();
			message.Type = FLTMessageType;
			message.addDWord((int)type);
			message.addDWord64(Time.toInt64(time));
			message.addDWord64(clientId);
			message.addStringLength(path);
			return message;
		}

		/// <summary>
		/// True for the events that carry two paths (copy and move), whose old and new entries
		/// can both be traced.
		/// </summary>
		public static bool IsCopyType(DataRow row, DataColumn eventColumn)
		{
			const int copyTypes = (int)(MessageTypes.Event.EVENT_COPY | MessageTypes.Event.EVENT_MOVE | MessageTypes.Event.EVENT_COPYPASTE
				| MessageTypes.Event.EVENT_COPYSOURCE | MessageTypes.Event.EVENT_COPYDESTINATION | MessageTypes.Event.EVENT_MOVESOURCE | MessageTypes.Event.EVENT_MOVEDESTINATION);
			return row[eventColumn] is int && ((int)row[eventColumn] & copyTypes) != 0;
		}

		/// <summary>
		/// Opens an FLT page in the FLT tab for the focused row's new entry, the way the
		/// monitor does.
		/// </summary>
		public void createFLT(MonitorPage.FLTType type)
		{
			DataRow row = this.gridView.GetDataRow(this.gridView.FocusedRowHandle);
			if (row == null)
				return;
			ContextMenuBuilder.CreateFLT((int)type, (DateTime)row["Time"], (long)row["ClientID"], (string)row["New Entry"]);
		}
		#endregion

		#region handler
		public void OnLoadStart()
		{
			this.loadingPage.State = LoadingPage.States.Loading;
			this.loadFinished = false;
		}

		public void LoadPercentChange(int newValue, int maxValue)
		{
			this.loadingPage.Percent = maxValue > 0 ? newValue * 100 / maxValue : 0;
		}

		/// <summary>
		/// One data block of the stream; its rows are added on the control's thread, after which
		/// the page may be printed.
		/// </summary>
		public void HandleMessage(CMessage message)
		{
			this.loadingPage.State = LoadingPage.States.Drawing;
			ReportUnPacked.anevent[] results = ReportUnPacked.GetEvents(message);
			List<object[]> rows = new List<object[]>(results.Length);
			foreach (ReportUnPacked.anevent e in results)
			{
				string descriptionName = MainDatabase.findIDName(e.descriprionID);
				rows.Add(new object[]
				{
					e.time,
					e.eventname,
					MainDatabase.GetHostName(e.clientid),
					e.clientid,
					e.user,
					e.fromprocess,
					e.fromprocessID,
					e.toprocess,
					e.toprocessID,
					e.oldentry,
					e.newentry,
					e.description,
					e.descriprionID == 0 ? e.description : e.description + " id=" + descriptionName,
					ProcessString(e.fromprocess, e.fromprocessID),
					e.result
				});
			}
			this.loadingPage.State = LoadingPage.States.Num;
			// Through the main window: a page not yet shown has no handle to marshal with.
			if (Main_Begin.main.InvokeRequired)
				Main_Begin.main.BeginInvoke(new MethodInvoker(delegate { this.AddRows(rows); }));
			else
				this.AddRows(rows);
		}

		/// <summary>
		/// "name.exe:pid" like the monitor; "NO LICENCE" is kept as it is.
		/// </summary>
		static string ProcessString(string process, int pid)
		{
			if (process == "NO LICENCE")
				return process;
			return process.Substring(process.LastIndexOf("\\") + 1) + ":" + pid.ToString();
		}

		void AddRows(List<object[]> rows)
		{
			this.dataTable.BeginLoadData();
			foreach (object[] values in rows)
				this.dataTable.LoadDataRow(values, true);
			this.dataTable.EndLoadData();
			this.eventnum += rows.Count;
			this.loadFinished = true;
			if (rows.Count > 0)
				this.isResult = true;
			// The result or no-result view is chosen on the first block only.
			if (this.showWindow)
			{
				this.gridControl.Visible = this.isResult;
				this.panelControl_noResult.Visible = !this.isResult;
				this.loadingPage.Visible = false;
				this.showWindow = false;
				this.ShowFinished();
			}
		}

		/// <summary>
		/// Tells the user and the main window's tool bars that the page has finished loading.
		/// </summary>
		void ShowFinished()
		{
			// The page sits directly on its tab page, whose text names the report.
			XtraTabPage tab = this.Parent as XtraTabPage;
			if (tab != null)
			{
				if (this.isResult)
					Comm_Window.ReportMessage(198, 199, new object[] { this.eventnum }, tab.Text, Comm_Window.CheckIndexes.Report_Finished, tab);
				else
					Comm_Window.ReportMessageNoResult(198, 200, new object[] { 0 }, tab.Text, Comm_Window.CheckIndexes.Report_No_Result, tab);
			}
			Main_Begin.main.tabButtonShowHide();
		}
		#endregion

		#region print
		public void PrintThis()
		{
			if (this.loadFinished)
				PrintManager.PrintItem((DevExpress.XtraPrinting.IPrintable)this.gridControl, "Report");
		}

		public void PrintPreview()
		{
			if (this.loadFinished)
				PrintManager.PreviewItem((DevExpress.XtraPrinting.IPrintable)this.gridControl, "Report");
		}

		public void ExportThis()
		{
			if (this.loadFinished)
				ExportManager.Export(this.gridControl);
		}

		public bool MayPrint()
		{
			return this.loadFinished;
		}
		#endregion

		public override void RefreshLocal()
		{
			base.RefreshLocal();
			this.gridView.RefreshLocal();
			this.label_noresult.RefreshLocal();
		}

		GridColumn Column(string caption, string field, int visibleIndex)
		{
			GridColumn column = new GridColumn();
			column.Caption = caption;
			column.FieldName = field;
			column.Name = "col" + field.Replace(" ", "");
			column.OptionsColumn.AllowEdit = false;
			column.Visible = visibleIndex >= 0;
			column.VisibleIndex = visibleIndex;
			return column;
		}

		private void InitializeComponent()
		{
			this.gridControl = new LoadGridControl();
			this.gridView = new LoadDataGrid();
			this.dataTable = new DataTable("Report");
			this.loadingPage = new LoadingPage();
			this.panelControl_noResult = new LocalizablePanelControl();
			this.label_noresult = new LocalizableLabel();
			this.colTime = this.Column("Time", "Time", 0);
			this.colEvent = this.Column("Event", "Event", 1);
			this.colClient = this.Column("Agent", "Client", 2);
			this.colOldEntry = this.Column("Source", "Old Entry", 3);
			this.colNewEntry = this.Column("Target", "New Entry", 4);
			this.colUser = this.Column("User", "User", 5);
			this.colProcessSum = this.Column("Process", "Process Sum", 6);
			this.colResult = this.Column("Result", "Result", 7);
			this.colDescSum = this.Column("Description", "Description Sum", -1);
			this.repositoryItemLookUpEditEvent = new EventLookUpEdit();
			this.repositoryItemLookUpEditResult = new ResultLookUpEdit();
			this.colEvent.ColumnEdit = this.repositoryItemLookUpEditEvent;
			this.colResult.ColumnEdit = this.repositoryItemLookUpEditResult;
			this.colTime.DisplayFormat.FormatString = "yyyy.MM.dd. HH:mm:ss";
			this.colTime.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
			this.SuspendLayout();
			// 
			// dataTable: the monitor's columns, in the order HandleMessage fills them
			// 
			this.dataTable.Columns.Add("Time", typeof(DateTime));
			this.dataTable.Columns.Add("Event", typeof(int));
			this.dataTable.Columns.Add("Client", typeof(string));
			this.dataTable.Columns.Add("ClientID", typeof(long));
			this.dataTable.Columns.Add("User", typeof(string));
			this.dataTable.Columns.Add("From Process", typeof(string));
			this.dataTable.Columns.Add("From Process ID", typeof(int));
			this.dataTable.Columns.Add("To Process", typeof(string));
			this.dataTable.Columns.Add("To Process ID", typeof(int));
			this.dataTable.Columns.Add("Old Entry", typeof(string));
			this.dataTable.Columns.Add("New Entry", typeof(string));
			this.dataTable.Columns.Add("Description", typeof(string));
			this.dataTable.Columns.Add("Description Sum", typeof(string));
			this.dataTable.Columns.Add("Process Sum", typeof(string));
			this.dataTable.Columns.Add("Result", typeof(int));
			// 
			// gridView
			// 
			this.gridView.Columns.AddRange(new GridColumn[] {
				this.colTime, this.colEvent, this.colClient, this.colOldEntry, this.colNewEntry,
				this.colUser, this.colProcessSum, this.colResult, this.colDescSum});
			this.gridView.GridControl = this.gridControl;
			this.gridView.Name = "gridView";
			this.gridView.OptionsBehavior.Editable = false;
			this.gridView.OptionsSelection.MultiSelect = true;
			// 
			// gridControl
			// 
			this.gridControl.DataSource = this.dataTable;
			this.gridControl.Dock = DockStyle.Fill;
			this.gridControl.MainView = this.gridView;
			this.gridControl.Name = "gridControl";
			this.gridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
				this.repositoryItemLookUpEditEvent, this.repositoryItemLookUpEditResult});
			this.gridControl.TabIndex = 0;
			this.gridControl.Visible = false;
			this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridView });
			// 
			// loadingPage
			// 
			this.loadingPage.Dock = DockStyle.Fill;
			this.loadingPage.Name = "loadingPage";
			this.loadingPage.State = LoadingPage.States.Calculating;
			this.loadingPage.TabIndex = 1;
			// 
			// label_noresult
			// 
			this.label_noresult.AutoSize = true;
			this.label_noresult.BackColor = Color.Transparent;
			this.label_noresult.DefaultString = "No Result";
			this.label_noresult.ForeColor = Color.Gray;
			this.label_noresult.Location = new Point(340, 263);
			this.label_noresult.Name = "label_noresult";
			this.label_noresult.Text = "No Result";
			// 
			// panelControl_noResult
			// 
			this.panelControl_noResult.Appearance.BackColor = Color.FromArgb(224, 230, 238);
			this.panelControl_noResult.Appearance.Options.UseBackColor = true;
			this.panelControl_noResult.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelControl_noResult.Controls.Add(this.label_noresult);
			this.panelControl_noResult.Dock = DockStyle.Fill;
			this.panelControl_noResult.Name = "panelControl_noResult";
			this.panelControl_noResult.TabIndex = 2;
			this.panelControl_noResult.Visible = false;
			// 
			// ReportGrid
			// 
			this.Controls.Add(this.panelControl_noResult);
			this.Controls.Add(this.loadingPage);
			this.Controls.Add(this.gridControl);
			this.Name = "ReportGrid";
			this.Size = new Size(776, 552);
			this.ResumeLayout(false);
		}
	}
}
