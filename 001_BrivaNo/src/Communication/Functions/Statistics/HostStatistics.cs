/*
 * Shows per-host statistics in a read-only DevExpress vertical grid bound to a one-row DataTable.
 * Create sets the host id and calls RefreshData. When the update checker reports a new
 * host-statistics time, RefreshData fetches data through Dispatcher.getFromServer, writes the
 * fixed fields into row 0, and rebuilds the per-event columns and grid rows through ClearEvents
 * and SetEvents. Runtime columns share the colNameStart prefix, which is how ClearEvents finds
 * them again. RefreshLocal clears everything and forces a reload.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using DevExpress.XtraEditors;
using DevExpress.XtraVerticalGrid.Rows;
using BrivaNo.Communication;
using BrivaNo.Communication.DataBase;

using BrivaNo.Communication.Functions.Properties;
using BrivaNo.Communication.Localization;

namespace BrivaNo.Communication.Functions.Statistics
{
	/// <summary>
	/// Summary description for HostStatistics.
	/// </summary>
	public class HostStatistics :PositionLoader.LoadXtraUserControl, IStaticticsBase
	{
		/// <summary>
		/// Prefix for columns added at runtime; ClearEvents drops every column whose name starts
		/// with it, so the designer columns must never use it.
		/// </summary>
		private const string colNameStart = "datacolumnEventColumn";

		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Grows by one for each runtime column and is never reset, so names stay unique across
		/// rebuilds: if ...1 to ...5 were removed, the next column is ...6.
		/// </summary>
		private int columncounter = 0;

		/// <summary>
		/// When true, RefreshData skips the NeedsUpdate check; it is set only for the duration of
		/// the RefreshData call inside RefreshLocal.
		/// </summary>
		private bool forceUpdate = false;

		private Localization.LocalizableVgridControl vGridControl1;
		private Localization.BaseCategoryRow categoryRowGeneral;
		private Localization.LocalizableVGridColumn editorRowLastBlock;
		private Localization.LocalizableVGridColumn editorRowLastLog;
		private Localization.LocalizableVGridColumn editorRowLastRemovable;
		private Localization.BaseCategoryRow categoryRowAllEvents;
		private Localization.LocalizableVGridColumn categoryRowAllSuccess;
		private Localization.LocalizableVGridColumn categoryRowAllBlocked;
		private Localization.BaseCategoryRow categoryRowPreviousDay;
		private Localization.BaseCategoryRow categoryRowPreviousHour;

		private Localization.LocalizableVGridColumn categoryRowPreviousDaySuccess;
		private Localization.LocalizableVGridColumn categoryRowPreviousDayBlocked;
		private Localization.LocalizableVGridColumn categoryRowPreviousHourSuccess;
		private Localization.LocalizableVGridColumn categoryRowPreviousHourBlocked;
		private Localization.BaseCategoryRow categoryRowMostWantedFiles;

		/// <summary>
		/// Host id used for the update time and the server fetch, and returned by ID.
		/// </summary>
		private long myID;

		private System.Data.DataSet dataSet;
		private System.Data.DataTable dataTable;
		private System.Data.DataColumn dataColumnLastBlockedTime;
		private System.Data.DataColumn dataColumnLastLogTime;
		private System.Data.DataColumn dataColumnLastDriverName;
		private System.Data.DataColumn dataColumnAllSuccessful;
		private System.Data.DataColumn dataColumnAllBlocked;

		private System.Data.DataColumn dataColumnDaySuccessfull;
		private System.Data.DataColumn dataColumnDayBlocked;
		private System.Data.DataColumn dataColumnHourSuccessfull;
		private System.Data.DataColumn dataColumnHourBlocked;

		/// <summary>
		/// Update time of the data now shown; RefreshData reloads only when the checker reports a
		/// different value, so resetting it to 0 lets any nonzero time trigger a reload.
		/// </summary>
		private long timeStamp;
		/// <summary>
		/// Passed to Dispatcher.getFromServer on each reload, then read by RefreshData and
		/// SetEvents.
		/// </summary>
		private Dispatcher.StatisticStruct statistics;

		/// <summary>
		/// factory method
		/// </summary>
		/// <param name="id">id of the host.</param>
		/// <returns></returns>
		public static HostStatistics Create(long id)
		{
			HostStatistics newGroupServer = new HostStatistics();
			newGroupServer.myID = id;
			// Runs after myID is set because RefreshData uses the id; without a reported update it
			// loads nothing and the grid stays empty.
			newGroupServer.RefreshData();
			return newGroupServer;
		}

		#region constructor / destructor
		/// <summary>
		/// constructor
		/// </summary>
		private HostStatistics()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			this.timeStamp = 0;
			this.statistics = new Dispatcher.StatisticStruct();

			// Called after InitializeComponent, which creates the grid these defaults are applied
			// to.
			Functions.Properties.Default.LoadDefaults(this.vGridControl1);
		}


		/// <summary>
		/// clean up any resources being used
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose( bool disposing )
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
				
			base.Dispose( disposing );
		}

		#endregion

		#region initialization

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.vGridControl1 = new BrivaNo.Communication.Localization.LocalizableVgridControl();
			this.dataSet = new System.Data.DataSet();
			this.dataTable = new System.Data.DataTable();
			this.dataColumnLastBlockedTime = new System.Data.DataColumn();
			this.dataColumnLastLogTime = new System.Data.DataColumn();
			this.dataColumnLastDriverName = new System.Data.DataColumn();
			this.categoryRowGeneral = new BrivaNo.Communication.Localization.BaseCategoryRow();
			this.editorRowLastBlock = new BrivaNo.Communication.Localization.LocalizableVGridColumn();
			this.editorRowLastLog = new BrivaNo.Communication.Localization.LocalizableVGridColumn();
			this.editorRowLastRemovable = new BrivaNo.Communication.Localization.LocalizableVGridColumn();
			this.categoryRowAllEvents = new BrivaNo.Communication.Localization.BaseCategoryRow();
			this.categoryRowAllSuccess = new BrivaNo.Communication.Localization.LocalizableVGridColumn();
			this.categoryRowAllBlocked = new BrivaNo.Communication.Localization.LocalizableVGridColumn();
			this.categoryRowPreviousDay = new BrivaNo.Communication.Localization.BaseCategoryRow();
			this.categoryRowPreviousDaySuccess = new BrivaNo.Communication.Localization.LocalizableVGridColumn();
			this.categoryRowPreviousDayBlocked = new BrivaNo.Communication.Localization.LocalizableVGridColumn();
			this.categoryRowPreviousHour = new BrivaNo.Communication.Localization.BaseCategoryRow();
			this.categoryRowPreviousHourSuccess = new BrivaNo.Communication.Localization.LocalizableVGridColumn();
			this.categoryRowPreviousHourBlocked = new BrivaNo.Communication.Localization.LocalizableVGridColumn();
			this.categoryRowMostWantedFiles = new BrivaNo.Communication.Localization.BaseCategoryRow();
			this.dataColumnAllSuccessful = new System.Data.DataColumn();
			this.dataColumnAllBlocked = new System.Data.DataColumn();
			this.dataColumnDaySuccessfull = new System.Data.DataColumn();
			this.dataColumnDayBlocked = new System.Data.DataColumn();
			this.dataColumnHourSuccessfull = new System.Data.DataColumn();
			this.dataColumnHourBlocked = new System.Data.DataColumn();
			((System.ComponentModel.ISupportInitialize)(this.vGridControl1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataSet)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTable)).BeginInit();
			this.SuspendLayout();
			// 
			// vGridControl1
			// 
			this.vGridControl1.DataMember = "Table";
			this.vGridControl1.DataSource = this.dataSet;
			this.vGridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.vGridControl1.Location = new System.Drawing.Point(0, 0);
			this.vGridControl1.Name = "vGridControl1";
			this.vGridControl1.OptionsBehavior.Editable = false;
			this.vGridControl1.RowHeaderWidth = 161;
			this.vGridControl1.Rows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
																								 this.categoryRowGeneral,
																								 this.categoryRowAllEvents,
																								 this.categoryRowPreviousDay,
																								 this.categoryRowPreviousHour,
																								 this.categoryRowMostWantedFiles});
			this.vGridControl1.Size = new System.Drawing.Size(528, 504);
			this.vGridControl1.TabIndex = 0;
			this.vGridControl1.TreeButtonStyle = DevExpress.XtraVerticalGrid.TreeButtonStyle.Office;
			// 
			// dataSet
			// 
			this.dataSet.DataSetName = "NewDataSet";
			this.dataSet.Locale = new System.Globalization.CultureInfo("hu-HU");
			this.dataSet.Tables.AddRange(new System.Data.DataTable[] {
																		 this.dataTable});
			// 
			// dataTable
			// 
			this.dataTable.Columns.AddRange(new System.Data.DataColumn[] {
																			 this.dataColumnLastBlockedTime,
																			 this.dataColumnLastLogTime,
																			 this.dataColumnLastDriverName,
																			 this.dataColumnAllSuccessful,
																			 this.dataColumnAllBlocked,
																			 this.dataColumnDaySuccessfull,
																			 this.dataColumnDayBlocked,
																			 this.dataColumnHourSuccessfull,
																			 this.dataColumnHourBlocked});
			this.dataTable.TableName = "Table";
			// 
			// dataColumnLastBlockedTime
			// 
			this.dataColumnLastBlockedTime.ColumnName = "lastBlockedTime";
			this.dataColumnLastBlockedTime.DataType = typeof(System.DateTime);
			// 
			// dataColumnLastLogTime
			// 
			this.dataColumnLastLogTime.ColumnName = "lastLogTime";
			this.dataColumnLastLogTime.DataType = typeof(System.DateTime);
			// 
			// dataColumnLastDriverName
			// 
			this.dataColumnLastDriverName.ColumnName = "lastDriveName";
			// 
			// categoryRowGeneral
			// 
			this.categoryRowGeneral.ChildRows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
																										  this.editorRowLastBlock,
																										  this.editorRowLastLog,
																										  this.editorRowLastRemovable});
			this.categoryRowGeneral.Name = "categoryRowGeneral";
			this.categoryRowGeneral.OptionsRow.AllowFocus = false;
			this.categoryRowGeneral.OptionsRow.AllowSize = false;
			this.categoryRowGeneral.Properties.Caption = "General";
			// 
			// editorRowLastBlock
			// 
			this.editorRowLastBlock.Enabled = false;
			this.editorRowLastBlock.Name = "editorRowLastBlock";
			this.editorRowLastBlock.OptionsRow.AllowFocus = false;
			this.editorRowLastBlock.OptionsRow.AllowSize = false;
			this.editorRowLastBlock.Properties.Caption = "Last Blocked Event";
			this.editorRowLastBlock.Properties.FieldName = "lastBlockedTime";
			this.editorRowLastBlock.Properties.Format.FormatString = "yyyy.MM.dd HH:mm:ss";
			this.editorRowLastBlock.Properties.Format.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.editorRowLastBlock.Properties.ReadOnly = true;
			// 
			// editorRowLastLog
			// 
			this.editorRowLastLog.Enabled = false;
			this.editorRowLastLog.Name = "editorRowLastLog";
			this.editorRowLastLog.OptionsRow.AllowFocus = false;
			this.editorRowLastLog.OptionsRow.AllowSize = false;
			this.editorRowLastLog.Properties.Caption = "Last Log Event";
			this.editorRowLastLog.Properties.FieldName = "lastLogTime";
			this.editorRowLastLog.Properties.Format.FormatString = "yyyy.MM.dd HH:mm:ss";
			this.editorRowLastLog.Properties.Format.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.editorRowLastLog.Properties.ReadOnly = true;
			// 
			// editorRowLastRemovable
			// 
			this.editorRowLastRemovable.Enabled = false;
			this.editorRowLastRemovable.Name = "editorRowLastRemovable";
			this.editorRowLastRemovable.OptionsRow.AllowFocus = false;
			this.editorRowLastRemovable.OptionsRow.AllowSize = false;
			this.editorRowLastRemovable.Properties.Caption = "Last Removable Storage";
			this.editorRowLastRemovable.Properties.FieldName = "lastDriveName";
			this.editorRowLastRemovable.Properties.ReadOnly = true;
			// 
			// categoryRowAllEvents
			// 
			this.categoryRowAllEvents.ChildRows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
																											this.categoryRowAllSuccess,
																											this.categoryRowAllBlocked});
			this.categoryRowAllEvents.Name = "categoryRowAllEvents";
			this.categoryRowAllEvents.OptionsRow.AllowFocus = false;
			this.categoryRowAllEvents.OptionsRow.AllowSize = false;
			this.categoryRowAllEvents.Properties.Caption = "All Events Statistics";
			// 
			// categoryRowAllSuccess
			// 
			this.categoryRowAllSuccess.Enabled = false;
			this.categoryRowAllSuccess.Name = "categoryRowAllSuccess";
			this.categoryRowAllSuccess.OptionsRow.AllowFocus = false;
			this.categoryRowAllSuccess.OptionsRow.AllowSize = false;
			this.categoryRowAllSuccess.Properties.Caption = "Successful";
			this.categoryRowAllSuccess.Properties.FieldName = "AllSuccessful";
			// 
			// categoryRowAllBlocked
			// 
			this.categoryRowAllBlocked.Enabled = false;
			this.categoryRowAllBlocked.Name = "categoryRowAllBlocked";
			this.categoryRowAllBlocked.OptionsRow.AllowFocus = false;
			this.categoryRowAllBlocked.OptionsRow.AllowSize = false;
			this.categoryRowAllBlocked.Properties.Caption = "Blocked";
			this.categoryRowAllBlocked.Properties.FieldName = "AllBlocked";
			// 
			// categoryRowPreviousDay
			// 
			this.categoryRowPreviousDay.ChildRows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
																											  this.categoryRowPreviousDaySuccess,
																											  this.categoryRowPreviousDayBlocked});
			this.categoryRowPreviousDay.Name = "categoryRowPreviousDay";
			this.categoryRowPreviousDay.OptionsRow.AllowFocus = false;
			this.categoryRowPreviousDay.OptionsRow.AllowSize = false;
			this.categoryRowPreviousDay.Properties.Caption = "Actual Day";
			// 
			// categoryRowPreviousDaySuccess
			// 
			this.categoryRowPreviousDaySuccess.Enabled = false;
			this.categoryRowPreviousDaySuccess.Name = "categoryRowPreviousDaySuccess";
			this.categoryRowPreviousDaySuccess.OptionsRow.AllowFocus = false;
			this.categoryRowPreviousDaySuccess.OptionsRow.AllowSize = false;
			this.categoryRowPreviousDaySuccess.Properties.Caption = "Successful";
			this.categoryRowPreviousDaySuccess.Properties.FieldName = "DaySuccessfull";
			// 
			// categoryRowPreviousDayBlocked
			// 
			this.categoryRowPreviousDayBlocked.Enabled = false;
			this.categoryRowPreviousDayBlocked.Name = "categoryRowPreviousDayBlocked";
			this.categoryRowPreviousDayBlocked.OptionsRow.AllowFocus = false;
			this.categoryRowPreviousDayBlocked.OptionsRow.AllowSize = false;
			this.categoryRowPreviousDayBlocked.Properties.Caption = "Blocked";
			this.categoryRowPreviousDayBlocked.Properties.FieldName = "DayBlocked";
			// 
			// categoryRowPreviousHour
			// 
			this.categoryRowPreviousHour.ChildRows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
																											   this.categoryRowPreviousHourSuccess,
																											   this.categoryRowPreviousHourBlocked});
			this.categoryRowPreviousHour.Name = "categoryRowPreviousHour";
			this.categoryRowPreviousHour.OptionsRow.AllowFocus = false;
			this.categoryRowPreviousHour.OptionsRow.AllowSize = false;
			this.categoryRowPreviousHour.Properties.Caption = "Actual Hour";
			// 
			// categoryRowPreviousHourSuccess
			// 
			this.categoryRowPreviousHourSuccess.Enabled = false;
			this.categoryRowPreviousHourSuccess.Name = "categoryRowPreviousHourSuccess";
			this.categoryRowPreviousHourSuccess.OptionsRow.AllowFocus = false;
			this.categoryRowPreviousHourSuccess.OptionsRow.AllowSize = false;
			this.categoryRowPreviousHourSuccess.Properties.Caption = "Successful";
			this.categoryRowPreviousHourSuccess.Properties.FieldName = "HourSuccessfull";
			// 
			// categoryRowPreviousHourBlocked
			// 
			this.categoryRowPreviousHourBlocked.Enabled = false;
			this.categoryRowPreviousHourBlocked.Name = "categoryRowPreviousHourBlocked";
			this.categoryRowPreviousHourBlocked.OptionsRow.AllowFocus = false;
			this.categoryRowPreviousHourBlocked.OptionsRow.AllowSize = false;
			this.categoryRowPreviousHourBlocked.Properties.Caption = "Blocked";
			this.categoryRowPreviousHourBlocked.Properties.FieldName = "HourBlocked";
			// 
			// categoryRowMostWantedFiles
			// 
			this.categoryRowMostWantedFiles.Name = "categoryRowMostWantedFiles";
			this.categoryRowMostWantedFiles.OptionsRow.AllowFocus = false;
			this.categoryRowMostWantedFiles.OptionsRow.AllowSize = false;
			this.categoryRowMostWantedFiles.Properties.Caption = "Top 20 Frequently Used Files";
			// 
			// dataColumnAllSuccessful
			// 
			this.dataColumnAllSuccessful.ColumnName = "AllSuccessful";
			this.dataColumnAllSuccessful.DataType = typeof(int);
			// 
			// dataColumnAllBlocked
			// 
			this.dataColumnAllBlocked.ColumnName = "AllBlocked";
			this.dataColumnAllBlocked.DataType = typeof(int);
			// 
			// dataColumnDaySuccessfull
			// 
			this.dataColumnDaySuccessfull.ColumnName = "DaySuccessfull";
			this.dataColumnDaySuccessfull.DataType = typeof(int);
			// 
			// dataColumnDayBlocked
			// 
			this.dataColumnDayBlocked.ColumnName = "DayBlocked";
			this.dataColumnDayBlocked.DataType = typeof(int);
			// 
			// dataColumnHourSuccessfull
			// 
			this.dataColumnHourSuccessfull.ColumnName = "HourSuccessfull";
			this.dataColumnHourSuccessfull.DataType = typeof(int);
			// 
			// dataColumnHourBlocked
			// 
			this.dataColumnHourBlocked.ColumnName = "HourBlocked";
			this.dataColumnHourBlocked.DataType = typeof(int);
			// 
			// HostStatistics
			// 
			this.Controls.Add(this.vGridControl1);
			this.Name = "HostStatistics";
			this.Size = new System.Drawing.Size(528, 504);
			((System.ComponentModel.ISupportInitialize)(this.vGridControl1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataSet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTable)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Empties the child rows of the six count rows and the files category, then removes the
		/// runtime columns.
		/// </summary>
		private void ClearEvents()
		{
			this.categoryRowAllBlocked.ChildRows.Clear();
			this.categoryRowAllSuccess.ChildRows.Clear();
			this.categoryRowPreviousDayBlocked.ChildRows.Clear();
			this.categoryRowPreviousDaySuccess.ChildRows.Clear();
			this.categoryRowPreviousHourBlocked.ChildRows.Clear();
			this.categoryRowPreviousHourSuccess.ChildRows.Clear();
			this.categoryRowMostWantedFiles.ChildRows.Clear();

			int counter = 0;
			// The counter advances only when nothing is removed, because RemoveAt shifts the later
			// columns down one index; advancing on every pass would skip the column after each
			// removed one.
			while (counter < this.dataTable.Columns.Count)
			{
				if (this.dataTable.Columns[counter].ColumnName.StartsWith(HostStatistics.colNameStart))
					this.dataTable.Columns.RemoveAt(counter);
				else
					counter++;
			}
		}

		#endregion

		#region public methods
		public override void RefreshLocal()
		{
			this.ClearEvents();
			this.timeStamp = 0;

			base.RefreshLocal();
			// The timestamp reset above and this flag together make the RefreshData call below
			// reload unless the reported update time is 0.
			this.forceUpdate = true;
			this.RefreshData();
			this.forceUpdate = false;
		}

		/// <summary>
		/// For each count, adds an int column, then a read-only editor row bound to it under crow,
		/// captioned with the event string for Dispatcher.EventTypes at the same index, and stores
		/// the count in drow. Element i is therefore always labeled as event type i.
		/// </summary>
		private void SetEvent(DataRow drow, BaseRow crow, int[] eventnums)
		{
			for (int counter = 0; counter < eventnums.Length; counter++)
			{
				DataColumn dcol = new DataColumn(HostStatistics.colNameStart + (++columncounter).ToString(), typeof(int));
				this.dataTable.Columns.Add(dcol);

				BaseEditorRow erow = new BaseEditorRow(dcol.ColumnName);
				erow.Properties.ReadOnly = true;
				erow.Enabled = false;
				erow.OptionsRow.AllowFocus = erow.OptionsRow.AllowSize = false;
				erow.Properties.Caption = MainDatabase.GetString(MainDatabase.StringTypes.Event, Dispatcher.EventTypes[counter]);
				
				crow.ChildRows.Add(erow);

				drow[dcol] = eventnums[counter];
			}
		}

		/// <summary>
		/// Same as SetEvent but for strings and without captions; the column type comes from the
		/// first element, which is read only when the array is not empty.
		/// </summary>
		private void SetMostWanted(DataRow drow, BaseRow crow, string[] eventnums)
		{
			for (int counter = 0; counter < eventnums.Length; counter++)
			{
				DataColumn dcol = new DataColumn(HostStatistics.colNameStart + (++columncounter).ToString(), 
					eventnums[0].GetType());
				this.dataTable.Columns.Add(dcol);

				BaseEditorRow erow = new BaseEditorRow(dcol.ColumnName);
				erow.Properties.ReadOnly = true;
				erow.Enabled = false;
				erow.OptionsRow.AllowFocus = erow.OptionsRow.AllowSize = false;

				crow.ChildRows.Add(erow);

				drow[dcol] = eventnums[counter];
			}
		}

		/// <summary>
		/// Plain sum of the array; an empty array gives 0, and {2, 3, 5} gives 10.
		/// </summary>
		private int calculate(int[] tomb)
		{
			int ret =0;
			for (int counter = 0; counter < tomb.Length; counter++)
			{
				ret += tomb[counter];
			}

			return ret;
		}

		/// <summary>
		/// Builds the per-event rows under each count row, then writes each array's total into the
		/// fixed column shown on that parent row.
		/// </summary>
		private void SetEvents(DataRow row)
		{
			SetEvent(row, this.categoryRowAllBlocked, this.statistics.allBlockedEvents);
			SetEvent(row, this.categoryRowAllSuccess, this.statistics.allSuccessEvents);
			SetEvent(row, this.categoryRowPreviousDayBlocked, this.statistics.dayBlockedEvents);
			SetEvent(row, this.categoryRowPreviousDaySuccess, this.statistics.daySuccessEvents);
			SetEvent(row, this.categoryRowPreviousHourBlocked, this.statistics.hourBlockedEvents);
			SetEvent(row, this.categoryRowPreviousHourSuccess, this.statistics.hourSuccessEvents);
			SetMostWanted(row, this.categoryRowMostWantedFiles, this.statistics.mostWantedFiles);
		

			row[this.dataColumnAllBlocked] = calculate(this.statistics.allBlockedEvents);
			row[this.dataColumnAllSuccessful] = calculate(this.statistics.allSuccessEvents);
			row[this.dataColumnDayBlocked] = calculate(this.statistics.dayBlockedEvents);
			row[this.dataColumnDaySuccessfull] = calculate(this.statistics.daySuccessEvents);
			row[this.dataColumnHourBlocked] = calculate(this.statistics.hourBlockedEvents);
			row[this.dataColumnHourSuccessfull] = calculate(this.statistics.hourSuccessEvents);
		}

		public void RefreshData()
		{

			if (this.forceUpdate || UpdateChecker.updater.NeedsUpdate(BrivaNo.Communication.ServerCommunication.MessageTypes.Updates.HOSTSTATISTICS))
			{
				// This local shadows the field; it is copied into the field only when it differs.
				long timeStamp = UpdateChecker.updater.GetUpdateTime(BrivaNo.Communication.ServerCommunication.MessageTypes.Updates.HOSTSTATISTICS, 
					this.myID);

				if (timeStamp != this.timeStamp)
				{
					this.timeStamp = timeStamp;

					Dispatcher.getFromServer(this.myID, this.statistics);
				
					DataRow row;
					// Reuses the single existing row, or creates a detached one on the first load.
					if (this.dataTable.Rows.Count > 0)
						row = this.dataTable.Rows[0];
					else
						row = this.dataTable.NewRow();

					row[this.dataColumnLastBlockedTime] = this.statistics.lastBlockedEvent;
					row[this.dataColumnLastLogTime] = this.statistics.lastLogEvent;
					row[this.dataColumnLastDriverName] = this.statistics.lastDevice;   
					
					// Clearing first keeps old runtime columns and rows from piling up on each
					// reload; the fixed fields already written stay in the row.
					this.ClearEvents();
					this.SetEvents(row);

					// A new row is added only after it is fully filled, so the table is never
					// given a half-filled row.
					if (this.dataTable.Rows.Count == 0)
						this.dataTable.Rows.Add(row);
				}
			}
		}

		#endregion

		#region interface implementation
		public long ID
		{
			get { return this.myID; }
		}

		public MainDatabase.Types MyType
		{
			// Always Host, whichever id this control holds.
			get { return MainDatabase.Types.Host; }
		}
		#endregion
	}
}
