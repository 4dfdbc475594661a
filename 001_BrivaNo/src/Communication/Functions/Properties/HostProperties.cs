/*
 * Shows and edits one host's settings, plus per-storage access settings, in a vertical grid bound
 * to a two-table DataSet. The "Properties" table holds the single row the grid edits, and
 * "Storages" holds one row per device read from HostGroupDispatcher. Choosing a drive in the
 * CurrentStorage lookup runs LoadItems. It writes the grid's Action and Locked values back to the
 * previously chosen storage row, then copies the new storage's fields into the Properties row.
 * Editor validation sets the modified flag. BlockerSave pushes host info and flagged storages to
 * HostGroupDispatcher, and RefreshData reloads only while nothing is modified.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using BrivaNo.Communication;
using BrivaNo.Communication.Localization;
using BrivaNo.Communication.DataBase;
using BrivaNo.Communication.Functions.Hostgroup;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;

namespace BrivaNo.Communication.Functions.Properties
{
	/// <summary>
	/// Property panel of a single host.
	/// </summary>
	public class HostProperties : PositionLoader.LoadXtraUserControl,  IPropertyBase
	{
		private LocalizableVgridControl vGridControl1;
		private System.Data.DataSet dataSetHostProperties;
		protected System.Data.DataTable dataTableProperties;
		protected BrivaNo.Communication.Localization.LocalizableVGridColumn rowName;
		protected BrivaNo.Communication.Localization.LocalizableVGridColumn rowNew_Device_Action;
		protected BrivaNo.Communication.Localization.LocalizableVGridColumn rowDevice_Init;
		protected BrivaNo.Communication.Localization.LocalizableVGridColumn rowArmor_State;
		protected BrivaNo.Communication.Localization.LocalizableVGridColumn rowPrecedence;
		protected DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEditPrecedence;
		protected BrivaNo.Communication.DataBase.NewDeviceLookUpEdit repositoryItemLookUpEditNewDeviceAction;
		protected BrivaNo.Communication.DataBase.DeviceInitLookUpEdit repositoryItemLookUpEditDeviceInit;
		protected BrivaNo.Communication.DataBase.ArmorStateLookUpEdit repositoryItemLookUpEditArmorState;
		/// <summary>
		/// Host update time from the last load; RefreshData reloads only when the checker reports a
		/// different value.
		/// </summary>
		protected long time;
		protected System.Data.DataColumn dataColumnName;
		protected System.Data.DataColumn dataColumnNDA;
		protected System.Data.DataColumn dataColumnDI;
		protected System.Data.DataColumn dataColumnAS;
		protected System.Data.DataColumn dataColumnPR;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEditName;
		private System.Data.DataTable dataTableStorages;
		private System.Data.DataColumn dataColumnStorageLabel;
		private System.Data.DataColumn dataColumnStorageMountPoint;
		private System.Data.DataColumn dataColumnStorageFileSystem;
		private System.Data.DataColumn dataColumnStorageVolume;
		private System.Data.DataColumn dataColumnStorageLocked;
		private System.Data.DataColumn dataColumnStorageAction;
		protected BaseCategoryRow categoryRowSettings;
		private BaseCategoryRow categoryRowStorages;
		private BaseCategoryRow categoryRowStorageSettings;
		private BrivaNo.Communication.Localization.LocalizableVGridColumn editorRowCurrentStorage;
		private BrivaNo.Communication.DataBase.LookUpEditBase repositoryItemLookUpEditStorage;
		private System.Data.DataColumn dataColumnStorageID;
		private System.Data.DataColumn dataColumnStorageStorageType;
		private System.Data.DataColumn dataColumnMountPoint;
		private System.Data.DataColumn dataColumnStorageType;
		private System.Data.DataColumn dataColumnFileSystem;
		private System.Data.DataColumn dataColumnLabel;
		private System.Data.DataColumn dataColumnLocked;
		private System.Data.DataColumn dataColumnAction;
		private BrivaNo.Communication.Localization.LocalizableVGridColumn editorRowStorageName;
		private BrivaNo.Communication.Localization.LocalizableVGridColumn editorRowStorageType;
		private BrivaNo.Communication.Localization.LocalizableVGridColumn editorRowFileSystemType;
		private BrivaNo.Communication.Localization.LocalizableVGridColumn editorRowVolumeLabel;
		private BrivaNo.Communication.Localization.LocalizableVGridColumn editorRowLocked;
		private BrivaNo.Communication.Localization.LocalizableVGridColumn editorRowAction;
		private BrivaNo.Communication.DataBase.NewDeviceLookUpEdit repositoryItemLookUpEditDeviceAction;
		private System.Data.DataColumn dataColumnSerial;
		private System.Data.DataColumn dataColumnStorageSerial;
		private BrivaNo.Communication.Localization.LocalizableVGridColumn editorRowSerial;
		private BrivaNo.Communication.DataBase.StorageTypeLookUpEdit repositoryItemLookUpEditStorageType;
		private System.Data.DataColumn dataColumnCurrentStorage;
		private System.Data.DataColumn dataColumnStorageChanged;
		
		/// <summary>
		/// The constructor is protected, so this is how callers get a panel for a host id.
		/// </summary>
		public static HostProperties Create(long id)
		{
			return new HostProperties(id);
		}
		
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Set by vGridControl1_ValidatingEditor and cleared by BlockerSave; while it is true,
		/// RefreshData keeps the pending edits instead of reloading over them.
		/// </summary>
		protected bool modified = false;
		protected long id;
		private System.Data.DataColumn dataColumnClientMode;
		private BrivaNo.Communication.Localization.LocalizableVGridColumn editorRowClientMode;
		private BrivaNo.Communication.DataBase.ClientModeLookUpEdit repositoryItemLookUpEditClientMode;
		private BrivaNo.Communication.DataBase.LockedLookUpEdit repositoryItemLookUpEditLocked;
		
		/// <summary>
		/// InitializeComponent must run first, because LoadDefaults, the rowName option and
		/// RefreshData all use the controls and tables it creates.
		/// </summary>
		protected HostProperties(long id)
		{
			this.id = id;
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			Default.LoadDefaults(this.vGridControl1);
			rowName.OptionsRow.AllowFocus = false;
			time = 0;
			RefreshData();
		}



		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		
		private void InitializeComponent()
		{
			this.vGridControl1 = new LocalizableVgridControl();
			this.dataSetHostProperties = new System.Data.DataSet();
			this.dataTableProperties = new System.Data.DataTable();
			this.dataColumnName = new System.Data.DataColumn();
			this.dataColumnNDA = new System.Data.DataColumn();
			this.dataColumnDI = new System.Data.DataColumn();
			this.dataColumnAS = new System.Data.DataColumn();
			this.dataColumnPR = new System.Data.DataColumn();
			this.dataColumnMountPoint = new System.Data.DataColumn();
			this.dataColumnStorageType = new System.Data.DataColumn();
			this.dataColumnFileSystem = new System.Data.DataColumn();
			this.dataColumnLabel = new System.Data.DataColumn();
			this.dataColumnLocked = new System.Data.DataColumn();
			this.dataColumnAction = new System.Data.DataColumn();
			this.dataColumnSerial = new System.Data.DataColumn();
			this.dataColumnCurrentStorage = new System.Data.DataColumn();
			this.dataColumnClientMode = new System.Data.DataColumn();
			this.dataTableStorages = new System.Data.DataTable();
			this.dataColumnStorageLabel = new System.Data.DataColumn();
			this.dataColumnStorageMountPoint = new System.Data.DataColumn();
			this.dataColumnStorageStorageType = new System.Data.DataColumn();
			this.dataColumnStorageFileSystem = new System.Data.DataColumn();
			this.dataColumnStorageVolume = new System.Data.DataColumn();
			this.dataColumnStorageLocked = new System.Data.DataColumn();
			this.dataColumnStorageAction = new System.Data.DataColumn();
			this.dataColumnStorageID = new System.Data.DataColumn();
			this.dataColumnStorageSerial = new System.Data.DataColumn();
			this.dataColumnStorageChanged = new System.Data.DataColumn();
			this.repositoryItemCheckEditPrecedence = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
			this.repositoryItemLookUpEditNewDeviceAction = new BrivaNo.Communication.DataBase.NewDeviceLookUpEdit();
			this.repositoryItemLookUpEditDeviceInit = new BrivaNo.Communication.DataBase.DeviceInitLookUpEdit();
			this.repositoryItemLookUpEditArmorState = new BrivaNo.Communication.DataBase.ArmorStateLookUpEdit();
			this.repositoryItemTextEditName = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.repositoryItemLookUpEditStorage = new BrivaNo.Communication.DataBase.LookUpEditBase();
			this.repositoryItemLookUpEditDeviceAction = new BrivaNo.Communication.DataBase.NewDeviceLookUpEdit();
			this.repositoryItemLookUpEditStorageType = new BrivaNo.Communication.DataBase.StorageTypeLookUpEdit();
			this.repositoryItemLookUpEditClientMode = new BrivaNo.Communication.DataBase.ClientModeLookUpEdit();
			this.repositoryItemLookUpEditLocked = new BrivaNo.Communication.DataBase.LockedLookUpEdit();
			this.categoryRowSettings = new BrivaNo.Communication.Localization.BaseCategoryRow();
			this.rowName = new BrivaNo.Communication.Localization.LocalizableVGridColumn();
			this.rowArmor_State = new BrivaNo.Communication.Localization.LocalizableVGridColumn();
			this.rowPrecedence = new BrivaNo.Communication.Localization.LocalizableVGridColumn();
			this.editorRowClientMode = new BrivaNo.Communication.Localization.LocalizableVGridColumn();
			this.categoryRowStorages = new BrivaNo.Communication.Localization.BaseCategoryRow();
			this.rowDevice_Init = new BrivaNo.Communication.Localization.LocalizableVGridColumn();
			this.rowNew_Device_Action = new BrivaNo.Communication.Localization.LocalizableVGridColumn();
			this.categoryRowStorageSettings = new BrivaNo.Communication.Localization.BaseCategoryRow();
			this.editorRowCurrentStorage = new BrivaNo.Communication.Localization.LocalizableVGridColumn();
			this.editorRowAction = new BrivaNo.Communication.Localization.LocalizableVGridColumn();
			this.editorRowLocked = new BrivaNo.Communication.Localization.LocalizableVGridColumn();
			this.editorRowVolumeLabel = new BrivaNo.Communication.Localization.LocalizableVGridColumn();
			this.editorRowFileSystemType = new BrivaNo.Communication.Localization.LocalizableVGridColumn();
			this.editorRowStorageType = new BrivaNo.Communication.Localization.LocalizableVGridColumn();
			this.editorRowSerial = new BrivaNo.Communication.Localization.LocalizableVGridColumn();
			this.editorRowStorageName = new BrivaNo.Communication.Localization.LocalizableVGridColumn();
			((System.ComponentModel.ISupportInitialize)(this.vGridControl1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataSetHostProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTableProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTableStorages)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEditPrecedence)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEditNewDeviceAction)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEditDeviceInit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEditArmorState)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEditName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEditStorage)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEditDeviceAction)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEditStorageType)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEditClientMode)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEditLocked)).BeginInit();
			this.SuspendLayout();
			// 
			// vGridControl1
			// 
			this.vGridControl1.DataSource = this.dataSetHostProperties;
			this.vGridControl1.DataMember = "Properties";
			this.vGridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.vGridControl1.Location = new System.Drawing.Point(0, 0);
			this.vGridControl1.Name = "vGridControl1";
			this.vGridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
																											this.repositoryItemCheckEditPrecedence,
																											this.repositoryItemLookUpEditNewDeviceAction,
																											this.repositoryItemLookUpEditDeviceInit,
																											this.repositoryItemLookUpEditArmorState,
																											this.repositoryItemTextEditName,
																											this.repositoryItemLookUpEditStorage,
																											this.repositoryItemLookUpEditDeviceAction,
																											this.repositoryItemLookUpEditStorageType,
																											this.repositoryItemLookUpEditClientMode,
																											this.repositoryItemLookUpEditLocked});
			this.vGridControl1.RowHeaderWidth = 108;
			this.vGridControl1.Rows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
																								this.categoryRowSettings,
																								this.categoryRowStorages,
																								this.categoryRowStorageSettings});
			this.vGridControl1.Size = new System.Drawing.Size(296, 408);
			this.vGridControl1.TabIndex = 0;
			this.vGridControl1.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.vGridControl1_ValidatingEditor);
			// 
			// dataSetHostProperties
			// 
			this.dataSetHostProperties.DataSetName = "NewDataSet";
			this.dataSetHostProperties.Locale = new System.Globalization.CultureInfo("hu-HU");
			this.dataSetHostProperties.Tables.AddRange(new System.Data.DataTable[] {
																					   this.dataTableProperties,
																					   this.dataTableStorages});
			// 
			// dataTableProperties
			// 
			this.dataTableProperties.Columns.AddRange(new System.Data.DataColumn[] {
																					   this.dataColumnName,
																					   this.dataColumnNDA,
																					   this.dataColumnDI,
																					   this.dataColumnAS,
																					   this.dataColumnPR,
																					   this.dataColumnMountPoint,
																					   this.dataColumnStorageType,
																					   this.dataColumnFileSystem,
																					   this.dataColumnLabel,
																					   this.dataColumnLocked,
																					   this.dataColumnAction,
																					   this.dataColumnSerial,
																					   this.dataColumnCurrentStorage,
																					   this.dataColumnClientMode});
			this.dataTableProperties.TableName = "Properties";
			// 
			// dataColumnName
			// 
			this.dataColumnName.AllowDBNull = false;
			this.dataColumnName.ColumnName = "Name";
			// 
			// dataColumnNDA
			// 
			this.dataColumnNDA.AllowDBNull = false;
			this.dataColumnNDA.ColumnName = "New Device Action";
			this.dataColumnNDA.DataType = typeof(int);
			// 
			// dataColumnDI
			// 
			this.dataColumnDI.AllowDBNull = false;
			this.dataColumnDI.ColumnName = "Device Init";
			this.dataColumnDI.DataType = typeof(int);
			// 
			// dataColumnAS
			// 
			this.dataColumnAS.AllowDBNull = false;
			this.dataColumnAS.ColumnName = "Armor State";
			this.dataColumnAS.DataType = typeof(int);
			// 
			// dataColumnPR
			// 
			this.dataColumnPR.AllowDBNull = false;
			this.dataColumnPR.ColumnName = "Precedence";
			this.dataColumnPR.DataType = typeof(bool);
			// 
			// dataColumnMountPoint
			// 
			this.dataColumnMountPoint.ColumnName = "MountPoint";
			// 
			// dataColumnStorageType
			// 
			this.dataColumnStorageType.ColumnName = "StorageType";
			this.dataColumnStorageType.DataType = typeof(int);
			// 
			// dataColumnFileSystem
			// 
			this.dataColumnFileSystem.ColumnName = "FileSystem";
			// 
			// dataColumnLabel
			// 
			this.dataColumnLabel.ColumnName = "Label";
			// 
			// dataColumnLocked
			// 
			this.dataColumnLocked.ColumnName = "Locked";
			this.dataColumnLocked.DataType = typeof(bool);
			// 
			// dataColumnAction
			// 
			this.dataColumnAction.ColumnName = "Action";
			this.dataColumnAction.DataType = typeof(int);
			// 
			// dataColumnSerial
			// 
			this.dataColumnSerial.ColumnName = "Serial";
			// 
			// dataColumnCurrentStorage
			// 
			this.dataColumnCurrentStorage.ColumnName = "CurrentStorage";
			this.dataColumnCurrentStorage.DataType = typeof(int);
			// 
			// dataColumnClientMode
			// 
			this.dataColumnClientMode.ColumnName = "ColumnClientMode";
			this.dataColumnClientMode.DataType = typeof(int);
			// 
			// dataTableStorages
			// 
			this.dataTableStorages.Columns.AddRange(new System.Data.DataColumn[] {
																					 this.dataColumnStorageLabel,
																					 this.dataColumnStorageMountPoint,
																					 this.dataColumnStorageStorageType,
																					 this.dataColumnStorageFileSystem,
																					 this.dataColumnStorageVolume,
																					 this.dataColumnStorageLocked,
																					 this.dataColumnStorageAction,
																					 this.dataColumnStorageID,
																					 this.dataColumnStorageSerial,
																					 this.dataColumnStorageChanged});
			this.dataTableStorages.TableName = "Storages";
			// 
			// dataColumnStorageLabel
			// 
			this.dataColumnStorageLabel.AutoIncrementSeed = 1;
			this.dataColumnStorageLabel.ColumnName = "Label";
			this.dataColumnStorageLabel.DataType = typeof(char);
			// 
			// dataColumnStorageMountPoint
			// 
			this.dataColumnStorageMountPoint.ColumnName = "MountPoint";
			// 
			// dataColumnStorageStorageType
			// 
			this.dataColumnStorageStorageType.ColumnName = "Type";
			this.dataColumnStorageStorageType.DataType = typeof(int);
			// 
			// dataColumnStorageFileSystem
			// 
			this.dataColumnStorageFileSystem.ColumnName = "FileSystem";
			// 
			// dataColumnStorageVolume
			// 
			this.dataColumnStorageVolume.ColumnName = "Volume";
			// 
			// dataColumnStorageLocked
			// 
			this.dataColumnStorageLocked.ColumnName = "Locked";
			this.dataColumnStorageLocked.DataType = typeof(bool);
			// 
			// dataColumnStorageAction
			// 
			this.dataColumnStorageAction.ColumnName = "Action";
			this.dataColumnStorageAction.DataType = typeof(int);
			// 
			// dataColumnStorageID
			// 
			this.dataColumnStorageID.AutoIncrement = true;
			this.dataColumnStorageID.AutoIncrementSeed = 1;
			this.dataColumnStorageID.ColumnName = "ID";
			this.dataColumnStorageID.DataType = typeof(int);
			// 
			// dataColumnStorageSerial
			// 
			this.dataColumnStorageSerial.ColumnName = "Serial";
			this.dataColumnStorageSerial.DataType = typeof(int);
			// 
			// dataColumnStorageChanged
			// 
			this.dataColumnStorageChanged.ColumnName = "Changed";
			this.dataColumnStorageChanged.DataType = typeof(bool);
			this.dataColumnStorageChanged.DefaultValue = false;
			// 
			// repositoryItemCheckEditPrecedence
			// 
			this.repositoryItemCheckEditPrecedence.AutoHeight = false;
			this.repositoryItemCheckEditPrecedence.Name = "repositoryItemCheckEditPrecedence";
			// 
			// repositoryItemLookUpEditNewDeviceAction
			// 
			this.repositoryItemLookUpEditNewDeviceAction.AutoHeight = false;
			this.repositoryItemLookUpEditNewDeviceAction.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																																 new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.repositoryItemLookUpEditNewDeviceAction.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
																																	  new DevExpress.XtraEditors.Controls.LookUpColumnInfo("ID", "ID", 30, DevExpress.Utils.FormatType.Numeric, "", false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Data.ColumnSortOrder.None),
																																	  new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "Name", 33, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
			this.repositoryItemLookUpEditNewDeviceAction.DisplayMember = "Name";
			this.repositoryItemLookUpEditNewDeviceAction.DropDownRows = 3;
			this.repositoryItemLookUpEditNewDeviceAction.Name = "repositoryItemLookUpEditNewDeviceAction";
			this.repositoryItemLookUpEditNewDeviceAction.PopupWidth = 100;
			this.repositoryItemLookUpEditNewDeviceAction.ShowFooter = false;
			this.repositoryItemLookUpEditNewDeviceAction.ShowHeader = false;
			this.repositoryItemLookUpEditNewDeviceAction.ValueMember = "ID";
			// 
			// repositoryItemLookUpEditDeviceInit
			// 
			this.repositoryItemLookUpEditDeviceInit.AutoHeight = false;
			this.repositoryItemLookUpEditDeviceInit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																													new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.repositoryItemLookUpEditDeviceInit.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
																														new DevExpress.XtraEditors.Controls.LookUpColumnInfo("ID", "ID", 30, DevExpress.Utils.FormatType.Numeric, "", false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Data.ColumnSortOrder.None),
																														new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "Name", 33, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
			this.repositoryItemLookUpEditDeviceInit.DisplayMember = "Name";
			this.repositoryItemLookUpEditDeviceInit.DropDownRows = 2;
			this.repositoryItemLookUpEditDeviceInit.Name = "repositoryItemLookUpEditDeviceInit";
			this.repositoryItemLookUpEditDeviceInit.PopupWidth = 100;
			this.repositoryItemLookUpEditDeviceInit.ShowFooter = false;
			this.repositoryItemLookUpEditDeviceInit.ShowHeader = false;
			this.repositoryItemLookUpEditDeviceInit.ValueMember = "ID";
			// 
			// repositoryItemLookUpEditArmorState
			// 
			this.repositoryItemLookUpEditArmorState.AutoHeight = false;
			this.repositoryItemLookUpEditArmorState.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																													  new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.repositoryItemLookUpEditArmorState.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
																														 new DevExpress.XtraEditors.Controls.LookUpColumnInfo("ID", "ID", 30, DevExpress.Utils.FormatType.Numeric, "", false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Data.ColumnSortOrder.None),
																														 new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "Name", 33, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
			this.repositoryItemLookUpEditArmorState.DisplayMember = "Name";
			this.repositoryItemLookUpEditArmorState.DropDownRows = 2;
			this.repositoryItemLookUpEditArmorState.Name = "repositoryItemLookUpEditArmorState";
			this.repositoryItemLookUpEditArmorState.PopupWidth = 100;
			this.repositoryItemLookUpEditArmorState.ShowFooter = false;
			this.repositoryItemLookUpEditArmorState.ShowHeader = false;
			this.repositoryItemLookUpEditArmorState.ValueMember = "ID";
			// 
			// repositoryItemTextEditName
			// 
			this.repositoryItemTextEditName.AutoHeight = false;
			this.repositoryItemTextEditName.MaxLength = 100;
			this.repositoryItemTextEditName.Name = "repositoryItemTextEditName";
			// 
			// repositoryItemLookUpEditStorage
			// 
			this.repositoryItemLookUpEditStorage.AutoHeight = false;
			this.repositoryItemLookUpEditStorage.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																														 new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.repositoryItemLookUpEditStorage.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
																													 new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Label", "Label", 44, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near),
																													 new DevExpress.XtraEditors.Controls.LookUpColumnInfo("MountPoint", "Mount Point", 60, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
			this.repositoryItemLookUpEditStorage.DataSource = this.dataTableStorages;
			this.repositoryItemLookUpEditStorage.DisplayMember = "Label";
			this.repositoryItemLookUpEditStorage.Name = "repositoryItemLookUpEditStorage";
			this.repositoryItemLookUpEditStorage.NullText = "None";
			this.repositoryItemLookUpEditStorage.ValueMember = "ID";
			this.repositoryItemLookUpEditStorage.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.repositoryItemLookUpEditStorage_EditValueChanging);
			// 
			// repositoryItemLookUpEditDeviceAction
			// 
			this.repositoryItemLookUpEditDeviceAction.AutoHeight = false;
			this.repositoryItemLookUpEditDeviceAction.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																													 new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.repositoryItemLookUpEditDeviceAction.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
																														  new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "Name", 56, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
			this.repositoryItemLookUpEditDeviceAction.DisplayMember = "Name";
			this.repositoryItemLookUpEditDeviceAction.DropDownRows = 3;
			this.repositoryItemLookUpEditDeviceAction.Name = "repositoryItemLookUpEditDeviceAction";
			this.repositoryItemLookUpEditDeviceAction.NullText = "";
			this.repositoryItemLookUpEditDeviceAction.ShowFooter = false;
			this.repositoryItemLookUpEditDeviceAction.ShowHeader = false;
			this.repositoryItemLookUpEditDeviceAction.ShowLines = false;
			this.repositoryItemLookUpEditDeviceAction.ValueMember = "ID";
			// 
			// repositoryItemLookUpEditStorageType
			// 
			this.repositoryItemLookUpEditStorageType.AutoHeight = false;
			this.repositoryItemLookUpEditStorageType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																														 new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.repositoryItemLookUpEditStorageType.DisplayMember = "Name";
			this.repositoryItemLookUpEditStorageType.Name = "repositoryItemLookUpEditStorageType";
			this.repositoryItemLookUpEditStorageType.NullText = "";
			this.repositoryItemLookUpEditStorageType.ValueMember = "ID";
			// 
			// repositoryItemLookUpEditClientMode
			// 
			this.repositoryItemLookUpEditClientMode.AutoHeight = false;
			this.repositoryItemLookUpEditClientMode.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																														new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.repositoryItemLookUpEditClientMode.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
																															new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "Name", 45, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
			this.repositoryItemLookUpEditClientMode.DisplayMember = "Name";
			this.repositoryItemLookUpEditClientMode.Name = "repositoryItemLookUpEditClientMode";
			this.repositoryItemLookUpEditClientMode.NullText = "";
			this.repositoryItemLookUpEditClientMode.ShowFooter = false;
			this.repositoryItemLookUpEditClientMode.ShowHeader = false;
			this.repositoryItemLookUpEditClientMode.ShowLines = false;
			this.repositoryItemLookUpEditClientMode.ValueMember = "ID";
			// 
			// repositoryItemLookUpEditLocked
			// 
			this.repositoryItemLookUpEditLocked.AutoHeight = false;
			this.repositoryItemLookUpEditLocked.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																													new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.repositoryItemLookUpEditLocked.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
																														 new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "Name", 51, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
			this.repositoryItemLookUpEditLocked.DisplayMember = "Name";
			this.repositoryItemLookUpEditLocked.Name = "repositoryItemLookUpEditLocked";
			this.repositoryItemLookUpEditLocked.NullText = "";
			this.repositoryItemLookUpEditLocked.ShowFooter = false;
			this.repositoryItemLookUpEditLocked.ShowHeader = false;
			this.repositoryItemLookUpEditLocked.ShowLines = false;
			this.repositoryItemLookUpEditLocked.ValueMember = "ID";
			// 
			// categoryRowSettings
			// 
			this.categoryRowSettings.ChildRows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
																										this.rowName,
																										this.rowArmor_State,
																										this.rowPrecedence,
																										this.editorRowClientMode});
			this.categoryRowSettings.Name = "categoryRowSettings";
			this.categoryRowSettings.OptionsRow.AllowFocus = false;
			this.categoryRowSettings.OptionsRow.AllowSize = false;
			this.categoryRowSettings.Properties.Caption = "Settings";
			// 
			// rowName
			// 
			this.rowName.Description = "Sets Host name.";
			this.rowName.Enabled = false;
			this.rowName.Name = "rowName";
			this.rowName.OptionsRow.AllowSize = false;
			this.rowName.Properties.Caption = "Name";
			this.rowName.Properties.FieldName = "Name";
			this.rowName.Properties.RowEdit = this.repositoryItemTextEditName;
			// 
			// rowArmor_State
			// 
			this.rowArmor_State.Description = "Turns agent on Host on or off.";
			this.rowArmor_State.Name = "rowArmor_State";
			this.rowArmor_State.OptionsRow.AllowSize = false;
			this.rowArmor_State.Properties.Caption = "Agent";
			this.rowArmor_State.Properties.FieldName = "Armor State";
			this.rowArmor_State.Properties.RowEdit = this.repositoryItemLookUpEditArmorState;
			// 
			// rowPrecedence
			// 
			this.rowPrecedence.Description = "";
			this.rowPrecedence.Name = "rowPrecedence";
			this.rowPrecedence.OptionsRow.AllowFocus = false;
			this.rowPrecedence.OptionsRow.AllowSize = false;
			this.rowPrecedence.Properties.Caption = "Precedence";
			this.rowPrecedence.Properties.FieldName = "Precedence";
			this.rowPrecedence.Properties.RowEdit = this.repositoryItemCheckEditPrecedence;
			this.rowPrecedence.Visible = false;
			// 
			// editorRowClientMode
			// 
			this.editorRowClientMode.Description = "Sets running mode of agent on Host.";
			this.editorRowClientMode.Name = "editorRowClientMode";
			this.editorRowClientMode.OptionsRow.AllowSize = false;
			this.editorRowClientMode.Properties.Caption = "Running Mode";
			this.editorRowClientMode.Properties.FieldName = "ColumnClientMode";
			this.editorRowClientMode.Properties.RowEdit = this.repositoryItemLookUpEditClientMode;
			// 
			// categoryRowStorages
			// 
			this.categoryRowStorages.ChildRows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
																										   this.rowDevice_Init,
																										   this.rowNew_Device_Action});
			this.categoryRowStorages.Name = "categoryRowStorages";
			this.categoryRowStorages.OptionsRow.AllowFocus = false;
			this.categoryRowStorages.OptionsRow.AllowSize = false;
			this.categoryRowStorages.Properties.Caption = "New Storages";
			// 
			// rowDevice_Init
			// 
			this.rowDevice_Init.Description = "Sets when a newly attached storage (" +
				" with file system ) should be handled as a new storage, compared to the default" +
				" storage created at the first installation of the agent.";
			this.rowDevice_Init.Name = "rowDevice_Init";
			this.rowDevice_Init.OptionsRow.AllowSize = false;
			this.rowDevice_Init.Properties.Caption = "File System";
			this.rowDevice_Init.Properties.FieldName = "Device Init";
			this.rowDevice_Init.Properties.RowEdit = this.repositoryItemLookUpEditDeviceInit;
			// 
			// rowNew_Device_Action
			// 
			this.rowNew_Device_Action.Description = "Sets access right of newly atached storages ( with file system).";
			this.rowNew_Device_Action.Name = "rowNew_Device_Action";
			this.rowNew_Device_Action.OptionsRow.AllowSize = false;
			this.rowNew_Device_Action.Properties.Caption = "Access";
			this.rowNew_Device_Action.Properties.FieldName = "New Device Action";
			this.rowNew_Device_Action.Properties.RowEdit = this.repositoryItemLookUpEditNewDeviceAction;
			// 
			// categoryRowStorageSettings
			// 
			this.categoryRowStorageSettings.ChildRows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
																												   this.editorRowCurrentStorage,
																												   this.editorRowAction,
																												   this.editorRowLocked,
																												   this.editorRowVolumeLabel,
																												   this.editorRowFileSystemType,
																												   this.editorRowStorageType,
																												   this.editorRowSerial,
																												   this.editorRowStorageName});
			this.categoryRowStorageSettings.Name = "categoryRowStorageSettings";
			this.categoryRowStorageSettings.OptionsRow.AllowFocus = false;
			this.categoryRowStorageSettings.OptionsRow.AllowSize = false;
			this.categoryRowStorageSettings.Properties.Caption = "Mounted Storages";
			// 
			// editorRowCurrentStorage
			// 
			this.editorRowCurrentStorage.Description = "Sets storage on Host to configure.";
			this.editorRowCurrentStorage.Name = "editorRowCurrentStorage";
			this.editorRowCurrentStorage.OptionsRow.AllowSize = false;
			this.editorRowCurrentStorage.Properties.Caption = "Drive";
			this.editorRowCurrentStorage.Properties.FieldName = "CurrentStorage";
			this.editorRowCurrentStorage.Properties.RowEdit = this.repositoryItemLookUpEditStorage;
			// 
			// editorRowAction
			// 
			this.editorRowAction.Description = "Sets access rights of newly atached storages( with file system ). ";
			this.editorRowAction.Name = "editorRowAction";
			this.editorRowAction.OptionsRow.AllowSize = false;
			this.editorRowAction.Properties.Caption = "Access";
			this.editorRowAction.Properties.FieldName = "Action";
			this.editorRowAction.Properties.RowEdit = this.repositoryItemLookUpEditDeviceAction;
			// 
			// editorRowLocked
			// 
			this.editorRowLocked.Description = "Sets wether access rights should be permanant or just for one ocasion.";
			this.editorRowLocked.Name = "editorRowLocked";
			this.editorRowLocked.OptionsRow.AllowSize = false;
			this.editorRowLocked.Properties.Caption = "Access Mode";
			this.editorRowLocked.Properties.FieldName = "Locked";
			this.editorRowLocked.Properties.RowEdit = this.repositoryItemLookUpEditLocked;
			// 
			// editorRowVolumeLabel
			// 
			this.editorRowVolumeLabel.Description = "";
			this.editorRowVolumeLabel.Enabled = false;
			this.editorRowVolumeLabel.Name = "editorRowVolumeLabel";
			this.editorRowVolumeLabel.OptionsRow.AllowFocus = false;
			this.editorRowVolumeLabel.OptionsRow.AllowSize = false;
			this.editorRowVolumeLabel.Properties.Caption = "Volume Label";
			this.editorRowVolumeLabel.Properties.FieldName = "Label";
			this.editorRowVolumeLabel.Properties.ReadOnly = true;
			// 
			// editorRowFileSystemType
			// 
			this.editorRowFileSystemType.Description = "";
			this.editorRowFileSystemType.Enabled = false;
			this.editorRowFileSystemType.Name = "editorRowFileSystemType";
			this.editorRowFileSystemType.OptionsRow.AllowFocus = false;
			this.editorRowFileSystemType.OptionsRow.AllowSize = false;
			this.editorRowFileSystemType.Properties.Caption = "File System";
			this.editorRowFileSystemType.Properties.FieldName = "FileSystem";
			this.editorRowFileSystemType.Properties.ReadOnly = true;
			// 
			// editorRowStorageType
			// 
			this.editorRowStorageType.Description = "";
			this.editorRowStorageType.Enabled = false;
			this.editorRowStorageType.Name = "editorRowStorageType";
			this.editorRowStorageType.OptionsRow.AllowFocus = false;
			this.editorRowStorageType.OptionsRow.AllowSize = false;
			this.editorRowStorageType.Properties.Caption = "Type";
			this.editorRowStorageType.Properties.FieldName = "StorageType";
			this.editorRowStorageType.Properties.ReadOnly = true;
			this.editorRowStorageType.Properties.RowEdit = this.repositoryItemLookUpEditStorageType;
			// 
			// editorRowSerial
			// 
			this.editorRowSerial.Description = "";
			this.editorRowSerial.Enabled = false;
			this.editorRowSerial.Name = "editorRowSerial";
			this.editorRowSerial.OptionsRow.AllowFocus = false;
			this.editorRowSerial.OptionsRow.AllowSize = false;
			this.editorRowSerial.Properties.Caption = "Serial";
			this.editorRowSerial.Properties.FieldName = "Serial";
			this.editorRowSerial.Properties.ReadOnly = true;
			// 
			// editorRowStorageName
			// 
			this.editorRowStorageName.Description = "";
			this.editorRowStorageName.Enabled = false;
			this.editorRowStorageName.Name = "editorRowStorageName";
			this.editorRowStorageName.OptionsRow.AllowFocus = false;
			this.editorRowStorageName.OptionsRow.AllowSize = false;
			this.editorRowStorageName.Properties.Caption = "Mount Name";
			this.editorRowStorageName.Properties.FieldName = "MountPoint";
			this.editorRowStorageName.Properties.ReadOnly = true;
			// 
			// HostProperties
			// 
			this.Controls.Add(this.vGridControl1);
			this.Name = "HostProperties";
			this.Size = new System.Drawing.Size(296, 408);
			((System.ComponentModel.ISupportInitialize)(this.vGridControl1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataSetHostProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTableProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTableStorages)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEditPrecedence)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEditNewDeviceAction)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEditDeviceInit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEditArmorState)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEditName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEditStorage)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEditDeviceAction)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEditStorageType)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEditClientMode)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEditLocked)).EndInit();
			this.ResumeLayout(false);

		}
		#region IPropertyBase Members

		public VGridControl PropertyVGrid
		{
			get 
			{
				return this.vGridControl1;
			}
		}

		public virtual BrivaNo.Communication.DataBase.MainDatabase.Types GetMyType()
		{
			return MainDatabase.Types.Host;
		}

		public string name
		{
			get 
			{
				try
				{
					// Reads from the single Properties row; before any row exists the indexer
					// throws and the catch returns an empty string.
					return (string)this.dataTableProperties.Rows[0][dataColumnName];
				}
				catch(Exception e)
				{
					Logger.DoNothing(e);
					return "";
				}
			}
		}

		public long BlockerID
		{
			get
			{
				return this.id;
			}
			set
			{
				this.id = value;
			}
		}

		public virtual void BlockerSave()
		{
			if(modified)
			{
				// The flag is cleared before the writes, so the next RefreshData can reload as
				// soon as this returns.
				modified = false;
				HostGroupDispatcher.HostInfo info = new HostGroupDispatcher.HostInfo();
				info.armor = (int) this.dataTableProperties.Rows[0][this.dataColumnAS];
				info.newDevice = (int) this.dataTableProperties.Rows[0][this.dataColumnNDA];
				info.deviceInit = (int) this.dataTableProperties.Rows[0][this.dataColumnDI];
				// The dispatcher takes precedence as an int, so the bool column becomes 1 or 0.
				info.precedence = (bool)this.dataTableProperties.Rows[0][this.dataColumnPR] ? 1 : 0;
				info.name = (string)this.dataTableProperties.Rows[0][this.dataColumnName];
				info.clientMode = (int)this.dataTableProperties.Rows[0][this.dataColumnClientMode];
				HostGroupDispatcher.SetHostInfo(this.id, info);

				// Called with the current selection so the grid's latest Action and Locked edits
				// reach that storage row before the loop reads it.
				this.LoadItems(lastval);
				foreach(System.Data.DataRow row in this.dataTableStorages.Rows)
				{
					// Only rows flagged by the validator are sent; each is identified by mount
					// point, and its flag is reset first.
					if((bool)row[dataColumnStorageChanged])
					{
						row[dataColumnStorageChanged] = false;
						HostGroupDispatcher.SetDeviceLocked(this.id, (string)row[dataColumnStorageMountPoint], (bool)row[dataColumnStorageLocked]);
						HostGroupDispatcher.SetDeviceState(this.id, (string)row[dataColumnStorageMountPoint], (int)row[dataColumnStorageAction]);
					}
				}
			}
		}

		public bool Modified()
		{
			return this.modified;
		}
		
		public virtual void RefreshData()
		{
			if(!modified)
			{
				long now = UpdateChecker.updater.GetUpdateTime(Communication.ServerCommunication.MessageTypes.Updates.HOST, this.id);
				if(now != time)
				{
					time = now;
					dataTableProperties.Rows.Clear();
					HostGroupDispatcher.HostInfo info = HostGroupDispatcher.GetHostInfo(this.id);
					System.Data.DataRow newRow = this.dataTableProperties.NewRow();
					// Positional values fill the first five columns in table order: Name, New
					// Device Action, Device Init, Armor State, Precedence.
					newRow.ItemArray = new object[] {info.name, info.newDevice, info.deviceInit, info.armor, info.precedence > 0 ? true : false};
					newRow[dataColumnClientMode] = info.clientMode ;
					this.dataTableProperties.Rows.Add(newRow);
					HostGroupDispatcher.DeviceStruct[] devs = HostGroupDispatcher.Get_HostDevices(this.id);
					// storage info
					this.dataTableStorages.Rows.Clear();
					for(int i = 0 ; i < devs.Length ; i++)
					{
						System.Data.DataRow row = this.dataTableStorages.NewRow();
						row.ItemArray = new object[]
						{
							devs[i].DriveLetter, 
							devs[i].MountPoint,
							HostGroupDispatcher.BuildDeviceType(devs[i].DeviceType, devs[i].ExtendType),
							devs[i].FileSystemName,
							devs[i].VolumeLabel,
							devs[i].Locked,
							devs[i].State,
							null,
							devs[i].Serial
						};
						this.dataTableStorages.Rows.Add(row);
					}

					// The new Properties row has no CurrentStorage yet, so lastval returns 0 and
					// getRow(0) finds no storage; storage fields stay empty until a drive is
					// chosen.
					LoadItems(lastval);
				}
			}
		}
		
		public void Close()
		{
		}
		
		#endregion

		/// <summary>
		/// Action or Locked edits also flag the selected storage row as changed. Changing the drive
		/// selection returns without setting modified, and any other row sets it.
		/// </summary>
		private void vGridControl1_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
		{
			DevExpress.XtraEditors.BaseEdit editor = (sender as VGridControl).ActiveEditor;
			if((sender as VGridControl).FocusedRow == editorRowAction || (sender as VGridControl).FocusedRow == editorRowLocked)
			{
				System.Data.DataRow row = this.getRow(lastval);
				if(row != null)
					row[dataColumnStorageChanged] = true;
				modified = true;
			}
			else
				if((sender as VGridControl).FocusedRow == editorRowCurrentStorage)
					return;
			modified = true;
		}

		/// <summary>
		/// ID of the storage currently chosen in the grid; a null CurrentStorage fails the int cast
		/// and yields 0.
		/// </summary>
		private int lastval
		{
			get
			{
				try
				{
					return (int)this.dataTableProperties.Rows[0][this.dataColumnCurrentStorage];
				}
				catch(Exception e)
				{
					Logger.DoNothing(e);
					return 0;
				}
			}
		}

		private System.Data.DataRow getRow(int id)
		{
			// Builds a filter such as "ID=3" and returns the first match, or null; 0 never matches
			// because IDs start at 1.
			System.Data.DataRow[] rows = this.dataTableStorages.Select(dataColumnStorageID.ColumnName+"="+id.ToString());
			if(rows.Length>0)
				return rows[0];
			else
				return null;
		}

		/// <summary>
		/// Maps 0–9 to '0'–'9' and 10–15 to 'A'–'F', for example 11 gives 11+65-10 = 66 = 'B';
		/// anything else gives a space.
		/// </summary>
		private char getChar(int val)
		{
			switch (val)
			{
				case 0:
				case 1:
				case 2:
				case 3:
				case 4:
				case 5:
				case 6:
				case 7:
				case 8:
				case 9:
				return (char)(val+48);
				case 10:
				case 11:
				case 12:
				case 13:
				case 14:
				case 15:
				return (char)(val+65-10);
				default:
				return ' ';
			}
		}

		/// <summary>
		/// Emits the low 16 bits as four hex digits, most significant first, by prepending each
		/// nibble; 0x1A3 yields 3, A, 1, 0 and so "01A3".
		/// </summary>
		private string BuildHexString(int val)
		{
			string res = "";
			for(int i = 0 ; i < 4 ; i ++)
			{
				res = getChar(val&15)+res;
				val = val >> 4;
			}
			return res;
		}

		/// <summary>
		/// Splits a 32-bit serial into high and low halves, for example 0x12AB34CD gives
		/// "12AB-34CD"; masking with 0xffff keeps a negative value's high half to four digits.
		/// </summary>
		private string BuildSerialString(int ser)
		{
			int ser2 = (ser>>16)&0xffff;
			int ser1 = ser&0xffff;
			
			return BuildHexString(ser2)+"-"+BuildHexString(ser1);
		}

		/// <summary>
		/// Needs the Properties row to exist. lastval must still name the previous selection here,
		/// so callers update CurrentStorage only after this runs.
		/// </summary>
		private void LoadItems(int val)
		{
			System.Data.DataRow OldRow = this.getRow(this.lastval);
			if(OldRow != null)
			{
				OldRow[this.dataColumnStorageLocked] = this.dataTableProperties.Rows[0][this.dataColumnLocked];
				OldRow[this.dataColumnStorageAction] = this.dataTableProperties.Rows[0][this.dataColumnAction];
			}

			System.Data.DataRow newRow = this.getRow(val);
			if(newRow == null)
			{
				// No matching storage leaves the previously copied storage fields in the
				// Properties row unchanged.
				this.categoryRowStorageSettings.Visible = true;
				return;
			}
			else
			{
				this.dataTableProperties.Rows[0][this.dataColumnAction] = newRow[dataColumnStorageAction];
				this.dataTableProperties.Rows[0][this.dataColumnFileSystem] = newRow[dataColumnStorageFileSystem];
				this.dataTableProperties.Rows[0][this.dataColumnLocked] = newRow[dataColumnStorageLocked];
				this.dataTableProperties.Rows[0][this.dataColumnMountPoint] = newRow[dataColumnStorageMountPoint];
				// The storage row keeps the serial as an int; only the displayed copy is formatted
				// as hex text.
				this.dataTableProperties.Rows[0][this.dataColumnSerial] = BuildSerialString((int)newRow[this.dataColumnStorageSerial]);
				this.dataTableProperties.Rows[0][this.dataColumnAction] = newRow[dataColumnStorageAction];
				this.dataTableProperties.Rows[0][this.dataColumnStorageType] = newRow[this.dataColumnStorageStorageType];
				this.dataTableProperties.Rows[0][this.dataColumnLabel] = newRow[dataColumnStorageVolume];
			}
			this.categoryRowStorageSettings.Visible = true;
		}

		/// <summary>
		/// EditValueChanging fires before the bound column changes, so LoadItems still sees the old
		/// selection through lastval and can save its edits.
		/// </summary>
		private void repositoryItemLookUpEditStorage_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
		{
			// A value that is not an int, such as null, becomes 0, which matches no storage row.
			LoadItems(e.NewValue is int ? (int)e.NewValue : 0);
			e.Cancel = false;
			// A cleared selection is stored as DBNull, since the column cannot hold a null
			// reference.
			this.dataTableProperties.Rows[0][this.dataColumnCurrentStorage] = e.NewValue == null ? DBNull.Value : e.NewValue;
		}

	}
}
