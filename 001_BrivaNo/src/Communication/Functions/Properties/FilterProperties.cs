using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Rows;
using BrivaNo.Communication.DataBase;
using BrivaNo.Communication.Localization;
using BrivaNo.Communication.Functions.Blockers;

namespace BrivaNo.Communication.Functions.Properties
{
	/// <summary>
	/// Property panel of a file filter: name, validity, event mask, and the users, processes and
	/// paths it applies to. Processes and paths travel with a leading flag character, '-' when
	/// the entry is negated and '+' otherwise; the log filter, which has no negation, strips it.
	/// </summary>
	public class FilterProperties : PositionLoader.LoadXtraUserControl, IPropertyBase
	{
		protected long MyID;
		protected int MyIndex;
		protected ServerCommunication.MessageTypes.Updates MyUpdater = ServerCommunication.MessageTypes.Updates.FILTER;
		protected Blockers.Dispatcher.BlockerTypes MyBlockerType = Blockers.Dispatcher.BlockerTypes.Filter;
		private bool modified = false;
		private bool loading = false;
		private string description = "";

		protected SecurityEditor securityEditor;
		protected System.Data.DataSet PropertyDataSet;
		protected System.Data.DataTable dataTableProperties;
		protected System.Data.DataTable dataTableUsers;
		protected System.Data.DataTable dataTablePath;
		protected System.Data.DataTable dataTableProcess;
		protected LocalizableVgridControl propertyGridControl;
		protected LocalizableVGridColumn rowName;
		protected LocalizableVGridColumn rowTimeValid;
		protected LocalizableVGridColumn rowStartTime;
		protected LocalizableVGridColumn rowEndTime;
		protected LocalizableVGridColumn rowSecurity;
		protected LocalizableVGridColumn rowUsers;
		protected LocalizableVGridColumn rowProcesses;
		protected LocalizableVGridColumn rowPaths;
		protected CategoryRow categoryRowPaths;
		protected CategoryRow categoryRowPath;
		protected CategoryRow categoryRowUsers;
		protected CategoryRow categoryRowProcesses;
		protected CategoryRow Users;
		protected CategoryRow Processes;
		protected CategoryRow Path;
		protected RepositoryItemDateEdit repositoryItemDateEdit;
		protected RepositoryItemPopupContainerEdit repositoryItemSecurityEdit;
		protected RepositoryItemCheckEdit repositoryItemCheckEdit;
		protected RepositoryItemCheckEdit repositoryItemCheckEditNegated;
		protected RepositoryItemCheckEdit repositoryItemCheckEditPathNegated;
		protected RepositoryItemPopupContainerEdit repositoryItemPopupContainerEditUser;
		protected RepositoryItemPopupContainerEdit repositoryItemPopupContainerEditProcess;
		protected RepositoryItemPopupContainerEdit repositoryItemPopupContainerEditPath;
		protected PopupContainerControl popupContainerControlSecurity;
		protected PopupContainerControl popupContainerControlRepositoryUser;
		protected PopupContainerControl popupContainerControlProcess;
		private PopupContainerControl popupContainerControlPath;
		protected PopupContainerControl popupContainerControlLogFilterPath;
		protected PopupContainerControl popupContainerControlLogFilterProcess;
		protected GridControl gridControlRepositoryEditorUser;
		protected GridView gridViewRepositoryEditor;
		protected GridControl gridControlProcess;
		protected GridView gridViewProcess;
		protected GridControl gridControlPath;
		protected GridView gridViewPath;
		private GridControl gridControlLogFilterPath;
		protected GridView gridViewLogFilterPath;
		protected GridControl gridControlLogFilterProcess;
		protected GridView gridViewLogFilterProcess;

		public static FilterProperties Create(long id)
		{
			return new FilterProperties(id);
		}

