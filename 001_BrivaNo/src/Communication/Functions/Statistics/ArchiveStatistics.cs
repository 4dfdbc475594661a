/*
 * Shows the statistics of one archive as a read-only vertical grid bound to a single-row
 * DataTable. The constructor builds the fixed layout, records how many columns it has and loads
 * the data once through RefreshData. RefreshData asks Dispatcher for the archive, fills the fixed
 * fields, and adds one column and grid row per known host. Element counts of hosts without a name
 * are summed into one value, and the host rows are then ordered by caption.
 */
namespace BrivaNo.Communication.Functions.Statistics {
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Data;

	using BrivaNo.Communication.DataBase;
	using BrivaNo.Communication.PositionLoader;
	using BrivaNo.Communication.Localization;

	using DevExpress.XtraEditors;
	using DevExpress.XtraTreeList.Nodes;
	using DevExpress.XtraTreeList.Columns;
	using DevExpress.XtraVerticalGrid;
	using DevExpress.XtraVerticalGrid.Rows;
	using DevExpress.XtraEditors.Repository;
	using DevExpress.Utils;

	public class ArchiveStatistics : LoadXtraUserControl, IStaticticsBase {
		/// <summary>
		/// Wraps a grid row so StringSorter can order host rows by their caption, exposed as id.
		/// </summary>
		private class ColumnSorter : IStringSortable {
			public BaseRow row;
			public string id { get { return row.Properties.Caption; } }
			public ColumnSorter (BaseRow row) {
				this.row = row;
			}
		}

		/// <summary>
		/// Wraps an element count so the grid shows it with comma thousands separators.
		/// </summary>
		private class MyInt {
			private int val;
			public MyInt (int val) {
				this.val = val;
			}
			public override int GetHashCode () {
				return val;
			}
			/// <summary>
			/// Builds digits from the right and puts a comma before every fourth one, e.g. 1234567
			/// gives "1,234,567". A negative value skips the loop and returns an empty string.
			/// </summary>
			public override string ToString () {
				string res = "";
				int v = val;
				int counter = 0;
				if (val == 0) 
					return "0";
				while (v > 0) {
					if (counter == 3) {
						res = "," + res;
						counter = 0;
					}
					res = ((v % 10).ToString ()) + res;
					v /= 10;
					counter++;
				}
				return res;
			}
		}
		
		private System.Data.DataSet dataSet;
		private LocalizableVgridControl vGridControl1;
		private System.Data.DataTable dataTable;
		private System.Data.DataTable dataTableHosts;
		private System.Data.DataColumn dataColumnHostID;
		private System.Data.DataColumn dataColumnName;
		private System.Data.DataColumn dataColumnFullName;
		private System.Data.DataColumn dataColumnNumberOfElements;
		private System.Data.DataColumn dataColumnSuccessFul;
		private System.Data.DataColumn dataColumnStartTime;
		private System.Data.DataColumn dataColumnEndTime;
		private LocalizableVGridColumn rowName;
		private LocalizableVGridColumn rowFullName;
		private LocalizableVGridColumn rowNumberOfElements;
		private LocalizableVGridColumn rowSuccessful;
		private LocalizableVGridColumn rowStartTime;
		private LocalizableVGridColumn rowEndTime;
		private BaseCategoryRow categoryRowHosts;
		private System.Data.DataColumn dataColumnHostElements;
		private BaseCategoryRow categoryRowGeneral;
		private BaseCategoryRow categoryRowTime;
		private RepositoryItemDateEdit repositoryItemDateEdit1;
		
		private RepositoryItemImageComboBox repositoryItemImageComboBox1;
		private System.Windows.Forms.ImageList imageList1;
		private long myID;
		private LocalizableVGridColumn editorRowUnknownElements;
		private LocalizableVGridColumn editorRowHostsLists;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
		private System.Data.DataColumn dataColumnUnknownElements;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Number of designer columns in dataTable; ClearHosts removes every column after this
		/// index.
		/// </summary>
		private int columnNum;
		/// <summary>
		/// Suffix for generated host column names; it is incremented for each new column and never
		/// reset.
		/// </summary>
		private int colCounter;
		/// <summary>
		/// Sum of elements belonging to hosts whose name lookup returns an empty string.
		/// </summary>
		private int hostItemNum;
		/// <summary>
		/// Set on the first RefreshData call; only the constructor sets it to false, so later calls
		/// do nothing.
		/// </summary>
		private bool loaded;
		/// <summary>
		/// The constructor is private, so instances are made only through this factory.
		/// </summary>
		public static ArchiveStatistics Create (long id) {
			return new ArchiveStatistics (id);
		}
		private ArchiveStatistics (long myID) {
			InitializeComponent ();

			this.myID = myID;
			// Read after InitializeComponent, so it counts the seven fixed columns and none of the
			// host columns.
			columnNum = dataTable.Columns.Count;
			loaded = false;
			
			Properties.Default.LoadDefaults (vGridControl1);
			RefreshData ();
		}

