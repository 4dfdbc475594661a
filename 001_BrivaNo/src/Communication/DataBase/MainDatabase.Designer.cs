#pragma warning disable 1591

namespace BrivaNo.Communication.DataBase {
    
    
    public partial class MainDatabase : System.Windows.Forms.UserControl {
        
        public void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MainDatabase));
            this.MainDataSet = new System.Data.DataSet();
            this.dataTableHosts = new System.Data.DataTable();
            this.dataColumnHostID = new System.Data.DataColumn();
            this.dataColumnHostName = new System.Data.DataColumn();
            this.dataColumnHostActive = new System.Data.DataColumn();
            this.dataColumnHostPrecedence = new System.Data.DataColumn();
            this.dataColumnHostNewDeviceAction = new System.Data.DataColumn();
            this.dataColumnDeviceInit = new System.Data.DataColumn();
            this.dataColumnHostLastUpdate = new System.Data.DataColumn();
            this.dataColumnHostRevision = new System.Data.DataColumn();
            this.dataColumnHostArmored = new System.Data.DataColumn();
            this.dataColumnHostImageIndex = new System.Data.DataColumn();
            this.dataColumnHostClientMode = new System.Data.DataColumn();
            this.dataColumnHostOnlyGUI = new System.Data.DataColumn();
            this.dataTableHostGroups = new System.Data.DataTable();
            this.dataColumnHostGroupID = new System.Data.DataColumn();
            this.dataColumnHostGroupName = new System.Data.DataColumn();
            this.dataColumnHostGroupLastUpdate = new System.Data.DataColumn();
            this.dataTableHostGroupHosts = new System.Data.DataTable();
            this.dataColumnHostGroupHostsHostID = new System.Data.DataColumn();
            this.dataColumnHostGroupHostsHostGroupID = new System.Data.DataColumn();
            this.dataTableBlockers = new System.Data.DataTable();
            this.dataColumnBlockerID = new System.Data.DataColumn();
            this.dataColumnBlockerName = new System.Data.DataColumn();
            this.dataColumnBlockerType = new System.Data.DataColumn();
            this.dataColumnBlockerLastUpdate = new System.Data.DataColumn();
            this.dataColumnBlockerImageIndex = new System.Data.DataColumn();
            this.dataTableHostBlockers = new System.Data.DataTable();
            this.dataColumnHostBlockerHostID = new System.Data.DataColumn();
            this.dataColumnHostBlockerBlockerID = new System.Data.DataColumn();
            this.dataColumnHostBlockerBlockerType = new System.Data.DataColumn();
            this.dataTableHostGroupBlockers = new System.Data.DataTable();
            this.dataColumnHostGroupBlockerHostGroupID = new System.Data.DataColumn();
            this.dataColumnHostGroupBlockerBlockerID = new System.Data.DataColumn();
            this.dataColumnHostGroupBlockerBlockerType = new System.Data.DataColumn();
            this.HostTreeListTable = new System.Data.DataTable();
            this.HostTreeListName = new System.Data.DataColumn();
            this.HostTreeListID = new System.Data.DataColumn();
            this.dataColumnHostTreeListType = new System.Data.DataColumn();
            this.dataColumnHostTreeListAktPrecedence = new System.Data.DataColumn();
            this.HostTreeListDeviceInit = new System.Data.DataColumn();
            this.HostTreeListNewDevice = new System.Data.DataColumn();
            this.dataColumnHostTreeListParentID = new System.Data.DataColumn();
            this.dataColumnHostTreeListRealID = new System.Data.DataColumn();
            this.dataColumnHostTreeListSorter = new System.Data.DataColumn();
            this.dataColumnHostTreeListArmored = new System.Data.DataColumn();
            this.dataColumnHostTreeListRevision = new System.Data.DataColumn();
            this.dataColumnHostTreeListImageIndex = new System.Data.DataColumn();
            this.dataColumnHostTreeListClientMode = new System.Data.DataColumn();
            this.dataTableLanguage = new System.Data.DataTable();
            this.dataColumnLanguageDefault = new System.Data.DataColumn();
            this.dataColumnLanguageOld = new System.Data.DataColumn();
            this.dataColumnLanguageNew = new System.Data.DataColumn();
            this.dataTableRuleGroups = new System.Data.DataTable();
            this.dataColumnRuleGroupID = new System.Data.DataColumn();
            this.dataColumnRuleGroupParentID = new System.Data.DataColumn();
            this.dataColumnRuleGroupName = new System.Data.DataColumn();
            this.dataColumnRuleGroupType = new System.Data.DataColumn();
            this.dataColumnRuleGroupTime = new System.Data.DataColumn();
            this.dataColumnRealID = new System.Data.DataColumn();
            this.dataColumnRuleGroupsImageIndex = new System.Data.DataColumn();
            this.dataTableSpecialDevices = new System.Data.DataTable();
            this.dataColumnSpecialDeviceID = new System.Data.DataColumn();
            this.dataColumnSpecialDeviceName = new System.Data.DataColumn();
            this.dataColumnSpecialDeviceDescription = new System.Data.DataColumn();
            this.dataColumnSpecialDeviceCapability = new System.Data.DataColumn();
            this.dataTablePrinters = new System.Data.DataTable();
            this.dataColumnPrinterID = new System.Data.DataColumn();
            this.dataColumnPrinterName = new System.Data.DataColumn();
            this.dataColumnPrinterDescription = new System.Data.DataColumn();
            this.dataTableNewDeviceAction = new System.Data.DataTable();
            this.dataColumnNewDeviceActionID = new System.Data.DataColumn();
            this.dataColumnNewDeviceActionName = new System.Data.DataColumn();
            this.dataColumnStringType = new System.Data.DataColumn();
            this.dataColumnNewDeviceActionDefaultName = new System.Data.DataColumn();
            this.dataTableAutoReports = new System.Data.DataTable();
            this.dataColumnAutoReportID = new System.Data.DataColumn();
            this.dataColumnAutoReportName = new System.Data.DataColumn();
            this.dataColumnAutoReportStartType = new System.Data.DataColumn();
            this.dataColumnAutoReportCreator = new System.Data.DataColumn();
            this.dataColumnAutoReportCreated = new System.Data.DataColumn();
            this.dataColumnAutoReportLastRun = new System.Data.DataColumn();
            this.dataColumnAutoReportState = new System.Data.DataColumn();
            this.dataColumnAutoReportModified = new System.Data.DataColumn();
            this.dataColumnAutoReportTimeStamp = new System.Data.DataColumn();
            this.dataColumnAutoReportReportType = new System.Data.DataColumn();
            this.dataTableAutoReportRuns = new System.Data.DataTable();
            this.dataColumnAutoReportRunID = new System.Data.DataColumn();
            this.dataColumnAutoReportReportID = new System.Data.DataColumn();
            this.dataColumnAutoReportReportName = new System.Data.DataColumn();
            this.dataColumnAutoReportRunElements = new System.Data.DataColumn();
            this.dataColumnAutoReportRunBlocks = new System.Data.DataColumn();
            this.dataColumnAutoReportRunStartTime = new System.Data.DataColumn();
            this.dataColumnAutoReportRunStopTime = new System.Data.DataColumn();
            this.dataColumnAutoReportRunStartType = new System.Data.DataColumn();
            this.dataTableAutoReportRunClients = new System.Data.DataTable();
            this.dataColumnAutoReportRunClientRunID = new System.Data.DataColumn();
            this.dataColumnAutoReportClientID = new System.Data.DataColumn();
            this.dataColumnAutoReportRunClientName = new System.Data.DataColumn();
            this.dataTableArchives = new System.Data.DataTable();
            this.dataColumnArchiveID = new System.Data.DataColumn();
            this.dataColumnArchiveName = new System.Data.DataColumn();
            this.dataTableOperators = new System.Data.DataTable();
            this.dataColumnOperatorID = new System.Data.DataColumn();
            this.dataColumnOperatorName = new System.Data.DataColumn();
            this.dataColumnOperatorEMail = new System.Data.DataColumn();
            this.dataColumnOperatorTimeStamp = new System.Data.DataColumn();
            this.dataColumnIcon = new System.Data.DataColumn();
            this.dataTableInstallPackage = new System.Data.DataTable();
            this.dataColumnInstallPackageType = new System.Data.DataColumn();
            this.dataColumnInstallPackageId = new System.Data.DataColumn();
            this.dataColumnInstallPackageRevision = new System.Data.DataColumn();
            this.dataColumnInstallPackageTimestamp = new System.Data.DataColumn();
            this.dataTableLicenses = new System.Data.DataTable();
            this.dataColumnLicenceLicenceID = new System.Data.DataColumn();
            this.dataColumnLicenceHostID = new System.Data.DataColumn();
            this.dataColumnLicenceClientType = new System.Data.DataColumn();
            this.dataColumnLicenceType = new System.Data.DataColumn();
            this.dataColumnLicenceExpirationType = new System.Data.DataColumn();
            this.dataColumnLicenceTime1 = new System.Data.DataColumn();
            this.dataColumnLicenceTime2 = new System.Data.DataColumn();
            this.dataTableDeniedCommands = new System.Data.DataTable();
            this.dataColumnDeniedCommand = new System.Data.DataColumn();
            this.mainRuleImageIcons = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.MainDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableHosts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableHostGroups)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableHostGroupHosts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableBlockers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableHostBlockers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableHostGroupBlockers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.HostTreeListTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableLanguage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableRuleGroups)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableSpecialDevices)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTablePrinters)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableNewDeviceAction)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableAutoReports)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableAutoReportRuns)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableAutoReportRunClients)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableArchives)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableOperators)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableInstallPackage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableLicenses)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableDeniedCommands)).BeginInit();
            // 
            // MainDataSet
            // 
            this.MainDataSet.DataSetName = "NewDataSet";
            this.MainDataSet.Locale = new System.Globalization.CultureInfo("hu-HU");
            this.MainDataSet.Tables.AddRange(new System.Data.DataTable[] {
            this.dataTableHosts,
            this.dataTableHostGroups,
            this.dataTableHostGroupHosts,
            this.dataTableBlockers,
            this.dataTableHostBlockers,
            this.dataTableHostGroupBlockers,
            this.HostTreeListTable,
            this.dataTableLanguage,
            this.dataTableRuleGroups,
            this.dataTableSpecialDevices,
            this.dataTablePrinters,
            this.dataTableNewDeviceAction,
            this.dataTableAutoReports,
            this.dataTableAutoReportRuns,
            this.dataTableAutoReportRunClients,
            this.dataTableArchives,
            this.dataTableOperators,
            this.dataTableInstallPackage,
            this.dataTableLicenses,
            this.dataTableDeniedCommands});
            // 
            // dataTableHosts
            // 
            this.dataTableHosts.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumnHostID,
            this.dataColumnHostName,
            this.dataColumnHostActive,
            this.dataColumnHostPrecedence,
            this.dataColumnHostNewDeviceAction,
            this.dataColumnDeviceInit,
            this.dataColumnHostLastUpdate,
            this.dataColumnHostRevision,
            this.dataColumnHostArmored,
            this.dataColumnHostImageIndex,
            this.dataColumnHostClientMode,
            this.dataColumnHostOnlyGUI});
            this.dataTableHosts.TableName = "Hosts";
            // 
            // dataColumnHostID
            // 
            this.dataColumnHostID.AllowDBNull = false;
            this.dataColumnHostID.ColumnName = "ID";
            this.dataColumnHostID.DataType = typeof(long);
            // 
            // dataColumnHostName
            // 
            this.dataColumnHostName.AllowDBNull = false;
            this.dataColumnHostName.ColumnName = "Name";
            // 
            // dataColumnHostActive
            // 
            this.dataColumnHostActive.AllowDBNull = false;
            this.dataColumnHostActive.ColumnName = "Active";
            this.dataColumnHostActive.DataType = typeof(bool);
            // 
            // dataColumnHostPrecedence
            // 
            this.dataColumnHostPrecedence.AllowDBNull = false;
            this.dataColumnHostPrecedence.ColumnName = "Precedence";
            this.dataColumnHostPrecedence.DataType = typeof(bool);
            // 
            // dataColumnHostNewDeviceAction
            // 
            this.dataColumnHostNewDeviceAction.AllowDBNull = false;
            this.dataColumnHostNewDeviceAction.ColumnName = "NewDeviceAction";
            this.dataColumnHostNewDeviceAction.DataType = typeof(int);
            // 
            // dataColumnDeviceInit
            // 
            this.dataColumnDeviceInit.AllowDBNull = false;
            this.dataColumnDeviceInit.ColumnName = "DeviceInit";
            this.dataColumnDeviceInit.DataType = typeof(int);
            // 
            // dataColumnHostLastUpdate
            // 
            this.dataColumnHostLastUpdate.AllowDBNull = false;
            this.dataColumnHostLastUpdate.ColumnName = "LastUpdate";
            this.dataColumnHostLastUpdate.DataType = typeof(long);
            this.dataColumnHostLastUpdate.DefaultValue = ((long)(0));
            // 
            // dataColumnHostRevision
            // 
            this.dataColumnHostRevision.ColumnName = "Revision";
            this.dataColumnHostRevision.DataType = typeof(long);
            // 
            // dataColumnHostArmored
            // 
            this.dataColumnHostArmored.ColumnName = "Armored";
            // 
            // dataColumnHostImageIndex
            // 
            this.dataColumnHostImageIndex.ColumnName = "ImageIndex";
            this.dataColumnHostImageIndex.DataType = typeof(int);
            // 
            // dataColumnHostClientMode
            // 
            this.dataColumnHostClientMode.ColumnName = "ClientMode";
            this.dataColumnHostClientMode.DataType = typeof(int);
            // 
            // dataColumnHostOnlyGUI
            // 
            this.dataColumnHostOnlyGUI.ColumnName = "OnlyGUI";
            this.dataColumnHostOnlyGUI.DataType = typeof(bool);
            // 
            // dataTableHostGroups
            // 
            this.dataTableHostGroups.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumnHostGroupID,
            this.dataColumnHostGroupName,
            this.dataColumnHostGroupLastUpdate});
            this.dataTableHostGroups.TableName = "HostGroups";
            // 
            // dataColumnHostGroupID
            // 
            this.dataColumnHostGroupID.AllowDBNull = false;
            this.dataColumnHostGroupID.ColumnName = "ID";
            this.dataColumnHostGroupID.DataType = typeof(long);
            this.dataColumnHostGroupID.DefaultValue = ((long)(0));
            // 
            // dataColumnHostGroupName
            // 
            this.dataColumnHostGroupName.AllowDBNull = false;
            this.dataColumnHostGroupName.ColumnName = "Name";
            // 
            // dataColumnHostGroupLastUpdate
            // 
            this.dataColumnHostGroupLastUpdate.AllowDBNull = false;
            this.dataColumnHostGroupLastUpdate.ColumnName = "LastUpdate";
            this.dataColumnHostGroupLastUpdate.DataType = typeof(long);
            this.dataColumnHostGroupLastUpdate.DefaultValue = ((long)(0));
            // 
            // dataTableHostGroupHosts
            // 
            this.dataTableHostGroupHosts.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumnHostGroupHostsHostID,
            this.dataColumnHostGroupHostsHostGroupID});
            this.dataTableHostGroupHosts.TableName = "HostGroupHosts";
            // 
            // dataColumnHostGroupHostsHostID
            // 
            this.dataColumnHostGroupHostsHostID.AllowDBNull = false;
            this.dataColumnHostGroupHostsHostID.ColumnName = "HostID";
            this.dataColumnHostGroupHostsHostID.DataType = typeof(long);
            // 
            // dataColumnHostGroupHostsHostGroupID
            // 
            this.dataColumnHostGroupHostsHostGroupID.AllowDBNull = false;
            this.dataColumnHostGroupHostsHostGroupID.Caption = "HostGroupID";
            this.dataColumnHostGroupHostsHostGroupID.ColumnName = "HostGroupID";
            this.dataColumnHostGroupHostsHostGroupID.DataType = typeof(long);
            // 
            // dataTableBlockers
            // 
            this.dataTableBlockers.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumnBlockerID,
            this.dataColumnBlockerName,
            this.dataColumnBlockerType,
            this.dataColumnBlockerLastUpdate,
            this.dataColumnBlockerImageIndex});
            this.dataTableBlockers.Constraints.AddRange(new System.Data.Constraint[] {
            new System.Data.UniqueConstraint("Constraint1", new string[] {
                        "ID"}, false)});
            this.dataTableBlockers.TableName = "Blockers";
            // 
            // dataColumnBlockerID
            // 
            this.dataColumnBlockerID.AllowDBNull = false;
            this.dataColumnBlockerID.ColumnName = "ID";
            this.dataColumnBlockerID.DataType = typeof(long);
            this.dataColumnBlockerID.DefaultValue = 0L;
            // 
            // dataColumnBlockerName
            // 
            this.dataColumnBlockerName.AllowDBNull = false;
            this.dataColumnBlockerName.ColumnName = "Name";
            // 
            // dataColumnBlockerType
            // 
            this.dataColumnBlockerType.AllowDBNull = false;
            this.dataColumnBlockerType.ColumnName = "Type";
            this.dataColumnBlockerType.DataType = typeof(short);
            // 
            // dataColumnBlockerLastUpdate
            // 
            this.dataColumnBlockerLastUpdate.AllowDBNull = false;
            this.dataColumnBlockerLastUpdate.ColumnName = "LastUpdate";
            this.dataColumnBlockerLastUpdate.DataType = typeof(long);
            this.dataColumnBlockerLastUpdate.DefaultValue = 0L;
            // 
            // dataColumnBlockerImageIndex
            // 
            this.dataColumnBlockerImageIndex.ColumnName = "ImageIndex";
            this.dataColumnBlockerImageIndex.DataType = typeof(int);
            // 
            // dataTableHostBlockers
            // 
            this.dataTableHostBlockers.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumnHostBlockerHostID,
            this.dataColumnHostBlockerBlockerID,
            this.dataColumnHostBlockerBlockerType});
            this.dataTableHostBlockers.TableName = "HostBlockers";
            // 
            // dataColumnHostBlockerHostID
            // 
            this.dataColumnHostBlockerHostID.AllowDBNull = false;
            this.dataColumnHostBlockerHostID.ColumnName = "HostID";
            this.dataColumnHostBlockerHostID.DataType = typeof(long);
            // 
            // dataColumnHostBlockerBlockerID
            // 
            this.dataColumnHostBlockerBlockerID.AllowDBNull = false;
            this.dataColumnHostBlockerBlockerID.ColumnName = "BlockerID";
            this.dataColumnHostBlockerBlockerID.DataType = typeof(long);
            // 
            // dataColumnHostBlockerBlockerType
            // 
            this.dataColumnHostBlockerBlockerType.ColumnName = "BlockerType";
            this.dataColumnHostBlockerBlockerType.DataType = typeof(short);
            // 
            // dataTableHostGroupBlockers
            // 
            this.dataTableHostGroupBlockers.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumnHostGroupBlockerHostGroupID,
            this.dataColumnHostGroupBlockerBlockerID,
            this.dataColumnHostGroupBlockerBlockerType});
            this.dataTableHostGroupBlockers.TableName = "HostGroupBlockers";
            // 
            // dataColumnHostGroupBlockerHostGroupID
            // 
            this.dataColumnHostGroupBlockerHostGroupID.AllowDBNull = false;
            this.dataColumnHostGroupBlockerHostGroupID.ColumnName = "HostGroupID";
            this.dataColumnHostGroupBlockerHostGroupID.DataType = typeof(long);
            // 
            // dataColumnHostGroupBlockerBlockerID
            // 
            this.dataColumnHostGroupBlockerBlockerID.AllowDBNull = false;
            this.dataColumnHostGroupBlockerBlockerID.ColumnName = "BlockerID";
            this.dataColumnHostGroupBlockerBlockerID.DataType = typeof(long);
            // 
            // dataColumnHostGroupBlockerBlockerType
            // 
            this.dataColumnHostGroupBlockerBlockerType.ColumnName = "BlockerType";
            this.dataColumnHostGroupBlockerBlockerType.DataType = typeof(short);
            // 
            // HostTreeListTable
            // 
            this.HostTreeListTable.Columns.AddRange(new System.Data.DataColumn[] {
            this.HostTreeListName,
            this.HostTreeListID,
            this.dataColumnHostTreeListType,
            this.dataColumnHostTreeListAktPrecedence,
            this.HostTreeListDeviceInit,
            this.HostTreeListNewDevice,
            this.dataColumnHostTreeListParentID,
            this.dataColumnHostTreeListRealID,
            this.dataColumnHostTreeListSorter,
            this.dataColumnHostTreeListArmored,
            this.dataColumnHostTreeListRevision,
            this.dataColumnHostTreeListImageIndex,
            this.dataColumnHostTreeListClientMode});
            this.HostTreeListTable.TableName = "HostTreeList";
            // 
            // HostTreeListName
            // 
            this.HostTreeListName.ColumnName = "Name";
            // 
            // HostTreeListID
            // 
            this.HostTreeListID.AllowDBNull = false;
            this.HostTreeListID.ColumnName = "ID";
            this.HostTreeListID.DataType = typeof(long);
            // 
            // dataColumnHostTreeListType
            // 
            this.dataColumnHostTreeListType.AllowDBNull = false;
            this.dataColumnHostTreeListType.ColumnName = "Type";
            this.dataColumnHostTreeListType.DataType = typeof(short);
            // 
            // dataColumnHostTreeListAktPrecedence
            // 
            this.dataColumnHostTreeListAktPrecedence.ColumnName = "ActivePrecedence";
            this.dataColumnHostTreeListAktPrecedence.DataType = typeof(short);
            // 
            // HostTreeListDeviceInit
            // 
            this.HostTreeListDeviceInit.Caption = "";
            this.HostTreeListDeviceInit.ColumnName = "DeviceInit";
            this.HostTreeListDeviceInit.DataType = typeof(int);
            // 
            // HostTreeListNewDevice
            // 
            this.HostTreeListNewDevice.Caption = "";
            this.HostTreeListNewDevice.ColumnName = "NewDevice";
            this.HostTreeListNewDevice.DataType = typeof(int);
            // 
            // dataColumnHostTreeListParentID
            // 
            this.dataColumnHostTreeListParentID.ColumnName = "ParentID";
            this.dataColumnHostTreeListParentID.DataType = typeof(long);
            // 
            // dataColumnHostTreeListRealID
            // 
            this.dataColumnHostTreeListRealID.ColumnName = "RealID";
            this.dataColumnHostTreeListRealID.DataType = typeof(long);
            // 
            // dataColumnHostTreeListSorter
            // 
            this.dataColumnHostTreeListSorter.ColumnName = "Sorter";
            // 
            // dataColumnHostTreeListArmored
            // 
            this.dataColumnHostTreeListArmored.ColumnName = "Armored";
            this.dataColumnHostTreeListArmored.DataType = typeof(int);
            // 
            // dataColumnHostTreeListRevision
            // 
            this.dataColumnHostTreeListRevision.ColumnName = "RevisionString";
            // 
            // dataColumnHostTreeListImageIndex
            // 
            this.dataColumnHostTreeListImageIndex.ColumnName = "ImageIndex";
            this.dataColumnHostTreeListImageIndex.DataType = typeof(int);
            // 
            // dataColumnHostTreeListClientMode
            // 
            this.dataColumnHostTreeListClientMode.ColumnName = "CleintMode";
            this.dataColumnHostTreeListClientMode.DataType = typeof(int);
            // 
            // dataTableLanguage
            // 
            this.dataTableLanguage.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumnLanguageDefault,
            this.dataColumnLanguageOld,
            this.dataColumnLanguageNew});
            this.dataTableLanguage.Constraints.AddRange(new System.Data.Constraint[] {
            new System.Data.UniqueConstraint("Constraint1", new string[] {
                        "Default"}, false)});
            this.dataTableLanguage.TableName = "Language";
            // 
            // dataColumnLanguageDefault
            // 
            this.dataColumnLanguageDefault.AllowDBNull = false;
            this.dataColumnLanguageDefault.ColumnName = "Default";
            // 
            // dataColumnLanguageOld
            // 
            this.dataColumnLanguageOld.AllowDBNull = false;
            this.dataColumnLanguageOld.ColumnName = "Old";
            // 
            // dataColumnLanguageNew
            // 
            this.dataColumnLanguageNew.AllowDBNull = false;
            this.dataColumnLanguageNew.ColumnName = "New";
            // 
            // dataTableRuleGroups
            // 
            this.dataTableRuleGroups.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumnRuleGroupID,
            this.dataColumnRuleGroupParentID,
            this.dataColumnRuleGroupName,
            this.dataColumnRuleGroupType,
            this.dataColumnRuleGroupTime,
            this.dataColumnRealID,
            this.dataColumnRuleGroupsImageIndex});
            this.dataTableRuleGroups.TableName = "RuleGroups";
            // 
            // dataColumnRuleGroupID
            // 
            this.dataColumnRuleGroupID.AllowDBNull = false;
            this.dataColumnRuleGroupID.ColumnName = "ID";
            this.dataColumnRuleGroupID.DataType = typeof(long);
            this.dataColumnRuleGroupID.DefaultValue = ((long)(0));
            // 
            // dataColumnRuleGroupParentID
            // 
            this.dataColumnRuleGroupParentID.AllowDBNull = false;
            this.dataColumnRuleGroupParentID.ColumnName = "ParentID";
            this.dataColumnRuleGroupParentID.DataType = typeof(long);
            // 
            // dataColumnRuleGroupName
            // 
            this.dataColumnRuleGroupName.ColumnName = "Name";
            // 
            // dataColumnRuleGroupType
            // 
            this.dataColumnRuleGroupType.AllowDBNull = false;
            this.dataColumnRuleGroupType.ColumnName = "Type";
            this.dataColumnRuleGroupType.DataType = typeof(short);
            // 
            // dataColumnRuleGroupTime
            // 
            this.dataColumnRuleGroupTime.AllowDBNull = false;
            this.dataColumnRuleGroupTime.ColumnName = "Time";
            this.dataColumnRuleGroupTime.DataType = typeof(long);
            // 
            // dataColumnRealID
            // 
            this.dataColumnRealID.AllowDBNull = false;
            this.dataColumnRealID.ColumnName = "RealID";
            this.dataColumnRealID.DataType = typeof(long);
            // 
            // dataColumnRuleGroupsImageIndex
            // 
            this.dataColumnRuleGroupsImageIndex.ColumnName = "ImageIndex";
            this.dataColumnRuleGroupsImageIndex.DataType = typeof(int);
            // 
            // dataTableSpecialDevices
            // 
            this.dataTableSpecialDevices.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumnSpecialDeviceID,
            this.dataColumnSpecialDeviceName,
            this.dataColumnSpecialDeviceDescription,
            this.dataColumnSpecialDeviceCapability});
            this.dataTableSpecialDevices.Constraints.AddRange(new System.Data.Constraint[] {
            new System.Data.UniqueConstraint("Constraint1", new string[] {
                        "ID"}, false)});
            this.dataTableSpecialDevices.TableName = "SpecialDevices";
            // 
            // dataColumnSpecialDeviceID
            // 
            this.dataColumnSpecialDeviceID.AllowDBNull = false;
            this.dataColumnSpecialDeviceID.ColumnName = "ID";
            this.dataColumnSpecialDeviceID.DataType = typeof(long);
            this.dataColumnSpecialDeviceID.DefaultValue = 0L;
            // 
            // dataColumnSpecialDeviceName
            // 
            this.dataColumnSpecialDeviceName.AllowDBNull = false;
            this.dataColumnSpecialDeviceName.ColumnName = "Name";
            // 
            // dataColumnSpecialDeviceDescription
            // 
            this.dataColumnSpecialDeviceDescription.AllowDBNull = false;
            this.dataColumnSpecialDeviceDescription.ColumnName = "Description";
            // 
            // dataColumnSpecialDeviceCapability
            // 
            this.dataColumnSpecialDeviceCapability.AllowDBNull = false;
            this.dataColumnSpecialDeviceCapability.ColumnName = "Capability";
            // 
            // dataTablePrinters
            // 
            this.dataTablePrinters.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumnPrinterID,
            this.dataColumnPrinterName,
            this.dataColumnPrinterDescription});
            this.dataTablePrinters.Constraints.AddRange(new System.Data.Constraint[] {
            new System.Data.UniqueConstraint("Constraint1", new string[] {
                        "ID"}, false)});
            this.dataTablePrinters.TableName = "Printers";
            // 
            // dataColumnPrinterID
            // 
            this.dataColumnPrinterID.AllowDBNull = false;
            this.dataColumnPrinterID.ColumnName = "ID";
            this.dataColumnPrinterID.DataType = typeof(long);
            this.dataColumnPrinterID.DefaultValue = 0L;
            // 
            // dataColumnPrinterName
            // 
            this.dataColumnPrinterName.AllowDBNull = false;
            this.dataColumnPrinterName.ColumnName = "Name";
            // 
            // dataColumnPrinterDescription
            // 
            this.dataColumnPrinterDescription.AllowDBNull = false;
            this.dataColumnPrinterDescription.ColumnName = "Description";
            this.dataColumnPrinterDescription.DefaultValue = "";
            // 
            // dataTableNewDeviceAction
            // 
            this.dataTableNewDeviceAction.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumnNewDeviceActionID,
            this.dataColumnNewDeviceActionName,
            this.dataColumnStringType,
            this.dataColumnNewDeviceActionDefaultName});
            this.dataTableNewDeviceAction.TableName = "New Device Action";
            // 
            // dataColumnNewDeviceActionID
            // 
            this.dataColumnNewDeviceActionID.AllowDBNull = false;
            this.dataColumnNewDeviceActionID.ColumnName = "ID";
            this.dataColumnNewDeviceActionID.DataType = typeof(int);
            // 
            // dataColumnNewDeviceActionName
            // 
            this.dataColumnNewDeviceActionName.AllowDBNull = false;
            this.dataColumnNewDeviceActionName.ColumnName = "Name";
            this.dataColumnNewDeviceActionName.DefaultValue = "";
            // 
            // dataColumnStringType
            // 
            this.dataColumnStringType.ColumnName = "Type";
            this.dataColumnStringType.DataType = typeof(int);
            // 
            // dataColumnNewDeviceActionDefaultName
            // 
            this.dataColumnNewDeviceActionDefaultName.ColumnName = "DefaultName";
            // 
            // dataTableAutoReports
            // 
            this.dataTableAutoReports.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumnAutoReportID,
            this.dataColumnAutoReportName,
            this.dataColumnAutoReportStartType,
            this.dataColumnAutoReportCreator,
            this.dataColumnAutoReportCreated,
            this.dataColumnAutoReportLastRun,
            this.dataColumnAutoReportState,
            this.dataColumnAutoReportModified,
            this.dataColumnAutoReportTimeStamp,
            this.dataColumnAutoReportReportType});
            this.dataTableAutoReports.Constraints.AddRange(new System.Data.Constraint[] {
            new System.Data.UniqueConstraint("Constraint1", new string[] {
                        "ID"}, false)});
            this.dataTableAutoReports.TableName = "AutoReports";
            // 
            // dataColumnAutoReportID
            // 
            this.dataColumnAutoReportID.AllowDBNull = false;
            this.dataColumnAutoReportID.ColumnName = "ID";
            this.dataColumnAutoReportID.DataType = typeof(long);
            this.dataColumnAutoReportID.DefaultValue = ((long)(0));
            // 
            // dataColumnAutoReportName
            // 
            this.dataColumnAutoReportName.AllowDBNull = false;
            this.dataColumnAutoReportName.ColumnName = "Name";
            this.dataColumnAutoReportName.DefaultValue = "";
            // 
            // dataColumnAutoReportStartType
            // 
            this.dataColumnAutoReportStartType.ColumnName = "StartType";
            this.dataColumnAutoReportStartType.DataType = typeof(int);
            // 
            // dataColumnAutoReportCreator
            // 
            this.dataColumnAutoReportCreator.ColumnName = "Creator";
            // 
            // dataColumnAutoReportCreated
            // 
            this.dataColumnAutoReportCreated.ColumnName = "Created";
            this.dataColumnAutoReportCreated.DataType = typeof(System.DateTime);
            // 
            // dataColumnAutoReportLastRun
            // 
            this.dataColumnAutoReportLastRun.ColumnName = "Last Run";
            this.dataColumnAutoReportLastRun.DataType = typeof(System.DateTime);
            // 
            // dataColumnAutoReportState
            // 
            this.dataColumnAutoReportState.ColumnName = "State";
            this.dataColumnAutoReportState.DataType = typeof(int);
            // 
            // dataColumnAutoReportModified
            // 
            this.dataColumnAutoReportModified.AllowDBNull = false;
            this.dataColumnAutoReportModified.ColumnName = "Modified";
            this.dataColumnAutoReportModified.DataType = typeof(System.DateTime);
            // 
            // dataColumnAutoReportTimeStamp
            // 
            this.dataColumnAutoReportTimeStamp.ColumnName = "TimeStamp";
            this.dataColumnAutoReportTimeStamp.DataType = typeof(long);
            // 
            // dataColumnAutoReportReportType
            // 
            this.dataColumnAutoReportReportType.ColumnName = "ReportType";
            this.dataColumnAutoReportReportType.DataType = typeof(int);
            // 
            // dataTableAutoReportRuns
            // 
            this.dataTableAutoReportRuns.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumnAutoReportRunID,
            this.dataColumnAutoReportReportID,
            this.dataColumnAutoReportReportName,
            this.dataColumnAutoReportRunElements,
            this.dataColumnAutoReportRunBlocks,
            this.dataColumnAutoReportRunStartTime,
            this.dataColumnAutoReportRunStopTime,
            this.dataColumnAutoReportRunStartType});
            this.dataTableAutoReportRuns.TableName = "ReportRuns";
            // 
            // dataColumnAutoReportRunID
            // 
            this.dataColumnAutoReportRunID.ColumnName = "ID";
            this.dataColumnAutoReportRunID.DataType = typeof(long);
            // 
            // dataColumnAutoReportReportID
            // 
            this.dataColumnAutoReportReportID.ColumnName = "ReportID";
            this.dataColumnAutoReportReportID.DataType = typeof(long);
            // 
            // dataColumnAutoReportReportName
            // 
            this.dataColumnAutoReportReportName.ColumnName = "Report";
            // 
            // dataColumnAutoReportRunElements
            // 
            this.dataColumnAutoReportRunElements.ColumnName = "Elements";
            this.dataColumnAutoReportRunElements.DataType = typeof(int);
            // 
            // dataColumnAutoReportRunBlocks
            // 
            this.dataColumnAutoReportRunBlocks.ColumnName = "Blocks";
            this.dataColumnAutoReportRunBlocks.DataType = typeof(int);
            // 
            // dataColumnAutoReportRunStartTime
            // 
            this.dataColumnAutoReportRunStartTime.ColumnName = "Start Time";
            this.dataColumnAutoReportRunStartTime.DataType = typeof(System.DateTime);
            // 
            // dataColumnAutoReportRunStopTime
            // 
            this.dataColumnAutoReportRunStopTime.ColumnName = "Stop Time";
            this.dataColumnAutoReportRunStopTime.DataType = typeof(System.DateTime);
            // 
            // dataColumnAutoReportRunStartType
            // 
            this.dataColumnAutoReportRunStartType.ColumnName = "StartType";
            this.dataColumnAutoReportRunStartType.DataType = typeof(int);
            // 
            // dataTableAutoReportRunClients
            // 
            this.dataTableAutoReportRunClients.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumnAutoReportRunClientRunID,
            this.dataColumnAutoReportClientID,
            this.dataColumnAutoReportRunClientName});
            this.dataTableAutoReportRunClients.TableName = "ReportClients";
            // 
            // dataColumnAutoReportRunClientRunID
            // 
            this.dataColumnAutoReportRunClientRunID.ColumnName = "AutoReportID";
            this.dataColumnAutoReportRunClientRunID.DataType = typeof(long);
            // 
            // dataColumnAutoReportClientID
            // 
            this.dataColumnAutoReportClientID.ColumnName = "ClientID";
            this.dataColumnAutoReportClientID.DataType = typeof(long);
            // 
            // dataColumnAutoReportRunClientName
            // 
            this.dataColumnAutoReportRunClientName.ColumnName = "ClientName";
            // 
            // dataTableArchives
            // 
            this.dataTableArchives.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumnArchiveID,
            this.dataColumnArchiveName});
            this.dataTableArchives.TableName = "Archives";
            // 
            // dataColumnArchiveID
            // 
            this.dataColumnArchiveID.ColumnName = "ID";
            this.dataColumnArchiveID.DataType = typeof(long);
            // 
            // dataColumnArchiveName
            // 
            this.dataColumnArchiveName.ColumnName = "Name";
            // 
            // dataTableOperators
            // 
            this.dataTableOperators.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumnOperatorID,
            this.dataColumnOperatorName,
            this.dataColumnOperatorEMail,
            this.dataColumnOperatorTimeStamp,
            this.dataColumnIcon});
            this.dataTableOperators.TableName = "Operators";
            // 
            // dataColumnOperatorID
            // 
            this.dataColumnOperatorID.ColumnName = "ID";
            this.dataColumnOperatorID.DataType = typeof(long);
            // 
            // dataColumnOperatorName
            // 
            this.dataColumnOperatorName.ColumnName = "Name";
            // 
            // dataColumnOperatorEMail
            // 
            this.dataColumnOperatorEMail.ColumnName = "EMail";
            // 
            // dataColumnOperatorTimeStamp
            // 
            this.dataColumnOperatorTimeStamp.ColumnName = "TimeStamp";
            this.dataColumnOperatorTimeStamp.DataType = typeof(long);
            // 
            // dataColumnIcon
            // 
            this.dataColumnIcon.ColumnName = "Icon";
            this.dataColumnIcon.DataType = typeof(int);
            this.dataColumnIcon.DefaultValue = 33;
            // 
            // dataTableInstallPackage
            // 
            this.dataTableInstallPackage.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumnInstallPackageType,
            this.dataColumnInstallPackageId,
            this.dataColumnInstallPackageRevision,
            this.dataColumnInstallPackageTimestamp});
            this.dataTableInstallPackage.TableName = "InstallPackage";
            // 
            // dataColumnInstallPackageType
            // 
            this.dataColumnInstallPackageType.ColumnName = "type";
            this.dataColumnInstallPackageType.DataType = typeof(long);
            // 
            // dataColumnInstallPackageId
            // 
            this.dataColumnInstallPackageId.ColumnName = "id";
            this.dataColumnInstallPackageId.DataType = typeof(long);
            // 
            // dataColumnInstallPackageRevision
            // 
            this.dataColumnInstallPackageRevision.ColumnName = "revision";
            // 
            // dataColumnInstallPackageTimestamp
            // 
            this.dataColumnInstallPackageTimestamp.ColumnName = "timestamp";
            this.dataColumnInstallPackageTimestamp.DataType = typeof(long);
            // 
            // dataTableLicenses
            // 
            this.dataTableLicenses.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumnLicenceLicenceID,
            this.dataColumnLicenceHostID,
            this.dataColumnLicenceClientType,
            this.dataColumnLicenceType,
            this.dataColumnLicenceExpirationType,
            this.dataColumnLicenceTime1,
            this.dataColumnLicenceTime2});
            this.dataTableLicenses.TableName = "Licenses";
            // 
            // dataColumnLicenceLicenceID
            // 
            this.dataColumnLicenceLicenceID.ColumnName = "LicenceID";
            this.dataColumnLicenceLicenceID.DataType = typeof(long);
            // 
            // dataColumnLicenceHostID
            // 
            this.dataColumnLicenceHostID.ColumnName = "HostID";
            this.dataColumnLicenceHostID.DataType = typeof(long);
            // 
            // dataColumnLicenceClientType
            // 
            this.dataColumnLicenceClientType.ColumnName = "ClientType";
            this.dataColumnLicenceClientType.DataType = typeof(int);
            // 
            // dataColumnLicenceType
            // 
            this.dataColumnLicenceType.ColumnName = "LicenceType";
            this.dataColumnLicenceType.DataType = typeof(int);
            // 
            // dataColumnLicenceExpirationType
            // 
            this.dataColumnLicenceExpirationType.ColumnName = "ExpirationType";
            this.dataColumnLicenceExpirationType.DataType = typeof(int);
            // 
            // dataColumnLicenceTime1
            // 
            this.dataColumnLicenceTime1.ColumnName = "TimeData1";
            this.dataColumnLicenceTime1.DataType = typeof(System.DateTime);
            // 
            // dataColumnLicenceTime2
            // 
            this.dataColumnLicenceTime2.ColumnName = "TimeData2";
            this.dataColumnLicenceTime2.DataType = typeof(System.DateTime);
            // 
            // dataTableDeniedCommands
            // 
            this.dataTableDeniedCommands.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumnDeniedCommand});
            this.dataTableDeniedCommands.TableName = "DeniedCommands";
            // 
            // dataColumnDeniedCommand
            // 
            this.dataColumnDeniedCommand.ColumnName = "Command";
            this.dataColumnDeniedCommand.DataType = typeof(int);
            // 
            // mainRuleImageIcons
            // 
            this.mainRuleImageIcons.ImageSize = new System.Drawing.Size(16, 16);
            this.mainRuleImageIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("mainRuleImageIcons.ImageStream")));
            this.mainRuleImageIcons.TransparentColor = System.Drawing.Color.Transparent;
            this.Name = "MainDatabase";
            ((System.ComponentModel.ISupportInitialize)(this.MainDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableHosts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableHostGroups)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableHostGroupHosts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableBlockers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableHostBlockers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableHostGroupBlockers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HostTreeListTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableLanguage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableRuleGroups)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableSpecialDevices)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTablePrinters)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableNewDeviceAction)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableAutoReports)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableAutoReportRuns)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableAutoReportRunClients)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableArchives)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableOperators)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableInstallPackage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableLicenses)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableDeniedCommands)).EndInit();
        }
    }
}

#pragma warning restore 1591