		public FilterProperties(long ID)
		{
			MyID = ID;
			InitializeComponent();
			dataTableProperties.ColumnChanged += new DataColumnChangeEventHandler(data_Changed);
			dataTableUsers.ColumnChanged += new DataColumnChangeEventHandler(data_Changed);
			dataTablePath.ColumnChanged += new DataColumnChangeEventHandler(data_Changed);
			dataTableProcess.ColumnChanged += new DataColumnChangeEventHandler(data_Changed);
			dataTableUsers.RowDeleted += new DataRowChangeEventHandler(data_RowChanged);
			dataTablePath.RowDeleted += new DataRowChangeEventHandler(data_RowChanged);
			dataTableProcess.RowDeleted += new DataRowChangeEventHandler(data_RowChanged);
			dataTableUsers.RowChanged += new DataRowChangeEventHandler(data_RowChanged);
			dataTablePath.RowChanged += new DataRowChangeEventHandler(data_RowChanged);
			dataTableProcess.RowChanged += new DataRowChangeEventHandler(data_RowChanged);
			// The log filter sets its own type and updater and then refreshes itself.
			if (GetType() == typeof(FilterProperties))
				RefreshData();
		}

		/// <summary>
		/// A table, a grid over it and the popup holding the grid; a negation column when negated
		/// is given.
		/// </summary>
		private DataTable BuildList(string table, string column, RepositoryItemCheckEdit negated, GridControl grid, GridView view, PopupContainerControl popup)
		{
			DataTable t = PropertyDataSet.Tables.Contains(table) ? PropertyDataSet.Tables[table] : PropertyDataSet.Tables.Add(table);
			if (!t.Columns.Contains(column))
				t.Columns.Add(column, typeof(string)).DefaultValue = "";
			if (negated != null && !t.Columns.Contains("Negated"))
				t.Columns.Add("Negated", typeof(bool)).DefaultValue = false;
			GridColumn col = new GridColumn();
			col.FieldName = column;
			col.Visible = true;
			view.Columns.Add(col);
			if (negated != null)
			{
				GridColumn neg = new GridColumn();
				neg.FieldName = "Negated";
				neg.ColumnEdit = negated;
				neg.Visible = true;
				view.Columns.Add(neg);
			}
			view.OptionsView.NewItemRowPosition = NewItemRowPosition.Bottom;
			grid.MainView = view;
			grid.DataSource = new DataView(t);
			grid.Dock = DockStyle.Fill;
			popup.Controls.Add(grid);
			popup.Size = new System.Drawing.Size(240, 160);
			this.Controls.Add(popup);
			popup.Visible = false;
			return t;
		}