		protected override void Dispose (bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose ();
			}
			base.Dispose (disposing);
		}

		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ArchiveStatistics));
			this.dataSet = new System.Data.DataSet();
			this.dataTable = new System.Data.DataTable();
			this.dataColumnName = new System.Data.DataColumn();
			this.dataColumnFullName = new System.Data.DataColumn();
			this.dataColumnNumberOfElements = new System.Data.DataColumn();
			this.dataColumnSuccessFul = new System.Data.DataColumn();
			this.dataColumnStartTime = new System.Data.DataColumn();
			this.dataColumnEndTime = new System.Data.DataColumn();
			this.dataColumnUnknownElements = new System.Data.DataColumn();
			this.dataTableHosts = new System.Data.DataTable();
			this.dataColumnHostID = new System.Data.DataColumn();
			this.dataColumnHostElements = new System.Data.DataColumn();
			this.vGridControl1 = new BrivaNo.Communication.Localization.LocalizableVgridControl();
			this.repositoryItemDateEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
			this.repositoryItemImageComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.categoryRowGeneral = new BrivaNo.Communication.Localization.BaseCategoryRow();
			this.rowName = new BrivaNo.Communication.Localization.LocalizableVGridColumn();
			this.rowFullName = new BrivaNo.Communication.Localization.LocalizableVGridColumn();
			this.rowNumberOfElements = new BrivaNo.Communication.Localization.LocalizableVGridColumn();
			this.rowSuccessful = new BrivaNo.Communication.Localization.LocalizableVGridColumn();
			this.categoryRowTime = new BrivaNo.Communication.Localization.BaseCategoryRow();
			this.rowStartTime = new BrivaNo.Communication.Localization.LocalizableVGridColumn();
			this.rowEndTime = new BrivaNo.Communication.Localization.LocalizableVGridColumn();
			this.categoryRowHosts = new BrivaNo.Communication.Localization.BaseCategoryRow();
			this.editorRowUnknownElements = new BrivaNo.Communication.Localization.LocalizableVGridColumn();
			this.editorRowHostsLists = new BrivaNo.Communication.Localization.LocalizableVGridColumn();
			((System.ComponentModel.ISupportInitialize)(this.dataSet)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTable)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTableHosts)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.vGridControl1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
			this.SuspendLayout();
			// 
			// dataSet
			// 
			this.dataSet.DataSetName = "NewDataSet";
			this.dataSet.Locale = new System.Globalization.CultureInfo("hu-HU");
			this.dataSet.Tables.AddRange(new System.Data.DataTable[] {
																		 this.dataTable,
																		 this.dataTableHosts});
			// 
			// dataTable
			// 
			this.dataTable.Columns.AddRange(new System.Data.DataColumn[] {
																			 this.dataColumnName,
																			 this.dataColumnFullName,
																			 this.dataColumnNumberOfElements,
																			 this.dataColumnSuccessFul,
																			 this.dataColumnStartTime,
																			 this.dataColumnEndTime,
																			 this.dataColumnUnknownElements});
			this.dataTable.TableName = "Table";
			// 
			// dataColumnName
			// 
			this.dataColumnName.ColumnName = "Name";
			// 
			// dataColumnFullName
			// 
			this.dataColumnFullName.ColumnName = "FullName";
			// 
			// dataColumnNumberOfElements
			// 
			this.dataColumnNumberOfElements.ColumnName = "NumberOfElements";
			this.dataColumnNumberOfElements.DataType = typeof(object);
			// 
			// dataColumnSuccessFul
			// 
			this.dataColumnSuccessFul.ColumnName = "Successful";
			this.dataColumnSuccessFul.DataType = typeof(System.Int32);
			// 
			// dataColumnStartTime
			// 
			this.dataColumnStartTime.ColumnName = "StartTime";
			this.dataColumnStartTime.DataType = typeof(System.DateTime);
			// 
			// dataColumnEndTime
			// 
			this.dataColumnEndTime.ColumnName = "EndTime";
			this.dataColumnEndTime.DataType = typeof(System.DateTime);
			// 
			// dataColumnUnknownElements
			// 
			this.dataColumnUnknownElements.ColumnName = "UnknownElements";
			this.dataColumnUnknownElements.DataType = typeof(object);
			// 
			// dataTableHosts
			// 
			this.dataTableHosts.Columns.AddRange(new System.Data.DataColumn[] {
																				  this.dataColumnHostID,
																				  this.dataColumnHostElements});
			this.dataTableHosts.TableName = "Hosts";
			// 
			// dataColumnHostID
			// 
			this.dataColumnHostID.ColumnName = "HostID";
			this.dataColumnHostID.DataType = typeof(long);
			// 
			// dataColumnHostElements
			// 
			this.dataColumnHostElements.ColumnName = "Elements";
			this.dataColumnHostElements.DataType = typeof(object);
			// 
			// vGridControl1
			// 
			this.vGridControl1.DataMember = "Table";
			this.vGridControl1.DataSource = this.dataSet;
			this.vGridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.vGridControl1.LayoutStyle = DevExpress.XtraVerticalGrid.LayoutViewStyle.MultiRecordView;
			this.vGridControl1.Location = new System.Drawing.Point(0, 0);
			this.vGridControl1.Name = "vGridControl1";
			this.vGridControl1.OptionsBehavior.Editable = false;
			this.vGridControl1.OptionsView.ShowFocusedFrame = false;
			this.vGridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
																												 this.repositoryItemDateEdit1,
																												 this.repositoryItemImageComboBox1,
																												 this.repositoryItemTextEdit1});
			this.vGridControl1.RowHeaderWidth = 92;
			this.vGridControl1.RowHeaderWidthChangeStep = 1;
			this.vGridControl1.Rows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
																								 this.categoryRowGeneral,
																								 this.categoryRowTime,
																								 this.categoryRowHosts});
			this.vGridControl1.Size = new System.Drawing.Size(280, 352);
			this.vGridControl1.TabIndex = 0;
			this.vGridControl1.TreeButtonStyle = DevExpress.XtraVerticalGrid.TreeButtonStyle.Office;
			// 
			// repositoryItemDateEdit1
			// 
			this.repositoryItemDateEdit1.AutoHeight = false;
			this.repositoryItemDateEdit1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.repositoryItemDateEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																												 new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.repositoryItemDateEdit1.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.repositoryItemDateEdit1.DisplayFormat.FormatString = "yyyy.MM.dd. HH:mm:ss";
			this.repositoryItemDateEdit1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.repositoryItemDateEdit1.EditFormat.FormatString = "yyyy.MM.dd. HH:mm:ss";
			this.repositoryItemDateEdit1.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.repositoryItemDateEdit1.Mask.EditMask = "yyyy.MM.dd. HH:mm:ss";
			this.repositoryItemDateEdit1.Name = "repositoryItemDateEdit1";
			this.repositoryItemDateEdit1.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			// 
			// repositoryItemImageComboBox1
			// 
			this.repositoryItemImageComboBox1.AutoHeight = false;
			this.repositoryItemImageComboBox1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.repositoryItemImageComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																													  new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.repositoryItemImageComboBox1.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.repositoryItemImageComboBox1.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
																														 new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Success", 0, 0),
																														 new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Failed", 1, 1)});
			this.repositoryItemImageComboBox1.Name = "repositoryItemImageComboBox1";
			this.repositoryItemImageComboBox1.ReadOnly = true;
			this.repositoryItemImageComboBox1.SmallImages = this.imageList1;
			// 
			// imageList1
			// 
			this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// repositoryItemTextEdit1
			// 
			this.repositoryItemTextEdit1.Appearance.Options.UseTextOptions = true;
			this.repositoryItemTextEdit1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.repositoryItemTextEdit1.AppearanceDisabled.Options.UseTextOptions = true;
			this.repositoryItemTextEdit1.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.repositoryItemTextEdit1.AppearanceFocused.Options.UseTextOptions = true;
			this.repositoryItemTextEdit1.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.repositoryItemTextEdit1.AutoHeight = false;
			this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
			// 
			// categoryRowGeneral
			// 
			this.categoryRowGeneral.ChildRows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
																										 this.rowName,
																										 this.rowFullName,
																										 this.rowNumberOfElements,
																										 this.rowSuccessful});
			this.categoryRowGeneral.Name = "categoryRowGeneral";
			this.categoryRowGeneral.OptionsRow.AllowFocus = false;
			this.categoryRowGeneral.OptionsRow.AllowMove = false;
			this.categoryRowGeneral.OptionsRow.AllowMoveToCustomizationForm = false;
			this.categoryRowGeneral.OptionsRow.AllowSize = false;
			this.categoryRowGeneral.OptionsRow.ShowInCustomizationForm = false;
			this.categoryRowGeneral.Properties.Caption = "Settings";
			// 
			// rowName
			// 
			this.rowName.Description = "";
			this.rowName.Enabled = false;
			this.rowName.Name = "rowName";
			this.rowName.OptionsRow.AllowFocus = false;
			this.rowName.OptionsRow.AllowMove = false;
			this.rowName.OptionsRow.AllowMoveToCustomizationForm = false;
			this.rowName.OptionsRow.AllowSize = false;
			this.rowName.OptionsRow.DblClickExpanding = false;
			this.rowName.OptionsRow.ShowInCustomizationForm = false;
			this.rowName.Properties.Caption = "Name";
			this.rowName.Properties.FieldName = "Name";
			this.rowName.Properties.ReadOnly = true;
			// 
			// rowFullName
			// 
			this.rowFullName.Description = "";
			this.rowFullName.Enabled = false;
			this.rowFullName.Name = "rowFullName";
			this.rowFullName.OptionsRow.AllowFocus = false;
			this.rowFullName.OptionsRow.AllowMove = false;
			this.rowFullName.OptionsRow.AllowMoveToCustomizationForm = false;
			this.rowFullName.OptionsRow.AllowSize = false;
			this.rowFullName.OptionsRow.DblClickExpanding = false;
			this.rowFullName.OptionsRow.ShowInCustomizationForm = false;
			this.rowFullName.Properties.Caption = "Path";
			this.rowFullName.Properties.FieldName = "FullName";
			this.rowFullName.Properties.ReadOnly = true;
			// 
			// rowNumberOfElements
			// 
			this.rowNumberOfElements.Description = "";
			this.rowNumberOfElements.Enabled = false;
			this.rowNumberOfElements.Name = "rowNumberOfElements";
			this.rowNumberOfElements.OptionsRow.AllowMove = false;
			this.rowNumberOfElements.OptionsRow.AllowMoveToCustomizationForm = false;
			this.rowNumberOfElements.OptionsRow.AllowSize = false;
			this.rowNumberOfElements.OptionsRow.DblClickExpanding = false;
			this.rowNumberOfElements.OptionsRow.ShowInCustomizationForm = false;
			this.rowNumberOfElements.Properties.Caption = "Elements";
			this.rowNumberOfElements.Properties.FieldName = "NumberOfElements";
			this.rowNumberOfElements.Properties.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.rowNumberOfElements.Properties.ReadOnly = true;
			this.rowNumberOfElements.Properties.RowEdit = this.repositoryItemTextEdit1;
			// 
			// rowSuccessful
			// 
			this.rowSuccessful.Description = "";
			this.rowSuccessful.Enabled = false;
			this.rowSuccessful.Name = "rowSuccessful";
			this.rowSuccessful.OptionsRow.AllowFocus = false;
			this.rowSuccessful.OptionsRow.AllowMove = false;
			this.rowSuccessful.OptionsRow.AllowMoveToCustomizationForm = false;
			this.rowSuccessful.OptionsRow.AllowSize = false;
			this.rowSuccessful.OptionsRow.ShowInCustomizationForm = false;
			this.rowSuccessful.Properties.Caption = "State";
			this.rowSuccessful.Properties.FieldName = "Successful";
			this.rowSuccessful.Properties.ReadOnly = true;
			this.rowSuccessful.Properties.RowEdit = this.repositoryItemImageComboBox1;
			// 
			// categoryRowTime
			// 
			this.categoryRowTime.ChildRows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
																									   this.rowStartTime,
																									   this.rowEndTime});
			this.categoryRowTime.Name = "categoryRowTime";
			this.categoryRowTime.OptionsRow.AllowFocus = false;
			this.categoryRowTime.OptionsRow.AllowMove = false;
			this.categoryRowTime.OptionsRow.AllowMoveToCustomizationForm = false;
			this.categoryRowTime.OptionsRow.AllowSize = false;
			this.categoryRowTime.OptionsRow.ShowInCustomizationForm = false;
			this.categoryRowTime.Properties.Caption = "Time";
			// 
			// rowStartTime
			// 
			this.rowStartTime.Description = "";
			this.rowStartTime.Enabled = false;
			this.rowStartTime.Name = "rowStartTime";
			this.rowStartTime.OptionsRow.AllowFocus = false;
			this.rowStartTime.OptionsRow.AllowMove = false;
			this.rowStartTime.OptionsRow.AllowMoveToCustomizationForm = false;
			this.rowStartTime.OptionsRow.AllowSize = false;
			this.rowStartTime.OptionsRow.ShowInCustomizationForm = false;
			this.rowStartTime.Properties.Caption = "First element";
			this.rowStartTime.Properties.FieldName = "StartTime";
			this.rowStartTime.Properties.ReadOnly = true;
			this.rowStartTime.Properties.RowEdit = this.repositoryItemDateEdit1;
			// 
			// rowEndTime
			// 
			this.rowEndTime.Description = "";
			this.rowEndTime.Enabled = false;
			this.rowEndTime.Name = "rowEndTime";
			this.rowEndTime.OptionsRow.AllowFocus = false;
			this.rowEndTime.OptionsRow.AllowMove = false;
			this.rowEndTime.OptionsRow.AllowMoveToCustomizationForm = false;
			this.rowEndTime.OptionsRow.AllowSize = false;
			this.rowEndTime.OptionsRow.ShowInCustomizationForm = false;
			this.rowEndTime.Properties.Caption = "Last element";
			this.rowEndTime.Properties.FieldName = "EndTime";
			this.rowEndTime.Properties.ReadOnly = true;
			this.rowEndTime.Properties.RowEdit = this.repositoryItemDateEdit1;
			// 
			// categoryRowHosts
			// 
			this.categoryRowHosts.ChildRows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
																										this.editorRowUnknownElements,
																										this.editorRowHostsLists});
			this.categoryRowHosts.Name = "categoryRowHosts";
			this.categoryRowHosts.OptionsRow.AllowFocus = false;
			this.categoryRowHosts.OptionsRow.AllowMove = false;
			this.categoryRowHosts.OptionsRow.AllowMoveToCustomizationForm = false;
			this.categoryRowHosts.OptionsRow.AllowSize = false;
			this.categoryRowHosts.OptionsRow.ShowInCustomizationForm = false;
			this.categoryRowHosts.Properties.Caption = "Hosts";
			// 
			// editorRowUnknownElements
			// 
			this.editorRowUnknownElements.Description = "";
			this.editorRowUnknownElements.Enabled = false;
			this.editorRowUnknownElements.Name = "editorRowUnknownElements";
			this.editorRowUnknownElements.OptionsRow.AllowSize = false;
			this.editorRowUnknownElements.Properties.Caption = "Unknown Elements";
			this.editorRowUnknownElements.Properties.FieldName = "UnknownElements";
			this.editorRowUnknownElements.Properties.RowEdit = this.repositoryItemTextEdit1;
			// 
			// editorRowHostsLists
			// 
			this.editorRowHostsLists.Description = "";
			this.editorRowHostsLists.Enabled = false;
			this.editorRowHostsLists.Name = "editorRowHostsLists";
			this.editorRowHostsLists.OptionsRow.AllowSize = false;
			this.editorRowHostsLists.Properties.Caption = "List";
			this.editorRowHostsLists.Properties.ReadOnly = true;
			// 
			// ArchiveStatistics
			// 
			this.Controls.Add(this.vGridControl1);
			this.Name = "ArchiveStatistics";
			this.Size = new System.Drawing.Size(280, 352);
			((System.ComponentModel.ISupportInitialize)(this.dataSet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTable)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTableHosts)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.vGridControl1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
			this.ResumeLayout(false);

		}

		private void ClearHosts () {
			// Removes generated host columns from the end back to the fixed set, then removes
			// their grid rows.
			while (dataTable.Columns.Count > columnNum) {
				dataTable.Columns.RemoveAt (columnNum);
			}
			editorRowHostsLists.ChildRows.Clear();
		}
		
		private void AddUnknownHostRow (DataRow row) {
			row [dataColumnUnknownElements] = new MyInt (hostItemNum);
		}

		private void AddHostInfoRow (Dispatcher.ArchiveStruct.HostInfo info, System.Data.DataRow row) {

			string hostName = MainDatabase.GetHostName (info.id);
			// An unknown host gets no row. Its count goes to the unknown total, e.g. 5 and 3 give
			// 8.
			if (hostName == "") { // Host not exist
				hostItemNum += info.elements;
				return;
			}
			// Each known host gets its own column, and a grid row whose field name is that
			// column's name.
			System.Data.DataColumn col = new DataColumn ("infocol" + (++colCounter));
			dataTable.Columns.Add (col);
			row [col] = new MyInt (info.elements);
			BaseEditorRow hostRow = new BaseEditorRow (col.ColumnName);
			hostRow.Properties.Caption = hostName;
			hostRow.Properties.ReadOnly = true;
			hostRow.Properties.RowEdit = this.repositoryItemTextEdit1;
			hostRow.OptionsRow.AllowSize = false;
			hostRow.OptionsRow.AllowFocus = false;
			hostRow.Enabled = false;
			editorRowHostsLists.ChildRows.Add (hostRow);
		}

		private void SortElements () {
			ColumnSorter[] columns = new ColumnSorter [editorRowHostsLists.ChildRows.Count];
			for (int i = 0; i < columns.Length; i++) {
				columns[i] = new ColumnSorter (editorRowHostsLists.ChildRows[i]);
			}
			// Rows are removed and added again in sorted order, because sorting the wrappers does
			// not change the grid.
			StringSorter.Sort (columns);
			editorRowHostsLists.ChildRows.Clear();
			for (int i = 0; i < columns.Length; i++) {
				editorRowHostsLists.ChildRows.Add (columns[i].row);
			}
		}

		public override void RefreshLocal () {
			base.RefreshLocal ();
			// Only items with value 0 or 1 get new descriptions from MainDatabase, and any other
			// value is left unchanged.
			for (int i = 0; i < repositoryItemImageComboBox1.Items.Count; i++) {
				switch ((int) ((DevExpress.XtraEditors.Controls.ComboBoxItem) repositoryItemImageComboBox1.Items[i]).Value) {
					case 0:
						repositoryItemImageComboBox1.Items[i].Description = MainDatabase.GetString ("Success");
						break;
					case 1:
						repositoryItemImageComboBox1.Items[i].Description = MainDatabase.GetString ("Failed");
						break;
				}
			}
		}

		public void RefreshData () {
			if (!loaded) {
				loaded = true;
				Dispatcher.ArchiveStruct archive = Dispatcher.GetArchiveStatistics (myID);
				// This local hides the colCounter field, so the loop index does not disturb the
				// column-name counter.
				int colCounter;
				ClearHosts ();
				DataRow row;
				// Reuses the existing row if there is one, so the grid keeps a single record.
				if (dataTable.Rows.Count > 0) {
					row = dataTable.Rows [0];
				} else {
					row = dataTable.NewRow ();
				}
				// Fills six of the seven fixed columns; UnknownElements is set by
				// AddUnknownHostRow after the host loop.
				row.ItemArray = new object[]
			{
				archive.Name,
				archive.FullName,
				new MyInt (archive.ElementNum), // NumberOfElements
				archive.Success,
				archive.FromTime,
				archive.ToTime
			};
				
				this.hostItemNum = 0;
				for (colCounter = 0; colCounter < archive.hostInfos.Length; colCounter++) {
					AddHostInfoRow (archive.hostInfos[colCounter], row);
				}
				AddUnknownHostRow (row);
				SortElements ();
				// A new row is added only after its host columns and values are in place.
				if (dataTable.Rows.Count == 0) {
					dataTable.Rows.Add (row);
				}
			}
		}
		
		public long ID {
			get {
				return myID;
			}
		}
		
		public MainDatabase.Types MyType {
			get {
				return MainDatabase.Types.Archive;
			}
		}
	}
}
