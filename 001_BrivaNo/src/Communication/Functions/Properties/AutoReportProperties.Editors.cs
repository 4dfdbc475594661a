/*
 * Edits the settings of one auto report held in row 0 of dataTable, where the schedule is stored
 * as bitmasks: one bit each per hour, minute, weekday, day of month and month. The recurrence
 * popup decodes those masks into its controls when it opens, and turns the controls back into
 * masks in the row when it closes. Host, path and list pickers use the same open/close pattern.
 * List contents are copied into dataTable as generated columns, each shown as a read-only child
 * row in the vertical grid. Toggle handlers flip the stored flags and enable or disable the
 * dependent rows, and most change handlers set modified.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using System.Net.Sockets;
using BrivaNo.Communication.PositionLoader;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraGrid;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Rows;
using BrivaNo.Communication.Localization;
using BrivaNo.Communication.ServerCommunication;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.ViewInfo;

namespace BrivaNo.Communication.Functions.Properties
{
	public partial class AutoReportProperties :  LoadXtraUserControl, IPropertyBase, IRunnable
	{
		/// <summary>
		/// Links a popup editor row (focus) to a side table whose values are shown as read-only
		/// child rows under the list row; SetItem and RefreshRows find an entry by comparing focus
		/// with the grid's focused row.
		/// </summary>
		private class RowItemStruct
		{
			public BaseRow focus;
			public BaseRow list;
			public RepositoryItem editor;
			public RepositoryItem editor2;
			public DataTable table;
			public DataColumn column;
			public Type type;
			public string colname;
			/// <summary>
			/// When this is a string, side-table rows whose value equals it are deleted instead of
			/// shown.
			/// </summary>
			public object nulldata;

			public RowItemStruct( BaseRow focus, BaseRow list, RepositoryItem editor,
				DataTable table , RepositoryItem editor2, Type type, object nulldata)
			{
				this.focus = focus;
				this.list = list;
				this.editor = editor;
				this.table = table;
				// Always the table's first column, so the table needs at least one column; its
				// values are what get copied into dataTable.
				this.column = table.Columns[0];
				this.editor2 = editor2;
				// Prefix of the generated dataTable columns; for a table named Paths they become
				// PathsColumn0, PathsColumn1 and so on.
				this.colname = table.TableName+"Column"; 
				this.type = type;
				this.nulldata = nulldata;
			}
		}

		/// <summary>
		/// Report id passed to RunAutoReport by RunMe.
		/// </summary>
		public long MyID=0;
		/// <summary>
		/// All properties live in row 0; every handler here reads and writes only that row.
		/// </summary>
		protected DataTable dataTable;

		protected LocalizableVgridControl vGridControlAutoReport;
		protected LocalizableTabControl TabControl_AutoReportRecurrence;
		protected LocalizableComboBoxEdit AutoReport_Mask_StartTime;
		protected PopupContainerControl popupContainerControlMask;
		protected LocalizableRadioGroup radioGroup1;
		protected LocalizableCheckEdit checkEdit_weekday_monday;
		protected LocalizableCheckEdit checkEdit_weekday_tuesday;
		protected LocalizableCheckEdit checkEdit_weekday_friday;
		protected LocalizableCheckEdit checkEdit_weekday_sunday;
		protected LocalizableCheckEdit checkEdit_weekday_saturday;
		protected LocalizableCheckEdit checkEdit_weekday_thrusday;
		protected LocalizableCheckEdit checkEdit_weekday_wednesday;
		protected TextEdit textEdit_monthly_day;
		protected LocalizableComboBoxEdit comboBoxEdit1;
		protected TextEdit textEdit2;
		protected DateEdit dateEdit_rangeStart;
		protected LocalizableRadioGroup radioGroup2;
		protected DateEdit dateEdit1;
		protected TextEdit textEditEveryMonth;
		protected DataColumn dataColumnReportHostName;
		private AutoReportProperties.RowItemStruct[] rowitems;
		protected LocalizableVGridColumn editorRowAutoReportTimeStart;
		protected LocalizableVGridColumn editorRowAutoReportTimeEnd;
		protected LocalizableVGridColumn editorRowAutoReportAfterRunMailServer;
		protected LocalizableVGridColumn editorRowAutoReportAfterRunSMTPPort;
		protected LocalizableVGridColumn editorRowAutoReportAfterRunImportance;
		protected LocalizableVGridColumn editorRowAutoReportAfterRunUsers;
		protected LocalizableVGridColumn editorRowAutoReportAfterRunUserList;
		protected LocalizableVGridColumn editorRowReportSettingHost;
		protected LocalizableVGridColumn editorRowReportTimeStart;
		protected LocalizableVGridColumn editorRowReportTimeEnd;
		protected LocalizableVGridColumn editorRowAutoReportHostOrGroup;

		protected DataColumn dataColumnBaseReportType;
		protected DataColumn dataColumnScheduleMonth;
		protected DataColumn dataColumnScheduleDayOfMonth;
		protected DataColumn dataColumnScheduleDayOfWeek;
		protected DataColumn dataColumnScheduleHour;
		protected DataColumn dataColumnScheduleMinute;
		protected DataColumn dataColumnReportID;
		protected DataColumn dataColumnReportTimeValid;
		protected DataColumn dataColumnAfterEMail;
		protected DataColumn dataColumnScheduleHostID;
		protected DataColumn dataColumnScheduleHostName;

		public Hostgroup.HostTreeList hostTreeList;
		protected DevExpress.XtraGrid.GridControl gridControlList;
		protected DataTable dataTableEMailUsers;
		protected DataColumn dataColumnEMailUser;
		protected DevExpress.XtraGrid.Columns.GridColumn colEMailUsers;
		protected DataBase.OperatorsLookUpEdit repositoryItemLookUpEditOperatorListItem;
		protected DataColumn dataColumnScheduleStartTime;
		protected DataColumn dataColumnScheduleEndTime;
		protected DataColumn dataColumnScheduleMaxRuns;
		protected DataColumn dataColumnEMailUserSet;

		static AutoReportProperties[] items = new AutoReportProperties[0];

		/// <summary>
		/// Decodes the schedule masks in row 0 into the recurrence controls, setting only the
		/// controls that match a shape the CloseUp handler can produce.
		/// </summary>
		protected void repositoryItemPopupContainerEditMAsk_Popup(object sender, EventArgs e)
		{
			InitEditor();
			try
			{
				int ScheduleMonth= (int)dataTable.Rows[0][dataColumnScheduleMonth];
				int ScheduleDayOfMonth= (int)dataTable.Rows[0][dataColumnScheduleDayOfMonth];
				int ScheduleDayOfWeek= (int)dataTable.Rows[0][dataColumnScheduleDayOfWeek];
				int ScheduleHour= (int)dataTable.Rows[0][dataColumnScheduleHour];
				// Minutes need a long mask because bits 0 to 59 do not fit in an int.
				long ScheduleMinute= (long)dataTable.Rows[0][dataColumnScheduleMinute];
				// A run limit of 1 selects option 0, an end time equal to Time.toDateTime(0)
				// selects option 1, and anything else leaves no option selected so the end date
				// applies.
				if((int)dataTable.Rows[0][dataColumnScheduleMaxRuns]==1)
				{
					radioGroup2.EditValue = 0;
				}
				else if((DateTime)dataTable.Rows[0][dataColumnScheduleEndTime]==Time.toDateTime(0))
				{
					radioGroup2.EditValue = 1;
				}
				else
				{
					radioGroup2.EditValue = null;
				}
				{
					DateTime time = (DateTime)dataTable.Rows[0][dataColumnScheduleEndTime];
					// Dates in year 1602 or earlier are shown as the current time instead.
					if(time.Year <= 1602 )
					{
						time = DateTime.Now;
					}
					dateEdit1.EditValue = time;
					time = (DateTime)dataTable.Rows[0][dataColumnScheduleStartTime];
					if(time.Year <= 1602 )
					{
						time = DateTime.Now;
					}
					dateEdit_rangeStart.EditValue = time;
				}
				int hour = getFirstBitLog2(ScheduleHour);
				bool again = false;
				// With every mask zero the method returns before touching the time, weekday or
				// month controls.
				if(ScheduleHour == 0)
				{
					if(ScheduleMinute == 0 && ScheduleDayOfMonth ==0 && 
						ScheduleDayOfWeek == 0 && ScheduleMonth == 0)
					{
						again = true;
						return;
					}
				}
				else if(ScheduleHour == (1 << hour ))
				{
					// Reached only when the hour mask is exactly one bit; for example an hour mask
					// of 128 with a minute mask of 1L<<30 is shown as "7:30".
					int minute = getFirstBitLog2(ScheduleMinute);
					if(ScheduleMinute == (1L << minute ) )
					{
						this.AutoReport_Mask_StartTime.EditValue = hour.ToString()+":"+minute.ToString("00");
						again = true;
					}
				}
				if(again)
				{
					again = false;
					// No month and no day-of-month bits means weekly mode: bit 0 is Monday through
					// bit 6 for Sunday, the same values 1 to 64 that CloseUp writes.
					if(ScheduleMonth == 0)
					{
						if(ScheduleDayOfMonth == 0)
						{
							checkEdit_weekday_monday.Checked = IsBitSet(ScheduleDayOfWeek, 0);
							checkEdit_weekday_tuesday.Checked = IsBitSet(ScheduleDayOfWeek, 1);
							checkEdit_weekday_wednesday.Checked = IsBitSet(ScheduleDayOfWeek, 2);
							checkEdit_weekday_thrusday.Checked = IsBitSet(ScheduleDayOfWeek, 3);
							checkEdit_weekday_friday.Checked = IsBitSet(ScheduleDayOfWeek, 4);
							checkEdit_weekday_saturday.Checked = IsBitSet(ScheduleDayOfWeek, 5);
							checkEdit_weekday_sunday.Checked = IsBitSet(ScheduleDayOfWeek, 6);
							again = true;
						}
					}
					else if(ScheduleDayOfWeek == 0)
					{
						// Day-of-month modes need no weekday bits and exactly one day bit.
						int day = getFirstBitLog2(ScheduleDayOfMonth);
						if(ScheduleDayOfMonth == (1 << day))
						{
							again = true;
							int month = getFirstBitLog2(ScheduleMonth);
							// A single month bit is shown as the yearly option 3 with that month
							// picked from the combo items.
							if(ScheduleMonth == (1 << month))
							{
								this.radioGroup1.EditValue = 3;
								this.textEdit2.EditValue = day.ToString();
								this.comboBoxEdit1.EditValue = comboBoxEdit1.Properties.Items[month];
							}
							else
							{
								// Several month bits are tested as "every N months": the gap
								// between the first two bits is the step, and the series is
								// rebuilt and compared. For step 3 CloseUp stores bits 0, 3, 6, 9
								// and 12, which is 4681. Here the first bit is 0 and the next is
								// 3, and rebuilding from bit 0 gives 4681 again, so option 2 is
								// chosen.
								int nextMonth = getFirstBitLog2(ScheduleMonth & ~(1<<month));
								int rel = nextMonth-month;
								// CloseUp always starts the series at bit 0, so a first month at
								// or past the step cannot have come from it.
								if(month-rel >=0)
								{
									again = false;
								}
								else
								{
									int schedule = 0;
									for(int i =month; i<13;i+=rel)
									{
										schedule |= 1 << i;
									}
									if(schedule == ScheduleMonth)
									{
										this.radioGroup1.EditValue = 2;
										this.textEditEveryMonth.EditValue = rel.ToString();
										this.textEdit_monthly_day.EditValue = day.ToString();
									}
									else
									{
										again = false;
									}
								}
							}
						}
					}
				}
			}
			catch(Exception err)
			{
				// Any failed cast, such as DBNull in a schedule column, stops decoding, and the
				// controls already set keep their values.
				Logger.DoNothing(err);
			}
		}
		
		/// <summary>
		/// Out-of-range values become min, and in-range values drop by one: with min 0 and max 10,
		/// 5 becomes 4, 0 stays 0 and 11 becomes 0.
		/// </summary>
		private void SetRange_Dec(ref int val, int min, int max)
		{
			if(val > max || val <= min)
			{
				val = min;
				return;
			}
			val--;
		}

		/// <summary>
		/// Values outside min (inclusive) to max (exclusive) become min; an hour of 24 or a minute
		/// of 60 becomes 0.
		/// </summary>
		private void SetRange_NoDec(ref int val, int min, int max)
		{
			if(val >= max || val<min)
			{
				val = min;
			}
		}

		/// <summary>
		/// Encodes the recurrence controls back into the masks of row 0, the inverse of the Popup
		/// handler.
		/// </summary>
		protected void repositoryItemPopupContainerEditMAsk_CloseUp(object sender, DevExpress.XtraEditors.Controls.CloseUpEventArgs e)
		{
			modified = true;
			// An empty start time is treated as midnight so the hour and minute parsing below has
			// a colon to split on.
			if((string)this.AutoReport_Mask_StartTime.EditValue == "" )
			{
				this.AutoReport_Mask_StartTime.EditValue = "0:00";
			}
			string s=(string)this.AutoReport_Mask_StartTime.EditValue;
			// The text must be "hours:minutes"; the parts are parsed separately and then clamped
			// to 0-23 and 0-59.
			int h = Convert.ToInt32(s.Substring(0, s.IndexOf(":")));
			SetRange_NoDec(ref h, 0, 24);
			int m = Convert.ToInt32(s.Substring(s.IndexOf(":")+1));
			SetRange_NoDec(ref m, 0, 60);
			// Each time becomes a single bit, so "7:30" stores 128 as the hour mask and 1L<<30 as
			// the minute mask.
			this.dataTable.Rows[0][dataColumnScheduleHour] = 1<<h;
			this.dataTable.Rows[0][dataColumnScheduleMinute] = 1L<<m;
			// The three day and month masks are cleared first so the modes not chosen below stay
			// zero. If no case matches, only hour and minute remain, which Popup reads as weekly
			// mode with no days checked.
			this.dataTable.Rows[0][dataColumnScheduleMonth] = 0;
			this.dataTable.Rows[0][dataColumnScheduleDayOfMonth] = 0;
			this.dataTable.Rows[0][dataColumnScheduleDayOfWeek] = 0;
			this.dataTable.Rows[0][dataColumnScheduleStartTime] = dateEdit_rangeStart.EditValue;
			// Mirrors the Popup mapping: no option stores the picked end date, option 1 stores
			// Time.toDateTime(0), and option 0 alone limits runs to 1.
			this.dataTable.Rows[0][dataColumnScheduleEndTime] = (radioGroup2.EditValue==null)?dateEdit1.EditValue:Time.toDateTime(0);
			this.dataTable.Rows[0][dataColumnScheduleMaxRuns] = (radioGroup2.EditValue is int && (int)radioGroup2.EditValue == 0)?(1):(-1);
			// radioGroup1 must hold a boxed int here.
			switch((int)this.radioGroup1.EditValue)
			{
				case 1:
					// Monday is bit 0 through Sunday at bit 6, matching the order Popup reads.
					int dayOfWeek = 0;
					if(checkEdit_weekday_monday.Checked)
					{
						dayOfWeek |= 1;
					}
					if(checkEdit_weekday_tuesday.Checked)
					{
						dayOfWeek |= 2;
					}
					if(checkEdit_weekday_wednesday.Checked)
					{
						dayOfWeek |= 4;
					}
					if(checkEdit_weekday_thrusday.Checked)
					{
						dayOfWeek |= 8;
					}
					if(checkEdit_weekday_friday.Checked)
					{
						dayOfWeek |= 16;
					}
					if(checkEdit_weekday_saturday.Checked)
					{
						dayOfWeek |= 32;
					}
					if(checkEdit_weekday_sunday.Checked)
					{
						dayOfWeek |= 64;
					}
					this.dataTable.Rows[0][dataColumnScheduleDayOfWeek] = dayOfWeek;
					break;
				case 2:
					// A step that is not a number falls back to 1, and any step below 1 is raised
					// to 1.
					int rel = 1;
					try
					{
						rel = Convert.ToInt32((string)this.textEditEveryMonth.EditValue);
					}
					catch{}
					if(rel < 1)
					{
						rel = 1;
					}
					int day = 1;
					try
					{
						day = Convert.ToInt32((string)this.textEdit_monthly_day.EditValue);
					}
					catch{}
					int month = 0;
					// Sets bits 0, rel, 2*rel and so on below 13; a step of 4 gives bits 0, 4, 8
					// and 12, which is 4369.
					for(int i= 0;i*rel<13;i++)
					{
						month |= 1 << (i*rel);
					}
					// A day outside 1 to 31 becomes 1.
					SetRange_NoDec(ref day , 1, 32);
					this.dataTable.Rows[0][dataColumnScheduleDayOfMonth] = 1<<day;
					this.dataTable.Rows[0][dataColumnScheduleMonth] = month;
					break;
				case 3:
					// Text that is not one of the combo items gives index -1, which the clamp
					// turns into 0.
					int mon = this.comboBoxEdit1.Properties.Items.IndexOf(((string)this.comboBoxEdit1.EditValue));
					SetRange_NoDec(ref mon, 0, 12);
					this.dataTable.Rows[0][dataColumnScheduleMonth] = 1<<mon;
					int dayOM = 1;
					try
					{
						dayOM = Convert.ToInt32((string)this.textEdit2.EditValue);
					}
					catch{}
					SetRange_NoDec(ref dayOM, 1, 32);
					// This stores an int, the same as the "every N months" case. The
					// Popup reader casts this column to int.
					this.dataTable.Rows[0][dataColumnScheduleDayOfMonth] = 1<<dayOM;
					break;
			}
		}
		/// <summary>
		/// Starts the report identified by MyID right away through AutoReportView.
		/// </summary>
		public void RunMe()
		{
			Communication.Functions.AutoReport.AutoReportView.RunAutoReport(MyID);
		}

		/// <summary>
		/// Switches the row layout for the new report type before storing it; any type not listed
		/// gets the same layout as the file-report type.
		/// </summary>
		protected void repositoryItemLookUpEditReportType_EditValueChanging(object sender, ChangingEventArgs e)
		{
			switch((int)e.NewValue)
			{
				case (int)ReportType.DBFileReportType :
					SetFLT();
					break;
				case (int)ReportType.EventReportType:
					SetReport();
					break;
				case (int)ReportType.EventNotificationType:
					SetAlertEvent();
					break;
				default :
					SetFLT();
					break;
			}
			this.dataTable.Rows[0][dataColumnBaseReportType] = e.NewValue;
			e.Cancel = false;
			modified = true;
		}
		/// <summary>
		/// Writing stores the flag and enables or disables both pairs of start and end rows
		/// together.
		/// </summary>
		private bool TimeValid {
			get{
				return (bool)this.dataTable.Rows[0][dataColumnReportTimeValid];
			}
			set{
				dataTable.Rows[0][dataColumnReportTimeValid] = value;
				this.editorRowAutoReportTimeStart.Enabled=this.editorRowAutoReportTimeEnd.Enabled = value;

				this.editorRowReportTimeStart.Enabled=this.editorRowReportTimeEnd.Enabled = value;
			}
		}

		protected void repositoryItemCheckEditTimeValid_CheckedChanged(object sender, EventArgs e)
		{
			// Flips the stored value instead of reading the checkbox, so the stored flag must
			// match the checkbox before each click.
			TimeValid = !TimeValid;
			modified = true;
		}

		/// <summary>
		/// Enables or disables together every row that only matters when mail is sent after a run.
		/// </summary>
		private void SetEMailParameters(bool enabled)
		{
			editorRowAutoReportAfterRunImportance.Enabled = 
				editorRowAutoReportAfterRunMailServer.Enabled = enabled;
			editorRowAutoReportAfterRunSMTPPort.Enabled 
				= editorRowAutoReportAfterRunUserList.Enabled = enabled;
			editorRowAutoReportAfterRunUsers.Enabled = enabled;
		}

		private bool EMail {
			get{
				return (bool)this.dataTable.Rows[0][dataColumnAfterEMail];
			}
			set{
				dataTable.Rows[0][dataColumnAfterEMail] = value;
				SetEMailParameters(value);
			}
		}
		protected void repositoryItemCheckEditPostEMail_CheckedChanged(object sender, EventArgs e)
		{
			modified = true;
			// Flips the stored flag the same way TimeValid does, which also updates the mail rows.
			EMail = !EMail;
		}

		/// <summary>
		/// Writes the checkbox state to the column named by the focused row's field name, so it
		/// must be raised while that row has focus.
		/// </summary>
		protected void repositoryItemCheckEditSuch_CheckedChanged(object sender, EventArgs e)
		{
			modified =true;
			if(sender is DevExpress.XtraEditors.CheckEdit)
			{
				dataTable.Rows[0][vGridControlAutoReport.FocusedRow.Properties.FieldName] =((sender as DevExpress.XtraEditors.CheckEdit).Checked);
			}
			SetSuch();
		}
		/// <summary>
		/// Only the two event types count as not file-type, so any other value, unknown ones
		/// included, returns true.
		/// </summary>
		private bool IsFLT()
		{
			switch((int)this.dataTable.Rows[0][dataColumnBaseReportType])
			{
				case (int)ReportType.EventReportType:
				case (int)ReportType.EventNotificationType:
					return false;
			}
			return true;
		}

		/// <summary>
		/// Stores the id of the tree node picked in the host popup, either as the report's host or
		/// as the schedule host depending on which row has focus.
		/// </summary>
		protected void repositoryItemPopupContainerEditEditHost_CloseUp(object sender, DevExpress.XtraEditors.Controls.CloseUpEventArgs e)
		{
			modified = true;
			try
			{
				TreeListNode node = hostTreeList.FocusedNode;
				long id = (long)node[hostTreeList.colRealID];
				bool isHost = DataBase.MainDatabase.IsHost(id);
				bool isRepairInfo = this.vGridControlAutoReport.FocusedRow.Properties.FieldName==dataColumnReportHostName.ColumnName;
				if(isRepairInfo)
				{
					// File-type reports accept only host ids; other ids are ignored, and the row
					// keeps its previous host.
					if(isHost || !IsFLT())
					{
						dataTable.Rows[0][dataColumnReportID] = id;
						RefreshNameByID();
					}
				}
				else
				{
					// Any other focused row takes the id as the schedule host without the host
					// check.
					dataTable.Rows[0][dataColumnScheduleHostID] = id;
					RefreshNameByID();
				}
			}
			catch(Exception err)
			{
				// Failures such as having no focused node are caught, and the row keeps its
				// values.
				Logger.DoNothing(err);
			}
		}
		/// <summary>
		/// Takes the path chosen in the TreeSelect, the first control of the popup, and stops the
		/// directory collection that Popup started.
		/// </summary>
		protected void repositoryItemPopupContainerEditPath_CloseUp(object sender, DevExpress.XtraEditors.Controls.CloseUpEventArgs e)
		{
			modified = true;
			e.Value = ((TreeSelect)((sender as PopupContainerEdit).Properties.PopupControl.Controls[0])).EditValue;
			e.AcceptValue = true;
			((TreeSelect)((sender as PopupContainerEdit).Properties.PopupControl.Controls[0])).hostDirectoryList1.StopCollect();
		}
		/// <summary>
		/// Seeds the TreeSelect with the current path, or an empty string if there is no string
		/// value, and then starts collecting directories.
		/// </summary>
		protected void repositoryItemPopupContainerEditPath_Popup(object sender, EventArgs e)
		{
			if( (sender as PopupContainerEdit).EditValue != null && (sender as PopupContainerEdit).EditValue is string)
			{
				((TreeSelect)((sender as PopupContainerEdit).Properties.PopupControl.Controls[0])).EditValue = (string)(sender as PopupContainerEdit).EditValue;
			}
			else
			{
				((TreeSelect)((sender as PopupContainerEdit).Properties.PopupControl.Controls[0])).EditValue = "";
			}
			((TreeSelect)((sender as PopupContainerEdit).Properties.PopupControl.Controls[0])).hostDirectoryList1.StartCollect();
		}

		private void SetCaption(BaseRow brow, long id)
		{
		}

		/// <summary>
		/// Refreshes the displayed host name columns from the stored ids; an id of 0 means every
		/// host and gets the every-host name.
		/// </summary>
		private void RefreshNameByID()
		{
			long id;
			id = (long)dataTable.Rows[0][dataColumnReportID];
			if(id == 0)
			{
				dataTable.Rows[0][dataColumnReportHostName] = DataBase.MainDatabase.GetEveryHostName();
			}
			else
			{
				dataTable.Rows[0][dataColumnReportHostName] = DataBase.MainDatabase.findIDName(id);
			}
			BaseRow brow;
			// The caption goes to whichever row is bound to the report host name column.
			if(editorRowAutoReportHostOrGroup.Properties.FieldName==dataColumnReportHostName.ColumnName)
			{
				brow = editorRowAutoReportHostOrGroup;
			}
			else
			{
				brow = editorRowReportSettingHost;
			}
			SetCaption(brow,id);

			if(IsAlert)
			{
				id = (long)dataTable.Rows[0][dataColumnScheduleHostID];
				if(id == 0)
				{
					dataTable.Rows[0][dataColumnScheduleHostName] = DataBase.MainDatabase.GetEveryHostName();
				}
				else
				{
					dataTable.Rows[0][dataColumnScheduleHostName] = DataBase.MainDatabase.findIDName(id);
				}
				SetCaption(this.editorRowAutoReportHostOrGroup,id);
			}
		}

		/// <summary>
		/// Points the shared list grid at the side table, column and editor of the entry whose
		/// focus row is given; with no match the grid keeps its previous binding.
		/// </summary>
		private void SetItem(BaseRow editor)
		{
			int i =0;
			for(;i<rowitems.Length;i++)
			{
				if(rowitems[i].focus == editor)
					break;
			}
			if(i < rowitems.Length)
			{
				this.gridControlList.DataMember = rowitems[i].table.TableName;
				this.colEMailUsers.FieldName = rowitems[i].column.ColumnName;
				this.colEMailUsers.ColumnEdit = rowitems[i].editor;
			}
		}
		
		/// <summary>
		/// Rebuilds the generated columns and child rows for one list entry from its side table.
		/// </summary>
		private void RefreshRows(BaseRow editor)
		{
			int i = 0;
			for(;i<rowitems.Length;i++)
			{
				if(rowitems[i].focus == editor)
					break;
			}
			if(i < rowitems.Length)
			{
				rowitems[i].list.ChildRows.Clear();
				// The index advances only when nothing is removed, because RemoveAt shifts the
				// later columns down. Any column whose name starts with the prefix is dropped, not
				// only ones added here.
				for(int j = 0;j<dataTable.Columns.Count;)
				{
					if(dataTable.Columns[j].ColumnName.StartsWith(rowitems[i].colname))
					{
						dataTable.Columns.RemoveAt(j);
					}
					else
					{
						j++;
					}
				}
				for(int j  = 0;j<rowitems[i].table.Rows.Count;j++)
				{
					// Placeholder rows are deleted, and j is stepped back so the row that moves
					// into this index is checked too.
					if(rowitems[i].nulldata is string && (string)rowitems[i].table.Rows[j][rowitems[i].column] == (string)rowitems[i].nulldata)
					{
						rowitems[i].table.Rows.RemoveAt(j);
						j--;
					}
					else
					{
						// The suffix is the row index after deletions, so with values "a", "" and
						// "b" and a placeholder of "" the columns are Column0 = "a" and Column1 =
						// "b".
						DataColumn dc = new DataColumn(rowitems[i].colname+j.ToString(), rowitems[i].type);
						dataTable.Columns.Add(dc);
						dataTable.Rows[0][dc] = rowitems[i].table.Rows[j][rowitems[i].column];
                        BaseEditorRow row = new BaseEditorRow(dc.ColumnName);
						row.Properties.ReadOnly = true;
						row.OptionsRow.AllowFocus = row.OptionsRow.AllowSize = false;
						if(rowitems[i].editor2!=null)
						{
							row.Properties.RowEdit = rowitems[i].editor2;
						}
						rowitems[i].list.ChildRows.Add(row);
					}
				}
			}
		}

		/// <summary>
		/// Rebuilds the mail recipient child rows like RefreshRows, using the fixed prefix
		/// operator_added and long values shown through the operator lookup editor.
		/// </summary>
		private void RefreshUserRows()
		{
			editorRowAutoReportAfterRunUserList.ChildRows.Clear();
			for(int j = 0;j<dataTable.Columns.Count;)
			{
				if(dataTable.Columns[j].ColumnName.StartsWith("operator_added"))
				{
					dataTable.Columns.RemoveAt(j);
				}
				else
				{
					j++;
				}
			}
			// The flag column's name is the filter expression, so only users whose flag is true
			// are picked.
			DataRow[] rows = dataTableEMailUsers.Select(dataColumnEMailUserSet.ColumnName);
			int i = 0;
			foreach(DataRow row in rows)
			{
				DataColumn dc = new DataColumn("operator_added"+i.ToString(), typeof(long));
				dataTable.Columns.Add(dc);
				dataTable.Rows[0][dc] = row[dataColumnEMailUser];
                BaseEditorRow ber = new BaseEditorRow(dc.ColumnName);
				ber.Properties.ReadOnly = true;
				ber.OptionsRow.AllowFocus = ber.OptionsRow.AllowSize = false;
				ber.Properties.RowEdit = repositoryItemLookUpEditOperatorListItem;
				editorRowAutoReportAfterRunUserList.ChildRows.Add(ber);
				i++;
			}
		}

		/// <summary>
		/// Open and close handlers work as a pair: opening binds the list grid to the focused row's
		/// side table, and closing copies that table back into dataTable rows.
		/// </summary>
		protected void repositoryItemPopupContainerEditList_Popup(object sender, EventArgs e)
		{
			SetItem(this.vGridControlAutoReport.FocusedRow);
		}

		protected void repositoryItemPopupContainerEditList_CloseUp(object sender, DevExpress.XtraEditors.Controls.CloseUpEventArgs e)
		{
			modified = true;
			RefreshRows(this.vGridControlAutoReport.FocusedRow);
		}

		/// <summary>
		/// Delete removes the focused row of the grid that hosts this editor, and Combo opens the
		/// popup. If removal fails, the editor text is cleared instead.
		/// </summary>
		protected void repositoryItemPopupContainerEditFilterPath_ButtonClick(object sender, ButtonPressedEventArgs e)
		{
			if(e.Button.Kind == ButtonPredefines.Delete)
			{
				PopupBaseEdit pbe = (PopupBaseEdit)sender;
				GridControl gc = (GridControl)pbe.Parent;
				GridView view1 = (GridView)gc.MainView;
				// Commits any pending cell edit before the focused row is read.
				view1.ValidateEditor();
				DataRow dr = view1.GetDataRow(view1.FocusedRowHandle);
				if(dr != null)
				{
					try
					{
						dr.Table.Rows.Remove(dr);
					}
					catch(Exception er)
					{
						Logger.DoNothing(er);
						pbe.EditValue = "";
					}
				}
			}
			else if(e.Button.Kind == ButtonPredefines.Combo)
			{
				PopupBaseEdit pbe = (PopupBaseEdit)sender;
				pbe.ShowPopup();
			}
		}

		/// <summary>
		/// A row counts as incomplete when any column holds DBNull or an empty string.
		/// </summary>
		private bool checkCondition(DataRow row)
		{
			foreach(DataColumn dc in row.Table.Columns)
			{
				if(row[dc] is System.DBNull)
					return true;
				if(row[dc] is string && (string)row[dc] == "")
					return true;
			}
			return false;
		}

		/// <summary>
		/// Removes an incomplete row when focus leaves it, so half-filled entries are not kept in
		/// the side table.
		/// </summary>
		protected void gridViewPath_BeforeLeaveRow(object sender, DevExpress.XtraGrid.Views.Base.RowAllowEventArgs e)
		{
			int rowHandle;
			rowHandle = e.RowHandle;
         GridView gvReg = (GridView)sender;
         DataRow grvRegRow = gvReg.GetDataRow(rowHandle);
			if(grvRegRow!=null && grvRegRow.Table != null && checkCondition(grvRegRow))
			{
				try
				{
					grvRegRow.Table.Rows.Remove(grvRegRow);
				}
				catch(Exception er)
				{
					Logger.DoNothing(er);
				}
			}
		}

		/// <summary>
		/// Rebuilds the recipient rows from the operator selection once the popup closes.
		/// </summary>
		protected void repositoryItemPopupContainerEditOperators_CloseUp(object sender, DevExpress.XtraEditors.Controls.CloseUpEventArgs e)
		{
			RefreshUserRows();
		}
		/// <summary>
		/// Relocalizes the recurrence tab control after the base control.
		/// </summary>
		public override void RefreshLocal() 
		{
			base.RefreshLocal ();
			this.TabControl_AutoReportRecurrence.RefreshLocal();
		}

		/// <summary>
		/// Choosing no option (the end date) shrinks the popup by 20 pixels, and any other value
		/// grows it by 20.
		/// </summary>
		private void radioGroup2_EditValueChanged(object sender, System.EventArgs e)
		{
			if(radioGroup2.EditValue == null)
			{
				popupContainerControlMask.Height-= 20;
			}
			else
			{
				popupContainerControlMask.Height+= 20;
			}
		}
	}
}