		private void InitializeComponent()
		{
			this.securityEditor = new SecurityEditor();
			this.PropertyDataSet = new System.Data.DataSet("Filter");
			this.propertyGridControl = new LocalizableVgridControl();
			this.rowName = new LocalizableVGridColumn();
			this.rowTimeValid = new LocalizableVGridColumn();
			this.rowStartTime = new LocalizableVGridColumn();
			this.rowEndTime = new LocalizableVGridColumn();
			this.rowSecurity = new LocalizableVGridColumn();
			this.rowUsers = new LocalizableVGridColumn();
			this.rowProcesses = new LocalizableVGridColumn();
			this.rowPaths = new LocalizableVGridColumn();
			this.categoryRowPaths = new CategoryRow("Settings");
			this.categoryRowPath = new CategoryRow("Paths");
			this.categoryRowUsers = new CategoryRow("Users");
			this.categoryRowProcesses = new CategoryRow("Processes");
			this.Users = new CategoryRow("Users");
			this.Processes = new CategoryRow("Processes");
			this.Path = new CategoryRow("Paths");
			this.repositoryItemDateEdit = new RepositoryItemDateEdit();
			this.repositoryItemSecurityEdit = new RepositoryItemPopupContainerEdit();
			this.repositoryItemCheckEdit = new RepositoryItemCheckEdit();
			this.repositoryItemCheckEditNegated = new RepositoryItemCheckEdit();
			this.repositoryItemCheckEditPathNegated = new RepositoryItemCheckEdit();
			this.repositoryItemPopupContainerEditUser = new RepositoryItemPopupContainerEdit();
			this.repositoryItemPopupContainerEditProcess = new RepositoryItemPopupContainerEdit();
			this.repositoryItemPopupContainerEditPath = new RepositoryItemPopupContainerEdit();
			this.popupContainerControlSecurity = new PopupContainerControl();
			this.popupContainerControlRepositoryUser = new PopupContainerControl();
			this.popupContainerControlProcess = new PopupContainerControl();
			this.popupContainerControlPath = new PopupContainerControl();
			this.popupContainerControlLogFilterPath = new PopupContainerControl();
			this.popupContainerControlLogFilterProcess = new PopupContainerControl();
			this.gridControlRepositoryEditorUser = new GridControl();
			this.gridViewRepositoryEditor = new GridView();
			this.gridControlProcess = new GridControl();
			this.gridViewProcess = new GridView();
			this.gridControlPath = new GridControl();
			this.gridViewPath = new GridView();
			this.gridControlLogFilterPath = new GridControl();
			this.gridViewLogFilterPath = new GridView();
			this.gridControlLogFilterProcess = new GridControl();
			this.gridViewLogFilterProcess = new GridView();
			this.SuspendLayout();
			// 
			// dataTableProperties
			// 
			this.dataTableProperties = this.PropertyDataSet.Tables.Add("Properties");
			this.dataTableProperties.Columns.Add("Name", typeof(string)).DefaultValue = "";
			this.dataTableProperties.Columns.Add("TimeValid", typeof(bool)).DefaultValue = false;
			this.dataTableProperties.Columns.Add("StartTime", typeof(DateTime)).DefaultValue = DateTime.Now;
			this.dataTableProperties.Columns.Add("EndTime", typeof(DateTime)).DefaultValue = DateTime.Now;
			this.dataTableProperties.Columns.Add("Security", typeof(int)).DefaultValue = 0;
			this.dataTableProperties.Columns.Add("Users", typeof(string)).DefaultValue = "";
			this.dataTableProperties.Columns.Add("Processes", typeof(string)).DefaultValue = "";
			this.dataTableProperties.Columns.Add("Paths", typeof(string)).DefaultValue = "";
			// 
			// lists and their popups
			// 
			this.dataTableUsers = BuildList("Users", "User", null, this.gridControlRepositoryEditorUser, this.gridViewRepositoryEditor, this.popupContainerControlRepositoryUser);
			this.dataTableProcess = BuildList("Process", "Process", this.repositoryItemCheckEditNegated, this.gridControlProcess, this.gridViewProcess, this.popupContainerControlProcess);
			BuildList("Process", "Process", null, this.gridControlLogFilterProcess, this.gridViewLogFilterProcess, this.popupContainerControlLogFilterProcess);
			this.dataTablePath = BuildList("Path", "Path", this.repositoryItemCheckEditPathNegated, this.gridControlPath, this.gridViewPath, this.popupContainerControlPath);
			BuildList("Path", "Path", null, this.gridControlLogFilterPath, this.gridViewLogFilterPath, this.popupContainerControlLogFilterPath);
			this.popupContainerControlSecurity.Controls.Add(this.securityEditor);
			this.securityEditor.Dock = DockStyle.Fill;
			this.Controls.Add(this.popupContainerControlSecurity);
			this.popupContainerControlSecurity.Visible = false;
			// 
			// repository items
			// 
			this.repositoryItemSecurityEdit.Buttons.AddRange(new EditorButton[] {new EditorButton(ButtonPredefines.Combo)});
			this.repositoryItemPopupContainerEditUser.Buttons.AddRange(new EditorButton[] {new EditorButton(ButtonPredefines.Combo)});
			this.repositoryItemPopupContainerEditProcess.Buttons.AddRange(new EditorButton[] {new EditorButton(ButtonPredefines.Combo)});
			this.repositoryItemPopupContainerEditPath.Buttons.AddRange(new EditorButton[] {new EditorButton(ButtonPredefines.Combo)});
			this.repositoryItemSecurityEdit.PopupControl = this.popupContainerControlSecurity;
			this.securityEditor.AttribsChanged += new EventHandler(this.securityEditor_AttribsChanged);
			this.repositoryItemSecurityEdit.CloseUp += new CloseUpEventHandler(this.repositoryItemSecurityEdit_CloseUp);
			this.repositoryItemPopupContainerEditUser.PopupControl = this.popupContainerControlRepositoryUser;
			this.repositoryItemPopupContainerEditProcess.PopupControl = this.popupContainerControlProcess;
			this.repositoryItemPopupContainerEditPath.PopupControl = this.popupContainerControlPath;
			this.repositoryItemDateEdit.Name = "repositoryItemDateEdit";
			this.repositoryItemCheckEdit.Name = "repositoryItemCheckEdit";
			// 
			// rows
			// 
			this.rowName.Properties.Caption = "Name";
			this.rowName.Properties.FieldName = "Name";
			this.rowName.Description = "Sets filter name.";
			this.rowTimeValid.Properties.Caption = "Valid";
			this.rowTimeValid.Properties.FieldName = "TimeValid";
			this.rowTimeValid.Description = "";
			this.rowTimeValid.Properties.RowEdit = this.repositoryItemCheckEdit;
			this.rowStartTime.Properties.Caption = "Start";
			this.rowStartTime.Properties.FieldName = "StartTime";
			this.rowStartTime.Description = "";
			this.rowStartTime.Properties.RowEdit = this.repositoryItemDateEdit;
			this.rowEndTime.Properties.Caption = "End";
			this.rowEndTime.Properties.FieldName = "EndTime";
			this.rowEndTime.Description = "";
			this.rowEndTime.Properties.RowEdit = this.repositoryItemDateEdit;
			this.rowSecurity.Properties.Caption = "Security";
			this.rowSecurity.Properties.FieldName = "Security";
			this.rowSecurity.Description = "";
			this.rowSecurity.Properties.RowEdit = this.repositoryItemSecurityEdit;
			this.rowUsers.Properties.Caption = "Users";
			this.rowUsers.Properties.FieldName = "Users";
			this.rowUsers.Description = "";
			this.rowUsers.Properties.RowEdit = this.repositoryItemPopupContainerEditUser;
			this.rowProcesses.Properties.Caption = "Processes";
			this.rowProcesses.Properties.FieldName = "Processes";
			this.rowProcesses.Description = "";
			this.rowProcesses.Properties.RowEdit = this.repositoryItemPopupContainerEditProcess;
			this.rowPaths.Properties.Caption = "Paths";
			this.rowPaths.Properties.FieldName = "Paths";
			this.rowPaths.Description = "";
			this.rowPaths.Properties.RowEdit = this.repositoryItemPopupContainerEditPath;
			this.categoryRowPaths.ChildRows.AddRange(new BaseRow[] {this.rowName, this.rowTimeValid, this.rowStartTime, this.rowEndTime, this.rowSecurity});
			this.categoryRowUsers.ChildRows.AddRange(new BaseRow[] {this.Users});
			this.Users.ChildRows.AddRange(new BaseRow[] {this.rowUsers});
			this.categoryRowProcesses.ChildRows.AddRange(new BaseRow[] {this.Processes});
			this.Processes.ChildRows.AddRange(new BaseRow[] {this.rowProcesses});
			this.categoryRowPath.ChildRows.AddRange(new BaseRow[] {this.Path});
			this.Path.ChildRows.AddRange(new BaseRow[] {this.rowPaths});
			// 
			// propertyGridControl
			// 
			this.propertyGridControl.Dock = DockStyle.Fill;
			this.propertyGridControl.Name = "propertyGridControl";
			this.propertyGridControl.RepositoryItems.AddRange(new RepositoryItem[] {
				this.repositoryItemDateEdit, this.repositoryItemSecurityEdit, this.repositoryItemCheckEdit,
				this.repositoryItemPopupContainerEditUser, this.repositoryItemPopupContainerEditProcess, this.repositoryItemPopupContainerEditPath});
			this.propertyGridControl.Rows.AddRange(new BaseRow[] {this.categoryRowPaths, this.categoryRowUsers, this.categoryRowProcesses, this.categoryRowPath});
			this.propertyGridControl.DataSource = this.dataTableProperties;
			// 
			// FilterProperties
			// 
			this.Controls.Add(this.propertyGridControl);
			this.Name = "FilterProperties";
			this.Size = new System.Drawing.Size(296, 408);
			this.ResumeLayout(false);
		}

