/*
 * Continues the main form's designer setup: it pauses layout on panels and tabs, then fills the
 * bar manager with bars, categories, items and editors and builds nested File and New submenus.
 */
using System;
using System.Data;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DevExpress.XtraPrinting;
using DevExpress.XtraGrid;
using DevExpress.Utils;
using BrivaNo.Communication.PositionLoader;

namespace BrivaNo
{
	/// <summary>
	/// Summary description for Main_Begin.
	/// </summary>
	public partial class Main_Begin : LoadXtraForm
	{
		#region Part2 Method
		/// <summary>
		/// Items join a category by repeating that category's Guid, and every item Id set here
		/// stays below MaxItemId (396).
		/// </summary>
		private void InitializeComponentPart2()
		{
			((System.ComponentModel.ISupportInitialize)(this.panelControl_BottomContainer)).BeginInit();
			this.panelControl_BottomContainer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelControl5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl_tabselect_container)).BeginInit();
			this.panelControl_tabselect_container.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEdit1.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl_reconnectContainer)).BeginInit();
			this.panelControl_reconnectContainer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEdit2.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl_MB_Home_picConteiner)).BeginInit();
			this.panelControl_MB_Home_picConteiner.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelControl_statContainer)).BeginInit();
			this.panelControl_statContainer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.statVGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataSetHomeStat)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTableStat)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl_MB_Home_picLogo)).BeginInit();
			this.xtraTabPage_MT_Monitors.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelControl_TABMonitors_Border)).BeginInit();
			this.panelControl_TABMonitors_Border.SuspendLayout();
			this.xtraTabPage_MT_Reports.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelControl_TABReports_Border)).BeginInit();
			this.panelControl_TABReports_Border.SuspendLayout();
			this.xtraTabPage_MT_FLT.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelControl_TABFLT_Border)).BeginInit();
			this.panelControl_TABFLT_Border.SuspendLayout();
			this.xtraTabPage_MT_SLT.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelControl_TABSLT_Border)).BeginInit();
			this.xtraTabPage_MT_AutoReports.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelControl_TABAUTOREPORTS_Border)).BeginInit();
			this.panelControl_TABAUTOREPORTS_Border.SuspendLayout();
			this.xtraTabPage_MT_Alerts.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelControl_TABAlert_Border)).BeginInit();
			this.panelControl_TABAlert_Border.SuspendLayout();
			this.xtraTabPage_MT_Help.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelControl_TABHELP_Border)).BeginInit();
			this.panelControl_TABHELP_Border.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.popupMenu_MB)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.printingSystem_MB)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl_MB_Top)).BeginInit();
			this.panelControl_MB_Top.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelControl_MB_Toolbar_Fill)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl_MB_Toolbar_left)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl_MB_TabContainer)).BeginInit();
			this.panelControl_MB_TabContainer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ToolBarBottomRightImages)).BeginInit();
			this.SuspendLayout();
			// 
			// barManager_MB
			// 
			this.barManager_MB.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
																			   this.bar_MB_Menu,
																			   this.bar_MB_Standard,
																			   this.bar_MB_GetStart,
																			   this.bar_MB_Special,
																			   this.bar_MB_Monitor,
																			   this.bar_TAB_Reports,
																			   this.bar_TAB_FLT,
																			   this.bar_TAB_AutoReport,
																			   this.bar_TAB_Alerts,
																			   this.bar_MB_Logfilter,
																			   this.bar_MB_Filters,
																			   this.bar_MB_Devices,
																			   this.bar_MB_Printer,
																			   this.bar_MB_Quarantines,
																			   this.bar_MB_Rules,
																			   this.bar_MB_Hosts,
																			   this.bar_MB_Properties,
																			   this.bar_MB_Servers,
																			   this.bar_MB_archives,
																			   this.bar_MB_Operator,
																			   this.bar_MB_ServerConsole,
																			   this.bar_MB_StatusBar});
			this.barManager_MB.Categories.AddRange(new DevExpress.XtraBars.BarManagerCategory[] {
																									 new DevExpress.XtraBars.BarManagerCategory("File", new System.Guid("42a23b6a-3c04-44b0-a044-cfb64bafb06a")),
																									 new DevExpress.XtraBars.BarManagerCategory("Edit", new System.Guid("0b02ecf0-b12d-4cf4-83b3-84752eb71c56")),
																									 new DevExpress.XtraBars.BarManagerCategory("View", new System.Guid("50e330ca-d8ed-404c-8500-2c70a1987d28")),
																									 new DevExpress.XtraBars.BarManagerCategory("Tools", new System.Guid("fac38ecc-5a9b-4f80-b743-0c3ad1161eee")),
																									 new DevExpress.XtraBars.BarManagerCategory("Help menu", new System.Guid("4ee66e73-26a7-4217-9b28-f0520c1f683c")),
																									 new DevExpress.XtraBars.BarManagerCategory("Home", new System.Guid("d4b20f4b-9793-4513-bc23-b1a13981cb1a")),
																									 new DevExpress.XtraBars.BarManagerCategory("Monitor", new System.Guid("62dd98fc-812c-4f01-b8fd-40d5447d3642")),
																									 new DevExpress.XtraBars.BarManagerCategory("Reports", new System.Guid("abc1b7cf-7ce7-43b2-afad-af4c3b8b6497")),
																									 new DevExpress.XtraBars.BarManagerCategory("FLT", new System.Guid("538af151-c2c7-4649-9893-d81706d69b23")),
																									new DevExpress.XtraBars.BarManagerCategory("Auto Reports", new System.Guid("cbd3c3a5-ff55-48c4-918d-46e814358a4d"), false),
																									new DevExpress.XtraBars.BarManagerCategory("Alerts", new System.Guid("147a2f69-2280-449c-8b7b-8c811a96381a"), false),
																									 new DevExpress.XtraBars.BarManagerCategory("Help", new System.Guid("a98aad10-d2d9-4eef-8fc3-719238aa9238")),
																									 new DevExpress.XtraBars.BarManagerCategory("Center", new System.Guid("53475f77-7efe-42c9-87a7-b0fe9070d005")),
																									 new DevExpress.XtraBars.BarManagerCategory("Storages", new System.Guid("d3e3ac2c-7497-414a-a179-f44675ec198a")),
																									 new DevExpress.XtraBars.BarManagerCategory("Log Filters", new System.Guid("e92e24c7-4f26-45b3-a769-fe008f414855")),
																									 new DevExpress.XtraBars.BarManagerCategory("Filters", new System.Guid("d8bbfe2e-f169-4528-baa7-4816d7505182")),
																									 new DevExpress.XtraBars.BarManagerCategory("Devices", new System.Guid("aa4c891c-5dca-4c64-86d0-8532c0fe64c3")),
																									new DevExpress.XtraBars.BarManagerCategory("Printers", new System.Guid("3720e913-95b6-4e2a-b127-3d23959c30b6"), false),
																									new DevExpress.XtraBars.BarManagerCategory("Quarantines", new System.Guid("e0b27a2d-d276-443e-be26-111abadff4a8"), false),
																									 new DevExpress.XtraBars.BarManagerCategory("Rule Groups", new System.Guid("08b3532a-9018-40ea-9ab3-a2e74e8694f7")),
																									 new DevExpress.XtraBars.BarManagerCategory("Hosts", new System.Guid("03acea64-0a82-42a6-b139-804afa7aaedd")),
																									 new DevExpress.XtraBars.BarManagerCategory("Properties", new System.Guid("9d16771a-1bcc-42b6-a61d-5cb55bff7065")),
																									 new DevExpress.XtraBars.BarManagerCategory("Servers", new System.Guid("ccbe23c7-9507-481e-9089-0c875b2dc4c6")),
																									 new DevExpress.XtraBars.BarManagerCategory("Archives", new System.Guid("aa8e00fe-5a30-496b-8b28-8b71f1de171e")),
																									 new DevExpress.XtraBars.BarManagerCategory("Operators", new System.Guid("38d3faea-2d0f-492f-aecc-247fdc44f821")),
																									 new DevExpress.XtraBars.BarManagerCategory("Server Log", new System.Guid("ad042bdb-6f54-4d5e-be2f-11a83552657d")),
																									 new DevExpress.XtraBars.BarManagerCategory("Static Text", new System.Guid("3ff2fb24-eec8-422c-8037-23760b914752")),
																									new DevExpress.XtraBars.BarManagerCategory("Getting Started", new System.Guid("dc5f32ff-0fc0-4979-93b3-8a005e6975ca")),
																									new DevExpress.XtraBars.BarManagerCategory("Statusbar", new System.Guid("03bc23a0-310e-49a3-a60e-d19b6b78e3c5")),
																									new DevExpress.XtraBars.BarManagerCategory("New Menu", new System.Guid("1570da6d-bdaa-4032-aef0-acfa73c9d6f5")),
																									});
			this.barManager_MB.Controller = this.barAndDockingController_MB;
			((System.Collections.ArrayList)(this.barManager_MB.DockControls)).Add(this.barDockControlTop);
			((System.Collections.ArrayList)(this.barManager_MB.DockControls)).Add(this.barDockControlBottom);
			((System.Collections.ArrayList)(this.barManager_MB.DockControls)).Add(this.barDockControlLeft);
			((System.Collections.ArrayList)(this.barManager_MB.DockControls)).Add(this.barDockControlRight);
			this.barManager_MB.DockManager = this.dockManager_MB;
			this.barManager_MB.Form = this;
			this.barManager_MB.Images = this.imageList_MB_Toolbars;
			this.barManager_MB.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
																					this.barLinkContainerItem_MBPR_ReportGroup,
																					this.barSubItem_MBPR_Reports,
																					this.barButtonItem_MBReports_New,
																					this.barLinkContainerItem_MBPF_FLTGroup,
																					this.barSubItem_MBPF_FLT,
																					this.barButtonItem_MBPF_StandardFLT_New,
																					this.barLinkContainerItem_MBMF_FileGroup,
																					this.barSubItem_MBMF_File,
																					this.barSubItem_MBMF_New,
																					this.barLinkContainer_MBMF_NewGroup,
																					this.barLinkContainerItem_MBME_EditGroup,
																					this.barSubItem_MBME_Edit,
																					this.barLinkContainerItem_MBMV_ViewGroup,
																					this.barSubItem_MBMV_View,
																					this.barSubItem_MBMH_Help,
																					this.barButtonItem_MBMH_Help,
																					this.barCheckItem_MBMV_Menu,
																					this.barCheckItem_MBMV_StatusBar,
																					this.barSubItem_MBMV_ToolBars,
																					this.barSubItem_MBMV_ToolBarsGroup,
																					this.barSubItem_MBMV_Panels,
																					this.barLinkContainerItem_MBMV_PanelsGroup,
																					this.barSubItem_MBMV_Pages,
																					this.barLinkContainerItem_MBPM_MonitorGroup,
																					this.barSubItem_MBPM_Monitors,
																					this.barButtonItem_MBPM_Start,
																					this.barButtonItem_MBPM_Stop,
																					this.barButtonItem_MBPM_Clear,
																					this.barCheckItem_MBPM_AutoScroll,
																					this.barButtonItem_MBPF_IdentityFLT_New,
																					this.barButtonItem_MBPF_FLTCreate,
																					this.barButtonItem_MBPF_OriginFLT_New,
																					this.barLinkContainerItem_MBPAR_AutoReportGroup,
																					this.barSubItem_MBPAR_AutoReports,
																					this.barButtonItem_MBPAR_AutoReport_New,
																					this.barButtonItem_MBPAR_AutoReport_FindID,
																					this.barLinkContainerItem_MBPA_AlertGroup,
																					this.barSubItem_MBPA_Alerts,
																					this.barButtonItem_MBPA_Alert_New,
																					this.barButtonItem_MBPA_FindID,
																					this.barButtonItem_MBPAR_RunNow,
																					this.barLinkContainerItem_MBTBSE_SeverGroup,
																					this.barButtonItem_MBTBSE_NewServer,
																					this.barButtonItem_MBTBSE_SwitchTo,
																					this.barLinkContainerItem_MBTBOP_OperatorGroup,
																					this.barButtonItem_MBTBOP_NewOperator,
																					this.barLinkContainerItem_MBTBRG_RuleGroupsGroup,
																					this.barButtonItem_MBTBRG_NewGroup,
																					this.barLinkContainerItem_MBTBARC_ArchiveGroup,
																					this.barButtonItem47,
																					this.barLinkContainerItem_MBTBST_StorageGroup,
																					this.barButtonItem_MBTBST_Allow,
																					this.barButtonItem_MBTBST_ReadOnly,
																					this.barButtonItem_Denied,
																					this.barLinkContainerItem_MBTBDE_DeviceGroup,
																					this.barSubItem_MBTBDE_Device,
																					this.barButtonItem_MBTBDE_NewFloppy,
																					this.barButtonItem__MBTBDE_NewCD,
																					this.barButtonItem_MBTBDE_NewVirCDDVD,
																					this.barButtonItem_MBTBDE_NewInfrared,
																					this.barButtonItem_MBTBDE_NewBluetooth,
																					this.barButtonItemBluetoothStorage,
																					this.barButtonItem_MBTBDE_NewFireWire,
																					this.barButtonItem_MBTBDE_NewWireless,
																					this.barButtonItem_MBTBDE_NewCOM,
																					this.barButtonItem_MBTBDE_NewLPT,
																					this.barButtonItem_MBTBDE_NewDVD,
																					this.barButtonItem_MBTBDE_NewNetAcc,
																					this.barButtonItem_MBTBDE_NewUSBcont,
																					this.barButtonItem_MBMD_USB2,
																					this.barButtonItem_MBTBDE_NewPCMCIAadap,
																					this.barButtonItem_MBTBDE_NewBeepSound,
																					this.barLinkContainerItem_MBTBPRI_PrinterGroup,
																					this.barButtonItem_MBTBPRI_NewPrinter,
																					this.barLinkContainerItem_MBTBLF_LogFilterGroup,
																					this.barButtonItem_MBTBLF_NewLogFilter,
																					this.barLinkContainerItem_MBTBFI_FilterGroup,
																					this.barButtonItem_MBTBFI_NewFilter,
																					this.barLinkContainerItem_MBTBQ_QuarantinesGroup,
																					this.barButtonItem_MBTBQ_NewQuarantines,
																					this.barLinkContainerItem_MBTBHO_HostsGroup,
																					this.barButtonItem_MBTBHO_HostGroup_New,
																					this.barLinkContainerItem_MBTBPRO_PropertieGroup,
																					this.barButtonItem_MBTBPRO_ViewProperties,
																					this.barButtonItem_MBTBPRO_ViewDependecies,
																					this.barButtonItem_MBTBPRO_ViewStatistics,
																					this.barSubItem_MHMT_Tools,
																					this.barLinkContainerItem_MHMT_ToolsGroup,
																					this.barButtonItem_MBPM_FromThenFLT,
																					this.barButtonItem_MBPM_FromThatFLT,
																					this.barButtonItem_MBPM_OriginFLT,
																					this.barButtonItem_MBPM_AtOriginFLT,
																					this.barButtonItem_MBPM_IdentityFLT,
																					this.ButtonSave,
																					this.ButtonSaveAll,
																					this.barButtonItem_MBFM_SaveAndClose,
																					this.barButtonItem_MBMF_Close,
																					this.barSubItem_MBMF_ClosePage,
																					this.barSubItem_MBMF_Report,
																					this.barLinkContainerItem_MBMF_ReportTAB_Group,
																					this.barSubItem_MBMF_FLT,
																					this.barLinkContainerItem_MBMF_FLTTABGroup,
																					this.barSubItem_MBMF_AutoReport,
																					this.barLinkContainerItem_MBMF_AutoReportTABGroup,
																					this.barSubItem_MBMF_Alert,
																					this.barLinkContainerItem_MBMF_AlertTABGroup,
																					this.barButtonItem_MBMF_AllReports,
																					this.barButtonItem_MBMF_AllFLT,
																					this.barButtonItem_MBMF_AllAutoReports,
																					this.barButtonItem_MBMF_AllAlerts,
																					this.barButtonItem_MBMF_CloseAll,
																					this.barSubItem_MBMF_Connectto,
																					this.barButtonItem__MBMF_Import,
																					this.barButtonItem_Export,
																					this.barSubItem_MBMF_Export,
																					this.barButtonItem_MBMF_Selected,
																					this.barButtonItem_MBMF_All,
																					this.barLinkContainerItem_MBMF_PagesGroup,
																					this.barButtonItem_MBMF_PrintPreview,
																					this.barButtonItem_MBMF_Print,
																					this.barButtonItem_MBMF_Exit,
																					this.barButtonItem_MBME_Cut,
																					this.barButtonItem_MBME_Copy,
																					this.barButtonItem1_MBME_Paste,
																					this.barButtonItem_MBME_CopyObject,
																					this.barButtonItem_MBME_Select,
																					this.barButtonItem_MBME_Deselect,
																					this.barButtonItem_MBME_SelectAll,
																					this.barButtonItem_MBME_DeselectAll,
																					this.barSubItem_MBME_More,
																					this.barButtonItem_MBME_Find,
																					this.barButtonItem_MBME_Clear,
																					this.barButtonItem_MBME_Delete,
																					this.barButtonItem_MBMH_Support,
																					this.barSubItem__MBMH_Licence,
																					this.barButtonItem_MBMH_Register,
																					this.barButtonItem_MBMH_Activate,
																					this.barSubItem_MHMNew_NewMenu,
																					this.barStaticItem_MHMT_Pages,
																					this.barLinkContainerItem_MBMT_Pages,
																					this.barStaticItem_MHMT_Forest,
																					this.barLinkContainerItem_MBMT_Forest,
																					this.barStaticItem_MHMT_Maintenance,
																					this.barLinkContainerItem_MBMT_Maintenance,
																					this.barLinkContainerItem_MBPH_HomeGroup,
																					this.barLinkContainerItem_MBPHP_HelpPageGroup,
																					this.barSubItem_MBPH_Home,
																					this.barSubItem_MBPHP_HelpPage,
																					this.barButtonItem_MBPHP_Help,
																					this.barButtonItem_MBPHP_Support,
																					this.barButtonItem_MBPHP_Licence,
																					this.barStaticItem1,
																					this.MonitorDepthEdit,
																					this.barStaticDepth,
																					this.buttonServerConsoleAutoscroll,
																					this.barCheckItem_MB_Devices,
																					this.barCheckItem_MB_Filters,
																					this.barCheckItem_MB_Logfilters,
																					this.barCheckItem_MB_Quarantines,
																					this.barCheckItem_MB_Printers,
																					this.barCheckItem_MB_RuleGroups,
																					this.barCheckItem_MB_Servers,
																					this.barCheckItem_MB_Operators,
																					this.barCheckItem_MB_Archives,
																					this.barCheckItem_MB_Hosts,
																					this.barCheckItem_MB_Properties,
																					this.barCheckItem_MB_ServerLog,
																					this.barLinkContainerItem_MBTAB_Help,
																					this.barButtonItemFullScreen,
																					this.barSubItemWorkspace,
																					this.barButtonItem_Workspace_Default,
																					this.barButtonItem_Workspace_user,
																					this.barStaticItemClock,
																					this.barButtonItem1,
																					this.barStaticItem_monitorStatus,
																					this.barStaticItem4,
																					this.barButtonItem2,
																					this.barButtonItemMonitorDetailProcess,
																					this.barButtonItemMonitorShowDesc,
																					this.barButtonItemReportShowProc,
																					this.barButtonItemReportShowDesc,
																					this.barButtonItemAutoReportProcessSum,
																					this.barButtonItemAutoReportDescSum,
																					this.barButtonItemAlertProcSum,
																					this.barButtonItemAlertDescSum,
																					this.barButtonItem_MB_DefCol,
																					this.barStaticItemText,
																					this.barStaticItemUser,
																					this.barStaticItemFill,
																					this.barStaticItemStatusPrint,
																					this.barLinkContainerItem_FLT_Toolbar,
																					this.barSubItem_FLT_Toolbar,
																					this.barSubItem_MB_Host,
																					this.barSubItem_MB_Properties,
																					this.barButtonItem_MB_ServerShutDown,
																					this.barButtonItem_MB_ServerStart,
																					this.barButtonItem_MB_ServerSysMark,
																					this.barLinkContainerItem_MB_ServerConsole,
																					this.barSubItem_MB_Servers,
																					this.barSubItem_MB_ServerConsole,
																					this.barSubItem_MB_Operators,
																					this.barSubItem_MB_Archives,
																					this.barButtonItem_MB_ArchiveStat,
																					this.barButtonItem_MB_ServerDelete,
																					this.barButtonItem_MB_ResetCol,
																					this.barSubItem_MB_Logfilter,
																					this.barSubItem_MB_Filters,
																					this.barSubItem_MB_Devices,
																					this.barSubItem_MB_Printers,
																					this.barSubItem_MB_Quarantines,
																					this.barSubItem_MB_RuleGroups,
																					this.barLinkContainerItem_MB_Devices_Toolbar,
																					this.barSubItem_MB_Center,
																					this.barLinkContainerItem_MB_CenterInstall,
																					this.barLinkContainerItem_MB_CenterLicence,
																					this.barLinkContainerItem_MB_CenterUpgrade,
																					this.barLinkContainerItem_MB_CenterUpdate,
																					this.barSubItem_MB_CenterInstall,
																					this.barSubItem_MB_CenterLicence,
																					this.barSubItem_MB_CenterUpgrade,
																					this.barSubItem_MB_CenterUpdate,
																					this.barLinkContainerItem_MB_SpecialFLT,
																					this.barButtonItem_MB_FLT_Special_SeekOriAll,
																					this.barButtonItem_MB_FLT_CreateAll,
																					this.barButtonItem_MB_License,
																					this.barSubItem_MBMH_Actions,
																					this.barSubItem1,
																					this.barSubItem2,
																					this.barSubItem3,
																					this.barSubItem4,
																					this.barButtonItem3,
																					this.barButtonItem4,
																					this.barButtonItem5,
																					this.barButtonItem6,
																					this.barButtonItem7,
																					this.barButtonItem8,
																					this.barButtonItem9,
																					this.barButtonItem10,
																					this.barButtonItem11,
																					this.barButtonItem_MBMH_Tutorial,
																					this.barButtonItem_MBMH_First,
																					this.barButtonItem_MBGet_Install,
																					this.barButtonItem_MBGet_License,
																					this.barButtonItem_MBGet_Upgrade,
																					this.barButtonItem_MBGet_Update,
																					this.barButtonItem_MBMH_About,
																					this.barSubItem_MBMH_Get});
			this.barManager_MB.MainMenu = this.bar_MB_Menu;
			this.barManager_MB.MaxItemId = 396;
			((DevExpress.XtraEditors.Container.ComponentEditorContainer)(this.barManager_MB)).RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
																																			  this.repositoryItemTextEdit1,
																																			  this.repositoryItemButtonEdit1,
																																			  this.repositoryItemSpinEdit1,
																																			  this.repositoryItemTextEdit2,
																																			  this.repositoryItemColorEdit1,
																																			  this.repositoryItemButtonEdit2,
																																			  this.repositoryItemImageComboBox1,
																																			  this.repositoryItemButtonEdit3,
																																			  this.repositoryItemTextEdit3,
																																			  this.repositoryItemColorEdit2,
																																			  this.repositoryItemButtonEdit4,
																																			  this.repositoryItemColorEdit3,
																																			  this.repositoryItemButtonEdit5,
																																			  this.repositoryItemTextEdit4,
																																			  this.repositoryItemColorEdit4,
																																			  this.repositoryItemCalcEdit1,
																																			  this.repositoryItemTextEdit5,
																																			  this.repositoryItemTextEdit6,
																																			  this.repositoryItemTextEdit7,
																																			  this.repositoryItemCheckEdit1,
																																			  this.repositoryItemProgressBar1,
																																			  this.repositoryItemHyperLinkEdit1});
			this.barManager_MB.StatusBar = this.bar_MB_StatusBar;
			// 
			// bar_MB_Menu
			// 
			this.bar_MB_Menu.BarItemHorzIndent = 8;
			this.bar_MB_Menu.BarName = "barname_MB_Menu";
			this.bar_MB_Menu.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Top;
			this.bar_MB_Menu.DockCol = 0;
			this.bar_MB_Menu.DockRow = 0;
			this.bar_MB_Menu.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
			this.bar_MB_Menu.Enabled = true;
			this.bar_MB_Menu.FloatLocation = new System.Drawing.Point(275, 155);
			this.bar_MB_Menu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
																									 new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem_MBMF_File),
																									 new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem_MBME_Edit),
																									 new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem_MBMV_View),
																									 new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem_MHMT_Tools),
																									 new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem_MBMH_Help)});
			this.bar_MB_Menu.OptionsBar.AllowQuickCustomization = false;
			this.bar_MB_Menu.OptionsBar.DisableCustomization = true;
			this.bar_MB_Menu.OptionsBar.DrawDragBorder = false;
			this.bar_MB_Menu.OptionsBar.UseWholeRow = true;
			this.bar_MB_Menu.Text = "Menu";
			// 
			// barSubItem_MBMF_File
			// 
			this.barSubItem_MBMF_File.Caption = "File";
			this.barSubItem_MBMF_File.CategoryGuid = new System.Guid("42a23b6a-3c04-44b0-a044-cfb64bafb06a");
			this.barSubItem_MBMF_File.Id = 13;
			this.barSubItem_MBMF_File.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
																											 new DevExpress.XtraBars.LinkPersistInfo(this.barLinkContainerItem_MBMF_FileGroup)});
			this.barSubItem_MBMF_File.Name = "barSubItem_MBMF_File";
			// 
			// barLinkContainerItem_MBMF_FileGroup
			// 
			this.barLinkContainerItem_MBMF_FileGroup.Caption = "File Group";
			this.barLinkContainerItem_MBMF_FileGroup.CategoryGuid = new System.Guid("42a23b6a-3c04-44b0-a044-cfb64bafb06a");
			this.barLinkContainerItem_MBMF_FileGroup.Id = 235;
			this.barLinkContainerItem_MBMF_FileGroup.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
																															 new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem_MBMF_New),
																															 new DevExpress.XtraBars.LinkPersistInfo(this.ButtonSave),
																															 new DevExpress.XtraBars.LinkPersistInfo(this.ButtonSaveAll),
																															 new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBFM_SaveAndClose),
																															 new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBMF_Close),
																															 new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem_MBMF_ClosePage),
																															 new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem_MBMF_Connectto, true),
																															 new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem__MBMF_Import, true),
																															 new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem_MBMF_Export),
																															 new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBMF_PrintPreview, true),
																															 new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBMF_Print),
																															 new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBMF_Exit, true)});
			this.barLinkContainerItem_MBMF_FileGroup.Name = "barLinkContainerItem_MBMF_FileGroup";
			// 
			// barSubItem_MBMF_New
			// 
			this.barSubItem_MBMF_New.Caption = "New";
			this.barSubItem_MBMF_New.CategoryGuid = new System.Guid("42a23b6a-3c04-44b0-a044-cfb64bafb06a");
			this.barSubItem_MBMF_New.Id = 15;
			this.barSubItem_MBMF_New.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
																											 new DevExpress.XtraBars.LinkPersistInfo(this.barLinkContainer_MBMF_NewGroup)});
			this.barSubItem_MBMF_New.Name = "barSubItem_MBMF_New";
			// 
			// barLinkContainer_MBMF_NewGroup
			// 
			this.barLinkContainer_MBMF_NewGroup.Caption = "New";
			this.barLinkContainer_MBMF_NewGroup.CategoryGuid = new System.Guid("42a23b6a-3c04-44b0-a044-cfb64bafb06a");
			this.barLinkContainer_MBMF_NewGroup.Id = 14;
			this.barLinkContainer_MBMF_NewGroup.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
																													   new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBReports_New),
																													   new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem_MBPF_FLT),
																													   new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBPAR_AutoReport_New),
																													   new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBPA_Alert_New),
																													   new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBTBLF_NewLogFilter, true),
																													   new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBTBFI_NewFilter),
																													   new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem_MBTBDE_Device),
																													   new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBTBPRI_NewPrinter),
																													   new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBTBQ_NewQuarantines),
																													   new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBTBRG_NewGroup),
																													   new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBTBHO_HostGroup_New, true),
																													   new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBTBSE_NewServer, true),
																													   new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBTBOP_NewOperator)});
			this.barLinkContainer_MBMF_NewGroup.Name = "barLinkContainer_MBMF_NewGroup";
			// 
			// barButtonItem_MBReports_New
			// 
			this.barButtonItem_MBReports_New.Caption = "Report";
			this.barButtonItem_MBReports_New.CategoryGuid = new System.Guid("abc1b7cf-7ce7-43b2-afad-af4c3b8b6497");
			this.barButtonItem_MBReports_New.DefaultString = "Report";
			this.barButtonItem_MBReports_New.Hint = "New Report";
			this.barButtonItem_MBReports_New.Id = 9;
			this.barButtonItem_MBReports_New.ImageIndex = 26;
			this.barButtonItem_MBReports_New.Name = "barButtonItem_MBReports_New";
			this.barButtonItem_MBReports_New.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_MBReports_New_ItemClick);
			// 
			// barSubItem_MBPF_FLT
			// 
			this.barSubItem_MBPF_FLT.Caption = "FLT";
			this.barSubItem_MBPF_FLT.CategoryGuid = new System.Guid("538af151-c2c7-4649-9893-d81706d69b23");
			this.barSubItem_MBPF_FLT.Id = 243;
			this.barSubItem_MBPF_FLT.ImageIndex = 22;
			this.barSubItem_MBPF_FLT.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
																											 new DevExpress.XtraBars.LinkPersistInfo(this.barLinkContainerItem_MBPF_FLTGroup),
																											 new DevExpress.XtraBars.LinkPersistInfo(this.barLinkContainerItem_MB_SpecialFLT, true)});
			this.barSubItem_MBPF_FLT.Name = "barSubItem_MBPF_FLT";
			// 
			// barLinkContainerItem_MBPF_FLTGroup
			// 
			this.barLinkContainerItem_MBPF_FLTGroup.Caption = "FLT";
			this.barLinkContainerItem_MBPF_FLTGroup.CategoryGuid = new System.Guid("538af151-c2c7-4649-9893-d81706d69b23");
			this.barLinkContainerItem_MBPF_FLTGroup.Id = 216;
			this.barLinkContainerItem_MBPF_FLTGroup.ImageIndex = 22;
			this.barLinkContainerItem_MBPF_FLTGroup.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
																														 new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBPF_StandardFLT_New),
																														 new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBPF_IdentityFLT_New),
																														 new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBPF_FLTCreate, true),
																														 new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBPF_OriginFLT_New),
																														 new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MB_FLT_Special_SeekOriAll)});
			this.barLinkContainerItem_MBPF_FLTGroup.Name = "barLinkContainerItem_MBPF_FLTGroup";
			// 
			// barButtonItem_MBPF_StandardFLT_New
			// 
			this.barButtonItem_MBPF_StandardFLT_New.Caption = "FLT Standard";
			this.barButtonItem_MBPF_StandardFLT_New.CategoryGuid = new System.Guid("538af151-c2c7-4649-9893-d81706d69b23");
			this.barButtonItem_MBPF_StandardFLT_New.DefaultString = "FLT Standard";
			this.barButtonItem_MBPF_StandardFLT_New.Hint = "New FLT Standard";
			this.barButtonItem_MBPF_StandardFLT_New.Id = 10;
			this.barButtonItem_MBPF_StandardFLT_New.ImageIndex = 22;
			this.barButtonItem_MBPF_StandardFLT_New.Name = "barButtonItem_MBPF_StandardFLT_New";
			this.barButtonItem_MBPF_StandardFLT_New.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_MBPF_StandardFLT_New_ItemClick);
			// 
			// barButtonItem_MBPF_IdentityFLT_New
			// 
			this.barButtonItem_MBPF_IdentityFLT_New.Caption = "FLT Expand";
			this.barButtonItem_MBPF_IdentityFLT_New.CategoryGuid = new System.Guid("538af151-c2c7-4649-9893-d81706d69b23");
			this.barButtonItem_MBPF_IdentityFLT_New.DefaultString = "FLT Expand";
			this.barButtonItem_MBPF_IdentityFLT_New.Id = 36;
			this.barButtonItem_MBPF_IdentityFLT_New.Name = "barButtonItem_MBPF_IdentityFLT_New";
			this.barButtonItem_MBPF_IdentityFLT_New.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			this.barButtonItem_MBPF_IdentityFLT_New.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_MBPF_IdentityFLT_New_ItemClick);
			// 
			// barButtonItem_MBPF_FLTCreate
			// 
			this.barButtonItem_MBPF_FLTCreate.Caption = "FLT Create";
			this.barButtonItem_MBPF_FLTCreate.CategoryGuid = new System.Guid("538af151-c2c7-4649-9893-d81706d69b23");
			this.barButtonItem_MBPF_FLTCreate.DefaultString = "FLT Create";
			this.barButtonItem_MBPF_FLTCreate.Enabled = false;
			this.barButtonItem_MBPF_FLTCreate.Id = 37;
			this.barButtonItem_MBPF_FLTCreate.Name = "barButtonItem_MBPF_FLTCreate";
			this.barButtonItem_MBPF_FLTCreate.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_MBPF_FLTCreate_ItemClick);
			// 
			// barButtonItem_MBPF_OriginFLT_New
			// 
			this.barButtonItem_MBPF_OriginFLT_New.Caption = "FLT Seek Origin";
			this.barButtonItem_MBPF_OriginFLT_New.CategoryGuid = new System.Guid("538af151-c2c7-4649-9893-d81706d69b23");
			this.barButtonItem_MBPF_OriginFLT_New.DefaultString = "FLT Seek Origin";
			this.barButtonItem_MBPF_OriginFLT_New.Enabled = false;
			this.barButtonItem_MBPF_OriginFLT_New.Id = 38;
			this.barButtonItem_MBPF_OriginFLT_New.Name = "barButtonItem_MBPF_OriginFLT_New";
			this.barButtonItem_MBPF_OriginFLT_New.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_MBPF_OriginFLT_New_ItemClick);
			// 
			// barButtonItem_MB_FLT_Special_SeekOriAll
			// 
			this.barButtonItem_MB_FLT_Special_SeekOriAll.Caption = "FLT Seek Origin All";
			this.barButtonItem_MB_FLT_Special_SeekOriAll.CategoryGuid = new System.Guid("538af151-c2c7-4649-9893-d81706d69b23");
			this.barButtonItem_MB_FLT_Special_SeekOriAll.DefaultString = "FLT Seek Origin All";
			this.barButtonItem_MB_FLT_Special_SeekOriAll.Enabled = false;
			this.barButtonItem_MB_FLT_Special_SeekOriAll.Id = 365;
			this.barButtonItem_MB_FLT_Special_SeekOriAll.Name = "barButtonItem_MB_FLT_Special_SeekOriAll";
			this.barButtonItem_MB_FLT_Special_SeekOriAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_MB_FLT_Special_SeekOriAll_ItemClick);
			// 
			// barLinkContainerItem_MB_SpecialFLT
			// 
			this.barLinkContainerItem_MB_SpecialFLT.Caption = "Special FLT";
			this.barLinkContainerItem_MB_SpecialFLT.CategoryGuid = new System.Guid("538af151-c2c7-4649-9893-d81706d69b23");
			this.barLinkContainerItem_MB_SpecialFLT.Id = 364;
			this.barLinkContainerItem_MB_SpecialFLT.ImageIndex = 22;
			this.barLinkContainerItem_MB_SpecialFLT.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
																														   new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBPF_FLTCreate),
																														   new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBPF_OriginFLT_New),
																														   new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MB_FLT_Special_SeekOriAll),
																														   new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MB_FLT_CreateAll)});
			this.barLinkContainerItem_MB_SpecialFLT.Name = "barLinkContainerItem_MB_SpecialFLT";
			this.barLinkContainerItem_MB_SpecialFLT.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			// 
			// barButtonItem_MB_FLT_CreateAll
			// 
			this.barButtonItem_MB_FLT_CreateAll.Caption = "FLT Create All";
			this.barButtonItem_MB_FLT_CreateAll.CategoryGuid = new System.Guid("538af151-c2c7-4649-9893-d81706d69b23");
			this.barButtonItem_MB_FLT_CreateAll.DefaultString = "FLT Create All";
			this.barButtonItem_MB_FLT_CreateAll.Enabled = false;
			this.barButtonItem_MB_FLT_CreateAll.Id = 366;
			this.barButtonItem_MB_FLT_CreateAll.Name = "barButtonItem_MB_FLT_CreateAll";
			this.barButtonItem_MB_FLT_CreateAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_MB_FLT_CreateAll_ItemClick);
			// 
			// barButtonItem_MBPAR_AutoReport_New
			// 
			this.barButtonItem_MBPAR_AutoReport_New.Caption = "Auto Report";
			this.barButtonItem_MBPAR_AutoReport_New.CategoryGuid = new System.Guid("cbd3c3a5-ff55-48c4-918d-46e814358a4d");
			this.barButtonItem_MBPAR_AutoReport_New.DefaultString = "Auto Report";
			this.barButtonItem_MBPAR_AutoReport_New.Hint = "New Auto Report";
			this.barButtonItem_MBPAR_AutoReport_New.Id = 41;
			this.barButtonItem_MBPAR_AutoReport_New.ImageIndex = 21;
			this.barButtonItem_MBPAR_AutoReport_New.Name = "barButtonItem_MBPAR_AutoReport_New";
			this.barButtonItem_MBPAR_AutoReport_New.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_MBPAR_AutoReport_New_ItemClick);
			// 
			// barButtonItem_MBPA_Alert_New
			// 
			this.barButtonItem_MBPA_Alert_New.Caption = "Alert";
			this.barButtonItem_MBPA_Alert_New.CategoryGuid = new System.Guid("147a2f69-2280-449c-8b7b-8c811a96381a");
			this.barButtonItem_MBPA_Alert_New.DefaultString = "Alert";
			this.barButtonItem_MBPA_Alert_New.Hint = "New Alert";
			this.barButtonItem_MBPA_Alert_New.Id = 44;
			this.barButtonItem_MBPA_Alert_New.ImageIndex = 20;
			this.barButtonItem_MBPA_Alert_New.Name = "barButtonItem_MBPA_Alert_New";
			this.barButtonItem_MBPA_Alert_New.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_MBPA_Alert_New_ItemClick);
			// 
			// barButtonItem_MBTBLF_NewLogFilter
			// 
			this.barButtonItem_MBTBLF_NewLogFilter.Caption = "Log Filter";
			this.barButtonItem_MBTBLF_NewLogFilter.CategoryGuid = new System.Guid("e92e24c7-4f26-45b3-a769-fe008f414855");
			this.barButtonItem_MBTBLF_NewLogFilter.DefaultString = "Log Filter";
			this.barButtonItem_MBTBLF_NewLogFilter.Hint = "New Log Filter";
			this.barButtonItem_MBTBLF_NewLogFilter.Id = 103;
			this.barButtonItem_MBTBLF_NewLogFilter.ImageIndex = 42;
			this.barButtonItem_MBTBLF_NewLogFilter.Name = "barButtonItem_MBTBLF_NewLogFilter";
			this.barButtonItem_MBTBLF_NewLogFilter.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_MBTBLF_NewLogFilter_ItemClick);
			// 
			// barButtonItem_MBTBFI_NewFilter
			// 
			this.barButtonItem_MBTBFI_NewFilter.Caption = "Filter";
			this.barButtonItem_MBTBFI_NewFilter.CategoryGuid = new System.Guid("d8bbfe2e-f169-4528-baa7-4816d7505182");
			this.barButtonItem_MBTBFI_NewFilter.DefaultString = "Filter";
			this.barButtonItem_MBTBFI_NewFilter.Hint = "New Filter";
			this.barButtonItem_MBTBFI_NewFilter.Id = 108;
			this.barButtonItem_MBTBFI_NewFilter.ImageIndex = 36;
			this.barButtonItem_MBTBFI_NewFilter.Name = "barButtonItem_MBTBFI_NewFilter";
			this.barButtonItem_MBTBFI_NewFilter.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_MBTBFI_NewFilter_ItemClick);
			// 
			// barSubItem_MBTBDE_Device
			// 
			this.barSubItem_MBTBDE_Device.Caption = "Device";
			this.barSubItem_MBTBDE_Device.CategoryGuid = new System.Guid("aa4c891c-5dca-4c64-86d0-8532c0fe64c3");
			this.barSubItem_MBTBDE_Device.Hint = "New Device";
			this.barSubItem_MBTBDE_Device.Id = 253;
			this.barSubItem_MBTBDE_Device.ImageIndex = 5;
			this.barSubItem_MBTBDE_Device.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
																												 new DevExpress.XtraBars.LinkPersistInfo(this.barLinkContainerItem_MBTBDE_DeviceGroup)});
			this.barSubItem_MBTBDE_Device.Name = "barSubItem_MBTBDE_Device";
			// 
			// barLinkContainerItem_MBTBDE_DeviceGroup
			// 
			this.barLinkContainerItem_MBTBDE_DeviceGroup.Caption = "Device Group";
			this.barLinkContainerItem_MBTBDE_DeviceGroup.CategoryGuid = new System.Guid("aa4c891c-5dca-4c64-86d0-8532c0fe64c3");
			this.barLinkContainerItem_MBTBDE_DeviceGroup.Id = 227;
			this.barLinkContainerItem_MBTBDE_DeviceGroup.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
																															 new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBTBDE_NewFloppy),
																															 new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem__MBTBDE_NewCD),
																															 new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBTBDE_NewInfrared, true),
																															 new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBTBDE_NewBluetooth),
																															 new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemBluetoothStorage),
																															 new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBTBDE_NewFireWire),
																															 new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBTBDE_NewWireless),
																															 new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBTBDE_NewCOM, true),
																															 new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBTBDE_NewLPT),
																															 new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBTBDE_NewDVD, true),
																															 new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBTBDE_NewNetAcc),
																															 new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBTBDE_NewUSBcont, true),
																															 new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBMD_USB2),
																															 new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_MBTBDE_NewPCMCIAadap)});
			this.barLinkContainerItem_MBTBDE_DeviceGroup.Name = "barLinkContainerItem_MBTBDE_DeviceGroup";
			// 
			// barButtonItem_MBTBDE_NewFloppy
			// 
			this.barButtonItem_MBTBDE_NewFloppy.Caption = "Floppy Drive";
			this.barButtonItem_MBTBDE_NewFloppy.CategoryGuid = new System.Guid("aa4c891c-5dca-4c64-86d0-8532c0fe64c3");
			this.barButtonItem_MBTBDE_NewFloppy.DefaultString = "Floppy Drive";
			this.barButtonItem_MBTBDE_NewFloppy.Id = 93;
			this.barButtonItem_MBTBDE_NewFloppy.ImageIndex = 7;
			this.barButtonItem_MBTBDE_NewFloppy.Name = "barButtonItem_MBTBDE_NewFloppy";
			this.barButtonItem_MBTBDE_NewFloppy.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.newDevice_itemClick);
			// 
			// barButtonItem__MBTBDE_NewCD
			// 
			this.barButtonItem__MBTBDE_NewCD.Caption = "CD/DVD Writer";
			this.barButtonItem__MBTBDE_NewCD.CategoryGuid = new System.Guid("aa4c891c-5dca-4c64-86d0-8532c0fe64c3");
			this.barButtonItem__MBTBDE_NewCD.DefaultString = "CD/DVD Writer";
			this.barButtonItem__MBTBDE_NewCD.Id = 91;
			this.barButtonItem__MBTBDE_NewCD.ImageIndex = 19;
			this.barButtonItem__MBTBDE_NewCD.Name = "barButtonItem__MBTBDE_NewCD";
			this.barButtonItem__MBTBDE_NewCD.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.newDevice_itemClick);
			// 
			// barButtonItem_MBTBDE_NewInfrared
			// 
			this.barButtonItem_MBTBDE_NewInfrared.Caption = "Infrared";
			this.barButtonItem_MBTBDE_NewInfrared.CategoryGuid = new System.Guid("aa4c891c-5dca-4c64-86d0-8532c0fe64c3");
			this.barButtonItem_MBTBDE_NewInfrared.DefaultString = "Infrared";
			this.barButtonItem_MBTBDE_NewInfrared.Id = 88;
			this.barButtonItem_MBTBDE_NewInfrared.ImageIndex = 9;
			this.barButtonItem_MBTBDE_NewInfrared.Name = "barButtonItem_MBTBDE_NewInfrared";
			this.barButtonItem_MBTBDE_NewInfrared.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.newDevice_itemClick);
			// 
			// barButtonItem_MBTBDE_NewBluetooth
			// 
			this.barButtonItem_MBTBDE_NewBluetooth.Caption = "Bluetooth";
			this.barButtonItem_MBTBDE_NewBluetooth.CategoryGuid = new System.Guid("aa4c891c-5dca-4c64-86d0-8532c0fe64c3");
			this.barButtonItem_MBTBDE_NewBluetooth.DefaultString = "Bluetooth";
			this.barButtonItem_MBTBDE_NewBluetooth.Id = 89;
			this.barButtonItem_MBTBDE_NewBluetooth.ImageIndex = 2;
			this.barButtonItem_MBTBDE_NewBluetooth.Name = "barButtonItem_MBTBDE_NewBluetooth";
			this.barButtonItem_MBTBDE_NewBluetooth.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.newDevice_itemClick);
			// 
			// barButtonItemBluetoothStorage
			// 
			this.barButtonItemBluetoothStorage.Caption = "Bluetooth Storage";
			this.barButtonItemBluetoothStorage.CategoryGuid = new System.Guid("aa4c891c-5dca-4c64-86d0-8532c0fe64c3");
			this.barButtonItemBluetoothStorage.DefaultString = "Bluetooth Storage";
			this.barButtonItemBluetoothStorage.Id = 325;
			this.barButtonItemBluetoothStorage.ImageIndex = 2;
			this.barButtonItemBluetoothStorage.Name = "barButtonItemBluetoothStorage";
			this.barButtonItemBluetoothStorage.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			this.barButtonItemBluetoothStorage.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.newDevice_itemClick);
			// 
			// barButtonItem_MBTBDE_NewFireWire
			// 
			this.barButtonItem_MBTBDE_NewFireWire.Caption = "Firewire";
			this.barButtonItem_MBTBDE_NewFireWire.CategoryGuid = new System.Guid("aa4c891c-5dca-4c64-86d0-8532c0fe64c3");
			this.barButtonItem_MBTBDE_NewFireWire.DefaultString = "Firewire";
			this.barButtonItem_MBTBDE_NewFireWire.Id = 90;
			this.barButtonItem_MBTBDE_NewFireWire.ImageIndex = 58;
			this.barButtonItem_MBTBDE_NewFireWire.Name = "barButtonItem_MBTBDE_NewFireWire";
			this.barButtonItem_MBTBDE_NewFireWire.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.newDevice_itemClick);
			// 
			// barButtonItem_MBTBDE_NewWireless
			// 
			this.barButtonItem_MBTBDE_NewWireless.Caption = "Wireless";
			this.barButtonItem_MBTBDE_NewWireless.CategoryGuid = new System.Guid("aa4c891c-5dca-4c64-86d0-8532c0fe64c3");
			this.barButtonItem_MBTBDE_NewWireless.DefaultString = "Wireless";
			this.barButtonItem_MBTBDE_NewWireless.Id = 94;
			this.barButtonItem_MBTBDE_NewWireless.ImageIndex = 17;
			this.barButtonItem_MBTBDE_NewWireless.Name = "barButtonItem_MBTBDE_NewWireless";
			this.barButtonItem_MBTBDE_NewWireless.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.newDevice_itemClick);
			// 
			// barButtonItem_MBTBDE_NewCOM
			// 
			this.barButtonItem_MBTBDE_NewCOM.Caption = "COM Port";
			this.barButtonItem_MBTBDE_NewCOM.CategoryGuid = new System.Guid("aa4c891c-5dca-4c64-86d0-8532c0fe64c3");
			this.barButtonItem_MBTBDE_NewCOM.DefaultString = "COM Port";
			this.barButtonItem_MBTBDE_NewCOM.Id = 86;
			this.barButtonItem_MBTBDE_NewCOM.ImageIndex = 18;
			this.barButtonItem_MBTBDE_NewCOM.Name = "barButtonItem_MBTBDE_NewCOM";
			this.barButtonItem_MBTBDE_NewCOM.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.newDevice_itemClick);
			// 
			// barButtonItem_MBTBDE_NewLPT
			// 
			this.barButtonItem_MBTBDE_NewLPT.Caption = "LPT Port";
			this.barButtonItem_MBTBDE_NewLPT.CategoryGuid = new System.Guid("aa4c891c-5dca-4c64-86d0-8532c0fe64c3");
			this.barButtonItem_MBTBDE_NewLPT.DefaultString = "LPT Port";
			this.barButtonItem_MBTBDE_NewLPT.Id = 87;
			this.barButtonItem_MBTBDE_NewLPT.ImageIndex = 59;
			this.barButtonItem_MBTBDE_NewLPT.Name = "barButtonItem_MBTBDE_NewLPT";
			this.barButtonItem_MBTBDE_NewLPT.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.newDevice_itemClick);
			// 
			// barButtonItem_MBTBDE_NewDVD
			// 
			this.barButtonItem_MBTBDE_NewDVD.Caption = "Microsoft Network Access";
			this.barButtonItem_MBTBDE_NewDVD.CategoryGuid = new System.Guid("aa4c891c-5dca-4c64-86d0-8532c0fe64c3");
			this.barButtonItem_MBTBDE_NewDVD.DefaultString = "Microsoft Network Access";
			this.barButtonItem_MBTBDE_NewDVD.Id = 92;
			this.barButtonItem_MBTBDE_NewDVD.ImageIndex = 10;
			this.barButtonItem_MBTBDE_NewDVD.Name = "barButtonItem_MBTBDE_NewDVD";
			this.barButtonItem_MBTBDE_NewDVD.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.newDevice_itemClick);
			// 
			// barButtonItem_MBTBDE_NewNetAcc
			// 
			this.barButtonItem_MBTBDE_NewNetAcc.Caption = "Novell Network Access";
			this.barButtonItem_MBTBDE_NewNetAcc.CategoryGuid = new System.Guid("aa4c891c-5dca-4c64-86d0-8532c0fe64c3");
			this.barButtonItem_MBTBDE_NewNetAcc.DefaultString = "Novell Network Access";
			this.barButtonItem_MBTBDE_NewNetAcc.Id = 96;
			this.barButtonItem_MBTBDE_NewNetAcc.ImageIndex = 10;
			this.barButtonItem_MBTBDE_NewNetAcc.Name = "barButtonItem_MBTBDE_NewNetAcc";
			this.barButtonItem_MBTBDE_NewNetAcc.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.newDevice_itemClick);
			// 
			// barButtonItem_MBTBDE_NewUSBcont
			// 
			this.barButtonItem_MBTBDE_NewUSBcont.Caption = "USB Storages";
			this.barButtonItem_MBTBDE_NewUSBcont.CategoryGuid = new System.Guid("aa4c891c-5dca-4c64-86d0-8532c0fe64c3");
		}
		#endregion
	}
}