		private void securityEditor_AttribsChanged(object sender, EventArgs e)
		{
			if (dataTableProperties.Rows.Count > 0)
				dataTableProperties.Rows[0]["Security"] = securityEditor.Attribs;
		}

		private void repositoryItemSecurityEdit_CloseUp(object sender, CloseUpEventArgs e)
		{
			e.Value = securityEditor.Attribs;
		}

		private void data_Changed(object sender, DataColumnChangeEventArgs e)
		{
			if (!loading)
				modified = true;
		}

		private void data_RowChanged(object sender, DataRowChangeEventArgs e)
		{
			if (!loading)
			{
				modified = true;
				ShowLists();
			}
		}

		public virtual MainDatabase.Types GetMyType()
		{
			return MainDatabase.Types.Filter;
		}

		protected virtual bool sendFilterInfo(CFilterDispatcher.FilterInfo info)
		{
			return Blockers.Dispatcher.filterDispatcher.SetFilterInfo(MyID, info);
		}

		private CFilterDispatcher MyDispatcher
		{
			get
			{
				return (CFilterDispatcher)Blockers.Dispatcher.Discpatchers[(int)MyBlockerType];
			}
		}

		/// <summary>
		/// The entries of a list, each led by its flag character.
		/// </summary>
		private string[] ReadList(DataTable table, string column)
		{
			System.Collections.ArrayList list = new System.Collections.ArrayList();
			foreach (DataRow row in table.Rows)
			{
				if (row.RowState == DataRowState.Deleted || (string)row[column] == "")
					continue;
				bool negated = table.Columns.Contains("Negated") && (bool)row["Negated"];
				list.Add((negated ? "-" : "+") + (string)row[column]);
			}
			return (string[])list.ToArray(typeof(string));
		}

		/// <summary>
		/// The entries of a list without their flag characters, as its summary cell shows them.
		/// </summary>
		private string Summary(DataTable table, string column)
		{
			string[] items = ReadList(table, column);
			for (int i = 0; i < items.Length; i++)
				items[i] = items[i].Substring(1);
			return string.Join("; ", items);
		}

		private void ShowLists()
		{
			if (dataTableProperties.Rows.Count == 0)
				return;
			DataRow row = dataTableProperties.Rows[0];
			row["Users"] = Summary(dataTableUsers, "User");
			row["Processes"] = Summary(dataTableProcess, "Process");
			row["Paths"] = Summary(dataTablePath, "Path");
		}

		private void WriteList(DataTable table, string column, string[] items, bool flagged)
		{
			table.Rows.Clear();
			foreach (string item in items)
			{
				DataRow row = table.NewRow();
				if (flagged && item.Length > 0)
				{
					row[column] = item.Substring(1);
					row["Negated"] = item[0] == '-';
				}
				else
					row[column] = item;
				table.Rows.Add(row);
			}
		}

		#region IPropertyBase Members

		public VGridControl PropertyVGrid
		{
			get
			{
				return propertyGridControl;
			}
		}

		public string name
		{
			get
			{
				if (dataTableProperties.Rows.Count == 0)
					return "";
				return (string)dataTableProperties.Rows[0]["Name"];
			}
		}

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

		public bool Modified()
		{
			return modified;
		}

		public void BlockerSave()
		{
			if (!modified || dataTableProperties.Rows.Count == 0)
				return;
			modified = false;
			DataRow row = dataTableProperties.Rows[0];
			CFilterDispatcher.FilterInfo info = new CFilterDispatcher.FilterInfo();
			info.name = (string)row["Name"];
			info.desctiprion = description;
			info.TimeValid = (bool)row["TimeValid"];
			info.StartTime = (DateTime)row["StartTime"];
			info.EndTime = (DateTime)row["EndTime"];
			info.Security = (int)row["Security"];
			info.Users = ReadList(dataTableUsers, "User");
			for (int i = 0; i < info.Users.Length; i++)
				info.Users[i] = info.Users[i].Substring(1);
			info.Processes = ReadList(dataTableProcess, "Process");
			info.Path = ReadList(dataTablePath, "Path");
			sendFilterInfo(info);
		}

		/// <summary>
		/// Loads the filter from the server unless there are unsaved edits.
		/// </summary>
		public void RefreshData()
		{
			if (modified)
				return;
			CFilterDispatcher.FilterInfo info = MyDispatcher.GetFilterInfo(MyID);
			if (info == null)
				return;
			bool flagged = MyBlockerType != Blockers.Dispatcher.BlockerTypes.LogFilter;
			loading = true;
			try
			{
				dataTableProperties.Rows.Clear();
				dataTableProperties.Rows.Add(new object[] {info.name, info.TimeValid, info.StartTime, info.EndTime, info.Security});
				description = info.desctiprion;
				WriteList(dataTableUsers, "User", info.Users, false);
				WriteList(dataTableProcess, "Process", info.Processes, flagged);
				WriteList(dataTablePath, "Path", info.Path, flagged);
				ShowLists();
				securityEditor.Attribs = info.Security;
			}
			finally
			{
				loading = false;
			}
		}

		public void Close()
		{
		}

		#endregion
	}
}
